using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Resources;
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Globalization;
using System.Threading;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient{
	public static class Mehrsprachigkeit {
	
		/// <summary>
		/// Resolves the page language in this order: request parameter "Sprache", then the session,
		/// then "de". The result is stored back in the session so it persists across requests.
		/// </summary>
		internal static void InitializeCulture(Page pSeite) {

			//http://www.beansoftware.com/ASP.NET-Programming/sv-se-en-how-to-detect-user-language.aspx

			string lSprache = pSeite.Request["Sprache"];
			SessionDaten lSessionDaten = SessionDaten.Neu(pSeite);
			if (string.IsNullOrWhiteSpace(lSprache)) {
				lSprache = lSessionDaten.Sprache;
				if (string.IsNullOrWhiteSpace(lSprache)) {
					//Noch nichts über benutzersprache herausgefunden
					lSprache = "de";
				}
			}

			// GetCultureInfo throws for an unknown culture name, which is used here as the
			// existence check.
			try {
				//https://support.microsoft.com/en-gb/kb/324004
				CultureInfo.GetCultureInfo(lSprache);
			} catch (Exception) {
				//Die angeforderte Sprache gibt es nicht
				lSprache = "de";
			}
			lSessionDaten.Sprache = lSprache;

			// UICulture uses the plain language, while Culture may take the more specific browser
			// culture below.
			pSeite.UICulture   = lSprache;
			string l_Request_Accept_Language = ExtrahiereKulturAusAcceptInfo(pSeite);	//Beispiel: "fr-CH;q=0.9,de;q=0.8,en-US;q=0.7,en;q=0.6"
			// If the browser's first accepted culture starts with the chosen language, it becomes
			// the formatting culture. Example: language "de" with header "de-CH;q=0.9" gives
			// "de-CH" number and date formats. An empty header never matches, since no non-empty
			// language starts that way.
			if (l_Request_Accept_Language.StartsWith(lSessionDaten.Sprache)) {
				//Wenn die sprache in der Anfrage der Serverkultur entspricht, wird dies zuerst benuntzt
				//Damit wird z.B. aus de "de-ch" daher die Datumsformate werden gleich behalten, egal wo der Client steht!
				lSprache = l_Request_Accept_Language;
			}
			pSeite.Culture     = lSprache;

			// Only for de-CH and only when the setting is on: decimal separator "." and group
			// separator "'", so 1234.5 shows as 1'234.5.
			if (lSprache.ToLowerInvariant() == "de-ch") {
				if (lSessionDaten.GlobaleDaten.Einstellungen.WebClientDeutschSchweizTraditionellVerwenden) {
					//CultureInfo kann man nicht editieren, daher muss man eine Kopie machen
					CultureInfo kulturinfo = (CultureInfo)CultureInfo.GetCultureInfo("de-ch").Clone();
					NumberFormatInfo nfi = new NumberFormatInfo();
					nfi.NumberDecimalSeparator = nfi.PercentDecimalSeparator = nfi.CurrencyDecimalSeparator = ".";
					nfi.NumberGroupSeparator = nfi.PercentGroupSeparator = nfi.CurrencyGroupSeparator = "'";
					kulturinfo.NumberFormat = nfi;
					// Only the thread culture is replaced; pSeite.Culture keeps the unchanged
					// de-CH.
					Thread.CurrentThread.CurrentCulture = kulturinfo;
				}
			}
		}

		/// <summary>
		/// Returns the first token of the Accept-Language header, split at commas and semicolons,
		/// or an empty string if the header is missing.
		/// </summary>
		private static string ExtrahiereKulturAusAcceptInfo(Page pSeite) {
			string lSprachenListe = pSeite.Request.Params["HTTP_ACCEPT_LANGUAGE"];
			if (string.IsNullOrEmpty(lSprachenListe)) {
				return string.Empty;
			}

			List<string> lSprachen = lSprachenListe.Split(new[] {",", ";"}, StringSplitOptions.RemoveEmptyEntries).ToList();
			if (lSprachen.Count > 0) {
				//Erste ist die, die man kennt
				return lSprachen[0];
			}
			return string.Empty;
		}
	}
}
