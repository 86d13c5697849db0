/*
 * Page gated on the Stammdaten right that builds its model during Initialisiere, subscribes to the
 * model's Geändert event and re-renders through InvokeAsync whenever that event fires.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Kostenstellen
{
    public partial class KostenstellenSeite : SeiteBasis
    {
        [Parameter] public KostenstellenSeiteModell? mModell { get; set; }

        protected override TSZBerechtigungen.RechtWert BenötigtesRecht => TSZBerechtigungen.RechtWert.Stammdaten;

        protected override void Initialisiere()
        {
            mModell = new KostenstellenSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
            mModell.Geändert += ModellHatGeändert;

            // Runs on a thread-pool task, so the re-render request is marshalled back through
            // InvokeAsync; the task itself is discarded.
            _ = Task.Run(async () =>
            {
                await InvokeAsync(StateHasChanged);
            });
        }

        private void ModellHatGeändert() => InvokeAsync(StateHasChanged);
    }
}
