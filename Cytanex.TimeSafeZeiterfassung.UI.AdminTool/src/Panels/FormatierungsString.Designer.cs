namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    partial class FormatierungsString
    {
        #region Component Designer generated code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up all used resources.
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormatierungsString));
            this.mTextString = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mDropDownMöglicheWerte = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            ((System.ComponentModel.ISupportInitialize)(this.mTextString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownMöglicheWerte)).BeginInit();
            this.SuspendLayout();
            // 
            // mTextString
            // 
            resources.ApplyResources(this.mTextString, "mTextString");
            this.mTextString.Name = "mTextString";
            // 
            // mDropDownMöglicheWerte
            // 
            this.mDropDownMöglicheWerte.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.mDropDownMöglicheWerte.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownMöglicheWerte.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownMöglicheWerte, "mDropDownMöglicheWerte");
            this.mDropDownMöglicheWerte.Name = "mDropDownMöglicheWerte";
            this.mDropDownMöglicheWerte.ValueChanged += new System.EventHandler(this.mDropDownMöglicheWerte_ValueChanged);
            // 
            // FormatierungsString
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mDropDownMöglicheWerte);
            this.Controls.Add(this.mTextString);
            resources.ApplyResources(this, "$this");
            this.Name = "FormatierungsString";
            ((System.ComponentModel.ISupportInitialize)(this.mTextString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownMöglicheWerte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextString;
        private Controls.DropDown mDropDownMöglicheWerte;
    }
}
