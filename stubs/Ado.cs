/* Stand-in for the GeneXus runtime (GeneXus.Data.NTier.ADO), written from this project's callers:
   the command and the reader over SQLite. Dates are stored and bound as text yyyy-MM-dd. */
using System;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data.NTier.ADO
{
	public class GxCommand : IFieldSetter
	{
		private SqliteCommand command;
		private CursorDef definition;
		private short[] flags;

		public GxCommand( SqliteConnection connection, string stmt, CursorDef definition, short[] flags )
		{
			command = connection.CreateCommand();
			command.CommandText = ToSqlite(stmt);
			this.definition = definition;
			this.flags = flags;
		}

		/* What SQLite lacks of the SQL Server dialect the generator writes; the rest it reads as it is. */
		private static string ToSqlite( string stmt )
		{
			return stmt.Replace("convert( DATETIME, '17530101', 112 )", "'1753-01-01'").Replace("convert(int, 0)", "0");
		}

		public void SetParameter( int index, DateTime value )
		{
			SetParameter(index, value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
		}

		/* index k is the k-th parameter of the cursor's definition that the statement keeps (flag 0). */
		public void SetParameter( int index, string value )
		{
			int kept = 0;
			for ( int i = 0; i < definition.Parameters.Length; i++ )
			{
				if ( flags[i] == 0 && ++kept == index )
				{
					command.Parameters.AddWithValue((string)((Object[])definition.Parameters[i])[0], value);
					return;
				}
			}
		}

		public GxDataReader ExecuteReader( )
		{
			return new GxDataReader(command, command.ExecuteReader());
		}
	}

	/* Columns are 1-based; a null reads as the empty value. */
	public class GxDataReader : IFieldGetter, IDisposable
	{
		private SqliteCommand command;
		private SqliteDataReader reader;

		public GxDataReader( SqliteCommand command, SqliteDataReader reader )
		{
			this.command = command;
			this.reader = reader;
		}

		public bool Read( )
		{
			return reader.Read();
		}

		public bool wasNull( int column )
		{
			return reader.IsDBNull(column - 1);
		}

		public string getVarchar( int column )
		{
			return wasNull(column) ? "" : reader.GetString(column - 1);
		}

		public DateTime getGXDate( int column )
		{
			return wasNull(column) ? DateTime.MinValue : DateTime.Parse(reader.GetString(column - 1), CultureInfo.InvariantCulture).Date;
		}

		public long getLong( int column )
		{
			return wasNull(column) ? 0 : reader.GetInt64(column - 1);
		}

		public void Dispose( )
		{
			reader.Dispose();
			command.Dispose();
		}
	}
}
