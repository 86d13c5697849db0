/*
 * Checks each open Blazor Server connection on a fixed interval to confirm that its user still
 * exists and that the security stamp in the login claims still matches the stored one. The base
 * class calls ValidateAuthenticationStateAsync on that schedule and signs the connection out when
 * it returns false.
 */
using Microsoft.Extensions.Logging;
using System.Security.Claims;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Server;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Options;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Prüft alle 30 Minuten, ob der Benutzer einer offenen Verbindung noch existiert und sein
    /// Sicherheitsstempel noch gilt; sonst wird die Verbindung abgemeldet.
    /// </summary>
    public class RevalidatingIdentityAuthenticationStateProvider<TUser> : RevalidatingServerAuthenticationStateProvider
        where TUser : class
    {
        private readonly IServiceScopeFactory mScopeFactory;
        private readonly IdentityOptions mOptionen;

        public RevalidatingIdentityAuthenticationStateProvider(ILoggerFactory pLoggerFactory, IServiceScopeFactory pScopeFactory,
                                                               IOptions<IdentityOptions> pOptionen)
            : base(pLoggerFactory)
        {
            mScopeFactory = pScopeFactory;
            mOptionen = pOptionen.Value;
        }

        /// <summary>
        /// The base class waits this long between two checks of the same connection.
        /// </summary>
        protected override TimeSpan RevalidationInterval => TimeSpan.FromMinutes(30);

        protected override async Task<bool> ValidateAuthenticationStateAsync(AuthenticationState pZustand, CancellationToken pAbbruch)
        {
            using IServiceScope lScope = mScopeFactory.CreateScope();
            // A fresh scope is created for each check because UserManager and its store are scoped
            // services, while this provider outlives any single request.
            var lUserManager = lScope.ServiceProvider.GetRequiredService<UserManager<TUser>>();
            return await PrüfeSicherheitsstempel(lUserManager, pZustand.User);
        }

        private async Task<bool> PrüfeSicherheitsstempel(UserManager<TUser> pUserManager, ClaimsPrincipal pPrincipal)
        {
            // GetUserAsync looks the user up by the id claim, so a deleted user gives null and
            // ends the session.
            TUser lUser = await pUserManager.GetUserAsync(pPrincipal);
            if (lUser == null)
            {
                return false;
            }
            // Without stamp support there is nothing more to compare, so an existing user is
            // enough.
            if (!pUserManager.SupportsUserSecurityStamp)
            {
                return true;
            }
            string lStempel = pPrincipal.FindFirstValue(mOptionen.ClaimsIdentity.SecurityStampClaimType);
            string lStempelUser = await pUserManager.GetSecurityStampAsync(lUser);
            // A password change or another stamp reset makes the values differ and signs the
            // session out. A principal without a stamp claim fails unless the stored stamp is null
            // as well.
            return lStempel == lStempelUser;
        }
    }
}
