/*
 * Builds the row list for a yearly overview grid and keeps it in step with a year filter and an
 * employee filter. The constructor opens a read database, creates the year filter, derives the
 * employee filter from the logged-in user's web permission for that year, and does the first load.
 * A year change rebuilds the employee filter and then reloads. Employee-filter changes and the
 * per-employee setting reload directly through Aktualisieren, which recomputes the rows and then
 * calls the page callback. Loading either queries each selected employee and appends a summary row
 * per employee, or queries all selected employees at once; then it labels sum rows, drops hidden
 * time-account rows and sorts.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{


    public class JahresübersichtSeiteModell : IDisposable
    {
        #region Felder

        private TSZKontext mKontext;
        private TSZStrings mStrings;
        /// <summary>
        /// Read instance used by every query in this model; ButtonAktualisieren replaces it and
        /// Dispose releases it.
        /// </summary>
        private TSZDB mDB;
        private FortschrittService mFortschrittService;
        /// <summary>
        /// Backing field for DatenJeMitarbeiterAnzeigen; it picks the per-employee branch in
        /// SetzeJahresberichtDaten.
        /// </summary>
        private bool mDatenJeMitarbeiterAnzeigen;

        #endregion Felder

        #region Konstruktor

        public JahresübersichtSeiteModell(TSZKontext pKontext, TSZStrings pStrings, FortschrittService pFortschrittService)
        {                   
            mKontext = pKontext;
            mStrings = pStrings;
            mDB = TSZDBFunktionen.NeueDB();
            mFortschrittService = pFortschrittService;
            // Must exist before the employee filter is built, because
            // BestimmeMitarbeiterFilterModell reads ZFModellJahr.Jahr.
            ZFModellJahr = new ZeitFilterJahrModell(mKontext, mStrings, "Jahresübersicht");
            // Must exist before the first load, because SetzeJahresberichtDaten reads its selected
            // employee IDs.
            MFModell = BestimmeMitarbeiterFilterModell();

            // The first load does not call AktualisiereSeite and leaves WartenAnimationAnzeigen at
            // true.
            SetzeJahresberichtDaten();
            // Year changes go through AktualisierenMitarbeiterAuswahl, because the employees
            // offered depend on who was employed in that year.
            ZFModellJahr.Geändert += AktualisierenMitarbeiterAuswahl;
            GroupDefinition = new TableGroupDefinition<JahresÜbersichtsDatensatz>();
            SetzeGroupDefinition();
        }

        // Methoden

        /// <summary>
        /// Aktualisiert die Filter, die die Darstellung beeinflussen
        /// </summary>
        private void AktualisierenMitarbeiterAuswahl()
        {
            // The filter model is rebuilt for the new year before the reload.
            MFModell = BestimmeMitarbeiterFilterModell();
            Aktualisieren();
        }

        private void SetzeGroupDefinition()
        {
            // Groups rows by Name with no heading text and starts every group open; this relies on
            // the list being sorted by Name first.
            GroupDefinition = new TableGroupDefinition<JahresÜbersichtsDatensatz>()
            {
                GroupName = "",
                Indentation = false,
                Expandable = true,
                IsInitiallyExpanded = true,
                Selector = (e) => e.Name
            };
        }

        #endregion Konstruktor

        #region Eigenschaften

        /// <summary>
        /// Benutzerdefinierter Callback auf die Benutzeroberfläche
        /// </summary>
        public Action AktualisiereSeite { get; set; }

        public MitarbeiterOrgEinheitenMehrfachModell MFModell { get; private set; }

        public ZeitFilterJahrModell ZFModellJahr { get; set; }

        /// <summary>
        /// Starts true and is set to false at the end of each Aktualisieren call.
        /// </summary>
        public bool WartenAnimationAnzeigen { get; set; } = true;

        /// <summary>
        /// Group-Definition
        /// </summary>
        public TableGroupDefinition<JahresÜbersichtsDatensatz> GroupDefinition { get; private set; }

        /// <summary>
        /// Die Einstellung ob für jeden Mitarbeiter die Jahresübersicht angezeigt werden soll
        /// Achtung wenn der Wert geändertwird wird sofort eine aktuallisierung der anzeige anegstoßen.
        /// </summary>
        public bool DatenJeMitarbeiterAnzeigen
        {
            get
            {
                return mDatenJeMitarbeiterAnzeigen;
            }
            set
            {
                mDatenJeMitarbeiterAnzeigen = value;
                // Every assignment reloads, even when the value does not change.
                Aktualisieren();
            }
        }

        /// <summary>
        /// Liefert die h-Berechtigungen des angemeldeten Mitarbeiter.
        /// </summary>
        public Berechtigung Berechtigungen => mKontext.Berechtigungen;

        /// <summary>
        /// The row index is ignored; only MonatsSumme and EinMitarbeiterSummenDatensatz rows get no
        /// class, and every other kind is styled as a sum row.
        /// </summary>
        public Func<JahresÜbersichtsDatensatz, int, string> RowClassFunc = ((pDatensatz, pIndex) =>
        {
            return pDatensatz.Art switch
            {
                JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.MonatsSumme => "",
                JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.EinMitarbeiterSummenDatensatz => "",
                _ => "tsz-summenzeilen-farbe tsz-summenzeilen",
            };
        });

        /// <summary>
        /// Liste der Datensätze
        /// </summary>
        public List<JahresÜbersichtsDatensatz> JahresÜbersichtDatenListe { get; set; } = [];

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// Aktualisiert die Seite.
        /// </summary>
        public void Aktualisieren()
        {
            SetzeJahresberichtDaten();
            AktualisiereSeite?.Invoke();
            WartenAnimationAnzeigen = false;
        }

        /// <summary>
        /// Aktualisiert die Daten, erzeugt neue DB-Instanz
        /// </summary>
        public void ButtonAktualisieren()
        {
            // A fresh database instance drops cached entities, so permissions and rows are read
            // anew; the old instance is disposed.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            // Permissions are reloaded from the new instance before the filter is rebuilt, because
            // BestimmeMitarbeiterFilterModell reads Berechtigungen.WebJahresübersicht.
            mKontext.AktualisiereBerechtigungen(mDB);
            MFModell = BestimmeMitarbeiterFilterModell();
            Aktualisieren();
        }

        /// <summary>
        /// Erzeugt ein neues Modell für den Mitarbeiter-Filter.
        /// </summary>
        /// <returns>Neues Modell</returns>
        private MitarbeiterOrgEinheitenMehrfachModell BestimmeMitarbeiterFilterModell()
        {
            // The permission level for the web yearly overview decides which employees are offered
            // for the chosen year.
            var lOrgEinheiten = LiefereMitarbeiterLautBerechtigung(mKontext, Berechtigungen.WebJahresübersicht, ZFModellJahr.Jahr);
            var lMFModell = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, mStrings,
                    lOrgEinheiten, mKontext.MitarbeiterFilterDatenUebersichten, true);
            // Any selection change in the new filter reloads the rows.
            lMFModell.Geändert += Aktualisieren;
            return lMFModell;
        }

        /// <summary>
        /// Erzeugt die JahresÜbersichtsDatensaetze, welche zur anzeige im Grid benötigt werden
        /// __________________________JahreZ-Zeile
        /// MonatsÜbersichtsZeile
        /// </summary>
        private void SetzeJahresberichtDaten()
        {
            // The progress display is started without awaiting it, so the load below runs at once
            // on the calling thread.
            _ = mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);

            JahresÜbersichtDatenListe.Clear();
            List<JahresÜbersichtsDatensatz> lDatensätze = [];

            if (DatenJeMitarbeiterAnzeigen)
            {
                // Each selected employee is queried on their own, so every employee gets their own
                // block of rows.
                foreach (Guid item in MFModell.SelektierteMitarbeiterIDs)
                {
                    var lDatensatzEinMitarbeiter = BcTagessummen.JahresÜbersicht(mDB, [item], ZFModellJahr.Jahr, mKontext.GD);

                    // Employees without any rows are skipped, so they get no summary row either.
                    if (lDatensatzEinMitarbeiter.Count > 0)
                    {
                        // An empty-labelled per-employee summary row closes each block;
                        // RowClassFunc leaves it unstyled.
                        lDatensatzEinMitarbeiter.Add(
                            new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.EinMitarbeiterSummenDatensatz, ""));

                        var lMitarbeiter = mDB.tBenutzer.Find(item);

                        // The employee entity is set on every row of the block, including the
                        // appended summary row.
                        lDatensatzEinMitarbeiter.ForEach(x => x.SetzeMitarbeiter(lMitarbeiter));

                        lDatensätze.AddRange(lDatensatzEinMitarbeiter);                        
                    }
                }
            }
            else
            {
                // A single query over all selected IDs; here no summary row is added and no
                // employee is set on the rows.
                lDatensätze = BcTagessummen.JahresÜbersicht(mDB, MFModell.SelektierteMitarbeiterIDs.ToList(), ZFModellJahr.Jahr, mKontext.GD);                
            }

            // Labels must be set before filtering, because IstZeitkontoZeile also matches the
            // formatted sum label that only exists after this step.
            lDatensätze.ForEach(x => SetzeBezeichnungSumme(x, mKontext, mStrings));
            lDatensätze = EntferneDatensatzDeaktivierteZeitkonten(lDatensätze);


            // Sorting by Name keeps each grid group together; Art then orders rows by enum order
            // and BuchungsArt breaks ties.
            JahresÜbersichtDatenListe = lDatensätze
                .OrderBy(x => x.Name).ThenBy(x => x.Art).ThenBy(x => x.BuchungsArt).ToList();
        }

        /// <summary>
        /// Setzt die Bezeichnung für Summen-Zeilen
        /// </summary>
        private static void SetzeBezeichnungSumme(JahresÜbersichtsDatensatz pDatensatz, TSZKontext pKontext, TSZStrings pStrings)
        {
            switch (pDatensatz.Art)
            {
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.JahresSumme:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.ArbeitsZeit:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Saldo:
                    // Builds a text key from the enum name: the first letter is kept and the rest
                    // is lowercased, so ArbeitsZeit becomes "Arbeitszeit" and JahresSumme becomes
                    // "Jahressumme"; the localized text then replaces BuchungsArt.
                    string arbeitsZeit = pDatensatz.Art.ToString().Substring(0, 1) + pDatensatz.Art.ToString().Substring(1).ToLower();
                    pDatensatz.BuchungsArt = pStrings[arbeitsZeit];
                    break;

                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.ZK1:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.ZK2:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.ZK3:
                    // The existing booking-type text is placed into the localized sum format; rows
                    // of any other kind keep their label unchanged.
                    pDatensatz.BuchungsArt = string.Format(pStrings["JahresübersichtSumme"], pDatensatz.BuchungsArt);
                    break;
            }
        }

        /// <summary>
        /// Entfernt datensätze für inaktive Zeitkonten, entweder wegen einstellung oder keiner Nutzung
        /// </summary>
        /// <param name="pDatensätze"></param>
        /// <returns>Gefilterte Datensätze ohne ungültige Zeitkontenz</returns>
        public List<JahresÜbersichtsDatensatz> EntferneDatensatzDeaktivierteZeitkonten(List<JahresÜbersichtsDatensatz> pDatensätze)
        {
            // A row is dropped if its label is the name of a hidden account or that name in the
            // sum format.
            List<JahresÜbersichtsDatensatz> lFiltertDatensatz = [];
            foreach (JahresÜbersichtsDatensatz lDatensatz in pDatensätze)
            {
                // Five account settings, ZK3 to ZK7, are checked one after another; a row is kept
                // only if no hidden account matches it.
                if (IstZeitkontoZeile(lDatensatz.BuchungsArt, mKontext.GD.SystemEinstellungen.ZK3Bezeichnung))
                {
                    if (!mKontext.GD.SystemEinstellungen.ZK3Sichtbar)
                    {
                        continue;
                    }
                }

                if (IstZeitkontoZeile(lDatensatz.BuchungsArt, mKontext.GD.SystemEinstellungen.ZK4Bezeichnung))
                {
                    if (!mKontext.GD.SystemEinstellungen.ZK4Sichtbar)
                    {
                        continue;
                    }
                }

                if (IstZeitkontoZeile(lDatensatz.BuchungsArt, mKontext.GD.SystemEinstellungen.ZK5Bezeichnung))
                {
                    if (!mKontext.GD.SystemEinstellungen.ZK5Sichtbar)
                    {
                        continue;
                    }
                }

                if (IstZeitkontoZeile(lDatensatz.BuchungsArt, mKontext.GD.SystemEinstellungen.ZK6Bezeichnung))
                {
                    if (!mKontext.GD.SystemEinstellungen.ZK6Sichtbar)
                    {
                        continue;
                    }
                }

                if (IstZeitkontoZeile(lDatensatz.BuchungsArt, mKontext.GD.SystemEinstellungen.ZK7Bezeichnung))
                {
                    if (!mKontext.GD.SystemEinstellungen.ZK7Sichtbar)
                    {
                        continue;
                    }
                }

                lFiltertDatensatz.Add(lDatensatz);
            }
            return lFiltertDatensatz;
        }

        private bool IstZeitkontoZeile(string pBuchungsArt, string pBezeichnung)
        {
            // An account with no name never matches, so its rows stay even when the account is set
            // to hidden.
            if (string.IsNullOrEmpty(pBezeichnung))
            {
                return false;
            }
            // The second form uses the same format that SetzeBezeichnungSumme applies to ZK1 to
            // ZK3 rows.
            return pBuchungsArt == pBezeichnung
                || pBuchungsArt == string.Format(mStrings["JahresübersichtSumme"], pBezeichnung);
        }

        private MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung(TSZKontext pKontext, Berechtigung.RechtJahresübersichtImWeb pZugriffsrecht, int pJahr)
        {
            switch (pZugriffsrecht)
            {
                // Without permission the filter gets an empty employee set.
                case Berechtigung.RechtJahresübersichtImWeb.NEIN:
                    return new MitarbeiterOrgEinheit();

                case Berechtigung.RechtJahresübersichtImWeb.NURSICH:
                    // Only the logged-in employee is offered, with no check against the year.
                    return new MitarbeiterOrgEinheit(pKontext.GD.AngemeldeterMitarbeiter);

                case Berechtigung.RechtJahresübersichtImWeb.STELLVERTRETUNGEN:
                    // Employees relevant through deputy relations decide which org units may be
                    // shown; those units' employees who were active in the year are offered.
                    var lStellies = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, pKontext.GD, pKontext.GD.AngemeldeterMitarbeiter);
                    var lAlleOrgEinheiten = TSZDBEx.SucheOrgEinheiten(mDB);
                    var lRelevanteOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenRechtJahresübersichtImWeb(lAlleOrgEinheiten, lStellies);
                    var lMitarbeiterFürMöglicheAufzurufendeOrgEinheiten = LiefereMitarbeiterMitDatenImZeitbereich(lRelevanteOrgEinheiten, pJahr);

                    var lMOE = new MitarbeiterOrgEinheit(lMitarbeiterFürMöglicheAufzurufendeOrgEinheiten);
                    // The logged-in employee is added even if they belong to none of those units.
                    lMOE.ErgänzeMitarbeiter(pKontext.GD.AngemeldeterMitarbeiter);
                    return lMOE;

                case Berechtigung.RechtJahresübersichtImWeb.MITARBEITERFILTER:
                    // All org units are searched, so every employee active in the year is offered.
                    var lAlleOEs = TSZDBEx.SucheOrgEinheiten(mDB);                    
                    var lMitarbeiterFürFilter = LiefereMitarbeiterMitDatenImZeitbereich(lAlleOEs, pJahr);
                    return new MitarbeiterOrgEinheit(lMitarbeiterFürFilter);

                default:
                    // Any other permission value throws.
                    throw new NotImplementedException("Berechtigung nicht implementiert.");
            }
        }

        private static IEnumerable<TBenutzer> LiefereMitarbeiterMitDatenImZeitbereich(List<TOrgEinheit> lOrgEinheiten, int pJahr)
        {
            return lOrgEinheiten
                .SelectMany(lOrgEinheit => lOrgEinheit.Mitarbeiter, (lOrgEinheit, lMitarbeiter) => new { lOrgEinheit, lMitarbeiter })
                .Where(a => a.lMitarbeiter.Startdatum.Year < pJahr + 1 && (!a.lMitarbeiter.AustrittsDatum.HasValue || !(a.lMitarbeiter.AustrittsDatum.Value.Year < pJahr)))
                .Select(a => a.lMitarbeiter);
        }

        public void Dispose()
        {
            // Releases both filter models and the current database instance.
            ZFModellJahr?.Dispose();
            MFModell?.Dispose();
            mDB?.Dispose();
        }

        #endregion Methoden
    }
}
