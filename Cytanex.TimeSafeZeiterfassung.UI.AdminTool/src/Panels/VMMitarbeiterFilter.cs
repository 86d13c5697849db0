using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    /// <summary>
    /// Filter state for the employee selection: the org unit list plus two employee lists ("all"
    /// and "active only"). An org unit ID of mGuidIndividuell means the employees were chosen one
    /// by one rather than derived from an org unit.
    /// </summary>
    public class VMMitarbeiterFilter
    {
        // Feld verwendet in der Eigenschaft 'OrgEinheitID'
        private Guid? mOrgEinheitID;

        // Aktuell gefilterte Mitarbeiter.
        internal List<TBenutzer> MitarbeiterListe;

        // Feld verwendet in der Methode 'AktualisiereOrgeinheiten'
        private List<TOrgEinheit> mOrgeinheiten;

        // Feld verwendet in der Methode 'SucheMitarbeiterZuOrgeinheit'
        // GUID zeigt an, dass der Filter auf "Individuelle Mitarbeiterauswahl" steht.
        private readonly Guid mGuidIndividuell = new Guid("00000000-0000-0000-0000-000000000001");

        // Feld verwendet in der Methode 'AktualisiereOrgeinheiten'
        private bool mErsterStart = true;

        /// <summary>
        /// Every lookup here reads from this list. It must be filled before
        /// AktualisiereOrgeinheiten runs, otherwise every employee list stays empty.
        /// </summary>
        public List<TBenutzer> mAlleMitarbeiter = new List<TBenutzer>();
        // Konstruktor
        public VMMitarbeiterFilter()
        {
            // No sorting, so entries keep the order they were added in: "Alle" first, then the
            // order the code builds. Individual mode reads employees back in exactly this order.
            OrgeinheitenVL = new ValueList { SortStyle = ValueListSortStyle.None };
            AlleMitarbeiterVL = new ValueList { SortStyle = ValueListSortStyle.None };
            AktiveMitarbeiterVL = new ValueList { SortStyle = ValueListSortStyle.None };
            MitarbeiterID = null;
        }

        /// <summary>
        /// Aktualisiere die Orgeinheiten.
        /// (Wird vom Panel aufgerufen).
        /// </summary>
        /// <param name="pOrgEinheiten"></param>
        public void AktualisiereOrgeinheiten(List<TOrgEinheit> pOrgEinheiten)
        {
            // Merken.
            mOrgeinheiten = pOrgEinheiten;

            // VL der Orgeinheiten erstellen
            OrgeinheitenVL.ValueListItems.Clear();
            // Alle
            OrgeinheitenVL.ValueListItems.Add(null, Properties.Resources.Alle);
            // Individuelle Mitarbeiterauswahl
            OrgeinheitenVL.ValueListItems.Add(mGuidIndividuell, Properties.Resources.IndividuelleMitarbeiterAuswahl);

            // Orgeinheiten nach Pfad sortieren.
            var lListe = pOrgEinheiten.OrderBy(o => o.Pfad).ToList();

            // Die übrigen OrgEinheiten anbinden.
            foreach (var lOE in lListe)
                OrgeinheitenVL.ValueListItems.Add(lOE.Id, lOE.NameEingerückt);

            // Die Mitarbeiterliste, zugehörig zur Orgeinheit, in die entsprechende VL füllen.
            AktualisiereMitarbeiterVL(SucheMitarbeiterZuOrgeinheit(mOrgEinheitID));

            // The lists were just built for the previous (initially null) org unit. On first start
            // they are rebuilt once more for the first unit by path.
            if (mErsterStart)
            {
                // Bei Dialogstart eine individuelle Mitarbeiterfilter zur ausgewählten OrgEinheit aufbauen.
                mErsterStart = false;

                // With no org units, mOrgEinheitID stays null and the filter shows the employees
                // of all units.
                if (lListe.Count > 0)
                    mOrgEinheitID = lListe[0].Id;

                // The field is set directly, bypassing the OrgEinheitID setter. That is why the
                // selected employee is reset explicitly below.
                MitarbeiterListe = SucheMitarbeiterZuOrgeinheit(mOrgEinheitID);
                AktualisiereMitarbeiterVL(MitarbeiterListe);
                MitarbeiterID = null;
            }
        }

        /// <summary>
        /// Mitarbeiter zur OrgeinheitID ermitteln.
        /// </summary>
        /// <param name="pOrgeinheitId"></param>
        /// <returns>Mitarbeiter.</returns>
        internal List<TBenutzer> SucheMitarbeiterZuOrgeinheit(Guid? pOrgeinheitId)
        {
            // Bei Individueller Mitarbeiter: Die Reihenfolge der bestehenden VL-Items beibehalten.
            if (pOrgeinheitId == mGuidIndividuell)
            {
                // Kopie der Mitarbeiter aus VL erstellen.
                var lMitarbeiterListe = new List<TBenutzer>(AlleMitarbeiterVL.ValueListItems.Count);

                // The leading "Alle" entry carries null and matches no employee, so it is skipped.
                // Employees no longer in mAlleMitarbeiter drop out as well.
                foreach (var lVLItem in AlleMitarbeiterVL.ValueListItems.All.Cast<ValueListItem>())
                {
                    var lMA = mAlleMitarbeiter.FirstOrDefault(o => o.Id.Equals(lVLItem.DataValue));
                    if (lMA != null) lMitarbeiterListe.Add(lMA);
                }
                
                return lMitarbeiterListe;
            }

            //Gefilterte Mitarbeiter
            if (pOrgeinheitId.HasValue)
                return mAlleMitarbeiter.Where(lMA => 
                                       lMA.OrgEinheitID == pOrgeinheitId.GetValueOrDefault()
                                    || lMA.WeitereOrgEinheiten.Any(oe => oe.Id == pOrgeinheitId.GetValueOrDefault())
                                ).ToList();

            // Null means "Alle": the union of the employees of every known unit. Requires
            // AktualisiereOrgeinheiten to have run, because mOrgeinheiten is null before that.
            var lListOrgeinheitenAlle = new List<TBenutzer>();
            foreach (var lOE in mOrgeinheiten)
            {
                // An employee counts for a unit through the primary unit or any additional unit.
                var lMitarbeiterOE = mAlleMitarbeiter.Where(lMA => lMA.OrgEinheitID == lOE.Id
                                                                   || lMA.WeitereOrgEinheiten.Any(oe => oe.Id == lOE.Id));
                lListOrgeinheitenAlle.AddRange(lMitarbeiterOE);
            }
            // An employee in several units is added once per unit. Distinct uses TBenutzer's
            // equality, which is reference equality unless TBenutzer overrides it.
            return lListOrgeinheitenAlle.Distinct().ToList();
        }

        #region Properties

        /// <summary>
        /// ValueList der Orgeinheiten.
        /// </summary>
        public ValueList OrgeinheitenVL { get; private set; }

        /// <summary>
        /// Orgeinheit für den Mitarbeiterfilter.
        /// </summary>
        public Guid? OrgEinheitID
        {
            get { return mOrgEinheitID; }

            // The reset runs before the new value is stored, because it compares the old value
            // with the new one.
            set
            {
                // Wert unverändert.
                if (mOrgEinheitID == value) return;

                // Ausgewählten Mitarbeiter bei Wechsel der Orgeinheit zurücksetzen.
                SetzeMitarbeiterIDZurück(mOrgEinheitID, value);

                // Wert anpassen.
                mOrgEinheitID = value;

                // Mitarbeiterfilter neu erstellen.
                AktualisiereMitarbeiterVL(SucheMitarbeiterZuOrgeinheit(mOrgEinheitID));
            }
        }

        /// <summary>
        /// Setzt die MitarbeiterID zurück.
        ///   Der ausgewählte Mitarbeiter aus dem letzen OrgeinheitenFilter darf 
        ///   nicht mit in den neuen OrgeinheitenFilter genommen werden.
        /// </summary>
        /// <param name="pAlteOrgeinheitID"></param>
        /// <param name="pNeueOrgeinheitID"></param>
        private void SetzeMitarbeiterIDZurück(Guid? pAlteOrgeinheitID, Guid? pNeueOrgeinheitID)
        {
            // Switching to "Alle" keeps the selected employee; only a change to another unit or to
            // individual mode clears it.
            if (!pNeueOrgeinheitID.HasValue) return;
            if (pAlteOrgeinheitID == pNeueOrgeinheitID) return;

            // MA-ID zurücksetzen.
            MitarbeiterID = null;
        }

        /// <summary>
        /// Aktualisiere die VL der Mitarbeiterauswahl.
        /// </summary>
        /// <param name="pMitarbeiter"></param>
        private void AktualisiereMitarbeiterVL(List<TBenutzer> pMitarbeiter)
        {
            // VL der Mitarbeiter bestücken.
            AlleMitarbeiterVL.ValueListItems.Clear();
            // Both lists are rebuilt from scratch, each with a null "Alle" entry at the top.
            AlleMitarbeiterVL.ValueListItems.Add(null, Properties.Resources.Alle);

            AktiveMitarbeiterVL.ValueListItems.Clear();
            AktiveMitarbeiterVL.ValueListItems.Add(null, Properties.Resources.Alle);

            // MitarbeiterListe keeps the caller's order; only the value lists are sorted.
            MitarbeiterListe = pMitarbeiter;

            // Ausgewählte Mitarbeiter, aktive zuerst.
            foreach (var lMA in pMitarbeiter.OrderByDescending(lMA => lMA.Aktiv).ThenBy(lMA => lMA._Sortierung).ToList())
            {
                // Active employees come first, then by _Sortierung. Example: inactive B and active
                // A give "Alle, A, B" here and "Alle, A" in the active list.
                AlleMitarbeiterVL.ValueListItems.Add(lMA.Id, lMA._Name);
                if (lMA.Aktiv)
                    AktiveMitarbeiterVL.ValueListItems.Add(lMA.Id, lMA._Name);
            }
        }

        /// <summary>
        /// Nur aktive Mitarbeiter, gefiltert nach der aktuellen Orgeinheit.
        /// </summary>
        public ValueList AktiveMitarbeiterVL { get; private set; }

        /// <summary>
        /// Mitarbeiter-ValueList. Enthält alle Mitarbeiter, gefiltert nach der aktuellen Orgeinheit.
        /// </summary>
        public ValueList AlleMitarbeiterVL { get; private set; }

        /// <summary>
        /// ID des Mitarbeiters
        /// </summary>
        public Guid? MitarbeiterID { get; set; }
        #endregion

        /// <summary>
        /// Setzt den Filter so, dass nur ausgewählte Mitarbeiter dargestellt werden.
        /// </summary>
        /// <param name="pMitarbeiterListe"></param>
        internal void SetzeIndividuelleMitarbeiterListe(List<TBenutzer> pMitarbeiterListe)
        {
            // Set directly, not through the setter, so the list is not recomputed from an org
            // unit. Later lookups for mGuidIndividuell rebuild it from the value list filled
            // below.
            mOrgEinheitID = mGuidIndividuell;
            MitarbeiterID = null;
            AktualisiereMitarbeiterVL(pMitarbeiterListe);
        }

        /// <summary>
        /// Gibt true zurück, wenn die Individuelle Auswahl aktiv ist; ansonsten false.
        /// </summary>
        public bool IndividuelleAuswahlAktiv => 
            mOrgEinheitID.HasValue && mOrgEinheitID.GetValueOrDefault() == mGuidIndividuell;

        /// <summary>
        /// Gibt true zurück, wenn die Individuelle Auswahl nicht aktiv ist; ansonsten false.
        /// </summary>
        public bool IndividuelleAuswahlNichtAktiv => !IndividuelleAuswahlAktiv;
    }
}
