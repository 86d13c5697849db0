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
        /// Für den Start auf einem Entwicklungsrechner (Programmargument --DatenbankErzeugen): gibt es die
        /// Datenbank der Applikationseinstellungen noch nicht, wird sie so angelegt, wie es das Admintool
        /// tut (BcDBUpdates.ErzeugeNeueDB: Schema und Minimaldaten). Eine vorhandene Datenbank bleibt
        /// unberührt.
        /// </summary>
        public static void ErzeugeDatenbankFallsFehlend()
        {
            EntityFramework.PostgreSql.PostgreSqlKonfiguration.Registriere();
            try
            {
                using (TSZDB lDB = NeueDB())
                {
                    lDB.Database.Connection.Open();
                    return;
                }
            }
            catch (Exception)
            {
                // Nicht erreichbar: als fehlend behandelt; ist der Server selbst nicht erreichbar,
                // meldet ErzeugeNeueDB das.
            }

            BcDBUpdates.ErzeugeNeueDB(new SQLServerConnString(Verbindung));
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
