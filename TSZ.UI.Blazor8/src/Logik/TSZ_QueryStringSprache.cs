/*
 * Picks the request culture from the query parameter Sprache and keeps it. The provider answers
 * for the current request, while the middleware stores the same value in the standard culture
 * cookie, so later requests without the parameter still get that culture.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Liest die Sprache aus dem Parameter "Sprache" der Adresse (z.B. ?Sprache=fr).
    /// </summary>
    public class TSZ_QueryStringRequestCultureProvider : RequestCultureProvider
    {
        public const string ParameterName = "Sprache";

        public override Task<ProviderCultureResult> DetermineProviderCultureResult(HttpContext httpContext)
        {
            string lSprache = httpContext.Request.Query[ParameterName];
            if (string.IsNullOrWhiteSpace(lSprache))
            {
                // A missing or blank parameter gives the null result, so the localization
                // middleware asks its next culture provider.
                return NullProviderCultureResult;
            }
            return Task.FromResult(new ProviderCultureResult(lSprache));
        }
    }

    /// <summary>
    /// Schreibt eine Sprache aus der Adresse ins Sprach-Cookie, damit sie für die folgenden Anfragen gilt.
    /// </summary>
    public class TSZ_QueryStringSpracheInCookie
    {
        private readonly RequestDelegate mNächste;

        public TSZ_QueryStringSpracheInCookie(RequestDelegate pNächste)
        {
            mNächste = pNächste;
        }

        public async Task InvokeAsync(HttpContext pKontext)
        {
            string lSprache = pKontext.Request.Query[TSZ_QueryStringRequestCultureProvider.ParameterName];
            if (!string.IsNullOrWhiteSpace(lSprache))
            {
                // IsEssential lets the cookie be written even when a consent policy holds back
                // non-essential cookies, and it lasts one year.
                pKontext.Response.Cookies.Append(CookieRequestCultureProvider.DefaultCookieName,
                    CookieRequestCultureProvider.MakeCookieValue(new RequestCulture(lSprache)),
                    new CookieOptions { Expires = DateTimeOffset.UtcNow.AddYears(1), IsEssential = true });
            }
            await mNächste(pKontext);
        }
    }
}
