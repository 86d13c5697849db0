/*
 * Adds stylesheet links to a page header in this order: style.css, then a sheet named after the
 * browser type, then one named after browser name plus version. A sheet that is missing from the
 * application root becomes an HTML comment, so only existing files are linked.
 */
using System;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen
{
    public class CSSHilfsklasse
    {
        private static readonly ILogger mLogger = LogFactory.Neu(MethodInfo.GetCurrentMethod().DeclaringType);
        public static void StyleSheetDefinieren(Page pSeite)
        {
            CSSLinkHinzufügen("style.css", pSeite);

            // For example, a Type of IE11 gives IE11.css, and Browser IE with Version 11.0 gives
            // IE11.0.css.
            var browserBezeichnung = $"{pSeite.Request.Browser.Type}.css";
            var browserVersion = $"{pSeite.Request.Browser.Browser}{pSeite.Request.Browser.Version}.css";

            CSSLinkHinzufügen(browserBezeichnung, pSeite);
            CSSLinkHinzufügen(browserVersion, pSeite);

            mLogger.Log(Level.Info, "CSS1=" + browserBezeichnung);
            mLogger.Log(Level.Info, "CSS2=" + browserVersion);
        }

        private static void CSSLinkHinzufügen(string pStyleSheet, Page pSeite)
        {
            var lLink = new Literal();
            // The version query string gives each Global.Version its own URL.
            if (File.Exists(Path.Combine(Path.GetFullPath(pSeite.Server.MapPath("~")), pStyleSheet)))
                lLink.Text = $"<link href=\"{pStyleSheet + "?" + Global.Version}\" rel=\"stylesheet\" media=\"screen\" type=\"text/css\" />";
            else
                lLink.Text = $"<!-- Browserspezifisches CSS: {pStyleSheet} -->";

            lLink.Text += Environment.NewLine;

            pSeite.Header.Controls.Add(lLink);
        }
    }
}
