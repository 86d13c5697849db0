/*
 * Shows a modal dialog that edits a week program's name, its weekly maximum working-time settings
 * and a custom rule code. Zeige supplies the database and the program, and the Wochenprogramm
 * setter caches the program's parameter object. Load then binds the program, the booking types
 * loaded from the database and that cached parameter to the controls. Check boxes, toolbar actions
 * and Load all call SetzeControls, which preselects a booking type and marks active tabs in bold.
 * Closing with OK is refused while the name is empty; otherwise the cached parameter is assigned
 * back to the program.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public class AZRegelWocheDetail : Form
    {
        /// <summary>
        /// Program being edited. Its Name reaches this object through mBindungWochenprogramm, not
        /// through FormClosing.
        /// </summary>
        TWochenprogramm mWochenprogramm;
        /// <summary>
        /// Parameter object that every check box, the two bound text editors and the booking-type
        /// drop-down are bound to. Handlers also read and write it directly.
        /// </summary>
        WPParameter mParameter;
        /// <summary>
        /// Read only in Load to look up booking types, so Zeige must set it before ShowDialog.
        /// </summary>
        TSZDB mDB;

        /// <summary>
        /// Private, so the dialog is only opened through Zeige.
        /// </summary>
        private AZRegelWocheDetail()
        {
            // Must run first, because the next two lines use controls that it creates.
            InitializeComponent();
            // Context-Menüs unterdrücken
            mToolbarEigeneRegel.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
            // Fokus-Rechteck bei Tabs unterdrücken
            mTabControl.DrawFilter = new UltraTabControlOhneFokusRechteckDrawFilter();
        }

        /// <summary>
        /// Sets the database and week program before ShowDialog because Load needs both. The dialog
        /// is disposed once it closes.
        /// </summary>
        internal static DialogResult Zeige(Form pBesitzer, TSZDB pDB, TWochenprogramm pWochenprogramm)
        {
            using (AZRegelWocheDetail lDialog = new AZRegelWocheDetail())
            {
                lDialog.mDB = pDB;
                lDialog.Wochenprogramm = pWochenprogramm;
                // ShowDialog returns only after FormClosing has run, so on OK the parameter has
                // already been assigned back to the program.
                return lDialog.ShowDialog(pBesitzer);
            }
        }

        // ==============================================================================================

        /// <summary>Gibt das bearbeitete Wochenprogramm an.
        /// </summary>
        public TWochenprogramm Wochenprogramm
        {
            get { return mWochenprogramm; }
            set
            {
                mWochenprogramm = value;
                // The parameter is cached when the program is set, so this must happen before Load
                // binds it.
                mParameter = mWochenprogramm._WPParameter ;
            }
        }

        // ==============================================================================================

        private void WochenprogrammParameter_Load(object sender, EventArgs e)
        {
            // Binding the program fills mTextName with its Name.
            mBindungWochenprogramm.DataSource = mWochenprogramm;

            // Materialised as a List so that Ergänze can add the configured correction booking
            // type to it.
            List<TBuchungsArt> lBuchungsarten = mDB.SucheBuchungsarten(null, true).ToList();
            // Bei der vorhin ermittelten Auflistung der Buchungsarten ist bei einem  hinterlegten Bonuskonto die Buchungsart nicht vorhanden und dadurch wird dieser Bonuscode
            // beim Aufruf des AZ Regelwerks/Wochenprogrammes nicht dargestellt
            lBuchungsarten.Ergänze(mDB.SucheBuchungsarten(mWochenprogramm._WPParameter.MaxKorrekturBuchungsArtID??Guid.Empty).FirstOrDefault());
            // Sorted after the merge so any added booking type also appears in name order.
            mBindungBuchungsarten.DataSource = lBuchungsarten.OrderBy(lBA => lBA._Name).ToList();

            // Bound after the booking-type list is filled, so the drop-down's Value binding finds
            // the stored ID in its list.
            mBindungWPParameter.DataSource = mParameter;

            // Runs after all bindings, so the preselection and the bold tabs reflect the loaded
            // parameter.
            SetzeControls();

            mTextName.SelectAll();
            mTextName.Focus();
        }

        private void WochenprogrammParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel, Escape and the close box give a result other than OK, so nothing is checked
            // or written back.
            if (DialogResult == DialogResult.OK)
            {
                // Only a fully empty name blocks closing; whitespace passes.
                if (mTextName.Text == string.Empty)
                {
                    // Tabs[0] is the tab keyed Wochenarbeitszeit.
                    mTabControl.SelectedTab = mTabControl.Tabs[0];
                    e.Cancel = true;
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.WochenArbeitszeitmodellBeschreiben);
                    mTextName.Focus();
                    mTextName.SelectAll();
                    return;
                }

                // The parameter object is assigned back to the week program only when the dialog
                // closes with OK and the name check passed.
                mWochenprogramm._WPParameter = mParameter;
            }
        }

        /// <summary>
        /// The event is never cancelled, so focus can always leave the field. For example, an input
        /// that the setter rejects is replaced by the previously accepted value.
        /// </summary>
        private void mTextMaxArbeitzeit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // A rejected value throws and is ignored. Reading the property back afterwards
                // resets the text to the last accepted value.
                mParameter.MaximaleArbeitszeit = mTextMaxArbeitzeit.Text;
            }
            catch (Exception)
            {
                // Der Wertebereich wird direkt im Zeitbaustein abgefragt
            }
            mTextMaxArbeitzeit.Text = mParameter.MaximaleArbeitszeit;
        }

        /// <summary>
        /// Shared by all three check boxes. Their Enabled bindings already enable or disable the
        /// dependent controls, so this only refreshes the preselection and the bold tabs.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetzeControls();
        }

        private void DropDown_EnabledChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is this control type. Only mComboBuchungsartMaxKorrektur
            // is wired to this handler, and its Enabled is bound to
            // MaximaleArbeitszeitÜberschreitungKorrigieren, so ticking that check box lands here.
            Controls.DropDown lDropDown = (Controls.DropDown)sender;
            // Only a non-nullable drop-down that was just enabled, has no selection and has
            // entries gets the first entry preselected and opened.
            if (lDropDown.Enabled && !lDropDown._NullIstErlaubt && lDropDown.SelectedIndex < 0 && lDropDown.Items.Count > 0)
            {
                lDropDown.SelectedIndex = 0;
                // The Value binding keeps its default update mode, so the preselected entry is
                // pushed to the parameter here rather than on validation.
                lDropDown.DataBindings[0].WriteValue();
                lDropDown.Focus();
                lDropDown.DroppedDown = true;
            }
        }
        
        /// <summary>
        /// Called from Load, from each check-box change and after each toolbar action, so it must
        /// be cheap and repeatable. The first block assumes the drop-down has at least one entry
        /// whenever it is enabled without a stored ID.
        /// </summary>
        private void SetzeControls()
        {
            // Aktivierte DropDowns ohne hinterlegten Wert mit dem ersten Eintrag vorbelegen
            if (mComboBuchungsartMaxKorrektur.Enabled)
            {
                // Unlike DropDown_EnabledChanged, this selection is not written to the parameter
                // immediately.
                if (!mParameter.MaxKorrekturBuchungsArtID.HasValue)
                    mComboBuchungsartMaxKorrektur.SelectedIndex = 0;
            }

            // Tab-Texte fett-Darstellung
            if (mParameter.MaximaleArbeitszeitPrüfen)
                mTabControl.Tabs["Wochenarbeitszeit"].Appearance.FontData.Bold = DefaultableBoolean.True;
            else
                mTabControl.Tabs["Wochenarbeitszeit"].Appearance.FontData.Bold = DefaultableBoolean.False;
            // The keys must match the tab keys set in InitializeComponent. A bold tab marks an
            // active setting.
            if (string.IsNullOrEmpty(mParameter.KundenspezRegelCode))
                mTabControl.Tabs["Eigene Regel"].Appearance.FontData.Bold = DefaultableBoolean.False;
            else
                mTabControl.Tabs["Eigene Regel"].Appearance.FontData.Bold = DefaultableBoolean.True;

        }

        private void mTextKundenSpezCode_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs each time the editor enters edit mode. Because the Text binding uses
            // OnPropertyChanged, the normalised text is also written into KundenspezRegelCode.
            string lCode = mTextKundenSpezCode.Text;
            // Bare "\n" breaks are turned into Environment.NewLine and stray "\r" are dropped, so
            // "a\r\nb\nc" becomes "a", "b", "c" on three lines. The placeholder lets "\r" be
            // stripped without also stripping the "\r" that Environment.NewLine adds back. Text
            // that already contains the placeholder literally also becomes a line break.
            lCode = lCode.Replace("\n", "#####NEWLINE#####");
            lCode = lCode.Replace("\r", "");
            lCode = lCode.Replace("#####NEWLINE#####", Environment.NewLine);
            mTextKundenSpezCode.Text = lCode;
        }

        private void mToolbarEigeneRegel_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The cases must match the ButtonTool keys. Any other key is ignored.
            switch (e.Tool.Key)
            {
                case "Neu":
                    // Asks for confirmation before overwriting the current rule code.
                    ErstelleNeueEigeneRegel();
                    break;
                case "Löschen":
                    // Resets the code at once, without asking.
                    LöscheEigeneRegel();
                    break;
                case "Prüfen":
                    // Only reports the result and leaves the code unchanged.
                    PrüfeEigeneRegel();
                    break;
            }
        }

        private void ErstelleNeueEigeneRegel()
        {
            // The rule code is replaced by the standard template only after the user confirms. On
            // cancel it stays unchanged.
            if (Meldungen.ZeigeMeldungAn(ParentForm, Resources.EigeneRegelMeldung, Resources.EigeneRegelTitel, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, null) == DialogResult.OK)
                mParameter.KundenspezRegelCode = mTextKundenSpezCode.Text = mParameter.KundenspezRegelCodeStandard;
            // Runs even on cancel, where it only refreshes the bold state of the Eigene Regel tab.
            SetzeControls();
        }

        private void LöscheEigeneRegel()
        {
            // Text and parameter are set together so the bound editor and the data agree.
            mParameter.KundenspezRegelCode = mTextKundenSpezCode.Text = mParameter.KundenspezRegelCodeLeer;
            // The Eigene Regel tab loses its bold caption only if KundenspezRegelCodeLeer is null
            // or empty.
            SetzeControls();
        }

        private void PrüfeEigeneRegel()
        {
            try
            {
                // Reading the property is the check itself. Its value is discarded, and any
                // exception is reported with its message.
                _ = mParameter.KundenspezRegel;
                // Reached only when reading the rule did not throw.
                Meldungen.ZeigeMeldungAn(ParentForm, Resources.CodeOk, Resources.Code);
            }
            catch (Exception ex)
            {
                // The exception message is appended directly to the CodeNichtOk text, with no
                // separator added here.
                Meldungen.ZeigeMeldungAn(ParentForm, Resources.CodeNichtOk + ex.Message, Resources.Code, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
            }
            SetzeControls();
        }

        #region Vom Windows Form Designer generierter Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container disposes the components created with it (the binding sources and the
            // toolbar manager). base.Dispose handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelWocheDetail));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Prüfen");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Prüfen");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.mTabPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mGruppe1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mCheckKorrekturAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mBindungWPParameter = new System.Windows.Forms.BindingSource(this.components);
            this.mCheckWochenAZKorrigieren = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckWochenAZPrüfen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mComboBuchungsartMaxKorrektur = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindungBuchungsarten = new System.Windows.Forms.BindingSource(this.components);
            this.mLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextMaxArbeitzeit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTabPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mTextKundenSpezCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._mTabPage4_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mToolbarEigeneRegel = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._mTabPage4_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPage4_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPage4_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mComboZuschlagsbuchung = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.mPanelButtons = new System.Windows.Forms.Panel();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mPanelDetails = new System.Windows.Forms.Panel();
            this.mTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.mTabSharedPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.mPanelName = new System.Windows.Forms.Panel();
            this.mLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mBindungWochenprogramm = new System.Windows.Forms.BindingSource(this.components);
            this.mTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppe1)).BeginInit();
            this.mGruppe1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckKorrekturAlsFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungWPParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckWochenAZKorrigieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckWochenAZPrüfen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartMaxKorrektur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBuchungsarten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextMaxArbeitzeit)).BeginInit();
            this.mTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKundenSpezCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarEigeneRegel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboZuschlagsbuchung)).BeginInit();
            this.mPanelButtons.SuspendLayout();
            this.mPanelDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTabControl)).BeginInit();
            this.mTabControl.SuspendLayout();
            this.mPanelName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungWochenprogramm)).BeginInit();
            this.SuspendLayout();
            // 
            // mTabPage1
            // 
            this.mTabPage1.Controls.Add(this.mGruppe1);
            resources.ApplyResources(this.mTabPage1, "mTabPage1");
            this.mTabPage1.Name = "mTabPage1";
            // 
            // mGruppe1
            // 
            this.mGruppe1.Controls.Add(this.mCheckKorrekturAlsFehler);
            this.mGruppe1.Controls.Add(this.mCheckWochenAZKorrigieren);
            this.mGruppe1.Controls.Add(this.mCheckWochenAZPrüfen);
            this.mGruppe1.Controls.Add(this.mComboBuchungsartMaxKorrektur);
            this.mGruppe1.Controls.Add(this.mLabel2);
            this.mGruppe1.Controls.Add(this.mTextMaxArbeitzeit);
            resources.ApplyResources(this.mGruppe1, "mGruppe1");
            this.mGruppe1.Name = "mGruppe1";
            // 
            // mCheckKorrekturAlsFehler
            // 
            resources.ApplyResources(this.mCheckKorrekturAlsFehler, "mCheckKorrekturAlsFehler");
            this.mCheckKorrekturAlsFehler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckKorrekturAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckKorrekturAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungWPParameter, "MaxArbeitszeitKorrekturenAlsFehlerMarkieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckKorrekturAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungWPParameter, "MaximaleArbeitszeitPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckKorrekturAlsFehler.Name = "mCheckKorrekturAlsFehler";
            this.mCheckKorrekturAlsFehler.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mBindungWPParameter
            // 
            this.mBindungWPParameter.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.WPParameter);
            // 
            // mCheckWochenAZKorrigieren
            // 
            resources.ApplyResources(this.mCheckWochenAZKorrigieren, "mCheckWochenAZKorrigieren");
            this.mCheckWochenAZKorrigieren.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckWochenAZKorrigieren.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckWochenAZKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungWPParameter, "MaximaleArbeitszeitÜberschreitungKorrigieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckWochenAZKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungWPParameter, "MaximaleArbeitszeitPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckWochenAZKorrigieren.Name = "mCheckWochenAZKorrigieren";
            this.mCheckWochenAZKorrigieren.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mCheckWochenAZPrüfen
            // 
            resources.ApplyResources(this.mCheckWochenAZPrüfen, "mCheckWochenAZPrüfen");
            this.mCheckWochenAZPrüfen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckWochenAZPrüfen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckWochenAZPrüfen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungWPParameter, "MaximaleArbeitszeitPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckWochenAZPrüfen.Name = "mCheckWochenAZPrüfen";
            this.mCheckWochenAZPrüfen.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mComboBuchungsartMaxKorrektur
            // 
            this.mComboBuchungsartMaxKorrektur._NullIstErlaubt = false;
            this.mComboBuchungsartMaxKorrektur.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboBuchungsartMaxKorrektur.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboBuchungsartMaxKorrektur.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungWPParameter, "MaxKorrekturBuchungsArtID", true));
            this.mComboBuchungsartMaxKorrektur.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungWPParameter, "MaximaleArbeitszeitÜberschreitungKorrigieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartMaxKorrektur.DataSource = this.mBindungBuchungsarten;
            this.mComboBuchungsartMaxKorrektur.DisplayMember = "_Name";
            this.mComboBuchungsartMaxKorrektur.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboBuchungsartMaxKorrektur, "mComboBuchungsartMaxKorrektur");
            this.mComboBuchungsartMaxKorrektur.Name = "mComboBuchungsartMaxKorrektur";
            this.mComboBuchungsartMaxKorrektur.Nullable = false;
            this.mComboBuchungsartMaxKorrektur.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboBuchungsartMaxKorrektur.ValueMember = "Id";
            this.mComboBuchungsartMaxKorrektur.EnabledChanged += new System.EventHandler(this.DropDown_EnabledChanged);
            // 
            // mBindungBuchungsarten
            // 
            this.mBindungBuchungsarten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungsArt);
            // 
            // mLabel2
            // 
            resources.ApplyResources(this.mLabel2, "mLabel2");
            this.mLabel2.Name = "mLabel2";
            // 
            // mTextMaxArbeitzeit
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mTextMaxArbeitzeit.Appearance = appearance1;
            this.mTextMaxArbeitzeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungWPParameter, "MaximaleArbeitszeit", true));
            this.mTextMaxArbeitzeit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungWPParameter, "MaximaleArbeitszeitPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextMaxArbeitzeit, "mTextMaxArbeitzeit");
            this.mTextMaxArbeitzeit.MaxLength = 50;
            this.mTextMaxArbeitzeit.Name = "mTextMaxArbeitzeit";
            this.mTextMaxArbeitzeit.Validating += new System.ComponentModel.CancelEventHandler(this.mTextMaxArbeitzeit_Validating);
            // 
            // mTabPage4
            // 
            this.mTabPage4.Controls.Add(this.ultraGroupBox2);
            this.mTabPage4.Controls.Add(this._mTabPage4_Toolbars_Dock_Area_Left);
            this.mTabPage4.Controls.Add(this._mTabPage4_Toolbars_Dock_Area_Right);
            this.mTabPage4.Controls.Add(this._mTabPage4_Toolbars_Dock_Area_Bottom);
            this.mTabPage4.Controls.Add(this._mTabPage4_Toolbars_Dock_Area_Top);
            resources.ApplyResources(this.mTabPage4, "mTabPage4");
            this.mTabPage4.Name = "mTabPage4";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.ContentPadding.Bottom = 2;
            this.ultraGroupBox2.ContentPadding.Left = 2;
            this.ultraGroupBox2.ContentPadding.Right = 2;
            this.ultraGroupBox2.ContentPadding.Top = 5;
            this.ultraGroupBox2.Controls.Add(this.mTextKundenSpezCode);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // mTextKundenSpezCode
            // 
            this.mTextKundenSpezCode.AcceptsReturn = true;
            this.mTextKundenSpezCode.AcceptsTab = true;
            appearance3.FontData.Name = resources.GetString("resource.Name");
            this.mTextKundenSpezCode.Appearance = appearance3;
            this.mTextKundenSpezCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungWPParameter, "KundenspezRegelCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextKundenSpezCode, "mTextKundenSpezCode");
            this.mTextKundenSpezCode.Name = "mTextKundenSpezCode";
            this.mTextKundenSpezCode.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.mTextKundenSpezCode.UseAppStyling = false;
            this.mTextKundenSpezCode.WordWrap = false;
            this.mTextKundenSpezCode.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mTextKundenSpezCode_BeforeEnterEditMode);
            // 
            // _mTabPage4_Toolbars_Dock_Area_Left
            // 
            this._mTabPage4_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPage4_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPage4_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._mTabPage4_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPage4_Toolbars_Dock_Area_Left, "_mTabPage4_Toolbars_Dock_Area_Left");
            this._mTabPage4_Toolbars_Dock_Area_Left.Name = "_mTabPage4_Toolbars_Dock_Area_Left";
            this._mTabPage4_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarEigeneRegel;
            // 
            // mToolbarEigeneRegel
            // 
            this.mToolbarEigeneRegel.DesignerFlags = 1;
            this.mToolbarEigeneRegel.DockWithinContainer = this.mTabPage4;
            this.mToolbarEigeneRegel.LockToolbars = true;
            this.mToolbarEigeneRegel.ShowFullMenusDelay = 500;
            this.mToolbarEigeneRegel.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.mToolbarEigeneRegel.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarEigeneRegel.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarEigeneRegel.ToolbarSettings.Appearance = appearance2;
            this.mToolbarEigeneRegel.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            this.mToolbarEigeneRegel.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.PaddingTop = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarEigeneRegel.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarEigeneRegel.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance15.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            appearance23.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            appearance25.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.check_32;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarEigeneRegel.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9});
            this.mToolbarEigeneRegel.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarEigeneRegel_ToolClick);
            // 
            // _mTabPage4_Toolbars_Dock_Area_Right
            // 
            this._mTabPage4_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPage4_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPage4_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._mTabPage4_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPage4_Toolbars_Dock_Area_Right, "_mTabPage4_Toolbars_Dock_Area_Right");
            this._mTabPage4_Toolbars_Dock_Area_Right.Name = "_mTabPage4_Toolbars_Dock_Area_Right";
            this._mTabPage4_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarEigeneRegel;
            // 
            // _mTabPage4_Toolbars_Dock_Area_Bottom
            // 
            this._mTabPage4_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPage4_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPage4_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._mTabPage4_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPage4_Toolbars_Dock_Area_Bottom, "_mTabPage4_Toolbars_Dock_Area_Bottom");
            this._mTabPage4_Toolbars_Dock_Area_Bottom.Name = "_mTabPage4_Toolbars_Dock_Area_Bottom";
            this._mTabPage4_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarEigeneRegel;
            // 
            // _mTabPage4_Toolbars_Dock_Area_Top
            // 
            this._mTabPage4_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPage4_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPage4_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._mTabPage4_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPage4_Toolbars_Dock_Area_Top, "_mTabPage4_Toolbars_Dock_Area_Top");
            this._mTabPage4_Toolbars_Dock_Area_Top.Name = "_mTabPage4_Toolbars_Dock_Area_Top";
            this._mTabPage4_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarEigeneRegel;
            // 
            // mComboZuschlagsbuchung
            // 
            this.mComboZuschlagsbuchung.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance29.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mComboZuschlagsbuchung.Appearance = appearance29;
            appearance30.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance30.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appearance30.BorderColor = System.Drawing.Color.Gray;
            this.mComboZuschlagsbuchung.DisplayLayout.Appearance = appearance30;
            this.mComboZuschlagsbuchung.DisplayLayout.InterBandSpacing = 10;
            this.mComboZuschlagsbuchung.DisplayLayout.MaxBandDepth = 1;
            this.mComboZuschlagsbuchung.DisplayLayout.MaxColScrollRegions = 1;
            this.mComboZuschlagsbuchung.DisplayLayout.MaxRowScrollRegions = 1;
            this.mComboZuschlagsbuchung.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mComboZuschlagsbuchung.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance21.BackColor = System.Drawing.Color.LightGray;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            appearance17.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(appearance17, "appearance10");
            this.mComboZuschlagsbuchung.DisplayLayout.Override.AddRowAppearance = appearance17;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance20.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.EditCellAppearance = appearance20;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.FilterRowAppearance = appearance12;
            appearance11.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance11.BackColor2 = System.Drawing.Color.LightGray;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance11.ForeColor = System.Drawing.Color.Black;
            appearance11.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.HeaderAppearance = appearance11;
            appearance13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowAppearance = appearance13;
            appearance16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowSelectorAppearance = appearance16;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowSelectorWidth = 15;
            appearance24.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance24.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appearance24.ForeColor = System.Drawing.Color.Black;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.SelectedRowAppearance = appearance24;
            this.mComboZuschlagsbuchung.DisplayLayout.RowConnectorColor = System.Drawing.Color.White;
            this.mComboZuschlagsbuchung.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mComboZuschlagsbuchung.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mComboZuschlagsbuchung.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mComboZuschlagsbuchung.DisplayMember = "Name";
            this.mComboZuschlagsbuchung.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            resources.ApplyResources(this.mComboZuschlagsbuchung, "mComboZuschlagsbuchung");
            this.mComboZuschlagsbuchung.LimitToList = true;
            this.mComboZuschlagsbuchung.Name = "mComboZuschlagsbuchung";
            this.mComboZuschlagsbuchung.ValueMember = "ID";
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mPanelButtons.Controls.Add(this.mButtonOK);
            this.mPanelButtons.Controls.Add(this.mButtonAbbrechen);
            resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
            this.mPanelButtons.Name = "mPanelButtons";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            // 
            // mPanelDetails
            // 
            this.mPanelDetails.Controls.Add(this.mTabControl);
            resources.ApplyResources(this.mPanelDetails, "mPanelDetails");
            this.mPanelDetails.Name = "mPanelDetails";
            // 
            // mTabControl
            // 
            this.mTabControl.Controls.Add(this.mTabSharedPage);
            this.mTabControl.Controls.Add(this.mTabPage1);
            this.mTabControl.Controls.Add(this.mTabPage4);
            resources.ApplyResources(this.mTabControl, "mTabControl");
            this.mTabControl.MaxVisibleTabRows = 2;
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SharedControlsPage = this.mTabSharedPage;
            this.mTabControl.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.True;
            this.mTabControl.StyleSetName = "TSZ_Detail";
            this.mTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowTabsFixedWidth;
            ultraTab1.Key = "Wochenarbeitszeit";
            ultraTab1.TabPage = this.mTabPage1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "Eigene Regel";
            ultraTab2.TabPage = this.mTabPage4;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            this.mTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.mTabControl.TabsPerRow = 4;
            // 
            // mTabSharedPage
            // 
            resources.ApplyResources(this.mTabSharedPage, "mTabSharedPage");
            this.mTabSharedPage.Name = "mTabSharedPage";
            // 
            // mPanelName
            // 
            this.mPanelName.Controls.Add(this.mLabel3);
            this.mPanelName.Controls.Add(this.mTextName);
            resources.ApplyResources(this.mPanelName, "mPanelName");
            this.mPanelName.Name = "mPanelName";
            // 
            // mLabel3
            // 
            resources.ApplyResources(this.mLabel3, "mLabel3");
            this.mLabel3.Name = "mLabel3";
            // 
            // mTextName
            // 
            this.mTextName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungWochenprogramm, "Name", true));
            resources.ApplyResources(this.mTextName, "mTextName");
            this.mTextName.MaxLength = 50;
            this.mTextName.Name = "mTextName";
            // 
            // mBindungWochenprogramm
            // 
            this.mBindungWochenprogramm.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TWochenprogramm);
            // 
            // AZRegelWocheDetail
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.mPanelDetails);
            this.Controls.Add(this.mPanelName);
            this.Controls.Add(this.mPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AZRegelWocheDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WochenprogrammParameter_FormClosing);
            this.Load += new System.EventHandler(this.WochenprogrammParameter_Load);
            this.mTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppe1)).EndInit();
            this.mGruppe1.ResumeLayout(false);
            this.mGruppe1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckKorrekturAlsFehler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungWPParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckWochenAZKorrigieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckWochenAZPrüfen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartMaxKorrektur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBuchungsarten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextMaxArbeitzeit)).EndInit();
            this.mTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKundenSpezCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarEigeneRegel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboZuschlagsbuchung)).EndInit();
            this.mPanelButtons.ResumeLayout(false);
            this.mPanelDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTabControl)).EndInit();
            this.mTabControl.ResumeLayout(false);
            this.mPanelName.ResumeLayout(false);
            this.mPanelName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungWochenprogramm)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        private UltraTabPageControl mTabPage1;
        private UltraGroupBox mGruppe1;
        private UltraButton mButtonAbbrechen;
        private System.Windows.Forms.Panel mPanelButtons;
        private UltraButton mButtonOK;
        private System.Windows.Forms.BindingSource mBindungWochenprogramm;
        private System.Windows.Forms.Panel mPanelDetails;
        /// <summary>
        /// SetzeControls looks up its tabs by the keys "Wochenarbeitszeit" and "Eigene Regel",
        /// which are set in InitializeComponent.
        /// </summary>
        private UltraTabControl mTabControl;
        private UltraTabPageControl mTabPage4;
        private UltraTabSharedControlsPage mTabSharedPage;
        private System.Windows.Forms.Panel mPanelName;
        private UltraLabel mLabel3;
        /// <summary>
        /// Bound to the program's Name with the default update mode and limited to 50 characters.
        /// FormClosing checks its text.
        /// </summary>
        private UltraTextEditor mTextName;
        /// <summary>
        /// Text is bound to MaximaleArbeitszeit and Enabled to MaximaleArbeitszeitPrüfen. The
        /// Validating handler writes the value and reads it back.
        /// </summary>
        private UltraTextEditor mTextMaxArbeitzeit;
        private UltraLabel mLabel2;
        /// <summary>
        /// Value is bound to MaxKorrekturBuchungsArtID through ValueMember Id, and the entries are
        /// shown by _Name. _NullIstErlaubt is false, which lets DropDown_EnabledChanged preselect
        /// an entry.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboBuchungsartMaxKorrektur;
        private System.Windows.Forms.BindingSource mBindungBuchungsarten;
        private UltraCombo mComboZuschlagsbuchung;
        /// <summary>
        /// Its Checked value MaximaleArbeitszeitPrüfen drives the Enabled bindings of the other two
        /// check boxes and the time field, and the bold Wochenarbeitszeit tab.
        /// </summary>
        private UltraCheckEditor mCheckWochenAZPrüfen;
        private UltraCheckEditor mCheckWochenAZKorrigieren;
        private UltraCheckEditor mCheckKorrekturAlsFehler;
        /// <summary>
        /// Typed to WPParameter at design time; Load sets the actual instance.
        /// </summary>
        private System.Windows.Forms.BindingSource mBindungWPParameter;
        private UltraGroupBox ultraGroupBox2;
        /// <summary>
        /// Multi-line editor that accepts Return and Tab. Its Text is bound to KundenspezRegelCode
        /// with OnPropertyChanged, and its emptiness decides the bold Eigene Regel tab.
        /// </summary>
        private UltraTextEditor mTextKundenSpezCode;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPage4_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Holds the buttons keyed Neu, Löschen and Prüfen, which mToolbarEigeneRegel_ToolClick
        /// dispatches on. The constructor suppresses its toolbar drop-down context menu.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarEigeneRegel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPage4_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPage4_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPage4_Toolbars_Dock_Area_Top;
        #endregion
    }
}
