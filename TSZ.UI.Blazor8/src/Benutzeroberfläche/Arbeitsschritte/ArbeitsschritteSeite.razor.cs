/*
 * Routable Blazor page that builds its model on initialization from the base page's services,
 * subscribes to the model's Geändert event, and re-renders whenever that event fires.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using System;
using System.Threading.Tasks;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Arbeitsschritte
{
    [Route("/Arbeitsschritte")]
    public partial class ArbeitsschritteSeite : SeiteBasis
    {
        [Parameter]
        public ArbeitsschritteSeiteModell mModell { get; set; }
        [Parameter]
        public EventCallback<ArbeitsschritteSeiteModell>
            ArbeitsschritteModellChanged { get; set; }

        protected override TSZBerechtigungen.RechtWert BenötigtesRecht
        {
            get
            {
                return TSZBerechtigungen.RechtWert.Aufträge;
            }
        }

        protected override void Initialisiere()
        {
            mModell = new ArbeitsschritteSeiteModell(
                mKontext, mTSZStrings,
                mDialogService, mFortschrittService);
            // Subscribing here means every change the model raises afterwards triggers a re-render
            // through ModellHatGeändert.
            mModell.Geändert += ModellHatGeändert;
            // Queues one extra render from a thread-pool task; InvokeAsync brings StateHasChanged
            // back onto the component's dispatcher.
            Task task = Task.Run(async () =>
            {
                await InvokeAsync(StateHasChanged);
            });
        }

        private void ModellHatGeändert()
        {
            // InvokeAsync is needed because Geändert may fire off the renderer's synchronization
            // context.
            InvokeAsync(StateHasChanged);
        }
    }
}
