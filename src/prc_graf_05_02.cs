/*
 * Builds the JSON data for a monthly bar chart that counts requested projects per area between two
 * dates. execute copies the dates into fields, runs initialize to set up buffers and read today's
 * date, then runs S111. S111 reads cursor 0 row by row and counts rows per area for the current
 * month. On each month change it adds a month label (S142), refreshes earlier counts from
 * prc_graf_05_02_mes_ant (S132), and appends one value per area series (S152). These subroutines
 * share their inputs and outputs through fields, so their call order matters; the finished
 * Sdtsdt_dato_grafico is serialized into the output string.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Mail;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.Webpanels;
using GeneXus.Programs;
namespace GeneXus.Programs {
   public class prc_graf_05_02 : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context, loads the data stores and sets a theme; IsMain
      /// true makes cleanup close this context's connections.
      /// </summary>
      public prc_graf_05_02( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("TemaAdminLTE");
      }

      /// <summary>
      /// Nested entry: shares the caller's context, so IsMain is false and cleanup leaves the
      /// caller's connections open.
      /// </summary>
      public prc_graf_05_02( IGxContext context )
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
      /// Synchronous entry. The dates must be set before initialize, and initialize must run before
      /// executePrivate because it creates the cursor provider, the chart collections and Gx_date.
      /// The JSON is copied out only after the run ends, and stays empty if S111 leaves before its
      /// last step.
      /// </summary>
      public void execute( DateTime aP0_FechaInicio ,
                           DateTime aP1_FechaFin ,
                           out string aP2_grafico_json )
      {
         this.AV24FechaInicio = aP0_FechaInicio;
         this.AV23FechaFin = aP1_FechaFin;
         this.AV25grafico_json = "" ;
         initialize();
         executePrivate();
         aP2_grafico_json=this.AV25grafico_json;
      }

      /// <summary>
      /// Function-style wrapper: the out value lands in the aP2_grafico_json field, and the same
      /// text is returned from AV25grafico_json.
      /// </summary>
      public string executeUdp( DateTime aP0_FechaInicio ,
                                DateTime aP1_FechaFin )
      {
         execute(aP0_FechaInicio, aP1_FechaFin, out aP2_grafico_json);
         return AV25grafico_json ;
      }

      /// <summary>
      /// Runs the work on a thread-pool thread, using a fresh instance whose context is configured
      /// from this one. The call returns before that work ends. The out parameter takes this
      /// instance's AV25grafico_json, not the text the queued instance builds.
      /// </summary>
      public void executeSubmit( DateTime aP0_FechaInicio ,
                                 DateTime aP1_FechaFin ,
                                 out string aP2_grafico_json )
      {
         prc_graf_05_02 objprc_graf_05_02;
         objprc_graf_05_02 = new prc_graf_05_02();
         objprc_graf_05_02.AV24FechaInicio = aP0_FechaInicio;
         objprc_graf_05_02.AV23FechaFin = aP1_FechaFin;
         objprc_graf_05_02.AV25grafico_json = "" ;
         objprc_graf_05_02.context.SetSubmitInitialConfig(context);
         objprc_graf_05_02.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objprc_graf_05_02);
         aP2_grafico_json=this.AV25grafico_json;
      }

      /// <summary>
      /// Thread-pool callback: any exception is written to the event log under "Design" and then
      /// rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((prc_graf_05_02)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "Design", e);
            throw;
         }
      }

      /// <summary>
      /// Runs the main routine, and calls cleanup on both paths, whether S111 finished or stopped
      /// early through returnInSub.
      /// </summary>
      void executePrivate( )
      {
         S111( ) ;
         if ( returnInSub )
         {
            this.cleanup();
            return;
         }
         cleanup();
      }

      /// <summary>
      /// Zeroes the month counters and sets month and year to the sentinel 99, which no real month
      /// has, so the first row can be recognised. S121 must run before the cursor loop because S152
      /// looks up series by code in the list S121 fills.
      /// </summary>
      protected void S111( )
      {
         /* 'MAIN' Routine */
         AV14ContadorBanca = 0;
         AV16ContadorCorporativo = 0;
         AV15ContadorComercial = 0;
         AV13ContadorB2C = 0;
         AV17ContadorFinanciero = 0;
         AV18ContadorOtros = 0;
         AV26mes = 99;
         AV8anio = 99;
         AV9CMes = "";
         AV11CodigoEtiqueta = 0;
         // Fresh label collection, so each run starts with no labels.
         AV21Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
         S121 ();
         if ( returnInSub )
         {
            return;
         }
         // dynParam hands cursor 0 the date range and the row fields its statement is built from;
         // execute then opens it with the end date first and the start date second.
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV23FechaFin ,
                                              AV24FechaInicio ,
                                              A28ProyFchSol ,
                                              A21ProyEstReg } ,
                                              new int[]{
                                              TypeConstants.DATE, TypeConstants.DATE, TypeConstants.DATE, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING
                                              }
         });
         /* Using cursor P00512 */
         pr_default.execute(0, new Object[] {AV23FechaFin, AV24FechaInicio});
         // Status 101 marks the end of the rows. Rows of one month must arrive together: a month
         // that shows up again after another month gets a second label.
         while ( (pr_default.getStatus(0) != 101) )
         {
            // Copies the current row out of the single-slot buffers the provider fills for cursor
            // 0.
            A21ProyEstReg = P00512_A21ProyEstReg[0];
            n21ProyEstReg = P00512_n21ProyEstReg[0];
            A28ProyFchSol = P00512_A28ProyFchSol[0];
            n28ProyFchSol = P00512_n28ProyFchSol[0];
            A16ProyId = P00512_A16ProyId[0];
            A27ProyTipoAreaGraf = P00512_A27ProyTipoAreaGraf[0];
            n27ProyTipoAreaGraf = P00512_n27ProyTipoAreaGraf[0];
            AV30Tmes = (short)(DateTimeUtil.Month( A28ProyFchSol));
            AV28Tanio = (short)(DateTimeUtil.Year( A28ProyFchSol));
            AV44ProyFchSol = A28ProyFchSol;
            // First row: both sentinels are still 99, so it opens label 1 for this row's month
            // without emitting anything.
            if ( ( AV26mes == 99 ) && ( AV8anio == 99 ) )
            {
               AV11CodigoEtiqueta = 1;
               AV26mes = AV30Tmes;
               AV8anio = AV28Tanio;
               AV9CMes = StringUtil.Upper( DateTimeUtil.CMonth( A28ProyFchSol, "spa"));
               AV14ContadorBanca = 0;
               AV16ContadorCorporativo = 0;
               AV15ContadorComercial = 0;
               AV13ContadorB2C = 0;
               AV17ContadorFinanciero = 0;
               AV18ContadorOtros = 0;
               AV45FechaAnterior = A28ProyFchSol;
            }
            else if ( ( AV26mes != AV30Tmes ) || ( AV8anio != AV28Tanio ) )
            {
               // Month change: the month just finished is emitted before this row is counted.
               // AV36Ant_FechFin is the last day of the previous row's month, moved back one
               // month; S132 passes it on as the end date.
               AV35Ant_FechIni = DateTimeUtil.AddMth( AV45FechaAnterior, -1);
               // Builds first-of-month text, day/month/year, for the month before
               // AV45FechaAnterior, and parses it back with CToD.
               AV43Ant_FechIni_Cad = "01/" + StringUtil.Str( (decimal)(DateTimeUtil.Month( AV35Ant_FechIni)), 10, 0) + "/" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV35Ant_FechIni)), 10, 0));
               AV35Ant_FechIni = context.localUtil.CToD( AV43Ant_FechIni_Cad, 2);
               AV36Ant_FechFin = DateTimeUtil.DateEndOfMonth( AV45FechaAnterior);
               AV36Ant_FechFin = DateTimeUtil.AddMth( AV36Ant_FechFin, -1);
               // S132 must run before the S152 calls because it refreshes the Ant counters they
               // add. S142 appends the label with the same AV11CodigoEtiqueta that S152 stamps on
               // each value.
               S132 ();
               if ( returnInSub )
               {
                  // On an early exit the open cursor is closed first, and returnInSub stays set so
                  // the caller also stops.
                  pr_default.close(0);
                  returnInSub = true;
                  return;
               }
               S142 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  returnInSub = true;
                  return;
               }
               // One value per series, in code order 1 to 6. Each sum adds this month's rows to
               // the counts S132 fetched. Example: 3 B2C rows here plus 2 from S132 give
               // AV12Contador 5 for series 1. The cast to short wraps if a sum exceeds 32767.
               AV10CodigoDivisoria = 1;
               AV12Contador = (short)(AV13ContadorB2C+AV37Ant_ContadorB2C);
               S152 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  returnInSub = true;
                  return;
               }
               AV10CodigoDivisoria = 2;
               AV12Contador = (short)(AV14ContadorBanca+AV38Ant_ContadorBanca);
               S152 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  returnInSub = true;
                  return;
               }
               AV10CodigoDivisoria = 3;
               AV12Contador = (short)(AV15ContadorComercial+AV39Ant_ContadorComercial);
               S152 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  returnInSub = true;
                  return;
               }
               AV10CodigoDivisoria = 4;
               AV12Contador = (short)(AV17ContadorFinanciero+AV40Ant_ContadorFinanciero);
               S152 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  returnInSub = true;
                  return;
               }
               AV10CodigoDivisoria = 5;
               AV12Contador = (short)(AV16ContadorCorporativo+AV41Ant_ContadorCorporativo);
               S152 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  returnInSub = true;
                  return;
               }
               AV10CodigoDivisoria = 6;
               AV12Contador = (short)(AV18ContadorOtros+AV42Ant_ContadorOtros);
               S152 ();
               if ( returnInSub )
               {
                  pr_default.close(0);
                  returnInSub = true;
                  return;
               }
               // Opens the next label for this row's month and clears the counters. The row itself
               // is counted just below, so it goes into the new month.
               AV11CodigoEtiqueta = (short)(AV11CodigoEtiqueta+1);
               AV26mes = AV30Tmes;
               AV8anio = AV28Tanio;
               AV9CMes = StringUtil.Upper( DateTimeUtil.CMonth( A28ProyFchSol, "spa"));
               AV14ContadorBanca = 0;
               AV16ContadorCorporativo = 0;
               AV15ContadorComercial = 0;
               AV13ContadorB2C = 0;
               AV17ContadorFinanciero = 0;
               AV18ContadorOtros = 0;
               AV45FechaAnterior = A28ProyFchSol;
            }
            // Area codes B2C, BAN, COM, FIN and COR go to their own counters. Any other value,
            // empty included, counts as Otros, which is series 6, named TI.
            if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "B2C") == 0 )
            {
               AV13ContadorB2C = (short)(AV13ContadorB2C+1);
            }
            else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "BAN") == 0 )
            {
               AV14ContadorBanca = (short)(AV14ContadorBanca+1);
            }
            else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "COM") == 0 )
            {
               AV15ContadorComercial = (short)(AV15ContadorComercial+1);
            }
            else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "FIN") == 0 )
            {
               AV17ContadorFinanciero = (short)(AV17ContadorFinanciero+1);
            }
            else if ( StringUtil.StrCmp(A27ProyTipoAreaGraf, "COR") == 0 )
            {
               AV16ContadorCorporativo = (short)(AV16ContadorCorporativo+1);
            }
            else
            {
               AV18ContadorOtros = (short)(AV18ContadorOtros+1);
            }
            pr_default.readNext(0);
         }
         // Closed here on the normal path; the early exits inside the loop close it themselves.
         pr_default.close(0);
         // True only when at least one row was read. The last month, which no month change closed,
         // is then emitted the same way as inside the loop.
         if ( ( AV26mes != 99 ) || ( AV8anio != 99 ) )
         {
            AV35Ant_FechIni = DateTimeUtil.AddMth( AV45FechaAnterior, -1);
            AV43Ant_FechIni_Cad = "01/" + StringUtil.Str( (decimal)(DateTimeUtil.Month( AV35Ant_FechIni)), 10, 0) + "/" + StringUtil.Trim( StringUtil.Str( (decimal)(DateTimeUtil.Year( AV35Ant_FechIni)), 10, 0));
            AV35Ant_FechIni = context.localUtil.CToD( AV43Ant_FechIni_Cad, 2);
            AV36Ant_FechFin = DateTimeUtil.DateEndOfMonth( AV45FechaAnterior);
            AV36Ant_FechFin = DateTimeUtil.AddMth( AV36Ant_FechFin, -1);
            S132 ();
            if ( returnInSub )
            {
               return;
            }
            S142 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 1;
            AV12Contador = (short)(AV13ContadorB2C+AV37Ant_ContadorB2C);
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 2;
            AV12Contador = (short)(AV14ContadorBanca+AV38Ant_ContadorBanca);
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 3;
            AV12Contador = (short)(AV15ContadorComercial+AV39Ant_ContadorComercial);
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 4;
            AV12Contador = (short)(AV17ContadorFinanciero+AV40Ant_ContadorFinanciero);
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 5;
            AV12Contador = (short)(AV16ContadorCorporativo+AV41Ant_ContadorCorporativo);
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 6;
            AV12Contador = (short)(AV18ContadorOtros+AV42Ant_ContadorOtros);
            S152 ();
            if ( returnInSub )
            {
               return;
            }
         }
         // Adds a label for the current month when the last emitted month is not today's month. It
         // also runs when no row was read: the month is still 99, so the label code goes from 0 to
         // 1. Here AV36Ant_FechFin is today, and each series shows only the S132 counts, because
         // no rows of this month were counted.
         if ( ( DateTimeUtil.Month( Gx_date) != AV26mes ) || ( DateTimeUtil.Year( Gx_date) != AV8anio ) )
         {
            AV36Ant_FechFin = Gx_date;
            AV11CodigoEtiqueta = (short)(AV11CodigoEtiqueta+1);
            AV26mes = (short)(DateTimeUtil.Month( Gx_date));
            AV8anio = (short)(DateTimeUtil.Year( Gx_date));
            AV9CMes = StringUtil.Upper( DateTimeUtil.CMonth( Gx_date, "spa"));
            S132 ();
            if ( returnInSub )
            {
               return;
            }
            S142 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 1;
            AV12Contador = AV37Ant_ContadorB2C;
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 2;
            AV12Contador = AV38Ant_ContadorBanca;
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 3;
            AV12Contador = AV39Ant_ContadorComercial;
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 4;
            AV12Contador = AV40Ant_ContadorFinanciero;
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 5;
            AV12Contador = AV41Ant_ContadorCorporativo;
            S152 ();
            if ( returnInSub )
            {
               return;
            }
            AV10CodigoDivisoria = 6;
            AV12Contador = AV42Ant_ContadorOtros;
            S152 ();
            if ( returnInSub )
            {
               return;
            }
         }
         // Assembles the chart object from the series, labels and per-series values, then
         // serializes it into the output string. Apart from its reset to empty, this is the only
         // place AV25grafico_json gets a value.
         AV27sdt_dato_grafico.gxTpr_Codigokpi = 5;
         AV27sdt_dato_grafico.gxTpr_Codigografico = 2;
         AV27sdt_dato_grafico.gxTpr_Titulo = "Proyectos Solicitados";
         AV27sdt_dato_grafico.gxTpr_Descripcion = "Proyectos solicitados por Área Mensualmente";
         AV27sdt_dato_grafico.gxTpr_Orden = 2;
         AV27sdt_dato_grafico.gxTpr_Enmismabarra = "S";
         AV27sdt_dato_grafico.gxTpr_Divisoria = AV19Divisoria;
         AV27sdt_dato_grafico.gxTpr_Etiqueta = AV21Etiqueta;
         AV27sdt_dato_grafico.gxTpr_Valordivisoria = AV32ValorDivisoria;
         AV25grafico_json = AV27sdt_dato_grafico.ToJSonString(false, true);
      }

      /// <summary>
      /// Turns AV12Contador into a value item tagged with AV11CodigoEtiqueta as both code and
      /// order. It appends the item to the value list of the series whose code equals
      /// AV10CodigoDivisoria, so callers must set both fields first. S121 gives codes 1 to 6, each
      /// once, so one series receives the item; a code with no series adds nothing.
      /// </summary>
      protected void S152( )
      {
         // Placeholder only; inside the loop AV31Valor is pointed at the matched series' list
         // before the add.
         AV31Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
         AV34ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
         AV34ValorItem.gxTpr_Codigoetiqueta = AV11CodigoEtiqueta;
         AV34ValorItem.gxTpr_Orden = AV11CodigoEtiqueta;
         // Value text is the count, trimmed; for example, a count of 5 becomes "5".
         AV34ValorItem.gxTpr_Valor = StringUtil.Trim( StringUtil.Str( (decimal)(AV12Contador), 4, 0));
         AV50GXV1 = 1;
         // Indexes run from 1 to Count.
         while ( AV50GXV1 <= AV32ValorDivisoria.Count )
         {
            AV33ValorDivisoriaItem = ((Sdtsdt_dato_grafico_ValorDivisoriaItem)AV32ValorDivisoria.Item(AV50GXV1));
            if ( AV33ValorDivisoriaItem.gxTpr_Codigodivisoria == AV10CodigoDivisoria )
            {
               AV31Valor = AV33ValorDivisoriaItem.gxTpr_Etiqueta;
               AV31Valor.Add(AV34ValorItem, 0);
            }
            AV50GXV1 = AV50GXV1+1;
         }
      }

      /// <summary>
      /// Appends the label for AV11CodigoEtiqueta: the upper-case month name in AV9CMes, two
      /// spaces, then the year from AV8anio in four digits. Every label gets the same color.
      /// </summary>
      protected void S142( )
      {
         AV22EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
         AV22EtiquetaItem.gxTpr_Codigoetiqueta = AV11CodigoEtiqueta;
         AV22EtiquetaItem.gxTpr_Nombreetiqueta = AV9CMes + "  " + StringUtil.Trim( StringUtil.Str( (decimal)(AV8anio), 4, 0));
         AV22EtiquetaItem.gxTpr_Orden = AV11CodigoEtiqueta;
         AV22EtiquetaItem.gxTpr_Color = "rgba(214, 234, 248,0.7)";
         AV21Etiqueta.Add(AV22EtiquetaItem, 0);
      }

      /// <summary>
      /// Defines the six series, codes 1 to 6, each with a name and color. Each series also gets a
      /// value entry with the same code and order. S152 finds entries by that code, so both lists
      /// must keep matching codes.
      /// </summary>
      protected void S121( )
      {
         AV20DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
         AV20DivisoriaItem.gxTpr_Codigodivisoria = 1;
         AV20DivisoriaItem.gxTpr_Nombredivisoria = "B2C";
         AV20DivisoriaItem.gxTpr_Color = "rgba(243, 156, 18,0.7)";
         AV19Divisoria.Add(AV20DivisoriaItem, 0);
         AV33ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
         AV33ValorDivisoriaItem.gxTpr_Codigodivisoria = 1;
         AV33ValorDivisoriaItem.gxTpr_Orden = 1;
         AV32ValorDivisoria.Add(AV33ValorDivisoriaItem, 0);
         AV20DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
         AV20DivisoriaItem.gxTpr_Codigodivisoria = 2;
         AV20DivisoriaItem.gxTpr_Nombredivisoria = "BANCA";
         AV20DivisoriaItem.gxTpr_Color = "rgba( 33, 97, 140 ,0.7)";
         AV19Divisoria.Add(AV20DivisoriaItem, 0);
         AV33ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
         AV33ValorDivisoriaItem.gxTpr_Codigodivisoria = 2;
         AV33ValorDivisoriaItem.gxTpr_Orden = 2;
         AV32ValorDivisoria.Add(AV33ValorDivisoriaItem, 0);
         AV20DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
         AV20DivisoriaItem.gxTpr_Codigodivisoria = 3;
         AV20DivisoriaItem.gxTpr_Nombredivisoria = "COMERCIAL";
         AV20DivisoriaItem.gxTpr_Color = "rgba( 39, 174, 96 ,0.4)";
         AV19Divisoria.Add(AV20DivisoriaItem, 0);
         AV33ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
         AV33ValorDivisoriaItem.gxTpr_Codigodivisoria = 3;
         AV33ValorDivisoriaItem.gxTpr_Orden = 3;
         AV32ValorDivisoria.Add(AV33ValorDivisoriaItem, 0);
         AV20DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
         AV20DivisoriaItem.gxTpr_Codigodivisoria = 4;
         AV20DivisoriaItem.gxTpr_Nombredivisoria = "FINANCIERO";
         AV20DivisoriaItem.gxTpr_Color = "rgba(241, 196, 15,0.5)";
         AV19Divisoria.Add(AV20DivisoriaItem, 0);
         AV33ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
         AV33ValorDivisoriaItem.gxTpr_Codigodivisoria = 4;
         AV33ValorDivisoriaItem.gxTpr_Orden = 4;
         AV32ValorDivisoria.Add(AV33ValorDivisoriaItem, 0);
         AV20DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
         AV20DivisoriaItem.gxTpr_Codigodivisoria = 5;
         AV20DivisoriaItem.gxTpr_Nombredivisoria = "CORPORATIVO";
         AV20DivisoriaItem.gxTpr_Color = "rgba(176, 58, 46,0.7)";
         AV19Divisoria.Add(AV20DivisoriaItem, 0);
         AV33ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
         AV33ValorDivisoriaItem.gxTpr_Codigodivisoria = 5;
         AV33ValorDivisoriaItem.gxTpr_Orden = 5;
         AV32ValorDivisoria.Add(AV33ValorDivisoriaItem, 0);
         AV20DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
         AV20DivisoriaItem.gxTpr_Codigodivisoria = 6;
         AV20DivisoriaItem.gxTpr_Nombredivisoria = "TI";
         AV20DivisoriaItem.gxTpr_Color = "rgba( 39, 174, 96 ,0.9)";
         AV19Divisoria.Add(AV20DivisoriaItem, 0);
         AV33ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
         AV33ValorDivisoriaItem.gxTpr_Codigodivisoria = 6;
         AV33ValorDivisoriaItem.gxTpr_Orden = 6;
         AV32ValorDivisoria.Add(AV33ValorDivisoriaItem, 0);
      }

      /// <summary>
      /// Clears the Ant counters, then fills them from prc_graf_05_02_mes_ant, passing
      /// AV24FechaInicio as the start and AV36Ant_FechFin as the end.
      /// </summary>
      protected void S132( )
      {
         AV37Ant_ContadorB2C = 0;
         AV38Ant_ContadorBanca = 0;
         AV39Ant_ContadorComercial = 0;
         AV40Ant_ContadorFinanciero = 0;
         AV41Ant_ContadorCorporativo = 0;
         AV42Ant_ContadorOtros = 0;
         AV35Ant_FechIni = AV24FechaInicio;
         new prc_graf_05_02_mes_ant(context ).execute(  AV35Ant_FechIni,  AV36Ant_FechFin, out  AV37Ant_ContadorB2C, out  AV38Ant_ContadorBanca, out  AV39Ant_ContadorComercial, out  AV40Ant_ContadorFinanciero, out  AV41Ant_ContadorCorporativo, out  AV42Ant_ContadorOtros) ;
      }

      /// <summary>
      /// CloseOpenCursors does nothing here. Connections are closed only when this instance owns
      /// its context (IsMain), and exitApplication runs after that.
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
      /// Allocates the working strings, dates, collections and buffers, so a reused instance starts
      /// over on each execute. The one-element P00512 arrays are the receive buffers handed to the
      /// provider for cursor 0, and S111 reads slot 0 of each. Gx_date, read last, is the "today"
      /// that decides the extra current-month label.
      /// </summary>
      public override void initialize( )
      {
         AV9CMes = "";
         AV21Etiqueta = new GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem>( context, "sdt_dato_grafico.EtiquetaItem", "Intranetu8");
         scmdbuf = "";
         P00512_A21ProyEstReg = new string[] {""} ;
         P00512_n21ProyEstReg = new bool[] {false} ;
         P00512_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
         P00512_n28ProyFchSol = new bool[] {false} ;
         P00512_A16ProyId = new string[] {""} ;
         P00512_A27ProyTipoAreaGraf = new string[] {""} ;
         P00512_n27ProyTipoAreaGraf = new bool[] {false} ;
         A28ProyFchSol = DateTime.MinValue;
         A21ProyEstReg = "";
         A16ProyId = "";
         A27ProyTipoAreaGraf = "";
         AV44ProyFchSol = DateTime.MinValue;
         AV45FechaAnterior = DateTime.MinValue;
         AV35Ant_FechIni = DateTime.MinValue;
         AV43Ant_FechIni_Cad = "";
         AV36Ant_FechFin = DateTime.MinValue;
         Gx_date = DateTime.MinValue;
         AV27sdt_dato_grafico = new Sdtsdt_dato_grafico(context);
         AV19Divisoria = new GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem>( context, "sdt_dato_grafico.DivisoriaItem", "Intranetu8");
         AV32ValorDivisoria = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem", "Intranetu8");
         AV31Valor = new GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem>( context, "sdt_dato_grafico.ValorDivisoriaItem.EtiquetaItem", "");
         AV34ValorItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem(context);
         AV33ValorDivisoriaItem = new Sdtsdt_dato_grafico_ValorDivisoriaItem(context);
         AV22EtiquetaItem = new Sdtsdt_dato_grafico_EtiquetaItem(context);
         AV20DivisoriaItem = new Sdtsdt_dato_grafico_DivisoriaItem(context);
         pr_default = new DataStoreProvider(context, new prc_graf_05_02__default(),
            new Object[][] {
                new Object[] {
               P00512_A21ProyEstReg, P00512_n21ProyEstReg, P00512_A28ProyFchSol, P00512_n28ProyFchSol, P00512_A16ProyId, P00512_A27ProyTipoAreaGraf, P00512_n27ProyTipoAreaGraf
               }
            }
         );
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
      }

      private short AV14ContadorBanca ;
      private short AV16ContadorCorporativo ;
      private short AV15ContadorComercial ;
      private short AV13ContadorB2C ;
      private short AV17ContadorFinanciero ;
      private short AV18ContadorOtros ;
      /// <summary>
      /// Month and year of the label being built; 99 in both means no row has been seen yet.
      /// </summary>
      private short AV26mes ;
      private short AV8anio ;
      /// <summary>
      /// Code and order of the current label, shared by S142 and S152. It starts at 0 and goes up
      /// by one for each emitted month.
      /// </summary>
      private short AV11CodigoEtiqueta ;
      private short AV30Tmes ;
      private short AV28Tanio ;
      /// <summary>
      /// Inputs to S152: which series gets the value, and the count to store.
      /// </summary>
      private short AV10CodigoDivisoria ;
      private short AV12Contador ;
      /// <summary>
      /// Counts returned by prc_graf_05_02_mes_ant through S132, added into each series' total.
      /// </summary>
      private short AV37Ant_ContadorB2C ;
      private short AV38Ant_ContadorBanca ;
      private short AV39Ant_ContadorComercial ;
      private short AV40Ant_ContadorFinanciero ;
      private short AV41Ant_ContadorCorporativo ;
      private short AV42Ant_ContadorOtros ;
      private int AV50GXV1 ;
      private string scmdbuf ;
      private DateTime AV24FechaInicio ;
      private DateTime AV23FechaFin ;
      private DateTime A28ProyFchSol ;
      private DateTime AV44ProyFchSol ;
      /// <summary>
      /// Date of the first row of the month being built; the end date for S132 is derived from it.
      /// </summary>
      private DateTime AV45FechaAnterior ;
      private DateTime AV35Ant_FechIni ;
      private DateTime AV36Ant_FechFin ;
      private DateTime Gx_date ;
      /// <summary>
      /// When set, S111 and executePrivate stop; it is checked after every subroutine call.
      /// </summary>
      private bool returnInSub ;
      private bool n21ProyEstReg ;
      private bool n28ProyFchSol ;
      private bool n27ProyTipoAreaGraf ;
      private string AV25grafico_json ;
      private string AV9CMes ;
      private string A21ProyEstReg ;
      private string A16ProyId ;
      private string A27ProyTipoAreaGraf ;
      private string AV43Ant_FechIni_Cad ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-slot receive buffers for cursor 0's current row.
      /// </summary>
      private string[] P00512_A21ProyEstReg ;
      private bool[] P00512_n21ProyEstReg ;
      private DateTime[] P00512_A28ProyFchSol ;
      private bool[] P00512_n28ProyFchSol ;
      private string[] P00512_A16ProyId ;
      private string[] P00512_A27ProyTipoAreaGraf ;
      private bool[] P00512_n27ProyTipoAreaGraf ;
      /// <summary>
      /// Receives the out value in executeUdp.
      /// </summary>
      private string aP2_grafico_json ;
      private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem> AV32ValorDivisoria ;
      private GXBaseCollection<Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem> AV31Valor ;
      private GXBaseCollection<Sdtsdt_dato_grafico_EtiquetaItem> AV21Etiqueta ;
      private GXBaseCollection<Sdtsdt_dato_grafico_DivisoriaItem> AV19Divisoria ;
      private Sdtsdt_dato_grafico AV27sdt_dato_grafico ;
      private Sdtsdt_dato_grafico_ValorDivisoriaItem AV33ValorDivisoriaItem ;
      private Sdtsdt_dato_grafico_ValorDivisoriaItem_EtiquetaItem AV34ValorItem ;
      private Sdtsdt_dato_grafico_EtiquetaItem AV22EtiquetaItem ;
      private Sdtsdt_dato_grafico_DivisoriaItem AV20DivisoriaItem ;
   }

}
