/*
 * Code-behind for a dialog that edits an AZRegelTagDetailDialogModell. On initialization it
 * subscribes to the model's Geändert event, then passes each change to the parent through
 * ArbeitszeitModellChanged and re-renders. Saving closes the dialog with an Ok result only when
 * validation passes. Two color pickers each keep an open flag, so the model is told when a color
 * is being edited.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Serilog;
using System.ComponentModel.Design;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;
using Color = MudBlazor.Color;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    public partial class AZRegelTagDetailDialog : ComponentBase
    {
        private MudColorPicker mFarbPicker;
        private MudColorPicker mFarbPicker2;

        /// <summary>
        /// Each flag blocks a second OpenAsync call while its picker is already open. Only the
        /// matching Geschlossen handler clears it.
        /// </summary>
        private bool mFarbPicker1Offen = false;
        private bool mFarbPicker2Offen = false;

        [CascadingParameter] IMudDialogInstance MudDialog { get; set; }
        [Parameter] public AZRegelTagDetailDialogModell Modell { get; set; }
        [Inject] private TSZStrings Strings { get; set; }

        [Parameter]
        public EventCallback<AZRegelTagDetailDialogModell> ArbeitszeitModellChanged { get; set; }

        private void ArbeitszeitRegelnModellGeändert()
        {
            // The callback is started without being awaited. StateHasChanged goes through
            // InvokeAsync so it runs on the renderer's context even when Geändert is raised
            // elsewhere.
            this.ArbeitszeitModellChanged.InvokeAsync(Modell);
            this.InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            // Modell must already be set at this point. From here on, every Geändert raise reaches
            // the parent.
            Modell.Geändert += ArbeitszeitRegelnModellGeändert;
        }

        public void SpeichernUndSchliessen()
        {
            // If validation fails, nothing is saved and the dialog stays open.
            if (Modell.ValidierungIstOk())
            {
                Modell.Speichere();
                MudDialog.Close(DialogResult.Ok(true));
            }
        }

        public void Abbrechen()
        {
            // Raising Geändert runs the subscribed handler, so the parent gets the model again
            // before the dialog is cancelled.
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }

        private void FarbPicker1Öffnen()
        {
            if (!mFarbPicker1Offen)
            {
                mFarbPicker1Offen = true;
                // The model is told that editing has started. FarbPicker1Geschlossen reports false
                // when the picker closes.
                Modell.FarbwertWirdEditiert(true);
                mFarbPicker.OpenAsync();
            }
        }

        /// <summary>
        /// Beim schließen des ColorPickers das geöffnet-Flag zurücksetzen und den Aufrufer informieren
        /// </summary>
        private void FarbPicker1Geschlossen()
        {
            mFarbPicker1Offen = false;
            Modell.FarbwertWirdEditiert(false);
        }

        private void FarbPicker2Öffnen()
        {
            if (!mFarbPicker2Offen)
            {
                mFarbPicker2Offen = true;
                // This mirrors picker one: the model hears true here and false from
                // FarbPicker2Geschlossen.
                Modell.FarbwertWirdEditiert(true);
                mFarbPicker2.OpenAsync();
            }
        }

        /// <summary>
        /// Beim schließen des ColorPickers das geöffnet-Flag zurücksetzen und den Aufrufer informieren
        /// </summary>
        private void FarbPicker2Geschlossen()
        {
            mFarbPicker2Offen = false;
            Modell.FarbwertWirdEditiert(false);
        }
    }
}
