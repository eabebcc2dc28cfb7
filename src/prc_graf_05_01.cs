/*
 * Counts active project records whose request date falls in a caller-given range, grouped by a
 * three-letter area code, and returns the counts as a JSON bar-chart description. The procedure
 * class runs two database reads through `pr_default`, which relies on the helper class
 * `prc_graf_05_01__default` to build the SQL text and bind the date parameters. Both reads add to
 * the same six counters. The counters then fill chart values, labels and one series, and these are
 * serialized into the output string. Callers enter through `execute`, `executeUdp` or
 * `executeSubmit`, and each of these runs `initialize` before the routine that does the work.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Data;
using System.Threading;
   
namespace GeneXus.Programs
{
	/// <summary>
	/// Results pass through instance fields: the input dates, the six counters, the chart
	/// collections and the JSON string. An instance therefore holds the state of a single run, and
	/// `initialize` resets most of it.
	/// </summary>
	public class prc_graf_05_01 : GXProcedure
	{
		/// <summary>
		/// Runs at the end of `executePrivate` and closes the connections only when this instance
		/// owns its context.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			// `IsMain` is set only by the parameterless constructor, which creates its own
			// context; a context passed in by a caller is left open for that caller.
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors()
		{
		}

		/// <summary>
		/// Must run before `executePrivate`. It creates the one-element buffers that `getResults`
		/// fills for each row and wires them into `pr_default`. It also replaces the chart
		/// collections, so output from an earlier run on the same instance is dropped.
		/// </summary>
		public override void initialize( )
		{
			scmdbuf = "";
			A28ProyFchSol = DateTime.MinValue;
			A21ProyEstReg = "";
			P00502_A21ProyEstReg = new string[] {""} ;
			P00502_n21ProyEstReg = new bool[] {false} ;
			P00502_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			P00502_n28ProyFchSol = new bool[] {false} ;
			P00502_A16ProyId = new string[] {""} ;
			P00502_A27ProyTipoAreaGraf = new string[] {""} ;
			P00502_n27ProyTipoAreaGraf = new bool[] {false} ;
			A16ProyId = "";
			A27ProyTipoAreaGraf = "";
			AV9Ant_FechIni = DateTime.MinValue;
			AV8Ant_FechFin = DateTime.MinValue;
			A25ProyEstado = "";
			P00503_A25ProyEstado = new string[] {""} ;
			P00503_n25ProyEstado = new bool[] {false} ;
			P00503_A21ProyEstReg = new string[] {""} ;
			P00503_n21ProyEstReg = new bool[] {false} ;
			P00503_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			P00503_n28ProyFchSol = new bool[] {false} ;
			P00503_A16ProyId = new string[] {""} ;
			P00503_A27ProyTipoAreaGraf = new string[] {""} ;
			P00503_n27ProyTipoAreaGraf = new bool[] {false} ;
			AV23sdt_dato_grafico = new Sdtsdt_dato_grafico(context);
			AV16Divisoria = new GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem>( context, "sdt_dato_grafico.DivisoriaItem", "Intranetu8");
			AV18Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
			AV27ValorDivisoria = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem", "Intranetu8");
			AV28ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV26Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV29ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV19EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV17DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			// Buffer order in each inner array must match the `buf` indices in `getResults`:
			// cursor 0 gets 7 buffers and cursor 1 gets 9. Cursor numbers 0 and 1 follow the order
			// of the `def` array.
			pr_default = new DataStoreProvider(context, new prc_graf_05_01__default(),
				new Object[][] {
					new Object[] {
					P00502_A21ProyEstReg, P00502_n21ProyEstReg, P00502_A28ProyFchSol, P00502_n28ProyFchSol, P00502_A16ProyId, P00502_A27ProyTipoAreaGraf, P00502_n27ProyTipoAreaGraf
					}
					, new Object[] {
					P00503_A25ProyEstado, P00503_n25ProyEstado, P00503_A21ProyEstReg, P00503_n21ProyEstReg, P00503_A28ProyFchSol, P00503_n28ProyFchSol, P00503_A16ProyId, P00503_A27ProyTipoAreaGraf, P00503_n27ProyTipoAreaGraf
					}
				}
			);
			context.Gx_err = 0;
		}

		/// <summary>
		/// Standalone entry point: loads the data stores into a fresh context, sets a theme, and
		/// marks the instance as main so `cleanup` will close its connections.
		/// </summary>
		public prc_graf_05_01( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Shares the caller's context and connections; `IsMain` is false, so `cleanup` leaves them
		/// open.
		/// </summary>
		public prc_graf_05_01( IGxContext context )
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
		/// The input dates are stored before `initialize`, which does not touch them. The JSON is
		/// copied to the out parameter only after `executePrivate` has finished.
		/// </summary>
		public void execute( DateTime aP0_FechaInicio ,
							 DateTime aP1_FechaFin ,
							 out string aP2_grafico_json )
		{
			this.AV21FechaInicio = aP0_FechaInicio;
			this.AV20FechaFin = aP1_FechaFin;
			this.AV22grafico_json = "" ;
			initialize();
			executePrivate();
			aP2_grafico_json=this.AV22grafico_json;
		}

		/// <summary>
		/// Returns the same field that `execute` just wrote into the out parameter.
		/// </summary>
		public string executeUdp( DateTime aP0_FechaInicio ,
								   DateTime aP1_FechaFin )
		{
			execute(aP0_FechaInicio, aP1_FechaFin, out aP2_grafico_json);
			return AV22grafico_json ;
		}

		/// <summary>
		/// Sets up a separate instance with its own context, seeded from this context's submit
		/// settings. Its `executePrivate` is queued on the thread pool, so this method returns
		/// without waiting for that run.
		/// </summary>
		public void executeSubmit( DateTime aP0_FechaInicio ,
								   DateTime aP1_FechaFin ,
								   out string aP2_grafico_json )
		{
			prc_graf_05_01 objprc_graf_05_01;
			objprc_graf_05_01 = new prc_graf_05_01();
			objprc_graf_05_01.AV21FechaInicio = aP0_FechaInicio;
			objprc_graf_05_01.AV20FechaFin = aP1_FechaFin;
			objprc_graf_05_01.AV22grafico_json = "" ;
			objprc_graf_05_01.context.SetSubmitInitialConfig(context);
			objprc_graf_05_01.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_graf_05_01);
			// The out value is read from this instance's field, not from the queued instance.
			aP2_grafico_json=this.AV22grafico_json;
		}

		/// <summary>
		/// Thread-pool callback: `stateInfo` is the queued instance. A failure is written to the
		/// event log under "Design" and then rethrown.
		/// </summary>
		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_graf_05_01)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// `cleanup` runs only if `S111` returns normally; an exception skips it.
		/// </summary>
		void executePrivate( )
		{
			/* Execute user subroutine: 'PROCESSDATA' */
			S111 ();
			cleanup();
		}

		/// <summary>
		/// Builds the chart in a fixed order. First it counts rows from the requested range, then
		/// adds rows from a second range ending the day before `FechaInicio`, then fills the three
		/// collections and serializes them. The counters must be final before `S121` copies them.
		/// </summary>
		protected void S111( )
		{
			/* 'PROCESSDATA' Routine */
			AV11ContadorBanca = 0;
			// All six counters restart at zero, so a repeated run on the same instance does not
			// accumulate.
			AV13ContadorCorporativo = 0;
			AV12ContadorComercial = 0;
			AV10ContadorB2C = 0;
			AV14ContadorFinanciero = 0;
			AV15ContadorOtros = 0;
			/* Using cursor P00502 */
			pr_default.dynParam(0, new Object[]{ new Object[]{
													AV20FechaFin ,
													AV21FechaInicio ,
													A28ProyFchSol ,
													A21ProyEstReg } ,
													new int[]{
													TypeConstants.DATE, TypeConstants.DATE, TypeConstants.DATE, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING
													}
			});
			// Only the bounds that are not `DateTime.MinValue` become filters, as decided by
			// `conditional_P00502`. When both dates are MinValue, every active dated row is
			// counted.
			pr_default.execute(0, new Object[] {AV20FechaFin, AV21FechaInicio});
			// Reads rows until cursor 0 reports status 101. An empty result set therefore leaves
			// every counter at zero.
			while ( (pr_default.getStatus(0) != 101) )
			{
				// Copies the current row out of the one-element buffers that `getResults` filled
				// for this fetch.
				A21ProyEstReg = P00502_A21ProyEstReg[0];
				n21ProyEstReg = P00502_n21ProyEstReg[0];
				A28ProyFchSol = P00502_A28ProyFchSol[0];
				n28ProyFchSol = P00502_n28ProyFchSol[0];
				A16ProyId = P00502_A16ProyId[0];
				A27ProyTipoAreaGraf = P00502_A27ProyTipoAreaGraf[0];
				n27ProyTipoAreaGraf = P00502_n27ProyTipoAreaGraf[0];
				// Comparison is exact, so a code that differs only in case or padding, or a null
				// code read as a string, falls into the Otros counter. The counters are short, so
				// the cast wraps past 32767.
				if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "B2C") == 0 )
				{
					AV10ContadorB2C = (short)(AV10ContadorB2C+1);
				}
				else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "BAN") == 0 )
				{
					AV11ContadorBanca = (short)(AV11ContadorBanca+1);
				}
				else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "COM") == 0 )
				{
					AV12ContadorComercial = (short)(AV12ContadorComercial+1);
				}
				else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "FIN") == 0 )
				{
					AV14ContadorFinanciero = (short)(AV14ContadorFinanciero+1);
				}
				else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "COR") == 0 )
				{
					AV13ContadorCorporativo = (short)(AV13ContadorCorporativo+1);
				}
				else
				{
					AV15ContadorOtros = (short)(AV15ContadorOtros+1);
				}
				// Advances cursor 0 and refills the same buffers; the values copied above are
				// overwritten on the next pass.
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// The second range starts at a fixed date parsed from a literal and ends one day
			// before `FechaInicio`. Its rows are added to the counts from the first range, not
			// kept separately.
			AV9Ant_FechIni = context.localUtil.CToD( "01/12/2018", 2);
			AV8Ant_FechFin = DateTimeUtil.DAdd( AV21FechaInicio, -1);
			/* Using cursor P00503 */
			pr_default.dynParam(1, new Object[]{ new Object[]{
													AV8Ant_FechFin ,
													AV9Ant_FechIni ,
													A28ProyFchSol ,
													A25ProyEstado ,
													A21ProyEstReg } ,
													new int[]{
													TypeConstants.DATE, TypeConstants.DATE, TypeConstants.DATE, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING
													}
			});
			// Unlike cursor 0, this query also excludes `ProyEstado` values '7' and '9'. Rows in
			// the second range with those states are therefore not counted.
			pr_default.execute(1, new Object[] {AV8Ant_FechFin, AV9Ant_FechIni});
			// Same classification as the first loop, so for example 3 B2C rows from the first
			// range and 2 from the second give a B2C count of 5.
			while ( (pr_default.getStatus(1) != 101) )
			{
				A25ProyEstado = P00503_A25ProyEstado[0];
				n25ProyEstado = P00503_n25ProyEstado[0];
				A21ProyEstReg = P00503_A21ProyEstReg[0];
				n21ProyEstReg = P00503_n21ProyEstReg[0];
				A28ProyFchSol = P00503_A28ProyFchSol[0];
				n28ProyFchSol = P00503_n28ProyFchSol[0];
				A16ProyId = P00503_A16ProyId[0];
				A27ProyTipoAreaGraf = P00503_A27ProyTipoAreaGraf[0];
				n27ProyTipoAreaGraf = P00503_n27ProyTipoAreaGraf[0];
				if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "B2C") == 0 )
				{
					AV10ContadorB2C = (short)(AV10ContadorB2C+1);
				}
				else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "BAN") == 0 )
				{
					AV11ContadorBanca = (short)(AV11ContadorBanca+1);
				}
				else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "COM") == 0 )
				{
					AV12ContadorComercial = (short)(AV12ContadorComercial+1);
				}
				else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "FIN") == 0 )
				{
					AV14ContadorFinanciero = (short)(AV14ContadorFinanciero+1);
				}
				else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "COR") == 0 )
				{
					AV13ContadorCorporativo = (short)(AV13ContadorCorporativo+1);
				}
				else
				{
					AV15ContadorOtros = (short)(AV15ContadorOtros+1);
				}
				pr_default.readNext(1);
			}
			pr_default.close(1);
			// Sum of the six counters after both reads.
			AV25Total = AV10ContadorB2C+AV11ContadorBanca+AV12ContadorComercial+AV14ContadorFinanciero+AV13ContadorCorporativo+AV15ContadorOtros;
			/* Execute user subroutine: 'LLENARVALORDIVISORIA' */
			S121 ();
			if (returnInSub) return;
			/* Execute user subroutine: 'LLENARETIQUETA' */
			S131 ();
			if (returnInSub) return;
			/* Execute user subroutine: 'LLENARDIVISORIAS' */
			S141 ();
			if (returnInSub) return;
			// The three collections are attached by reference after `S121`, `S131` and `S141` have
			// filled them.
			AV23sdt_dato_grafico.gxTpr_Codigokpi = 5;
			AV23sdt_dato_grafico.gxTpr_Codigografico = 1;
			AV23sdt_dato_grafico.gxTpr_Titulo = "Requerimientos por Área";
			AV23sdt_dato_grafico.gxTpr_Descripcion = "Requerimientos Totales 2018";
			AV23sdt_dato_grafico.gxTpr_Orden = 1;
			AV23sdt_dato_grafico.gxTpr_Enmismabarra = "N";
			AV23sdt_dato_grafico.gxTpr_Divisoria = AV16Divisoria;
			AV23sdt_dato_grafico.gxTpr_Etiqueta = AV18Etiqueta;
			AV23sdt_dato_grafico.gxTpr_Valordivisoria = AV27ValorDivisoria;
			// The whole chart object, with its fixed titles, codes and collections, becomes the
			// returned string.
			AV22grafico_json = AV23sdt_dato_grafico.ToJSonString(false, true);
		}

		/// <summary>
		/// Creates one value group with `Codigodivisoria` 1, which matches the single series built
		/// in `S141`. Six items follow, whose `Codigoetiqueta` 1 to 6 match the labels built in
		/// `S131`.
		/// </summary>
		protected void S121( )
		{
			/* 'LLENARVALORDIVISORIA' Routine */
			AV28ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV28ValorDivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV28ValorDivisoriaItem.gxTpr_Orden = 1;
			// A fresh collection per run keeps value items from an earlier call out of this group.
			AV26Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV29ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV29ValorItem.gxTpr_Codigoetiqueta = 1;
			AV29ValorItem.gxTpr_Orden = 1;
			// Each counter is formatted as a 4-wide number with no decimals and then trimmed. A
			// B2C count of 7 therefore becomes "7".
			AV29ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV10ContadorB2C), 4, 0));
			AV26Valor.Add(AV29ValorItem, 0);
			AV29ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV29ValorItem.gxTpr_Codigoetiqueta = 2;
			AV29ValorItem.gxTpr_Orden = 2;
			AV29ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV11ContadorBanca), 4, 0));
			AV26Valor.Add(AV29ValorItem, 0);
			AV29ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV29ValorItem.gxTpr_Codigoetiqueta = 3;
			AV29ValorItem.gxTpr_Orden = 3;
			AV29ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV12ContadorComercial), 4, 0));
			AV26Valor.Add(AV29ValorItem, 0);
			AV29ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV29ValorItem.gxTpr_Codigoetiqueta = 4;
			AV29ValorItem.gxTpr_Orden = 4;
			AV29ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV14ContadorFinanciero), 4, 0));
			AV26Valor.Add(AV29ValorItem, 0);
			AV29ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV29ValorItem.gxTpr_Codigoetiqueta = 5;
			AV29ValorItem.gxTpr_Orden = 5;
			AV29ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV13ContadorCorporativo), 4, 0));
			AV26Valor.Add(AV29ValorItem, 0);
			// Item 6 carries the Otros counter, which `S131` labels "TI".
			AV29ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV29ValorItem.gxTpr_Codigoetiqueta = 6;
			AV29ValorItem.gxTpr_Orden = 6;
			AV29ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV15ContadorOtros), 4, 0));
			AV26Valor.Add(AV29ValorItem, 0);
			// The six values belong to the group, and the group is the only entry added to
			// `AV27ValorDivisoria`.
			AV28ValorDivisoriaItem.gxTpr_Etiqueta = AV26Valor;
			AV27ValorDivisoria.Add(AV28ValorDivisoriaItem, 0);
		}

		/// <summary>
		/// Builds six labels in the same order and with the same codes (1 to 6) as the values in
		/// `S121`. Each label has a fixed name and RGBA color string.
		/// </summary>
		protected void S131( )
		{
			/* 'LLENARETIQUETA' Routine */
			AV19EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV19EtiquetaItem.gxTpr_Codigoetiqueta = 1;
			AV19EtiquetaItem.gxTpr_Nombreetiqueta = "B2C";
			AV19EtiquetaItem.gxTpr_Orden = 1;
			AV19EtiquetaItem.gxTpr_Color = "rgba(243, 156, 18,0.7)";
			AV18Etiqueta.Add(AV19EtiquetaItem, 0);
			AV19EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV19EtiquetaItem.gxTpr_Codigoetiqueta = 2;
			AV19EtiquetaItem.gxTpr_Nombreetiqueta = "BANCA";
			AV19EtiquetaItem.gxTpr_Orden = 2;
			AV19EtiquetaItem.gxTpr_Color = "rgba( 33, 97, 140 ,0.7)";
			AV18Etiqueta.Add(AV19EtiquetaItem, 0);
			AV19EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV19EtiquetaItem.gxTpr_Codigoetiqueta = 3;
			AV19EtiquetaItem.gxTpr_Nombreetiqueta = "COMERCIAL";
			AV19EtiquetaItem.gxTpr_Orden = 3;
			AV19EtiquetaItem.gxTpr_Color = "rgba( 39, 174, 96 ,0.4)";
			AV18Etiqueta.Add(AV19EtiquetaItem, 0);
			AV19EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV19EtiquetaItem.gxTpr_Codigoetiqueta = 4;
			AV19EtiquetaItem.gxTpr_Nombreetiqueta = "FINANCIERO";
			AV19EtiquetaItem.gxTpr_Orden = 4;
			AV19EtiquetaItem.gxTpr_Color = "rgba(241, 196, 15,0.5)";
			AV18Etiqueta.Add(AV19EtiquetaItem, 0);
			AV19EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV19EtiquetaItem.gxTpr_Codigoetiqueta = 5;
			AV19EtiquetaItem.gxTpr_Nombreetiqueta = "CORPORATIVO";
			AV19EtiquetaItem.gxTpr_Orden = 5;
			AV19EtiquetaItem.gxTpr_Color = "rgba(176, 58, 46,0.7)";
			AV18Etiqueta.Add(AV19EtiquetaItem, 0);
			AV19EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV19EtiquetaItem.gxTpr_Codigoetiqueta = 6;
			// Code 6 pairs this label with every area code other than the five listed in `S111`.
			AV19EtiquetaItem.gxTpr_Nombreetiqueta = "TI";
			AV19EtiquetaItem.gxTpr_Orden = 6;
			AV19EtiquetaItem.gxTpr_Color = "rgba( 39, 174, 96 ,0.9)";
			AV18Etiqueta.Add(AV19EtiquetaItem, 0);
		}

		/// <summary>
		/// Adds the single series with code 1, which the value group from `S121` refers to.
		/// </summary>
		protected void S141( )
		{
			/* 'LLENARDIVISORIAS' Routine */
			AV17DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV17DivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV17DivisoriaItem.gxTpr_Nombredivisoria = "Nro de Proyectos";
			AV17DivisoriaItem.gxTpr_Color = "rgba(40,180,99,0.5)";
			AV16Divisoria.Add(AV17DivisoriaItem, 0);
		}

		/// <summary>
		/// Per-area row counts shared between `S111`, which fills them, and `S121`, which formats
		/// them.
		/// </summary>
		private short AV11ContadorBanca ;
		private short AV13ContadorCorporativo ;
		private short AV12ContadorComercial ;
		private short AV10ContadorB2C ;
		private short AV14ContadorFinanciero ;
		private short AV15ContadorOtros ;
		private int AV25Total ;
		private string scmdbuf ;
		private DateTime AV21FechaInicio ;
		private DateTime AV20FechaFin ;
		private DateTime A28ProyFchSol ;
		private DateTime AV9Ant_FechIni ;
		private DateTime AV8Ant_FechFin ;
		/// <summary>
		/// Checked after each subroutine call in `S111`.
		/// </summary>
		private bool returnInSub ;
		private bool n21ProyEstReg ;
		private bool n28ProyFchSol ;
		private bool n27ProyTipoAreaGraf ;
		private bool n25ProyEstado ;
		/// <summary>
		/// Output JSON, filled at the end of `S111` and read by `execute` and `executeUdp`.
		/// </summary>
		private string AV22grafico_json ;
		private string A21ProyEstReg ;
		private string A16ProyId ;
		private string A27ProyTipoAreaGraf ;
		private string A25ProyEstado ;
		/// <summary>
		/// Runs the two cursors defined in `prc_graf_05_01__default`.
		/// </summary>
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element row buffers for cursor 0. The `n` arrays hold the null flags that `wasNull`
		/// reports for the matching column.
		/// </summary>
		private string[] P00502_A21ProyEstReg ;
		private bool[] P00502_n21ProyEstReg ;
		private DateTime[] P00502_A28ProyFchSol ;
		private bool[] P00502_n28ProyFchSol ;
		private string[] P00502_A16ProyId ;
		private string[] P00502_A27ProyTipoAreaGraf ;
		private bool[] P00502_n27ProyTipoAreaGraf ;
		/// <summary>
		/// One-element row buffers for cursor 1, which has the extra `ProyEstado` column first.
		/// </summary>
		private string[] P00503_A25ProyEstado ;
		private bool[] P00503_n25ProyEstado ;
		private string[] P00503_A21ProyEstReg ;
		private bool[] P00503_n21ProyEstReg ;
		private DateTime[] P00503_A28ProyFchSol ;
		private bool[] P00503_n28ProyFchSol ;
		private string[] P00503_A16ProyId ;
		private string[] P00503_A27ProyTipoAreaGraf ;
		private bool[] P00503_n27ProyTipoAreaGraf ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private string aP2_grafico_json ;
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem> AV27ValorDivisoria ;
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem> AV26Valor ;
		private GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem> AV18Etiqueta ;
		private GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem> AV16Divisoria ;
		private Sdtsdt_dato_grafico AV23sdt_dato_grafico ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem AV28ValorDivisoriaItem ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem AV29ValorItem ;
		private Sdtsdt_dato_grafico_EtiquetaItem AV19EtiquetaItem ;
		private Sdtsdt_dato_grafico_DivisoriaItem AV17DivisoriaItem ;
	}

	/// <summary>
	/// Supplies the data layer with SQL text, parameter definitions, result copying and parameter
	/// binding for cursors 0 and 1.
	/// </summary>
	public class prc_graf_05_01__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Builds the SELECT for cursor 0 and returns two things: the SQL text and a two-entry
		/// array of omit flags. The flag is 1 where a date was `DateTime.MinValue` and its filter
		/// was left out, and `setParameters` reads these flags to skip binding.
		/// </summary>
		protected Object[] conditional_P00502( IGxContext context ,
											   DateTime AV20FechaFin ,
											   DateTime AV21FechaInicio ,
											   DateTime A28ProyFchSol ,
											   string A21ProyEstReg )
		{
			string sWhereString = "";
			string scmdbuf;
			short[] GXv_int1 = new short[2];
			Object[] GXv_Object2 = new Object[2];
			scmdbuf = "SELECT [ProyEstReg], [ProyFchSol], [ProyId], [ProyTipoAreaGraf] FROM [ACMPROY10]";
			scmdbuf += " WHERE ([ProyEstReg] = 'A')";
			scmdbuf += " and (Not [ProyFchSol] IS NULL)";
			// Rows whose date equals that value are excluded, as are null dates.
			scmdbuf += " and (Not ([ProyFchSol] = convert( DATETIME, '17530101', 112 )))";
			// Example: with `FechaFin` set and `FechaInicio` equal to MinValue, only the upper
			// bound is added and the flags become {0, 1}.
			if ( ! (DateTime.MinValue==AV20FechaFin) )
			{
				sWhereString += " and ([ProyFchSol] <= @AV20FechaFin)";
			}
			else
			{
				GXv_int1[0] = 1;
			}
			if ( ! (DateTime.MinValue==AV21FechaInicio) )
			{
				sWhereString += " and ([ProyFchSol] >= @AV21FechaInicio)";
			}
			else
			{
				GXv_int1[1] = 1;
			}
			scmdbuf += sWhereString;
			// Rows are ordered by `ProyEstReg`, which the WHERE clause fixes to 'A', so the order
			// among rows is not defined by this clause.
			scmdbuf += " ORDER BY [ProyEstReg]";
			GXv_Object2[0] = scmdbuf;
			GXv_Object2[1] = GXv_int1;
			return GXv_Object2 ;
		}

		/// <summary>
		/// Same pattern as `conditional_P00502`, with the fixed-start range bounds and an extra
		/// filter on `ProyEstado`.
		/// </summary>
		protected Object[] conditional_P00503( IGxContext context ,
											   DateTime AV8Ant_FechFin ,
											   DateTime AV9Ant_FechIni ,
											   DateTime A28ProyFchSol ,
											   string A25ProyEstado ,
											   string A21ProyEstReg )
		{
			string sWhereString = "";
			string scmdbuf;
			short[] GXv_int3 = new short[2];
			Object[] GXv_Object4 = new Object[2];
			scmdbuf = "SELECT [ProyEstado], [ProyEstReg], [ProyFchSol], [ProyId], [ProyTipoAreaGraf] FROM [ACMPROY10]";
			scmdbuf += " WHERE ([ProyEstReg] = 'A')";
			scmdbuf += " and (Not [ProyFchSol] IS NULL)";
			scmdbuf += " and (Not ([ProyFchSol] = convert( DATETIME, '17530101', 112 )))";
			scmdbuf += " and ([ProyEstado] <> '7' and [ProyEstado] <> '9')";
			if ( ! (DateTime.MinValue==AV8Ant_FechFin) )
			{
				sWhereString += " and ([ProyFchSol] <= @AV8Ant_FechFin)";
			}
			else
			{
				GXv_int3[0] = 1;
			}
			if ( ! (DateTime.MinValue==AV9Ant_FechIni) )
			{
				sWhereString += " and ([ProyFchSol] >= @AV9Ant_FechIni)";
			}
			else
			{
				GXv_int3[1] = 1;
			}
			scmdbuf += sWhereString;
			scmdbuf += " ORDER BY [ProyEstReg]";
			GXv_Object4[0] = scmdbuf;
			GXv_Object4[1] = GXv_int3;
			return GXv_Object4 ;
		}

		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 	new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
			};
		}

		/// <summary>
		/// Maps a cursor number to its builder. `dynConstraints` arrive in the order given to
		/// `dynParam` in `S111`, and the casts assume that order.
		/// </summary>
		public override object[] getDynamicStatement( int cursor ,
													  IGxContext context ,
													  Object[] dynConstraints )
		{
			switch ( cursor )
			{
					case 0 :
						return conditional_P00502(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] );
					case 1 :
						return conditional_P00503(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] );
			}
			// Any other cursor number is handled by the base class.
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		/// <summary>
		/// Static and built once, so every instance shares the same definitions.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP00502;
				 prmP00502 = new Object[] {
				new Object[] {"@AV20FechaFin",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AV21FechaInicio",SqlDbType.DateTime,8,0}
				};
				 Object[] prmP00503;
				 prmP00503 = new Object[] {
				new Object[] {"@AV8Ant_FechFin",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AV9Ant_FechIni",SqlDbType.DateTime,8,0}
				};
				 // Both cursors are read-only, fetch in blocks of 100 and have caching off. The
				 // SQL text comes from `getDynamicStatement`.
				 def = new CursorDef[] {
					 new CursorDef("P00502", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00502,100,GxCacheFrequency.OFF ,false,false )
					,new CursorDef("P00503", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00503,100,GxCacheFrequency.OFF ,false,false )
				 };
			 }
		}

		/// <summary>
		/// Copies one row into the buffers registered in `initialize`. Column positions are
		/// 1-based, and each nullable column is followed by its `wasNull` flag.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((DateTime[]) buf[2])[0] = rslt.getGXDate(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((string[]) buf[4])[0] = rslt.getVarchar(3);
						((string[]) buf[5])[0] = rslt.getVarchar(4);
						((bool[]) buf[6])[0] = rslt.wasNull(4);
						return;
					case 1 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((bool[]) buf[1])[0] = rslt.wasNull(1);
						((string[]) buf[2])[0] = rslt.getVarchar(2);
						((bool[]) buf[3])[0] = rslt.wasNull(2);
						((DateTime[]) buf[4])[0] = rslt.getGXDate(3);
						((bool[]) buf[5])[0] = rslt.wasNull(3);
						((string[]) buf[6])[0] = rslt.getVarchar(4);
						((string[]) buf[7])[0] = rslt.getVarchar(5);
						((bool[]) buf[8])[0] = rslt.wasNull(5);
						return;
			}
		}

		/// <summary>
		/// `parms` holds the two omit flags first and then the two dates. `sIdx` counts only the
		/// dates actually bound, so the binding positions stay in step with the placeholders that
		/// were emitted.
		/// </summary>
		public void setParameters( int cursor ,
								   IFieldSetter stmt ,
								   Object[] parms )
		{
			int sIdx;
			switch ( cursor )
			{
					case 0 :
						sIdx = 0;
						// Example: flags {1, 0} skip the upper bound, so the lower-bound date in
						// `parms[3]` is bound at position 1.
						if ( (short)parms[0] == 0 )
						{
							sIdx = sIdx+1;
							stmt.SetParameter(sIdx, (DateTime)parms[2]);
						}
						if ( (short)parms[1] == 0 )
						{
							sIdx = sIdx+1;
							stmt.SetParameter(sIdx, (DateTime)parms[3]);
						}
						return;
					case 1 :
						sIdx = 0;
						if ( (short)parms[0] == 0 )
						{
							sIdx = sIdx+1;
							stmt.SetParameter(sIdx, (DateTime)parms[2]);
						}
						if ( (short)parms[1] == 0 )
						{
							sIdx = sIdx+1;
							stmt.SetParameter(sIdx, (DateTime)parms[3]);
						}
						return;
			}
		}

	}

}
