/*
 * Deletes an employee's time-tracking data up to a cutoff date (Stichtag). An employee who left
 * before the cutoff is removed with all their data. Otherwise the data before the cutoff is
 * deleted and a new closing record carries the balances forward. LöscheDaten walks the selected
 * employees, opens a fresh context per employee through NeueDB, and reports each step through the
 * DFortschritt callback. The bulk delete is one resource SQL statement run on its own connection,
 * so entities loaded before it are stale and later work uses newly opened contexts. Balances are
 * read before the delete and used afterwards to fill the new closing and to correct the vacation
 * sums of later closings.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public static class BcDatenLöschen
    {

        /// <summary>
        /// Opens a separate context on the same connection string with automatic change detection
        /// turned off; every caller in this class wraps it in a using block.
        /// </summary>
        private static TSZDB NeueDB(TSZDB pDB)
        {
            TSZDB lDB = new TSZDB(pDB.Database.Connection.ConnectionString, false);
            lDB.Configuration.AutoDetectChangesEnabled = false;
            return lDB;
        }

        /// <summary>
        /// Progress codes passed to DFortschritt: LöscheDaten reports Beginn first and Abschluss
        /// last, and Start once per employee.
        /// </summary>
        public enum AktionWert
        {
            KeineDaten = 0,
            EndgueltigGeloescht = 1,
            LoescheDaten = 2,
            InaktivOhneAustrittsdatum = 3,
            LoescheTemporal = 4,
            Start = 5,
            Abschluss = 6,
            Beginn = 7,
            // Values the programs show that this class does not report.
            FehlerAufgetreten = 8,
            MitarbeiterBeendet = 9,
            // Names other parts use for a value above (aliases, the same value).
            IstFertig = Abschluss,
            MitarbeiterGestartet = Start,
        }

        /// <summary>
        /// pMitarbeiter is filled only with AktionWert.Start, carrying the employee's name; every
        /// other report leaves it null.
        /// </summary>
        public delegate void DFortschritt(AktionWert pAktion, string pMitarbeiter = null);
        /// <summary>
        /// Handles each employee in one of three ways. If their start date is after the cutoff, it
        /// reports KeineDaten and skips them. If they left before the cutoff, it deletes them
        /// completely. In every other case it deletes their data up to the cutoff.
        /// </summary>
        public static void LöscheDaten(TSZDB pDB, DateTime pStichtag, Guid? pMitarbeiterID, DFortschritt pFortschritt, GlobaleDaten pGlobaleDaten)
        {
            pFortschritt(AktionWert.Beginn);
            // The employee list is read from pDB once and materialized, and each employee is then
            // reloaded by Id in its own context, so pDB itself is not written here.
            foreach (TBenutzer lMitarbeiter in pDB.SucheMitarbeiter(pMitarbeiterID).OrderBy(x => x.Nachname).ToList())
            {
                using (TSZDB lDB = NeueDB(pDB))
                {
                    var lOriginalMitarbeiter = lDB.tBenutzer.Find(lMitarbeiter.Id);
                    pFortschritt(AktionWert.Start, lOriginalMitarbeiter._Name);
                    lOriginalMitarbeiter.mStartDatum = null;

                    // An employee who starts after the cutoff has no data before it, so nothing is
                    // touched and the using block disposes lDB on continue.
                    if (lOriginalMitarbeiter.Startdatum > pStichtag)
                    {
                        pFortschritt(AktionWert.KeineDaten);
                        continue;
                    }

                    // The comparison is strict: an employee whose exit date equals the cutoff
                    // falls into the partial branch below.
                    if (lOriginalMitarbeiter.AustrittsDatum != null && lOriginalMitarbeiter.AustrittsDatum < pStichtag)
                    {
                        // Lösche alle Daten unwideruflich
                        pFortschritt(AktionWert.EndgueltigGeloescht);
                        // The cleared entschiedendurchID values are saved before the SQL delete
                        // runs, because that delete and the later Remove use other connections and
                        // contexts.
                        foreach (var lAntrag in lOriginalMitarbeiter.tAntrag1.ToList())
                        {
                            lAntrag.entschiedendurchID = null;
                        }
                        lDB.Speichere();

                        pFortschritt(AktionWert.LoescheDaten);
                        // With true, the cutoff inside LöscheDatenViaSQL is replaced by a
                        // far-future date, so the statement covers all of this employee's data.
                        LöscheDatenViaSQL(lDB, lOriginalMitarbeiter, pStichtag, true);

                        // The employee row is removed through yet another fresh context, because
                        // the entity graph held by lDB was loaded before the SQL delete.
                        using (TSZDB lDBKomplett = NeueDB(pDB))
                        {
                            var lOriginalMitarbeiterKomplett = lDBKomplett.tBenutzer.Find(lMitarbeiter.Id);
                            lDBKomplett.tBenutzer.Remove(lOriginalMitarbeiterKomplett);
                            lDBKomplett.Speichere();
                        }
                    }
                    else
                    {
                        // Inactive without an exit date is only reported; such an employee still
                        // goes through the partial deletion.
                        if (!lOriginalMitarbeiter.Aktiv && lOriginalMitarbeiter.AustrittsDatum == null)
                        {
                            pFortschritt(AktionWert.InaktivOhneAustrittsdatum);
                        }

                        LöscheMitarbeiterDatenBisStichtag(lOriginalMitarbeiter, lDB, pStichtag, pFortschritt, pGlobaleDaten);
                    }
                }
            }
            pFortschritt(AktionWert.Abschluss);
        }

        private static void LöscheMitarbeiterDatenBisStichtag(TBenutzer pMitarbeiter, TSZDB pDB, DateTime pStichtag, DFortschritt pFortschritt, GlobaleDaten pGlobaleDaten)
        {
            // Order matters: balances are read before LöscheDatenViaSQL deletes the rows they are
            // computed from, and are written back only afterwards in a new context.
            pFortschritt(AktionWert.LoescheTemporal);
            Dictionary<TAbschluss, TTagessumme> lSaldenenPerAbschluss = BestimmeSaldenProAbschluss(pDB, pMitarbeiter, pStichtag, pGlobaleDaten);
            // The day summary at the cutoff, taken from the not yet deleted data, supplies the
            // balances of the new closing. If none exists, nothing is deleted and KeineDaten is
            // reported.
            var lGesuchterTagessaldoAmStichtag = BcTagessummen.SucheTagessummen(pDB, new List<Guid>() { pMitarbeiter.Id }, pStichtag, pStichtag, pGlobaleDaten, false, out BcTagessummen.TSStatus _).FirstOrDefault();
            if (lGesuchterTagessaldoAmStichtag == null)
            {
                pFortschritt(AktionWert.KeineDaten);
                return;
            }

            pFortschritt(AktionWert.LoescheDaten);
            LöscheDatenViaSQL(pDB, pMitarbeiter, pStichtag, false);
            // Ab hier ist alles in pDB gelöscht, also muss auf lMitarbeiter anstelle pMitarbeiter gearbeitet werden.

            using (TSZDB lDBAktualisieren = NeueDB(pDB))
            {
                var lMitarbeiter = lDBAktualisieren.tBenutzer.Find(pMitarbeiter.Id);
                lMitarbeiter.mStartDatum = null;
                // The new closing is dated one day before the cutoff; a cutoff on the first of a
                // month gives a closing on the last day of the previous month.
                var lAbschluss = ErzeugeAbschlussGemässStichtag(lDBAktualisieren, lMitarbeiter, pStichtag.AddDays(-1));
                lAbschluss.SaldoGleitzeit = lGesuchterTagessaldoAmStichtag.GleitzeitSaldo;
                lAbschluss.SaldoZK3 = lGesuchterTagessaldoAmStichtag.ZK3Saldo;
                lAbschluss.SaldoZK4 = lGesuchterTagessaldoAmStichtag.ZK4Saldo;
                lAbschluss.SaldoZK5 = lGesuchterTagessaldoAmStichtag.ZK5Saldo;
                lAbschluss.SaldoZK6 = lGesuchterTagessaldoAmStichtag.ZK6Saldo;
                lAbschluss.SaldoZK7 = lGesuchterTagessaldoAmStichtag.ZK7Saldo;
                // The closing and its balances are saved before the day summary at the cutoff is
                // looked up again from the reduced data.
                lDBAktualisieren.Speichere();

                var lFerienSaldo = BcTagessummen.SucheTagessummen(lDBAktualisieren, new List<Guid>() { lMitarbeiter.Id }, pStichtag, pStichtag, pGlobaleDaten, false, out BcTagessummen.TSStatus _).FirstOrDefault()?.FerienSaldo;
                // The vacation sum is the new vacation balance minus the old one; for example, old
                // 10 and new 4 give -6. With no new day summary, GetValueOrDefault yields 0, so
                // the result is minus the old balance.
                lAbschluss.SummeFerienbezug = lFerienSaldo.GetValueOrDefault() - lGesuchterTagessaldoAmStichtag.FerienSaldo;

                // Later closings are corrected in the same context, and the final Speichere writes
                // the vacation sum and those corrections together.
                KorrigiereSaldenProAbschluss(lDBAktualisieren, lMitarbeiter, lSaldenenPerAbschluss, pGlobaleDaten);

                lDBAktualisieren.Speichere();
            }
        }

        /// <returns>Dictionary{Abschluss, Tagessummen bei dem Datum mit 15 Tage Puffer des gelöschten Abschlusses}</returns>
        private static Dictionary<TAbschluss, TTagessumme> BestimmeSaldenProAbschluss(TSZDB pDB, TBenutzer pMitarbeiter, DateTime pStichtag, GlobaleDaten pGlobaleDaten)
        {
            // Only closings dated on or after the cutoff are captured, each with the day summary
            // 15 days after its date. A closing without a day summary there is left out, so it is
            // never corrected later.
            var lSaldenenPerAbschluss = new Dictionary<TAbschluss, TTagessumme>();
            foreach (var lAbschluss in pMitarbeiter.Abschlüsse.Where(lAbschluss => lAbschluss.Datum >= pStichtag))
            {
                // Beim Löschen werden Abschlüsse mit 15 Tagen Puffer geprüft, damit gelöschte Abschlüsse korrekt erkannt werden.
                var lAbschlussDatumMitPuffer = lAbschluss.Datum.AddDays(15);
                var lTagessumme = BcTagessummen.SucheTagessummen(pDB, new List<Guid>() { pMitarbeiter.Id }, lAbschlussDatumMitPuffer, lAbschlussDatumMitPuffer, pGlobaleDaten, false, out BcTagessummen.TSStatus _).FirstOrDefault();
                if (lTagessumme != null)
                {
                    lSaldenenPerAbschluss.Add(lAbschluss, lTagessumme);
                }
            }
            return lSaldenenPerAbschluss;
        }

        /// <param name="pSaldenPerAbschluss">Dictionary{Abschluss, Tagessummen bei dem Datum mit 15 Tage Puffer des gelöschten Abschlusses}</param>
        private static void KorrigiereSaldenProAbschluss(TSZDB pDB, TBenutzer pMitarbeiter, Dictionary<TAbschluss, TTagessumme> pSaldenPerAbschluss, GlobaleDaten pGlobaleDaten)
        {
            // Each captured closing is reloaded by Id in the fresh context, and closings no longer
            // found there are skipped.
            foreach (var lKey in pSaldenPerAbschluss.Keys)
            {
                var lAbschluss = pDB.tAbschluss.FirstOrDefault(x => x.Id == lKey.Id);
                if (lAbschluss != null)
                {
                    var lAbschlussDatumMitPuffer = lAbschluss.Datum.AddDays(15);
                    var NeueTagessumme = BcTagessummen.SucheTagessummen(pDB, new List<Guid>() { pMitarbeiter.Id }, lAbschlussDatumMitPuffer, lAbschlussDatumMitPuffer, pGlobaleDaten, false, out BcTagessummen.TSStatus _).FirstOrDefault();
                    if (NeueTagessumme != null)
                    {
                        var lAlterWert = pSaldenPerAbschluss[lKey];
                        // The vacation sum drops by the fall in vacation balance; for example, an
                        // old balance of 12 and a new one of 8 lower SummeFerienbezug by 4.
                        lAbschluss.SummeFerienbezug -= lAlterWert.FerienSaldo - NeueTagessumme.FerienSaldo;
                        // Laden des Tagesaldos ist erforderlich, damit Datenbank die Änderungen korrekt übernimmt.
                        var lFerienSaldo = BcTagessummen.SucheTagessummen(pDB, new List<Guid>() { pMitarbeiter.Id }, lAbschlussDatumMitPuffer, lAbschlussDatumMitPuffer, pGlobaleDaten, false, out BcTagessummen.TSStatus _).FirstOrDefault();
                    }
                }
            }
        }

        #region Hilfsfunktionen

        /// <summary>
        /// Adds the closing both to the set and to the employee's collection, and names it with the
        /// date formatted in the current culture's short date format; the caller saves it.
        /// </summary>
        private static TAbschluss ErzeugeAbschlussGemässStichtag(TSZDB pDB, TBenutzer pMitarbeiter, DateTime pDatumAbschluss)
        {
            TAbschluss lNeuerAbschluss = pDB.tAbschluss.Add(new TAbschluss());
            lNeuerAbschluss.Id = Guid.NewGuid();
            lNeuerAbschluss.Name = "Korrektur Datenlöschung per " + pDatumAbschluss.ToShortDateString();
            lNeuerAbschluss.Datum = pDatumAbschluss;
            lNeuerAbschluss.TBenutzer = pMitarbeiter;
            pMitarbeiter.Abschlüsse.Add(lNeuerAbschluss);
            return lNeuerAbschluss;
        }

        /// <param name="pAlleDatenLöschen">Wenn FALSCH folgende Punkte prüfen: Monatsabschlüsse entfernen, letzte Tageessumme des Mitarbeiters auf Wert für Stichtag setzen, Historie beachten</param>
        private static void LöscheDatenViaSQL(TSZDB pDB, TBenutzer pMitarbeiter, DateTime pStichtag, bool pAlleDatenLöschen)
        {
            if (pAlleDatenLöschen)
            {
                // Stands in as a cutoff later than any stored data, so the statement removes
                // everything belonging to the employee.
                pStichtag = new DateTime(9999, 1, 1);
            }
            else
            {
                // Letztes Arbeitszeimodell vor dem Stichtag auf den Stichtag setzen, damit beim Tagessummenabgleich gerechnet werden kann. Zukünftige Daten werden durch diese Punkt nicht beeinflusst.
                var lLetztesArbeitszeitmodellVorStichtag = pMitarbeiter.ArbeitszeitModelle.Where(lAZModell => lAZModell.GueltigAb <= pStichtag).OrderByDescending(lAZModell => lAZModell.GueltigAb).FirstOrDefault();
                if (lLetztesArbeitszeitmodellVorStichtag != null)
                {
                    // The model is saved here so the moved date is in the database before the SQL
                    // statement runs on its own connection.
                    lLetztesArbeitszeitmodellVorStichtag.GueltigAb = pStichtag;
                    pDB.Speichere();
                }
            }

            // The connection comes from the Entity Framework default connection factory with the
            // context's connection string, so the delete runs outside pDB's change tracking.
            using (DbConnection lSQLConnection = System.Data.Entity.Database.DefaultConnectionFactory.CreateConnection(pDB.Database.Connection.ConnectionString))
            {
                lSQLConnection.Open();
                DbCommand lSQLCommand = lSQLConnection.CreateCommand();
                // The employee is passed by IDDB rather than Id, together with the possibly
                // replaced cutoff.
                FügeParameterHinzu(lSQLCommand, "@pMitarbeiterID", pMitarbeiter.IDDB);
                FügeParameterHinzu(lSQLCommand, "@pStichtag", pStichtag);
                // CommandTimeout is in seconds, so 6000 allows up to 100 minutes for the delete.
                lSQLCommand.CommandTimeout = 6000;
                lSQLCommand.CommandText = Resources.DatenLoeschenDELETEStatement;
                lSQLCommand.CommandType = CommandType.Text;
                lSQLCommand.ExecuteNonQuery();
            }

        }

        /// <summary>
        /// Adds a named parameter built by the command itself, so the value's type follows the
        /// provider's mapping of the .NET value.
        /// </summary>
        private static void FügeParameterHinzu(DbCommand pCommand, string pName, object pWert)
        {
            DbParameter lParameter = pCommand.CreateParameter();
            lParameter.ParameterName = pName;
            lParameter.Value = pWert;
            pCommand.Parameters.Add(lParameter);
        }

        #endregion
    }
}
