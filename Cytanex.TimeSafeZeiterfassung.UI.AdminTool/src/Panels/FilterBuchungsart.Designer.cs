namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	partial class FilterBuchungsart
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
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterBuchungsart));
			this.label3 = new Infragistics.Win.Misc.UltraLabel();
			this.label5 = new Infragistics.Win.Misc.UltraLabel();
			this.mDropDownBuchungsart = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownZustand = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownZustand)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.label3.Padding = new System.Drawing.Size(5, 0);
			// 
			// label5
			// 
			this.label5.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.label5.Padding = new System.Drawing.Size(5, 0);
			// 
			// mDropDownBuchungsart
			// 
			resources.ApplyResources(this.mDropDownBuchungsart, "mDropDownBuchungsart");
			this.mDropDownBuchungsart.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownBuchungsart.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownBuchungsart.DisplayMember = "";
			this.mDropDownBuchungsart.DropDownListWidth = -1;
			this.mDropDownBuchungsart.Name = "mDropDownBuchungsart";
			this.mDropDownBuchungsart.ValueMember = "Id";
			this.mDropDownBuchungsart._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownBuchungsart__SelektionGeändert);
			// 
			// mDropDownZustand
			// 
			this.mDropDownZustand._NullIstErlaubt = false;
			resources.ApplyResources(this.mDropDownZustand, "mDropDownZustand");
			this.mDropDownZustand.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownZustand.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownZustand.DropDownListWidth = -1;
			this.mDropDownZustand.Name = "mDropDownZustand";
			this.mDropDownZustand.Nullable = false;
			this.mDropDownZustand._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownZustand__SelektionGeändert);
			// 
			// FilterBuchungsart
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.mDropDownBuchungsart);
			this.Controls.Add(this.mDropDownZustand);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label5);
			this.Name = "FilterBuchungsart";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownZustand)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel label3;
		private Infragistics.Win.Misc.UltraLabel label5;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownZustand;
		private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownBuchungsart;
	}
}
