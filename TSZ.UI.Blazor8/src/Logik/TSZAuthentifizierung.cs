/*
 * Signs users in and out through the Identity SignInManager, finds the user who is currently
 * signed in, and routes to the login page with a return target. Password, RFID and fingerprint
 * logins each find a TBenutzer, reject anyone for whom IstAusgetreten is true, and then issue the
 * cookie through SignInAsync. Logout signs out and then clears the shared TSZKontext. The static
 * LiefereEingeloggtenBenutzer works from an AuthenticationStateProvider instead: it first matches
 * any GUID claim against tBenutzer, then falls back to a Windows name claim that contains a
 * backslash. Both URL builders add the current path below the base URI to the existing query as a
 * "Ziel" parameter.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Diese Klasse wird bei der BenutzerAuthentifizierung benutzt
    /// </summary>
    public class TSZAuthentifizierung
    {
        private NavigationManager mNavigationManager;
        private SignInManager<TSZUser> mSignInManager;
        /// <summary>
        /// Der Kontext des aktuellen aufgerufenen Blazor-Servers
        /// </summary>
        private TSZKontext mTSZKontext;
        public TSZAuthentifizierung(NavigationManager pNavigationManager, SignInManager<TSZUser> pSignInManager, TSZKontext pTSZKontext)
        {
            mNavigationManager = pNavigationManager;
            mSignInManager = pSignInManager;
            mTSZKontext = pTSZKontext;
        }
        /// <summary>
        /// Liefert wahr, wenn der aktuelle Benutzer einen nameidentifier-Claim hat
        /// </summary>
        public bool IstBenutzerEingeloggt()
        {
            // Three cases count as not logged in: a missing manager, a missing Context, and a
            // Context getter that throws.
            if (mSignInManager == null)
            {
                return false;
            }
            try
            {
                if (mSignInManager.Context == null)
                {
                    return false;
                }
            }
            catch(Exception)
            {
                return false;
            }
            var lAuthenticationState = mSignInManager.Context.User;
            if (lAuthenticationState == null)
            {
                return false;
            }
            // The claim type is matched by substring, so the full name-identifier URI used by
            // Identity counts as well as any other type that contains "nameidentifier".
            var lIstEingeloggt = lAuthenticationState.HasClaim(c => c.Type.Contains("nameidentifier"));
            return lIstEingeloggt;
        }
        /// <summary>
        /// Liefert vom eingeloggten Benutzer die Benutzerdaten. 
        /// </summary>
        public static TBenutzer LiefereEingeloggtenBenutzer(TSZDB pDB, GlobaleDaten pGD, AuthenticationStateProvider pAuthenticationStateProvider)
        {
            // The async provider call is moved to the thread pool and then blocked on with Result,
            // which keeps this static method synchronous; an exception from the provider arrives
            // here wrapped in an AggregateException.
            var HoleMitarbeiterAusCookieTask = Task.Run(() =>
            {
                // das Cookie kommt aus den Claims
                return pAuthenticationStateProvider.GetAuthenticationStateAsync();
            });
            var HoleUser = HoleMitarbeiterAusCookieTask.Result;
            ClaimsPrincipal principal = HoleUser.User;

            // The GUID-claim lookup takes precedence. The Windows name lookup is tried only when
            // no claim value resolves to an active user. Null from both means no one is signed in.
            var lMitarbeiter = SucheBenutzerAusCookieOderAnmelden(pDB, pGD, principal);
            if (lMitarbeiter != null)
            {
                return lMitarbeiter;
            }
            lMitarbeiter = SucheBenutzerAusWinAuthentifizierung(pDB, pGD.Uhr.AktuelleZeit, principal);
            if (lMitarbeiter != null)
            {
                return lMitarbeiter;
            }
            return null;
        }
        /// <summary>
        /// Liefert die Query-Parameter der aktuellen Seite, ergänzt um den relativen Pfad als "Ziel"
        /// </summary>
        public static string BestimmeQueryParameter(NavigationManager pNavigationManager)
        {
            var BaseUrl = new Uri(pNavigationManager.BaseUri.Trim('/'));
            var Uri = new Uri(pNavigationManager.Uri.Trim('/'));
            NameValueCollection lSammlung = HttpUtility.ParseQueryString(Uri.Query);
            // When the app runs at the host root, the base path is "/" and the page path is used
            // as it is, with only a trailing slash removed.
            string DownOnLink = BaseUrl.AbsolutePath == "/" ? Uri.AbsolutePath.TrimEnd('/') : Uri.AbsolutePath.Replace(BaseUrl.AbsolutePath, "");
            DownOnLink = DownOnLink?.Trim('/');
            if (!string.IsNullOrEmpty(DownOnLink))
            {
                // Add keeps any Ziel value that is already in the query, so the output can then
                // contain two Ziel entries.
                lSammlung.Add("Ziel", DownOnLink);
            }
            // Returns an empty string when there is neither a query nor a sub-path; callers test
            // for that to leave out the '?'.
            return lSammlung.ToString();
        }
        /// <summary>
        /// Gehe auf Anmelden.
        /// Aktion Zurück sollte zur aktuell Seite navigieren
        /// </summary>
        public void WechsleZuAnmeldenSeite()
        {
            // The Ziel produced here is relative to the base URI and has no leading slash.
            string QueryParameter = BestimmeQueryParameter(mNavigationManager);
            string lZiel = mNavigationManager.BaseUri + "Anmelden/Login";
            if (!string.IsNullOrEmpty(QueryParameter))
            {
                lZiel = lZiel + "?" + QueryParameter;
            }
            // Weil bei der Authentifizierung, der Server neu gestartet
            // wird, soll auch eine Seite völlig neu aufgebaut werden.
            mNavigationManager.NavigateTo(lZiel.ToString(), forceLoad: true, replace: true);
        }
        /// <summary>
        /// Meldet den aktuellen Benutzer ab
        /// </summary>
        public async Task MeldeBenutzerAb()
        {
            // The Identity cookie is removed first; the context is cleared afterwards so it no
            // longer holds the previous user.
            await mSignInManager.SignOutAsync();
            mTSZKontext.SetzeKeinenBenutzer();
        }
        /// <summary>
        /// Wechselt zur Anmeldeseite und übergibt den aktuellen Pfad als Ziel.
        /// Dies ist wichtig, wenn ein neuer Benutzer sich anmeldet.
        /// </summary>
        public void MeldeBenutzerAbundRufeSeiteAuf()
        {

            // Unlike WechsleZuAnmeldenSeite, this target uses BestimmeUrlPfad, whose Ziel keeps
            // the base path and its leading slash.
            string lZiel = mNavigationManager.BaseUri + "Anmelden/Login";
            string UrlPfad = BestimmeUrlPfad(mNavigationManager);
            if (!string.IsNullOrEmpty(UrlPfad))
            {
                lZiel = lZiel + "?" + UrlPfad;
            }
            
            // forceLoad reloads the page from the server, and replace keeps the current URL out of
            // the browser history.
            mNavigationManager.NavigateTo(lZiel, forceLoad: true, replace: true);
        }
        /// <summary>
        /// Bestimmt die akutelle URL und baut sie für 
        /// eine weitere Navigation auf
        /// </summary>
        public static string BestimmeUrlPfad(NavigationManager pNavigationManager)
        {
            var BaseUrl = new Uri(pNavigationManager.BaseUri.Trim('/'));
            var Uri = new Uri(pNavigationManager.Uri.Trim('/'));
            NameValueCollection lSammlung = HttpUtility.ParseQueryString(Uri.Query);
            // Example: with base /app and page /app/Zeiten, Replace leaves /Zeiten and Ziel
            // becomes /app/Zeiten. At the root base, the page /Zeiten also gives /Zeiten, because
            // the trimmed base path "/" becomes empty.
            string DownOnLink = BaseUrl.AbsolutePath == "/" ? Uri.AbsolutePath.TrimEnd('/') : Uri.AbsolutePath.Replace(BaseUrl.AbsolutePath, "");
            if (!string.IsNullOrEmpty(DownOnLink))
            {
                lSammlung.Add("Ziel", BaseUrl.AbsolutePath.TrimEnd('/') + DownOnLink);
            }
            return lSammlung.ToString();
        }
        /// <summary>
        /// Meldet sich mit einem Chip an
        /// </summary>
        /// <param name="pDB">DB Kontext</param>
        /// <param name="pRFID">Chip nummer von einem R40</param>
        /// <param name="pLogger">Logausgabe bei Anmeldung</param>
        public async Task<bool> LoginÜberRFID(TSZDB pDB, string pRFID, ILogger pLogger)
        {
            // Leer keine Anmeldung
            if (string.IsNullOrEmpty(pRFID))
            {
                return false;
            }

            // Base64 prüfe die Anmeldung
            try
            {
                // This first decode only validates the input: text that is not Base64 ends the
                // login with false. The value is decoded again below.
                Convert.FromBase64String(pRFID);
            }
            catch (Exception)
            {
                return false;
            }
            // The decoded bytes, read as ASCII, are the chip number passed to SucheMitarbeiter;
            // only the first match is used.
            var lKlarText = Encoding.ASCII.GetString(Convert.FromBase64String(pRFID));
            TBenutzer? lBenutzer = pDB.SucheMitarbeiter(pAktiv: null, pRFID: lKlarText).FirstOrDefault();
            if (lBenutzer == null)
            {
                // kein Benutzer gefunden
                return false;
            }
            // This check uses the local clock, while the cookie lookup takes its time from
            // GlobaleDaten.Uhr.
            if (lBenutzer.IstAusgetreten(DateTime.Now))
            {
                return false;
            }
            // The TSZUser is built directly from the found employee. SignInAsync reads its Id
            // through the store's GetUserIdAsync, so this GUID becomes the claim that
            // SucheBenutzerAusCookieOderAnmelden parses later.
            var lUser = new TSZUser
            {
                Id = lBenutzer.Id,
                UserName = lBenutzer._Name,
            };
            // isPersistent false gives a session cookie, and "RFID" is recorded as the
            // authentication method.
            await mSignInManager.SignInAsync(lUser, false, "RFID");
            pLogger.Log(LogLevel.Information, "'" + lUser.UserName + "' eingeloggt via RFID");
            return true;
        }
        /// <summary>
        /// Meldet sich mit einem Fingerabdruck an
        /// Der Finger abruck muss via Querystring übergeben werden
        /// Es ist eine verschlüsselte Binärdarstellung.
        /// </summary>
        /// <param name="pDB">DB Kontext</param>
        /// <param name="pFP">Uri encodierter Binärstrom desFingerabdruck</param>
        /// <param name="pLogger">Logausgabe bei Anmeldung</param>
        public async Task<bool> LoginÜberFingerabdruck(TSZDB pDB, string pFP, ILogger pLogger)
        {
            // Leer keine Anmeldung
            if (string.IsNullOrEmpty(pFP))
            {
                return false;
            }
            Fingerabdruck lFingerAbdruck;
            try
            {
                // The query value is URL-decoded to raw bytes and encoded again as Base64, because
                // Fingerabdruck takes Base64 text. Any exception during decoding or construction
                // gives false.
                var lIstBinär = HttpUtility.UrlDecodeToBytes(pFP);
                string lIstBase64 = Convert.ToBase64String(lIstBinär);
                lFingerAbdruck = new Fingerabdruck(lIstBase64);
            }
            catch (Exception)
            {
                return false;
            }
            // 50 is passed unchanged to the matcher, and the first hit wins.
            var HoleBenutzer = BcMitarbeiter.SucheMitarbeiterMitFingerabdruck(pDB, lFingerAbdruck, 50);
            var lMitarbeiter = HoleBenutzer.FirstOrDefault();
            if (lMitarbeiter == null)
            {
                // kein Benutzer gefunden
                return false;
            }
            if (lMitarbeiter.IstAusgetreten(DateTime.Now))
            {
                return false;
            }
            var lUser = new TSZUser
            {
                Id = lMitarbeiter.Id,
                UserName = lMitarbeiter._Name,
            };
            // This is the same sign-in as for RFID, recorded with the method "FP".
            await mSignInManager.SignInAsync(lUser, false, "FP");
            pLogger.LogInformation($"'{lUser.UserName}' eingeloggt via Fingerabdruck");
            return true;
        }
        /// <summary>
        /// Sucht einen Benutzer. Diese Methode wird aus einem Cookie aufgerufen, sobald eine Seite angezeigt wird.
        /// Die GUID wird im Cookie gespeichert.
        /// </summary>
        private static TBenutzer SucheBenutzerAusCookieOderAnmelden(TSZDB pDB, GlobaleDaten pGD, ClaimsPrincipal pPrincipal)
        {
            // Every claim value is tried as a GUID, not only the name-identifier claim. The first
            // one that maps to an active user is returned.
            foreach (var claim in pPrincipal.Claims)
            {
                var lBenutzerWasPosted = System.Guid.TryParse(claim?.Value, out var lBenutzerID);
                if (lBenutzerWasPosted)
                {
                    // An ID that is not found gives null, which PrüfeBenutzerBerechtigung counts
                    // as inactive.
                    var lActivBenutzer = pDB.tBenutzer.Find(lBenutzerID);
                    bool lActiv = PrüfeBenutzerBerechtigung(pGD.Uhr.AktuelleZeit, lActivBenutzer);
                    if (lActiv)
                    {
                        return lActivBenutzer;
                    }
                    else if (lBenutzerID.Equals(TSZUser.SuperUserID))
                    {
                        // Emergency user.
                        // Der SuperUser kann sich auch anmelden, wenn die DB leer ist
                        var lEmergencyBenutzer = BcMitarbeiter.ErzeugeSuperUser("SuperUser");
                        lEmergencyBenutzer.Id = TSZUser.SuperUserID;
                        lEmergencyBenutzer.IDDB = lEmergencyBenutzer.Id;
                        lEmergencyBenutzer.WeitereOrgEinheiten = new System.Collections.Generic.List<TOrgEinheit>();
                        lEmergencyBenutzer.TOrgEinheit = pDB.tOrgEinheit.First();
                        return lEmergencyBenutzer;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Sucht einen Benutzer anhand der Anmeldung
        /// Dies funktioniert aber nur mit "http(s)://domäne.." ? bzw. 
        /// nur im einer Domäne 
        /// </summary>
        private static TBenutzer SucheBenutzerAusWinAuthentifizierung(TSZDB pDB, DateTime pJetzt, ClaimsPrincipal pAuthState)
        {
            var lClaim = pAuthState.Claims?.FirstOrDefault(o => o.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name");
            if (lClaim == null)
            {
                return null;
            }
            if(!lClaim.Value.Contains('\\'))
            {
                return null;
            }
            var lMitarbeiter = pDB.SucheMitarbeiter(pLogin: lClaim.Value).FirstOrDefault();
            var lActiv = PrüfeBenutzerBerechtigung(pJetzt, lMitarbeiter);
            if(lActiv)
            {
                return lMitarbeiter;
            }
            return null;
        }
        /// <summary>
        /// A null user, or one who has left at pJetzt, has no access; no other rights are checked.
        /// </summary>
        private static bool PrüfeBenutzerBerechtigung(DateTime pJetzt, TBenutzer? pBenutzer)
        {
            if (pBenutzer == null)
            {
                return false;
            }
            if (pBenutzer.IstAusgetreten(pJetzt))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Macht den Login via signInManager
        /// </summary>
        internal async Task <bool> MeldeBenutzerAn(string pBenutzername, string pPasswort, bool pAnmeldungSpeichern)
        {
            // Only Succeeded is returned, so lockout, a two-factor requirement and a wrong
            // password all come back as false.
            var Ergebnis = await mSignInManager.PasswordSignInAsync(userName: pBenutzername,
                                                                    password: pPasswort,
                                                                    isPersistent: pAnmeldungSpeichern,
                                                                    lockoutOnFailure: true);
            return Ergebnis.Succeeded;
        }
    }
}
