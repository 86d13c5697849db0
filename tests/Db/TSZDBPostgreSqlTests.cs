using System;
using System.Data.Entity.Infrastructure;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using EntityFramework.PostgreSql;
using Xunit;

namespace TSZ.Tests.Db
{
  /// <summary>The project's TSZDB (unchanged) on PostgreSQL through the stand-in EF6 provider.</summary>
  [Collection("PostgreSql")]
  public class TSZDBPostgreSqlTests
  {
    private static readonly Guid sStandard = new Guid("00000000-0000-0000-0000-000000000001");

    private static TBenutzer NeuerMitarbeiter(TSZDB pDB, string pName)
    {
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

    private static TBuchung NeueBuchung(TSZDB pDB, TBenutzer pMitarbeiter, DateTime pDatum, int pDauer)
    {
      var b = new TBuchung { Id = Guid.NewGuid(), BenutzerID = pMitarbeiter.IDDB, BuchungsArtID = sStandard, DatumDB = pDatum, Erstellt = pDatum, Kommt = 480, Geht = 480 + pDauer, Dauer = pDauer };
      pDB.tBuchung.Add(b);
      return b;
    }

    [Fact]
    public void MitarbeiterUndBuchungenRundreise()
    {
      Guid id;
      using (var db = new TSZDB(PostgreSqlDatenbank.ConnectionString))
      {
        var m = NeuerMitarbeiter(db, "Rundreise-Müller");
        id = m.IDDB;
        NeueBuchung(db, m, new DateTime(2026, 3, 2), 240);
        NeueBuchung(db, m, new DateTime(2026, 3, 3), 300);
        NeueBuchung(db, m, new DateTime(2026, 2, 27), 60);
        db.Speichere();
      }
      using (var db = new TSZDB(PostgreSqlDatenbank.ConnectionString, true))
      {
        var ab = new DateTime(2026, 3, 1);
        var liste = (from b in db.tBuchung
                     join u in db.tBenutzer on b.BenutzerID equals u.IDDB
                     where u.NachnameDB.StartsWith("Rundreise") && b.DatumDB >= ab
                     orderby b.DatumDB descending
                     select new { u.NachnameDB, b.DatumDB, b.Dauer, Art = b.TBuchungsArtDB.Name }).ToList();
        Assert.Equal(new[] { 300, 240 }, liste.Select(x => x.Dauer.Value));
        Assert.All(liste, x => Assert.Equal("Rundreise-Müller", x.NachnameDB));
        Assert.Equal("Arbeitszeit", liste[0].Art);
        var summe = db.tBuchung.Where(b => b.BenutzerID == id).GroupBy(b => b.BenutzerID).Select(g => g.Sum(b => b.Dauer)).Single();
        Assert.Equal(600, summe);
        var m = db.tBenutzer.Include("tBuchung").Single(x => x.IDDB == id);
        Assert.Equal(3, m.tBuchung.Count);
        Assert.NotNull(m.RowVersion);
      }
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
      using (var db1 = new TSZDB(PostgreSqlDatenbank.ConnectionString))
      using (var db2 = new TSZDB(PostgreSqlDatenbank.ConnectionString))
      {
        var m1 = db1.tBenutzer.Find(id);
        var m2 = db2.tBenutzer.Find(id);
        m1.Vorname = "Erste";
        db1.Speichere();
        m2.Vorname = "Zweite";
        var ex = Assert.Throws<FacException>(() => db2.Speichere());
        Assert.Equal(FacException.ExDetail.DatenSpeichernWurdenGeändert, ex.Detail);
      }
    }

    [Fact]
    public void ZeitOffsetAusGespeicherterProzedur()
    {
      using (var v = PostgreSqlDatenbank.Öffne(PostgreSqlDatenbank.ConnectionString))
      using (var cmd = v.CreateCommand())
      {
        cmd.CommandText = string.Format(" exec LiefereZeitOffset '{0}' ", DateTime.Now.AddSeconds(-30).ToString("yyyyMMdd HH:mm:ss"));
        using (var r = cmd.ExecuteReader())
        {
          Assert.True(r.Read());
          Assert.InRange((int)r[0], 29, 40);
        }
      }
    }

    [Fact]
    public void SchemaSkriptEntsprichtDemModell()
    {
      // LeereDatenbankErstellen.sql holds the DDL the provider writes for TSZDB; a model change
      // must be carried into the script (regenerate with ObjectContext.CreateDatabaseScript()).
      using (var db = new TSZDB(PostgreSqlDatenbank.ConnectionString, true))
      {
        string ddl = ((IObjectContextAdapter)db).ObjectContext.CreateDatabaseScript();
        Assert.Contains(ddl, PostgreSqlDatenbank.Skript("LeereDatenbankErstellen"));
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

    [Fact]
    public void TSqlFormenWerdenÜbersetzt()
    {
      var k = new TSqlUebersetzer.Katalog();
      foreach (var n in new[] { "BenutzerID", "Datum", "Gelöscht" })
        k.FügeHinzu("tBuchung", n);
      k.FügeHinzu("tBuchung", "Aktiv", true);
      k.FügeHinzu("tAbgleichEreignis", "zeitpunkt");
      k.FügeHinzu("tZeiteintrag", "Zeitpunkt");
      Assert.Equal("BEGIN;DELETE FROM \"tBuchung\" WHERE \"tBuchung\".\"BenutzerID\"='x' and \"Gelöscht\" = 0 and \"Aktiv\" = TRUE;COMMIT;",
        TSqlUebersetzer.Übersetze("BEGIN TRANSACTION;DELETE tBuchung WHERE tbuchung.BenutzerID='x' and Gelöscht = 0 and [Aktiv] = 1;COMMIT TRANSACTION;", k));
      Assert.Equal(" delete from \"tZeiteintrag\" where \"Zeitpunkt\" < '20260113 10:00:00' ",
        TSqlUebersetzer.Übersetze(" delete from tZeiteintrag where zeitpunkt < '20260113 10:00:00' ", k));
      Assert.Equal("SELECT LOCALTIMESTAMP, 'ä'", TSqlUebersetzer.Übersetze("SELECT GETDATE(), N'ä'", k));
    }
  }
}
