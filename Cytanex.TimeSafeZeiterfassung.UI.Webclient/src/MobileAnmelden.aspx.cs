/*
 * Signs a user in on the mobile login page and then sends them to a checked target address.
 * Page_Load runs on every request, including the postback of the sign-in button. It picks the
 * redirect target from the "Ziel" query value, or MobileTerminal.aspx when that value is missing
 * or rejected. It also rebuilds the session data, keeping only the language, and removes the
 * automatic-login data. mButtonAnmelden_Click then checks the credentials against the database,
 * stores the user in the session, saves or removes automatic login, and redirects. OnPreRender
 * shows the version and hands the session data to SpeichereCookie at the end of each request.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcMitarbeiter;
using static Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen.Authentifizierungsfunktionen;
using static Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen.CSSHilfsklasse;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class MobileAnmelden : Page
    {
        protected IntranetMaster mMasterPage;
        protected TSZDB mTSZDB;
        /// <summary>
        /// Not kept between requests, so Page_Load recomputes it each time; ASP.NET runs Page_Load
        /// before the click handler, so the value is set before the redirect reads it.
        /// </summary>
        private string mZielUrl;

        protected Panel mPanelAnmelden;
        protected Label mLabelTSZ;
        protected Panel mPanelInformationen;
        protected Label mLabelFehlermeldung;
        protected Label mLabelBenutzername;
        protected TextBox mTextAnmeldename;
        protected Label mLabelPasswort;
        protected TextBox mTextPasswort;
        protected CheckBox mCheckAutomatischAnmelden;
        protected Button mButtonAnmelden;

        #region Seitenereignisse
        protected void Page_Load(object sender, EventArgs e)
        {
            // The query value is only used if IstLokaleUrl accepts it; any other value falls back
            // to the mobile terminal page.
            if (Request.QueryString["Ziel"] == null || !IstLokaleUrl(Request.QueryString["Ziel"]))
            {
                this.mZielUrl = typeof(MobileTerminal).Name + ".aspx";
            }
            else
            {
                this.mZielUrl = Request.QueryString["Ziel"];
            }

            // Reads the language first, then deletes the session and creates it again, so every
            // request on this page starts with session data that holds only the previous language.
            SessionDaten lSession = SessionDaten.Neu(this);

            var lSprache = lSession.Sprache;
            SessionDaten.SessionLöschen(this);

            lSession = SessionDaten.Neu(this);
            lSession.Sprache = lSprache;

            // Runs on every load, postbacks included; a successful sign-in with the checkbox
            // ticked saves the automatic login again afterwards.
            LöscheAutomatischeAnmeldung(this.Response);
            StyleSheetDefinieren(this.Page);

            this.mLabelFehlermeldung.Visible = false;

            // Benutzeranmeldung zurücksetzen
            if (this.IsPostBack == false)
            {
                // Only on the first GET; on a postback the click handler decides who is signed in.
                lSession.AngemeldeterBenutzer = null;
            }
        }

        protected override void InitializeCulture()
        {
            // Culture must be set here, before controls are built, so localized texts and formats
            // apply to the whole request.
            Mehrsprachigkeit.InitializeCulture(this);
            base.InitializeCulture();
        }

        private bool IstLokaleUrl(string pUrl)
        {
            if (string.IsNullOrEmpty(pUrl) || char.IsWhiteSpace(pUrl[0]))
                return false;
            foreach (char lZeichen in pUrl)
            {
                if (char.IsControl(lZeichen))
                    return false;
            }
            // Rejects targets starting with "//", "/\" or "\", before Uri parsing could see
            // another host in them.
            if (pUrl.StartsWith("//") || pUrl.StartsWith("/\\") || pUrl.StartsWith("\\"))
                return false;

            Uri lUri;
            if (!Uri.TryCreate(pUrl, UriKind.RelativeOrAbsolute, out lUri))
                return false;
            if (!lUri.IsAbsoluteUri)
                return true;

            return (lUri.Scheme == Uri.UriSchemeHttp || lUri.Scheme == Uri.UriSchemeHttps)
                   && string.Equals(lUri.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region Events

        protected void mButtonAnmelden_Click(object sender, EventArgs e)
        {
            SessionDaten lSession = SessionDaten.Neu(this);

            try
            {
                // An empty password is refused before any database access, and the session user is
                // cleared.
                if (string.IsNullOrEmpty(this.mTextPasswort.Text))
                {
                    this.mLabelFehlermeldung.Visible = true;
                    this.mLabelFehlermeldung.Text = Texte.AuthentifizierungMitLeerenPWNichtMöglich;
                    this.ClientScript.RegisterClientScriptBlock(typeof(string), @"Meldung1",
                                                                string.Format("<script language='javascript'>alert('{0}')</script>",
                                                                              this.mLabelFehlermeldung.Text));
                    lSession.AngemeldeterBenutzer = null;
                }
                else
                {
                    this.mTSZDB = Global.DBStart();

                    // A null result means the name and password were not accepted; the same
                    // message and cleared user follow.
                    TBenutzer lBenutzer = PrüfeAnmeldung(this.mTSZDB, this.mTextAnmeldename.Text, this.mTextPasswort.Text, false);

                    if (lBenutzer == null)
                    {
                        this.mLabelFehlermeldung.Visible = true;
                        this.mLabelFehlermeldung.Text = Texte.AuthentifizierungNichtMöglich;
                        this.ClientScript.RegisterClientScriptBlock(typeof(string), @"Meldung1",
                                                                    string.Format("<script language='javascript'>alert('{0}')</script>",
                                                                                  this.mLabelFehlermeldung.Text));
                        lSession.AngemeldeterBenutzer = null;
                    }
                    else
                    {
                        lSession.AngemeldeterBenutzer = lBenutzer;

                        if (this.mCheckAutomatischAnmelden.Checked)
                        {
                            SpeichereAutomatischeAnmeldung(lBenutzer, base.Response);
                        }
                        else
                        {
                            LöscheAutomatischeAnmeldung(this.Response);
                        }

                        // With false the response is not ended at once, so the rest of the page
                        // lifecycle, including the cookie step in OnPreRender, still runs.
                        this.Response.Redirect(mZielUrl, false);
                    }
                }
            }
            catch (Exception lException)
            {
                // Any exception from the database or the sign-in check goes to the shared error
                // display, not to the user as a raw error.
                BasisSeite.FehlerAnzeigen(lException, lSession, this);
            }
        }

        #endregion

        #region Überschriebene Methoden

        protected override void OnPreRender(EventArgs e)
        {
            /// Version anzeigen
            mLabelTSZ.Text = @"Version: " + Logik.DomainLayer.BcSystemeinstellungen.ProgrammVersionMitBeta;

            base.OnPreRender(e);

            // Comes after base.OnPreRender as the last step, so session changes from Page_Load and
            // the click handler are included.
            SessionDaten.Neu(this).SpeichereCookie(this);
        }
        #endregion



    }
}
