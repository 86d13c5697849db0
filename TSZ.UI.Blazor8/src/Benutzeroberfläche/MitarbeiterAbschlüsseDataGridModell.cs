/*
 * A grid model that lists an employee's closings newest first. It exposes the column labels and
 * visibility flags from the system settings. Only the newest closing can be deleted, and only
 * while more than one exists. AbschlussLöschen asks for confirmation, resets the employee's
 * Pruefpunkt, deletes through BcMitarbeiter.Lösche, drops the row from the local list and raises
 * Geändert.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using System.Linq;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class MitarbeiterAbschlüsseDataGridModell
    {
        readonly TSZKontext mKontext;
        TSZDB mDB;
        TSZStrings Strings;
        readonly IDialogService mDialogService;

        public Action Geändert { get; set; }

        public TBenutzer Mitarbeiter { get; private set; }
        /// <summary>
        /// These flags and labels read the system settings on every access, so a changed setting
        /// shows on the next render.
        /// </summary>
        public bool IstZK3Sichtbar { get { return mKontext.GD.SystemEinstellungen.ZK3Sichtbar; } }
        public bool IstZK4Sichtbar { get { return mKontext.GD.SystemEinstellungen.ZK4Sichtbar; } }
        public bool IstZK5Sichtbar { get { return mKontext.GD.SystemEinstellungen.ZK5Sichtbar; } }
        public bool IstZK6Sichtbar { get { return mKontext.GD.SystemEinstellungen.ZK6Sichtbar; } }
        public bool IstZK7Sichtbar { get { return mKontext.GD.SystemEinstellungen.ZK7Sichtbar; } }
        public string ZK1Bezeichnung { get { return mKontext.GD.SystemEinstellungen.ZK1Bezeichnung; } }
        public string ZK2Bezeichnung { get { return mKontext.GD.SystemEinstellungen.ZK2Bezeichnung; } }
        public string ZK3Bezeichnung { get { return mKontext.GD.SystemEinstellungen.ZK3Bezeichnung; } }
        public string ZK4Bezeichnung { get { return mKontext.GD.SystemEinstellungen.ZK4Bezeichnung; } }
        public string ZK5Bezeichnung { get { return mKontext.GD.SystemEinstellungen.ZK5Bezeichnung; } }
        public string ZK6Bezeichnung { get { return mKontext.GD.SystemEinstellungen.ZK6Bezeichnung; } }
        public string ZK7Bezeichnung { get { return mKontext.GD.SystemEinstellungen.ZK7Bezeichnung; } }
        /// <summary>
        /// Combines the localized "Gesamtbezug" with the ZK2 label and a space between them.
        /// </summary>
        public string SummeFerienbezugBezeichnung { get { return Strings["Gesamtbezug"] + " " + ZK2Bezeichnung; } }

        public List<TAbschluss> Abschlüsse { get; private set; } = new();

        public MitarbeiterAbschlüsseDataGridModell(
            TSZKontext pKontext, TSZDB pDB, TSZStrings pStrings, IDialogService pDialogService, TBenutzer pMitarbeiter)
        {
            mKontext = pKontext;
            mDB = pDB;
            Strings = pStrings;
            mDialogService = pDialogService;
            Mitarbeiter = pMitarbeiter;
            // ToList gives a separate list, so later removals must be done on Abschlüsse itself.
            Abschlüsse = BestimmmeAbschlüsse(pMitarbeiter);
        }

        /// <summary>
        /// With closings on three dates, only the latest one returns true. With a single closing,
        /// nothing can be deleted. Closings are read from pAbschluss.TBenutzer, not from
        /// Mitarbeiter. If two closings share the latest date, both return true.
        /// </summary>
        internal bool KannAbschlussGelöschtWerden(TAbschluss pAbschluss)
        {
            if (pAbschluss.TBenutzer.Abschlüsse.Count <= 1)
            {
                return false;
            }
            var mostRecentDate = pAbschluss.TBenutzer.Abschlüsse.Max(o => o.Datum);
            return pAbschluss.Datum == mostRecentDate;
        }

        public async void AbschlussLöschen(TAbschluss pAbschluss)
        {
            var vResult = await Dialoge.ZeigeBestätigungDialog(
                mDialogService
                , Strings["AbschlussLöschenFrage"]
                , Strings["Abbrechen"]
                , Strings["Löschen"]
                , Color.Error
                , zeigeDelete: true);
            // When the dialog is cancelled, nothing is changed and Geändert is not raised.
            if (vResult.Canceled)
            {
                return;
            }
            LöscheAbschluss(pAbschluss);
            // Abschlüsse is a copy of the employee's list, so the row is removed here to update
            // the grid.
            Abschlüsse.Remove(pAbschluss);
            Geändert?.Invoke();
        }

        private List<TAbschluss> BestimmmeAbschlüsse(TBenutzer pMitarbeiter)
        {
            if (pMitarbeiter == null)
            {
                return new();
            }
            return pMitarbeiter.Abschlüsse
                .OrderByDescending(a => a.Datum)
                .ToList();
        }

        private void LöscheAbschluss(TAbschluss pAbschluss)
        {
            // Pruefpunkt is reset to the shared initial date constant before the closing is
            // deleted.
            pAbschluss.TBenutzer.Pruefpunkt = Cytanex.TimeSafeZeiterfassung.Common.Konstanten.DatumInitialisierung;
            BcMitarbeiter.Lösche(mDB, pAbschluss);
        }
    }
}
