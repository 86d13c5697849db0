/*
 * Holds one MitarbeiterRapportModell per selected employee for a date range and keeps that list in
 * step with a changing selection. The constructor loads booking types, cost centres, orders and
 * work steps once and hands them to each child model. Orders and work steps are first narrowed to
 * the employee's org units. Each child's Geändert is forwarded to this model's Geändert, so a
 * single subscriber re-renders for any child change. AktualisiereMitarbeiterModelle can be called
 * again with new ids or dates and reuses children that already exist.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport.MitarbeiterRapport;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport
{
    public class MitarbeiterRapportAnzeigeModell
    {
        public Action Geändert { get; set; }

        public List<MitarbeiterRapportModell> MitarbeiterModelle { get; private set; } = new List<MitarbeiterRapportModell>();
        private TSZKontext mKontext;
        private TSZStrings Strings;
        private TSZDB mDB;
        private IDialogService mDialogService;
        private List<TBuchungsArt> mBuchungsarten;
        private List<TKostenstelle> mKostenstellen;
        private Guid mStandardBuchungsartId;
        private List<TAuftrag> mAufträge;
        private List<TArbeitsschritt> mArbeitsschritte;

        public MitarbeiterRapportAnzeigeModell(TSZKontext pKontext, TSZStrings pStrings, TSZDB pDB, IDialogService pDialogService, List<Guid> pMitarbeiterids, DateTime pDatumVon, DateTime pDatumBis )
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDB = pDB;
            mDialogService = pDialogService;

            // Booking types are looked up for the logged-in user's org units rather than per
            // employee, and all children share the result.
            mBuchungsarten = mDB.SucheBuchungsarten(null, true, null, mKontext.GD.AngemeldeterMitarbeiter.OrgEinheiten);
            mKostenstellen = mDB.SucheKostenstellen(null, null, true, true, null);
            // Falls back to Guid.Empty when no default booking type is found, whereas
            // BestimmeStandardBuchungsart throws in that case.
            mStandardBuchungsartId = BcStempelFunktion.SucheStandardBuchungsart( mDB ) ?? Guid.Empty;
            mAufträge = mDB.SucheAufträge(true, null, null, null);
            mArbeitsschritte = mDB.SucheArbeitsschritte(true, null, null, null);

            AktualisiereMitarbeiterModelle( mDB, pDatumVon, pDatumBis, pMitarbeiterids );
        }

        /// <summary>
        /// Clears the child models and the lookup lists loaded in the constructor.
        /// </summary>
        public void Dispose()
        {
            MitarbeiterModelle.Clear();
            mBuchungsarten.Clear();
            mKostenstellen.Clear();
            mAufträge.Clear();
            mArbeitsschritte.Clear();
        }

        private void Aktualisieren()
        {
            Geändert?.Invoke();
        }

        /// <summary>
        /// Returns the default booking type id, or throws NotSupportedException when
        /// SucheStandardBuchungsart returns null.
        /// </summary>
        private Guid BestimmeStandardBuchungsart()
        {
            var lBuchungsartId = BcStempelFunktion.SucheStandardBuchungsart( mDB );
            if (lBuchungsartId != null)
            {
                return lBuchungsartId.Value;
            }
            throw new NotSupportedException("Mindestens eine aktive Buchungsart muss vorhanden sein.");
        }

        /// <summary>
        /// Refreshes existing children for the new range, creates models for new ids and removes
        /// models whose employee left the selection. For example, models A and B with ids B and C
        /// leave B refreshed, C added and A removed.
        /// </summary>
        public void AktualisiereMitarbeiterModelle(TSZDB pDB, DateTime pDatumVon, DateTime pDatumBis, List<Guid> pMitarbeiterids )
        {
            mDB = pDB;
            foreach (var lID in pMitarbeiterids)
            {
                AktualisiereMitarbeiterModell(mDB, lID, pDatumVon, pDatumBis);
            }
            // Iterates over a ToList copy because models are removed from MitarbeiterModelle
            // inside the loop.
            foreach (var lModell in MitarbeiterModelle.ToList())
            {
                if (!pMitarbeiterids.Contains(lModell.MitarbeiterID))
                {
                    // Unsubscribing keeps a removed model from still raising this model's
                    // Geändert.
                    lModell.Geändert -= Aktualisieren;
                    lModell.RapportTage.Clear();
                    MitarbeiterModelle.Remove(lModell);
                 }
            }
            // Sorting by name assigns a new list instance, so a reference to the previous
            // MitarbeiterModelle list sees no later changes.
            MitarbeiterModelle = MitarbeiterModelle.OrderBy(o => o.MitarbeiterName).ToList();
            // A lone employee is shown expanded. With several, expansion is left as it is.
            if( MitarbeiterModelle.Count == 1 )
            {
                MitarbeiterModelle.First().IsExpanded = true;
            }
        }

        /// <summary>
        /// Duplicate ids in the selection reach the existing-model branch on their second
        /// occurrence, so an employee never gets two models.
        /// </summary>
        private void AktualisiereMitarbeiterModell(TSZDB pDB, Guid pMitarbeiterID, DateTime pDatumVon, DateTime pDatumBis)
        {
            var lModell = MitarbeiterModelle.FirstOrDefault(o => o.MitarbeiterID == pMitarbeiterID);
            if (lModell != null)
            {
                lModell.AktualisiereReportTage(mDB, pDatumVon, pDatumBis);
                lModell.IsExpanded = lModell.IsExpanded;
                return;
            }

            // For a new employee, the user entity is loaded to read its org units. Only orders and
            // work steps are filtered by them, while booking types and cost centres are passed on
            // unfiltered.
            var lMitarbeiter = pDB.tBenutzer.Find(pMitarbeiterID);
            var lAufträge = FiltereNachMitarbeiter(mAufträge, lMitarbeiter);
            var lArbeitsschritte = FiltereNachMitarbeiter(mArbeitsschritte, lMitarbeiter);

            lModell = new MitarbeiterRapportModell(mKontext, Strings, mDB, pMitarbeiterID, pDatumVon, pDatumBis, mDialogService, mBuchungsarten, mKostenstellen, lAufträge, lArbeitsschritte);
            lModell.Geändert += Aktualisieren;
            MitarbeiterModelle.Add(lModell);
        }

        private List<TAuftrag> FiltereNachMitarbeiter(List<TAuftrag> pAufträge, TBenutzer pMitarbeiter)
        {
            var lOEIDs = pMitarbeiter.OrgEinheiten.Select(o => o.Id).ToList();
            // Keeps an order when it has no org unit restriction, when its serialized list
            // contains GUID_Alle, or when any of the employee's units is among its
            // OrgeinheitenIDs. For example, an employee in units X and Y keeps an order limited to
            // Y and drops one limited to Z.
            var lAufträge = pAufträge.Where(lAuftrag => lAuftrag.OrgeinheitenIDSerialisiert == null || lAuftrag.OrgeinheitenIDSerialisiert.Contains(Konstanten.GUID_Alle.ToString()) || lOEIDs.Any(o => lAuftrag.OrgeinheitenIDs.Contains(o)));
            return lAufträge.ToList();
        }
        private List<TArbeitsschritt> FiltereNachMitarbeiter(List<TArbeitsschritt> pArbeitsschritte, TBenutzer pMitarbeiter)
        {
            var lOEIDs = pMitarbeiter.OrgEinheiten.Select(o => o.Id).ToList();
            // Applies the same three-way rule as for orders to work steps.
            var lArbeitsschritte = pArbeitsschritte.Where(lArbeitsschritt => lArbeitsschritt.OrgeinheitenIDSerialisiert == null || lArbeitsschritt.OrgeinheitenIDSerialisiert.Contains(Konstanten.GUID_Alle.ToString()) || lOEIDs.Any(o => lArbeitsschritt.OrgeinheitenIDs.Contains(o)));
            return lArbeitsschritte.ToList();
        }

        internal void SetzeVisierung()
        {
            // Runs SetzeVisierung on each child currently in the sorted list.
            foreach(var lMitarbeiterModell in MitarbeiterModelle)
            {
                lMitarbeiterModell.SetzeVisierung();
            }
        }
    }
}
