/*
 * Determines which employee a web request belongs to from three sources: an RFID number or
 * fingerprint in the request, the authenticated login identity, or a long-lived encrypted
 * forms-authentication cookie. A card or fingerprint login first clears the session and deletes
 * the stored cookie, then looks up the employee, so an earlier identity does not carry over.
 * SpeichereAutomatischeAnmeldung writes the cookie, LeseGespeicherteAnmeldung reads it back, and
 * LöscheAutomatischeAnmeldung overwrites it with an empty copy that expires at once; all three use
 * the same cookie name.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Principal;
using System.Web.Security;
using System.Web.SessionState;
using System.Web;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;


namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen
{
    public static class Authentifizierungsfunktionen
    {
        /// <summary>
        /// Shared by the write, read and delete methods, so changing it strands cookies that
        /// browsers already hold.
        /// </summary>
        private const string AnmeldeCookieName = "TSZAUTH";


        /// <summary>
        /// Sucht den Mitarbeiter aus der übergeben RFID-Kartennummer oder dem Fingerabruck.
        /// Ist eine RFID-Kartennummer vorhanden, wird diese bevorzugt, sonst wird der Fingerabdruck verwendet.
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pSeite"></param>
        /// <returns></returns>
        internal static TBenutzer SucheMitarbeiterAusRequstInformationen(TSZDB pDB, System.Web.UI.Page pSeite)
        {
            TBenutzer vBenutzer = null;

            var vRfid = WebHilfsfunktionen.LiefereRequestParameter(pSeite.Request, "RFID");
            // RFID takes precedence; FP is read only when RFID is missing or empty.
            if (String.IsNullOrEmpty(vRfid))
            {
                vRfid = WebHilfsfunktionen.LiefereRequestParameter(pSeite.Request, "FP");
                if (String.IsNullOrEmpty(vRfid))
                {
                    // With neither parameter present, the session and cookie are left untouched.
                    return null;
                }
                // Clearing happens before the lookup, so a fingerprint that matches nobody still
                // ends the current session and the automatic login.
                SessionDaten.SessionLöschen(pSeite);
                LöscheAutomatischeAnmeldung(pSeite.Response);


                // Suche Mitarbeiter durch den Fingerabdruck
                var vFingerabdruck = new Fingerabdruck(Convert.ToBase64String(HttpUtility.UrlDecodeToBytes(vRfid)));
                vBenutzer = BcMitarbeiter.SucheMitarbeiterMitFingerabdruck(pDB, vFingerabdruck, 50)
                        .FirstOrDefault();
            }
            else
            {
                SessionDaten.SessionLöschen(pSeite);
                LöscheAutomatischeAnmeldung(pSeite.Response);

                // Suche Mitarbeiter durch die RFID-Nummer
                Byte[] vRfidBytes;
                // The RFID value must be Base64; invalid input returns null, although the session
                // and cookie are already cleared at that point.
                try
                {
                    vRfidBytes = Convert.FromBase64String(vRfid);

                }
                catch (FormatException)
                {
                    return null;
                }
                // The decoded bytes are read as ASCII, so for example "MTIz" becomes "123" before
                // the search.
                var vRfidString = ASCIIEncoding.ASCII.GetString(vRfidBytes);
                vBenutzer = pDB.SucheMitarbeiter(null, null, null, null, null, null, true, vRfidString)
                            .FirstOrDefault();
            }
            if (vBenutzer == null)
            {
                return null;
            }
            // An employee who has left as of now is rejected even when found.
            if (vBenutzer.IstAusgetreten(DateTime.Now))
            {
                return null;
            }
            return vBenutzer;
        }

        /// <summary>
        /// Prüft, ob im Request Anmeldeinformationen in Form von RFID-Nummern oder Fingerabdrücken vorhanden sind.
        /// </summary>
        /// <param name="pRequest"></param>
        /// <returns></returns>
        internal static bool SindAnmeldinformationenImRequest(HttpRequest pRequest)
        {
            // Only the presence of a key is checked, so "RFID=" with an empty value still returns
            // true, while SucheMitarbeiterAusRequstInformationen treats an empty value as absent.
            var vQueryParameter = System.Web.HttpUtility.ParseQueryString(pRequest.QueryString.ToString());
            return (vQueryParameter.AllKeys.Contains("FP") || vQueryParameter.AllKeys.Contains("RFID"));
        
        }

        /// <summary>
        /// Prüft die Anmeldung des Webusers.
        /// Ist der Benutzer authentifiziert, wird der aktive Mitarbeiter zum Logonnamen gesucht.
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pLogin"></param>
        /// <returns></returns>
        internal static TBenutzer AnmeldungViaLogin(TSZDB pDB, IPrincipal pLogin)
        {
            if (pLogin.Identity.IsAuthenticated)
            {
                // Only the first employee matching the login name is returned.
                return pDB.SucheMitarbeiter(null, null, null, null, null, pLogin.Identity.Name, true).FirstOrDefault();
            }
            return null;
        }

        public static TBenutzer LeseGespeicherteAnmeldung(TSZDB pDB, HttpRequest pRequest)
        {
            // Any failure, including a cookie that cannot be decrypted, yields null instead of an
            // exception.
            try
            {
                var vMyCookie = pRequest.Cookies[AnmeldeCookieName];
                if (vMyCookie == null)
                {
                    return null;
                }
                var vMyCookieValue = FormsAuthentication.Decrypt(vMyCookie.Value);
                // Decrypt can return null, and expired tickets are ignored.
                if (vMyCookieValue == null || vMyCookieValue.Expired)
                {
                    return null;
                }
                return BcMitarbeiter.PrüfeAnmeldung(pDB, vMyCookieValue.Name, null, true);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Speichert die übergebenen Anmeldeinformationen in einem Cookie innerhalb des Response.
        /// </summary>
        /// <param name="pBenutzer"></param>
        /// <param name="pResponse"></param>
        public static void SpeichereAutomatischeAnmeldung(TBenutzer pBenutzer, HttpResponse pResponse)
        {
            // 60 * 24 * 365 = 525600 minutes, one year; the ticket and the cookie expiry use the
            // same span.
            int vMinutes = 60 * 24 * 365;
            // Only the web user name goes into the ticket, and LeseGespeicherteAnmeldung re-checks
            // it with PrüfeAnmeldung on every read.
            string vValues = FormsAuthentication.Encrypt(new FormsAuthenticationTicket(pBenutzer.WebBenutzerName, true, vMinutes));
            var vMyCookie = new HttpCookie(AnmeldeCookieName, vValues);
            vMyCookie.Expires = DateTime.Now.AddMinutes(vMinutes);
            vMyCookie.HttpOnly = true;
            pResponse.Cookies.Add(vMyCookie);
        }

        internal static void LöscheAutomatischeAnmeldung(HttpResponse pResponse)
        {
            var vMyCookie = new HttpCookie(AnmeldeCookieName, "");
            // The expiry is set to the current moment so the browser discards the cookie, and
            // HttpOnly matches the cookie that was stored.
            vMyCookie.Expires = DateTime.Now.AddMinutes(0);
            vMyCookie.HttpOnly = true;
            pResponse.Cookies.Add(vMyCookie);
        }

    }
}
