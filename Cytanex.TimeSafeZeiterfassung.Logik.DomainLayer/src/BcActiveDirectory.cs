/*
 * Checks a login against a Windows domain, or against the local machine when the domain name
 * equals the machine name, and looks up a user principal name for an account name. Both public
 * methods return false or null for an empty domain and for any exception, so callers never see
 * directory errors. The context helpers wrap their own failures in FacException, and the callers'
 * catch blocks then swallow those too.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    using Cytanex.TimeSafeZeiterfassung.Common;
    using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
    using System;
    using System.DirectoryServices.AccountManagement;

    internal class BcActiveDirectory
    {
        /// <summary>
        /// Succeeds only when the account is found through a context opened with the login's own
        /// credentials and ValidateCredentials then accepts login and password.
        /// </summary>
        internal static bool PrüfePasswort(LoginDaten pLoginDaten)
        {
            // Without a domain there is no directory check, and the result is a plain failure.
            if (string.IsNullOrEmpty(pLoginDaten.Domäne))
            {
                return false;
            }

            try
            {
                // The directory types are touched only in this local function, so a runtime
                // without them (Mono) lands in the catch below, as without a reachable domain.
                bool PrüfeAmDomänenController()
                {
                bool lLoginOk = false;
                using (PrincipalContext lKontext = ErzeugeDomänenKontext(pLoginDaten))
                {
                    using (UserPrincipal lBenutzer = UserPrincipal.FindByIdentity(lKontext, pLoginDaten.Login))
                    {
                        // Short-circuit: credentials are validated only when the account exists;
                        // an unknown account gives false without a second call.
                        lLoginOk = lBenutzer != null && lKontext.ValidateCredentials(pLoginDaten.Login, pLoginDaten.Passwort);
                    }
                }

                return lLoginOk;
                }

                return PrüfeAmDomänenController();
            }
            catch (Exception)
            {
                // Anmeldung am Domänencontroller fehlgeschlagen (z.B. falsche Logindaten) >> Abbruch
                return false;
            }
        }

        public static string? LiefereUserPrincipalName(string pDomäne, string pLogin)
        {
            if (string.IsNullOrEmpty(pDomäne))
            {
                return null;
            }

            try
            {
                // As in PrüfePasswort, only the local function touches the directory types.
                string? LiefereAmDomänenController()
                {
                using (PrincipalContext lKontext = ErzeugeDomänenKontextAnonym(pDomäne))
                {
                    // Looks the account up by its SAM account name in a context opened without
                    // explicit credentials; an unknown account falls through to null.
                    using (UserPrincipal lBenutzer = UserPrincipal.FindByIdentity(lKontext, IdentityType.SamAccountName, pLogin))
                    {
                        if (lBenutzer != null)
                        {
                            return lBenutzer.UserPrincipalName;
                        }
                    }
                }
                return null;
                }

                return LiefereAmDomänenController();
            }
            catch (Exception)
            {
                // Anmeldung am Domänencontroller fehlgeschlagen (z.B. falsche Logindaten) >> Abbruch
                return null;
            }

            return null;
        }

        private static PrincipalContext ErzeugeDomänenKontext(LoginDaten pLoginDaten)
        {
            try
            {
                // The context binds with the user's own login and password, so a rejected login
                // can already fail here and arrives at the caller as FacException.
                return new PrincipalContext(BestimmeContextType(pLoginDaten.Domäne), pLoginDaten.Domäne, pLoginDaten.Login, pLoginDaten.Passwort);
            }
            catch (Exception lException)
            {
                throw new FacException(FacException.ExDetail.ADAnmeldungAmDomainControllerFehlgeschlagen, pLoginDaten.Domäne, lException);
            }
        }

        private static PrincipalContext ErzeugeDomänenKontextAnonym(string pDomäne)
        {
            try
            {
                // No credentials are given, so the context binds with those of the running
                // process.
                return new PrincipalContext(BestimmeContextType(pDomäne), pDomäne);
            }
            catch (Exception lException)
            {
                throw new FacException(FacException.ExDetail.ADAnmeldungAmDomainControllerFehlgeschlagen, pDomäne, lException);
            }
        }

        private static ContextType BestimmeContextType(string pDomäne)
        {
            // The comparison ignores case, so domain "host01" matches machine "HOST01" and the
            // local account store is used instead of a domain.
            if (Environment.MachineName.Equals(pDomäne, StringComparison.OrdinalIgnoreCase) == true)
            {
                return ContextType.Machine;
            }
            else
            {
                return ContextType.Domain;
            }
        }
    }
}
