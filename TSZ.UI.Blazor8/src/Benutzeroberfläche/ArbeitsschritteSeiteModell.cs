/*
 * Backs the list page of work steps. A read-only TSZDB is used to load the steps, filtered by the
 * status filter, and each step gets a display text for its org units before Geändert is raised.
 * Activating, deleting and editing open a confirmation or detail dialog, write through a separate
 * short-lived change context, and then reload the list. Dispose releases whichever read context is
 * current.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;

using System;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Arbeitsschritte;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{

    public class ArbeitsschritteSeiteModell : IDisposable
    {
        private readonly TSZKontext mKontext;
        private TSZStrings Strings;
        private IDialogService mDialogService;
        private FortschrittService mFortschrittService;
        
        /// <summary>
        /// Loaded once in the constructor and never refreshed by a reload, so org-unit names in the
        /// list come from that first load.
        /// </summary>
        private List<TOrgEinheit> mOrgEinheiten;

        /// <summary>
        /// Replaced by a new context on every reload.
        /// </summary>
        private TSZDB mDB;

        public List<TArbeitsschritt> Arbeitsschritte { get; private set; } = new();
        public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; set; }
        public String SucheText { get; set; } = string.Empty;
        public event Action Geändert;

        public ArbeitsschritteSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;
            mDB = TSZDBFunktionen.NeueDB();
            StatusFilterModell = new(pStrings);
            // Changing the status filter reloads the list.
            StatusFilterModell.Aktualisiere += AktualisiereArbeitsschritte;
            // mDB must already exist here, because BestimmeOrganisationseinheiten reads from it.
            mOrgEinheiten = BestimmeOrganisationseinheiten();
            AktualisiereArbeitsschritte();
        }

        public void ButtonAktualisieren()
        {
            AktualisiereArbeitsschritte();
            // The permission refresh uses the context that the reload just created.
            mKontext.AktualisiereBerechtigungen(mDB);
        }

        public void AktualisiereArbeitsschritte()
        {
            // The progress display is started without being awaited, so loading continues
            // synchronously straight after it.
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);

            mDB = TSZDBFunktionen.NeueDB();
            // Alle maps to null, Aktive to true and Inaktive to false; other values throw.
            Arbeitsschritte = TSZDBEx.SucheArbeitsschritte(mDB, LiefereAktivitätsStatusAusEnum(StatusFilterModell.SelektierterStatus));
            foreach (TArbeitsschritt lArbeitsschritt in Arbeitsschritte)
            {
                List<object> lOrgeinheitenIDs = lArbeitsschritt.OrgeinheitenIDs;
                // The display text is "<Keine>" for no IDs and "<Alle>" for the marker. Otherwise
                // it is the names of matching units in name order, joined by ", ". IDs with no
                // loaded unit are left out, so IDs {A, B} with names B=Alpha and A=Beta give
                // "Alpha, Beta".
                if (lOrgeinheitenIDs.Count == 0)
                {
                    lArbeitsschritt.Orgeinheiten = Strings["<Keine>"];
                }
                else if (lOrgeinheitenIDs.Contains(Konstanten.GUID_Alle))
                {
                    lArbeitsschritt.Orgeinheiten = Strings["<Alle>"];
                }
                else
                {
                    // Cast<Guid> expects every stored ID to be a boxed Guid.
                    var lSelectkierteOrgeinheiten = mOrgEinheiten.Where(oe => lOrgeinheitenIDs.Cast<Guid>().Contains(oe.Id)).Select(oe => oe.Name);
                    lArbeitsschritt.Orgeinheiten = string.Join(", ", lSelectkierteOrgeinheiten);
                }
            }

            Geändert?.Invoke();
        }

        /// <summary>
        /// Only inactive steps are handled. Cancelling the confirmation returns without saving or
        /// reloading.
        /// </summary>
        public async void ArbeitsschrittAktiveren(TArbeitsschritt pArbeitsschritt)
        {
            if (!pArbeitsschritt.Aktiv)
            {
                DialogResult? lDialogErgebnis = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["ArbeitsschrittAktivierenFrage"], Strings["Abbrechen"], Strings["Aktivieren"],
                        MudBlazor.Color.Error, true);
                if (lDialogErgebnis!.Canceled)
                    return;

                AktivereArbeitsschritt(pArbeitsschritt.Id);
                AktualisiereArbeitsschritte();
            }
        }

        /// <summary>
        /// Only active steps are confirmed and deleted. An inactive step skips straight to the
        /// reload, and only a cancelled confirmation skips it.
        /// </summary>
        public async void ArbeitsschrittLöschen(TArbeitsschritt pArbeitsschritt)
        {
            if (pArbeitsschritt.Aktiv)
            {
                DialogResult? lDialogErgebnis = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["ArbeitsschrittLöschenFrage"], Strings["Abbrechen"], Strings["Löschen"],
                        MudBlazor.Color.Error, true);
                if (lDialogErgebnis!.Canceled)
                    return;

                LöscheArbeitsschritt(pArbeitsschritt.Id);
            }

            AktualisiereArbeitsschritte();
        }

        /// <summary>
        /// A null step gives a null id, so the dialog model creates a new step. The list is
        /// reloaded only when the dialog was not cancelled.
        /// </summary>
        public async void ArbeitsschrittDetailDialogAnzeigen(TArbeitsschritt pArbeitsschritt)
        {
            ArbeitsschrittDetailDialogModell lModell = new ArbeitsschrittDetailDialogModell(
                            mKontext, Strings, pArbeitsschritt?.Id);
            DialogResult? lDialogErgebnis = await Dialoge.ÖffneDialog<ArbeitsschrittDetailDialog,
                            ArbeitsschrittDetailDialogModell>(mDialogService,
                            x => x.DetailModell!, lModell);
            if (lDialogErgebnis!.Canceled)
                return;
            AktualisiereArbeitsschritte();
        }
        public bool IstArbeitsschrittAktiv(TArbeitsschritt pArbeitsschritt) => pArbeitsschritt.Aktiv;

        public List<TOrgEinheit> BestimmeOrganisationseinheiten()
        {
            List<TOrgEinheit> lOrganisationseinheiten = TSZDBEx.SucheOrgEinheiten(mDB);
            return lOrganisationseinheiten.OrderBy(p => p.Name).ToList();
        }

        private bool? LiefereAktivitätsStatusAusEnum(AktivInaktivAlleStatus pSelektierterStatus)
        {
            switch (pSelektierterStatus)
            {
                case AktivInaktivAlleStatus.Alle:
                    return null;
                case AktivInaktivAlleStatus.Aktive:
                    return true;
                case AktivInaktivAlleStatus.Inaktive:
                    return false;
                default:
                    throw new NotImplementedException();
            }
        }

        private void LöscheArbeitsschritt(Guid pArbeitsschrittId)
        {
            // The change context exists only for this one save and is disposed afterwards.
            using (TSZDB lDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern())
            {
                TArbeitsschritt lArbeitsschritt = lDBZumÄndern.tArbeitsschritt.Find(pArbeitsschrittId)!;

                BcArbeitsschritt.Lösche(lDBZumÄndern, lArbeitsschritt);
                BcTSZDB.Speichere(lDBZumÄndern, mKontext.GD, true);
            }
        }

        private void AktivereArbeitsschritt(Guid pArbeitsschrittId)
        {
            using (TSZDB lDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern())
            {
                TArbeitsschritt? lArbeitsschritt = lDBZumÄndern.tArbeitsschritt.Find(pArbeitsschrittId)!;
                // An id with no record ends without saving anything.
                if (lArbeitsschritt == null) return;

                lArbeitsschritt.Aktiv = true;
                BcTSZDB.Speichere(lDBZumÄndern, mKontext.GD, true);
            }
        }

        /// <summary>
        /// A null step is filtered out and blank search text keeps every step. Otherwise only
        /// Bezeichnung is searched, as a case-insensitive substring, so "PRÜF" matches
        /// "Endprüfung".
        /// </summary>
        internal bool SucheFilter(TArbeitsschritt pArbeitsschritt)
        {
            if (pArbeitsschritt == null) return false;
            if (string.IsNullOrWhiteSpace(SucheText)) return true;

            if (pArbeitsschritt.Bezeichnung.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
                return true;

            return false;
        }

        /// <summary>
        /// Only the current mDB is disposed.
        /// </summary>
        public void Dispose() => mDB?.Dispose();
    }

}
