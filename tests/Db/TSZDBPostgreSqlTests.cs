/*
 * Tests how TSZDB saves to a PostgreSQL database that all tests in the "PostgreSql" collection
 * share. A helper only adds a new TBenutzer to a context, so each test decides when Speichere
 * runs. One test saves a user, loads it in two contexts and expects the later conflicting save to
 * fail with DatenSpeichernWurdenGeändert. The other expects a context opened with the extra true
 * argument to refuse saving.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Xunit;

namespace TSZ.Tests.Db
{
  /// <summary>The project's TSZDB (unchanged) on PostgreSQL through the stand-in EF6 provider.</summary>
  [Collection("PostgreSql")]
  public class TSZDBPostgreSqlTests
  {
    /// <summary>
    /// Every new user gets this same id as both its OrgEinheitID and its BerechtigungIDDB.
    /// </summary>
    private static readonly Guid sStandard = new Guid("00000000-0000-0000-0000-000000000001");

    private static TBenutzer NeuerMitarbeiter(TSZDB pDB, string pName)
    {
      // A fresh Guid per call keeps repeated runs on the same database from colliding on the key.
      var m = new TBenutzer(pName)
      {
        IDDB = Guid.NewGuid(),
        OrgEinheitID = sStandard,
        BerechtigungIDDB = sStandard,
        TBenutzerPassbild = new TBenutzerPassbild(),
      };
      pDB.tBenutzer.Add(m);
      return m;
    }

    [Fact]
    public void GleichzeitigeÄnderungScheitertAnRowVersion()
    {
      Guid id;
      using (var db = new TSZDB(PostgreSqlDatenbank.ConnectionString))
      {
        id = NeuerMitarbeiter(db, "Konflikt").IDDB;
        db.Speichere();
      }
      // Two independent contexts each track their own copy, with the row version read at Find.
      using (var db1 = new TSZDB(PostgreSqlDatenbank.ConnectionString))
      using (var db2 = new TSZDB(PostgreSqlDatenbank.ConnectionString))
      {
        var m1 = db1.tBenutzer.Find(id);
        var m2 = db2.tBenutzer.Find(id);
        m1.Vorname = "Erste";
        db1.Speichere();
        m2.Vorname = "Zweite";
        // db1 saved first, so db2's copy still carries the old row version and its update must be
        // rejected.
        var ex = Assert.Throws<FacException>(() => db2.Speichere());
        Assert.Equal(FacException.ExDetail.DatenSpeichernWurdenGeändert, ex.Detail);
      }
    }

    [Fact]
    public void LesendeDBVerweigertSpeichern()
    {
      using (var db = new TSZDB(PostgreSqlDatenbank.ConnectionString, true))
      {
        NeuerMitarbeiter(db, "NurLesen");
        Assert.Equal(FacException.ExDetail.DatenSpeichern, Assert.Throws<FacException>(() => db.Speichere()).Detail);
      }
    }
  }
}
