/*
 * Serves the settings page at "/Exchange-Abgleich", which only users with the System right may
 * open. Initialisiere builds the page model from the injected services and subscribes to its
 * Geändert event, so model changes trigger a re-render. Saving is passed straight to the model.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.EinstellungenExchangeAbgleich
{
    [Route("/Exchange-Abgleich")]
    public partial class EinstellungenExchangeAbgleichSeite
    {
        #region Parameter

        [Parameter]
        public EinstellungenExchangeAbgleichSeiteModell? Modell { get; set; } = null;
        [Parameter]
        public EventCallback<EinstellungenExchangeAbgleichSeiteModell> ModellChanged { get; set; }

        protected override RechtWert BenötigtesRecht { get => RechtWert.System; }
        #endregion

        #region Initialisierung

        protected override void Initialisiere()
        {
            // This overwrites any Modell supplied as a parameter, and ModellChanged is not raised
            // for the new instance.
            this.Modell = new EinstellungenExchangeAbgleichSeiteModell(this.mKontext, this.mTSZStrings, this.mDialogService, this.mTSZScripts);
            this.Modell.Geändert += ModellHatGeändert;
        }

        #endregion

        private void ModellHatGeändert()
        {
            // InvokeAsync moves the re-render onto the renderer's dispatcher, so Geändert can be
            // raised from any thread.
            InvokeAsync(StateHasChanged);
        }

        #region Event-Handling

        private void SpeichereÄnderungen()
        {
            // The null-forgiving operator relies on Initialisiere having already created Modell.
            this.Modell!.SpeichereEinstellungen();
        }
        #endregion
    }
}
