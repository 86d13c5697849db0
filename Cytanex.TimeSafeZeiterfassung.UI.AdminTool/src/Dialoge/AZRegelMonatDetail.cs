/*
 * Shows a modal dialog for editing one monthly work-time rule and its parameter object. Zeige
 * creates the form and sets Regel and the database, then calls ShowDialog. Form_Load points the
 * binding sources at the rule and the parameter, loads the booking types for the correction combo
 * and sets the tab highlighting. The limit and custom-code editors write into mParameter through
 * data binding. On OK, Form_Closing requires a non-empty name before it assigns mParameter back to
 * the rule's _Parameter. The custom-code toolbar can reset the code to the standard text, clear
 * it, or check it by reading KundenspezRegel.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    #region Using

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Cytanex.TimeSafeZeiterfassung.Common;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;

    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
    using Infragistics.Win.UltraWinToolbars;

    using ValueListItem = Infragistics.Win.ValueListItem;

    #endregion Using

    /// <summary>
    /// Dialog for one TAZRegelMonat, opened only through Zeige.
    /// </summary>
    public class AZRegelMonatDetail : Form
    {
        /// <summary>
        /// Private constructor, so the dialog is opened only through Zeige, which supplies the rule
        /// and database.
        /// </summary>
        private AZRegelMonatDetail()
        {
            // InitializeComponent must come first, because it creates mToolbarEigeneRegel and
            // mTabControl, which the next two lines use.
            this.InitializeComponent();
            this.mToolbarEigeneRegel.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
            this.mTabControl.DrawFilter = new UltraTabControlOhneFokusRechteckDrawFilter();
        }

        /// <summary>
        /// The result is OK only if Form_Closing accepted the name. The using block disposes the
        /// form once ShowDialog returns, so the caller reads the changes from pRegel, not from the
        /// dialog.
        /// </summary>
        internal static DialogResult Zeige(
            Form pBesitzer,
            TSZDB pDB,
            TAZRegelMonat pRegel)
        {
            using (var lDlg = new AZRegelMonatDetail())
            {
                // Regel and mDB must both be set before ShowDialog, because Form_Load reads them.
                lDlg.Regel = pRegel;
                lDlg.mDB = pDB;
                return lDlg.ShowDialog(pBesitzer);
            }
        }

        #region Eigenschaften

        /// <summary>
        /// Holds the rule being edited. Setting it also captures the rule's _Parameter as the
        /// working copy in mParameter.
        /// </summary>
        public TAZRegelMonat Regel
        {
            get
            {
                return this.mAZRegel;
            }

            set
            {
                this.mAZRegel = value;
                // The bindings edit mParameter, not the rule directly. This setter must run before
                // Load, because Form_Load binds both objects.
                this.mParameter = this.mAZRegel._Parameter;
            }
        }

        #endregion Eigenschaften

        #region EventHandler

        private void Form_Load(object sender, EventArgs e)
        {
            // The designer typed these sources to the classes only. Assigning the instances here
            // makes the controls show and edit the live objects.
            this.mBindungTAZRegelMonat.DataSource = this.mAZRegel;
            this.mBindungAZRegelMonatParameter.DataSource = this.mParameter;

            // The combo shows the elements' _Name and stores their Id, so both members must be
            // present on the returned booking types.
            var lBAListe = this.mDB.SucheBuchungsarten(null, true, null, null);
            // Adds the booking type already stored in the parameter to the searched list, so the
            // combo can still show the saved correction type if the search does not return it.
            lBAListe.Ergänze(this.mDB.tBuchungsArt.Find(mParameter.GZSaldoMaximumKorrekturBuchungsArtID ?? Guid.Empty));
            // Sorted by _Name, the combo's DisplayMember.
            this.mBindungBuchungsarten.DataSource = lBAListe.OrderBy(lBA => lBA._Name).ToList();

            // Runs after binding, so the bold tabs reflect the values just loaded.
            this.SetzeControls();
            // Selecting before focusing lets the first keystroke replace the whole existing name.
            this.mTextName.SelectAll();
            this.mTextName.Focus();
        }

        /// <summary>
        /// Runs on every close. Only a close with DialogResult.OK is checked, so Cancel or the
        /// window's close box writes nothing back.
        /// </summary>
        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Only an exactly empty string fails this test. A name made only of spaces is
                // accepted.
                if (mTextName.Text == string.Empty)
                {
                    this.mTabControl.SelectedTab = this.mTabControl.Tabs[0];
                    // Keeps the dialog open so the user can enter a name. A rule is never accepted
                    // without one.
                    e.Cancel = true;
                    // The main window owns the message box, not this dialog.
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.AZRegelMonatBeschreiben, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.mTextName.Focus();
                    this.mTextName.SelectAll();
                    return;
                }
                // The edited parameter is assigned back to the rule only on OK with a non-empty
                // name. Cancel and the rejected close leave _Parameter untouched.
                this.mAZRegel._Parameter = this.mParameter;
            }
        }

        /// <summary>
        /// Wired only to mComboBuchungsartGZSaldoLimite, whose Enabled is bound to
        /// GZSaldoMaximumKorrigieren, so ticking that checkbox triggers this handler. Disabling
        /// does nothing. Example: the stored ID is empty and the list has three entries, so entry 0
        /// is selected, written, focused and dropped down. With an empty list the combo stays
        /// empty.
        /// </summary>
        private void DropDown_EnabledChanged(Object sender, EventArgs e)
        {
            var lDropDown = (DropDown)sender;
            if (lDropDown.Enabled)
            {
                if (!lDropDown._NullIstErlaubt && lDropDown.SelectedIndex < 0)      // Leere DropDowns können nicht richtig gefüllt werden wenn der DropDown den Fokus in diesem  Moment bekommt !!!!!!!
                    if (lDropDown.Items.Count > 0)       // Man hat einen Wert mit dem überschrieben was schon da war? Da Null nicht erlaubt ist, muss ich einen Wert aus der Liste nehmen, ansonsten ist der Control leer!
                    {
                        lDropDown.SelectedIndex = 0;
                        // Writes the index-0 choice into GZSaldoMaximumKorrekturBuchungsArtID
                        // straight away. Once the combo is enabled, the non-nullable field then
                        // never stays empty, even if the user closes the dropdown without
                        // choosing.
                        lDropDown.DataBindings[0].WriteValue();
                        lDropDown.Focus();
                        // Opens the list at once so the preselected first entry can be changed
                        // right away.
                        lDropDown.DroppedDown = true;
                    }
            }
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Every checkbox change can switch the limit checks on or off, so the tab highlighting
            // is refreshed.
            this.SetzeControls();
        }

        /// <summary>
        /// Reads mParameter, so it must not run before Regel has been set. It is called after Load,
        /// after each checkbox change and after each toolbar action.
        /// </summary>
        private void SetzeControls()
        {
            // A bold tab marks that it holds active settings. The tab keys "Limits" and "Eigene
            // Regel" must match those set in InitializeComponent.
            if (mParameter.GZSaldoMaximumPrüfen || mParameter.GZSaldoMinimumPrüfen)
            {
                mTabControl.Tabs["Limits"].Appearance.FontData.Bold = DefaultableBoolean.True;
            }
            else
            {
                mTabControl.Tabs["Limits"].Appearance.FontData.Bold = DefaultableBoolean.False;
            }
            // IsNullOrEmpty treats code made only of whitespace as present, so the tab stays bold
            // for it.
            if (string.IsNullOrEmpty(mParameter.KundenspezRegelCode))
            {
                mTabControl.Tabs["Eigene Regel"].Appearance.FontData.Bold = DefaultableBoolean.False;
            }
            else
            {
                mTabControl.Tabs["Eigene Regel"].Appearance.FontData.Bold = DefaultableBoolean.True;
            }
        }

        /// <summary>
        /// Runs every time the code editor is about to enter edit mode, and changes only the
        /// editor's text.
        /// </summary>
        private void mTextKundenSpezCode_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            string lText = mTextKundenSpezCode.Text;
            // Normalises line breaks. Every \n becomes Environment.NewLine and every \r is
            // dropped, so "a\nb\r\nc\rd" becomes "a\r\nb\r\ncd". The marker keeps existing \n
            // positions from being lost when \r is removed.
            lText = lText.Replace("\n", "#####NEWLINE#####");
            lText = lText.Replace("\r", "");
            lText = lText.Replace("#####NEWLINE#####", Environment.NewLine);
            mTextKundenSpezCode.Text = lText;
        }

        /// <summary>
        /// The key comes from the clicked ButtonTool as set in InitializeComponent.
        /// </summary>
        private void mToolbarEigeneRegel_ToolClick(object sender, ToolClickEventArgs e)
        {
            var lAktion = e.Tool.Key;
            // Cases must match the ButtonTool keys "Neu", "Löschen" and "Prüfen". Any other key is
            // ignored.
            switch (lAktion)
            {
            case "Neu":
                    ErstelleNeueEigeneRegel();
                break;

            case "Löschen":
                    LöscheEigeneRegel();
                break;

            case "Prüfen":
                    PrüfeEigeneRegel();
                break;
            }
        }

        private void ErstelleNeueEigeneRegel()
        {
            if (Meldungen.ZeigeMeldungAn(this.ParentForm, Resources.EigeneRegelMeldung, Resources.EigeneRegelTitel, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
            {
                // Sets the parameter and the editor together so they agree before any binding
                // update. Cancelling the prompt keeps the existing code.
                mParameter.KundenspezRegelCode = mTextKundenSpezCode.Text = mParameter.KundenspezRegelCodeStandard;
            }
            // Runs whether the prompt was confirmed or cancelled, so the bold state is refreshed
            // in both cases.
            this.SetzeControls();
        }

        private void LöscheEigeneRegel()
        {
            // Replaces the code with KundenspezRegelCodeLeer without asking for confirmation.
            mParameter.KundenspezRegelCode = mTextKundenSpezCode.Text = mParameter.KundenspezRegelCodeLeer;
            this.SetzeControls();
        }

        private void PrüfeEigeneRegel()
        {
            try
            {
                // Reading KundenspezRegel is the check itself. Any exception it throws is shown as
                // a failure together with its message.
                var lKSR = mParameter.KundenspezRegel;
                Meldungen.ZeigeMeldungAn(this.ParentForm, Resources.CodeOk, Resources.Code, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The exception text is appended directly after the resource text, with no
                // separator added here.
                Meldungen.ZeigeMeldungAn(this.ParentForm, Resources.CodeNichtOk + ex.Message, Resources.Code, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.SetzeControls();
        }

        /// <summary>
        /// Wired to mTextSaldoLimiteMin and mTextSaldoLimiteMax. The handler never sets e.Cancel,
        /// so leaving a field is never blocked. A sender that is not a Control is ignored.
        /// </summary>
        private void mTextBox_Validating(object sender, CancelEventArgs e)
        {
            Control lControl = sender as Control;
            if (lControl != null)
            {
                // Re-reads the bound value back into the editor on leaving it, so the text matches
                // what the parameter holds after conversion. This needs a "Text" binding on the
                // sender.
                lControl.DataBindings[@"Text"].ReadValue();
            }
        }
        #endregion EventHandler

        #region Hilfsfunktionen

        /// <summary>
        /// The binding sources and the toolbar manager were created with this.components as their
        /// container, so disposing it releases them with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Hilfsfunktionen

        /// <summary>
        /// Builds the controls, bindings and event hooks. The tab keys "Limits" and "Eigene Regel"
        /// and the tool keys "Neu", "Löschen" and "Prüfen" set here must match SetzeControls and
        /// mToolbarEigeneRegel_ToolClick. Each limit editor's Enabled is bound to its own Prüfen
        /// flag, and the correction combo's Enabled to GZSaldoMaximumKorrigieren.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelMonatDetail));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Prüfen");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Prüfen");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.mTabPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mGruppeSaldoLimite = new Infragistics.Win.Misc.UltraGroupBox();
            this.mCheckGZSaldoMinAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mBindungAZRegelMonatParameter = new System.Windows.Forms.BindingSource(this.components);
            this.mCheckGZSaldoMinimumPrüfen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckGZSaldoMaxAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckGZSaldoKorrigieren = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckGZSaldoMaximumPrüfen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mTextSaldoLimiteMin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboBuchungsartGZSaldoLimite = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindungBuchungsarten = new System.Windows.Forms.BindingSource(this.components);
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextSaldoLimiteMax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            this.mBindungTAZRegelMonat = new System.Windows.Forms.BindingSource(this.components);
            this.mTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeSaldoLimite)).BeginInit();
            this.mGruppeSaldoLimite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMinAlsFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungAZRegelMonatParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMinimumPrüfen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMaxAlsFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoKorrigieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMaximumPrüfen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSaldoLimiteMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartGZSaldoLimite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBuchungsarten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSaldoLimiteMax)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTAZRegelMonat)).BeginInit();
            this.SuspendLayout();
            // 
            // mTabPage1
            // 
            this.mTabPage1.Controls.Add(this.mGruppeSaldoLimite);
            resources.ApplyResources(this.mTabPage1, "mTabPage1");
            this.mTabPage1.Name = "mTabPage1";
            // 
            // mGruppeSaldoLimite
            // 
            this.mGruppeSaldoLimite.Controls.Add(this.mCheckGZSaldoMinAlsFehler);
            this.mGruppeSaldoLimite.Controls.Add(this.mCheckGZSaldoMinimumPrüfen);
            this.mGruppeSaldoLimite.Controls.Add(this.mCheckGZSaldoMaxAlsFehler);
            this.mGruppeSaldoLimite.Controls.Add(this.mCheckGZSaldoKorrigieren);
            this.mGruppeSaldoLimite.Controls.Add(this.mCheckGZSaldoMaximumPrüfen);
            this.mGruppeSaldoLimite.Controls.Add(this.mTextSaldoLimiteMin);
            this.mGruppeSaldoLimite.Controls.Add(this.label18);
            this.mGruppeSaldoLimite.Controls.Add(this.mComboBuchungsartGZSaldoLimite);
            this.mGruppeSaldoLimite.Controls.Add(this.label15);
            this.mGruppeSaldoLimite.Controls.Add(this.mTextSaldoLimiteMax);
            resources.ApplyResources(this.mGruppeSaldoLimite, "mGruppeSaldoLimite");
            this.mGruppeSaldoLimite.Name = "mGruppeSaldoLimite";
            // 
            // mCheckGZSaldoMinAlsFehler
            // 
            resources.ApplyResources(this.mCheckGZSaldoMinAlsFehler, "mCheckGZSaldoMinAlsFehler");
            this.mCheckGZSaldoMinAlsFehler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMinAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMinAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungAZRegelMonatParameter, "GZSaldoMinimumAlsFehlerAnzeigen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMinAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungAZRegelMonatParameter, "GZSaldoMinimumPrüfen", true));
            this.mCheckGZSaldoMinAlsFehler.Name = "mCheckGZSaldoMinAlsFehler";
            this.mCheckGZSaldoMinAlsFehler.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mBindungAZRegelMonatParameter
            // 
            this.mBindungAZRegelMonatParameter.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.AZRegelMonatParameter);
            // 
            // mCheckGZSaldoMinimumPrüfen
            // 
            resources.ApplyResources(this.mCheckGZSaldoMinimumPrüfen, "mCheckGZSaldoMinimumPrüfen");
            this.mCheckGZSaldoMinimumPrüfen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMinimumPrüfen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMinimumPrüfen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungAZRegelMonatParameter, "GZSaldoMinimumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMinimumPrüfen.Name = "mCheckGZSaldoMinimumPrüfen";
            this.mCheckGZSaldoMinimumPrüfen.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mCheckGZSaldoMaxAlsFehler
            // 
            resources.ApplyResources(this.mCheckGZSaldoMaxAlsFehler, "mCheckGZSaldoMaxAlsFehler");
            this.mCheckGZSaldoMaxAlsFehler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMaxAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMaxAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungAZRegelMonatParameter, "GZSaldoMaximumAlsFehlerAnzeigen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMaxAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungAZRegelMonatParameter, "GZSaldoMaximumPrüfen", true));
            this.mCheckGZSaldoMaxAlsFehler.Name = "mCheckGZSaldoMaxAlsFehler";
            this.mCheckGZSaldoMaxAlsFehler.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mCheckGZSaldoKorrigieren
            // 
            resources.ApplyResources(this.mCheckGZSaldoKorrigieren, "mCheckGZSaldoKorrigieren");
            this.mCheckGZSaldoKorrigieren.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoKorrigieren.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungAZRegelMonatParameter, "GZSaldoMaximumKorrigieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungAZRegelMonatParameter, "GZSaldoMaximumPrüfen", true));
            this.mCheckGZSaldoKorrigieren.Name = "mCheckGZSaldoKorrigieren";
            this.mCheckGZSaldoKorrigieren.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mCheckGZSaldoMaximumPrüfen
            // 
            resources.ApplyResources(this.mCheckGZSaldoMaximumPrüfen, "mCheckGZSaldoMaximumPrüfen");
            this.mCheckGZSaldoMaximumPrüfen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMaximumPrüfen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMaximumPrüfen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungAZRegelMonatParameter, "GZSaldoMaximumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMaximumPrüfen.Name = "mCheckGZSaldoMaximumPrüfen";
            this.mCheckGZSaldoMaximumPrüfen.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // mTextSaldoLimiteMin
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mTextSaldoLimiteMin.Appearance = appearance1;
            this.mTextSaldoLimiteMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungAZRegelMonatParameter, "GZSaldoMinimum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextSaldoLimiteMin.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungAZRegelMonatParameter, "GZSaldoMinimumPrüfen", true));
            resources.ApplyResources(this.mTextSaldoLimiteMin, "mTextSaldoLimiteMin");
            this.mTextSaldoLimiteMin.MaxLength = 50;
            this.mTextSaldoLimiteMin.Name = "mTextSaldoLimiteMin";
            this.mTextSaldoLimiteMin.Validating += new System.ComponentModel.CancelEventHandler(this.mTextBox_Validating);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // mComboBuchungsartGZSaldoLimite
            // 
            this.mComboBuchungsartGZSaldoLimite._NullIstErlaubt = false;
            this.mComboBuchungsartGZSaldoLimite.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboBuchungsartGZSaldoLimite.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboBuchungsartGZSaldoLimite.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungAZRegelMonatParameter, "GZSaldoMaximumKorrekturBuchungsArtID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartGZSaldoLimite.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungAZRegelMonatParameter, "GZSaldoMaximumKorrigieren", true));
            this.mComboBuchungsartGZSaldoLimite.DataSource = this.mBindungBuchungsarten;
            this.mComboBuchungsartGZSaldoLimite.DisplayMember = "_Name";
            this.mComboBuchungsartGZSaldoLimite.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboBuchungsartGZSaldoLimite, "mComboBuchungsartGZSaldoLimite");
            this.mComboBuchungsartGZSaldoLimite.Name = "mComboBuchungsartGZSaldoLimite";
            this.mComboBuchungsartGZSaldoLimite.Nullable = false;
            this.mComboBuchungsartGZSaldoLimite.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboBuchungsartGZSaldoLimite.ValueMember = "Id";
            this.mComboBuchungsartGZSaldoLimite.EnabledChanged += new System.EventHandler(this.DropDown_EnabledChanged);
            // 
            // mBindungBuchungsarten
            // 
            this.mBindungBuchungsarten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungsArt);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // mTextSaldoLimiteMax
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.mTextSaldoLimiteMax.Appearance = appearance2;
            this.mTextSaldoLimiteMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungAZRegelMonatParameter, "GZSaldoMaximum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextSaldoLimiteMax.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungAZRegelMonatParameter, "GZSaldoMaximumPrüfen", true));
            resources.ApplyResources(this.mTextSaldoLimiteMax, "mTextSaldoLimiteMax");
            this.mTextSaldoLimiteMax.MaxLength = 50;
            this.mTextSaldoLimiteMax.Name = "mTextSaldoLimiteMax";
            this.mTextSaldoLimiteMax.Validating += new System.ComponentModel.CancelEventHandler(this.mTextBox_Validating);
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
            this.mTextKundenSpezCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungAZRegelMonatParameter, "KundenspezRegelCode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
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
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool1.InstanceProps.RecentlyUsed = false;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool4,
            buttonTool7});
            this.mToolbarEigeneRegel.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarEigeneRegel.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarEigeneRegel.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarEigeneRegel.ToolbarSettings.Appearance = appearance33;
            this.mToolbarEigeneRegel.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            this.mToolbarEigeneRegel.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.PaddingTop = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarEigeneRegel.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarEigeneRegel.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarEigeneRegel.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance34.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            appearance35.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance35;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            appearance36.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.check_32;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarEigeneRegel.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11});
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
            appearance37.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mComboZuschlagsbuchung.Appearance = appearance37;
            appearance38.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance38.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appearance38.BorderColor = System.Drawing.Color.Gray;
            this.mComboZuschlagsbuchung.DisplayLayout.Appearance = appearance38;
            this.mComboZuschlagsbuchung.DisplayLayout.InterBandSpacing = 10;
            this.mComboZuschlagsbuchung.DisplayLayout.MaxBandDepth = 1;
            this.mComboZuschlagsbuchung.DisplayLayout.MaxColScrollRegions = 1;
            this.mComboZuschlagsbuchung.DisplayLayout.MaxRowScrollRegions = 1;
            this.mComboZuschlagsbuchung.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mComboZuschlagsbuchung.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance39.BackColor = System.Drawing.Color.LightGray;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.ActiveRowAppearance = appearance39;
            appearance40.BackColor = System.Drawing.Color.DarkGray;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.AddRowAppearance = appearance40;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            appearance41.BackColor = System.Drawing.Color.Transparent;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.CardAreaAppearance = appearance41;
            appearance42.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.EditCellAppearance = appearance42;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            appearance43.BackColor = System.Drawing.Color.White;
            appearance43.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(167)))), ((int)(((byte)(191)))));
            appearance43.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance43.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.FilterRowAppearance = appearance43;
            appearance44.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance44.BackColor2 = System.Drawing.Color.LightGray;
            appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance44.ForeColor = System.Drawing.Color.Black;
            appearance44.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.HeaderAppearance = appearance44;
            appearance45.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowAppearance = appearance45;
            appearance46.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowSelectorAppearance = appearance46;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mComboZuschlagsbuchung.DisplayLayout.Override.RowSelectorWidth = 15;
            appearance18.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance18.BackColor2 = System.Drawing.Color.WhiteSmoke;
            appearance18.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance18, "appearance18");
            this.mComboZuschlagsbuchung.DisplayLayout.Override.SelectedRowAppearance = appearance18;
            this.mComboZuschlagsbuchung.DisplayLayout.RowConnectorColor = System.Drawing.Color.White;
            this.mComboZuschlagsbuchung.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.mComboZuschlagsbuchung.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mComboZuschlagsbuchung.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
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
            this.mTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
            ultraTab3.Key = "Limits";
            ultraTab3.TabPage = this.mTabPage1;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "Eigene Regel";
            ultraTab4.TabPage = this.mTabPage4;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            this.mTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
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
            this.mTextName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTAZRegelMonat, "Name", true));
            resources.ApplyResources(this.mTextName, "mTextName");
            this.mTextName.MaxLength = 50;
            this.mTextName.Name = "mTextName";
            // 
            // mBindungTAZRegelMonat
            // 
            this.mBindungTAZRegelMonat.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAZRegelMonat);
            // 
            // AZRegelMonatDetail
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
            this.Name = "AZRegelMonatDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Closing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.mTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeSaldoLimite)).EndInit();
            this.mGruppeSaldoLimite.ResumeLayout(false);
            this.mGruppeSaldoLimite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMinAlsFehler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungAZRegelMonatParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMinimumPrüfen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMaxAlsFehler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoKorrigieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMaximumPrüfen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSaldoLimiteMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartGZSaldoLimite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBuchungsarten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSaldoLimiteMax)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTAZRegelMonat)).EndInit();
            this.ResumeLayout(false);

        }

        #region Local Variables & Constants

        /// <summary>
        /// The rule passed to Zeige. Its _Parameter is replaced only on an accepted OK.
        /// </summary>
        private TAZRegelMonat mAZRegel;
        /// <summary>
        /// The working parameter object that every limit, checkbox and custom-code binding edits.
        /// SetzeControls and the toolbar actions read and write it directly.
        /// </summary>
        private AZRegelMonatParameter mParameter;
        /// <summary>
        /// Used only in Form_Load to search for the booking types and to look up the one already
        /// stored in the parameter.
        /// </summary>
        private TSZDB mDB;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private System.Windows.Forms.Panel mPanelButtons;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private System.Windows.Forms.BindingSource mBindungTAZRegelMonat;
        private System.Windows.Forms.Panel mPanelDetails;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage mTabSharedPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPage4;
        private System.Windows.Forms.Panel mPanelName;
        private Infragistics.Win.Misc.UltraLabel mLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextName;
        private System.Windows.Forms.BindingSource mBindungBuchungsarten;
        private Infragistics.Win.UltraWinGrid.UltraCombo mComboZuschlagsbuchung;
        private System.Windows.Forms.BindingSource mBindungAZRegelMonatParameter;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextKundenSpezCode;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeSaldoLimite;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoMinAlsFehler;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoMinimumPrüfen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoMaxAlsFehler;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoKorrigieren;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoMaximumPrüfen;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSaldoLimiteMin;
        private Infragistics.Win.Misc.UltraLabel label18;
        /// <summary>
        /// Its _NullIstErlaubt is false, which is what makes DropDown_EnabledChanged preselect the
        /// first entry.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboBuchungsartGZSaldoLimite;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSaldoLimiteMax;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPage4_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarEigeneRegel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPage4_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPage4_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPage4_Toolbars_Dock_Area_Top;

        #endregion Local Variables & Constants
    }
}
