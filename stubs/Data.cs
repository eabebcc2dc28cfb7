/* Stand-in for the GeneXus runtime (GeneXus.Data, GeneXus.Data.NTier), written from this project's callers.
   SQL Server can't be had here: the generated statements run on SQLite (Microsoft.Data.Sqlite). */
using System;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data
{
	public interface IGxDataStore
	{
		string Name { get; }
		string ConnectionString { get; set; }
		SqliteConnection Connection { get; }
		void Close( );
	}

	/* A data store NAME takes its connection string from the environment variable GX_CONNECTION_<NAME>,
	   for example GX_CONNECTION_DEFAULT="Data Source=af.db"; it is opened on first use. */
	public class GxDataStore : IGxDataStore
	{
		private SqliteConnection connection;

		public GxDataStore( string name )
		{
			Name = name;
			ConnectionString = Environment.GetEnvironmentVariable("GX_CONNECTION_" + name.ToUpperInvariant());
		}

		public string Name { get; }
		public string ConnectionString { get; set; }

		public SqliteConnection Connection
		{
			get
			{
				if ( connection == null )
				{
					connection = new SqliteConnection(ConnectionString);
					connection.Open();
				}
				return connection;
			}
		}

		public void Close( )
		{
			connection?.Dispose();
			connection = null;
		}
	}
}

namespace GeneXus.Data.NTier
{
	[Flags]
	public enum GxErrorMask
	{
		GX_NOMASK = 0,
		GX_MASKLOOPLOCK = 1
	}

	public enum GxCacheFrequency
	{
		OFF
	}

	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
			context.AddDataStore(new GxDataStore("Default"));
			context.AddDataStore(new GxDataStore("AFPrivado"));
		}
	}

	public interface IFieldGetter
	{
		string getVarchar( int column );
		bool wasNull( int column );
		DateTime getGXDate( int column );
		long getLong( int column );
	}

	public interface IFieldSetter
	{
		void SetParameter( int index, DateTime value );
		void SetParameter( int index, string value );
	}

	/* A statement and the parameters it may hold: each an Object[] {name, type, length, decimals}. */
	public class CursorDef
	{
		public CursorDef( string name, string stmt, bool option1, GxErrorMask errorMask, bool option2, IDataStoreHelper helper,
			Object[] parameters, int blockSize, GxCacheFrequency cacheFrequency, bool option3, bool option4 )
		{
			Parameters = parameters;
		}

		public Object[] Parameters { get; }
	}

	public interface ICursor
	{
		CursorDef Definition { get; }
	}

	public abstract class Cursor : ICursor
	{
		protected Cursor( CursorDef definition )
		{
			Definition = definition;
		}

		public CursorDef Definition { get; }
	}

	/* A cursor read row by row in a For Each loop. */
	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef definition ) : base(definition)
		{
		}
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );
		void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
		void getResults( int cursor, IFieldGetter rslt, Object[] buf );
	}

	public abstract class DataStoreHelperBase
	{
		/* A cursor that a helper does not build at run time has no dynamic statement. */
		public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints )
		{
			return null;
		}
	}

	public interface IDataStoreProvider
	{
		void dynParam( int cursor, Object[] dynConstraints );
		void execute( int cursor, Object[] parms );
		short getStatus( int cursor );
		void readNext( int cursor );
		void close( int cursor );
	}

	/* Runs a helper's cursors on the data store Default. getStatus is 101 once no row is left; each row read
	   is handed to the helper's getResults, which fills the procedure's buffers. */
	public class DataStoreProvider : IDataStoreProvider
	{
		private const short EndOfCursor = 101;
		private IGxContext context;
		private IDataStoreHelper helper;
		private Object[][] buffers;
		private ICursor[] cursors;
		private string[] statements;
		private short[][] flags;
		private GxDataReader[] readers;
		private short[] status;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
			statements = new string[cursors.Length];
			flags = new short[cursors.Length][];
			readers = new GxDataReader[cursors.Length];
			status = new short[cursors.Length];
		}

		/* dynConstraints: {the values that shape the statement, their types}. The helper answers
		   {statement, flags}: a flag of 1 for each parameter that the statement leaves out. */
		public void dynParam( int cursor, Object[] dynConstraints )
		{
			Object[] dynamicStatement = helper.getDynamicStatement(cursor, context, (Object[])dynConstraints[0]);
			statements[cursor] = (string)dynamicStatement[0];
			flags[cursor] = (short[])dynamicStatement[1];
		}

		/* The helper's setParameters gets the flags, one element each, followed by the values given here. */
		public void execute( int cursor, Object[] parms )
		{
			GxCommand command = new GxCommand(context.GetDataStore("Default").Connection, statements[cursor],
				cursors[cursor].Definition, flags[cursor]);
			helper.setParameters(cursor, command, flags[cursor].Cast<Object>().Concat(parms).ToArray());
			readers[cursor] = command.ExecuteReader();
			readNext(cursor);
		}

		public short getStatus( int cursor )
		{
			return status[cursor];
		}

		public void readNext( int cursor )
		{
			if ( readers[cursor].Read() )
			{
				status[cursor] = 0;
				helper.getResults(cursor, readers[cursor], buffers[cursor]);
			}
			else
			{
				status[cursor] = EndOfCursor;
			}
		}

		public void close( int cursor )
		{
			readers[cursor]?.Dispose();
			readers[cursor] = null;
		}
	}
}
