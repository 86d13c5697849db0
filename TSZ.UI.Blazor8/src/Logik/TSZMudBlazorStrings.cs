/*
 * Supplies German texts for MudBlazor components by overriding MudLocalizer's indexer. MudBlazor
 * asks this localizer for its text keys, a key in the table gets the German text, and every other
 * key is passed to the base implementation.
 */
using Microsoft.Extensions.Localization;
using MudBlazor;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Deutsche Texte der MudBlazor-Bausteine (Tabellen, Datumsauswahl); unbekannte Schlüssel
    /// behalten den englischen Standardtext.
    /// </summary>
    public class TSZMudBlazorStrings : MudLocalizer
    {
        /// <summary>
        /// Keys must match MudBlazor's key names exactly, because the lookup is case-sensitive.
        /// </summary>
        private static readonly Dictionary<string, string> mTexte = new()
        {
            ["MudDataGrid_Contains"] = "enthält",
            ["MudDataGrid_NotContains"] = "enthält nicht",
            ["MudDataGrid_Equals"] = "gleich",
            ["MudDataGrid_NotEquals"] = "ungleich",
            ["MudDataGrid_StartsWith"] = "beginnt mit",
            ["MudDataGrid_EndsWith"] = "endet mit",
            ["MudDataGrid_IsEmpty"] = "ist leer",
            ["MudDataGrid_IsNotEmpty"] = "ist nicht leer",
            ["MudDataGrid_Filter"] = "Filter",
            ["MudDataGrid_Filters"] = "Filter",
            ["MudDataGrid_Clear"] = "Leeren",
            ["MudDataGrid_Apply"] = "Anwenden",
            ["MudDataGrid_Cancel"] = "Abbrechen",
            ["MudDataGrid_Columns"] = "Spalten",
            ["MudDataGrid_Hide"] = "Ausblenden",
            ["MudDataGrid_HideAll"] = "Alle ausblenden",
            ["MudDataGrid_ShowAll"] = "Alle einblenden",
            ["MudDataGrid_Sort"] = "Sortieren",
            ["MudDataGrid_Unsort"] = "Sortierung aufheben",
            ["MudDataGrid_Group"] = "Gruppieren",
            ["MudDataGrid_Ungroup"] = "Gruppierung aufheben",
            ["MudDataGrid_Save"] = "Speichern",
            ["MudDataGrid_Value"] = "Wert",
            ["MudDataGrid_Column"] = "Spalte",
            ["MudDataGrid_Operator"] = "Operator",
            ["MudDataGrid_AddFilter"] = "Filter hinzufügen",
            ["MudDataGrid_RefreshData"] = "Aktualisieren",
            ["MudDataGrid_ExpandAllGroups"] = "Alle Gruppen öffnen",
            ["MudDataGrid_CollapseAllGroups"] = "Alle Gruppen schliessen",
            ["MudDataGridPager_RowsPerPage"] = "Zeilen pro Seite:",
            ["MudDataGridPager_InfoFormat"] = "{0}-{1} von {2}",
            ["MudDataGridPager_AllItems"] = "Alle",
            ["MudDataGridPager_FirstPage"] = "Erste Seite",
            ["MudDataGridPager_PreviousPage"] = "Vorherige Seite",
            ["MudDataGridPager_NextPage"] = "Nächste Seite",
            ["MudDataGridPager_LastPage"] = "Letzte Seite",
            ["MudDataGrid_Loading"] = "Laden ...",
        };

        public override LocalizedString this[string key]
        {
            get
            {
                // The returned LocalizedString keeps the original key as its name and uses the
                // German text as its value.
                if (mTexte.TryGetValue(key, out var lText))
                {
                    return new LocalizedString(key, lText);
                }
                // Keys not in the table, including null handling, are left entirely to the base
                // class.
                return base[key];
            }
        }
    }
}
