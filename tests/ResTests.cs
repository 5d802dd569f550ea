/*
 * Runs xUnit tests of the Res functions against a live Firebird database whose connection string
 * comes from the RES_CONNECTION variable. Several tests parse the returned XML through
 * FiktivniData. The version test rewrites the stored VERSION row through NastavVerzi and restores
 * it afterwards, so tests must not run in parallel.
 */
using System;
using System.Xml.Linq;
using FirebirdSql.Data.FirebirdClient;
using ResDll;
using Xunit;

// VERSION je v databázi jen jednou: testy, které ji mění, se nesmí překrývat s těmi, které ji čtou.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class ResTests
	{
		static readonly string connection = Environment.GetEnvironmentVariable("RES_CONNECTION");
		const string registrace = "Produkt RES Partner není řádně zaregistrován. Proveďte prosím registraci nástrojem ResServis. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace.";
		const string nekompatibilni = "Připojená databáze je nekompatibilní. Proveďte prosím aktualizaci na verzi 10/2017 nebo novější. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace.";

		/// <summary>
		/// Parses the response and requires three things: the echoed request summary, the given
		/// error description (the registration notice unless overridden) and a placeholder subject
		/// with IC 12345678.
		/// </summary>
		static void FiktivniData(string xml, string rekapitulace, string popis = registrace)
		{
			XElement result = XElement.Parse(xml);
			Assert.Equal(rekapitulace, (string)result.Element("Dotaz").Element("Rekapitulace"));
			Assert.Equal(popis, (string)result.Element("Chyba").Element("Popis"));
			Assert.Equal("12345678", (string)result.Element("Odpoved").Element("Subjekt").Element("IC"));
		}

		/// <summary>
		/// Writes the version text straight into res$param, changing state that every test reading
		/// it shares.
		/// </summary>
		static void NastavVerzi(string verze)
		{
			using (FbConnection conn = new FbConnection(connection))
			{
				conn.Open();
				using (FbCommand cmd = new FbCommand("update res$param set par$hodnota = @verze where par$sekce = 'DATABASE' and par$nazev = 'VERSION'", conn))
				{
					cmd.Parameters.Add(new FbParameter("verze", verze));
					cmd.ExecuteNonQuery();
				}
			}
		}

		[Fact]
		public void NajdiSubjekt()
		{
			FiktivniData(Res.NajdiSubjekt(connection, "FIKT%"), "funkce: NajdiSubjekt; nazev: FIKT%");
		}

		[Fact]
		public void SubjektInfo()
		{
			FiktivniData(Res.SubjektInfo(connection, "1234"), "funkce: SubjektInfo; ic: 1234");
		}

		[Fact]
		public void ProvozovnaInfo()
		{
			FiktivniData(Res.ProvozovnaInfo(connection, "1234", "1234567890"), "funkce: ProvozovnaInfo; ic: 1234; icp: 1234567890");
		}

		[Fact]
		public void ZarizeniInfo()
		{
			FiktivniData(Res.ZarizeniInfo(connection, "1234", "CZL54321"), "funkce: ZarizeniInfo; ic: 1234; icz: CZL54321");
		}

		[Fact]
		public void VratChybu()
		{
			XElement result = XElement.Parse(Res.VratChybu("funkce: X", "Chyba X"));
			Assert.Equal("funkce: X", (string)result.Element("Dotaz").Element("Rekapitulace"));
			Assert.Equal("Chyba X", (string)result.Element("Chyba").Element("Popis"));
			Assert.Empty(result.Descendants("Subjekt"));
		}

		[Fact]
		public void VerzeDatabaze()
		{
			try
			{
				// With "9/2017" stored, verzeDbOk accepts the database. The expected verzeDB
				// result changes for "09/2017" below, so the exact stored text matters.
				NastavVerzi("9/2017");
				Assert.True(Res.verzeDbOk(connection));
				// Pool o jednom spojení: druhé volání projde, jen když první vrátilo spojení.
				Res.verzeDB(connection + ";MaxPoolSize=1");
				Assert.Equal(159, Res.verzeDB(connection + ";MaxPoolSize=1"));
				NastavVerzi("8/2017");
				// At "8/2017" the placeholder data still come back, but the description switches
				// to the incompatible-database notice.
				FiktivniData(Res.NajdiSubjekt(connection, "FIKT%"), "funkce: NajdiSubjekt; nazev: FIKT%", nekompatibilni);
				NastavVerzi("09/2017");
				Assert.Equal(153, Res.verzeDB(connection));
			}
			finally
			{
				// Restores the accepted version even after a failed assertion.
				NastavVerzi("9/2017");
			}
		}

		[Fact]
		public void NeplatnaCestaKDatabazi()
		{
			FbConnectionStringBuilder csb = new FbConnectionStringBuilder(connection);
			csb.Database = "/var/lib/firebird/3.0/data/neexistuje.fdb";
			XElement result = XElement.Parse(Res.SubjektInfo(csb.ConnectionString, "1234"));
			// The error echoes the connection string with the pool size appended, as in the second
			// case of UpravConnString.
			Assert.Equal("Neplatná cesta k databázi: " + csb.ConnectionString + ";MaxPoolSize=5000;", (string)result.Element("Chyba").Element("Popis"));
		}

		[Fact]
		public void UpravConnString()
		{
			// An existing MaxPoolSize is replaced in place, and a missing one is appended with a
			// trailing semicolon. One at the end is replaced without adding a semicolon.
			Assert.Equal("a=1;MaxPoolSize=5000;User=x", Res.UpravConnString("a=1;MaxPoolSize=100;User=x"));
			Assert.Equal("a=1;MaxPoolSize=5000;", Res.UpravConnString("a=1"));
			Assert.Equal("a=1;MaxPoolSize=5000", Res.UpravConnString("a=1;MaxPoolSize=100"));
		}
	}
}
