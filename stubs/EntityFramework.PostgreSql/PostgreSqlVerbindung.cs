// The project's stand-in EF6 provider for PostgreSQL (replacing SQL Server's): ADO.NET connection,
// command, transaction and factory over Npgsql. The connection keeps the SQL-Server-style
// connection string the project builds and opens Npgsql with the mapped one; commands not made by
// the provider's SQL generation pass through the T-SQL translation (TSqlUebersetzer).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;
using NpgsqlTypes;

namespace EntityFramework.PostgreSql
{
  public sealed class PostgreSqlProviderFactory : DbProviderFactory
  {
    public const string InvariantName = "EntityFramework.PostgreSql";
    public static readonly PostgreSqlProviderFactory Instance = new PostgreSqlProviderFactory();

    public override DbConnection CreateConnection() => new PostgreSqlVerbindung();
    public override DbCommand CreateCommand() => new PostgreSqlBefehl();
    public override DbParameter CreateParameter() => new NpgsqlParameter();
    /// <summary>
    /// Gives a plain DbConnectionStringBuilder with no provider keywords or checks, where
    /// SqlClient's factory gives a SqlConnectionStringBuilder.
    /// </summary>
    public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();
  }

  public sealed class PostgreSqlVerbindung : DbConnection
  {
    static PostgreSqlVerbindung()
    {
      // DateTime values are written as "timestamp without time zone" whatever their Kind, as
      // SQL Server's datetime takes them.
      AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", true);
      // DateTime.MinValue/MaxValue are stored as the dates they are (not as -infinity/infinity),
      // as Npgsql 4.1 of the net48 programs writes and reads them on the same database.
      AppContext.SetSwitch("Npgsql.DisableDateTimeInfinityConversions", true);
    }

    internal static void Initialisiere() { }

    private readonly NpgsqlConnection mInnen = new NpgsqlConnection();
    private string mConnectionString = "";

    public PostgreSqlVerbindung()
    {
      mInnen.StateChange += (s, e) => OnStateChange(e);
    }

    public PostgreSqlVerbindung(string pConnectionString) : this()
    {
      ConnectionString = pConnectionString;
    }

    internal NpgsqlConnection Innen => mInnen;

    public override string ConnectionString
    {
      get => mConnectionString;
      set
      {
        mConnectionString = value ?? "";
        mInnen.ConnectionString = VerbindungsText.ZuNpgsql(mConnectionString);
      }
    }

    public override string Database => mInnen.Database;
    public override string DataSource => mInnen.Host;
    public override string ServerVersion => mInnen.ServerVersion;
    public override ConnectionState State => mInnen.State;
    public override int ConnectionTimeout => mInnen.ConnectionTimeout;
    protected override DbProviderFactory DbProviderFactory => PostgreSqlProviderFactory.Instance;

    public override void ChangeDatabase(string databaseName) => mInnen.ChangeDatabase(databaseName);
    // Open and Close take a connection from Npgsql's pool and give it back, which a thread abort (the service's
    // stop) in between would leave miscounted, so that every later Open on it spins; in a finally block the abort waits.
    public override void Open()
    {
      try { }
      finally { mInnen.Open(); }
    }
    public override Task OpenAsync(CancellationToken cancellationToken) => mInnen.OpenAsync(cancellationToken);

    public override DataTable GetSchema() => mInnen.GetSchema();
    public override DataTable GetSchema(string collectionName) => GetSchema(collectionName, null);

    /// <summary>
    /// "Databases" as SQL Server's connection gives it (database_name, dbid, create_date; the
    /// server's own database postgres under SQL Server's name master); other collections from Npgsql.
    /// </summary>
    public override DataTable GetSchema(string collectionName, string[] restrictionValues)
    {
      if (!string.Equals(collectionName, "Databases", StringComparison.OrdinalIgnoreCase))
        return restrictionValues == null ? mInnen.GetSchema(collectionName) : mInnen.GetSchema(collectionName, restrictionValues);
      var tabelle = new DataTable("Databases");
      tabelle.Columns.Add("database_name", typeof(string));
      tabelle.Columns.Add("dbid", typeof(short));
      tabelle.Columns.Add("create_date", typeof(DateTime));
      using (var cmd = mInnen.CreateCommand())
      {
        cmd.CommandText = "SELECT datname, oid::int8 FROM pg_database WHERE NOT datistemplate ORDER BY datname";
        using (var r = cmd.ExecuteReader())
          while (r.Read())
          {
            string name = r.GetString(0);
            // dbid here is the database oid modulo 32767, so two databases can share one and it is
            // not the server's id as SQL Server's dbid is; create_date is always DBNull, where SQL
            // Server fills it.
            tabelle.Rows.Add(name == "postgres" ? "master" : name, (short)(r.GetInt64(1) % short.MaxValue), DBNull.Value);
          }
      }
      return tabelle;
    }
    public override void Close()
    {
      try { }
      finally
      {
        // A thread aborted (the service's stop) may leave the connection in the middle of a message;
        // it must not go back to the pool, where the next user would read the rest of it.
        if ((System.Threading.Thread.CurrentThread.ThreadState & System.Threading.ThreadState.AbortRequested) != 0)
          NpgsqlConnection.ClearPool(mInnen);
        mInnen.Close();
      }
    }

    public override void EnlistTransaction(System.Transactions.Transaction transaction) => mInnen.EnlistTransaction(transaction);

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
    {
      // A request for Snapshot opens a RepeatableRead transaction, so the transaction reports
      // RepeatableRead rather than the Snapshot level SQL Server would keep.
      if (isolationLevel == IsolationLevel.Snapshot)
        isolationLevel = IsolationLevel.RepeatableRead;
      var t = isolationLevel == IsolationLevel.Unspecified ? mInnen.BeginTransaction() : mInnen.BeginTransaction(isolationLevel);
      return new PostgreSqlTransaktion(this, t);
    }

    protected override DbCommand CreateDbCommand() => new PostgreSqlBefehl { Connection = this };

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Close();
        mInnen.Dispose();
      }
      base.Dispose(disposing);
    }
  }

  public sealed class PostgreSqlTransaktion : DbTransaction
  {
    private readonly PostgreSqlVerbindung mVerbindung;
    internal readonly NpgsqlTransaction Innen;

    internal PostgreSqlTransaktion(PostgreSqlVerbindung pVerbindung, NpgsqlTransaction pInnen)
    {
      mVerbindung = pVerbindung;
      Innen = pInnen;
    }

    public override IsolationLevel IsolationLevel => Innen.IsolationLevel;
    protected override DbConnection DbConnection => mVerbindung;
    public override void Commit() => Innen.Commit();
    public override void Rollback() => Innen.Rollback();

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        Innen.Dispose();
      base.Dispose(disposing);
    }
  }

  public sealed class PostgreSqlBefehl : DbCommand, ICloneable
  {
    private readonly NpgsqlCommand mInnen = new NpgsqlCommand();
    private PostgreSqlVerbindung mVerbindung;
    private PostgreSqlTransaktion mTransaktion;
    private string mText = "";
    private PostgreSqlParameterListe mParameter;

    /// <summary>Set for SQL written by the provider itself (already PostgreSQL).</summary>
    internal bool IstProviderSql;

    public PostgreSqlBefehl()
    {
      mParameter = new PostgreSqlParameterListe(mInnen.Parameters);
    }

    public override string CommandText { get => mText; set => mText = value ?? ""; }
    public override int CommandTimeout { get => mInnen.CommandTimeout; set => mInnen.CommandTimeout = value; }
    public override CommandType CommandType { get => mInnen.CommandType; set => mInnen.CommandType = value; }
    public override bool DesignTimeVisible { get; set; }
    public override UpdateRowSource UpdatedRowSource { get => mInnen.UpdatedRowSource; set => mInnen.UpdatedRowSource = value; }

    protected override DbConnection DbConnection
    {
      get => mVerbindung;
      set
      {
        if (value != null && !(value is PostgreSqlVerbindung))
          throw new ArgumentException("PostgreSqlBefehl needs a PostgreSqlVerbindung");
        mVerbindung = (PostgreSqlVerbindung)value;
      }
    }

    protected override DbTransaction DbTransaction
    {
      get => mTransaktion;
      set => mTransaktion = (PostgreSqlTransaktion)value;
    }

    protected override DbParameterCollection DbParameterCollection => mParameter;
    protected override DbParameter CreateDbParameter() => new NpgsqlParameter();

    public override void Cancel() => mInnen.Cancel();
    /// <summary>
    /// Prepare does nothing here, while SqlCommand and NpgsqlCommand prepare the statement on the
    /// server; every execute sends the text again.
    /// </summary>
    public override void Prepare() { }

    private void Vorbereiten()
    {
      if (mVerbindung == null)
        throw new InvalidOperationException("Connection property has not been initialized.");
      mInnen.Connection = mVerbindung.Innen;
      mInnen.Transaction = mTransaktion?.Innen;
      string text = IstProviderSql || CommandType != CommandType.Text ? mText : TSqlUebersetzer.Übersetze(mText, mVerbindung);
      // Empty or blank text runs a query that returns no rows, where SqlCommand throws
      // InvalidOperationException for an uninitialized CommandText.
      mInnen.CommandText = string.IsNullOrWhiteSpace(text) ? "SELECT 1 WHERE FALSE" : text;
    }

    public override int ExecuteNonQuery()
    {
      Vorbereiten();
      return mInnen.ExecuteNonQuery();
    }

    public override object ExecuteScalar()
    {
      Vorbereiten();
      return mInnen.ExecuteScalar();
    }

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
    {
      Vorbereiten();
      return mInnen.ExecuteReader(behavior);
    }

    public override Task<int> ExecuteNonQueryAsync(CancellationToken cancellationToken)
    {
      Vorbereiten();
      return mInnen.ExecuteNonQueryAsync(cancellationToken);
    }

    public override Task<object> ExecuteScalarAsync(CancellationToken cancellationToken)
    {
      Vorbereiten();
      return mInnen.ExecuteScalarAsync(cancellationToken);
    }

    protected override async Task<DbDataReader> ExecuteDbDataReaderAsync(CommandBehavior behavior, CancellationToken cancellationToken)
    {
      Vorbereiten();
      return await mInnen.ExecuteReaderAsync(behavior, cancellationToken).ConfigureAwait(false);
    }

    public object Clone()
    {
      var k = new PostgreSqlBefehl
      {
        mText = mText,
        IstProviderSql = IstProviderSql,
        mVerbindung = mVerbindung,
        mTransaktion = mTransaktion,
        CommandTimeout = CommandTimeout,
        CommandType = CommandType,
      };
      foreach (NpgsqlParameter p in mInnen.Parameters)
        k.mInnen.Parameters.Add(p.Clone());
      return k;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        mInnen.Dispose();
      base.Dispose(disposing);
    }
  }

  /// <summary>Parameter list over Npgsql's; parameters of other providers are taken over by name, value and direction.</summary>
  public sealed class PostgreSqlParameterListe : DbParameterCollection
  {
    private readonly NpgsqlParameterCollection mInnen;

    internal PostgreSqlParameterListe(NpgsqlParameterCollection pInnen) { mInnen = pInnen; }

    private static NpgsqlParameter Umwandeln(object value)
    {
      if (value is NpgsqlParameter np)
        return np;
      if (value is DbParameter p)
        return new NpgsqlParameter(p.ParameterName, p.Value ?? DBNull.Value) { Direction = p.Direction, IsNullable = p.IsNullable };
      throw new InvalidCastException("Not a DbParameter: " + value);
    }

    public override int Count => mInnen.Count;
    public override object SyncRoot => ((ICollection)mInnen).SyncRoot;
    public override int Add(object value) => mInnen.Add(Umwandeln(value)) == null ? -1 : mInnen.Count - 1;
    public override void AddRange(Array values) { foreach (var v in values) Add(v); }
    public override void Clear() => mInnen.Clear();
    /// <summary>
    /// Contains, IndexOf and Remove only find NpgsqlParameter objects: a parameter of another
    /// provider given to Add is stored as a new NpgsqlParameter, so afterwards Contains gives
    /// false, IndexOf gives -1 and Remove does nothing for it, where SqlParameterCollection.Remove
    /// throws for a parameter it does not hold.
    /// </summary>
    public override bool Contains(object value) => value is NpgsqlParameter p && mInnen.Contains(p);
    public override bool Contains(string value) => mInnen.Contains(value);
    public override void CopyTo(Array array, int index) => ((ICollection)mInnen).CopyTo(array, index);
    public override IEnumerator GetEnumerator() => ((IEnumerable)mInnen).GetEnumerator();
    public override int IndexOf(object value) => value is NpgsqlParameter p ? mInnen.IndexOf(p) : -1;
    public override int IndexOf(string parameterName) => mInnen.IndexOf(parameterName);
    public override void Insert(int index, object value) => mInnen.Insert(index, Umwandeln(value));
    public override void Remove(object value) { if (value is NpgsqlParameter p) mInnen.Remove(p); }
    public override void RemoveAt(int index) => mInnen.RemoveAt(index);
    public override void RemoveAt(string parameterName) => mInnen.RemoveAt(parameterName);
    protected override DbParameter GetParameter(int index) => mInnen[index];
    protected override DbParameter GetParameter(string parameterName) => mInnen[parameterName];
    protected override void SetParameter(int index, DbParameter value) => mInnen[index] = Umwandeln(value);
    protected override void SetParameter(string parameterName, DbParameter value) => mInnen[parameterName] = Umwandeln(value);
  }
}
