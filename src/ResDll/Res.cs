/*
 * Answers four kinds of lookup against a Firebird database of registered subjects, and returns
 * each answer as an XML string of a Result. Each of the four lookup methods runs the same
 * sequence. It checks the installed .NET Framework release, forces MaxPoolSize to 5000, probes the
 * res table, then checks the database version label and the status code from the native
 * ResReg.dll. A failed version or registration check returns fabricated sample data with a warning
 * instead of real data. Otherwise rows are read through FbSqlHelper, mapped by the safeTo*
 * converters into SubjektInfo objects, and may get sites from getProvozovny and devices from
 * getZarizeni; errors inside the lookup come back as Chyba text in the same XML.
 */
using FirebirdSql.Data.FirebirdClient;
using Elvarel.DB.Model.Mercurius.Firebird;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace ResDll
{
	/// <summary>
	/// Static entry points that take a connection string and query parameters and return XML;
	/// errors raised inside each lookup's try block are reported in the XML, while FrameworkExists
	/// and UpravConnString run before it and can throw to the caller.
	/// </summary>
	public class Res
	{
		public static string PosledniChyba;

		/// <summary>
		/// Native status check, given the database path as an ANSI string with the stdcall
		/// convention; registrace treats a return of 0 as registered, and treats any other value or
		/// a failure to load or call the library as not registered.
		/// </summary>
		[DllImport("ResReg.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern int StavResPartner(string Database);



		/// <summary>
		/// Forces the pool size to 5000 whatever the caller set. The key match is exact and
		/// case-sensitive, so a string using another spelling of the key takes the append branch.
		/// Example: "Database=a.fdb;MaxPoolSize=10;User=x" becomes
		/// "Database=a.fdb;MaxPoolSize=5000;User=x", and "Database=a.fdb" becomes
		/// "Database=a.fdb;MaxPoolSize=5000;". A null connection throws here.
		/// </summary>
		public static string UpravConnString(string connection)
		{
			//Nastavuje velikost poolu - počet připojení v poolu.
			if (connection.Contains("MaxPoolSize"))
			{
				// Finds the first occurrence of the key, then the '=' after it, so pozice ends on
				// the '=' character itself.
				int pozice = connection.IndexOf("MaxPoolSize");
				pozice = connection.IndexOf("=", pozice);
				// The old value ends at the next ';'; when the key is the last entry there is
				// none, and the value runs to the end of the string.
				int konec = connection.IndexOf(";", pozice);
				if (konec < 0) konec = connection.Length;
				// Keeps everything up to and including "=", writes 5000, then keeps the rest
				// starting at the ";" that ended the old value (nothing when the value ends the string).
				return connection.Substring(0, pozice + 1) + "5000" + connection.Substring(konec, connection.Length - konec);
			}
			else
				return connection + ";MaxPoolSize=5000;";
		}

		/// <summary>
		/// Slouží ke zjištění verze databáze
		/// </summary>
		/// <param name="connection">
		/// připojovací řetězec
		/// </param>
		public static int verzeDB(string connection)
		{
			
			// Base result when the stored label is missing or matches none of the generated
			// labels; verzeDbOk rejects it because it is below 159.
			int verzeRes = 153;
			string verzeLicence = "";

			// Reads the version label from the parameter table. Only the first row is used, and
			// with no row the label stays empty, so the loop below matches nothing.
			string vDB = string.Format("select par$hodnota from res$param where par$sekce = 'DATABASE' and par$nazev = 'VERSION'");
			FbDataReader frd = FbSqlHelper.ExecuteReader(connection, vDB);
			if (frd.Read())
			{
				verzeLicence = frd.GetString(0);
			}
			frd.Close();

			// Generates 200 labels of the form month/year, with no leading zero on the month, and
			// compares each one exactly with the stored label; extra spaces or a zero-padded month
			// prevent a match.
			for (int verze = 0; verze < 200; verze++)
			{
				// Step verze maps to month (verze + 8) % 12 + 1 and year 2011 + (verze + 8) / 12,
				// so consecutive steps advance one month at a time; verze 0 gives month 9 of the
				// first year, and verze 4 rolls over to month 1 of the next year.
				var mesic = (verze + 8) % 12 + 1;
				var rok = 2011 + (verze + 8)/12;
				if (verzeLicence == $"{mesic}/{rok}")
				{
					// The result grows by one for every 12 steps: verze 72 gives 153 + 72 / 12 =
					// 159, the lowest value verzeDbOk accepts, while verze 71 gives 153 + 5 = 158.
					verzeRes = verzeRes + verze/12;
					break;
				}
			}

			return verzeRes;
		}

		/// <summary>
		/// kontrola registrace produktu
		/// </summary>
		/// <param name="connection">
		/// připojovací řetězec
		/// </param>
		public static bool registrace(string connection)
		{
			try
			{
				// Parses the caller's connection string; reading a key the string does not contain
				// throws, and the catch below turns that into false.
				DbConnectionStringBuilder csb = new System.Data.Common.DbConnectionStringBuilder() { ConnectionString = connection };
				string dbServer = csb["Data Source"] as string;
				string database = csb["Initial Catalog"] as string;
				// A non-empty Data Source is prefixed as server:path, so server "srv" with catalog
				// "C:\db\res.fdb" gives "srv:C:\db\res.fdb"; an empty Data Source passes the
				// catalog path alone.
				if (dbServer != "")
					database = dbServer + ":" + database;
				Boolean reg = StavResPartner(database) == 0;

				return reg;
			}
			catch (Exception ex)
			{
				// Any failure, including a missing key or a library that cannot be loaded, reports
				// the installation as not registered instead of throwing.
				return false;
			}
		}

		/// <summary>
		/// kontrola verze databáze
		/// </summary>
		/// <param name="connection">
		/// připojovací řetězec
		/// </param>
		public static bool verzeDbOk(string connection)
		{
			// Accepts only databases whose label maps to 159 or more in verzeDB, which is step 72
			// or later of its sequence; a missing or unknown label yields 153 and fails.
			return verzeDB(connection) >= 159;
		}

		#region Načtení z databáze

		/// <summary>
		/// Func_1 : Hlavní funkce, která najde subjekt/subjekty podle zadaného názvu (nebo jeho části).
		/// </summary>
		/// <param name="connection">Připojovací řetězec k databázi</param>
		/// <param name="nazev">Název subjektu nebo jeho část</param>
		public static string NajdiSubjekt(string connection, string nazev)
		{
			// Runs before the try block, so a missing or too old .NET Framework reaches the caller
			// as an exception instead of as Chyba in the XML; a null connection string in
			// UpravConnString behaves the same way.
			FrameworkExists();
			connection = UpravConnString(connection);
			// Dotaz.Rekapitulace echoes the call and its arguments, so every returned XML,
			// including the error cases, records what was asked.
			Result res = new Result();
			res.Dotaz = new Dotaz();
			res.Dotaz.Rekapitulace = $"funkce: NajdiSubjekt; nazev: {nazev}";
			try
			{
				// Probes the database first. A wrong path or server fails here, and the catch maps
				// it to the invalid-path message before the version and registration checks run.
				CanConnect(connection);

				// An old database or an unregistered installation returns the sample from
				// VratFiktivniData, with the warning in Chyba. The version check comes first, so
				// an old and unregistered database reports only the version problem.
				if (!verzeDbOk(connection))
				{
					return serializuj(VratFiktivniData($"funkce: NajdiSubjekt; nazev: {nazev}", "Připojená databáze je nekompatibilní. Proveďte prosím aktualizaci na verzi 10/2017 nebo novější. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace."));
				}
				if (!registrace(connection))
				{
					Result regefrr = VratFiktivniData($"funkce: NajdiSubjekt; nazev: {nazev}", "Produkt RES Partner není řádně zaregistrován. Proveďte prosím registraci nástrojem ResServis. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace.");
					return serializuj(regefrr);
				}

				// Parameter checks run after the version and registration checks, so an empty name
				// on an unregistered installation still gets the sample data; these thrown
				// messages end up in Chyba.Popis through the catch.
				if (String.IsNullOrWhiteSpace(nazev)) throw new Exception("Není vyplněný parametr 'nazev'");
				if (nazev.Length > 60) throw new Exception("Parametr 'nazev' je příliš dlouhý, musí mít maximálně 60 znaků");

				// The query compares against UPPER(res.nazev), so uppercasing the argument makes
				// the match case-insensitive; the 60-character limit was checked on the original
				// text.
				nazev = nazev.ToUpper();//Nazev je velkými písmeny.

				// Returns at most 50 rows. The argument is used as the LIKE pattern unchanged, so
				// the caller supplies any % or _ wildcards: "ABC%" finds names starting with ABC,
				// while "ABC" matches only the exact name. Sites and devices are not loaded by
				// this search.
				string sql = "select first 50 res.ico as ICO, res.zuj as ZUJ, nazev as NAZEV, res.ulice as ULICE, res.obec as OBEC, res.psc as PSC, forma as FORMA, okec6a as OKEC6A, datzan as DATZAN, datvzn as DATVZN, speceno as SPECENO from res where UPPER(res.nazev) like @nazev ";

				FbParameter[] parameter = new FbParameter[1];
				// The parameter name matches @nazev in the query, and the user's text travels as a
				// value, not as part of the SQL text.
				parameter[0] = new FbParameter("nazev", nazev);

				FbDataReader frd = FbSqlHelper.ExecuteReader(connection, sql, parameter);

				List<SubjektInfo> subjekty = new List<SubjektInfo>();
				while (frd.Read())
				{
					SubjektInfo sti = new SubjektInfo();
					// safeToString turns a NULL column (DBNull) into an empty string, so NULL text
					// columns serialize as empty values, not as null.
					sti.IC = safeToString(frd["ICO"]);
					sti.ZUJ = safeToString(frd["ZUJ"]);
					sti.Nazev = safeToString(frd["NAZEV"]);
					sti.Ulice = safeToString(frd["ULICE"]);
					sti.Obec = safeToString(frd["OBEC"]);
					sti.PSC = safeToString(frd["PSC"]);
					sti.Forma = safeToString(frd["FORMA"]);
					sti.OKEC6A = safeToString(frd["OKEC6A"]);
					// Date and number columns map NULL to null through the nullable converters; a
					// value that cannot be converted throws into the catch.
					sti.DatumVzniku = safeToDateTime(frd["DATVZN"]);
					sti.DatumZaniku = safeToDateTime(frd["DATZAN"]);
					sti.SPECENO = safeToInt(frd["SPECENO"]);
					subjekty.Add(sti);
				}
				frd.Close();

				// When nothing matches, the answer is an empty array, not an error.
				res.Odpoved = subjekty.ToArray();
			}
			catch (Exception ex)
			{
				// The driver's message text decides the category. An I/O error is reported as an
				// invalid database path and includes the whole pool-adjusted connection string.
				// Any other failure, including the parameter checks, gets the generic prefix plus
				// the exception message.
				if (ex.Message.Contains("I/O error during"))
				{
					res.Chyba = new Chyba();
					res.Chyba.Popis = "Neplatná cesta k databázi: " + connection;
				}
				else
				{
					res.Chyba = new Chyba();
					res.Chyba.Popis = "Při vykonávání příkazu došlo k chybě.\n\r" + ex.Message;
				}
			}

			return serializuj(res);
		}

		/// <summary>
		/// Func_2 : Funkce, která vrací informace o subjektu podle IČO.
		/// </summary>
		/// <param name="connection">Připojovací řetězec k databázi</param>
		/// <param name="ic">IČO subjektu</param>
		public static string SubjektInfo(string connection, string ic)
		{
			// Same sequence as NajdiSubjekt: the framework check and pool-size rewrite run outside
			// the try, then the probe, version, registration and parameter checks run inside it.
			FrameworkExists();
			connection = UpravConnString(connection);
			Result res = new Result();
			res.Dotaz = new Dotaz();
			res.Dotaz.Rekapitulace = $"funkce: SubjektInfo; ic: {ic}";
			try
			{


				CanConnect(connection);

				if (!verzeDbOk(connection))
				{
					return serializuj(VratFiktivniData($"funkce: SubjektInfo; ic: {ic}", "Připojená databáze je nekompatibilní. Proveďte prosím aktualizaci na verzi 10/2017 nebo novější. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace."));
				}
				if (!registrace(connection))
				{
					Result regefrr = VratFiktivniData($"funkce: SubjektInfo; ic: {ic}", "Produkt RES Partner není řádně zaregistrován. Proveďte prosím registraci nástrojem ResServis. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace.");
					return serializuj(regefrr);
				}

				if (String.IsNullOrWhiteSpace(ic)) throw new Exception("Není vyplněný parametr 'ic'");
				// ic may have at most 8 characters; shorter values are padded with leading zeros
				// below before the query runs.
				if (ic.Length > 8) throw new Exception("Parametr 'ic' je příliš dlouhý, musí mít maximálně 8 znaků");

				// Left-joins sites and device-operator links and groups per subject, so each ico
				// gives at most one row with counts of distinct sites and devices; without
				// DISTINCT, joining both tables would multiply each count by the other.
				string sql = "select res.ico as ICO, res.zuj as ZUJ, nazev as NAZEV, res.ulice as ULICE, res.obec as OBEC, res.psc as PSC, forma as FORMA, okec6a as OKEC6A, datzan as DATZAN, datvzn as DATVZN, speceno as SPECENO, count(distinct id_provoz) as POCETPROVOZU, count(distinct zrsp_idzariz) as POCETZARIZENI from res left join rzp_provoz on rzp_provoz.ico = res.ico left join zrzprovozovatel on zrsp_provozovatelic = res.ico where res.ico = @ic group by res.ico, res.zuj, nazev, res.ulice, res.obec, res.psc, forma, okec6a, datzan, datvzn, speceno";

				FbParameter[] parameter = new FbParameter[1];
				// Padding example: "12345" becomes "00012345", the form compared with res.ico; the
				// padded value is also what the helper calls below receive.
				if (ic.Length < 8)
					ic = ic.PadLeft(8,'0');
				parameter[0] = new FbParameter("ic", ic);

				FbDataReader frd = FbSqlHelper.ExecuteReader(connection, sql, parameter);

				List<SubjektInfo> subjekty = new List<SubjektInfo>();
				while (frd.Read())
				{
					SubjektInfo sti = new SubjektInfo();
					sti.IC = safeToString(frd["ICO"]);
					sti.ZUJ = safeToString(frd["ZUJ"]);
					sti.Nazev = safeToString(frd["NAZEV"]);
					sti.Ulice = safeToString(frd["ULICE"]);
					sti.Obec = safeToString(frd["OBEC"]);
					sti.PSC = safeToString(frd["PSC"]);
					sti.Forma = safeToString(frd["FORMA"]);
					sti.OKEC6A = safeToString(frd["OKEC6A"]);
					sti.DatumVzniku = safeToDateTime(frd["DATVZN"]);
					sti.DatumZaniku = safeToDateTime(frd["DATZAN"]);
					sti.SPECENO = safeToInt(frd["SPECENO"]);
					sti.PocetProvozoven = safeToInt(frd["POCETPROVOZU"]);
					sti.PocetZarizeni = safeToInt(frd["POCETZARIZENI"]);
					// Each subject row also loads all of its sites (no icp filter) and all devices
					// it operates (no icz filter), and each of these needs further queries.
					sti.Provozovna = getProvozovny(connection, ic, null);
					sti.Zarizeni = getZarizeni(connection, ic, null);

					subjekty.Add(sti);
				}
				frd.Close();

				res.Odpoved = subjekty.ToArray();
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("I/O error during"))
				{
					res.Chyba = new Chyba();
					res.Chyba.Popis = "Neplatná cesta k databázi: " + connection;
				}
				else
				{
					res.Chyba = new Chyba();
					res.Chyba.Popis = "Při vykonávání příkazu došlo k chybě.\n\r" + ex.Message;
				}
			}

			return serializuj(res);
		}

		/// <summary>
		/// Func_3 : Funkce, která vrací informace o provozovně na základě zadaného IČO a IČP.
		/// </summary>
		/// <param name="connection">Připojovací řetězec k databázi</param>
		/// <param name="ic">IČO subjektu</param>
		/// <param name="icp">IČP provozovny</param>
		public static string ProvozovnaInfo(string connection, string ic, string icp)
		{
			// Uses the same sequence and subject query as SubjektInfo, with an added check of icp.
			FrameworkExists();
			connection = UpravConnString(connection);
			Result res = new Result();
			res.Dotaz = new Dotaz();
			res.Dotaz.Rekapitulace = $"funkce: ProvozovnaInfo; ic: {ic}; icp: {icp}";
			try
			{


				CanConnect(connection);

				if (!verzeDbOk(connection))
				{
					return serializuj(VratFiktivniData($"funkce: ProvozovnaInfo; ic: {ic}; icp: {icp}", "Připojená databáze je nekompatibilní. Proveďte prosím aktualizaci na verzi 10/2017 nebo novější. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace."));
				}
				if (!registrace(connection))
				{
					Result regefrr = VratFiktivniData($"funkce: ProvozovnaInfo; ic: {ic}; icp: {icp}", "Produkt RES Partner není řádně zaregistrován. Proveďte prosím registraci nástrojem ResServis. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace.");
					return serializuj(regefrr);
				}

				if (String.IsNullOrWhiteSpace(ic)) throw new Exception("Není vyplněný parametr 'ic'");
				if (ic.Length > 8) throw new Exception("Parametr 'ic' je příliš dlouhý, musí mít maximálně 8 znaků");

				if (String.IsNullOrWhiteSpace(icp)) throw new Exception("Není vyplněný parametr 'icp'");
				// Unlike ic, icp is not padded and is passed to getProvozovny exactly as given.
				if (icp.Length > 10) throw new Exception("Parametr 'icp' je příliš dlouhý, musí mít maximálně 10 znaků");

				string sql = "select res.ico as ICO, res.zuj as ZUJ, nazev as NAZEV, res.ulice as ULICE, res.obec as OBEC, res.psc as PSC, forma as FORMA, okec6a as OKEC6A, datzan as DATZAN, datvzn as DATVZN, speceno as SPECENO, count(distinct id_provoz) as POCETPROVOZU, count(distinct zrsp_idzariz) as POCETZARIZENI from res left join rzp_provoz on rzp_provoz.ico = res.ico left join zrzprovozovatel on zrsp_provozovatelic = res.ico where res.ico = @ic group by res.ico, res.zuj, nazev, res.ulice, res.obec, res.psc, forma, okec6a, datzan, datvzn, speceno";

				FbParameter[] parameter = new FbParameter[1];
				if (ic.Length < 8)
					ic = ic.PadLeft(8, '0');
				parameter[0] = new FbParameter("ic", ic);

				FbDataReader frd = FbSqlHelper.ExecuteReader(connection, sql, parameter);

				List<SubjektInfo> subjekty = new List<SubjektInfo>();
				while (frd.Read())
				{
					SubjektInfo sti = new SubjektInfo();
					sti.IC = safeToString(frd["ICO"]);
					sti.ZUJ = safeToString(frd["ZUJ"]);
					sti.Nazev = safeToString(frd["NAZEV"]);
					sti.Ulice = safeToString(frd["ULICE"]);
					sti.Obec = safeToString(frd["OBEC"]);
					sti.PSC = safeToString(frd["PSC"]);
					sti.Forma = safeToString(frd["FORMA"]);
					sti.OKEC6A = safeToString(frd["OKEC6A"]);
					sti.DatumVzniku = safeToDateTime(frd["DATVZN"]);
					sti.DatumZaniku = safeToDateTime(frd["DATZAN"]);
					sti.SPECENO = safeToInt(frd["SPECENO"]);
					sti.PocetProvozoven = safeToInt(frd["POCETPROVOZU"]);
					sti.PocetZarizeni = safeToInt(frd["POCETZARIZENI"]);
					// Only the site matching icp is attached, while PocetProvozoven and
					// PocetZarizeni still count all of the subject's sites and devices. If no site
					// matches, the subject is returned with an empty Provozovna array, and
					// Zarizeni is left unset.
					sti.Provozovna = getProvozovny(connection, ic, icp);

					subjekty.Add(sti);
				}
				frd.Close();

				res.Odpoved = subjekty.ToArray();
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("I/O error during"))
				{
					res.Chyba = new Chyba();
					res.Chyba.Popis = "Neplatná cesta k databázi: " + connection;
				}
				else
				{
					res.Chyba = new Chyba();
					res.Chyba.Popis = "Při vykonávání příkazu došlo k chybě.\n\r" + ex.Message;
				}
			}

			return serializuj(res);

		}

		/// <summary>
		/// Func_4 : Funkce, která vrací informace o zařízení na základě zadaného IČO a identifikátoru zařízení.
		/// </summary>
		/// <param name="connection">Připojovací řetězec k databázi</param>
		/// <param name="ic">IČO subjektu</param>
		/// <param name="icz">Identifikátor zařízení</param>
		public static string ZarizeniInfo(string connection, string ic, string icz)
		{
			// Mirrors ProvozovnaInfo, with a device identifier icz of at most 8 characters in
			// place of icp.
			FrameworkExists();
			connection = UpravConnString(connection);
			Result res = new Result();
			res.Dotaz = new Dotaz();
			res.Dotaz.Rekapitulace = $"funkce: ZarizeniInfo; ic: {ic}; icz: {icz}";
			try
			{


				CanConnect(connection);

				if (!verzeDbOk(connection))
				{
					return serializuj(VratFiktivniData($"funkce: ZarizeniInfo; ic: {ic}; icz: {icz}", "Připojená databáze je nekompatibilní. Proveďte prosím aktualizaci na verzi 10/2017 nebo novější. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace."));
				}
				if (!registrace(connection))
				{
					Result regefrr = VratFiktivniData($"funkce: ZarizeniInfo; ic: {ic}; icz: {icz}", "Produkt RES Partner není řádně zaregistrován. Proveďte prosím registraci nástrojem ResServis. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace.");
					return serializuj(regefrr);
				}

				if (String.IsNullOrWhiteSpace(ic)) throw new Exception("Není vyplněný parametr 'ic'");
				if (ic.Length > 8) throw new Exception("Parametr 'ic' je příliš dlouhý, musí mít maximálně 8 znaků");

				if (String.IsNullOrWhiteSpace(icz)) throw new Exception("Není vyplněný parametr 'icz'");
				if (icz.Length > 8) throw new Exception("Parametr 'icz' je příliš dlouhý, musí mít maximálně 8 znaků");

				string sql = "select res.ico as ICO, res.zuj as ZUJ, nazev as NAZEV, res.ulice as ULICE, res.obec as OBEC, res.psc as PSC, forma as FORMA, okec6a as OKEC6A, datzan as DATZAN, datvzn as DATVZN, speceno as SPECENO, count(distinct id_provoz) as POCETPROVOZU, count(distinct zrsp_idzariz) as POCETZARIZENI from res left join rzp_provoz on rzp_provoz.ico = res.ico left join zrzprovozovatel on zrsp_provozovatelic = res.ico where res.ico = @ic group by res.ico, res.zuj, nazev, res.ulice, res.obec, res.psc, forma, okec6a, datzan, datvzn, speceno";

				FbParameter[] parameter = new FbParameter[1];
				if (ic.Length < 8)
					ic = ic.PadLeft(8, '0');
				parameter[0] = new FbParameter("ic", ic);

				FbDataReader frd = FbSqlHelper.ExecuteReader(connection, sql, parameter);

				List<SubjektInfo> subjekty = new List<SubjektInfo>();
				while (frd.Read())
				{
					SubjektInfo sti = new SubjektInfo();
					sti.IC = safeToString(frd["ICO"]);
					sti.ZUJ = safeToString(frd["ZUJ"]);
					sti.Nazev = safeToString(frd["NAZEV"]);
					sti.Ulice = safeToString(frd["ULICE"]);
					sti.Obec = safeToString(frd["OBEC"]);
					sti.PSC = safeToString(frd["PSC"]);
					sti.Forma = safeToString(frd["FORMA"]);
					sti.OKEC6A = safeToString(frd["OKEC6A"]);
					sti.DatumVzniku = safeToDateTime(frd["DATVZN"]);
					sti.DatumZaniku = safeToDateTime(frd["DATZAN"]);
					sti.SPECENO = safeToInt(frd["SPECENO"]);
					sti.PocetProvozoven = safeToInt(frd["POCETPROVOZU"]);
					sti.PocetZarizeni = safeToInt(frd["POCETZARIZENI"]);
					// Only devices with this identifier that the subject operates are attached.
					// The counts still cover all devices and sites, and Provozovna is left unset.
					sti.Zarizeni = getZarizeni(connection, ic, icz);

					subjekty.Add(sti);
				}
				frd.Close();

				res.Odpoved = subjekty.ToArray();
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("I/O error during"))
				{
					res.Chyba = new Chyba();
					res.Chyba.Popis = "Neplatná cesta k databázi: " + connection;
				}
				else
				{
					res.Chyba = new Chyba();
					res.Chyba.Popis = "Při vykonávání příkazu došlo k chybě.\n\r" + ex.Message;
				}
			}

			return serializuj(res);
		}
		#endregion

		#region pomocné funkce
		/// <summary>
		/// Only a null reference yields null; a DBNull value becomes its ToString() result, an
		/// empty string, and any other value uses its own ToString().
		/// </summary>
		private static string safeToString(object str)
		{
			if (str == null)
				return null;
			else
				return str.ToString();
		}

		/// <summary>
		/// NULL becomes null. Anything else goes through Convert.ToDateTime, which throws for
		/// values it cannot convert, and the calling lookup's catch then reports the error.
		/// </summary>
		private static DateTime? safeToDateTime(object str)
		{
			if (str == null || str == DBNull.Value)
				return null;
			else
				return Convert.ToDateTime(str);
		}

		/// <summary>
		/// Convert.ToInt32 rounds fractional numbers and throws OverflowException outside the int
		/// range; NULL becomes null.
		/// </summary>
		private static int? safeToInt(object str)
		{
			if (str == null || str == DBNull.Value)
				return null;
			else
				return Convert.ToInt32(str);
		}

		/// <summary>
		/// Used for IDs and GPS coordinates so that they keep their exact precision.
		/// </summary>
		private static decimal? safeToDecimal(object str)
		{
			if (str == null || str == DBNull.Value)
				return null;
			else
				return Convert.ToDecimal(str);
		}

		/// <summary>
		/// Writes the Result as indented XML without an XML declaration line into a StringWriter
		/// and returns the text; every lookup and VratChybu produce their output here.
		/// </summary>
		private static string serializuj(Result result)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.OmitXmlDeclaration = true;

			var ser = new XmlSerializer(typeof(Result));

			StringWriter sw = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(sw, settings))
			{
				ser.Serialize(writer, result);
				return sw.ToString();
			}
		}

		/// <summary>
		/// Loads a subject's sites, optionally narrowed to one icp, each with its activities. The
		/// joins yield one row per site and activity, ordered by site id and then activity id. The
		/// loop starts a new ProvozovnaInfo whenever ID_PROVOZ changes, so this ordering keeps each
		/// site's rows together.
		/// </summary>
		private static ProvozovnaInfo[] getProvozovny(string connection, string ic, string icp)
		{
			//Najde pro IC všechny provozovny a pro každou najde činnosti.
			string sql = "select * from rzp_provoz "
							 + " left join rzp_cinnost on rzp_cinnost.id_provoz = rzp_provoz.id_provoz "
							 + " left join cinnosti on cinnosti.id_cinnost = rzp_cinnost.id_cinnost "
							 + " where ICO = @ic ";

			// The parameter array is sized to match the SQL: one slot for @ic, or two when the icp
			// filter is appended. Slot 1 is filled here, and slot 0 after padding.
			FbParameter[] parameter;
			if (String.IsNullOrWhiteSpace(icp))
			{
				parameter = new FbParameter[1];
			}
			else
			{
				sql += " and icp = @icp";
				parameter = new FbParameter[2];
				parameter[1] = new FbParameter("icp", icp);
			}
			// The ordering clause is appended after the optional filter so that the WHERE
			// conditions stay before ORDER BY.
			sql += " order by rzp_provoz.id_provoz, rzp_cinnost.id_cinnost";

			// Padding an 8-character ic leaves it unchanged, so values already padded by the
			// callers pass through as they are; a shorter value gets leading zeros.
			if (ic.Length < 8)
				ic = ic.PadLeft(8, '0');
			parameter[0] = new FbParameter("ic", ic);

			FbDataReader frd = FbSqlHelper.ExecuteReader(connection, sql, parameter);

			List<ProvozovnaInfo> provozovny = new List<ProvozovnaInfo>();
			decimal? lastId = null;
			decimal? lastCinnostId = null;
			ProvozovnaInfo pinfo = null;
			// One list is shared across sites. It is cleared when a new site starts, and each site
			// receives a ToArray snapshot, so earlier sites keep their own arrays.
			List<CinnostInfo> cinnostiInfo = new List<CinnostInfo>();

			while (frd.Read())
			{
				decimal? id = safeToDecimal(frd["ID_PROVOZ"]);

				// The first row always differs from the initial null, so it always opens the first
				// site.
				if (id != lastId)
				{
					//nová provozovna
					if (pinfo != null) cinnostiInfo.Clear();
					// Site fields are read by column name from the joined select * row.
					pinfo = new ProvozovnaInfo();
					pinfo.IC = safeToString(frd["ICO"]);
					pinfo.ICP = safeToString(frd["ICP"]);
					pinfo.ZUJ = safeToString(frd["ZUJ"]);
					pinfo.Ulice = safeToString(frd["ULICE"]);
					pinfo.Obec = safeToString(frd["OBEC"]);
					pinfo.PSC = safeToString(frd["PSC"]);

					provozovny.Add(pinfo);
					lastId = id;
				}

				// A row adds an activity when ID_CINNOST is not null. A site whose left join found
				// no activity adds none, so its Cinnost stays unset.
				id = safeToDecimal(frd["ID_CINNOST"]);
				if (id != lastCinnostId)
				{
					CinnostInfo ci = new CinnostInfo();
					ci.Nazev = safeToString(frd["POPIS"]);
					ci.PlatnostOd = safeToDateTime(frd["PLATNOST_OD"]);
					ci.PlatnostDo = safeToDateTime(frd["PLATNOST_DO"]);
					cinnostiInfo.Add(ci);
					// Reassigned after every add so the site's array holds every activity read so
					// far; after its second activity it holds two.
					pinfo.Cinnost = cinnostiInfo.ToArray();
				}
			}
			frd.Close();
			return provozovny.ToArray();
		}

		/// <summary>
		/// Builds the devices for which the subject is a listed operator, optionally narrowed to
		/// one identifier. For each device it runs one query for its operators, two more per
		/// operator for allowed wastes and scope, and one for operating history. The query count
		/// therefore grows with devices times operators, and inner readers run while the outer ones
		/// stay open.
		/// </summary>
		private static ZarizeniInfo[] getZarizeni(string connection, string ic, string icz)
		{
			// Inner join: a device appears once for each operator link that names this ic, so a
			// device linked to the subject twice appears twice in the result.
			string sql = "select * from zariz join zrzprovozovatel on zrz_id = zrsp_idzariz where zrsp_provozovatelic = @ic";

			FbParameter[] parameter;
			if (String.IsNullOrWhiteSpace(icz))
			{
				parameter = new FbParameter[1];
			}
			else
			{
				sql += " and zrz_ident = @icz";
				parameter = new FbParameter[2];
				parameter[1] = new FbParameter("icz", icz);
			}

			if (ic.Length < 8)
				ic = ic.PadLeft(8, '0');
			parameter[0] = new FbParameter("ic", ic);

			FbDataReader frd = FbSqlHelper.ExecuteReader(connection, sql, parameter);

			List<ZarizeniInfo> Zarizeni_list = new List<ZarizeniInfo>();
			while (frd.Read())
			{
				ZarizeniInfo zri = new ZarizeniInfo();
				zri.Ident = safeToString(frd["ZRZ_IDENT"]);
				zri.Ulice = safeToString(frd["ZRZ_ULICE"]);
				zri.Obec = safeToString(frd["ZRZ_OBEC"]);
				zri.PSC = safeToString(frd["ZRZ_PSC"]);
				zri.Mobilni = safeToString(frd["ZRZ_MOBILNI"]);
				zri.ZUJ = safeToString(frd["ZRZ_ZUJ"]);
				zri.MobilniTyp = safeToString(frd["ZRZ_MOBILNITYP"]);
				zri.Souhlas = safeToString(frd["ZRZ_SOUHLAS"]);
				zri.IPPC = safeToString(frd["ZRZ_IPPC"]);
				zri.IPPCCislo = safeToString(frd["ZRZ_IPPCCISLO"]);
				zri.GPSSirka = safeToDecimal(frd["ZRZ_GPSSIRKA"]);
				zri.GPSDelka = safeToDecimal(frd["ZRZ_GPSDELKA"]);

				// Operators are read for the device as a whole, not filtered by ic, so
				// Provozovatel lists every operator of the device; the region name comes from a
				// left join and may be NULL.
				string sql2 = "select * from zrzprovozovatel left join kraj on zrsp_kraj = kra_kod where zrsp_idzariz = @id";

				FbParameter[] parameter2 = new FbParameter[1];
				// The device id is passed as text taken from ZRZ_ID.
				parameter2[0] = new FbParameter("id", safeToString(frd["ZRZ_ID"]));

				FbDataReader frd2 = FbSqlHelper.ExecuteReader(connection, sql2, parameter2);

				List<ProvozovatelInfo> provozovatele_list = new List<ProvozovatelInfo>();
				while (frd2.Read())
				{
					ProvozovatelInfo pri = new ProvozovatelInfo();
					pri.IC = safeToString(frd2["ZRSP_PROVOZOVATELIC"]);
					pri.ZUJ = safeToString(frd2["ZRSP_PROVOZOVATELZUJ"]);
					pri.Nazev = safeToString(frd2["ZRSP_PROVOZOVATELNAZEV"]);
					pri.Ulice = safeToString(frd2["ZRSP_PROVOZOVATELULICE"]);
					pri.Obec = safeToString(frd2["ZRSP_PROVOZOVATELOBEC"]);
					pri.PSC = safeToString(frd2["ZRSP_PROVOZOVATELPSC"]);
					pri.PlatnostOd = safeToDateTime(frd2["ZRSP_PLATNOSTOD"]);
					pri.PlatnostDo = safeToDateTime(frd2["ZRSP_PLATNOSTDO"]);
					pri.KrajKod = safeToString(frd2["KRA_KOD"]);
					pri.KrajNazev = safeToString(frd2["KRA_NAZEV"]);

					// Allowed wastes for one operator link, with catalogue names from a left join.
					string sql3 = "select * from zrzpovolodp left join katalog on ktl_kod = zrpo_odpkod where zrpo_idzrsp = @id";

					FbParameter[] parameter3 = new FbParameter[1];
					parameter3[0] = new FbParameter("id", safeToString(frd2["ZRSP_ID"]));

					FbDataReader frd3 = FbSqlHelper.ExecuteReader(connection, sql3, parameter3);

					List<OdpadInfo> odpady_list = new List<OdpadInfo>();
					while (frd3.Read())
					{
						OdpadInfo oi = new OdpadInfo();
						oi.Kod = safeToString(frd3["ZRPO_ODPKOD"]);
						oi.Nazev = safeToString(frd3["KTL_NAZEV"]);
						oi.Kategorie = safeToString(frd3["ZRPO_ODPKTG"]);
						// When the link has no category of its own, the catalogue category is used
						// instead; without this a NULL link category would serialize as an empty
						// string.
						if (frd3["ZRPO_ODPKTG"] == DBNull.Value)
							oi.Kategorie = safeToString(frd3["KTL_KTG"]);
						oi.PlatnostOd = safeToDateTime(frd3["ZRPO_PLATNOSTOD"]);
						oi.PlatnostDo = safeToDateTime(frd3["ZRPO_PLATNOSTDO"]);
						odpady_list.Add(oi);
					}
					frd3.Close();

					pri.PovoleneOdpady = odpady_list.ToArray();

					// Reuses sql3 and builds a fresh parameter array for the scope query, keyed by
					// the same operator-link id.
					sql3 = "select * from zrzrozsah left join zkatalog on zktl_id = zrro_idzkatalog where ZRRO_IDZRSP = @id";

					parameter3 = new FbParameter[1];
					parameter3[0] = new FbParameter("id", safeToString(frd2["ZRSP_ID"]));

					frd3 = FbSqlHelper.ExecuteReader(connection, sql3, parameter3);

					List<RozsahInfo> rozsahy_list = new List<RozsahInfo>();
					while (frd3.Read())
					{
						RozsahInfo ri = new RozsahInfo();
						ri.Kod = safeToString(frd3["ZKTL_KOD"]);
						ri.Nazev = safeToString(frd3["ZKTL_NAZEV"]);
						ri.Proces = safeToString(frd3["ZKTL_PROCES"]);
						ri.Oblast = safeToString(frd3["ZKTL_OBLAST"]);
						ri.PlatnostOd = safeToDateTime(frd3["ZRRO_PLATNOSTOD"]);
						ri.PlatnostDo = safeToDateTime(frd3["ZRRO_PLATNOSTDO"]);
						rozsahy_list.Add(ri);
					}
					frd3.Close();

					pri.Rozsah = rozsahy_list.ToArray();

					provozovatele_list.Add(pri);
				}
				frd2.Close();
				zri.Provozovatel = provozovatele_list.ToArray();

				// Operating history is read by device id, independent of which operator links
				// matched.
				sql2 = "select * from zrzhistorieprovozu where idzariz = @id";

				parameter2 = new FbParameter[1];
				parameter2[0] = new FbParameter("id", safeToString(frd["ZRZ_ID"]));

				frd2 = FbSqlHelper.ExecuteReader(connection, sql2, parameter2);

				List<HistorieProvozuInfo> historieP_list = new List<HistorieProvozuInfo>();
				while (frd2.Read())
				{
					HistorieProvozuInfo hpi = new HistorieProvozuInfo();
					hpi.Stav = safeToString(frd2["STAV"]);
					hpi.IC = safeToString(frd2["PROVOZOVATELIC"]);
					hpi.Nazev = safeToString(frd2["PROVOZOVATELNAZEV"]);
					hpi.DatumOd = safeToDateTime(frd2["DATUMOD"]);
					hpi.DatumDo = safeToDateTime(frd2["DATUMDO"]);
					historieP_list.Add(hpi);
				}
				frd2.Close();
				zri.HistorieProvozu = historieP_list.ToArray();
				Zarizeni_list.Add(zri);
			}
			frd.Close();
			return Zarizeni_list.ToArray();
		}

		/// <summary>
		/// Builds an error-only Result with the given recap and description and no Odpoved,
		/// serialized the same way as the lookups.
		/// </summary>
		public static string VratChybu(string rekapitulace, string chyba)
		{
			Result res = new Result();
			res.Dotaz = new Dotaz();
			res.Dotaz.Rekapitulace = rekapitulace;
			res.Chyba = new Chyba();
			res.Chyba.Popis = chyba;
			return serializuj(res);
		}

		/// <summary>
		/// Builds one fabricated subject with one site, two activities and two devices; each device
		/// has one operator with allowed wastes and one history entry. Chyba carries popis, so
		/// callers receive the sample data and the warning together; the default popis is the
		/// registration warning. The Result is returned unserialized, and the lookups pass it to
		/// serializuj.
		/// </summary>
		public static Result VratFiktivniData(string rekapitulace, string popis = "Produkt RES Partner není řádně zaregistrován. Proveďte prosím registraci nástrojem ResServis. UPOZORNĚNÍ: Níže uvedená data jsou fiktivní a slouží pouze pro testování aplikace.")
		{
			Result res = new Result();
			res.Dotaz = new Dotaz();
			res.Dotaz.Rekapitulace = rekapitulace;
			res.Chyba = new Chyba();
			res.Chyba.Popis = popis;

			//Vkládání fiktivních dat z FIKTIVNÍ SPOLEČNOST s.r.o.

			res.Odpoved = new SubjektInfo[1];
			res.Odpoved[0] = new SubjektInfo();
			res.Odpoved[0].IC = "12345678";
			res.Odpoved[0].ZUJ = "556904";
			res.Odpoved[0].Nazev = "Fiktivní společnost s.r.o.";
			res.Odpoved[0].Ulice = "nám. Dr. E. Beneše 1";
			res.Odpoved[0].Obec = "Liberec";
			res.Odpoved[0].PSC = "46001";
			res.Odpoved[0].Forma = "112";
			res.Odpoved[0].OKEC6A = "62010";
			res.Odpoved[0].DatumVzniku = new DateTime(2010, 6, 1);
			res.Odpoved[0].DatumZaniku = null;
			res.Odpoved[0].SPECENO = 0;
			res.Odpoved[0].PocetProvozoven = 1;
			res.Odpoved[0].PocetZarizeni = 2;

			// The counts set above, one site and two devices, agree with the arrays built below.
			res.Odpoved[0].Provozovna = new ProvozovnaInfo[1];
			res.Odpoved[0].Provozovna[0] = new ProvozovnaInfo();
			res.Odpoved[0].Provozovna[0].IC = "12345678";
			res.Odpoved[0].Provozovna[0].ICP = "1234567890";
			res.Odpoved[0].Provozovna[0].Ulice = "Mírové náměstí 19";
			res.Odpoved[0].Provozovna[0].Obec = "Jablonec nad Nisou";
			res.Odpoved[0].Provozovna[0].PSC = "46601";
			res.Odpoved[0].Provozovna[0].ZUJ = "563510";

			res.Odpoved[0].Provozovna[0].Cinnost = new CinnostInfo[2];

			res.Odpoved[0].Provozovna[0].Cinnost[0] = new CinnostInfo();
			res.Odpoved[0].Provozovna[0].Cinnost[0].Nazev = "Silniční motorová doprava - nákladní provozovaná vozidly nebo jízdními soupravami o\u00A0největší povolené hmotnosti přesahující 3,5\u00A0tuny, jsou-li určeny k\u00A0přepravě zvířat nebo věcí, - nákladní provozovaná vozidly nebo jízdními soupravami o\u00A0největší povolené h";
			res.Odpoved[0].Provozovna[0].Cinnost[0].PlatnostOd = new DateTime(2010, 8, 1);
			res.Odpoved[0].Provozovna[0].Cinnost[0].PlatnostDo = new DateTime(2016, 6, 30);

			res.Odpoved[0].Provozovna[0].Cinnost[1] = new CinnostInfo();
			res.Odpoved[0].Provozovna[0].Cinnost[1].Nazev = "Nakládání s odpady (vyjma nebezpečných)";
			res.Odpoved[0].Provozovna[0].Cinnost[1].PlatnostOd = new DateTime(2013, 4, 15);
			res.Odpoved[0].Provozovna[0].Cinnost[1].PlatnostDo = null;

			res.Odpoved[0].Zarizeni = new ZarizeniInfo[2];

			res.Odpoved[0].Zarizeni[0] = new ZarizeniInfo();
			res.Odpoved[0].Zarizeni[0].Ident = "CZL12345";
			res.Odpoved[0].Zarizeni[0].Ulice = "";
			res.Odpoved[0].Zarizeni[0].Obec = "";
			res.Odpoved[0].Zarizeni[0].PSC = "";
			res.Odpoved[0].Zarizeni[0].Mobilni = "1";
			res.Odpoved[0].Zarizeni[0].ZUJ = "";
			res.Odpoved[0].Zarizeni[0].MobilniTyp = "0";
			res.Odpoved[0].Zarizeni[0].Souhlas = "0";
			res.Odpoved[0].Zarizeni[0].IPPC = "0";
			res.Odpoved[0].Zarizeni[0].IPPCCislo = "";
			res.Odpoved[0].Zarizeni[0].GPSSirka = null;
			res.Odpoved[0].Zarizeni[0].GPSDelka = null;

			// This first device has no Rozsah array for its operator, so the scope stays unset,
			// unlike the second device.
			res.Odpoved[0].Zarizeni[0].Provozovatel = new ProvozovatelInfo[1];
			res.Odpoved[0].Zarizeni[0].Provozovatel[0] = new ProvozovatelInfo();
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].IC = "12345678";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].ZUJ = "556904";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].Nazev = "Fiktivní společnost s.r.o.";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].Ulice = "nám. Dr. E. Beneše 1";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].Obec = "Liberec";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PSC = "46001";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PlatnostOd = new DateTime(2013, 10, 10);
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PlatnostDo = new DateTime(2017, 9, 30);
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].KrajKod = "CZ051";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].KrajNazev = "Liberecký kraj";

			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady = new OdpadInfo[2];
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[0] = new OdpadInfo();
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[0].Kod = "150101";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[0].Nazev = "Papírové a lepenkové obaly";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[0].Kategorie = "O";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[0].PlatnostOd = new DateTime(2013, 10, 10);
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[0].PlatnostDo = new DateTime(2017, 9, 30);
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[1] = new OdpadInfo();
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[1].Kod = "150102";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[1].Nazev = "Plastové obaly";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[1].Kategorie = "O";
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[1].PlatnostOd = new DateTime(2015, 12, 1);
			res.Odpoved[0].Zarizeni[0].Provozovatel[0].PovoleneOdpady[1].PlatnostDo = new DateTime(2017, 9, 30);

			res.Odpoved[0].Zarizeni[0].HistorieProvozu = new HistorieProvozuInfo[1];
			res.Odpoved[0].Zarizeni[0].HistorieProvozu[0] = new HistorieProvozuInfo();
			res.Odpoved[0].Zarizeni[0].HistorieProvozu[0].IC = "12345678";
			res.Odpoved[0].Zarizeni[0].HistorieProvozu[0].Nazev = "Fiktivní společnost s.r.o.";
			res.Odpoved[0].Zarizeni[0].HistorieProvozu[0].Stav = "0";
			res.Odpoved[0].Zarizeni[0].HistorieProvozu[0].DatumOd = new DateTime(2016, 1, 1);
			res.Odpoved[0].Zarizeni[0].HistorieProvozu[0].DatumDo = null;


			res.Odpoved[0].Zarizeni[1] = new ZarizeniInfo();
			res.Odpoved[0].Zarizeni[1].Ident = "CZL54321";
			res.Odpoved[0].Zarizeni[1].Ulice = "Mírové náměstí 19";
			res.Odpoved[0].Zarizeni[1].Obec = "Jablonec nad Nisou";
			res.Odpoved[0].Zarizeni[1].PSC = "46601";
			res.Odpoved[0].Zarizeni[1].Mobilni = "0";
			res.Odpoved[0].Zarizeni[1].ZUJ = "563510";
			res.Odpoved[0].Zarizeni[1].MobilniTyp = null;
			res.Odpoved[0].Zarizeni[1].Souhlas = "0";
			res.Odpoved[0].Zarizeni[1].IPPC = "0";
			res.Odpoved[0].Zarizeni[1].IPPCCislo = "";
			// Only the second device carries GPS values; the first device leaves them null.
			res.Odpoved[0].Zarizeni[1].GPSSirka = 50.724409M;
			res.Odpoved[0].Zarizeni[1].GPSDelka = 15.17124M;

			res.Odpoved[0].Zarizeni[1].Provozovatel = new ProvozovatelInfo[1];
			res.Odpoved[0].Zarizeni[1].Provozovatel[0] = new ProvozovatelInfo();
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].IC = "12345678";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].ZUJ = "556904";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Nazev = "Fiktivní společnost s.r.o.";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Ulice = "nám. Dr. E. Beneše 1";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Obec = "Liberec";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PSC = "46001";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PlatnostOd = new DateTime(2015, 4, 4);
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PlatnostDo = new DateTime(2020, 3, 31);
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].KrajKod = "CZ051";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].KrajNazev = "Liberecký kraj";

			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady = new OdpadInfo[2];
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[0] = new OdpadInfo();
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[0].Kod = "150101";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[0].Nazev = "Papírové a lepenkové obaly";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[0].Kategorie = "O";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[0].PlatnostOd = new DateTime(2015, 4, 4);
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[0].PlatnostDo = new DateTime(2020, 3, 31);
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[1] = new OdpadInfo();
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[1].Kod = "150102";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[1].Nazev = "Plastové obaly";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[1].Kategorie = "O";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[1].PlatnostOd = new DateTime(2015, 4, 4);
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].PovoleneOdpady[1].PlatnostDo = new DateTime(2020, 3, 31);

			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Rozsah = new RozsahInfo[1];
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Rozsah[0] = new RozsahInfo();
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Rozsah[0].Kod = "11.1.0";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Rozsah[0].Nazev = "Sběr a výkup odpadů kromě autovraků a elektrozařízení dle části 4. dílu 8. zákona";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Rozsah[0].Proces = "Sběr";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Rozsah[0].Oblast = "Sběr a výkup";
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Rozsah[0].PlatnostOd = new DateTime(2015, 10, 10);
			res.Odpoved[0].Zarizeni[1].Provozovatel[0].Rozsah[0].PlatnostDo = new DateTime(2017, 9, 30);

			res.Odpoved[0].Zarizeni[1].HistorieProvozu = new HistorieProvozuInfo[1];
			res.Odpoved[0].Zarizeni[1].HistorieProvozu[0] = new HistorieProvozuInfo();
			res.Odpoved[0].Zarizeni[1].HistorieProvozu[0].IC = "12345678";
			res.Odpoved[0].Zarizeni[1].HistorieProvozu[0].Nazev = "Fiktivní společnost s.r.o.";
			res.Odpoved[0].Zarizeni[1].HistorieProvozu[0].Stav = "0";
			res.Odpoved[0].Zarizeni[1].HistorieProvozu[0].DatumOd = new DateTime(2016, 1, 1);
			res.Odpoved[0].Zarizeni[1].HistorieProvozu[0].DatumDo = null;
			return res;
		}

		/// <summary>
		/// Acts as a reachability probe. It returns nothing and succeeds only if the query on res
		/// runs, so a bad path, bad credentials or a missing res table all throw to the caller's
		/// catch.
		/// </summary>
		public static void CanConnect(string connection)
		{
			string sql = string.Format("select first 1 res.ico from res ");

			FbSqlHelper.ExecuteScalar(connection, sql);
		}

		/// <summary>
		/// Reads the Release value under the .NET Framework 4 setup key in the 32-bit view of the
		/// local-machine registry. It throws when the key or the value is absent, or when the value
		/// is below 393295, and returns normally otherwise.
		/// </summary>
		public static void FrameworkExists()
		{
			using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
			{
				if (ndpKey != null && ndpKey.GetValue("Release") != null)
				{
					// The registry DWORD is returned boxed as an int, so the direct cast works; a
					// value stored with another type would throw InvalidCastException.
					int releaseKey = (int)ndpKey.GetValue("Release");
					if (releaseKey < 393295)
						throw new Exception("Tato aplikace vyžaduje prostředí Microsoft .NET Framework verze 4.6 nebo vyšší. Proveďte prosím aktualizaci .NET Framework.");
				}
				else
				{
					throw new Exception("Tato aplikace vyžaduje prostředí Microsoft .NET Framework verze 4.6 nebo vyšší. Proveďte prosím aktualizaci .NET Framework.");
				}
			}
		}
		#endregion
	}
}
