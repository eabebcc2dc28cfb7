/*
 * Checks prc_graf_05_04, which bars the requests in the range per client named in ACMCLI10,
 * largest first.
 */
using System.Linq;
using Xunit;

namespace GeneXus.Programs.Tests
{
	/* prc_graf_05_04: requests per client. */
	public class ClientChartTests : ChartTest
	{
		[Fact]
		public void prc_graf_05_04_counts_requests_per_client( )
		{
			Run("INSERT INTO ACMCLI10 VALUES (1, 'Financiera Ñandú'), (2, 'Comercial Sur')");
			Proyecto("2025-01-05", "B2C", "2", cliente: "2");
			Proyecto("2025-01-06", "B2C", "7", cliente: "1");
			Proyecto("2025-02-07", "BAN", "4", cliente: "1");
			Proyecto("2025-04-01", "BAN", "4", cliente: "2");
			// Client 1 has two requests from January to March and client 2 has one, because April
			// 1 is outside the range, so client 1 comes first.
			new prc_graf_05_04().execute(D("2025-01-01"), D("2025-03-31"), out string json);
			Assert.Equal(new[] { "Financiera Ñandú", "Comercial Sur" }, Etiquetas(json));
			Assert.Equal(new[] { 2, 1 }, Serie(json, 1));
		}

		[Fact]
		public void prc_graf_05_04_keeps_the_ten_largest_clients_with_a_client_set( )
		{
			for ( int cliente = 1; cliente <= 12; cliente++ )
			{
				Run($"INSERT INTO ACMCLI10 VALUES ({cliente}, 'Cliente {cliente}')");
				for ( int i = 0; i < cliente; i++ )
				{
					Proyecto("2025-01-10", "B2C", "2", cliente: cliente.ToString());
				}
			}
			for ( int i = 0; i < 13; i++ )
			{
				// Seven requests have client 0 and six have none; neither group shows up, though
				// seven would outrank clients 1 to 7.
				Proyecto("2025-01-10", "B2C", "2", cliente: i % 2 == 0 ? "0" : null);
			}
			new prc_graf_05_04().execute(D("2025-01-01"), D("2025-01-31"), out string json);
			// Range(3, 10).Reverse() is clients 12 down to 3, each with as many requests as its
			// number.
			Assert.Equal(Enumerable.Range(3, 10).Reverse().Select(c => "Cliente " + c), Etiquetas(json));
			Assert.Equal(Enumerable.Range(3, 10).Reverse(), Serie(json, 1));
		}
	}
}
