/*
 * Keeps the page's list of organisation units sorted by name, read through a context from NeueDB
 * that is disposed and reopened on every reload. Each reload raises Geändert so the page can
 * re-render. Editing goes through OrganisationseinheitDialogModell, which saves in its own
 * context; after that, this list is reloaded. Deleting first refuses units that are still in use,
 * then asks for confirmation, deletes in a separate short-lived context and removes the item from
 * the local list without a reload. SucheFilter decides which of the loaded units the page shows
 * for the current search text.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Organisationseinheiten;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell für die Organisationseinheiten-Verwaltungsseite
    /// </summary>
    public class OrganisationseinheitenSeiteModell : IDisposable
    {
        #region Felder

        private readonly TSZKontext mKontext;
        private TSZStrings Strings;
        private IDialogService mDialogService;
        private FortschrittService mFortschrittService;
        private TSZDB mDB;

        #endregion Felder

        #region Ereignisse

        public event Action Geändert;

        #endregion Ereignisse

        #region Eigenschaften

        public List<TOrgEinheit> Organisationseinheiten { get; private set; } = new List<TOrgEinheit>();

        public string SucheText { get; set; } = string.Empty;

        #endregion Eigenschaften

        #region Konstruktoren

        public OrganisationseinheitenSeiteModell(
            TSZKontext pKontext,
            TSZStrings pStrings,
            IDialogService pDialogService,
            FortschrittService pFortschrittService)
        {
            mDB = TSZDBFunktionen.NeueDB();
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;

            AktualisiereOrganisationsEinheiten();
        }

        #endregion Konstruktoren

        #region Methoden

        public void ButtonAktualisieren()
        {
            AktualisiereOrganisationsEinheiten();
            // Permissions are refreshed against the context that the reload above has just opened,
            // so the reload must come first.
            mKontext.AktualisiereBerechtigungen(mDB);
        }

        public void AktualisiereOrganisationsEinheiten()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);
            // The list is read from a newly opened context, not from one that may still hold
            // entities loaded earlier.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            Organisationseinheiten = TSZDBEx.SucheOrgEinheiten(mDB).OrderBy(o => o.Name).ToList();
            Geändert?.Invoke();
        }

        public async void OrganisationseinheitDetailDialogAnzeigen(TOrgEinheit? pOrgEinheit = null)
        {
            // A null unit passes a null id, which makes the dialog model create a new unit instead
            // of loading one.
            OrganisationseinheitDialogModell lÄndernDialogModell = new OrganisationseinheitDialogModell(mKontext, Strings, pOrgEinheit?.Id);
            var resultPopup = await Dialoge.ÖffneDialog<OrganisationseinheitDialog, OrganisationseinheitDialogModell>(mDialogService, x => x.OEBModell, lÄndernDialogModell);

            // On cancel, the list is not reloaded.
            if (resultPopup.Canceled)
            {
                return;
            }

            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            AktualisiereOrganisationsEinheiten();
        }

        private void OrganisationseinheitLöschen(Guid pOrgEinheitId)
        {
            // Uses its own change-tracking context, disposed by the using block, and looks the
            // unit up by id there, because the entity passed in belongs to the page's context.
            using (TSZDB db = TSZDBFunktionen.NeueDBZumÄndern())
            {
                var gefundeneOrgEinheit = db.tOrgEinheit.Find(pOrgEinheitId);
                BcOrgEinheiten.Lösche(db, gefundeneOrgEinheit);
                BcTSZDB.Speichere(db, mKontext.GD, true);
            }
        }

        private bool WirdOrganisationseinheitGebraucht(TOrgEinheit pOrgEinheit)
        {
            return BcOrgEinheiten.WirdOrgEinheitGebraucht(pOrgEinheit);
        }

        public async void LöscheOrganisationseinheit(TOrgEinheit pOrgEinheit)
        {
            if (WirdOrganisationseinheitGebraucht(pOrgEinheit))
            {
                // This only informs the user; in this case the unit is not deleted.
                await Dialoge.ZeigeBestätigungDialog(
                    mDialogService,
                    Strings["Organisationseinheit in Gebrauch"],
                    String.Empty,
                    Strings["Ok"],
                    Color.Error,
                    angezeigtAlsError: false);

                return;
            }

            var resultLöschen = await Dialoge.ZeigeBestätigungDialog(
                mDialogService,
                Strings["OrganisationseinheitLöschenFrage"],
                Strings["Abbrechen"],
                Strings["Löschen"],
                Color.Error,
                angezeigtAlsError: true);

            if (resultLöschen.Canceled)
            {
                return;
            }

            OrganisationseinheitLöschen(pOrgEinheit.Id);
            // The local list is updated in place instead of being reloaded from the database.
            Organisationseinheiten.Remove(pOrgEinheit);

            Geändert?.Invoke();
        }

        internal bool SucheFilter(TOrgEinheit pOrgeinheit)
        {
            if (pOrgeinheit == null) return false;
            // Empty or whitespace search text shows every unit; otherwise a case-insensitive
            // substring match on the name decides, for example "verk" matches "Verkauf".
            if (string.IsNullOrWhiteSpace(SucheText)) return true;

            if ((pOrgeinheit.Name).Contains(SucheText, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        public void Dispose()
        {
            mDB?.Dispose();
        }

        #endregion Methoden
    }
}
