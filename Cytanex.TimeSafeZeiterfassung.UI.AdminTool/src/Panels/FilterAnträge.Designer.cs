namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	partial class FilterAnträge
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.BindingSource mBindAntragsarten;
		private Infragistics.Win.Misc.UltraLabel label3;
		private Infragistics.Win.Misc.UltraLabel label5;
		private Controls.DropDown mDropDownZustand;
		private Controls.DropDown mDropDownAntragsart;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterAnträge));
			this.mBindAntragsarten = new System.Windows.Forms.BindingSource(this.components);
			this.label3 = new Infragistics.Win.Misc.UltraLabel();
			this.label5 = new Infragistics.Win.Misc.UltraLabel();
			this.mDropDownZustand = new Controls.DropDown();
			this.mDropDownAntragsart = new Controls.DropDown();
			((System.ComponentModel.ISupportInitialize)(this.mBindAntragsarten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownZustand)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAntragsart)).BeginInit();
			this.SuspendLayout();
			// 
			// mBindAntragsarten
			// 
			this.mBindAntragsarten.DataSource = typeof(Common.Daten.TAntragsArt);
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
			// mDropDownZustand
			// 
			resources.ApplyResources(this.mDropDownZustand, "mDropDownZustand");
			this.mDropDownZustand.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownZustand.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownZustand.DropDownListWidth = -1;
			this.mDropDownZustand.Name = "mDropDownZustand";
			this.mDropDownZustand._SelektionGeändert += new Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownZustand__SelektionGeändert);
			// 
			// mDropDownAntragsart
			// 
			resources.ApplyResources(this.mDropDownAntragsart, "mDropDownAntragsart");
			this.mDropDownAntragsart.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownAntragsart.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownAntragsart.DataSource = this.mBindAntragsarten;
			this.mDropDownAntragsart.DisplayMember = "Name";
			this.mDropDownAntragsart.DropDownListWidth = -1;
			this.mDropDownAntragsart.Name = "mDropDownAntragsart";
			this.mDropDownAntragsart.ValueMember = "ID";
			this.mDropDownAntragsart._SelektionGeändert += new Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownZustand__SelektionGeändert);
			// 
			// FilterAnträge
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.mDropDownAntragsart);
			this.Controls.Add(this.mDropDownZustand);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label5);
			this.Name = "FilterAnträge";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.mBindAntragsarten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownZustand)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAntragsart)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
