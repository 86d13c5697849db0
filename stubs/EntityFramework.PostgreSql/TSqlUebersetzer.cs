// The project's stand-in EF6 provider for PostgreSQL (replacing SQL Server's): translation of
// exactly the T-SQL forms the project sends as raw SQL (BcTSZDB.FühreSQLAus, BcDatenLöschen,
// BcDBUpdates, TSZDBEx, 008 DBVerbindung, Database.ExecuteSqlCommand/SqlQuery):
//   [name] quoting and bare table/column names (case as in the database, SQL Server ignores case),
//   dbo. prefixes (schema dbo exists), N'…' literals, GETDATE(), DateDiff(ss|mi|hh|dd, a, b),
//   DELETE t WHERE → DELETE FROM t WHERE, BEGIN/COMMIT/ROLLBACK TRANSACTION, exec LiefereZeitOffset '…',
//   date literals 'yyyyMMdd HH:mm:ss' (PostgreSQL reads them as they are), bit columns compared
//   with or set to 0/1, and BcDBUpdates.ErzeugeNeueDB's admin steps (CREATE DATABASE; file sizes,
//   AUTO_CLOSE, sp_change_users_login as no-ops; logins as roles, sp_grantdbaccess/CREATE USER as GRANT).
// TSZDBEx.BackupDB's BACKUP DATABASE [name] TO DISK='file' WITH INIT runs pg_dump of that database into the
// file (custom format, read by pg_restore; a relative name lies in the program's folder, as SQL Server puts it
// in its backup folder) and notes the backup in the history msdb.backupset, a schema of the connection's
// database that the dump leaves out. TSZDBEx.LetztesBackup's query on SQL Server's backup history
// (msdb.dbo.backupset) reads that table (no rows while no backup was made).
// CREATE DATABASE of a database that already exists (pg-start.sh makes it, empty) is skipped.
// A text starting with "-- PostgreSQL" is already PostgreSQL and passes unchanged.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace EntityFramework.PostgreSql
{
  public static class TSqlUebersetzer
  {
    public const string PostgreSqlMarke = "-- PostgreSQL";
    internal const string Nichts = "SELECT NULL WHERE FALSE";

    private enum Art { Leer, Kommentar, Text, Name, KlammerName, Wort, Zahl, Zeichen, Dollar }

    private sealed class Token
    {
      public Art Art;
      public string Text;
      public bool IstBool;
      public Token(Art a, string t) { Art = a; Text = t; }
      public bool Ist(string wort) => Art == Art.Wort && string.Equals(Text, wort, StringComparison.OrdinalIgnoreCase);
      public override string ToString() => Text;
    }

    /// <summary>
    /// Tables, functions and columns of schema dbo with their stored case. SQL Server compares names
    /// without case; a word is resolved to the stored name, a column preferably among the tables the
    /// statement names, and with the same case where two columns differ only in case.
    /// </summary>
    public sealed class Katalog
    {
      private readonly List<string> mObjekte = new List<string>();
      private readonly List<Tuple<string, string, bool>> mSpalten = new List<Tuple<string, string, bool>>();

      public void FügeHinzu(string pTabelle, string pSpalte = null, bool pIstBool = false)
      {
        if (!mObjekte.Contains(pTabelle))
          mObjekte.Add(pTabelle);
        if (pSpalte != null)
          mSpalten.Add(Tuple.Create(pTabelle, pSpalte, pIstBool));
      }

      private static string Wähle(IEnumerable<string> namen, string wort)
      {
        var l = namen.Where(n => string.Equals(n, wort, StringComparison.OrdinalIgnoreCase)).ToList();
        return l.FirstOrDefault(n => n == wort) ?? l.FirstOrDefault();
      }

      internal string Objekt(string wort) => Wähle(mObjekte, wort);

      internal Tuple<string, string, bool> Spalte(string wort, ICollection<string> tabellen)
      {
        var l = mSpalten.Where(x => string.Equals(x.Item2, wort, StringComparison.OrdinalIgnoreCase)).ToList();
        return l.FirstOrDefault(x => tabellen.Contains(x.Item1) && x.Item2 == wort)
          ?? l.FirstOrDefault(x => tabellen.Contains(x.Item1))
          ?? l.FirstOrDefault(x => x.Item2 == wort)
          ?? l.FirstOrDefault();
      }

      internal static Katalog Lies(NpgsqlConnection v)
      {
        var k = new Katalog();
        // With no open connection the catalog stays empty, so no name is resolved: bracketed names
        // keep their written case inside quotes and bare names go to PostgreSQL, which folds them
        // to lower case, where SQL Server finds them whatever their case.
        if (v == null || v.State != System.Data.ConnectionState.Open)
          return k;
        using (var cmd = v.CreateCommand())
        {
          cmd.CommandText = "SELECT c.relname, a.attname, a.atttypid = 'boolean'::regtype FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace " +
            "LEFT JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped WHERE n.nspname = 'dbo' AND c.relkind IN ('r','v') " +
            "UNION ALL SELECT p.proname, NULL, NULL FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'dbo'";
          using (var r = cmd.ExecuteReader())
            while (r.Read())
              k.FügeHinzu(r.GetString(0), r.IsDBNull(1) ? null : r.GetString(1), !r.IsDBNull(2) && r.GetBoolean(2));
        }
        return k;
      }
    }

    internal static string Übersetze(string pSql, PostgreSqlVerbindung pVerbindung)
    {
      if (string.IsNullOrWhiteSpace(pSql) || pSql.TrimStart().StartsWith(PostgreSqlMarke, StringComparison.Ordinal))
        return pSql;
      Match m = sErzeugeDb.Match(pSql.Trim());
      // Where SQL Server raises an error for a database that already exists, this returns a query
      // with no rows.
      if (m.Success && DatenbankExistiert(pVerbindung?.Innen, m.Groups[1].Value.Replace("]]", "]")))
        return Nichts;   // the project's database may already be there (pg-start.sh makes it empty)
      if ((m = sBackup.Match(pSql.Trim())).Success && pVerbindung != null)
        return Sichere(pVerbindung, m.Groups[1].Value.Replace("]]", "]"), m.Groups[2].Value.Replace("''", "'"));
      // A missing history table gives no row at all, while SQL Server's MAX over an empty
      // backupset gives one row holding NULL; once the table exists, the rewritten query also
      // gives that NULL row.
      if (sBackupHistorie.IsMatch(pSql.Trim()) && !HistorieExistiert(pVerbindung?.Innen))
        return "SELECT CAST(NULL AS timestamp) AS \"LastBackup\" WHERE FALSE";
      string admin = Verwaltung(pSql.Trim());
      if (admin != null)
        return admin;
      return Übersetze(pSql, Katalog.Lies(pVerbindung?.Innen));
    }

    /// <summary>Translates one T-SQL text with the given table/column names.</summary>
    public static string Übersetze(string pSql, Katalog pKatalog)
    {
      if (string.IsNullOrWhiteSpace(pSql) || pSql.TrimStart().StartsWith(PostgreSqlMarke, StringComparison.Ordinal))
        return pSql;
      string admin = Verwaltung(pSql.Trim());
      if (admin != null)
        return admin;
      var t = Zerlege(pSql);
      var aus = new List<Token>();
      var tabellen = new HashSet<string>();
      foreach (var x in t)
        if (x.Art == Art.Wort || x.Art == Art.KlammerName)
        {
          string o = pKatalog.Objekt(x.Art == Art.Wort ? x.Text : x.Text.Substring(1, x.Text.Length - 2).Replace("]]", "]"));
          if (o != null)
            tabellen.Add(o);
        }
      for (int i = 0; i < t.Count; i++)
      {
        var tok = t[i];
        int n = Nächstes(t, i);
        // N'…' → '…'
        if (tok.Art == Art.Wort && tok.Text.Equals("N", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].Art == Art.Text)
          continue;
        if (tok.Art == Art.Wort)
        {
          // GETDATE()
          if (tok.Ist("getdate") && n >= 0 && t[n].Text == "(")
          {
            int z = Nächstes(t, n);
            if (z >= 0 && t[z].Text == ")")
            {
              // LOCALTIMESTAMP is the start time of the current transaction and stays the same
              // throughout it, with microseconds, while SQL Server reads GETDATE() when the
              // statement runs, to about 3 ms.
              aus.Add(new Token(Art.Wort, "LOCALTIMESTAMP"));
              i = z;
              continue;
            }
          }
          // DateDiff(unit, a, b)
          if (tok.Ist("datediff") && n >= 0 && t[n].Text == "(")
          {
            var args = Argumente(t, n, out int ende);
            if (args != null && args.Count == 3)
            {
              string a = Übersetze(Text(args[1]), pKatalog), b = Übersetze(Text(args[2]), pKatalog);
              aus.Add(new Token(Art.Zeichen, DateDiff(Text(args[0]).Trim(), a, b)));
              i = ende;
              continue;
            }
          }
          // DELETE t WHERE → DELETE FROM t WHERE
          if (tok.Ist("delete") && n >= 0 && !t[n].Ist("from") && (t[n].Art == Art.Wort || t[n].Art == Art.KlammerName || t[n].Art == Art.Name))
          {
            aus.Add(tok);
            aus.Add(new Token(Art.Leer, " "));
            aus.Add(new Token(Art.Wort, "FROM"));
            continue;
          }
          // BEGIN/COMMIT/ROLLBACK TRANSACTION
          if ((tok.Ist("begin") || tok.Ist("commit") || tok.Ist("rollback")) && n >= 0 && (t[n].Ist("transaction") || t[n].Ist("tran")))
          {
            aus.Add(new Token(Art.Wort, tok.Text.ToUpperInvariant()));
            i = n;
            continue;
          }
          // exec Prozedur 'arg', … → SELECT * FROM dbo."Prozedur"('arg', …)
          if ((tok.Ist("exec") || tok.Ist("execute")) && n >= 0 && t[n].Art == Art.Wort)
          {
            int j = n;
            string name = t[j].Text;
            if (name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && j + 2 < t.Count && t[j + 1].Text == ".")
            {
              j += 2;
              name = t[j].Text;
            }
            var rest = new List<Token>();
            int k = j + 1;
            for (; k < t.Count && t[k].Text != ";"; k++)
              rest.Add(t[k]);
            string argumente = Übersetze(Text(rest).Trim(), pKatalog);
            aus.Add(new Token(Art.Zeichen, "SELECT * FROM dbo." + PostgreSqlSqlGenerator.Q(pKatalog.Objekt(name) ?? name) + "(" + argumente + ")"));
            i = k - 1;
            continue;
          }
          // bare table/column names
          if (!IstSchlüsselwort(tok.Text) && !(n >= 0 && t[n].Text == "("))
          {
            var name = Name(tok.Text, pKatalog, tabellen);
            if (name != null)
            {
              aus.Add(name);
              continue;
            }
          }
        }
        if (tok.Art == Art.KlammerName)
        {
          string innen = tok.Text.Substring(1, tok.Text.Length - 2).Replace("]]", "]");
          aus.Add(Name(innen, pKatalog, tabellen) ?? new Token(Art.Name, PostgreSqlSqlGenerator.Q(innen)));
          continue;
        }
        aus.Add(tok);
      }
      BitSpalten(aus, pKatalog);
      return Text(aus);
    }

    /// <summary>A table/column name of the catalog as a quoted name token, or null.</summary>
    private static Token Name(string wort, Katalog k, ICollection<string> tabellen)
    {
      string objekt = k.Objekt(wort);
      if (objekt != null)
        return new Token(Art.Name, PostgreSqlSqlGenerator.Q(objekt));
      var spalte = k.Spalte(wort, tabellen);
      if (spalte != null)
        return new Token(Art.Name, PostgreSqlSqlGenerator.Q(spalte.Item2)) { IstBool = spalte.Item3 };
      return null;
    }

    /// <summary>bit column = 0/1 (and 0/1 = column, SET column = 1) → boolean.</summary>
    private static void BitSpalten(List<Token> t, Katalog k)
    {
      bool IstBool(Token x) => x.IstBool;
      for (int i = 0; i < t.Count; i++)
      {
        if (t[i].Art != Art.Zeichen || !(t[i].Text == "=" || t[i].Text == "<>" || t[i].Text == "!="))
          continue;
        int l = Vorheriges(t, i), r = Nächstes(t, i);
        if (l < 0 || r < 0)
          continue;
        if (IstBool(t[l]) && t[r].Art == Art.Zahl && (t[r].Text == "0" || t[r].Text == "1"))
          t[r] = new Token(Art.Wort, t[r].Text == "1" ? "TRUE" : "FALSE");
        else if (IstBool(t[r]) && t[l].Art == Art.Zahl && (t[l].Text == "0" || t[l].Text == "1"))
          t[l] = new Token(Art.Wort, t[l].Text == "1" ? "TRUE" : "FALSE");
      }
    }

    private static string DateDiff(string einheit, string a, string b)
    {
      string feld, teiler;
      switch (einheit.ToLowerInvariant())
      {
        case "ss": case "s": case "second": feld = "second"; teiler = "1"; break;
        case "mi": case "n": case "minute": feld = "minute"; teiler = "60"; break;
        case "hh": case "hour": feld = "hour"; teiler = "3600"; break;
        case "dd": case "d": case "day":
          return "(CAST(CAST(" + b + " AS timestamp) AS date) - CAST(CAST(" + a + " AS timestamp) AS date))";
        // Only second, minute, hour and day units are known; month, year, week, millisecond and
        // SQL Server's other DATEDIFF units throw NotSupportedException here.
        default: throw new NotSupportedException("DateDiff unit " + einheit);
      }
      return "CAST(FLOOR((EXTRACT(EPOCH FROM date_trunc('" + feld + "', CAST(" + b + " AS timestamp))) - EXTRACT(EPOCH FROM date_trunc('" + feld + "', CAST(" + a + " AS timestamp)))) / " + teiler + ") AS int)";
    }

    private static readonly Regex sErzeugeDb = new Regex(@"^CREATE\s+DATABASE\s+\[((?:[^\]]|\]\])+)\]\s*$", RegexOptions.IgnoreCase);
    private static readonly Regex sLogin = new Regex(@"CREATE\s+LOGIN\s+\[((?:[^\]]|\]\])+)\]\s+WITH\s+PASSWORD\s*=\s*N?'((?:[^']|'')*)'", RegexOptions.IgnoreCase);
    private static readonly Regex sBenutzer = new Regex(@"CREATE\s+USER\s+\[((?:[^\]]|\]\])+)\]", RegexOptions.IgnoreCase);
    private static readonly Regex sBackupHistorie = new Regex(@"^SELECT\s+CONVERT\s*\(\s*SmallDateTime\s*,\s*MAX\s*\(\s*backup_finish_date\s*\)\s*\)\s+as\s+LastBackup\s+FROM\s+msdb\.dbo\.backupset\s", RegexOptions.IgnoreCase);
    private static readonly Regex sBackup = new Regex(@"^backup\s+database\s+\[((?:[^\]]|\]\])+)\]\s+TO\s+disk\s*=\s*'((?:[^']|'')*)'\s+with\s+init$", RegexOptions.IgnoreCase);
    private static readonly Regex sGrant = new Regex(@"^EXEC\s+sp_grantdbaccess\s+@loginame\s*=\s*N?'((?:[^']|'')*)'", RegexOptions.IgnoreCase);

    /// <summary>BcDBUpdates.ErzeugeNeueDB's SQL-Server administration statements.</summary>
    private static string Verwaltung(string s)
    {
      Match m;
      if ((m = sErzeugeDb.Match(s)).Success)
        return "CREATE DATABASE " + PostgreSqlSqlGenerator.Q(m.Groups[1].Value.Replace("]]", "]")) + " " + PostgreSqlProviderServices.DatenbankOptionen;
      if (Regex.IsMatch(s, @"^ALTER\s+DATABASE\s+\[.*\]\s+SET\s+AUTO_CLOSE\s+OFF$", RegexOptions.IgnoreCase)
        || Regex.IsMatch(s, @"^IF\s*\(\s*\(\s*SELECT\s+size\s*\*\s*8\s+FROM\s+sys\.master_files", RegexOptions.IgnoreCase)
        || Regex.IsMatch(s, @"^exec\s+sp_change_users_login\b", RegexOptions.IgnoreCase))
        return Nichts;
      if ((m = sBackupHistorie.Match(s)).Success)   // CONVERT(SmallDateTime, …) rounds to the minute
        return "SELECT date_trunc('minute', MAX(backup_finish_date) + INTERVAL '30 seconds') AS \"LastBackup\" FROM msdb.backupset " + s.Substring(m.Length);
      if ((m = sLogin.Match(s)).Success)
      {
        string rolle = m.Groups[1].Value.Replace("]]", "]"), passwort = m.Groups[2].Value.Replace("''", "'");
        // A role that already exists is left as it is, password included, where SQL Server's
        // CREATE LOGIN fails for a login that exists.
        return "DO $tsz$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = " + Literal(rolle) + ") THEN EXECUTE format('CREATE ROLE %I LOGIN PASSWORD %L', " +
          Literal(rolle) + ", " + Literal(passwort) + "); END IF; END $tsz$";
      }
      string grantRolle = null;
      if (s.StartsWith("IF NOT EXISTS", StringComparison.OrdinalIgnoreCase) && (m = sBenutzer.Match(s)).Success || s.StartsWith("CREATE USER", StringComparison.OrdinalIgnoreCase) && (m = sBenutzer.Match(s)).Success)
        grantRolle = m.Groups[1].Value.Replace("]]", "]");
      else if ((m = sGrant.Match(s)).Success)
        grantRolle = m.Groups[1].Value.Replace("''", "'");
      if (grantRolle != null)
        return "DO $tsz$ BEGIN IF EXISTS (SELECT FROM pg_roles WHERE rolname = " + Literal(grantRolle) + ") THEN EXECUTE format('GRANT CONNECT, TEMPORARY ON DATABASE %I TO %I', current_database(), " +
          Literal(grantRolle) + "); END IF; END $tsz$";
      return null;
    }

    private static bool DatenbankExistiert(NpgsqlConnection v, string name)
    {
      if (v == null || v.State != System.Data.ConnectionState.Open)
        return false;
      using (var cmd = v.CreateCommand())
      {
        cmd.CommandText = "SELECT COUNT(*) FROM pg_database WHERE datname = @n";
        cmd.Parameters.AddWithValue("n", name);
        return Convert.ToInt64(cmd.ExecuteScalar(), CultureInfo.InvariantCulture) > 0;
      }
    }

    private static bool HistorieExistiert(NpgsqlConnection v)
    {
      if (v == null || v.State != System.Data.ConnectionState.Open)
        return false;
      using (var cmd = v.CreateCommand())
      {
        cmd.CommandText = "SELECT to_regclass('msdb.backupset') IS NOT NULL";
        return (bool)cmd.ExecuteScalar();
      }
    }

    /// <summary>BACKUP DATABASE: pg_dump of the database into the file, then a row in the backup history.</summary>
    private static string Sichere(PostgreSqlVerbindung v, string pDatenbank, string pDatei)
    {
      var ziel = new NpgsqlConnectionStringBuilder(VerbindungsText.ZuNpgsql(v.ConnectionString));
      // pg_dump runs on the machine of this program, must be found on its PATH and writes the file
      // there, while SQL Server's BACKUP writes on the database server.
      string datei = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, pDatei));
      string Arg(string a) => "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
      var info = new ProcessStartInfo("pg_dump", "--format=custom --exclude-schema=msdb --file=" + Arg(datei) + " --host=" + Arg(ziel.Host) +
        " --port=" + ziel.Port + " --username=" + Arg(ziel.Username ?? "") + " --dbname=" + Arg(pDatenbank))
      { UseShellExecute = false, RedirectStandardError = true };
      info.EnvironmentVariables["PGPASSWORD"] = ziel.Password ?? "";
      using (var p = Process.Start(info))
      {
        string fehler = p.StandardError.ReadToEnd();
        p.WaitForExit();
        if (p.ExitCode != 0)
          throw new NpgsqlException("BACKUP DATABASE [" + pDatenbank + "]: " + fehler.Trim());
      }
      using (var cmd = v.Innen.CreateCommand())
      {
        // Each backup adds a row of type 'D' with the local time; SQL Server's backupset has many
        // more columns, and queries on those fail here.
        cmd.CommandText = "CREATE SCHEMA IF NOT EXISTS msdb; CREATE TABLE IF NOT EXISTS msdb.backupset (database_name text, type char(1), backup_finish_date timestamp, physical_device_name text); " +
          "INSERT INTO msdb.backupset VALUES (@n, 'D', LOCALTIMESTAMP, @d)";
        cmd.Parameters.AddWithValue("n", pDatenbank);
        cmd.Parameters.AddWithValue("d", datei);
        cmd.ExecuteNonQuery();
      }
      return Nichts;
    }

    private static string Literal(string s) => "'" + s.Replace("'", "''") + "'";

    private static readonly HashSet<string> sSchlüsselwörter = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
      "select", "from", "where", "and", "or", "not", "is", "null", "in", "set", "update", "delete", "insert", "into", "values",
      "as", "on", "join", "inner", "left", "right", "outer", "group", "by", "order", "having", "top", "distinct", "between", "like",
      "case", "when", "then", "else", "end", "exists", "begin", "commit", "rollback", "transaction", "union", "all", "asc", "desc",
      "dbo", "with", "declare", "if", "create", "alter", "drop", "table", "index", "primary", "key", "default", "constraint"
    };

    private static bool IstSchlüsselwort(string w) => sSchlüsselwörter.Contains(w);

    private static int Nächstes(List<Token> t, int i)
    {
      for (int j = i + 1; j < t.Count; j++)
        if (t[j].Art != Art.Leer && t[j].Art != Art.Kommentar)
          return j;
      return -1;
    }

    private static int Vorheriges(List<Token> t, int i)
    {
      for (int j = i - 1; j >= 0; j--)
        if (t[j].Art != Art.Leer && t[j].Art != Art.Kommentar)
          return j;
      return -1;
    }

    private static string Text(IEnumerable<Token> t) => string.Concat(t.Select(x => x.Text));

    /// <summary>Arguments of a parenthesised list starting at token index start ("(").</summary>
    private static List<List<Token>> Argumente(List<Token> t, int start, out int ende)
    {
      var liste = new List<List<Token>> { new List<Token>() };
      int tiefe = 0;
      for (int j = start; j < t.Count; j++)
      {
        string x = t[j].Art == Art.Zeichen ? t[j].Text : null;
        if (x == "(")
        {
          tiefe++;
          if (tiefe == 1) continue;
        }
        else if (x == ")")
        {
          tiefe--;
          if (tiefe == 0) { ende = j; return liste; }
        }
        else if (x == "," && tiefe == 1)
        {
          liste.Add(new List<Token>());
          continue;
        }
        liste[liste.Count - 1].Add(t[j]);
      }
      ende = -1;
      return null;
    }

    private static List<Token> Zerlege(string s)
    {
      var l = new List<Token>();
      int i = 0;
      while (i < s.Length)
      {
        char c = s[i];
        int start = i;
        if (char.IsWhiteSpace(c))
        {
          while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
          l.Add(new Token(Art.Leer, s.Substring(start, i - start)));
        }
        else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
        {
          while (i < s.Length && s[i] != '\n') i++;
          l.Add(new Token(Art.Kommentar, s.Substring(start, i - start)));
        }
        else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
        {
          int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
          i = e < 0 ? s.Length : e + 2;
          l.Add(new Token(Art.Kommentar, s.Substring(start, i - start)));
        }
        else if (c == '\'' || c == '"')
        {
          i++;
          while (i < s.Length)
          {
            if (s[i] == c)
            {
              if (i + 1 < s.Length && s[i + 1] == c) { i += 2; continue; }
              i++;
              break;
            }
            i++;
          }
          l.Add(new Token(c == '\'' ? Art.Text : Art.Name, s.Substring(start, i - start)));
        }
        else if (c == '[')
        {
          i++;
          while (i < s.Length)
          {
            if (s[i] == ']')
            {
              if (i + 1 < s.Length && s[i + 1] == ']') { i += 2; continue; }
              i++;
              break;
            }
            i++;
          }
          l.Add(new Token(Art.KlammerName, s.Substring(start, i - start)));
        }
        else if (c == '$' && Regex.IsMatch(s.Substring(i), @"^\$[A-Za-z_]*\$"))
        {
          string marke = Regex.Match(s.Substring(i), @"^\$[A-Za-z_]*\$").Value;
          int e = s.IndexOf(marke, i + marke.Length, StringComparison.Ordinal);
          i = e < 0 ? s.Length : e + marke.Length;
          l.Add(new Token(Art.Dollar, s.Substring(start, i - start)));
        }
        else if (char.IsDigit(c))
        {
          while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
          l.Add(new Token(Art.Zahl, s.Substring(start, i - start)));
        }
        else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
        {
          while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
          l.Add(new Token(Art.Wort, s.Substring(start, i - start)));
        }
        else
        {
          if ((c == '<' || c == '!' || c == '>' || c == ':') && i + 1 < s.Length && (s[i + 1] == '=' || s[i + 1] == '>' && c == '<' || s[i + 1] == ':' && c == ':'))
            i += 2;
          else
            i++;
          l.Add(new Token(Art.Zeichen, s.Substring(start, i - start)));
        }
      }
      return l;
    }
  }
}
