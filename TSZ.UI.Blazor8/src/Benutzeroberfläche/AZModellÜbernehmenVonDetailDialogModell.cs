/*
 * A dialog model for copying a working-time model from another employee to mMitarbeiter from a
 * chosen date. Choosing a source employee reloads that person's models, newest first. The button
 * is enabled only when an employee, a model and a date are all set. If mMitarbeiter has no models
 * yet, the date is preset to the start date and locked. The earliest allowed date is the day after
 * the last closing. ÜbernehmeArbeitszeitModell assigns through the database instance passed in and
 * shows an error dialog when no new model comes back.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using System.Text;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class AZModellÜbernehmenVonDetailDialogModell
    {
        readonly TSZKontext mKontext;
        TSZStrings Strings;
        TSZDB mDB;
        public readonly IDialogService mDialogService;
        TBenutzer mMitarbeiter;
        TBenutzer mAusgewählterMitarbeiter;

        public Action Geändert { get; set; }
        /// <summary>
        /// Holds the result of the last ÜbernehmeArbeitszeitModell call. Null after a call means
        /// the assignment failed.
        /// </summary>
        public TBenutzerArbeitszeitModell NeuesArbeitszeitModell { get; private set; }
        public TBenutzer AusgewählterMitarbeiter
        {
            get
            {
                return mAusgewählterMitarbeiter;
            }
            // Setting the source employee rebuilds ArbeitszeitModelle before Geändert fires, so
            // listeners see the new list.
            set
            {
                mAusgewählterMitarbeiter = value;
                ArbeitszeitModelle = BestimmeArbeitszeitModelle();
                Geändert?.Invoke();
            }
        }
        public TBenutzerArbeitszeitModell AusgewähltesArbeitszeitModell { get; set; }
        public DateTime? GültigAb { get; set; }
        /// <summary>
        /// Computed as the day after LetzterAbschluss.Datum. A closing on the last day of a month
        /// gives the first day of the next month.
        /// </summary>
        public DateTime? MinGültigAb { get; private set; }

        /// <summary>
        /// Locked when mMitarbeiter has no models. In that case the constructor has already set
        /// GültigAb to Startdatum.
        /// </summary>
        public bool GültigkeitsDatumGesperrt { get { return mMitarbeiter.ArbeitszeitModelle.Count == 0; } }
        /// <summary>
        /// This GültigAb check is what the (DateTime) cast in ÜbernehmeArbeitszeitModell relies on.
        /// Casting a null nullable throws InvalidOperationException.
        /// </summary>
        public bool ÜbernehmenVonButtonAktiv { get { return AusgewählterMitarbeiter != null && AusgewähltesArbeitszeitModell != null && GültigAb != null; } }
        public List<TBenutzer> MitarbeiterListe { get; private set; } = new();
        public List<TBenutzerArbeitszeitModell> ArbeitszeitModelle { get; private set; } = new();

        public AZModellÜbernehmenVonDetailDialogModell(
            TSZKontext pKontext, TSZDB pDB, TSZStrings pStrings, IDialogService pDialogService, TBenutzer pMitarbeiter)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mDB = pDB;

            mMitarbeiter = pMitarbeiter;
            if (mMitarbeiter.ArbeitszeitModelle.Count == 0)
            {
                GültigAb = mMitarbeiter.Startdatum;
            }
            MitarbeiterListe = BestimmeMitarbeiter();
            MinGültigAb = mMitarbeiter.LetzterAbschluss.Datum.AddDays(1);
        }

        private List<TBenutzer> BestimmeMitarbeiter()
        {
            // ArbeitszeitModelle is included so BestimmeArbeitszeitModelle can read the chosen
            // employee's models straight from this result.
            var Liste = mDB.SucheMitarbeiter(null, null, null, null, null, null, true, pIncludes: ["ArbeitszeitModelle"]);
            return Liste
                .Where(m => m.Id != mMitarbeiter.Id)
                .OrderBy(m => m.ToString())
                .ToList();
        }

        private List<TBenutzerArbeitszeitModell> BestimmeArbeitszeitModelle()
        {
            if (AusgewählterMitarbeiter == null)
            {
                return new();
            }
            return AusgewählterMitarbeiter.ArbeitszeitModelle.OrderByDescending(a => a.GueltigAb).ToList();
        }

        public async void ÜbernehmeArbeitszeitModell()
        {
            // This works on mDB as passed in. Nothing is saved in this class.
            NeuesArbeitszeitModell = BcMitarbeiter.WeiseAZModellZuMitGültigkeitsdatum(
                mDB,
                AusgewähltesArbeitszeitModell,
                mMitarbeiter,
                (DateTime)GültigAb);
            if (NeuesArbeitszeitModell == null)
            {
                await Dialoge.ZeigeBestätigungDialog(
                    mDialogService
                    , Strings["ArbeitsmodellVerteilenFehlgeschlagen"]
                    , Strings["Abbrechen"]
                    , Strings["Löschen"]
                    , Color.Error
                    , zeigeDelete: true
                );
            }
        }

        /// <summary>
        /// Builds the list text as the name, the localized "Gültig ab" label and the date as
        /// dd.MM.yyyy. A null model gives null.
        /// </summary>
        public string ÜbersetzeArbeitszeitModelle(TBenutzerArbeitszeitModell pArbeitszeitModell)
        {
            if (pArbeitszeitModell == null)
            {
                return null;
            }
            StringBuilder ModellText = new();
            ModellText.Append($"{pArbeitszeitModell.Name}, {Strings["Gültig ab"]} {pArbeitszeitModell.GueltigAb.ToString("dd.MM.yyyy")}");
            return ModellText.ToString();
        }
    }
}
