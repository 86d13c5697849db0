// Stand-in for the section-report library's designer toolbox (GrapeCity.ActiveReports.Design.Toolbox.Toolbox):
// a list of the report control types; a double click adds one to the report of the designer the toolbox
// is attached to (Designer.Toolbox).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using ARControl = GrapeCity.ActiveReports.SectionReportModel.ARControl;

namespace GrapeCity.ActiveReports.Design.Toolbox
{
    public class Toolbox : UserControl, ISupportInitialize
    {
        private readonly ListBox mListe;
        private readonly List<Type> mTypen;

        public Toolbox()
        {
            mTypen = typeof(ARControl).Assembly.GetTypes()
                .Where(t => t.IsPublic && !t.IsAbstract && typeof(ARControl).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.Name).ToList();
            mListe = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            foreach (Type t in mTypen) mListe.Items.Add(t.Name);
            mListe.DoubleClick += (s, e) =>
            {
                if (mListe.SelectedIndex >= 0) TypGewählt?.Invoke(mTypen[mListe.SelectedIndex]);
            };
            Controls.Add(mListe);
        }

        /// <summary>Raised with the control type the user chose (double click).</summary>
        internal event Action<Type> TypGewählt;

        public IDesignerHost DesignerHost { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
