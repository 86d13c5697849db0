/*
 * An empty panel: DatenAktualisieren does nothing, and the layout only puts one DropDown into the
 * inherited Details group box. That DropDown gets an arrow-back button on its left and an
 * arrow-next button on its right.
 */
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
    using Infragistics.Win.UltraWinEditors;
    using System.ComponentModel;

    public class PanelLeer : PanelBasis
    {
        private System.ComponentModel.IContainer components;

        #region private EditorButtons...
        private DropDown dropDown1;
        #endregion

        public PanelLeer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Left empty because this panel has no data to load.
        /// </summary>
        protected override void DatenAktualisieren()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelLeer));
            this.dropDown1 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedEtched;
            this.Details.Controls.Add(this.dropDown1);
            resources.ApplyResources(this.Details, "Details");
            // 
            // dropDown1
            // 
            this.dropDown1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.dropDown1.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.arrow_back_16;
            editorButton1.Appearance = appearance1;
            this.dropDown1.ButtonsLeft.Add(editorButton1);
            appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.arrow_next_16;
            editorButton2.Appearance = appearance2;
            this.dropDown1.ButtonsRight.Add(editorButton2);
            this.dropDown1.DropDownListWidth = -1;
            resources.ApplyResources(this.dropDown1, "dropDown1");
            this.dropDown1.Name = "dropDown1";
            // 
            // PanelLeer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelLeer";
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            this.Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dropDown1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
