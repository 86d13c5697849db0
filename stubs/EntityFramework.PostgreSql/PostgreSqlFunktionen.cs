// The project's stand-in EF6 provider for PostgreSQL (replacing SQL Server's): EF canonical
// functions (Edm.*) written as PostgreSQL expressions, with SQL Server's meanings (e.g. DiffDays
// counts day boundaries like DATEDIFF(day, …)).
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Linq;

namespace EntityFramework.PostgreSql
{
  internal static class PostgreSqlFunktionen
  {
    public static string Übersetze(DbFunctionExpression f, Func<DbExpression, string> pSkalar)
    {
      var a = f.Arguments.Select(pSkalar).ToList();
      string typ = PostgreSqlSqlGenerator.PgTyp(f.ResultType);
      string A(int i) => a[i];
      string Teil(string feld) => "CAST(EXTRACT(" + feld + " FROM " + A(0) + ") AS int)";
      string Plus(string einheit) => "(" + A(0) + " + (" + A(1) + ") * INTERVAL '1 " + einheit + "')";
      string Epoche(string x) => "EXTRACT(EPOCH FROM " + x + ")";
      string Diff(string einheit, string teiler) =>
        "CAST(FLOOR((" + Epoche("date_trunc('" + einheit + "', " + A(1) + ")") + " - " + Epoche("date_trunc('" + einheit + "', " + A(0) + ")") + ") / " + teiler + ") AS int)";

      // Only canonical Edm functions are translated, and any other namespace throws. SQL Server's
      // provider also translates the store functions of its own SqlServer namespace.
      if (f.Function.NamespaceName != "Edm")
        throw new NotSupportedException("PostgreSQL stand-in provider: function " + f.Function.FullName + " is not supported");

      switch (f.Function.Name)
      {
        // strings
        case "Concat": return "(" + A(0) + " || " + A(1) + ")";
        case "Contains": return "(strpos(" + A(0) + ", " + A(1) + ") > 0)";
        case "StartsWith": return "(strpos(" + A(0) + ", " + A(1) + ") = 1)";
        case "EndsWith": return "(right(" + A(0) + ", char_length(" + A(1) + ")) = " + A(1) + ")";
        case "IndexOf": return "strpos(" + A(1) + ", " + A(0) + ")";
        case "Left": return "left(" + A(0) + ", " + A(1) + ")";
        case "Right": return "right(" + A(0) + ", " + A(1) + ")";
        case "Length": return "CAST(char_length(" + A(0) + ") AS int)";
        case "LTrim": return "ltrim(" + A(0) + ")";
        case "RTrim": return "rtrim(" + A(0) + ")";
        case "Trim": return "btrim(" + A(0) + ")";
        case "Replace": return "replace(" + A(0) + ", " + A(1) + ", " + A(2) + ")";
        case "Reverse": return "reverse(" + A(0) + ")";
        case "Substring": return "substr(" + A(0) + ", " + A(1) + ", " + A(2) + ")";
        case "ToLower": return "lower(" + A(0) + ")";
        case "ToUpper": return "upper(" + A(0) + ")";
        // date and time
        case "Year": return Teil("YEAR");
        case "Month": return Teil("MONTH");
        case "Day": return Teil("DAY");
        case "Hour": return Teil("HOUR");
        case "Minute": return Teil("MINUTE");
        case "Second": return "CAST(FLOOR(EXTRACT(SECOND FROM " + A(0) + ")) AS int)";
        case "Millisecond": return "CAST(FLOOR(EXTRACT(MILLISECONDS FROM " + A(0) + ")) AS int) % 1000";
        case "DayOfYear": return Teil("DOY");
        case "CurrentDateTime": return "LOCALTIMESTAMP";
        case "CurrentUtcDateTime": return "CAST(timezone('UTC', now()) AS timestamp)";
        case "CurrentDateTimeOffset": return "now()";
        case "TruncateTime": return "date_trunc('day', " + A(0) + ")";
        case "AddYears": return Plus("year");
        case "AddMonths": return Plus("month");
        case "AddDays": return Plus("day");
        case "AddHours": return Plus("hour");
        case "AddMinutes": return Plus("minute");
        case "AddSeconds": return Plus("second");
        case "AddMilliseconds": return Plus("millisecond");
        case "AddMicroseconds": return Plus("microsecond");
        case "DiffYears": return "(" + Teil2("YEAR", A(1)) + " - " + Teil2("YEAR", A(0)) + ")";
        case "DiffMonths": return "((" + Teil2("YEAR", A(1)) + " - " + Teil2("YEAR", A(0)) + ") * 12 + " + Teil2("MONTH", A(1)) + " - " + Teil2("MONTH", A(0)) + ")";
        case "DiffDays": return "(CAST(" + A(1) + " AS date) - CAST(" + A(0) + " AS date))";
        case "DiffHours": return Diff("hour", "3600");
        case "DiffMinutes": return Diff("minute", "60");
        case "DiffSeconds": return Diff("second", "1");
        case "DiffMilliseconds": return Diff("milliseconds", "0.001");
        case "CreateDateTime": return "make_timestamp(" + A(0) + ", " + A(1) + ", " + A(2) + ", " + A(3) + ", " + A(4) + ", CAST(" + A(5) + " AS double precision))";
        case "CreateTime": return "make_interval(hours => " + A(0) + ", mins => " + A(1) + ", secs => CAST(" + A(2) + " AS double precision))";
        // numbers
        case "Abs": return "abs(" + A(0) + ")";
        case "Ceiling": return "CAST(ceil(" + A(0) + ") AS " + typ + ")";
        case "Floor": return "CAST(floor(" + A(0) + ") AS " + typ + ")";
        case "Power": return "CAST(power(" + A(0) + ", " + A(1) + ") AS " + typ + ")";
        case "Round":
          return a.Count == 1
            ? "CAST(round(CAST(" + A(0) + " AS numeric)) AS " + typ + ")"
            : "CAST(round(CAST(" + A(0) + " AS numeric), " + A(1) + ") AS " + typ + ")";
        case "Truncate": return "CAST(trunc(CAST(" + A(0) + " AS numeric), " + A(1) + ") AS " + typ + ")";
        case "BitwiseAnd": return "(" + A(0) + " & " + A(1) + ")";
        case "BitwiseOr": return "(" + A(0) + " | " + A(1) + ")";
        case "BitwiseXor": return "(" + A(0) + " # " + A(1) + ")";
        case "BitwiseNot": return "(~" + A(0) + ")";
        case "NewGuid": return "gen_random_uuid()";
        default:
          throw new NotSupportedException("PostgreSQL stand-in provider: canonical function " + f.Function.Name + " is not supported");
      }
    }

    private static string Teil2(string feld, string x) => "CAST(EXTRACT(" + feld + " FROM " + x + ") AS int)";
  }
}
