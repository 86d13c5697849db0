/*
 * Backs the page that lists error types, sorted by description and filtered by the search text.
 * The constructor loads the list at once, and each reload replaces the database instance, rebuilds
 * FehlerArten and raises Geändert so the page can re-render. Editing goes through a separate
 * dialog model with its own database. The list is reloaded only when that dialog is not cancelled.
 * Dispose releases the database instance that is current at that time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using MudBlazor;

using Cytanex.TimeSafeZeiterfassung.Common.Daten;

using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Fehlertexte;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class FehlertexteSeiteModell : IDisposable
    {
        private readonly TSZKontext mKontext;

        private TSZStrings mStrings;
        private IDialogService mDialogService;
        private FortschrittService mFortschrittService;
        /// <summary>
        /// Replaced by a new instance on every reload; Dispose releases whichever instance is
        /// current.
        /// </summary>
        private TSZDB mDB;

        public event System.Action Geändert;

        public List<TFehlerArt> FehlerArten { get; private set; } = new ();
        public string SucheText { get; set; } = "";

        public FehlertexteSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;

            mDB = TSZDBFunktionen.NeueDB();

            AktualisiereFehlerArten();
        }

        public void ButtonAktualisieren()
        {
            AktualisiereFehlerArten();
            // Permissions are refreshed with the database instance that the reload just created.
            mKontext.AktualisiereBerechtigungen(mDB);
        }

        public void AktualisiereFehlerArten()
        {
            // The returned task is not awaited, so loading starts right after the indicator is
            // requested.
            mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);

            mDB = TSZDBFunktionen.NeueDB();
            FehlerArten = mDB.SucheFehlerarten().OrderBy(o => o.Beschreibung).ToList();

            // No handler attached means nothing is raised; the list is still updated.
            Geändert?.Invoke();
        }

        public async void FehlerartDetailDialogAnzeigen(Guid pFehlerartId)
        {
            // The dialog model opens its own database, so its save does not pass through mDB; the
            // reload below is what makes the change visible here.
            FehlertextBearbeitenDialogModell FIMD = new(mKontext, pFehlerartId);
            DialogResult dr = await Dialoge.ÖffneDialog<FehlertextBearbeitenDialog, FehlertextBearbeitenDialogModell>(mDialogService, x => x.FTBModell, FIMD);

            // A cancelled dialog skips the reload and leaves the list as it was.
            if (dr.Canceled)
            {
                return;
            }

            mDB = TSZDBFunktionen.NeueDB();
            AktualisiereFehlerArten();
        }

        /// <summary>
        /// Hides null entries, shows all when the search text is blank or whitespace, and otherwise
        /// matches the description as a case-insensitive substring, e.g. "zeit" matches "Fehlzeit".
        /// </summary>
        internal bool SucheFilter(TFehlerArt pFehlerart)
        {
            if (pFehlerart == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(SucheText))
            {
                return true;
            }

            if (pFehlerart.Beschreibung.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }

        public void Dispose()
        {
            mDB.Dispose();
        }

    }
}
