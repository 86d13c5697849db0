/*
 * Holds the employee dialog's state on a database context created just for this dialog. The
 * constructor builds a new employee, a copy of an existing one, or loads one. It then hands that
 * same context and employee to the grid models for substitutions and closings, so every edit lands
 * in one unit. Speichere validates, stores a newly typed password encrypted, writes the context
 * and disposes it. Verwerfen only disposes it, so unsaved edits are dropped. After either call no
 * further database work may go through this model.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ArbeitszeitmodellDialog;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog
{
    /// <summary>
    /// Ein Mitarbeiter im Dialog: Personalien, Anmeldung, Organisationseinheit und Berechtigung, dazu seine
    /// Arbeitszeitmodelle, Stellvertretungen und Abschlüsse. Neu (ohne Id), bestehend oder als Duplikat.
    /// Alles geht in einen Datenbankkontext, der beim Speichern geschrieben wird.
    /// </summary>
    public class MitarbeiterDialogModell
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings Strings;
        private readonly IDialogService mDialogService;
        private readonly TSZDB mDB;

        public MitarbeiterDialogModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, Guid? pMitarbeiterID, bool pDuplizieren = false)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            // A separate context per dialog keeps its edits apart from other open views until
            // Speichere writes them.
            mDB = TSZDBFunktionen.NeueDBZumÄndern();

            if (pMitarbeiterID == null)
            {
                Mitarbeiter = BcMitarbeiter.NeuerMitarbeiter(mDB, mKontext.GD);
                IstNeu = true;
            }
            else if (pDuplizieren)
            {
                TBenutzer lVorlage = mDB.tBenutzer.Find(pMitarbeiterID.Value);
                Mitarbeiter = BcMitarbeiter.NeuerMitarbeiter(mDB, lVorlage, mKontext.GD);
                IstNeu = true;
            }
            else
            {
                Mitarbeiter = mDB.tBenutzer.Find(pMitarbeiterID.Value);
            }

            OrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB).OrderBy(o => o.Name).ToList();
            Berechtigungen = mDB.tBerechtigung.OrderBy(b => b.Name).ToList();
            StellvertretungenModell = new StellvertretungenDataGridModell(mKontext, Strings, mDialogService, mDB, Mitarbeiter);
            AbschlüsseModell = new MitarbeiterAbschlüsseDataGridModell(mKontext, mDB, Strings, mDialogService, Mitarbeiter);
            // Both new and duplicated employees get the generic title, because IstNeu is true for
            // both.
            DialogTitel = IstNeu ? Strings["Neuer Mitarbeiter"] : Mitarbeiter._Name;
        }

        public Action Geändert { get; set; }

        public string DialogTitel { get; }

        public bool IstNeu { get; }

        public TBenutzer Mitarbeiter { get; }

        public List<TOrgEinheit> OrgEinheiten { get; }

        public List<TBerechtigung> Berechtigungen { get; }

        public StellvertretungenDataGridModell StellvertretungenModell { get; }

        public MitarbeiterAbschlüsseDataGridModell AbschlüsseModell { get; }

        /// <summary>
        /// Sorted newest GueltigAb first, so FirstOrDefault in ArbeitszeitmodellDialogAnzeigen
        /// picks the latest model. The list is rebuilt on every read.
        /// </summary>
        public List<TBenutzerArbeitszeitModell> Arbeitszeitmodelle =>
            (Mitarbeiter.ArbeitszeitModelle ?? new List<TBenutzerArbeitszeitModell>()).OrderByDescending(a => a.GueltigAb).ToList();

        public string NeuesPasswort { get; set; }

        public bool ValidierungsfehlerAnzeigen { get; private set; }

        public bool IstNachnameGültig => !string.IsNullOrWhiteSpace(Mitarbeiter.Nachname);

        public bool IstOrgEinheitGültig => Mitarbeiter.TOrgEinheit != null;

        public bool IstBerechtigungGültig => Mitarbeiter.TBerechtigung != null;

        public string AnmeldenameDoublette
        {
            get
            {
                // An empty login name skips the duplicate lookup. The result is null when valid,
                // otherwise the message to show.
                if (string.IsNullOrEmpty(Mitarbeiter.WebBenutzerName))
                {
                    return null;
                }
                return BcMitarbeiter.SucheLoginDoublette(mDB, Mitarbeiter) != null ? Strings["Der Anmeldename ist bereits vergeben"] : null;
            }
        }

        public async Task ArbeitszeitmodellDialogAnzeigen(TBenutzerArbeitszeitModell pModell)
        {
            // Ein neues Modell entsteht als Kopie des jüngsten bestehenden.
            var lVorlage = pModell ?? Arbeitszeitmodelle.FirstOrDefault() ?? BcMitarbeiter.NeuesMitarbeiterAZModell(mDB, Mitarbeiter);
            // The last argument marks the model as new only when no existing one was passed in,
            // even though a copy of the latest model is used as the template.
            var lModell = new ArbeitszeitmodellDialogModell(mKontext, mDB, Strings, lVorlage, pModell == null);
            await mDialogService.ÖffneDialog<ArbeitszeitmodellDialog.ArbeitszeitmodellDialog, ArbeitszeitmodellDialogModell>(x => x.AZModell, lModell);
            // Raised after the dialog closes whatever its result, so the view re-reads
            // Arbeitszeitmodelle.
            Geändert?.Invoke();
        }

        public bool ValidierungIstOk()
        {
            // Set even when validation passes, so from the first save attempt onward the view
            // keeps showing field errors.
            ValidierungsfehlerAnzeigen = true;
            return IstNachnameGültig && IstOrgEinheitGültig && IstBerechtigungGültig && AnmeldenameDoublette == null;
        }

        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }
            // An empty field keeps the stored password unchanged.
            if (!string.IsNullOrEmpty(NeuesPasswort))
            {
                Mitarbeiter.WebPasswort = BcMitarbeiter.VerschlüsslePasswort(NeuesPasswort);
            }
            // Writes and disposes only on the success path. After a failed validation the context
            // stays open, so the user can correct the input and save again.
            TSZDBFunktionen.SpeichereTSZDB(mDB, mKontext.GD);
            mDB.Dispose();
            return true;
        }

        public void Verwerfen()
        {
            mDB.Dispose();
        }
    }
}
