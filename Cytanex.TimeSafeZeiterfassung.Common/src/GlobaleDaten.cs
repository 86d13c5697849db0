using System.IO.Ports;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    public class GlobaleDaten
    {
        private string mSQLConnectionString;

        /// <summary>
        /// The connection string is stored privately and only used to create new database contexts.
        /// </summary>
        public GlobaleDaten(ApplikationsEinstellungen pApplikationsEinstellungen, SystemEinstellungen pSystemEinstellungen,
        ILizenzInformation pLizenz, IUhr pUhr,
        string pSQLConnectionString, string pAnwendungsverzeichnis)
        {
            SystemEinstellungen = pSystemEinstellungen;
            Einstellungen = pApplikationsEinstellungen;
            Lizenz = pLizenz;
            Uhr = pUhr;
            mSQLConnectionString = pSQLConnectionString;
            Anwendungsverzeichnis = pAnwendungsverzeichnis;
        }

        /// <summary>
        /// Liefert die Applikationseinstellungen, wie TWN3-Port usw.
        /// </summary>
        public ApplikationsEinstellungen Einstellungen { get; }

        public SystemEinstellungen SystemEinstellungen { get; set; }

        public ILizenzInformation Lizenz { get; }

        public IUhr Uhr { get; set; }

        public TBenutzer AngemeldeterMitarbeiter { get; set; }

        /// <summary>
        /// Neuer Context des TimeSafe-Datenbankobjekts nur für lesenden Zugriff
        /// </summary>
        public TSZDB NeueTSZDB { get { return new TSZDB(mSQLConnectionString, true); } }

        /// <summary>
        /// Neuer Context des TimeSafe-Datenbankobjekts mit vollem Zugriff
        /// </summary>
        public TSZDB NeueTSZDBZumÄndern { get { return new TSZDB(mSQLConnectionString, false); } }

        /// <summary>
        /// Liefert das Verzeichnis in dem sin diesem Moment die Bibliothek liegt, hilfreich für die Plugins.
        /// </summary>
        public string Anwendungsverzeichnis { get; }
    }
}
