namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	partial class FilterDatumsbereich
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterDatumsbereich));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.mButtonDatumRechts = new Infragistics.Win.Misc.UltraButton();
			this.mButtonDatumLinks = new Infragistics.Win.Misc.UltraButton();
			this.mDatumZeitbereich = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label2 = new Infragistics.Win.Misc.UltraLabel();
			this.label1 = new Infragistics.Win.Misc.UltraLabel();
			this.mDateTimeVon = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.mDateTimeBis = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			((System.ComponentModel.ISupportInitialize)(this.mDatumZeitbereich)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDateTimeVon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDateTimeBis)).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonDatumRechts
			// 
			appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.arrow_next_16;
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.mButtonDatumRechts.Appearance = appearance1;
			resources.ApplyResources(this.mButtonDatumRechts, "mButtonDatumRechts");
			this.mButtonDatumRechts.Name = "mButtonDatumRechts";
			this.mButtonDatumRechts.Click += new System.EventHandler(this.mButtonDatumRechts_Click);
			// 
			// mButtonDatumLinks
			// 
			appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.arrow_back_16;
			appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.mButtonDatumLinks.Appearance = appearance2;
			resources.ApplyResources(this.mButtonDatumLinks, "mButtonDatumLinks");
			this.mButtonDatumLinks.Name = "mButtonDatumLinks";
			this.mButtonDatumLinks.Click += new System.EventHandler(this.mButtonDatumLinks_Click);
			// 
			// mDatumZeitbereich
			// 
			appearance3.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(appearance3, "appearance3");
			this.mDatumZeitbereich.Appearance = appearance3;
			resources.ApplyResources(this.mDatumZeitbereich, "mDatumZeitbereich");
			this.mDatumZeitbereich.BackColor = System.Drawing.SystemColors.Window;
			this.mDatumZeitbereich.DateTime = new System.DateTime(1999, 1, 1, 0, 0, 0, 0);
			this.mDatumZeitbereich.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			this.mDatumZeitbereich.FormatString = "MMMM yy";
			this.mDatumZeitbereich.MaskInput = "";
			this.mDatumZeitbereich.Name = "mDatumZeitbereich";
			this.mDatumZeitbereich.NullText = "<Zeitbereich>";
			this.mDatumZeitbereich.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
			this.mDatumZeitbereich.Value = new System.DateTime(1999, 1, 1, 0, 0, 0, 0);
			this.mDatumZeitbereich.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mDatumZeitbereich_BeforeEnterEditMode);
			this.mDatumZeitbereich.Click += new System.EventHandler(this.mDatumZeitbereich_Click);
			this.mDatumZeitbereich.Validated += new System.EventHandler(this.mDatumZeitbereich_Validated);
			// 
			// label2
			// 
			resources.ApplyResources(appearance4, "appearance4");
			this.label2.Appearance = appearance4;
			this.label2.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(appearance5, "appearance5");
			this.label1.Appearance = appearance5;
			this.label1.BackColorInternal = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// mDateTimeVon
			// 
			this.mDateTimeVon.FormatString = "dd.MM.yyyy";
			resources.ApplyResources(this.mDateTimeVon, "mDateTimeVon");
			this.mDateTimeVon.MaskInput = "dd.mm.yyyy";
			this.mDateTimeVon.Name = "mDateTimeVon";
			this.mDateTimeVon.Nullable = false;
			this.mDateTimeVon.AfterCloseUp += new System.EventHandler(this.mDateTime_AfterCloseUp);
			this.mDateTimeVon.Enter += new System.EventHandler(this.mDateTime_Enter);
			this.mDateTimeVon.Validated += new System.EventHandler(this.mDateTime_ValueChanged);
			// 
			// mDateTimeBis
			// 
			this.mDateTimeBis.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.mDateTimeBis.FormatString = "dd.MM.yyyy";
			resources.ApplyResources(this.mDateTimeBis, "mDateTimeBis");
			this.mDateTimeBis.MaskInput = "dd.mm.yyyy";
			this.mDateTimeBis.Name = "mDateTimeBis";
			this.mDateTimeBis.Nullable = false;
			this.mDateTimeBis.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.mDateTimeBis.AfterCloseUp += new System.EventHandler(this.mDateTime_AfterCloseUp);
			this.mDateTimeBis.Enter += new System.EventHandler(this.mDateTime_Enter);
			this.mDateTimeBis.Validated += new System.EventHandler(this.mDateTime_ValueChanged);
			// 
			// FilterDatumsbereich
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.mButtonDatumRechts);
			this.Controls.Add(this.mButtonDatumLinks);
			this.Controls.Add(this.mDatumZeitbereich);
			this.Controls.Add(this.mDateTimeBis);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.mDateTimeVon);
			this.Controls.Add(this.label1);
			this.Name = "FilterDatumsbereich";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.mDatumZeitbereich)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDateTimeVon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDateTimeBis)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraButton mButtonDatumRechts;
		private Infragistics.Win.Misc.UltraButton mButtonDatumLinks;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mDatumZeitbereich;
		private Infragistics.Win.Misc.UltraLabel label2;
		private Infragistics.Win.Misc.UltraLabel label1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mDateTimeVon;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mDateTimeBis;
	}
}
