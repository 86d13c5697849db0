/*
 * Creates a page model on initialisation, redraws the component whenever the model raises
 * Geändert, and disposes the model together with the page.
 */
using Microsoft.AspNetCore.Components;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Zeiteinträge
{
    /// <summary>
    /// Komponente für die Zeiteinträge-Seite.
    /// </summary>
    public partial class ZeiteinträgeSeite : SeiteBasis, IDisposable
    {
        #region Felder

        /// <summary>
        /// Stays null until Initialisiere runs.
        /// </summary>
        private ZeiteinträgeSeiteModell? mModell = null;

        #endregion

        #region Überschriebene Eigenschaften

        protected override TSZBerechtigungen.RechtWert BenötigtesRecht   // überschriebene Eigenschaft aus SeiteBasis
        {
            get { return TSZBerechtigungen.RechtWert.Zeiteinträge; }
        }

        #endregion

        #region OnInitialized

        protected override void Initialisiere()
        {
            // Hands the base page's context, strings and progress service to the model.
            mModell = new ZeiteinträgeSeiteModell(mKontext, mTSZStrings, mFortschrittService, null);

            mModell.Geändert += ModellHatGeändert;
        }

        #endregion

        #region Eventhandler

        private void ModellHatGeändert()
        {
            // Geändert may fire outside the renderer's context, so StateHasChanged is dispatched
            // through InvokeAsync.
            InvokeAsync(StateHasChanged);
        }

        #endregion

        #region IDisposable

        public override void Dispose()
        {
            base.Dispose();
            // Null-conditional because the model exists only after Initialisiere has run.
            mModell?.Dispose();
        }

        #endregion
    }
}
