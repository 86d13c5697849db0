using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Infragistics.Win.UltraMessageBox;

using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Funktionalität zur Anzeige von Meldungen.
    /// </summary>
	public static class Meldungen
	{
        /// <summary>
        /// Zeigt eine Frage im Dialog an.
        /// Mögliche Antworten sind Ja, Nein.
        /// </summary>
        /// <param name="pObjekt">Das zu löschende Objekt.</param>
        /// <returns>true Ja, false Nein</returns>
        public static bool WirklichLöschen(string pObjekt, Boolean? pObjektIstAktiv = null)
        {
            string vFrage;

            // null asks the plain delete question. true asks with the deactivate text and false
            // with the reactivate text. pObjekt fills the placeholder in each.
            if (pObjektIstAktiv != null)
            {
                if (pObjektIstAktiv == true)
                    vFrage = string.Format(Properties.Resources.WirklichLoeschenDeaktivierenFrage, pObjekt);
                else
                    vFrage = string.Format(Properties.Resources.WirklichLoeschenReaktivierenFrage, pObjekt);
            }
            else
                vFrage = string.Format(Properties.Resources.WirklichLoeschenFrage, pObjekt);

            // The question is always owned by Programm.Hauptfenster, and only Yes returns true.
            return ZeigeMeldungAn(Programm.Hauptfenster, vFrage, Properties.Resources.LöschenFrage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

		/// <summary>
		/// Zeigt eine Meldung an.
		/// </summary>
		/// <param name="pBesitzer">Besitzer des Dialogs</param>
		/// <param name="pInformation">Inforamtionstext</param>
		/// <param name="pTitel">Titel des Dialogs</param>
		/// <param name="pKnöpfe">Knöpfe des Dialogs</param>
		/// <param name="pIcon">Symbol des Dialogs</param>
        /// <param name="pFusszeile">Fusszeile</param>
		public static DialogResult ZeigeMeldungAn(Form pBesitzer, string pInformation, string pTitel = "", MessageBoxButtons pKnöpfe = MessageBoxButtons.OK, MessageBoxIcon pIcon = MessageBoxIcon.None, string pFusszeile = null)
		{
            using (var vUltraMsg = new UltraMessageBoxManager())
            using (var vUltraMsgInfo = new UltraMessageBoxInfo())
            {
                vUltraMsgInfo.Owner = pBesitzer;

                // Without an owner, the window caption falls back to the product name. pTitel
                // becomes the header, not the caption.
                if (pBesitzer == null)
                    vUltraMsgInfo.Caption = Application.ProductName;
                else
                    vUltraMsgInfo.Caption = pBesitzer.Text;

                vUltraMsgInfo.Header = pTitel;
                vUltraMsgInfo.Icon = pIcon;
                vUltraMsgInfo.Buttons = pKnöpfe;
                vUltraMsgInfo.Text = pInformation;
                // The footer is formatted text, so links in it are rendered and can be clicked.
                vUltraMsgInfo.FooterFormatted = pFusszeile;


                return vUltraMsg.ShowMessageBox(vUltraMsgInfo);
            }
		}

        /// <summary>
        /// Writes pTechnischeDetails to a temp file and links it in the footer next to a knowledge
        /// base search for pFacException.DetailKey. pFacException must not be null. The file path
        /// is GetTempFileName plus ".txt", so it differs from the file GetTempFileName itself
        /// creates.
        /// </summary>
        public static void ZeigeFehlermeldungMeldungAn(Form pBesitzer, string pTitel, string pMeldung, string pTechnischeDetails, FacException pFacException)
        {
            // Exception Details in eine Temporäre Datei schreiben
            var vTempLink = Path.GetTempFileName() + ".txt";
            File.WriteAllText(vTempLink, pTechnischeDetails);

            // Direktlink zur Knowledgebase 
            var vKBLink = string.Format("http://www.support.example/de/support/knowledge-base#search={0}&tags=zeiterfassung", pFacException.DetailKey);
            // The link goes into a formatted href attribute, so it is HTML-encoded; "&" becomes
            // "&amp;".
            vKBLink = WebUtility.HtmlEncode(vKBLink);

            // Fusszeile mit Links zusammensetzen
            var vFusszeile = string.Format("<a href=\"{0}\">Technische Details</a><br/><a href=\"{1}\">TimeSafe Support</a>", vTempLink, vKBLink);

            // Meldung anzeigen
            Meldungen.ZeigeMeldungAn(pBesitzer, pMeldung, pTitel, MessageBoxButtons.OK, MessageBoxIcon.Error, vFusszeile);
        }


	}
}
