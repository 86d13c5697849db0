using System;
using System.Data.Common;
using System.Data.Entity;
using System.Runtime.CompilerServices;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using EntityFramework.PostgreSql;
using Xunit;

namespace TSZ.Tests.Db
{
  /// <summary>
  /// A fresh test database on the local PostgreSQL (started by .ci/pg-start.sh), created as the
  /// programs create one: BcDBUpdates.ErzeugeNeueDB (schema and minimal data scripts of 005).
  /// </summary>
  public sealed class PostgreSqlDatenbank
  {
    public const string Name = "TSZTest_Db";
    public static readonly string ConnectionString = "Data Source=127.0.0.1;Initial Catalog=" + Name + ";User ID=tsz;Password=tsz";

    public PostgreSqlDatenbank()
    {
      PostgreSqlKonfiguration.Registriere();
      using (var master = Öffne("Data Source=127.0.0.1;Initial Catalog=master;User ID=tsz;Password=tsz"))
        Führe(master, "-- PostgreSQL\nDROP DATABASE IF EXISTS \"" + Name + "\" WITH (FORCE)");
      ErzeugeNeueDB(new SQLServerConnString(ConnectionString));
    }

    /// <summary>
    /// BcDBUpdates.ErzeugeNeueDB, one at a time on the server (a PostgreSQL lock, so also across the test assemblies
    /// that run at once): on a server that has never seen the login TimeSafeZeiterfassung, two creations at once both
    /// find it missing and the second CREATE LOGIN fails.
    /// </summary>
    public static void ErzeugeNeueDB(SQLServerConnString pConnectionString)
    {
      using (var master = Öffne("Data Source=127.0.0.1;Initial Catalog=master;User ID=tsz;Password=tsz"))
      {
        Führe(master, "-- PostgreSQL\nSELECT pg_advisory_lock(19)");
        try
        {
          BcDBUpdates.ErzeugeNeueDB(pConnectionString);
        }
        finally
        {
          Führe(master, "-- PostgreSQL\nSELECT pg_advisory_unlock(19)");
        }
      }
    }

    public static DbConnection Öffne(string pConnectionString)
    {
      var v = Database.DefaultConnectionFactory.CreateConnection(pConnectionString);
      try
      {
        v.Open();
      }
      catch (Exception ex)
      {
        v.Dispose();
        throw new InvalidOperationException("PostgreSQL is not reachable on 127.0.0.1:5432 as tsz/tsz: start it with .ci/pg-start.sh (" + ex.Message + ")", ex);
      }
      return v;
    }

    public static int Führe(DbConnection pVerbindung, string pSql)
    {
      using (var cmd = pVerbindung.CreateCommand())
      {
        cmd.CommandText = pSql;
        return cmd.ExecuteNonQuery();
      }
    }
  }

  internal static class EFRegistrierung
  {
    /// <summary>Every test of this assembly runs EF6 on the PostgreSQL provider, as the programs do.</summary>
    [ModuleInitializer]
    internal static void Registriere() => PostgreSqlKonfiguration.Registriere();
  }

  [CollectionDefinition("PostgreSql")]
  public sealed class PostgreSqlSammlung : ICollectionFixture<PostgreSqlDatenbank>
  {
  }
}
