/*
 * Shows an IBericht report, which must be a GrapeCity SectionReport, in a report viewer and lets
 * the user print it, export it to RTF, CSV or PDF, or open a knowledge-base link. Callers create
 * the form through Neu, which stores the report and hands its document to the viewer. On Load the
 * saved window size, position and state are restored. On FormClosing they are written back, and
 * the document and viewer are disposed. Toolbar clicks are routed by tool key to the print and
 * export methods, which share a single save dialog.
 */
using System;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;


namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Formular zum Anzeigen sowie Drucken und Exportieren von Berichten des IBericht-Typs
    /// </summary>
    public partial class BerichtVorschau : Form
    {
        /// <summary>
        /// Set only by Neu; the RTF and PDF exporters receive the report itself, while the CSV
        /// export uses only its DatenQuelle.
        /// </summary>
        private IBericht mBericht;
        /// <summary>
        /// Null or empty hides the KBArtikel tool on Load; otherwise it is inserted into the
        /// knowledge-base URL format when that tool is clicked.
        /// </summary>
        private string mKBArtikel;

        #region Handlungen

        /// <summary>
        /// The only way to create the form, since the constructor is private. If pReport is not a
        /// SectionReport, the cast throws InvalidCastException. The document name becomes the
        /// window title, and the exports reuse it as the default file name.
        /// </summary>
        public static BerichtVorschau Neu(IBericht pReport, string pKBArtikel = null)
        {
            BerichtVorschau neu = new BerichtVorschau();
            neu.mBericht = pReport;
            neu.Text = ((GrapeCity.ActiveReports.SectionReport)neu.mBericht).Document.Name;
            neu.mReportViewer.Document = ((GrapeCity.ActiveReports.SectionReport)neu.mBericht).Document;
            neu.mKBArtikel = pKBArtikel;
            return neu;
        }

        private BerichtVorschau()
        {
            InitializeComponent();
            // Hides the viewer's own tool strip so that printing and exporting are offered only
            // through the toolbar manager.
            mReportViewer.Toolbar.ToolStrip.Visible = false;
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }
        #endregion Handlungen

        private void BerichtVorschau_Load(Object sender, EventArgs e)
        {
            Boolean artikelVorhanden = !String.IsNullOrEmpty(mKBArtikel);
            FormHilfsfunktionen.SetzeToolVisible(mToolbarManager, "KBArtikel", artikelVorhanden);

            // Applies the saved size and location first and the window state after them, then
            // calls StelleSichtbarkeitSicher on the result.
            Size = Settings.Default.BerichtVorschauFensterSize;
            Location = Settings.Default.BerichtVorschauFensterLocation;
            WindowState = Settings.Default.BerichtVorschauFensterWindowState;

            FormHilfsfunktionen.StelleSichtbarkeitSicher(this);
        }

        private void BerichtVorschau_FormClosing(Object sender, FormClosingEventArgs e)
        {
            Settings.Default.BerichtVorschauFensterWindowState = WindowState;
            // A maximized or minimized form reports its Size and Location for that state, so
            // RestoreBounds is stored instead; a maximized window therefore saves its normal size,
            // not the screen size.
            if (WindowState == FormWindowState.Normal)
            {
                Settings.Default.BerichtVorschauFensterSize = Size;
                Settings.Default.BerichtVorschauFensterLocation = Location;
            }
            else
            {
                Settings.Default.BerichtVorschauFensterSize = RestoreBounds.Size;
                Settings.Default.BerichtVorschauFensterLocation = RestoreBounds.Location;
            }
            // Disposes the document that Neu handed to the viewer, then the viewer itself, when
            // the form closes.
            mReportViewer.Document.Dispose();
            mReportViewer.Dispose();
        }
        #region Aktionshandler

        #region Grundhandler

        private void mToolbarManager_ToolClick(Object sender, ToolClickEventArgs e)
        {
            // Keys match the ButtonTool keys set up in InitializeComponent; any other key falls
            // through the switch and is ignored.
            switch (Convert.ToString(e.Tool.Key))
            {
                case "Drucken":
                    DruckeBericht();
                    break;
                case "RTFExport":
                    ExportiereRTF();
                    break;
                case "CSVExport":
                    ExportiereCSV();
                    break;
                case "PDFExport":
                    ExportierePDF();
                    break;
                case "KBArtikel":
                    FormHilfsfunktionen.StarteProgrammZuDatei(string.Format(Konstanten.URLKnowledgeBase, mKBArtikel));
                    break;
                case "Schliessen":
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Druckt den angezeigten Bericht aus.
        /// </summary>
        private void DruckeBericht()
        {
            GrapeCity.ActiveReports.PrintExtension.Print(mReportViewer.Document, GrapeCity.Viewer.Common.PrintingSettings.ShowPrintDialog | GrapeCity.Viewer.Common.PrintingSettings.UseStandardDialog);
        }
        #endregion Grundhandler

        #region Exporthandler

        #region RTF-Export
        private void ExportiereRTF()
        {
            // The dialog is shared by all three exports, so each one resets Filter, DefaultExt and
            // FileName; here the filter becomes "Word (*.doc)|*.doc".
            mDateiDialog.Filter = string.Format("{0} (*.{1})|*.{1}", "Word", "doc");
            mDateiDialog.DefaultExt = string.Format("*.{0}", "doc");
            mDateiDialog.FileName = Text;

            if (mDateiDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The export runs outside the try, so an export exception propagates; only the
                // attempt to open the saved file is wrapped.
                FacBerichte.RTFExporter().Export(mBericht, mDateiDialog.FileName);
                try
                {
                    FormHilfsfunktionen.StarteProgrammZuDatei(mDateiDialog.FileName);
                }
                catch (Exception ex)
                {

                }
            }
        }
        #endregion RTF-Export

        #region CSV-Export
        private void ExportiereCSV()
        {
            mDateiDialog.Filter = string.Format("{0} (*.{1})|*.{1}", "Excel CSV", "csv");
            mDateiDialog.DefaultExt = string.Format("*.{0}", "csv");
            mDateiDialog.FileName = Text;

            if (mDateiDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Writes the report's data source rather than the rendered pages.
                BcImportExport.Exportiere(mBericht.DatenQuelle, mDateiDialog.FileName);
                try
                {
                    FormHilfsfunktionen.StarteProgrammZuDatei(mDateiDialog.FileName);
                }
                catch (Exception ex)
                {

                }
            }
        }
        #endregion CSV-Export

        #region PDF-Export
        private void ExportierePDF()
        {
            mDateiDialog.Filter = string.Format("{0} (*.{1})|*.{1}", "Portable Document Format", "pdf");
            mDateiDialog.DefaultExt = string.Format("*.{0}", "pdf");
            mDateiDialog.FileName = Text;

            if (mDateiDialog.ShowDialog(this) == DialogResult.OK)
            {               
                // Same sequence as the RTF export, using the PDF exporter from FacBerichte.
                FacBerichte.PDFExporter().Export(mBericht, mDateiDialog.FileName);
                try
                {
                    FormHilfsfunktionen.StarteProgrammZuDatei(mDateiDialog.FileName);
                }
                catch (Exception ex)
                {

                }
            }
        }
        #endregion PDF-Export

        #endregion Exporthandler

        #endregion Aktionshandler
    }
}
