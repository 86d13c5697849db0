/*
 * Provides a settings panel for a day program's limits: the minimum and maximum time-balance
 * checks and the maximum daily working time. Every editor is data-bound through
 * mBindungTPParameter with OnPropertyChanged, so edits reach the bound object as soon as they are
 * made. The dependent controls bind Enabled to the matching check flag, such as
 * GZSaldoMinimumPrüfen or TagesAZPrüfen, so they grey out when that flag is cleared. In this code,
 * the two booking-type dropdowns receive their entries only through SetzeBuchungsarten.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;

#endregion // Using Directives

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public class AZRegelTagDetailLimits : AZRegelTagDetailBasis
    {
        #region Komponenten

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeSaldoLimite2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoMinAlsFehler;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoMinimumPrüfen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoMaxAlsFehler;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoKorrigieren;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckGZSaldoMaximumPrüfen;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSaldoLimiteMin;
        private Infragistics.Win.Misc.UltraLabel label18;
        /// <summary>
        /// Bound to SaldoLimiteBuchungsArtID. Its Enabled state follows
        /// IstGZSaldoMaximumKorrekturMöglich rather than a single checkbox flag, and null is
        /// disallowed.
        /// </summary>
        private DropDown mComboBuchungsartGZSaldoLimite;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSaldoLimiteMax;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckTagesAZMaxAlsFehler;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckTagesAZPrüfen;
        /// <summary>
        /// Bound to MaxKorrekturBuchungsArtID and enabled through IstTagesAZKorrekturMöglich.
        /// </summary>
        private DropDown mComboBuchungsartTagesAZKorrektur;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckTagesAZKorrigieren;
        /// <summary>
        /// Text is bound to MaximaleArbeitszeit and limited to 50 characters. It is editable only
        /// while TagesAZPrüfen is true.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextMaxArbeitzeit;

        #endregion Komponenten

        #region Konstanten

        #endregion Konstanten

        #region Membervariablen

        #endregion Membervariablen

        #region Konstruktoren/Destruktoren

        public AZRegelTagDetailLimits()
        {
            InitializeComponent();
        }

        #endregion Konstruktoren/Destruktoren

        #region Properties

        #endregion Properties

        #region öffentliche Methoden

        public override void SetzeTagesprogramm(TTagesprogramm pTagesprogramm)
        {
            base.SetzeTagesprogramm(pTagesprogramm);
        }

        /// <summary>
        /// Both dropdowns receive the same list, so they offer identical entries. Each stores the
        /// chosen entry's Id, because ValueMember is "Id".
        /// </summary>
        internal void SetzeBuchungsarten(Infragistics.Win.ValueList pValueListe)
        {
            mComboBuchungsartGZSaldoLimite.ValueList = pValueListe;
            mComboBuchungsartTagesAZKorrektur.ValueList = pValueListe;
        }

        #endregion öffentliche Methoden

        #region PrivateMethoden

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is never assigned in InitializeComponent, so it can still be null
                // here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base is disposed after this control's own components, so it releases its
            // resources last.
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung -
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailLimits));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.mGruppeSaldoLimite2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mCheckGZSaldoMinAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckGZSaldoMinimumPrüfen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckGZSaldoMaxAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckGZSaldoKorrigieren = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckGZSaldoMaximumPrüfen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mTextSaldoLimiteMin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboBuchungsartGZSaldoLimite = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextSaldoLimiteMax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mCheckTagesAZMaxAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckTagesAZPrüfen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mComboBuchungsartTagesAZKorrektur = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.mCheckTagesAZKorrigieren = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mTextMaxArbeitzeit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeSaldoLimite2)).BeginInit();
            this.mGruppeSaldoLimite2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMinAlsFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMinimumPrüfen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMaxAlsFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoKorrigieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMaximumPrüfen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSaldoLimiteMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartGZSaldoLimite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSaldoLimiteMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckTagesAZMaxAlsFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckTagesAZPrüfen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartTagesAZKorrektur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckTagesAZKorrigieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextMaxArbeitzeit)).BeginInit();
            this.SuspendLayout();
            // 
            // mGruppeSaldoLimite2
            // 
            resources.ApplyResources(this.mGruppeSaldoLimite2, "mGruppeSaldoLimite2");
            this.mGruppeSaldoLimite2.Controls.Add(this.mCheckGZSaldoMinAlsFehler);
            this.mGruppeSaldoLimite2.Controls.Add(this.mCheckGZSaldoMinimumPrüfen);
            this.mGruppeSaldoLimite2.Controls.Add(this.mCheckGZSaldoMaxAlsFehler);
            this.mGruppeSaldoLimite2.Controls.Add(this.mCheckGZSaldoKorrigieren);
            this.mGruppeSaldoLimite2.Controls.Add(this.mCheckGZSaldoMaximumPrüfen);
            this.mGruppeSaldoLimite2.Controls.Add(this.mTextSaldoLimiteMin);
            this.mGruppeSaldoLimite2.Controls.Add(this.label18);
            this.mGruppeSaldoLimite2.Controls.Add(this.mComboBuchungsartGZSaldoLimite);
            this.mGruppeSaldoLimite2.Controls.Add(this.label15);
            this.mGruppeSaldoLimite2.Controls.Add(this.mTextSaldoLimiteMax);
            this.mGruppeSaldoLimite2.Name = "mGruppeSaldoLimite2";
            // 
            // mCheckGZSaldoMinAlsFehler
            // 
            resources.ApplyResources(this.mCheckGZSaldoMinAlsFehler, "mCheckGZSaldoMinAlsFehler");
            this.mCheckGZSaldoMinAlsFehler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMinAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMinAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "GZSaldoMinAlsFehler", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMinAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "GZSaldoMinimumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMinAlsFehler.Name = "mCheckGZSaldoMinAlsFehler";
            // 
            // mCheckGZSaldoMinimumPrüfen
            // 
            resources.ApplyResources(this.mCheckGZSaldoMinimumPrüfen, "mCheckGZSaldoMinimumPrüfen");
            this.mCheckGZSaldoMinimumPrüfen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMinimumPrüfen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMinimumPrüfen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "GZSaldoMinimumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMinimumPrüfen.Name = "mCheckGZSaldoMinimumPrüfen";
            // 
            // mCheckGZSaldoMaxAlsFehler
            // 
            resources.ApplyResources(this.mCheckGZSaldoMaxAlsFehler, "mCheckGZSaldoMaxAlsFehler");
            this.mCheckGZSaldoMaxAlsFehler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMaxAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMaxAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "GZSaldoMaxAlsFehler", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMaxAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "GZSaldoMaximumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMaxAlsFehler.Name = "mCheckGZSaldoMaxAlsFehler";
            // 
            // mCheckGZSaldoKorrigieren
            // 
            resources.ApplyResources(this.mCheckGZSaldoKorrigieren, "mCheckGZSaldoKorrigieren");
            this.mCheckGZSaldoKorrigieren.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoKorrigieren.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "GZSaldoKorrigieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "GZSaldoMaximumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoKorrigieren.Name = "mCheckGZSaldoKorrigieren";
            // 
            // mCheckGZSaldoMaximumPrüfen
            // 
            resources.ApplyResources(this.mCheckGZSaldoMaximumPrüfen, "mCheckGZSaldoMaximumPrüfen");
            this.mCheckGZSaldoMaximumPrüfen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMaximumPrüfen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckGZSaldoMaximumPrüfen.DataBindings.Add(new System.Windows.Forms.Binding("CheckedValue", this.mBindungTPParameter, "GZSaldoMaximumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckGZSaldoMaximumPrüfen.Name = "mCheckGZSaldoMaximumPrüfen";
            // 
            // mTextSaldoLimiteMin
            // 
            resources.ApplyResources(this.mTextSaldoLimiteMin, "mTextSaldoLimiteMin");
            resources.ApplyResources(appearance1, "appearance1");
            this.mTextSaldoLimiteMin.Appearance = appearance1;
            this.mTextSaldoLimiteMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "SaldoLimiteMinimum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextSaldoLimiteMin.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "GZSaldoMinimumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextSaldoLimiteMin.MaxLength = 50;
            this.mTextSaldoLimiteMin.Name = "mTextSaldoLimiteMin";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "GZSaldoMinimumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label18.Name = "label18";
            // 
            // mComboBuchungsartGZSaldoLimite
            // 
            this.mComboBuchungsartGZSaldoLimite._NullIstErlaubt = false;
            resources.ApplyResources(this.mComboBuchungsartGZSaldoLimite, "mComboBuchungsartGZSaldoLimite");
            this.mComboBuchungsartGZSaldoLimite.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboBuchungsartGZSaldoLimite.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboBuchungsartGZSaldoLimite.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTPParameter, "SaldoLimiteBuchungsArtID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartGZSaldoLimite.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstGZSaldoMaximumKorrekturMöglich", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartGZSaldoLimite.DisplayMember = "_Name";
            this.mComboBuchungsartGZSaldoLimite.DropDownListWidth = -1;
            this.mComboBuchungsartGZSaldoLimite.Name = "mComboBuchungsartGZSaldoLimite";
            this.mComboBuchungsartGZSaldoLimite.Nullable = false;
            this.mComboBuchungsartGZSaldoLimite.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboBuchungsartGZSaldoLimite.ValueMember = "Id";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "GZSaldoMaximumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label15.Name = "label15";
            // 
            // mTextSaldoLimiteMax
            // 
            resources.ApplyResources(this.mTextSaldoLimiteMax, "mTextSaldoLimiteMax");
            resources.ApplyResources(appearance2, "appearance2");
            this.mTextSaldoLimiteMax.Appearance = appearance2;
            this.mTextSaldoLimiteMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "SaldoLimite", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextSaldoLimiteMax.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "GZSaldoMaximumPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextSaldoLimiteMax.MaxLength = 50;
            this.mTextSaldoLimiteMax.Name = "mTextSaldoLimiteMax";
            // 
            // ultraGroupBox3
            // 
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Controls.Add(this.mCheckTagesAZMaxAlsFehler);
            this.ultraGroupBox3.Controls.Add(this.mCheckTagesAZPrüfen);
            this.ultraGroupBox3.Controls.Add(this.mComboBuchungsartTagesAZKorrektur);
            this.ultraGroupBox3.Controls.Add(this.label2);
            this.ultraGroupBox3.Controls.Add(this.mCheckTagesAZKorrigieren);
            this.ultraGroupBox3.Controls.Add(this.mTextMaxArbeitzeit);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // mCheckTagesAZMaxAlsFehler
            // 
            resources.ApplyResources(this.mCheckTagesAZMaxAlsFehler, "mCheckTagesAZMaxAlsFehler");
            this.mCheckTagesAZMaxAlsFehler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckTagesAZMaxAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckTagesAZMaxAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "TagesAZAlsFehler", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckTagesAZMaxAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "TagesAZPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckTagesAZMaxAlsFehler.Name = "mCheckTagesAZMaxAlsFehler";
            // 
            // mCheckTagesAZPrüfen
            // 
            resources.ApplyResources(this.mCheckTagesAZPrüfen, "mCheckTagesAZPrüfen");
            this.mCheckTagesAZPrüfen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckTagesAZPrüfen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckTagesAZPrüfen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "TagesAZPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckTagesAZPrüfen.Name = "mCheckTagesAZPrüfen";
            // 
            // mComboBuchungsartTagesAZKorrektur
            // 
            this.mComboBuchungsartTagesAZKorrektur._NullIstErlaubt = false;
            resources.ApplyResources(this.mComboBuchungsartTagesAZKorrektur, "mComboBuchungsartTagesAZKorrektur");
            this.mComboBuchungsartTagesAZKorrektur.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboBuchungsartTagesAZKorrektur.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboBuchungsartTagesAZKorrektur.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTPParameter, "MaxKorrekturBuchungsArtID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartTagesAZKorrektur.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstTagesAZKorrekturMöglich", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartTagesAZKorrektur.DisplayMember = "_Name";
            this.mComboBuchungsartTagesAZKorrektur.DropDownListWidth = -1;
            this.mComboBuchungsartTagesAZKorrektur.Name = "mComboBuchungsartTagesAZKorrektur";
            this.mComboBuchungsartTagesAZKorrektur.Nullable = false;
            this.mComboBuchungsartTagesAZKorrektur.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboBuchungsartTagesAZKorrektur.ValueMember = "Id";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "TagesAZPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.label2.Name = "label2";
            // 
            // mCheckTagesAZKorrigieren
            // 
            resources.ApplyResources(this.mCheckTagesAZKorrigieren, "mCheckTagesAZKorrigieren");
            this.mCheckTagesAZKorrigieren.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckTagesAZKorrigieren.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckTagesAZKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "TagesAZKorrigieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckTagesAZKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "TagesAZPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckTagesAZKorrigieren.Name = "mCheckTagesAZKorrigieren";
            // 
            // mTextMaxArbeitzeit
            // 
            resources.ApplyResources(this.mTextMaxArbeitzeit, "mTextMaxArbeitzeit");
            resources.ApplyResources(appearance3, "appearance3");
            this.mTextMaxArbeitzeit.Appearance = appearance3;
            this.mTextMaxArbeitzeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "MaximaleArbeitszeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextMaxArbeitzeit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "TagesAZPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextMaxArbeitzeit.MaxLength = 50;
            this.mTextMaxArbeitzeit.Name = "mTextMaxArbeitzeit";
            // 
            // AZRegelTagDetailLimits
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGruppeSaldoLimite2);
            this.Controls.Add(this.ultraGroupBox3);
            this.Name = "AZRegelTagDetailLimits";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeSaldoLimite2)).EndInit();
            this.mGruppeSaldoLimite2.ResumeLayout(false);
            this.mGruppeSaldoLimite2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMinAlsFehler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMinimumPrüfen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMaxAlsFehler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoKorrigieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckGZSaldoMaximumPrüfen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSaldoLimiteMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartGZSaldoLimite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSaldoLimiteMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckTagesAZMaxAlsFehler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckTagesAZPrüfen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartTagesAZKorrektur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckTagesAZKorrigieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextMaxArbeitzeit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Vom Komponenten-Designer generierter Code

        #endregion PrivateMethoden
    }
}
