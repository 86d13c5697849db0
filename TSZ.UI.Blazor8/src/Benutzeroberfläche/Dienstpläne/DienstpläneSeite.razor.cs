/*
 * Blazor page at /Dienstplaene, gated by the Dienstpläne right, builds its model from the base
 * class's services, then re-renders on every model change.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Dienstpläne
{
    [Route("/Dienstplaene")]
    public partial class DienstpläneSeite : SeiteBasis
    {
        // Eigenschaften
        [Parameter]
        public DienstpläneSeiteModell Modell { get; set; }

        protected override TSZBerechtigungen.RechtWert BenötigtesRecht => TSZBerechtigungen.RechtWert.Dienstpläne;

        // Methoden

        protected override void Initialisiere()
        {
            // Any Modell passed as a parameter is replaced here.
            Modell = new DienstpläneSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
            Modell.Geändert += ModellHatGeändert;
            // Queues one extra render after initialization returns.
            System.Threading.Tasks.Task.Run(async () => {
                await InvokeAsync(StateHasChanged);
            });
        }

        private void ModellHatGeändert()
        {
            // InvokeAsync routes the render onto the component's dispatcher, wherever Geändert was
            // raised.
            InvokeAsync(StateHasChanged);
        }
    }
}
