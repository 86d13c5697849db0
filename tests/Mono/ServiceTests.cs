using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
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
    private readonly MonoDatenbank D;
    public ServiceTests(MonoDatenbank pDB) => D = pDB;

    /// <summary>Threads of the service still alive (Mono names the native threads after the managed ones).</summary>
    private static List<string> DienstThreads() =>
      Directory.GetDirectories("/proc/self/task").Select(t => { try { return File.ReadAllText(Path.Combine(t, "comm")).Trim(); } catch (IOException) { return ""; } })
               .Where(n => n == "BcService" || n == "TSZ-Mailversand" || n.StartsWith("Cytanex.TimeSaf")).ToList();

    [Fact]
    public void Gerätestempel_wird_Zeiteintrag_und_Buchung_geänderter_Mitarbeiter_wird_übertragen()
    {
      int lNr;
      using (var db = D.G.NeueTSZDB)
        lNr = db.tBenutzer.Find(D.Anna).GeraeteBenutzerNr;
      var lAusgabe = new List<string>();
      using (var lGerät = MonoDatenbank.StarteFake("FakeOA200", "--verbinde 127.0.0.1:5010 --serie 200077"))
      {
        lGerät.OutputDataReceived += (s, e) => { lock (lAusgabe) if (e.Data != null) lAusgabe.Add(e.Data); };
        lGerät.BeginOutputReadLine();
        Func<string, bool> lGesehen = t => { lock (lAusgabe) return lAusgabe.Any(z => z.Contains(t)); };
        FacService.Starte(false);
        try
        {
          // the device connects, the sync initialises it and pushes the employees
          Assert.True(MonoDatenbank.Warte(() => lGesehen("(0,ygmod," + lNr + ",Anna,"), 60), string.Join("\n", lAusgabe));
          lGerät.StandardInput.WriteLine(lNr + " 1");   // punches "Kommen" and, a moment later, "Gehen"
          lGerät.StandardInput.Flush();
          System.Threading.Thread.Sleep(1500);
          lGerät.StandardInput.WriteLine(lNr + " 2");
          lGerät.StandardInput.Flush();
          Assert.True(MonoDatenbank.Warte(() =>
          {
            using (var db = D.G.NeueTSZDB)
              return db.SucheZeiteinträge(pMitarbeiterID: D.Anna).Count(z => z.TGeraet != null) == 2
                     && db.SucheBuchungen(pMitarbeiterID: D.Anna, pNurGelöschte: false).Any(b => b.Kommt != null && b.Geht != null);
          }, 60), string.Join("\n", lAusgabe));

          // changed while the service is stopped: a change saved during a sync pass can be lost (see report)
          FacService.Stoppe();
          using (var db = D.G.NeueTSZDBZumÄndern)
          {
            db.tBenutzer.Find(D.Anna).Nachname = "Annette";
            BcTSZDB.Speichere(db, D.G);
          }
          FacService.Starte(false);   // the device connects again by itself
          Assert.True(MonoDatenbank.Warte(() => lGesehen("(0,ygmod," + lNr + ",Annette,"), 60), string.Join("\n", lAusgabe));
        }
        finally
        {
          FacService.Stoppe();
          lGerät.Kill();
        }
      }
    }

    [Fact]
    public void Fällige_Mail_kommt_beim_SMTP_Sink_an()
    {
      string lOrdner = Path.Combine(Path.GetTempPath(), "tsz-mono-mails-" + Guid.NewGuid().ToString("N"));
      using (var lSink = MonoDatenbank.StarteFake("SmtpSink", "--lausche 127.0.0.1:2526 --ordner " + lOrdner))
      {
        var g = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
        try
        {
          g.SystemEinstellungen.MailVersandAktiv = true;
          g.SystemEinstellungen.MailServer = "127.0.0.1";
          g.SystemEinstellungen.MailServerPort = 2526;
          // with a login (the sink takes any): Mono's SmtpClient refuses UseDefaultCredentials = true
          g.SystemEinstellungen.MailLoginName = "tsz";
          g.SystemEinstellungen.MailLoginPasswort = "tsz";
          BcSystemeinstellungen.SpeichereSystemeinstellungen(g);
          using (var db = g.NeueTSZDBZumÄndern)
          {
            db.tBenutzer.Find(D.Ben).EMailAdresse = "ben@example.test";
            BcMailVersand.VersendeTestAn(db, D.Ben, "Mono-Test");   // queued as the admin's test button does
            BcTSZDB.Speichere(db, g);
          }
          FacService.Starte(false);
          Assert.True(MonoDatenbank.Warte(() => Directory.Exists(lOrdner) && Directory.GetFiles(lOrdner).Length > 0, 60));
          string lMail = File.ReadAllText(Directory.GetFiles(lOrdner)[0]);
          Assert.Contains("ben@example.test", lMail);
          Assert.Contains("TimeSafe Testmail", lMail);
          using (var db = g.NeueTSZDB)
            Assert.Empty(db.tBenutzer.Find(D.Ben).MailVersandListe);   // the queue is emptied after sending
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
    public void Starten_und_Stoppen_lässt_keinen_Thread_laufen()
    {
      FacService.Starte(false);
      Assert.True(MonoDatenbank.Warte(() => DienstThreads().Count >= 3, 10), string.Join(",", DienstThreads()));
      FacService.Stoppe();
      Assert.Empty(DienstThreads());
      // the device server's port is free again
      var lListener = new TcpListener(IPAddress.Any, 5010);
      lListener.Start();
      lListener.Stop();
    }
  }
}
