/*
 * Builds and reads one SQL query over ACMPROY10. It returns rows with ProyEstReg 'A' and a request
 * date, optionally bounded by an end date and a start date, sorted by that date.
 * getDynamicStatement gives the provider the statement text plus one flag per optional bound.
 * setParameters then binds only the bounds the text kept. getResults copies each fetched row into
 * the caller's single-element buffers. The cursor definition is built once and kept in a static
 * field that all instances share.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data.NTier;
namespace GeneXus.Programs {
   public class prc_graf_05_02__default : DataStoreHelperBase, IDataStoreHelper
   {
      /// <summary>
      /// A bound equal to DateTime.MinValue counts as absent: its condition is left out and its
      /// flag is set to 1. With both bounds empty, the query returns every row that passes the
      /// fixed filters. The last two arguments do not shape the text.
      /// </summary>
      protected Object[] conditional_P00512( IGxContext context ,
                                             DateTime AV23FechaFin ,
                                             DateTime AV24FechaInicio ,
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
         scmdbuf += " and (Not ([ProyFchSol] = convert( DATETIME, '17530101', 112 )))";
         if ( ! (DateTime.MinValue==AV23FechaFin) )
         {
            sWhereString += " and ([ProyFchSol] <= @AV23FechaFin)";
         }
         else
         {
            GXv_int1[0] = 1;
         }
         if ( ! (DateTime.MinValue==AV24FechaInicio) )
         {
            sWhereString += " and ([ProyFchSol] >= @AV24FechaInicio)";
         }
         else
         {
            GXv_int1[1] = 1;
         }
         scmdbuf += sWhereString;
         scmdbuf += " ORDER BY [ProyFchSol]";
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
                  return conditional_P00512(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (DateTime)dynConstraints[2] , (string)dynConstraints[3] );
         }
         return base.getDynamicStatement(cursor, context, dynConstraints);
      }

      private static CursorDef[] def;
      private void cursorDefinitions( )
      {
         if ( def == null )
         {
            Object[] prmP00512;
            prmP00512 = new Object[] {
            new Object[] {"@AV23FechaFin",SqlDbType.DateTime,8,0} ,
            new Object[] {"@AV24FechaInicio",SqlDbType.DateTime,8,0}
            };
            def = new CursorDef[] {
               new CursorDef("P00512", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00512,100,GxCacheFrequency.OFF ,false,false )
            };
         }
      }

      /// <summary>
      /// Buffer slots follow the SELECT order: ProyEstReg text and its null flag, ProyFchSol date
      /// and its null flag, ProyId, then ProyTipoAreaGraf text and its null flag. The caller must
      /// supply arrays in exactly this order and of these types.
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
                  // parms holds the two flags first, then the end and start values. A value is
                  // bound only when its flag is 0, and sIdx counts only the bound ones. Example:
                  // end empty and start set gives flags 1,0, so parms[3] is bound as index 1, the
                  // first parameter the statement keeps.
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
