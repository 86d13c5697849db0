using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using System.Data.SqlClient;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using System.Data.Entity;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// von tBuchungen gebildete Summen
    /// </summary>
    public class BcTagessummen
    {
        /// <summary>
        /// Counts for one ErzeugeAbschluss run. Every employee found ends up in exactly one of the
        /// two counters.
        /// </summary>
        public struct AbschlussResultat
        {
            public int AbschlüsseErzeugt;
            public int AbschlüsseIgnoriert;
        }

        /// <summary>
        /// Status collected over all computed days. Most flags only ever go from false to true, but
        /// AbschlussIstMöglich and BuchungenSindFehlerfrei only go from true to false, so one bad
        /// booking anywhere in the range blocks the closing.
        /// </summary>
        public struct TSStatus
        {
            public bool AbschlüsseImZeitraumVorhanden;
            public bool BuchungenSindFehlerfrei;
            public bool AbschlussIstMöglich;
            public bool ProvisorischeBuchungVorhanden;
            public bool AntragOffen;
            public bool DatenWurdenGeändert;
        }

        /// <summary>
        /// liefert die Ferienanspruch im Zeitraum
        /// </summary>
        /// <param name="pStartDatumDesBereichs"></param>
        /// <param name="pEndDatumDesBereichs"></param>
        /// <param name="pJahresAnspruch"></param>
        /// <returns></returns>
        private static int FerienAnspruch(DateTime pStartDatumDesBereichs, DateTime pEndDatumDesBereichs, decimal pJahresAnspruch)
        {
            // Im Bereich liegende Tage bestimmen
            TimeSpan lTimeSpanBereich = pEndDatumDesBereichs.Subtract(pStartDatumDesBereichs);
            // The end date is exclusive, so callers pass the day after the last day. A whole year
            // is then 1.1. to the next 1.1., which gives ratio 1.
            double lAnzTageImBereich = lTimeSpanBereich.TotalDays;
            // Im Jahr enthaltene Tage bestimmen
            int lJahr = pStartDatumDesBereichs.Year;
            // The year length is taken from the start date's year, so a leap year divides by 366.
            // A range that crosses into the next year would still be divided by the start year's
            // days.
            TimeSpan lTimeSpanJahr = new DateTime(lJahr + 1, 1, 1).Subtract(new DateTime(lJahr, 1, 1));
            double lAnzTageImJahr = lTimeSpanJahr.TotalDays;
            // Anzahl Ferien für den Bereich
            return Convert.ToInt32(Math.Round((double)pJahresAnspruch * lAnzTageImBereich / lAnzTageImJahr, 0, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Erzeuge einen Abschluss
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pAbschlussBezeichnung"></param>
        /// <param name="pDatum"></param>
        /// <param name="pMitarbeiterIDs"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <param name="pResultat"></param>
        /// <param name="pVollzugriffOrgEinheitenDesAngemeldetenBenutzers"></param>
        public static void ErzeugeAbschluss(TSZDB pDB, string pAbschlussBezeichnung, DateTime pDatum, List<Guid> pMitarbeiterIDs, GlobaleDaten pGlobaleDaten, out AbschlussResultat pResultat, List<TOrgEinheit> pVollzugriffOrgEinheitenDesAngemeldetenBenutzers)
        {
            // Counters start at zero. Every path through the loop below increments exactly one of
            // them.
            pResultat = new AbschlussResultat();

            List<TBenutzer> lBenutzers = new List<TBenutzer>();
            // The found employees, not pMitarbeiterIDs, drive the loop, so IDs that match nobody
            // appear in neither counter.
            lBenutzers.AddRange(TSZDBEx.SucheMitarbeiter(pDB, null, pMitarbeiterIDs, null, null, null, null, true, null, null, null, null, null, null, null));
            foreach (TBenutzer lBenutzer in lBenutzers)
            {
                // Wenn der Benutzer keine Orgeinheit hat auf die ich vollzugriff habe, dann 
                // darf ich nichts bei ihm machen, also nicht einmal abschliessen
                if (!pVollzugriffOrgEinheitenDesAngemeldetenBenutzers.Any(lOrgEinheit => lBenutzer.OrgEinheiten.Any(o => o.Id == lOrgEinheit.Id)))
                {
                    pResultat.AbschlüsseIgnoriert++;
                    continue;
                }

                // Datum für den Abschluss
                DateTime lDatumFürAbschluss = pDatum;
                //  [#Austrittsdatum]% Ist der Austritt vor dem Prüfungsdatum, wird das Austrittsdatum übernommen
                if (lBenutzer.AustrittsDatumDB != null && lBenutzer.AustrittsDatumDB <= lDatumFürAbschluss)
                {
                    // For someone who has left, the closing is placed on the exit date, because no
                    // day sums exist after it.
                    lDatumFürAbschluss= lBenutzer.AustrittsDatumDB.Value;
                }


                // Schon abgeschlossen
                if (lDatumFürAbschluss<= lBenutzer.LetzterAbschluss.Datum)
                {
                    // A closing on or before the latest existing closing would split an already
                    // closed period, so it is skipped.
                    pResultat.AbschlüsseIgnoriert++;
                    continue;
                }

                // Abschluss und Resultat nun in der TagesSumme holen
                bool lGeräteSindÜberfällig = BcGeräte.SindGeräteÜberfällig(pDB, pGlobaleDaten);
                // Computes the single closing day. This also runs the pending rule checks up to
                // that day, so the status reflects current bookings.
                List<TTagessumme> lTSListe = SucheTagessummen(pDB, new List<Guid> { lBenutzer.Id }, lDatumFürAbschluss, lDatumFürAbschluss, pGlobaleDaten, lGeräteSindÜberfällig, out TSStatus lStatus);
                TTagessumme lTS = lTSListe.FirstOrDefault();
                // No day sum, or a status with errors, incomplete bookings or open requests, means
                // this employee is counted as ignored and nothing is written.
                if (lTS == null || !lStatus.AbschlussIstMöglich)
                {
                    pResultat.AbschlüsseIgnoriert++;
                    continue;
                }
                using (TSZDB lDBÄnderung = pGlobaleDaten.NeueTSZDBZumÄndern)
                {

                    // The closing takes the running balances of the closing day. Later
                    // calculations start from these values instead of summing from the beginning.
                    TAbschluss lAbschluss = lDBÄnderung.tAbschluss.Add(new TAbschluss());
                    lAbschluss.Id = Guid.NewGuid();
                    lAbschluss.Name = pAbschlussBezeichnung;
                    lAbschluss.Datum = lDatumFürAbschluss;
                    lAbschluss.BenutzerID = lBenutzer.Id;
                    lBenutzer.Abschlüsse.Add(lAbschluss);
                    lAbschluss.SaldoGleitzeit = lTS.GleitzeitSaldo;
                    lAbschluss.SaldoZK3 = lTS.ZK3Saldo;
                    lAbschluss.SaldoZK4 = lTS.ZK4Saldo;
                    lAbschluss.SaldoZK5 = lTS.ZK5Saldo;
                    lAbschluss.SaldoZK6 = lTS.ZK6Saldo;
                    lAbschluss.SaldoZK7 = lTS.ZK7Saldo;
                    lAbschluss.SummeFerienbezug = lTS.FerienBezug;

                    pResultat.AbschlüsseErzeugt++;

                    // Aus Performancegründen direkt ohne EF
                    string lSQL = String.Format("UPDATE dbo.tBuchung set AbschlussID='{0}' where BenutzerID='{1}' AND AbschlussID is null AND Datum<='{2}'", lAbschluss.Id, lBenutzer.Id, pDatum.ToString("yyyyMMdd"));

                    // Save first, so the closing row exists before the raw UPDATE points bookings
                    // at its Id.
                    BcTSZDB.Speichere(lDBÄnderung, pGlobaleDaten,true);
                    // The UPDATE runs on its own connection outside the context with a 300 s
                    // timeout. Only bookings without a closing are tagged, so running it again
                    // leaves earlier assignments untouched.
                    BcTSZDB.FühreSQLAus(lDBÄnderung.Database.Connection.ConnectionString, lSQL, 300).Dispose();
                }
            }
        }

        /// <summary>
        /// liefert Liste der Tagessummen für einen Datumsbereich
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pMitarbeiterIDs"></param>
        /// <param name="pVon"></param>
        /// <param name="pBis"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <param name="pGeräteSindÜberfällig"></param>
        /// <param name="lStatus"></param>
        /// <returns></returns>
        public static List<TTagessumme> SucheTagessummen(TSZDB pDB, List<Guid> pMitarbeiterIDs, DateTime pVon, DateTime pBis, GlobaleDaten pGlobaleDaten, bool pGeräteSindÜberfällig, out TSStatus lStatus)
        {
            // A separate context is used for reading. The rule check in
            // PrüfeRegelnEinesMitarbeiters saves through its own change context.
            TSZDB lDB = pGlobaleDaten.NeueTSZDB;

            BcTagesprogramme.AZRegelCache lAZRegelCache = new BcTagesprogramme.AZRegelCache(lDB);

            // Only the date part of the current time is used for today.
            DateTime lHeute = pGlobaleDaten.Uhr.AktuelleZeit.Date;

            // Führt die Regelprüfugnen anhand des Pruefpunkts und für jeden Mitarbeiter gesondert durch
            foreach (Guid lMitarbeiterID in pMitarbeiterIDs)
            {
                try
                {
                    // Wird hier jedes Mal neu abgeholt um am Objekt herumfummeln zu können
                    TBenutzer lBenutzer = lDB.tBenutzer.Find(lMitarbeiterID);
                    if (lBenutzer == null)
                    {
                        continue;
                    }

                    DateTime lPruefpunkt = lBenutzer.PruefpunktDB;
                    // A check point of yesterday or later means every finished day is already
                    // checked, so no rule run is needed.
                    if (lPruefpunkt >= lHeute.AddDays(-1))
                    {
                        // Schon geprüft - in dieser Routine muss nichts gemacht werden
                        continue;
                    }

                    // When the check point already reaches the end of the requested range, the
                    // days asked for are checked.
                    if (lPruefpunkt >= pBis.Date)
                    {
                        // Wenn der Regelpruefpunkt weiter oben ist, dann wird TS ohnehin neu prüfen
                        continue;
                    }

                    // Direkt noch die Regeln prüfen beim letzten und wenn noch ned aktuell... 
                    PrüfeRegelnEinesMitarbeiters(lMitarbeiterID, pGlobaleDaten, pBis.Date, pGeräteSindÜberfällig, lAZRegelCache);

                    // Pruefung erfolgreich. 
                    // Sicherstellen, dass die TS unten nur noch Lesend arbeitet
                    TSZDBEx.Aktualisiere(lDB, lBenutzer);
                }
                catch (Exception ex)
                {
                    // Bei einer Timestampexception nochmal einen zweiten Anlauf starten
                    if (!(ex.GetBaseException() is System.Data.Entity.Core.OptimisticConcurrencyException))
                    {
                        // Only a concurrency conflict on save is retried. Any other error goes to
                        // the caller unchanged.
                        throw;
                    }

                    // Nochmals prüfen
                    PrüfeRegelnEinesMitarbeiters(lMitarbeiterID, pGlobaleDaten, pBis.Date, pGeräteSindÜberfällig, lAZRegelCache);
                }
            }

            try
            {
                // Globale Daten für Status
                lStatus = new TSStatus();
                // Starting values for the AND-combined flags. When devices are overdue, a closing
                // is never possible.
                lStatus.BuchungenSindFehlerfrei = true;
                lStatus.AbschlussIstMöglich = !pGeräteSindÜberfällig;
                // Order times are summed only when the license includes the module.
                bool lAuftragszeitenBerechnen = pGlobaleDaten.Lizenz.ModulAuftragszeiten;

                List<TTagessumme> lTSListe = new List<TTagessumme>();
                foreach (Guid lMitarbeiterID in pMitarbeiterIDs)
                {
                    lTSListe.AddRange(BerechneTagessummenFürMitarbeiter(lDB, lMitarbeiterID, pGlobaleDaten, 
                        pVon.Date, pBis.Date, lHeute, lAuftragszeitenBerechnen, pGeräteSindÜberfällig, lAZRegelCache, ref lStatus));
                }
                return lTSListe;
            }
            catch(FacException)
            {
                // Already meaningful errors pass through. Everything else is wrapped as
                // SaldenNichtMöglich with the original as inner exception.
                throw;
            }
            catch (Exception ex)
            {
                // Fehler fangen und mit Exception werfen
                throw new FacException(FacException.ExDetail.SaldenNichtMöglich, ex.Message, ex);
            }
        }

        /// <summary>
        /// Prüft die Regeln und schreibt Ergebnisse in die Datenbank
        /// </summary>
        /// <param name="pMitarbeiterID"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <param name="pBis"></param>
        /// <param name="pGeräteSindÜberfällig"></param>
        /// <param name="pAZRegelCache"></param>
        private static void PrüfeRegelnEinesMitarbeiters(Guid pMitarbeiterID, GlobaleDaten pGlobaleDaten, 
            DateTime pBis, bool pGeräteSindÜberfällig, BcTagesprogramme.AZRegelCache pAZRegelCache)
        {
            // Bei einer überfälligen Geräteverbindung gibt es keine Regelprüfung
            if (pGeräteSindÜberfällig)
            {
                // No rule check at all while a device connection is overdue. Bookings are then
                // neither reset nor rebuilt.
                return;
            }
            // db zum Ändern holen
            using (TSZDB lDB = pGlobaleDaten.NeueTSZDBZumÄndern)
            {
                // Wird hier jedes Mal neu abgeholt um am Objekt herumfummeln zu können
                DateTime lPruefZeitpunkt = lDB.tBenutzer.Find(pMitarbeiterID).PruefpunktDB;
                // Buchungen ab dem Regelpruefpunkt zurücksetzen
                BcTagessummenAutoAutokorrektur.SetzeBuchungenZurück(lDB.Database.Connection.ConnectionString, pMitarbeiterID, lPruefZeitpunkt, pGlobaleDaten.Uhr.AktuelleZeit);
                // Buchungen bilden
                BcBuchungen.BildeBuchungen(lDB, pGlobaleDaten, pGeräteSindÜberfällig, pMitarbeiterID);
                // Regelprüfungen nur in dem einen Benutzer erfolgen lassen um die Laufzeit zu minimieren
                TSStatus lStatus = new TSStatus { };
                // Computes only the single day pBis. The calculation still walks every day from
                // the last closing, and runs the rule check for each unchecked day along the way.
                BerechneTagessummenFürMitarbeiter(lDB, pMitarbeiterID, pGlobaleDaten, pBis.Date, pBis.Date, 
                    pGlobaleDaten.Uhr.AktuelleZeit.Date, false, pGeräteSindÜberfällig, pAZRegelCache, ref lStatus);
                // Saves only when a rule changed data or moved the check point, to avoid needless
                // writes.
                if (lStatus.DatenWurdenGeändert)
                {
                    lDB.Speichere(true);
                }
            }
        }

        /// <summary>
        /// Berechnet die Tagessummen eines Mitarbeiters im angegebenen Zeitraum
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pID">ID des Mitarbeiters</param>
        /// <param name="pGlobaleDaten"></param>
        /// <param name="pVon">Anfangstag des Zeitraum. [#Austrittsdatum]% Ist der Austritt vor dem Von-Datum, wird keine TS gebildet.</param> 
        /// <param name="pBis">Letzter Tag des Zeitraums [#Eintrittsdatum] & [#Austrittsdatum]% Ist der Austritt vor dem Bis-Datum, wird das Austrittsdatum übernommen</param>
        /// <param name="pHeute"></param>
        /// <param name="pAuftragszeitenBerechnen"></param>
        /// <param name="pGeräteSindÜberfällig"></param>
        /// <param name="pAZRegelCache"></param>
        /// <param name="lStatus"></param>
        /// <returns></returns>
        private static List<TTagessumme> BerechneTagessummenFürMitarbeiter(TSZDB pDB, Guid pID, GlobaleDaten pGlobaleDaten, DateTime pVon, DateTime pBis, DateTime pHeute, bool pAuftragszeitenBerechnen, bool pGeräteSindÜberfällig, BcTagesprogramme.AZRegelCache pAZRegelCache, ref TSStatus lStatus)
        {
            // lVon may be moved back to the first closing below, and lBis forward to the exit
            // date.
            DateTime lVon = pVon;
            DateTime lBis = pBis;

            TBenutzer lBenutzer = pDB.tBenutzer.Find(pID);
            if (lBenutzer == null)
            {
                // An unknown employee yields an empty list instead of an error.
                return new List<TTagessumme>();
            }
            // Kept so that a check point moved during the day loop can be detected at the end.
            DateTime lRegelpruefpunktStart = lBenutzer.PruefpunktDB;
            // Die Regelprüfung wird nicht über dieses Datum hinaus gefahren
            DateTime lMaximalesTSDatumFürRegelprüfung = BestimmeMaximalesTSDatumFürRegelprüfung(pDB, pID, pGlobaleDaten);
            // Tagessummendictionary anlegen
            SortedList<DateTime, TTagessumme> lTSListe = new SortedList<DateTime, TTagessumme>();

            // Prüfen, wann der letzte Abschluß stattgefunden hat.
            TAbschluss lAbschlussAnDemVonDatum = BcMitarbeiter.BestimmeAbschluss(lBenutzer, lVon);
            // No closing covers the from-date. The calculation then starts at the first closing,
            // and the returned list also starts there.
            if (lAbschlussAnDemVonDatum == null)
            {
                // Hier fangen wir im Zweifel vorne an zu rechnen
                lAbschlussAnDemVonDatum = lBenutzer.ErsterAbschluss;
                // This relies on every employee having a first closing. Without one the next line
                // throws.
                lVon = lAbschlussAnDemVonDatum.Datum;
            }

            // Anfangsdatum eine Woche vor dem Von-Datum, auf den Monatsanfang gesetzt
            DateTime lAnfangsDatumBuchungenNebenher = lVon.AddDays(-7);
            // Example: from 5.3.2024 minus 7 days is 27.2.2024, and the first of that month is
            // 1.2.2024.
            lAnfangsDatumBuchungenNebenher = new DateTime(lAnfangsDatumBuchungenNebenher.Year, lAnfangsDatumBuchungenNebenher.Month, 1);
            // Never earlier than the day after the closing, because balances before it are frozen
            // in the closing.
            if (lAnfangsDatumBuchungenNebenher < lAbschlussAnDemVonDatum.Datum)
            {
                // Nicht vor dem Abschluss beginnen
                lAnfangsDatumBuchungenNebenher = lAbschlussAnDemVonDatum.Datum.AddDays(1);
            }

            // Letzten Abschluss holen
            TAbschluss lLetzterAbschluss = lBenutzer.LetzterAbschluss;
            // Einen oder keinen?
            lStatus.AbschlüsseImZeitraumVorhanden = lStatus.AbschlüsseImZeitraumVorhanden || lAnfangsDatumBuchungenNebenher <= lLetzterAbschluss.Datum;

            // Austritt?
            DateTime lAustrittsDatum = lBenutzer.AustrittsDatumDB??new DateTime(2100, 1, 1);
            // Bei der TS-Berechnung langt der Austritt
            if (lAustrittsDatum < lBis)
            {
                // No day sums are built after the exit date.
                lBis = lAustrittsDatum;
            }

            // Ferien werden für jedes Jahr am 1.1 gebildet
            // Jahre werden je nach Beginndatum und Anspruchseintrag anteilig berechnet

            // Zuerst werden Jahressummen gebildet
            SortedList<DateTime, int> lFerienSummenListe = new SortedList<DateTime, int> { };
            List<TBenutzerArbeitszeitModell> lAZModells = lBenutzer.AZModelleSortiertNachDatum;

            // The years run from the first work-time model's start to the end year. This needs at
            // least one model sorted by GueltigAb, because index 0 is used as the earliest.
            for (int lJahr = lAZModells[0].GueltigAb.Year; lJahr <= lBis.Year; lJahr++)
            {
                DateTime lJahresfilter = new DateTime(lJahr, 1, 1);
                // Beginndatum des Jahresanteils
                DateTime lBeginnDesJahresanteils = new DateTime(lJahr, 1, 1);
                // In the start year the entitlement counts only from the first model's start. The
                // list key moves to that date too.
                if (lBeginnDesJahresanteils < lAZModells[0].GueltigAb)
                {
                    lBeginnDesJahresanteils = lAZModells[0].GueltigAb;
                    lJahresfilter = lBeginnDesJahresanteils;
                }

                // Enddatum des Jahresanteils Ende des Jahres minum austritt
                DateTime lEndeDesJahresanteils = new DateTime(lJahr, 12, 31);
                if (lEndeDesJahresanteils > lAustrittsDatum)
                {
                    lEndeDesJahresanteils = lAustrittsDatum;
                }
                // Moved one day ahead because FerienAnspruch treats the end as exclusive.
                lEndeDesJahresanteils = lEndeDesJahresanteils.AddDays(1);

                int lFerienSumme = 0;
                TBenutzerArbeitszeitModell lAZModellAmAnfangdesJahresanteils = lAZModells[0];
                TBenutzerArbeitszeitModell lAZModellAmAbschlussDesJahresAnteils = lAZModells[0];
                // Walks all models. Every model starting inside the share closes the previous part
                // at its start date and becomes the model for the rest.
                for (int lAZModellCounter = 0; lAZModellCounter < lAZModells.Count; lAZModellCounter++)
                {
                    lAZModellAmAbschlussDesJahresAnteils = lAZModells[lAZModellCounter];
                    // Das AZ Modelll gilt im Jahresanteil
                    if (lAZModellAmAbschlussDesJahresAnteils.GueltigAb < lEndeDesJahresanteils)
                    {
                        // Das AZ Modell im Jahresanteil wurde bereits geändert, wird also aufsummiert
                        if (lAZModellAmAbschlussDesJahresAnteils.GueltigAb > lBeginnDesJahresanteils)
                        {
                            // Der Ferienanspruch bis zur Änderungen wird berechtig mit dem davor bestehenden Modell
                            lFerienSumme += FerienAnspruch(lBeginnDesJahresanteils, lAZModellAmAbschlussDesJahresAnteils.GueltigAb, lAZModellAmAnfangdesJahresanteils.AnzUrlaubstage * lAZModellAmAnfangdesJahresanteils.AnzMinutenProUrlaubstag);
                            // Models starting after the share's end only update
                            // lAZModellAmAbschlussDesJahresAnteils, not the model used for the
                            // rest.
                            lBeginnDesJahresanteils = lAZModellAmAbschlussDesJahresAnteils.GueltigAb;
                        }
                        lAZModellAmAnfangdesJahresanteils = lAZModellAmAbschlussDesJahresAnteils;
                    }
                }

                // Der Rest bis zum Ende des Jahres bzw des Annetettigkeitsendes mit dem zuletzt gültigen AZ-Modell
                lFerienSumme += FerienAnspruch(lBeginnDesJahresanteils, lEndeDesJahresanteils, lAZModellAmAnfangdesJahresanteils.AnzUrlaubstage * lAZModellAmAnfangdesJahresanteils.AnzMinutenProUrlaubstag);
                // One entry per year. Its key is 1.1., or the start date in the first year, so
                // keys are unique and in date order.
                lFerienSummenListe.Add(lJahresfilter, lFerienSumme);
            }

            // Ferienanspruch vor dem Abschluss holen
            int lSumFerienAlt = 0;
            for (int lCounter = 0; lCounter < lFerienSummenListe.Count; lCounter++)
            {
                // Entitlements of years starting on or before the closing are already part of the
                // closing and go into the old sum.
                if (lFerienSummenListe.Keys[lCounter] <= lAbschlussAnDemVonDatum.Datum)
                {
                    lSumFerienAlt += lFerienSummenListe.Values[lCounter];
                }
                else
                {
                    // Tagessummen nach dem Abschlussdatum anlegen
                    TTagessumme lTS = new TTagessumme();
                    lTS.TBenutzer = lBenutzer;
                    lTS.Datum = lFerienSummenListe.Keys[lCounter];
                    // Zero so that only the entitlement is added to the running balances when the
                    // day loop reaches this date.
                    lTS.GleitzeitSaldo = 0;
                    lTS.FerienBezug = 0;
                    lTS.FerienSaldo = lFerienSummenListe.Values[lCounter];
                    lTS.IstZeit = 0;
                    lTS.SollZeit = 0;
                    lTS.TBenutzerAZModell = BcMitarbeiter.BestimmeAZModell(lBenutzer, lTS.Datum);
                    lTSListe.Add(lTS.Datum, lTS);
                }
            }

            // Buchungen im Zeitraum holen
            List<TBuchung> lBuchungen = TSZDBEx.SucheBuchungen(pDB, lAbschlussAnDemVonDatum.Datum, lBis.AddDays(1), lBenutzer.Id, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            // Plantage im Zeitraum holen
            List<TPlantag> lPlantage = TSZDBEx.SuchePlantage(pDB, lAbschlussAnDemVonDatum.Datum, lBis.AddDays(1), lBenutzer.Id);

            int lGleitzeitIstSaldo = lAbschlussAnDemVonDatum.SaldoGleitzeit;
            int lZK3IstSaldo = lAbschlussAnDemVonDatum.SaldoZK3;
            int lZK4IstSaldo = lAbschlussAnDemVonDatum.SaldoZK4;
            int lZK5IstSaldo = lAbschlussAnDemVonDatum.SaldoZK5;
            int lZK6IstSaldo = lAbschlussAnDemVonDatum.SaldoZK6;
            int lZK7IstSaldo = lAbschlussAnDemVonDatum.SaldoZK7;
            int lFerienbezugBisAbschluss = lAbschlussAnDemVonDatum.SummeFerienbezug;
            // Vacation balance equals entitlement up to the closing minus vacation taken up to the
            // closing, both in minutes.
            int lFerienSaldo = lSumFerienAlt - lFerienbezugBisAbschluss;
            int lFerienbezug = lAbschlussAnDemVonDatum.SummeFerienbezug;

            // Summenbildung Tag für Tag begin am Folgetag am Ende eines Abschlußes
            DateTime lRegulärerBeginn = lAbschlussAnDemVonDatum.Datum.AddDays(1);

            // The last leaving time seen so far. It survives days without stamps, so a weekend off
            // gives one long rest period on the next working day.
            DateTime? lRuhezeitBezug = null;
            // Ueber jeden Tag laufen
            for (DateTime lDatum = lRegulärerBeginn; lDatum <= lBis; lDatum = lDatum.AddDays(1))
            {
                TTagessumme lTagessumme;

                // Tagessumme existierte bereits für den Ferienbezug
                // Tagessummen initialiseren
                if (lTSListe.ContainsKey(lDatum))
                {
                    // Seed day sum of a year start. Its stored FerienSaldo becomes the entitlement
                    // added below.
                    lTagessumme = lTSListe[lDatum];
                }
                else
                {
                    lTagessumme = new TTagessumme();
                    lTagessumme.TBenutzer = lBenutzer;
                    lTagessumme.Datum = lDatum;
                    lTSListe.Add(lTagessumme.Datum, lTagessumme);
                }

                // Bemerkung loeschen
                lTagessumme.Bemerkung = "";

                // Arbietszeitmodell holen
                lTagessumme.TBenutzerAZModell = BcMitarbeiter.BestimmeAZModell(lBenutzer, lDatum);

                DateTime lmorgen = lDatum.AddDays(1);

                // Feiertage? Modellfeiertagskalender nutzen
                lTagessumme.TFeiertag = BcFeiertage.BestimmeFeiertag(lTagessumme.TBenutzerAZModell.TFeiertagsKalender, lDatum);
                // Tomorrow's holiday matters because a holiday may cut the target time of the day
                // before.
                TFeiertag lFeiertagMorgen = BcFeiertage.BestimmeFeiertag(lTagessumme.TBenutzerAZModell.TFeiertagsKalender, lDatum.AddDays(1));

                // Tagesprogramm unter Berücksichtigung des Feiertags bestimmen
                Guid lID = BcMitarbeiter.BestimmeTagesprogrammID(lTagessumme.TBenutzerAZModell, lDatum, lTagessumme.TFeiertag);
                lTagessumme.TTagesprogramm = pAZRegelCache.LiefereTP(lID);

                // Sollzeit unter Berücksichtigung der Feiertage
                lTagessumme.SollZeit = BestimmeSollzeit(lTagessumme.TTagesprogramm._TPParameter.IntSollzeit, lTagessumme.TFeiertag, lFeiertagMorgen);

                // Plantag suchen
                lTagessumme.Plantag = lPlantage.FirstOrDefault(x => x.Datum == lTagessumme.Datum);
                if (lTagessumme.Plantag != null && lTagessumme.Plantag.PlantagStamm.TagesAZRegel != null)
                {
                    // A plan day with its own rule replaces the day program from the model. The
                    // target time is still the one computed from the model program.
                    lTagessumme.TTagesprogramm = lTagessumme.Plantag.PlantagStamm.TagesAZRegel;
                }

                // Buchungen des Tages
                List<TBuchung> lBuchungenSortiert = lBuchungen.Where(lBuchung => lBuchung.Datum == lDatum).OrderByDescending(lBuchung => lBuchung.HatStartUndStop).ThenBy(lBuchung => lBuchung.Kommt).ThenBy(lBuchung => lBuchung.Geht).ThenBy(lBuchung => lBuchung.Dauer).ThenBy(lBuchung=>lBuchung.TBuchungsArt.Name).ToList();
                lTagessumme.Buchungen.AddRange(lBuchungenSortiert);
                lBuchungenSortiert.ForEach(lBu => lBu.Tagessumme = lTagessumme);

                // Erstes Kommen des Tages
                int? lKommt = lTagessumme.Buchungen.Where(lBuchung => lBuchung.HatStartUndStop && lBuchung.GelöschtDB == 0).OrderBy(lBuchung => lBuchung.Kommt).FirstOrDefault()?.Kommt;
                if (lRuhezeitBezug != null)
                {
                    // Es gibt ein Gehen von einem Vortag
                    if (lKommt != null)
                    {
                        // Ruhezeit vom letzten Gehen bis zum ersten Kommen
                        lTagessumme.Ruhezeit = (int)lTagessumme.Datum.AddMinutes(lKommt.Value).Subtract(lRuhezeitBezug.Value).TotalMinutes;
                    }
                    else
                    {
                        // Heute wird nicht gestempelt, keine Ruhezeit
                        lTagessumme.Ruhezeit = null;
                    }
                }
                else
                {
                    lTagessumme.Ruhezeit = null;
                }
                // Letztes Gehen des Tages als Ruhezeitbezug merken
                var lRuhezeitBezugNeu = lTagessumme.Buchungen.Where(lBu => lBu.HatStartUndStop && lBu.GelöschtDB == 0).OrderByDescending(lBu => lBu.Geht).FirstOrDefault()?.Geht;
                if (lRuhezeitBezugNeu != null)
                {
                    // Stored as an absolute time, because Geht is minutes after midnight of its
                    // own day.
                    lRuhezeitBezug = lTagessumme.Datum.AddMinutes(lRuhezeitBezugNeu.Value);
                }

                // Bei der Aktuellen Tagessumme wird der Stand Auftragszeit abgebildet
                if (pAuftragszeitenBerechnen)
                {
                    int? lSumAuftragszeit = lTagessumme.AktiveAuftragsbuchungen.Select(lAuftrag => lAuftrag.BerechneteDauer).Sum();
                    lTagessumme.AuftragszeitTotal = lSumAuftragszeit ?? 0;
                }


                // Wird gesetzt, wenn die Regelprüfung Daten geändert hat
                bool lHatExplizitAktualisiert = false;

                // Salden des Tages aufrechnen
                lGleitzeitIstSaldo += lTagessumme.GleitzeitSaldo;
                lZK3IstSaldo += lTagessumme.ZK3Saldo;
                lZK4IstSaldo += lTagessumme.ZK4Saldo;
                lZK5IstSaldo += lTagessumme.ZK5Saldo;
                lZK6IstSaldo += lTagessumme.ZK6Saldo;
                lZK7IstSaldo += lTagessumme.ZK7Saldo;

                lFerienSaldo += lTagessumme.FerienSaldo;
                lFerienbezug += lTagessumme.FerienBezug;
                int lDurchläufe = 0;
                // Repeated while a rule changed data. Each pass starts again from the carried
                // balances, so bookings are not counted twice.
                do
                {
                    lTagessumme.GleitzeitSaldo = lGleitzeitIstSaldo;
                    lTagessumme.ZK3Saldo = lZK3IstSaldo;
                    lTagessumme.ZK4Saldo = lZK4IstSaldo;
                    lTagessumme.ZK5Saldo = lZK5IstSaldo;
                    lTagessumme.ZK6Saldo = lZK6IstSaldo;
                    lTagessumme.ZK7Saldo = lZK7IstSaldo;

                    lTagessumme.FerienSaldo = lFerienSaldo;
                    lTagessumme.FerienBezug = lFerienbezug;
                    // Zuerst IST-Zeit der Buchungen addieren
                    int lIstZeitInMin = 0;
                    int lGleitzeitInMin = 0;
                    int lZK3InMin = 0;
                    int lZK4InMin = 0;
                    int lZK5InMin = 0;
                    int lZK6InMin = 0;
                    int lZK7InMin = 0;
                    int lArbeitszeit = 0;
                    int lFerienZeitInMin = 0;
                    int lFerienbezugAnDiesemTag = 0;
                    List<string> lBuchenTexte = new List<string>{ };
                    foreach (TBuchung lBuchung in lTagessumme.Buchungen)
                    {
                        if (!lBuchung.Geloescht)
                        {
                            // Visierungsstatus
                            lStatus.ProvisorischeBuchungVorhanden = lStatus.ProvisorischeBuchungVorhanden || lBuchung.VisierungsStatus == TBuchung.VisierungsStatusWert.Provisorisch;
                            // Anträge
                            lStatus.AntragOffen = lStatus.AntragOffen || lBuchung._BuchungsStatus == BuchungsStatus.AntragOffen || lBuchung._BuchungsStatus == BuchungsStatus.AntragBearbeitet;
                            // Buchungsfehler im Abschluss nicht zulässig
                            lStatus.BuchungenSindFehlerfrei = lStatus.BuchungenSindFehlerfrei && !(lBuchung._BuchungsStatus==BuchungsStatus.Treffer);
                            // Incomplete bookings or open or processed requests block a closing
                            // even when no booking has errors.
                            lStatus.AbschlussIstMöglich = lStatus.AbschlussIstMöglich && lStatus.BuchungenSindFehlerfrei && lBuchung._BuchungsStatus != BuchungsStatus.UnvollständigeBuchung && lBuchung._BuchungsStatus != BuchungsStatus.AntragOffen && lBuchung._BuchungsStatus!=BuchungsStatus.AntragBearbeitet;

                            // Saldi berechnen
                            int? lBuchungsdauer = lBuchung.BerechneteDauer;
                            if (lBuchungsdauer != null)
                            {
                                // Integer division truncates. Example: 45 min at 50 % gives 22
                                // min.
                                int lAnteilDauer = (int)lBuchungsdauer * lBuchung.TBuchungsArt.AnteilProz/100;
                                // Istzeit wird nur bei der Art Zeit gewertet
                                if (lBuchung.TBuchungsArt.IstZeit)
                                {
                                    lIstZeitInMin += lAnteilDauer;
                                }
                                // The factors may be negative. A booking type can move time out of
                                // an account.
                                lGleitzeitInMin += lAnteilDauer * lBuchung.TBuchungsArt.GleitzeitFaktor;
                                lZK3InMin += lAnteilDauer * lBuchung.TBuchungsArt.ZK3Faktor;
                                lZK4InMin += lAnteilDauer * lBuchung.TBuchungsArt.ZK4Faktor;
                                lZK5InMin += lAnteilDauer * lBuchung.TBuchungsArt.ZK5Faktor;
                                lZK6InMin += lAnteilDauer * lBuchung.TBuchungsArt.ZK6Faktor;
                                lZK7InMin += lAnteilDauer * lBuchung.TBuchungsArt.ZK7Faktor;
                                lFerienZeitInMin += lAnteilDauer * lBuchung.TBuchungsArt.FerienFaktor;

                                // Ferienbezug reduziert die Gleitzeitliche Arbeitszeit
                                if (lBuchung.TBuchungsArt.GleitzeitFaktor != 0)
                                {
                                    // Only vacation types that also count toward flexitime are
                                    // recorded as vacation taken on this day. The value is
                                    // negative.
                                    lFerienbezugAnDiesemTag -= lAnteilDauer * lBuchung.TBuchungsArt.FerienFaktor;
                                }

                                // Anzeigetext mit Kommt und Geht oder mit der Dauer
                                if (lBuchung.Kommt!=null && lBuchung.Geht != null)
                                {
                                    lBuchenTexte.Add(lBuchung.TBuchungsArt.Kürzel + lBuchung._Kommt + "-" + lBuchung._Geht );
                                }
                                else
                                {
                                    lBuchenTexte.Add("(" + lBuchung.TBuchungsArt.Kürzel + lBuchung._Dauer + ")");
                                }
                            }
                        }
                    }

                    // Hier werden Plan und Feiertag dargestellt wenn sie vorhanden
                    string lString = "";

                    // Plantag zum Datum
                    if (lTagessumme.Plantag != null)
                    {
                        lString += " [" + lTagessumme.Plantag.PlantagStamm.Kürzel + "]";
                    }

                    // Feiertag  - wird immer aktuell bestimmt
                    if (lTagessumme.TFeiertag != null)
                    {
                        lString += " {" + lTagessumme.TFeiertag.Name + "}";
                    }

                    // Anzeigetexte der Buchungen mit Plantag und Feiertag verbinden
                    lString += " " + String.Join(", ", lBuchenTexte);
                    lTagessumme.Bemerkung = lString.Trim();

                    // Salden in der Tagessumme aktualisieren
                    lTagessumme.IstZeit = lIstZeitInMin;
                    // The target time is subtracted from flexitime only. The other accounts add
                    // the booked minutes alone.
                    lTagessumme.GleitzeitSaldo = lGleitzeitIstSaldo + lGleitzeitInMin - lTagessumme.SollZeit;
                    lTagessumme.ZK3Saldo = lZK3IstSaldo + lZK3InMin;
                    lTagessumme.ZK4Saldo = lZK4IstSaldo + lZK4InMin;
                    lTagessumme.ZK5Saldo = lZK5IstSaldo + lZK5InMin;
                    lTagessumme.ZK6Saldo = lZK6IstSaldo + lZK6InMin;
                    lTagessumme.ZK7Saldo = lZK7IstSaldo + lZK7InMin;

                    // Ferienbezug dieses Tages
                    lTagessumme.FerienbezugAnDiesemTag = lFerienbezugAnDiesemTag;

                    // Vacation minutes count as taken and are also added to the balance, so a
                    // negative vacation factor lowers the balance.
                    lTagessumme.FerienBezug = lFerienbezug - lFerienZeitInMin;
                    lTagessumme.FerienSaldo = lFerienSaldo + lFerienZeitInMin;


                    // Regelprüfung nur, wenn sie möglich ist
                    if (KönnenRegelnGeprüftWerden(pDB, lTagessumme, pGlobaleDaten, lLetzterAbschluss.Datum, pGeräteSindÜberfällig, lMaximalesTSDatumFürRegelprüfung))
                    {
                        // Tagesprüfung initialisieren und ausführen
                        BcRegeln lBcRegeln = new BcRegeln(pDB);
                        lHatExplizitAktualisiert = lBcRegeln.PrüfeTagessumme(lTagessumme, lTSListe, pGlobaleDaten, pDB, pAZRegelCache);
                        lDurchläufe++;
                        // More than 20 changing passes on one day is treated as a loop that never
                        // ends and aborts the whole calculation.
                        if (lDurchläufe > 20)
                        {
                            string lMessage = $"Regelprüfung Endlos-Loop: {lTagessumme.TBenutzer._Name}, {lTagessumme.Datum}, {lTagessumme.TTagesprogramm.Name} ";
                            throw new FacException(FacException.ExDetail.EndlosschleifeBeiRegelprüfung, lMessage, null);
                        }

                        // Wenn der Tagestatus bearbeitet wurde, wird die Prüfung nochmal gestartet, da JEDER Status änderbar ist
                        if (lHatExplizitAktualisiert)
                        {
                            lStatus.DatenWurdenGeändert = true;
                        }
                        else
                        {
                            // Keine Änderung, Prüfung für den Tag als erfolgt vermerken
                            lTagessumme.TBenutzer.PrüfungIstErfolgt(lTagessumme.Datum);
                        }
                    }
                } while (lHatExplizitAktualisiert);

                // Am heutigen Tag die Istzeit bis jetzt dazurechnen
                if (lDatum == pHeute)
                {
                    // Adds today's time up to now to IstZeit only. The balances above were already
                    // fixed without it.
                    lTagessumme.IstZeit += BcAnwesenheit.BerechneIStzeitBisJetzt(pDB, lBenutzer.Id, pGlobaleDaten.Uhr.AktuelleZeit);
                }

                // Saldi für Folgedatum aktualisieren
                lGleitzeitIstSaldo = lTagessumme.GleitzeitSaldo;
                lZK3IstSaldo = lTagessumme.ZK3Saldo;
                lZK4IstSaldo = lTagessumme.ZK4Saldo;
                lZK5IstSaldo = lTagessumme.ZK5Saldo;
                lZK6IstSaldo = lTagessumme.ZK6Saldo;
                lZK7IstSaldo = lTagessumme.ZK7Saldo;

                lFerienSaldo = lTagessumme.FerienSaldo;
                lFerienbezug = lTagessumme.FerienBezug;
            }

            // Wurde Regelpruefpunkt verändert? Wenn ja den Status mit Datenveränderung belegen
            if (lBenutzer.PruefpunktDB != lRegelpruefpunktStart)
            {
                // A moved check point must be saved by the caller even if no rule changed a
                // booking.
                lStatus.DatenWurdenGeändert = true;
            }


            // Liste zurückgeben
            return lTSListe.Where(lTS => lTS.Key >= lVon && lTS.Key <= lBis).Select(x=>x.Value).ToList();
        }

        /// <summary>
        /// Berechnet die Sollzeit
        /// </summary>
        /// <param name="pTagesprogramm"></param>
        /// <param name="pBenutzerArbeitszeitModell"></param>
        /// <param name="pDatum"></param>
        /// <returns></returns>
        internal static int BestimmeSollzeit(TTagesprogramm pTagesprogramm, TBenutzerArbeitszeitModell pBenutzerArbeitszeitModell, DateTime pDatum)
        {
            // Looks up holidays from the model's calendar for the day and the next day, then uses
            // the same reduction as below.
            TFeiertag lFeiertag = BcFeiertage.BestimmeFeiertag(pBenutzerArbeitszeitModell.TFeiertagsKalender, pDatum);
            TFeiertag lFeiertagMorgen = BcFeiertage.BestimmeFeiertag(pBenutzerArbeitszeitModell.TFeiertagsKalender, pDatum.AddDays(1));
            return BestimmeSollzeit(pTagesprogramm._TPParameter.IntSollzeit, lFeiertag, lFeiertagMorgen);
        }

        /// <summary>
        /// berechnet die Sollzeit
        /// </summary>
        /// <param name="pSollzeitTag"></param>
        /// <param name="pFeiertagHeute"></param>
        /// <param name="pFeiertagMorgen"></param>
        /// <returns></returns>
        public static int BestimmeSollzeit(int pSollzeitTag,  TFeiertag pFeiertagHeute, TFeiertag pFeiertagMorgen)
        {
            // Prozent in Arbeitszeit umrechnen
            if (pFeiertagHeute == null)
            {
                if (pFeiertagMorgen != null)
                {
                    // A holiday tomorrow lowers today's target by its paid share for the day
                    // before. Example: 480 min with 50 % gives 240 min.
                    pSollzeitTag = (int)(pSollzeitTag * ((double)(100 - pFeiertagMorgen.ProzBezahltVortag) / 100));
                }
            }
            else
            {
                // A holiday today takes precedence. Tomorrow's holiday is then ignored. With 100 %
                // paid the target becomes 0.
                pSollzeitTag = (int)(pSollzeitTag * ((double)(100 - pFeiertagHeute.ProzBezahlt) / 100));
            }
            return pSollzeitTag;
        }

        /// <summary>
        /// Liefert eine JahresÜbersicht der Saldi
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pMitarbeiterIDs"> Wird bei div Saldi z.B: berücksichtigt</param>
        /// <param name="pJahr"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <returns></returns>
        public static List<JahresÜbersichtsDatensatz> JahresÜbersicht(TSZDB pDB, List<Guid> pMitarbeiterIDs, int pJahr, GlobaleDaten pGlobaleDaten)
        {
            // The day sums of the year are computed with rule checks. This can therefore write
            // data.
            bool lGeräteSindÜberfällig = BcGeräte.SindGeräteÜberfällig(pDB, pGlobaleDaten);
            DateTime lVon = new DateTime(pJahr, 1, 1);
            DateTime lBis = new DateTime(pJahr, 12, 31);

            List<TTagessumme> lTagessummen = SucheTagessummen(pDB, pMitarbeiterIDs, lVon, lBis, pGlobaleDaten, lGeräteSindÜberfällig, out TSStatus lStatus);

            // Nichts da, leere Liste zurückgeben
            if (lTagessummen.Count <= 0)
            {
                // Empty result when no employee has day sums in the year.
                return new List<JahresÜbersichtsDatensatz>();
            }

            // Sammelliste
            Dictionary<Guid, JahresÜbersichtsDatensatz> lSammelliste = new Dictionary<Guid, JahresÜbersichtsDatensatz>();
            // Sollzeit und Istzeit
            JahresÜbersichtsDatensatz lSollzeitJBDS = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Sollzeit);
            // Fixed rows get random keys, so they can never collide with booking type Ids added
            // later.
            lSammelliste.Add(Guid.NewGuid(), lSollzeitJBDS);
            JahresÜbersichtsDatensatz lIstzeitJBDS = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Istzeit);
            lSammelliste.Add(Guid.NewGuid(), lIstzeitJBDS);
            JahresÜbersichtsDatensatz lGleitzeitsaldo = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Gleitzeitsaldo, pGlobaleDaten.SystemEinstellungen.ZK1Bezeichnung);
            lSammelliste.Add(Guid.NewGuid(), lGleitzeitsaldo);
            JahresÜbersichtsDatensatz lUrlaubsSaldo = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Ferienzeitsaldo, pGlobaleDaten.SystemEinstellungen.ZK2Bezeichnung);
            lSammelliste.Add(Guid.NewGuid(), lUrlaubsSaldo);
            // Dynamsiche Bezeichnungen
            JahresÜbersichtsDatensatz lZK3IstSaldoJB = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Saldo, pGlobaleDaten.SystemEinstellungen.ZK3Bezeichnung);
            lSammelliste.Add(Guid.NewGuid(), lZK3IstSaldoJB);
            JahresÜbersichtsDatensatz lZK4IstSaldoJB = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Saldo, pGlobaleDaten.SystemEinstellungen.ZK4Bezeichnung);
            lSammelliste.Add(Guid.NewGuid(), lZK4IstSaldoJB);
            JahresÜbersichtsDatensatz lZK5IstSaldoJB = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Saldo, pGlobaleDaten.SystemEinstellungen.ZK5Bezeichnung);
            lSammelliste.Add(Guid.NewGuid(), lZK5IstSaldoJB);
            JahresÜbersichtsDatensatz lZK6IstSaldoJB = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Saldo, pGlobaleDaten.SystemEinstellungen.ZK6Bezeichnung);
            lSammelliste.Add(Guid.NewGuid(), lZK6IstSaldoJB);
            JahresÜbersichtsDatensatz lZK7IstSaldoJB = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Saldo, pGlobaleDaten.SystemEinstellungen.ZK7Bezeichnung);
            lSammelliste.Add(Guid.NewGuid(), lZK7IstSaldoJB);


            // Index 0 of Monate holds the year total. lMonatNeu is never changed, so every
            // addition to it goes to the total.
            int lMonat = -1;
            int lMonatNeu = 0;
            // Datenbankzeitdaten verteilen
            for (int lIx = 0; lIx < lTagessummen.Count; lIx++)
            {
                var lTS = lTagessummen[lIx];

                lMonat = lTS.Datum.Month;
                // The year is taken from pJahr. This works because only days of that year come
                // back.
                DateTime lErsterTagImNächstenMonat = new DateTime(pJahr, lMonat, 1).AddMonths(1);
                DateTime lLetzterTagceDesMonats = lErsterTagImNächstenMonat.AddDays(-1);

                // Kumulieren aller Sollzeiten
                lSollzeitJBDS.Monate[lMonat] += lTS.SollZeit;
                // Target and actual times are summed over all days and employees, per month and
                // for the year.
                lSollzeitJBDS.Monate[lMonatNeu] += lTS.SollZeit;

                // Kumulieren aller Istzeiten
                lIstzeitJBDS.Monate[lMonat] += lTS.IstZeit;
                lIstzeitJBDS.Monate[lMonatNeu] += lTS.IstZeit;

                // Nur einsetzen am Monatsletzten - keine Kummulierung
                if (lTS.Datum == lLetzterTagceDesMonats)
                {
                    lGleitzeitsaldo.Monate[lMonat] += lTS.GleitzeitSaldo;
                    lZK3IstSaldoJB.Monate[lMonat] += lTS.ZK3Saldo;
                    lZK4IstSaldoJB.Monate[lMonat] += lTS.ZK4Saldo;
                    lZK5IstSaldoJB.Monate[lMonat] += lTS.ZK5Saldo;
                    lZK6IstSaldoJB.Monate[lMonat] += lTS.ZK6Saldo;
                    lZK7IstSaldoJB.Monate[lMonat] += lTS.ZK7Saldo;

                    if (pMitarbeiterIDs.Count <= 1)
                    {
                        // For one employee the display value of the vacation balance is assigned.
                        // For several, the FerienSaldo of each is added.
                        lUrlaubsSaldo._Monate[lMonat] = lTS._UrlaubsSaldo;
                    }
                    else
                    {
                        lUrlaubsSaldo.Monate[lMonat] += lTS.FerienSaldo;

                    }
                }
                // Buchungen verteilen
                for (int lBuchungsIx = 0; lBuchungsIx < lTS.Buchungen.Count; lBuchungsIx++)
                {
                    TBuchung lBuchung = lTagessummen[lIx].Buchungen[lBuchungsIx];
                    if (!lBuchung.Geloescht)
                    {
                        JahresÜbersichtsDatensatz lBuchungsart;
                        // Each booking type gets its own row, created on first use and keyed by
                        // its Id.
                        if (lSammelliste.ContainsKey(lBuchung.TBuchungsArt.Id))
                        {
                            lBuchungsart = lSammelliste[lBuchung.TBuchungsArt.Id];
                        }
                        else
                        {
                            lBuchungsart = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Buchungsart);
                            lSammelliste.Add(lBuchung.TBuchungsArt.Id, lBuchungsart);
                            lBuchungsart.BuchungsArt = lBuchung.TBuchungsArt._Name;
                        }
                        // Dauer nur, wenn vorhanden
                        int? lBuchungsdauer = lBuchung.BerechneteDauer;
                        if (lBuchungsdauer != null)
                        {
                            // Full duration is used here. Unlike the day sums, the type's
                            // percentage share is not applied.
                            lBuchungsart.Monate[lMonat] += (int)lBuchungsdauer;
                            lBuchungsart.Monate[lMonatNeu] += (int)lBuchungsdauer;
                        }
                    }
                }
            }

            // Gesamt-Istzeitsaldo = (Istzeit - Sollzeit) 
            JahresÜbersichtsDatensatz lIstzeitsaldo = new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Istzeitsaldo);
            lSammelliste.Add(Guid.NewGuid(), lIstzeitsaldo);
            // Covers the year total at index 0 and the months 1 to 12.
            for (lMonat = 0; lMonat <= 12; lMonat++)
            {
                lIstzeitsaldo.Monate[lMonat] = lIstzeitJBDS.Monate[lMonat] - lSollzeitJBDS.Monate[lMonat];
            }

            // Ausgabeliste anlegen
            return new List<JahresÜbersichtsDatensatz> (lSammelliste.Values);
        }

        /// <summary>
        /// prüft, ob die regeln geprüft werden können
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pTagessumme"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <param name="pLetzterAbschluss"></param>
        /// <param name="pGeräteSindÜberfällig"></param>
        /// <param name="pGrenzdatum"></param>
        /// <returns></returns>
        private static bool KönnenRegelnGeprüftWerden(TSZDB pDB, TTagessumme pTagessumme, GlobaleDaten pGlobaleDaten, DateTime pLetzterAbschluss, bool pGeräteSindÜberfällig, DateTime pGrenzdatum)
        {
            // Wenn die Geräte überfällig sind gibt es keine Regelprüfung
            if (pGeräteSindÜberfällig)
            {
                return false;
            }

            // Wenn bei den Stempelzetiten der Endtag noch nicht vorüber ist gibt es auch keine Regelprüfung
            if (pTagessumme.Datum > pGrenzdatum)
            {
                return false;
            }


            // Für den Tag schon geprüft?
            if (pTagessumme.Datum <= pTagessumme.TBenutzer.Pruefpunkt)
            {
                return false;
            }

            // Für den Tag schon abgeschlossen?
            if (pTagessumme.Datum <= pLetzterAbschluss)
            {
                return false;
            }

            // Ohne Tagesprogramm geht gar nix
            if (pTagessumme.TTagesprogramm == null)
            {
                return false;
            }

            // Der Mitarbeiter muß hier aktiv sein. Nix ausgetreten oder so
            if (!pTagessumme.TBenutzer.Aktiv)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Bestimmt das letzte Datum, bis zu dem die Regelprüfung laufen darf.
        /// Grenzwert ist die Tagesgrenzzeit, ggf. verschoben um das Stempelzeitpunktlimit des ersten Zeiteintrags
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pMitarbeiterID"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <returns></returns>
        private static DateTime BestimmeMaximalesTSDatumFürRegelprüfung(TSZDB pDB, Guid pMitarbeiterID, GlobaleDaten pGlobaleDaten)
        {
            DateTime lJetzt = pGlobaleDaten.Uhr.AktuelleZeit;
            // Tagesgrenzzeit mit "Endtag" (Nacht nach BuchungenBisAufVortag Minuten)
            DateTime lGrenze = lJetzt.Date.AddMinutes(pGlobaleDaten.SystemEinstellungen.BuchungenBisAufVortag);

            // The earliest open time entry of this employee. If it lies before the boundary, the
            // boundary moves to that entry plus the threshold.
            var lZE = TSZDBEx.SucheZeiteinträge(pDB, pMitarbeiterID, null, true, null, null, null, null, null).OrderBy(o => o.Zeitpunkt).FirstOrDefault();
            if (lZE != null)
            {
                // Zeiteintrag vor der Tagesgrenzzeit
                if (lZE.Zeitpunkt <= lGrenze)
                {
                    DateTime lZeitLimit = lZE.Zeitpunkt.AddMinutes(pGlobaleDaten.SystemEinstellungen.StempelZeitschwelleInMinuten);
                    // Reicht das Stempelzeitpunktlimit weiter, gilt es als Grenze
                    if (lZeitLimit > lGrenze)
                    {
                        lGrenze = lZeitLimit;
                    }
                }
            }

            // Nach der Grenze kann der gestrige Tag geprüft werden
            if (lJetzt > lGrenze)
            {
                // After the boundary, yesterday is final. Before it, yesterday can still receive
                // bookings, so only the day before yesterday is checked.
                return lJetzt.Date.AddDays(-1);
            }
            // Sonst nur bis vorgestern
            return lJetzt.Date.AddDays(-2);
        }
    }
}
