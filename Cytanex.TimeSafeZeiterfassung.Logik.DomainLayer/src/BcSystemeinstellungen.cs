/*
 * Reads and writes the single system settings row and builds the GlobaleDaten context from it.
 * SystemEinstellungLesen is the shared entry point: it takes the first tSystemeinstellungen row
 * and keeps DBVersion in step between the column and SystemEinstellungenCache, and every reader
 * and saver here goes through it. ErzeugeGlobaleDaten joins the application settings, the system
 * settings, a BcUhr clock and the licence key, and also writes process-wide Formatierung values.
 * Further helpers return version strings, local IPv4 addresses and a support link.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using System;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Sockets;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
	/// <summary>
	/// Klasse, um die Systemeinstellungen auf einfache Weise abzuholen.
	/// </summary>
	public class BcSystemeinstellungen : IBcKomponente
	{
		/// <summary>
		/// Aktualisiert/liest die SystemEinstellungen aus der DB und aktualisiert den GlobalenContext
		/// </summary>
		public static void AktualisiereSystemEinstellungen(GlobaleDaten pGlobaleDaten)
		{
			using (var lDB = pGlobaleDaten.NeueTSZDB)
			{
				var lSystemeinstellungen = SystemEinstellungLesen(lDB);
				pGlobaleDaten.SystemEinstellungen = lSystemeinstellungen.SystemEinstellungenCache;
			}
		}

		/// <summary>
		/// Lesen des Systemsatzes
		/// </summary>
		public static TSystemeinstellungen SystemEinstellungLesen(TSZDB pDB)
		{
			// First throws if the table has no row, so every caller needs the settings row to
			// exist.
			var lSystemeinstellung = pDB.tSystemeinstellungen.First();
			// An empty column takes the cache's version, then the cache takes the column's, so a
			// set column wins and both end up equal.
			if (string.IsNullOrEmpty(lSystemeinstellung.DBVersion))
			{
				lSystemeinstellung.DBVersion = lSystemeinstellung.SystemEinstellungenCache.DBVersion;
			}
			lSystemeinstellung.SystemEinstellungenCache.DBVersion = lSystemeinstellung.DBVersion;
			return lSystemeinstellung;
		}

		public static string LiefereAktuelleIPAdressen()
		{
			var lIP = "";
			var lHostEntry = Dns.GetHostEntry(Dns.GetHostName());
			foreach (var lIPAddress in lHostEntry.AddressList)
			{
				// Only IPv4 addresses are kept, and each is followed by ", ", so two addresses
				// give "a, b, " and none gives an empty string.
				if (lIPAddress.AddressFamily == AddressFamily.InterNetwork)
					lIP = lIP + lIPAddress + ", ";
			}

			return lIP;
		}

		/// <summary>
		/// Liefert die Version dieser Anwendung, in welcher der BusinessContext deklariert ist.
		/// </summary>
		public static string ProgrammVersion => Assembly.GetExecutingAssembly().GetName().Version.LiefereVersion();

		/// <summary>
		/// Liefert die aktuell installierte Version (inkl BuildNr. und ob eine Betaversion) dieser Anwendung, in welcher der BusinessContext deklariert ist.
		/// </summary>
		public static string ProgrammVersionMitBeta => Assembly.GetExecutingAssembly().GetName().Version.LiefereVersionMitBeta();

		/// <summary>
		/// Direktes Speichern des Systemsatzes
		/// </summary>
		/// <param name="pGlobaleDaten">der GlobaleContext</param>
		public static void SpeichereSystemeinstellungen(GlobaleDaten pGlobaleDaten)
		{
			using (var lDB = pGlobaleDaten.NeueTSZDBZumÄndern)
			{
				var lSteinstellungenDB = SystemEinstellungLesen(lDB);
				// The in-memory settings of the global context replace the stored cache before the
				// change-enabled context is saved.
				lSteinstellungenDB.SystemEinstellungenCache = pGlobaleDaten.SystemEinstellungen;
				BcTSZDB.Speichere(lDB, pGlobaleDaten, true);
			}
		}

		/// <summary>
		/// Direktes Speichern der DBVersion in den Systemsatz
		/// </summary>
		/// <param name="pGlobaleDaten">der GlobaleContext</param>
		public static void SpeichereDBVersion(GlobaleDaten pGlobaleDaten, string pVersion)
		{
			using (var lDB = pGlobaleDaten.NeueTSZDBZumÄndern)
			{
				var lSteinstellungenDB = SystemEinstellungLesen(lDB);
				lSteinstellungenDB.DBVersion = pVersion;
				BcTSZDB.Speichere(lDB, pGlobaleDaten, true);
			}
		}
		public static GlobaleDaten ErzeugeGlobaleDaten(string pPfad)
		{
			var lAppEinstellungen = ApplikationsEinstellungen.Lesen(pPfad);
			var lConnString = new SQLServerConnString(lAppEinstellungen.TimeSafeConnection);
			// The context only serves to build GlobaleDaten and is disposed once the result is
			// returned.
			using (var lDB = new TSZDB(lAppEinstellungen.TimeSafeConnection, false))
			{
				return ErzeugeGlobaleDaten(lDB, lAppEinstellungen, pPfad);
			}
		}

		public static GlobaleDaten ErzeugeGlobaleDaten(TSZDB pDB, ApplikationsEinstellungen pApplikationseinstellungen, string pAnwendungsverzeichnis)
		{
			var lSystemeinstellungen = SystemEinstellungLesen(pDB).SystemEinstellungenCache;
			var lUhr = new BcUhr(pDB);
			// The licence key is checked against the time of the BcUhr built from the database,
			// not the local machine time.
			var lLizenzInfo = new BcLizenzKey(lSystemeinstellungen.LizenzKey, lUhr.AktuelleZeit);
			var lGlobaleDaten = new GlobaleDaten(pApplikationseinstellungen, lSystemeinstellungen, lLizenzInfo, lUhr, pApplikationseinstellungen.TimeSafeConnection, pAnwendungsverzeichnis);

			// These are static Formatierung fields, so building GlobaleDaten changes formatting
			// for the whole process; the daily target time serves as the length of a full vacation
			// day.
			Formatierung.Mitarbeiter._Name = lSystemeinstellungen.MitarbeiterFormatierung;
			Formatierung.Urlaubsanspruch.RundenAufBruchteilVon = lSystemeinstellungen.UrlaubsAnspruchRundenAufBruchteilVon;
			Formatierung.Urlaubsanspruch.DauerEines100ProzFerientags = lSystemeinstellungen.TaeglicheSollZeit;
			return lGlobaleDaten;
		}

		public static string LiefereSupportURL(GlobaleDaten pGlobaleDaten)
		{
			var strBasisURL = @"https://vendor.example/support/supportanfrage/#form&key={0}&produkt=TimeSafe%20Zeiterfassung&version={1}&firma={2}&name={3}&vorname={4}&email={5}";
			var lSysEinstellung = pGlobaleDaten.SystemEinstellungen;
			// Unlike ErzeugeGlobaleDaten, this reads the licence key against today's local date.
			var lLizenzKey = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, DateTime.Today);
			var angemeldeterBenutzer = pGlobaleDaten.AngemeldeterMitarbeiter;
			if (angemeldeterBenutzer == null)
			{
				// Without a logged-in user, an empty TBenutzer fills the name and e-mail
				// placeholders with its default values.
				angemeldeterBenutzer = new TBenutzer();
			}
			string strURL = string.Format(strBasisURL, lSysEinstellung.LizenzKey, ProgrammVersion, lLizenzKey.KundenName, angemeldeterBenutzer.NachnameDB, angemeldeterBenutzer.VornameDB,angemeldeterBenutzer.EMailAdresse);
			// Only spaces are encoded after formatting; other characters in the values are left as
			// they are.
			return strURL.Replace(" ", "%20");
		}

		#region IKomponenten

		public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
		{
			//Beim Speichern des Systemsatzes muss der Cache von diesem aktualisiert werden, um ihn dann ernuet hier im Business zu haben
			((TSystemeinstellungen)pObjekt).SystemEinstellungenCache = ((TSystemeinstellungen)pObjekt).SystemEinstellungenCache;
		}

		#endregion
	}
}
