/*
 * Blazor page at /AZRegelnMonat that declares Stammdaten as its needed right, builds its model
 * from the base-class services when initialized, and re-renders each time the model raises
 * Geändert.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SuchtextFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelMonat
{
    [Route("/AZRegelnMonat")]
    public partial class AZRegelMonatSeite : SeiteBasis
    {
        [Parameter]
        public AZRegelMonatSeiteSeiteModell Modell { get; set; }

        [Parameter]
        public EventCallback<AZRegelMonatSeiteSeiteModell> AZRegelMonatModellChanged { get; set; }

        protected override RechtWert BenötigtesRecht => RechtWert.Stammdaten;

        protected override void Initialisiere()
        {
            // Overwrites any Modell supplied as a parameter.
            Modell = new AZRegelMonatSeiteSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
            Modell.Geändert += ModellHatGeändert;

            // Queues one extra render after initialization from a thread-pool task; InvokeAsync
            // routes StateHasChanged through the component's dispatcher.
            _ = Task.Run(async () =>
            {
                await InvokeAsync(StateHasChanged);
            });
        }

        private void ModellHatGeändert()
        {
            // InvokeAsync lets this handler run from any thread; its returned task is not awaited.
            InvokeAsync(StateHasChanged);
        }
    }
}
