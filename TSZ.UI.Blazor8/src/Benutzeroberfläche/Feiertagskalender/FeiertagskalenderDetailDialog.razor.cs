/*
 * Code-behind for a MudBlazor dialog that edits a Modell, forwarding each Geändert event to the
 * parent through ModellChanged and re-rendering, then either validating, saving and closing with
 * an OK result, or raising Geändert and cancelling.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender
{
    public partial class FeiertagskalenderDetailDialog
    {
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; } = null!;

        [Parameter]
        public FeiertagskalenderDetailDialogModell Modell { get; set; } = null!;

        [Inject]
        private TSZStrings Strings { get; set; } = null!;

        [Parameter]
        public EventCallback<FeiertagskalenderDetailDialogModell> ModellChanged { get; set; }

        private void FeiertagskalenderModellGeändert()
        {
            ModellChanged.InvokeAsync(Modell);

            // InvokeAsync runs StateHasChanged on the renderer's context, since Geändert can be
            // raised from any thread.
            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            Modell.Geändert += FeiertagskalenderModellGeändert;
        }

        public void SpeichernUndSchliessen()
        {
            // On failed validation nothing is saved and the dialog stays open.
            if (Modell.ValidierungIstOk())
            {
                Modell.Speichere();

                MudDialog.Close(DialogResult.Ok(true));
            }
        }

        public void Abbrechen()
        {
            // This runs FeiertagskalenderModellGeändert, so the parent receives ModellChanged
            // before the dialog is cancelled.
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
    }
}
