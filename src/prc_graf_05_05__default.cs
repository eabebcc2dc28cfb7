namespace GeneXus.Programs {
	/* Cursor P00562 reads what P00542 of prc_graf_05_03c reads, in the same order. */
	public class prc_graf_05_05__default : prc_graf_05_03c__default
	{
	}

}
