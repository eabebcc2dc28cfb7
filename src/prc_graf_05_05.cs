/*
 * Builds the JSON for a stacked monthly chart of project requests between two dates. execute
 * stores the KPI code, chart code and date range, and initialize allocates the collections and the
 * cursor provider. S111 then does all the work. It lists one label per calendar month in the range
 * and adds ten fixed series through S121. It reads project rows from cursor P00562, tallies them
 * per month and per state code, and writes each finished month back through S132. A final pass
 * over the months emits labels through S141 and per-series values through S151, then serializes
 * the chart into the output string. The subroutines take no arguments and exchange data only
 * through instance fields.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	/// <summary>
	/// Keeps every intermediate value of one run in instance fields, so an instance serves one
	/// execution at a time. Each subroutine reads its inputs from fields set just before the call.
	/// </summary>
	public class prc_graf_05_05 : GXProcedure
	{
		private short AV15CodigoKPI ;
		private short AV14CodigoGrafico ;
		private short AV9C ;
		/// <summary>
		/// Month and year of the group being tallied. During the cursor loop both hold 99 until the
		/// first row arrives, which marks that no group is open yet. After the loop they are still
		/// 99 only when no row was read.
		/// </summary>
		private short AV33mes ;
		private short AV8anio ;
		/// <summary>
		/// Days from the loop date to the end of its month, counting both ends. Adding it moves the
		/// date to the first day of the next month.
		/// </summary>
		private short AV24Dias ;
		private short AV45ContadorIdeaConcepto ;
		private short AV46ContadorAnalisis ;
		private short AV47ContadorPendienteSentinel ;
		private short AV48ContadorPendienteProveedor ;
		private short AV49ContadorProgramado ;
		private short AV50ContadorImplementacion ;
		private short AV51ContadorPruebas ;
		private short AV52ContadorLevantamientoObservaciones ;
		private short AV53ContadorStandby ;
		/// <summary>
		/// Running totals of earlier months per state. They are added to only after a month has
		/// been emitted, so each month plots its own count plus the sum of all months before it.
		/// </summary>
		private short AV62ContadorIdeaConceptoAnt ;
		private short AV61ContadorAnalisisAnt ;
		private short AV60ContadorPendienteSentinelAnt ;
		private short AV59ContadorPendienteProveedorAnt ;
		private short AV58ContadorProgramadoAnt ;
		private short AV57ContadorImplementacionAnt ;
		private short AV56ContadorPruebasAnt ;
		private short AV55ContadorLevantamientoObservacionesAnt ;
		private short AV54ContadorStandbyAnt ;
		/// <summary>
		/// Month and year of the current row's request date, compared with the open group to detect
		/// a month change.
		/// </summary>
		private short AV39Tmes ;
		private short AV38Tanio ;
		private short AV18ContadorAnteriorPendiente ;
		private short AV17ContadorAnteriorEnProgreso ;
		/// <summary>
		/// Month key in yyyymm form, e.g. 202303. It is the implicit parameter of S132, S141 and
		/// S151, so it must hold the right month before each of those calls.
		/// </summary>
		private int AV13CodigoEtiqueta ;
		private int AV44UltimaEtiqueta ;
		/// <summary>
		/// Kept as int while tallying and cast to short when stored on the month item in S132.
		/// </summary>
		private int AV21ContadorFinalizados ;
		private int AV19ContadorCancelado ;
		private int AV66GXV1 ;
		/// <summary>
		/// Series code and value that S151 reads. Both are set immediately before every S151 call.
		/// </summary>
		private int AV12CodigoDivisoria ;
		private int AV16Contador ;
		private int AV67GXV2 ;
		private int AV68GXV3 ;
		private String scmdbuf ;
		private DateTime AV31FechaInicio ;
		private DateTime AV30FechaFin ;
		private DateTime AV29Fecha ;
		private DateTime A28ProyFchSol ;
		private bool returnInSub ;
		/// <summary>
		/// Null indicators for the matching columns, refreshed with each fetched row.
		/// </summary>
		private bool n21ProyEstReg ;
		private bool n28ProyFchSol ;
		private bool n25ProyEstado ;
		private String AV32grafico_json ;
		private String AV10CEtiqueta ;
		private String AV11CMes ;
		private String AV34NombreEtiqueta ;
		private String A21ProyEstReg ;
		private String A16ProyId ;
		private String A25ProyEstado ;
		private IGxDataStore dsAFPrivado ;
		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		/// <summary>
		/// One-element buffers bound to cursor 0 in initialize. The provider writes each fetched
		/// row into index 0, and readNext overwrites it.
		/// </summary>
		private String[] P00562_A21ProyEstReg ;
		private bool[] P00562_n21ProyEstReg ;
		private DateTime[] P00562_A28ProyFchSol ;
		private bool[] P00562_n28ProyFchSol ;
		private String[] P00562_A16ProyId ;
		private String[] P00562_A25ProyEstado ;
		private bool[] P00562_n25ProyEstado ;
		private String aP4_grafico_json ;
		/// <summary>
		/// One entry per series. Each entry carries the list of per-month values that S151 appends
		/// to.
		/// </summary>
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem> AV41ValorDivisoria ;
		private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem> AV40Valor ;
		private GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem> AV27Etiqueta ;
		private GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem> AV25Divisoria ;
		/// <summary>
		/// Working list of months. Each item is created by the month loop and receives its
		/// per-state counts from S132.
		/// </summary>
		private GXBaseCollection<Sdtsdt_graf_etiqueta> AV36sdt_graf_etiqueta ;
		private Sdtsdt_dato_grafico AV35sdt_dato_grafico ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem AV42ValorDivisoriaItem ;
		private Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem AV43ValorItem ;
		private Sdtsdt_dato_grafico_EtiquetaItem AV28EtiquetaItem ;
		private Sdtsdt_dato_grafico_DivisoriaItem AV26DivisoriaItem ;
		private Sdtsdt_graf_etiqueta AV37sdt_graf_etiquetaitem ;
		/// <summary>
		/// Standalone use: creates its own context and loads the data stores. Setting IsMain to
		/// true lets cleanup close the connections this instance opened.
		/// </summary>
		public prc_graf_05_05( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsAFPrivado = context.GetDataStore("AFPrivado");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("TemaAdminLTE");
		}

		/// <summary>
		/// Runs inside a caller's context. Because IsMain is false, cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public prc_graf_05_05( IGxContext context )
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
		/// Synchronous entry point. The chart JSON is returned through the out parameter once
		/// cleanup has run.
		/// </summary>
		public void execute( short aP0_CodigoKPI ,
							 short aP1_CodigoGrafico ,
							 DateTime aP2_FechaInicio ,
							 DateTime aP3_FechaFin ,
							 out String aP4_grafico_json )
		{
			this.AV15CodigoKPI = aP0_CodigoKPI;
			this.AV14CodigoGrafico = aP1_CodigoGrafico;
			this.AV31FechaInicio = aP2_FechaInicio;
			this.AV30FechaFin = aP3_FechaFin;
			// Clears the result so that a run producing nothing still returns an empty string.
			this.AV32grafico_json = "" ;
			// Must come before executePrivate, because it creates pr_default and the collections
			// that S111 fills.
			initialize();
			executePrivate();
			aP4_grafico_json=this.AV32grafico_json;
		}

		/// <summary>
		/// Function-style wrapper. It passes the field aP4_grafico_json as the out target and
		/// returns the same string.
		/// </summary>
		public String executeUdp( short aP0_CodigoKPI ,
								  short aP1_CodigoGrafico ,
								  DateTime aP2_FechaInicio ,
								  DateTime aP3_FechaFin )
		{
			execute(aP0_CodigoKPI, aP1_CodigoGrafico, aP2_FechaInicio, aP3_FechaFin, out aP4_grafico_json);
			return AV32grafico_json ;
		}

		/// <summary>
		/// Runs the chart on a new instance on a thread-pool thread. The out value is read from
		/// this object straight after queueing, so it does not carry the chart built by the queued
		/// run.
		/// </summary>
		public void executeSubmit( short aP0_CodigoKPI ,
								   short aP1_CodigoGrafico ,
								   DateTime aP2_FechaInicio ,
								   DateTime aP3_FechaFin ,
								   out String aP4_grafico_json )
		{
			prc_graf_05_05 objprc_graf_05_05;
			objprc_graf_05_05 = new prc_graf_05_05();
			objprc_graf_05_05.AV15CodigoKPI = aP0_CodigoKPI;
			objprc_graf_05_05.AV14CodigoGrafico = aP1_CodigoGrafico;
			objprc_graf_05_05.AV31FechaInicio = aP2_FechaInicio;
			objprc_graf_05_05.AV30FechaFin = aP3_FechaFin;
			objprc_graf_05_05.AV32grafico_json = "" ;
			// Gives the new instance its submit configuration from the caller's context before
			// initialize runs.
			objprc_graf_05_05.context.SetSubmitInitialConfig(context);
			objprc_graf_05_05.initialize();
			// The queued callback receives the new instance as its state object and calls
			// executePrivate on it.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_graf_05_05);
			aP4_grafico_json=this.AV32grafico_json;
		}

		/// <summary>
		/// Logs any failure of the background run under "Design", then rethrows it so the error is
		/// not swallowed.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((prc_graf_05_05)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// cleanup runs after S111 whether S111 finishes or leaves early through returnInSub. It
		/// does not run when S111 throws.
		/// </summary>
		void executePrivate( )
		{
			/* Execute user subroutine: 'INFROMALLHST.DATA' */
			S111 ();
			cleanup();
		}

		/// <summary>
		/// Main routine. It works in four phases in a fixed order: list months, define series,
		/// tally rows, emit values. Later phases depend on the collections built by earlier ones.
		/// </summary>
		protected void S111( )
		{
			/* 'INFROMALLHST.DATA' Routine */
			AV29Fecha = AV31FechaInicio;
			AV9C = 0;
			AV36sdt_graf_etiqueta = new GXBaseCollection<Sdtsdt_graf_etiqueta>( context, "sdt_graf_etiqueta", "Intranetu8");
			// Includes the month of the end date, because after the first step the loop date is
			// always a first day. When the start date is after the end date, no months are listed
			// and the chart has no labels.
			while ( AV29Fecha <= AV30FechaFin )
			{
				AV33mes = (short)(DateTimeUtil.Month( AV29Fecha));
				AV8anio = (short)(DateTimeUtil.Year( AV29Fecha));
				// Pads single-digit months so the key always has two month digits: month 3 becomes
				// "03".
				if ( AV33mes < 10 )
				{
					AV10CEtiqueta = "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
				}
				else
				{
					AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
				}
				// Prepends the year. Year 2023 and "03" give "202303", which is parsed to the
				// integer 202303, so keys sort in calendar order.
				AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0))+AV10CEtiqueta;
				AV13CodigoEtiqueta = (int)(NumberUtil.Val( AV10CEtiqueta, "."));
				// Spanish month name, upper-cased. The label name is that name, two spaces, and
				// the year.
				AV11CMes = StringUtil.Upper( DateTimeUtil.CMonth( AV29Fecha, "spa"));
				AV34NombreEtiqueta = AV11CMes+"  "+StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0));
				AV37sdt_graf_etiquetaitem = new Sdtsdt_graf_etiqueta(context);
				AV37sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta = AV13CodigoEtiqueta;
				AV37sdt_graf_etiquetaitem.gxTpr_Nombreetiqueta = AV34NombreEtiqueta;
				AV36sdt_graf_etiqueta.Add(AV37sdt_graf_etiquetaitem, 0);
				// With a date of 15 March the step is 31 - 15 + 1 = 17 days, which lands on 1
				// April. Every later step starts on day 1 and therefore advances exactly one
				// month.
				AV24Dias = (short)(DateTimeUtil.Day( DateTimeUtil.DateEndOfMonth( AV29Fecha))-DateTimeUtil.Day( AV29Fecha)+1);
				AV29Fecha = DateTimeUtil.DAdd( AV29Fecha, AV24Dias);
			}
			// Key of the last month listed, taken before the key is reset to zero.
			AV44UltimaEtiqueta = AV13CodigoEtiqueta;
			AV45ContadorIdeaConcepto = 0;
			AV46ContadorAnalisis = 0;
			AV47ContadorPendienteSentinel = 0;
			AV48ContadorPendienteProveedor = 0;
			AV49ContadorProgramado = 0;
			AV50ContadorImplementacion = 0;
			AV51ContadorPruebas = 0;
			AV52ContadorLevantamientoObservaciones = 0;
			AV53ContadorStandby = 0;
			AV21ContadorFinalizados = 0;
			AV19ContadorCancelado = 0;
			AV62ContadorIdeaConceptoAnt = 0;
			AV61ContadorAnalisisAnt = 0;
			AV60ContadorPendienteSentinelAnt = 0;
			AV59ContadorPendienteProveedorAnt = 0;
			AV58ContadorProgramadoAnt = 0;
			AV57ContadorImplementacionAnt = 0;
			AV56ContadorPruebasAnt = 0;
			AV55ContadorLevantamientoObservacionesAnt = 0;
			AV54ContadorStandbyAnt = 0;
			// 99 in both fields marks that no month group is open yet, so the first row takes the
			// branch that opens a group instead of flushing one.
			AV33mes = 99;
			AV8anio = 99;
			AV11CMes = "";
			AV13CodigoEtiqueta = 0;
			// Recreated here, which discards the list made in initialize. The label list therefore
			// starts empty for the final pass.
			AV27Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
			/* Execute user subroutine: 'INFROMALLHST.DIVISORIA' */
			S121 ();
			if (returnInSub) return;
			// Supplies the date range and the column buffers to cursor 0's dynamic condition. The
			// cursor is then opened with the same range.
			pr_default.dynParam(0, new Object[]{ new Object[]{
												 AV30FechaFin ,
												 AV31FechaInicio ,
												 A28ProyFchSol ,
												 A21ProyEstReg } ,
												 new int[]{
												 TypeConstants.DATE, TypeConstants.DATE, TypeConstants.DATE, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING
												 }
			});
			/* Using cursor P00562 */
			pr_default.execute(0, new Object[] {AV30FechaFin, AV31FechaInicio});
			// Fetches rows until the provider reports status 101, which ends the loop after the
			// last row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A21ProyEstReg = P00562_A21ProyEstReg[0];
				n21ProyEstReg = P00562_n21ProyEstReg[0];
				A28ProyFchSol = P00562_A28ProyFchSol[0];
				n28ProyFchSol = P00562_n28ProyFchSol[0];
				A16ProyId = P00562_A16ProyId[0];
				A25ProyEstado = P00562_A25ProyEstado[0];
				n25ProyEstado = P00562_n25ProyEstado[0];
				// Rows are grouped by the month of their request date. S132 assigns counts rather
				// than adding them, so the counts are right only when all rows of a month arrive
				// together; a month seen again later would replace its earlier counts.
				AV39Tmes = (short)(DateTimeUtil.Month( A28ProyFchSol));
				AV38Tanio = (short)(DateTimeUtil.Year( A28ProyFchSol));
				// The first row opens a group: it sets the key and month name and zeroes every
				// counter.
				if ( ( AV33mes == 99 ) && ( AV8anio == 99 ) )
				{
					AV33mes = AV39Tmes;
					AV8anio = AV38Tanio;
					if ( AV33mes < 10 )
					{
						AV10CEtiqueta = "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
					}
					else
					{
						AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
					}
					AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0))+AV10CEtiqueta;
					AV13CodigoEtiqueta = (int)(NumberUtil.Val( AV10CEtiqueta, "."));
					AV11CMes = StringUtil.Upper( DateTimeUtil.CMonth( A28ProyFchSol, "spa"));
					AV45ContadorIdeaConcepto = 0;
					AV46ContadorAnalisis = 0;
					AV47ContadorPendienteSentinel = 0;
					AV48ContadorPendienteProveedor = 0;
					AV49ContadorProgramado = 0;
					AV50ContadorImplementacion = 0;
					AV51ContadorPruebas = 0;
					AV52ContadorLevantamientoObservaciones = 0;
					AV53ContadorStandby = 0;
					AV21ContadorFinalizados = 0;
					AV19ContadorCancelado = 0;
				}
				else if ( ( AV33mes != AV39Tmes ) || ( AV8anio != AV38Tanio ) )
				{
					/* Execute user subroutine: 'REQUERIMIENTOS.AGREGAR' */
					S132 ();
					// Closes the cursor before leaving early, so it is not left open.
					if (returnInSub) { pr_default.close(0);returnInSub = true; return;}
					AV33mes = AV39Tmes;
					AV8anio = AV38Tanio;
					if ( AV33mes < 10 )
					{
						AV10CEtiqueta = "0"+StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
					}
					else
					{
						AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV33mes), 4, 0));
					}
					AV10CEtiqueta = StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0))+AV10CEtiqueta;
					AV13CodigoEtiqueta = (int)(NumberUtil.Val( AV10CEtiqueta, "."));
					AV11CMes = StringUtil.Upper( DateTimeUtil.CMonth( A28ProyFchSol, "spa"));
					AV45ContadorIdeaConcepto = 0;
					AV46ContadorAnalisis = 0;
					AV47ContadorPendienteSentinel = 0;
					AV48ContadorPendienteProveedor = 0;
					AV49ContadorProgramado = 0;
					AV50ContadorImplementacion = 0;
					AV51ContadorPruebas = 0;
					AV52ContadorLevantamientoObservaciones = 0;
					AV53ContadorStandby = 0;
					AV21ContadorFinalizados = 0;
					AV19ContadorCancelado = 0;
				}
				// Counts the row under its state code. Note that "5" goes to tests and "6" to the
				// observations state. Any other value, including an empty state, is not counted.
				if ( StringUtil.StrCmp(A25ProyEstado, "1") == 0 )
				{
					AV45ContadorIdeaConcepto = (short)(AV45ContadorIdeaConcepto+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "2") == 0 )
				{
					AV46ContadorAnalisis = (short)(AV46ContadorAnalisis+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "3") == 0 )
				{
					AV47ContadorPendienteSentinel = (short)(AV47ContadorPendienteSentinel+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "A") == 0 )
				{
					AV48ContadorPendienteProveedor = (short)(AV48ContadorPendienteProveedor+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "B") == 0 )
				{
					AV49ContadorProgramado = (short)(AV49ContadorProgramado+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "4") == 0 )
				{
					AV50ContadorImplementacion = (short)(AV50ContadorImplementacion+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "6") == 0 )
				{
					AV52ContadorLevantamientoObservaciones = (short)(AV52ContadorLevantamientoObservaciones+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "5") == 0 )
				{
					AV51ContadorPruebas = (short)(AV51ContadorPruebas+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "8") == 0 )
				{
					AV53ContadorStandby = (short)(AV53ContadorStandby+1);
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "7") == 0 )
				{
					AV21ContadorFinalizados = AV21ContadorFinalizados+1;
				}
				else if ( StringUtil.StrCmp(A25ProyEstado, "9") == 0 )
				{
					AV19ContadorCancelado = AV19ContadorCancelado+1;
				}
				// Loads the next row into the P00562 buffers.
				pr_default.readNext(0);
			}
			pr_default.close(0);
			// Stores the last open group, which no month change flushed. When no row was read this
			// is skipped, and the month items keep the counts they were created with.
			if ( ( AV33mes != 99 ) || ( AV8anio != 99 ) )
			{
				/* Execute user subroutine: 'REQUERIMIENTOS.AGREGAR' */
				S132 ();
				if (returnInSub) return;
			}
			AV18ContadorAnteriorPendiente = 0;
			AV17ContadorAnteriorEnProgreso = 0;
			// Final pass over the months in list order. Every month gets one label and one value
			// in each of the ten series.
			AV66GXV1 = 1;
			while ( AV66GXV1 <= AV36sdt_graf_etiqueta.Count )
			{
				AV37sdt_graf_etiquetaitem = ((Sdtsdt_graf_etiqueta)AV36sdt_graf_etiqueta.Item(AV66GXV1));
				AV13CodigoEtiqueta = (int)(AV37sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta);
				AV34NombreEtiqueta = AV37sdt_graf_etiquetaitem.gxTpr_Nombreetiqueta;
				/* Execute user subroutine: 'GENERAR.JSON.ETIQUETAS.AGREGAR' */
				S141 ();
				if (returnInSub) return;
				// Series 1 to 8 are cumulative. With analysis counts of 2 in January and 3 in
				// February, January plots 2 and February plots 3 + 2 = 5.
				AV12CodigoDivisoria = 1;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis+AV61ContadorAnalisisAnt;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 2;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel+AV60ContadorPendienteSentinelAnt;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 3;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor+AV59ContadorPendienteProveedorAnt;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 4;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado+AV58ContadorProgramadoAnt;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 5;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion+AV57ContadorImplementacionAnt;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 6;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas+AV56ContadorPruebasAnt;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 7;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones+AV55ContadorLevantamientoObservacionesAnt;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 8;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby+AV54ContadorStandbyAnt;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				// Finished and cancelled use only this month's count. With 1 and 4 finished,
				// January plots 1 and February plots 4.
				AV12CodigoDivisoria = 9;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorfinalizados;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				AV12CodigoDivisoria = 10;
				AV16Contador = AV37sdt_graf_etiquetaitem.gxTpr_Contadorcancelado;
				/* Execute user subroutine: 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' */
				S151 ();
				if (returnInSub) return;
				// Running totals are updated only after this month's values are emitted, so the
				// current month is not counted twice. The totals are cast to short.
				AV62ContadorIdeaConceptoAnt = (short)(AV62ContadorIdeaConceptoAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorideaconcepto);
				AV61ContadorAnalisisAnt = (short)(AV61ContadorAnalisisAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis);
				AV60ContadorPendienteSentinelAnt = (short)(AV60ContadorPendienteSentinelAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel);
				AV59ContadorPendienteProveedorAnt = (short)(AV59ContadorPendienteProveedorAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor);
				AV58ContadorProgramadoAnt = (short)(AV58ContadorProgramadoAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado);
				AV57ContadorImplementacionAnt = (short)(AV57ContadorImplementacionAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion);
				AV56ContadorPruebasAnt = (short)(AV56ContadorPruebasAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas);
				AV55ContadorLevantamientoObservacionesAnt = (short)(AV55ContadorLevantamientoObservacionesAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones);
				AV54ContadorStandbyAnt = (short)(AV54ContadorStandbyAnt+AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby);
				AV66GXV1 = AV66GXV1+1;
			}
			// Fills the chart header. Orden reuses the chart code, and the three collections built
			// above become its labels, series and values.
			AV35sdt_dato_grafico.gxTpr_Codigokpi = AV15CodigoKPI;
			AV35sdt_dato_grafico.gxTpr_Codigografico = AV14CodigoGrafico;
			AV35sdt_dato_grafico.gxTpr_Titulo = "Histórico de Requerimientos";
			AV35sdt_dato_grafico.gxTpr_Descripcion = "Histórico de Requerimientos Área por Mes";
			AV35sdt_dato_grafico.gxTpr_Orden = AV14CodigoGrafico;
			// "S" is passed for the same-bar flag, matching the stacked layout of the ten series.
			AV35sdt_dato_grafico.gxTpr_Enmismabarra = "S";
			AV35sdt_dato_grafico.gxTpr_Divisoria = AV25Divisoria;
			AV35sdt_dato_grafico.gxTpr_Etiqueta = AV27Etiqueta;
			AV35sdt_dato_grafico.gxTpr_Valordivisoria = AV41ValorDivisoria;
			AV32grafico_json = AV35sdt_dato_grafico.ToJSonString(false, true);
		}

		/// <summary>
		/// Copies the open group's counters onto the month item whose key equals
		/// AV13CodigoEtiqueta. Only the first match is updated. When the row month is outside the
		/// listed range, no item matches and those counts are dropped.
		/// </summary>
		protected void S132( )
		{
			/* 'REQUERIMIENTOS.AGREGAR' Routine */
			AV67GXV2 = 1;
			while ( AV67GXV2 <= AV36sdt_graf_etiqueta.Count )
			{
				AV37sdt_graf_etiquetaitem = ((Sdtsdt_graf_etiqueta)AV36sdt_graf_etiqueta.Item(AV67GXV2));
				if ( AV37sdt_graf_etiquetaitem.gxTpr_Codigoetiqueta == AV13CodigoEtiqueta )
				{
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorideaconcepto = AV45ContadorIdeaConcepto;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadoranalisis = AV46ContadorAnalisis;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendientesentinel = AV47ContadorPendienteSentinel;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpendienteproveedor = AV48ContadorPendienteProveedor;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorprogramado = AV49ContadorProgramado;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorimplementacion = AV50ContadorImplementacion;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorpruebas = AV51ContadorPruebas;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorlevantamientoobservaciones = AV52ContadorLevantamientoObservaciones;
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorstandby = AV53ContadorStandby;
					// The int tallies are narrowed to short to fit the month item fields.
					AV37sdt_graf_etiquetaitem.gxTpr_Nrocontadorfinalizados = (short)(AV21ContadorFinalizados);
					AV37sdt_graf_etiquetaitem.gxTpr_Contadorcancelado = (short)(AV19ContadorCancelado);
					break;
				}
				AV67GXV2 = AV67GXV2+1;
			}
		}

		/// <summary>
		/// Appends one value, holding the month key and AV16Contador as text, to the series whose
		/// code equals AV12CodigoDivisoria.
		/// </summary>
		protected void S151( )
		{
			/* 'GENERAR.JSON.DIVISORIAS.NUMEROS.OBTENER' Routine */
			AV40Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
			AV43ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
			AV43ValorItem.gxTpr_Codigoetiqueta = AV13CodigoEtiqueta;
			// The key is cast to short, which keeps only its low 16 bits: 202303 becomes 202303 -
			// 3 × 65536 = 5695. Later months still give larger numbers, e.g. 202401 becomes 5793.
			AV43ValorItem.gxTpr_Orden = (short)(AV13CodigoEtiqueta);
			// Formats the count as a trimmed integer string: 17 becomes "17".
			AV43ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV16Contador), 6, 0));
			AV68GXV3 = 1;
			// Scans every series without stopping at a match. Because S121 gives each series a
			// distinct code, each value is added exactly once.
			while ( AV68GXV3 <= AV41ValorDivisoria.Count )
			{
				AV42ValorDivisoriaItem = ((Sdtsdt_dato_grafico_ValorDivisoriaItem)AV41ValorDivisoria.Item(AV68GXV3));
				if ( AV42ValorDivisoriaItem.gxTpr_Codigodivisoria == AV12CodigoDivisoria )
				{
					AV40Valor = AV42ValorDivisoriaItem.gxTpr_Etiqueta;
					AV40Valor.Add(AV43ValorItem, 0);
				}
				AV68GXV3 = AV68GXV3+1;
			}
		}

		/// <summary>
		/// Adds one x-axis label for the current month. Its order is derived from the key in the
		/// same way as S151 derives it.
		/// </summary>
		protected void S141( )
		{
			/* 'GENERAR.JSON.ETIQUETAS.AGREGAR' Routine */
			AV28EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
			AV28EtiquetaItem.gxTpr_Codigoetiqueta = AV13CodigoEtiqueta;
			AV28EtiquetaItem.gxTpr_Nombreetiqueta = AV34NombreEtiqueta;
			AV28EtiquetaItem.gxTpr_Orden = (short)(AV13CodigoEtiqueta);
			// Every label gets this same fixed color.
			AV28EtiquetaItem.gxTpr_Color = "rgba(214, 234, 248,0.7)";
			AV27Etiqueta.Add(AV28EtiquetaItem, 0);
		}

		/// <summary>
		/// Defines the ten series, codes 1 to 10, each paired with an empty value entry of the same
		/// code and order. The codes must match the AV12CodigoDivisoria values used in S111.
		/// Because this appends to the collections from initialize, calling it twice would
		/// duplicate every series and S151 would add each value twice.
		/// </summary>
		protected void S121( )
		{
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "En Analisis";
			AV26DivisoriaItem.gxTpr_Color = "rgba(243, 156, 18,1)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 1;
			AV42ValorDivisoriaItem.gxTpr_Orden = 1;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 2;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "Pendientes de Sentinel";
			AV26DivisoriaItem.gxTpr_Color = "rgba( 33, 97, 140 ,0.4)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 2;
			AV42ValorDivisoriaItem.gxTpr_Orden = 2;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 3;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "Pendientes del Proveedor";
			AV26DivisoriaItem.gxTpr_Color = "rgba( 33, 97, 140 ,0.6)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 3;
			AV42ValorDivisoriaItem.gxTpr_Orden = 3;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 4;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "Programados";
			AV26DivisoriaItem.gxTpr_Color = "rgba( 33, 97, 140 ,1)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 4;
			AV42ValorDivisoriaItem.gxTpr_Orden = 4;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 5;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "En Implementación";
			AV26DivisoriaItem.gxTpr_Color = "rgba( 39, 194, 56 ,0.6)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 5;
			AV42ValorDivisoriaItem.gxTpr_Orden = 5;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 6;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "En Pruebas";
			AV26DivisoriaItem.gxTpr_Color = "rgba( 39, 174, 96 ,0.4)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 6;
			AV42ValorDivisoriaItem.gxTpr_Orden = 6;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 7;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "En Levantaminto de Observaciones";
			AV26DivisoriaItem.gxTpr_Color = "rgba( 39, 174, 96 ,0.7)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 7;
			AV42ValorDivisoriaItem.gxTpr_Orden = 7;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 8;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "En Standby";
			AV26DivisoriaItem.gxTpr_Color = "rgba(241, 196, 15,0.5)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 8;
			AV42ValorDivisoriaItem.gxTpr_Orden = 8;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 9;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "Finalizados";
			AV26DivisoriaItem.gxTpr_Color = "rgba( 39, 174, 96 ,1)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 9;
			AV42ValorDivisoriaItem.gxTpr_Orden = 9;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
			AV26DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
			AV26DivisoriaItem.gxTpr_Codigodivisoria = 10;
			AV26DivisoriaItem.gxTpr_Nombredivisoria = "Cancelados";
			AV26DivisoriaItem.gxTpr_Color = "rgba(176, 58, 46,0.7)";
			AV25Divisoria.Add(AV26DivisoriaItem, 0);
			AV42ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
			AV42ValorDivisoriaItem.gxTpr_Codigodivisoria = 10;
			AV42ValorDivisoriaItem.gxTpr_Orden = 10;
			AV41ValorDivisoria.Add(AV42ValorDivisoriaItem, 0);
		}

		/// <summary>
		/// Closes cursors, then closes the connections only when this instance owns its context,
		/// and finally exits.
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
		/// Allocates every collection, buffer and the cursor provider. It must run before S111,
		/// which assumes all of them exist.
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
			P00562_A21ProyEstReg = new String[] {""} ;
			P00562_n21ProyEstReg = new bool[] {false} ;
			P00562_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
			P00562_n28ProyFchSol = new bool[] {false} ;
			P00562_A16ProyId = new String[] {""} ;
			P00562_A25ProyEstado = new String[] {""} ;
			P00562_n25ProyEstado = new bool[] {false} ;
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
			// Binds cursor 0's output columns, in this order, to the P00562 buffers that the row
			// loop reads from index 0.
			pr_default = new DataStoreProvider(context, new prc_graf_05_05__default(),
				new Object[][] {
					new Object[] {
					P00562_A21ProyEstReg, P00562_n21ProyEstReg, P00562_A28ProyFchSol, P00562_n28ProyFchSol, P00562_A16ProyId, P00562_A25ProyEstado, P00562_n25ProyEstado
					}
				}
			);
			// Resets the context error code before the run starts.
			context.Gx_err = 0;
		}

	}

}
