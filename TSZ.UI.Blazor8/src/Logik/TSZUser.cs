using Microsoft.AspNetCore.Identity;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Angemeldeter Benutzer der Webanwendung. Die Id ist die Id des Mitarbeiters (TBenutzer.Id).
    /// </summary>
    public class TSZUser : IdentityUser<Guid>
    {
        /// <summary>
        /// Id des Notfall-Benutzers, der ohne Mitarbeiter in der Datenbank angemeldet wird.
        /// </summary>
        public static readonly Guid SuperUserID = new Guid("00000000-0000-0000-0000-000000000001");

        public string Anmeldename { get; set; }

        public TSZUser()
        {
            // IdentityUser setzt sonst einen zufälligen Sicherheitsstempel; der Store speichert keinen.
            SecurityStamp = string.Empty;
        }
    }
}
