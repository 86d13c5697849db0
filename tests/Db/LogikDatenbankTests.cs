/*
 * Runs the domain logic against a real database. NeueLogikDatenbank creates a uniquely named
 * database, builds GlobaleDaten from it with a fixed clock and drops the database on dispose, and
 * xUnit gives each test class its own instance through IClassFixture. LogikDatenbankBasis builds
 * employees, Tuesday day programmes and bookings in a change-tracking context, where nothing is
 * stored until BcTSZDB.Speichere. Tests mostly save in one context and read through a fresh
 * G.NeueTSZDB, so they check stored rows, not tracked objects. Without a licence key two employees
 * can be active, and each class creates at most two.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using TSZ.Tests.Logik;
using Xunit;

namespace TSZ.Tests.Db
{
  /// <summary>
  /// A database of its own, created as the programs create it (BcDBUpdates.ErzeugeNeueDB), with the
  /// shared data the programs build from it (BcSystemeinstellungen.ErzeugeGlobaleDaten) on a fixed
  /// clock (14.3.2025 10:30); dropped after. Without a licence key two employees can be active.
  /// </summary>
  public sealed class NeueLogikDatenbank : IDisposable
  {
    /// <summary>
    /// The created database's connection string, from which Dispose takes the name to drop.
    /// </summary>
    public readonly string ConnectionString;
    public readonly GlobaleDaten GlobaleDaten;

    public NeueLogikDatenbank()
    {
      // A 12-character suffix from a new GUID gives each fixture its own database, so classes and
      // repeated runs do not share data.
      var lConn = new SQLServerConnString("Data Source=127.0.0.1;Initial Catalog=TSZTest_" + Guid.NewGuid().ToString("N").Substring(0, 12) + ";User ID=tsz;Password=tsz");
      // Creates the database under that name before anything connects to it.
      PostgreSqlDatenbank.ErzeugeNeueDB(lConn);
      ConnectionString = lConn.ConnectionString;
      // The context from PrüfeDBVerbindung is needed only to build GlobaleDaten and is disposed
      // right after.
      using (var lDB = BcTSZDB.PrüfeDBVerbindung(ConnectionString))
        GlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(lDB, new ApplikationsEinstellungen { TimeSafeConnection = ConnectionString }, AppContext.BaseDirectory);
      // Set after GlobaleDaten exists, so every time the logic takes from G.Uhr is the fixed one,
      // such as the change stamp asserted in MitarbeiterBuchungsartUndBuchungenAnlegenUndSuchen.
      GlobaleDaten.Uhr = new FesteUhr();
    }

    public void Dispose()
    {
      // PostgreSQL cannot drop the database a connection is open on, so the drop runs over a
      // connection to another database; WITH (FORCE) ends sessions still open on the test database
      // so the drop does not fail on them.
      using (var v = PostgreSqlDatenbank.Öffne("Data Source=127.0.0.1;Initial Catalog=master;User ID=tsz;Password=tsz"))
        PostgreSqlDatenbank.Führe(v, "-- PostgreSQL\nDROP DATABASE IF EXISTS \"" + new SQLServerConnString(ConnectionString).DatenbankName + "\" WITH (FORCE)");
    }
  }

  /// <summary>
  /// Each derived class gets one NeueLogikDatenbank through IClassFixture; G is its GlobaleDaten.
  /// </summary>
  public abstract class LogikDatenbankBasis : IClassFixture<NeueLogikDatenbank>
  {
    /// <summary>
    /// Passed to tBuchungsArt.Find, so every new database must hold a booking type with this id;
    /// the bookings report prints its name as Arbeitszeit.
    /// </summary>
    protected static readonly Guid Arbeitszeit = new Guid("00000000-0000-0000-0000-000000000001");
    protected readonly GlobaleDaten G;

    protected LogikDatenbankBasis(NeueLogikDatenbank pDB) => G = pDB.GlobaleDaten;

    /// <summary>An employee as the admin creates one, starting 1.2.2025, login = name, password "geheim".</summary>
    protected TBenutzer NeuerMitarbeiter(TSZDB pDB, string pName)
    {
      // Also enforces the employee limit, as DemoGrenzeTests shows by the exception thrown here.
      var m = BcMitarbeiter.NeuerMitarbeiter(pDB, G);
      // The first working-time model and first closing come with the new employee and get names
      // here.
      m.ErstesAZModell.Name = "_";
      m.ErsterAbschluss.Name = "Datenübernahme";
      m.Nachname = pName;
      m.WebBenutzerName = pName;
      // Stored in encrypted form; AnmeldungPrüftDasPasswort shows that PrüfeAnmeldung accepts the
      // plain password against it.
      m._WebPasswort = BcMitarbeiter.VerschlüsslePasswort("geheim");
      // The first closing then falls on the day before, as the search test asserts.
      m.Startdatum = new DateTime(2025, 2, 1);
      return m;
    }

    /// <summary>A day programme with its target time, on the Tuesdays of the employee's first work-time model.</summary>
    protected static TTagesprogramm DienstagsProgramm(TSZDB pDB, TBenutzer pMitarbeiter, string pName, int pSollzeit)
    {
      var tp = BcTagesprogramme.NeuesTagesprogramm(pDB);
      tp.Name = pName;
      // Target time in minutes, e.g. 480 for 08:00.
      tp._TPParameter.IntSollzeit = pSollzeit;
      // Only Tuesday gets this programme; the other weekdays keep what the new model has.
      pMitarbeiter.ErstesAZModell.ProgrammDienstagID = tp.Id;
      return tp;
    }

    protected static TBuchung NeueBuchung(TSZDB pDB, TBenutzer pMitarbeiter, DateTime pDatum, int pKommt, int pGeht, Guid pArt)
    {
      // Created in the given context and not stored until BcTSZDB.Speichere.
      var b = BcBuchungen.ErzeugeNeueBuchung(pDB, pDatum);
      b.TBenutzer = pMitarbeiter;
      b.TBuchungsArt = pDB.tBuchungsArt.Find(pArt);
      b.Datum = pDatum;
      b.Kommt = pKommt;
      b.Geht = pGeht;
      // Duration in minutes from the two times of day: 480 to 720 gives 240, i.e. 04:00.
      b.Dauer = pGeht - pKommt;
      return b;
    }
  }

  /// <summary>Creating and updating the database; employees, booking types and bookings; login; errors.</summary>
  public class LogikDatenbankTests : LogikDatenbankBasis
  {
    public LogikDatenbankTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void NeueDBIstAktuellUndUpdateLäuft()
    {
      // A database just created is at the program's version.
      Assert.False(BcDBUpdates.IstDBUpdateNotwendig(G.SystemEinstellungen));
      // Storing an older version makes the database look outdated.
      BcSystemeinstellungen.SpeichereDBVersion(G, "25.4.1");
      // The settings in memory are reloaded after each write, because IstDBUpdateNotwendig reads
      // G.SystemEinstellungen.
      BcSystemeinstellungen.AktualisiereSystemEinstellungen(G);
      Assert.True(BcDBUpdates.IstDBUpdateNotwendig(G.SystemEinstellungen));
      BcDBUpdates.DBUpdateDurchführen(G);   // version step, REINDEX, login fix
      BcSystemeinstellungen.AktualisiereSystemEinstellungen(G);
      // After the update the stored version is the program's again.
      Assert.Equal("25.5.0", G.SystemEinstellungen.DBVersion);
      Assert.False(BcDBUpdates.IstDBUpdateNotwendig(G.SystemEinstellungen));
    }

    [Fact]
    public void NeueDBNimmtDieAnmeldungDerProgrammeAn()
    {
      // the connection the admin saves after creating a database (HauptFenster.NeueOderBestehendeDBAuswählen)
      var lConn = new SQLServerConnString(G.Einstellungen.TimeSafeConnection) { VertrauteVerbindung = false, SQLLogin = "TimeSafeZeiterfassung", SQLPasswort = "<PASSWORD>" };
      // The SQL login replaces the integrated login, as in the connection the admin saves;
      // current_user names the role the connection logged in as, which must be the program's login
      // created with the database.
      using (var db = BcTSZDB.PrüfeDBVerbindung(lConn.ConnectionString))
        Assert.Equal("TimeSafeZeiterfassung", db.Database.SqlQuery<string>("-- PostgreSQL\nSELECT CAST(current_user AS text)").Single());
    }

    [Fact]
    public void SicherungSchreibtEineDateiUndWirdAlsLetztesBackupGemeldet()
    {
      // as the admin after its backup question (HauptFenster.PrüfeDBSicherung) and at the next start
      using (var db = G.NeueTSZDB)
      {
        // One minute of slack either side of the real clock, because LetztesBackup is compared
        // with DateTime.Now and not with the fixed clock.
        DateTime lVorher = DateTime.Now.AddMinutes(-1);
        db.BackupDB();
        // The backup lands in the base directory under the database's name with the .bak ending.
        string lDatei = Path.Combine(AppContext.BaseDirectory, db.Database.Connection.Database + ".bak");
        // pg_restore --list reads the archive's table of contents without restoring anything; its
        // output is captured.
        var lRestore = Process.Start(new ProcessStartInfo("pg_restore", "--list \"" + lDatei + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
        string lInhalt = lRestore.StandardOutput.ReadToEnd();
        lRestore.WaitForExit();
        // Deleted before the assertions, so a failing assertion does not leave the file behind.
        File.Delete(lDatei);
        Assert.Equal(0, lRestore.ExitCode);
        // The archive must contain the data of tBenutzer.
        Assert.Contains("TABLE DATA dbo tBenutzer", lInhalt);
        Assert.InRange(db.LetztesBackup().Value, lVorher, DateTime.Now.AddMinutes(1));
      }
    }

    [Fact]
    public void MitarbeiterBuchungsartUndBuchungenAnlegenUndSuchen()
    {
      // The ids are kept so the second context can look the rows up after the first one is
      // disposed.
      Guid id, art;
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Anlegen");
        var ba = BcBuchungsarten.NeueBuchungsArt(db);
        ba.Name = "Kurs";
        (id, art) = (m.Id, ba.Id);
        NeueBuchung(db, m, new DateTime(2025, 3, 3), 480, 720, Arbeitszeit);
        NeueBuchung(db, m, new DateTime(2025, 3, 4), 480, 600, art);
        BcTSZDB.Speichere(db, G);
      }
      using (var db = G.NeueTSZDB)
      {
        // The login is given in lower case with spaces around it and must still find the employee.
        var m = db.SucheMitarbeiter(pLogin: " anlegen ", pAktiv: true).Single();
        Assert.Equal(id, m.Id);
        Assert.Equal(new DateTime(2025, 2, 1), m.Startdatum);
        // One day before the start date NeuerMitarbeiter sets.
        Assert.Equal(new DateTime(2025, 1, 31), m.ErsterAbschluss.Datum);
        Assert.Equal("14.03.2025 10:30:00, (System)", m.LetzteAenderung);   // stamped by BcTSZDB.Speichere
        Assert.Equal("Kurs", db.SucheBuchungsarten(pID: art).Single().Name);
        // Bookings from the given day on: only the later booking, 600 − 480 = 120 minutes of the
        // Kurs type.
        var b = db.SucheBuchungen(pMitarbeiterID: id, pNachDiesemZeitpunkt: new DateTime(2025, 3, 4));
        Assert.Equal(new[] { (120, art) }, b.Select(x => (x.Dauer.Value, x.BuchungsArtID)));
        // The employee and its bookings, saved in one Speichere, carry the same stamp.
        Assert.Equal(m.LetzteAenderung, b[0].LetzteAenderung);
      }
    }

    [Fact]
    public void AnmeldungPrüftDasPasswort()
    {
      using (var db = G.NeueTSZDBZumÄndern)
      {
        NeuerMitarbeiter(db, "Login");
        BcTSZDB.Speichere(db, G);
      }
      using (var db = G.NeueTSZDB)
      {
        // The login matches regardless of case, and a correct password returns the employee.
        Assert.Equal("Login", BcMitarbeiter.PrüfeAnmeldung(db, "login", "geheim")?.Nachname);
        // A wrong password and an unknown login both give null rather than an exception.
        Assert.Null(BcMitarbeiter.PrüfeAnmeldung(db, "login", "falsch"));
        Assert.Null(BcMitarbeiter.PrüfeAnmeldung(db, "niemand", "geheim"));
      }
    }

    [Fact]
    public void UngültigeDatenWerdenZurFacException()
    {
      using (var db = G.NeueTSZDBZumÄndern)
      {
        BcBuchungsarten.NeueBuchungsArt(db);   // no name
        var ex = Assert.Throws<FacException>(() => BcTSZDB.Speichere(db, G));
        // Speichere turns the validation failure into a FacException of detail DatenSpeichern
        // whose message names the field.
        Assert.Equal(FacException.ExDetail.DatenSpeichern, ex.Detail);
        Assert.Contains("Name", ex.Meldung);
        Assert.False(db.ÄnderungenSindVorhanden);   // discarded
      }
      var neuer = SystemEinstellungen.ErzeugeAusText(null);
      // A database version above the program's.
      neuer.DBVersion = "99.0.0";
      // IstDBUpdateNotwendig throws DBIstNeuer for it instead of returning a result.
      Assert.Equal(FacException.ExDetail.DBIstNeuer, Assert.Throws<FacException>(() => BcDBUpdates.IstDBUpdateNotwendig(neuer)).Detail);
    }
  }

  /// <summary>Without a licence key two employees can be active: a third is refused with the numbers in German.</summary>
  public class DemoGrenzeTests : LogikDatenbankBasis
  {
    public DemoGrenzeTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void DritterMitarbeiterWirdMitDenZahlenAbgelehnt()
    {
      using (var db = G.NeueTSZDBZumÄndern)
      {
        NeuerMitarbeiter(db, "Eins");
        NeuerMitarbeiter(db, "Zwei");
        // Two saved employees reach the limit of two active ones.
        BcTSZDB.Speichere(db, G);
        // The third is refused when it is created, before anything is added.
        var ex = Assert.Throws<FacException>(() => BcMitarbeiter.NeuerMitarbeiter(db, G));
        Assert.Equal("Es dürfen momentan nicht mehr Mitarbeiter erfasst werden. Definierter Maximalwert: 2. Vorhandene Anzahl Mitarbeiter: 2. Löschen Sie nicht mehr verwendete Mitarbeiter, um dieses Limit einzuhalten.", ex.Message);
        UIExceptionAuswerten.Auswerten(ex, out string lTitel, out string lMeldung, out _);
        // Auswerten gives the limit's own title and passes the exception's message on unchanged.
        Assert.Equal(("Zu viele Mitarbeiter", ex.Message), (lTitel, lMeldung));
      }
    }
  }

  /// <summary>The employees' CSV export and import (the admin's employee panel), and yearly holidays of a calendar.</summary>
  public class MitarbeiterImportUndFeiertageTests : LogikDatenbankBasis
  {
    public MitarbeiterImportUndFeiertageTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void ExportierteMitarbeiterBehaltenBeimEinlesenIhrPasswort()
    {
      using (var db = G.NeueTSZDBZumÄndern)
      {
        NeuerMitarbeiter(db, "Import");
        BcTSZDB.Speichere(db, G);
      }
      // Export and import use the same culture, so the file's separators and formats read back as
      // written.
      var lKultur = System.Globalization.CultureInfo.GetCultureInfo("de-CH");
      using (var lDatei = new MemoryStream())
      {
        // Export writes the stored employees into the memory stream that the import then reads.
        using (var db = G.NeueTSZDB)
          BcImportExport.ExportiereMitarbeiter(db.SucheMitarbeiter(), lDatei, lKultur);
        BcImportExport.ImportiereMitarbeiter(lDatei, G.Lizenz, G, lKultur);   // the password column is empty
      }
      // The password from before the export still logs in after the import.
      using (var db = G.NeueTSZDB)
        Assert.Equal("Import", BcMitarbeiter.PrüfeAnmeldung(db, "import", "geheim")?.Nachname);
    }

    [Fact]
    public void SchalttagFehltImGewöhnlichenJahr()
    {
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var k = BcFeiertage.NeuerFeiertagsKalender(db);
        k.Name = "Jährlich";
        foreach (var (lName, lDatum) in new[] { ("Neujahr", new DateTime(2024, 1, 1)), ("Schalttag", new DateTime(2024, 2, 29)) })
        {
          // Each holiday is created for the calendar in 2024 and marked to recur every year.
          var ft = BcFeiertage.NeuerFeiertag(db, k, 2024);
          (ft.Name, ft.Datum, ft.JedesJahrAnDiesemTag) = (lName, lDatum, true);
        }
        BcTSZDB.Speichere(db, G);
        // The 2025 holidays are generated from the recurring ones.
        BcFeiertage.ErzeugeJährlicheFeiertage(db, 2025, k);
        BcTSZDB.Speichere(db, G);
        // The leap day has no counterpart in 2025, so only the New Year holiday is generated.
        Assert.Equal(new[] { new DateTime(2025, 1, 1) }, k.Feiertage.Where(ft => ft.Datum.Year == 2025).Select(ft => ft.Datum));
      }
    }
  }

  /// <summary>The day-total report of an employee, as the programs print it (German culture).</summary>
  public class TagessummenBerichtTests : LogikDatenbankBasis
  {
    public TagessummenBerichtTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void BerichtZeigtNamePersonalnummerSollIstSaldoUndSeitenzahl()
    {
      var tag = new DateTime(2025, 3, 4);
      Guid id;
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Muster");
        m.Vorname = "Anna";
        m.PersonalNummer = "4711";
        // Starting on the report day, no earlier days enter the balance.
        m.Startdatum = tag;
        DienstagsProgramm(db, m, "Acht Stunden", 480);
        NeueBuchung(db, m, tag, 480, 780, Arbeitszeit);
        id = m.Id;
        BcTSZDB.Speichere(db, G);
      }
      var lKultur = System.Globalization.CultureInfo.CurrentCulture;
      // The report formats dates and weekdays by the current culture; de-CH gives "Di" and
      // "04.03.25", and the finally block restores the culture for other tests on the thread.
      System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-CH");
      try
      {
        using (var db = G.NeueTSZDB)
        {
          var lBericht = FacBerichte.LiefereTagessummenBericht(BcTagessummen.SucheTagessummen(db, new List<Guid> { id }, tag, tag, G, false, out _), tag, tag, false, G);
          var lRtf = new System.IO.MemoryStream();
          FacBerichte.RTFExporter().Export(lBericht, lRtf);
          // The RTF output is read as ASCII; columns are separated by RTF's \tab.
          string lText = System.Text.Encoding.ASCII.GetString(lRtf.ToArray());
          Assert.Contains("Tagessummen\\tab Muster Anna\\tab Pers.-Nr.\\tab 4711", lText);
          Assert.Contains("Tag\\tab Datum\\tab Soll\\tab Ist\\tab Differenz", lText);
          // Target 480 = 08:00, worked 780 − 480 = 300 = 05:00, difference 300 − 480 = −180 =
          // −03:00.
          Assert.Contains("Di\\tab 04.03.25\\tab 08:00\\tab 05:00\\tab -03:00\\tab -03:00\\tab ", lText);
          Assert.Contains("Seite 1 von 1", lText);
        }
      }
      finally
      {
        System.Globalization.CultureInfo.CurrentCulture = lKultur;
      }
    }

    [Fact]
    public void AuftragsbuchungenKopfTexteStehenInIhrenZeilen()
    {
      var tag = new DateTime(2025, 3, 5);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Auftrag");
        m.Startdatum = tag;
        var b = NeueBuchung(db, m, tag, 480, 720, Arbeitszeit);
        // The first booking gets a new order and a new work step; the second has neither.
        b.TAuftrag = BcAuftrag.ErzeugeNeuenAuftrag(db);
        b.TArbeitsschritt = BcArbeitsschritt.ErzeugeNeuenArbeitsschritt(db);
        b.TArbeitsschritt.Bezeichnung = "Montage";
        var b2 = NeueBuchung(db, m, tag, 780, 870, Arbeitszeit);
        BcTSZDB.Speichere(db, G);
        // the header's filter texts stand by their places: order and cost centre on one line, work step and period below
        var lRtf = new System.IO.MemoryStream();
        // After the three null filters come two flags: the first includes the list of bookings and
        // the second the "Summen pro" sections, as the three exports show.
        FacBerichte.RTFExporter().Export(new Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte.BerichtAuftragsbuchungen(db, new List<TBuchung> { b, b2 }, tag, tag, null, null, null, true, false, G), lRtf);
        // Each RTF \tab is written as \\\\tab in the C# string, so the regex matches one literal
        // backslash; \w+ accepts the weekday names of whatever culture is current.
        Assert.Matches("Auftrag:\\\\tab <Alle>\\\\tab Kostenstelle:\\\\tab <Alle>\\\\line Arbeitsschritt:\\\\tab <Alle>\\\\line Zeitraum:\\\\tab \\w+, 05\\.03\\.2025 - \\w+, 05\\.03\\.2025", System.Text.Encoding.ASCII.GetString(lRtf.ToArray()));
        // the total sums both bookings (04:00 + 01:30)
        Assert.Contains("Total:\\tab 05:30", System.Text.Encoding.ASCII.GetString(lRtf.ToArray()));
        // filtered on order and work step, the header names them as the admin's drop-downs do; the cost centre stays <Alle>
        lRtf = new System.IO.MemoryStream();
        FacBerichte.RTFExporter().Export(new Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte.BerichtAuftragsbuchungen(db, new List<TBuchung> { b }, tag, tag, null, b.TAuftrag.Id, b.TArbeitsschritt.Id, true, false, G), lRtf);
        // The new order and work step have no number or name yet and are shown as <Neu>.
        Assert.Contains("Auftrag:\\tab <Neu> (<Neu>)\\tab Kostenstelle:\\tab <Alle>\\line Arbeitsschritt:\\tab Montage (<Neu>)\\line", System.Text.Encoding.ASCII.GetString(lRtf.ToArray()));
        // without sums the "Summen pro …" sections stay out; without the bookings their list stays out
        Assert.DoesNotContain("Summen pro", System.Text.Encoding.ASCII.GetString(lRtf.ToArray()));
        lRtf = new System.IO.MemoryStream();
        FacBerichte.RTFExporter().Export(new Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte.BerichtAuftragsbuchungen(db, new List<TBuchung> { b }, tag, tag, null, null, null, false, true, G), lRtf);
        // each "Summen pro …" heading has its sums below it: the employee with the summed duration
        Assert.Contains("Summen pro Mitarbeiter\\par\r\nAuftrag\\tab 04:00\\par", System.Text.Encoding.ASCII.GetString(lRtf.ToArray()));
        Assert.DoesNotContain("Stop", System.Text.Encoding.ASCII.GetString(lRtf.ToArray()));
      }
    }
  }

  /// <summary>The bookings report of an employee (the web site's and the admin's "Auswertung").</summary>
  public class BuchungsberichtTests : LogikDatenbankBasis
  {
    public BuchungsberichtTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void JedeAngabeStehtUnterIhrerSpalte()
    {
      var tag = new DateTime(2025, 3, 6);
      var lKultur = System.Globalization.CultureInfo.CurrentCulture;
      // Set for the date and weekday formats and restored in finally.
      System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-CH");
      try
      {
        using (var db = G.NeueTSZDBZumÄndern)
        {
          var b = NeueBuchung(db, NeuerMitarbeiter(db, "Spalte"), tag, 480, 720, Arbeitszeit);
          BcTSZDB.Speichere(db, G);
          var lRtf = new MemoryStream();
          // A report of the one booking for the one day, with the ALLE display filter.
          FacBerichte.RTFExporter().Export(FacBerichte.LiefereBuchungsBericht(new List<TBuchung> { b }, tag, tag, Konstanten.TAnzeigeFilter.ALLE, null, G), lRtf);
          string lText = System.Text.Encoding.ASCII.GetString(lRtf.ToArray());
          Assert.Contains("Tag\\tab Datum\\tab Start\\tab Stop\\tab Dauer\\tab Buchungsart\\tab Information\\tab Kommentar", lText);
          // 480 to 720 prints as 08:00 to 12:00 with duration 04:00.
          Assert.Contains("Do\\tab 06.03.25\\tab 08:00\\tab 12:00\\tab 04:00\\tab Arbeitszeit", lText);
        }
      }
      finally
      {
        System.Globalization.CultureInfo.CurrentCulture = lKultur;
      }
    }
  }

  /// <summary>The balance overview of the employees, as the 009 and 011 APIs make it.</summary>
  public class SaldoÜbersichtBerichtTests : LogikDatenbankBasis
  {
    public SaldoÜbersichtBerichtTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void JedeAngabeStehtUnterIhrerÜberschrift()
    {
      var tag = new DateTime(2025, 3, 4);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Saldo");
        DienstagsProgramm(db, m, "Acht Stunden", 480);
        NeueBuchung(db, m, tag, 480, 780, Arbeitszeit);
        BcTSZDB.Speichere(db, G);
        var lRtf = new MemoryStream();
        FacBerichte.RTFExporter().Export(FacBerichte.LiefereSaldoÜbersichtBericht(db, BcTagessummen.SucheTagessummen(db, new List<Guid> { m.Id }, tag, tag, G, true, out _), tag, tag, G), lRtf);
        string lText = System.Text.Encoding.ASCII.GetString(lRtf.ToArray());
        Assert.Contains("Name\\tab Org. Einheit\\tab Sollzeit\\tab Istzeit\\tab Gleitzeitsaldo\\tab ZK3 Saldo\\tab Urlaubssaldo\\tab \\u220?bertrag\\tab Anspruch\\tab Bezug\\tab Bilanz", lText);
        // The period shows 08:00 target and 05:00 worked; −35:00 matches five Tuesdays of 08:00
        // from the employee's start date up to the day, less the 05:00 worked.
        Assert.Contains("Saldo\\tab Firma\\tab 08:00\\tab 05:00\\tab -35:00\\tab ", lText);
        Assert.Contains("Total\\tab 08:00\\tab 05:00\\tab -35:00\\tab  \\tab 146:25\\tab  \\tab 14:01\\tab  \\tab 14:01\\par", lText);
        // The expected dates are built with ToString("d") under the current culture, which this
        // method leaves as it is.
        Assert.Contains("Zeitraum: " + tag.ToString("d") + " - " + tag.ToString("d") + "\\line Saldo per " + tag.ToString("d") + "\\tab Theor. Urlaubsbilanz 2025", lText);
      }
    }
  }

  /// <summary>Bookings formed from clock entries, day totals from the working-time model.</summary>
  public class BuchungenUndTagessummenTests : LogikDatenbankBasis
  {
    public BuchungenUndTagessummenTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void BuchungenAusZeiteinträgen()
    {
      Guid id;
      var tag = new DateTime(2025, 3, 5);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        id = NeuerMitarbeiter(db, "Stempel").Id;
        BcTSZDB.Speichere(db, G);
        // 7.5 hours after midnight is 07:30, i.e. 450 minutes; the stamps at 12:00 and 13:00 are
        // 720 and 780.
        BcZeiteinträge.Stempeln(db, id, 1, tag.AddHours(7.5), null, null, null, "Webclient", "Test", "Web");
        BcZeiteinträge.Stempeln(db, id, 2, tag.AddHours(12), null, null, null, "Webclient", "Test", "Web");
        BcZeiteinträge.Stempeln(db, id, 1, tag.AddHours(13), null, null, null, "Webclient", "Test", "Web");
        // The stamps are stored as clock entries only; bookings are formed from them next.
        BcTSZDB.Speichere(db, G);
      }
      // BildeBuchungen runs in a context of its own without Speichere, and the next context finds
      // its bookings, so it stores them itself.
      using (var db = G.NeueTSZDBZumÄndern)
        BcBuchungen.BildeBuchungen(db, G, false, id);
      using (var db = G.NeueTSZDB)
      {
        var b = db.SucheBuchungen(pMitarbeiterID: id, pNurGelöschte: false).OrderBy(x => x.Kommt).ToList();
        // The first and third stamps open bookings at 450 and 780; the second closes the first at
        // 720, and the third stays open.
        Assert.Equal(new int?[] { 450, 780 }, b.Select(x => x.Kommt));
        Assert.Equal(new int?[] { 720, null }, b.Select(x => x.Geht));
        Assert.Null(b[0].FehlerArtID);
        Assert.Equal(Konstanten.FehlerArt.StempelEintragÜberfällig, b[1].FehlerArtID);   // no leave within the threshold
        // Every clock entry has been used for a booking.
        Assert.Empty(db.SucheZeiteinträge(pMitarbeiterID: id, pUnverbucht: true));
      }
    }

    [Fact]
    public void TagessummeNachArbeitszeitmodell()
    {
      Guid id;
      var dienstag = new DateTime(2025, 3, 4);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Summe");
        // Starting on the day, so only that Tuesday counts.
        m.Startdatum = dienstag;
        DienstagsProgramm(db, m, "Acht Stunden", 480);
        NeueBuchung(db, m, dienstag, 480, 780, Arbeitszeit);
        id = m.Id;
        BcTSZDB.Speichere(db, G);
      }
      using (var db = G.NeueTSZDB)
      {
        var ts = BcTagessummen.SucheTagessummen(db, new List<Guid> { id }, dienstag, dienstag, G, false, out var status).Single();
        // Target 480, worked 780 − 480 = 300, balance 300 − 480 = −180.
        Assert.Equal((480, 300, -180), (ts.SollZeit, ts.IstZeit, ts.GleitzeitSaldo));
        Assert.True(status.BuchungenSindFehlerfrei);
      }
    }
  }

  /// <summary>A request as the admin's request dialog makes one, and the presence of a stamped-in employee.</summary>
  public class AntragUndAnwesenheitTests : LogikDatenbankBasis
  {
    public AntragUndAnwesenheitTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void HalberTagWirdMitDerHälfteDerSollzeitGebucht()
    {
      // "Halber Tag (50 %)": the dialog passes ProzentualFest with 50, on a Tuesday of 8 h
      var dienstag = new DateTime(2025, 3, 11);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Antrag");
        DienstagsProgramm(db, m, "Acht Stunden", 480);
        var art = BcAntrag.NeueAntragsArt(db);
        art.Name = "Ferien";
        // The request type books onto the Arbeitszeit booking type.
        art.Buchungsart = db.tBuchungsArt.Find(Arbeitszeit);
        // Requests then book only on days whose programme has a target time, which this employee
        // has only on Tuesdays.
        art.NurAnTagenMitSollzeit = true;
        // ProzentualFest with 50 books half the target: 50 % of 480 = 240.
        var a = BcAntrag.AntragErzeugen(db, dienstag, dienstag, m, art, Konstanten.DauerOptionenWert.ProzentualFest, null, null, null, 50, "", G, null, out _);
        BcTSZDB.Speichere(db, G);
        Assert.Equal(new int?[] { 240 }, db.SucheBuchungen(pAntragsID: a.ID).Select(b => b.Dauer));
        // its booking deleted (Buchungen panel): the request stays among the open ones, modified
        BcBuchungen.Lösche(db, db.SucheBuchungen(pAntragsID: a.ID).Single(), G);
        BcTSZDB.Speichere(db, G);
        // After its booking is deleted the request is still found among those in processing, with
        // status OffenModifiziert.
        Assert.Equal(TAntrag.AntragsStatus.OffenModifiziert, db.SucheAnträge(TAntrag.AntragsStatus.Bearbeitung).Single(x => x.ID == a.ID).Status);
        // "Zeit von - bis oder Dauer" (VonBisZeit) with a duration only, Monday to Wednesday: only the Tuesday of 8 h gets it
        a = BcAntrag.AntragErzeugen(db, dienstag.AddDays(6), dienstag.AddDays(8), m, art, Konstanten.DauerOptionenWert.VonBisZeit, null, null, 120, 0, "", G, null, out _);
        // Monday to Wednesday with only a duration of 120 given.
        BcTSZDB.Speichere(db, G);
        // Only the Tuesday in between has a target time, so it alone gets the 120 minutes.
        Assert.Equal(new[] { (dienstag.AddDays(7), (int?)120) }, db.SucheBuchungen(pAntragsID: a.ID).Select(b => (b.Datum, b.Dauer)));
      }
    }

    [Fact]
    public void AnwesenderErscheintInDeckenderFarbeSeinerBuchungsart()
    {
      // stamped "Kommen": the presence list (the admin's Anwesenheit) gives the booking type whose colour fills the row
      Guid id;
      var tag = new DateTime(2025, 3, 6);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        id = NeuerMitarbeiter(db, "Anwesend").Id;
        BcTSZDB.Speichere(db, G);
        BcZeiteinträge.Stempeln(db, id, 1, tag.AddHours(8), null, null, null, "Webclient", "Test", "Web");
        BcTSZDB.Speichere(db, G);
      }
      using (var db = G.NeueTSZDB)
      {
        // Presence one hour after stamping in.
        var a = BcAnwesenheit.SucheAnwesenheiten(db, new List<Guid> { id }, tag.AddHours(9)).Single();
        // Alpha 255 means the colour is fully opaque, so it covers the row.
        Assert.Equal(("Arbeitszeit", (byte)255), (a.Buchungsart.Name, System.Drawing.Color.FromArgb(a.Buchungsart.FarbCode).A));
      }
    }
  }

  /// <summary>Day totals with a break rule of the day programme (the open gap after the last booking reads as "999:99").</summary>
  public class PausenregelTests : LogikDatenbankBasis
  {
    public PausenregelTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void TagessummeMitPausenregel()
    {
      Guid id;
      var dienstag = new DateTime(2025, 3, 4);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Pause");
        m.Startdatum = dienstag;
        // Target 504 minutes, i.e. 08:24.
        var tp = DienstagsProgramm(db, m, "Normaltag", 504);
        // as the admin's break rule dialog sets it: from 07:00 of work 00:30 break, corrected by a booking, no error
        tp._TPParameter.PflichtPausen.Add(new PflichtPause { _Arbeitsdauer = "07:00", _Dauer = "00:30" });
        tp._TPParameter.PausenVerletzungKorrigieren = true;
        tp._TPParameter.PausenKorrekturBuchungsartID = Arbeitszeit;
        tp._TPParameter.PausenKorrekturAlsFehler = false;
        // 07:30 to 16:00 is 960 − 450 = 510 minutes, above the 07:00 threshold, so 30 minutes of
        // break are required.
        NeueBuchung(db, m, dienstag, 450, 960, Arbeitszeit);
        id = m.Id;
        BcTSZDB.Speichere(db, G);
      }
      using (var db = G.NeueTSZDB)
      {
        var ts = BcTagessummen.SucheTagessummen(db, new List<Guid> { id }, dienstag, dienstag, G, false, out var status).Single();
        // The correction takes the 30 minutes off: 510 − 30 = 480 worked.
        Assert.Equal((504, 480), (ts.SollZeit, ts.IstZeit));
        // No error is reported because PausenKorrekturAlsFehler is false.
        Assert.True(status.BuchungenSindFehlerfrei);
      }
    }

    [Fact]
    public void PausenfensterOhneKorrekturBuchungsartGibtEineFehlerbuchung()
    {
      Guid id;
      var dienstag = new DateTime(2025, 3, 4);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Fenster");
        m.Startdatum = dienstag;
        var tp = DienstagsProgramm(db, m, "Mittagspause", 504);
        // 00:30 break between 12:00 and 13:00, to be corrected, but no correction booking type chosen
        tp._TPParameter.PflichtPausen.Add(new PflichtPause { _Von = "12:00", _Bis = "13:00", _Dauer = "00:30" });
        tp._TPParameter.PausenVerletzungKorrigieren = true;
        // Without a correction booking type the break cannot be booked.
        tp._TPParameter.PausenKorrekturBuchungsartID = null;
        NeueBuchung(db, m, dienstag, 450, 960, Arbeitszeit);
        id = m.Id;
        BcTSZDB.Speichere(db, G);
      }
      using (var db = G.NeueTSZDB)
      {
        var ts = BcTagessummen.SucheTagessummen(db, new List<Guid> { id }, dienstag, dienstag, G, false, out _).Single();
        // The worked time stays the full 510 minutes.
        Assert.Equal(510, ts.IstZeit);
        // The violation shows as a booking of duration 0 that carries PausenregelungVerletzt.
        Assert.Contains(ts.Buchungen, b => b.FehlerArtID == Konstanten.FehlerArt.PausenregelungVerletzt && b.Dauer == 0);
      }
    }
  }

  /// <summary>Month closing (raw UPDATE of the bookings) and deleting data up to a cut-off day.</summary>
  public class AbschlussUndDatenLöschenTests : LogikDatenbankBasis
  {
    public AbschlussUndDatenLöschenTests(NeueLogikDatenbank pDB) : base(pDB) { }

    [Fact]
    public void AbschlussÜbernimmtBuchungenBisZumDatum()
    {
      Guid id;
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Abschluss");
        id = m.Id;
        // The first booking lies before the closing day, the second after it.
        NeueBuchung(db, m, new DateTime(2025, 2, 27), 480, 540, Arbeitszeit);
        NeueBuchung(db, m, new DateTime(2025, 3, 3), 480, 540, Arbeitszeit);
        BcTSZDB.Speichere(db, G);
      }
      using (var db = G.NeueTSZDB)
      {
        // Runs in a G.NeueTSZDB context without Speichere, and the next context reads the closing,
        // so ErzeugeAbschluss stores it itself.
        BcTagessummen.ErzeugeAbschluss(db, "Februar", new DateTime(2025, 2, 28), new List<Guid> { id }, G, out var resultat, db.SucheOrgEinheiten());
        Assert.Equal(1, resultat.AbschlüsseErzeugt);
      }
      using (var db = G.NeueTSZDB)
      {
        var februar = db.SucheMitarbeiter(id).Single().LetzterAbschluss;
        // The balance 60 equals the 540 − 480 minutes booked before the closing day.
        Assert.Equal(("Februar", new DateTime(2025, 2, 28), 60), (februar.Name, februar.Datum, februar.SaldoGleitzeit));
        // Sorted by date: the booking before the closing day carries the closing's id, the later
        // one none.
        Assert.Equal(new Guid?[] { februar.Id, null }, db.SucheBuchungen(pMitarbeiterID: id).OrderBy(b => b.Datum).Select(b => b.AbschlussID));
      }
    }

    [Fact]
    public void DatenLöschenBisZumStichtag()
    {
      Guid id;
      var stichtag = new DateTime(2025, 3, 1);
      using (var db = G.NeueTSZDBZumÄndern)
      {
        var m = NeuerMitarbeiter(db, "Löschen");
        id = m.Id;
        NeueBuchung(db, m, new DateTime(2025, 2, 27), 480, 540, Arbeitszeit);
        NeueBuchung(db, m, new DateTime(2025, 3, 3), 480, 540, Arbeitszeit);
        BcTSZDB.Speichere(db, G);
      }
      var schritte = new List<BcDatenLöschen.AktionWert>();
      // The callback records each step; the second value it receives is not used.
      using (var db = G.NeueTSZDB)
        BcDatenLöschen.LöscheDaten(db, stichtag, id, (a, n) => schritte.Add(a), G);
      // The steps arrive in this fixed order.
      Assert.Equal(new[] { BcDatenLöschen.AktionWert.Beginn, BcDatenLöschen.AktionWert.Start, BcDatenLöschen.AktionWert.LoescheTemporal, BcDatenLöschen.AktionWert.LoescheDaten, BcDatenLöschen.AktionWert.Abschluss }, schritte);
      using (var db = G.NeueTSZDB)
      {
        // The booking before the cut-off day is deleted, the later one kept.
        Assert.Equal(new[] { new DateTime(2025, 3, 3) }, db.SucheBuchungen(pMitarbeiterID: id).Select(b => b.Datum));
        var m = db.SucheMitarbeiter(id).Single();
        // The first working-time model now starts on the cut-off day.
        Assert.Equal(stichtag, m.ErstesAZModell.GueltigAb);
        Assert.Equal((new DateTime(2025, 2, 28), 60), (m.LetzterAbschluss.Datum, m.LetzterAbschluss.SaldoGleitzeit));   // carries the balance
      }
    }
  }
}
