/*
 * Builds the JSON for a month-by-month chart of projects with two series, "Recibidos" and
 * "Finalizados", over a date range. execute, or the thread-pool path of executeSubmit, runs
 * initialize and then executePrivate. Its S111 first lists one label per calendar month from the
 * start date to the end date. It then reads the rows of cursor P00542 and counts each status code
 * per month of the project request date, and S132 stores each month's counts on that month's
 * label. S121 declares the two series; then, for each label, S141 adds the axis label and S151
 * appends a value to one series. All steps share state through instance fields, chiefly
 * AV13CodigoEtiqueta, so each helper acts on whichever month its caller set last.
 */
using System;
using GeneXus.Utils;
using GeneXus.XML;
using GeneXus.Http.Client;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using System.Threading;
namespace GeneXus.Programs {
	/// <summary>
	/// One instance holds the inputs, every working value and the JSON result in its fields, which
	/// the routines below read and overwrite in turn.
	/// </summary>
	public class prc_graf_05_03c : GXProcedure {
		/// <summary>
		/// Standalone entry: creates its own context and loads the data stores, and IsMain true
		/// lets cleanup close that context's connections.
		/// </summary>
		public prc_graf_05_03c( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			this.IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Used with a caller's context; IsMain false keeps cleanup from closing that shared
		/// context's connections.
		/// </summary>
		public prc_graf_05_03c( GeneXus.Application.IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// Synchronous run: copies the inputs into fields, clears the result, rebuilds every
		/// collection through initialize, runs the computation, then copies the JSON to the out
		/// parameter. Because initialize runs on each call, repeated calls on one instance start
		/// from empty labels and series.
		/// </summary>
		public void execute( short aP0_CodigoKPI ,
							 short aP1_CodigoGrafico ,
							 DateTime aP2_FechaInicio ,
							 DateTime aP3_FechaFin ,
							 out string aP4_grafico_json )
		{
			this.AV15CodigoKPI = aP0_CodigoKPI;
			this.AV14CodigoGrafico = aP1_CodigoGrafico;
			this.AV31FechaInicio = aP2_FechaInicio;
			this.AV30FechaFin = aP3_FechaFin;
			this.AV32grafico_json = "" ;
			initialize();
			executePrivate();
			aP4_grafico_json=this.AV32grafico_json;
		}

		/// <summary>
		/// The out argument goes into the field aP4_grafico_json, while the returned value is read
		/// from AV32grafico_json, which execute has just set to the same string.
		/// </summary>
		public string executeUdp( short aP0_CodigoKPI ,
								   short aP1_CodigoGrafico ,
								   DateTime aP2_FechaInicio ,
								   DateTime aP3_FechaFin )
		{
			execute(aP0_CodigoKPI, aP1_CodigoGrafico, aP2_FechaInicio, aP3_FechaFin, out aP4_grafico_json);
			return AV32grafico_json ;
		}

		/// <summary>
		/// Asynchronous run on a fresh instance with its own context, configured from this
		/// instance's context and queued on the thread pool. The out parameter is read from this
		/// instance, not the queued one, so it does not carry the background result.
		/// </summary>
		public void executeSubmit( short aP0_CodigoKPI ,
								   short aP1_CodigoGrafico ,
								   DateTime aP2_FechaInicio ,
								   DateTime aP3_FechaFin ,
								   out string aP4_grafico_json )
		{
			prc_graf_05_03c objprc_graf_05_03c;
			objprc_graf_05_03c = new prc_graf_05_03c();
			objprc_graf_05_03c.AV15CodigoKPI = aP0_CodigoKPI;
			objprc_graf_05_03c.AV14CodigoGrafico = aP1_CodigoGrafico;
			objprc_graf_05_03c.AV31FechaInicio = aP2_FechaInicio;
			objprc_graf_05_03c.AV30FechaFin = aP3_FechaFin;
			objprc_graf_05_03c.AV32grafico_json = "" ;
			objprc_graf_05_03c.context.SetSubmitInitialConfig(context);
			objprc_graf_05_03c.initialize();
			// The queued instance is the state object that executePrivateCatch casts back and
			// runs.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_graf_05_03c);
			aP4_grafico_json=this.AV32grafico_json;
		}

		/// <summary>
		/// Worker for executeSubmit: logs any exception through GXUtil.SaveToEventLog under
		/// "Design", then rethrows it unchanged.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((prc_graf_05_03c)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// Runs the whole computation, then cleanup.
		/// </summary>
		void executePrivate( )
		{
			/* Optimized group. */
			S111 ();
			/* End optimized group. */
			cleanup();
		}

		/// <summary>
		/// Four phases in order: build the month labels, count cursor rows per month, turn the
		/// counts into chart values, and serialize.
		/// </summary>
		protected void S111( )
		{
			AV29Fecha = AV31FechaInicio;
			AV9C = 0;
			AV36sdt_graf_etiqueta = new GXBaseCollection<Sdtsdt_graf_etiqueta>( context, "sdt_graf_etiqueta", "Intranetu8");
			// One label per calendar month touched by the range; if the start date is after the
			// end date, no labels exist and the chart gets no points.
			while ( AV29Fecha <= AV30FechaFin )
			{
				AV33mes = (short)(DateTimeUtil.Month( AV29Fecha));
				AV8anio = (short)(DateTimeUtil.Year( AV29Fecha));
				if ( AV33mes < 10 )
				{
					AV10CEtiqueta = "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
				}
				else
				{
					AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
				}
				// The code is the year followed by a two-digit month. For example, year 2023 and
				// month 3 give "03", then "202303", parsed to 202303. The zero padding keeps codes
				// unique per month and ordered.
				AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0)) + AV10CEtiqueta;
				AV13CodigoEtiqueta = (int)(NumberUtil.Val( AV10CEtiqueta, "."));
				AV11CMes = StringUtil.Upper( DateTimeUtil.CMonth( AV29Fecha, "spa"));
				// Display name: the upper-cased Spanish month name, two spaces, then the
				// four-digit year.
				AV34NombreEtiqueta = AV11CMes + "  " + StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0));
				AV37sdt_graf_etiquetaitem = new Sdtsdt_graf_etiqueta(context);
				AV37sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta = AV13CodigoEtiqueta;
				AV37sdt_graf_etiquetaitem.gxTpr_Nombreetiqueta = AV34NombreEtiqueta;
				AV36sdt_graf_etiqueta.Add(AV37sdt_graf_etiquetaitem, 0);
				// Counts the days left in the month including the current day, so the next date is
				// the first of the next month. From the 15th of a 31-day month, 31 - 15 + 1 = 17,
				// and 15 + 17 lands on day 1. Later passes therefore start on day 1, and a month
				// whose first day is after the end date is not listed.
				AV24Dias = (short)(DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV29Fecha))-DateTimeUtil.Day( AV29Fecha)+1);
				AV29Fecha = DateTimeUtil.DAdd( AV29Fecha, AV24Dias);
			}
			// Current-month counters and running totals of earlier months all start at zero.
			AV44ContadorIdeaConcepto = 0;
			AV45ContadorAnalisis = 0;
			AV46ContadorPendienteSentinel = 0;
			AV47ContadorPendienteProveedor = 0;
			AV48ContadorProgramado = 0;
			AV49ContadorImplementacion = 0;
			AV50ContadorPruebas = 0;
			AV51ContadorLevantamientoObservaciones = 0;
			AV52ContadorStandby = 0;
			AV21ContadorFinalizados = 0;
			AV19ContadorCancelado = 0;
			AV53ContadorIdeaConceptoAnt = 0;
			AV54ContadorAnalisisAnt = 0;
			AV55ContadorPendienteSentinelAnt = 0;
			AV56ContadorPendienteProveedorAnt = 0;
			AV57ContadorProgramadoAnt = 0;
			AV58ContadorImplementacionAnt = 0;
			AV59ContadorPruebasAnt = 0;
			AV60ContadorLevantamientoObservacionesAnt = 0;
			AV61ContadorStandbyAnt = 0;
			// 99 in both month and year marks that no row has been read yet, since no month equals
			// 99.
			AV33mes = 99;
			AV8anio = 99;
			AV11CMes = "";
			AV13CodigoEtiqueta = 0;
			AV27Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
			// Declares series 1 and 2 before S151 appends any value to them.
			S121 ();
			if (returnInSub) return;
			// Cursor P00542 receives the end and start dates; each row carries the status code and
			// request date, among other columns.
			pr_default.dynParam(0, new Object[]{ new Object[]{
			AV30FechaFin ,
			AV31FechaInicio ,
			A28ProyFchSol ,
			A21ProyEstReg } ,
			new int[]{
			TypeConstants.DATE, TypeConstants.DATE, TypeConstants.DATE, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING
			}
			});
			/* Using cursor P00542 */
			pr_default.execute(0, new Object[] {AV30FechaFin, AV31FechaInicio});
			// Each pass reads the current row from index 0 of the P00542 arrays, which the
			// provider refills on every readNext.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A21ProyEstReg = P00542_A21ProyEstReg[0];
				n21ProyEstReg = P00542_n21ProyEstReg[0];
				A28ProyFchSol = P00542_A28ProyFchSol[0];
				n28ProyFchSol = P00542_n28ProyFchSol[0];
				A16ProyId = P00542_A16ProyId[0];
				A25ProyEstado = P00542_A25ProyEstado[0];
				n25ProyEstado = P00542_n25ProyEstado[0];
				// Rows are grouped by month and year of the request date, detected by a change of
				// value. A month's counts are complete only if its rows arrive together, because
				// S132 overwrites a label's counts instead of adding to them.
				AV39Tmes = (short)(DateTimeUtil.Month( A28ProyFchSol));
				AV38Tanio = (short)(DateTimeUtil.Year( A28ProyFchSol));
				// First row: its month becomes the current group and its label code is computed.
				if ( ( AV33mes == 99 ) && ( AV8anio == 99 ) )
				{
					AV33mes = AV39Tmes;
					AV8anio = AV38Tanio;
					if ( AV33mes < 10 )
					{
						AV10CEtiqueta = "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
					}
					else
					{
						AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
					}
					AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0)) + AV10CEtiqueta;
					AV13CodigoEtiqueta = (int)(NumberUtil.Val( AV10CEtiqueta, "."));
					AV11CMes = StringUtil.Upper( DateTimeUtil.CMonth( A28ProyFchSol, "spa"));
					AV44ContadorIdeaConcepto = 0;
					AV45ContadorAnalisis = 0;
					AV46ContadorPendienteSentinel = 0;
					AV47ContadorPendienteProveedor = 0;
					AV48ContadorProgramado = 0;
					AV49ContadorImplementacion = 0;
					AV50ContadorPruebas = 0;
					AV51ContadorLevantamientoObservaciones = 0;
					AV52ContadorStandby = 0;
					AV21ContadorFinalizados = 0;
					AV19ContadorCancelado = 0;
				}
				else if ( ( AV33mes != AV39Tmes ) || ( AV8anio != AV38Tanio ) )
				{
					S132 ();
					if ( returnInSub )
					{
						pr_default.close(0);
						returnInSub = true;
						return;
					}
					AV33mes = AV39Tmes;
					AV8anio = AV38Tanio;
					if ( AV33mes < 10 )
					{
						AV10CEtiqueta = "0" + StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
					}
					else
					{
						AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
					}
					AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0)) + AV10CEtiqueta;
					AV13CodigoEtiqueta = (int)(NumberUtil.Val( AV10CEtiqueta, "."));
					AV11CMes = StringUtil.Upper( DateTimeUtil.CMonth( A28ProyFchSol, "spa"));
					AV44ContadorIdeaConcepto = 0;
					AV45ContadorAnalisis = 0;
					AV46ContadorPendienteSentinel = 0;
					AV47ContadorPendienteProveedor = 0;
					AV48ContadorProgramado = 0;
					AV49ContadorImplementacion = 0;
					AV50ContadorPruebas = 0;
					AV51ContadorLevantamientoObservaciones = 0;
					AV52ContadorStandby = 0;
					AV21ContadorFinalizados = 0;
					AV19ContadorCancelado = 0;
				}
				// Each status code feeds exactly one counter; a code not listed here, or an empty
				// status, is counted in none.
				if ( StringUtil.StrCmp(A25ProyEstado, "1") == 0 )
				{
					AV44ContadorIdeaConcepto = (short)(AV44ContadorIdeaConcepto+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "2") == 0 )
				{
					AV45ContadorAnalisis = (short)(AV45ContadorAnalisis+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "3") == 0 )
				{
					AV46ContadorPendienteSentinel = (short)(AV46ContadorPendienteSentinel+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "A") == 0 )
				{
					AV47ContadorPendienteProveedor = (short)(AV47ContadorPendienteProveedor+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "B") == 0 )
				{
					AV48ContadorProgramado = (short)(AV48ContadorProgramado+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "4") == 0 )
				{
					AV49ContadorImplementacion = (short)(AV49ContadorImplementacion+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "6") == 0 )
				{
					AV51ContadorLevantamientoObservaciones = (short)(AV51ContadorLevantamientoObservaciones+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "5") == 0 )
				{
					AV50ContadorPruebas = (short)(AV50ContadorPruebas+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "8") == 0 )
				{
					AV52ContadorStandby = (short)(AV52ContadorStandby+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "7") == 0 )
				{
					AV21ContadorFinalizados = (short)(AV21ContadorFinalizados+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "9") == 0 )
				{
					AV19ContadorCancelado = (short)(AV19ContadorCancelado+1);
				}
				pr_default.readNext(0);
			}
			pr_default.close(0);
			/* End For Each Line */
			if ( ( AV33mes != 99 ) || ( AV8anio != 99 ) )
			{
				S132 ();
				if (returnInSub) return;
			}
			AV18ContadorAnteriorPendiente = 0;
			AV17ContadorAnteriorEnProgreso = 0;
			AV65GXV1 = 1;
			// Labels are walked in range order; AV13CodigoEtiqueta and AV34NombreEtiqueta are set
			// first because S141 and S151 read them.
			while ( AV65GXV1 <= AV36sdt_graf_etiqueta.Count )
			{
				AV37sdt_graf_etiquetaitem = ((Sdtsdt_graf_etiqueta)AV36sdt_graf_etiqueta.Item(AV65GXV1));
				AV13CodigoEtiqueta = (int)(AV37sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta);
				AV34NombreEtiqueta = AV37sdt_graf_etiquetaitem.gxTpr_Nombreetiqueta;
				S141 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 1;
				// Series 1 is cumulative: this month's counts from the analysis counter through
				// the standby counter, each plus its running total from earlier months, plus this
				// month's cancelled and finished counts. For example, month one with 2 in analysis
				// and 1 finished gives 2 + 1 = 3; month two with 1 in analysis and none finished
				// gives 1 + 2 = 3.
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis+AV54ContadorAnalisisAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel+AV55ContadorPendienteSentinelAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor+AV56ContadorPendienteProveedorAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado+AV57ContadorProgramadoAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion+AV58ContadorImplementacionAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas+AV59ContadorPruebasAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones+AV60ContadorLevantamientoObservacionesAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby+AV61ContadorStandbyAnt+AV37sdt_graf_etiquetaitem.gxTpr_Contadorcancelado+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorfinalizados;
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 2;
				// Series 2 is only this month's finished count, not cumulative.
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorfinalizados;
				S151 ();
				if (returnInSub) return;
				// Running totals grow only after both values are written, so each month's series-1
				// value adds totals from earlier months alone.
				AV53ContadorIdeaConceptoAnt = (short)(AV53ContadorIdeaConceptoAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorideaconcepto);
				AV54ContadorAnalisisAnt = (short)(AV54ContadorAnalisisAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis);
				AV55ContadorPendienteSentinelAnt = (short)(AV55ContadorPendienteSentinelAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel);
				AV56ContadorPendienteProveedorAnt = (short)(AV56ContadorPendienteProveedorAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor);
				AV57ContadorProgramadoAnt = (short)(AV57ContadorProgramadoAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado);
				AV58ContadorImplementacionAnt = (short)(AV58ContadorImplementacionAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion);
				AV59ContadorPruebasAnt = (short)(AV59ContadorPruebasAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas);
				AV60ContadorLevantamientoObservacionesAnt = (short)(AV60ContadorLevantamientoObservacionesAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones);
				AV61ContadorStandbyAnt = (short)(AV61ContadorStandbyAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby);
				AV65GXV1 = AV65GXV1+1;
			}
			// Chart header; the order reuses the chart code.
			AV35sdt_dato_grafico.gxTpr_Codigokpi = AV15CodigoKPI;
			AV35sdt_dato_grafico.gxTpr_Codigografico = AV14CodigoGrafico;
			AV35sdt_dato_grafico.gxTpr_Titulo = "Proyectos Recibidos vs Finalizados";
			AV35sdt_dato_grafico.gxTpr_Descripcion = "Proyectos Recibidos vs Finalizados por Mes";
			AV35sdt_dato_grafico.gxTpr_Orden = AV14CodigoGrafico;
			AV35sdt_dato_grafico.gxTpr_Enmismabarra = "S";
			AV35sdt_dato_grafico.gxTpr_Divisoria = AV25Divisoria;
			AV35sdt_dato_grafico.gxTpr_Etiqueta = AV27Etiqueta;
			AV35sdt_dato_grafico.gxTpr_Valordivisoria = AV41ValorDivisoria;
			// Serializes the assembled chart object into the string that execute hands back.
			AV32grafico_json = AV35sdt_dato_grafico.ToJSonString(false, true);
		}

		/// <summary>
		/// Copies the current counters onto the label whose code equals AV13CodigoEtiqueta and
		/// stops at the first match. A month with no label, such as one outside the built range, is
		/// dropped silently.
		/// </summary>
		protected void S132( )
		{
			/* 'GUARDAR VALORES DE MES' Routine */
			AV66GXV2 = 1;
			while ( AV66GXV2 <= AV36sdt_graf_etiqueta.Count )
			{
				AV37sdt_graf_etiquetaitem = ((Sdtsdt_graf_etiqueta)AV36sdt_graf_etiqueta.Item(AV66GXV2));
				if ( AV37sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta == AV13CodigoEtiqueta )
				{
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorideaconcepto = AV44ContadorIdeaConcepto;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis = AV45ContadorAnalisis;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel = AV46ContadorPendienteSentinel;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor = AV47ContadorPendienteProveedor;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado = AV48ContadorProgramado;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion = AV49ContadorImplementacion;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas = AV50ContadorPruebas;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones = AV51ContadorLevantamientoObservaciones;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby = AV52ContadorStandby;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorfinalizados = (short)(AV21ContadorFinalizados);
					AV37sdt_graf_etiquetaitem.gxTpr_Contadorcancelado = (short)(AV19ContadorCancelado);
					return  ;
				}
				AV66GXV2 = AV66GXV2+1;
			}
		}

		/// <summary>
		/// Appends one point, the current label code plus AV16Contador as text, to the collection
		/// taken from the Etiqueta property of the series whose code equals AV12CodigoDivisoria. If
		/// no series matches, nothing is added.
		/// </summary>
		protected void S151( )
		{
			/* 'GUARDAR VALORES DE DIVISORIA' Routine */
			AV40Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV43ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV43ValorItem.gxTpr_Codigoetiqueta = AV13CodigoEtiqueta;
			AV43ValorItem.gxTpr_Orden = (short)(AV13CodigoEtiqueta);
			// Str with width 6 and no decimals, then Trim, so 42 becomes "42".
			AV43ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV16Contador), 6, 0));
			AV67GXV3 = 1;
			while ( AV67GXV3 <= AV41ValorDivisoria.Count )
			{
				AV42ValorDivisoriaItem = ((Sdtsdt_dato_grafico_ValorDivisoriaItem)AV41ValorDivisoria.Item(AV67GXV3));
				if ( AV42ValorDivisoriaItem.gxTpr_Codigodivisoria == AV12CodigoDivisoria )
				{
					AV40Valor = AV42ValorDivisoriaItem.gxTpr_Etiqueta;
					AV40Valor.Add(AV43ValorItem, 0);
				}
				AV67GXV3 = AV67GXV3+1;
			}
		}

		/// <summary>
		/// Adds the x-axis label for the current month; every label gets the same fill color.
		/// </summary>
		protected void S141( )
		{
			/* 'GUARDAR ETIQUETAS' Routine */
			AV28EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV28EtiquetaItem.gxTpr_Codigoetiqueta = AV13CodigoEtiqueta;
			AV28EtiquetaItem.gxTpr_Nombreetiqueta = AV34NombreEtiqueta;
			AV28EtiquetaItem.gxTpr_Orden = (short)(AV13CodigoEtiqueta);
			AV28EtiquetaItem.gxTpr_Color = "rgba(214, 234, 248,0.7)";
			AV27Etiqueta.Add(AV28EtiquetaItem, 0);
		}

		/// <summary>
		/// Declares series 1 "Recibidos" and series 2 "Finalizados", each with a value entry of the
		/// same code that S151 looks up.
		/// </summary>
		protected void S121( )
		{
			/* 'GUARDAR DIVISORIAS Y VALORES DE DIVISORIAS' Routine */
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "Recibidos";
			AV26DivisoriaItem.gxTpr_Color = "rgba(36, 113, 163,0.6)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV42ValorDivisoriaItem.gxTpr_Orden = 1;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 2;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "Finalizados";
			AV26DivisoriaItem.gxTpr_Color = "rgba(40,180,99,0.6)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 2;
			AV42ValorDivisoriaItem.gxTpr_Orden = 2;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
		}

		/// <summary>
		/// CloseOpenCursors does nothing here; connections are closed only for a standalone
		/// instance, whose context is its own.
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
		/// Resets every field and collection and builds the data-store provider, binding the P00542
		/// arrays as the row buffers that cursor 0 fills. It must run before executePrivate, which
		/// does not recreate the series collections.
		/// </summary>
		public override void initialize( )
		{
			AV29Fecha = DateTime.MinValue;
			AV36sdt_graf_etiqueta = new GXBaseCollection<Sdtsdt_graf_etiqueta>( context, "sdt_graf_etiqueta", "Intranetu8");
			AV10CEtiqueta = "";
			AV11CMes = "";
			AV34NombreEtiqueta = "";
			AV37sdt_graf_etiquetaitem = new Sdtsdt_graf_etiqueta(context);
			AV27Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
			scmdbuf = "";
			A28ProyFchSol = DateTime.MinValue;
			A21ProyEstReg = "";
			P00542_A21ProyEstReg = new string[] {""} ;
			P00542_n21ProyEstReg = new bool[] {false} ;
			P00542_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			P00542_n28ProyFchSol = new bool[] {false} ;
			P00542_A16ProyId = new string[] {""} ;
			P00542_A25ProyEstado = new string[] {""} ;
			P00542_n25ProyEstado = new bool[] {false} ;
			A16ProyId = "";
			A25ProyEstado = "";
			AV35sdt_dato_grafico = new Sdtsdt_dato_grafico(context);
			AV25Divisoria = new GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem>( context, "sdt_dato_grafico.DivisoriaItem", "Intranetu8");
			AV41ValorDivisoria = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem", "Intranetu8");
			AV40Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV43ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV28EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			pr_default = new DataStoreProvider(context, new prc_graf_05_03c__default(),
				new Object[][] {
					new Object[] {
					P00542_A21ProyEstReg, P00542_n21ProyEstReg, P00542_A28ProyFchSol, P00542_n28ProyFchSol, P00542_A16ProyId, P00542_A25ProyEstado, P00542_n25ProyEstado
					}
				}
			);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private short AV15CodigoKPI ;
		private short AV14CodigoGrafico ;
		private short AV9C ;
		/// <summary>
		/// Month and year of the group being counted; 99 in both means no row has been read yet.
		/// </summary>
		private short AV33mes ;
		private short AV8anio ;
		private short AV24Dias ;
		private short AV44ContadorIdeaConcepto ;
		private short AV45ContadorAnalisis ;
		private short AV46ContadorPendienteSentinel ;
		private short AV47ContadorPendienteProveedor ;
		private short AV48ContadorProgramado ;
		private short AV49ContadorImplementacion ;
		private short AV50ContadorPruebas ;
		private short AV51ContadorLevantamientoObservaciones ;
		private short AV52ContadorStandby ;
		/// <summary>
		/// Running totals over the labels already processed, added into series 1.
		/// </summary>
		private short AV53ContadorIdeaConceptoAnt ;
		private short AV54ContadorAnalisisAnt ;
		private short AV55ContadorPendienteSentinelAnt ;
		private short AV56ContadorPendienteProveedorAnt ;
		private short AV57ContadorProgramadoAnt ;
		private short AV58ContadorImplementacionAnt ;
		private short AV59ContadorPruebasAnt ;
		private short AV60ContadorLevantamientoObservacionesAnt ;
		private short AV61ContadorStandbyAnt ;
		private short AV39Tmes ;
		private short AV38Tanio ;
		private short AV18ContadorAnteriorPendiente ;
		private short AV17ContadorAnteriorEnProgreso ;
		/// <summary>
		/// Label code of the current month, equal to year times 100 plus month; the key shared by
		/// S132, S141 and S151.
		/// </summary>
		private int AV13CodigoEtiqueta ;
		private int AV21ContadorFinalizados ;
		private int AV19ContadorCancelado ;
		private int AV65GXV1 ;
		/// <summary>
		/// Series code, 1 or 2, that S151 appends to.
		/// </summary>
		private int AV12CodigoDivisoria ;
		/// <summary>
		/// Value that S151 writes for the current label and series.
		/// </summary>
		private int AV16Contador ;
		private int AV66GXV2 ;
		private int AV67GXV3 ;
		private string scmdbuf ;
		private DateTime AV31FechaInicio ;
		private DateTime AV30FechaFin ;
		private DateTime AV29Fecha ;
		private DateTime A28ProyFchSol ;
		private bool returnInSub ;
		private bool n21ProyEstReg ;
		private bool n28ProyFchSol ;
		private bool n25ProyEstado ;
		private string AV32grafico_json ;
		private string AV10CEtiqueta ;
		private string AV11CMes ;
		private string AV34NombreEtiqueta ;
		private string A21ProyEstReg ;
		private string A16ProyId ;
		private string A25ProyEstado ;
		private IGxDataStore dsAFPrivado;
		private IGxDataStore dsDefault;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers that the provider fills with the current row of cursor P00542.
		/// </summary>
		private string[] P00542_A21ProyEstReg ;
		private bool[] P00542_n21ProyEstReg ;
		private DateTime[] P00542_A28ProyFchSol ;
		private bool[] P00542_n28ProyFchSol ;
		private string[] P00542_A16ProyId ;
		private string[] P00542_A25ProyEstado ;
		private bool[] P00542_n25ProyEstado ;
		private string aP4_grafico_json ;
		/// <summary>
		/// Per-series value lists that end up in the JSON.
		/// </summary>
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem> AV41ValorDivisoria ;
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem> AV40Valor ;
		private GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem> AV27Etiqueta ;
		private GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem> AV25Divisoria ;
		/// <summary>
		/// Month labels with their stored per-status counts, in range order.
		/// </summary>
		private GXBaseCollection<Sdtsdt_graf_etiqueta> AV36sdt_graf_etiqueta ;
		private Sdtsdt_dato_grafico AV35sdt_dato_grafico ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem AV42ValorDivisoriaItem ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem AV43ValorItem ;
		private Sdtsdt_dato_grafico_EtiquetaItem AV28EtiquetaItem ;
		private Sdtsdt_dato_grafico_DivisoriaItem AV26DivisoriaItem ;
		private Sdtsdt_graf_etiqueta AV37sdt_graf_etiquetaitem ;
	}

}
