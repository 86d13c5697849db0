/*
 * Backs the daily totals page by building the time filter, employee filter, grid and status panel
 * models, loading the daily totals for the selected employees and period into the grid, and
 * raising Geändert so the view re-renders. Changing either filter triggers a full reload through
 * AktualisiereDaten, while an employee data change reported by the grid reloads only that
 * employee's rows. Which employees the filter offers depends on the user's web daily-totals
 * permission. Reports are built from the grid rows and either shown as dialogs or mailed as one
 * PDF per employee, and a closing can be created through a dialog. One database instance, mDB,
 * serves every read and is disposed with the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen
{
    public class TagessummenSeiteModell
       : IDisposable
    {
        /// <summary>
        /// Raised after data or status changes so the page can re-render, and carries no arguments.
        /// </summary>
        public event Action Geändert;
        readonly TSZKontext mKontext;
        private TSZStrings Strings;
        /// <summary>
        /// Read database used for loading, permission lookups and creating closings.
        /// ButtonAktualisieren replaces it and Dispose releases it.
        /// </summary>
        TSZDB mDB;
        IDialogService mDialogService;
        FortschrittService mFortschrittService;

        public ZeitFilterModell ZeitFilterModell { get; set; }
        public MitarbeiterOrgEinheitenMehrfachModell MitarbeiterFilterModell { get; set; }
        public TagessummenDataGridModell TagessummenDataGridModell { get; set; }
        public TagessummenStatusPanelModell TagessummenStatusModell { get; set; }
        public bool IsHidden { get; set; } = false;
        public Berechtigung Berechtigungen { get { return mKontext.Berechtigungen; } }
        public string PDFBase64 { get; private set; }

        /// <summary>
        /// Only users whose right is at least Hr depend on the status panel, and the comparison
        /// uses the enum's numeric order. Below Hr the getter returns false, so the button stays
        /// enabled.
        /// </summary>
        public bool IstAbschlussButtonDisabled
        {
            get
            {
                if (Berechtigungen.WebTagessummen >= Berechtigung.RechtTagessummenImWeb.Hr)
                {
                    return !TagessummenStatusModell.Status.AbschlussIstMöglich;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reports need at least one daily total in the grid.
        /// </summary>
        public bool IstBerichtButtonDisabled
        {
            get
            {
                if (TagessummenDataGridModell.Tagessummen.Any())
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Mailing reports is offered only when the system setting enables mail sending.
        /// </summary>
        public bool IstBerichtPerMailSichtbar
        {
            get
            {
                if (mKontext.GD.SystemEinstellungen.MailVersandAktiv)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The order of steps matters. mDB must exist before BestimmeMitarbeiterFilterModell,
        /// because the Hr and Alle permissions query it. The grid and status models must exist
        /// before the final AktualisiereDaten call, which writes into both.
        /// </summary>
        public TagessummenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
        {
            this.mKontext = pKontext;
            this.Strings = pStrings;
            this.mDB = TSZDBFunktionen.NeueDB();
            this.mDialogService = pDialogService;
            this.mFortschrittService = pFortschrittService;

            ZeitFilterModell = new ZeitFilterModell(pKontext, Strings, "Tagessummen");
            // Any change to the period reloads all selected employees.
            ZeitFilterModell.Geändert += AktualisiereDaten;

            // BestimmeMitarbeiterFilterModell already assigns the property and subscribes its
            // Geändert to AktualisiereDaten. The assignment here stores the same instance again.
            MitarbeiterFilterModell = BestimmeMitarbeiterFilterModell();

            TagessummenDataGridModell = new(pKontext, pStrings, mDB, pDialogService);
            // Grid changes only re-render the page and do not reload data.
            TagessummenDataGridModell.Geändert += Aktualisieren;
            TagessummenDataGridModell.MitarbeiterDatenGeändert += MitarbeiterDatenGeändertHandler;

            TagessummenStatusModell = new TagessummenStatusPanelModell(pStrings);
            // Runs the initial load so the grid is filled when the page first renders.
            AktualisiereDaten();
        }

        /// <summary>
        /// Reloads only the affected employee's rows and then notifies the view, even if that
        /// employee is not selected.
        /// </summary>
        private void MitarbeiterDatenGeändertHandler(Guid pBenutzerID)
        {
            AktualisiereTagessummenDesMitarbeiters(pBenutzerID);
            Geändert?.Invoke();
        }

        /// <summary>
        /// Nur Tagessummen des Mitarbeiters neu berechnen und aktualisieren
        /// </summary>
        void AktualisiereTagessummenDesMitarbeiters(Guid pBenutzerID)
        {
            //Nur zeitrelevant für den aktuell im Grid angezeigten Mitarbeiter.
            if (!MitarbeiterFilterModell.SelektierteMitarbeiterIDs.Contains(pBenutzerID))
            {
                // Changes for employees outside the current filter leave the grid and status
                // untouched.
                return;
            }

            List<TTagessumme> lTagessummenLautDB;
            BcTagessummen.TSStatus lStatus;

            bool lGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(mDB, mKontext.GD);
            // A missing period start or end falls back to today. With neither set, only today's
            // totals are loaded.
            // The status panel covers all selected employees, so their totals are searched; only
            // the changed employee's totals are replaced in the grid.
            lTagessummenLautDB = BcTagessummen.SucheTagessummen(mDB, MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList(), ZeitFilterModell.Zeitraum.Start ?? DateTime.Today, ZeitFilterModell.Zeitraum.End ?? DateTime.Today, mKontext.GD, lGeräteÜberfällig, out lStatus);
            // Uses the same order as the full reload, by name and then newest date first.
            var lSortierteListe = lTagessummenLautDB.Where(x => x.BenutzerID == pBenutzerID).OrderBy(x => x.TBenutzer._Name).ThenByDescending(x => x.Datum);
            TagessummenUILogik.ErsetzeTagessummen(lSortierteListe.ToList(), TagessummenDataGridModell.Tagessummen, false);
            // The status comes from the search over all selected employees, not only the changed
            // one.
            TagessummenStatusModell.SetzeStatus(lStatus, lGeräteÜberfällig);
        }

        /// <summary>
        /// Null-conditional calls let Dispose run even if the constructor failed partway.
        /// </summary>
        public void Dispose()
        {
            ZeitFilterModell?.Dispose();
            MitarbeiterFilterModell?.Dispose();
            TagessummenDataGridModell?.Dispose();
            TagessummenStatusModell?.Dispose();
            mDB?.Dispose();
        }

        #region Aufbereitung der UI-Daten
        /// <summary>
        /// Maps the permission to the employees and org units the filter may offer. Nein yields an
        /// empty set and Selbst only the logged-in employee. Hr yields the org units in which the
        /// rights-relevant employees hold the daily-totals right, plus the user. Alle yields every
        /// org unit, and any other value throws.
        /// </summary>
        MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung(TSZKontext pKontext, Berechtigung.RechtTagessummenImWeb pZugriffsrecht)
        {
            switch (pZugriffsrecht)
            {
                case Berechtigung.RechtTagessummenImWeb.Nein:
                    return new MitarbeiterOrgEinheit();

                case Berechtigung.RechtTagessummenImWeb.Selbst:
                    return new MitarbeiterOrgEinheit(pKontext.GD.AngemeldeterMitarbeiter);

                case Berechtigung.RechtTagessummenImWeb.Hr:
                    var lRechteRelevantMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, pKontext.GD, pKontext.GD.AngemeldeterMitarbeiter);
                    var lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB);
                    var lOrgEinheitenMitAbstimmungsrecht = BcOrgEinheiten.SucheOrgEinheitenRechtTagessummenImWeb(lOrgEinheiten, lRechteRelevantMitarbeiter);
                    var lMitarbeiter = new MitarbeiterOrgEinheit(lOrgEinheitenMitAbstimmungsrecht);
                    // Adds the logged-in employee so their own totals stay selectable even if they
                    // belong to none of these org units.
                    lMitarbeiter.ErgänzeMitarbeiter(pKontext.GD.AngemeldeterMitarbeiter);
                    return lMitarbeiter;

                case Berechtigung.RechtTagessummenImWeb.Alle:
                    var lAlleOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB);
                    return new MitarbeiterOrgEinheit(lAlleOrgEinheiten);

                default:
                    throw new NotImplementedException("Berechtigung nicht implementiert.");
            }
        }
        #endregion

        #region Berichte

        /// <summary>
        /// The report uses the rows in the order the grid currently sorts them.
        /// </summary>
        public async Task TagessummenBerichtDialogÖffnen()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);

            if (!TagessummenDataGridModell.Tagessummen.Any())
            {
                // With an empty grid no report is built or shown.
                return;
            }

            var lAnzuzeigendeTagessummen = TagessummenDataGridModell.LiefereTagessummenGemässSortierungImGrid();
            // A missing start or end falls back to today, as when the data is loaded.
            var lBericht = FacBerichte.LiefereTagessummenBericht(lAnzuzeigendeTagessummen, ZeitFilterModell.Zeitraum.Start ?? DateTime.Today, ZeitFilterModell.Zeitraum.End ?? DateTime.Today, false, mKontext.GD);
            await BerichtAnzeige.ZeigeBerichtAlsDialog(lBericht, mDialogService);
        }

        public async Task SaldoÜbersichtBerichtDialogÖffnen()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);

            if (!TagessummenDataGridModell.Tagessummen.Any())
            {
                return;
            }
            // Unlike the daily totals report, this passes the grid's list as stored, not in the
            // grid's sort order.
            List<TTagessumme> lAnzuzeigendeTagessummen = TagessummenDataGridModell.Tagessummen;
            var lBericht = FacBerichte.LiefereSaldoÜbersichtBericht(mDB, lAnzuzeigendeTagessummen, ZeitFilterModell.Zeitraum.Start ?? DateTime.Today, ZeitFilterModell.Zeitraum.End ?? DateTime.Today, mKontext.GD);
            await BerichtAnzeige.ZeigeBerichtAlsDialog(lBericht, mDialogService);
        }

        /// <summary>
        /// Builds and mails one PDF per selected employee who has rows, using a separate writable
        /// database. Afterwards it shows a confirmation whether or not any mail was produced.
        /// </summary>
        public async Task VersendeBerichtePerMail()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Bericht öffnen ..."]);

            var lAnzuzeigendeTagessummen = TagessummenDataGridModell.LiefereTagessummenGemässSortierungImGrid();
            var lAusgewählteMitarbeiter = MitarbeiterFilterModell.SelektierteMitarbeiter;
            using (var lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                foreach (var lMitarbeiter in lAusgewählteMitarbeiter)
                {
                    // Rows are matched to the employee through TBenutzer.Id. With three selected
                    // employees and rows for two of them, only those two get a report.
                    List<TTagessumme> lMitarbeiterTagessummen = lAnzuzeigendeTagessummen.Where(lTS => lTS.TBenutzer.Id == lMitarbeiter.Id).ToList();

                    if (lMitarbeiterTagessummen.Any())
                    {
                        // The period here comes from DatumVon and DatumBis, not from Zeitraum with
                        // the fallback to today.
                        var lPDFBericht = FacBerichte.LiefereTagessummenBericht(lMitarbeiterTagessummen, ZeitFilterModell.DatumVon, ZeitFilterModell.DatumBis, pMitAuftragszeit: false, mKontext.GD);
                        var lPDFBytes = ErzeugePDFAusBericht(lPDFBericht);
                        var lDateiName = "Tagessummen.pdf";
                        BcMailVersand.VersendeTagessummenAn(lDB, lMitarbeiter.Id, ZeitFilterModell.DatumVon, ZeitFilterModell.DatumBis, lDateiName, lPDFBytes, mKontext.GD);
                    }
                }
                // Changes made through lDB in the loop are saved together in one call after every
                // employee has been handled.
                lDB.Speichere(true);
            }

            await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["TagessummenPerMailVersendet"]);
        }

        /// <summary>
        /// Exports the report into an in-memory stream and returns its bytes for use as the mail
        /// attachment.
        /// </summary>
        private byte[] ErzeugePDFAusBericht(IBericht pBericht)
        {
            var lBerichtExport = FacBerichte.PDFExporter();
            using (var lMS = new System.IO.MemoryStream())
            {
                lBerichtExport.Export(pBericht, lMS);
                return lMS.ToArray();
            }
        }
        #endregion

        #region Aktionen
        /// <summary>
        /// Performs the full reload. It checks for overdue devices, loads the totals of all
        /// selected employees for the period (missing bounds fall back to today), sorts them by
        /// name and newest date, replaces the grid contents, updates the status and notifies the
        /// view.
        /// </summary>
        private void AktualisiereDaten()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);

            bool lGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(mDB, mKontext.GD);
            var lTagessummenLautDB = BcTagessummen.SucheTagessummen(mDB, MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList(), ZeitFilterModell.Zeitraum.Start ?? DateTime.Today, ZeitFilterModell.Zeitraum.End ?? DateTime.Today, mKontext.GD, lGeräteÜberfällig, out BcTagessummen.TSStatus Status);
            List<TTagessumme> lSortierteListe = lTagessummenLautDB.OrderBy(x => x.TBenutzer._Name).ThenByDescending(x => x.Datum).ToList();
            TagessummenUILogik.ErsetzeTagessummen(lSortierteListe, TagessummenDataGridModell.Tagessummen, true);
            TagessummenStatusModell.SetzeStatus(Status, lGeräteÜberfällig);
            // Groups start expanded only when at most one employee is selected. For example, 0 or
            // 1 selected expands them, while 3 selected leaves them collapsed.
            this.TagessummenDataGridModell.GruppenAufklappen = MitarbeiterFilterModell.SelektierteMitarbeiterIDs.Count() <= 1;
            Geändert?.Invoke();
        }

        public void Aktualisieren()
        {
            Geändert?.Invoke();
        }

        /// <summary>
        /// Re-reads permissions on a new database and rebuilds the employee filter, since changed
        /// rights can change which employees may be shown, then reloads.
        /// </summary>
        public void ButtonAktualisieren()
        {
            mDB = TSZDBFunktionen.NeueDB();
            mKontext.AktualisiereBerechtigungen(mDB);
            // The return value is not needed because the method assigns MitarbeiterFilterModell
            // itself.
            BestimmeMitarbeiterFilterModell();

            AktualisiereDaten();
        }

        /// <summary>
        /// Opens a dialog prefilled with the filter's end date. If it is cancelled nothing else
        /// happens. Otherwise it creates closings for the selected employees, limited to org units
        /// with the time-control right, and reports the counts.
        /// </summary>
        public async void AbschlussErzeugen()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Abschluss erzeugen ..."]);
            AbschlussErzeugenDialogModell lAschlussErzeugenDialogModell = new AbschlussErzeugenDialogModell(mKontext, Strings, ZeitFilterModell.DatumBis);
            var lDialogResult = await Dialoge.ÖffneDialog<AbschlussErzeugenDialog, AbschlussErzeugenDialogModell>(mDialogService, x => x.AbschlussErzeugenModell, lAschlussErzeugenDialogModell);
            if (lDialogResult.Canceled) return;

            var lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB);
            var lRechteRelevantMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);
            // Closings are restricted to org units in which the rights-relevant employees hold the
            // time-control right.
            var lOrgEinheitenMitZeitkontrollrecht = BcOrgEinheiten.SucheOrgEinheitenZeitkontrolle(lOrgEinheiten, lRechteRelevantMitarbeiter, true);

            BcTagessummen.AbschlussResultat lAbschlussResultat;
            BcTagessummen.ErzeugeAbschluss(mDB, lAschlussErzeugenDialogModell.Beschreibung, lAschlussErzeugenDialogModell.AbschlussDatum.Value, MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList(), mKontext.GD, out lAbschlussResultat, lOrgEinheitenMitZeitkontrollrecht);

            string lTitel = Strings["Kein Abschluss erzeugt"];
            string lText = string.Empty;

            // The message concatenates the created and ignored parts. For example, 3 created and 1
            // ignored yields both sentences and the title for a created closing, while 0 created
            // keeps the title saying no closing was created.
            if (lAbschlussResultat.AbschlüsseErzeugt > 0)
            {
                lText += string.Format(Strings["Abschlüsse erzeugt für Mitarbeiter"], lAbschlussResultat.AbschlüsseErzeugt);
                lTitel = Strings["Abschluss wurde erzeugt"];
            }

            if (lAbschlussResultat.AbschlüsseIgnoriert > 0)
            {
                lText += string.Format(Strings["Abschlüsse ignoriert für Mitarbeiter"], lAbschlussResultat.AbschlüsseIgnoriert);
            }
            var lOK = await Dialoge.ZeigeBestätigungDialog(mDialogService, lText, Strings["Abbrechen"], Strings["Ok"]);
        }

        #endregion

        /// <summary>
        /// Builds the filter from the permission-based employee set and wires its changes to a full
        /// reload. It is used both at construction and after ButtonAktualisieren.
        /// </summary>
        private MitarbeiterOrgEinheitenMehrfachModell BestimmeMitarbeiterFilterModell()
        {
            var lMitarbeiter = LiefereMitarbeiterLautBerechtigung(mKontext, Berechtigungen.WebTagessummen);
            MitarbeiterFilterModell = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, Strings, lMitarbeiter, mKontext.MitarbeiterFilterDatenDetails, true);
            MitarbeiterFilterModell.Geändert += AktualisiereDaten;
            return MitarbeiterFilterModell;
        }
    }
}
