// Stand-in for the section-report library's report explorer (GrapeCity.ActiveReports.Design.ReportExplorer.ReportExplorer):
// a tree of the report's sections with their controls, its fields and parameters; it follows the report of
// the designer it is attached to, and selecting a node selects that section or control in the designer.
// VisibleNodes is kept as a plain property.
using System.ComponentModel;
using System.Windows.Forms;
using ARControl = GrapeCity.ActiveReports.SectionReportModel.ARControl;
using Designer = GrapeCity.ActiveReports.Design.Designer;
using ReportExplorerNodes = GrapeCity.ActiveReports.Design.ReportExplorerNodes;
using Section = GrapeCity.ActiveReports.SectionReportModel.Section;

namespace GrapeCity.ActiveReports.Design.ReportExplorer
{
    public class ReportExplorer : UserControl
    {
        private readonly TreeView mBaum;
        private IComponent mReport;
        private Designer mDesigner;

        public ReportExplorer()
        {
            mBaum = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            mBaum.AfterSelect += (s, e) =>
            {
                if (mDesigner != null && (e.Node.Tag is Section || e.Node.Tag is ARControl)) mDesigner.Wähle(e.Node.Tag);
            };
            Controls.Add(mBaum);
        }

        /// <summary>The report shown (a SectionReport).</summary>
        public IComponent Report
        {
            get { return mReport; }
            set { mReport = value; FülleBaum(); }
        }

        /// <summary>The designer whose report the explorer shows and follows.</summary>
        public Designer ReportDesigner
        {
            get { return mDesigner; }
            set
            {
                if (mDesigner != null) mDesigner.ReportGeändert -= Designer_ReportGeändert;
                mDesigner = value;
                if (mDesigner != null)
                {
                    mDesigner.ReportGeändert += Designer_ReportGeändert;
                    Report = mDesigner.Report as IComponent;
                }
            }
        }

        public ReportExplorerNodes VisibleNodes { get; set; }

        private void Designer_ReportGeändert(object sender, System.EventArgs e) { Report = mDesigner.Report as IComponent; }

        private void FülleBaum()
        {
            mBaum.BeginUpdate();
            mBaum.Nodes.Clear();
            if (mReport is SectionReport lReport)
            {
                TreeNode lWurzel = mBaum.Nodes.Add(string.IsNullOrEmpty(lReport.Name) ? "Bericht" : lReport.Name);
                foreach (Section s in lReport.Sections)
                {
                    TreeNode lSection = lWurzel.Nodes.Add(s.Name ?? s.GetType().Name);
                    lSection.Tag = s;
                    foreach (ARControl c in s.Controls) lSection.Nodes.Add(new TreeNode(c.Name ?? c.GetType().Name) { Tag = c });
                }
                TreeNode lFelder = lWurzel.Nodes.Add("Felder");
                foreach (Field f in lReport.Fields) lFelder.Nodes.Add(f.Name);
                TreeNode lParameter = lWurzel.Nodes.Add("Parameter");
                foreach (var p in lReport.Parameters) lParameter.Nodes.Add(p.Key ?? "");
                lWurzel.ExpandAll();
            }
            mBaum.EndUpdate();
        }
    }
}
