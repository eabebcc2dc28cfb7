/*
 * Checks a range with an empty start and a range whose start follows its end.
 */
using Xunit;

namespace GeneXus.Programs.Tests
{
	public class DateBoundTests : ChartTest
	{
		[Fact]
		public void an_empty_fecha_inicio_leaves_the_bound_out_and_a_reversed_range_has_no_months( )
		{
			Proyecto("2015-01-01", "B2C", "7");
			Proyecto("2025-03-05", "BAN", "2");
			new prc_graf_05_01().execute(D(""), D("2025-03-31"), out string json);
			// With no start, the 2015 B2C request, older than December 2018, is counted.
			Assert.Equal(new[] { 1, 2, 0, 0, 0, 0 }, Serie(json, 1));

			new prc_graf_05_05().execute(5, 5, D("2025-03-31"), D("2025-03-01"), out json);
			Assert.Empty(Etiquetas(json));
			Assert.Empty(Serie(json, 1));
		}
	}
}
