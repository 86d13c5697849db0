/*
 * Sign-in checks the password against the staff member's web password in the database rather than
 * a stored hash. FindByNameAsync passes the typed name straight to the store. CheckPasswordAsync
 * opens a read-only context, asks BcMitarbeiter.PrüfeAnmeldung for the matching staff member, and
 * succeeds only when that record's Id equals the user's Id.
 */
using Microsoft.Extensions.Logging;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Options;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// UserManager der Webanwendung: der TSZUserStore hat keinen Passwortspeicher, daher prüft
    /// dieser Manager das Passwort über BcMitarbeiter.PrüfeAnmeldung gegen das Web-Passwort des
    /// Mitarbeiters.
    /// </summary>
    public class TSZUserManager : UserManager<TSZUser>
    {
        public TSZUserManager(IUserStore<TSZUser> store, IOptions<IdentityOptions> optionsAccessor,
                              IPasswordHasher<TSZUser> passwordHasher, IEnumerable<IUserValidator<TSZUser>> userValidators,
                              IEnumerable<IPasswordValidator<TSZUser>> passwordValidators, ILookupNormalizer keyNormalizer,
                              IdentityErrorDescriber errors, IServiceProvider services, ILogger<UserManager<TSZUser>> logger)
            : base(store, optionsAccessor, passwordHasher, userValidators, passwordValidators, keyNormalizer, errors, services, logger)
        {
        }

        /// <summary>
        /// Reports password support although the store has no password storage; CheckPasswordAsync
        /// below does the actual check.
        /// </summary>
        public override bool SupportsUserPassword => true;

        /// <summary>
        /// Sucht mit dem Anmeldenamen wie eingegeben: die Anmeldenamen werden nicht normalisiert gespeichert.
        /// </summary>
        public override Task<TSZUser> FindByNameAsync(string pAnmeldename)
        {
            // Skips the base lookup, which normalizes the name first, so the store gets the name
            // exactly as typed.
            return Store.FindByNameAsync(pAnmeldename, CancellationToken);
        }

        public override Task<bool> CheckPasswordAsync(TSZUser pUser, string pPasswort)
        {
            // A null user or empty login name fails at once, before any database context is
            // opened.
            if (pUser == null || string.IsNullOrEmpty(pUser.Anmeldename))
            {
                return Task.FromResult(false);
            }

            using TSZDB lDB = TSZDBFunktionen.NeueDB();
            TBenutzer lBenutzer = BcMitarbeiter.PrüfeAnmeldung(lDB, pUser.Anmeldename, pPasswort ?? string.Empty, false);
            // A login that resolves to another staff member's record also fails.
            return Task.FromResult(lBenutzer != null && lBenutzer.Id == pUser.Id);
        }
    }
}
