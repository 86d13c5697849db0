/*
 * Page model that combines Identity password sign-in with badge and fingerprint sign-in. Both
 * sign-in paths end in Weiter for the redirect. Any failure renders the page again with
 * Fehlermeldung set.
 */
using Microsoft.Extensions.Logging;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Areas.Anmelden
{
    /// <summary>
    /// Anmeldeseite /Anmelden/Login: prüft Benutzername und Web-Passwort und setzt das Anmelde-Cookie.
    /// Mit ?RFID=... oder ?FP=... meldet sie über Badge bzw. Fingerabdruck an. Nach der Anmeldung geht
    /// es zum Parameter Ziel (nur Pfade dieser Anwendung) oder zur Startseite.
    /// </summary>
    [AllowAnonymous]
    [IgnoreAntiforgeryToken]
    public class LoginModell : PageModel
    {
        private readonly SignInManager<TSZUser> mSignInManager;
        private readonly UserManager<TSZUser> mUserManager;
        private readonly TSZAuthentifizierung mTSZAuthentifizierung;
        private readonly ILogger<LoginModell> mLogger;

        public LoginModell(SignInManager<TSZUser> pSignInManager, UserManager<TSZUser> pUserManager,
                           TSZAuthentifizierung pTSZAuthentifizierung, ILogger<LoginModell> pLogger)
        {
            mSignInManager = pSignInManager;
            mUserManager = pUserManager;
            mTSZAuthentifizierung = pTSZAuthentifizierung;
            mLogger = pLogger;
        }

        [BindProperty]
        public string Anmeldename { get; set; }

        [BindProperty]
        public string Passwort { get; set; }

        [BindProperty]
        public bool AngemeldetBleiben { get; set; }

        /// <summary>
        /// SupportsGet binds Ziel from GET requests as well as from POSTs.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public string Ziel { get; set; }

        public string Fehlermeldung { get; private set; }

        public async Task<IActionResult> OnGetAsync(string RFID = null, string FP = null)
        {
            if (!string.IsNullOrEmpty(RFID) || !string.IsNullOrEmpty(FP))
            {
                using TSZDB lDB = TSZDBFunktionen.NeueDB();
                // RFID wins when both values are present.
                bool lAngemeldet = !string.IsNullOrEmpty(RFID)
                    ? await mTSZAuthentifizierung.LoginÜberRFID(lDB, RFID, mLogger)
                    : await mTSZAuthentifizierung.LoginÜberFingerabdruck(lDB, FP, mLogger);
                if (lAngemeldet)
                {
                    return Weiter();
                }
                Fehlermeldung = "Die Anmeldung ist fehlgeschlagen.";
            }
            return Page();
        }

        public async Task<IActionResult> OnPostAsync()
        {
            if (string.IsNullOrWhiteSpace(Anmeldename))
            {
                Fehlermeldung = "Bitte den Benutzernamen eingeben.";
                return Page();
            }

            TSZUser lUser = await mUserManager.FindByNameAsync(Anmeldename.Trim());
            // An unknown user and a wrong password get the same message, and a missing password is
            // checked as an empty string.
            if (lUser == null || !await mUserManager.CheckPasswordAsync(lUser, Passwort ?? string.Empty))
            {
                // Only the entered name is logged, never the password.
                mLogger.LogInformation("Anmeldung von '{Anmeldename}' abgelehnt", Anmeldename);
                Fehlermeldung = "Benutzername oder Passwort ist falsch.";
                return Page();
            }

            // AngemeldetBleiben makes the sign-in cookie persistent.
            await mSignInManager.SignInAsync(lUser, AngemeldetBleiben);
            mLogger.LogInformation("'{Benutzer}' angemeldet", lUser.UserName);
            return Weiter();
        }

        private IActionResult Weiter()
        {
            // Examples: an empty Ziel goes to the start page. "Zeiten" has no leading slash, so it
            // is not local and becomes "~/Zeiten". "//host" loses its slashes and becomes
            // "~/host". Anything still not local after that falls back to "~/".
            string lZiel = string.IsNullOrEmpty(Ziel) ? "~/" : Ziel;
            if (!Url.IsLocalUrl(lZiel))
            {
                lZiel = "~/" + lZiel.TrimStart('/');
            }
            return LocalRedirect(Url.IsLocalUrl(lZiel) ? lZiel : "~/");
        }
    }
}
