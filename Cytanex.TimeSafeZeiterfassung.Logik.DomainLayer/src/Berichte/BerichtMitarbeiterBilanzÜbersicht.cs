/*
 * Builds a section report that lists, for each employee, target and actual time, the latest
 * account balances and a vacation balance for the year of the end date, plus a total row. The data
 * constructor turns the passed day totals into one TSSaldo per employee through ErzeugeTSSalden.
 * That method also queries each employee's day totals from the start of the vacation year to work
 * out entitlement, carry-over and consumption. The constructor then loads the layout, sorts the
 * rows, binds them as DataSource, registers itself as the named item "mReport" and runs the report
 * at once.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    /// <summary>
    /// Summary description for BerichtSaldoÜbersicht.
    /// </summary>
    public partial class BerichtSaldoÜbersicht : SectionReport, IBericht
    {
        /// <summary>
        /// Built in the data constructor from the license key and the current time; the page footer
        /// reads its KundenName.
        /// </summary>
        public ILizenzInformation mLizenz;

        /// <summary>
        /// Row currently being formatted, set by Detail_Format.
        /// </summary>
        public BerichtSaldoÜbersicht.TSSaldo mAktuellerSaldo;
        /// <summary>
        /// Totals over all employees, filled by ErzeugeTSSalden through its out parameter.
        /// </summary>
        public BerichtSaldoÜbersicht.TSSaldo mSummenSaldo;
        public List<TSSaldo> mTSSalden;

        /// <summary>
        /// Holds this same instance, registered under the name "mReport" so the layout can reach
        /// it.
        /// </summary>
        private BerichtSaldoÜbersicht mReport;

        /// <summary>
        /// Set only when there is data, using the current culture's short date pattern "d".
        /// </summary>
        public string mZeitraum;
        public string mPerDatum;
        public string mBilanzJahr;
        public GlobaleDaten mGlobaleDaten;

        public bool mAlternate = true;

        /// <summary>
        /// Aggregates for one employee; times and vacation values are in minutes, and Saldo holds
        /// the employee's last day total in the range, from which the balance columns are read.
        /// </summary>
        public class TSSaldo
        {
            public TTagessumme Saldo;
            internal Int32 mSollzeit;
            internal Int32 mIstzeit;
            internal Decimal mBilanzUrlaubAnspruch;
            internal Int32 mBilanzUrlaubBezug;
            internal Int32 mBilanzUrlaubUebertrag;

            /// <summary>
            /// Returns the object itself, so the binding field "Instanz" yields the whole row
            /// object.
            /// </summary>
            public BerichtSaldoÜbersicht.TSSaldo Instanz
            {
                get { return this; }
            }

            public String _SollZeit
            {
                get { return KonvertierFunktionen.MinutenToString(mSollzeit, false, false); }
            }

            public String _IstZeit
            {
                get { return KonvertierFunktionen.MinutenToString(mIstzeit, false, false); }
            }

            public String _BilanzUrlaubAnspruch
            {
                // The decimal entitlement is truncated to whole minutes and shown in vacation
                // days, using the minutes per vacation day from the working time model of the last
                // day total.
                get { return KonvertierFunktionen.FormatiereUrlaubsAnspruch((Int32)mBilanzUrlaubAnspruch, Saldo.TBenutzerAZModell.AnzMinutenProUrlaubstag); }
            }

            public String _BilanzUrlaubAnspruchStunden
            {
                get { return KonvertierFunktionen.MinutenToString((Int32)mBilanzUrlaubAnspruch, false, false); }
            }

            public String _BilanzUrlaubUebertrag
            {
                get { return KonvertierFunktionen.FormatiereUrlaubsAnspruch(mBilanzUrlaubUebertrag, Saldo.TBenutzerAZModell.AnzMinutenProUrlaubstag); }
            }

            public String _BilanzUrlaubUebertragStunden
            {
                get { return KonvertierFunktionen.MinutenToString(mBilanzUrlaubUebertrag, false, false); }
            }

            public Int32 BilanzÜbertrag
            {
                get { return mBilanzUrlaubUebertrag; }
            }

            public String _BilanzUrlaubBezug
            {
                get { return KonvertierFunktionen.FormatiereUrlaubsAnspruch(mBilanzUrlaubBezug, Saldo.TBenutzerAZModell.AnzMinutenProUrlaubstag); }
            }

            public String _BilanzUrlaubBezugStunden
            {
                get { return KonvertierFunktionen.MinutenToString(mBilanzUrlaubBezug, false, false); }
            }

            public String _BilanzUrlaub
            {
                // Remaining vacation = entitlement (truncated) - consumption + carry-over; e.g.
                // 480.7 entitlement, 240 consumption and 960 carry-over give 480 - 240 + 960 =
                // 1200 minutes.
                get { return KonvertierFunktionen.FormatiereUrlaubsAnspruch(((Int32)mBilanzUrlaubAnspruch) - mBilanzUrlaubBezug + mBilanzUrlaubUebertrag, Saldo.TBenutzerAZModell.AnzMinutenProUrlaubstag); }
            }

            public String _BilanzUrlaubStunden
            {
                get { return KonvertierFunktionen.MinutenToString(((Int32)mBilanzUrlaubAnspruch) - mBilanzUrlaubBezug + mBilanzUrlaubUebertrag, false, false); }
            }

            public String _Mitarbeiter
            {
                get { return Saldo.TBenutzer._Name; }
            }

            public String _OrgEinheit
            {
                get { return Saldo.TBenutzer.TOrgEinheit.Name; }
            }

            public String _GleitzeitSaldo
            {
                get { return Saldo._GleitzeitSaldo; }
            }

            public String _ZK3Saldo
            {
                get { return Saldo._ZK3Saldo; }
            }
            public String _ZK4Saldo
            {
                get { return Saldo._ZK4Saldo; }
            }
            public String _ZK5Saldo
            {
                get { return Saldo._ZK5Saldo; }
            }
            public String _ZK6Saldo
            {
                get { return Saldo._ZK6Saldo; }
            }
            public String _ZK7Saldo
            {
                get { return Saldo._ZK7Saldo; }
            }

            public String _UrlaubsSaldo
            {
                get { return Saldo._UrlaubsSaldo; }
            }

            public String _UrlaubsSaldoStunden
            {
                // Vacation balance of the last day total, formatted as hours and minutes rather
                // than days.
                get { return KonvertierFunktionen.MinutenToString(Saldo.FerienSaldo, false, false); }
            }
        }

        public BerichtSaldoÜbersicht()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private List<BerichtSaldoÜbersicht.TSSaldo> ErzeugeTSSalden(TSZDB pDB, GlobaleDaten pGlobaleDaten, List<TTagessumme> pTagessummen, DateTime pVonDatum, DateTime pBisDatum, out BerichtSaldoÜbersicht.TSSaldo pSummenSaldo)
        {
            List<BerichtSaldoÜbersicht.TSSaldo> lNeueTSSalden = new List<BerichtSaldoÜbersicht.TSSaldo>();
            pSummenSaldo = new BerichtSaldoÜbersicht.TSSaldo();
            pSummenSaldo.Saldo = new TTagessumme();
            // Keeps days inside the inclusive range and sorts them so that each employee's days
            // are consecutive and in date order, which the grouping loop relies on; the Id key
            // keeps apart two employees with the same name in the same unit.
            List<TTagessumme> lTagesSummen = pTagessummen.Where(lTS => lTS.Datum >= pVonDatum && lTS.Datum <= pBisDatum).OrderBy(lTS => lTS.TBenutzer.TOrgEinheit.Name).ThenBy(lTS => lTS.TBenutzer._Name).ThenBy(lTS => lTS.TBenutzer.Id).ThenBy(lTS => lTS.Datum).ToList();
            TBenutzer lLetzterMitarbeiter = null;
            BerichtSaldoÜbersicht.TSSaldo lLetzterTSSaldo = null;
            for (int i = 0; i < lTagesSummen.Count; i++)
            {
                var lTS = lTagesSummen[i];
                // Starts a new entry whenever the employee changes; on the first pass the
                // comparison is against null, so an entry is always created.
                if (!lTS.TBenutzer.Equals(lLetzterMitarbeiter))
                {
                    lLetzterTSSaldo = new BerichtSaldoÜbersicht.TSSaldo();
                    lLetzterMitarbeiter = lTS.TBenutzer;
                    lNeueTSSalden.Add(lLetzterTSSaldo);
                }
                lLetzterTSSaldo.mSollzeit += lTS.SollZeit;
                lLetzterTSSaldo.mIstzeit += lTS.IstZeit;
                lLetzterTSSaldo.mBilanzUrlaubBezug += lTS.FerienbezugAnDiesemTag;
                // Because days are in date order, Saldo ends as the employee's latest day total in
                // the range.
                lLetzterTSSaldo.Saldo = lTS;
            }
            bool lMitÜberfälligenGeräten = BcGeräte.SindGeräteÜberfällig(pDB, pGlobaleDaten);
            // The vacation year is the calendar year of the end date, even when the range starts
            // in an earlier year.
            var lStartdatum = new DateTime(pBisDatum.Year, 1, 1);
            foreach (var lTSSaldo in lNeueTSSalden)
            {
                // Wir ermitteln nun die Theor. Urlaubsbilanz (UB) Pro Minute Urlaub
                Decimal UbProMinuteUrlaub;
                // Divisor is the number of days in that year, so the sum of daily yearly
                // entitlements below becomes a pro-rated entitlement.
                if (DateTime.IsLeapYear(pBisDatum.Year))
                    UbProMinuteUrlaub = (Decimal)366;
                else
                    UbProMinuteUrlaub = (Decimal)365;

                // Jahreswechsel abfangen
                DateTime lUrlaubsStartdatum;
                // Employees who started during the year accrue entitlement only from their start
                // date.
                if (lTSSaldo.Saldo.TBenutzer.Startdatum > lStartdatum)
                    lUrlaubsStartdatum = lTSSaldo.Saldo.TBenutzer.Startdatum;
                else
                    lUrlaubsStartdatum = lStartdatum;
                // The query begins one day before the vacation start, so that its first row, if
                // present, carries the balance brought into the year.
                var lTagesSummenPerson = BcTagessummen.SucheTagessummen(pDB, new System.Collections.Generic.List<Guid>() { lTSSaldo.Saldo.TBenutzer.Id }, lUrlaubsStartdatum.AddDays(-1), pBisDatum, pGlobaleDaten, lMitÜberfälligenGeräten, out var lEntstehungsGrund);
                // Example: 2400 minutes per year over 73 days in a non-leap year gives 73 * 2400 /
                // 365 = 480 minutes; the day before the start is excluded here.
                decimal mProUrlaubsMinuteTheoretisch = lTagesSummenPerson.Where(lTS => lTS.Datum >= lUrlaubsStartdatum).Select(lTS => lTS.TBenutzerAZModell.AnzMinutenUrlaubProJahr).Sum() / UbProMinuteUrlaub;
                lTSSaldo.mBilanzUrlaubAnspruch = mProUrlaubsMinuteTheoretisch;

                // The entry was created with zero, so the addition sets the carry-over to the
                // prior-day vacation balance; without such a row it stays 0.
                if (lTagesSummenPerson.Count > 0 && lTagesSummenPerson[0].Datum < lUrlaubsStartdatum)
                    lTSSaldo.mBilanzUrlaubUebertrag += lTagesSummenPerson[0].FerienSaldo;
                else
                    lTSSaldo.mBilanzUrlaubUebertrag = 0;

                // Bezug erst nach Jahreswechsel starten, ansonsten wird der Uebertrag doppelt angerechnet
                var lLetzterSaldo = lTagesSummenPerson.LastOrDefault();
                var lÜbertrag = lTagesSummenPerson.FirstOrDefault(x => x.Datum < lUrlaubsStartdatum);
                // This overwrites the per-day sum from the loop; e.g. FerienBezug 960 on the last
                // row and 480 on the prior-day row give 480, and without a prior-day row the full
                // last value is used.
                if (lLetzterSaldo != null)
                    lTSSaldo.mBilanzUrlaubBezug = lÜbertrag == null ? lLetzterSaldo.FerienBezug : lLetzterSaldo.FerienBezug - lÜbertrag.FerienBezug;
                pSummenSaldo.mSollzeit += lTSSaldo.mSollzeit;
                pSummenSaldo.mIstzeit += lTSSaldo.mIstzeit;
                // The total row gets a fresh day total whose balance fields are sums over all
                // employees.
                pSummenSaldo.Saldo.GleitzeitSaldo += lTSSaldo.Saldo.GleitzeitSaldo;
                pSummenSaldo.Saldo.ZK3Saldo += lTSSaldo.Saldo.ZK3Saldo;
                pSummenSaldo.Saldo.ZK4Saldo += lTSSaldo.Saldo.ZK4Saldo;
                pSummenSaldo.Saldo.ZK5Saldo += lTSSaldo.Saldo.ZK5Saldo;
                pSummenSaldo.Saldo.ZK6Saldo += lTSSaldo.Saldo.ZK6Saldo;
                pSummenSaldo.Saldo.ZK7Saldo += lTSSaldo.Saldo.ZK7Saldo;
                pSummenSaldo.Saldo.FerienSaldo += lTSSaldo.Saldo.FerienSaldo;
                pSummenSaldo.mBilanzUrlaubAnspruch += lTSSaldo.mBilanzUrlaubAnspruch;
                pSummenSaldo.mBilanzUrlaubBezug += lTSSaldo.mBilanzUrlaubBezug;
                pSummenSaldo.mBilanzUrlaubUebertrag += lTSSaldo.mBilanzUrlaubUebertrag;
            }
            return lNeueTSSalden;
        }

        public BerichtSaldoÜbersicht(TSZDB pDB, List<TTagessumme> pTagessummen, DateTime pVonDatum, DateTime pBisDatum, GlobaleDaten pGlobaleDaten)
            : this()
        {
            mTSSalden = ErzeugeTSSalden(pDB, pGlobaleDaten, pTagessummen, pVonDatum, pBisDatum, out mSummenSaldo);
            // An empty result, e.g. no day totals in the range, skips layout and run and throws
            // the no-data exception instead.
            if (mTSSalden.Count > 0)
            {
                mZeitraum = String.Format("{0} - {1}", pVonDatum.ToString("d"), pBisDatum.ToString("d"));
                mPerDatum = pBisDatum.ToString("d");
                mBilanzJahr = pBisDatum.ToString("yyyy");
                mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);
                mGlobaleDaten = pGlobaleDaten;
                Document.Name = "Saldo Übersicht";
                BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
                BerichtsFunktionen.SetzePapierGrösse(this);
                BerichtsFunktionen.AssembliesHinzufügen(this);
                // Re-sorts by unit name and then employee name only; List.Sort is not stable, so
                // the Id order from the query is not guaranteed for equal names.
                mTSSalden.Sort(delegate (BerichtSaldoÜbersicht.TSSaldo p1, BerichtSaldoÜbersicht.TSSaldo p2)
                {
                    int lOrgVergleich = p1.Saldo.TBenutzer.TOrgEinheit.Name.CompareTo(p2.Saldo.TBenutzer.TOrgEinheit.Name);
                    if (lOrgVergleich != 0)
                        return lOrgVergleich;
                    return p1.Saldo.TBenutzer._Name.CompareTo(p2.Saldo.TBenutzer._Name);
                });
                DataSource = mTSSalden;
                mReport = this;
                // Makes the report reachable by the name "mReport"; SeitenFuss_Format reads
                // mLizenz and mGlobaleDaten through it.
                AddNamedItem("mReport", mReport);
                try
                {
                    Run();
                }
                catch (Exception pException)
                {
                    // Any failure while running the report is wrapped in a FacException that keeps
                    // the original as inner exception.
                    throw new FacException(FacException.ExDetail.ExBerichtKeineDatenUngültigerDruckerNicht, pException.Message, pException);
                }
            }
            else
                throw new FacException(FacException.ExDetail.ExBerichtKeineDatenVorhanden, Name, null);
        }

        public SystemEinstellungen SystemEinstellungen
        {
            // mGlobaleDaten is set only by the data constructor, so this needs a report built with
            // data.
            get { return mGlobaleDaten.SystemEinstellungen; }
        }

        public void Detail_Format(BerichtSaldoÜbersicht rpt)
        {
            // Reads the bound "Instanz" field, i.e. the row object itself, so mAktuellerSaldo
            // follows the row being formatted.
            mAktuellerSaldo = (BerichtSaldoÜbersicht.TSSaldo)Fields["Instanz"].Value;
        }

        public void BerichtSaldoÜbersicht_ReportStart(BerichtSaldoÜbersicht rpt)
        {
        }

        public void SeitenFuss_Format(BerichtSaldoÜbersicht rpt)
        {
            // Customer name, logged-in employee and current time; the employee entry is null when
            // nobody is logged in.
            var lTmpKandidaten = new System.Collections.Generic.List<String>()
            {
                mReport.mLizenz.KundenName,
                mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name,
                mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm")
            };
            // Null parts are dropped before joining, so with no logged-in employee the footer
            // shows only two parts separated by ", ".
            var lTmpFeldInhalt = String.Join(", ", lTmpKandidaten.Where(o => o != null));
            ((Label)((Section)rpt.SeitenFuss).Controls["mLabelFuss"]).Text = lTmpFeldInhalt;
        }

        public void ReportFuss_Format(BerichtSaldoÜbersicht rpt)
        {
        }

        public void Exportieren(IBerichtExport pExporter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public System.Collections.IList DatenQuelle
        {
            // Returns null when DataSource is not an IList.
            get { return this.DataSource as System.Collections.IList; }
        }
    }
}
