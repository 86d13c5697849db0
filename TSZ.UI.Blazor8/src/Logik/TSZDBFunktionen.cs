using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Erzeugt die Datenbankkontexte der Webanwendung aus der Verbindung der Applikationseinstellungen.
    /// </summary>
    public static class TSZDBFunktionen
    {
        private static string Verbindung => Program.ApplikationsEinstellungen.TimeSafeConnection;

        /// <summary>
        /// Neuer Kontext nur für lesenden Zugriff.
        /// </summary>
        public static TSZDB NeueDB()
        {
            return new TSZDB(Verbindung, true);
        }

        /// <summary>
        /// Neuer Kontext mit vollem Zugriff.
        /// </summary>
        public static TSZDB NeueDBZumÄndern()
        {
            return new TSZDB(Verbindung, false);
        }

        /// <summary>
        /// Speichert die Änderungen des Kontexts und markiert sie als Änderung des angemeldeten Benutzers.
        /// </summary>
        public static void SpeichereTSZDB(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            BcTSZDB.Speichere(pDB, pGlobaleDaten, true);
        }

        /// <summary>
        /// Prüft beim Start, dass die Datenbank erreichbar ist und zum Modell passt: liest je eine Zeile
        /// der Systemeinstellungen und der Mitarbeiter. Ein Fehler bricht den Start ab.
        /// </summary>
        public static void TesteDBStruktur()
        {
            using (TSZDB lDB = NeueDB())
            {
                lDB.tSystemeinstellungen.Take(1).ToList();
                lDB.tBenutzer.Take(1).ToList();
            }
        }
    }
}
