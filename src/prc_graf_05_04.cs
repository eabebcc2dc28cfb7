/*
 * Builds a bar-chart definition as a JSON string that counts, per client, the projects with
 * ProyEstReg 'A' whose ProyFchSol falls in an optional date range, keeping at most ten clients.
 * execute stores the two dates, initialize creates the collections and the data-store provider,
 * and executePrivate runs the 'CARGA_DATOS' routine and then cleanup. That routine has S111 turn
 * the cursor rows into a per-client count list and S131 create the single series. S141 and S151
 * then add one label and one value per listed client before the result is serialized. The helper
 * class prc_graf_05_04__default builds the SQL text, drops any date filter whose value is
 * DateTime.MinValue, binds the remaining dates and copies each row into the one-element buffers
 * that S111 reads.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.DataAccess;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Programs;
using System.Threading;
namespace GeneXus.Programs {
	/// <summary>
	/// All state for one run lives in fields, and the subroutines pass data only through them, so
	/// S141 and S151 rely on S121 setting AV9CodigoEtiqueta, AV13Empresa, AV8CodigoDivisoria and
	/// AV24Total before each call.
	/// </summary>
	public class prc_graf_05_04 : GXProcedure
	{
		/// <summary>
		/// Standalone entry point: it creates its own context and data stores and sets IsMain, so
		/// cleanup will close this context's connections.
		/// </summary>
		public prc_graf_05_04( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Runs inside the caller's context with IsMain false, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public prc_graf_05_04( IGxContext context )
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
		/// initialize must run before executePrivate because it creates the collections and the
		/// cursor provider; the JSON is copied to the out parameter only after cleanup has run.
		/// </summary>
		public void execute( DateTime aP0_FechaInicio ,
							 DateTime aP1_FechaFin ,
							 out string aP2_grafico_json )
		{
			this.AV17FechaInicio = aP0_FechaInicio;
			this.AV16FechaFin = aP1_FechaFin;
			this.AV18grafico_json = "" ;
			initialize();
			executePrivate();
			aP2_grafico_json=this.AV18grafico_json;
		}

		/// <summary>
		/// Function form of execute: the out value goes into the aP2_grafico_json field, and the
		/// same string is returned.
		/// </summary>
		public string executeUdp( DateTime aP0_FechaInicio ,
								  DateTime aP1_FechaFin )
		{
			execute(aP0_FechaInicio, aP1_FechaFin, out aP2_grafico_json);
			return AV18grafico_json ;
		}

		/// <summary>
		/// Runs the work on a new instance on a thread-pool thread, using a copy of this context's
		/// submit configuration. The out parameter is read from this instance right after queuing,
		/// not from the queued instance's result.
		/// </summary>
		public void executeSubmit( DateTime aP0_FechaInicio ,
								   DateTime aP1_FechaFin ,
								   out string aP2_grafico_json )
		{
			prc_graf_05_04 objprc_graf_05_04;
			objprc_graf_05_04 = new prc_graf_05_04();
			objprc_graf_05_04.AV17FechaInicio = aP0_FechaInicio;
			objprc_graf_05_04.AV16FechaFin = aP1_FechaFin;
			objprc_graf_05_04.AV18grafico_json = "" ;
			objprc_graf_05_04.context.SetSubmitInitialConfig(context);
			objprc_graf_05_04.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),objprc_graf_05_04);
			aP2_grafico_json=this.AV18grafico_json;
		}

		/// <summary>
		/// Thread-pool callback that logs any exception with the "Design" tag and then rethrows it.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_graf_05_04)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// cleanup runs only when S121 returns normally; an exception skips it.
		/// </summary>
		void executePrivate( )
		{
			/* Execute user subroutine: 'CARGA_DATOS' */
			S121( ) ;
			cleanup();
		}

		/// <summary>
		/// Reads the cursor in client-id order and turns each run of rows with the same ProyClieId
		/// into one rating item holding the client name and the length of the run. For example,
		/// rows with client ids 7, 7, 9 give (name of 7, 2) and (name of 9, 1). The grouping relies
		/// on the ORDER BY in conditional_P00552; unsorted rows would split one client into several
		/// items.
		/// </summary>
		protected void S111( )
		{
			// Passes the values getDynamicStatement uses to build the WHERE clause; only the two
			// dates also become bind parameters in the execute call below.
			pr_default.dynParam(0, new Object[]{ new Object[]{
												 AV16FechaFin ,
												 AV17FechaInicio ,
												 A28ProyFchSol ,
												 A18ProyClieId ,
												 A21ProyEstReg } ,
												 new int[]{
												 TypeConstants.DATE, TypeConstants.DATE, TypeConstants.DATE, TypeConstants.STRING, 4, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING
												 }
			});
			/* Using cursor P00552 */
			pr_default.execute(0, new Object[] {AV16FechaFin, AV17FechaInicio});
			// Status 101 marks the end of the result set.
			while ( (pr_default.getStatus(0) != 101) )
			{
				BRK552 = false ;
				A18ProyClieId = P00552_A18ProyClieId[0] ;
				n18ProyClieId = P00552_n18ProyClieId[0] ;
				A16ProyId = P00552_A16ProyId[0] ;
				A20ProyNom = P00552_A20ProyNom[0] ;
				n20ProyNom = P00552_n20ProyNom[0] ;
				A21ProyEstReg = P00552_A21ProyEstReg[0] ;
				n21ProyEstReg = P00552_n21ProyEstReg[0] ;
				A28ProyFchSol = P00552_A28ProyFchSol[0] ;
				n28ProyFchSol = P00552_n28ProyFchSol[0] ;
				A457ProyClie = P00552_A457ProyClie[0] ;
				n457ProyClie = P00552_n457ProyClie[0] ;
				// The client name comes from a left join, so it can be empty when no client row
				// matches; n457ProyClie is set but not checked here.
				AV23NombreCliente = A457ProyClie;
				AV10Contador = 0 ;
				// The first pass always matches because A18ProyClieId was just copied from this
				// same row, so each group counts at least one row. readNext then moves on until
				// the id changes or the data ends.
				while ( (pr_default.getStatus(0) != 101) && ( P00552_A18ProyClieId[0] == A18ProyClieId ) )
				{
					BRK552 = false ;
					A16ProyId = P00552_A16ProyId[0] ;
					A20ProyNom = P00552_A20ProyNom[0] ;
					n20ProyNom = P00552_n20ProyNom[0] ;
					AV10Contador = (short)(AV10Contador+1);
					BRK552 = true ;
					pr_default.readNext(0);
				}
				AV22sdt_graf_ratingitem = new Sdtsdt_graf_rating(context);
				AV22sdt_graf_ratingitem.gxTpr_Nombre = AV23NombreCliente;
				AV22sdt_graf_ratingitem.gxTpr_Total = AV10Contador;
				AV21sdt_graf_rating.Add(AV22sdt_graf_ratingitem, 0);
				// Advances the cursor only when the inner loop has not already read ahead.
				if ( ! BRK552 )
				{
					BRK552 = true ;
					pr_default.readNext(0);
				}
			}
			pr_default.close(0);
			// Sorts the list on Total using the collection's sort expression; S121 takes the first
			// ten entries in this order.
			AV21sdt_graf_rating.Sort("(Total)");
		}

		/// <summary>
		/// Order matters: S111 must fill the rating list and S131 must create the series entry with
		/// code 1 before the loop, because S151 looks that entry up by its code.
		/// </summary>
		protected void S121( )
		{
			/* 'CARGA_DATOS' Routine */
			S111( ) ;
			if (returnInSub) return;
			S131( ) ;
			if (returnInSub) return;
			AV19i = 0;
			AV33GXV1 = 1;
			// Walks the 1-based collection while AV19i counts entries; the loop stops before an
			// eleventh entry, so at most ten labels and values are added, numbered 1 to 10.
			while ( AV33GXV1 <= AV21sdt_graf_rating.Count )
			{
				AV22sdt_graf_ratingitem = ((Sdtsdt_graf_rating)AV21sdt_graf_rating.Item(AV33GXV1));
				AV19i = (short)(AV19i+1);
				if ( AV19i > 10 )
				{
					break;
				}
				// Every value goes to series 1, the only series S131 creates.
				AV8CodigoDivisoria = 1;
				AV9CodigoEtiqueta = AV19i;
				AV13Empresa = AV22sdt_graf_ratingitem.gxTpr_Nombre;
				S141( ) ;
				if (returnInSub) return;
				AV24Total = AV22sdt_graf_ratingitem.gxTpr_Total;
				S151( ) ;
				if (returnInSub) return;
				AV33GXV1 = AV33GXV1+1;
			}
			// Fixed chart metadata; the three collections built above are attached before
			// serializing.
			AV20sdt_dato_grafico.gxTpr_Codigokpi = 5;
			AV20sdt_dato_grafico.gxTpr_Codigografico = 4;
			AV20sdt_dato_grafico.gxTpr_Titulo = "Histórico de Requerimientos";
			AV20sdt_dato_grafico.gxTpr_Descripcion = "Histórico de Requerimientos Área por Mes";
			AV20sdt_dato_grafico.gxTpr_Orden = 4;
			AV20sdt_dato_grafico.gxTpr_Enmismabarra = "N";
			AV20sdt_dato_grafico.gxTpr_Divisoria = AV11Divisoria;
			AV20sdt_dato_grafico.gxTpr_Etiqueta = AV14Etiqueta;
			AV20sdt_dato_grafico.gxTpr_Valordivisoria = AV26ValorDivisoria;
			AV18grafico_json = AV20sdt_dato_grafico.ToJSonString(false, true);
		}

		/// <summary>
		/// Builds one value item whose code and order both equal the label number, with the total
		/// as a trimmed whole-number string (42 becomes "42"). It adds that item through the
		/// Etiqueta collection of each ValorDivisoria entry whose code equals AV8CodigoDivisoria.
		/// When no entry matches, the value is not added anywhere.
		/// </summary>
		protected void S151( )
		{
			/* 'EVALUA_CANTIDAD' Routine */
			AV25Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV28ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV28ValorItem.gxTpr_Codigoetiqueta = AV9CodigoEtiqueta;
			AV28ValorItem.gxTpr_Orden = AV9CodigoEtiqueta;
			AV28ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV24Total), 10, 0));
			AV34GXV2 = 1;
			while ( AV34GXV2 <= AV26ValorDivisoria.Count )
			{
				AV27ValorDivisoriaItem = ((Sdtsdt_dato_grafico_ValorDivisoriaItem)AV26ValorDivisoria.Item(AV34GXV2));
				if ( AV27ValorDivisoriaItem.gxTpr_Codigodivisoria == AV8CodigoDivisoria )
				{
					AV25Valor = AV27ValorDivisoriaItem.gxTpr_Etiqueta;
					AV25Valor.Add(AV28ValorItem, 0);
				}
				AV34GXV2 = AV34GXV2+1;
			}
		}

		/// <summary>
		/// Adds one chart label named after the client, using the label number as both code and
		/// order, with a fixed fill color.
		/// </summary>
		protected void S141( )
		{
			/* 'AGREGA_ETIQUETA' Routine */
			AV15EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV15EtiquetaItem.gxTpr_Codigoetiqueta = AV9CodigoEtiqueta;
			AV15EtiquetaItem.gxTpr_Nombreetiqueta = AV13Empresa;
			AV15EtiquetaItem.gxTpr_Orden = AV9CodigoEtiqueta;
			AV15EtiquetaItem.gxTpr_Color = "rgba(214, 234, 248,0.7)";
			AV14Etiqueta.Add(AV15EtiquetaItem, 0);
		}

		/// <summary>
		/// Creates the single series "Nro de Requerimientos" and its value container, both with
		/// code 1; S151 later fills that container.
		/// </summary>
		protected void S131( )
		{
			/* 'AGREGA_DIVISORIA' Routine */
			AV12DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV12DivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV12DivisoriaItem.gxTpr_Nombredivisoria = "Nro de Requerimientos";
			AV12DivisoriaItem.gxTpr_Color = "rgba(52, 152, 219,0.7)";
			AV11Divisoria.Add(AV12DivisoriaItem, 0);
			AV27ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV27ValorDivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV27ValorDivisoriaItem.gxTpr_Orden = 1;
			AV26ValorDivisoria.Add(AV27ValorDivisoriaItem, 0);
		}

		/// <summary>
		/// Closes connections only for a standalone run, then ends the procedure.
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
		/// Resets every field so the run starts with empty collections, and builds pr_default with
		/// the one-element buffers in the order getResults writes them: buf[0] is ProyClieId and
		/// buf[10] is the client-name null flag.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			A28ProyFchSol = DateTime.MinValue;
			A21ProyEstReg = "";
			P00552_A18ProyClieId = new long[1] ;
			P00552_n18ProyClieId = new bool[] {false} ;
			P00552_A16ProyId = new string[] {""} ;
			P00552_A20ProyNom = new string[] {""} ;
			P00552_n20ProyNom = new bool[] {false} ;
			P00552_A21ProyEstReg = new string[] {""} ;
			P00552_n21ProyEstReg = new bool[] {false} ;
			P00552_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			P00552_n28ProyFchSol = new bool[] {false} ;
			P00552_A457ProyClie = new string[] {""} ;
			P00552_n457ProyClie = new bool[] {false} ;
			A16ProyId = "";
			A20ProyNom = "";
			A457ProyClie = "";
			AV23NombreCliente = "";
			AV22sdt_graf_ratingitem = new Sdtsdt_graf_rating(context);
			AV21sdt_graf_rating = new GXBaseCollection<Sdtsdt_graf_rating>( context, "sdt_graf_rating", "Intranetu8");
			AV13Empresa = "";
			AV20sdt_dato_grafico = new Sdtsdt_dato_grafico(context);
			AV11Divisoria = new GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem>( context, "sdt_dato_grafico.DivisoriaItem", "Intranetu8");
			AV14Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
			AV26ValorDivisoria = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem", "Intranetu8");
			AV25Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV28ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV27ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV15EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV12DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			pr_default = new DataStoreProvider(context, new prc_graf_05_04__default(),
				new Object[][] {
					new Object[] {
					P00552_A18ProyClieId, P00552_n18ProyClieId, P00552_A16ProyId, P00552_A20ProyNom, P00552_n20ProyNom, P00552_A21ProyEstReg, P00552_n21ProyEstReg, P00552_A28ProyFchSol, P00552_n28ProyFchSol, P00552_A457ProyClie,
					P00552_n457ProyClie
					}
				}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Row count of the current client group in S111.
		/// </summary>
		private short AV10Contador ;
		private short AV19i ;
		private short AV8CodigoDivisoria ;
		private short AV9CodigoEtiqueta ;
		private int AV33GXV1 ;
		private int AV34GXV2 ;
		private long A18ProyClieId ;
		private long AV24Total ;
		private string scmdbuf ;
		private DateTime AV17FechaInicio ;
		private DateTime AV16FechaFin ;
		private DateTime A28ProyFchSol ;
		private bool returnInSub ;
		/// <summary>
		/// True once the inner loop in S111 has already called readNext.
		/// </summary>
		private bool BRK552 ;
		/// <summary>
		/// Null flags copied from the cursor buffers.
		/// </summary>
		private bool n18ProyClieId ;
		private bool n20ProyNom ;
		private bool n21ProyEstReg ;
		private bool n28ProyFchSol ;
		private bool n457ProyClie ;
		private string AV18grafico_json ;
		private string A21ProyEstReg ;
		private string A16ProyId ;
		private string A20ProyNom ;
		private string A457ProyClie ;
		private string AV23NombreCliente ;
		private string AV13Empresa ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers for the current row; getResults overwrites index 0 on each read.
		/// </summary>
		private long[] P00552_A18ProyClieId ;
		private bool[] P00552_n18ProyClieId ;
		private string[] P00552_A16ProyId ;
		private string[] P00552_A20ProyNom ;
		private bool[] P00552_n20ProyNom ;
		private string[] P00552_A21ProyEstReg ;
		private bool[] P00552_n21ProyEstReg ;
		private DateTime[] P00552_A28ProyFchSol ;
		private bool[] P00552_n28ProyFchSol ;
		private string[] P00552_A457ProyClie ;
		private bool[] P00552_n457ProyClie ;
		private string aP2_grafico_json ;
		/// <summary>
		/// Series value containers; S151 searches them by Codigodivisoria.
		/// </summary>
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem> AV26ValorDivisoria ;
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem> AV25Valor ;
		private GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem> AV14Etiqueta ;
		private GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem> AV11Divisoria ;
		private GXBaseCollection<Sdtsdt_graf_rating> AV21sdt_graf_rating ;
		private Sdtsdt_dato_grafico AV20sdt_dato_grafico ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem AV27ValorDivisoriaItem ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem AV28ValorItem ;
		private Sdtsdt_dato_grafico_EtiquetaItem AV15EtiquetaItem ;
		private Sdtsdt_dato_grafico_DivisoriaItem AV12DivisoriaItem ;
		private Sdtsdt_graf_rating AV22sdt_graf_ratingitem ;
	}

	/// <summary>
	/// Describes cursor P00552 to the data-store provider: its SQL text, its parameters and how
	/// each row is read.
	/// </summary>
	public class prc_graf_05_04__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Shared by all instances and built once by cursorDefinitions.
		/// </summary>
		private static CursorDef[] def;

		/// <summary>
		/// Builds the query for projects with ProyEstReg 'A', a ProyFchSol that is set and not
		/// equal to the literal date in the query, and a nonzero client id, joined to the client
		/// name. Each date filter is added only when its argument is not DateTime.MinValue;
		/// otherwise its flag in GXv_int1 becomes 1. For example, FechaInicio equal to MinValue and
		/// FechaFin set give only the upper-bound clause and flags {0, 1}. The SQL and the flags
		/// are returned together.
		/// </summary>
		protected Object[] conditional_P00552(IGxContext context, DateTime AV16FechaFin
													, DateTime AV17FechaInicio
													, DateTime A28ProyFchSol
													, long A18ProyClieId
													, string A21ProyEstReg
													)
		{
			String scmdbuf;
			string sWhereString = "";
			short[] GXv_int1 = new short[2];
			Object[] GXv_Object2 = new Object[2];
			scmdbuf = "SELECT T1.[ProyClieId] AS ProyClieId, T1.[ProyId], T1.[ProyNom], T1.[ProyEstReg], T1.[ProyFchSol], T2.[CLIENOM] AS ProyClie FROM ([ACMPROY10] T1 LEFT JOIN [ACMCLI10] T2 ON T2.[CLIEID] = T1.[ProyClieId])";
			scmdbuf = scmdbuf + " WHERE (Not T1.[ProyFchSol] IS NULL)";
			scmdbuf = scmdbuf + " and (Not (T1.[ProyFchSol] = convert( DATETIME, '17530101', 112 )))";
			scmdbuf = scmdbuf + " and (Not T1.[ProyClieId] IS NULL)";
			scmdbuf = scmdbuf + " and (Not (T1.[ProyClieId] = convert(int, 0)))";
			scmdbuf = scmdbuf + " and (T1.[ProyEstReg] = 'A')";
			if ( ! (DateTime.MinValue==AV16FechaFin) )
			{
				sWhereString = sWhereString + " and (T1.[ProyFchSol] <= @AV16FechaFin)";
			}
			else
			{
				GXv_int1[0] = 1;
			}
			if ( ! (DateTime.MinValue==AV17FechaInicio) )
			{
				sWhereString = sWhereString + " and (T1.[ProyFchSol] >= @AV17FechaInicio)";
			}
			else
			{
				GXv_int1[1] = 1;
			}
			scmdbuf = scmdbuf + sWhereString;
			// Client-id order is what lets S111 count each client in a single run of rows.
			scmdbuf = scmdbuf + " ORDER BY T1.[ProyClieId], T1.[ProyNom]";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 	new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// Cursor 0 reads dynConstraints in the order S111 passed them to dynParam; other cursors
		/// go to the base class.
		/// </summary>
		public override Object [] getDynamicStatement( int cursor ,
																 IGxContext context ,
																 Object [] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						return conditional_P00552(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (long)dynConstraints[3] , (string)dynConstraints[4] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// Builds the static definition on first use only; both dates are declared here even when
		/// conditional_P00552 leaves one of them out.
		/// </summary>
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00552;
				prmP00552 = new Object[] {
				new Object[] {"@AV16FechaFin",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AV17FechaInicio",SqlDbType.DateTime,8,0}
				};
				def= new CursorDef[] {
						new CursorDef("P00552", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00552,100, GxCacheFrequency.OFF ,true,false )
				};
			}
		}

		/// <summary>
		/// Copies columns 1 to 6 into the buffers; ProyId, column 2, has no null flag, so buffer
		/// indexes do not follow column numbers one to one.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getVarchar(2);
						((string[]) buf[3])[0] = rslt.getVarchar(3);
						((bool[]) buf[4])[0] = rslt.wasNull(3);
						((string[]) buf[5])[0] = rslt.getVarchar(4);
						((bool[]) buf[6])[0] = rslt.wasNull(4);
						((DateTime[]) buf[7])[0] = rslt.getGXDate(5);
						((bool[]) buf[8])[0] = rslt.wasNull(5);
						((string[]) buf[9])[0] = rslt.getVarchar(6);
						((bool[]) buf[10])[0] = rslt.wasNull(6);
						return;
			}
		}

		/// <summary>
		/// parms begins with the two flags from conditional_P00552, followed by the date values. A
		/// date is bound only when its flag is 0, and sIdx counts the bound parameters, so a start
		/// date given alone becomes parameter 1.
		/// </summary>
		public void setParameters( int cursor ,
										IFieldSetter stmt ,
										Object[] parms )
		{
			switch ( cursor )
			{
					case 0 :
						short sIdx ;
						sIdx = 0;
						if ( (short)parms[0] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (DateTime)parms[2]);
						}
						if ( (short)parms[1] == 0 )
						{
							sIdx = (short)(sIdx+1);
							stmt.SetParameter(sIdx, (DateTime)parms[3]);
						}
						return;
			}
		}

	}

}
