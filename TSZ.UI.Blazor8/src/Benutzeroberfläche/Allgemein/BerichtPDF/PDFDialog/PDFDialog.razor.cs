/*
 * Code-behind for a MudBlazor dialog that takes a PDF as a Base64 string and a display flag from
 * its caller, and closes itself with a positive result when Ok runs.
 */
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;

using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BerichtPDF.PDFDialog
{
    public partial class PDFDialog : ComponentBase
    {
        #region Eigenschaften

        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

        [Parameter]
        public string PDFAlsBase64 { get; set; } = string.Empty;

        [Parameter]
        public bool PDFAnzeigen { get; set; }

        #endregion Eigenschaften

        #region Methoden

        protected override async Task OnInitializedAsync()
        {
            await base.OnInitializedAsync();
        }

        private void Ok()
        {
            // Callers awaiting this dialog's result receive Ok with data true.
            MudDialog.Close(DialogResult.Ok(true));
        }

        #endregion Methoden
    }
}
