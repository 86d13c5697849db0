/*
 * Code-behind for a display component that takes its MitarbeiterRapportAnzeigeModell from the
 * parent as a parameter and does nothing extra on initialization.
 */
using MudBlazor;
using Microsoft.AspNetCore.Components;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport
{ 
    public partial class MitarbeiterRapportAnzeige: ComponentBase
    {
        [Parameter]
        public MitarbeiterRapportAnzeigeModell MRAModell { get; set; }

        protected override void OnInitialized()
        {
        }
    }
}
