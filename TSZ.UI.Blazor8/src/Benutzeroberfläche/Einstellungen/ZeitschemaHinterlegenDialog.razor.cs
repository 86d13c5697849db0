/*
 * Dialog logic for editing a time-schema model: changes raised by the model are passed to the
 * parent and trigger a re-render, and saving closes the dialog with an Ok result only after the
 * model validates.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.Zeitschema;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen {
    public partial class ZeitschemaHinterlegenDialog : ComponentBase {

        [CascadingParameter]
        private IMudDialogInstance? MudDialog { get; set; }

        [Parameter]
        public ZeitschemaHinterlegenDialogModell Modell { get; set; } = default!;

        [Inject]
        private TSZStrings Strings { get; set; } = default!;

        [Parameter]
        public EventCallback<ZeitschemaHinterlegenDialogModell> ZeitschemaModellChanged { get; set; }

        private void ZeitschemaModellGeändert() {
            ZeitschemaModellChanged.InvokeAsync(this.Modell);
            // InvokeAsync runs the re-render on the component's renderer context, whatever thread
            // raised Geändert.
            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized() {
            // Parameters are already assigned here, so Modell is set when subscribing.
            this.Modell.Geändert += ZeitschemaModellGeändert;
        }

        public void SpeichernUndSchliessen() {
            // On failed validation nothing is saved and the dialog stays open.
            if (Modell.ValidierungIstOk()) {
                Modell.Speichere();
                MudDialog!.Close(DialogResult.Ok(true));
            }
        }

        public void Abbrechen() {
            // Raising Geändert before cancelling lets the parent refresh from the model first.
            Modell.Geändert?.Invoke();
            MudDialog!.Cancel();
        }
    }
}
