/*
 * Routes /Terminals to a page that needs the System right, builds its list model from the services
 * held by the base page and re-renders whenever that model reports a change.
 */
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Microsoft.AspNetCore.Components;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Terminals
{
    /// <summary>
    /// Stellt die Listenansicht für die Terminalverwaltung, mit allen definierten Terminals dar.
    /// </summary>
    [Route("/Terminals")]
    public partial class TerminalsSeite : SeiteBasis
    {
        /// <inheritdoc cref="TerminalsSeiteModell" />
        [Parameter]
        public TerminalsSeiteModell Modell { get; set; }

        protected override TSZBerechtigungen.RechtWert BenötigtesRecht => TSZBerechtigungen.RechtWert.System;

        protected override void Initialisiere()
        {
            // Replaces any model passed in as a parameter with a new one.
            Modell = new TerminalsSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
            Modell.Geändert += ModellHatGeändert;

            // Queues one extra render on a pool thread after initialisation returns.
            Task.Run(async () =>
            {
                await InvokeAsync(StateHasChanged);
            });
        }

        private void ModellHatGeändert()
        {
            // InvokeAsync runs the render on the component's dispatcher, whichever thread raises
            // Geändert; the task is not awaited.
            InvokeAsync(StateHasChanged);
        }
    }
}
