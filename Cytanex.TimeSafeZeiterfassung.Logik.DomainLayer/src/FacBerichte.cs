using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte;
using System;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Factory for report exporters and report types. Each method returns a new instance and does
    /// nothing else, so callers only ever see the IBericht or IBerichtExport interfaces.
    /// </summary>
    public static class FacBerichte
    {
        /// <summary>
        /// A new exporter is created on every call. The exporter keeps no state of its own between
        /// exports.
        /// </summary>
        public static IBerichtExport PDFExporter()
        {
            return new BerichtExporterPDF();
        }

        /// <summary>
        /// The RTF counterpart of PDFExporter. It also returns a new instance on every call.
        /// </summary>
        public static IBerichtExport RTFExporter()
        {
            return new BerichtExporterRTF();
        }

        /// <summary>
        /// liefert einen Bericht Tagessummen
        /// </summary>
        /// <param name="pTagessummen">Daten für den Bericht</param>
        /// <param name="pDatumVon">Report von</param>
        /// <param name="pDatumBis">Report bis</param>
        /// <param name="pMitAuftragszeit">Sollen die Auftragszeiten im Summenbericht angezeigt werden?</param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereTagessummenBericht(System.Collections.Generic.List<TTagessumme> pTagessummen, DateTime pDatumVon, DateTime pDatumBis, bool pMitAuftragszeit,
                                                         GlobaleDaten pGlobaleDaten)
        {
            // The flag decides whether order times appear in the daily-totals report. Data and
            // date range are passed on unchanged.
            return new BerichtTagessummen(pTagessummen, pDatumVon, pDatumBis, pMitAuftragszeit, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Bericht Summen der Buchungen je Buchungsart gruppiert je Mitarbeiter
        /// </summary>
        /// <param name="pBuchungen">Daten für den Bericht</param>
        /// <param name="pDatumVon"></param>
        /// <param name="pDatumBis"></param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereSummenProBuchungsartGruppiertMA(System.Collections.Generic.List<TBuchung> pBuchungen, DateTime pDatumVon, DateTime pDatumBis,
                                                                      GlobaleDaten pGlobaleDaten)
        {
            // Returns per-booking-type totals grouped by employee, for the given date range.
            return new BerichtSummenProBuchungsartGruppiertMA(pBuchungen, pDatumVon, pDatumBis, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Bericht Saldoübersicht
        /// </summary>
        /// <param name="pTagessummen">Daten für den Bericht</param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereSaldoÜbersichtBericht(TSZDB pDB, System.Collections.Generic.List<TTagessumme> pTagessummen, DateTime pVonDatum, DateTime pBisDatum, GlobaleDaten pGlobaleDaten)
        {
            // Unlike the other reports, this one also receives the database object TSZDB directly,
            // in addition to the global data.
            return new BerichtSaldoÜbersicht(pDB, pTagessummen, pVonDatum, pBisDatum, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Bericht Buchungen
        /// </summary>
        /// <param name="pBuchungen">Daten für den Bericht</param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereBuchungsBericht(System.Collections.Generic.List<TBuchung> pBuchungen, DateTime pDatumVon, DateTime pDatumBis, TAnzeigeFilter pBuchungsFilter, TBuchungsArt pBuchungsArt,
                                                      GlobaleDaten pGlobaleDaten)
        {
            // The filter and booking type are passed to the report together with the bookings.
            // This method does no filtering of its own.
            return new BerichtBuchungen(pBuchungen, pDatumVon, pDatumBis, pBuchungsFilter, pBuchungsArt, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Unterbericht Summen der Buchungen je Buchungsart aus der Buchungsmatrix
        /// </summary>
        /// <param name="pBuchungen">Daten für den Bericht</param>
        /// <param name="pBenutzer">Daten für den Bericht</param>
        /// <param name="pGlobaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereUnterBerichtSummenProBuchungsart(System.Collections.Generic.List<TBuchung> pBuchungen, TBenutzer pBenutzer, GlobaleDaten pGlobaleDaten)
        {
            // Overload taking bookings. The overload below builds the same subreport from daily
            // totals instead.
            return new UnterBerichtSummenProBuchungsart(pBuchungen, pBenutzer, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Unterbericht Summen der Buchungen je Buchungsart aus den Tagessummen
        /// </summary>
        /// <param name="pTagessummen">Daten für den Bericht</param>
        /// <param name="pBenutzer">Daten für den Bericht</param>
        /// <param name="pGlobaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereUnterBerichtSummenProBuchungsart(System.Collections.Generic.List<TTagessumme> pTagessummen, TBenutzer pBenutzer, GlobaleDaten pGlobaleDaten)
        {
            // Overload taking daily totals. Both overloads return
            // UnterBerichtSummenProBuchungsart.
            return new UnterBerichtSummenProBuchungsart(pTagessummen, pBenutzer, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Unterbericht Summen der Buchungen je Gruppierung
        /// </summary>
        /// <param name="pAuftragsbuchungen">Daten für den Bericht</param>
        /// <param name="pGruppierungseinheit">Daten für den Bericht</param>
        /// <param name="pSortiertNachNummer">Daten für den Bericht</param>
        /// <param name="pGlobaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereUnterBerichtSummenProGruppierungseinheit(System.Collections.Generic.List<TBuchung> pAuftragsbuchungen, int pGruppierungseinheit, bool pSortiertNachNummer, GlobaleDaten pGlobaleDaten)
        {
            // The grouping unit is passed as a plain int, and the flag sets whether rows are
            // sorted by number.
            return new UnterBerichtSummenProGruppierungseinheit(pAuftragsbuchungen, pGruppierungseinheit, pSortiertNachNummer, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Bericht Summen der Buchungen je Buchungsart
        /// </summary>
        /// <param name="pBuchungen">Daten für den Bericht</param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereSummenProBuchungsartBericht(System.Collections.Generic.List<TBuchung> pBuchungen, DateTime pDatumVon, DateTime pDatumBis, TAnzeigeFilter pBuchungsFilter, TBuchungsArt pBuchungsArt,
                                                                  GlobaleDaten pGlobaleDaten)
        {
            // Takes the same parameters as LiefereBuchungsBericht but returns the
            // totals-per-booking-type report.
            return new BerichtSummenProBuchungsart(pBuchungen, pDatumVon, pDatumBis, pBuchungsFilter, pBuchungsArt, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Bericht Stempelfunktionen
        /// </summary>
        /// <param name="pStempelFunktionen">Daten für den Bericht</param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereStempelFunktionenBericht(System.Collections.Generic.List<TStempelFunktion> pStempelFunktionen, GlobaleDaten pGlobaleDaten)
        {
            // Lists the given clocking functions in a report.
            return new BerichtStempelFunktionen(pStempelFunktionen, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Bericht Feiertagskalender
        /// </summary>
        /// <param name="pKalender">Daten für den Bericht</param>
        /// <param name="pJahr">Daten für den Bericht</param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereFeiertagsKalenderBericht(TFeiertagsKalender pKalender, int pJahr, GlobaleDaten pGlobaleDaten)
        {
            // The year is passed separately from the calendar.
            return new BerichtFeiertage(pKalender, pJahr, pGlobaleDaten);
        }

        /// <summary>
        /// liefert einen Bericht Mitarbeiter
        /// </summary>
        /// <param name="pMitarbeiter">Daten für den Bericht</param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereMitarbeiterBericht(System.Collections.Generic.List<TBenutzer> pMitarbeiter, GlobaleDaten pGlobaleDaten)
        {
            return new BerichtMitarbeiter(pMitarbeiter, pGlobaleDaten);
        }


        /// <summary>
        /// liefert einen Bericht, der eine Vorlage für die Kartendruck ist
        /// </summary>
        /// <param name="pMitarbeiter">Daten für den Bericht</param>
        /// <param name="globaleDaten">Abstrakter Zugriff zur objektorieniterten DB Datenschiht</param>
        /// <returns></returns>
        public static IBericht LiefereKartendruck(System.Collections.Generic.List<TBenutzer> pMitarbeiter, GlobaleDaten pGlobaleDaten)
        {
            // Returns a template report for printing cards for the given staff list.
            return new Kartendruck(pMitarbeiter, pGlobaleDaten);
        }


        /// <summary>
        /// liefert den Bericht Auftragsblätter
        /// </summary>
        /// <param name="pAufträge"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <returns></returns>
        public static IBericht LiefereAuftragsblätterBericht(System.Collections.Generic.List<TAuftrag> pAufträge, GlobaleDaten pGlobaleDaten)
        {
            // Returns one report covering all the given orders.
            return new BerichtAuftragsblätter(pAufträge, pGlobaleDaten);
        }


        /// <summary>
        /// liefert den Bericht Arbeitsschritte
        /// </summary>
        /// <param name="pArbeitsschritte"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <returns></returns>
        public static IBericht LiefereArbeitsschritteBericht(System.Collections.Generic.List<TArbeitsschritt> pArbeitsschritte, GlobaleDaten pGlobaleDaten)
        {
            return new BerichtArbeitsschritte(pArbeitsschritte, pGlobaleDaten);
        }

        /// <summary>
        /// liefert den Bericht Kostenstelenn
        /// </summary>
        /// <param name="pKostenstellen"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <returns></returns>
        public static IBericht LiefereArbeitsschritteBericht(System.Collections.Generic.List<TKostenstelle> pKostenstellen, GlobaleDaten pGlobaleDaten)
        {
            // This overload shares its name with the work-steps report, yet returns the
            // cost-centre report. The compiler picks it only by the list element type.
            return new BerichtKostenstellen(pKostenstellen, pGlobaleDaten);
        }
    }
}
