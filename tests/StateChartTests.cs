/*
 * Checks one label per month from start to end, with open requests carried into later months.
 */
using System.Linq;
using Xunit;

namespace GeneXus.Programs.Tests
{
	/* prc_graf_05_03c, prc_graf_05_05 and prc_graf_05_06: requests per state (ProyEstado), month by month. */
	public class StateChartTests : ChartTest
	{
		[Fact]
		public void prc_graf_05_03c_counts_received_and_finished_per_month( )
		{
			Proyecto("2025-01-10", "B2C", "2");
			Proyecto("2025-01-11", "BAN", "7");
			Proyecto("2025-01-12", "COM", "1");
			Proyecto("2025-02-03", "FIN", "4");
			Proyecto("2025-02-04", "COR", "9");
			new prc_graf_05_03c().execute(5, 3, D("2025-01-01"), D("2025-02-28"), out string json);
			Assert.Equal(new[] { "ENERO  2025", "FEBRERO  2025" }, Etiquetas(json));
			// January's requests in states 2, 7 and 1 give 2 and 1; February's in states 4 and 9
			// give 3 and 0.
			Assert.Equal(new[] { 2, 3 }, Serie(json, 1));
			Assert.Equal(new[] { 1, 0 }, Serie(json, 2));

			// Starting on January 31 keeps January's label but drops the requests of January 10 to
			// 12.
			new prc_graf_05_03c().execute(5, 3, D("2025-01-31"), D("2025-02-28"), out json);
			Assert.Equal(new[] { "ENERO  2025", "FEBRERO  2025" }, Etiquetas(json));
			Assert.Equal(new[] { 0, 2 }, Serie(json, 1));
		}

		[Fact]
		public void prc_graf_05_05_puts_each_state_in_its_series( )
		{
			foreach ( string estado in new[] { "2", "3", "A", "B", "4", "5", "6", "8", "7", "9", "1" } )
			{
				Proyecto("2025-01-15", "B2C", estado);
			}
			new prc_graf_05_05().execute(5, 5, D("2025-01-01"), D("2025-01-31"), out string json);
			Assert.Equal(new[] { "ENERO  2025" }, Etiquetas(json));
			// Eleven requests, one per state, give each of the ten series exactly one.
			Assert.All(Enumerable.Range(1, 10), divisoria => Assert.Equal(new[] { 1 }, Serie(json, divisoria)));
		}

		[Fact]
		public void prc_graf_05_05_carries_open_states_to_later_months( )
		{
			Proyecto("2025-01-05", "B2C", "2");
			Proyecto("2025-01-06", "B2C", "7");
			Proyecto("2025-01-07", "B2C", "9");
			Proyecto("2025-02-08", "B2C", "4");
			new prc_graf_05_05().execute(5, 5, D("2025-01-01"), D("2025-03-31"), out string json);
			// State 2 stays in series 1 and February's state 4 in series 5 through March; states 7
			// and 9, in series 9 and 10, count only in January.
			Assert.Equal(new[] { 1, 1, 1 }, Serie(json, 1));
			Assert.Equal(new[] { 0, 1, 1 }, Serie(json, 5));
			Assert.Equal(new[] { 1, 0, 0 }, Serie(json, 9));
			Assert.Equal(new[] { 1, 0, 0 }, Serie(json, 10));

			// An end on March 10 still gives March its label and its carried count.
			new prc_graf_05_05().execute(5, 5, D("2025-01-31"), D("2025-03-10"), out json);
			Assert.Equal(new[] { "ENERO  2025", "FEBRERO  2025", "MARZO  2025" }, Etiquetas(json));
			Assert.Equal(new[] { 0, 1, 1 }, Serie(json, 5));
		}

		[Fact]
		public void prc_graf_05_06_counts_one_area( )
		{
			Proyecto("2025-01-05", "BAN", "2");
			Proyecto("2025-01-06", "B2C", "2");
			Proyecto("2025-02-07", "BAN", "4");
			new prc_graf_05_06().execute("BAN", 5, 6, D("2025-01-01"), D("2025-02-28"), out string json);
			// The B2C request is left out; BAN's January state 2 request carries into February.
			Assert.Equal(new[] { 1, 1 }, Serie(json, 1));
			Assert.Equal(new[] { 0, 1 }, Serie(json, 5));

			new prc_graf_05_06().execute("BAN", 5, 6, D("2025-01-15"), D("2025-02-10"), out json);
			// Starting on January 15 does not drop the February 7 request.
			Assert.Equal(new[] { 0, 1 }, Serie(json, 5));
		}

		[Fact]
		public void prc_graf_05_06_otr_takes_the_areas_otr_and_ti( )
		{
			Proyecto("2025-01-05", "OTR", "2");
			Proyecto("2025-01-06", "TI", "2");
			Proyecto("2025-01-07", "BAN", "2");
			Proyecto("2025-01-08", "XYZ", "2");
			new prc_graf_05_06().execute("OTR", 5, 6, D("2025-01-01"), D("2025-01-31"), out string json);
			// OTR and TI are counted; BAN and XYZ are not.
			Assert.Equal(new[] { 2 }, Serie(json, 1));
		}
	}
}
