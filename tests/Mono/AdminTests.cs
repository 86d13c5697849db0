using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace TSZ.Tests.Mono
{
  /// <summary>The admin's login dialog (008 AnmeldeDialog.Anzeigen), filled and clicked as a user does (under Xvfb).</summary>
  [Collection("Mono")]
  public class AdminTests
  {
    private readonly MonoDatenbank D;
    public AdminTests(MonoDatenbank pDB) => D = pDB;

    [Fact]
    public void Anmeldedialog_nimmt_das_richtige_Passwort_an()
    {
      // while the modal dialog is open: login and password entered, OK clicked
      TBenutzer lMitarbeiter;
      using (BeiDialog<AnmeldeDialog>(lDialog =>
      {
        var lTexte = lDialog.Controls.OfType<TextBox>().ToList();
        lTexte[0].Text = "ben";
        lTexte[1].Text = "geheim";
        lDialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
      }))
      using (var db = D.G.NeueTSZDB)
        Assert.Equal(DialogResult.OK, AnmeldeDialog.Anzeigen(null, db, out lMitarbeiter));
      Assert.Equal(D.Ben, lMitarbeiter.Id);
    }

    [Fact]
    public void Anmeldedialog_Klick_ins_Passwort_nach_einem_Klick_ins_Login_setzt_den_Fokus_dorthin()
    {
      // the login focused, the password clicked at the spot of that click: Mono's X11 driver reports it as a double click
      var lImPasswort = false;
      using (BeiDialog<AnmeldeDialog>(lDialog =>
      {
        var lTexte = lDialog.Controls.OfType<TextBox>().ToList();
        lTexte[0].Focus();
        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lTexte[1], new object[] { Message.Create(lTexte[1].Handle, 0x0203, (IntPtr)1, (IntPtr)0xA000A) });   // WM_LBUTTONDBLCLK
        lImPasswort = lTexte[1].Focused;
        lDialog.Close();
      }))
      using (var db = D.G.NeueTSZDB)
        AnmeldeDialog.Anzeigen(null, db, out TBenutzer lMitarbeiter);
      Assert.True(lImPasswort);
    }

    [Fact]
    public void Anmeldedialog_weist_ein_falsches_Passwort_ab()
    {
      // OK is clicked after the tick (Mono ticks no timer while its handler runs; so it goes on ticking in the
      // message's modal loop): the timer closes the refusal message owned by the dialog, then cancels the dialog
      Form lMeldung = null;
      bool lGeklickt = false;
      var lTimer = new Timer { Interval = 300 };
      lTimer.Tick += (s, e) =>
      {
        var lFormen = Application.OpenForms.OfType<Form>().ToList();
        var lDialog = lFormen.OfType<AnmeldeDialog>().FirstOrDefault();
        if (lDialog == null) return;
        var lOffen = lFormen.FirstOrDefault(f => f.Owner == lDialog);
        if (lOffen != null)
          (lMeldung = lOffen).Close();
        else if (lMeldung != null)
        {
          lTimer.Stop();
          lDialog.Controls.OfType<Button>().Single(b => b.Text == "Abbrechen").PerformClick();
        }
        else if (!lGeklickt)
        {
          lGeklickt = true;
          var lTexte = lDialog.Controls.OfType<TextBox>().ToList();
          lTexte[0].Text = "ben";
          lTexte[1].Text = "falsch";
          lDialog.BeginInvoke((MethodInvoker)lDialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick);
        }
      };
      lTimer.Start();
      TBenutzer lMitarbeiter;
      using (lTimer)
      using (var db = D.G.NeueTSZDB)
        Assert.Equal(DialogResult.Cancel, AnmeldeDialog.Anzeigen(null, db, out lMitarbeiter));
      Assert.NotNull(lMeldung);
      Assert.Null(lMitarbeiter);
    }

    [Fact]
    public void Hauptfenster_endet_wenn_die_Anmeldung_abgebrochen_wird()
    {
      // started as ProgrammStart does; the licence messages are closed, the login is cancelled, so FMain_Load
      // calls Application.Exit
      var lTimer = new Timer { Interval = 300 };
      lTimer.Tick += (s, e) =>
      {
        foreach (var f in Application.OpenForms.OfType<Form>().ToList())
          if (f is AnmeldeDialog)
            f.Controls.OfType<Button>().Single(b => b.Text == "Abbrechen").PerformClick();
          else if (f.Modal)
            f.Close();
      };
      var lFenster = new HauptFenster();
      lTimer.Start();
      using (lTimer)
        Application.Run(lFenster);
      Assert.True(lFenster.IsDisposed);
    }

    [Fact]
    public void Mitarbeiterpanel_zeigt_die_Mitarbeiter_im_Grid()
    {
      // as HauptFenster: global data with a super user, panel docked into the form, then Aktivieren
      var lProgramm = typeof(HauptFenster).Assembly.GetType("Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Programm");
      lProgramm.GetProperty("GlobaleDaten", BindingFlags.Static | BindingFlags.Public).SetValue(null, D.G);
      D.G.AngemeldeterMitarbeiter = BcMitarbeiter.ErzeugeSuperUser("test");
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelMitarbeiter());
        var lGrid = (UltraGrid)typeof(PanelMitarbeiter).GetField("mGridMitarbeiter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lPanel);
        Assert.Equal(new[] { D.Anna, D.Ben }, lGrid.Rows.Select(r => ((TBenutzer)r.ListObject).Id).OrderBy(n => n == D.Ben));
        var lSpalte = lGrid.DisplayLayout.Bands[0].Columns["Nachname"];
        Assert.False(lSpalte.Hidden);
        Assert.Equal("Nachname", lSpalte.Header.Caption);
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Mitarbeiterpanel_zeigt_jedes_Werkzeug_mit_seinem_Text()
    {
      // the panel's toolbar (its images are blank placeholders) in a window narrower than the toolbar
      var lProgramm = typeof(HauptFenster).Assembly.GetType("Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Programm");
      lProgramm.GetProperty("GlobaleDaten", BindingFlags.Static | BindingFlags.Public).SetValue(null, D.G);
      D.G.AngemeldeterMitarbeiter = BcMitarbeiter.ErzeugeSuperUser("test");
      using (var lForm = new Form { Width = 600 })
      {
        var lPanel = ZeigePanel(lForm, new PanelMitarbeiter());
        var lManager = (Infragistics.Win.UltraWinToolbars.UltraToolbarsManager)typeof(PanelMitarbeiter).GetField("mToolbarManagerMitarbeiter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lPanel);
        var lWerkzeuge = lManager.DockWithinContainer.Controls.OfType<Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea>().SelectMany(a => a.Controls.OfType<ToolStrip>())
          .SelectMany(l => l.Items.OfType<ToolStripButton>()).Where(w => w.Visible).ToList();
        Assert.Contains(lWerkzeuge, w => w.Text == "Excel Export");
        Assert.All(lWerkzeuge, w => Assert.Equal(ToolStripItemDisplayStyle.Text, w.DisplayStyle));
        Assert.All(lWerkzeuge, w => Assert.Equal(ToolStripItemPlacement.Main, w.Placement));
        Assert.Equal(lWerkzeuge.Count, lWerkzeuge.Select(w => w.Text).Distinct().Count());
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Kostenstellenpanel_fuegt_eine_neue_Kostenstelle_zu_den_geladenen()
    {
      // a stored cost centre is loaded (as the context's proxy type); "Neu" adds the new one to the same bound list
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        BcKostenstelle.ErzeugeNeueKostenstelle(db).Nummer = "K1";
        BcTSZDB.Speichere(db, D.G);
      }
      var lProgramm = typeof(HauptFenster).Assembly.GetType("Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Programm");
      lProgramm.GetProperty("GlobaleDaten", BindingFlags.Static | BindingFlags.Public).SetValue(null, D.G);
      D.G.AngemeldeterMitarbeiter = BcMitarbeiter.ErzeugeSuperUser("test");
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelKostenstellen());
        typeof(PanelKostenstellen).GetMethod("KostenstelleHinzufügen", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, null);
        var lGrid = (UltraGrid)typeof(PanelKostenstellen).GetField("mGridKostenstellen", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lPanel);
        Assert.Equal(new[] { "<Neu>", "K1" }, lGrid.Rows.Select(r => ((TKostenstelle)r.ListObject).Nummer).OrderBy(n => n));
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Arbeitsschrittpanel_Neu_öffnet_die_Nummer_zum_Bearbeiten()
    {
      // "Neu" on the work steps panel: the new step's number cell is in edit mode
      MeldeSuperUserAn();
      bool lBearbeitet;
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelArbeitsschritte());
        typeof(PanelArbeitsschritte).GetMethod("ArbeitsschrittHinzufügen", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, null);
        lBearbeitet = Feld<UltraGrid>(lPanel, "mGridArbeitsschritte").Controls.OfType<DataGridView>().Single().IsCurrentCellInEditMode;
        lPanel.DeAktivieren();
      }
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        db.tArbeitsschritt.RemoveRange(db.tArbeitsschritt.Where(a => a.Nummer == "<Neu>"));
        BcTSZDB.Speichere(db, D.G);
      }
      Assert.True(lBearbeitet);
    }

    [Fact]
    public void Antragsdialog_bietet_die_Antragsarten_an()
    {
      // a request type as PanelAntragsarten creates one; the dialog opened for the signed-in employee as PanelAnträge does
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lArt = BcAntrag.NeueAntragsArt(db);
        lArt.Name = "Ferien";
        lArt.Buchungsart = db.tBuchungsArt.First();
        lArt.GanzerTagErlaubt = true;
        BcTSZDB.Speichere(db, D.G);
      }
      var lProgramm = typeof(HauptFenster).Assembly.GetType("Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Programm");
      lProgramm.GetProperty("GlobaleDaten", BindingFlags.Static | BindingFlags.Public).SetValue(null, D.G);
      object lArten = null;
      using (BeiDialog<Antrag>(lDialog =>
      {
        lArten = ((BindingSource)typeof(Antrag).GetField("mBindungAntragsarten", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lDialog)).List;
        lDialog.Close();
      }))
        ZeigeAntragAlsBen();
      Assert.Equal(new[] { "Ferien" }, ((System.Collections.IList)lArten).Cast<TAntragsArt>().Select(a => a.Name));
    }

    [Fact]
    public void Antragsdialog_schliesst_mit_Abbrechen_ohne_Antragsart()
    {
      // the request type left empty (it keeps the focus: it may not stay empty), "Abbrechen" clicked with the mouse; before that,
      // Escape with the request type's list open closes the list only
      MeldeSuperUserAn();
      object lAntwort;
      var lNachEscape = DialogResult.Abort;
      using (BeiDialog<Antrag>(lDialog =>
      {
        var lArt = Feld<Control>(lDialog, "mDropDownAntragsart").Controls.OfType<ComboBox>().Single();
        lArt.Focus();
        lArt.DroppedDown = true;
        DrückeTaste(lArt, Keys.Escape);
        if (!lArt.DroppedDown) lNachEscape = lDialog.DialogResult;
        Klicke(Feld<Control>(lDialog, "mButtonAbbrechen"), 10, 10);
        if (lDialog.DialogResult == DialogResult.None) lDialog.DialogResult = DialogResult.Abort;
      }))
        lAntwort = ZeigeAntragAlsBen();
      Assert.Equal(DialogResult.None, lNachEscape);
      Assert.Equal(DialogResult.Cancel, lAntwort);
    }

    [Fact]
    public void Antragsdialog_hat_nach_der_Meldung_den_Fokus_wieder()
    {
      // OK without a request type: once its message is answered, the dialog has the keyboard again (Mono's box left it to no window)
      MeldeSuperUserAn();
      Form lMeldung = null;
      bool lGeklickt = false, lFokus = false;
      var lTimer = new Timer { Interval = 300 };
      lTimer.Tick += (s, e) =>
      {
        var lDialog = Application.OpenForms.OfType<Antrag>().FirstOrDefault();
        var lOffen = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Modal && f != lDialog);
        if (lDialog == null) return;
        if (lOffen != null) (lMeldung = lOffen).Close();
        else if (lMeldung != null) { lTimer.Stop(); lFokus = lDialog.ContainsFocus; lDialog.Close(); }
        else if (!lGeklickt && (lGeklickt = true)) lDialog.BeginInvoke((MethodInvoker)Feld<Button>(lDialog, "mButtonOK").PerformClick);
      };
      lTimer.Start();
      using (lTimer)
        ZeigeAntragAlsBen();
      Assert.NotNull(lMeldung);
      Assert.True(lFokus);
    }

    [Fact]
    public void Antragsdialog_zeigt_die_Zeitfelder_nach_Return_in_der_Dauerliste()
    {
      // "Zeit von - bis" chosen with the keyboard in the opened duration list (an arrow key, then Return): its time fields appear
      MeldeSuperUserAn();
      Guid lArtID;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var a = BcAntrag.NeueAntragsArt(db);
        a.Name = "Kurs";
        a.Buchungsart = db.tBuchungsArt.First();
        a.GanzerTagErlaubt = a.VonBisDauerErlaubt = true;
        BcTSZDB.Speichere(db, D.G);
        lArtID = a.ID;
      }
      var lZeiten = false;
      using (BeiDialog<Antrag>(lDialog =>
      {
        var lArt = Feld<Control>(lDialog, "mDropDownAntragsart").Controls.OfType<ComboBox>().Single();
        lArt.SelectedIndex = lArt.Items.Cast<Infragistics.Win.ValueListItem>().ToList().FindIndex(i => i.DisplayText == "Kurs");
        var lDauer = Feld<Control>(lDialog, "mDropDownDauer").Controls.OfType<ComboBox>().Single();
        lDauer.Focus();
        lDauer.DroppedDown = true;
        lDauer.SelectedIndex = lDauer.Items.Count - 1;
        DrückeTaste(lDauer, Keys.Return);
        lZeiten = Feld<Control>(lDialog, "mPanelZeiten").Visible;
        lDialog.Close();
      }))
        ZeigeAntragAlsBen();
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        db.tAntragsArt.Remove(db.tAntragsArt.Find(lArtID));
        BcTSZDB.Speichere(db, D.G);
      }
      Assert.True(lZeiten);
    }

    [Fact]
    public void Antragsdialog_Tab_vom_Datum_von_geht_zum_Datum_bis()
    {
      // the dates stand on one row, "von" left of "bis und mit": Tab from the first goes on to the second, from there to the deputy
      // below (not back up to the employee); "22" typed into the first after a click on its weekday's name (Mono selects that part)
      // gives the 22nd
      MeldeSuperUserAn();
      var lInBis = false;
      object lVonWert = null;
      Control lNachBis = null;
      using (BeiDialog<Antrag>(lDialog =>
      {
        var lVon = Feld<Control>(lDialog, "mComboDatumVom").Controls.OfType<DateTimePicker>().Single();
        lVon.Focus();
        typeof(DateTimePicker).GetMethod("SelectPart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lVon, new object[] { 0 });
        foreach (var c in "22")
          typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lVon, new object[] { Message.Create(lVon.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });   // WM_CHAR
        lDialog.SelectNextControl(lVon, true, true, true, true);
        lInBis = Feld<Control>(lDialog, "mComboDatumBisUndMit").ContainsFocus;
        lNachBis = Feld<Control>(lDialog, "mComboDatumBisUndMit").Controls.OfType<DateTimePicker>().Single();
        do lNachBis = lDialog.GetNextControl(lNachBis, true); while (!lNachBis.CanSelect || !lNachBis.TabStop);
        lNachBis = Feld<Control>(lDialog, "ultraGroupBox3").Contains(lNachBis) ? null : lNachBis;
        lVonWert = Feld<Infragistics.Win.UltraWinEditors.UltraDateTimeEditor>(lDialog, "mComboDatumVom").Value;
        lDialog.Close();
      }))
        ZeigeAntragAlsBen();
      Assert.True(lInBis);
      Assert.Null(lNachBis);
      Assert.Equal(22, ((DateTime)lVonWert).Day);
    }

    [Fact]
    public void Tab_geht_in_Mehrfachbuchung_und_Dienstplan_die_Zeilen_hinunter()
    {
      // Tab from "Datum vom" goes on to "Bis und mit" beside it (not to the comment), from Bezeichnung to Kürzel below it
      Assert.Equal("mComboDatumBisUndMit", NächstesFeld(typeof(MehrfachBuchung), "mComboDatumVom"));
      Assert.Equal("mTextKürzel", NächstesFeld(typeof(DienstplanDetail), "mTextName"));
    }

    private static string NächstesFeld(Type pDialog, string pFeld)
    {
      using (var lDialog = (Form)Activator.CreateInstance(pDialog, true))
      {
        Control lFeld = Feld<Control>(lDialog, pFeld), c = lFeld;
        do c = lDialog.GetNextControl(c, true); while (lFeld.Contains(c) || !c.TabStop || c.Name == "");
        return c.Name;
      }
    }

    [Fact]
    public void Verbindungsdialog_listet_jede_Verschlüsselung_einmal()
    {
      // the connection dialog as the admin opens it; its encryption drop-down offers each value once
      string[] lTexte = null;
      var lVerbindung = new Cytanex.TimeSafeZeiterfassung.Common.SQLServerConnString("Data Source=127.0.0.1;Initial Catalog=TSZ;User ID=tsz;Password=tsz");
      using (BeiDialog<DBVerbindung>(lDialog =>
      {
        var lListe = (Infragistics.Win.UltraWinEditors.UltraComboEditor)typeof(DBVerbindung).GetField("mDropDownVerschlüsselung", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lDialog);
        lTexte = lListe.ValueList.ValueListItems.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray();
        lDialog.Close();
      }))
        DBVerbindung._Anzeigen(null, ref lVerbindung, "", "");
      Assert.Equal(3, lTexte.Length);
    }

    [Fact]
    public void Berechtigungsdialog_listet_jedes_Recht_einmal_und_nimmt_die_angekreuzte_Orgeinheit()
    {
      // the full-access set opened as PanelBerechtigungen does; its system drop-down offers each right once, by its text;
      // a time-control right limited to org units, once chosen, opens the units' grid, and a unit ticked there is kept
      var lProgramm = typeof(HauptFenster).Assembly.GetType("Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Programm");
      lProgramm.GetProperty("GlobaleDaten", BindingFlags.Static | BindingFlags.Public).SetValue(null, D.G);
      string[] lTexte = null;
      bool lGridOffen = false;
      TBerechtigung lSatz;
      using (BeiDialog<BerechtigungDetail>(lDialog =>
      {
        var lSystem = Feld<Infragistics.Win.UltraWinEditors.UltraComboEditor>(lDialog, "mDropDownSystem");
        lTexte = lSystem.ValueList.ValueListItems.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray();
        var lZeitkontrolle = Feld<Infragistics.Win.UltraWinEditors.UltraComboEditor>(lDialog, "mDropDownZeitkontrolle");
        lZeitkontrolle.SelectedItem = lZeitkontrolle.ValueList.ValueListItems.Cast<Infragistics.Win.ValueListItem>()
          .Single(i => Equals(i.DataValue, Cytanex.TimeSafeZeiterfassung.Common.Berechtigung.RechtZeitkontrolle.AdminToolRapport_Gesamtverzeichnis_allerPersonenDerOE));
        var lOrgeinheiten = Feld<GridZugriffAufOrganisationsheiten>(lDialog, "mGridOrgeinheitenAdminTool");
        lGridOffen = lOrgeinheiten.Enabled;
        var lTabelle = Feld<UltraGrid>(lOrgeinheiten, "mGridOrganisationseinheiten").Controls.OfType<DataGridView>().Single();
        lTabelle.CurrentCell = lTabelle["ColSelektiert", 0];
        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lTabelle, new object[] { new DataGridViewCellEventArgs(lTabelle.CurrentCell.ColumnIndex, 0) });
        lDialog.Close();
      }))
      using (var db = D.G.NeueTSZDBZumÄndern)
        typeof(BerechtigungDetail).GetMethod("_Anzeigen", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, lSatz = db.tBerechtigung.Single(b => b.Name == "Vollzugriff") });
      Assert.Equal(new[] { "Kein Zugriff", "Vollzugriff" }, lTexte);
      Assert.True(lGridOffen);
      Assert.Single(lSatz._Berechtigung.VollzugriffOrgeinheiten);
    }

    [Fact]
    public void Neue_Einträge_nimmt_die_gebundene_Liste_der_geladenen_an()
    {
      // as the panels' "Neu" adds them: to a binding source over the loaded entries (the context's proxy type)
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        void Neu<T>(IEnumerable<T> pGeladen, Func<T> pErzeuge) => new BindingSource { DataSource = pGeladen.ToList() }.Add(pErzeuge());
        Neu(db.tTagesprogramm, () => BcTagesprogramme.NeuesTagesprogramm(db));
        Neu(db.tWochenprogramm, () => BcWochenprogramme.NeuesWochenprogramm(db));
        Neu(db.tAZRegelMonat, () => BcAZRegelnMonat.ErzeugeNeueAZRegelMonat(db));
        Neu(db.tBuchungsArt, () => BcBuchungsarten.NeueBuchungsArt(db));
        Neu(db.tBerechtigung, () => BcBerechtigungen.NeueBerechtigung(db));
        Neu(db.tFeiertagsKalender, () => BcFeiertage.NeuerFeiertagsKalender(db));
        Neu(db.tLohnarten, () => BcLohn.ErzeugeNeueLohnart(db));
        var lBen = db.tBenutzer.Find(D.Ben);
        Neu(lBen.ArbeitszeitModelle, () => BcMitarbeiter.NeuesMitarbeiterAZModell(db, lBen));
      }
    }

    [Fact]
    public void Tagesregel_nimmt_die_Sollzeit_Taste_für_Taste()
    {
      // typed key by key into the target time, whose binding writes at each change: "0", "08", "08:", "08:3", "08:30"
      MeldeSuperUserAn();
      Exception lFehler = null;
      TTagesprogramm lRegel;
      using (BeiDialog<AZRegelTagDetail>(lDialog =>
      {
        var lSollzeit = Feld<Control>(lDialog, "mTextSollzeit");
        try { for (int i = 1; i <= 5; i++) lSollzeit.Text = "08:30".Substring(0, i); }
        catch (Exception ex) { lFehler = ex; }
        lDialog.Close();
      }))
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        lRegel = BcTagesprogramme.NeuesTagesprogramm(db);
        typeof(AZRegelTagDetail).GetMethod("Zeige", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, lRegel });
      }
      Assert.Null(lFehler);
      Assert.Equal(510, lRegel._TPParameter.IntSollzeit);
    }

    [Fact]
    public void Tagesregel_Tab_vom_Namen_geht_zur_Sollzeit()
    {
      // the dialog opens in the name; Tab (the next control of the tab order) goes on to the target time
      MeldeSuperUserAn();
      var lInSollzeit = false;
      using (BeiDialog<AZRegelTagDetail>(lDialog =>
      {
        lDialog.SelectNextControl(lDialog.ActiveControl, true, true, true, true);
        lInSollzeit = Feld<Control>(lDialog, "mTextSollzeit").ContainsFocus;
        lDialog.Close();
      }))
      using (var db = D.G.NeueTSZDBZumÄndern)
        typeof(AZRegelTagDetail).GetMethod("Zeige", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, BcTagesprogramme.NeuesTagesprogramm(db) });
      Assert.True(lInSollzeit);
    }

    [Fact]
    public void Zuschläge_melden_einen_Fehler_im_Grid_nach_zwei_Tagesprogrammen_einmal()
    {
      // the surcharge tab given a day program twice, a new surcharge, letters typed as its percentage: one message
      MeldeSuperUserAn();
      int lMeldungen = 0;
      using (var lForm = new Form())
      using (var lTimer = new Timer { Interval = 300 })
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        lTimer.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList()) { lMeldungen++; f.Close(); } };
        lTimer.Start();
        var lZuschläge = new AZRegelTagDetailZuschläge { Dock = DockStyle.Fill };
        lForm.Controls.Add(lZuschläge);
        lForm.Show();
        lZuschläge.SetzeTagesprogramm(BcTagesprogramme.NeuesTagesprogramm(db));
        lZuschläge.SetzeTagesprogramm(BcTagesprogramme.NeuesTagesprogramm(db));
        typeof(AZRegelTagDetailZuschläge).GetMethod("ErstelleNeuenZuschlag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lZuschläge, null);
        var lGrid = Feld<UltraGrid>(lZuschläge, "mGridZuschlägeNachTageszeit");
        lGrid.ActiveCell = lGrid.Rows[0].Cells["ProzZuschlag"];
        lGrid.PerformAction(UltraGridAction.EnterEditMode);
        lGrid.Controls.OfType<DataGridView>().Single().EditingControl.Text = "x";
        lGrid.PerformAction(UltraGridAction.ExitEditMode);
        for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
      }
      Assert.Equal(1, lMeldungen);
    }

    [Fact]
    public void Datenlöschen_gibt_den_Stichtag_frei_sobald_bestätigt()
    {
      // "Verstanden" and "Backup auf anderem Weg" ticked: the cut-off date panel (Enabled bound to BackupIstOK) opens
      MeldeSuperUserAn();
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelDatenLöschen());
        var lStichtag = Feld<Control>(lPanel, "mPanelStichtag");
        Assert.False(lStichtag.Enabled);
        Feld<CheckBox>(lPanel, "mCheckVerstanden").Checked = true;
        Feld<CheckBox>(lPanel, "mCheckBackupAufanderemWeg").Checked = true;
        Assert.True(lStichtag.Enabled);
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Datenlöschen_nimmt_den_getippten_Stichtag()
    {
      // tabbed from "Backup" into the cut-off date, "15.11.2026" typed (the characters as Mono's picker receives them), left
      // with Shift+Tab (Mono's ProcessTabKey backward), which goes back to "Backup"
      MeldeSuperUserAn();
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelDatenLöschen());
        Feld<CheckBox>(lPanel, "mCheckVerstanden").Checked = true;
        Feld<CheckBox>(lPanel, "mCheckBackupAufanderemWeg").Checked = true;
        var lBackup = Feld<Control>(lPanel, "mButtonBackup");
        lBackup.Focus();
        lPanel.SelectNextControl(lBackup, true, true, true, true);
        var lPicker = Feld<Control>(lPanel, "mDatumStichtag").Controls.OfType<DateTimePicker>().Single();
        var lWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (var c in "15.11.2026")
          lWndProc.Invoke(lPicker, new object[] { Message.Create(lPicker.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });   // WM_CHAR
        lPanel.SelectNextControl(lPanel.ActiveControl, false, true, true, true);
        Assert.True(lBackup.Focused);
        var lVM = Feld<object>(lPanel, "mVM");
        Assert.Equal(new DateTime(2026, 11, 15), lVM.GetType().GetProperty("Stichtag").GetValue(lVM));
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Mitarbeitergrid_bietet_die_Berechtigungen_an()
    {
      // the permission cell's drop-down: its value list is filled (AuswahlListenAktualisieren) after the grid was bound
      MeldeSuperUserAn();
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelMitarbeiter());
        var lGrid = Feld<UltraGrid>(lPanel, "mGridMitarbeiter");
        lGrid.ActiveCell = lGrid.Rows[0].Cells["BerechtigungID"];
        lGrid.PerformAction(UltraGridAction.EnterEditMode);
        var lAuswahl = (ComboBox)lGrid.Controls.OfType<DataGridView>().Single().EditingControl;
        Assert.Equal(new[] { "", "Standard", "Vollzugriff" }, lAuswahl.Items.Cast<object>().Select(o => o.ToString()).OrderBy(t => t));
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Mitarbeitergrid_meldet_eine_vergebene_Karte_beim_Klick_auf_die_andere_Zeile_einmal()
    {
      // Anna's card number typed for Ben, then a click on Anna's row: its message comes once (the focus given back to the form moved it off the grid, which ended the edit again)
      MeldeSuperUserAn();
      using (var db = D.G.NeueTSZDBZumÄndern) { db.tBenutzer.Find(D.Anna).GeraeteKartenNr = "4711"; BcTSZDB.Speichere(db, D.G); }
      int lMeldungen = 0;
      using (var lForm = new Form())
      using (var lTimer = new Timer { Interval = 300 })
      {
        lTimer.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList()) { lMeldungen++; f.Close(); } };
        lTimer.Start();
        var lPanel = ZeigePanel(lForm, new PanelMitarbeiter());
        var lGrid = Feld<UltraGrid>(lPanel, "mGridMitarbeiter");
        var lTabelle = lGrid.Controls.OfType<DataGridView>().Single();
        var lBen = lGrid.Rows.Single(r => ((TBenutzer)r.ListObject).Id == D.Ben);
        lGrid.ActiveCell = lBen.Cells["GeraeteKartenNr"];
        lGrid.PerformAction(UltraGridAction.EnterEditMode);
        lTabelle.EditingControl.Focus();
        lTabelle.EditingControl.Text = "4711";
        var lZiel = lTabelle.GetCellDisplayRectangle(lGrid.ActiveCell.Column.Index, lBen.Index == 0 ? 1 : 0, false);
        DrückeLinks(lTabelle, lZiel.X + 5, lZiel.Y + 5);
        for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(100); }
        lPanel.DeAktivieren();
      }
      using (var db = D.G.NeueTSZDBZumÄndern) { db.tBenutzer.Find(D.Anna).GeraeteKartenNr = null; BcTSZDB.Speichere(db, D.G); }
      Assert.Equal(1, lMeldungen);
    }

    [Fact]
    public void Mitarbeiterpanel_lässt_sich_wegschalten()
    {
      // as HauptFenster switches panels: deactivated (its context disposed), removed from the window, and put back
      MeldeSuperUserAn();
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelMitarbeiter());
        var lGrid = Feld<UltraGrid>(lPanel, "mGridMitarbeiter");
        // not the first row: Mono moves the current cell of a grid whose binding context changes to the first one
        lGrid.ActiveRow = lGrid.Rows.Last();
        lPanel.DeAktivieren();
        lForm.Controls.Clear();
        lForm.Controls.Add(lPanel);
        lPanel.Dispose();
      }
    }

    [Fact]
    public void Feiertag_im_Grid_umbenannt_wird_gespeichert()
    {
      // "Neu", then "Bearbeiten" on the name cell, a name typed, and the focus goes elsewhere
      MeldeSuperUserAn();
      using (var lForm = new Form())
      {
        var lPanel = new PanelFeiertage { Dock = DockStyle.Fill };
        var lAnderes = new TextBox { Dock = DockStyle.Bottom };
        lForm.Controls.Add(lPanel);
        lForm.Controls.Add(lAnderes);
        lForm.Show();
        lPanel.Aktivieren();
        Application.DoEvents();
        // the holidays grid makes room for its wrapped toolbar
        Assert.True(Feld<UltraGrid>(lPanel, "mGridFeiertage").Top >= Feld<Control>(lPanel, "_Panel2_Toolbars_Dock_Area_Top").Bottom);
        var lKalender = Feld<UltraGrid>(lPanel, "mGridFeiertagsKalender");
        lKalender.ActiveRow = lKalender.Rows[0];
        typeof(PanelFeiertage).GetMethod("ErstelleNeuenFeiertag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, null);
        typeof(PanelFeiertage).GetMethod("BearbeiteFeiertag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, null);
        Feld<UltraGrid>(lPanel, "mGridFeiertage").Controls.OfType<DataGridView>().Single().EditingControl.Text = "Neujahr";
        lForm.ActiveControl = lAnderes;
        lPanel.DeAktivieren();
      }
      using (var db = D.G.NeueTSZDB)
        Assert.Contains("Neujahr", db.tFeiertag.Select(f => f.Name).ToList());
    }

    [Fact]
    public void Feiertagskalender_ist_beim_Öffnen_und_nach_dem_Drucken_aktiv_und_nimmt_neue_Feiertage()
    {
      // opened, no calendar clicked: the holidays' "Neu", the calendar's "Drucken" twice (its report shown each time, after a
      // reload), "Neu" again: two holidays more
      MeldeSuperUserAn();
      Func<int> lAnzahl = () => { using (var db = D.G.NeueTSZDB) return db.tFeiertag.Count(); };
      int lVorher = lAnzahl();
      var lBerichte = 0;
      Timer lBeiBericht = null;
      using (var lForm = new Form { ClientSize = new System.Drawing.Size(986, 718) })
      using (lBeiBericht = BeiDialog<BerichtVorschau>(v => { lBerichte++; v.Close(); lBeiBericht.Start(); }))
      {
        var lPanel = ZeigePanel(lForm, new PanelFeiertage());
        Func<string, string, ToolStripButton> lWerkzeug = (b, t) => Feld<Control>(lPanel, b).Controls.OfType<ToolStrip>().SelectMany(l => l.Items.OfType<ToolStripButton>()).Single(w => w.Text == t);
        lWerkzeug("_Panel2_Toolbars_Dock_Area_Top", "Neu").PerformClick();
        lWerkzeug("_Panel1_Toolbars_Dock_Area_Top", "Drucken").PerformClick();
        lWerkzeug("_Panel1_Toolbars_Dock_Area_Top", "Drucken").PerformClick();
        lWerkzeug("_Panel2_Toolbars_Dock_Area_Top", "Neu").PerformClick();
        lPanel.DeAktivieren();
      }
      Assert.Equal(2, lBerichte);
      Assert.Equal(lVorher + 2, lAnzahl());
    }

    [Fact]
    public void Feiertagspanel_zeigt_alle_Werkzeuge_bei_normaler_Fenstergrösse()
    {
      // added to the shown window, as HauptFenster does, in its detail area at the admin's normal size (1200x800):
      // both toolbars wrap ("Drucken", "Feiertage Kopieren" on a second row), their dock areas show every row
      MeldeSuperUserAn();
      using (var lForm = new Form { ClientSize = new System.Drawing.Size(986, 718) })
      {
        lForm.Show();
        var lPanel = ZeigePanel(lForm, new PanelFeiertage());
        foreach (var lBereich in new[] { "_Panel1_Toolbars_Dock_Area_Top", "_Panel2_Toolbars_Dock_Area_Top" }.Select(n => Feld<Control>(lPanel, n)))
          foreach (var lLeiste in lBereich.Controls.OfType<ToolStrip>())
            Assert.All(lLeiste.Items.OfType<ToolStripItem>().Where(w => w.Available), w => Assert.True(lLeiste.Top + w.Bounds.Bottom <= lBereich.Height, w.Text));
        Assert.True(Feld<UltraGrid>(lPanel, "mGridFeiertage").Top >= Feld<Control>(lPanel, "_Panel2_Toolbars_Dock_Area_Top").Bottom);
        // the window made smaller (a third row of tools) and normal again: the anchored holidays grid keeps its margins
        var lGrid = Feld<UltraGrid>(lPanel, "mGridFeiertage");
        Func<string> lRänder = () => (lGrid.Parent.ClientSize.Width - lGrid.Right) + "/" + (lGrid.Parent.ClientSize.Height - lGrid.Bottom);
        var lRand = lRänder();
        lForm.ClientSize = new System.Drawing.Size(700, 550);
        Application.DoEvents();
        Assert.Equal(lRand, lRänder());
        lForm.ClientSize = new System.Drawing.Size(986, 718);
        Application.DoEvents();
        Assert.Equal(lRand, lRänder());
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Buchungsdatum_aus_dem_Kalender_ohne_Uhrzeit()
    {
      // a new booking (no date yet) of Ben, who started 30 days ago: in the drop-down calendar a day before his start is
      // refused, a digit typed and taken back does no harm, a day picked is kept without the picker's time of day (Mono)
      MeldeSuperUserAn();
      var lTag = DateTime.Today.AddDays(-1);
      Exception lFehler = null;
      TBuchung lBuchung;
      using (BeiDialog<BuchungsDetail>(lDialog =>
      {
        var lPicker = Feld<Control>(lDialog, "mComboDatum").Controls.OfType<DateTimePicker>().Single();
        var lKalender = Feld<MonthCalendar>(lPicker, "month_calendar");
        try
        {
          typeof(DateTimePicker).GetMethod("DropDownMonthCalendar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPicker, null);
          typeof(MonthCalendar).GetMethod("SelectDate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lKalender, new object[] { DateTime.Today.AddDays(-31) });
          typeof(DateTimePicker).GetMethod("HideMonthCalendar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPicker, null);
        }
        catch (Exception ex) { lFehler = ex; }
        // a digit typed and taken back (Backspace empties the editor), the field left: Mono kept the digit's part (threw)
        System.Threading.ThreadExceptionEventHandler lFänger = (s, e) => lFehler = e.Exception;
        Application.ThreadException += lFänger;
        lPicker.Focus();
        var lWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (var m in new[] { Message.Create(lPicker.Handle, 0x0100, (IntPtr)Keys.D1, IntPtr.Zero), Message.Create(lPicker.Handle, 0x0102, (IntPtr)'1', IntPtr.Zero), Message.Create(lPicker.Handle, 0x0100, (IntPtr)Keys.Back, IntPtr.Zero) })
          lWndProc.Invoke(lPicker, new object[] { m });   // WM_KEYDOWN, WM_CHAR
        lDialog.SelectNextControl(lPicker, true, true, true, true);
        Application.ThreadException -= lFänger;
        lPicker.Value = lTag + lPicker.Value.TimeOfDay;
        // closed through DialogResult: Close leaves it open while the list it drops down for the first empty field is open
        lDialog.DialogResult = DialogResult.Cancel;
      }))
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        lBuchung = BcBuchungen.ErzeugeNeueBuchung(db, D.G.Uhr.AktuelleZeit, null);
        lBuchung.TBenutzer = db.tBenutzer.Find(D.Ben);
        typeof(BuchungsDetail).GetMethod("ZeigeBuchung", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, lBuchung });
      }
      Assert.Null(lFehler);
      Assert.Equal(lTag, lBuchung.DatumBindung);
    }

    [Fact]
    public void Buchungspanel_Neu_vor_dem_Laden_zeigt_die_gespeicherte_Buchung()
    {
      // bookings not shown at start: "Neu" before they are loaded, the dialog confirmed
      MeldeSuperUserAn();
      D.G.SystemEinstellungen.BuchungenBeimStartAnzeigen = false;
      using (BeiDialog<BuchungsDetail>(lDialog =>
      {
        lDialog.DialogResult = DialogResult.OK;
      }))
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelBuchungen());
        var lArbeitszeit = new Guid("00000000-0000-0000-0000-000000000001");
        Assert.NotNull(Feld<GridBuchungen2>(lPanel, "mGridBuchungen").ErzeugeNeueBuchung(DateTime.Today, null, D.Ben, lArbeitszeit));
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Neues_KABA_Gerät_lässt_sich_wählen()
    {
      // a new device, type "KABA B-Comm Server" chosen: its booking file (empty editor) stays unset
      MeldeSuperUserAn();
      Exception lFehler = null;
      TGerät lGerät;
      using (BeiDialog<GeräteDetail>(lDialog =>
      {
        try { Feld<Control>(lDialog, "mComboGeräteTyp").Text = "KABA B-Comm Server"; }
        catch (Exception ex) { lFehler = ex; }
        lDialog.DialogResult = DialogResult.Cancel;
      }))
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        lGerät = BcGeräte.NeuesClientModeGerät(db);
        typeof(GeräteDetail).GetMethod("ZeigeGerät", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, lGerät });
      }
      Assert.Null(lFehler);
      Assert.Null(lGerät.KABABCommBookingFileName);
    }

    [Fact]
    public void Buchung_nimmt_die_gewählte_Kostenstelle()
    {
      // a new booking of Ben (set by code): the cost centre chosen is the booking's when Return confirms the dialog
      MeldeSuperUserAn();
      Guid lWerkstatt;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var k = BcKostenstelle.ErzeugeNeueKostenstelle(db);
        k.Nummer = "300"; k.Bezeichnung = "Werkstatt";
        BcTSZDB.Speichere(db, D.G);
        lWerkstatt = k.Id;
      }
      TBuchung lBuchung;
      using (BeiDialog<BuchungsDetail>(lDialog =>
      {
        var lCombo = Feld<Control>(lDialog, "mDropDownKostenstelle").Controls.OfType<ComboBox>().Single();
        lCombo.Focus();
        lCombo.SelectedItem = lCombo.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => i.DisplayText.Contains("Werkstatt"));
        DrückeTaste(lCombo, Keys.Return);
        if (lDialog.Visible) lDialog.DialogResult = DialogResult.Cancel;
      }))
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        lBuchung = BcBuchungen.ErzeugeNeueBuchung(db, D.G.Uhr.AktuelleZeit, null);
        lBuchung.TBenutzer = db.tBenutzer.Find(D.Ben);
        lBuchung.DatumBindung = DateTime.Today;
        lBuchung.TBuchungsArt = db.tBuchungsArt.Find(new Guid("00000000-0000-0000-0000-000000000001"));
        Assert.Equal(DialogResult.OK, typeof(BuchungsDetail).GetMethod("ZeigeBuchung", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, lBuchung }));
      }
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        db.tKostenstelle.Remove(db.tKostenstelle.Find(lWerkstatt));
        BcTSZDB.Speichere(db, D.G);
      }
      Assert.Equal(lWerkstatt, lBuchung.TKostenstelle?.Id);
    }

    [Fact]
    public void Kartendruck_zeigt_das_Passbild_und_die_Texte_untereinander()
    {
      // an employee with a photo (as the employee dialog sets it): the card's PDF holds the image; name, personnel
      // number and org unit stand on lines of their own
      var lBenutzer = new TBenutzer { NachnameDB = "Muster", VornameDB = "Anna", PersonalNummerDB = "17", TOrgEinheit = new TOrgEinheit { Name = "Werk" }, TBenutzerPassbild = new TBenutzerPassbild() };
      using (var lBild = new System.Drawing.Bitmap(35, 45)) lBenutzer.Passbild = lBild;
      var lKarte = FacBerichte.LiefereKartendruck(new List<TBenutzer> { lBenutzer }, D.G);
      MemoryStream lPdf = new MemoryStream(), lRtf = new MemoryStream();
      FacBerichte.PDFExporter().Export(lKarte, lPdf);
      FacBerichte.RTFExporter().Export(lKarte, lRtf);
      Assert.Contains("/Subtype/Image", System.Text.Encoding.ASCII.GetString(lPdf.ToArray()));
      Assert.Contains("Muster Anna\\line 17\\line Werk", System.Text.Encoding.ASCII.GetString(lRtf.ToArray()));
    }

    [Fact]
    public void Passfoto_Neu_zeigt_Foto_und_Grösse_sofort()
    {
      // Allgemein tab, "Neu" under the photo, a 300×400 JPEG chosen in the file dialog: before OK the info text gives its
      // size and the 64×64 box shows the whole photo (its black foot) on the screen
      MeldeSuperUserAn();
      // in a folder of its own (Mono's file dialog otherwise starts in its last folder or ~/Desktop, which need not exist);
      // the dialog starts in an empty one beside it: Open clicked while the dialog's thread still makes a listed picture's
      // thumbnail (through Invoke) waits for that thread forever
      var lDatei = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tsz-monotest-passfoto")).FullName, "passfoto.jpg");
      using (var b = MonoDatenbank.Passfoto()) b.Save(lDatei, System.Drawing.Imaging.ImageFormat.Jpeg);
      Func<object, string, object> lDialogFeld = (d, n) => typeof(FileDialog).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
      string lInfo = null;
      int lDunkel = -1, lSchritt = 0;
      var lTimer = new Timer { Interval = 300 };
      lTimer.Tick += (s, e) =>
      {
        var lDetail = Application.OpenForms.OfType<MitarbeiterDetail>().FirstOrDefault();
        if (lDetail == null) return;
        var lDialog = Feld<FileDialog>(lDetail, "mPassfotoDialog");
        var lÖffnen = (Button)lDialogFeld(lDialog, "openSaveButton");
        if (lSchritt == 0)
        {
          lSchritt = 1;
          lDialog.InitialDirectory = Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(lDatei), "leer")).FullName;
          var lNeu = Feld<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(lDetail, "mToolbarFoto1").DockWithinContainer.Controls.OfType<Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea>()
            .SelectMany(a => a.Controls.OfType<ToolStrip>()).SelectMany(l => l.Items.OfType<ToolStripButton>()).Single(w => w.Text == "Neu");
          lDetail.BeginInvoke((MethodInvoker)lNeu.PerformClick);
        }
        else if (lSchritt == 1 && lÖffnen.FindForm().Visible)
        {
          lSchritt = 2;
          ((ComboBox)lDialogFeld(lDialog, "fileNameComboBox")).Text = lDatei;
          lÖffnen.PerformClick();
        }
        else if (lSchritt == 2 && !lÖffnen.FindForm().Visible)
        {
          lTimer.Stop();
          lInfo = Feld<Control>(lDetail, "mTextPassfotoInfos").Text;
          lDunkel = MonoDatenbank.DunklePunkte(Feld<Control>(lDetail, "mPassbild"));
          lDetail.DialogResult = DialogResult.Cancel;
        }
      };
      lTimer.Start();
      using (lTimer)
      using (var db = D.G.NeueTSZDBZumÄndern)
        typeof(MitarbeiterDetail).GetMethod("ZeigeMitarbeiter", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, db.tBenutzer.Find(D.Ben) });
      Assert.StartsWith("300x400 (", lInfo);
      Assert.True(lDunkel > 0);
    }

    [Fact]
    public void Passfoto_Löschen_leert_beide_Fotos_und_die_Grösse()
    {
      // Ben with a photo, its "Löschen" answered with Yes: the Identifikation tab's box and info text drop it too
      MeldeSuperUserAn();
      string lInfo = null;
      object lBild = "";
      using (var lJa = new Timer { Interval = 300 })
      using (BeiDialog<MitarbeiterDetail>(d =>
      {
        lJa.Tick += (s, e) => Application.OpenForms.OfType<Form>().SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Yes")?.PerformClick();
        lJa.Start();
        typeof(MitarbeiterDetail).GetMethod("LöscheFoto", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d, null);
        lInfo = Feld<Control>(d, "mTextPassfotoInfos").Text;
        lBild = Feld<Infragistics.Win.UltraWinEditors.UltraPictureBox>(d, "mPassbildGesichtserkennung").Image;
        d.DialogResult = DialogResult.Cancel;
      }))
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lBen = db.tBenutzer.Find(D.Ben);
        using (var b = MonoDatenbank.Passfoto()) lBen.Passbild = b;
        typeof(MitarbeiterDetail).GetMethod("ZeigeMitarbeiter", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, lBen });
      }
      Assert.Equal("- - -", lInfo);
      Assert.Null(lBild);
    }

    [Fact]
    public void Mitarbeiter_Passwortfeld_betreten_und_verlassen_behält_das_Passwort()
    {
      // Ben's detail, the password box entered and left again without typing: his password stays "geheim"
      MeldeSuperUserAn();
      string lPasswort = null;
      using (BeiDialog<MitarbeiterDetail>(d =>
      {
        Feld<Control>(d, "mTextPasswort").Focus();
        Feld<Control>(d, "mTextVorname").Focus();
        lPasswort = d.Mitarbeiter._WebPasswort;
        d.DialogResult = DialogResult.Cancel;
      }))
      using (var db = D.G.NeueTSZDBZumÄndern)
        typeof(MitarbeiterDetail).GetMethod("ZeigeMitarbeiter", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, db.tBenutzer.Find(D.Ben) });
      Assert.Equal(BcMitarbeiter.VerschlüsslePasswort("geheim"), lPasswort);
    }

    [Fact]
    public void Lizenzdialog_nennt_Programm_Version_und_Jahr_ohne_leere_Teile()
    {
      // the title shown at each start and under Hilfe → Über: "product, version", then the copyright year on its own line
      MeldeSuperUserAn();
      string lTitel = null;
      using (BeiDialog<LizenzDialog>(d => { lTitel = Feld<Infragistics.Win.Misc.UltraLabel>(d, "LabelTitle").Text; d.Close(); }))
        LizenzDialog._Anzeigen("");
      Assert.Matches(@"^Zeiterfassung, Version \d[^,\s]*\r?\nCopyright © \d{4}$", lTitel);
    }

    [Fact]
    public void Lizenzdialog_gibt_Tab_vom_Link_an_OK_weiter()
    {
      // at the start the dialog's first control, the link, has the keyboard: Tab goes on to OK (Return there closes the dialog)
      MeldeSuperUserAn();
      bool lOK = false;
      using (BeiDialog<LizenzDialog>(d =>
      {
        var lLink = Feld<Control>(d, "linkLabel1");
        lLink.Focus();
        DrückeTaste(lLink, Keys.Tab);
        Application.DoEvents();
        lOK = Feld<Control>(d, "buttonOk").Focused;
        d.Close();
      }))
        LizenzDialog._Anzeigen("");
      Assert.True(lOK);
    }

    [Fact]
    public void Berichtsvorschau_druckt_auf_den_Drucker()
    {
      // the employee report's preview, "Drucken", OK in the print dialog: the printer PDF (cups-pdf) writes a file to ~/PDF
      MeldeSuperUserAn();
      var lOrdner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
      var lVorher = Directory.Exists(lOrdner) ? Directory.GetFiles(lOrdner) : new string[0];
      var lOK = new Timer { Interval = 300 };
      lOK.Tick += (s, e) => (Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Text == "Print")?.AcceptButton as Button)?.PerformClick();
      using (lOK)
      using (BeiDialog<BerichtVorschau>(lVorschau =>
      {
        lOK.Start();
        typeof(BerichtVorschau).GetMethod("DruckeBericht", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lVorschau, null);
        lVorschau.Close();
      }))
      using (var db = D.G.NeueTSZDB)
        BerichtVorschau.Neu(FacBerichte.LiefereMitarbeiterBericht(db.tBenutzer.ToList(), D.G)).ShowDialog();
      Assert.True(MonoDatenbank.Warte(() => Directory.Exists(lOrdner) && Directory.GetFiles(lOrdner).Except(lVorher).Any(), 30));
    }

    [Fact]
    public void Tagessummen_Druckvorschau_zeigt_die_Seiten_und_druckt_sie()
    {
      // "Druckvorschau" clicked, the print dialog (printer "PDF", CUPS writing into ~/PDF) confirmed: the preview shows
      // the grid's pages, and its print button (the toolbar's first) writes them to the printer
      MeldeSuperUserAn();
      var lOrdner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
      Func<string[]> lPDFs = () => Directory.Exists(lOrdner) ? Directory.GetFiles(lOrdner, "*.pdf") : new string[0];
      int lSeiten = -1;
      string[] lVorher = null;
      var lTimer = new Timer { Interval = 300 };
      lTimer.Tick += (s, e) =>
      {
        var lDruckdialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Text == "Print" && f.AcceptButton != null);
        lDruckdialog?.AcceptButton.PerformClick();
        var lVorschau = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
        if (lVorschau == null) return;
        lTimer.Stop();
        lVorschau.PrintPreviewControl.Refresh();
        lSeiten = ((Array)Feld<object>(lVorschau.PrintPreviewControl, "page_infos")).Length;
        lVorher = lPDFs();
        var lLeiste = lVorschau.Controls.OfType<ToolBar>().Single();
        typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lLeiste, new object[] { new ToolBarButtonClickEventArgs(lLeiste.Buttons[0]) });
        lVorschau.Close();
      };
      using (lTimer)
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelTagessummen());
        var lManager = Feld<Infragistics.Win.UltraWinToolbars.UltraToolbarsManager>(lPanel, "mToolbarManager");
        lTimer.Start();
        lManager.DockWithinContainer.Controls.OfType<Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea>().SelectMany(a => a.Controls.OfType<ToolStrip>())
          .SelectMany(l => l.Items.OfType<ToolStripButton>()).Single(w => w.Text == "Druckvorschau").PerformClick();
        lPanel.DeAktivieren();
      }
      Assert.True(lSeiten > 0);
      // a new PDF with the rows' text (fonts; one with only the grid's lines has none)
      Assert.True(MonoDatenbank.Warte(() => lPDFs().Except(lVorher).Any(p => File.ReadAllText(p).Contains("/Font")), 30));
    }

    [Fact]
    public void Buchungsübersicht_druckt_die_Tagesbilder_und_die_zweizeiligen_Köpfe()
    {
      // the day cells hold pictures (the test's days have no bookings: one picture is coloured as a booking colours it)
      // and the day captions two lines (weekday, date): the printed page shows the colour and a header over 1.5 lines high
      MeldeSuperUserAn();
      var lDokument = new System.Drawing.Printing.PrintDocument { PrintController = new System.Drawing.Printing.PreviewPrintController() };
      UltraGrid lGrid;
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelMonatsübersicht());
        lGrid = Feld<UltraGrid>(Feld<GridMonatsübersicht>(lPanel, "mGrid"), "mGridÜbersicht");
        using (var g = System.Drawing.Graphics.FromImage((System.Drawing.Image)lGrid.Rows[0].Cells.First(z => z.Value is System.Drawing.Image).Value))
          g.Clear(System.Drawing.Color.Red);
        lGrid.Print(lGrid.DisplayLayout, lDokument);
        lPanel.DeAktivieren();
      }
      var lSeite = (System.Drawing.Bitmap)((System.Drawing.Printing.PreviewPrintController)lDokument.PrintController).GetPreviewPageInfo()[0].Image;
      Func<Func<System.Drawing.Color, bool>, int> lZeilenMit = p => Enumerable.Range(0, lSeite.Height).Count(y => Enumerable.Range(0, lSeite.Width).Any(x => p(lSeite.GetPixel(x, y))));
      Assert.True(lZeilenMit(p => p.R > 200 && p.G < 60 && p.B < 60) > 0);
      Assert.True(lZeilenMit(p => p.ToArgb() == System.Drawing.Color.Gainsboro.ToArgb()) > 1.5 * lGrid.Font.Height);
    }

    [Fact]
    public void Buchungsübersicht_exportiert_die_Tagesbilder_als_Bilder()
    {
      // exported as "Exportieren" does (one day picture coloured as the print test does): the xlsx holds that picture
      // in a drawing anchored to the cells, and no part of it a type name ("System.Drawing.Bitmap")
      MeldeSuperUserAn();
      var lDatei = Path.ChangeExtension(Path.GetTempFileName(), "xlsx");
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelMonatsübersicht());
        var lGrid = Feld<UltraGrid>(Feld<GridMonatsübersicht>(lPanel, "mGrid"), "mGridÜbersicht");
        using (var g = System.Drawing.Graphics.FromImage((System.Drawing.Image)lGrid.Rows[0].Cells.First(z => z.Value is System.Drawing.Image).Value))
          g.Clear(System.Drawing.Color.Red);
        new FormHilfsfunktionen.GridDrucker(lGrid).ExportiereInExcel(lDatei, false);
        lPanel.DeAktivieren();
      }
      using (var lZip = new System.IO.Compression.ZipArchive(File.OpenRead(lDatei)))
      {
        Assert.DoesNotContain(lZip.Entries, e => new StreamReader(e.Open()).ReadToEnd().Contains("System."));
        Assert.Contains("<xdr:oneCellAnchor><xdr:from><xdr:col>", new StreamReader(lZip.GetEntry("xl/drawings/drawing1.xml").Open()).ReadToEnd());
        Assert.Contains(lZip.Entries.Where(e => e.FullName.StartsWith("xl/media/")), e => new System.Drawing.Bitmap(e.Open()).GetPixel(0, 0).ToArgb() == System.Drawing.Color.Red.ToArgb());
      }
    }

    [Fact]
    public void Buchungsübersicht_zeigt_den_Feiertag_im_Tipp_der_Zelle()
    {
      // a holiday today in the Standard calendar, as the Feiertage panel adds one: the mouse moved onto today's cell (WM_MOUSEMOVE)
      // shows its name in the cell's tool tip (Mono's DataGridView showed none; the holiday's symbol is a blank placeholder)
      MeldeSuperUserAn();
      Guid lID;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var f = BcFeiertage.NeuerFeiertag(db, db.tFeiertagsKalender.Single(), null);
        f.Name = "Weihnachten";
        f.Datum = DateTime.Today;
        BcTSZDB.Speichere(db, D.G);
        lID = f.Id;
      }
      try
      {
        using (var lForm = new Form())
        {
          var lPanel = ZeigePanel(lForm, new PanelMonatsübersicht());
          var lGrid = Feld<UltraGrid>(Feld<GridMonatsübersicht>(lPanel, "mGrid"), "mGridÜbersicht");
          var lTabelle = lGrid.Controls.OfType<DataGridView>().Single();
          lTabelle.FirstDisplayedScrollingColumnIndex = lTabelle.Columns["C" + DateTime.Today.Day].Index;
          var lZelle = lTabelle.GetCellDisplayRectangle(lTabelle.FirstDisplayedScrollingColumnIndex, 0, false);
          typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lTabelle, new object[] { Message.Create(lTabelle.Handle, 0x0200, IntPtr.Zero, (IntPtr)(((lZelle.Y + 5) << 16) | (lZelle.X + 5))) });
          Assert.Contains("Weihnachten", ((ToolTip)typeof(UltraGridBase).GetField("mToolTip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(lGrid)).GetToolTip(lTabelle));
          lPanel.DeAktivieren();
        }
      }
      finally
      {
        using (var db = D.G.NeueTSZDBZumÄndern)
        {
          BcFeiertage.Lösche(db, db.tFeiertag.Find(lID));
          BcTSZDB.Speichere(db, D.G);
        }
      }
    }

    [Fact]
    public void Buchungsübersicht_zeigt_nach_Weiter_die_Tage_des_neuen_Monats()
    {
      // "Weiter" month by month for a year and "Zurück" back: a day column for each day of the month shown (a longer month's
      // last days stayed as columns "C29".."C31" after a shorter one was loaded, in grid, print and export)
      MeldeSuperUserAn();
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelMonatsübersicht());
        var lFilter = Feld<FilterDatumsbereich>(lPanel, "mFilterDatumsbereich");
        PrüfeTagesspaltenNachWeiterUndZurück(lFilter, Feld<UltraGrid>(Feld<GridMonatsübersicht>(lPanel, "mGrid"), "mGridÜbersicht"), "C");
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Buchungsübersicht_rollt_bis_zum_letzten_Tag()
    {
      // the grid at the admin's normal width, its scroll bar dragged to the end of its range: the columns from the first one shown
      // fit the view up to the month's last day (the name column, wider than that range, never rolled away)
      MeldeSuperUserAn();
      using (var lForm = new Form { Width = 990, Height = 700 })
      {
        var lPanel = ZeigePanel(lForm, new PanelMonatsübersicht());
        var lTabelle = Feld<UltraGrid>(Feld<GridMonatsübersicht>(lPanel, "mGrid"), "mGridÜbersicht").Controls.OfType<DataGridView>().Single();
        var lLeiste = lTabelle.Controls.OfType<HScrollBar>().Single();
        Rolle(lTabelle, (lLeiste.Maximum - lLeiste.LargeChange + 1.0) / lLeiste.Maximum);
        int lErste = lTabelle.HitTest(lTabelle.RowHeadersWidth + 1, 1).ColumnIndex;
        Assert.True(lTabelle.RowHeadersWidth + lTabelle.Columns.Cast<DataGridViewColumn>().Skip(lErste).Sum(c => c.Width) <= lTabelle.ClientSize.Width);
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Buchungsübersicht_rollt_mit_dem_linken_Pfeil_eine_Spalte_zurück()
    {
      // a narrower grid rolled on by two clicks on the scroll bar's right arrow: a click on its left arrow shows the column before
      // (Org Einheit, wider than a day column, once stood)
      MeldeSuperUserAn();
      using (var lForm = new Form { Width = 600, Height = 700 })
      {
        var lPanel = ZeigePanel(lForm, new PanelMonatsübersicht());
        var lTabelle = Feld<UltraGrid>(Feld<GridMonatsübersicht>(lPanel, "mGrid"), "mGridÜbersicht").Controls.OfType<DataGridView>().Single();
        var lLeiste = lTabelle.Controls.OfType<HScrollBar>().Single();
        foreach (int x in new[] { lLeiste.Width - 5, lLeiste.Width - 5, 5 })
        {
          lTabelle.Refresh();   // Mono's arrow steps by the width of the first column painted
          Klicke(lLeiste, x, 5);   // on an arrow
        }
        Assert.Equal(1, lTabelle.HitTest(lTabelle.RowHeadersWidth + 1, 1).ColumnIndex);
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Benutzer_Export_zeigt_die_Daten_ganz()
    {
      // the employees' "Excel Export": each date (start date, check point...) stands in a column at least as many characters
      // wide as its format (a day: dd.mm.yyyy), so the spreadsheet shows it, not "###"
      MeldeSuperUserAn();
      var lDatei = Path.ChangeExtension(Path.GetTempFileName(), "xlsx");
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelMitarbeiter());
        new FormHilfsfunktionen.GridDrucker(Feld<UltraGrid>(lPanel, "mGridMitarbeiter")).ExportiereInExcel(lDatei, false);
        lPanel.DeAktivieren();
      }
      using (var lZip = new System.IO.Compression.ZipArchive(File.OpenRead(lDatei)))
      {
        System.Xml.Linq.XNamespace n = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        var lStile = System.Xml.Linq.XDocument.Load(lZip.GetEntry("xl/styles.xml").Open());
        var lBlatt = System.Xml.Linq.XDocument.Load(lZip.GetEntry("xl/worksheets/sheet1.xml").Open());
        var lFormate = lStile.Descendants(n + "numFmt").ToDictionary(f => (string)f.Attribute("numFmtId"), f => (string)f.Attribute("formatCode"));
        var lXf = lStile.Descendants(n + "cellXfs").Single().Elements(n + "xf").Select(x => (string)x.Attribute("numFmtId")).ToList();
        var lBreiten = lBlatt.Descendants(n + "col").ToDictionary(c => (int)c.Attribute("min"), c => (double)c.Attribute("width"));
        var lDaten = lBlatt.Descendants(n + "c").Where(c => c.Attribute("s") != null && lFormate.ContainsKey(lXf[(int)c.Attribute("s")])).ToList();
        Assert.NotEmpty(lDaten);
        Assert.All(lDaten, c => Assert.True(lBreiten.TryGetValue(((string)c.Attribute("r")).TakeWhile(char.IsLetter).Aggregate(0, (a, z) => a * 26 + z - 'A' + 1), out var b)
          && b >= lFormate[lXf[(int)c.Attribute("s")]].Length, (string)c.Attribute("r")));
      }
    }

    [Fact]
    public void Antrag_abgelehnt_mit_getippter_Begründung()
    {
      // two requests of Ben listed ("(alle)"), the first activated, "Ablehnen", "No" to rejecting without a reason: the reason
      // cell (editable once the row's rights are known) takes the typed text, which Enter saves, staying on that request
      MeldeSuperUserAn();
      Guid lArtID, lAntrag;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lArt = BcAntrag.NeueAntragsArt(db);
        lArt.Name = "Absenz";
        lArt.Buchungsart = db.tBuchungsArt.First();
        lArtID = lArt.ID;
        foreach (var lTag in new[] { 0, 1 })
          db.tAntrag.Add(new TAntrag { ID = Guid.NewGuid(), MitarbeiterID = D.Ben, ArtID = lArt.ID, Von = DateTime.Today.AddDays(lTag), Bis = DateTime.Today.AddDays(lTag) });
        BcTSZDB.Speichere(db, D.G);
      }
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelAnträge());
        var lZustand = Feld<Control>(Feld<FilterAnträge>(lPanel, "mFilterAnträge"), "mDropDownZustand").Controls.OfType<ComboBox>().Single();
        lZustand.SelectedIndex = lZustand.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == "(alle)");
        typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lZustand, new object[] { EventArgs.Empty });
        var lGrid = Feld<UltraGrid>(lPanel, "mGridAnträge");
        lGrid.ActiveRow = lGrid.Rows.First(r => ((TAntrag)r.ListObject).ArtID == lArtID);
        lAntrag = ((TAntrag)lGrid.ActiveRow.ListObject).ID;
        using (var lNein = new Timer { Interval = 300 })
        {
          lNein.Tick += (s, e) => Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Owner == lForm)?.Controls.OfType<Button>().Single(b => b.Text == "No").PerformClick();
          lNein.Start();
          typeof(PanelAnträge).GetMethod("LehneAntragAb", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, null);
        }
        var lEditor = lGrid.Controls.OfType<DataGridView>().Single().EditingControl;
        lEditor.Text = "Zu lang";
        DrückeTaste(lEditor, Keys.Enter);
        Assert.Equal(lAntrag, ((TAntrag)lGrid.ActiveRow.ListObject).ID);
        lPanel.DeAktivieren();
      }
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        Assert.Equal("Zu lang", db.tAntrag.Find(lAntrag).Begründung);
        db.tAntrag.RemoveRange(db.tAntrag.Where(a => a.ArtID == lArtID));
        db.tAntragsArt.Remove(db.tAntragsArt.Find(lArtID));
        BcTSZDB.Speichere(db, D.G);
      }
      SetzeAntragsfilterZurück();
    }

    [Fact]
    public void BI_Report_findet_seine_Vorlage_im_Programmordner()
    {
      // "BI Report" of Buchungen and Auftragsbuchungen, and of Zeiteinträge: the template in the program folder's
      // "Berichte" is opened (in the Excel stand-in) and its pivot table set to the program's database and refreshed, so the
      // report ends without "Die Datei ... konnte nicht geladen werden".
      // The runner's folder stands as the program folder here: this one's "Berichte" is given as the report folder setting
      D.G.SystemEinstellungen.SpeicherortBerichtDateien = Path.Combine(Cytanex.TimeSafeZeiterfassung.Common.AssemblyInfo.AnwendungsVerzeichnis, "Berichte");
      try
      {
        BcExcelAutomation.RufePivotAuswertungAuf(D.G, "TSZBIBuchungen.xltx");
        BcExcelAutomation.RufePivotAuswertungAuf(D.G, "TSZBIZeiteinträge.xltx");
      }
      finally { D.G.SystemEinstellungen.SpeicherortBerichtDateien = ""; }
    }

    [Fact]
    public void Einsatzplanung_plant_zwei_Tage_über_das_Menü_und_nimmt_einen_zurück()
    {
      // today's and a neighbouring cell of Ben clicked (each click adds its cell), a right-click on one keeps both and opens
      // the plan-day menu: its plan day is saved for both and shown by its Kürzel; "Kein Dienstplan" the same way on today
      // alone removes it there only
      MeldeEinsatzplanerAn();
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lStamm = BcPlanung.NeuerPlantagStamm(db);
        lStamm.Kürzel = "F";
        lStamm.Bezeichnung = "Frühdienst";
        BcTSZDB.Speichere(db, D.G);
      }
      var lTage = new[] { DateTime.Today, DateTime.Today.AddDays(DateTime.Today.Day > 1 ? -1 : 1) };
      Func<DateTime, string> lPlantag = d => { using (var db = D.G.NeueTSZDB) return db.tPlantag.Where(p => p.BenutzerID == D.Ben && p.Datum == d).Select(p => p.PlantagStamm.Kürzel).SingleOrDefault(); };
      using (var lForm = new Form { Width = 1400, Height = 700 })
      {
        var lPanel = ZeigePanel(lForm, new PanelPlanung());
        var lPlanung = Feld<GridPlanung>(lPanel, "mGridPlanung");
        var lTabelle = Feld<UltraGrid>(lPlanung, "mGrid").Controls.OfType<DataGridView>().Single();
        var lMenü = Feld<ContextMenuStrip>(lPlanung, "mKontextMenuDienstpläne");
        var lVon = (DateTime)Feld<object>(lPanel, "mFilterDatumsbereich").GetType().GetProperty("Von").GetValue(Feld<object>(lPanel, "mFilterDatumsbereich"));
        var lBen = Feld<UltraGrid>(lPlanung, "mGrid").Rows.Single(r => r.Cells["MitarbeiterName"].Text.StartsWith("Ben"));
        Func<DateTime, string> lSpalte = d => "_PT_" + ((d - lVon).Days + 1);
        Action<MouseButtons, DateTime> lKlicke = (b, d) =>
        {
          var lZelle = lTabelle.GetCellDisplayRectangle(lTabelle.Columns[lSpalte(d)].Index, lBen.VisibleIndex, false);
          var lKlick = new MouseEventArgs(b, 1, lZelle.X + 5, lZelle.Y + 5, 0);
          typeof(DataGridView).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lTabelle, new object[] { lKlick });
          typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lTabelle, new object[] { lKlick });
        };
        foreach (var lWahl in new[] { "Frühdienst", "Kein Dienstplan" })
        {
          var lGewählt = lWahl == "Frühdienst" ? lTage : lTage.Take(1).ToArray();
          foreach (var d in lGewählt) lKlicke(MouseButtons.Left, d);
          lKlicke(MouseButtons.Right, lGewählt.Last());
          Assert.True(lMenü.Visible);
          lMenü.Items.Cast<ToolStripItem>().First(i => i.Text.EndsWith(lWahl)).PerformClick();
          lMenü.Close();
          var lErwartet = lWahl == "Frühdienst" ? new[] { "F", "F" } : new[] { "", "F" };
          Assert.Equal(lErwartet, lTage.Select(d => lPlantag(d) ?? ""));
          Assert.Equal(lErwartet, lTage.Select(d => lBen.Cells[lSpalte(d)].Text));
        }
        // the template rows are refreshed by a queued call
        for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Einsatzplanung_Einfügen_mit_ungültigem_Ziel_ändert_nichts()
    {
      // Ben's last two days of the range planned "S" and "F", both copied and pasted on the last day, whose neighbour is
      // no day: the overwrite question answered Yes, the invalid target reported, and the last day keeps its "F"
      MeldeEinsatzplanerAn();
      Guid lS, lF;
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lStamm = BcPlanung.NeuerPlantagStamm(db);
        lStamm.Kürzel = "S";
        lStamm.Bezeichnung = "Spätdienst";
        lS = lStamm.id;
        lStamm = BcPlanung.NeuerPlantagStamm(db);
        lStamm.Kürzel = "F";
        lStamm.Bezeichnung = "Frühdienst";
        lF = lStamm.id;
        BcTSZDB.Speichere(db, D.G);
      }
      string lText;
      DateTime lBis;
      using (var lForm = new Form { Width = 1400, Height = 700 })
      {
        var lPanel = ZeigePanel(lForm, new PanelPlanung());
        var lPlanung = Feld<GridPlanung>(lPanel, "mGridPlanung");
        var lGrid = Feld<UltraGrid>(lPlanung, "mGrid");
        var lFilter = Feld<object>(lPanel, "mFilterDatumsbereich");
        var lVon = (DateTime)lFilter.GetType().GetProperty("Von").GetValue(lFilter);
        lBis = (DateTime)lFilter.GetType().GetProperty("Bis").GetValue(lFilter);
        var lBen = lGrid.Rows.Single(r => r.Cells["MitarbeiterName"].Text.StartsWith("Ben"));
        Func<DateTime, UltraGridCell> lZelle = d => lBen.Cells["_PT_" + ((d - lVon).Days + 1)];
        var lDB = Feld<TSZDB>(lPlanung, "mTSZDB");
        lZelle(lBis.AddDays(-1)).Value = lDB.tPlantagStamm.Find(lS);
        lZelle(lBis).Value = lDB.tPlantagStamm.Find(lF);
        lGrid.Selected.Cells.Clear();
        lGrid.Selected.Cells.Add(lZelle(lBis.AddDays(-1)));
        lGrid.Selected.Cells.Add(lZelle(lBis));
        typeof(GridPlanung).GetMethod("CopyPasteKopiereSelektion", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPlanung, null);
        typeof(GridPlanung).GetField("mAktiveZelle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lPlanung, lZelle(lBis));
        using (var lJa = new Timer { Interval = 300 })
        {
          lJa.Tick += (s, e) => Application.OpenForms.OfType<Form>().SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Yes" || b.Text == "OK")?.PerformClick();
          lJa.Start();
          typeof(GridPlanung).GetMethod("CopyPasteFügeSelektionEin", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPlanung, null);
        }
        lText = lZelle(lBis).Text;
        lPanel.DeAktivieren();
      }
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        db.tPlantag.RemoveRange(db.tPlantag.Where(p => p.PlantagStammID == lS || p.PlantagStammID == lF));
        db.tPlantagStamm.RemoveRange(db.tPlantagStamm.Where(p => p.id == lS || p.id == lF));
        BcTSZDB.Speichere(db, D.G);
      }
      Assert.Equal("F", lText);
    }

    [Fact]
    public void Einsatzplanung_bleibt_nach_einem_Klick_gerollt()
    {
      // the grid rolled halfway by its scroll bar, a cell of Ben clicked (the panel reloads the rows): the cell stays where it
      // was clicked, the columns are not rolled back to the first
      MeldeEinsatzplanerAn();
      using (var lForm = new Form { Width = 700, Height = 700 })
      {
        var lPanel = ZeigePanel(lForm, new PanelPlanung());
        var lGrid = Feld<UltraGrid>(Feld<GridPlanung>(lPanel, "mGridPlanung"), "mGrid");
        var lTabelle = lGrid.Controls.OfType<DataGridView>().Single();
        Rolle(lTabelle, 0.5);
        int lZeile = lGrid.Rows.Single(r => r.Cells["MitarbeiterName"].Text.StartsWith("Ben")).VisibleIndex;
        int lSpalte = lTabelle.HitTest(lTabelle.Width / 2, lTabelle.GetRowDisplayRectangle(lZeile, false).Y + 5).ColumnIndex;
        var lZelle = lTabelle.GetCellDisplayRectangle(lSpalte, lZeile, false);
        var lKlick = new MouseEventArgs(MouseButtons.Left, 1, lZelle.X + 5, lZelle.Y + 5, 0);
        typeof(DataGridView).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lTabelle, new object[] { lKlick });
        typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lTabelle, new object[] { lKlick });
        Assert.Equal(lZelle, lTabelle.GetCellDisplayRectangle(lSpalte, lZeile, false));
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Einsatzplanung_zeichnet_nach_dem_Verlassen_mit_gerollten_Summen()
    {
      // the grid rolled to its sums, then the panel left (its grid emptied to the name columns while still shown, as behind
      // the Zeitmodelle notice or before Weiter loads the next month): the grid still paints
      MeldeEinsatzplanerAn();
      using (var lForm = new Form { Width = 700, Height = 700 })
      {
        var lPanel = ZeigePanel(lForm, new PanelPlanung());
        var lTabelle = Feld<UltraGrid>(Feld<GridPlanung>(lPanel, "mGridPlanung"), "mGrid").Controls.OfType<DataGridView>().Single();
        Rolle(lTabelle, 1);
        lPanel.DeAktivieren();
        using (var lBild = new System.Drawing.Bitmap(lTabelle.Width, lTabelle.Height)) lTabelle.DrawToBitmap(lBild, new System.Drawing.Rectangle(0, 0, lBild.Width, lBild.Height));
      }
    }

    [Fact]
    public void Einsatzplanung_nimmt_nach_einem_Panelwechsel_die_Tasten_beim_Klick_auf_einen_Tag()
    {
      // a box of the panel shown before had the focus and went with its panel (as the main window swaps panels): a click on a
      // day cell of Ben gives the grid the focus, so the Kürzel (or Delete) typed next reaches it
      MeldeEinsatzplanerAn();
      using (var lForm = new Form { Width = 1400, Height = 700 })
      using (var lVorher = new TextBox())
      {
        lForm.Controls.Add(lVorher);
        lForm.Show();
        lVorher.Focus();
        lForm.Controls.Remove(lVorher);
        var lPanel = ZeigePanel(lForm, new PanelPlanung());
        var lGrid = Feld<UltraGrid>(Feld<GridPlanung>(lPanel, "mGridPlanung"), "mGrid");
        var lTabelle = lGrid.Controls.OfType<DataGridView>().Single();
        var lZelle = lTabelle.GetCellDisplayRectangle(lTabelle.Columns["_PT_1"].Index, lGrid.Rows.Single(r => r.Cells["MitarbeiterName"].Text.StartsWith("Ben")).VisibleIndex, false);
        Klicke(lTabelle, lZelle.X + 5, lZelle.Y + 5);
        Assert.True(lTabelle.Focused);
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Einsatzplanung_zeigt_die_Summen_beim_ersten_Öffnen()
    {
      // Ben planned today with 8 hours: the plan total of his row is there when the panel is first shown (the grid's rows
      // are filled while its events are off)
      MeldeEinsatzplanerAn();
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lStamm = BcPlanung.NeuerPlantagStamm(db);
        lStamm.Kürzel = "T";
        lStamm.PlanSollzeit = 480;
        BcPlanung.ErzeugeNeuenPlantag(db, lStamm, DateTime.Today, db.tBenutzer.Find(D.Ben));
        BcTSZDB.Speichere(db, D.G);
      }
      using (var lForm = new Form { Height = 700 })
      {
        var lPanel = ZeigePanel(lForm, new PanelPlanung());
        var lGrid = Feld<UltraGrid>(Feld<GridPlanung>(lPanel, "mGridPlanung"), "mGrid");
        Assert.Equal("08:00", lGrid.Rows.Single(r => r.Cells["MitarbeiterName"].Text.StartsWith("Ben")).Cells["SummePlanSollzeit"].Value);
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Einsatzplanung_zeigt_nach_Weiter_die_Tage_des_neuen_Monats()
    {
      // "Weiter" month by month for a year and "Zurück" back (the range the other tests see): the grid has a day column for each
      // day of the month shown (a longer month's last days stayed as columns without a date after a shorter one was shown, whose
      // rows then could not be shown)
      MeldeEinsatzplanerAn();
      using (var lForm = new Form { Height = 700 })
      {
        var lPanel = ZeigePanel(lForm, new PanelPlanung());
        var lFilter = Feld<FilterDatumsbereich>(lPanel, "mFilterDatumsbereich");
        PrüfeTagesspaltenNachWeiterUndZurück(lFilter, Feld<UltraGrid>(Feld<GridPlanung>(lPanel, "mGridPlanung"), "mGrid"), "_PT_");
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Buchungsart_Farbe_gewählt_lässt_keine_Zeile_aktiv()
    {
      // "Bearbeiten", the colour cell activated: its dialog (cancelled here) is followed by ActiveRow = null in the panel's
      // AfterCellActivate, which raised that event again without an active cell (NullReferenceException)
      MeldeSuperUserAn();
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelBuchungsArten());
        var lGrid = Feld<UltraGrid>(lPanel, "mGridBuchungsArten");
        typeof(PanelBuchungsArten).GetMethod("BearbeiteBuchungsart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, null);
        using (var lAbbrechen = new Timer { Interval = 300 })
        {
          lAbbrechen.Tick += (s, e) => Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Modal)?.Close();
          lAbbrechen.Start();
          var lTabelle = lGrid.Controls.OfType<DataGridView>().Single();
          var lZelle = lTabelle.GetCellDisplayRectangle(lTabelle.Columns["FarbCode"].Index, lTabelle.CurrentCell.RowIndex, false);
          DrückeLinks(lTabelle, lZelle.X + 5, lZelle.Y + 5);
        }
        Assert.Null(lGrid.ActiveRow);
        lPanel.DeAktivieren();
      }
    }

    [Fact]
    public void Anwesenheit_Klick_auf_eine_Zeile_ruft_die_Auswahl_einmal()
    {
      // a row clicked: the panel's AfterSelectChange handler selects the active row again by code, which raises no further
      // selection event (it called itself until the stack overflowed; counted here, stopped at a depth of 3)
      MeldeSuperUserAn();
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelAnwesenheit());
        var lGrid = Feld<UltraGrid>(Feld<GridAnwesenheit2>(lPanel, "mGridAnwesenheit"), "mGridAnwesenheit");
        // loaded, no row is active (each shows its colour)
        Assert.Null(lGrid.ActiveRow);
        var lEreignis = typeof(UltraGridBase).GetField("AfterSelectChange", BindingFlags.Instance | BindingFlags.NonPublic);
        var lHandler = (AfterSelectChangeEventHandler)lEreignis.GetValue(lGrid);
        int lTiefe = 0, lMaximum = 0;
        lEreignis.SetValue(lGrid, (AfterSelectChangeEventHandler)((s, e) => { lMaximum = Math.Max(lMaximum, ++lTiefe); if (lTiefe < 3) lHandler(s, e); lTiefe--; }));
        var lTabelle = lGrid.Controls.OfType<DataGridView>().Single();
        var lZelle = lTabelle.GetCellDisplayRectangle(0, 1, false);
        DrückeLinks(lTabelle, lZelle.X + 5, lZelle.Y + 5);
        Assert.Equal(1, lMaximum);
        Assert.True(lGrid.Rows.Single(r => r.VisibleIndex == 1).Selected);
        // Home activates the first row; a click on a row's selector activates and selects its row (Mono's grid only selected it,
        // which the panel's handler cleared for want of an active row)
        typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lTabelle, new object[] { new KeyEventArgs(Keys.Home) });
        Assert.Equal(0, lGrid.ActiveRow.VisibleIndex);
        Assert.True(lGrid.ActiveRow.Selected);
        var lZeile = lTabelle.GetRowDisplayRectangle(1, false);
        DrückeLinks(lTabelle, lZeile.X + 3, lZeile.Y + 5);
        Assert.Equal(1, lGrid.ActiveRow?.VisibleIndex);
        Assert.True(lGrid.ActiveRow.Selected);
        lPanel.DeAktivieren();
      }
    }

    /// <summary>Super user with full rights on the Einsatzplanung.</summary>
    private void MeldeEinsatzplanerAn()
    {
      MeldeSuperUserAn();
      D.G.AngemeldeterMitarbeiter.TBerechtigung._Berechtigung.Einsatzplanung = Cytanex.TimeSafeZeiterfassung.Common.Berechtigung.RechtEinsatzplanung.Vollzugriff;
    }

    /// <summary>Drags the table's horizontal scroll bar to the given share of its range.</summary>
    private static void Rolle(DataGridView pTabelle, double pAnteil)
    {
      var lLeiste = pTabelle.Controls.OfType<HScrollBar>().Single();
      lLeiste.Value = (int)(lLeiste.Maximum * pAnteil);
      typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lLeiste, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, lLeiste.Value) });
    }

    private static void DrückeLinks(DataGridView pTabelle, int pX, int pY)
    {
      typeof(DataGridView).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pTabelle, new object[] { new MouseEventArgs(MouseButtons.Left, 1, pX, pY, 0) });
    }

    /// <summary>A left click at (pX, pY) as the window sees it: WM_LBUTTONDOWN, WM_LBUTTONUP.</summary>
    private static void Klicke(Control pZiel, int pX, int pY)
    {
      foreach (var lNachricht in new[] { 0x0201, 0x0202 })
        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pZiel, new object[] { Message.Create(pZiel.Handle, lNachricht, (IntPtr)(lNachricht == 0x0201 ? 1 : 0), (IntPtr)((pY << 16) | pX)) });
    }

    private static void DrückeTaste(Control pFeld, Keys pTaste)
    {
      typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pFeld, new object[] { pTaste });
    }

    /// <summary>A request type "Kurs" and an open request of Ben in it, today from 08:00 to 09:00 (as the request dialog makes it); its type's ID.</summary>
    private Guid ErzeugeKursAntragVonBen()
    {
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var a = BcAntrag.NeueAntragsArt(db);
        a.Name = "Kurs";
        a.Buchungsart = db.tBuchungsArt.First();
        BcAntrag.AntragErzeugen(db, DateTime.Today, DateTime.Today, db.tBenutzer.Find(D.Ben), a, Cytanex.TimeSafeZeiterfassung.Common.Konstanten.DauerOptionenWert.VonBisZeit, 480, 540, null, 0, "", D.G, null, out _);
        BcTSZDB.Speichere(db, D.G);
        return a.ID;
      }
    }

    /// <summary>The request panel's state filter keeps the state chosen last for the next panel (a static field, as in the
    /// program); puts back its start value, which the other tests' panels list Ben's open request under.</summary>
    private static void SetzeAntragsfilterZurück()
    {
      typeof(FilterAnträge).GetField("LetzterZustandID", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, TAntrag.AntragsStatus.InBearbeitung);
    }

    /// <summary>Removes what ErzeugeKursAntragVonBen made: the request type and its requests still there, with their bookings.</summary>
    private void LöscheKursAntrag(Guid pArt)
    {
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        foreach (var a in db.tAntrag.Where(x => x.ArtID == pArt).ToList()) BcAntrag.LöscheAntrag(db, a);
        db.tAntragsArt.Remove(db.tAntragsArt.Find(pArt));
        BcTSZDB.Speichere(db, D.G);
      }
    }

    [Fact]
    public void Antragspanel_listet_offene_Anträge_und_benennt_die_Zustände()
    {
      // an open request of Ben, from 08:00 to 09:00 (as the request dialog makes it): the panel's default state lists it,
      // and the state filter offers words
      MeldeSuperUserAn();
      var lArt = ErzeugeKursAntragVonBen();
      string[] lAnträge, lZustände;
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelAnträge());
        lAnträge = Feld<UltraGrid>(lPanel, "mGridAnträge").Rows.Select(r => ((TAntrag)r.ListObject).Art.Name).ToArray();
        var lZustand = Feld<Infragistics.Win.UltraWinEditors.UltraComboEditor>(Feld<FilterAnträge>(lPanel, "mFilterAnträge"), "mDropDownZustand");
        lZustände = lZustand.ValueList.ValueListItems.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText).ToArray();
        lPanel.DeAktivieren();
      }
      LöscheKursAntrag(lArt);
      Assert.Equal(new[] { "Kurs" }, lAnträge);
      Assert.DoesNotContain(lZustände, t => t.StartsWith("AntragsStatus_"));
    }

    [Fact]
    public void Antragspanel_filtert_nach_Pfeiltaste_im_geschlossenen_Zustand()
    {
      // Ben's open request listed under the default state; Down in the closed state box chooses "Bewilligt", which lists it no more
      MeldeSuperUserAn();
      var lArt = ErzeugeKursAntragVonBen();
      int lVorher, lNachher;
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelAnträge());
        var lGrid = Feld<UltraGrid>(lPanel, "mGridAnträge");
        lVorher = lGrid.Rows.Count;
        var lZustand = Feld<Control>(Feld<FilterAnträge>(lPanel, "mFilterAnträge"), "mDropDownZustand").Controls.OfType<ComboBox>().Single();
        typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lZustand, new object[] { Message.Create(lZustand.Handle, 0x0100, (IntPtr)Keys.Down, IntPtr.Zero) });
        lNachher = lGrid.Rows.Count;
        lPanel.DeAktivieren();
      }
      LöscheKursAntrag(lArt);
      SetzeAntragsfilterZurück();
      Assert.Equal(1, lVorher);
      Assert.Equal(0, lNachher);
    }

    [Fact]
    public void Antrag_Begründung_nimmt_Eingabe_nach_einem_Klick()
    {
      // Ben's open request listed, one click into its reason cell (the row activated by that click): the cell is in edit mode
      MeldeSuperUserAn();
      var lArt = ErzeugeKursAntragVonBen();
      bool lBearbeitet;
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelAnträge());
        var lTabelle = Feld<UltraGrid>(lPanel, "mGridAnträge").Controls.OfType<DataGridView>().Single();
        var lZelle = lTabelle.GetCellDisplayRectangle(lTabelle.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "Begründung" || c.Name == "Begründung").Index, 0, false);
        Klicke(lTabelle, lZelle.X + 5, lZelle.Y + 5);
        lBearbeitet = lTabelle.IsCurrentCellInEditMode;
        lPanel.DeAktivieren();
      }
      LöscheKursAntrag(lArt);
      Assert.True(lBearbeitet);
    }

    [Fact]
    public void Antrag_gelöscht_leert_die_Buchungen_des_einzigen_Antrags()
    {
      // the only listed request of Ben (08:00 to 09:00, its booking shown), "Löschen", Yes: the bookings pane is emptied
      MeldeSuperUserAn();
      var lArt = ErzeugeKursAntragVonBen();
      int lVorher, lNachher;
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelAnträge());
        var lBuchungen = Feld<GridBuchungen2>(lPanel, "mGridBuchungen");
        lVorher = lBuchungen.Buchungen().Count;
        using (var lJa = new Timer { Interval = 300 })
        {
          lJa.Tick += (s, e) => Application.OpenForms.OfType<Form>().SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Yes")?.PerformClick();
          lJa.Start();
          typeof(PanelAnträge).GetMethod("LöscheAntrag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, null);
        }
        lNachher = lBuchungen.Buchungen().Count;
        lPanel.DeAktivieren();
      }
      LöscheKursAntrag(lArt);
      Assert.Equal(1, lVorher);
      Assert.Equal(0, lNachher);
    }

    [Fact]
    public void Antrag_mit_geänderter_Buchung_gelöscht_lässt_Neu_speichern()
    {
      // Ben's request, its booking changed in the bookings pane (saved, its Zustand read as the grid shows it), "Löschen", Yes: "Neu" saves first without "Daten wurden geändert"
      MeldeSuperUserAn();
      var lArt = ErzeugeKursAntragVonBen();
      Exception lFehler;
      using (var lForm = new Form())
      {
        var lPanel = ZeigePanel(lForm, new PanelAnträge());
        var lBuchung = Feld<GridBuchungen2>(lPanel, "mGridBuchungen").Buchungen().Single();
        lBuchung.Kommt = 495;
        var lSpeichern = typeof(PanelBasis).GetMethod("Speichern", BindingFlags.Instance | BindingFlags.NonPublic);
        lSpeichern.Invoke(lPanel, null);
        _ = lBuchung._BuchungsStatus;
        using (var lJa = new Timer { Interval = 300 })
        {
          lJa.Tick += (s, e) => Application.OpenForms.OfType<Form>().SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == "Yes")?.PerformClick();
          lJa.Start();
          typeof(PanelAnträge).GetMethod("LöscheAntrag", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, null);
        }
        lFehler = Record.Exception(() => lSpeichern.Invoke(lPanel, null));
        lPanel.DeAktivieren();
      }
      LöscheKursAntrag(lArt);
      Assert.Null(lFehler?.InnerException);
    }

    [Fact]
    public void Einsatzplanung_zählt_eine_gelöschte_Buchung_nicht_zur_Istzeit()
    {
      // a day of Ben with a booking of 1 h and a deleted one of 2 h (as a rejected request leaves it): the planning data the
      // panel builds for the day count 1 h, as the day totals do
      MeldeSuperUserAn();
      var lTag = DateTime.Today.AddDays(-20);
      var lBuchungen = new List<Guid>();
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        foreach (var (lKommt, lGelöscht) in new[] { (480, false), (600, true) })
        {
          var b = BcBuchungen.ErzeugeNeueBuchung(db, D.G.Uhr.AktuelleZeit);
          b.TBenutzer = db.tBenutzer.Find(D.Ben);
          b.TBuchungsArt = db.tBuchungsArt.Find(new Guid("00000000-0000-0000-0000-000000000001"));
          b.Datum = lTag;
          b.Kommt = lKommt;
          b.Geht = lKommt + (lGelöscht ? 120 : 60);
          b.Geloescht = lGelöscht;
          lBuchungen.Add(b.Id);
        }
        BcTSZDB.Speichere(db, D.G);
      }
      int lIstzeit;
      using (var lPanel = new PanelPlanung())
      using (var db = D.G.NeueTSZDBZumÄndern)
      {
        var lDaten = (List<PlantagDaten>)typeof(PanelPlanung).GetMethod("BestimmePlantagdaten", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lPanel, new object[] { db, db.tBenutzer.Find(D.Ben), lTag, lTag });
        lIstzeit = lDaten.Single().Istzeit;
        lBuchungen.ForEach(i => BcBuchungen.Lösche(db, db.tBuchung.Find(i), D.G, true));
        BcTSZDB.Speichere(db, D.G);
      }
      Assert.Equal(60, lIstzeit);
    }

    /// <summary>As HauptFenster: the global data with a super user signed in.</summary>
    private void MeldeSuperUserAn()
    {
      var lProgramm = typeof(HauptFenster).Assembly.GetType("Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Programm");
      lProgramm.GetProperty("GlobaleDaten", BindingFlags.Static | BindingFlags.Public).SetValue(null, D.G);
      D.G.AngemeldeterMitarbeiter = BcMitarbeiter.ErzeugeSuperUser("test");
    }

    /// <summary>The request dialog opened as PanelAnträge does, signed in as Ben (the other tests, the service's ones too, keep
    /// the previous employee).</summary>
    private object ZeigeAntragAlsBen()
    {
      var lVorher = D.G.AngemeldeterMitarbeiter;
      using (var db = D.G.NeueTSZDB)
        D.G.AngemeldeterMitarbeiter = db.tBenutzer.Find(D.Ben);
      object lAntwort;
      using (var db = D.G.NeueTSZDBZumÄndern)
        lAntwort = typeof(Antrag).GetMethod("Zeige", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { null, db, null, null });
      D.G.AngemeldeterMitarbeiter = lVorher;
      return lAntwort;
    }

    /// <summary>A started timer that hands the dialog TDialog, once it is open (modal), to pAktion.</summary>
    private static Timer BeiDialog<TDialog>(Action<TDialog> pAktion) where TDialog : Form
    {
      var lTimer = new Timer { Interval = 300 };
      lTimer.Tick += (s, e) =>
      {
        var lDialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault();
        if (lDialog == null) return;
        lTimer.Stop();
        pAktion(lDialog);
      };
      lTimer.Start();
      return lTimer;
    }

    /// <summary>The panel filling a shown form and activated, as HauptFenster shows a panel.</summary>
    /// <summary>"Weiter" month by month for a year, then "Zurück" back: after each step the grid has one day column (key
    /// beginning with pPräfix) for each day of the range shown.</summary>
    private static void PrüfeTagesspaltenNachWeiterUndZurück(FilterDatumsbereich pFilter, UltraGrid pGrid, string pPräfix)
    {
      for (int i = 0; i < 24; i++)
      {
        Feld<Button>(pFilter, i < 12 ? "mButtonDatumRechts" : "mButtonDatumLinks").PerformClick();
        Application.DoEvents();
        Assert.Equal((pFilter.Bis - pFilter.Von).Days + 1, pGrid.DisplayLayout.Bands[0].Columns.Count(c => c.Key.StartsWith(pPräfix)));
      }
    }

    private static T ZeigePanel<T>(Form pForm, T pPanel) where T : PanelBasis
    {
      pPanel.Dock = DockStyle.Fill;
      pForm.Controls.Add(pPanel);
      pForm.Show();
      pPanel.Aktivieren();
      Application.DoEvents();
      return pPanel;
    }

    private static T Feld<T>(object pObjekt, string pName)
    {
      return (T)pObjekt.GetType().GetField(pName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pObjekt);
    }
  }
}
