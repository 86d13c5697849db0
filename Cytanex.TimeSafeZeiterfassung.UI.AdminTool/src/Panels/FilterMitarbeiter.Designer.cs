namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	partial class FilterMitarbeiter
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterMitarbeiter));
			this.label3 = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelMitarbeiter = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.mDropDownMitarbeiter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mBindeFilter = new System.Windows.Forms.BindingSource(this.components);
			this.mDropDownOrgEinheit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownMitarbeiter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheit)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.label3.Padding = new System.Drawing.Size(5, 0);
			// 
			// mLabelMitarbeiter
			// 
			resources.ApplyResources(this.mLabelMitarbeiter, "mLabelMitarbeiter");
			this.mLabelMitarbeiter.Name = "mLabelMitarbeiter";
			this.mLabelMitarbeiter.Padding = new System.Drawing.Size(5, 0);
			this.mLabelMitarbeiter.TabStop = true;
			this.mLabelMitarbeiter.Click += new System.EventHandler(this.mLabelMitarbeiter_Click);
			// 
			// mDropDownMitarbeiter
			// 
			this.mDropDownMitarbeiter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownMitarbeiter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownMitarbeiter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeFilter, "MitarbeiterID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mDropDownMitarbeiter.DisplayMember = "_Name";
			this.mDropDownMitarbeiter.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownMitarbeiter, "mDropDownMitarbeiter");
			this.mDropDownMitarbeiter.Name = "mDropDownMitarbeiter";
			this.mDropDownMitarbeiter.ValueMember = "IDDB";
			this.mDropDownMitarbeiter._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownMitarbeiter__SelektionGeändert);
			// 
			// mBindeFilter
			// 
			this.mBindeFilter.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.VMMitarbeiterFilter);
			// 
			// mDropDownOrgEinheit
			// 
			this.mDropDownOrgEinheit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownOrgEinheit.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownOrgEinheit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeFilter, "OrgEinheitID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mDropDownOrgEinheit.DisplayMember = "Name";
			this.mDropDownOrgEinheit.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownOrgEinheit, "mDropDownOrgEinheit");
			this.mDropDownOrgEinheit.Name = "mDropDownOrgEinheit";
			this.mDropDownOrgEinheit.ValueMember = "Id";
			this.mDropDownOrgEinheit._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownOrgEinheit__SelektionGeändert);
			// 
			// FilterMitarbeiter
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.mDropDownMitarbeiter);
			this.Controls.Add(this.mDropDownOrgEinheit);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.mLabelMitarbeiter);
			this.Name = "FilterMitarbeiter";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.mDropDownMitarbeiter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel label3;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel mLabelMitarbeiter;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownOrgEinheit;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownMitarbeiter;
		private System.Windows.Forms.BindingSource mBindeFilter;
	}
}
