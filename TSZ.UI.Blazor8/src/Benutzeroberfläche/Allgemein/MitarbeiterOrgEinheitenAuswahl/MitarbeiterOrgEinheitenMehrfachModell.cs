/*
 * Holds the state of a two-level picker: the org units that have employees, and the employees who
 * belong to the currently selected units. The constructor restores the stored selection from the
 * filter data object. If no stored unit ID matches, it falls back to the first unit, then builds
 * the employee list and restores the stored employee selection. Setting the unit selection writes
 * the IDs back to the filter data, rebuilds the employee list and selects every employee in it.
 * Update raises Geändert so listeners can refresh, and the text and tooltip members format the
 * current selection for display.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;



namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl
{
    public class MitarbeiterOrgEinheitenMehrfachModell : IDisposable
    {

        private TSZKontext mKontext;
        private MitarbeiterFilterDaten mDaten;
        private TSZStrings mStrings;



        public event Action Geändert;

        private MitarbeiterOrgEinheit mMitarbeiterOrgEinheit = new MitarbeiterOrgEinheit();

        public List<TOrgEinheit> OrgEinheitenListe { get; private set; } = new List<TOrgEinheit>();

        private IEnumerable<TOrgEinheit> mSelektierteOrgEinheiten = new List<TOrgEinheit>();

        public List<TBenutzer> MitarbeiterListe { get; private set; } = new List<TBenutzer>();

        private IEnumerable<TBenutzer> mSelektierteMitarbeiter = new List<TBenutzer>();




        /// <summary>
        /// All fields must be assigned before SetzeMitarbeiterOrgeinheit runs, because it reads
        /// both mMitarbeiterOrgEinheit and mDaten.
        /// </summary>
        public MitarbeiterOrgEinheitenMehrfachModell(TSZKontext pKontext, TSZStrings pStrings, MitarbeiterOrgEinheit pMitarbeiterOrgEinheit, MitarbeiterFilterDaten pDaten, bool pMitarbeiterMehrfachAuswahl = true)
        {


            mKontext = pKontext;
            mDaten = pDaten;
            mStrings = pStrings;

            mMitarbeiterOrgEinheit = pMitarbeiterOrgEinheit;

            MitarbeiterMehrfachAuswahl = pMitarbeiterMehrfachAuswahl;


            SetzeMitarbeiterOrgeinheit();

        }

        public void SetzeMitarbeiterOrgeinheit()
        {



            // Only units that list at least one employee are offered. The sort here is repeated
            // after Distinct on the next line.
            var lOrgEinheiten = mMitarbeiterOrgEinheit.Orgeinheiten.Where(lOrgeinheit => lOrgeinheit.Mitarbeiter.Count > 0).OrderBy(lOrgeinheit => lOrgeinheit.Name);

            OrgEinheitenListe = lOrgEinheiten.Distinct().OrderBy(o => o.Name).ToList();

            // This query is not materialized, so each enumeration checks the unit IDs currently
            // stored in mDaten again.
            mSelektierteOrgEinheiten = OrgEinheitenListe.Where(lOE => mDaten.SelektierteOrgeinheiten.Contains(lOE.Id));

            // If nothing is stored, or no stored ID is still in the list, the alphabetically first
            // unit is selected. An empty unit list leaves the selection empty. This fallback is
            // not written back to mDaten.
            if (mSelektierteOrgEinheiten.Count() == 0)
                mSelektierteOrgEinheiten = OrgEinheitenListe.Select(lOE => lOE).Take(1);



            // The employee list must be built first, because the restored employee selection is
            // filtered against it. Stored employees outside the chosen units drop out.
            AktualisereMitarbeiter(mSelektierteOrgEinheiten);

            // Unlike the SelektierteOrgEinheiten setter, this keeps the stored employee selection
            // instead of selecting everyone, so the result can be empty.
            SelektiereMitarbeiterAusMADaten();

        }



        public void Update()
        {
            Geändert?.Invoke();
        }



        // Properties
        public bool MitarbeiterMehrfachAuswahl { get; }




        /// <summary>
        /// Only counts are compared. With 10 units, 3 selected gives "3 von_ 10 Org. Einheiten"
        /// through the string table. One selected returns its name, even when it is the only unit,
        /// because that check comes before the "&lt;Alle&gt;" check.
        /// </summary>
        public string SelektierteOrgeinheitenAlsText(List<TOrgEinheit> pSelektierte)
        {
            int pAnzahlGesamt = OrgEinheitenListe.Count();
            int pAnzahlSelektierte = pSelektierte.Count();

            if (pAnzahlSelektierte == 0)
                return mStrings["<Keine>"];

            if (pAnzahlSelektierte == 1)
                return pSelektierte.FirstOrDefault()?.Name;

            if (pAnzahlGesamt == pAnzahlSelektierte)
                return mStrings["<Alle>"];

            return $"{pAnzahlSelektierte} {mStrings["von_"]} {pAnzahlGesamt} {mStrings["Org. Einheiten"]}";
        }


        public string SelektierteOrgeinheitenTooltip
        {

            get
            {
                // Units are matched by Id and taken from OrgEinheitenListe, so selected units that
                // are not in the current list are left out. Names are joined with ", ".
                var lSelektierte = OrgEinheitenListe
                    .Where(lOE => SelektierteOrgEinheiten.Any(x => x.Id == lOE.Id))
                    .OrderBy(lOE => lOE.Name)
                    .Select(lOE => lOE.Name);



                string lSelektierteString = string.Join(", ", lSelektierte);
                return lSelektierteString;
            }
        }

        public IEnumerable<TOrgEinheit> SelektierteOrgEinheiten
        {
            get
            {
                return mSelektierteOrgEinheiten;
            }
            set
            {
                // Assigning the same set of IDs is ignored. Re-setting the same units therefore
                // keeps the current employee choice instead of resetting it to all employees.
                bool lHatAuswahlGeändert = HatAuswahlGeändert(value);
                if (!lHatAuswahlGeändert)
                    return;

                mSelektierteOrgEinheiten = value;

                mDaten.SelektierteOrgeinheiten = mSelektierteOrgEinheiten.Select(o => o.Id).ToList();

                AktualisereMitarbeiter(mSelektierteOrgEinheiten);

                // This goes through the public setter, so the new employee IDs are also stored in
                // mDaten.
                SelektiereAlleMitarbeiter();
            }
        }
        /// <summary>
        /// Compares the two selections as sets of Ids, checking both directions, so order and
        /// duplicates do not count. {A,B} against {B,A} gives false. Old {A} against new {A,B}
        /// gives true in the first loop, because B is missing from the old set.
        /// </summary>
        private bool HatAuswahlGeändert(IEnumerable<TOrgEinheit> pNeuSelektierte)
        {
            foreach (TOrgEinheit lOE in pNeuSelektierte)
            {
                bool lAuswahlGleich = mSelektierteOrgEinheiten.Any(o => o.Id == lOE.Id);
                if (!lAuswahlGleich)
                    return true;
            }

            foreach (TOrgEinheit lOE in mSelektierteOrgEinheiten)
            {
                bool lAuswahlGleich = pNeuSelektierte.Any(o => o.Id == lOE.Id);
                if (!lAuswahlGleich)
                    return true;
            }

            return false;
        }

        private void SelektiereAlleMitarbeiter()
        {


            SelektierteMitarbeiter = MitarbeiterListe.ToList();
        }

        private void SelektiereMitarbeiterAusMADaten()
        {
            // Assigns the field directly, so mDaten is not written again.
            mSelektierteMitarbeiter = MitarbeiterListe.Where(o => mDaten.SelektierteMitarbeiter.Contains(o.Id));
        }

        public IEnumerable<Guid> SelektierteOrgEinheitenIDs => SelektierteOrgEinheiten.Select(o => o.Id);

        /// <summary>
        /// Null when no unit or more than one unit is selected.
        /// </summary>
        public Guid? SelektierteOrgEinheitID
        {
            get
            {
                if (mSelektierteOrgEinheiten.Count() == 1)
                    return mSelektierteOrgEinheiten.First().Id;
                else
                    return null;
            }
        }

        public string SelektierteMitarbeiterAlsText(List<TBenutzer> pSelektierte)
        {
            int pAnzahlGesamt = MitarbeiterListe.Count();
            int pAnzahlSelektierte = pSelektierte.Count();

            if (pAnzahlSelektierte == 0)
                return mStrings["<Keine>"];

            if (pAnzahlSelektierte == 1)
                return pSelektierte.FirstOrDefault()?._Name;

            if (pAnzahlGesamt == pAnzahlSelektierte)
                return mStrings["<Alle>"];

            return $"{pAnzahlSelektierte} {mStrings["von_"]} {pAnzahlGesamt} {mStrings["Mitarbeiter"]}";

        }

        public string SelektierteMitarbeiterTooltip
        {

            get
            {
                var lSelektierte = MitarbeiterListe
                    .Where(lMA => SelektierteMitarbeiter.Any(x => x.Id == lMA.Id))
                    .OrderBy(lMA => lMA._Name)
                    .Select(lMA => lMA._Name);



                string lSelektierteString = string.Join(", ", lSelektierte);
                return lSelektierteString;
            }
        }


        public void SelektiereMitarbeiter(TBenutzer pMitarbeiter)
        {
            // Takes the first unit, in name order, that is the employee's main unit or one of
            // their additional units. If none is listed, nothing changes.
            var lOE = OrgEinheitenListe.FirstOrDefault(lOE => pMitarbeiter.OrgEinheitID == lOE.Id || pMitarbeiter.WeitereOrgEinheiten.Any(x => lOE.Id == x.Id));

            if (lOE is null)
                return;

            // This setter rebuilds MitarbeiterListe and selects every employee, so the employee
            // lookup below runs against the new list.
            SelektierteOrgEinheiten = new List<TOrgEinheit> { lOE };


            var lMA = MitarbeiterListe.FirstOrDefault(lMA => lMA.Id == pMitarbeiter.Id);

            // If the employee is missing from the rebuilt list, all employees of the unit stay
            // selected.
            if (lMA is null)
                return;

            SelektierteMitarbeiter = new List<TBenutzer> { lMA };
        }

        public IEnumerable<TBenutzer> SelektierteMitarbeiter
        {
            get
            {
                return mSelektierteMitarbeiter;
            }
            set
            {
                // There is no change check here. Every assignment overwrites the stored employee
                // IDs.
                mSelektierteMitarbeiter = value;
                mDaten.SelektierteMitarbeiter = mSelektierteMitarbeiter.Select(o => o.Id).ToList();
            }
        }

        public IEnumerable<Guid> SelektierteMitarbeiterIDs
        {
            get
            {
                // In single-selection mode only the first Id is reported, even though several
                // employees can be selected, for example after a unit change selects them all.
                if (MitarbeiterMehrfachAuswahl)
                    return SelektierteMitarbeiter.Select(o => o.Id);

                else
                    // Wähle nur das erste Element, um einzeln auswahl zu simulieren
                    return SelektierteMitarbeiter.Select(o => o.Id).Take(1);

            }
        }

        public Guid? SelektierteMitarbeiterID
        {
            get
            {
                if (mSelektierteMitarbeiter.Count() == 1)
                    return mSelektierteMitarbeiter.First().Id;
                else
                    return null;
            }
        }

        private void AktualisereMitarbeiter(IEnumerable<TOrgEinheit> pSelektierteOrgEinheiten)
        {

            var lOEIDs = pSelektierteOrgEinheiten.Select(o => o.Id).ToList();

            // An employee is included if their main unit or any of their additional units is among
            // the selected IDs.
            var lMitarbeiter = mMitarbeiterOrgEinheit.Mitarbeiter.Where(lMA => lOEIDs.Contains(lMA.OrgEinheitID) || lMA.WeitereOrgEinheiten.Any(x => lOEIDs.Contains(x.Id)));

            MitarbeiterListe = lMitarbeiter.Distinct().OrderBy(o => o._Name).ToList();
        }



        public void Dispose()
        {
        }
    }
}
