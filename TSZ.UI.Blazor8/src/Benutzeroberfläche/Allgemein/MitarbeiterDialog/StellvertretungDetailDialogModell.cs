/*
 * Edits one substitution inside the employee dialog's shared context. A new entry starts as today
 * to today. For both new and existing entries, Von, Bis, Beschreibung and the substitute are
 * snapshotted so that a cancel can restore them. The organisation unit picked in the dialog only
 * filters the selectable substitutes and is not stored on the substitution. Nothing is written to
 * the database here; RäumeAufNachAbbruch undoes the dialog's changes in memory.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog
{
    /// <summary>
    /// Eine Stellvertretung bearbeiten: wer vertritt (Auswahl über die Organisationseinheit), von wann
    /// bis wann, Beschreibung. Eine neue Stellvertretung wird erst beim Speichern dem Mitarbeiter zugefügt.
    /// </summary>
    public class StellvertretungDetailDialogModell
    {
        private readonly TSZDB mDB;
        private readonly TBenutzer mMitarbeiter;
        private readonly bool mIstNeu;
        private readonly DateTime mAltVon;
        private readonly DateTime mAltBis;
        private readonly string mAltBeschreibung;
        private readonly TBenutzer mAltStellvertreter;
        private TOrgEinheit mOrgEinheit;

        public StellvertretungDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, TSZDB pDB, TBenutzer pMitarbeiter, TStellvertretung pStellvertretung)
        {
            mDB = pDB;
            mMitarbeiter = pMitarbeiter;
            mIstNeu = pStellvertretung == null;
            if (mIstNeu)
            {
                Stellvertretung = BcStellvertretungen.ErzeugeNeueStellvertretung(mDB);
                Stellvertretung.ZuVertretenderMitarbeiter = pMitarbeiter;
                Stellvertretung.Von = DateTime.Today;
                Stellvertretung.Bis = DateTime.Today;
            }
            else
            {
                Stellvertretung = pStellvertretung;
            }
            // The snapshot is taken after the defaults for a new entry are set, so a cancel on an
            // existing entry restores exactly what the dialog opened with.
            mAltVon = Stellvertretung.Von;
            mAltBis = Stellvertretung.Bis;
            mAltBeschreibung = Stellvertretung.Beschreibung;
            mAltStellvertreter = Stellvertretung.StellvertretenderMitarbeiter;

            OrgEinheitenListe = TSZDBEx.SucheOrgEinheiten(mDB).OrderBy(o => o.Name).ToList();
            // Starts at the current substitute's unit, or at the employee's own unit when no
            // substitute is set yet.
            mOrgEinheit = Stellvertretung.StellvertretenderMitarbeiter?.TOrgEinheit ?? pMitarbeiter.TOrgEinheit;
            DialogTitel = pStrings["Stellvertretung"];
        }

        public Action Geändert { get; set; }

        public string DialogTitel { get; }

        public MudForm Form { get; set; }

        public TStellvertretung Stellvertretung { get; }

        public List<TOrgEinheit> OrgEinheitenListe { get; }

        public TOrgEinheit OrgEinheitStellvertretenderMitarbeiter
        {
            get => mOrgEinheit;
            set
            {
                mOrgEinheit = value;
                // Lets the view re-read the substitute list for the newly chosen unit.
                Geändert?.Invoke();
            }
        }

        /// <summary>
        /// Die aktiven Mitarbeiter der gewählten Organisationseinheit.
        /// </summary>
        public List<TBenutzer> MitarbeiterListeStellvertrenderMitarbeiter =>
            (mOrgEinheit?.Mitarbeiter ?? new List<TBenutzer>()).Where(m => m.Aktiv).OrderBy(m => m._Name).ToList();

        public DateRange Zeitraum
        {
            get => new DateRange(Stellvertretung.Von, Stellvertretung.Bis);
            set
            {
                // The picker can deliver a partial range. Only the ends that are set are copied,
                // so a range with only a start leaves Bis at its old value.
                if (value?.Start != null) Stellvertretung.Von = value.Start.Value;
                if (value?.End != null) Stellvertretung.Bis = value.End.Value;
            }
        }

        public bool ValidierungsfehlerAnzeigen { get; private set; }

        public bool IstStellvertetenderMitarbeiterGülig => Stellvertretung.StellvertretenderMitarbeiter != null;

        /// <summary>
        /// With no substitute, null?.Id compared with the employee's Id is false. That case is
        /// reported by IstStellvertetenderMitarbeiterGülig instead.
        /// </summary>
        public bool SindMitarbeiterGleich => Stellvertretung.StellvertretenderMitarbeiter?.Id == mMitarbeiter.Id;

        /// <summary>
        /// A one-day substitution, with Von equal to Bis, is valid.
        /// </summary>
        public bool ZeitraumIstGültig => Stellvertretung.Von <= Stellvertretung.Bis;

        public bool ValidierungIstOk()
        {
            ValidierungsfehlerAnzeigen = true;
            return IstStellvertetenderMitarbeiterGülig && !SindMitarbeiterGleich && ZeitraumIstGültig;
        }

        /// <summary>
        /// Übernimmt die Stellvertretung in den Mitarbeiter; gespeichert wird mit dem Mitarbeiterdialog.
        /// </summary>
        public void Speichere()
        {
            // The Contains check keeps a repeated Speichere from adding the same entry twice.
            if (mIstNeu && !mMitarbeiter.StellvertretungenAlsVertretener.Contains(Stellvertretung))
            {
                mMitarbeiter.StellvertretungenAlsVertretener.Add(Stellvertretung);
            }
        }

        public void RäumeAufNachAbbruch()
        {
            // A new entry is removed from the context. An existing one gets its four snapshotted
            // fields back.
            if (mIstNeu)
            {
                mDB.tStellvertretung.Remove(Stellvertretung);
                return;
            }
            Stellvertretung.Von = mAltVon;
            Stellvertretung.Bis = mAltBis;
            Stellvertretung.Beschreibung = mAltBeschreibung;
            Stellvertretung.StellvertretenderMitarbeiter = mAltStellvertreter;
        }
    }
}
