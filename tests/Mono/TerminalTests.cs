/*
 * Drives the terminal's main window in-process, as a user would. Each test builds a Hauptfenster,
 * shows it and pumps messages with Application.DoEvents. It finds controls by name with Finde and
 * acts on them through PerformClick or through window messages sent to the non-public
 * Control.WndProc. Assertions then read label texts, pixels copied from the screen, or the
 * database reached through the shared MonoDatenbank fixture. A modal dialog blocks the test
 * thread, so Schritte drives it from a WinForms timer that ticks inside the dialog's loop. Tests
 * that change the settings file or Ben's photo put them back before they end.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal;
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Dialoge;
using Microsoft.Win32;
using Xunit;

namespace TSZ.Tests.Mono
{
  /// <summary>The PC terminal (010) as a user works it: its main window, login panel and stamp buttons (under Xvfb).</summary>
  [Collection("Mono")]
  public class TerminalTests
  {
    /// <summary>
    /// The one fixture of the "Mono" collection, which gives G (global data) and the ids of Anna
    /// and Ben; database rows written by one test stay visible to later ones.
    /// </summary>
    private readonly MonoDatenbank D;
    public TerminalTests(MonoDatenbank pDB) => D = pDB;

    /// <summary>
    /// Controls.Find with true searches all nested controls and can return several with one name,
    /// for example controls on panels that are not shown. Only the first visible one is taken:
    /// First throws when none is visible, and the cast throws when it is of another type.
    /// </summary>
    private static T Finde<T>(Control pWurzel, string pName) where T : Control => (T)pWurzel.Controls.Find(pName, true).First(c => c.Visible);

    /// <summary>
    /// Fills the login panel and clicks its button. The DoEvents afterwards lets the messages
    /// queued by the click run, such as the switch to the logged-in panel, before the caller reads
    /// the window.
    /// </summary>
    private static void Anmelden(Form pFenster, string pLogin, string pPasswort)
    {
      Finde<Control>(pFenster, "mTextboxBenutzer").Text = pLogin;
      Finde<Control>(pFenster, "mTextboxPasswort").Text = pPasswort;
      Finde<Button>(pFenster, "mButtonAnmelden").PerformClick();
      Application.DoEvents();
    }

    [Fact]
    public void Anmeldung_mit_falschem_Passwort_wird_abgewiesen()
    {
      using (var f = new Hauptfenster())
      {
        f.Show();
        // Lets the messages queued by Show run before the test works the panel.
        Application.DoEvents();
        Anmelden(f, "ben", "falsch");
        Assert.Equal("Identifikation fehlgeschlagen", Finde<Control>(f, "mLabelStatus").Text);
        // Find returns an empty array when no control has the name. The log-off button exists only
        // after a successful login, which the fingerprint test also uses to detect a login.
        Assert.Empty(f.Controls.Find("mButtonAbmelden", true));   // still on the login panel
        f.Close();
      }
    }

    [Fact]
    public void Klick_ins_Passwort_nach_einem_Klick_in_den_Benutzernamen_setzt_den_Fokus_dorthin()
    {
      // the user name focused, the password clicked at the spot of that click: Mono's X11 driver reports it as a double click
      using (var f = new Hauptfenster())
      {
        f.Show();
        Application.DoEvents();
        var lPasswort = Finde<Control>(f, "mTextboxPasswort");
        // The password control wraps exactly one TextBox; Single throws if there are none or
        // several.
        var lBox = lPasswort.Controls.OfType<TextBox>().Single();
        // WndProc is protected, so it is called through reflection. The message reaches the inner
        // box directly, bypassing the message queue, so the focus can be checked at once without
        // DoEvents.
        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lBox, new object[] { Message.Create(lBox.Handle, 0x0203, (IntPtr)1, (IntPtr)0xA000A) });   // WM_LBUTTONDBLCLK
        // ContainsFocus is true when the wrapper or any control inside it has the focus.
        Assert.True(lPasswort.ContainsFocus);
        f.Close();
      }
    }

    [Fact]
    public void Stempelknopf_schreibt_Zeiteintrag_mit_der_gewählten_Funktion()
    {
      using (var f = new Hauptfenster())
      {
        f.Show();
        Application.DoEvents();
        Anmelden(f, "ben", "geheim");
        // the stamp buttons of the order panel, one per active stamp function (Kommen = 1, Gehen = 2)
        var lKnopf = f.Controls.Find("mButton", true).OfType<Button>().Single(b => b.Text == "Gehen");
        lKnopf.PerformClick();
        Application.DoEvents();
        // Opened after the click so it sees what the click handler saved. Earlier tests may have
        // left entries for Ben, so the newest by Zeitpunkt is the one just stamped.
        using (var db = D.G.NeueTSZDB)
          Assert.Equal(2, db.SucheZeiteinträge(pMitarbeiterID: D.Ben).OrderBy(z => z.Zeitpunkt).Last().Funktion.FunktionsNummer);
        f.Close();
      }
    }

    /// <summary>Runs pSchritt on the UI thread every 300 ms while a modal dialog is open (Mono ticks the timer in its loop).</summary>
    private static Timer Schritte(Action pSchritt)
    {
      // This is the WinForms timer, whose ticks run on the thread that created it. The caller's
      // using disposes it once the dialog has returned, so no step runs after that.
      var lTimer = new Timer { Interval = 300 };
      lTimer.Tick += (s, e) => pSchritt();
      lTimer.Start();
      return lTimer;
    }

    /// <summary>
    /// Unlike MonoDatenbank.Warte, this calls DoEvents every 50 ms so timers and handlers of the UI
    /// thread run while it waits. The condition is checked once more after the deadline, so one met
    /// at the last moment still counts. With 10 seconds that makes about 200 rounds.
    /// </summary>
    private static bool WarteAuf(Func<bool> pBedingung, int pSekunden)
    {
      var lBis = DateTime.Now.AddSeconds(pSekunden);
      while (!pBedingung() && DateTime.Now < lBis)
      {
        Application.DoEvents();
        System.Threading.Thread.Sleep(50);
      }
      return pBedingung();
    }

    /// <summary>
    /// Reads a private instance field of the object's own runtime type; private fields of a base
    /// class are not found. A wrong name makes GetField return null and GetValue throw.
    /// </summary>
    private static T Feld<T>(object pObjekt, string pName) => (T)pObjekt.GetType().GetField(pName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pObjekt);

    /// <summary>Changes the terminal's settings file (the one MonoDatenbank wrote, which the main window reads).</summary>
    private static void SpeichereEinstellungen(Action<ApplikationsEinstellungen> pÄnderung)
    {
      // Reads the file from the program folder, which MonoDatenbank wrote, applies the change and
      // writes it back.
      var e = ApplikationsEinstellungen.Lesen(AssemblyInfo.AnwendungsVerzeichnis);
      pÄnderung(e);
      e.Speichern();
    }

    [Fact]
    public void Einstellungen_speichern_Terminalname_und_Leser_und_der_Dialog_schliesst()
    {
      // a Windows account without Run and Shell entries (Mono's registry under the home folder)
      Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows NT\CurrentVersion\Winlogon", false);
      // With false as the second argument, DeleteSubKeyTree does not throw when the key is absent,
      // so the test runs the same whether or not a key was left by an earlier run.
      Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Windows\CurrentVersion\Run", false);
      Exception lFehler = null;
      System.Threading.ThreadExceptionEventHandler lFänger = (s, e) => lFehler = e.Exception;
      Application.ThreadException += lFänger;
      using (var f = new Hauptfenster())
      {
        f.Show();
        Application.DoEvents();
        // The window built here goes into the static Programm.Hauptfenster property of the
        // terminal assembly, set through reflection with a null target because the property is
        // static.
        typeof(Hauptfenster).Assembly.GetType("Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Programm").GetProperty("Hauptfenster").SetValue(null, f);
        bool lGeklickt = false;
        DialogResult lErgebnis;
        // Runs on every tick. The first tick that finds the dialog fills in the name and the
        // reader and clicks Schliessen. If the dialog is still open on a later tick, it is
        // cancelled so the test cannot hang, and the result is then not OK.
        using (Schritte(() =>
        {
          var lDialog = Application.OpenForms.OfType<DialogEinstellungen>().FirstOrDefault();
          if (lDialog == null) return;
          if (lGeklickt) { lDialog.DialogResult = DialogResult.Cancel; return; }   // still open: closed without saving
          lGeklickt = true;
          Finde<Control>(lDialog, "mTextTerminalName").Text = "MonoKasse";
          // The reader drop-down is reached through its private field rather than by control name.
          Feld<Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown>(lDialog, "mDropDownFingerprintLeser").Value = Konstanten.LeserTyp.UBIO;
          Finde<Button>(lDialog, "mButtonSchliessen").PerformClick();
        }))
          lErgebnis = DialogEinstellungen._Zeige(f);
        // Removed before anything else runs, so later tests do not report into this closure.
        Application.ThreadException -= lFänger;
        // Read back from disk before the restore below, so the assertions check what the dialog
        // really saved.
        var lGespeichert = ApplikationsEinstellungen.Lesen(AssemblyInfo.AnwendungsVerzeichnis);
        // The name and reader are restored before the assertions, so a failing assertion still
        // leaves the file as the other tests expect.
        SpeichereEinstellungen(e => { e.PCTerminalName = "MonoTest"; e.PCLeserTyp = 0; });
        // Restarts the identification server with the restored settings.
        f.StarteIdentifikationsserverNeu();
        Assert.Null(lFehler);
        Assert.Equal(DialogResult.OK, lErgebnis);
        Assert.Equal("MonoKasse", lGespeichert.PCTerminalName);
        Assert.Equal((int)Konstanten.LeserTyp.UBIO, lGespeichert.PCLeserTyp);
        f.Close();
      }
    }

    [Fact]
    public void Stempeln_bestaetigt_Funktion_und_Zeit_und_zeigt_seit_wann_anwesend()
    {
      using (var f = new Hauptfenster())
      {
        f.Show();
        Application.DoEvents();
        Anmelden(f, "ben", "geheim");
        f.Controls.Find("mButton", true).OfType<Button>().Single(b => b.Text == "Kommen").PerformClick();
        Application.DoEvents();
        Assert.Matches(@"^Stempelfunktion 'Kommen' um \d\d:\d\d erfasst - Danke$", Finde<Control>(f, "mLabelStempelfunktionErfasst").Text);
        // The whole label must be some text, then " seit ", then a time with seconds.
        Assert.Matches(@"^.+ seit \d\d:\d\d:\d\d$", Finde<Control>(f, "mLabelAnwesendSeit").Text);
        f.Close();
      }
    }

    [Fact]
    public void Kopf_zeigt_das_ganze_Passfoto_des_Angemeldeten()
    {
      // Ben with a stored 300×400 photo: after his login the header's 54×54 photo slot shows it whole (its black foot) on white
      Action<System.Drawing.Image> lSpeichere = b => { using (var db = D.G.NeueTSZDBZumÄndern) { db.tBenutzer.Find(D.Ben).Passbild = b; BcTSZDB.Speichere(db, D.G); } };
      // lSpeichere opens its own context that may change data, sets Ben's photo and saves. The
      // bitmap is disposed after saving, and the finally block stores null so later logins show no
      // photo.
      using (var b = MonoDatenbank.Passfoto()) lSpeichere(b);
      try
      {
        using (var f = new Hauptfenster())
        {
          f.Show();
          Application.DoEvents();
          Anmelden(f, "ben", "geheim");
          var lFoto = Finde<Control>(f, "mPictureboxFoto");
          // DunklePunkte copies the control from the screen, so the window must really be shown on
          // the display. A dark pixel means the black bar at the photo's foot is visible. For
          // example, scaled to the slot's height of 54, the 300×400 photo would be 40.5 wide, with
          // its 20-row bar about 2.7 rows high.
          Assert.True(MonoDatenbank.DunklePunkte(lFoto) > 0);
          // beside the photo (narrower than the slot) the slot shows its appearance's white, as the header's name does
          using (var b = new System.Drawing.Bitmap(1, 1))
          {
            // One pixel, two from the right edge at mid-height, lies beside the photo when the
            // photo is narrower than the slot.
            using (var g = System.Drawing.Graphics.FromImage(b)) g.CopyFromScreen(lFoto.PointToScreen(new System.Drawing.Point(lFoto.Width - 2, lFoto.Height / 2)), System.Drawing.Point.Empty, b.Size);
            Assert.Equal(System.Drawing.Color.White.ToArgb(), b.GetPixel(0, 0).ToArgb());
          }
          f.Close();
        }
      }
      finally { lSpeichere(null); }
    }

    [Fact]
    public void Zeitablauf_meldet_die_Abmeldung_auf_dem_Startpanel()
    {
      using (var f = new Hauptfenster())
      {
        f.Show();
        Application.DoEvents();
        Anmelden(f, "ben", "geheim");
        // Shortened after the login so the timeout fires well inside the 10-second wait.
        Feld<Timer>(f, "mTimeoutTimer").Interval = 300;   // instead of the setting's 30 s
        // The login button comes back once the timer's Tick, run by WarteAuf's DoEvents on this
        // thread, has logged Ben off.
        Assert.True(WarteAuf(() => f.Controls.Find("mButtonAnmelden", true).Any(), 10));
        Assert.Equal("'Ben' wurde automatisch abgemeldet", Finde<Control>(f, "mLabelStatus").Text);
        f.Close();
      }
    }

    [Fact]
    public void Strichcodes_fuellen_und_buchen_Auftrag_Arbeitsschritt_und_Kostenstelle()
    {
      // Creates an order, a work step and a cost centre whose numbers the scanned codes name, and
      // saves them before the window loads its lists.
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        BcAuftrag.ErzeugeNeuenAuftrag(db).Auftragsnummer = "A-77";
        BcArbeitsschritt.ErzeugeNeuenArbeitsschritt(db).Nummer = "S-77";
        BcKostenstelle.ErzeugeNeueKostenstelle(db).Nummer = "K-77";
        BcTSZDB.Speichere(db, D.G);
      }
      using (var f = new Hauptfenster())
      {
        f.Show();
        Application.DoEvents();
        Anmelden(f, "ben", "geheim");
        // a scanner types each code into the focused field (order, then work step, then cost centre), ended by Return
        Scanne(Finde<Control>(f, "mComboAufträge"), "00#A-77");
        Scanne(Finde<Control>(f, "mComboArbeitsschritte"), "20#S-77");
        Scanne(Finde<Control>(f, "mComboKostenstellen"), "40#K-77");
        // After each scan, the combo's text shows the number that was read.
        Assert.Equal(new[] { "<Neu> (A-77)", "<Neu> (S-77)", "<Neu> (K-77)" },
          new[] { "mComboAufträge", "mComboArbeitsschritte", "mComboKostenstellen" }.Select(n => Finde<Control>(f, n).Text));
        // each combo ends left of its "Löschen" button, which lies inside its row
        var lLöschen = Finde<Control>(f, "mButtonLöschen");
        // If the assertion fails, the message shows the button's bounds and its parent's client
        // size.
        Assert.True(Finde<Control>(f, "mComboAufträge").Right <= lLöschen.Left && lLöschen.Right <= lLöschen.Parent.ClientSize.Width, lLöschen.Bounds + " in " + lLöschen.Parent.ClientSize);
        f.Controls.Find("mButton", true).OfType<Button>().Single(b => b.Text == "Kommen").PerformClick();
        using (var db = D.G.NeueTSZDB)
        {
          // The null-conditional operators give null for a missing link, so a failed comparison
          // shows which of the three was not booked.
          var z = db.SucheZeiteinträge(pMitarbeiterID: D.Ben).OrderBy(e => e.Zeitpunkt).Last();
          Assert.Equal(new[] { "A-77", "S-77", "K-77" }, new[] { z.TAuftrag?.Auftragsnummer, z.TArbeitsschritt?.Nummer, z.TKostenstelle?.Nummer });
        }
        f.Close();
      }
    }

    /// <summary>The keyboard messages of a scan, as Mono's ComboBox inside the editor receives them: characters, then Return.</summary>
    private static void Scanne(Control pEditor, string pCode)
    {
      // Each editor wraps exactly one ComboBox, which receives the messages.
      var lCombo = pEditor.Controls.OfType<ComboBox>().Single();
      var lWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
      // Sends one message straight to the ComboBox's WndProc, with the character or key code in
      // wParam and zero in lParam.
      Action<int, int> lSende = (pNachricht, pTaste) => lWndProc.Invoke(lCombo, new object[] { Message.Create(lCombo.Handle, pNachricht, (IntPtr)pTaste, IntPtr.Zero) });
      foreach (var c in pCode)
        lSende(0x0102, c);                  // WM_CHAR
      lSende(0x0100, (int)Keys.Return);     // WM_KEYDOWN
      lSende(0x0102, '\r');                 // WM_CHAR
      lSende(0x0101, (int)Keys.Return);     // WM_KEYUP
      Application.DoEvents();
    }

    [Fact]
    public void Neuer_Terminalname_ergibt_eine_Geraetezeile()
    {
      // Eight random hex digits make a name that no device row has yet, so Assert.Single counts
      // only the row made by this run.
      var lName = "MonoNeu-" + Guid.NewGuid().ToString("N").Substring(0, 8);
      SpeichereEinstellungen(e => e.PCTerminalName = lName);
      try
      {
        using (var f = new Hauptfenster())
        {
          f.Show();
          Application.DoEvents();
          Anmelden(f, "ben", "geheim");
          f.Close();
        }
      }
      finally { SpeichereEinstellungen(e => e.PCTerminalName = "MonoTest"); }
      using (var db = D.G.NeueTSZDB)
        Assert.Single(db.SucheGeräte(null, null, "Windows-Terminal", lName));
    }

    [Fact]
    public void Im_Admin_eingelesener_Fingerabdruck_meldet_am_Terminal_an_ein_anderer_nicht()
    {
      // the reader stand-in (stubs/AvzScanner) takes the image named in its sensor file
      var lSensor = Path.Combine(Path.GetTempPath(), "tsz-monotest-sensor");
      Environment.SetEnvironmentVariable("FINGERABDRUCK_SENSOR", lSensor);
      string lBild1 = Path.Combine(Path.GetTempPath(), "tsz-monotest-finger1.pgm"), lBild2 = Path.Combine(Path.GetTempPath(), "tsz-monotest-finger2.pgm");
      // Two ring images with different centres and ring spacing, so the second one should not
      // match the enrolled first one.
      SchreibeRinge(lBild1, 150, 180, 9);
      SchreibeRinge(lBild2, 190, 230, 11);

      // the admin: employee dialog, tab Identifikation, reader UBIO, "FP 1 einlesen", finger laid on, OK, OK
      var lAdmin = typeof(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.HauptFenster).Assembly;
      // The admin assembly's static GlobaleDaten is set to the fixture's data, so the admin
      // dialogs work on the test database.
      lAdmin.GetType("Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Programm").GetProperty("GlobaleDaten", BindingFlags.Static | BindingFlags.Public).SetValue(null, D.G);
      // Walks the dialog sequence: 0 until the detail dialog is open, 1 until the reading dialog
      // is open, 2 until a best print is read, 3 until the reading dialog has closed, 4 done. Each
      // tick does at most one step, and only once the window it needs exists.
      int lSchritt = 0;
      DialogResult lErgebnis;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lBen = db.tBenutzer.Find(D.Ben);
        using (Schritte(() =>
        {
          var lDetail = Application.OpenForms.OfType<MitarbeiterDetail>().FirstOrDefault();
          var lEinlesen = Application.OpenForms.OfType<FingerabdruckEinlesen>().FirstOrDefault();
          if (lDetail == null) return;
          if (lSchritt == 0)
          {
            lSchritt = 1;
            var lTabs = Feld<Infragistics.Win.UltraWinTabControl.UltraTabControl>(lDetail, "mTabControl");
            lTabs.SelectedTab = lTabs.Tabs[2];
            Feld<Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown>(lDetail, "mDropDownFingerprintLeser").Value = Konstanten.LeserTyp.UBIO;
            // BeginInvoke queues the click, so this tick returns before the button opens its modal
            // reading dialog; a direct call would block inside the tick and stop further steps.
            lDetail.BeginInvoke((MethodInvoker)Feld<Button>(lDetail, "ButtonFP1").PerformClick);
          }
          else if (lSchritt == 1 && lEinlesen != null)
          {
            lSchritt = 2;
            // The image path is written into the sensor file only once the reading dialog is open
            // to receive it.
            File.WriteAllText(lSensor, lBild1);
          }
          else if (lSchritt == 2 && lEinlesen != null && Feld<Fingerabdruck>(lEinlesen, "mBesterFingerabdruck") != null)
          {
            lSchritt = 3;
            Feld<Button>(lEinlesen, "mButtonOK").PerformClick();
          }
          else if (lSchritt == 3 && lEinlesen == null)
          {
            lSchritt = 4;
            Feld<Button>(lDetail, "mButtonOK").PerformClick();
          }
        }))
          lErgebnis = (DialogResult)typeof(MitarbeiterDetail).GetMethod("ZeigeMitarbeiter", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, lBen });
        // ZeigeMitarbeiter only changes the context it was given; the data reaches the database
        // only through the save below.
        Assert.Equal(DialogResult.OK, lErgebnis);
        BcTSZDB.Speichere(db, D.G);
      }

      // the terminal with that reader type: the enrolled finger logs Ben in, another image is refused. The
      // identification server reads the settings from the program folder (under the test runner: the common data folder).
      var lServerEinstellungen = ApplikationsEinstellungen.Lesen();
      // Keeps the exact bytes, or null when there was no file, so the finally block can restore
      // the previous state.
      var lVorher = File.Exists(lServerEinstellungen.KonfigurationsDatei) ? File.ReadAllBytes(lServerEinstellungen.KonfigurationsDatei) : null;
      lServerEinstellungen.PCLeserTyp = (int)Konstanten.LeserTyp.UBIO;
      lServerEinstellungen.Speichern();
      try
      {
        // handlers of the terminal windows of earlier tests are dropped from the one identification server
        var lServer = BcIdentifikationsserver.Server(null);
        // Setting the private event fields to null removes every handler attached by earlier
        // windows.
        foreach (var lEreignis in new[] { "IdentifikationGelesen", "FehlerAufgetreten" })
          typeof(BcIdentifikationsserver).GetField(lEreignis, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lServer, null);
        using (var f = new Hauptfenster())
        {
          f.Show();
          Application.DoEvents();
          // Restarts the server so it picks up the reader type just saved.
          f.StarteIdentifikationsserverNeu();
          // the finger is laid on again until the reader has taken it (a read while the reader opens is dropped)
          Func<string, Func<bool>, bool> lLegeAuf = (pBild, pBis) => WarteAuf(() => { if (!File.Exists(lSensor)) File.WriteAllText(lSensor, pBild); return pBis(); }, 15);
          // lLegeAuf writes the image path again each time the sensor file is missing, for up to
          // 15 seconds, until the condition holds.
          Assert.True(lLegeAuf(lBild1, () => f.Controls.Find("mButtonAbmelden", true).Any()), "not logged in");
          Assert.Equal("Ben", Finde<Control>(f, "mLabelBereich").Text);
          // The second image must bring back the login panel with the failure status.
          Assert.True(lLegeAuf(lBild2, () => f.Controls.Find("mButtonAnmelden", true).Any()), "not refused");
          Assert.Equal("Identifikation fehlgeschlagen", Finde<Control>(f, "mLabelStatus").Text);
          f.Close();
        }
      }
      finally
      {
        // Deletes the settings file if there was none before; otherwise writes back the saved
        // bytes.
        if (lVorher == null) File.Delete(lServerEinstellungen.KonfigurationsDatei);
        else File.WriteAllBytes(lServerEinstellungen.KonfigurationsDatei, lVorher);
        File.Delete(lSensor);
      }
    }

    /// <summary>A greyscale image of rings (binary PGM) around a centre, for the reader stand-in.</summary>
    private static void SchreibeRinge(string pDatei, int pX, int pY, double pAbstand)
    {
      const int b = 320, h = 400;
      var lDaten = new byte[b * h];
      // The value is 127.5 + 127.5·sin(2π·r/pAbstand), where r is the distance to the centre. For
      // example, with pAbstand 9: r=0 gives 127 (the cast truncates), r=2.25 gives 255 and r=6.75
      // gives 0, so a dark ring repeats every 9 pixels.
      for (int y = 0; y < h; y++)
        for (int x = 0; x < b; x++)
          lDaten[y * b + x] = (byte)(127.5 + 127.5 * Math.Sin(2 * Math.PI * Math.Sqrt((x - pX) * (x - pX) + (y - pY) * (y - pY)) / pAbstand));
      using (var s = File.Create(pDatei))
      {
        // The binary PGM header gives the width, the height and a maximum value of 255; one byte
        // per pixel follows, row by row.
        var lKopf = System.Text.Encoding.ASCII.GetBytes("P5\n" + b + " " + h + "\n255\n");
        s.Write(lKopf, 0, lKopf.Length);
        s.Write(lDaten, 0, lDaten.Length);
      }
    }
  }
}
