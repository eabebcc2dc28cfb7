using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Xunit;

// GX_CONNECTION_DEFAULT is process-wide: the tests that set it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeneXus.Programs.Tests
{
	/* Each test gets its own SQLite database made from src/schema.sql, which the procedures reach
	   through GX_CONNECTION_DEFAULT as the example does. */
	public abstract class ChartTest : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance per test, so each test gets its own database file.
		/// </summary>
		private readonly string database = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
		private readonly SqliteConnection connection;
		private int lastId;

		protected ChartTest( )
		{
			// This must be set before any procedure runs, or the procedures would not open this
			// test's database.
			Environment.SetEnvironmentVariable("GX_CONNECTION_DEFAULT", "Data Source=" + database);
			connection = new SqliteConnection("Data Source=" + database);
			connection.Open();
			// schema.sql is read from the output directory, so it must be copied there.
			Run(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
		}

		protected static DateTime D( string date )
		{
			// An empty date becomes DateTime.MinValue, which the procedures read as no bound.
			return date == "" ? DateTime.MinValue : DateTime.Parse(date);
		}

		protected void Run( string sql )
		{
			using SqliteCommand command = connection.CreateCommand();
			command.CommandText = sql;
			command.ExecuteNonQuery();
		}

		/* A project; fecha null leaves ProyFchSol null, cliente null leaves ProyClieId null. */
		protected void Proyecto( string fecha, string area, string estado, string estReg = "A", string cliente = null )
		{
			lastId++;
			// The insert has no column list, so the value order must match ACMPROY10 in
			// schema.sql. cliente goes in unquoted, as a number.
			Run($"INSERT INTO ACMPROY10 VALUES ('P{lastId}', 'Proyecto {lastId}', '{estReg}', {(fecha == null ? "NULL" : "'" + fecha + "'")}, '{area}', '{estado}', {cliente ?? "NULL"})");
		}

		protected static string[] Etiquetas( string json )
		{
			return JsonDocument.Parse(json).RootElement.GetProperty("Etiqueta").EnumerateArray()
				.Select(etiqueta => etiqueta.GetProperty("NombreEtiqueta").GetString()).ToArray();
		}

		/* The values of the series (ValorDivisoria) numbered divisoria, label by label. */
		protected static int[] Serie( string json, int divisoria )
		{
			// Single throws unless exactly one series has this CodigoDivisoria.
			JsonElement serie = JsonDocument.Parse(json).RootElement.GetProperty("ValorDivisoria").EnumerateArray()
				.Single(valor => valor.GetProperty("CodigoDivisoria").GetInt32() == divisoria);
			// Valor is a JSON string, not a number.
			return serie.GetProperty("Etiqueta").EnumerateArray().Select(valor => int.Parse(valor.GetProperty("Valor").GetString())).ToArray();
		}

		public void Dispose( )
		{
			connection.Dispose();
			// Pooled connections, including those the procedures open, would keep the file open
			// and make File.Delete fail.
			SqliteConnection.ClearAllPools();
			File.Delete(database);
		}
	}
}
