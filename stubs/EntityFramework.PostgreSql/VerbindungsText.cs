// The project's stand-in EF6 provider for PostgreSQL (replacing SQL Server's): maps the
// SQL-Server-style connection strings the project builds (SQLServerConnString: Data Source /
// Initial Catalog / User ID / Password / Integrated Security) to Npgsql connection strings.
using System;
using System.Data.Common;
using System.Globalization;
using Npgsql;

namespace EntityFramework.PostgreSql
{
  public static class VerbindungsText
  {
    /// <summary>Environment variable with a base connection string used for a bare database name
    /// and for logins the string does not carry (Integrated Security).</summary>
    public const string BasisVariable = "TSZ_PG_VERBINDUNG";
    public const string StandardBasis = "Data Source=127.0.0.1;User ID=tsz;Password=tsz";

    public static string Basis => Environment.GetEnvironmentVariable(BasisVariable) ?? StandardBasis;

    public static string ZuNpgsql(string pText)
    {
      var quelle = new DbConnectionStringBuilder();
      quelle.ConnectionString = pText ?? "";
      var ziel = new NpgsqlConnectionStringBuilder();
      string Wert(params string[] schlüssel)
      {
        foreach (var s in schlüssel)
          if (quelle.TryGetValue(s, out object v) && v != null && v.ToString() != "")
            return v.ToString();
        return null;
      }
      bool Wahr(string s) => s != null && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("sspi", StringComparison.OrdinalIgnoreCase) || s.Equals("yes", StringComparison.OrdinalIgnoreCase));

      string server = Wert("Data Source", "Server", "Address", "Addr", "Network Address", "Host");
      string port = Wert("Port");
      if (server != null)
      {
        if (server.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase))
          server = server.Substring(4);
        int komma = server.IndexOf(',');
        if (komma >= 0)
        {
          port = server.Substring(komma + 1).Trim();
          server = server.Substring(0, komma);
        }
        int strich = server.IndexOf('\\');
        if (strich >= 0)
          server = server.Substring(0, strich);      // SQL Server instance name: one PostgreSQL server
        server = server.Trim();
        if (server == "." || server == "(local)" || server.Equals("(localdb)", StringComparison.OrdinalIgnoreCase) || server == "")
          server = "127.0.0.1";
      }
      ziel.Host = server ?? "127.0.0.1";
      // 1433 is SQL Server's port: the local PostgreSQL listens on its own.
      ziel.Port = port != null && port != "1433" && int.TryParse(port, NumberStyles.Integer, CultureInfo.InvariantCulture, out int p) ? p : 5432;

      string db = Wert("Initial Catalog", "Database");
      if (db != null)
        ziel.Database = db.Equals("master", StringComparison.OrdinalIgnoreCase) ? "postgres" : db;

      string benutzer = Wert("User ID", "UID", "User", "Username", "User Name");
      string passwort = Wert("Password", "PWD");
      if (benutzer == null || Wahr(Wert("Integrated Security", "Trusted_Connection")))
      {
        var basis = new DbConnectionStringBuilder { ConnectionString = Basis };
        if (basis.TryGetValue("User ID", out object u)) benutzer = u.ToString();
        if (basis.TryGetValue("Password", out object pw)) passwort = pw.ToString();
      }
      if (benutzer != null) ziel.Username = benutzer;
      if (passwort != null) ziel.Password = passwort;

      string timeout = Wert("Connect Timeout", "Connection Timeout", "Timeout");
      if (timeout != null && int.TryParse(timeout, out int t))
        ziel.Timeout = Math.Max(1, Math.Min(t, 1024));
      string app = Wert("Application Name", "ApplicationName");
      if (app != null)
        ziel.ApplicationName = app;
      string pool = Wert("Pooling");
      if (pool != null)
        ziel.Pooling = Wahr(pool);
      // Unqualified table names (SQL Server's default schema dbo) resolve in the schema dbo.
      ziel.SearchPath = "dbo,public";
      // No enlisting in an ambient System.Transactions transaction (Npgsql 4 enlists by default): the
      // programs use none, and one left on a thread by the host would hold the site's writes uncommitted.
      ziel.Enlist = false;
      // GETDATE()/LOCALTIMESTAMP give the same local time as the programs' DateTime.Now.
      string zone = TimeZoneInfo.Local.Id;
      if (zone != null && (zone.Contains("/") || zone == "UTC"))
        ziel.Timezone = zone;
      return ziel.ConnectionString;
    }
  }
}
