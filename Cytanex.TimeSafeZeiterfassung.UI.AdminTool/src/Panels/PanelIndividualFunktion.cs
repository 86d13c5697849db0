/*
 * Wraps a control supplied from outside so it can be shown as a PanelBasis, filling the inherited
 * Details box. Deactivation is passed on to the wrapped control when it is itself a PanelBasis.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class PanelIndividualFunktion : PanelBasis
    {
        private IContainer components;
        private PanelBasis mIndividualPanel;

        public PanelIndividualFunktion()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Does not run InitializeComponent and works directly on the Details box from PanelBasis.
        /// Clearing it first leaves the given control as its only child, and the caption is set
        /// blank.
        /// </summary>
        public PanelIndividualFunktion(IPlugin pInhalt, Control pIndividualControl)
        {
            base.Details.Controls.Clear();
            base.Details.Controls.Add(pIndividualControl);
            pIndividualControl.Dock = DockStyle.Fill;
            base.Details.Text = string.Empty;
            // Null when the control is not a PanelBasis; DeAktivieren then only runs the base
            // version.
            this.mIndividualPanel = pIndividualControl as PanelBasis;
        }

        protected override void DatenAktualisieren()
        {
        }

        public override void DeAktivieren()
        {
            if (this.mIndividualPanel != null)
            {
                this.mIndividualPanel.DeAktivieren();
            }
            base.DeAktivieren();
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PanelIndividualFunktion));
            ((ISupportInitialize) this.Details).BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "PanelIndividualFunktion";
            ((ISupportInitialize) this.Details).EndInit();
            base.ResumeLayout(false);
        }
    }
}
