/*
 * Title component for dialogs; Text shows "?" when the caller passes none.
 */
using Microsoft.AspNetCore.Components;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel
{
    public partial class DialogTitel : ComponentBase
    {
        #region Eigenschaften

        [Parameter]
        public string Text { get; set; } = "?";

        #endregion Eigenschaften
    }
}
