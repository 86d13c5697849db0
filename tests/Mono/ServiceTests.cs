/*
 * Runs the real service inside the test process with FacService.Starte and Stoppe, against the
 * shared database fixture of the "Mono" collection. External fake processes stand in for a time
 * clock, an SMTP sink and a file-based device. Each test writes its setup through a writable
 * database context and starts the service. It then polls with MonoDatenbank.Warte until the
 * expected rows, files or device output appear or the time limit passes. A finally block always
 * stops the service, ends the fake process and resets changed settings. Devices created by a test
 * are hidden and their time entries removed, so the tests can share one database without seeing
 * each other's data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Microsoft.Exchange.WebServices.Data;
using Xunit;

namespace TSZ.Tests.Mono
{
  /// <summary>
  /// The service's jobs (007 → FacService): device server and sync loop against the fake OA-200 of stubs/,
  /// the mail service against the SMTP sink of stubs/, start and stop.
  /// </summary>
  [Collection("Mono")]
  public class ServiceTests
  {
    /// <summary>
    /// The fixture instance that xUnit passes in; the tests reach their database contexts and test
    /// employee ids through it.
    /// </summary>
    private readonly MonoDatenbank D;
    public ServiceTests(MonoDatenbank pDB) => D = pDB;

    /// <summary>Threads of the service still alive (Mono names the native threads after the managed ones).</summary>
    private static List<string> DienstThreads() =>
      Directory.GetDirectories("/proc/self/task").Select(t => { try { return File.ReadAllText(Path.Combine(t, "comm")).Trim(); } catch (IOException) { return ""; } })
               .Where(n => n == "BcService" || n == "TSZ-Mailversand" || n.StartsWith("Cytanex.TimeSaf")).ToList();

    // a fake device's output so far, read under the lock its reader thread adds the lines with
    private static string Text(List<string> pAusgabe) { lock (pAusgabe) return string.Join("\n", pAusgabe); }

    [Fact]
    public void Gerätestempel_wird_Zeiteintrag_und_Buchung_geänderter_Mitarbeiter_wird_übertragen()
    {
      // The device user number is read first, because both the employee record pushed to the fake
      // clock and the stamps typed into it carry that number.
      int lNr;
      using (var db = D.G.NeueTSZDB)
        lNr = db.tBenutzer.Find(D.Anna).GeraeteBenutzerNr;
      var lAusgabe = new List<string>();
      // The series number differs from the one in the other clock test, so the cleanup and the
      // asserts can tell the devices apart.
      using (var lGerät = MonoDatenbank.StarteFake("FakeOA200", "--verbinde 127.0.0.1:5010 --serie 200077"))
      {
        // Output arrives on another thread, hence the lock, and a null line only marks the end of
        // the stream.
        lGerät.OutputDataReceived += (s, e) => { lock (lAusgabe) if (e.Data != null) lAusgabe.Add(e.Data); };
        lGerät.BeginOutputReadLine();
        // Checked again on every poll, so the test sees lines that arrive while it is waiting.
        Func<string, bool> lGesehen = t => { lock (lAusgabe) return lAusgabe.Any(z => z.Contains(t)); };
        FacService.Starte(false);
        try
        {
          // the device connects, the sync initialises it and pushes the employees
          Assert.True(MonoDatenbank.Warte(() => lGesehen("(0,ygmod," + lNr + ",Anna,"), 60), Text(lAusgabe));
          lGerät.StandardInput.WriteLine(lNr + " 1");   // punches "Kommen" and, a moment later, "Gehen"
          lGerät.StandardInput.Flush();
          // The pause keeps the second stamp at least one and a half seconds after the first.
          System.Threading.Thread.Sleep(1500);
          lGerät.StandardInput.WriteLine(lNr + " 2");
          lGerät.StandardInput.Flush();
          // Passes only once both stamps are stored as entries from a device and they have been
          // paired into a booking that has both a start and an end.
          Assert.True(MonoDatenbank.Warte(() =>
          {
            using (var db = D.G.NeueTSZDB)
              return db.SucheZeiteinträge(pMitarbeiterID: D.Anna).Count(z => z.TGeraet != null) == 2
                     && db.SucheBuchungen(pMitarbeiterID: D.Anna, pNurGelöschte: false).Any(b => b.Kommt != null && b.Geht != null);
          }, 60), Text(lAusgabe));

          // changed while the service is stopped: a change saved during a sync pass can be lost (see report)
          FacService.Stoppe();
          // Changes go through a writable context and take effect only when BcTSZDB.Speichere
          // saves them.
          using (var db = D.G.NeueTSZDBZumÄndern)
          {
            db.tBenutzer.Find(D.Anna).Nachname = "Annette";
            BcTSZDB.Speichere(db, D.G);
          }
          FacService.Starte(false);   // the device connects again by itself
          // Only a record pushed after the restart can show the changed name, so this proves the
          // changed employee was transferred again.
          Assert.True(MonoDatenbank.Warte(() => lGesehen("(0,ygmod," + lNr + ",Annette,"), 60), Text(lAusgabe));
        }
        finally
        {
          // Stopping the service in finally, even after a failed assert, frees the device server
          // port for the next test.
          FacService.Stoppe();
          lGerät.Kill();
        }
      }
    }

    [Fact]
    public void Fällige_Mail_kommt_beim_SMTP_Sink_an()
    {
      // A fresh mail folder per test ensures only this test's mails are found.
      string lOrdner = Path.Combine(Path.GetTempPath(), "tsz-mono-mails-" + Guid.NewGuid().ToString("N"));
      using (var lSink = MonoDatenbank.StarteFake("SmtpSink", "--lausche 127.0.0.1:2526 --ordner " + lOrdner))
      {
        // Global data of its own is loaded from the application folder, and the settings changed
        // through it are saved where the service reads them.
        var g = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
        try
        {
          g.SystemEinstellungen.MailVersandAktiv = true;
          g.SystemEinstellungen.MailServer = "127.0.0.1";
          g.SystemEinstellungen.MailServerPort = 2526;
          // without a login, as the sink is set up
          g.SystemEinstellungen.MailLoginName = null;
          // The settings must be saved before the service starts, or the service would not send
          // mail to the sink.
          BcSystemeinstellungen.SpeichereSystemeinstellungen(g);
          using (var db = g.NeueTSZDBZumÄndern)
          {
            db.tBenutzer.Find(D.Ben).EMailAdresse = "ben@example.test";
            BcMailVersand.VersendeTestAn(db, D.Ben, "Mono-Test");   // queued as the admin's test button does
            BcTSZDB.Speichere(db, g);
          }
          FacService.Starte(false);
          // the sink writes the file while it is read, and the service empties the queue after sending: both are awaited
          Assert.True(MonoDatenbank.Warte(() => Directory.Exists(lOrdner) && Directory.GetFiles(lOrdner).Any(f => File.ReadAllText(f).Contains("TimeSafe Testmail")), 60));
          // Index 0 relies on the fresh folder holding this one mail only.
          Assert.Contains("ben@example.test", File.ReadAllText(Directory.GetFiles(lOrdner)[0]));
          // An empty mail list on the employee shows that the service removed the queued mail
          // after sending it.
          Assert.True(MonoDatenbank.Warte(() => { using (var db = g.NeueTSZDB) return db.tBenutzer.Find(D.Ben).MailVersandListe.Count == 0; }, 30));
        }
        finally
        {
          FacService.Stoppe();
          lSink.Kill();
          // Mail sending is switched off and saved again so that later service runs in other tests
          // send nothing.
          g.SystemEinstellungen.MailVersandAktiv = false;
          BcSystemeinstellungen.SpeichereSystemeinstellungen(g);
        }
      }
    }

    /// <summary>Subject and text of a mail as the SMTP sink stores it: Q-encoded words and base64 parts decoded.</summary>
    private static string Klartext(string pDatei)
    {
      // The sink's stored mail is read as it stands, and encoded header words are replaced in
      // place.
      string lMail = File.ReadAllText(pDatei);
      // Q-encoding turns =XX into one byte and _ into a space, so "f=C3=BCr" becomes the bytes 66
      // C3 BC 72, which UTF-8 decodes to "für".
      string lText = Regex.Replace(lMail, @"=\?utf-8\?Q\?(.*?)\?=", m =>
      {
        var lBytes = new List<byte>();
        string q = m.Groups[1].Value;
        for (int i = 0; i < q.Length; i++)
          if (q[i] == '=') { lBytes.Add(Convert.ToByte(q.Substring(i + 1, 2), 16)); i += 2; }
          else lBytes.Add((byte)(q[i] == '_' ? ' ' : q[i]));
        return Encoding.UTF8.GetString(lBytes.ToArray());
      }, RegexOptions.IgnoreCase);
      // Matches a base64 transfer-encoding header, any further header lines of that part, the
      // blank line, and then the block of base64 lines that follows it.
      foreach (Match m in Regex.Matches(lMail, @"(?im)^content-transfer-encoding: base64\r?\n(?:\S[^\r\n]*\r?\n)*\r?\n([A-Za-z0-9+/=\r\n]+)"))
        lText += "\n" + Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Replace(m.Groups[1].Value, @"\s", "")));
      // The result is the header-decoded mail followed by its decoded bodies, which the asserts
      // search as one string.
      return lText;
    }

    [Fact]
    public void Antrags_und_Tagessummenmail_kommen_mit_gefüllten_Platzhaltern_an()
    {
      string lOrdner = Path.Combine(Path.GetTempPath(), "tsz-mono-mails-" + Guid.NewGuid().ToString("N"));
      // The same day serves as the request's day and as the start of the day-total period.
      var lVon = new DateTime(2025, 3, 1);
      // This sink uses a port different from the other mail test, so the two sinks cannot collide.
      using (var lSink = MonoDatenbank.StarteFake("SmtpSink", "--lausche 127.0.0.1:2527 --ordner " + lOrdner))
      {
        var g = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
        // Both names are captured inside the context so the asserts can use them after the context
        // is disposed.
        string lEntscheider, lAntragsteller;
        try
        {
          g.SystemEinstellungen.MailVersandAktiv = true;
          g.SystemEinstellungen.MailServer = "127.0.0.1";
          g.SystemEinstellungen.MailServerPort = 2527;
          g.SystemEinstellungen.MailLoginName = null;
          BcSystemeinstellungen.SpeichereSystemeinstellungen(g);
          using (var db = g.NeueTSZDBZumÄndern)
          {
            var lBen = db.tBenutzer.Find(D.Ben);
            lBen.EMailAdresse = "ben@example.test";
            lAntragsteller = lBen._Name;
            lEntscheider = db.tBenutzer.Find(D.Anna)._Name;
            // The booking type is saved first, and the request type then refers to it by its Id.
            var lBuchungsart = BcBuchungsarten.NeueBuchungsArt(db);
            lBuchungsart.Name = "Ferien";
            BcTSZDB.Speichere(db, g);
            var lArt = BcAntrag.NeueAntragsArt(db);
            lArt.Name = "Ferien";
            lArt.buchungsartID = lBuchungsart.Id;
            BcTSZDB.Speichere(db, g);
            // Ben's request (as the request pages store it), approved by Anna as they approve it
            var lAntrag = db.tAntrag.Add(new TAntrag());
            lAntrag.ID = Guid.NewGuid();
            lAntrag.MitarbeiterID = D.Ben;
            lAntrag.ArtID = lArt.ID;
            lAntrag.Beschreibung = "Herbstferien";
            lAntrag.Von = lAntrag.Bis = lVon;
            lAntrag.Status = TAntrag.AntragsStatus.Pendent;
            lAntrag.Antragsdatum = DateTime.Now;
            BcTSZDB.Speichere(db, g);
            // The test expects this approval to produce the approval mail, naming the approver.
            BcAntrag.AntragBewilligen(db, lAntrag, D.Anna);
            // Anna sends Ben his day totals (the admin's day total mail)
            g.AngemeldeterMitarbeiter = db.tBenutzer.Find(D.Anna);
            // The period runs from 1 to 31 March 2025, and the attachment is only a short PDF
            // header.
            BcMailVersand.VersendeTagessummenAn(db, D.Ben, lVon, lVon.AddDays(30), "Tagessummen.pdf", Encoding.ASCII.GetBytes("%PDF-1.4"), g);
            BcTSZDB.Speichere(db, g);
          }
          FacService.Starte(false);
          // Every call re-reads and decodes all files, and returns an empty list until the sink
          // has created the folder.
          Func<List<string>> lMails = () => Directory.Exists(lOrdner) ? Directory.GetFiles(lOrdner).Select(Klartext).ToList() : new List<string>();
          // Exactly two matching mails are required, and if the wait fails every mail seen is
          // printed.
          Assert.True(MonoDatenbank.Warte(() => lMails().Count(m => m.Contains("bewilligt") || m.Contains("Tagessummenbericht")) == 2, 60), string.Join("\n--\n", lMails()));
          // Single throws if two mails match, so a duplicate mail also fails the test.
          string lBewilligt = lMails().Single(m => m.Contains("bewilligt"));
          string lTagessummen = lMails().Single(m => m.Contains("Tagessummenbericht"));
          Assert.DoesNotContain("{", lBewilligt);
          Assert.Contains("Antrag 'Ferien' wurde bewilligt", lBewilligt);
          Assert.Contains("Bewilligt durch: " + lEntscheider, lBewilligt);
          Assert.DoesNotContain("{", lTagessummen);
          // Dates are formatted with the current culture as in the mail, for example "01.03.2025 -
          // 31.03.2025" under a German culture.
          Assert.Contains(lAntragsteller + " für die Periode " + lVon.ToString("d") + " - " + lVon.AddDays(30).ToString("d"), lTagessummen);
          Assert.Contains("wenden Sie sich an " + lEntscheider, lTagessummen);
        }
        finally
        {
          FacService.Stoppe();
          lSink.Kill();
          g.SystemEinstellungen.MailVersandAktiv = false;
          BcSystemeinstellungen.SpeichereSystemeinstellungen(g);
        }
      }
    }

    [Fact]
    public void Exchange_Abgleich_mit_Login_und_Passwort_schreibt_die_Termine_in_den_Kalender()
    {
      string lConfig = Path.Combine(AssemblyInfo.AnwendungsVerzeichnis, "TimeSafeZeiterfassung.config");
      // The config text is kept so that finally can restore it exactly.
      string lVorher = File.ReadAllText(lConfig);
      var g = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
      // Tomorrow is the booking's day, and the assert looks for an appointment on that date.
      var lTag = DateTime.Today.AddDays(1);
      try
      {
        using (var db = g.NeueTSZDBZumÄndern)
        {
          var lBen = db.tBenutzer.Find(D.Ben);
          lBen.EMailAdresse = "ben@example.test";
          var lFerien = BcBuchungsarten.NeueBuchungsArt(db);
          lFerien.Name = "Ferien";
          var lBuchung = BcBuchungen.ErzeugeNeueBuchung(db, lTag);
          lBuchung.TBenutzer = lBen;
          lBuchung.TBuchungsArt = lFerien;
          lBuchung.Datum = lTag;
          lBuchung.Dauer = 480;
          // The booking is saved before the settings change, so it exists when the service's sync
          // runs.
          BcTSZDB.Speichere(db, g);
          // as set on the admin's Exchange page: access by login and password, a shared calendar without template
          g.SystemEinstellungen.ExchangeAbgleichAktiviert = true;
          g.SystemEinstellungen.ExchangeZugriffArt = SystemEinstellungen.ExchangeZugriffArtWerte.ViaLoginUndPasswort;
          g.SystemEinstellungen.ExchangeLoginName = "dienst@example.test";
          g.SystemEinstellungen.ExchangeLoginPasswort = "geheim";
          g.SystemEinstellungen.Exchange_AllgemeinerKalender = "team@example.test";
          g.SystemEinstellungen.ExchangeAbgleichAbsenzBuchungsarten.Add(lFerien.Id);
          BcSystemeinstellungen.SpeichereSystemeinstellungen(g);
        }
        // the service's own settings switch the sync on
        File.WriteAllText(lConfig, lVorher.Replace("<ExchangeAbgleichAktiviert>false<", "<ExchangeAbgleichAktiviert>true<"));
        FacService.Starte(false);
        // An Exchange web services client built from the same saved version and URL the service
        // uses, for reading the in-memory server's appointments.
        var lServer = new ExchangeService(g.SystemEinstellungen.ExchangeServerVersion) { Url = new Uri(g.SystemEinstellungen.ExchangeServiceUrl) };
        // Both the employee's calendar and the shared calendar must hold an appointment on the
        // booking day.
        Assert.True(MonoDatenbank.Warte(() => new[] { "ben@example.test", "team@example.test" }
          .All(k => InMemoryExchangeServer.Termine(lServer, k).Any(t => t.Start.Date == lTag)), 60));
      }
      finally
      {
        FacService.Stoppe();
        // The config is restored only after the service has stopped, so the service no longer
        // reads it.
        File.WriteAllText(lConfig, lVorher);
        g.SystemEinstellungen.ExchangeAbgleichAktiviert = false;
        BcSystemeinstellungen.SpeichereSystemeinstellungen(g);
      }
    }

    [Fact]
    public void Stempel_mit_unbekannter_Funktion_hält_die_folgenden_nicht_auf()
    {
      int lNr;
      using (var db = D.G.NeueTSZDB)
        lNr = db.tBenutzer.Find(D.Ben).GeraeteBenutzerNr;
      var lAusgabe = new List<string>();
      // A second series number of its own, which the cleanup later uses to pick this device only.
      using (var lGerät = MonoDatenbank.StarteFake("FakeOA200", "--verbinde 127.0.0.1:5010 --serie 200078"))
      {
        lGerät.OutputDataReceived += (s, e) => { lock (lAusgabe) if (e.Data != null) lAusgabe.Add(e.Data); };
        lGerät.BeginOutputReadLine();
        FacService.Starte(false);
        try
        {
          // Stamps are typed only after the employee has been pushed, so the device knows the
          // number.
          Assert.True(MonoDatenbank.Warte(() => { lock (lAusgabe) return lAusgabe.Any(z => z.Contains("(0,ygmod," + lNr + ",")); }, 60), Text(lAusgabe));
          lGerät.StandardInput.WriteLine(lNr + " 7");   // no stamp function has number 7
          lGerät.StandardInput.WriteLine(lNr + " 1");
          lGerät.StandardInput.Flush();
          // An entry with function 1 from this device shows that the stamp with the unknown
          // function did not block the stamp after it.
          Assert.True(MonoDatenbank.Warte(() =>
          {
            using (var db = D.G.NeueTSZDB)
              return db.SucheZeiteinträge(pMitarbeiterID: D.Ben).Any(z => z.TGeraet != null && z.TGeraet.Identifikation == "200078" && z.Funktion.FunktionsNummer == 1);
          }, 60), Text(lAusgabe));
        }
        finally
        {
          FacService.Stoppe();
          lGerät.Kill();
          RäumeGeräteAuf(g => g.Identifikation == "200078");
        }
      }
    }

    [Fact]
    public void Zwei_unerreichbare_Geräte_werden_beide_protokolliert()
    {
      // The ids are collected so that only these two devices are cleaned up afterwards.
      var lGeräte = new List<Guid>();
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        foreach (int lPort in new[] { 5301, 5302 })
        {
          // as the admin creates a device: nothing listens on these ports
          var lG = BcGeräte.NeuesClientModeGerät(db);
          lG.GeraeteTyp = "G1: TS-100 / TS-200";
          lG.TCPAdresse = "127.0.0.1";
          lG.TCPPort = lPort;
          lGeräte.Add(lG.Id);
        }
        BcTSZDB.Speichere(db, D.G);
      }
      FacService.Starte(false);
      try
      {
        // Both messages must appear, so a failure to reach the first device must not keep the
        // second from being tried.
        Assert.True(MonoDatenbank.Warte(() =>
        {
          using (var db = D.G.NeueTSZDB)
          {
            // The messages are loaded into memory first, and null entries are skipped before
            // searching them.
            var lMeldungen = db.tAbgleichEreignis.Select(e => e.Information).ToList();
            return new[] { 5301, 5302 }.All(p => lMeldungen.Any(m => m != null && m.Contains("Verbindung zu 127.0.0.1:" + p + " fehlgeschlagen")));
          }
        }, 60));
      }
      finally
      {
        FacService.Stoppe();
        RäumeGeräteAuf(g => lGeräte.Contains(g.Id));
      }
    }

    [Fact]
    public void G2_Gerät_das_nicht_antwortet_wird_protokolliert()
    {
      Guid lID;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lG = BcGeräte.NeuesClientModeGerät(db);
        lG.GeraeteTyp = "G2: TS-100 / TS-200";
        lG.TCPAdresse = "127.0.0.1";
        lG.TCPPort = 5303;
        lID = lG.Id;
        BcTSZDB.Speichere(db, D.G);
      }
      // the port takes connections, but no clock answers behind it
      var lListener = new TcpListener(IPAddress.Loopback, 5303);
      lListener.Start();
      FacService.Starte(false);
      try
      {
        Assert.True(MonoDatenbank.Warte(() =>
        {
          using (var db = D.G.NeueTSZDB)
            return db.tAbgleichEreignis.Select(e => e.Information).ToList().Any(m => m != null && m.Contains("Keine Antwort (CCHEX_RET_DEV_LOGIN_TYPE) von Gerät 127.0.0.1:5303"));
        }, 60));
      }
      finally
      {
        FacService.Stoppe();
        // The listener is stopped after the service, so the port is freed only once nothing tries
        // it any more.
        lListener.Stop();
        RäumeGeräteAuf(g => g.Id == lID);
      }
    }

    [Fact]
    public void KABA_Gerät_aus_dem_Admin_übernimmt_die_Buchungen()
    {
      string lOrdner = Path.Combine(Path.GetTempPath(), "tsz-mono-kaba-" + Guid.NewGuid().ToString("N"));
      Guid lID;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        // The card number matches the one the fake writes with its stamp.
        db.tBenutzer.Find(D.Ben).GeraeteKartenNr = "4711";
        // as the admin's device dialog stores a KABA device: its card number type list offers Badge-Nr. and UID
        var lG = BcGeräte.NeuesClientModeGerät(db);
        lG.GeraeteTyp = "KABA B-Comm Server";
        // The service reads the booking file and writes the master file, both in the test's fresh
        // folder.
        lG.KABABCommBookingFileName = Path.Combine(lOrdner, "booking.txt");
        lG.KABABCommStammsatzFileName = Path.Combine(lOrdner, "master.txt");
        lG.KABAKartenNummerTyp = (int)Konstanten.KABAKartenNummerTyp.BadgeNr;
        lID = lG.Id;
        BcTSZDB.Speichere(db, D.G);
      }
      // The fake appends a booking line to the booking file for each line typed into its input.
      using (var lServer = MonoDatenbank.StarteFake("FakeKABA", "--buchungen " + Path.Combine(lOrdner, "booking.txt")))
      {
        lServer.StandardInput.WriteLine("4711 1");   // Ben's card, stamp function 1
        lServer.StandardInput.Flush();
        FacService.Starte(false);
        try
        {
          Assert.True(MonoDatenbank.Warte(() =>
          {
            using (var db = D.G.NeueTSZDB)
              return db.SucheZeiteinträge(pMitarbeiterID: D.Ben).Any(z => z.TGeraet != null && z.TGeraet.Id == lID);
          }, 60));
          // Ben's master record carries yesterday's balance date in its 8-character field
          string lMaster = Path.Combine(lOrdner, "master.txt");
          // The expected text joins a fixed prefix with yesterday's date, for example 13.03.25
          // when the test runs on 14 March 2025.
          Assert.True(MonoDatenbank.Warte(() => File.Exists(lMaster) && File.ReadAllText(lMaster).Contains("FFFF00" + DateTime.Today.AddDays(-1).ToString("dd.MM.yy")), 60));
        }
        finally
        {
          FacService.Stoppe();
          lServer.Kill();
          RäumeGeräteAuf(g => g.Id == lID);
        }
      }
    }

    [Fact]
    public void KABA_Buchungsdatei_mit_unlesbaren_Zeilen_übernimmt_die_übrigen()
    {
      string lOrdner = Path.Combine(Path.GetTempPath(), "tsz-mono-kaba-" + Guid.NewGuid().ToString("N"));
      Guid lID;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        db.tBenutzer.Find(D.Ben).GeraeteKartenNr = "4711";
        var lG = BcGeräte.NeuesClientModeGerät(db);
        lG.GeraeteTyp = "KABA B-Comm Server";
        lG.KABABCommBookingFileName = Path.Combine(lOrdner, "booking.txt");
        lG.KABABCommStammsatzFileName = Path.Combine(lOrdner, "master.txt");
        lG.KABAKartenNummerTyp = (int)Konstanten.KABAKartenNummerTyp.BadgeNr;
        lID = lG.Id;
        BcTSZDB.Speichere(db, D.G);
      }
      // Ben's card three times, as the fake KABA writes it: with a blank Satzart, cut off in the time, and whole
      string lZeit = DateTime.Now.ToString("yyMMddHHmmss");
      Directory.CreateDirectory(lOrdner);
      // Three lines ending in CRLF, of which only the last is complete.
      File.WriteAllText(Path.Combine(lOrdner, "booking.txt"), "AA0  2" + lZeit + "04711\r\nAA0012" + lZeit.Substring(0, 6) + "\r\nAA0012" + lZeit + "04711\r\n");
      FacService.Starte(false);
      try
      {
        // Passes once any entry from this device exists, so the complete line must be taken
        // despite the two broken lines before it.
        Assert.True(MonoDatenbank.Warte(() =>
        {
          using (var db = D.G.NeueTSZDB)
            return db.SucheZeiteinträge(pMitarbeiterID: D.Ben).Any(z => z.TGeraet != null && z.TGeraet.Id == lID);
        }, 60));
      }
      finally
      {
        FacService.Stoppe();
        RäumeGeräteAuf(g => g.Id == lID);
      }
    }

    /// <summary>
    /// Devices of a test are hidden afterwards and their time entries removed, so the service leaves them alone
    /// and the other tests see only their own entries.
    /// </summary>
    private void RäumeGeräteAuf(Func<TGerät, bool> pGeräte)
    {
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        // All devices are loaded and then filtered in memory, because the predicate is a compiled
        // delegate.
        foreach (TGerät lG in db.tGerät.ToList().Where(pGeräte))
        {
          // The device row is kept and only flagged as hidden.
          lG.Ausblenden = true;
          // Entries are found by device id, so entries from other devices remain.
          db.tZeiteintrag.RemoveRange(db.tZeiteintrag.Where(z => z.TGeraet.Id == lG.Id));
        }
        // Nothing changes until this save.
        BcTSZDB.Speichere(db, D.G);
      }
    }

    [Fact]
    public void Starten_und_Stoppen_lässt_keinen_Thread_laufen()
    {
      FacService.Starte(false);
      // At least three service threads must exist before stopping, so the empty result after
      // Stoppe is meaningful.
      Assert.True(MonoDatenbank.Warte(() => DienstThreads().Count >= 3, 10), string.Join(",", DienstThreads()));
      FacService.Stoppe();
      // The check follows Stoppe without any wait, so stopping must already have ended every
      // service thread.
      Assert.Empty(DienstThreads());
      // the device server's port is free again
      var lListener = new TcpListener(IPAddress.Any, 5010);
      // Start throws a SocketException if the port is still bound, so getting past this line is
      // the assertion.
      lListener.Start();
      lListener.Stop();
    }
  }
}
