/*
 * Code-behind for the booking report page. It requires the Buchungsrapport right and builds a
 * BuchungsRapportSeiteModell from the base page's services in Initialisiere. It re-renders
 * whenever that model raises Geändert and disposes the model together with the page.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System;
using System.Threading.Tasks;
using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport.MitarbeiterRapport;
using TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport
{
    public partial class BuchungsRapportSeite: SeiteBasis, IDisposable
    {
        private BuchungsRapportSeiteModell mModell;

        protected override TSZBerechtigungen.RechtWert BenötigtesRecht { get { return TSZBerechtigungen.RechtWert.Buchungsrapport; } }

        protected override void Initialisiere()
        {
            mModell = new BuchungsRapportSeiteModell( mKontext, mTSZStrings, mDialogService, mFortschrittService );
            mModell.Geändert += ModellHatGeändert;
        }

        private void ModellHatGeändert()
        {
            // The model's event may fire outside a render call, so the re-render is routed through
            // InvokeAsync on the component's dispatcher.
            InvokeAsync(() => StateHasChanged());
        }

        public override void Dispose()
        {
            base.Dispose();
            mModell?.Dispose();
        }

        private async Task ErstelleAntrag()
        {
            // Opens the request dialog preset with the employee and org unit currently selected in
            // the model's filter, then re-renders once the dialog has closed.
            await AntragErstellenBearbeitenDialog.ÖffneDialog(mDialogService, mKontext, mTSZStrings, mModell.MitarbeiterFilterModell.SelektierteMitarbeiterID, mModell.MitarbeiterFilterModell.SelektierteOrgEinheitID);
            this.ModellHatGeändert();
        }
    }
}
