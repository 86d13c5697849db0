/*
 * Turns any exception into a title, a text and technical details for display, so that every
 * exception reaches UIExceptionAuswerten as a FacException.
 */
using System;
using System.Reflection;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public static class ExceptionBehandlung
    {

        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Statische Methode zum Auswerten einer Exception.
        /// </summary>
        public static void Auswerten(Exception pException, ref string pTitel, ref string pText, ref string lTechnischeInfos)
        {
            if (pException is FacException)
            {
                UIExceptionAuswerten.Auswerten(((FacException)pException), out pTitel, out pText, out lTechnischeInfos);
            }
            else
            {
                // Any other exception becomes the inner exception of a new FacException with
                // detail ExterneExceptionFehler and an empty message, so it takes the same
                // evaluation path.
                UIExceptionAuswerten.Auswerten(new FacException(FacException.ExDetail.ExterneExceptionFehler, "", pException), out pTitel, out pText, out lTechnischeInfos);
            }
        }
    }
}
