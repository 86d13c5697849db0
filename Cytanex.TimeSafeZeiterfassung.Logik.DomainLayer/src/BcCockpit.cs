/*
 * Gathers one employee's cockpit figures and turns them into display text. LiefereCockpitDaten
 * checks whether devices are overdue and rebuilds the employee's bookings. It then reads the
 * current presence and loads daily sums from yesterday up to year end or the exit date, saving the
 * database if that search changed data. Balances come from yesterday's sum, today's actual and
 * target times from today's sum, and the remaining leave from the range's last day.
 * LiefereCockpitInfo and LiefereAnwesenheitsText only format a CockpitDaten that has already been
 * filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    // enthält die Business-Logik für das Cockpit
    public class BcCockpit
    {
        #region Einstieg in die Logik

        public static CockpitDaten LiefereCockpitDaten(TSZDB pDB, GlobaleDaten pGlobaleDaten, TBenutzer pMitarbeiter)
        {
            CockpitDaten lResultat = new CockpitDaten();

            // PerDatum is yesterday because all balances below are read from yesterday's daily
            // sum, not today's.
            lResultat.PerDatum = pGlobaleDaten.Uhr.AktuelleZeit.Date.AddDays(-1);

            bool lGeraeteSindUeberfaellig = BcGeräte.SindGeräteÜberfällig(pDB, pGlobaleDaten);

            // Bookings are built before presence and daily sums are read, so both work on current
            // bookings; the same overdue flag is passed to BildeBuchungen and SucheTagessummen.
            BcBuchungen.BildeBuchungen(pDB, pGlobaleDaten, lGeraeteSindUeberfaellig, pMitarbeiter.Id);

            // Anwesenheitsstatus  
            TAnwesenheit lBuchungsDaten = BcAnwesenheit.BestimmeAnwesenheitDesMitarbeiters(
            pDB, pMitarbeiter, pGlobaleDaten.Uhr.AktuelleZeit);

            lResultat.IstAnwesend = lBuchungsDaten.Anwesend;
            lResultat.AnAbwesendSeit = lBuchungsDaten.Zeitpunkt;
            lResultat.AntragVon = lBuchungsDaten.AntragVon;
            lResultat.AntragBis = lBuchungsDaten.AntragBis;
            // A booking type attached to the last stamp function takes precedence over the plain
            // booking type stored on the presence record.
            if (lBuchungsDaten.Funktion == null)
            {
                lResultat.BuchungsArt = lBuchungsDaten.Buchungsart;
            }
            else
            {
                lResultat.BuchungsArt = lBuchungsDaten.Funktion.tBuchungsArt;
            }
            lResultat.LetzteStempelFunktion = lBuchungsDaten.Funktion?.BezeichnungDB;

            DateTime lHeute = pGlobaleDaten.Uhr.AktuelleZeit.Date;
            DateTime lGestern = lHeute.AddDays(-1).Date;
            DateTime lEndeJahr = new DateTime(lHeute.Year, 12, 31);
            DateTime? lAustrittsDatum = pMitarbeiter.AustrittsDatumDB;

            // Caps the range at an exit date before 31 December. For example, an exit on 30 June
            // makes the search run from yesterday to 30 June, and the remaining leave then refers
            // to that day.
            if (lAustrittsDatum.HasValue && lAustrittsDatum.Value < lEndeJahr)
            {
                lEndeJahr = lAustrittsDatum.Value;
            }

            BcTagessummen.TSStatus lBuchungsStatus;
            List<TTagessumme> lTagessummen = BcTagessummen.SucheTagessummen(
                pDB, new List<Guid> { pMitarbeiter.Id }, lGestern, lEndeJahr, pGlobaleDaten,
                lGeraeteSindUeberfaellig, out lBuchungsStatus);
            // SucheTagessummen can alter data while computing, and the result is written back only
            // when its status reports a change.
            if(lBuchungsStatus.DatenWurdenGeändert)
            {
                pDB.Speichere(true);
            }

            lResultat.FehlerVorhanden = !lBuchungsStatus.BuchungenSindFehlerfrei;
            // FirstOrDefault gives null when no sum exists for that day; the ?. accesses below
            // then pass null into MinutenToString.
            TTagessumme lTagessummeGestern = lTagessummen.Where(lTS => lTS.Datum == lGestern).FirstOrDefault();
            TTagessumme lTagessummeHeute = lTagessummen.Where(lTS => lTS.Datum == lHeute).FirstOrDefault();
            TTagessumme lTagessummeAmEnde = lTagessummen.Where(lTS => lTS.Datum == lEndeJahr).FirstOrDefault();

            lResultat.GZSaldo = KonvertierFunktionen.MinutenToString(lTagessummeGestern?.GleitzeitSaldo);
            lResultat.Urlaubssaldo = lTagessummeGestern?._UrlaubsSaldo;

            lResultat.ZK3Saldo = KonvertierFunktionen.MinutenToString(lTagessummeGestern?.ZK3Saldo);
            lResultat.ZK4Saldo = KonvertierFunktionen.MinutenToString(lTagessummeGestern?.ZK4Saldo);
            lResultat.ZK5Saldo = KonvertierFunktionen.MinutenToString(lTagessummeGestern?.ZK5Saldo);
            lResultat.ZK6Saldo = KonvertierFunktionen.MinutenToString(lTagessummeGestern?.ZK6Saldo);
            lResultat.ZK7Saldo = KonvertierFunktionen.MinutenToString(lTagessummeGestern?.ZK7Saldo);

            lResultat.HeuteIstZeit = KonvertierFunktionen.MinutenToString(lTagessummeHeute?.IstZeit);
            lResultat.HeuteSollZeit = KonvertierFunktionen.MinutenToString(lTagessummeHeute?.SollZeit);
            // Lifted nullable subtraction gives null if either sum or value is missing. For
            // example, 480 actual minus 450 target gives 30 minutes.
            int? lDifferenz = lTagessummeHeute?.IstZeit - lTagessummeHeute?.SollZeit;
            lResultat.HeuteDifferenz = KonvertierFunktionen.MinutenToString(lDifferenz, false, true);

            // Unlike Urlaubssaldo, which is yesterday's leave balance, this is the leave balance
            // on the last day of the range.
            lResultat.UrlaubRestanspruch = lTagessummeAmEnde?._UrlaubsSaldo;

            return lResultat;
        }

        public static string LiefereCockpitInfo(
            CockpitDaten pCockpit, SystemEinstellungen pSystemeinstellungen,
            string pTextCockpitInfoPerGestern, string pTextCockpitInfoSaldo, string pTextCockpitInfoOffen)
        {
            // One line per value follows the header text. Trim on the abbreviation-plus-label part
            // drops the leading space when an abbreviation is empty.
            string lResultat = pTextCockpitInfoPerGestern + Environment.NewLine;

            lResultat += $"{pSystemeinstellungen.ZK1Kürzel} {pTextCockpitInfoSaldo}".Trim() +
                $" {pCockpit.GZSaldo}" + Environment.NewLine;
            lResultat += $"{pSystemeinstellungen.ZK2Kürzel} {pTextCockpitInfoSaldo}".Trim() +
                $" {pCockpit.Urlaubssaldo}" + Environment.NewLine;
            lResultat += $"{pSystemeinstellungen.ZK2Kürzel} {pTextCockpitInfoOffen}" +
                $" {pCockpit.UrlaubRestanspruch}" + Environment.NewLine;

            // pCockpit.xxSaldo liefert hier den Wert von Gestern
            if (pSystemeinstellungen.ZK3Sichtbar && pCockpit.ZK3Saldo != "0:00")
            {
                // ZK3 to ZK7 are each listed only when visible in the settings and their balance
                // text is not "0:00"; a null text also passes this check.
                lResultat += $"{pSystemeinstellungen.ZK3Kürzel} {pTextCockpitInfoSaldo}".Trim() +
                $" {pCockpit.ZK3Saldo}" + Environment.NewLine;
            }
            if (pSystemeinstellungen.ZK4Sichtbar && pCockpit.ZK4Saldo != "0:00")
            {
                lResultat += $"{pSystemeinstellungen.ZK4Kürzel} {pTextCockpitInfoSaldo}".Trim() +
                $" {pCockpit.ZK4Saldo}" + Environment.NewLine;
            }
            if (pSystemeinstellungen.ZK5Sichtbar && pCockpit.ZK5Saldo != "0:00")
            {
                lResultat += $"{pSystemeinstellungen.ZK5Kürzel} {pTextCockpitInfoSaldo}".Trim() +
                $" {pCockpit.ZK5Saldo}" + Environment.NewLine;
            }
            if (pSystemeinstellungen.ZK6Sichtbar && pCockpit.ZK6Saldo != "0:00")
            {
                lResultat += $"{pSystemeinstellungen.ZK6Kürzel} {pTextCockpitInfoSaldo}".Trim() +
                $" {pCockpit.ZK6Saldo}" + Environment.NewLine;
            }
            if (pSystemeinstellungen.ZK7Sichtbar && pCockpit.ZK7Saldo != "0:00")
            {
                lResultat += $"{pSystemeinstellungen.ZK7Kürzel} {pTextCockpitInfoSaldo}".Trim() +
                $" {pCockpit.ZK7Saldo}";
            }

            // The final Trim removes the trailing line break left when the last written line is
            // not ZK7's, since only ZK7's line omits it.
            return lResultat.Trim();
        }

        public static string LiefereAnwesenheitsText(string pDetails, CockpitDaten pDaten, string pSeitText)
        {
            string lFormat;
            string lResultat;

            // A request period takes precedence over the presence timestamp. It requires AntragVon
            // to be set too, because .Value throws on a null.
            if (pDaten.AntragBis != null)
            {
                string lVon = pDaten.AntragVon.Value.ToString(Konstanten.DatumsFormat.DatumKompakt);
                string lBis = pDaten.AntragBis.Value.ToString(Konstanten.DatumsFormat.DatumKompakt);
                lResultat = pDetails + $" {lVon} - {lBis}";
            }
            else
            {
                if (pDaten.AnAbwesendSeit == null)
                {
                    // With neither a request nor a timestamp, only the details are shown.
                    return pDetails;
                }

                // A timestamp from today shows only hours and minutes, and older ones include
                // weekday and date. DateTime.Today reads the system clock, not pGlobaleDaten.Uhr.
                lFormat = pDaten.AnAbwesendSeit.Value.Date.Equals(DateTime.Today) ?
                  Konstanten.DatumsFormat.StundenMinuten :
                  Konstanten.DatumsFormat.VollesFormatMitWochenTagMitStundenMinuten;

                // Result reads as details, the "since" text and the formatted timestamp, separated
                // by spaces.
                lResultat = $"{pDetails} {pSeitText} {pDaten.AnAbwesendSeit.Value.ToString(lFormat)}";
            }

            return lResultat;
        }

        #endregion Einstieg in die Logik
    }
}
