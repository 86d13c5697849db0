/*
 * Holds the state behind the anonymous layout. It keeps the context and navigation manager and
 * builds a header navigation model marked as anonymous. It also offers a login check and an
 * error-recovery reload of the current page.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.HeaderNavigation;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anonym
{
    public class AnonymLayoutModell
    {
        TSZKontext mKontext;
        TSZStrings Strings;

        NavigationManager mNavigationManager;

        public AnonymLayoutModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, NavigationManager pNavigationManager)
        {
            mKontext = pKontext;
            Strings = pStrings;

            mNavigationManager = pNavigationManager;

            // Passed to HeaderNavModell as its anonymous flag.
            bool istAnonym = true;

            HNModell = new HeaderNavModell(pKontext, pStrings, pDialogService, mNavigationManager, istAnonym);
        }

        public HeaderNavModell HNModell { get; set; }
        public FehlerAnzeige FehlerAnzeige { get; set; }

        /// <summary>
        /// Null-conditional access makes a missing context or GD count as not logged in instead of
        /// throwing.
        /// </summary>
        public bool IstBenutzerEingeloggt => mKontext?.GD?.AngemeldeterMitarbeiter != null;

        public void RefreshPageAfterError()
        {
            // FehlerAnzeige may be unset, in which case only the navigation runs. Recovery happens
            // before re-navigating.
            FehlerAnzeige?.Recover();
            // Navigates to the current location without forcing a full page load or
            // replacing the history entry.
            mNavigationManager.NavigateTo(mNavigationManager.Uri, false, false);
        }
    }
}
