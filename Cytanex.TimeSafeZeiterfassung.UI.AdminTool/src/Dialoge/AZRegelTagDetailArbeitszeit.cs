/*
 * Lays out the working-time panel of a day rule: a group box of check boxes, time text fields and
 * a booking-type drop-down. All of them are data-bound through the inherited binding source to
 * properties of the day program's parameter object. Check boxes use OnPropertyChanged, so they
 * write back on each click. Text fields use the default mode, which writes back when the field is
 * validated.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public class AZRegelTagDetailArbeitszeit : AZRegelTagDetailBasis
    {
        private System.ComponentModel.IContainer components;
		private UltraGroupBox ultraGroupBox5;
		private UltraCheckEditor mCheckAutoAbsenzNurWennKeineBuchungen;
		private UltraCheckEditor mCheckAutoAbsenzAktiv;
		private UltraCheckEditor mCheckAutoAbsenzAlsFehlerhaft;
		private UltraCheckEditor mCheckAufZeitüberschneidungenPrüfen;
		private UltraTextEditor mTextAutoAbsenz;
		private UltraCheckEditor mCheckFehlendeAbsenzErzeugen;
		private UltraLabel mLabelHHMMAutoAbsenz;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboBuchungsArtAutoAbsenz;
		private UltraLabel mLabelBuchungsartVerwenden;
		private UltraCheckEditor mUltraCheckEditorRuhezeit;
		private UltraTextEditor mUltraTextEditorRuhezeit;
		private UltraLabel mUltraLabelRuhezeit;

		public AZRegelTagDetailArbeitszeit()
        {
            InitializeComponent();
		}

        /// <summary>
        /// The drop-down's Value is bound to AutoAbsenzBuchungsArtID, so the data values of this
        /// list are what gets stored there.
        /// </summary>
        internal void SetzeBuchungsarten(ValueList pValueListe)
        {
            this.mComboBuchungsArtAutoAbsenz.ValueList = pValueListe;
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Window form designer generated code

		/// <summary>
		/// The auto-absence options, its time field, the drop-down and its label have Enabled bound
		/// to AutoAbsenzAktiv, so they follow that flag; the rest-time field follows
		/// MinimaleRuhezeitAktiv the same way.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailArbeitszeit));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            mUltraCheckEditorRuhezeit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            mUltraTextEditorRuhezeit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            mUltraLabelRuhezeit = new Infragistics.Win.Misc.UltraLabel();
            mCheckAutoAbsenzNurWennKeineBuchungen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            mCheckAutoAbsenzAktiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            mCheckAutoAbsenzAlsFehlerhaft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            mCheckAufZeitüberschneidungenPrüfen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            mTextAutoAbsenz = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            mCheckFehlendeAbsenzErzeugen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            mLabelHHMMAutoAbsenz = new Infragistics.Win.Misc.UltraLabel();
            mComboBuchungsArtAutoAbsenz = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            mLabelBuchungsartVerwenden = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)this.mBindungTPParameter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox5).BeginInit();
            ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)mUltraCheckEditorRuhezeit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mUltraTextEditorRuhezeit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mCheckAutoAbsenzNurWennKeineBuchungen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mCheckAutoAbsenzAktiv).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mCheckAutoAbsenzAlsFehlerhaft).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mCheckAufZeitüberschneidungenPrüfen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mTextAutoAbsenz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mCheckFehlendeAbsenzErzeugen).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mComboBuchungsArtAutoAbsenz).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBox5
            // 
            resources.ApplyResources(ultraGroupBox5, "ultraGroupBox5");
            ultraGroupBox5.Controls.Add(this.mUltraCheckEditorRuhezeit);
            ultraGroupBox5.Controls.Add(this.mUltraTextEditorRuhezeit);
            ultraGroupBox5.Controls.Add(this.mUltraLabelRuhezeit);
            ultraGroupBox5.Controls.Add(this.mCheckAutoAbsenzNurWennKeineBuchungen);
            ultraGroupBox5.Controls.Add(this.mCheckAutoAbsenzAktiv);
            ultraGroupBox5.Controls.Add(this.mCheckAutoAbsenzAlsFehlerhaft);
            ultraGroupBox5.Controls.Add(this.mCheckAufZeitüberschneidungenPrüfen);
            ultraGroupBox5.Controls.Add(this.mTextAutoAbsenz);
            ultraGroupBox5.Controls.Add(this.mCheckFehlendeAbsenzErzeugen);
            ultraGroupBox5.Controls.Add(this.mLabelHHMMAutoAbsenz);
            ultraGroupBox5.Controls.Add(this.mComboBuchungsArtAutoAbsenz);
            ultraGroupBox5.Controls.Add(this.mLabelBuchungsartVerwenden);
            ultraGroupBox5.Name = "ultraGroupBox5";
            // 
            // mUltraCheckEditorRuhezeit
            // 
            resources.ApplyResources(this.mUltraCheckEditorRuhezeit, "mUltraCheckEditorRuhezeit");
            this.mUltraCheckEditorRuhezeit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mUltraCheckEditorRuhezeit.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mUltraCheckEditorRuhezeit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "MinimaleRuhezeitAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mUltraCheckEditorRuhezeit.Name = "mUltraCheckEditorRuhezeit";
            // 
            // mUltraTextEditorRuhezeit
            // 
            resources.ApplyResources(this.mUltraTextEditorRuhezeit, "mUltraTextEditorRuhezeit");
            resources.ApplyResources(appearance1, "appearance1");
            this.mUltraTextEditorRuhezeit.Appearance = appearance1;
            this.mUltraTextEditorRuhezeit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "MinimaleRuhezeitAktiv", true));
            this.mUltraTextEditorRuhezeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "MinimaleRuhezeit", true));
            this.mUltraTextEditorRuhezeit.MaxLength = 50;
            this.mUltraTextEditorRuhezeit.Name = "mUltraTextEditorRuhezeit";
            // 
            // mUltraLabelRuhezeit
            // 
            resources.ApplyResources(this.mUltraLabelRuhezeit, "mUltraLabelRuhezeit");
            this.mUltraLabelRuhezeit.Name = "mUltraLabelRuhezeit";
            // 
            // mCheckAutoAbsenzNurWennKeineBuchungen
            // 
            resources.ApplyResources(this.mCheckAutoAbsenzNurWennKeineBuchungen, "mCheckAutoAbsenzNurWennKeineBuchungen");
            this.mCheckAutoAbsenzNurWennKeineBuchungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAutoAbsenzNurWennKeineBuchungen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAutoAbsenzNurWennKeineBuchungen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "AutoAbsenzNurWennKeineBuchungen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckAutoAbsenzNurWennKeineBuchungen.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "AutoAbsenzAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckAutoAbsenzNurWennKeineBuchungen.Name = "mCheckAutoAbsenzNurWennKeineBuchungen";
            // 
            // mCheckAutoAbsenzAktiv
            // 
            resources.ApplyResources(this.mCheckAutoAbsenzAktiv, "mCheckAutoAbsenzAktiv");
            this.mCheckAutoAbsenzAktiv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAutoAbsenzAktiv.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAutoAbsenzAktiv.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "AutoAbsenzAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckAutoAbsenzAktiv.Name = "mCheckAutoAbsenzAktiv";
            // 
            // mCheckAutoAbsenzAlsFehlerhaft
            // 
            resources.ApplyResources(this.mCheckAutoAbsenzAlsFehlerhaft, "mCheckAutoAbsenzAlsFehlerhaft");
            this.mCheckAutoAbsenzAlsFehlerhaft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAutoAbsenzAlsFehlerhaft.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAutoAbsenzAlsFehlerhaft.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "AutoAbsenzAlsFehlerhaft", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckAutoAbsenzAlsFehlerhaft.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "AutoAbsenzAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckAutoAbsenzAlsFehlerhaft.Name = "mCheckAutoAbsenzAlsFehlerhaft";
            // 
            // mCheckAufZeitüberschneidungenPrüfen
            // 
            resources.ApplyResources(this.mCheckAufZeitüberschneidungenPrüfen, "mCheckAufZeitüberschneidungenPrüfen");
            this.mCheckAufZeitüberschneidungenPrüfen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAufZeitüberschneidungenPrüfen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAufZeitüberschneidungenPrüfen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "ZeitüberschneidungenPrüfen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckAufZeitüberschneidungenPrüfen.Name = "mCheckAufZeitüberschneidungenPrüfen";
            // 
            // mTextAutoAbsenz
            // 
            resources.ApplyResources(this.mTextAutoAbsenz, "mTextAutoAbsenz");
            resources.ApplyResources(appearance2, "appearance2");
            this.mTextAutoAbsenz.Appearance = appearance2;
            this.mTextAutoAbsenz.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "AutoAbsenzIstZeit", true));
            this.mTextAutoAbsenz.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "AutoAbsenzAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextAutoAbsenz.MaxLength = 50;
            this.mTextAutoAbsenz.Name = "mTextAutoAbsenz";
            // 
            // mCheckFehlendeAbsenzErzeugen
            // 
            resources.ApplyResources(this.mCheckFehlendeAbsenzErzeugen, "mCheckFehlendeAbsenzErzeugen");
            this.mCheckFehlendeAbsenzErzeugen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckFehlendeAbsenzErzeugen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckFehlendeAbsenzErzeugen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "FehlenderAbsenzeintragErzeugen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckFehlendeAbsenzErzeugen.Name = "mCheckFehlendeAbsenzErzeugen";
            // 
            // mLabelHHMMAutoAbsenz
            // 
            resources.ApplyResources(this.mLabelHHMMAutoAbsenz, "mLabelHHMMAutoAbsenz");
            this.mLabelHHMMAutoAbsenz.Name = "mLabelHHMMAutoAbsenz";
            // 
            // mComboBuchungsArtAutoAbsenz
            // 
            this.mComboBuchungsArtAutoAbsenz._NullIstErlaubt = false;
            resources.ApplyResources(this.mComboBuchungsArtAutoAbsenz, "mComboBuchungsArtAutoAbsenz");
            this.mComboBuchungsArtAutoAbsenz.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboBuchungsArtAutoAbsenz.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboBuchungsArtAutoAbsenz.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "AutoAbsenzAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsArtAutoAbsenz.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTPParameter, "AutoAbsenzBuchungsArtID", true));
            this.mComboBuchungsArtAutoAbsenz.DropDownListWidth = -1;
            this.mComboBuchungsArtAutoAbsenz.Name = "mComboBuchungsArtAutoAbsenz";
            this.mComboBuchungsArtAutoAbsenz.Nullable = false;
            this.mComboBuchungsArtAutoAbsenz.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // mLabelBuchungsartVerwenden
            // 
            resources.ApplyResources(this.mLabelBuchungsartVerwenden, "mLabelBuchungsartVerwenden");
            this.mLabelBuchungsartVerwenden.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "AutoAbsenzAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mLabelBuchungsartVerwenden.Name = "mLabelBuchungsartVerwenden";
            // 
            // AZRegelTagDetailArbeitszeit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(ultraGroupBox5);
            this.Name = "AZRegelTagDetailArbeitszeit";
            ((System.ComponentModel.ISupportInitialize)this.mBindungTPParameter).EndInit();
            ((System.ComponentModel.ISupportInitialize)ultraGroupBox5).EndInit();
            ultraGroupBox5.ResumeLayout(false);
            ultraGroupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)mUltraCheckEditorRuhezeit).EndInit();
            ((System.ComponentModel.ISupportInitialize)mUltraTextEditorRuhezeit).EndInit();
            ((System.ComponentModel.ISupportInitialize)mCheckAutoAbsenzNurWennKeineBuchungen).EndInit();
            ((System.ComponentModel.ISupportInitialize)mCheckAutoAbsenzAktiv).EndInit();
            ((System.ComponentModel.ISupportInitialize)mCheckAutoAbsenzAlsFehlerhaft).EndInit();
            ((System.ComponentModel.ISupportInitialize)mCheckAufZeitüberschneidungenPrüfen).EndInit();
            ((System.ComponentModel.ISupportInitialize)mTextAutoAbsenz).EndInit();
            ((System.ComponentModel.ISupportInitialize)mCheckFehlendeAbsenzErzeugen).EndInit();
            ((System.ComponentModel.ISupportInitialize)mComboBuchungsArtAutoAbsenz).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
