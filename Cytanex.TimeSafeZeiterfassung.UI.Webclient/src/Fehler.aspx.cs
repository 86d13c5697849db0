/*
 * Shows the details of the error stored in the session. ExceptionBehandlung fills in the title,
 * text and stack trace, and their line breaks are turned into HTML breaks for the markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;


namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Fehler : Page
    {
        /// <summary>
        /// These placeholder values remain when the session holds no error.
        /// </summary>
        protected string mFehlerText = "FehlerText";
        protected string mFehlerTitel = "FehlerTitel";
        protected string mStackTrace = "";

        protected void Page_Load(object sender, EventArgs e)
        {
            SessionDaten lSession = SessionDaten.Neu(this);
            CSSHilfsklasse.StyleSheetDefinieren(this.Page);
            if (lSession.AktuellerFehler != null)
            {
                ExceptionBehandlung.Auswerten(lSession.AktuellerFehler, ref mFehlerTitel, ref mFehlerText, ref mStackTrace);
                mFehlerText = mFehlerText.Replace(System.Environment.NewLine, "<br/>");
                mStackTrace = mStackTrace.Replace(System.Environment.NewLine, "<br/>");
            }
            
        }
    }
}
