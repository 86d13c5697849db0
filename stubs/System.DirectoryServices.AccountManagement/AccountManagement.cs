// Stand-in for System.DirectoryServices.AccountManagement (.NET Framework; not in Mono): only the
// members the programs call, behaving as on a machine that belongs to no domain. The current user
// is a local account of the machine context; local accounts have no user principal name.
using System;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType { Machine = 0, Domain = 1, ApplicationDirectory = 2 }

    public enum IdentityType { SamAccountName = 0, Name = 1, UserPrincipalName = 2, DistinguishedName = 3, Sid = 4, Guid = 5 }

    public class PrincipalContext : IDisposable
    {
        public PrincipalContext(ContextType contextType) : this(contextType, null) { }

        public PrincipalContext(ContextType contextType, string name)
        {
            // Without a domain there is no domain controller to reach.
            if (contextType != ContextType.Machine)
                throw new PrincipalServerDownException("Der Server ist nicht funktionsfähig.");
            ContextType = contextType;
            Name = name ?? Environment.MachineName;
        }

        public ContextType ContextType { get; }
        public string Name { get; }
        public void Dispose() { }
    }

    public class PrincipalServerDownException : Exception
    {
        public PrincipalServerDownException(string message) : base(message) { }
    }

    public abstract class Principal : IDisposable
    {
        public PrincipalContext Context { get; protected set; }
        public string SamAccountName { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string UserPrincipalName { get; set; }
        public void Dispose() { }
    }

    public class UserPrincipal : Principal
    {
        public UserPrincipal(PrincipalContext context) { Context = context; }
        public string GivenName { get; set; }
        public string Surname { get; set; }
        public string EmailAddress { get; set; }
        public string VoiceTelephoneNumber { get; set; }
        public bool? Enabled { get; set; }

        /// <summary>The local account the process runs under.</summary>
        public static UserPrincipal Current
        {
            get { return new UserPrincipal(new PrincipalContext(ContextType.Machine)) { SamAccountName = Environment.UserName, Name = Environment.UserName }; }
        }

        /// <summary>
        /// Finds the local account by its name ("MACHINE\name" or "name"); only the current account is
        /// known here, anything else is not found (null).
        /// </summary>
        public static UserPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            string lName = identityValue ?? string.Empty;
            int lTrenner = lName.LastIndexOfAny(new[] { '\\', '/' });
            if (lTrenner >= 0)
                lName = lName.Substring(lTrenner + 1);
            if (!string.Equals(lName, Environment.UserName, StringComparison.OrdinalIgnoreCase))
                return null;
            return new UserPrincipal(context) { SamAccountName = Environment.UserName, Name = Environment.UserName };
        }

        public static UserPrincipal FindByIdentity(PrincipalContext context, string identityValue)
            => FindByIdentity(context, IdentityType.SamAccountName, identityValue);
    }

    /// <summary>Searches like the query filter; a search needs a domain context, so none is reached here.</summary>
    public class PrincipalSearcher : IDisposable
    {
        public Principal QueryFilter { get; set; }
        public PrincipalSearchResult<Principal> FindAll() { return new PrincipalSearchResult<Principal>(); }
        public void Dispose() { }
    }

    /// <summary>The principals a search found (here none); disposing it releases the search.</summary>
    public class PrincipalSearchResult<T> : System.Collections.Generic.IEnumerable<T>, IDisposable
    {
        public System.Collections.Generic.IEnumerator<T> GetEnumerator() { return ((System.Collections.Generic.IEnumerable<T>)new T[0]).GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        public void Dispose() { }
    }
}
