// The project's stand-in EF6 provider for PostgreSQL (replacing SQL Server's): SQL generation for
// query command trees. Every relational node becomes its own sub-select; structured values
// (entities, rows, join results) are carried as trees of column names ("Form") and flattened when
// projected. Identifiers are double-quoted and keep their case.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;

namespace EntityFramework.PostgreSql
{
  /// <summary>Columns of a relation: a leaf is a column name, a record holds named members.</summary>
  internal sealed class Form
  {
    public string Spalte;
    public List<KeyValuePair<string, Form>> Glieder;
    public bool IstBlatt => Glieder == null;
    public static Form Blatt(string spalte) => new Form { Spalte = spalte };
    public static Form Satz(List<KeyValuePair<string, Form>> glieder) => new Form { Glieder = glieder };
    public IEnumerable<string> Spalten()
    {
      if (IstBlatt) { yield return Spalte; yield break; }
      foreach (var g in Glieder)
        foreach (var s in g.Value.Spalten())
          yield return s;
    }
  }

  /// <summary>A compiled value: scalar SQL text, or a record of values.</summary>
  internal sealed class Wert
  {
    public string Sql;
    public List<KeyValuePair<string, Wert>> Glieder;
    public bool IstSkalar => Glieder == null;
    public static Wert Skalar(string sql) => new Wert { Sql = sql };
    public static Wert Satz(List<KeyValuePair<string, Wert>> glieder) => new Wert { Glieder = glieder };
    public Wert Glied(string name)
    {
      foreach (var g in Glieder)
        if (g.Key == name)
          return g.Value;
      throw new InvalidOperationException("Unknown member " + name);
    }
    public IEnumerable<string> Blätter()
    {
      if (IstSkalar) { yield return Sql; yield break; }
      foreach (var g in Glieder)
        foreach (var s in g.Value.Blätter())
          yield return s;
    }
  }

  /// <summary>A compiled relation: a table name or a SELECT text, its columns, and a pending order.</summary>
  internal sealed class Relation
  {
    public string Sql;
    public bool IstTabelle;
    public Form Form;
    public IList<DbSortClause> Sortierung;
    public string SortVariable;
    public string AlsQuelle(string alias) => (IstTabelle ? Sql : "(" + Sql + ")") + " AS " + PostgreSqlSqlGenerator.Q(alias);
  }

  internal class PostgreSqlSqlGenerator
  {
    private readonly Dictionary<string, KeyValuePair<string, Form>> mBindungen = new Dictionary<string, KeyValuePair<string, Form>>();
    private int mAliasNr;
    private int mSpaltenNr;

    /// <summary>Parameters created for constants (DML); name, value, type.</summary>
    public readonly List<Tuple<string, object, TypeUsage>> NeueParameter = new List<Tuple<string, object, TypeUsage>>();
    public bool KonstantenAlsParameter;

    public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    private string NeuerAlias() => "t" + (++mAliasNr).ToString(CultureInfo.InvariantCulture);
    private string NeueSpalte() => "c" + (++mSpaltenNr).ToString(CultureInfo.InvariantCulture);

    // ---------------------------------------------------------------- statements

    public string ErzeugeAbfrage(DbQueryCommandTree pBaum)
    {
      var rel = Rel(pBaum.Query);
      if (rel.Sortierung == null && !rel.IstTabelle)
        return rel.Sql;
      string a = NeuerAlias();
      var sb = new StringBuilder("SELECT ");
      sb.Append(string.Join(", ", rel.Form.Spalten().Select(s => Q(a) + "." + Q(s))));
      sb.Append(" FROM ").Append(rel.AlsQuelle(a));
      if (rel.Sortierung != null)
        sb.Append(OrderBy(rel, a));
      return sb.ToString();
    }

    public string ErzeugeInsert(DbInsertCommandTree pBaum)
    {
      var ziel = (DbScanExpression)pBaum.Target.Expression;
      var sb = new StringBuilder("INSERT INTO ").Append(Tabelle(ziel.Target)).Append(" AS ").Append(Q("tgt"));
      Binde(pBaum.Target.VariableName, "tgt", ScanForm(ziel));
      if (pBaum.SetClauses.Count == 0)
        sb.Append(" DEFAULT VALUES");
      else
      {
        var spalten = new List<string>();
        var werte = new List<string>();
        foreach (DbSetClause sc in pBaum.SetClauses)
        {
          spalten.Add(Q(((DbPropertyExpression)sc.Property).Property.Name));
          werte.Add(Skalar(sc.Value));
        }
        sb.Append(" (").Append(string.Join(", ", spalten)).Append(") VALUES (").Append(string.Join(", ", werte)).Append(")");
      }
      Returning(sb, pBaum.Returning);
      return sb.ToString();
    }

    public string ErzeugeUpdate(DbUpdateCommandTree pBaum)
    {
      var ziel = (DbScanExpression)pBaum.Target.Expression;
      var form = ScanForm(ziel);
      var sb = new StringBuilder("UPDATE ").Append(Tabelle(ziel.Target)).Append(" AS ").Append(Q("tgt")).Append(" SET ");
      Binde(pBaum.Target.VariableName, "tgt", form);
      if (pBaum.SetClauses.Count == 0)
      {
        // EF sends an update without values to check a row (concurrency) and read its
        // store-generated values: write the first column onto itself.
        string s = form.Glieder[0].Value.Spalte;
        sb.Append(Q(s)).Append(" = ").Append(Q("tgt")).Append(".").Append(Q(s));
      }
      else
      {
        sb.Append(string.Join(", ", pBaum.SetClauses.Cast<DbSetClause>().Select(sc =>
          Q(((DbPropertyExpression)sc.Property).Property.Name) + " = " + Skalar(sc.Value))));
      }
      if (pBaum.Predicate != null)
        sb.Append(" WHERE ").Append(Skalar(pBaum.Predicate));
      Returning(sb, pBaum.Returning);
      return sb.ToString();
    }

    public string ErzeugeDelete(DbDeleteCommandTree pBaum)
    {
      var ziel = (DbScanExpression)pBaum.Target.Expression;
      var sb = new StringBuilder("DELETE FROM ").Append(Tabelle(ziel.Target)).Append(" AS ").Append(Q("tgt"));
      Binde(pBaum.Target.VariableName, "tgt", ScanForm(ziel));
      if (pBaum.Predicate != null)
        sb.Append(" WHERE ").Append(Skalar(pBaum.Predicate));
      return sb.ToString();
    }

    private void Returning(StringBuilder sb, DbExpression pReturning)
    {
      if (pReturning == null)
        return;
      var neu = (DbNewInstanceExpression)pReturning;
      var zeile = (RowType)neu.ResultType.EdmType;
      var teile = new List<string>();
      for (int i = 0; i < neu.Arguments.Count; i++)
        teile.Add(Skalar(neu.Arguments[i]) + " AS " + Q(zeile.Properties[i].Name));
      sb.Append(" RETURNING ").Append(string.Join(", ", teile));
    }

    // ---------------------------------------------------------------- relations

    internal static string Tabelle(EntitySetBase pSet)
    {
      var set = (EntitySet)pSet;
      string schema = set.Schema ?? "dbo";
      string tabelle = set.Table ?? set.Name;
      return Q(schema) + "." + Q(tabelle);
    }

    private static Form ScanForm(DbScanExpression scan)
    {
      return Satz(scan.Target.ElementType.Members.OfType<EdmProperty>().Select(p => new KeyValuePair<string, Form>(p.Name, Form.Blatt(p.Name))));
    }

    private static Form Satz(IEnumerable<KeyValuePair<string, Form>> g) => Form.Satz(g.ToList());

    private void Binde(string variable, string alias, Form form) => mBindungen[variable] = new KeyValuePair<string, Form>(alias, form);

    private IDisposable Bindung(string variable, string alias, Form form)
    {
      KeyValuePair<string, Form> alt;
      bool hatteAlt = mBindungen.TryGetValue(variable, out alt);
      mBindungen[variable] = new KeyValuePair<string, Form>(alias, form);
      return new Rückgabe(() => { if (hatteAlt) mBindungen[variable] = alt; else mBindungen.Remove(variable); });
    }

    private sealed class Rückgabe : IDisposable
    {
      private readonly Action mAktion;
      public Rückgabe(Action a) { mAktion = a; }
      public void Dispose() => mAktion();
    }

    private string OrderBy(Relation rel, string alias)
    {
      using (Bindung(rel.SortVariable, alias, rel.Form))
        return " ORDER BY " + string.Join(", ", rel.Sortierung.Select(SortSql));
    }

    private string SortSql(DbSortClause k)
    {
      string s = Positionsfrei(Skalar(k.Expression));
      if (!string.IsNullOrEmpty(k.Collation))
        s += " COLLATE " + Q(k.Collation);
      // SQL Server sorts NULL first ascending: keep that order.
      return s + (k.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST");
    }

    /// <summary>A bare integer in ORDER BY / GROUP BY would name a column position.</summary>
    private static string Positionsfrei(string s)
    {
      return s.Length > 0 && s.All(char.IsDigit) ? "(" + s + "+0)" : s;
    }

    /// <summary>Writes the select list of a value into columns cN and returns the form.</summary>
    private Form Flach(Wert w, List<string> auswahl)
    {
      if (w.IstSkalar)
      {
        string s = NeueSpalte();
        auswahl.Add(w.Sql + " AS " + Q(s));
        return Form.Blatt(s);
      }
      return Satz(w.Glieder.Select(g => new KeyValuePair<string, Form>(g.Key, Flach(g.Value, auswahl))).ToList());
    }

    private Wert AusForm(string alias, Form f)
    {
      if (f.IstBlatt)
        return Wert.Skalar(Q(alias) + "." + Q(f.Spalte));
      return Wert.Satz(f.Glieder.Select(g => new KeyValuePair<string, Wert>(g.Key, AusForm(alias, g.Value))).ToList());
    }

    private Relation Rel(DbExpression e)
    {
      switch (e.ExpressionKind)
      {
        case DbExpressionKind.Scan:
          {
            var scan = (DbScanExpression)e;
            return new Relation { Sql = Tabelle(scan.Target), IstTabelle = true, Form = ScanForm(scan) };
          }
        case DbExpressionKind.Filter:
          {
            var f = (DbFilterExpression)e;
            var ein = Rel(f.Input.Expression);
            string a = NeuerAlias();
            using (Bindung(f.Input.VariableName, a, ein.Form))
            {
              string sql = "SELECT " + Alle(ein.Form, a) + " FROM " + ein.AlsQuelle(a) + " WHERE " + Skalar(f.Predicate);
              return new Relation { Sql = sql, Form = ein.Form, Sortierung = ein.Sortierung, SortVariable = ein.SortVariable };
            }
          }
        case DbExpressionKind.Project:
          {
            var p = (DbProjectExpression)e;
            var ein = Rel(p.Input.Expression);
            string a = NeuerAlias();
            using (Bindung(p.Input.VariableName, a, ein.Form))
            {
              var auswahl = new List<string>();
              var form = Flach(Ausdruck(p.Projection), auswahl);
              string sql = "SELECT " + string.Join(", ", auswahl) + " FROM " + ein.AlsQuelle(a);
              if (ein.Sortierung != null)
                sql += OrderBy(ein, a);
              return new Relation { Sql = sql, Form = form };
            }
          }
        case DbExpressionKind.Sort:
          {
            var s = (DbSortExpression)e;
            var ein = Rel(s.Input.Expression);
            return new Relation { Sql = ein.Sql, IstTabelle = ein.IstTabelle, Form = ein.Form, Sortierung = s.SortOrder, SortVariable = s.Input.VariableName };
          }
        case DbExpressionKind.Skip:
          {
            var s = (DbSkipExpression)e;
            var ein = Rel(s.Input.Expression);
            var neu = new Relation { Sql = ein.Sql, IstTabelle = ein.IstTabelle, Form = ein.Form, Sortierung = s.SortOrder, SortVariable = s.Input.VariableName };
            string a = NeuerAlias();
            string sql = "SELECT " + Alle(ein.Form, a) + " FROM " + ein.AlsQuelle(a) + OrderBy(neu, a) + " OFFSET " + Skalar(s.Count);
            return new Relation { Sql = sql, Form = ein.Form, Sortierung = neu.Sortierung, SortVariable = neu.SortVariable };
          }
        case DbExpressionKind.Limit:
          {
            var l = (DbLimitExpression)e;
            var ein = Rel(l.Argument);
            string a = NeuerAlias();
            string sql = "SELECT " + Alle(ein.Form, a) + " FROM " + ein.AlsQuelle(a);
            if (ein.Sortierung != null)
              sql += OrderBy(ein, a);
            if (l.WithTies && ein.Sortierung != null)
              sql += " FETCH FIRST (" + Skalar(l.Limit) + ") ROWS WITH TIES";
            else
              sql += " LIMIT " + Skalar(l.Limit);
            return new Relation { Sql = sql, Form = ein.Form, Sortierung = ein.Sortierung, SortVariable = ein.SortVariable };
          }
        case DbExpressionKind.Distinct:
          {
            var ein = Rel(((DbDistinctExpression)e).Argument);
            string a = NeuerAlias();
            return new Relation { Sql = "SELECT DISTINCT " + Alle(ein.Form, a) + " FROM " + ein.AlsQuelle(a), Form = ein.Form };
          }
        case DbExpressionKind.InnerJoin:
        case DbExpressionKind.LeftOuterJoin:
        case DbExpressionKind.FullOuterJoin:
          {
            var j = (DbJoinExpression)e;
            var l = Rel(j.Left.Expression);
            var r = Rel(j.Right.Expression);
            string la = NeuerAlias(), ra = NeuerAlias();
            using (Bindung(j.Left.VariableName, la, l.Form))
            using (Bindung(j.Right.VariableName, ra, r.Form))
            {
              string art = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : e.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
              string von = l.AlsQuelle(la) + art + r.AlsQuelle(ra) + " ON " + Skalar(j.JoinCondition);
              return Verbund(new[] { j.Left.VariableName, j.Right.VariableName }, new[] { la, ra }, new[] { l.Form, r.Form }, von);
            }
          }
        case DbExpressionKind.CrossJoin:
          {
            var j = (DbCrossJoinExpression)e;
            var namen = new List<string>(); var aliase = new List<string>(); var formen = new List<Form>(); var teile = new List<string>();
            foreach (var b in j.Inputs)
            {
              var r = Rel(b.Expression);
              string a = NeuerAlias();
              namen.Add(b.VariableName); aliase.Add(a); formen.Add(r.Form); teile.Add(r.AlsQuelle(a));
            }
            return Verbund(namen, aliase, formen, string.Join(" CROSS JOIN ", teile));
          }
        case DbExpressionKind.CrossApply:
        case DbExpressionKind.OuterApply:
          {
            var ap = (DbApplyExpression)e;
            var l = Rel(ap.Input.Expression);
            string la = NeuerAlias(), ra = NeuerAlias();
            using (Bindung(ap.Input.VariableName, la, l.Form))
            {
              var r = Rel(ap.Apply.Expression);
              string von = l.AlsQuelle(la) + (e.ExpressionKind == DbExpressionKind.CrossApply
                ? " CROSS JOIN LATERAL " + "(" + LateralSql(r) + ") AS " + Q(ra)
                : " LEFT OUTER JOIN LATERAL " + "(" + LateralSql(r) + ") AS " + Q(ra) + " ON TRUE");
              return Verbund(new[] { ap.Input.VariableName, ap.Apply.VariableName }, new[] { la, ra }, new[] { l.Form, r.Form }, von);
            }
          }
        case DbExpressionKind.GroupBy:
          return GroupBy((DbGroupByExpression)e);
        case DbExpressionKind.UnionAll:
        case DbExpressionKind.Intersect:
        case DbExpressionKind.Except:
          {
            var b = (DbBinaryExpression)e;
            var l = Rel(b.Left);
            var r = Rel(b.Right);
            string la = NeuerAlias(), ra = NeuerAlias();
            var auswahl = new List<string>();
            var form = Flach(AusForm(la, l.Form), auswahl);
            var rechts = r.Form.Spalten().ToList();
            var spalten = form.Spalten().ToList();
            string op = e.ExpressionKind == DbExpressionKind.UnionAll ? " UNION ALL " : e.ExpressionKind == DbExpressionKind.Intersect ? " INTERSECT " : " EXCEPT ";
            string sql = "SELECT " + string.Join(", ", auswahl) + " FROM " + l.AlsQuelle(la) + op +
              "SELECT " + string.Join(", ", rechts.Select((s, i) => Q(ra) + "." + Q(s) + " AS " + Q(spalten[i]))) + " FROM " + r.AlsQuelle(ra);
            return new Relation { Sql = sql, Form = form };
          }
        case DbExpressionKind.NewInstance:
          {
            var n = (DbNewInstanceExpression)e;
            var elementTyp = ((CollectionType)n.ResultType.EdmType).TypeUsage;
            if (n.Arguments.Count == 0)
            {
              var auswahl0 = new List<string>();
              var form0 = Flach(NullWert(elementTyp), auswahl0);
              return new Relation { Sql = "SELECT " + string.Join(", ", auswahl0) + " WHERE FALSE", Form = form0 };
            }
            Form form = null;
            var teile = new List<string>();
            foreach (var arg in n.Arguments)
            {
              var auswahl = new List<string>();
              var w = Ausdruck(arg);
              if (form == null)
                form = Flach(w, auswahl);
              else
              {
                var spalten = form.Spalten().ToList();
                var blätter = w.Blätter().ToList();
                for (int i = 0; i < spalten.Count; i++)
                  auswahl.Add(blätter[i] + " AS " + Q(spalten[i]));
              }
              teile.Add("SELECT " + string.Join(", ", auswahl));
            }
            return new Relation { Sql = string.Join(" UNION ALL ", teile), Form = form };
          }
        case DbExpressionKind.Element:
        default:
          throw new NotSupportedException("PostgreSQL stand-in provider: relational expression " + e.ExpressionKind + " is not supported");
      }
    }

    private string LateralSql(Relation r)
    {
      if (r.IstTabelle)
        return "SELECT * FROM " + r.Sql;
      if (r.Sortierung == null)
        return r.Sql;
      string a = NeuerAlias();
      return "SELECT " + Alle(r.Form, a) + " FROM " + r.AlsQuelle(a) + OrderBy(r, a);
    }

    private static string Alle(Form f, string alias) => string.Join(", ", f.Spalten().Select(s => Q(alias) + "." + Q(s)));

    private Relation Verbund(IList<string> namen, IList<string> aliase, IList<Form> formen, string von)
    {
      var auswahl = new List<string>();
      var glieder = new List<KeyValuePair<string, Form>>();
      for (int i = 0; i < namen.Count; i++)
        glieder.Add(new KeyValuePair<string, Form>(namen[i], Flach(AusForm(aliase[i], formen[i]), auswahl)));
      return new Relation { Sql = "SELECT " + string.Join(", ", auswahl) + " FROM " + von, Form = Form.Satz(glieder) };
    }

    private Relation GroupBy(DbGroupByExpression g)
    {
      var ein = Rel(g.Input.Expression);
      string a = NeuerAlias();
      var zeile = (RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType;
      var auswahl = new List<string>();
      var gruppen = new List<string>();
      var glieder = new List<KeyValuePair<string, Form>>();
      int p = 0;
      using (Bindung(g.Input.VariableName, a, ein.Form))
            {
        foreach (var k in g.Keys)
        {
          var w = Ausdruck(k);
          foreach (var s in w.Blätter())
            if (!IstKonstante(s))
              gruppen.Add(Positionsfrei(s));
          glieder.Add(new KeyValuePair<string, Form>(zeile.Properties[p++].Name, Flach(w, auswahl)));
        }
      }
      using (Bindung(g.Input.GroupVariableName, a, ein.Form))
      using (Bindung(g.Input.VariableName, a, ein.Form))
      {
        foreach (var ag in g.Aggregates)
        {
          var w = Wert.Skalar(Aggregat(ag));
          glieder.Add(new KeyValuePair<string, Form>(zeile.Properties[p++].Name, Flach(w, auswahl)));
        }
      }
      string sql = "SELECT " + (auswahl.Count == 0 ? "1 AS " + Q(NeueSpalte()) : string.Join(", ", auswahl)) + " FROM " + ein.AlsQuelle(a);
      if (gruppen.Count > 0)
        sql += " GROUP BY " + string.Join(", ", gruppen);
      else if (g.Keys.Count > 0)
        sql += " GROUP BY ()";
      return new Relation { Sql = sql, Form = Form.Satz(glieder) };
    }

    private static bool IstKonstante(string s)
    {
      return s.Length > 0 && (s.All(c => char.IsDigit(c) || c == '.' || c == '-') || s.StartsWith("'") && s.EndsWith("'") && s.IndexOf('\'', 1) == s.Length - 1
        || s.StartsWith("CAST(NULL") || s == "TRUE" || s == "FALSE");
    }

    private string Aggregat(DbAggregate ag)
    {
      if (!(ag is DbFunctionAggregate fa))
        throw new NotSupportedException("PostgreSQL stand-in provider: group aggregates are not supported");
      string arg = ag.Arguments.Count > 0 ? Skalar(ag.Arguments[0]) : "*";
      if (fa.Distinct)
        arg = "DISTINCT " + arg;
      string typ = PgTyp(ag.ResultType);
      switch (fa.Function.Name)
      {
        case "Count": return "CAST(COUNT(" + arg + ") AS int)";
        case "BigCount": return "COUNT(" + arg + ")";
        case "Sum": return "CAST(SUM(" + arg + ") AS " + typ + ")";
        case "Avg": return "CAST(AVG(" + arg + ") AS " + typ + ")";
        case "Min": return "CAST(MIN(" + arg + ") AS " + typ + ")";
        case "Max": return "CAST(MAX(" + arg + ") AS " + typ + ")";
        case "StDev": return "CAST(STDDEV_SAMP(" + arg + ") AS " + typ + ")";
        case "StDevP": return "CAST(STDDEV_POP(" + arg + ") AS " + typ + ")";
        case "Var": return "CAST(VAR_SAMP(" + arg + ") AS " + typ + ")";
        case "VarP": return "CAST(VAR_POP(" + arg + ") AS " + typ + ")";
        default: throw new NotSupportedException("PostgreSQL stand-in provider: aggregate " + fa.Function.FullName);
      }
    }

    // ---------------------------------------------------------------- values

    private string Skalar(DbExpression e)
    {
      var w = Ausdruck(e);
      if (!w.IstSkalar)
      {
        var b = w.Blätter().ToList();
        if (b.Count != 1)
          throw new NotSupportedException("PostgreSQL stand-in provider: structured value used as scalar: " + e.ExpressionKind);
        return b[0];
      }
      return w.Sql;
    }

    /// <summary>PostgreSQL type name for an EDM or store type usage (no length facets).</summary>
    internal static string PgTyp(TypeUsage t)
    {
      var p = t.EdmType as PrimitiveType;
      if (p == null)
        throw new NotSupportedException("PostgreSQL stand-in provider: no SQL type for " + t);
      switch (p.PrimitiveTypeKind)
      {
        case PrimitiveTypeKind.Boolean: return "boolean";
        case PrimitiveTypeKind.Byte:
        case PrimitiveTypeKind.SByte:
        case PrimitiveTypeKind.Int16: return "smallint";
        case PrimitiveTypeKind.Int32: return "int";
        case PrimitiveTypeKind.Int64: return "bigint";
        case PrimitiveTypeKind.Decimal: return "numeric";
        case PrimitiveTypeKind.Double: return "double precision";
        case PrimitiveTypeKind.Single: return "real";
        case PrimitiveTypeKind.String: return "text";
        case PrimitiveTypeKind.DateTime: return "timestamp";
        case PrimitiveTypeKind.DateTimeOffset: return "timestamptz";
        // Edm Time maps to interval here, while the SQL Server provider maps it to its time type;
        // the TimeSpan literal in Literal matches this by writing the total seconds as an
        // interval.
        case PrimitiveTypeKind.Time: return "interval";
        case PrimitiveTypeKind.Guid: return "uuid";
        case PrimitiveTypeKind.Binary: return "bytea";
        // Kinds not listed here, among them Geography and Geometry, throw NotSupportedException,
        // while the SQL Server provider maps these spatial kinds to its geography and geometry
        // types.
        default: throw new NotSupportedException("PostgreSQL stand-in provider: no SQL type for " + p.PrimitiveTypeKind);
      }
    }

    private Wert NullWert(TypeUsage t)
    {
      if (t.EdmType is PrimitiveType)
        return Wert.Skalar("CAST(NULL AS " + PgTyp(t) + ")");
      if (t.EdmType is StructuralType st)
        return Wert.Satz(st.Members.Where(m => m is EdmProperty).Select(m => new KeyValuePair<string, Wert>(m.Name, NullWert(((EdmProperty)m).TypeUsage))).ToList());
      throw new NotSupportedException("PostgreSQL stand-in provider: null of type " + t);
    }

    private Wert Ausdruck(DbExpression e)
    {
      switch (e.ExpressionKind)
      {
        case DbExpressionKind.Constant:
          return Wert.Skalar(Konstante((DbConstantExpression)e));
        case DbExpressionKind.Null:
          return NullWert(e.ResultType);
        case DbExpressionKind.ParameterReference:
          {
            var pr = (DbParameterReferenceExpression)e;
            return Wert.Skalar("CAST(@" + pr.ParameterName + " AS " + PgTyp(pr.ResultType) + ")");
          }
        case DbExpressionKind.VariableReference:
          {
            var v = (DbVariableReferenceExpression)e;
            KeyValuePair<string, Form> b;
            if (!mBindungen.TryGetValue(v.VariableName, out b))
              throw new InvalidOperationException("Unbound variable " + v.VariableName);
            return AusForm(b.Key, b.Value);
          }
        case DbExpressionKind.Property:
          {
            var p = (DbPropertyExpression)e;
            var inst = Ausdruck(p.Instance);
            if (inst.IstSkalar)
              throw new NotSupportedException("PostgreSQL stand-in provider: property " + p.Property.Name + " of a scalar");
            return inst.Glied(p.Property.Name);
          }
        case DbExpressionKind.NewInstance:
          {
            var n = (DbNewInstanceExpression)e;
            if (n.ResultType.EdmType is CollectionType)
              throw new NotSupportedException("PostgreSQL stand-in provider: collection value in a scalar position");
            var st = (StructuralType)n.ResultType.EdmType;
            var glieder = new List<KeyValuePair<string, Wert>>();
            var props = st.Members.Where(m => m is EdmProperty).ToList();
            for (int i = 0; i < n.Arguments.Count; i++)
              glieder.Add(new KeyValuePair<string, Wert>(props[i].Name, Ausdruck(n.Arguments[i])));
            return Wert.Satz(glieder);
          }
        case DbExpressionKind.Equals: return Vergleich(e, "=");
        case DbExpressionKind.NotEquals: return Vergleich(e, "<>");
        case DbExpressionKind.LessThan: return Vergleich(e, "<");
        case DbExpressionKind.LessThanOrEquals: return Vergleich(e, "<=");
        case DbExpressionKind.GreaterThan: return Vergleich(e, ">");
        case DbExpressionKind.GreaterThanOrEquals: return Vergleich(e, ">=");
        case DbExpressionKind.And:
          {
            var b = (DbBinaryExpression)e;
            return Wert.Skalar("(" + Skalar(b.Left) + " AND " + Skalar(b.Right) + ")");
          }
        case DbExpressionKind.Or:
          {
            var b = (DbBinaryExpression)e;
            return Wert.Skalar("(" + Skalar(b.Left) + " OR " + Skalar(b.Right) + ")");
          }
        case DbExpressionKind.Not:
          return Wert.Skalar("(NOT " + Skalar(((DbNotExpression)e).Argument) + ")");
        case DbExpressionKind.IsNull:
          {
            var w = Ausdruck(((DbIsNullExpression)e).Argument);
            return Wert.Skalar("(" + string.Join(" AND ", w.Blätter().Select(s => s + " IS NULL")) + ")");
          }
        case DbExpressionKind.Like:
          {
            var l = (DbLikeExpression)e;
            string s = "(" + Skalar(l.Argument) + " LIKE " + Skalar(l.Pattern);
            if (l.Escape != null && l.Escape.ExpressionKind != DbExpressionKind.Null)
              s += " ESCAPE " + Skalar(l.Escape);
            return Wert.Skalar(s + ")");
          }
        case DbExpressionKind.Plus: return Arithmetik(e, "+");
        case DbExpressionKind.Minus: return Arithmetik(e, "-");
        case DbExpressionKind.Multiply: return Arithmetik(e, "*");
        case DbExpressionKind.Divide: return Arithmetik(e, "/");
        case DbExpressionKind.Modulo: return Arithmetik(e, "%");
        case DbExpressionKind.UnaryMinus:
          return Wert.Skalar("(-" + Skalar(((DbArithmeticExpression)e).Arguments[0]) + ")");
        case DbExpressionKind.Cast:
          {
            var c = (DbCastExpression)e;
            return Wert.Skalar("CAST(" + Skalar(c.Argument) + " AS " + PgTyp(c.ResultType) + ")");
          }
        case DbExpressionKind.Case:
          return Fall((DbCaseExpression)e);
        case DbExpressionKind.Function:
          return Wert.Skalar(PostgreSqlFunktionen.Übersetze((DbFunctionExpression)e, Skalar));
        case DbExpressionKind.In:
          {
            var i = (DbInExpression)e;
            if (i.List.Count == 0)
              return Wert.Skalar("FALSE");
            return Wert.Skalar("(" + Skalar(i.Item) + " IN (" + string.Join(", ", i.List.Select(Skalar)) + "))");
          }
        case DbExpressionKind.IsEmpty:
          return Wert.Skalar("(NOT EXISTS (" + Unterabfrage(Rel(((DbIsEmptyExpression)e).Argument)) + "))");
        case DbExpressionKind.Element:
          {
            var rel = Rel(((DbElementExpression)e).Argument);
            return Passend(ElementWert(rel, rel.Form), e.ResultType);
          }
        default:
          throw new NotSupportedException("PostgreSQL stand-in provider: expression " + e.ExpressionKind + " is not supported");
      }
    }

    private Wert ElementWert(Relation rel, Form f)
    {
      if (f.IstBlatt)
      {
        string a = NeuerAlias();
        string sql = "(SELECT " + Q(a) + "." + Q(f.Spalte) + " FROM " + rel.AlsQuelle(a);
        if (rel.Sortierung != null)
          sql += OrderBy(rel, a);
        return Wert.Skalar(sql + " LIMIT 1)");
      }
      return Wert.Satz(f.Glieder.Select(g => new KeyValuePair<string, Wert>(g.Key, ElementWert(rel, g.Value))).ToList());
    }

    private string Unterabfrage(Relation rel)
    {
      if (rel.IstTabelle)
        return "SELECT 1 FROM " + rel.Sql;
      return rel.Sql;
    }

    private Wert Vergleich(DbExpression e, string op)
    {
      var b = (DbComparisonExpression)e;
      return Wert.Skalar("(" + Skalar(b.Left) + " " + op + " " + Skalar(b.Right) + ")");
    }

    private Wert Arithmetik(DbExpression e, string op)
    {
      var a = (DbArithmeticExpression)e;
      return Wert.Skalar("(" + Skalar(a.Arguments[0]) + " " + op + " " + Skalar(a.Arguments[1]) + ")");
    }

    /// <summary>A one-column row where the tree expects a primitive value becomes that value.</summary>
    private static Wert Passend(Wert w, TypeUsage t)
    {
      if (!w.IstSkalar && t.EdmType is PrimitiveType)
      {
        var b = w.Blätter().ToList();
        if (b.Count == 1)
          return Wert.Skalar(b[0]);
      }
      return w;
    }

    private Wert Fall(DbCaseExpression c)
    {
      var dann = c.Then.Select(x => Passend(Ausdruck(x), c.ResultType)).ToList();
      var sonst = Passend(Ausdruck(c.Else), c.ResultType);
      var wenn = c.When.Select(Skalar).ToList();
      return FallWert(wenn, dann, sonst);
    }

    private static Wert FallWert(List<string> wenn, List<Wert> dann, Wert sonst)
    {
      if (sonst.IstSkalar)
      {
        var sb = new StringBuilder("CASE");
        for (int i = 0; i < wenn.Count; i++)
          sb.Append(" WHEN ").Append(wenn[i]).Append(" THEN ").Append(dann[i].IstSkalar ? dann[i].Sql : dann[i].Blätter().First());
        sb.Append(" ELSE ").Append(sonst.Sql).Append(" END");
        return Wert.Skalar(sb.ToString());
      }
      return Wert.Satz(sonst.Glieder.Select(g => new KeyValuePair<string, Wert>(g.Key,
        FallWert(wenn, dann.Select(d => d.Glied(g.Key)).ToList(), g.Value))).ToList());
    }

    private string Konstante(DbConstantExpression k)
    {
      object v = k.Value;
      if (KonstantenAlsParameter)
      {
        string name = "p" + NeueParameter.Count.ToString(CultureInfo.InvariantCulture);
        NeueParameter.Add(Tuple.Create(name, v, k.ResultType));
        return "@" + name;
      }
      return Literal(v, k.ResultType);
    }

    internal static string Literal(object v, TypeUsage t)
    {
      if (v == null || v is DBNull)
        return "CAST(NULL AS " + PgTyp(t) + ")";
      switch (v)
      {
        case bool b: return b ? "TRUE" : "FALSE";
        case byte by: return "CAST(" + by.ToString(CultureInfo.InvariantCulture) + " AS smallint)";
        case short sh: return "CAST(" + sh.ToString(CultureInfo.InvariantCulture) + " AS smallint)";
        case int i: return i < 0 ? "(" + i.ToString(CultureInfo.InvariantCulture) + ")" : i.ToString(CultureInfo.InvariantCulture);
        case long l: return "CAST(" + l.ToString(CultureInfo.InvariantCulture) + " AS bigint)";
        case decimal d: return "CAST(" + d.ToString(CultureInfo.InvariantCulture) + " AS numeric)";
        case double db: return "CAST(" + db.ToString("R", CultureInfo.InvariantCulture) + " AS double precision)";
        case float f: return "CAST(" + f.ToString("R", CultureInfo.InvariantCulture) + " AS real)";
        case string s: return "'" + s.Replace("'", "''") + "'";
        case Guid g: return "CAST('" + g.ToString() + "' AS uuid)";
        case DateTime dt: return "CAST('" + dt.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "' AS timestamp)";
        case DateTimeOffset dto: return "CAST('" + dto.ToString("yyyy-MM-dd HH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture) + "' AS timestamptz)";
        case TimeSpan ts: return "CAST('" + ts.TotalSeconds.ToString("R", CultureInfo.InvariantCulture) + " seconds' AS interval)";
        case byte[] bytes: return "'\\x" + BitConverter.ToString(bytes).Replace("-", "") + "'::bytea";
        default: throw new NotSupportedException("PostgreSQL stand-in provider: constant of type " + v.GetType());
      }
    }
  }
}
