/*
 * Gives every page a shared start-up. Blazor injects the services below, and then the sealed
 * OnInitialized checks the page's BenötigtesRecht against the visibility flags of a NavMenuModell
 * built from the current context. With access, it calls the page's Initialisiere; without access,
 * the user is sent to the first page the permissions allow, and Initialisiere never runs. Because
 * both initialisation hooks are sealed, derived pages put their setup in Initialisiere alone. The
 * progress indicator is hidden after each render.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System;
using System.Threading.Tasks;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.NavMenu;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Basisklasse der Seiten
    /// </summary>
    public abstract class SeiteBasis : ComponentBase
    {
        #region Felder

        /// <summary>
        /// Each page names the right it needs; that right must be one of the values handled in
        /// IstZugriffVorhanden, or start-up throws.
        /// </summary>
        protected abstract RechtWert BenötigtesRecht { get; }

        [Inject]
        protected TSZKontext mKontext { get; set; } = null;

        [Inject]
        protected TSZStrings mTSZStrings { get; set; } = null;

        [Inject]
        protected NavigationManager mNavigationManager { get; set; } = null;

        [Inject]
        protected IDialogService mDialogService { get; set; } = null;

        [Inject]
        protected TSZScripts mTSZScripts { get; set; } = null;

        [Inject]
        protected FortschrittService mFortschrittService { get; set; } = null;

        #endregion Felder
        #region Methoden

        protected sealed override void OnInitialized()
        {
            // Nur initialisieren, wenn es auch eine Berechtigung für diese Seite gibt
            // Sonst kann man direkt die URL verwenden um auf die Seite zu gelangen, aber keine Daten sind sichtbar
            //
            RechtWert pVerlangtesRecht = BenötigtesRecht;
            // The menu model's visibility flags are reused, so page access follows the same rules
            // as the menu entries that are shown.
            NavMenuModell lNavModell = new NavMenuModell(mKontext);
            bool lZugriffVorhanden = IstZugriffVorhanden(pVerlangtesRecht, lNavModell);
            if (lZugriffVorhanden)
            {
                Initialisiere();
            }
            else
            {
                // Auf eine berechtigte Seite weiterleiten
                //
                RufeErsteErlaubteSeiteAuf(mKontext.Berechtigungen, mNavigationManager);
            }
        }

        /// <summary>
        /// Sealed, so derived pages cannot override it and any setup has to go through
        /// Initialisiere.
        /// </summary>
        protected sealed override Task OnInitializedAsync()
        {
            return base.OnInitializedAsync();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            // Damit ein flüssiger übergang vdn einer Seite zur nächsten funktioniert, blenden
            // wir das "Fortschrittdialog" hier erst aus.
            //
            await mFortschrittService.VerbergenAsync(true);
        }

        void WechsleZuAnmeldenSeite()
        {
            var lAnmeldeUrl = mNavigationManager.BaseUri + "Anmelden/Login";
            // forceLoad makes the browser load the login URL from the server, and replace swaps
            // out the current history entry so that Back does not return here.
            mNavigationManager.NavigateTo(lAnmeldeUrl.ToString(), forceLoad: true, replace: true);
        }

        private bool IstZugriffVorhanden(RechtWert pVerlangtesRecht, NavMenuModell pNavModell)
        {
            switch (pVerlangtesRecht)
            {
                case RechtWert.Webterminal: return pNavModell.WebterminalSichtbar;
                case RechtWert.Zeiteinträge: return pNavModell.ZeiteinträgeSichtbar;
                case RechtWert.Buchungen: return pNavModell.BuchungenSichtbar;
                case RechtWert.Buchungsrapport: return pNavModell.BuchungsrapportSichtbar;
                case RechtWert.Tagessummen: return pNavModell.TagessummenSichtbar;
                case RechtWert.Antraege: return pNavModell.AnträgeSichtbar;
                case RechtWert.Anwesenheit: return pNavModell.AnwesenheitSichtbar;
                case RechtWert.Buchungsübersicht: return pNavModell.BuchungsübersichtSichtbar;
                case RechtWert.Planungsansicht: return pNavModell.PlanungsansichtSichtbar;
                case RechtWert.Jahresübersicht: return pNavModell.JahresübersichtSichtbar;
                case RechtWert.Personal: return pNavModell.PersonalSichtbar;
                case RechtWert.PersonalVollzugriff: return pNavModell.PersonalVollzugriff;
                case RechtWert.Stammdaten: return pNavModell.StammdatenSichtbar;
                case RechtWert.Aufträge: return pNavModell.AufträgeSichtbar;
                case RechtWert.System: return pNavModell.SystemSichtbar;
                case RechtWert.Lohnarten: return pNavModell.LohnartenSichtbar;
                case RechtWert.Lohnexport: return pNavModell.LohnexportSichtbar;
                case RechtWert.Dienstpläne: return pNavModell.DienstpläneSichtbar;
                default:
                    // A right with no case here makes every page that requires it fail during
                    // OnInitialized.
                    throw new NotSupportedException();
            }
        }

        #endregion Methoden

        /// <summary>
        /// Runs only after the permission check in OnInitialized has passed.
        /// </summary>
        protected abstract void Initialisiere();


        public virtual void Dispose()
        {
        }
    }
}
