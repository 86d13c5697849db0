// Stand-in for the section-report library's WinForms report designer (GrapeCity.ActiveReports.Design.Designer):
// a plain control holding the report and listing its sections and controls; the selected one is shown in
// the attached PropertyGrid for editing, and a double click in the attached Toolbox adds a control of that
// type to the selected section. A layout renderer is not rebuilt. Preview, report tabs and parts settings
// are kept as plain properties.
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ARControl = GrapeCity.ActiveReports.SectionReportModel.ARControl;
using Section = GrapeCity.ActiveReports.SectionReportModel.Section;
using TextControl = GrapeCity.ActiveReports.SectionReportModel.TextControl;
using ToolboxControl = GrapeCity.ActiveReports.Design.Toolbox.Toolbox;

namespace GrapeCity.ActiveReports.Design
{
    [Flags]
    public enum ReportExplorerNodes
    {
        Part = 1
    }

    public class Designer : UserControl
    {
        private readonly ListView mListe;
        private object mReport;
        private PropertyGrid mEigenschaften;
        private ToolboxControl mToolbox;

        public Designer()
        {
            mListe = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
            foreach (string lSpalte in new[] { "Bereich", "Element", "Typ", "Text / Feld", "Links", "Oben" }) mListe.Columns.Add(lSpalte, 110);
            mListe.SelectedIndexChanged += (s, e) =>
            {
                if (mListe.SelectedItems.Count > 0) Wähle(mListe.SelectedItems[0].Tag);
            };
            Controls.Add(mListe);
            // A new designer holds a blank report with page header, detail and page footer.
            var lLeer = new SectionReport();
            lLeer.Sections.Add(new GrapeCity.ActiveReports.SectionReportModel.PageHeader { Name = "pageHeader" });
            lLeer.Sections.Add(new GrapeCity.ActiveReports.SectionReportModel.Detail { Name = "detail" });
            lLeer.Sections.Add(new GrapeCity.ActiveReports.SectionReportModel.PageFooter { Name = "pageFooter" });
            Report = lLeer;
        }

        /// <summary>Raised when the report is replaced or its sections and controls change (the explorer follows it).</summary>
        internal event EventHandler ReportGeändert;

        /// <summary>The report being designed (a SectionReport).</summary>
        public object Report
        {
            get { return mReport; }
            set
            {
                mReport = value;
                FülleListe(null);
                if (mEigenschaften != null) mEigenschaften.SelectedObject = null;
                ReportGeändert?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Whether the report has unsaved changes (kept by the report itself).</summary>
        public bool IsDirty
        {
            get { return (mReport as SectionReport)?.IsDirty ?? false; }
            set { if (mReport is SectionReport r) r.IsDirty = value; }
        }

        /// <summary>The grid that shows and edits the selected section or control.</summary>
        public PropertyGrid PropertyGrid
        {
            get { return mEigenschaften; }
            set
            {
                if (mEigenschaften != null) mEigenschaften.PropertyValueChanged -= Eigenschaft_Geändert;
                mEigenschaften = value;
                if (mEigenschaften != null) mEigenschaften.PropertyValueChanged += Eigenschaft_Geändert;
            }
        }

        /// <summary>The toolbox whose control types are added to the report.</summary>
        public ToolboxControl Toolbox
        {
            get { return mToolbox; }
            set
            {
                if (mToolbox != null) mToolbox.TypGewählt -= FügeHinzu;
                mToolbox = value;
                if (mToolbox != null) mToolbox.TypGewählt += FügeHinzu;
            }
        }

        public ToolboxItem ToolBoxItem { get; set; }
        public bool EnablePreview { get; set; }
        public bool LockControls { get; set; }
        public int PreviewPages { get; set; }
        public bool PromptUser { get; set; }
        public string ReportPartsDirectory { get; set; }
        public bool ReportTabsPanelVisible { get; set; }
        public bool ReportTabsVisible { get; set; }
        public bool ShowDataSourceIcon { get; set; }

        /// <summary>Selects a section or control: its row in the list and its properties in the grid.</summary>
        internal void Wähle(object pObjekt)
        {
            if (mEigenschaften != null && !ReferenceEquals(mEigenschaften.SelectedObject, pObjekt)) mEigenschaften.SelectedObject = pObjekt;
            ListViewItem lZeile = mListe.Items.Cast<ListViewItem>().FirstOrDefault(z => ReferenceEquals(z.Tag, pObjekt));
            if (lZeile != null && !lZeile.Selected) lZeile.Selected = true;
        }

        private void Eigenschaft_Geändert(object sender, PropertyValueChangedEventArgs e)
        {
            IsDirty = true;
            object lAuswahl = mEigenschaften.SelectedObject;
            FülleListe(lAuswahl);
            ReportGeändert?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Adds a control of the type to the selected section (else the detail section).</summary>
        private void FügeHinzu(Type pTyp)
        {
            if (!(mReport is SectionReport lReport) || LockControls) return;
            object lAuswahl = mListe.SelectedItems.Count > 0 ? mListe.SelectedItems[0].Tag : null;
            Section lZiel = lAuswahl as Section ?? (lAuswahl as ARControl)?.Parent
                ?? lReport.Sections.Cast<Section>().FirstOrDefault(s => s is GrapeCity.ActiveReports.SectionReportModel.Detail)
                ?? lReport.Sections.Cast<Section>().FirstOrDefault();
            if (lZiel == null) return;
            int n = 1;
            while (lReport.Sections.Cast<Section>().Any(s => s.Controls[pTyp.Name + n] != null)) n++;
            var lNeu = (ARControl)Activator.CreateInstance(pTyp);
            lNeu.Name = pTyp.Name + n;
            lNeu.Width = 1F;
            lNeu.Height = 0.2F;
            if (lNeu is TextControl t) t.Text = lNeu.Name;
            lZiel.Controls.Add(lNeu);
            IsDirty = true;
            FülleListe(lNeu);
            ReportGeändert?.Invoke(this, EventArgs.Empty);
        }

        private void FülleListe(object pAuswahl)
        {
            mListe.BeginUpdate();
            mListe.Items.Clear();
            if (mReport is SectionReport lReport)
            {
                CultureInfo ci = CultureInfo.CurrentCulture;
                foreach (Section s in lReport.Sections)
                {
                    mListe.Items.Add(new ListViewItem(new[] { s.Name ?? "", "", s.GetType().Name, "", "", "" }) { Tag = s });
                    foreach (ARControl c in s.Controls)
                    {
                        string lText = c is TextControl t ? t.Text : null;
                        if (!string.IsNullOrEmpty(c.DataField)) lText = string.IsNullOrEmpty(lText) ? "[" + c.DataField + "]" : lText + " [" + c.DataField + "]";
                        mListe.Items.Add(new ListViewItem(new[] { s.Name ?? "", c.Name ?? "", c.GetType().Name, lText ?? "", c.Left.ToString("0.00", ci), c.Top.ToString("0.00", ci) }) { Tag = c });
                    }
                }
            }
            mListe.EndUpdate();
            if (pAuswahl != null) Wähle(pAuswahl);
        }
    }
}
