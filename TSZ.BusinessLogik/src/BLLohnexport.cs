/*
 * Builds the payroll export rows for a set of daily summaries (TTagessumme) and a date range.
 * BerechneDaten first sums the non-deleted bookings per employee, cost centre and wage type. It
 * then sets each employee's overall booking total on those rows. After that it appends one row per
 * employee for each balance wage type that the system settings map to an existing TLohnart. The
 * holiday balance row is built by ErzeugeTSSalden, which reloads daily summaries per employee from
 * the database from the start of the year or the entry date. BerechneStundenlohnDaten is a
 * separate entry point that returns each employee's target time and latest daily summary.
 */
using System;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.BusinessLogik.Lohnexport;
using System.Linq;

namespace TSZ.BusinessLogik;

public static class BLLohnexport
{
    /// <summary>
    /// pVonDatum and pBisDatum are only passed on to ErzeugeTSSalden. Every other row is derived
    /// solely from pTagessummen, so the caller decides which days count.
    /// </summary>
    public static List<LohnexportVM> BerechneDaten(TSZDB pDB, GlobaleDaten pGlobaleDaten, List<TTagessumme> pTagessummen, DateTime pVonDatum, DateTime pBisDatum)
    {
        // Flattens all bookings of all summaries, skips deleted ones and groups by employee, the
        // booking type's wage type and the booking's cost centre, summing BerechneteDauer.
        // Example: two bookings of 120 and 360 minutes with the same key give one row of 480.
        // Groups without a wage type are built and then dropped by the final Where.
        List<LohnexportVM> lEinträge = (from lBu in pTagessummen.SelectMany(lTS => lTS.Buchungen, (lTS, lBu) => new { lTS, lBu }).Where(e => !e.lBu.Geloescht).GroupBy(e => new { MA = e.lBu.TBenutzer, LA = e.lBu.TBuchungsArt.TLohnart, KST = e.lBu.TKostenstelle }, e => e.lBu)
                                        orderby lBu.Key.MA._Name, lBu.Key.KST?.Nummer, lBu.Key.LA?.Nummer
                                        select new
                                        {
                                            g = lBu.Key,
                                            lBuchungen = lBu
                                        } into g
                                        select new LohnexportVM(g.g.MA, g.g.KST, g.lBuchungen.Sum(x => x.BerechneteDauer), g.g.LA)).Where(e => e._Lohnart != null).ToList();

        // prozentuale anteile berechnen
        BerechneProzentualeAnteile(lEinträge);

        // The totals are set before any balance row is appended. Only booking rows therefore carry
        // a per-employee total, and the balances do not inflate it.
        Lohnexport.Einstellungen lEinstellungen = Lohnexport.Einstellungen.Neu(pGlobaleDaten.SystemEinstellungen);
        // Each configured wage type id is looked up in the same way. When no TLohnart matches,
        // that row kind is left out entirely.
        TLohnart lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartSoll);
        if (lLA != null)
        {
            // One target-time row per employee. The cost centre comes from the employee record,
            // not from a booking, and SollZeit is summed over all days in the list.
            var lEinträgeNeu = from lTS in pTagessummen
                               group lTS by lTS.TBenutzer into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g
                               } into g
                               select new LohnexportVM(g.g, g.g.TKostenstelle, g.lGruppe.Sum(x => x.SollZeit), lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartIst);
        if (lLA != null)
        {
            // Same shape as the target-time block, but summing IstZeit. Order does not matter for
            // a sum, so no date sort is needed here.
            var lEinträgeNeu = from lTS in pTagessummen
                               group lTS by lTS.TBenutzer into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g
                               } into e
                               select new LohnexportVM(e.g, e.g.TKostenstelle, e.lGruppe.Sum(x => x.IstZeit), lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartGZ);
        if (lLA != null)
        {
            // Sorting by date before grouping matters: GroupBy keeps the source order inside each
            // group, so Last() is the latest day. Example: days with GleitzeitSaldo 10, 20, 30
            // yield 30, not a sum.
            var lEinträgeNeu = from lTS in pTagessummen
                               orderby lTS.Datum
                               group lTS by new { lMA = lTS.TBenutzer } into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g
                               } into e
                               select new LohnexportVM(e.g.lMA, e.g.lMA.TKostenstelle, e.lGruppe.Last().GleitzeitSaldo, lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        // ZK3 through ZK7 repeat the latest-day balance pattern, each reading its own saldo
        // property. ToList in some blocks only materialises the group and does not change which
        // element Last() returns.
        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartZK3);
        if (lLA != null)
        {
            var lEinträgeNeu = from lTS in pTagessummen
                               orderby lTS.Datum
                               group lTS by new { lMA = lTS.TBenutzer } into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g
                               } into e
                               select new LohnexportVM(e.g.lMA, e.g.lMA.TKostenstelle, e.lGruppe.Last().ZK3Saldo, lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartZK4);
        if (lLA != null)
        {
            var lEinträgeNeu = from lTS in pTagessummen
                               orderby lTS.Datum
                               group lTS by new { lMA = lTS.TBenutzer } into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g.ToList()
                               } into e
                               select new LohnexportVM(e.g.lMA, (e.g.lMA).TKostenstelle, e.lGruppe.Last().ZK4Saldo, lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartZK5);
        if (lLA != null)
        {
            var lEinträgeNeu = from lTS in pTagessummen
                               orderby lTS.Datum
                               group lTS by new { lMA = lTS.TBenutzer } into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g.ToList()
                               } into e
                               select new LohnexportVM(e.g.lMA, e.g.lMA.TKostenstelle, e.lGruppe.Last().ZK5Saldo, lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartZK6);
        if (lLA != null)
        {
            var lEinträgeNeu = from lTS in pTagessummen
                               orderby lTS.Datum
                               group lTS by new { lMA = lTS.TBenutzer } into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g.ToList()
                               } into e
                               select new LohnexportVM(e.g.lMA, (e.g.lMA).TKostenstelle, e.lGruppe.Last().ZK6Saldo, lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartZK7);
        if (lLA != null)
        {
            var lEinträgeNeu = from lTS in pTagessummen
                               orderby lTS.Datum
                               group lTS by new { lMA = lTS.TBenutzer } into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g.ToList()
                               } into e
                               select new LohnexportVM(e.g.lMA, (e.g.lMA).TKostenstelle, e.lGruppe.Last().ZK7Saldo, lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        // Holiday balance as of the last day in the list. It is taken directly from FerienSaldo,
        // unlike the holiday accrual row below.
        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartFerienSaldo);
        if (lLA != null)
        {
            var lEinträgeNeu = from lTS in pTagessummen
                               orderby lTS.Datum
                               group lTS by new { lMA = lTS.TBenutzer } into g
                               select new
                               {
                                   g = g.Key,
                                   lGruppe = g
                               } into e
                               select new LohnexportVM(e.g.lMA, e.g.lMA.TKostenstelle, e.lGruppe.Last().FerienSaldo, lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        // The holiday accrual row recomputes a figure per employee in ErzeugeTSSalden, including
        // database reads. That is why this block is slower than the others.
        lLA = pDB.tLohnarten.FirstOrDefault(x => x.Id == lEinstellungen.LohnartFerienBilanz);
        if (lLA != null)
        {
            var lEinträgeNeu = from lTSS in ErzeugeTSSalden(pDB, pGlobaleDaten, pTagessummen, pVonDatum, pBisDatum)
                               select new LohnexportVM(lTSS.MA, lTSS.MA.TKostenstelle, lTSS.Anspruch, lLA);
            lEinträge.AddRange(lEinträgeNeu);
        }

        return lEinträge;
    }

    /// <summary>
    /// Groups the given rows by employee id and sums _TotalMinuten. Every row's employee appears
    /// among the groups, so First always finds a match. The grouping is a deferred query and is
    /// evaluated again on each First call. Example: rows of 120 and 360 minutes for one employee
    /// both receive 480.
    /// </summary>
    private static void BerechneProzentualeAnteile(List<LohnexportVM> pEinträge)
    {
        var lBerechnungen = from e in pEinträge
                            group e by new { e._Mitarbeiter.Id } into g
                            select new
                            {
                                g = g.Key,
                                lGruppe = g
                            } into g
                            select new
                            {
                                g.g.Id,
                                TOTAL = g.lGruppe.Sum(x => x._TotalMinuten)
                            };

        foreach (LohnexportVM lVM in pEinträge)
        {
            var lAnteil = lBerechnungen.First(o => o.Id == lVM._Mitarbeiter.Id);
            lVM.SetzeTotalFürMitarbeiter(lAnteil.TOTAL);
        }
    }

    /// <summary>
    /// Returns one entry per employee, ordered by name. Each entry holds the summed SollZeit and
    /// that employee's latest daily summary, found through the date sort before grouping.
    /// </summary>
    public static List<StundenlohnDaten> BerechneStundenlohnDaten(List<TTagessumme> pTagessummen)
    {
        var lEinträge = from lTS in pTagessummen
                        orderby lTS.Datum
                        group lTS by new { MA = lTS.TBenutzer } into g
                        orderby g.Key.MA._Name
                        select new
                        {
                            g = g.Key,
                            lGruppe = g
                        } into g
                        select new StundenlohnDaten(g.g.MA, g.lGruppe.Sum(x => x.SollZeit), g.lGruppe.Last());
        return lEinträge.ToList();
    }

    /// <summary>
    /// Computes a holiday figure per employee over the current year up to pBisDatum. pVonDatum is
    /// not used here.
    /// </summary>
    private static List<TSSaldo> ErzeugeTSSalden(TSZDB pDB, GlobaleDaten pGlobaleDaten, List<TTagessumme> pTagessummen, DateTime pVonDatum, DateTime pBisDatum)
    {
        var lSalden = (from lTS in pTagessummen
                       group lTS by lTS.TBenutzer into e
                       select new TSSaldo
                       {
                           MA = e.Key,
                           Anspruch = 0
                       }).ToList();

        decimal lTageImJahr;
        // The accrual divisor is the length of the year containing pBisDatum.
        if (DateTime.IsLeapYear(pBisDatum.Year)) lTageImJahr = 366; else lTageImJahr = 365;

        // erster tag des jahres
        DateTime lJanuar1 = new DateTime(pBisDatum.Year, 1, 1);

        foreach (var lSaldo in lSalden)
        {
            // falls der mitarbeiter später eingetreten ist, als das jahr begonnnen hat, müssen wir ab den eintrittsdatum rechnen
            DateTime lStartdatum;

            // The counting starts at the later of the entry date and 1 January. Days before
            // employment then accrue nothing.
            if (lSaldo.MA.Startdatum > lJanuar1)
            {
                lStartdatum = lSaldo.MA.Startdatum;
            }
            else
            {
                lStartdatum = lJanuar1;
            }


            // lade tagessummen
            Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcTagessummen.TSStatus lDummy;
            // Loading starts one day before the start date so that the previous day's FerienSaldo
            // is available as the opening value. The returned status is ignored.
            var lTSM = Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcTagessummen.SucheTagessummen(pDB, new List<Guid>() { lSaldo.MA.Id }, lStartdatum.AddDays(-1), pBisDatum, pGlobaleDaten, false, out lDummy);

            // urlaubsanspruch für die aktuellen tage
            var lAnspruch = lTSM.Where(lTS => lTS.Datum >= lStartdatum).Select(lTS => lTS.TBenutzerAZModell.AnzMinutenUrlaubProJahr).Sum() / lTageImJahr;
            // Each day accrues the working-time model's yearly holiday minutes divided by the year
            // length. Example: 36500 per year over 73 days gives 36500 × 73 / 365 = 7300.
            // Convert.ToInt32 rounds half to even.
            lSaldo.Anspruch = lSaldo.Anspruch + Convert.ToInt32(lAnspruch);

            // ferienbezug
            var lBezüge = lTSM.Where(lTS => lTS.Datum >= lStartdatum).Select(lTS => Ferienbezug(lTS)).Sum();
            // Adds the day-by-day holiday values of the bookings from the start date onward, as
            // computed by Ferienbezug.
            lSaldo.Anspruch = lSaldo.Anspruch + lBezüge;

            // feriensaldo vom vortag des startdatums übernehmen
            if (lTSM.Count > 0 && lTSM[0].Datum < lStartdatum)
            {
                // The opening balance is carried over only if the first loaded summary lies before
                // the start date. With no summaries, or none before the start, nothing is added.
                lSaldo.Anspruch += lTSM[0].FerienSaldo;
            }
        }

        return lSalden;
    }

    // berechnet den ferienbezug eines tages
    private static int Ferienbezug(TTagessumme pTS)
    {
        // Each non-deleted booking contributes its duration times its booking type's FerienFaktor.
        // Example: 480 minutes with factor 1 add 480.
        return pTS.Buchungen.Where(lBu => !lBu.Geloescht).Select(lBu => lBu.BerechneteDauer * lBu.TBuchungsArt.FerienFaktor).Sum() ?? 0;
    }

    /// <summary>
    /// Read-only result of BerechneStundenlohnDaten. _Sollzeit is the sum over all listed days, and
    /// _Tagessumme is the employee's latest day.
    /// </summary>
    public class StundenlohnDaten
    {
        public readonly TTagessumme _Tagessumme;
        public readonly TBenutzer _Mitarbeiter;
        public readonly int _Sollzeit;

        public StundenlohnDaten(TBenutzer pMitarbeiter, int pSollzeit, TTagessumme pTagessumme)
        {
            _Mitarbeiter = pMitarbeiter;
            _Sollzeit = pSollzeit;
            _Tagessumme = pTagessumme;
        }
    }

    /// <summary>
    /// Mutable accumulator for ErzeugeTSSalden. Anspruch starts at 0 and is built up in three
    /// additions per employee.
    /// </summary>
    private class TSSaldo
    {
        public int Anspruch { get; set; }

        public TBenutzer MA { get; set; }
    }
}
