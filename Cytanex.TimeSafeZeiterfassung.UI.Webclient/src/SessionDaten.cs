/*
 * Per-session settings for the web client: SessionDaten.Neu stores one instance in ASP.NET session
 * state under a fixed key and returns that same instance on later calls. A new instance reads the
 * date filter mode and language from a cookie, derives the initial date filter range from the
 * current clock time, and takes a client name from the query string. Global data is built lazily
 * on first access, and the logged-in user, license, settings and clock are all read through it.
 * SessionLöschen replaces the instance while keeping language and client name, and SpeichereCookie
 * writes mode and language back for later sessions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public class SessionDaten
    {

        #region Private Fields

        /// <summary>
        /// The instance lives in session state under this key; Neu and SessionLöschen both rely on
        /// it.
        /// </summary>
        private const string mSessionKey = "____SessionDaten_____";
        private const string mCookieName = "TSZEinstellungen";
        private const string mDatumsfilterModus = "DFM";
        private GlobaleDaten mGlobaleDaten;
        private string mSprache;
        private System.Exception mAktuellerFehler;
        private System.Web.SessionState.HttpSessionState mSessionState;
        private string mClientName;
        private bool mLizenzGeprüft;
        private bool mSessionIstGültig = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The first call in a session runs the constructor, which reads the cookie and sets the
        /// date range and client name. Every later call returns the stored object, so changes made
        /// through it last for the session.
        /// </summary>
        public static SessionDaten Neu(Page pASPXSeite)
        {
            object SessionObjekt = pASPXSeite.Session[mSessionKey];

            if (SessionObjekt is null)
            {
                SessionObjekt = new SessionDaten(pASPXSeite);
                pASPXSeite.Session.Add(mSessionKey, SessionObjekt);
            }

            return (SessionDaten)SessionObjekt;
        }

        #endregion

        #region Public Properties

        public GlobaleDaten GlobaleDaten
        {
            get
            {
                if (mGlobaleDaten is null)
                {
                    // Built on first access only; the constructor uses GlobaleDaten.Uhr, so this
                    // runs while the instance is being constructed.
                    mGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                }

                return mGlobaleDaten;
            }
        }

        public ILizenzInformation Lizenz
        {
            get { return GlobaleDaten.Lizenz; }
        }

        public SystemEinstellungen SystemEinstellungen
        {
            get { return GlobaleDaten.SystemEinstellungen; }
        }

        public string Sprache
        {
            get { return mSprache; }
            set { mSprache = value; }
        }

        public TBenutzer AngemeldeterBenutzer
        {
            get { return GlobaleDaten.AngemeldeterMitarbeiter; }
            // The user is kept inside GlobaleDaten, not in a field of this class.
            set { GlobaleDaten.AngemeldeterMitarbeiter = value; }
        }

        public IUhr Uhr
        {
            get { return GlobaleDaten.Uhr; }
        }

        public DateTime DatumFilterVon { get; set; }

        public DateTime DatumFilterBis { get; set; }

        public enum DatumsfilterModusWert
        {
            Monat,
            Woche,
            Frei
        }

        public Exception AktuellerFehler
        {
            get { return mAktuellerFehler; }
            set { mAktuellerFehler = value; }
        }
        #endregion

        #region Private Stuff
        // constructor not semantically usable from outside

        private SessionDaten(Page pASPXSeite)
        {
            mSessionState = pASPXSeite.Session;

            // The cookie must be read first, because the branch below depends on
            // DatumsfilterModus, which stays at its default Monat when there is no cookie.
            LeseCookieDatenEin(pASPXSeite);

            if (DatumsfilterModus == DatumsfilterModusWert.Woche)
            {
                // Woche berechnen
                DatumFilterVon = GlobaleDaten.Uhr.AktuelleZeit.Date;
                // DayOfWeek counts Sunday as 0, so (d+6)%7 gives the days since Monday: Wednesday
                // 3 gives 9%7=2, back 2 days; Sunday 0 gives 6, back 6 days. The range then runs
                // Monday to Sunday.
                int lMontagsOffset = -((Convert.ToInt32(DatumFilterVon.DayOfWeek) + 6) % 7);
                DatumFilterVon = DatumFilterVon.AddDays(lMontagsOffset);
                DatumFilterBis = DatumFilterVon.AddDays(6);
            }
            else
            {
                // Monat berechnen
                DatumFilterVon = new DateTime(GlobaleDaten.Uhr.AktuelleZeit.Year, GlobaleDaten.Uhr.AktuelleZeit.Month, 1);
                // Both Monat and Frei start with the current calendar month: the first day, and
                // one month later minus one day as the last day, e.g. the 30th for April.
                DatumFilterBis = DatumFilterVon.AddMonths(1).AddDays(-1);
            }

            // The first ClientName query value wins; without one, the name of the machine running
            // the server code is used.
            string[] lValues = pASPXSeite.Request.QueryString.GetValues("ClientName");
            if (lValues is null ||lValues.Length < 1)
            {
                mClientName = System.Environment.MachineName;
            }
            else
            {
                mClientName = lValues[0];
            }
        }

        public void SpeichereCookie(Page pASPXSeite)
        {
            // Füge ein neues Cookie hinzu.
            HttpCookie newCookie = new HttpCookie(mCookieName);

            // Gültigkeit des Cookies in dem Rechner auf plus 12 Monate setzen.
            newCookie.Expires = System.DateTime.Now.AddMonths(12);

            // Zugriff auf das Cookie per Skript im Browser verhindern:
            newCookie.HttpOnly = true;

            // The mode is stored as its enum number, which LeseCookieDatenEin parses back.
            newCookie[mDatumsfilterModus] = ((int) DatumsfilterModus).ToString();
            newCookie["Sprache"] = Sprache;

            pASPXSeite.Response.Cookies.Add(newCookie);
        }

        private void LeseCookieDatenEin(Page pASPXSeite)
        {
            // Hole das Cookie aus der Anfrage.
            HttpCookie lCookie = pASPXSeite.Request.Cookies[mCookieName];

            // Auslesen und als default benutzen.
            if (lCookie is null)
            {
                return;
            }

            int ModusInt;
            // With no cookie, both defaults remain. A missing or non-numeric mode value leaves the
            // mode unchanged, while the language is taken as it is, so it becomes null when the
            // cookie has no Sprache entry.
            if (int.TryParse(lCookie[mDatumsfilterModus], out ModusInt))
            {
                DatumsfilterModus = (DatumsfilterModusWert) ModusInt;
            }
            Sprache = lCookie["Sprache"];
        }

        public string ClientName
        {
            get { return this.mClientName; }
            set { this.mClientName = value; }
        }

        /// <summary>
        /// Löscht die Session des übergebenen Clients, sodass beim nächsten Aufruf diese neu aufgebaut wird.
        /// </summary>
        /// <param name="pSeite">Seite, für die die Session gelöscht werden soll.</param>
        public static void SessionLöschen(Page pSeite)
        {
            SessionDaten lSitzung = SessionDaten.Neu(pSeite);

            string Sprache = lSitzung.Sprache;
            string ClientName = lSitzung.ClientName;

            pSeite.Session.Remove(mSessionKey);

            // After the removal, Neu creates a fresh instance, which re-reads the cookie and
            // recomputes the date range. The saved language and client name then replace the
            // values it read, and the next Neu call returns that same instance.
            SessionDaten.Neu(pSeite).Sprache = Sprache;
            SessionDaten.Neu(pSeite).ClientName = ClientName;
        }

        #endregion

        public bool LizenzGeprüft
        {
            get { return mLizenzGeprüft; }
            set { mLizenzGeprüft = value; }
        }

        public bool SessionIstGültig
        {
            get { return mSessionIstGültig; }
            set { mSessionIstGültig = value; }
        }

        /// <summary>
        /// Modus des Datumfilters (Anzeige von immer nur einem Monat im voraus -> der Filter macht um wieviel Tage der Filterzeitraum erweitert wird).
        /// </summary>
        public DatumsfilterModusWert DatumsfilterModus { get; set; }

        public bool RapportierungWurdeSchonMalAufgerufen { get; set; }

        public string MitarbeiterOEDropDownValue { get; set; }
    }
}
