/*
 * Guards API requests by comparing the bearer token in the Authorization header with the
 * WebserviceSecurityID from lazily loaded global settings. On a missing setting, missing header or
 * mismatch it sets a 401 JSON result, which ends the request there. On success it replaces the
 * request user with a principal whose identity is named Bearer.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Mvc.Filters;
using System.Security.Claims;
using System.Security.Principal;

namespace TSZ.UI.Blazor8.API_V1;

public class Authentifizierung : IAuthorizationFilter
{
    public Authentifizierung()
    {
    }

    private static GlobaleDaten ErzeugeGlobaledaten()
    {
        return BcSystemeinstellungen.ErzeugeGlobaleDaten("");
    }

    public void OnAuthorization(AuthorizationFilterContext pFilterKontext)
    {
        var global = mGlobaleDaten.Value;

        string webserviceKey = global.Einstellungen.WebserviceSecurityID;

        if(String.IsNullOrEmpty(webserviceKey))
        {
            pFilterKontext.Result = new AuthentifizierungAbgelehnt("WebserviceSecurityID nicht gesetzt");
            return;
        }

        var request = pFilterKontext.HttpContext.Request;

        var auth = request.Headers.Authorization.FirstOrDefault();

        if(String.IsNullOrEmpty(auth))
        {
            pFilterKontext.Result = new AuthentifizierungAbgelehnt("Authorization Header (Bearer) nicht gesetzt");
            return;
        }

        // Removes every occurrence of Bearer, not only a leading one, then trims, so Bearer abc123
        // becomes abc123.
        var parsedKey = auth.Replace("Bearer", "").Trim();

        // Exact, case-sensitive string comparison.
        if(parsedKey != webserviceKey)
        {
            pFilterKontext.Result = new AuthentifizierungAbgelehnt("Falsche WebserviceSecurityID");
            return;
        }

        GenericIdentity identity = new GenericIdentity("Bearer");

        pFilterKontext.HttpContext.User = new ClaimsPrincipal(identity);
    }

    /// <summary>
    /// Built once per process on first use, so later changes to the setting are not seen by this
    /// filter.
    /// </summary>
    private static Lazy<GlobaleDaten> mGlobaleDaten = new Lazy<GlobaleDaten>(ErzeugeGlobaledaten);

    private class AuthentifizierungAbgelehnt : Microsoft.AspNetCore.Mvc.JsonResult
    {
        public AuthentifizierungAbgelehnt(string pMeldung) : base(pMeldung)
        {
            StatusCode = 401;
        }
    }
}
