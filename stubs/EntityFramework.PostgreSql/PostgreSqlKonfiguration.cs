// The project's stand-in EF6 provider for PostgreSQL (replacing SQL Server's): registration.
// Use either DbConfiguration.SetConfiguration(new PostgreSqlKonfiguration()) before the first EF
// use, or <entityFramework codeConfigurationType="EntityFramework.PostgreSql.PostgreSqlKonfiguration, EntityFramework.PostgreSql"> in App.config/Web.config.
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace EntityFramework.PostgreSql
{
  public class PostgreSqlKonfiguration : DbConfiguration
  {
    public PostgreSqlKonfiguration()
    {
      PostgreSqlVerbindung.Initialisiere();
      SetProviderServices(PostgreSqlProviderFactory.InvariantName, PostgreSqlProviderServices.Instance);
      SetProviderFactory(PostgreSqlProviderFactory.InvariantName, PostgreSqlProviderFactory.Instance);
      SetDefaultConnectionFactory(new PostgreSqlVerbindungsFabrik());
      SetProviderFactoryResolver(new FabrikAuflöser());
      SetManifestTokenResolver(new TokenAuflöser());
    }

    /// <summary>Registers the configuration once per process (no-op if EF already has this one;
    /// throws if EF already runs on another configuration).</summary>
    public static void Registriere()
    {
      try
      {
        DbConfiguration.SetConfiguration(new PostgreSqlKonfiguration());
      }
      catch (InvalidOperationException)
      {
        // already set: fine when it is this configuration (e.g. from App.config)
        if (!(Database.DefaultConnectionFactory is PostgreSqlVerbindungsFabrik))
          throw;
      }
    }

    private sealed class FabrikAuflöser : IDbProviderFactoryResolver
    {
      public DbProviderFactory ResolveProviderFactory(DbConnection connection)
      {
        if (connection is PostgreSqlVerbindung)
          return PostgreSqlProviderFactory.Instance;
        return DbProviderFactories.GetFactory(connection);
      }
    }

    private sealed class TokenAuflöser : IManifestTokenResolver
    {
      public string ResolveManifestToken(DbConnection connection) => PostgreSqlProviderManifest.ManifestToken;
    }
  }

  /// <summary>Default connection factory: a connection string (SQL-Server style or Npgsql style)
  /// or a bare database name on the base connection (TSZ_PG_VERBINDUNG, else 127.0.0.1 tsz/tsz).</summary>
  public class PostgreSqlVerbindungsFabrik : IDbConnectionFactory
  {
    public DbConnection CreateConnection(string nameOrConnectionString)
    {
      if (nameOrConnectionString != null && nameOrConnectionString.Contains("="))
        return new PostgreSqlVerbindung(nameOrConnectionString);
      var b = new DbConnectionStringBuilder { ConnectionString = VerbindungsText.Basis };
      b["Initial Catalog"] = nameOrConnectionString;
      return new PostgreSqlVerbindung(b.ConnectionString);
    }
  }
}
