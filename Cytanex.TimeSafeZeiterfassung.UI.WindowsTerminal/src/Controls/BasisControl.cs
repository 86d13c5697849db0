using System;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls {
    public partial class BasisControl : UserControl {

        public BasisControl() {
            InitializeComponent();
        }


        /// <summary>
        /// The base handlers are skipped in design mode, so Load and VisibleChanged subscribers
        /// never run inside the designer.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            if (!DesignMode) {
                base.OnLoad(e);
            }
        }

        protected override void OnVisibleChanged(EventArgs e) {
            if (!DesignMode) {
                base.OnVisibleChanged(e);
            }
        }

        /// <summary>
        /// Eigentliche Implementierung von DesignMode, kann einmal auf true, kommt aber nicht wieder auf false
        /// </summary>
        private static bool mDesignMode = false;
        /// <summary>
        /// Returns true if the control is in Designmode
        /// </summary>
        protected bool DesignMode {
            get {
                // The field is static and only ever turns true. Once any instance sees design
                // mode, every instance reports it for the rest of the process.
                mDesignMode = mDesignMode || base.DesignMode;
                return mDesignMode;
            }
        }
    }
}
