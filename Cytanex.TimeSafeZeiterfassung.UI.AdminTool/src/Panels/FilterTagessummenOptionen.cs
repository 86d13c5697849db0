/*
 * A user control whose four check editors show and edit display switches held in one static
 * TagessummenFilterWerte. A host calls DatenAktualisieren to push the stored values into the
 * boxes; on the first call in the process all four are set to true. After that, a change to any
 * box copies all four states back into the shared object and raises Geändert. FilterWerte returns
 * the shared object itself, so callers see later edits without asking again.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcÜbersichten;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Four checkboxes that edit one filter-value object shared by all instances of this control.
    /// </summary>
    public class FilterTagessummenOptionen : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Static like the filter object, so the defaults in DatenAktualisieren are applied once
        /// per process rather than once per control.
        /// </summary>
        private static bool mInitDone;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckBuchungenAnzeigen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckFeiertageAnzeigen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckBuchungsstatusAnzeigen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckAZModellAnzeigen;
        /// <summary>
        /// Static, so every instance and every caller of FilterWerte reads and writes the same
        /// values.
        /// </summary>
        private static TagessummenFilterWerte mTagessummenFilterWerte;
        /// <summary>
        /// Only suppresses Geändert; FilterOption_CheckedChanged still writes the box states into
        /// the shared object while this is true.
        /// </summary>
        private bool mNoEvents = true;

        /// <summary>
        /// Raised with this control as pQuelle and the shared Empty args; subscribers read the new
        /// state through FilterWerte.
        /// </summary>
        public event GeändertEventHandler<GeändertEventArgs> Geändert;

        public FilterTagessummenOptionen()
        {
            this.InitializeComponent();
            // Creates the shared object once for all instances; its fields start false until
            // DatenAktualisieren or a checkbox sets them.
            if (mTagessummenFilterWerte == null)
                mTagessummenFilterWerte = new TagessummenFilterWerte();
        }

        public void DatenAktualisieren()
        {
            // Keeps Geändert quiet while the boxes are set from stored values, since each
            // assignment raises CheckedChanged.
            this.mNoEvents = true;
            // The defaults are applied only on the first call in the process; later calls keep the
            // user's choices.
            if (!mInitDone)
            {
                mTagessummenFilterWerte.BuchungenAnzeigen = true;
                mTagessummenFilterWerte.BuchungsstatusAnzeigen = true;
                mTagessummenFilterWerte.FeiertageAnzeigen = true;
                mTagessummenFilterWerte.AZModellAnzeigen = true;
                mInitDone = true;
            }
            this.mCheckBuchungenAnzeigen.Checked = mTagessummenFilterWerte.BuchungenAnzeigen;
            this.mCheckBuchungsstatusAnzeigen.Checked = mTagessummenFilterWerte.BuchungsstatusAnzeigen;
            this.mCheckFeiertageAnzeigen.Checked = mTagessummenFilterWerte.FeiertageAnzeigen;
            this.mCheckAZModellAnzeigen.Checked = mTagessummenFilterWerte.AZModellAnzeigen;
            this.mNoEvents = false;
        }

        /// <summary>
        /// Returns the static instance, not a copy, so a caller's writes to its fields show up in
        /// every control on its next DatenAktualisieren.
        /// </summary>
        public TagessummenFilterWerte FilterWerte
        {
            get
            {
                return mTagessummenFilterWerte;
            }
        }

        /// <summary>
        /// One handler for all four boxes; it copies every box, not just the sender, so the values
        /// always match the UI.
        /// </summary>
        private void FilterOption_CheckedChanged(object sender, EventArgs e)
        {
            mTagessummenFilterWerte.BuchungenAnzeigen = this.mCheckBuchungenAnzeigen.Checked;
            mTagessummenFilterWerte.BuchungsstatusAnzeigen = this.mCheckBuchungsstatusAnzeigen.Checked;
            mTagessummenFilterWerte.FeiertageAnzeigen = this.mCheckFeiertageAnzeigen.Checked;
            mTagessummenFilterWerte.AZModellAnzeigen = this.mCheckAZModellAnzeigen.Checked;
            // Raised after all four fields are written, so handlers reading FilterWerte see the
            // complete new state.
            this.OnGeändert(GeändertEventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each box starts checked, takes its other properties from the resources and is wired to
        /// the one shared CheckedChanged handler; DatenAktualisieren later overwrites these Checked
        /// values.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FilterTagessummenOptionen));
            this.mCheckBuchungenAnzeigen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckFeiertageAnzeigen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckBuchungsstatusAnzeigen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckAZModellAnzeigen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((ISupportInitialize) this.mCheckBuchungenAnzeigen).BeginInit();
            ((ISupportInitialize) this.mCheckFeiertageAnzeigen).BeginInit();
            ((ISupportInitialize) this.mCheckBuchungsstatusAnzeigen).BeginInit();
            ((ISupportInitialize) this.mCheckAZModellAnzeigen).BeginInit();
            base.SuspendLayout();
            manager.ApplyResources(this.mCheckBuchungenAnzeigen, "mCheckBuchungenAnzeigen");
            this.mCheckBuchungenAnzeigen.Checked = true;
            this.mCheckBuchungenAnzeigen.CheckState = CheckState.Checked;
            this.mCheckBuchungenAnzeigen.Name = "mCheckBuchungenAnzeigen";
            this.mCheckBuchungenAnzeigen.CheckedChanged += new EventHandler(this.FilterOption_CheckedChanged);
            manager.ApplyResources(this.mCheckFeiertageAnzeigen, "mCheckFeiertageAnzeigen");
            this.mCheckFeiertageAnzeigen.Checked = true;
            this.mCheckFeiertageAnzeigen.CheckState = CheckState.Checked;
            this.mCheckFeiertageAnzeigen.Name = "mCheckFeiertageAnzeigen";
            this.mCheckFeiertageAnzeigen.CheckedChanged += new EventHandler(this.FilterOption_CheckedChanged);
            manager.ApplyResources(this.mCheckBuchungsstatusAnzeigen, "mCheckBuchungsstatusAnzeigen");
            this.mCheckBuchungsstatusAnzeigen.Checked = true;
            this.mCheckBuchungsstatusAnzeigen.CheckState = CheckState.Checked;
            this.mCheckBuchungsstatusAnzeigen.Name = "mCheckBuchungsstatusAnzeigen";
            this.mCheckBuchungsstatusAnzeigen.CheckedChanged += new EventHandler(this.FilterOption_CheckedChanged);
            manager.ApplyResources(this.mCheckAZModellAnzeigen, "mCheckAZModellAnzeigen");
            this.mCheckAZModellAnzeigen.Checked = true;
            this.mCheckAZModellAnzeigen.CheckState = CheckState.Checked;
            this.mCheckAZModellAnzeigen.Name = "mCheckAZModellAnzeigen";
            this.mCheckAZModellAnzeigen.CheckedChanged += new EventHandler(this.FilterOption_CheckedChanged);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.mCheckAZModellAnzeigen);
            base.Controls.Add(this.mCheckBuchungsstatusAnzeigen);
            base.Controls.Add(this.mCheckFeiertageAnzeigen);
            base.Controls.Add(this.mCheckBuchungenAnzeigen);
            base.Name = "FilterTagessummenOptionen";
            manager.ApplyResources(this, "$this");
            ((ISupportInitialize) this.mCheckBuchungenAnzeigen).EndInit();
            ((ISupportInitialize) this.mCheckFeiertageAnzeigen).EndInit();
            ((ISupportInitialize) this.mCheckBuchungsstatusAnzeigen).EndInit();
            ((ISupportInitialize) this.mCheckAZModellAnzeigen).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// mNoEvents starts true, so nothing is raised before the first DatenAktualisieren,
        /// including the CheckedChanged from InitializeComponent.
        /// </summary>
        protected virtual void OnGeändert(GeändertEventArgs pParameter)
        {
            // A change made while mNoEvents is true is dropped, not queued, and a later refresh
            // does not replay it.
            if (!this.mNoEvents && (this.Geändert != null))
            {
                this.Geändert(this, pParameter);
            }
        }

        /// <summary>
        /// Generic in the argument type; Geändert uses it with GeändertEventArgs.
        /// </summary>
        public delegate void GeändertEventHandler<GenerischerParameterTyp>(FilterTagessummenOptionen pQuelle, GenerischerParameterTyp pParameter);

        public class GeändertEventArgs : EventArgs
        {
            /// <summary>
            /// One shared instance, since the arguments carry no data.
            /// </summary>
            public static readonly FilterTagessummenOptionen.GeändertEventArgs Empty = new FilterTagessummenOptionen.GeändertEventArgs();
        }
    }
}
