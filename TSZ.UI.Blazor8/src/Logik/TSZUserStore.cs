/*
 * Serves Identity users from the time-tracking database without ever writing to it. The
 * SignInManager calls FindByNameAsync during a password login; it maps an employee found by login
 * name to a TSZUser, and an empty name to a fixed super-user. FindByIdAsync builds a TSZUser from
 * the ID text alone, without a database query. The GUID that GetUserIdAsync returns becomes the
 * cookie's identifier claim. Create, Update and Delete always report failure, and the setters
 * discard their values.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Identity;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
namespace TSZ.UI.Blazor8.Logik
{
    public class TSZUserStore : IUserStore<TSZUser>
    {
        private TSZKontext mTSZKontext;
        public TSZUserStore(TSZKontext pTSZKontext) 
        {
            mTSZKontext = pTSZKontext;
        }
        /// <summary>
        /// Sucht einen Benutzer. Diese Methode wird vom SignInManager verwendet, um einen Benutzer zu authentifizieren.
        /// Abhängig von den Einstellungen (per Defaut im appsettings.json) wird ein Benutzer innerhalb
        /// der Standzeit authentifiziert.
        /// Die hier hinterlegte ID wird dann in einem Cookie gespeichert.
        /// </summary>
        public Task<TSZUser> FindByNameAsync(string pAnmeldename, CancellationToken cancellationToken)
        {
            return Task.Factory.StartNew(() =>
            {
                // A null or empty name gives a fixed TSZUser with the super-user ID and "Lic" as
                // name and e-mail, without any lookup.
                if (string.IsNullOrEmpty(pAnmeldename))
                {
                    var HoleUser = new TSZUser()
                    {
                        Email = "Lic",
                        UserName = "Lic",
                        Id = TSZUser.SuperUserID,
                    };
                    return HoleUser;
                }
                // A new database context is opened for each call and disposed when the lambda
                // ends. The search runs with pAktiv true, and a missing match returns null, so the
                // sign-in fails.
                using var lDB = TSZDBFunktionen.NeueDB();
                var HoleBenutzer = lDB.SucheMitarbeiter(pAktiv: true, pLogin: pAnmeldename).FirstOrDefault();
                if (HoleBenutzer == null)
                {
                    // kein Benutzer gefunden
                    return null;
                }
                else
                {
                    // Anmeldename is stored so that GetNormalizedUserNameAsync can return it, and
                    // Id becomes the user ID in the cookie.
                    var lNeuerUser = new TSZUser()
                    {
                        Anmeldename = pAnmeldename,
                        UserName = HoleBenutzer._Name,
                        Id = HoleBenutzer.Id,
                    };
                    return lNeuerUser;
                }
            });
        }
        /// <summary>
        /// Liefert immer FAILED
        /// </summary>
        public Task<IdentityResult> CreateAsync(TSZUser user, CancellationToken cancellationToken)
        {
            IdentityResult LiefereFailed()
            {
                return IdentityResult.Failed();
            }        
            // The local function runs through Task.Factory.StartNew, and its result contains no
            // error entries.
            return Task.Factory.StartNew(LiefereFailed);
        }
        /// <summary>
        /// Liefert immer FAILED
        /// </summary>
        public Task<IdentityResult> DeleteAsync(TSZUser user, CancellationToken cancellationToken)
        {
            IdentityResult LiefereFailed()
            {
                return IdentityResult.Failed();
            }
            return Task.Factory.StartNew(LiefereFailed);
        }
        public void Dispose()
        {
        }
        /// <summary>
        /// Sucht einen Benutzer. Diese Methode wird aus einem Cookie aufgerufen, sobald eine Seite angezeigt wird.
        /// Die GUID wird im Cookie gespeichert.
        /// </summary>
        public Task<TSZUser> FindByIdAsync(string userId, CancellationToken cancellationToken)
        {
           return Task.Factory.StartNew(() =>
           {
                // The TryParse result is ignored. Text that cannot be parsed leaves Guid.Empty as
                // the Id, with the raw text as name and e-mail. Because there is no lookup, any
                // text produces a user.
                System.Guid.TryParse(userId, out var lBenutzerID);
                if (lBenutzerID == System.Guid.Empty)
                {
                    var HoleUser = new TSZUser()
                    {
                        Email = userId,
                        UserName = userId,
                        Id = System.Guid.Empty,
                    };
                    return HoleUser;
                }
                else
                {
                    var lNeuerUser = new TSZUser()
                    {
                        Email = userId,
                        UserName = userId,
                        Id = lBenutzerID
                    };
                    return lNeuerUser;
                }

           });
        }
        /// <summary>
        /// Liefert den Anmeldenamen des Benutzers
        /// </summary>
        public async Task<string> GetNormalizedUserNameAsync(TSZUser user, CancellationToken cancellationToken)
        {
            await Task.CompletedTask;
            // Returns the login name exactly as it is stored, not a normalized form, and null when
            // user is null.
            return user?.Anmeldename;
        }
        /// <summary>
        /// Liefert die ID des Benutzers als Text
        /// </summary>
        public Task<string> GetUserIdAsync(TSZUser pTSZUser, CancellationToken cancellationToken)
        {
            return Task.Factory.StartNew(() =>
            {
                // ToString uses the hyphenated GUID format, which Guid.TryParse in the cookie
                // lookup accepts.
                return pTSZUser.Id.ToString();
            });
        }
        /// <summary>
        /// Liefert den Benutzernamen
        /// </summary>
        public Task<string> GetUserNameAsync(TSZUser pTSZUser, CancellationToken cancellationToken)
        {
            return Task.Factory.StartNew(() =>
            {
                return pTSZUser.UserName;
            });
        }

        public Task SetNormalizedUserNameAsync(TSZUser user, string normalizedName, CancellationToken cancellationToken)
        {
            // Normalized names are not stored, so the value passed in is discarded.
            return Task.CompletedTask;
        }
        public Task SetUserNameAsync(TSZUser user, string userName, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Liefert immer FAILED
        /// </summary>
        public Task<IdentityResult> UpdateAsync(TSZUser user, CancellationToken cancellationToken)
        {
            IdentityResult LiefereFailed()
            {
                return IdentityResult.Failed();
            }
            return Task.Factory.StartNew(LiefereFailed);
        }
    }
}
