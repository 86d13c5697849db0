/*
 * Signs the current user out through ASP.NET Core Identity and sends them to the login page; GET
 * and POST run the same code, so either a plain link or a form post can end the session.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Areas.Anmelden
{
    /// <summary>
    /// /Anmelden/Logout: löscht das Anmelde-Cookie und geht zur Anmeldeseite.
    /// </summary>
    [AllowAnonymous]
    [IgnoreAntiforgeryToken]
    public class LogoutModell : PageModel
    {
        private readonly SignInManager<TSZUser> mSignInManager;

        public LogoutModell(SignInManager<TSZUser> pSignInManager)
        {
            mSignInManager = pSignInManager;
        }

        public async Task<IActionResult> OnGetAsync()
        {
            await mSignInManager.SignOutAsync();
            // LocalRedirect accepts only local URLs; "~/" resolves against the application's base
            // path.
            return LocalRedirect("~/Anmelden/Login");
        }

        public Task<IActionResult> OnPostAsync() => OnGetAsync();
    }
}
