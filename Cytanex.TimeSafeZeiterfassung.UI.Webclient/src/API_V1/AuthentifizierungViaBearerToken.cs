/*
 * Authenticates API requests by comparing the parameter of the Authorization header with the
 * WebserviceSecurityID from the system settings. On a match the request gets a principal named
 * after the token. Otherwise the filter sets a 401 result from Authentifizierungsfehler whose
 * reason phrase names the failure.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Filters;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.API_V1
{
    public class AuthentifizierungViaBearerToken : System.Attribute, System.Web.Http.Filters.IAuthenticationFilter
    {
        /// <summary>
        /// Only one instance of this filter applies to an action or controller.
        /// </summary>
        public bool AllowMultiple
        {
            get { return false; }
        }

        public async Task AuthenticateAsync(HttpAuthenticationContext context, CancellationToken cancellationToken)
        {
            // Completes at once, and the checks below run synchronously.
            await Task.Delay(0);

            var lErwarteterTokenWert = Logik.DomainLayer.BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad).Einstellungen.WebserviceSecurityID;
            // With no configured ID, every request is rejected; no token is accepted.
            if (String.IsNullOrEmpty(lErwarteterTokenWert))
            {
                context.ErrorResult = new Authentifizierungsfehler("WebserviceSecurityID nicht gesetzt", context.Request);
                return;
            }

            AuthenticationHeaderValue lAuthorization = context.Request.Headers.Authorization;
            if (String.IsNullOrEmpty(lAuthorization?.Parameter))
            {
                context.ErrorResult = new Authentifizierungsfehler("Authorization Header nicht gesetzt", context.Request);
                return;
            }

            // An exact, case-sensitive comparison of the header parameter with the configured ID.
            if (lAuthorization.Parameter != lErwarteterTokenWert)
            {
                context.ErrorResult = new Authentifizierungsfehler("Falsche WebserviceSecurityID", context.Request);
                return;
            }

            var lIdentity = new GenericIdentity(lAuthorization.Parameter, "Bearer");
            // The principal has no roles, only the token as its name with authentication type
            // Bearer.
            context.Principal = new GenericPrincipal(lIdentity, null);
        }

        public async Task ChallengeAsync(HttpAuthenticationChallengeContext context, CancellationToken cancellationToken)
        {
            await Task.Delay(0);
        }
    }

    public class Authentifizierungsfehler : IHttpActionResult
    {
        public Authentifizierungsfehler(string reasonPhrase, HttpRequestMessage request)
        {
            ReasonPhrase = reasonPhrase;
            Request = request;
        }

        public string ReasonPhrase { get; private set; }

        public HttpRequestMessage Request { get; private set; }

        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(Execute());
        }

        private HttpResponseMessage Execute()
        {
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.Unauthorized);
            response.RequestMessage = Request;
            // The reason phrase carries the failure text from AuthenticateAsync into the 401
            // status line.
            response.ReasonPhrase = ReasonPhrase;
            return response;
        }
    }
}
