/*
 * Lets the user step a year back or forward with two arrow buttons beside a year-only date editor,
 * and reports each change through Geändert. The date is held in a static field, so every instance
 * shares it; it starts at January 1 of the current year. The buttons and the editor's Validated
 * event all go through DatumJahrÄndern, which moves that shared date, shows it and raises
 * Geändert.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FilterJahr : UserControl
    {
        private IContainer components;
        private Infragistics.Win.Misc.UltraButton mButtonMonatRechts;
        private Infragistics.Win.Misc.UltraButton mButtonMonatLinks;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mDatumsWahl;
        /// <summary>
        /// Shared by every FilterJahr, so a year picked in one is what another shows after its
        /// DatenAktualisieren.
        /// </summary>
        private static DateTime mDatum = new DateTime(DateTime.Today.Year, 1, 1);
        /// <summary>
        /// Starts true so no Geändert is raised before the constructor's DatenAktualisieren call
        /// clears it.
        /// </summary>
        private bool mNoEvents = true;

        public event GeändertEventHandler<GeändertEventArgs> Geändert;

        public FilterJahr()
        {
            this.InitializeComponent();
            this.DatenAktualisieren();
        }

        public void DatenAktualisieren()
        {
            this.mNoEvents = true;
            this.mDatumsWahl.Value = mDatum;
            this.mNoEvents = false;
        }

        /// <summary>
        /// Example: mDatum of January 1 2024 with -1 becomes January 1 2023, is written to the
        /// editor, then Geändert fires. A null editor value is refilled from mDatum and the step
        /// forced to 0, so the shared date stays as it was.
        /// </summary>
        private void DatumJahrÄndern(int pAnzahlJahre)
        {
            if (this.mDatumsWahl.Value == null)
            {
                this.mDatumsWahl.DateTime = mDatum;
                pAnzahlJahre = 0;
            }
            mDatum = mDatum.AddYears(pAnzahlJahre);
            this.mDatumsWahl.DateTime = mDatum;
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FilterJahr));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.mButtonMonatRechts = new Infragistics.Win.Misc.UltraButton();
            this.mButtonMonatLinks = new Infragistics.Win.Misc.UltraButton();
            this.mDatumsWahl = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            ((ISupportInitialize) this.mDatumsWahl).BeginInit();
            base.SuspendLayout();
            appearance.Image = Resources.arrow_next_16;
            appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.mButtonMonatRechts.Appearance = appearance;
            manager.ApplyResources(this.mButtonMonatRechts, "mButtonMonatRechts");
            this.mButtonMonatRechts.Name = "mButtonMonatRechts";
            this.mButtonMonatRechts.Click += new EventHandler(this.mButtonRechts_Click);
            appearance2.Image = Resources.arrow_back_16;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.mButtonMonatLinks.Appearance = appearance2;
            manager.ApplyResources(this.mButtonMonatLinks, "mButtonMonatLinks");
            this.mButtonMonatLinks.Name = "mButtonMonatLinks";
            this.mButtonMonatLinks.Click += new EventHandler(this.mButtonLinks_Click);
            appearance3.BackColor = SystemColors.Window;
            manager.ApplyResources(appearance3, "appearance3");
            this.mDatumsWahl.Appearance = appearance3;
            manager.ApplyResources(this.mDatumsWahl, "mDatumsWahl");
            this.mDatumsWahl.BackColor = SystemColors.Window;
            this.mDatumsWahl.DateTime = new DateTime(0x7cf, 1, 1, 0, 0, 0, 0);
            this.mDatumsWahl.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.mDatumsWahl.FormatString = "yyyy";
            this.mDatumsWahl.MaskInput = "";
            this.mDatumsWahl.Name = "mDatumsWahl";
            this.mDatumsWahl.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
            this.mDatumsWahl.Value = new DateTime(0x7cf, 1, 1, 0, 0, 0, 0);
            this.mDatumsWahl.BeforeEnterEditMode += new CancelEventHandler(this.mDatumsWahl_BeforeEnterEditMode);
            this.mDatumsWahl.Validated += new EventHandler(this.mDatum_Validated);
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.mButtonMonatRechts);
            base.Controls.Add(this.mButtonMonatLinks);
            base.Controls.Add(this.mDatumsWahl);
            base.Name = "FilterJahr";
            manager.ApplyResources(this, "$this");
            ((ISupportInitialize) this.mDatumsWahl).EndInit();
            base.ResumeLayout(false);
        }

        public int Jahr
        {
            get
            {
                return mDatum.Year;
            }
        }

        protected virtual void OnGeändert(GeändertEventArgs pParameter)
        {
            if (!this.mNoEvents && (this.Geändert != null))
            {
                this.Geändert(this, pParameter);
            }
        }

        private void mButtonLinks_Click(object sender, EventArgs e)
        {
            this.DatumJahrÄndern(-1);
        }

        private void mButtonRechts_Click(object sender, EventArgs e)
        {
            this.DatumJahrÄndern(1);
        }

        private void mDatum_Validated(object sender, EventArgs e)
        {
            this.DatumJahrÄndern(0);
        }

        /// <summary>
        /// Cancelling edit mode means the year cannot be typed in.
        /// </summary>
        private void mDatumsWahl_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
        }

        public delegate void GeändertEventHandler<GenerischerParameterTyp>(FilterJahr pQuelle, GenerischerParameterTyp pParameter);

        public class GeändertEventArgs : EventArgs
        {
            public static readonly FilterJahr.GeändertEventArgs Empty = new FilterJahr.GeändertEventArgs();
        }
    }
}
