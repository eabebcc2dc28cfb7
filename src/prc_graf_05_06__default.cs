/*
 * Builds and reads the query over ACMPROY10 for rows with ProyEstReg 'A' and a request date,
 * sorted by that date. The rows can be bounded by end and start dates and narrowed to one
 * ProyTipoAreaGraf. getDynamicStatement returns the text and three skip flags, setParameters binds
 * the kept values in the order the text lists them, and getResults copies each row into the
 * caller's buffers.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class prc_graf_05_06__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Each date equal to DateTime.MinValue drops its bound and sets its flag. With all three
		/// optional filters dropped, the text keeps only the fixed conditions on ProyEstReg and
		/// ProyFchSol. The last three arguments do not shape the text.
		/// </summary>
		protected Object[] conditional_P00572( IGxContext context ,
		                                       DateTime AV22FechaFin ,
		                                       DateTime AV23FechaInicio ,
		                                       string AV67ProyTipoAreaGraf ,
		                                       DateTime A28ProyFchSol ,
		                                       string A27ProyTipoAreaGraf ,
		                                       string A21ProyEstReg )
		{
			string sWhereString = "";
			string scmdbuf;
			short[] GXv_int1 = new short[3];
			Object[] GXv_Object2 = new Object[2];
			scmdbuf = "SELECT [ProyEstReg], [ProyTipoAreaGraf], [ProyFchSol], [ProyId], [ProyEstado] FROM [ACMPROY10]";
			scmdbuf += " WHERE ([ProyEstReg] = 'A')";
			scmdbuf += " and (Not [ProyFchSol] IS NULL)";
			scmdbuf += " and (Not ([ProyFchSol] = convert( DATETIME, '17530101', 112 )))";
			if ( ! (DateTime.MinValue==AV22FechaFin) )
			{
				sWhereString += " and ([ProyFchSol] <= @AV22FechaFin)";
			}
			else
			{
				GXv_int1[0] = 1;
			}
			if ( ! (DateTime.MinValue==AV23FechaInicio) )
			{
				sWhereString += " and ([ProyFchSol] >= @AV23FechaInicio)";
			}
			else
			{
				GXv_int1[1] = 1;
			}
			// The area condition is added only for a code that is not blank after trimming and is
			// not "OTR". Otherwise flag 2 is set and all areas pass. Example: "FIN" adds the
			// condition and is later bound; "  " trims to empty and skips it.
			if ( ! String.IsNullOrEmpty(StringUtil.Trim( AV67ProyTipoAreaGraf)) && ( StringUtil.StrCmp(AV67ProyTipoAreaGraf, "OTR") != 0 ) )
			{
				sWhereString += " and ([ProyTipoAreaGraf] = @AV67ProyTipoAreaGraf)";
			}
			else
			{
				GXv_int1[2] = 1;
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
						return conditional_P00572(context, (DateTime)dynConstraints[0] , (DateTime)dynConstraints[1] , (string)dynConstraints[2] , (DateTime)dynConstraints[3] , (string)dynConstraints[4] , (string)dynConstraints[5] );
			}
			return base.getDynamicStatement(cursor, context, dynConstraints);
		}

		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00572;
				prmP00572 = new Object[] {
				new Object[] {"@AV22FechaFin",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AV23FechaInicio",SqlDbType.DateTime,8,0} ,
				new Object[] {"@AV67ProyTipoAreaGraf",SqlDbType.VarChar,3,0}
				};
				def = new CursorDef[] {
					new CursorDef("P00572", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00572,100,GxCacheFrequency.OFF ,false,false )
				};
			}
		}

		/// <summary>
		/// Slots mirror the SELECT: ProyEstReg, ProyTipoAreaGraf, ProyFchSol, ProyId and
		/// ProyEstado, each except ProyId followed by its null flag.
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
						// With three flags first, the values sit at 3, 4 and 5. Example: both
						// dates empty and area "COR" gives flags 1,1,0, so only parms[5] is bound,
						// as index 1, which maps to @AV67ProyTipoAreaGraf.
						if ( (short)parms[0] == 0 )
						{
							sIdx = sIdx+1;
							stmt.SetParameter(sIdx, (DateTime)parms[3]);
						}
						if ( (short)parms[1] == 0 )
						{
							sIdx = sIdx+1;
							stmt.SetParameter(sIdx, (DateTime)parms[4]);
						}
						if ( (short)parms[2] == 0 )
						{
							sIdx = sIdx+1;
							stmt.SetParameter(sIdx, (string)parms[5]);
						}
						return;
			}
		}

	}

}
