using System;
using System.IO;
using System.Web;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen
{
    /// <summary>
    /// Small helpers around the request and the site's picture folder.
    /// </summary>
    public static class WebHilfsfunktionen
    {
        /// <summary>
        /// Value of a parameter from the query string, else from the posted form; null when neither has it.
        /// </summary>
        public static string LiefereRequestParameter(HttpRequest pRequest, string pName)
        {
            return pRequest.QueryString[pName] ?? pRequest.Form[pName];
        }

        /// <summary>
        /// True for phones and tablets: the browser capabilities say so or the user agent names a mobile system.
        /// </summary>
        public static bool MobilerBrowser(HttpRequest pRequest)
        {
            if (pRequest.Browser != null && pRequest.Browser.IsMobileDevice) return true;
            string lAgent = pRequest.UserAgent ?? "";
            foreach (var lTeil in new[] { "Mobi", "Android", "iPhone", "iPad", "iPod", "Windows Phone", "BlackBerry" })
            {
                if (lAgent.IndexOf(lTeil, StringComparison.OrdinalIgnoreCase) >= 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the bytes to the file unless the file is already there and not older than pGeändertAm.
        /// Without bytes nothing is written; the folder is created when missing.
        /// </summary>
        public static void SpeichereBinärdaten(string pDateipfad, byte[] pDaten, DateTime pGeändertAm)
        {
            if (pDaten == null || pDaten.Length == 0) return;
            if (File.Exists(pDateipfad) && File.GetLastWriteTime(pDateipfad) >= pGeändertAm) return;
            Directory.CreateDirectory(Path.GetDirectoryName(pDateipfad));
            File.WriteAllBytes(pDateipfad, pDaten);
            File.SetLastWriteTime(pDateipfad, pGeändertAm);
        }
    }
}
