/*
 * Shows a modal dialog for editing one TStellvertretung record: a person to be represented and a
 * deputy, each chosen through an org-unit dropdown that filters that person's employee dropdown,
 * plus a from/to date range and a description. ZeigeStellvertretung is the entry point and sets
 * mDB and the record before anything else reads them. It then fills the org-unit lists, runs the
 * filter handler once per side, and only after that subscribes the handler to selection changes.
 * The BindingSource ties the controls to the record's properties, and OK closes the dialog only
 * when EingabenSindOk passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.Linq;

using Infragistics.Win;

using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
  public class StellvertretungDetail : System.Windows.Forms.Form
  {
    /// <summary>
    /// Record being edited; SetzeBindungenFürComboboxen makes it the BindingSource's DataSource, so
    /// it must be assigned before that call.
    /// </summary>
    private TStellvertretung mStellvertretung;
    /// <summary>
    /// Read by the org-unit selection handler to query employees, so it must be set before that
    /// handler first runs.
    /// </summary>
    public TSZDB mDB { get; private set; }

    public StellvertretungDetail()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Call order matters: lists first, then org-unit values, then filtering, then employee values,
    /// then event subscription. The using block disposes the dialog once ShowDialog returns its
    /// result.
    /// </summary>
    internal static DialogResult ZeigeStellvertretung(Form pBesitzer, TSZDB pDB, TStellvertretung pStellvertretung)
    {
      using (StellvertretungDetail lDialog = new())
      {
        lDialog.mDB = pDB;
        lDialog.mStellvertretung = pStellvertretung;

        lDialog.SetzeBindungenFürComboboxen(pDB);

        // Set while the handlers are still unsubscribed, so these assignments trigger no
        // filtering; the direct calls below do it instead.
        lDialog.mDropDownOrgEinheitZuVertretenderMitarbeiter.Value = pStellvertretung.OrgEinheitZuVertretenderMitarbeiterBindung;   // Bindung für edit Controls
        lDialog.mDropDownOrgEinheitStellvertretenderMitarbeiter.Value = pStellvertretung.OrgEinheitStellvertretenderMitarbeiterBindung;

        // Called directly with empty event args; the handler picks the matching employee dropdown
        // from the source's Name.
        lDialog.MDropDownOrgEinheit__SelektionGeändert(lDialog.mDropDownOrgEinheitZuVertretenderMitarbeiter, new Controls.DropDown._SelektionGeändertEventArgs());  // Benutzerliste initial filtern
        lDialog.MDropDownOrgEinheit__SelektionGeändert(lDialog.mDropDownOrgEinheitStellvertretenderMitarbeiter, new Controls.DropDown._SelektionGeändertEventArgs());

        // Assigned only after the calls above have filled each employee dropdown's ValueList.
        lDialog.mDropDownZuVertretenderMitarbeiter.Value = pStellvertretung.ZuVertretenderMitarbeiter;            // Wert auswählen und anzeigen
        lDialog.mDropDownStellvertretenderMitarbeiter.Value = pStellvertretung.StellvertretenderMitarbeiter;

        // Benutzerliste filtern, falls sich Org.-eineinheit ändert
        lDialog.mDropDownOrgEinheitZuVertretenderMitarbeiter._SelektionGeändert += new Controls.DropDown._SelektionGeändertEventHandler(lDialog.MDropDownOrgEinheit__SelektionGeändert);
        // Subscribed last, so only later changes to the org units refilter the employee lists.
        lDialog.mDropDownOrgEinheitStellvertretenderMitarbeiter._SelektionGeändert += new Controls.DropDown._SelektionGeändertEventHandler(lDialog.MDropDownOrgEinheit__SelektionGeändert);


        return lDialog.ShowDialog(pBesitzer);
      }
    }

    /// <summary>
    /// Gets employees for the logged-in user from the domain layer, passes them with all org units
    /// to SucheOrgEinheitenPersonal, sorts the result by Name and wraps each TOrgEinheit as an item
    /// showing its Name.
    /// </summary>
    private void SetzeBindungenFürComboboxen(TSZDB pDB)
    {
      TBenutzer lAngemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;

      List<TBenutzer> lBenutzer = Logik.DomainLayer.BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, Programm.GlobaleDaten, lAngemeldeterMitarbeiter);

      IEnumerable<ValueListItem> lOEs;
      lOEs = Logik.DomainLayer.BcOrgEinheiten
        .SucheOrgEinheitenPersonal(TSZDBEx.SucheOrgEinheiten(pDB), lBenutzer)
          .OrderBy(lOE => lOE.Name)
            .Select(lOE => new ValueListItem(lOE, lOE.Name));

      // One ValueList instance is shared by both org-unit dropdowns.
      ValueList lOrgEinheiten = new ValueList();
      lOrgEinheiten.ValueListItems.AddRange(lOEs.ToArray());
      mDropDownOrgEinheitStellvertretenderMitarbeiter.ValueList = lOrgEinheiten;
      mDropDownOrgEinheitZuVertretenderMitarbeiter.ValueList = lOrgEinheiten;

      // The record is bound only after the lists exist.
      mBindeStellvertretung.DataSource = mStellvertretung;
    }

    /// <summary>
    /// Any source whose Name differs from the deputy org-unit dropdown is treated as the
    /// represented side. If the source holds no TOrgEinheit, a null ID is passed to the search.
    /// </summary>
    private void MDropDownOrgEinheit__SelektionGeändert(Controls.DropDown pQuelle, Controls.DropDown._SelektionGeändertEventArgs pArgumente)
    {
      Controls.DropDown lDropDownOrgEinheit = pQuelle;

      Controls.DropDown lDropDownBenutzer = mDropDownZuVertretenderMitarbeiter;

      if (lDropDownOrgEinheit.Name == mDropDownOrgEinheitStellvertretenderMitarbeiter.Name)
      {
        lDropDownBenutzer = mDropDownStellvertretenderMitarbeiter;
      }

      Guid? lOrgEinheitID = null;
      if (lDropDownOrgEinheit.Value is TOrgEinheit _OrgEinheit)
      {
        lOrgEinheitID = _OrgEinheit.Id;
      }

      var lBenutzerInOEs = TSZDBEx.SucheMitarbeiter(mDB, null, null, lOrgEinheitID, null, null, null, true);
      // SetzeBenutzerListe sorts again by _Name. Because OrderBy is stable, this _Sortierung order
      // then only decides the order among equal names.
      var lBenutzerSortiert = lBenutzerInOEs.OrderBy(o => o._Sortierung);
      SetzeBenutzerListe(lBenutzerSortiert.ToList(), lDropDownBenutzer);

      // Focus goes to the org-unit dropdown if nothing is selected there, otherwise to the
      // employee dropdown if it has no selection, and otherwise stays where it is.
      if (lDropDownOrgEinheit.SelectedIndex == -1)
      {
        lDropDownOrgEinheit.Focus();
      }
      else if (lDropDownBenutzer.SelectedIndex == -1)
      {
        lDropDownBenutzer.Focus();
      }
    }

    /// <summary>
    /// Builds a new ValueList on each call and replaces the dropdown's previous list. Each item's
    /// value is the TBenutzer and its text is _Name.
    /// </summary>
    private void SetzeBenutzerListe(List<TBenutzer> pBenutzer, Controls.DropDown pDropDown)
    {
      var lBenutzer = pBenutzer.OrderBy(lMA => lMA._Name).Select(lMA => new ValueListItem(lMA, lMA._Name));
      ValueList lBenutzerListe = new ValueList();
      lBenutzerListe.ValueListItems.AddRange(lBenutzer.ToArray());
      pDropDown.ValueList = lBenutzerListe;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, which focuses the field, shows a warning
    /// and returns false.
    /// </summary>
    private bool EingabenSindOk()
    {
      // Fails when the value is null or not a TBenutzer.
      if (mDropDownZuVertretenderMitarbeiter.Value as TBenutzer is not TBenutzer lZuVertretenderBenutzer)
      {
        mDropDownZuVertretenderMitarbeiter.Focus();
        Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.BenutzerWählen, Resources.Stellvertretung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        mDropDownZuVertretenderMitarbeiter.DroppedDown = true;
        return false;
      }

      if (mDropDownStellvertretenderMitarbeiter.Value as TBenutzer is not TBenutzer lStellvertreter)
      {
        mDropDownStellvertretenderMitarbeiter.Focus();
        Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.BenutzerWählen, Resources.Stellvertretung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        mDropDownStellvertretenderMitarbeiter.DroppedDown = true;
        return false;
      }

      // Two selections count as the same person by Id, and this case reuses the BenutzerWählen
      // message.
      if (lZuVertretenderBenutzer.Id == lStellvertreter.Id)
      {
        mDropDownStellvertretenderMitarbeiter.Focus();
        Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.BenutzerWählen, Resources.Stellvertretung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        mDropDownStellvertretenderMitarbeiter.DroppedDown = true;
        return false;
      }

      // The cast gives null when the editor holds no DateTime.
      DateTime? lVon = mDateVon.Value as DateTime?;
      if (lVon == null)
      {
        mDateVon.Focus();
        Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.StellvertretungDetailDatumVonFehlt, Resources.Stellvertretung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        mDateVon.SelectAll();
        mDateVon.Focus();
        return false;
      }

      DateTime? lBis = mDateBis.Value as DateTime?;
      if (lBis == null)
      {
        mDateBis.Focus();
        Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.StellvertretungDetailDatumBisFehlt, Resources.Stellvertretung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        mDateBis.SelectAll();
        mDateBis.Focus();
        return false;
      }

      // Equal dates pass, e.g. Von = Bis = 1 March gives a one-day span. A Bis before Von reuses
      // the missing-date message.
      if (lBis < lVon)
      {
        mDateBis.Focus();
        Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.StellvertretungDetailDatumBisFehlt, Resources.Stellvertretung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        mDateBis.SelectAll();
        mDateBis.Focus();
        return false;
      }



      return true;
    }

    /// <summary>
    /// On failed validation the dialog stays open with the offending field focused.
    /// </summary>
    private void mButtonOK_Click(object sender, EventArgs e)
    {
      if (EingabenSindOk())
      {
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.Close();
      }
    }

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The components container owns the BindingSource created in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls from resources. It binds the date editors to Von and Bis
    /// (limited to 2000-01-01 through 2099-12-31), the description to Beschreibung, and
    /// LetzteAenderung as read-only. The org-unit dropdowns write back on property change, while
    /// the employee dropdowns use the default update mode.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StellvertretungDetail));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
      this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
      this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
      this.mBindeStellvertretung = new System.Windows.Forms.BindingSource(this.components);
      this.mLabelZuVertretenderMitarbeiter = new Infragistics.Win.Misc.UltraLabel();
      this.mLabelStellvertretenderMitarbeiter = new Infragistics.Win.Misc.UltraLabel();
      this.mLabelVon = new Infragistics.Win.Misc.UltraLabel();
      this.mDateVon = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.mDateBis = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
      this.mTextBeschreibung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.mTextLetzteÄnderung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.label8 = new Infragistics.Win.Misc.UltraLabel();
      this.mLabelOrgeinheitZuVertretenderMitarbeiter = new Infragistics.Win.Misc.UltraLabel();
      this.mLabelOrgEinheitStellvertretenderMitarbeiter = new Infragistics.Win.Misc.UltraLabel();
      this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter = new Controls.DropDown();
      this.mDropDownZuVertretenderMitarbeiter = new Controls.DropDown();
      this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter = new Controls.DropDown();
      this.mDropDownStellvertretenderMitarbeiter = new Controls.DropDown();
      this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
      this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
      this.mPanelButtons.ClientArea.SuspendLayout();
      this.mPanelButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mBindeStellvertretung)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDateVon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDateBis)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mTextBeschreibung)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mTextLetzteÄnderung)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
      this.ultraGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheitZuVertretenderMitarbeiter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownZuVertretenderMitarbeiter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
      this.ultraGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheitStellvertretenderMitarbeiter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownStellvertretenderMitarbeiter)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
      this.ultraGroupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
      this.ultraGroupBox4.SuspendLayout();
      this.SuspendLayout();
      // 
      // mPanelButtons
      // 
      resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
      // 
      // mPanelButtons.ClientArea
      // 
      resources.ApplyResources(this.mPanelButtons.ClientArea, "mPanelButtons.ClientArea");
      this.mPanelButtons.ClientArea.Controls.Add(this.mButtonOK);
      this.mPanelButtons.ClientArea.Controls.Add(this.mButtonAbbrechen);
      this.mPanelButtons.Name = "mPanelButtons";
      // 
      // mButtonOK
      // 
      resources.ApplyResources(this.mButtonOK, "mButtonOK");
      this.mButtonOK.Name = "mButtonOK";
      this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
      // 
      // mButtonAbbrechen
      // 
      resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
      this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mButtonAbbrechen.Name = "mButtonAbbrechen";
      // 
      // mBindeStellvertretung
      // 
      this.mBindeStellvertretung.DataSource = typeof(TStellvertretung);
      // 
      // mLabelZuVertretenderMitarbeiter
      // 
      resources.ApplyResources(this.mLabelZuVertretenderMitarbeiter, "mLabelZuVertretenderMitarbeiter");
      appearance1.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(appearance1, "appearance1");
      this.mLabelZuVertretenderMitarbeiter.Appearance = appearance1;
      this.mLabelZuVertretenderMitarbeiter.Name = "mLabelZuVertretenderMitarbeiter";
      // 
      // mLabelStellvertretenderMitarbeiter
      // 
      resources.ApplyResources(this.mLabelStellvertretenderMitarbeiter, "mLabelStellvertretenderMitarbeiter");
      appearance2.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(appearance2, "appearance2");
      this.mLabelStellvertretenderMitarbeiter.Appearance = appearance2;
      this.mLabelStellvertretenderMitarbeiter.Name = "mLabelStellvertretenderMitarbeiter";
      // 
      // mLabelVon
      // 
      resources.ApplyResources(this.mLabelVon, "mLabelVon");
      appearance3.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(appearance3, "appearance3");
      this.mLabelVon.Appearance = appearance3;
      this.mLabelVon.Name = "mLabelVon";
      // 
      // mDateVon
      // 
      resources.ApplyResources(this.mDateVon, "mDateVon");
      this.mDateVon.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeStellvertretung, "Von", true));
      this.mDateVon.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
      this.mDateVon.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.mDateVon.Name = "mDateVon";
      // 
      // mDateBis
      // 
      resources.ApplyResources(this.mDateBis, "mDateBis");
      this.mDateBis.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeStellvertretung, "Bis", true));
      this.mDateBis.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
      this.mDateBis.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
      this.mDateBis.Name = "mDateBis";
      // 
      // mTextBeschreibung
      // 
      resources.ApplyResources(this.mTextBeschreibung, "mTextBeschreibung");
      this.mTextBeschreibung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeStellvertretung, "Beschreibung", true));
      this.mTextBeschreibung.Name = "mTextBeschreibung";
      // 
      // mTextLetzteÄnderung
      // 
      resources.ApplyResources(this.mTextLetzteÄnderung, "mTextLetzteÄnderung");
      this.mTextLetzteÄnderung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeStellvertretung, "LetzteAenderung", true));
      this.mTextLetzteÄnderung.Name = "mTextLetzteÄnderung";
      this.mTextLetzteÄnderung.ReadOnly = true;
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      appearance4.BackColor = System.Drawing.Color.Transparent;
      appearance4.BackColorDisabled2 = System.Drawing.Color.Transparent;
      resources.ApplyResources(appearance4, "appearance4");
      this.label8.Appearance = appearance4;
      this.label8.Name = "label8";
      // 
      // mLabelOrgeinheitZuVertretenderMitarbeiter
      // 
      resources.ApplyResources(this.mLabelOrgeinheitZuVertretenderMitarbeiter, "mLabelOrgeinheitZuVertretenderMitarbeiter");
      appearance5.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(appearance5, "appearance5");
      this.mLabelOrgeinheitZuVertretenderMitarbeiter.Appearance = appearance5;
      this.mLabelOrgeinheitZuVertretenderMitarbeiter.Name = "mLabelOrgeinheitZuVertretenderMitarbeiter";
      // 
      // mLabelOrgEinheitStellvertretenderMitarbeiter
      // 
      resources.ApplyResources(this.mLabelOrgEinheitStellvertretenderMitarbeiter, "mLabelOrgEinheitStellvertretenderMitarbeiter");
      appearance6.BackColor = System.Drawing.Color.Transparent;
      resources.ApplyResources(appearance6, "appearance6");
      this.mLabelOrgEinheitStellvertretenderMitarbeiter.Appearance = appearance6;
      this.mLabelOrgEinheitStellvertretenderMitarbeiter.Name = "mLabelOrgEinheitStellvertretenderMitarbeiter";
      // 
      // ultraGroupBox1
      // 
      resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
      this.ultraGroupBox1.Controls.Add(this.mDropDownOrgEinheitZuVertretenderMitarbeiter);
      this.ultraGroupBox1.Controls.Add(this.mDropDownZuVertretenderMitarbeiter);
      this.ultraGroupBox1.Controls.Add(this.mLabelZuVertretenderMitarbeiter);
      this.ultraGroupBox1.Controls.Add(this.mLabelOrgeinheitZuVertretenderMitarbeiter);
      this.ultraGroupBox1.Name = "ultraGroupBox1";
      // 
      // mDropDownOrgEinheitZuVertretenderMitarbeiter
      // 
      resources.ApplyResources(this.mDropDownOrgEinheitZuVertretenderMitarbeiter, "mDropDownOrgEinheitZuVertretenderMitarbeiter");
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeStellvertretung, "OrgEinheitZuVertretenderMitarbeiterBindung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter.DisplayMember = "Name";
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter.DropDownListWidth = -1;
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter.Name = "mDropDownOrgEinheitZuVertretenderMitarbeiter";
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.mDropDownOrgEinheitZuVertretenderMitarbeiter.ValueMember = "Instanz";
      // 
      // mDropDownZuVertretenderMitarbeiter
      // 
      resources.ApplyResources(this.mDropDownZuVertretenderMitarbeiter, "mDropDownZuVertretenderMitarbeiter");
      this.mDropDownZuVertretenderMitarbeiter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      this.mDropDownZuVertretenderMitarbeiter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
      this.mDropDownZuVertretenderMitarbeiter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeStellvertretung, "ZuVertretenderMitarbeiter", true));
      this.mDropDownZuVertretenderMitarbeiter.DisplayMember = "_Name";
      this.mDropDownZuVertretenderMitarbeiter.DropDownListWidth = -1;
      this.mDropDownZuVertretenderMitarbeiter.Name = "mDropDownZuVertretenderMitarbeiter";
      this.mDropDownZuVertretenderMitarbeiter.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.mDropDownZuVertretenderMitarbeiter.ValueMember = "Instanz";
      // 
      // ultraGroupBox2
      // 
      resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
      this.ultraGroupBox2.Controls.Add(this.mDropDownOrgEinheitStellvertretenderMitarbeiter);
      this.ultraGroupBox2.Controls.Add(this.mDropDownStellvertretenderMitarbeiter);
      this.ultraGroupBox2.Controls.Add(this.mLabelStellvertretenderMitarbeiter);
      this.ultraGroupBox2.Controls.Add(this.mLabelOrgEinheitStellvertretenderMitarbeiter);
      this.ultraGroupBox2.Name = "ultraGroupBox2";
      // 
      // mDropDownOrgEinheitStellvertretenderMitarbeiter
      // 
      resources.ApplyResources(this.mDropDownOrgEinheitStellvertretenderMitarbeiter, "mDropDownOrgEinheitStellvertretenderMitarbeiter");
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeStellvertretung, "OrgEinheitStellvertretenderMitarbeiterBindung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter.DisplayMember = "Name";
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter.DropDownListWidth = -1;
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter.Name = "mDropDownOrgEinheitStellvertretenderMitarbeiter";
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.mDropDownOrgEinheitStellvertretenderMitarbeiter.ValueMember = "Instanz";
      // 
      // mDropDownStellvertretenderMitarbeiter
      // 
      resources.ApplyResources(this.mDropDownStellvertretenderMitarbeiter, "mDropDownStellvertretenderMitarbeiter");
      this.mDropDownStellvertretenderMitarbeiter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
      this.mDropDownStellvertretenderMitarbeiter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
      this.mDropDownStellvertretenderMitarbeiter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeStellvertretung, "StellvertretenderMitarbeiter", true));
      this.mDropDownStellvertretenderMitarbeiter.DisplayMember = "_Name";
      this.mDropDownStellvertretenderMitarbeiter.DropDownListWidth = -1;
      this.mDropDownStellvertretenderMitarbeiter.Name = "mDropDownStellvertretenderMitarbeiter";
      this.mDropDownStellvertretenderMitarbeiter.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
      this.mDropDownStellvertretenderMitarbeiter.ValueMember = "Instanz";
      // 
      // ultraGroupBox3
      // 
      resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
      this.ultraGroupBox3.Controls.Add(this.mDateVon);
      this.ultraGroupBox3.Controls.Add(this.mLabelVon);
      this.ultraGroupBox3.Controls.Add(this.mDateBis);
      this.ultraGroupBox3.Name = "ultraGroupBox3";
      // 
      // ultraGroupBox4
      // 
      resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
      this.ultraGroupBox4.Controls.Add(this.mTextBeschreibung);
      this.ultraGroupBox4.Controls.Add(this.mTextLetzteÄnderung);
      this.ultraGroupBox4.Controls.Add(this.label8);
      this.ultraGroupBox4.Name = "ultraGroupBox4";
      // 
      // StellvertretungDetail
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.ultraGroupBox4);
      this.Controls.Add(this.ultraGroupBox3);
      this.Controls.Add(this.ultraGroupBox2);
      this.Controls.Add(this.ultraGroupBox1);
      this.Controls.Add(this.mPanelButtons);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "StellvertretungDetail";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.mPanelButtons.ClientArea.ResumeLayout(false);
      this.mPanelButtons.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mBindeStellvertretung)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDateVon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDateBis)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mTextBeschreibung)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mTextLetzteÄnderung)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
      this.ultraGroupBox1.ResumeLayout(false);
      this.ultraGroupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheitZuVertretenderMitarbeiter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownZuVertretenderMitarbeiter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
      this.ultraGroupBox2.ResumeLayout(false);
      this.ultraGroupBox2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheitStellvertretenderMitarbeiter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownStellvertretenderMitarbeiter)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
      this.ultraGroupBox3.ResumeLayout(false);
      this.ultraGroupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
      this.ultraGroupBox4.ResumeLayout(false);
      this.ultraGroupBox4.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Typed to TStellvertretung at design time; SetzeBindungenFürComboboxen replaces this with the
    /// actual record.
    /// </summary>
    private System.Windows.Forms.BindingSource mBindeStellvertretung;
    private Controls.DropDown mDropDownZuVertretenderMitarbeiter;
    private Infragistics.Win.Misc.UltraLabel mLabelZuVertretenderMitarbeiter;
    private Controls.DropDown mDropDownStellvertretenderMitarbeiter;
    private Infragistics.Win.Misc.UltraLabel mLabelStellvertretenderMitarbeiter;
    private Infragistics.Win.Misc.UltraLabel mLabelVon;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mDateVon;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mDateBis;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBeschreibung;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextLetzteÄnderung;
    private Infragistics.Win.Misc.UltraLabel label8;
    private Infragistics.Win.Misc.UltraPanel mPanelButtons;
    private Infragistics.Win.Misc.UltraButton mButtonOK;
    private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
    /// <summary>
    /// Value list is shared with mDropDownOrgEinheitStellvertretenderMitarbeiter, and a change to
    /// either one refilters its own employee dropdown.
    /// </summary>
    private Controls.DropDown mDropDownOrgEinheitZuVertretenderMitarbeiter;
    private Infragistics.Win.Misc.UltraLabel mLabelOrgeinheitZuVertretenderMitarbeiter;
    private Controls.DropDown mDropDownOrgEinheitStellvertretenderMitarbeiter;
    private Infragistics.Win.Misc.UltraLabel mLabelOrgEinheitStellvertretenderMitarbeiter;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
    private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;

  }
}
