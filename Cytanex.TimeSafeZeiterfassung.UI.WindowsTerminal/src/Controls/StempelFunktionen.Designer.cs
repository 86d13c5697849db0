namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls
{
    partial class StempelFunktionen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mFlowLayoutManager = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.mPanelFlow = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mFlowLayoutManager)).BeginInit();
            this.mPanelFlow.SuspendLayout();
            this.SuspendLayout();
            // 
            // mFlowLayoutManager
            // 
            this.mFlowLayoutManager.ContainerControl = this.mPanelFlow.ClientArea;
            this.mFlowLayoutManager.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.mFlowLayoutManager.HorizontalGap = 10;
            this.mFlowLayoutManager.Margins.Left = 5;
            this.mFlowLayoutManager.Margins.Right = 5;
            this.mFlowLayoutManager.VerticalGap = 10;
            // 
            // mPanelFlow
            // 
            this.mPanelFlow.AutoScroll = true;
            this.mPanelFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelFlow.Location = new System.Drawing.Point(0, 0);
            this.mPanelFlow.Margin = new System.Windows.Forms.Padding(0);
            this.mPanelFlow.Name = "mPanelFlow";
            this.mPanelFlow.Size = new System.Drawing.Size(1320, 246);
            this.mPanelFlow.TabIndex = 0;
            // 
            // StempelFunktionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mPanelFlow);
            this.Name = "StempelFunktionen";
            this.Size = new System.Drawing.Size(1320, 246);
            ((System.ComponentModel.ISupportInitialize)(this.mFlowLayoutManager)).EndInit();
            this.mPanelFlow.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraFlowLayoutManager mFlowLayoutManager;
        private Infragistics.Win.Misc.UltraPanel mPanelFlow;
    }
}
