/* Stand-in for the GeneXus runtime (GeneXus.Application), written from this project's callers:
   the context a procedure runs in, with its data stores and local settings. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GeneXus.Data;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		LocalUtil localUtil { get; }
		void AddDataStore( IGxDataStore dataStore );
		IGxDataStore GetDataStore( string name );
		void SetDefaultTheme( string theme );
		void SetSubmitInitialConfig( IGxContext context );
		void CloseConnections( );
	}

	public class GxContext : IGxContext
	{
		private Dictionary<string, IGxDataStore> dataStores = new Dictionary<string, IGxDataStore>();
		public short Gx_err { get; set; }
		public string Theme { get; private set; } = "";
		public LocalUtil localUtil { get; } = new LocalUtil();

		public void AddDataStore( IGxDataStore dataStore )
		{
			dataStores[dataStore.Name] = dataStore;
		}

		public IGxDataStore GetDataStore( string name )
		{
			return dataStores.TryGetValue(name, out IGxDataStore dataStore) ? dataStore : null;
		}

		public void SetDefaultTheme( string theme )
		{
			Theme = theme;
		}

		/* Work submitted to another thread runs on the databases of the context that submits it. */
		public void SetSubmitInitialConfig( IGxContext context )
		{
			foreach ( IGxDataStore dataStore in dataStores.Values )
			{
				IGxDataStore from = context.GetDataStore(dataStore.Name);
				if ( from != null )
				{
					dataStore.ConnectionString = from.ConnectionString;
				}
			}
		}

		public void CloseConnections( )
		{
			foreach ( IGxDataStore dataStore in dataStores.Values )
			{
				dataStore.Close();
			}
		}
	}

	public class LocalUtil
	{
		/* Text to date. The callers pass dateFormat 2: day/month/year, blanks around each part allowed;
		   an unreadable text gives the empty date. */
		public DateTime CToD( string value, int dateFormat )
		{
			string text = string.Join("/", value.Split('/').Select(part => part.Trim()));
			return DateTime.TryParseExact(text, "d/M/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : DateTime.MinValue;
		}
	}
}
