/*
 * Blazor page at route /Antragsarten, open only with the Stammdaten right, which builds its model
 * from the base page's services on initialization and redraws whenever the model raises Geändert.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System;
using System.Threading.Tasks;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Antragsarten
{
    [Route("/Antragsarten")]
    public partial class AntragsartenSeite : SeiteBasis
    {
        //
        // *****************************
        // Eigenschaften
        // *****************************
        //
        [Parameter]
        public AntragsartenSeiteModell? mModell { get; set; }
        [Parameter]
        public EventCallback<AntragsartenSeiteModell> AntragsartenModellChanged { get; set; }

        //
        // *****************************
        // Routinen
        // *****************************
        protected override Logik.TSZBerechtigungen.RechtWert BenötigtesRecht { get => Logik.TSZBerechtigungen.RechtWert.Stammdaten; }

        protected override void Initialisiere()
        {
            // Overwrites any model passed in as a parameter, so the page always works on a fresh
            // model.
            mModell = new AntragsartenSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
            // Without this subscription, model changes would not reach the screen until some other
            // render.
            mModell.Geändert += ModellHatGeändert;

            Task.Run(async () =>
            {
                // InvokeAsync moves the render request from the thread-pool task back onto the
                // renderer's dispatcher.
                await InvokeAsync(StateHasChanged);
            });
        }

        /// <summary>
        /// Das Modell hat ein Änderung gemeldet, also einfach neu zeichnen.
        /// </summary>
        private void ModellHatGeändert()
        {
            // Goes through InvokeAsync because Geändert may fire off the renderer's context; the
            // returned task is not awaited.
            InvokeAsync(StateHasChanged);
        }
    }
}
