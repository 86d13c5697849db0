/*
 * Renders a self-contained presence overview page that rebuilds its session data on every request
 * instead of relying on a login. Page_Load discards the stored session, creates fresh session data
 * and opens mTSZDB. On first load it also fills the version, licence and support labels.
 * OnPreRender then forms the bookings and draws the staff table from that database context and
 * session, so Page_Load must have run first. OnUnload disposes the database context, and the
 * language links copy the current URL with only the Sprache parameter replaced.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    //-----------------------------------------------------------------------------------------------------
    public partial class AnwesenheitsUebersicht2 : Page
    {
        //=====================================================================================================
        //=== Felder ==========================================================================================
        protected TSZDB mTSZDB;
        /// <summary>
        /// Created in Page_Load; Uhrzeit, OnPreRender and the error handlers all read it, so it is
        /// null before Page_Load runs.
        /// </summary>
        protected SessionDaten mSessionDaten;

        //=====================================================================================================
        //=== Eigenschaften ===================================================================================
        public string Uhrzeit
        {
            // Formats the session clock as 24-hour hours and minutes, e.g. 14:05; reading it
            // before Page_Load throws because mSessionDaten is still null.
            get { return mSessionDaten.GlobaleDaten.Uhr.AktuelleZeit.ToString("HH:mm"); }
        }

        //=====================================================================================================
        //=== Methoden ========================================================================================
        //---------------------------------------------------------
        protected void Page_Load(object sender, EventArgs e)
        {
            CSSHilfsklasse.StyleSheetDefinieren(this.Page);
            // Built from the incoming URL on every request, postbacks included, so the links
            // always carry the current query parameters.
            SetzeSprachLinks();

            // Sends Cache-Control: no-cache, so browsers revalidate instead of reusing a stored
            // copy of the presence list.
            Response.CacheControl = "no-cache";

            // Um die eingelesenen Anwesenheitsdaten im Browser anzeigen zu können,
            // muss ganz zu Beginn die Session gelöscht werden,
            // weil eine eingelesene (evtl. nicht aktuelle Session)
            // den TimeOut wieder auf die nicht aktuelle Zeit zurücksetzen würde.
            // Dieser Fehler trat nur auf, wenn auf dem TSZ-Server keine DB-Verbindung
            // aufgebaut werden konnte.
            SessionDaten.SessionLöschen(this);
            // Later code reads GlobaleDaten and Lizenz from this new object, not from the session
            // that was just deleted.
            mSessionDaten = SessionDaten.Neu(this);

            // Webclient-Variablen aus Tabelle 'System.dbo.Systemdaten.1' auslesen.
            mTSZDB = Global.DBStart();


            try
            {
                // The label markup holds a {0} placeholder that is filled once here; the filled
                // text is then kept in view state. Formatting again on a postback would run on
                // text that no longer has the placeholder.
                if (!IsPostBack)
                {
                    // Version
                    mLabelVersion.Text = String.Format(mLabelVersion.Text
                                                        , BcSystemeinstellungen.ProgrammVersion);

                    // Lizenz
                    mLabelLizenz.Text = String.Format(mLabelLizenz.Text
                                                        , mSessionDaten.Lizenz.KundenName);

                    mLinkSupport.NavigateUrl = BcSystemeinstellungen.LiefereSupportURL(mSessionDaten.GlobaleDaten);
                }
            }
            catch (Exception ex)
            {
                mSessionDaten.AktuellerFehler = ex;
                // The exception is stored in the session data before the request is handed to
                // Fehler.aspx; Server.Transfer ends processing of this page.
                Server.Transfer("Fehler.aspx");
            }
        }
        
        //---------------------------------------------------------
        protected override void OnPreRender(EventArgs e)
        {
            try
            {
                base.OnPreRender(e);

                // The overdue-device flag is computed first because BildeBuchungen takes it as
                // input, and bookings must be formed before the overview reads them.
                Boolean geräteÜberfällig = BcGeräte.SindGeräteÜberfällig( mTSZDB, mSessionDaten.GlobaleDaten);
                BcBuchungen.BildeBuchungen(mTSZDB, mSessionDaten.GlobaleDaten, geräteÜberfällig, null);
                // SucheIDInURL yields a nullable Guid, and Anzeige needs a plain value.
                var orgEinheitID = BasisSeite.SucheIDInURL("OrgEinheitID", Request);
                if (orgEinheitID == null)
                {
                    // Without OrgEinheitID in the URL, Guid.Empty is passed. AnzahlSpalten must
                    // parse as an integer, or the FormatException lands in the catch below.
                    // DetailsAnzeigen is compared case-insensitively with "true", so "True"
                    // enables details and anything else disables them.
                    orgEinheitID = Guid.Empty;
                }

                // Die Anzeige muss vor dem Löschen des Caches stattfinden!
                // Beim Löschen des Caches werden gleichzeitig auch die Datenobjekte entfernt,
                // die für die Darstellung der Anwesenheitsübersicht erforderlich sind.
                AnwesenheitsUebersicht.Anzeige(mTSZDB,
                                               Convert.ToInt32(AnzahlSpalten.Value),
                                               mTabellePersonal,
                                               this,
                                               DetailsAnzeigen.Value.ToLower().Equals(true.ToString().ToLower()),
                                               mSessionDaten.GlobaleDaten,
                                               orgEinheitID.Value);
            }
            catch (Exception ex)
            {
                // Errors here are shown through the shared error display rather than by a
                // transfer.
                BasisSeite.FehlerAnzeigen(ex, mSessionDaten, this);
            }
        }

        //---------------------------------------------------------
        protected override void InitializeCulture()
        {
            // InitializeCulture runs earlier in the page life cycle than Page_Load, so the
            // database start is done here as well before the culture is chosen.
            Global.DBStart();
            Mehrsprachigkeit.InitializeCulture(this);
            base.InitializeCulture();
        }

        //---------------------------------------------------------
        private void SetzeSprachLinks()
        {
            // An empty parse result is used instead of a plain NameValueCollection because its
            // ToString emits URL-encoded key=value pairs joined by &, which is usable as a query
            // string.
            NameValueCollection qscoll = HttpUtility.ParseQueryString("");
            foreach (var key in Page.Request.QueryString.Keys)
            {
                // Copies every current parameter, e.g. OrgEinheitID, so a language switch keeps
                // the same view.
                qscoll.Set((string) key, Page.Request.QueryString.Get((string) key));
            }

            UriBuilder ub = new UriBuilder(Page.Request.Url);

            // Set replaces any existing Sprache value instead of adding a second one, e.g.
            // ?OrgEinheitID=X&Sprache=en becomes ?OrgEinheitID=X&Sprache=de.
            qscoll.Set("Sprache", "de");
            ub.Query = qscoll.ToString();
            // A link is left untouched when the page markup does not contain it.
            if (mDeutsch != null)
            {
                mDeutsch.NavigateUrl = ub.ToString();
            }

            qscoll.Set("Sprache", "en");
            ub.Query = qscoll.ToString();
            if (mEnglisch != null)
            {
                mEnglisch.NavigateUrl = ub.ToString();
            }

            qscoll.Set("Sprache", "fr");
            ub.Query = qscoll.ToString();
            if (mFranz != null)
            {
                mFranz.NavigateUrl = ub.ToString();
            }
        }

        protected override void OnUnload(EventArgs e)
        {
            // Releases the context opened in Page_Load; this runs after rendering, so the table
            // has already been drawn.
            mTSZDB.Dispose();

            base.OnUnload(e);
        }
    }
    //-----------------------------------------------------------------------------------------------------
}
//-----------------------------------------------------------------------------------------------------
