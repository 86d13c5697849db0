/*
 * Title component whose Text parameter falls back to "?" when not set.
 */
using Microsoft.AspNetCore.Components;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel
{
    public partial class Titel : ComponentBase
    {
        #region Eigenschaften

        [Parameter]
        public string Text { get; set; } = "?";

        #endregion Eigenschaften
    }
}
