using System;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Components;


using TSZ.BusinessLogik.Lohnexport;

using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Lohnexport
{
    [Route("/Lohnexport")]
    public partial class LohnexportSeite : SeiteBasis
    {
        #region Eigenschaften

        /// <summary>
        /// The page replaces this value in Initialisiere, so a model passed in as a parameter is
        /// not kept.
        /// </summary>
        [Parameter]
        public LohnexportSeiteModell Modell { get; set; }

        protected override RechtWert BenötigtesRecht => RechtWert.Lohnexport;

        #endregion

        #region Methoden

        protected override void Initialisiere()
        {
            //Der Lohnexport verarbeitet sehr viele Daten und benötigt zu Beginn einen Moment. Dadurch wird nie wirklich die Site geladen wie sie sein soll.
            //Mit dieser lösung wird die Site schon geladen, bevor die Daten ermittelt sind
            Modell = new LohnexportSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService, mTSZScripts);
            Modell.Geändert += ModellHatGeändert;
            // Queuing a render on a worker thread lets the page show before the model has finished
            // loading its data.
            _ = Task.Run(async () =>
            {
                await InvokeAsync(StateHasChanged);
            });
        }

        /// <summary>
        /// Geändert may fire off the renderer's context, so StateHasChanged goes through
        /// InvokeAsync.
        /// </summary>
        private void ModellHatGeändert()
        {
            InvokeAsync(StateHasChanged);
        }

        #endregion
    }
}
