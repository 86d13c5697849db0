/*
 * Turns a FacException into a title, a message and a technical-detail text for display. The title
 * and message are looked up in a resource file under keys derived from the exception's Detail
 * value, with a not-translated fallback text. MitWerten fills the message's placeholders. The
 * method then walks the whole InnerException chain, appending each exception's description and
 * stack trace. For the three demo-download details, the technical details are left empty.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace Cytanex.TimeSafeZeiterfassung.Common.Exceptions
{
    public static class UIExceptionAuswerten
    {
        /// <summary>
        /// Gibt die UI-Texte für Anzeige in einer MessageBox oder anderem UI-Element zurück.
        /// </summary>
        public static void Auswerten(FacException pFacException, out string pTitel, out string pMeldung, out string pTechnischeDetails)
        {
            #region Vorbuilden der Sprachspezifischen Texte
            string lTitelFeld;
            string lMeldungFeld;
            ResourceManager lResourceManager;
            Exception lException;
            #endregion

            #region generelle Texte
            // Dots are removed to form the resource key, so Detail DemoDownloadEingeschränkt gives
            // "DemoDownloadEingeschränktTitel".
            lTitelFeld = pFacException.Detail.ToString() + ".Titel";
            lTitelFeld = lTitelFeld.Replace(".", "");
            lMeldungFeld = pFacException.Detail.ToString() + ".Meldung";
            lMeldungFeld = lMeldungFeld.Replace(".", "");

            lResourceManager = new ResourceManager("Cytanex.TimeSafeZeiterfassung.Common.Exceptions.UIExceptionTexte", typeof(UIExceptionTexte).Assembly);

            pTitel = lResourceManager.GetString(lTitelFeld);
            pMeldung = lResourceManager.GetString(lMeldungFeld);
            // Only the title decides the fallback; when it is missing, both title and message are
            // replaced together.
            if (string.IsNullOrWhiteSpace(pTitel))
            {
                pTitel = lResourceManager.GetString("FehlermeldungNichtÜbersetztTitel");
                pMeldung = lResourceManager.GetString("FehlermeldungNichtÜbersetztMeldung");
            }
            pMeldung = MitWerten(pMeldung, pFacException);
            // The technical details start with the title and message, and each exception in the
            // chain is appended below them.
            pTechnischeDetails = pTitel + Environment.NewLine + pMeldung;
            #endregion

            #region evtl. folgende InnerExceptions abhängen
            // The loop starts with pFacException itself, so its own detail and stack trace come
            // first.
            for (lException = pFacException; lException != null; lException = lException.InnerException)
            {
                // This tests the outer exception's Detail, not lException, so for these details
                // every pass clears the text and the result is empty.
                if (pFacException.Detail == FacException.ExDetail.DemoDownloadDBUpdateVerboten ||
                    pFacException.Detail == FacException.ExDetail.DemoDownloadDateiVerboten ||
                    pFacException.Detail == FacException.ExDetail.DemoDownloadEingeschränkt)
                {
                    //Bei diesen Meldungen werden keine technischen Details angezeigt.
                    pTechnischeDetails = string.Empty;
                    continue;
                }
                else if (lException is FacException)
                {
                    // A FacException in the chain is described by its Detail and Meldung.
                    FacException lNächsteException = (FacException)lException;
                    pTechnischeDetails = pTechnischeDetails
                        + Environment.NewLine + "----------------------------------------------"
                        + Environment.NewLine + lNächsteException.Detail.ToString() + ": " + lNächsteException.Meldung
                        + Environment.NewLine + lNächsteException.StackTrace;
                }
                else
                {
                    // Any other exception is described by its Message and its type name.
                    pTechnischeDetails = pTechnischeDetails
                        + Environment.NewLine + "----------------------------------------------"
                        + Environment.NewLine + lException.Message + " (" + lException?.GetType() + ")"
                        + Environment.NewLine + lException.StackTrace;
                }
            }
            #endregion
        }

        /// <summary>
        /// The resource text with the exception's values: those it was given, else {0} its message,
        /// {1} its DetailKey and {2} its stack trace.
        /// </summary>
        internal static string MitWerten(string pText, FacException pFacException)
        {
            // Every placeholder index in the text must be below the number of values supplied, or
            // string.Format throws a FormatException.
            return string.Format(pText, pFacException.Werte ?? new object[] { pFacException.Meldung, pFacException.DetailKey, pFacException.StackTrace });
        }
    }
}
