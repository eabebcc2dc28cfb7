/*
 * Counts projects with ProyEstReg 'A' whose request date falls in a given range, split by
 * ProyTipoAreaGraf into six counters returned through out parameters. execute stores the two
 * dates, initialize sets up the buffers and the data store provider, and S111 runs cursor P00522
 * and tallies each row. The helper class below builds the SQL at run time, dropping any empty date
 * bound, binds the bounds it kept, and copies each row into single-element buffer arrays. The read
 * loop then copies those into the procedure's fields.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
   public class prc_graf_05_02_mes_ant : GXProcedure
   {
      /// <summary>
      /// GetDataStore yields null for a name that is not registered. Because IsMain is false,
      /// cleanup leaves the context's connections open for the caller.
      /// </summary>
      public prc_graf_05_02_mes_ant( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsAFPrivado = context.GetDataStore("AFPrivado");
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// The dates must be stored before S111 reads them, and initialize must run before
      /// executePrivate because it creates pr_default. An empty date (DateTime.MinValue) drops that
      /// side of the range; with both empty, every matching project with a request date is counted.
      /// </summary>
      public void execute( DateTime aP0_Ant_FechIni ,
                           DateTime aP1_Ant_FechFin ,
                           out short aP2_ContadorB2C ,
                           out short aP3_ContadorBanca ,
                           out short aP4_ContadorComercial ,
                           out short aP5_ContadorFinanciero ,
                           out short aP6_ContadorCorporativo ,
                           out short aP7_ContadorOtros )
      {
         this.AV9Ant_FechIni = aP0_Ant_FechIni;
         this.AV8Ant_FechFin = aP1_Ant_FechFin;
         initialize();
         executePrivate();
         aP2_ContadorB2C=this.AV10ContadorB2C;
         aP3_ContadorBanca=this.AV11ContadorBanca;
         aP4_ContadorComercial=this.AV12ContadorComercial;
         aP5_ContadorFinanciero=this.AV14ContadorFinanciero;
         aP6_ContadorCorporativo=this.AV13ContadorCorporativo;
         aP7_ContadorOtros=this.AV15ContadorOtros;
      }

      void executePrivate( )
      {
         S111( ) ;
         cleanup();
      }

      /// <summary>
      /// Resets all six counters so each call tallies from zero. dynParam must come before execute
      /// because it stores the statement text and the flags that execute uses. Its values reach
      /// conditional_P00522 in this order, end date first. execute fetches the first row itself, so
      /// the loop tests status before copying.
      /// </summary>
      protected void S111( )
      {
         /* 'CONTARANTERIORES' Routine */
         AV11ContadorBanca = 0;
         AV13ContadorCorporativo = 0;
         AV12ContadorComercial = 0;
         AV10ContadorB2C = 0;
         AV14ContadorFinanciero = 0;
         AV15ContadorOtros = 0;
         pr_default.dynParam(0, new Object[]{ new Object[]{
                                              AV8Ant_FechFin ,
                                              AV9Ant_FechIni ,
                                              A28ProyFchSol ,
                                              A25ProyEstado ,
                                              A21ProyEstReg } ,
                                              new int[]{
                                              TypeConstants.DATE, TypeConstants.DATE, TypeConstants.DATE, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING, TypeConstants.BOOLEAN, TypeConstants.STRING
                                              }
         });
         /* Using cursor P00522 */
         pr_default.execute(0, new Object[] {AV8Ant_FechFin, AV9Ant_FechIni});
         // Status 101 means no row is left. Each pass copies the current row out of the buffers
         // that getResults filled, before readNext overwrites them.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A25ProyEstado = P00522_A25ProyEstado[0];
            n25ProyEstado = P00522_n25ProyEstado[0];
            A21ProyEstReg = P00522_A21ProyEstReg[0];
            n21ProyEstReg = P00522_n21ProyEstReg[0];
            A28ProyFchSol = P00522_A28ProyFchSol[0];
            n28ProyFchSol = P00522_n28ProyFchSol[0];
            A16ProyId = P00522_A16ProyId[0];
            A27ProyTipoAreaGraf = P00522_A27ProyTipoAreaGraf[0];
            n27ProyTipoAreaGraf = P00522_n27ProyTipoAreaGraf[0];
            // Example: a row with area "COM" raises ContadorComercial by one. Any code not among
            // the five, including a null area that reads as empty text, goes to ContadorOtros. The
            // counters are shorts, so adding beyond 32767 wraps to a negative value under C#'s
            // default unchecked arithmetic.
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
            pr_default.readNext(0);
         }
         pr_default.close(0);
      }

      /// <summary>
      /// CloseOpenCursors has an empty body. Connections are closed only when IsMain is true, which
      /// the constructor sets to false.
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
      /// The P00522 arrays each hold one element because getResults writes slot 0 of each. Their
      /// order in the buffer list passed to DataStoreProvider must match the buf indexes of
      /// getResults, from ProyEstado with its null flag through ProyTipoAreaGraf with its null
      /// flag.
      /// </summary>
      public override void initialize( )
      {
         scmdbuf = "";
         A28ProyFchSol = DateTime.MinValue;
         A21ProyEstReg = "";
         A25ProyEstado = "";
         A16ProyId = "";
         A27ProyTipoAreaGraf = "";
         P00522_A25ProyEstado = new string[] {""} ;
         P00522_n25ProyEstado = new bool[] {false} ;
         P00522_A21ProyEstReg = new string[] {""} ;
         P00522_n21ProyEstReg = new bool[] {false} ;
         P00522_A28ProyFchSol = new DateTime[] {DateTime.MinValue} ;
         P00522_n28ProyFchSol = new bool[] {false} ;
         P00522_A16ProyId = new string[] {""} ;
         P00522_A27ProyTipoAreaGraf = new string[] {""} ;
         P00522_n27ProyTipoAreaGraf = new bool[] {false} ;
         pr_default = new DataStoreProvider(context, new prc_graf_05_02_mes_ant__default(),
            new Object[][] {
                new Object[] {
               P00522_A25ProyEstado, P00522_n25ProyEstado, P00522_A21ProyEstReg, P00522_n21ProyEstReg, P00522_A28ProyFchSol, P00522_n28ProyFchSol, P00522_A16ProyId, P00522_A27ProyTipoAreaGraf, P00522_n27ProyTipoAreaGraf
               }
            }
         );
         context.Gx_err = 0;
      }

      private short AV11ContadorBanca ;
      private short AV13ContadorCorporativo ;
      private short AV12ContadorComercial ;
      private short AV10ContadorB2C ;
      private short AV14ContadorFinanciero ;
      private short AV15ContadorOtros ;
      private string scmdbuf ;
      private DateTime AV9Ant_FechIni ;
      private DateTime AV8Ant_FechFin ;
      private DateTime A28ProyFchSol ;
      private bool n21ProyEstReg ;
      private bool n28ProyFchSol ;
      private bool n27ProyTipoAreaGraf ;
      private bool n25ProyEstado ;
      private string A21ProyEstReg ;
      private string A16ProyId ;
      private string A27ProyTipoAreaGraf ;
      private string A25ProyEstado ;
      private IGxDataStore dsAFPrivado ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private string[] P00522_A25ProyEstado ;
      private bool[] P00522_n25ProyEstado ;
      private string[] P00522_A21ProyEstReg ;
      private bool[] P00522_n21ProyEstReg ;
      private DateTime[] P00522_A28ProyFchSol ;
      private bool[] P00522_n28ProyFchSol ;
      private string[] P00522_A16ProyId ;
      private string[] P00522_A27ProyTipoAreaGraf ;
      private bool[] P00522_n27ProyTipoAreaGraf ;
   }

   /// <summary>
   /// Helper the provider calls for cursor 0: it builds the statement, binds its date parameters
   /// and unpacks each row into the procedure's buffers.
   /// </summary>
   public class prc_graf_05_02_mes_ant__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// Rows need ProyEstReg 'A' and a non-null ProyFchSol not equal to the fixed convert value.
      /// Rows whose ProyEstado is '7' or '9' are excluded, and a null ProyEstado fails both
      /// inequality tests, so it is excluded too. A date equal to DateTime.MinValue drops its
      /// condition and sets its flag to 1. Rows come back ordered by ProyEstReg, which the counting
      /// loop does not rely on.
      /// </summary>
      protected Object[] conditional_P00522( IGxContext context ,
                                             DateTime AV8Ant_FechFin ,
                                             DateTime AV9Ant_FechIni ,
                                             DateTime A28ProyFchSol ,
                                             string A25ProyEstado ,
                                             string A21ProyEstReg )
      {
         string sWhereString = "";
         string scmdbuf;
         short[] GXv_int1 = new short[2];
         Object[] GXv_Object2 = new Object[2];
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
            GXv_int1[0] = 1;
         }
         if ( ! (DateTime.MinValue==AV9Ant_FechIni) )
         {
            sWhereString += " and ([ProyFchSol] >= @AV9Ant_FechIni)";
         }
         else
         {
            GXv_int1[1] = 1;
         }
         scmdbuf += sWhereString;
         scmdbuf += " ORDER BY [ProyEstReg]";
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

      public override Object[] getDynamicStatement( int cursor ,
                                                    IGxContext context ,
                                                    Object[] dynConstraints )
      {
         switch ( cursor )
         {
               case 0 :
                  return conditional_P00522(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] , (string)dynConstraints[4] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      private static CursorDef[] def;
      /// <summary>
      /// Built on first use and kept in a static field. The "scmdbuf" text is not what runs: the
      /// provider runs the text from getDynamicStatement. The order of the parameter entries
      /// matches the order of the flags.
      /// </summary>
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00522;
            prmP00522 = new Object[] {
            new Object[] {"@AV8Ant_FechFin",SqlDbType.DateTime,8,0} ,
            new Object[] {"@AV9Ant_FechIni",SqlDbType.DateTime,8,0}
            };
            def = new CursorDef[] {
               new CursorDef("P00522", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00522,100,GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      public void getResults( int cursor ,
                              IFieldGetter rslt ,
                              Object[] buf )
      {
         switch ( cursor )
         {
               case 0 :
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

      public void setParameters( int cursor ,
                                 IFieldSetter stmt ,
                                 Object[] parms )
      {
         int sIdx;
         switch ( cursor )
         {
               case 0 :
                  sIdx = 0;
                  // parms starts with the two flags, then the end and start dates. Example: both
                  // dates given binds parms[2] as index 1 and parms[3] as index 2, matching
                  // @AV8Ant_FechFin then @AV9Ant_FechIni as the text lists them.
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
