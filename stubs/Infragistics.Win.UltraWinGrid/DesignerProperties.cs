// Stand-in for the WinForms control library, built on System.Windows.Forms: settings the programs
// only set in their designer code (look, docking and customising flags). The stand-in keeps them as
// plain properties; they do not change how its controls work.

namespace Infragistics.Win.UltraWinGrid
{
    public partial class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
    }

    public partial class UltraGrid
    {
        public string StyleSetName { get; set; }
    }

    public partial class UltraGridBand
    {
        public bool Expandable { get; set; }
    }

    public partial class UltraGridColumn
    {
        public Infragistics.Win.AppearanceBase FilterCellAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.AppearanceBase FilterOperatorAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.AppearanceBase FormulaErrorAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.AppearanceBase GroupByRowAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.AppearanceBase GroupByRowConnectorAppearance { get; set; } = new Infragistics.Win.Appearance();
        public bool LockedWidth { get; set; }
        public Infragistics.Win.AppearanceBase MaskLiteralsAppearance { get; set; } = new Infragistics.Win.Appearance();
    }

    public partial class UltraGridOverride
    {
        public Infragistics.Win.DefaultableBoolean ActiveAppearancesEnabled { get; set; }
        public Infragistics.Win.AppearanceBase AddRowAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.DefaultableBoolean AutoEditMode { get; set; }
        public Infragistics.Win.AppearanceBase EditCellAppearance { get; set; } = new Infragistics.Win.Appearance();
        public int GroupByRowPadding { get; set; }
        public Infragistics.Win.HeaderStyle RowSelectorStyle { get; set; }
        public int RowSelectorWidth { get; set; }
        public int RowSizingAutoMaxLines { get; set; }
        public Infragistics.Win.UltraWinGrid.SelectType SelectTypeGroupByRow { get; set; }
        public Infragistics.Win.DefaultableBoolean SelectedAppearancesEnabled { get; set; }
    }

}
