namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// A Windows login split into domain and user: "DOMÄNE\benutzer" (SAM form) or
    /// "benutzer@domäne.tld" (user principal name). A login without either has no domain.
    /// </summary>
    internal class LoginDaten
    {
        public LoginDaten(string pLogin, string pPasswort)
        {
            Passwort = pPasswort;
            Login = pLogin ?? string.Empty;
            int lBackslash = Login.IndexOf('\\');
            int lAt = Login.IndexOf('@');
            if (lBackslash > 0)
            {
                Domäne = Login.Substring(0, lBackslash);
                Login = Login.Substring(lBackslash + 1);
            }
            else if (lAt > 0)
            {
                IstUserPrincipalName = true;
                Domäne = Login.Substring(lAt + 1);
            }
        }

        /// <summary>The user name; for a user principal name the whole name.</summary>
        public string Login { get; }
        public string Domäne { get; }
        public string Passwort { get; }
        public bool IstUserPrincipalName { get; }

        /// <summary>
        /// For a user principal name the same login in SAM form: the first part of the domain,
        /// a backslash and the user, e.g. "max@firma.local" gives "firma\max".
        /// </summary>
        public string SAMDomäneLogin
        {
            get
            {
                if (!IstUserPrincipalName)
                {
                    return string.IsNullOrEmpty(Domäne) ? Login : Domäne + "\\" + Login;
                }
                string lBenutzer = Login.Substring(0, Login.IndexOf('@'));
                return Domäne.Split('.')[0] + "\\" + lBenutzer;
            }
        }
    }
}
