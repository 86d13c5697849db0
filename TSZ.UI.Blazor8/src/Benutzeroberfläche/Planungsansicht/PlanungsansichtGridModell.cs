using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcBuchungsübersicht;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcÜbersichten;
using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.Logik.HelferKlassen;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Data;

using Microsoft.Extensions.Logging;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Planungsansicht
{
    /// <summary>
    /// GridModel für die Planungsansicht.
    /// </summary>
    public class PlanungsansichtGridModell : IDisposable
    {
        private readonly TSZKontext mKontext;
        private TSZStrings Strings;
        private TSZDB mDB;
        private bool mIsAsyncFunctionRunning;

        /// <summary>
        /// Eventhandler wenn Änderungen eintreten.
        /// </summary>
        public Action Geändert { get; set; }

        /// <summary>
        /// Jeder Plantagstamm beinhaltet eine PlantagZeile, d.h. Dienstpläne welche im gewählten Datumsbereich eingetragen sind.
        /// </summary>
        private Dictionary<TPlantagStamm, PlantagZeile> mPlantagZeilen = new Dictionary<TPlantagStamm, PlantagZeile>();
        /// <summary>
        /// Je Mitarbeiter eine MitarbeiterZeile, d.h. Mitarbeiter wo Planungsdaten / Plantage im Datumsbereich vorhanden sind.
        /// </summary>
        private List<MitarbeiterZeile> mMitarbeiterZeilen = new List<MitarbeiterZeile>();

        /// <summary>
        /// Mitarbeiter
        /// </summary>
        public List<TBenutzer> Mitarbeiter { get; set; } = new List<TBenutzer>();

        /// <summary>
        /// Zuordnung eines Mitarbeiters zu alle Zeitdaten
        /// Guid = Mitarbeiter ID
        /// DateTime = Datum
        /// TBuchungsEintrag = Buchungseintrag
        /// </summary>
        public Dictionary<Guid, Dictionary<DateTime, TBuchungsEintrag>> MitarbeiterBuchungseinträge { get; private set; } = new Dictionary<Guid, Dictionary<DateTime, TBuchungsEintrag>>();

        /// <summary>
        /// Kalktulierte Plantage
        /// </summary>
        private List<PlantagDaten> mPlantage = new();

        /// <summary>
        /// Kopf der Planungsansicht-Tabelle. Beinhaltet die Daten für die Einträge im HTML-<thead>-Tag 
        /// </summary>
        public Dictionary<TPlantagStamm, PlantagZeile> PlanungsansichtDienstplanInfo { get; private set; } = new Dictionary<TPlantagStamm, PlantagZeile>();

        /// <summary>
        /// Hintergrundfarbe des Headers der Datumszeile 
        /// </summary>
        public string TabellenHeaderHintergrundFarbe { get; set; } = "background-color:lightgray;";

        /// <summary>
        /// Style für die Zelle
        /// </summary>
        public string ZellenStyle { get; set; } = "";

        /// <summary>
        /// Die Cockpitoberfläche aller beobachteten Benutzer.
        /// </summary>
        public Dictionary<Guid, CockpitDaten> MitarbeiterCockpitInfos { get; private set; } = new Dictionary<Guid, CockpitDaten>();
        /// <summary>
        /// Cache für bereits erstelle Bilder.
        /// </summary>
        private readonly Dictionary<string, string> mZellenHintergrundBilder = new Dictionary<string, string>();

        public PlanungsansichtGridModell(TSZKontext pKontext, TSZStrings pStrings, TSZDB pDB)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDB = pDB;

            // Both display options are fixed for the lifetime of the model from the user's
            // permissions. Showing tooltips switches the booking display from colour to symbol.
            var lDetails = mKontext.Berechtigungen.DetailsPlanungsübersicht ?? new List<DetailsPlanungsübersichtWert>();
            SaldoAnzeigen = lDetails.Contains(DetailsPlanungsübersichtWert.TeiersaldoEinblenden);
            ToolTipAnzeigen = lDetails.Contains(DetailsPlanungsübersichtWert.ToolTipEinblenden);
            Buchungsfarbe = ToolTipAnzeigen ? BuchungsfarbeWert.Symbol : BuchungsfarbeWert.Farbe;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Startdatum
        /// </summary>
        public DateTime DatumVon { get; private set; }

        /// <summary>
        /// Enddatum
        /// </summary>
        public DateTime DatumBis { get; private set; }

        /// <summary>
        /// Gibt an ob der Saldo angezeigt werden soll.
        /// </summary>
        public bool SaldoAnzeigen { get; }
        /// <summary>
        /// Gibt an, ob Tooltips angezeigt werden dürfen.
        /// </summary>
        public bool ToolTipAnzeigen { get; }
        /// <summary>
        /// Art der Buchungseintragsdarstellung im Planungsübersicht.
        /// </summary>
        public BuchungsfarbeWert Buchungsfarbe { get; }

        /// <summary>
        /// Liefert die Daten, um die Kopfzeile (thead) in der Planungsansicht anzuzeigen. Pro Element wird eine Zeile dargestellt.
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pSelektierteMitarbeiterIDs"></param>
        /// <param name="pSelektierteOrgEiheitenIDs"></param>
        /// <param name="pVon"></param>
        /// <param name="pBis"></param>
        /// <param name="pDetails"></param>
        public void LieferePlanungsansichtDienstplanInfo(TSZDB pDB, List<Guid> pSelektierteMitarbeiterIDs, List<Guid> pSelektierteOrgEiheitenIDs, DateTime pVon, DateTime pBis, List<DetailsPlanungsübersichtWert> pDetails)
        {
            // The employee list is rebuilt on every call. MitarbeiterBuchungseinträge only gets
            // entries overwritten per employee, so entries for employees from an earlier call
            // remain.
            Mitarbeiter.Clear();
            DatumVon = pVon;
            DatumBis = pBis;

            // überprüfen ob org-einheit dem nutzer zugeteilt ist 
            // wenn nicht soll dieser mitarbeiter nicht angezeigt weden! 
            List<Guid> lMitarbeiterIDs = new List<Guid>();

            foreach (var lOrgEinheitenId in pSelektierteOrgEiheitenIDs)
            {
                TOrgEinheit lOrgEinheit = mDB.tOrgEinheit.Find(lOrgEinheitenId);
                var lEinheitenMiatbeiterIDs = lOrgEinheit.Mitarbeiter.Select(o => o.Id);
                var lSelektierteUndZugeteilteMitarbeiter = pSelektierteMitarbeiterIDs.Intersect(lEinheitenMiatbeiterIDs);
                lMitarbeiterIDs.AddRange(pSelektierteMitarbeiterIDs);
            }

            foreach (var lOrgEinheitenId in pSelektierteOrgEiheitenIDs)
            {
                var lSelektierteMitarbeiter = BcPlanung.SucheMitarbeiter(pDB, lMitarbeiterIDs, lOrgEinheitenId, DatumVon, DatumBis);
                var lSelektierteJATListe = lSelektierteMitarbeiter.SelectMany(lMitarbeiter => lMitarbeiterIDs, (lMitarbeiter, lMitarbeiterId) => new { lMitarbeiter, lMitarbeiterId })
                    .Where(a => a.lMitarbeiter.Id == a.lMitarbeiterId).Select(a => a.lMitarbeiter);
                Mitarbeiter.AddRange(lSelektierteJATListe);
            }

            // Employees who appear under several org units are reduced to one by Distinct. Only
            // those who started by DatumBis and had not left before DatumVon remain. A null
            // leaving date counts as DateTime.MaxValue, so those employees are always kept.
            Mitarbeiter = Mitarbeiter.Distinct()
                   .Where(x => x.Startdatum <= DatumBis)
                   .Where(x => ((x.AustrittsDatum.GetValueOrDefault(DateTime.MaxValue)) >= DatumVon))
                   .OrderBy(x => x._Sortierung).ToList();

            // From here on only the filtered, sorted employees are used for entries and planned
            // days.
            lMitarbeiterIDs = Mitarbeiter.Select(x => x.Id).ToList();

            List<TBuchungsEintrag> lBuchungsEinträge = SucheEinträge(pDB, lMitarbeiterIDs, DatumVon, DatumBis, mKontext.GD);

            foreach (var lMitarbeiterId in lMitarbeiterIDs)
            {
                // Gruppieren und das erste Element für jedes Datum extrahieren
                var lEinträge = lBuchungsEinträge.Where(x => x.TBenutzer.Id == lMitarbeiterId);
                var gruppiert = lEinträge.GroupBy(x => x.Datum);
                // Only the first entry per date is kept for each employee. Later entries on the
                // same date are dropped by First().
                MitarbeiterBuchungseinträge[lMitarbeiterId] = gruppiert.ToDictionary(x => x.Key, x => x.First());
            }

            // A fresh list is built so the planned days from an earlier date range do not carry
            // over.
            mPlantage = new List<PlantagDaten>();

            foreach (var lMitarbeiter in Mitarbeiter)
            {
                var lNeuePlantagdaten = BestimmePlantagdaten(pDB, lMitarbeiter, DatumVon, DatumBis);
                mPlantage.AddRange(lNeuePlantagdaten);
            }
            BereiteDatenAuf(mPlantage);

            mPlantagZeilen.Clear();
            //Holen der Plantaginfos.
            var lDienstpläne = new List<TPlantagStamm>();
            // Null entries for days without a planned shift are passed on as they are. Any null
            // rosters that come back are skipped when the rows are built below.
            var lList_TPlantag = mPlantage.Select(x => x.Plantag).ToList();
            foreach (Guid lOrgEinheitenId in pSelektierteOrgEiheitenIDs)
            {
                var lNeueDienstpläne = BcPlanung.SucheDienstpläne(pDB, lOrgEinheitenId, lList_TPlantag);
                lDienstpläne.AddRange(lNeueDienstpläne);
            }

            //Für die Anzeige einen Eintrag (Dictionary) für die Dienstpläne hinzufügen.
            foreach (TPlantagStamm lDienstplan in lDienstpläne)
            {
                // The same roster can come back for several org units. The ContainsKey check gives
                // each roster exactly one row.
                if (lDienstplan != null && !mPlantagZeilen.ContainsKey(lDienstplan))
                {
                    var lNeuesElement = new PlantagZeile(lDienstplan, DatumVon, DatumBis);
                    mPlantagZeilen[lDienstplan] = lNeuesElement;
                }
            }

            BerechnePlantagSummen(DatumVon, DatumBis);

            // Alle Elemente ausblenden, die keine Plantage enthalten. 
            //
            // Ausnahmen sind:
            // - Spezielle Dienstpläne, z.B: Urlaub / Krank / etc, egal ob Plantage vorhanden oder nicht.
            foreach (var lDienstplan in mPlantagZeilen)
            {
                // A negative Sortierung marks a special roster such as holiday or sick leave,
                // which stays visible even with a zero total. Other rosters show only when
                // AnzahlTotal is above zero. Anzeigen is only ever set to true here, never reset
                // to false.
                bool Anzeigen = lDienstplan.Value.PlantagStamm.Sortierung < 0;
                // -> Sonderplantage
                Anzeigen = Anzeigen || lDienstplan.Value.AnzahlTotal > 0;
                if (Anzeigen)
                {
                    lDienstplan.Value.Anzeigen = true;
                }
            }
            // The header data points to the same dictionary instance as mPlantagZeilen. It is not
            // a copy, so later sum updates show up in it directly.
            PlanungsansichtDienstplanInfo = mPlantagZeilen;
        }
        /// <summary>
        /// Sorgt dafür, dass der GUI in der Planungsansicht aktualisiert wird.
        /// </summary>
        public void Aktualisieren()
        {
            // Resetting the flag here is what ends the single-load lock set in
            // LiefereMitarbeiterInfo.
            mIsAsyncFunctionRunning = false;
            Geändert?.Invoke();
        }

        /// <summary>
        /// Findet anhand der Mitarbeiter-ID und des Datums einen bestimmten Eintrag in den gruppierten Daten.
        /// </summary>
        /// <param name="pMitarbeiterID"></param>
        /// <param name="pDatum"></param>
        /// <returns></returns>
        public TBuchungsEintrag LiefereEintrag(Guid pMitarbeiterID, DateTime pDatum)
        {
            // The indexer throws KeyNotFoundException for an employee not loaded by
            // LieferePlanungsansichtDienstplanInfo. Only the date lookup falls back to null.
            var datenFürMitarbeiter = MitarbeiterBuchungseinträge[pMitarbeiterID];

            if (datenFürMitarbeiter.ContainsKey(pDatum))
            {
                return datenFürMitarbeiter[pDatum];
            }
            return null; // Falls kein Eintrag gefunden wurde
        }
        /// <summary>
        /// Bestimmt die neuen Plantagdaten für einen Mitarbeiter im Zeitraum.
        /// </summary>
        /// <param name="pTSZDB"></param>
        /// <param name="pMitarbeiter"></param>
        /// <param name="pVon"></param>
        /// <param name="pBis"></param>
        /// <returns></returns>
        private List<PlantagDaten> BestimmePlantagdaten(TSZDB pTSZDB, TBenutzer pMitarbeiter, DateTime pVon, DateTime pBis)
        {
            var lAktiveBuchungen = TSZDBEx.SucheBuchungen(pTSZDB, pVon, pBis, pMitarbeiter.Id, pAnzeigeFilter: TAnzeigeFilter.Alle);

            var lAlleSelektiertenPlantage = TSZDBEx.SuchePlantage(pTSZDB, pVon, pBis, pMitarbeiter.Id);

            List<TFeiertagsKalender> lFeiertagsKalender = TSZDBEx.SucheFeiertagskalender(pTSZDB);

            var lMitarbeitersAZModelle = pMitarbeiter.AZModelleSortiertNachDatum;
            List<PlantagDaten> lNeuePlantagdaten = new List<PlantagDaten>();
            // The loop starts at the start of pVon's day but compares against pBis with its time
            // part, so a pBis carrying a time still includes that day. Days without a working time
            // model get no PlantagDaten, so those cells show as having no planned day.
            for (DateTime lTag = pVon.Date; lTag <= pBis; lTag = lTag.AddDays(1))
            {
                TBenutzerArbeitszeitModell lAZModell = BcMitarbeiter.BestimmeAZModell(pMitarbeiter, lTag);
                if (lAZModell == null)
                {
                    continue;
                }
                var lNeuesElement = new PlantagDaten
                {
                    Datum = lTag,
                    Mitarbeiter = pMitarbeiter
                };
                lNeuePlantagdaten.Add(lNeuesElement);
                lNeuesElement.Plantag = lAlleSelektiertenPlantage.Where(e => e.Datum == lTag).FirstOrDefault();
                lNeuesElement.AktiveBuchungen = lAktiveBuchungen.FindAll(e => e.Datum == lTag);

                TFeiertag lFeiertag = BcFeiertage.BestimmeFeiertag(lAZModell.TFeiertagsKalender, lTag);

                var lTS_des_Tages = pTSZDB.tTagesprogramm.Find(BcMitarbeiter.BestimmeTagesprogrammID(lAZModell, lTag, lFeiertag));

                // Feiertag für den nachfolgenden Tag muss ermittelt werden, da dies vielleicht die heutige Sollzeit beeinflusst.
                TFeiertag lNachfolgenderFTag = BcFeiertage.BestimmeFeiertag(lAZModell.TFeiertagsKalender, lTag.AddDays(1));

                // The following day's holiday is passed along because it can change today's target
                // time, for example on the eve of a holiday.
                lNeuesElement.Sollzeit = BcTagessummen.BestimmeSollzeit(lTS_des_Tages._TPParameter.IntSollzeit, lFeiertag, lNachfolgenderFTag);

                if (lFeiertag != null)
                {
                    lNeuesElement.FeiertagName = lFeiertag.Name;
                }
                lNeuesElement.Istzeit = BcPlanung.BestimmeIstzeit(lNeuesElement.AktiveBuchungen);
                lNeuesElement.Tagesprogramm = lTS_des_Tages;
                lNeuesElement.AZRegelFarbe = lTS_des_Tages._TPParameter.FarbCode ?? -1;
            }
            return lNeuePlantagdaten;
        }

        /// <summary>
        /// Bereitet die Liste der PlantagDaten so auf, dass diese in einer Zelle in der Planungsübersicht angezeigt werden können.
        /// </summary>
        /// <param name="pPlantage"></param>
        private void BereiteDatenAuf(List<PlantagDaten> pPlantage)
        {
            mMitarbeiterZeilen.Clear();
            // Rows follow the employees' Sortierung. Each employee gets exactly one row, even when
            // several planned days are listed for them.
            var lMitarbeiterListe = pPlantage.Select(o => o.Mitarbeiter).Distinct().OrderBy(o => o.Sortierung);
            foreach (var lMitarbeiter in lMitarbeiterListe)
            {
                var lNeueMitarbeiterDaten = new MitarbeiterZeile(lMitarbeiter);
                mMitarbeiterZeilen.Add(lNeueMitarbeiterDaten);
                var lPlantagdatenListe = pPlantage.Where(x => x.Mitarbeiter == lMitarbeiter);
                foreach (var lPlantagDaten in lPlantagdatenListe)
                {
                    //Laut Techniker muss die Planungsübersicht alle Plantaginfos inkl verplante Mitarbeiter in der Tabelle anzeigen.
                    //Daraus wird das Element, was als letztes in der Datenbank eingetragen wurde, genommen und angezeigt.
                    lNeueMitarbeiterDaten.PlantagDaten.Remove(lPlantagDaten.Datum);
                    // Remove then Add keeps only one entry per date: when several PlantagDaten
                    // share a date, the one processed last replaces the earlier ones, and Add on
                    // its own would throw on the duplicate key.
                    lNeueMitarbeiterDaten.PlantagDaten.Add(lPlantagDaten.Datum, lPlantagDaten);
                }
            }
        }

        /// <summary>
        /// Bestimmt die Summenwerte für alle Dienstpläne.
        /// </summary>
        /// <param name="pVon"></param>
        /// <param name="pBis"></param>
        public void BerechnePlantagSummen(DateTime pVon, DateTime pBis)
        {
            // The loop walks day by day from pVon.Date through pBis. For 1 to 3 March it
            // recalculates the sums three times, once per day.
            for (DateTime lTag = pVon.Date; lTag <= pBis; lTag = lTag.AddDays(1))
            {
                AktualisierePlantagSummen(lTag);
            }
        }
        /// <summary>
        /// Bestimmt für alle Plantagzeilen die Summenformel und setzt die Zelle dann sofort auf den neuen Wert.
        /// </summary>
        /// <param name="pDatum"></param>
        public void AktualisierePlantagSummen(DateTime pDatum)
        {
            //dieses Dictionary wird verwendet um die Anzahl der Plantage für jeden Plantagstamm an diesem Tag zu summieren
            Dictionary<TPlantagStamm, int> AnzahlSummen = new();
            //Für jeden Plantagstamm mit 0 beginnen.
            foreach (var lPlantagStamm in mPlantagZeilen.Keys)
            {
                // Every known roster starts at 0 so that days without planned shifts still get a
                // sum entry and show an empty cell instead of a missing one.
                AnzahlSummen.Add(lPlantagStamm, 0);
            }

            foreach (var lMitarbeiterZeile in mMitarbeiterZeilen)
            {
                if (lMitarbeiterZeile.PlantagDaten.TryGetValue(pDatum, out var lBearbeitePlantagDaten))
                {
                    var lTheoretischesPlantagStamm = lBearbeitePlantagDaten?.Plantag?.PlantagStamm;
                    //Wenn der Plantagstamm bekannt ist, wird seine Anzahl erhöht.
                    if (lTheoretischesPlantagStamm != null && AnzahlSummen.ContainsKey(lTheoretischesPlantagStamm))
                    {
                        AnzahlSummen[lTheoretischesPlantagStamm]++;
                    }
                }
            }

            //Die Elemente werden auf die Zeilen eingestellt. Diese Summe wird dann an der Zelle eingestellt.
            //Diese Schritt ist notwendig damit wir leere Zellen haben (Falls dort keine Plantage für diesen Tag eingetragen wurde.)
            foreach (var @lPlantagSummenwert in mPlantagZeilen.Keys)
            {
                if (AnzahlSummen.ContainsKey(@lPlantagSummenwert))
                {
                    // This always overwrites the sum for this date, so calling it again for the
                    // same day after a change replaces the old count.
                    mPlantagZeilen[@lPlantagSummenwert].Summenwerte[pDatum] = AnzahlSummen[@lPlantagSummenwert];
                }
                else
                {
                    mPlantagZeilen[@lPlantagSummenwert].Summenwerte[pDatum] = 0;
                }
            }
        }
        /// <summary>
        /// Liefert die Plantagdaten für den gewählten Mitarbeiter.
        /// </summary>
        /// <param name="pMitarbeiter"></param>
        /// <returns></returns>

        public List<PlantagDaten> BestimmePlantagdaten(TBenutzer pMitarbeiter)
        {
            var lPlantagDaten = mPlantage.Where(o => o.Mitarbeiter.Id == pMitarbeiter.Id);
            return lPlantagDaten.ToList();
        }

        /// <summary>
        /// Liefert die Soll-Zeit für den gewählten Mitarbeiter.
        /// </summary>
        /// <param name="pPlantagDaten"></param>
        /// <returns></returns>
        public string LieferePlanungsansichtSollzeitInfo(List<PlantagDaten> pPlantagDaten)
        {
            int lTagesSollzeit = pPlantagDaten.ToList().Sum(e => e.Sollzeit);
            return KonvertierFunktionen.MinutenToString(lTagesSollzeit, false, false);
        }
        /// <summary>
        /// Liefert die Plan-Zeit für den gewählten Mitarbeiter.
        /// </summary>
        /// <param name="pPlantagDaten"></param>
        /// <returns></returns>
        public string LieferePlanungsansichtPlanzeitInfo(List<PlantagDaten> pPlantagDaten)
        {
            // A day without a planned day adds 0 minutes to the plan total.
            int lTagesPlanSollzeit = pPlantagDaten.Sum(e => (e.Plantag == null) ? 0 : e.Plantag.PlanSollzeit);
            return KonvertierFunktionen.MinutenToString(lTagesPlanSollzeit, false, false);
        }
        /// <summary>
        /// Liefert die Ist-Zeit für den gewählten Mitarbeiter.
        /// </summary>
        /// <param name="pPlantagDaten"></param>
        /// <returns></returns>
        public string LieferePlanungsansichtIstzeitInfo(List<PlantagDaten> pPlantagDaten)
        {
            int lTagesIstzeit = pPlantagDaten.ToList().Sum(e => e.Istzeit);
            return KonvertierFunktionen.MinutenToString(lTagesIstzeit, false, false);
        }

        /// <summary>
        /// Liefert den unverplanten Istzeitanteil für den gewählten Mitarbeiter.
        /// </summary>
        /// <param name="pPlantagDaten"></param>
        /// <returns></returns>
        public string LieferePlanungsansichtUnverplantInfo(List<PlantagDaten> pPlantagDaten)
        {
            // Only days after today count as unplanned, so past days and today never contribute.
            // Null, not "0", is returned when no such day exists, so the caller can tell "nothing
            // to show" apart from a zero total.
            var lUnverplant = pPlantagDaten.Where(o => o.Datum > DateTime.Today);
            if (!lUnverplant.Any())
            {
                return null;
            }
            int lunverplantAnteil = lUnverplant.Sum(e => e.Unverplant);
            return KonvertierFunktionen.MinutenToString(lunverplantAnteil, false, false);
        }

        /// <summary>
        /// Liefert allgemeine Info über den Mitarbeiter im Hintergrund
        /// </summary>
        /// <param name="pMitarbeiterId"></param>
        public async void LiefereMitarbeiterInfo(Guid pMitarbeiterId)
        {
            using TSZDB lNeueDB = TSZDBFunktionen.NeueDBZumÄndern();

            // Mitarbeiter ermitteln
            var lMitarbeiter = TSZDBEx.SucheMitarbeiter(mDB, pID: pMitarbeiterId).FirstOrDefault();

            CockpitDaten lCockpitDaten = new CockpitDaten();

            // The flag lets only one cockpit load run at a time, across all employees. A request
            // made while another load is running is dropped, not queued. Employees already cached
            // are never loaded again until BereinigeMitarbeiterCockpitInfos clears the cache.
            if (!mIsAsyncFunctionRunning && !MitarbeiterCockpitInfos.ContainsKey(pMitarbeiterId))
            {
                mIsAsyncFunctionRunning = true; // Sperre aktivieren, damit für einen Benutzer nur ein Thred gleichzetig arbtetiet.
                // The cockpit data is read on a separate database instance, lNeueDB, which is
                // disposed when this method ends after the await.
                try
                {
                    await Task.Run(() =>
                    {
                        lCockpitDaten = BcCockpit.LiefereCockpitDaten(lNeueDB, mKontext.GD, lMitarbeiter);
                        MitarbeiterCockpitInfos.Add(pMitarbeiterId, lCockpitDaten);
                    });
                }
                catch (Exception lEx)
                {
                    System.Diagnostics.Debug.WriteLine(lEx);
                }
                finally
                {
                    // Aktualisieren releases the flag and then notifies the view, so the next
                    // employee's load can start.
                    Aktualisieren();
                }
            }
        }

        /// <summary>
        /// Löscht alle Cockpitinfos.
        /// </summary>
        public void BereinigeMitarbeiterCockpitInfos()
        {
            MitarbeiterCockpitInfos.Clear();
        }

        /// <summary>
        /// Liefert die Headerfarbe der Datumszeile, wenn es sich um ein Wochenende handelt. 
        /// </summary>
        /// <param name="pDatum"></param>
        /// <returns></returns>

        public string LiefereTabellenKopfHintergrundFarbe(DateTime pDatum)
        {
            // Only Saturday and Sunday get the header background. Every other day gets an empty
            // style.
            if (pDatum.DayOfWeek == DayOfWeek.Saturday)
            {
                return TabellenHeaderHintergrundFarbe;
            }
            if (pDatum.DayOfWeek == DayOfWeek.Sunday)
            {
                return TabellenHeaderHintergrundFarbe;
            }
            return "";
        }
        /// <summary>
        /// Liefert ausschließlich Base64-String für eine bestimmtes Bild. 
        /// </summary>
        /// <param name="pBildParameter"></param>
        /// <returns></returns>
        public string GeneriereBase64StringAusBild(BildParameter pBildParameter)
        {
            // Images are cached per Schlüssel. A null result from conversion is not cached, and
            // then the indexer below throws for that key.
            if (!mZellenHintergrundBilder.ContainsKey(pBildParameter.Schlüssel))
            {
                // 26 is the size passed to image generation for every cell image.
                string SVGImage64String = BildverarbeitungsHelferKlasse.BildZuBase64String(BcÜbersichten.GeneriereBild(pBildParameter, 26));
                if (SVGImage64String != null)
                {
                    mZellenHintergrundBilder[pBildParameter.Schlüssel] = SVGImage64String;
                }
            }
            return mZellenHintergrundBilder[pBildParameter.Schlüssel];
        }
        /// <summary>
        /// Zählt das Datum des ganzen Monats auf
        /// </summary>
        /// <param name="pStartDatum"></param>
        /// <param name="pEndDatum"></param>
        /// <returns></returns>
        public IEnumerable<DateTime> LiefereTäglichesDatumImMonat(DateTime pStartDatum, DateTime pEndDatum)
        {
            DateTime lDatum = pStartDatum.Date;
            // Both bounds are compared by date only, so the end day is always included. For 1 to 3
            // March this yields three dates.
            while (lDatum <= pEndDatum.Date)
            {
                yield return lDatum;
                lDatum = lDatum.AddDays(1);
            }
        }

        /// <summary>
        /// Liefert zurück, ob der angezeigte Mitarbeiter der angemeldete Mitarbeiter ist.
        /// </summary>
        /// <param name="pMitarbeiterId"></param>
        /// <returns></returns>
        public string LiefereAngemeldeterMitarbeiterKlasse(Guid pMitarbeiterId)
        {
            if (pMitarbeiterId == mKontext.GD.AngemeldeterMitarbeiter.Id)
            {
                // The logged-in employee's row is shown in bold. Every other row gets no class.
                return "fw-bold";
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Zeigt die Darstellungsart für eine entsprechend Zelle an. Es wird unterschieden ob ein entsprechender Dienstplan hinterlegt ist oder nicht.
        /// Achtung: Datumsbereich wird nicht überprüf, dieses wurde von der Logic gelöst.
        /// </summary>
        /// <param name="pBuchungsEintrag"></param>
        /// <returns></returns>
        public ZellenDarstellungDaten LiefereDatenDerZelle(TBuchungsEintrag pBuchungsEintrag)
        {
            // Wenn die zugrunde liegende Buchung gar nicht da ist, ist auch keine Information für diese vorhanden.
            if (pBuchungsEintrag == null)
            {
                return LeereDarstellung();
            }

            // The employee row is matched by equality with the entry's TBenutzer. No row, or no
            // planned day on that date, falls back to the booking-only image with no text and no
            // tooltip.
            var lPlanungsMitarbeiter = mMitarbeiterZeilen.FirstOrDefault(p => p.Mitarbeiter.Equals(pBuchungsEintrag.TBenutzer));

            // These booking parameters always use the symbol display. Besides feeding the fallback
            // image, their Symbol decides below whether text is drawn white.
            var lZellenParameter = BcÜbersichten.BestimmeBildParameter(pBuchungsEintrag.Buchungen, pBuchungsEintrag.TFeiertag?.Name, pBuchungsEintrag.TTagesprogramm, true, BuchungsfarbeWert.Symbol, true, true);
            //Kein Plantag = leere Zelle wörtlich gemeint.
            if (lPlanungsMitarbeiter == null || !lPlanungsMitarbeiter.PlantagDaten.ContainsKey(pBuchungsEintrag.Datum))
            {
                var lSVGImage64String = GeneriereBase64StringAusBild(lZellenParameter);
                // The style embeds the image as a base64 PNG data URL that does not repeat, so the
                // image shows once per cell.
                var lReturnValue = new ZellenDarstellungDaten("background-image: url('data:image/png;base64," + lSVGImage64String + "');background-repeat: no-repeat;",
                     "", "", "tsz-vertical-align", "bg-ligth");
                return lReturnValue;
            }

            var lPlantagDaten = lPlanungsMitarbeiter.PlantagDaten[pBuchungsEintrag.Datum];


            BildParameter lParameter;

            lParameter = BcPlanung.BestimmeBildParameter(lPlantagDaten, true, ToolTipAnzeigen, Buchungsfarbe, ToolTipAnzeigen, true);


            // The closing date is the later of the planned closing and the last closing. A missing
            // PlanAbschluss counts as DateTime.MinValue.
            var lAbschluss = lPlantagDaten.Mitarbeiter.PlanAbschluss.GetValueOrDefault();
            var lLetzterAbschluss = lPlantagDaten.Mitarbeiter.LetzterAbschluss.Datum;
            if (lLetzterAbschluss > lAbschluss)
            {
                lAbschluss = lLetzterAbschluss;
            }

            var lIstInAbschluss = lPlantagDaten.Datum <= lAbschluss;

            var lTextContent = lPlantagDaten.Plantag?.PlantagStamm?.Kürzel;

            var lToolTip = BcPlanung.BestimmeToolTip(lPlantagDaten, ToolTipAnzeigen);

            string lTextClass = "";

            // White text is used on a dark first colour or when the booking shows a symbol. Farbe1
            // is read as an ARGB integer.
            if ((lParameter != null && lParameter.Farbe1 != null && !FarbeIstHell(Color.FromArgb((int)lParameter.Farbe1))) || !String.IsNullOrEmpty(lZellenParameter?.Symbol))
            {
                lTextClass = "text-white";
            }

            var lSVGImageBase64String = GeneriereBase64StringAusBild(lParameter);
            var lReturnValue2 = new ZellenDarstellungDaten("background-image: url('data:image/png;base64," + lSVGImageBase64String + "');background-repeat: no-repeat;",
                lTextContent, lToolTip, "tsz-vertical-align", lTextClass + " fw-bold");

            return lReturnValue2;
        }
        

        /// <summary>
        /// Liefert einen leeren Eintrag.
        /// </summary>
        /// <returns></returns>
        private ZellenDarstellungDaten LeereDarstellung()
        {
            // A missing booking entry gets a plain gray cell with no text, tooltip or classes.
            var lReturnValue = new ZellenDarstellungDaten
            {
                Style = "background-color:gray"
            };
            return lReturnValue;
        }
        /// <summary>
        /// Hilfsklasse um standwertige Items zu buendeln.
        /// </summary>
        public struct ZellenDarstellungDaten
        {
            /// <summary>
            /// z.B: background-color:color
            /// </summary>
            public string Style;
            /// <summary>
            /// z.B: position-relative GridZelleMitBuchung
            /// </summary>
            public string ZellenKlassen;
            /// <summary>
            /// z.B: Kürzel fw-bold
            /// </summary>
            public string TextKlassen;
            /// <summary>
            /// z.B: FTag: FA BA RE 8,00h ZA IA FTag
            /// </summary>
            public string ToolTip;

            public string TextContent;
            /// <summary>
            /// Erstellt die Darstellungsdaten einer Zelle.
            /// </summary>
            /// <param name="pHintergrundStyle"></param>
            /// <param name="pTextContent"></param>
            /// <param name="pToolTip"></param>
            /// <param name="pKlassen"></param>
            /// <param name="pTextKlassen"></param>
            public ZellenDarstellungDaten(string pHintergrundStyle, string pTextContent, string pToolTip, string pKlassen, string pTextKlassen)
            {
                Style = pHintergrundStyle;
                ZellenKlassen = pKlassen;
                TextKlassen = pTextKlassen;
                TextContent = pTextContent;
                ToolTip = pToolTip;
            }
        }

    }
}
