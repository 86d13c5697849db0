/*
 * Code-behind for the detail dialog. It builds the save and close buttons around DetailModell,
 * passes the org-unit selection to the model, and closes the dialog with the model as its result.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Microsoft.AspNetCore.Components;
using MudBlazor;

using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Arbeitsschritte
{
    public partial class ArbeitsschrittDetailDialog
    {
        [Inject] private TSZKontext Kontext { get; set; }


        private List<DialogButtonDefinition> ButtonDefinitions
        {
            get
            {
                var mButtonDefinitions = new List<DialogButtonDefinition>();

                // The save button carries an Ok result wrapping the model, with
                // DetailModell.ValidierungIstOk passed as a delegate. The close button carries a
                // Cancel result.
                mButtonDefinitions.Add(new DialogButtonDefinition("Speichern", DialogResult.Ok(DetailModell),
                DetailModell!.ValidierungIstOk, Color.Primary, Variant.Outlined, false));

                mButtonDefinitions.Add(new DialogButtonDefinition(Kontext.Strings["Beenden"],
                DialogResult.Cancel(), visible: true, variant: Variant.Outlined));

                return mButtonDefinitions;
            }
        }

        private void SchließeDialog()
        {
            MudDialog.Close(DetailModell);
        }

        /// <summary>
        /// Assigning through the property setter calls Update, so the model raises Geändert.
        /// </summary>
        private void OnSelectedValuesChanged(HashSet<TOrgEinheit> pSelektierteOrgeinheiten)
        {
            DetailModell!.SelektierteOrgEinheiten = pSelektierteOrgeinheiten!;
        }
    }
}
