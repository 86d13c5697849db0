/*
 * Lets the logged-in web user change their password. OnLoad hides the filter and the error label
 * and masks the three text boxes. The save button passes the current and the twice-entered new
 * password to BcMitarbeiter.ÄnderePasswort and calls Speichern. On success it shows an alert and
 * moves the browser on to the WebTerminal page. Wrong or inconsistent input appears as a localized
 * message on the page, and other errors go to the shared error display. OnPreRender writes the
 * session to a cookie on every request.
 */
using System;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Passwort : BasisSeite
    {
        //-----------------------------------------------------------------------------------------------------
        private string mZielUrl = typeof(WebTerminal).Name + ".aspx";

        //-----------------------------------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                mMasterPage.FilterAnzeigen = false;
                mLabelFehlermeldung.Visible = false;
                
                // Unlike TextMode="Password", which drops the value when the page re-renders,
                // setting the type attribute masks the input and still renders the entered text
                // after a postback.
                mTextAktuellesPasswort.Attributes["type"] = "password";
                mTextPasswort1.Attributes["type"] = "password";
                mTextPasswort2.Attributes["type"] = "password";
            }
            catch (Exception ex)
            {
                this.FehlerAnzeigen(ex);
            }
        }

        //-----------------------------------------------------------------------------------------------------
        protected override void InitializeCulture()
        {
            Mehrsprachigkeit.InitializeCulture(this);
            base.InitializeCulture();
        }

        protected void mButtonSpeichern_Click(object sender, EventArgs e)
        {
            // Used here only to pass session context to the error display in the catch blocks.
            var sessionDaten = SessionDaten.Neu(this);
            try
            {
                BcMitarbeiter.ÄnderePasswort(
                    mTSZDB,
                    mMasterPage.MeineSession.AngemeldeterBenutzer.WebBenutzerName,
                    mTextAktuellesPasswort.Text,
                    mTextPasswort1.Text,
                    mTextPasswort2.Text);

                this.Speichern();

                var meldung = Texte.PasswortÄndernErfolgreich;
                // The target page name comes from typeof(WebTerminal).Name, so it follows any
                // renaming of that class.
                this.ClientScript.RegisterClientScriptBlock(typeof(string), "Meldung1", "alert('" + meldung + "');window.navigate('" + mZielUrl + "');",true);
            }
            catch (FacException ex)
            {
                // Only incorrect login input is shown inline; every other FacException detail goes
                // to the error display like any other exception.
                if (ex.Detail == FacException.ExDetail.LoginEingabenNichtKorrekt)
                {
                    mTextAktuellesPasswort.Text = mTextAktuellesPasswort.Text;
                    // Stores the entered current password in view state, so the value is kept
                    // across the postback.
                    this.ViewState["mTextAktuellesPasswort"] = mTextAktuellesPasswort.Text;
                    mLabelFehlermeldung.Visible = true;

                    // The resource key is "PasswortÄndern" joined directly with the message the
                    // exception was given (PasswortFalsch, PasswortLeer, PasswortBestätigung).
                    mLabelFehlermeldung.Text = Texte.ResourceManager.GetString(nameof(FacException.ExDetail.PasswortÄndern) + ex.Meldung);
                    this.ClientScript.RegisterClientScriptBlock(typeof(string), "Meldung1", String.Format("<script language='javascript'>alert('{0}');</script>", mLabelFehlermeldung.Text));
                }
                else
                {
                    // Any FacException detail other than LoginEingabenNichtKorrekt ends up here.
                    FehlerAnzeigen(ex, sessionDaten, this);
                }
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex, sessionDaten, this);
            }
        }

        //-----------------------------------------------------------------------------------------------------
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Session im Cookie speichern,
            // weil nur dann ein direkter Aufruf der *.aspx-Datei funktioniert.
            SessionDaten.Neu(this).SpeichereCookie(this);
        }
        //-----------------------------------------------------------------------------------------------------
    }
}
