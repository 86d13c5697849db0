using MudBlazor;

namespace TSZ.UI.Blazor8.Logik
{
    public static class MudDataGridExtensions
    {
        /// <summary>
        /// Sortierung einer Spalte, wie sie der Benutzer im Grid gewählt hat.
        /// </summary>
        public enum SpaltenSortierungWert
        {
            Unsortiert,
            Aufsteigend,
            Absteigend
        }

        /// <summary>
        /// Die Sortierung der Spalte mit dem Namen im Grid.
        /// </summary>
        public static SpaltenSortierungWert _SpaltenSortierung<T>(this MudDataGrid<T> pGrid, string pSpalte)
        {
            if (pGrid?.SortDefinitions == null || !pGrid.SortDefinitions.TryGetValue(pSpalte, out var lDefinition))
            {
                return SpaltenSortierungWert.Unsortiert;
            }
            return lDefinition.Descending ? SpaltenSortierungWert.Absteigend : SpaltenSortierungWert.Aufsteigend;
        }
    }
}
