/*
 * Handles the sign-in page: every load sends mobile browsers to their own sign-in page, clears the
 * session and the automatic-sign-in cookie, and accepts a redirect target from the "Ziel" query
 * parameter only if it is a local URL. The click handler checks the password, picks an error
 * message or stores the signed-in user, sets or clears the automatic sign-in, and redirects to the
 * target. OnPreRender writes the session cookie on every request, after the click handler has run.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using Cytanex.TimeSafeZeiterfassung.Common;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Anmelden : System.Web.UI.Page
    {
        protected IntranetMaster mMasterPage;
        protected Common.Daten.TSZDB mTSZDB;

        /// <summary>
        /// The default target is "WebTerminal.aspx", built from the type name. A valid "Ziel"
        /// parameter replaces it in Page_Load, before the click handler reads it.
        /// </summary>
        private string mZielUrl = typeof(WebTerminal).Name + ".aspx";


        protected void Page_Load(object sender, EventArgs e)
        {
            // The mobile check runs before anything else, so the session is not cleared for a
            // request that is being sent elsewhere.
            if (WebHilfsfunktionen.MobilerBrowser(Request))
            {
                Response.Redirect("~/MobileAnmelden.aspx");
                return;
            }

            mMasterPage = (IntranetMaster)this.Master;
            mTSZDB = Global.DBStart();
            if (Request.QueryString["Ziel"] != null && IstLokaleUrl(Request.QueryString["Ziel"]))
                mZielUrl = Request.QueryString["Ziel"];

            // Every load, including the postback from the sign-in button, starts with an empty
            // session. Any earlier sign-in is dropped before credentials are checked.
            SessionDaten.SessionLöschen(this);
            SessionDaten lSession = SessionDaten.Neu(this);
            Authentifizierungsfunktionen.LöscheAutomatischeAnmeldung(Response);

            mLabelFehlermeldung.Visible = false;

            if (!IsPostBack)
            {
                mMasterPage.FilterAnzeigen = false;
                lSession.AngemeldeterBenutzer = null;

            }
        }

        private static bool IstLokaleUrl(string pUrl)
        {
            Uri lUri;
            string lUrl = pUrl.Trim().Replace("\t", "").Replace("\r", "").Replace("\n", "");
            return lUrl.Length > 0 && !lUrl.StartsWith("//") && !lUrl.StartsWith("/\\") && !lUrl.StartsWith("\\")
                && Uri.TryCreate(lUrl, UriKind.Relative, out lUri);
        }

        protected override void InitializeCulture()
        {
            Mehrsprachigkeit.InitializeCulture(this);
            base.InitializeCulture();
        }

        protected void mButtonAnmelden_Click(object sender, EventArgs e)
        {
            SessionDaten lSession = SessionDaten.Neu(this);
            try
            {
                // An empty password is refused before the database is queried. The message is
                // shown in the label and also as a JavaScript alert, escaped with
                // JavaScriptStringEncode.
                if (string.IsNullOrEmpty(mTextPasswort.Text))
                {
                    mLabelFehlermeldung.Visible = true;
                    mLabelFehlermeldung.Text = Texte.AuthentifizierungMitLeerenPWNichtMöglich;
                    ClientScript.RegisterClientScriptBlock(typeof(string), "Meldung1", string.Format("<script language='javascript'>alert('{0}')</script>", HttpUtility.JavaScriptStringEncode(mLabelFehlermeldung.Text)));
                    lSession.AngemeldeterBenutzer = null;
                }
                else
                {
                    // A null result means the credentials were not accepted.
                    TBenutzer lBenutzer = BcMitarbeiter.PrüfeAnmeldung(mTSZDB, mTextAnmeldename.Text, mTextPasswort.Text, false);
                    if (lBenutzer == null)
                    {
                        // The message names the login only when an active employee with that login
                        // is found and IstInaktiv reports true. Every other failure gets the
                        // generic text.
                        if (mTSZDB.SucheMitarbeiter(pAktiv: true, pLogin: mTextAnmeldename.Text).Any())
                        {
                            if (BcMitarbeiter.IstInaktiv(mTSZDB, mTextAnmeldename.Text))
                                mLabelFehlermeldung.Text = string.Format(Texte.AuthentifizierungNichtMöglichMitarbeiterInaktivAusgetreten, mTextAnmeldename.Text);
                            else
                                mLabelFehlermeldung.Text = Texte.AuthentifizierungNichtMöglich;
                        }
                        else
                            mLabelFehlermeldung.Text = Texte.AuthentifizierungNichtMöglich;

                        mLabelFehlermeldung.Visible = true;
                        ClientScript.RegisterClientScriptBlock(typeof(string), "Meldung1", string.Format("<script language='javascript'>alert('{0}')</script>", HttpUtility.JavaScriptStringEncode(mLabelFehlermeldung.Text)));
                        lSession.AngemeldeterBenutzer = null;
                    }
                    else
                    {
                        lSession.AngemeldeterBenutzer = lBenutzer;
                        if (this.mCheckAutomatischAnmelden.Checked)
                            Authentifizierungsfunktionen.SpeichereAutomatischeAnmeldung(lBenutzer, Response);
                        else
                            Authentifizierungsfunktionen.LöscheAutomatischeAnmeldung(Response);
                        // Passing false keeps the request running instead of ending it with a
                        // ThreadAbortException. The catch block is therefore not triggered, and
                        // OnPreRender still saves the cookie.
                        Response.Redirect(mZielUrl, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the database or authentication calls is shown through the
                // shared error display.
                BasisSeite.FehlerAnzeigen(ex, lSession, this);
            }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);

            SessionDaten.Neu(this).SpeichereCookie(this);
        }
    }
}
