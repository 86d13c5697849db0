/*
 * MudBlazor data grid pager preset with a localized info text, 100 as the only page size and an
 * empty rows-per-page label.
 */
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein
{
    public class TSZMudDataGridPager<T> : MudDataGridPager<T>
    {
        public TSZMudDataGridPager()
        {
            var lStrings = new TSZStrings();
            base.InfoFormat = lStrings["TSZGridPager_InfoString"];
            base.PageSizeOptions = new[] { 100 };
            base.RowsPerPageString = "";
        }
    }
}
