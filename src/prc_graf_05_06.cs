/*
 * Builds the JSON for a chart of project request counts by state for each month. S111 first lists
 * one label per calendar month from the start date to the end date, and S121 sets up ten fixed
 * series. A database cursor over projects is then read, and counts per state are gathered for each
 * run of consecutive included rows that share the month of their request date; S132 stores each
 * run's counts on the matching month label. A final pass over the labels adds one chart label
 * (S141) and one value per series (S151) for each month, and the assembled chart object is
 * serialized into the output string.
 */
using GeneXus;
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class prc_graf_05_06 : GXProcedure
	{
		/// <summary>
		/// KPI and chart codes from the caller; they are copied unchanged into the output object,
		/// and the chart code also becomes its order.
		/// </summary>
		private short AV35CodigoKPI ;
		private short AV36CodigoGrafico ;
		private short AV44C ;
		private short AV25mes ;
		private short AV8anio ;
		private short AV42Dias ;
		private short AV66ContadorIdeaConcepto ;
		private short AV65ContadorAnalisis ;
		private short AV64ContadorPendienteSentinel ;
		private short AV63ContadorPendienteProveedor ;
		/// <summary>
		/// Month and year of the group being counted. Both are set to 99 before the cursor loop to
		/// mean "no included row seen yet", since a real month is never 99.
		/// </summary>
		private short AV62ContadorProgramado ;
		private short AV61ContadorImplementacion ;
		private short AV60ContadorPruebas ;
		/// <summary>
		/// The "Ant" counters hold running totals of earlier months, built up during the final
		/// label pass so that most series are shown cumulatively.
		/// </summary>
		private short AV59ContadorLevantamientoObservaciones ;
		private short AV58ContadorStandby ;
		private short AV57ContadorIdeaConceptoAnt ;
		private short AV56ContadorAnalisisAnt ;
		private short AV55ContadorPendienteSentinelAnt ;
		private short AV54ContadorPendienteProveedorAnt ;
		private short AV53ContadorProgramadoAnt ;
		private short AV52ContadorImplementacionAnt ;
		private short AV51ContadorPruebasAnt ;
		private short AV50ContadorLevantamientoObservacionesAnt ;
		private short AV49ContadorStandbyAnt ;
		private short AV37Incluir ;
		private short AV29Tmes ;
		private short AV27Tanio ;
		private short AV39ContadorAnteriorPendiente ;
		private short AV40ContadorAnteriorEnProgreso ;
		/// <summary>
		/// Month key in yyyymm form (for example 202403). S132, S141 and S151 all read it as their
		/// current month, so it must be set before each of those calls.
		/// </summary>
		private int AV11CodigoEtiqueta ;
		/// <summary>
		/// Holds the key of the last label built by the month loop.
		/// </summary>
		private int AV48UltimaEtiqueta ;
		private int AV15ContadorFinalizados ;
		private int AV13ContadorCancelado ;
		private int AV17ContadorPendiente ;
		private int AV14ContadorEnProgreso ;
		private int AV71GXV1 ;
		/// <summary>
		/// Series code (1 to 10) and count that S151 reads; each pair is set just before each S151
		/// call.
		/// </summary>
		private int AV10CodigoDivisoria ;
		private int AV12Contador ;
		private int AV72GXV2 ;
		private int AV73GXV3 ;
		private String scmdbuf ;
		private DateTime AV23FechaInicio ;
		private DateTime AV22FechaFin ;
		private DateTime AV41Fecha ;
		private DateTime A28ProyFchSol ;
		/// <summary>
		/// Early-exit flag; each subroutine call is followed by a check that returns at once when
		/// it is set.
		/// </summary>
		private bool returnInSub ;
		private bool n21ProyEstReg ;
		private bool n27ProyTipoAreaGraf ;
		private bool n28ProyFchSol ;
		private bool n25ProyEstado ;
		private String AV24grafico_json ;
		private String AV67ProyTipoAreaGraf ;
		private String AV47CEtiqueta ;
		private String AV9CMes ;
		private String AV43NombreEtiqueta ;
		private String A27ProyTipoAreaGraf ;
		private String A21ProyEstReg ;
		private String A16ProyId ;
		private String A25ProyEstado ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// Single-element buffers that the data store provider fills with the current cursor row.
		/// Their order here matches the order they are registered in initialize.
		/// </summary>
		private String[] P00572_A21ProyEstReg ;
		private bool[] P00572_n21ProyEstReg ;
		private String[] P00572_A27ProyTipoAreaGraf ;
		private bool[] P00572_n27ProyTipoAreaGraf ;
		private DateTime[] P00572_A28ProyFchSol ;
		private bool[] P00572_n28ProyFchSol ;
		private String[] P00572_A16ProyId ;
		private String[] P00572_A25ProyEstado ;
		private bool[] P00572_n25ProyEstado ;
		private String aP5_grafico_json ;
		/// <summary>
		/// Per-series value lists. S121 adds one entry for each series code, and S151 appends month
		/// values to the entry whose code matches.
		/// </summary>
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem> AV31ValorDivisoria ;
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem> AV30Valor ;
		private GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem> AV20Etiqueta ;
		private GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem> AV18Divisoria ;
		/// <summary>
		/// Working list of month labels. Each item carries its own per-state counters, written by
		/// S132 and read back in the final pass.
		/// </summary>
		private GXBaseCollection<Sdtsdt_graf_etiqueta> AV46sdt_graf_etiqueta ;
		private Sdtsdt_dato_grafico AV26sdt_dato_grafico ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem AV32ValorDivisoriaItem ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem AV33ValorItem ;
		private Sdtsdt_dato_grafico_EtiquetaItem AV21EtiquetaItem ;
		private Sdtsdt_dato_grafico_DivisoriaItem AV19DivisoriaItem ;
		private Sdtsdt_graf_etiqueta AV45sdt_graf_etiquetaitem ;
		/// <summary>
		/// Standalone constructor: creates its own context and loads the data stores, and marks
		/// itself main so cleanup closes the connections.
		/// </summary>
		public prc_graf_05_06( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Constructor used when called from other code: shares the caller's context and is not
		/// main, so cleanup leaves the connections open.
		/// </summary>
		public prc_graf_05_06( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous entry point. It copies the parameters into fields, resets the working state
		/// with initialize, runs the chart build, and returns the JSON through the out parameter.
		/// </summary>
		public void execute( String aP0_ProyTipoAreaGraf ,
							 short aP1_CodigoKPI ,
							 short aP2_CodigoGrafico ,
							 DateTime aP3_FechaInicio ,
							 DateTime aP4_FechaFin ,
							 out String aP5_grafico_json )
		{
			this.AV67ProyTipoAreaGraf = aP0_ProyTipoAreaGraf;
			this.AV35CodigoKPI = aP1_CodigoKPI;
			this.AV36CodigoGrafico = aP2_CodigoGrafico;
			this.AV23FechaInicio = aP3_FechaInicio;
			this.AV22FechaFin = aP4_FechaFin;
			this.AV24grafico_json = "" ;
			// initialize must run before executePrivate because it creates the collections and the
			// cursor provider that S111 uses.
			initialize();
			executePrivate();
			aP5_grafico_json=this.AV24grafico_json;
		}

		/// <summary>
		/// Same as execute, but returns the JSON as the function result.
		/// </summary>
		public String executeUdp( String aP0_ProyTipoAreaGraf ,
								  short aP1_CodigoKPI ,
								  short aP2_CodigoGrafico ,
								  DateTime aP3_FechaInicio ,
								  DateTime aP4_FechaFin )
		{
			execute(aP0_ProyTipoAreaGraf, aP1_CodigoKPI, aP2_CodigoGrafico, aP3_FechaInicio, aP4_FechaFin, out aP5_grafico_json);
			return AV24grafico_json ;
		}

		/// <summary>
		/// Queues the build on a new instance with its own context on the thread pool and returns
		/// at once.
		/// </summary>
		public void executeSubmit( String aP0_ProyTipoAreaGraf ,
								   short aP1_CodigoKPI ,
								   short aP2_CodigoGrafico ,
								   DateTime aP3_FechaInicio ,
								   DateTime aP4_FechaFin ,
								   out String aP5_grafico_json )
		{
			prc_graf_05_06 objprc_graf_05_06;
			objprc_graf_05_06 = new prc_graf_05_06();
			objprc_graf_05_06.AV67ProyTipoAreaGraf = aP0_ProyTipoAreaGraf;
			objprc_graf_05_06.AV35CodigoKPI = aP1_CodigoKPI;
			objprc_graf_05_06.AV36CodigoGrafico = aP2_CodigoGrafico;
			objprc_graf_05_06.AV23FechaInicio = aP3_FechaInicio;
			objprc_graf_05_06.AV22FechaFin = aP4_FechaFin;
			objprc_graf_05_06.AV24grafico_json = "" ;
			objprc_graf_05_06.context.SetSubmitInitialConfig(context);
			objprc_graf_05_06.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_graf_05_06);
			// The out value is read from this instance, not from the queued one, so it does not
			// carry the background run's result.
			aP5_grafico_json=this.AV24grafico_json;
		}

		/// <summary>
		/// Thread-pool callback: runs the queued instance, logs any exception to the event log and
		/// then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_graf_05_06)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// Builds the chart, then closes cursors and connections through cleanup.
		/// </summary>
		void executePrivate( )
		{
			S111 ();
			cleanup();
		}

		/// <summary>
		/// Main routine: month labels, series setup, cursor counting, then building the chart and
		/// its JSON.
		/// </summary>
		protected void S111( )
		{
			AV41Fecha = AV23FechaInicio;
			AV44C = 0;
			AV46sdt_graf_etiqueta = new GXBaseCollection<Sdtsdt_graf_etiqueta>( context, "sdt_graf_etiqueta", "Intranetu8");
			// One pass per calendar month touched by the range. For example, start 2024-01-15 and
			// end 2024-03-10 give labels 202401, 202402 and 202403. If the start is after the end,
			// no labels are made.
			while ( AV41Fecha <= AV22FechaFin )
			{
				AV25mes = (short)(DateTimeUtil.Month( AV41Fecha));
				AV8anio = (short)(DateTimeUtil.Year( AV41Fecha));
				// Pads the month to two digits so that the year-then-month text sorts and parses
				// as a six-digit number, for example 2024 and 3 give 202403.
				if ( AV25mes < 10 )
				{
					AV47CEtiqueta = "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV25mes), 4, 0));
				}
				else
				{
					AV47CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV25mes), 4, 0));
				}
				AV47CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0)) + AV47CEtiqueta;
				AV11CodigoEtiqueta = (int)(NumberUtil.Val( AV47CEtiqueta, "."));
				// The label name is the upper-cased Spanish month name, two spaces, then the year.
				AV9CMes = StringUtil.Upper( DateTimeUtil.CMonth( AV41Fecha, "spa"));
				AV43NombreEtiqueta = AV9CMes + "  " + StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0));
				AV45sdt_graf_etiquetaitem = new Sdtsdt_graf_etiqueta(context);
				AV45sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta = AV11CodigoEtiqueta;
				AV45sdt_graf_etiquetaitem.gxTpr_Nombreetiqueta = AV43NombreEtiqueta;
				AV46sdt_graf_etiqueta.Add(AV45sdt_graf_etiquetaitem, 0);
				// Days left in the month, counting today. For 2024-01-15 this is 31-15+1 = 17, so
				// adding it lands on 2024-02-01; every later pass then starts on the first of a
				// month.
				AV42Dias = (short)(DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV41Fecha))-DateTimeUtil.Day( AV41Fecha)+1);
				AV41Fecha = DateTimeUtil.DAdd( AV41Fecha, AV42Dias);
			}
			// After the loop the key still holds the last month built, or 0 when the range was
			// empty.
			AV48UltimaEtiqueta = AV11CodigoEtiqueta;
			AV66ContadorIdeaConcepto = 0;
			AV65ContadorAnalisis = 0;
			AV64ContadorPendienteSentinel = 0;
			AV63ContadorPendienteProveedor = 0;
			AV62ContadorProgramado = 0;
			AV61ContadorImplementacion = 0;
			AV60ContadorPruebas = 0;
			AV59ContadorLevantamientoObservaciones = 0;
			AV58ContadorStandby = 0;
			AV15ContadorFinalizados = 0;
			AV13ContadorCancelado = 0;
			AV57ContadorIdeaConceptoAnt = 0;
			AV56ContadorAnalisisAnt = 0;
			AV55ContadorPendienteSentinelAnt = 0;
			AV54ContadorPendienteProveedorAnt = 0;
			AV53ContadorProgramadoAnt = 0;
			AV52ContadorImplementacionAnt = 0;
			AV51ContadorPruebasAnt = 0;
			AV50ContadorLevantamientoObservacionesAnt = 0;
			AV49ContadorStandbyAnt = 0;
			// The 99 sentinel makes the first included cursor row start a new group rather than
			// flush an empty one.
			AV25mes = 99;
			AV8anio = 99;
			AV9CMes = "";
			AV11CodigoEtiqueta = 0;
			// Recreated here so that each run starts with an empty chart-label list.
			AV20Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
			// Fills the series list and the matching value holders; S151 later depends on these
			// ten codes being present.
			S121 ();
			if (returnInSub) return;
			// Supplies the filter values and their types so the provider can pick the cursor
			// statement. It then runs the statement with the date range and area as parameters.
			pr_default.dynParam(0, new Object[]{ new Object[]{
												 AV22FechaFin ,
												 AV23FechaInicio ,
												 AV67ProyTipoAreaGraf ,
												 A28ProyFchSol ,
												 A27ProyTipoAreaGraf ,
												 A21ProyEstReg } ,
												 new int[]{
												 TypeConstants.DATE, TypeConstants.DATE, TypeConstants.BOOLEAN, TypeConstants.DATE, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING
												 }
			});
			/* Using cursor P00572 */
			pr_default.execute(0, new Object[] {AV22FechaFin, AV23FechaInicio, AV67ProyTipoAreaGraf});
			// Reads rows until the cursor reports status 101, which ends the fetch here.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Copies the current row from the fetch buffers into working fields. The n-flags
				// record whether each column came back null.
				A21ProyEstReg = P00572_A21ProyEstReg[0];
				n21ProyEstReg = P00572_n21ProyEstReg[0];
				A27ProyTipoAreaGraf = P00572_A27ProyTipoAreaGraf[0];
				n27ProyTipoAreaGraf = P00572_n27ProyTipoAreaGraf[0];
				A28ProyFchSol = P00572_A28ProyFchSol[0];
				n28ProyFchSol = P00572_n28ProyFchSol[0];
				A16ProyId = P00572_A16ProyId[0];
				A25ProyEstado = P00572_A25ProyEstado[0];
				n25ProyEstado = P00572_n25ProyEstado[0];
				// Every row returned is counted by default. Only when the requested area is "OTR"
				// does the row's own area have to be "OTR" or "TI".
				AV37Incluir = 1;
				if ( StringUtil.StrCmp(AV67ProyTipoAreaGraf, "OTR") == 0 )
				{
					if ( ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "OTR") == 0 ) || ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "TI") == 0 ) )
					{
						AV37Incluir = 1;
					}
					else
					{
						AV37Incluir = 0;
					}
				}
				if ( AV37Incluir == 1 )
				{
					// Rows are grouped by the month and year of their request date.
					AV29Tmes = (short)(DateTimeUtil.Month( A28ProyFchSol));
					AV27Tanio = (short)(DateTimeUtil.Year( A28ProyFchSol));
					// The first included row opens the first group and builds its yyyymm key the
					// same way the label loop does.
					if ( ( AV25mes == 99 ) && ( AV8anio == 99 ) )
					{
						AV25mes = AV29Tmes;
						AV8anio = AV27Tanio;
						if ( AV25mes < 10 )
						{
							AV47CEtiqueta = "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV25mes), 4, 0));
						}
						else
						{
							AV47CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV25mes), 4, 0));
						}
						AV47CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0)) + AV47CEtiqueta;
						AV11CodigoEtiqueta = (int)(NumberUtil.Val( AV47CEtiqueta, "."));
						AV9CMes = StringUtil.Upper( DateTimeUtil.CMonth( A28ProyFchSol, "spa"));
						AV66ContadorIdeaConcepto = 0;
						AV65ContadorAnalisis = 0;
						AV64ContadorPendienteSentinel = 0;
						AV63ContadorPendienteProveedor = 0;
						AV62ContadorProgramado = 0;
						AV61ContadorImplementacion = 0;
						AV60ContadorPruebas = 0;
						AV59ContadorLevantamientoObservaciones = 0;
						AV58ContadorStandby = 0;
						AV15ContadorFinalizados = 0;
						AV13ContadorCancelado = 0;
					}
					else if ( ( AV25mes != AV29Tmes ) || ( AV8anio != AV27Tanio ) )
					{
						AV39ContadorAnteriorPendiente = (short)(AV39ContadorAnteriorPendiente+AV17ContadorPendiente);
						AV40ContadorAnteriorEnProgreso = (short)(AV40ContadorAnteriorEnProgreso+AV14ContadorEnProgreso);
						// Stores the finished month's counts on its label before the key and
						// counters move on to the new month.
						S132 ();
						if ( returnInSub )
						{
							pr_default.close(0);
							returnInSub = true;
							return;
						}
						AV25mes = AV29Tmes;
						AV8anio = AV27Tanio;
						if ( AV25mes < 10 )
						{
							AV47CEtiqueta = "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV25mes), 4, 0));
						}
						else
						{
							AV47CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV25mes), 4, 0));
						}
						AV47CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0)) + AV47CEtiqueta;
						AV11CodigoEtiqueta = (int)(NumberUtil.Val( AV47CEtiqueta, "."));
						AV9CMes = StringUtil.Upper( DateTimeUtil.CMonth( A28ProyFchSol, "spa"));
						AV66ContadorIdeaConcepto = 0;
						AV65ContadorAnalisis = 0;
						AV64ContadorPendienteSentinel = 0;
						AV63ContadorPendienteProveedor = 0;
						AV62ContadorProgramado = 0;
						AV61ContadorImplementacion = 0;
						AV60ContadorPruebas = 0;
						AV59ContadorLevantamientoObservaciones = 0;
						AV58ContadorStandby = 0;
						AV15ContadorFinalizados = 0;
						AV13ContadorCancelado = 0;
					}
					// Each state code increments exactly one counter. For example, "A" counts
					// pending-provider and "7" counts finished. State "1" is tallied but has no
					// series of its own.
					if ( StringUtil.StrCmp(A25ProyEstado, "1") == 0 )
					{
						AV66ContadorIdeaConcepto = (short)(AV66ContadorIdeaConcepto+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "2") == 0 )
					{
						AV65ContadorAnalisis = (short)(AV65ContadorAnalisis+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "3") == 0 )
					{
						AV64ContadorPendienteSentinel = (short)(AV64ContadorPendienteSentinel+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "A") == 0 )
					{
						AV63ContadorPendienteProveedor = (short)(AV63ContadorPendienteProveedor+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "B") == 0 )
					{
						AV62ContadorProgramado = (short)(AV62ContadorProgramado+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "4") == 0 )
					{
						AV61ContadorImplementacion = (short)(AV61ContadorImplementacion+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "6") == 0 )
					{
						AV59ContadorLevantamientoObservaciones = (short)(AV59ContadorLevantamientoObservaciones+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "5") == 0 )
					{
						AV60ContadorPruebas = (short)(AV60ContadorPruebas+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "8") == 0 )
					{
						AV58ContadorStandby = (short)(AV58ContadorStandby+1);
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "7") == 0 )
					{
						AV15ContadorFinalizados = AV15ContadorFinalizados+1;
					}
					else if ( StringUtil.StrCmp(A25ProyEstado, "9") == 0 )
					{
						AV13ContadorCancelado = AV13ContadorCancelado+1;
					}
				}
				pr_default.readNext(0);
			}
			// Flushes the last open group, because the loop only stores a month when the next
			// month begins. The flush is skipped when no row was included.
			pr_default.close(0);
			if ( ( AV25mes != 99 ) || ( AV8anio != 99 ) )
			{
				S132 ();
				if (returnInSub) return;
			}
			AV39ContadorAnteriorPendiente = 0;
			AV40ContadorAnteriorEnProgreso = 0;
			// Walks the month labels in the order they were built and emits one chart label and
			// ten values for each.
			AV71GXV1 = 1;
			while ( AV71GXV1 <= AV46sdt_graf_etiqueta.Count )
			{
				AV45sdt_graf_etiquetaitem = ((Sdtsdt_graf_etiqueta)AV46sdt_graf_etiqueta.Item(AV71GXV1));
				AV11CodigoEtiqueta = (int)(AV45sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta);
				AV43NombreEtiqueta = AV45sdt_graf_etiquetaitem.gxTpr_Nombreetiqueta;
				S141 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 1;
				// Series 1 to 8 show this month's count plus the sum of all earlier months. For
				// example, analysis counts of 3 in January and 2 in February plot as 3 and 5.
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis+AV56ContadorAnalisisAnt;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 2;
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel+AV55ContadorPendienteSentinelAnt;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 3;
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor+AV54ContadorPendienteProveedorAnt;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 4;
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado+AV53ContadorProgramadoAnt;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 5;
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion+AV52ContadorImplementacionAnt;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 6;
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas+AV51ContadorPruebasAnt;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 7;
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones+AV50ContadorLevantamientoObservacionesAnt;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 8;
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby+AV49ContadorStandbyAnt;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 9;
				// Finished and cancelled are plotted per month only, with no running total added.
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorfinalizados;
				S151 ();
				if (returnInSub) return;
				AV10CodigoDivisoria = 10;
				AV12Contador = AV45sdt_graf_etiquetaitem.gxTpr_Contadorcancelado;
				S151 ();
				if (returnInSub) return;
				// Adds this month's counts to the running totals only after its values are
				// emitted, so each month includes earlier months but never counts itself twice.
				AV57ContadorIdeaConceptoAnt = (short)(AV57ContadorIdeaConceptoAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorideaconcepto);
				AV56ContadorAnalisisAnt = (short)(AV56ContadorAnalisisAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis);
				AV55ContadorPendienteSentinelAnt = (short)(AV55ContadorPendienteSentinelAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel);
				AV54ContadorPendienteProveedorAnt = (short)(AV54ContadorPendienteProveedorAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor);
				AV53ContadorProgramadoAnt = (short)(AV53ContadorProgramadoAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado);
				AV52ContadorImplementacionAnt = (short)(AV52ContadorImplementacionAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion);
				AV51ContadorPruebasAnt = (short)(AV51ContadorPruebasAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas);
				AV50ContadorLevantamientoObservacionesAnt = (short)(AV50ContadorLevantamientoObservacionesAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones);
				AV49ContadorStandbyAnt = (short)(AV49ContadorStandbyAnt+AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby);
				AV71GXV1 = AV71GXV1+1;
			}
			// Sets the chart header fields and attaches the three collections, then serializes
			// everything to JSON.
			AV26sdt_dato_grafico.gxTpr_Codigokpi = AV35CodigoKPI;
			AV26sdt_dato_grafico.gxTpr_Codigografico = AV36CodigoGrafico;
			AV26sdt_dato_grafico.gxTpr_Titulo = "Histórico de Requerimientos";
			AV26sdt_dato_grafico.gxTpr_Descripcion = "Histórico de Requerimientos Área por Mes";
			AV26sdt_dato_grafico.gxTpr_Orden = AV36CodigoGrafico;
			// The "same bar" flag is set to "S".
			AV26sdt_dato_grafico.gxTpr_Enmismabarra = "S";
			AV26sdt_dato_grafico.gxTpr_Divisoria = AV18Divisoria;
			AV26sdt_dato_grafico.gxTpr_Etiqueta = AV20Etiqueta;
			AV26sdt_dato_grafico.gxTpr_Valordivisoria = AV31ValorDivisoria;
			AV24grafico_json = AV26sdt_dato_grafico.ToJSonString(false, true);
		}

		/// <summary>
		/// Finds the label whose key equals the current month key and writes the eleven counters
		/// onto it. It stops at the first match. If the month has no label, for example a date
		/// outside the range, the counts are dropped.
		/// </summary>
		protected void S132( )
		{
			/* 'SALVAR DATOS' Routine */
			AV72GXV2 = 1;
			while ( AV72GXV2 <= AV46sdt_graf_etiqueta.Count )
			{
				AV45sdt_graf_etiquetaitem = ((Sdtsdt_graf_etiqueta)AV46sdt_graf_etiqueta.Item(AV72GXV2));
				if ( AV45sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta == AV11CodigoEtiqueta )
				{
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorideaconcepto = AV66ContadorIdeaConcepto;
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis = AV65ContadorAnalisis;
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel = AV64ContadorPendienteSentinel;
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor = AV63ContadorPendienteProveedor;
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado = AV62ContadorProgramado;
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion = AV61ContadorImplementacion;
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas = AV60ContadorPruebas;
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones = AV59ContadorLevantamientoObservaciones;
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby = AV58ContadorStandby;
					// These two counters are ints and the item fields are short, hence the casts.
					AV45sdt_graf_etiquetaitem.gxTpr_Nrocontadorfinalizados = (short)(AV15ContadorFinalizados);
					AV45sdt_graf_etiquetaitem.gxTpr_Contadorcancelado = (short)(AV13ContadorCancelado);
					return;
				}
				AV72GXV2 = AV72GXV2+1;
			}
		}

		/// <summary>
		/// Appends one value (current month key and count) to the series whose code equals
		/// AV10CodigoDivisoria.
		/// </summary>
		protected void S151( )
		{
			/* 'GENERA GRÁFICO' Routine */
			AV30Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV33ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV33ValorItem.gxTpr_Codigoetiqueta = AV11CodigoEtiqueta;
			AV33ValorItem.gxTpr_Orden = (short)(AV11CodigoEtiqueta);
			// The count is written as trimmed text of up to six digits.
			AV33ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV12Contador), 6, 0));
			AV73GXV3 = 1;
			// Scans every series and does not stop at the first match; each matching series
			// receives the same item through its own label collection.
			while ( AV73GXV3 <= AV31ValorDivisoria.Count )
			{
				AV32ValorDivisoriaItem = ((Sdtsdt_dato_grafico_ValorDivisoriaItem)AV31ValorDivisoria.Item(AV73GXV3));
				if ( AV32ValorDivisoriaItem.gxTpr_Codigodivisoria == AV10CodigoDivisoria )
				{
					AV30Valor = AV32ValorDivisoriaItem.gxTpr_Etiqueta;
					AV30Valor.Add(AV33ValorItem, 0);
				}
				AV73GXV3 = AV73GXV3+1;
			}
		}

		/// <summary>
		/// Adds one chart label for the current month, taking its key and name from the working
		/// fields, with a fixed fill colour.
		/// </summary>
		protected void S141( )
		{
			/* 'CARGA ETIQUETAS' Routine */
			AV21EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV21EtiquetaItem.gxTpr_Codigoetiqueta = AV11CodigoEtiqueta;
			AV21EtiquetaItem.gxTpr_Nombreetiqueta = AV43NombreEtiqueta;
			AV21EtiquetaItem.gxTpr_Orden = (short)(AV11CodigoEtiqueta);
			AV21EtiquetaItem.gxTpr_Color = "rgba(214, 234, 248,0.7)";
			AV20Etiqueta.Add(AV21EtiquetaItem, 0);
		}

		/// <summary>
		/// Declares the ten series with codes 1 to 10, each with a name and colour. Each is paired
		/// with a value holder of the same code and order, which S151 later finds by code.
		/// </summary>
		protected void S121( )
		{
			/* 'CARGA DIVISIÓN' Routine */
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "En Analisis";
			AV19DivisoriaItem.gxTpr_Color = "rgba(243, 156, 18,1)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV32ValorDivisoriaItem.gxTpr_Orden = 1;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 2;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "Pendientes de Sentinel";
			AV19DivisoriaItem.gxTpr_Color = "rgba( 33, 97, 140 ,0.4)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 2;
			AV32ValorDivisoriaItem.gxTpr_Orden = 2;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 3;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "Pendientes del Proveedor";
			AV19DivisoriaItem.gxTpr_Color = "rgba( 33, 97, 140 ,0.6)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 3;
			AV32ValorDivisoriaItem.gxTpr_Orden = 3;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 4;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "Programados";
			AV19DivisoriaItem.gxTpr_Color = "rgba( 33, 97, 140 ,1)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 4;
			AV32ValorDivisoriaItem.gxTpr_Orden = 4;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 5;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "En Implementación";
			AV19DivisoriaItem.gxTpr_Color = "rgba( 39, 194, 56 ,0.6)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 5;
			AV32ValorDivisoriaItem.gxTpr_Orden = 5;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 6;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "En Pruebas";
			AV19DivisoriaItem.gxTpr_Color = "rgba( 39, 174, 96 ,0.4)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 6;
			AV32ValorDivisoriaItem.gxTpr_Orden = 6;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 7;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "En Levantaminto de Observaciones";
			AV19DivisoriaItem.gxTpr_Color = "rgba( 39, 174, 96 ,0.7)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 7;
			AV32ValorDivisoriaItem.gxTpr_Orden = 7;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 8;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "En Standby";
			AV19DivisoriaItem.gxTpr_Color = "rgba(241, 196, 15,0.5)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 8;
			AV32ValorDivisoriaItem.gxTpr_Orden = 8;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 9;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "Finalizados";
			AV19DivisoriaItem.gxTpr_Color = "rgba( 39, 174, 96 ,1)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 9;
			AV32ValorDivisoriaItem.gxTpr_Orden = 9;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV19DivisoriaItem.gxTpr_Codigodivisoria = 10;
			AV19DivisoriaItem.gxTpr_Nombredivisoria = "Cancelados";
			AV19DivisoriaItem.gxTpr_Color = "rgba(176, 58, 46,0.7)";
			AV18Divisoria.Add(AV19DivisoriaItem, 0);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV32ValorDivisoriaItem.gxTpr_Codigodivisoria = 10;
			AV32ValorDivisoriaItem.gxTpr_Orden = 10;
			AV31ValorDivisoria.Add(AV32ValorDivisoriaItem, 0);
		}

		/// <summary>
		/// Closes any open cursors and, only when this instance created its own context, the
		/// database connections, then ends the application context.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Resets every working field and collection to empty. It also registers the fetch buffers
		/// with the cursor provider for this procedure's statements.
		/// </summary>
		public override void initialize( )
		{
			AV41Fecha = DateTime.MinValue;
			AV46sdt_graf_etiqueta = new GXBaseCollection<Sdtsdt_graf_etiqueta>( context, "sdt_graf_etiqueta", "Intranetu8");
			AV47CEtiqueta = "";
			AV9CMes = "";
			AV43NombreEtiqueta = "";
			AV45sdt_graf_etiquetaitem = new Sdtsdt_graf_etiqueta(context);
			AV20Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
			scmdbuf = "";
			A28ProyFchSol = DateTime.MinValue;
			A27ProyTipoAreaGraf = "";
			A21ProyEstReg = "";
			P00572_A21ProyEstReg = new String[] {""} ;
			P00572_n21ProyEstReg = new bool[] {false} ;
			P00572_A27ProyTipoAreaGraf = new String[] {""} ;
			P00572_n27ProyTipoAreaGraf = new bool[] {false} ;
			P00572_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			P00572_n28ProyFchSol = new bool[] {false} ;
			P00572_A16ProyId = new String[] {""} ;
			P00572_A25ProyEstado = new String[] {""} ;
			P00572_n25ProyEstado = new bool[] {false} ;
			A16ProyId = "";
			A25ProyEstado = "";
			AV26sdt_dato_grafico = new Sdtsdt_dato_grafico(context);
			AV18Divisoria = new GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem>( context, "sdt_dato_grafico.DivisoriaItem", "Intranetu8");
			AV31ValorDivisoria = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem", "Intranetu8");
			AV30Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV33ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV32ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV21EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV19DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			// The buffer array order must match the column order the statement returns, or the
			// values copied at the top of the cursor loop would land in the wrong fields.
			pr_default = new DataStoreProvider(context, new prc_graf_05_06__default(),
				new Object[][] {
					new Object[] {
					P00572_A21ProyEstReg, P00572_n21ProyEstReg, P00572_A27ProyTipoAreaGraf, P00572_n27ProyTipoAreaGraf, P00572_A28ProyFchSol, P00572_n28ProyFchSol, P00572_A16ProyId, P00572_A25ProyEstado, P00572_n25ProyEstado
					}
				}
			);
			// Clears the context error code before the run starts.
			context.Gx_err = 0;
		}

	}

}
