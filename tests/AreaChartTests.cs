/*
 * Checks prc_graf_05_01 and prc_graf_05_02 against rows inserted with Proyecto, read back through
 * Etiquetas and Serie.
 */
using Xunit;

namespace GeneXus.Programs.Tests
{
	/* prc_graf_05_01 and prc_graf_05_02: requests per area B2C, BAN, COM, FIN, COR and the rest (TI). */
	public class AreaChartTests : ChartTest
	{
		[Fact]
		public void prc_graf_05_01_counts_the_range_per_area( )
		{
			Proyecto("2025-03-01", "B2C", "2");
			Proyecto("2025-03-10", "BAN", "2");
			Proyecto("2025-03-11", "COM", "4");
			Proyecto("2025-03-12", "FIN", "7");
			Proyecto("2025-03-13", "COR", "9");
			Proyecto("2025-03-14", "TI", "1");
			Proyecto("2025-03-31", "OTR", "2");
			new prc_graf_05_01().execute(D("2025-03-01"), D("2025-03-31"), out string json);
			// Inside the range every state counts; the sixth bar takes both TI and OTR, so it
			// reads 2.
			Assert.Equal(new[] { 1, 1, 1, 1, 1, 2 }, Serie(json, 1));
			Assert.Equal(new[] { "B2C", "BANCA", "COMERCIAL", "FINANCIERO", "CORPORATIVO", "TI" }, Etiquetas(json));
		}

		[Fact]
		public void prc_graf_05_01_adds_the_open_backlog_since_december_2018( )
		{
			// Before the range only dates from 2018-12-01 in states 2, 3 or 4 count, so the
			// 2018-11-30, null-date, state 7 and state 9 rows do not count.
			Proyecto("2018-12-01", "B2C", "2");
			Proyecto("2025-02-28", "BAN", "4");
			Proyecto("2024-06-01", "COM", "7");
			Proyecto("2024-06-01", "FIN", "9");
			Proyecto("2018-11-30", "COR", "2");
			Proyecto("2024-01-01", "COR", "2", estReg: "X");
			Proyecto(null, "COR", "2");
			// A row whose estReg is X counts neither before nor inside the range; XYZ lands in the
			// sixth bar.
			Proyecto("2025-03-05", "FIN", "2", estReg: "X");
			Proyecto("2024-01-01", "XYZ", "3");
			Proyecto("2025-04-01", "COM", "2");
			new prc_graf_05_01().execute(D("2025-03-01"), D("2025-03-31"), out string json);
			Assert.Equal(new[] { 1, 1, 0, 0, 0, 1 }, Serie(json, 1));
		}

		[Fact]
		public void prc_graf_05_02_counts_each_month_per_area( )
		{
			Proyecto("2025-03-05", "B2C", "7");
			Proyecto("2025-03-06", "BAN", "7");
			Proyecto("2025-04-10", "COR", "7");
			Proyecto("2025-04-11", "XYZ", "9");
			new prc_graf_05_02().execute(D("2025-03-01"), D("2025-04-30"), out string json);
			string[] etiquetas = Etiquetas(json);
			// Month names in Spanish with two spaces before the year; a third label follows.
			Assert.Equal(new[] { "MARZO  2025", "ABRIL  2025" }, etiquetas[..2]);
			Assert.Equal(3, etiquetas.Length);
			// Series run in area order, B2C as 1 to the rest as 6; states 7 and 9 count only in
			// their own month.
			Assert.Equal(new[] { 1, 0, 0 }, Serie(json, 1));
			Assert.Equal(new[] { 1, 0, 0 }, Serie(json, 2));
			Assert.Equal(new[] { 0, 0, 0 }, Serie(json, 3));
			Assert.Equal(new[] { 0, 1, 0 }, Serie(json, 5));
			Assert.Equal(new[] { 0, 1, 0 }, Serie(json, 6));
		}

		[Fact]
		public void prc_graf_05_02_adds_the_open_requests_of_the_months_before( )
		{
			Proyecto("2025-02-27", "FIN", "2");
			Proyecto("2025-03-15", "BAN", "7");
			Proyecto("2025-03-20", "COM", "9");
			Proyecto("2025-03-31", "B2C", "2");
			Proyecto("2025-04-10", "B2C", "4");
			new prc_graf_05_02().execute(D("2025-03-01"), D("2025-04-30"), out string json);
			// B2C's state 2 request of March 31 carries into April beside the April 10 request,
			// giving 2.
			Assert.Equal(new[] { 1, 2, 2 }, Serie(json, 1));
			Assert.Equal(new[] { 1, 0, 0 }, Serie(json, 2));
			Assert.Equal(new[] { 1, 0, 0 }, Serie(json, 3));
			// FIN's February 27 request precedes the range start, so it counts nowhere.
			Assert.Equal(new[] { 0, 0, 0 }, Serie(json, 4));
		}
	}
}
