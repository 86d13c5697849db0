/*
 * Implements the ICockpit web service. Each operation other than LiefereVersion builds global
 * settings from the server path, checks the caller's security ID before any database access, opens
 * a database context in a using block, and maps domain results into Anwesenheit,
 * CockpitInformation, Tagessumme or Zusammenfassung. FaultExceptions pass through unchanged, and
 * any other exception is rewrapped as a FaultException carrying only its message, so clients see
 * the error text. A personnel number that matches nobody yields an empty list or a result with
 * FehlerInfo, not a fault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Services
{
    public class Cockpit : ICockpit
    {
        /// <summary>
        /// Needs no security ID; any exception from reading the version is turned into a
        /// FaultException.
        /// </summary>
        public string LiefereVersion()
        {
            try
            {
                return BcSystemeinstellungen.ProgrammVersionMitBeta;
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Returns one entry per active employee, optionally narrowed by org unit name and
        /// personnel number. The device check and BildeBuchungen run first and are not limited to
        /// the filtered employees. SpeichereDB runs only after every employee has been mapped, so
        /// an exception in the loop skips it.
        /// </summary>
        public List<Anwesenheit> LiefereAnwesenheit(string pSecurityID, string pOrgeinheit, string pPersonalNummer)
        {
            try
            {
                var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                PrüfeSecurity(pSecurityID, lGlobaleDaten);

                using (var lTSZDB = Global.DBStart())
                {
                    var istGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(lTSZDB, lGlobaleDaten);
                    BcBuchungen.BildeBuchungen(lTSZDB, lGlobaleDaten, istGeräteÜberfällig);

                    var lAnwesenheiten = new List<Anwesenheit>();
                    var lMitarbeiter = LiefereMitarbeiter(lTSZDB, pOrgeinheit, pPersonalNummer);
                    foreach (var lMA in lMitarbeiter)
                        lAnwesenheiten.Add(LiefereAnwesenheit(lTSZDB, lGlobaleDaten, lMA));

                    Global.SpeichereDB(lTSZDB);

                    return lAnwesenheiten;
                }
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Composes the filters into one query that ToList executes. Null or empty filters are
        /// skipped, and when both are given an employee must match org unit name and personnel
        /// number together. No match yields an empty list.
        /// </summary>
        private List<TBenutzer> LiefereMitarbeiter(TSZDB pDB, String pOrgeinheit, String pPersonalNummer)
        {
            var lMitarbeiter = pDB.tBenutzer.AsQueryable();
            lMitarbeiter = lMitarbeiter.Where(o => o.AktivDB == 1);

            if (!String.IsNullOrEmpty(pOrgeinheit))
                lMitarbeiter = lMitarbeiter.Where(o => o.tOrgEinheitDB.Name == pOrgeinheit);

            if (!String.IsNullOrEmpty(pPersonalNummer))
                lMitarbeiter = lMitarbeiter.Where(o => o.PersonalNummerDB == pPersonalNummer);

            return lMitarbeiter.ToList();
        }

        /// <summary>
        /// Maps the first record that SucheAnwesenheiten returns for this one employee at the
        /// clock's current time.
        /// </summary>
        private Anwesenheit LiefereAnwesenheit(TSZDB pDB, GlobaleDaten pGlobaleDaten, TBenutzer pMitarbeiter)
        {
            var lAnwesenheit = new Anwesenheit();
            lAnwesenheit.Name = pMitarbeiter._Name;

            var lLetzteAnwesenheit = BcAnwesenheit.SucheAnwesenheiten(pDB, new List<Guid> { pMitarbeiter.Id }, pGlobaleDaten.Uhr.AktuelleZeit)
                .FirstOrDefault();
            // Without a record only Name and FehlerInfo are set; Anwesend stays false and the
            // other fields stay null.
            if (lLetzteAnwesenheit == null)
            {
                lAnwesenheit.FehlerInfo = "Keine Daten gefunden";
                return lAnwesenheit;
            }

            lAnwesenheit.Anwesend = lLetzteAnwesenheit.Anwesend;
            // A record without Buchungsart or Funktion leaves the matching fields null instead of
            // throwing.
            lAnwesenheit.Buchungsart = lLetzteAnwesenheit.Buchungsart?.Name;
            lAnwesenheit.BuchungsartFarbe = lLetzteAnwesenheit.Buchungsart?.FarbCode;
            lAnwesenheit.Funktion = lLetzteAnwesenheit.Funktion?.Bezeichnung;
            lAnwesenheit.Zeitpunkt = lLetzteAnwesenheit.Zeitpunkt;

            return lAnwesenheit;
        }

        /// <summary>
        /// Returns today's target and actual minutes, balances, holiday figures and current
        /// function for one employee.
        /// </summary>
        public CockpitInformation LiefereCockpitInfo(string pSecurityID, string pPersonalNummer)
        {
            try
            {
                var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                PrüfeSecurity(pSecurityID, lGlobaleDaten);

                using (var lTSZDB = Global.DBStart())
                {
                    var lCockpitInformation = new CockpitInformation();
                    var lMitarbeiter = BestimmeMitarbeiter(pPersonalNummer, lTSZDB);
                    // An unknown personnel number returns only FehlerInfo.
                    if (lMitarbeiter == null)
                    {
                        lCockpitInformation.FehlerInfo = $"Mitarbeiter mit PersNr {pPersonalNummer} nicht gefunden.";
                        return lCockpitInformation;
                    }

                    // An inactive employee still gets all figures filled in, with FehlerInfo set
                    // alongside them.
                    if (!lMitarbeiter.Aktiv)
                    {
                        lCockpitInformation.FehlerInfo = $"Mitarbeiter mit PersNr {pPersonalNummer} nicht mehr aktiv.";
                    }

                    var lMABericht = BcCockpit.LiefereCockpitDaten(lTSZDB, lGlobaleDaten, lMitarbeiter);
                    // The report fields are strings; each is converted to minutes with the flag
                    // false.
                    lCockpitInformation.SollzeitHeuteInMinuten = KonvertierFunktionen.MinutenFromString(lMABericht.HeuteSollZeit, false);
                    lCockpitInformation.IstzeitHeuteInMinuten = KonvertierFunktionen.MinutenFromString(lMABericht.HeuteIstZeit, false);
                    lCockpitInformation.FehlerVorhanden = lMABericht.FehlerVorhanden;
                    lCockpitInformation.GleitzeitSaldoInMinuten = KonvertierFunktionen.MinutenFromString(lMABericht.GZSaldo, false);
                    lCockpitInformation.ÜberzeitSaldoInMinuten = KonvertierFunktionen.MinutenFromString(lMABericht.ZK3Saldo, false);
                    lCockpitInformation.UrlaubRestanspruch = lMABericht.UrlaubRestanspruch;
                    lCockpitInformation.UrlaubsSaldo = lMABericht.Urlaubssaldo;
                    lCockpitInformation.AktuelleFunktion = lMABericht.LetzteStempelFunktion;
                    // When the last stamp has no function, the booking type's name is used
                    // instead; if the booking type is also missing, the field is null.
                    if (string.IsNullOrEmpty(lCockpitInformation.AktuelleFunktion))
                        lCockpitInformation.AktuelleFunktion = lMABericht.BuchungsArt?._Name;
                    lCockpitInformation.Mitarbeiter = lMitarbeiter._Name;

                    return lCockpitInformation;
                }
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Returns one entry per day for the employee from pVon to pBis. An unknown personnel
        /// number gives an empty list with no error text, and the status from SucheTagessummen is
        /// discarded.
        /// </summary>
        public List<Tagessumme> LiefereTagessummen(string pSecurityID, string pPersonalNummer, DateTime pVon, DateTime pBis)
        {
            try
            {
                var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                PrüfeSecurity(pSecurityID, lGlobaleDaten);

                using (var lTSZDB = Global.DBStart())
                {
                    var lMitarbeiter = BestimmeMitarbeiter(pPersonalNummer, lTSZDB);
                    if (lMitarbeiter == null)
                        return new List<Tagessumme>();

                    var istGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(lTSZDB, lGlobaleDaten);
                    var lTagesBuchungen = BcTagessummen.SucheTagessummen(lTSZDB, new List<Guid> { lMitarbeiter.IDDB }, pVon, pBis, lGlobaleDaten,
                        istGeräteÜberfällig, out _);

                    var lErgebnis = new List<Tagessumme>();
                    foreach (var lTD in lTagesBuchungen)
                    {
                        var nTs = new Tagessumme();
                        nTs.TagesArbeitszeitRegel = lTD.ColAZModell;
                        nTs.Buchungen = lTD.Bemerkung;
                        nTs.Datum = lTD.Datum;
                        nTs.IstzeitInMinuten = lTD.IstZeit;
                        nTs.SollzeitInMinuten = lTD.SollZeit;
                        nTs.GleitzeitSaldoInMinuten = lTD.GleitzeitSaldo;
                        // Both the overtime balance and ZK3Saldo carry the day's ZK3Saldo.
                        nTs.ÜberzeitSaldoInMinuten = lTD.ZK3Saldo;
                        nTs.ZK3Saldo = lTD.ZK3Saldo;
                        nTs.ZK4Saldo = lTD.ZK4Saldo;
                        nTs.ZK5Saldo = lTD.ZK5Saldo;
                        nTs.ZK6Saldo = lTD.ZK6Saldo;
                        nTs.ZK7Saldo = lTD.ZK7Saldo;
                        nTs.UrlaubsSaldoFormatiert = lTD._UrlaubsSaldo;
                        nTs.FehlerIstAktiv = lTD._BuchungsStatus == BuchungsStatus.BuchungssatzFehlerhaft;
                        nTs.UrlaubsTagHatMinuten = lTD.TBenutzerAZModell.AnzMinutenProUrlaubstag;

                        // With zero minutes per holiday day, UrlaubsTagHatMinuten takes
                        // FerienSaldo and the day count is fixed at 1.0, so no division by zero
                        // occurs.
                        if (nTs.UrlaubsTagHatMinuten == 0)
                        {
                            nTs.UrlaubsTagHatMinuten = lTD.FerienSaldo;
                            nTs.UrlaubsSaldoInTagen = 1.0M;
                        }
                        else
                            nTs.UrlaubsSaldoInTagen = Math.Round((decimal)lTD.FerienSaldo / nTs.UrlaubsTagHatMinuten, 3);

                        lErgebnis.Add(nTs);
                    }

                    return lErgebnis;
                }
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Returns the summed actual and target minutes for the range. Unknown or inactive
        /// employees return early with only FehlerInfo.
        /// </summary>
        public Zusammenfassung LiefereZusammenfassung(string pSecurityID, string pPersonalNummer, DateTime pVon, DateTime pBis)
        {
            try
            {
                var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(Global.ServerPfad);
                PrüfeSecurity(pSecurityID, lGlobaleDaten);

                using (var lTSZDB = Global.DBStart())
                {
                    var lMitarbeiter = BestimmeMitarbeiter(pPersonalNummer, lTSZDB);
                    var zusammenfassung = new Zusammenfassung();
                    if (lMitarbeiter == null)
                    {
                        zusammenfassung.FehlerInfo = $"Mitarbeiter mit PersNr {pPersonalNummer} nicht gefunden.";
                        return zusammenfassung;
                    }
                    if (!lMitarbeiter.Aktiv)
                    {
                        zusammenfassung.FehlerInfo = $"Mitarbeiter mit PersNr {pPersonalNummer} nicht mehr aktiv.";
                        return zusammenfassung;
                    }

                    var istGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(lTSZDB, lGlobaleDaten);
                    var lTagesBuchungen = BcTagessummen.SucheTagessummen(lTSZDB, new List<Guid> { lMitarbeiter.Id },
                        pVon, pBis, lGlobaleDaten, istGeräteÜberfällig, out var lStatus);

                    // An empty range sums to 0 for both values.
                    zusammenfassung.IstzeitInMinuten = lTagesBuchungen.Sum(x => x.IstZeit);
                    zusammenfassung.SollzeitInMinuten = lTagesBuchungen.Sum(x => x.SollZeit);
                    // The error flag comes from the status that SucheTagessummen reports, not from
                    // the individual days.
                    zusammenfassung.FehlerVorhanden = !lStatus.BuchungenSindFehlerfrei;

                    return zusammenfassung;
                }
            }
            catch (FaultException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new FaultException(ex.Message);
            }
        }

        /// <summary>
        /// Returns the first match for the personnel number, or null. Callers handle null and check
        /// Aktiv themselves where needed.
        /// </summary>
        private static TBenutzer BestimmeMitarbeiter(string pPersonalNummer, TSZDB lTSZDB)
        {
            return TSZDBEx.SucheMitarbeiter(lTSZDB, pPersNr: pPersonalNummer).FirstOrDefault();
        }

        /// <summary>
        /// Throws a FaultException when no ID is configured, so every secured call fails until the
        /// setting exists, and also when the given ID differs. The comparison is an exact ordinal
        /// match, case included, and a null ID never matches a configured one.
        /// </summary>
        private void PrüfeSecurity(string pSecurityID, GlobaleDaten pGlobaleDaten)
        {
            if (String.IsNullOrEmpty(pGlobaleDaten.Einstellungen.WebserviceSecurityID))
                throw new FaultException("WebserviceSecurityID nicht gesetzt! TimeSafeZeiterfassung.config anpassen.");

            if (pSecurityID != pGlobaleDaten.Einstellungen.WebserviceSecurityID)
                throw new FaultException("Zugriff verweigert, falsche WebserviceSecurityID!");
        }
    }
}
