// The project's stand-in EF6 provider for PostgreSQL (replacing SQL Server's): provider services
// (command definitions for query/insert/update/delete trees, parameters, database create/exists/
// delete and the DDL script written from the store model).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace EntityFramework.PostgreSql
{
  public sealed class PostgreSqlProviderServices : DbProviderServices
  {
    public static readonly PostgreSqlProviderServices Instance = new PostgreSqlProviderServices();
    private static readonly Lazy<PostgreSqlProviderManifest> sManifest = new Lazy<PostgreSqlProviderManifest>(() => new PostgreSqlProviderManifest());

    static PostgreSqlProviderServices()
    {
      PostgreSqlVerbindung.Initialisiere();
    }

    /// <summary>
    /// Returns the fixed token without opening the connection, whereas SQL Server's provider asks
    /// the server for its version to choose the token. GetDbProviderManifest likewise ignores the
    /// token it is given.
    /// </summary>
    protected override string GetDbProviderManifestToken(DbConnection connection) => PostgreSqlProviderManifest.ManifestToken;

    protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => sManifest.Value;

    protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
    {
      var befehl = ErzeugeBefehl(commandTree);
      return new BefehlsDefinition(befehl);
    }

    private sealed class BefehlsDefinition : DbCommandDefinition
    {
      public BefehlsDefinition(DbCommand pVorlage) : base(pVorlage, c => (DbCommand)((ICloneable)c).Clone()) { }
    }

    /// <summary>The SQL text the provider writes for a command tree (for tests and logs).</summary>
    public static string ErzeugeSql(DbCommandTree pBaum) => ErzeugeBefehl(pBaum).CommandText;

    internal static PostgreSqlBefehl ErzeugeBefehl(DbCommandTree commandTree)
    {
      var gen = new PostgreSqlSqlGenerator();
      string sql;
      switch (commandTree)
      {
        case DbQueryCommandTree q: sql = gen.ErzeugeAbfrage(q); break;
        case DbInsertCommandTree i: gen.KonstantenAlsParameter = true; sql = gen.ErzeugeInsert(i); break;
        case DbUpdateCommandTree u: gen.KonstantenAlsParameter = true; sql = gen.ErzeugeUpdate(u); break;
        case DbDeleteCommandTree d: gen.KonstantenAlsParameter = true; sql = gen.ErzeugeDelete(d); break;
        default: throw new NotSupportedException("PostgreSQL stand-in provider: command tree " + commandTree.GetType().Name);
      }
      var befehl = new PostgreSqlBefehl { CommandText = sql, IstProviderSql = true };
      foreach (var p in commandTree.Parameters)
        befehl.Parameters.Add(NeuerParameter(p.Key, p.Value, null, true));
      foreach (var p in gen.NeueParameter)
        befehl.Parameters.Add(NeuerParameter(p.Item1, p.Item3, p.Item2, false));
      return befehl;
    }

    private static NpgsqlParameter NeuerParameter(string name, TypeUsage typ, object wert, bool ohneWert)
    {
      // Sets only name, type and, when wanted, value. SQL Server's provider also takes Size,
      // Precision and Scale from the type's facets, but here no facet reaches the parameter.
      var p = new NpgsqlParameter { ParameterName = name, NpgsqlDbType = NpgsqlTyp(typ) };
      if (!ohneWert)
        p.Value = Wandle(wert);
      return p;
    }

    internal static object Wandle(object wert)
    {
      if (wert == null)
        return DBNull.Value;
      if (wert is byte b)
        return (short)b;
      if (wert is sbyte sb)
        return (short)sb;
      return wert;
    }

    internal static NpgsqlDbType NpgsqlTyp(TypeUsage t)
    {
      var p = t.EdmType as PrimitiveType;
      if (p == null)
        return NpgsqlDbType.Unknown;
      switch (p.PrimitiveTypeKind)
      {
        case PrimitiveTypeKind.Boolean: return NpgsqlDbType.Boolean;
        case PrimitiveTypeKind.Byte:
        case PrimitiveTypeKind.SByte:
        case PrimitiveTypeKind.Int16: return NpgsqlDbType.Smallint;
        case PrimitiveTypeKind.Int32: return NpgsqlDbType.Integer;
        case PrimitiveTypeKind.Int64: return NpgsqlDbType.Bigint;
        case PrimitiveTypeKind.Decimal: return NpgsqlDbType.Numeric;
        case PrimitiveTypeKind.Double: return NpgsqlDbType.Double;
        case PrimitiveTypeKind.Single: return NpgsqlDbType.Real;
        case PrimitiveTypeKind.String: return NpgsqlDbType.Text;
        case PrimitiveTypeKind.DateTime: return NpgsqlDbType.Timestamp;
        case PrimitiveTypeKind.DateTimeOffset: return NpgsqlDbType.TimestampTz;
        case PrimitiveTypeKind.Time: return NpgsqlDbType.Interval;
        case PrimitiveTypeKind.Guid: return NpgsqlDbType.Uuid;
        case PrimitiveTypeKind.Binary: return NpgsqlDbType.Bytea;
        default: return NpgsqlDbType.Unknown;
      }
    }

    protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
    {
      parameter.Value = Wandle(value);
    }

    // ------------------------------------------------------------------ database

    /// <summary>
    /// Options of CREATE DATABASE: UTF-8 for the umlauts in names, and German ICU collation so that
    /// text sorts as on SQL Server (Ä beside A, lower and upper case together).
    /// </summary>
    public const string DatenbankOptionen = "ENCODING 'UTF8' TEMPLATE template0 LOCALE_PROVIDER icu ICU_LOCALE 'de-CH'";

    private static NpgsqlConnectionStringBuilder Npgsql(DbConnection c) => new NpgsqlConnectionStringBuilder(VerbindungsText.ZuNpgsql(c.ConnectionString));

    private static T AufPostgres<T>(DbConnection c, Func<NpgsqlCommand, T> aktion)
    {
      var b = Npgsql(c);
      b.Database = "postgres";
      b.Pooling = false;
      using (var v = new NpgsqlConnection(b.ConnectionString))
      {
        v.Open();
        using (var cmd = v.CreateCommand())
          return aktion(cmd);
      }
    }

    /// <summary>
    /// commandTimeout is not used here or in DbDeleteDatabase, while SQL Server's provider applies
    /// it to its commands.
    /// </summary>
    protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
    {
      string name = Npgsql(connection).Database;
      return AufPostgres(connection, cmd =>
      {
        cmd.CommandText = "SELECT COUNT(*) FROM pg_database WHERE datname = @n";
        cmd.Parameters.AddWithValue("n", name);
        return Convert.ToInt32(cmd.ExecuteScalar(), CultureInfo.InvariantCulture) > 0;
      });
    }

    protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
    {
      string name = Npgsql(connection).Database;
      // The CREATE DATABASE command runs without commandTimeout; only the DDL script below gets
      // it.
      AufPostgres(connection, cmd =>
      {
        cmd.CommandText = "CREATE DATABASE " + PostgreSqlSqlGenerator.Q(name) + " " + PostgreSqlProviderServices.DatenbankOptionen;
        return cmd.ExecuteNonQuery();
      });
      var b = Npgsql(connection);
      b.Pooling = false;
      using (var v = new NpgsqlConnection(b.ConnectionString))
      {
        v.Open();
        using (var cmd = v.CreateCommand())
        {
          cmd.CommandText = DdlSkript(storeItemCollection);
          if (commandTimeout.HasValue) cmd.CommandTimeout = commandTimeout.Value;
          cmd.ExecuteNonQuery();
        }
      }
    }

    protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
    {
      string name = Npgsql(connection).Database;
      NpgsqlConnection.ClearAllPools();
      AufPostgres(connection, cmd =>
      {
        cmd.CommandText = "DROP DATABASE IF EXISTS " + PostgreSqlSqlGenerator.Q(name) + " WITH (FORCE)";
        return cmd.ExecuteNonQuery();
      });
    }

    protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection) => DdlSkript(storeItemCollection);

    private static string Q(string s) => PostgreSqlSqlGenerator.Q(s);

    /// <summary>
    /// PostgreSQL DDL for a store model: schema, tables with keys, foreign keys with indexes, and
    /// for rowversion columns a sequence-fed default plus an update trigger (SQL Server's rowversion).
    /// </summary>
    public static string DdlSkript(StoreItemCollection pStore)
    {
      var sb = new StringBuilder();
      var sets = pStore.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()).ToList();
      var schemata = sets.Select(s => s.Schema ?? "dbo").Distinct().ToList();
      foreach (var s in schemata)
        sb.Append("CREATE SCHEMA IF NOT EXISTS ").Append(Q(s)).Append(";\n");
      bool rowversion = sets.Any(s => s.ElementType.Properties.Any(p => p.TypeUsage.EdmType.Name == "rowversion"));
      if (rowversion)
      {
        sb.Append("CREATE SEQUENCE IF NOT EXISTS \"dbo\".\"RowVersionSequenz\";\n");
        sb.Append("CREATE OR REPLACE FUNCTION \"dbo\".\"SetzeRowVersion\"() RETURNS trigger LANGUAGE plpgsql AS $$\nBEGIN\n  NEW.\"RowVersion\" := int8send(nextval('\"dbo\".\"RowVersionSequenz\"'));\n  RETURN NEW;\nEND\n$$;\n");
      }
      foreach (var set in sets)
      {
        string tabelle = PostgreSqlSqlGenerator.Tabelle(set);
        sb.Append("\nCREATE TABLE ").Append(tabelle).Append(" (\n");
        var zeilen = new List<string>();
        foreach (var p in set.ElementType.Properties)
          zeilen.Add("  " + Q(p.Name) + " " + SpaltenTyp(p));
        zeilen.Add("  CONSTRAINT " + Q(Kurz("PK_" + (set.Table ?? set.Name))) + " PRIMARY KEY (" + string.Join(", ", set.ElementType.KeyMembers.Select(k => Q(k.Name))) + ")");
        sb.Append(string.Join(",\n", zeilen)).Append("\n);\n");
        foreach (var p in set.ElementType.Properties.Where(p => p.TypeUsage.EdmType.Name == "rowversion"))
          sb.Append("CREATE TRIGGER ").Append(Q(Kurz("TR_" + (set.Table ?? set.Name) + "_" + p.Name))).Append(" BEFORE UPDATE ON ").Append(tabelle)
            .Append(" FOR EACH ROW EXECUTE FUNCTION \"dbo\".\"SetzeRowVersion\"();\n");
      }
      int nr = 0;
      var indexe = new HashSet<string>();
      foreach (var aset in pStore.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<AssociationSet>()))
      {
        foreach (var rc in aset.ElementType.ReferentialConstraints)
        {
          var prinzipal = aset.AssociationSetEnds[rc.FromRole.Name].EntitySet;
          var abhängig = aset.AssociationSetEnds[rc.ToRole.Name].EntitySet;
          if (prinzipal == abhängig && rc.FromProperties.Select(p => p.Name).SequenceEqual(rc.ToProperties.Select(p => p.Name)))
            continue;
          nr++;
          string abhTab = abhängig.Table ?? abhängig.Name;
          sb.Append("ALTER TABLE ").Append(PostgreSqlSqlGenerator.Tabelle(abhängig)).Append(" ADD CONSTRAINT ")
            .Append(Q(Kurz("FK" + nr.ToString(CultureInfo.InvariantCulture) + "_" + abhTab + "_" + string.Join("_", rc.ToProperties.Select(p => p.Name)))))
            .Append(" FOREIGN KEY (").Append(string.Join(", ", rc.ToProperties.Select(p => Q(p.Name)))).Append(") REFERENCES ")
            .Append(PostgreSqlSqlGenerator.Tabelle(prinzipal)).Append(" (").Append(string.Join(", ", rc.FromProperties.Select(p => Q(p.Name)))).Append(")");
          if (rc.FromRole.DeleteBehavior == OperationAction.Cascade)
            sb.Append(" ON DELETE CASCADE");
          sb.Append(";\n");
          string ix = abhTab + "|" + string.Join(",", rc.ToProperties.Select(p => p.Name));
          if (indexe.Add(ix))
            sb.Append("CREATE INDEX ").Append(Q(Kurz("IX" + indexe.Count.ToString(CultureInfo.InvariantCulture) + "_" + abhTab + "_" + string.Join("_", rc.ToProperties.Select(p => p.Name)))))
              .Append(" ON ").Append(PostgreSqlSqlGenerator.Tabelle(abhängig)).Append(" (").Append(string.Join(", ", rc.ToProperties.Select(p => Q(p.Name)))).Append(");\n");
        }
      }
      return sb.ToString();
    }

    /// <summary>PostgreSQL keeps 63 bytes of a name.</summary>
    private static string Kurz(string name)
    {
      while (Encoding.UTF8.GetByteCount(name) > 63)
        name = name.Substring(0, name.Length - 1);
      return name;
    }

    private static string SpaltenTyp(EdmProperty p)
    {
      string storeTyp = p.TypeUsage.EdmType.Name;
      string typ = PostgreSqlProviderManifest.PgTypName(storeTyp);
      Facet f;
      if (storeTyp == "varchar" && p.TypeUsage.Facets.TryGetValue("MaxLength", false, out f) && f.Value != null && !f.IsUnbounded)
        typ = "varchar(" + Convert.ToInt32(f.Value, CultureInfo.InvariantCulture) + ")";
      if (storeTyp == "numeric" && p.TypeUsage.Facets.TryGetValue("Precision", false, out f) && f.Value != null)
      {
        Facet s;
        byte scale = p.TypeUsage.Facets.TryGetValue("Scale", false, out s) && s.Value != null ? (byte)s.Value : (byte)0;
        typ = "numeric(" + ((byte)f.Value).ToString(CultureInfo.InvariantCulture) + "," + scale.ToString(CultureInfo.InvariantCulture) + ")";
      }
      var sb = new StringBuilder(typ);
      if (storeTyp == "rowversion")
        sb.Append(" NOT NULL DEFAULT int8send(nextval('\"dbo\".\"RowVersionSequenz\"'))");
      else
      {
        if (p.StoreGeneratedPattern == StoreGeneratedPattern.Identity)
        {
          if (storeTyp == "uuid")
            sb.Append(" DEFAULT gen_random_uuid()");
          else if (storeTyp == "int" || storeTyp == "bigint" || storeTyp == "smallint")
            sb.Append(" GENERATED BY DEFAULT AS IDENTITY");
        }
        if (!p.Nullable)
          sb.Append(" NOT NULL");
      }
      return sb.ToString();
    }
  }
}
