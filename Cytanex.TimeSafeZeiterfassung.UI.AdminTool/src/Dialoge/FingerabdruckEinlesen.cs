/*
 * Shows a modal dialog that reads fingerprints from a PC reader and keeps the best-quality sample.
 * When the form loads, it gets a reader for LeserTyp, bound to the current-image picture box, and
 * starts a timer with a 10 ms interval. Each tick polls the reader. A new sample updates the
 * current image and percentage, and if its quality is at least the best so far, it also replaces
 * the best image, the best label and the stored fingerprint. _Zeige shows the dialog, closes the
 * reader afterwards and hands out the best fingerprint. A read error stops the timer, shows the
 * error and closes the dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.PCLeser;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public partial class FingerabdruckEinlesen : Form
    {
        /// <summary>
        /// Der verwendete FPLeser.
        /// </summary>
        private IPCLeser mFPLeser;
        /// <summary>
        /// Beste Prozentzahl, für die Differenz vom Sample zum gespeicherten FP.
        /// </summary>
        private int mBesteProzentzahl;
        /// <summary>
        /// Der beste Fingerabdruck.
        /// </summary>
        private Fingerabdruck mBesterFingerabdruck;
        /// <summary>
        /// Dateiname des besten FP.
        /// </summary>
        private string mBesteBildDatei;
        /// <summary>
        /// Dateiname des gerade Eingelesenen FP.
        /// </summary>
        private string mAktuelleBildDatei;

        /// <summary>
        /// Private, so instances come only from _Zeige, which sets LeserTyp before the Load event
        /// uses it.
        /// </summary>
        private FingerabdruckEinlesen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// pFingerabdruck receives the best fingerprint whether the user pressed OK or Cancel; it
        /// is null when no sample was read.
        /// </summary>
        internal static DialogResult _Zeige(Form pBesitzer, Konstanten.LeserTyp pLeserTyp, out Fingerabdruck pFingerabdruck)
        {
            using (var frm = new FingerabdruckEinlesen())
            {
                frm.LeserTyp = pLeserTyp;
                var result = frm.ShowDialog(pBesitzer);
                // mFPLeser is set only after Load has run StarteFPLeser, so it can still be null
                // here.
                if (frm.mFPLeser != null)
                {
                    frm.mFPLeser.Schliessen();
                }
                pFingerabdruck = frm.mBesterFingerabdruck;
                return result;
            }
        }

        public Konstanten.LeserTyp LeserTyp { get; private set; }

        private void FingerabdruckEinleseb_Load(object sender, EventArgs e)
        {
            // Keeps the reader from being opened while the form is shown in the designer.
            if (DesignMode)
            {
                return;
            }
            StarteFPLeser();
        }

        private void mBildFP_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the current sample's image file with its associated program; any failure,
                // including no sample read yet, is swallowed.
                Process.Start(mAktuelleBildDatei);
            }
            catch (Exception)
            {
            }
        }

        private void StarteFPLeser()
        {
            // Starting at 0 means the first sample with non-negative quality becomes the best.
            mBesteProzentzahl = 0;
            mLabelAktuelleProzentzahl.Text = "";
            mLabelBesteProzentzahl.Text = "";
            mBesterFingerabdruck = null;
            mPanelFPLesen.Visible = true;

            mFPLeser = BcPCLeser.LieferePCLeser(LeserTyp, mBildAktuellerFP.Handle);
            // The timer starts only after mFPLeser is assigned, because every tick calls it.
            mTimerFPLeser.Enabled = true;
        }

        private void StoppeFPLeser()
        {
            mTimerFPLeser.Enabled = false;
        }

        private void mTimerFPLeser_Tick(object sender, EventArgs e)
        {
            Fingerabdruck neuerFP = null;
            string bildDatei;
            try
            {
                // Passes 2000 as the second argument; the image path of a sample comes back
                // through bildDatei.
                neuerFP = mFPLeser.LeseAbdruck(out bildDatei, 2000);
            }
            catch (Exception ex)
            {
                // Stops the timer first, so further ticks do not hit the failing reader while the
                // error message is open.
                StoppeFPLeser();
                ExceptionBehandlung.Anzeigen(new FacException(FacException.ExDetail.KeinFPReader, "", ex));
                Close();
                return;
            }
            if (neuerFP != null && !bildDatei.Equals(string.Empty)) // neuer FP von Sensor gelesen
            {
                mAktuelleBildDatei = bildDatei;
                mBildAktuellerFP.Image = new Bitmap(mAktuelleBildDatei);
                mBildAktuellerFP.Refresh();
                var prozentzahl = neuerFP.Qualität;
                mLabelAktuelleProzentzahl.Text = string.Format("{0}%", prozentzahl);
                // Equal quality counts as better. For example, with a best of 80, a new 80 sample
                // replaces the best image and fingerprint.
                if (prozentzahl >= mBesteProzentzahl)
                {
                    mBesteProzentzahl = prozentzahl;
                    mLabelBesteProzentzahl.Text = mLabelAktuelleProzentzahl.Text;
                    mBesteBildDatei = mAktuelleBildDatei;
                    mBildBesterFP.Image = new Bitmap(mAktuelleBildDatei);
                    mBildBesterFP.Refresh();
                    // The kept fingerprint is constructed from the sample's AlsString value.
                    mBesterFingerabdruck = new Fingerabdruck(neuerFP.AlsString);
                }
            }
        }

        private void mBildBesterFP_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the best sample's image file; errors are ignored.
                Process.Start(mBesteBildDatei);
            }
            catch (Exception)
            {
            }
        }
    }
}
