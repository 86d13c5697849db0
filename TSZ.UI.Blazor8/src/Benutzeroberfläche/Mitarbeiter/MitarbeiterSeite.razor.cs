/*
 * Serves the /Mitarbeiter page for users with the Personal right. Initialisiere builds the page
 * model from the inherited services and re-renders the page whenever the model raises Geändert.
 * Dispose releases the model together with the page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Forms;

using MudBlazor;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ZeitFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Mitarbeiter
{
    [Route("/Mitarbeiter")]
    public partial class MitarbeiterSeite : SeiteBasis
    {
        [Parameter]
        public EventCallback<MitarbeiterSeiteModell> mMASeiteModellChanged { get; set; }

        private MitarbeiterSeiteModell mModell;

        #region Konstruktoren

        #endregion

        #region Eigenschaften

        protected override RechtWert BenötigtesRecht => RechtWert.Personal;

        #endregion

        #region Methoden

        protected override void Initialisiere()
        {
            mModell = new MitarbeiterSeiteModell(mKontext, mTSZStrings, mDialogService, mTSZScripts, mFortschrittService);
            mModell.Geändert += ModellHatGeändert;
        }

        public override void Dispose()
        {
            base.Dispose();

            // mModell stays null until Initialisiere runs, so the null check covers disposal
            // before that.
            mModell?.Dispose();
        }

        private void ModellHatGeändert()
        {
            // InvokeAsync moves the re-render onto the renderer's context, so the model may raise
            // Geändert from any thread.
            InvokeAsync(StateHasChanged);
        }

        #endregion

    }
}
