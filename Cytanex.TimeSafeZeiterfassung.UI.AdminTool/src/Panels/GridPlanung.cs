/*
 * A WinForms user control that shows a staff planning grid. It has one row per employee with one
 * column per day of a date range, then a blank separator row, then one row per selectable plan-day
 * master that counts how often that master is assigned on each day. SetzeDaten rebuilds
 * everything: LeereGrid drops the old day columns, and GridVorbereiten creates columns keyed
 * _PT_1, _PT_2 and so on while it fills the shared Daten.DatumDerSpalte map. Rows carry
 * MitarbeiterZeile or PlantagZeile objects in their Tag, which InitializeRow reads to colour cells
 * and fill the sum columns. Cell changes reach the database through BeforeCellUpdate. Mouse,
 * keyboard and context menu assign masters to the selected cells, after which counts for the
 * touched dates are recomputed and the plan rows are redrawn.
 */
using Common = Cytanex.TimeSafeZeiterfassung.Common;
using Logik = Cytanex.TimeSafeZeiterfassung.Logik;
using Appearance = Infragistics.Win.Appearance;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    public partial class GridPlanung : UserControl
    {
        /// <summary>
        /// Row model for one employee. PlantagDaten has one entry per day that exists for the
        /// employee in the range, keyed and ordered by date. A date without an entry is drawn grey
        /// and cannot be selected or edited. The sum properties recompute from PlantagDaten on
        /// every read.
        /// </summary>
        private class MitarbeiterZeile
        {
            public MitarbeiterZeile(Common.Daten.TBenutzer pMitarbeiter)
            {
                Mitarbeiter = pMitarbeiter;
                PlantagDaten = new SortedDictionary<DateTime, Logik.DomainLayer.PlantagDaten>();
            }

            public TBenutzer Mitarbeiter { get; private set; }

            public SortedDictionary<DateTime, Logik.DomainLayer.PlantagDaten> PlantagDaten { get; private set; }

            /// <summary>
            /// The sums are in minutes. Each underscore variant renders the same value as text for
            /// a sum column through MinutenToString.
            /// </summary>
            public int Sollzeit => PlantagDaten.Sum(e => e.Value.Sollzeit);

            public string _Sollzeit => Common.KonvertierFunktionen.MinutenToString(Sollzeit, false, false);

            /// <summary>
            /// A day without a plan day adds 0; two planned days of 480 plus one empty day give
            /// 960.
            /// </summary>
            public int PlanSollzeit => PlantagDaten.Sum(e => e.Value.Plantag == null ? 0 : e.Value.Plantag.PlanSollzeit);

            public string _PlanSollzeit => Common.KonvertierFunktionen.MinutenToString(PlanSollzeit, false, false);

            public int Istzeit => PlantagDaten.Sum(e => e.Value.Istzeit);

            public string _Istzeit => Common.KonvertierFunktionen.MinutenToString(Istzeit, false, false);

            /// <summary>
            /// Counts only days after today. If there are none it returns null rather than 0, and
            /// that null is what _Unverplant passes on.
            /// </summary>
            private int? Unverplant
            {
                get
                { 
                    var lDatenAußerhalbPlanung = PlantagDaten.Where(o => o.Value.Datum > System.DateTime.Today);
                    if (lDatenAußerhalbPlanung.Any())
                    {
                        var lSumme = lDatenAußerhalbPlanung.Select(o => o.Value.Unverplant).Sum();
                        return lSumme;
                    }
                    return null;
                }
            }

            public string _Unverplant => Common.KonvertierFunktionen.MinutenToString(Unverplant, false, false);
        }

        /// <summary>
        /// Row model for one plan-day master. The constructor creates a zero count for every
        /// calendar day from pVon to pBis, so a seven-day range gives seven entries that
        /// AktualisierePlantagSummen can overwrite.
        /// </summary>
        private class PlantagZeile
        {
            public PlantagZeile(TPlantagStamm pPlantagStamm, DateTime pVon, DateTime pBis)
            {
                PlantagStamm = pPlantagStamm;
                Summenwerte = new SortedDictionary<DateTime, PlantagSumme>();
                for (DateTime lDatum = pVon.Date; lDatum <= pBis; lDatum = lDatum.AddDays(1))
                {
                    Summenwerte.Add(lDatum, new PlantagSumme());
                }
            }

            public TPlantagStamm PlantagStamm { get; private set; }

            public SortedDictionary<DateTime, PlantagSumme> Summenwerte { get; private set; }

            public int AnzahlTotal => Summenwerte.Sum(e => e.Value.Anzahl);

            /// <summary>
            /// Assignments times the master's planned minutes; 5 assignments of 480 give 2400.
            /// </summary>
            public int PlanSollzeit => AnzahlTotal * PlantagStamm.PlanSollzeit; 

            public string _PlanSollzeit => Common.KonvertierFunktionen.MinutenToString(PlanSollzeit, false, false);

            /// <summary>
            /// This is a struct, so a value read from a dictionary is a copy.
            /// AktualisierePlantagSummen therefore writes each changed copy back.
            /// </summary>
            public struct PlantagSumme
            {
                public int Anzahl;
            }
        }

        /// <summary>
        /// Static state shared by every GridPlanung instance in the process: the row models and the
        /// map from day-column key to date. SetzeData refills them, so they describe the grid
        /// loaded last. Clear leaves DatumDerSpalte alone; GridVorbereiten rebuilds that map
        /// itself.
        /// </summary>
        private static class Daten
        {
            public static readonly List<MitarbeiterZeile> MitarbeiterZeilen = new List<MitarbeiterZeile>();

            public static readonly Dictionary<TPlantagStamm, PlantagZeile> PlantagZeilen = new Dictionary<TPlantagStamm, PlantagZeile>();

            public static readonly Dictionary<string, DateTime> DatumDerSpalte = new Dictionary<string, DateTime>();

            internal static void Clear()
            {
                MitarbeiterZeilen.Clear();
                PlantagZeilen.Clear();
            }

            /// <summary>
            /// Counts every day of the range. It runs only after all employee rows exist, because
            /// each count reads every employee.
            /// </summary>
            public static void BerechnePlantagSummen(DateTime pVon, DateTime pBis)
            {
                for (DateTime lDatum = pVon.Date; lDatum <= pBis; lDatum = lDatum.AddDays(1)) AktualisierePlantagSummen(lDatum);
            }

            /// <summary>
            /// Recounts one date from scratch. Every master with a plan row starts at zero, and
            /// each employee whose day holds a plan day of that master adds one; masters without a
            /// plan row are ignored. For example, two employees on A and one on B give A=2, B=1 and
            /// 0 for the others. The indexer assignment also works for a date outside the
            /// pre-created range, because it adds the key.
            /// </summary>
            internal static void AktualisierePlantagSummen(DateTime pDatum)
            {
                Dictionary<TPlantagStamm, PlantagZeile.PlantagSumme> lSummen = new Dictionary<TPlantagStamm, PlantagZeile.PlantagSumme>();
                foreach (TPlantagStamm lPlantagStamm in PlantagZeilen.Keys) lSummen.Add(lPlantagStamm, new PlantagZeile.PlantagSumme());
                foreach (MitarbeiterZeile lMitarbeiterZeile in MitarbeiterZeilen)
                {
                    if (lMitarbeiterZeile.PlantagDaten.ContainsKey(pDatum))
                    {
                        if (lMitarbeiterZeile.PlantagDaten[pDatum].Plantag != null)
                        {
                            TPlantagStamm lPlantagStamm = lMitarbeiterZeile.PlantagDaten[pDatum].Plantag.PlantagStamm;
                            if (lSummen.ContainsKey(lPlantagStamm))
                            {
                                PlantagZeile.PlantagSumme lPlantagSumme = lSummen[lPlantagStamm];

                                lPlantagSumme.Anzahl++;

                                lSummen[lPlantagStamm] = lPlantagSumme;
                            }
                        }
                    }
                }
                foreach (TPlantagStamm lPlantagStamm in PlantagZeilen.Keys)
                {
                    if (lSummen.ContainsKey(lPlantagStamm)) PlantagZeilen[lPlantagStamm].Summenwerte[pDatum] = lSummen[lPlantagStamm];
                    else PlantagZeilen[lPlantagStamm].Summenwerte[pDatum] = new PlantagZeile.PlantagSumme();
                }
            }
        }

        // Gibt benutzerdefinierte Type für Anzeigeformat zurück
        private class PlantagFormatierer : IFormatProvider, ICustomFormatter
        {
            // IFormatProvider.GetFormat implementierung
            public object GetFormat(Type pTyp)
            {
                // Returns itself for every requested type, so the grid sends day-cell formatting
                // to Format below.
                return this;
            }

            // ICustomFormatter.Format-Implementierung
            public string Format(string pFormatString, object pObjekt, IFormatProvider pProvider)
            {
                // Employee day cells hold masters and show the short code, while plan rows hold
                // ints. Null and a count of 0 both show as empty, so 3 shows "3" and 0 shows
                // nothing.
                if (pObjekt is TPlantagStamm)
                {
                    return ((TPlantagStamm)pObjekt).Kürzel;
                }
                else if (pObjekt == null)
                {
                    return "";
                }
                else if (pObjekt is int)
                {
                    int lAnzahl = (int)pObjekt;
                    if (lAnzahl == 0)
                        return "";
                    else
                        return lAnzahl.ToString();
                }
                return pObjekt.ToString();
            }
        }

        private Infragistics.Win.Appearance mMitarbeiterZelleMitarbeiterMitInfo;
        private const String mKeyName = "MitarbeiterName";
        private const String mKeyOrgeinheit = "MitarbeiterOrgeinheit";
        /// <summary>
        /// Prefix of every day column key. The suffix is a 1-based day index from the range start,
        /// so the third day is _PT_3. All handlers use StartsWith on this prefix to tell day
        /// columns from the other columns.
        /// </summary>
        private const String mKeyPlanung = "_PT_";
        private const String mKeyPlanungWoche = "_KW_";
        private const String mKeySummeSollzeit = "SummeSollzeit";
        private const String mKeySummePlanSollzeit = "SummePlanSollzeit";
        private const string mKeySummePlanIstzeit = "SummePlanIstzeit";
        private const string mKeySummeUnverplant = "SummePlanUnverplant";
        private const String mKeySummeAnzahl = "SummeAnzahl";
        private const String mKeySummeGruppe = "SummeGruppe";

        private Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB mTSZDB;

        /// <summary>
        /// Display switches set by AktualisiereDarstellung and read when employee cells are drawn.
        /// </summary>
        private bool mPlanungAnzeigen = true;
        private bool mBuchungenAnzeigen = true;

        /// <summary>
        /// Appearance cache keyed by a string built from the settings, used for headers, columns
        /// and cells alike. Cells with equal settings share one Appearance object.
        /// </summary>
        private Dictionary<string, Appearance> mDarstellungen = new Dictionary<string, Appearance>();
        /// <summary>
        /// ARGB value of light grey, used for cells that have no data.
        /// </summary>
        private readonly int mFarbeInaktiveZelle;

        public delegate void DatenGeändertEventHandler(GridPlanung pQuelle);

        public event DatenGeändertEventHandler DatenGeändert;

        /// <summary>
        /// Raised once per paste or assignment, not once per changed cell.
        /// </summary>
        protected virtual void OnDatenGeändert()
        {
            if (DatenGeändert != null) DatenGeändert(this);
        }

        public GridPlanung()
        {
            InitializeComponent();
            mGrid.BeforeCellUpdate += MGrid_BeforeCellUpdate;
            mFarbeInaktiveZelle = Color.LightGray.ToArgb();

            // Two clones of the name column's appearance, one plain and one with an info icon
            // aligned right. The cockpit methods assign one or the other to the name cells.
            mMitarbeiterZelleMitarbeiterOhneInfo = (Appearance)mGrid.DisplayLayout.Bands[0].Columns[mKeyName].CellAppearance.Clone();
            mMitarbeiterZelleMitarbeiterMitInfo = (Appearance)mGrid.DisplayLayout.Bands[0].Columns[mKeyName].CellAppearance.Clone();
            mMitarbeiterZelleMitarbeiterMitInfo.Image = Properties.Resources.info_16;
            mMitarbeiterZelleMitarbeiterMitInfo.ImageHAlign = HAlign.Right;

            mGrid.InitializeRow += mGrid_InitializeRow;
            mGrid.BeforeCellActivate += MGrid_BeforeCellActivate;
        }

        /// <summary>
        /// Activation is always cancelled, so cells never enter edit mode. A click toggles the
        /// cell's selection instead, which lets single clicks build a selection of many cells.
        /// </summary>
        private void MGrid_BeforeCellActivate(object sender, CancelableCellEventArgs e)
        {
            e.Cancel = true;
            e.Cell.Selected = !e.Cell.Selected;
        }

        public string Titel => mGrid.DisplayLayout.Bands[0].Header.Caption;

        /// <summary>
        /// Rebuilds the whole grid for pVon..pBis. Rows are added in this order: employees sorted
        /// by _Sortierung, one separator row, then one row per non-null master in
        /// pDienstpläneZurAuswahl. Grid events are off while loading and are switched back on at
        /// the end.
        /// </summary>
        public void SetzeDaten(Common.Daten.TSZDB pDB, List<TBenutzer> pMitarbeiter, List<Logik.DomainLayer.PlantagDaten> pPlantagDaten, DateTime pVon, DateTime pBis, List<TPlantagStamm> pDienstpläneZurAuswahl)
        {
            LeereGrid(pDB);
            Refresh();
            ErzeugeKontextMenu(pDienstpläneZurAuswahl);
            mGrid.BeginUpdate();
            mGrid.SuspendRowSynchronization();
            mGrid.EventManager.AllEventsEnabled = false;

            Daten.Clear();

            GridVorbereiten(pVon, pBis);

            foreach (TBenutzer lMitarbeiter in pMitarbeiter.OrderBy(x => x._Sortierung))
            {
                UltraGridRow lGridRow = mGrid.DisplayLayout.Bands[0].AddNew();

                MitarbeiterZeile lZeile = new MitarbeiterZeile(lMitarbeiter);
                Daten.MitarbeiterZeilen.Add(lZeile);

                lGridRow.Tag = lZeile;

                lGridRow.ListObject.SetCellValue(mKeyName, lMitarbeiter._Name);
                lGridRow.ListObject.SetCellValue(mKeyOrgeinheit, lMitarbeiter.TOrgEinheit.Name);

                foreach (Logik.DomainLayer.PlantagDaten lPlantagTag in pPlantagDaten.Where(e => e.Mitarbeiter == lMitarbeiter))
                {
                    // Removing first lets a later entry for the same date replace an earlier one,
                    // where Add alone would throw on the duplicate key.
                    lZeile.PlantagDaten.Remove(lPlantagTag.Datum);

                    // Days before the start date get no entry, so they stay grey and cannot be
                    // selected.
                    if (lPlantagTag.Datum < lMitarbeiter.Startdatum)
                        continue;

                    lZeile.PlantagDaten.Add(lPlantagTag.Datum, lPlantagTag);

                    // The column index is derived from the date: with the range starting on D, a
                    // plan day on D+2 gives Days 2, plus 1, so key _PT_3, which matches the
                    // numbering in GridVorbereiten.
                    TimeSpan lSpanne = lPlantagTag.Datum.Subtract(pVon);
                    int lDatumSpalteIndex = lSpanne.Days + 1;
                    String lKeyName = mKeyPlanung + lDatumSpalteIndex.ToString();
                    if (lPlantagTag.Plantag == null)
                    {
                        lGridRow.ListObject.SetCellValue(lKeyName, null);
                        UltraGridCell lLeerZelle = lGridRow.Cells[lKeyName];

                        // An empty day is tagged true when it has active bookings or a holiday
                        // name; paste reads this tag to ask before overwriting.
                        bool lIstNichtLeer = lPlantagTag.AktiveBuchungen.Count > 0;
                        lIstNichtLeer = lIstNichtLeer || !string.IsNullOrEmpty(lPlantagTag.FeiertagName);

                        lLeerZelle.Tag = lIstNichtLeer;
                    }
                    else
                    {
                        // The cell stores the master, not the plan day; PlantagFormatierer
                        // displays its short code.
                        lGridRow.ListObject.SetCellValue(lKeyName, lPlantagTag.Plantag.PlantagStamm);
                    }
                }
            }
            // A blank separator row between employees and plan rows. Its Tag is neither row type,
            // so InitializeRow paints all of its cells grey.
            mGrid.DisplayLayout.Bands[0].AddNew().Activation = Activation.NoEdit;

            foreach (TPlantagStamm lPlantagStamm in pDienstpläneZurAuswahl)
            {
                // Null entries only mark separators in the context menu and get no row.
                if (lPlantagStamm is null) continue;

                UltraGridRow lGridRow = mGrid.DisplayLayout.Bands[0].AddNew();
                PlantagZeile lZeile = new PlantagZeile(lPlantagStamm, pVon, pBis);
                // Each master may appear only once in the list, since Dictionary.Add throws on a
                // duplicate key.
                Daten.PlantagZeilen.Add(lPlantagStamm, lZeile);
                lGridRow.Tag = lZeile;

                lGridRow.ListObject.SetCellValue(mKeyName, lPlantagStamm._KürzelBezeichnung);
                lGridRow.Cells[mKeyName].Appearance.ImageBackground = null;
            }
            // Runs after every employee row is loaded, because the counts read all employees.
            Daten.BerechnePlantagSummen(pVon, pBis);

            mGrid.ResumeRowSynchronization();
            mGrid.EndUpdate();
            mGrid.EventManager.AllEventsEnabled = true;
            // Clears any selection left from loading, so that no cell is selected when the user
            // starts.
            mGrid.PerformAction(UltraGridAction.ClearSelectedRows);
            mGrid.Selected.Rows.Clear();
            mGrid.Selected.Cells.Clear();

            if (mGrid.Rows.Count > 0)
            {
                mGrid.ActiveRow = mGrid.Rows[0];
            }

            // Sizes the name column to fit the visible names; plan rows put their labels there
            // too.
            mGrid.DisplayLayout.Bands[0].Columns[mKeyName].PerformAutoResize(PerformAutoSizeType.VisibleRows);
        }

        private void GridVorbereiten(DateTime pVon, DateTime pBis)
        {
            // The band caption shows the title and both range ends in the long date format with
            // weekday.
            String lTitel = Resx.String("PlanungsGridHeader");
            mGrid.DisplayLayout.Bands[0].Header.Caption = String.Format("{0} {1}-{2}", lTitel, pVon.ToString(Common.Konstanten.DatumsFormat.VollesFormatMitWochenTag), pBis.ToString(Common.Konstanten.DatumsFormat.VollesFormatMitWochenTag));
            mGrid.DisplayLayout.Bands[0].HeaderVisible = true;
            Infragistics.Win.UltraWinGrid.UltraGridGroup lDefaultGruppe = ErzeugeGruppe(mKeyName, "");
            lDefaultGruppe.Header.Fixed = true;
            mGrid.DisplayLayout.Bands[0].Columns[mKeyName].Group = lDefaultGruppe;
            mGrid.DisplayLayout.Bands[0].Columns[mKeyOrgeinheit].Group = lDefaultGruppe;

            SetzeColumnHeaderDarstellung(mGrid.DisplayLayout.Bands[0].Columns[mKeyName], null, DefaultableBoolean.False);
            SetzeColumnHeaderDarstellung(mGrid.DisplayLayout.Bands[0].Columns[mKeyOrgeinheit], null, DefaultableBoolean.False);

            // Rebinds to the full source before the day columns are added, so ErzeugeSpalte can
            // add each column to mDatenQuelle and then find it in the bound band.
            mGrid.DataSource = mDatenQuelle;
            mGrid.DataBind();

            // Rebuilt here on every load, not in Daten.Clear.
            Daten.DatumDerSpalte.Clear();
            int lSpaltenIndex = 1;
            for (DateTime lDatum = pVon.Date; lDatum <= pBis; lDatum = lDatum.AddDays(1))
            {
                // Kalenderwoche bestimmen
                int lDummy;
                // The group key is the week prefix followed by the out value of KalenderWoche as
                // four digits and the week number as two digits. ErzeugeGruppe reuses an existing
                // key, so every day with the same key falls under one header.
                int lWoche = Common.ExtensionMethoden.KalenderWoche(lDatum, out lDummy, System.Globalization.CalendarWeekRule.FirstFourDayWeek);

                string lKeyWoche = mKeyPlanungWoche + lDummy.ToString("0000") + lWoche.ToString("00");
                String lHeader = String.Format(Resx.String("PlanungsGridKalenderWoche"), lWoche);

                UltraGridGroup lKalenderWoche = ErzeugeGruppe(lKeyWoche, lHeader);

                // Erzeuge Spalte für den Tag
                String lKeyName = mKeyPlanung + lSpaltenIndex.ToString();
                Daten.DatumDerSpalte.Add(lKeyName, lDatum);

                DefaultableBoolean lFett = DefaultableBoolean.False;
                // Today's column gets a bold header.
                if (lDatum.Date == DateTime.Now.Date) lFett = DefaultableBoolean.True;

                // Two-line header: the abbreviated weekday, then day and month without leading
                // zeros. The tooltip shows the full date.
                string lHeaderTag = lDatum.ToString("ddd") + Environment.NewLine + lDatum.Day.ToString("0") + "." + lDatum.Month.ToString("0");
                string lHeaderTooltip = lDatum.ToString(Common.Konstanten.DatumsFormat.VollesFormatMitWochenTag);
                UltraGridColumn lSpalte = ErzeugeSpalte(lKeyName, typeof(object), lHeaderTag, lHeaderTooltip, lKalenderWoche, "", 24);
                SetzeColumnHeaderDarstellung(lSpalte, 6, lFett, HAlign.Center, VAlign.Middle);

                // Clicks select the cell. BeforeCellActivate cancels activation anyway.
                // Nullable.Nothing makes an emptied cell store null, which BeforeCellUpdate treats
                // as removing the plan day.
                lSpalte.CellClickAction = CellClickAction.CellSelect;
                lSpalte.CellActivation = Activation.ActivateOnly;
                lSpalte.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
                lSpalte.FormatInfo = new PlantagFormatierer();

                
                lSpaltenIndex++;
            }

            // Spalte für Summierungen
            // Summen
            UltraGridGroup lGruppe1 = ErzeugeGruppe(mKeySummeGruppe, Resx.String("PlanungsGridSummen"));
            // Spatle Anzahl
            UltraGridColumn lSpalte1 = ErzeugeSpalte(mKeySummeAnzahl, typeof(string), Resx.String("PlanungsGridSummeAnzahl"), Resx.String("PlanungsGridSummeAnzahlTooltip"), lGruppe1, "", 50);
            // The sum columns, in this order: count, target time, actual time, planned time and
            // unplanned time. All of them are read-only, and their values are set in
            // InitializeRow.
            SetzeColumnHeaderDarstellung(lSpalte1, 9, DefaultableBoolean.False, HAlign.Center, VAlign.Middle);
            lSpalte1.CellActivation = Activation.ActivateOnly;
            // Spatle Soll
            lSpalte1 = ErzeugeSpalte(mKeySummeSollzeit, typeof(string), Resx.String("PlanungsGridSummeSoll"), Resx.String("PlanungsGridSummeSollTooltip"), lGruppe1, "", 70);
            SetzeColumnHeaderDarstellung(lSpalte1, 9, DefaultableBoolean.False, HAlign.Center, VAlign.Middle);
            lSpalte1.CellActivation = Activation.ActivateOnly;
            // Spatle Ist
            lSpalte1 = ErzeugeSpalte(mKeySummePlanIstzeit, typeof(string), Resx.String("PlanungsGridSummePlanIst"), Resx.String("PlanungsGridSummePlanIstTooltip"), lGruppe1, "", 70);
            SetzeColumnHeaderDarstellung(lSpalte1, 9, DefaultableBoolean.False, HAlign.Center, VAlign.Middle);
            lSpalte1.CellActivation = Activation.ActivateOnly;
            // Spatle Plan Soll
            lSpalte1 = ErzeugeSpalte(mKeySummePlanSollzeit, typeof(string), Resx.String("PlanungsGridSummePlanSoll"), Resx.String("PlanungsGridSummePlanSollTooltip"), lGruppe1, "", 70);
            SetzeColumnHeaderDarstellung(lSpalte1, 9, DefaultableBoolean.False, HAlign.Center, VAlign.Middle);
            lSpalte1.CellActivation = Activation.ActivateOnly;
            // Spatle Unverplant
            lSpalte1 = ErzeugeSpalte(mKeySummeUnverplant, typeof(string), Resx.String("PlanungsGridSummeUnverplant"), Resx.String("PlanungsGridSummeUnverplantTooltip"), lGruppe1, "", 70);
            SetzeColumnHeaderDarstellung(lSpalte1, 9, DefaultableBoolean.False, HAlign.Center, VAlign.Middle);
            lSpalte1.CellActivation = Activation.ActivateOnly;

            mGrid._DatenBinden();
        }

        /// <summary>
        /// Creates a group only when its key is new, and otherwise returns the existing one; this
        /// is how consecutive days of one week share a group.
        /// </summary>
        private UltraGridGroup ErzeugeGruppe(String pGruppenKey, String pHeader)
        {
            if (!mGrid.DisplayLayout.Bands[0].Groups.Exists(pGruppenKey))
            {
                mGrid.DisplayLayout.Bands[0].Groups.Add(pGruppenKey, pHeader);
            }
            return mGrid.DisplayLayout.Bands[0].Groups[pGruppenKey];
        }

        /// <summary>
        /// Adds the column to the data source first, then configures the grid column that the
        /// binding created. Setting MaxWidth equal to Width keeps the column from being widened. It
        /// returns with CellActivation NoEdit, which callers may override.
        /// </summary>
        private UltraGridColumn ErzeugeSpalte(String pKey, Type pTyp, String pHeader, String pHeaderTooltip, UltraGridGroup pGruppe, String pFormat = "", int pBreite = 25)
        {
            mDatenQuelle.Band.Columns.Add(pKey, pTyp);
            UltraGridColumn lSpalte = mGrid.DisplayLayout.Bands[0].Columns[pKey];
            lSpalte.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            lSpalte.SortIndicator = SortIndicator.Disabled;
            lSpalte.MaxWidth = lSpalte.Width = pBreite;
            lSpalte.Format = pFormat;
            lSpalte.Group = pGruppe;
            lSpalte.Level = 0;
            SetzeColumnCellDarstellung(lSpalte, HAlign.Center, VAlign.Middle);
            lSpalte.Header.Caption = pHeader;
            lSpalte.Header.ToolTipText = pHeaderTooltip;
            lSpalte.Header.Fixed = true;
            lSpalte.CellClickAction = CellClickAction.Default;
            lSpalte.CellActivation = Activation.NoEdit;
            return lSpalte;
        }

        /// <summary>
        /// Turns cell changes into database changes. The change is cancelled on plan rows, the
        /// separator row, non-day columns and days missing from the employee's PlantagDaten.
        /// Otherwise an existing plan day is deleted first, and a new one is created when the new
        /// value is a TPlantagStamm. A null value clears the day.
        /// </summary>
        private void MGrid_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            if (e.Cell.Row.Tag is PlantagZeile)
            {
                e.Cancel = true;
                return;
            }

            MitarbeiterZeile lMitarbeiterZeile = e.Cell.Row.Tag as MitarbeiterZeile;
            if (lMitarbeiterZeile == null)
            {
                e.Cancel = true;
                return;
            }

            if (!e.Cell.Column.Key.StartsWith(mKeyPlanung))
            {
                e.Cancel = true;
                return;
            }
            DateTime lDatum = Daten.DatumDerSpalte[e.Cell.Column.Key];
            if (!lMitarbeiterZeile.PlantagDaten.ContainsKey(lDatum))
            {
                e.Cancel = true;
                return;
            }

            if (e.NewValue == null)
            {
                if (lMitarbeiterZeile.PlantagDaten[lDatum].Plantag != null)
                {
                    Logik.DomainLayer.BcPlanung.Lösche(mTSZDB, lMitarbeiterZeile.PlantagDaten[lDatum].Plantag);
                }
                lMitarbeiterZeile.PlantagDaten[lDatum].Plantag = null;
            }
            else
            {
                if (lMitarbeiterZeile.PlantagDaten[lDatum].Plantag != null)
                {
                    Logik.DomainLayer.BcPlanung.Lösche(mTSZDB, lMitarbeiterZeile.PlantagDaten[lDatum].Plantag);
                }

                TPlantagStamm lNeuerPlantagStamm = e.NewValue as TPlantagStamm;
                if (lNeuerPlantagStamm != null)
                    lMitarbeiterZeile.PlantagDaten[lDatum].Plantag = Logik.DomainLayer.BcPlanung.ErzeugeNeuenPlantag(mTSZDB, lNeuerPlantagStamm, lDatum, lMitarbeiterZeile.Mitarbeiter);
            }
        }

        public UltraGrid LiefereGridZumDrucken()
        {
            return mGrid;
        }

        /// <summary>
        /// Stores pDB as the context for all later database calls. It switches to the empty source
        /// (name and org unit only) so the full source can be emptied while unbound. Columns are
        /// removed from the end down to the count of the empty source, so with 2 base columns and
        /// 35 added ones, indexes 36 down to 2 go.
        /// </summary>
        internal void LeereGrid(Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB pDB)
        {
            mTSZDB = pDB;

            mGrid.DataSource = mDatenQuelleLeer;
            mGrid.DataBind();
            mGrid.DisplayLayout.Bands[0].Header.Caption = "";

            mDatenQuelle.Rows.Clear();
            mGrid.DisplayLayout.Bands[0].Groups.Clear();
            for (int lSpaltenIndex = mDatenQuelle.Band.Columns.Count - 1; lSpaltenIndex >= mDatenQuelleLeer.Band.Columns.Count; lSpaltenIndex--)
            {
                mDatenQuelle.Band.Columns.RemoveAt(lSpaltenIndex);
            }
        }

        /// <summary>
        /// Drops cached appearances so cells are rebuilt with the new switches, then runs
        /// InitializeRow again on every row.
        /// </summary>
        public void AktualisiereDarstellung(bool pPlanungAnzeigen, bool pBuchungenAnzeigen)
        {
            mPlanungAnzeigen = pPlanungAnzeigen;
            mBuchungenAnzeigen = pBuchungenAnzeigen;
            mDarstellungen.Clear();
            mGrid.Rows.Refresh(RefreshRow.FireInitializeRow);
            mGrid.PerformAction(UltraGridAction.ClearSelectedRows);
        }

        /// <summary>
        /// Dispatches by row model; a row with neither model, such as the separator, is painted
        /// grey.
        /// </summary>
        private void mGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if (e.Row.Tag is MitarbeiterZeile)
            {
                InitialisiereMitarbeiterZeile(e);
                return;
            }
            else if (e.Row.Tag is PlantagZeile)
            {
                InitialisierePlantagZeile(e);
                return;
            }

            foreach (UltraGridCell lCell in e.Row.Cells)
            {
                SetzeZellenDarstellung(lCell, mFarbeInaktiveZelle, "", HAlign.Default, DefaultableBoolean.Default, BackHatchStyle.Default, DefaultableBoolean.Default);
            }
            return;
        }

        /// <summary>
        /// A plan row is shown if its master has a negative Sortierung or if it is assigned at
        /// least once in the range. Only visible rows get colours and values. Day cells receive
        /// their date's count, and the count column receives the total.
        /// </summary>
        private void InitialisierePlantagZeile(Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            PlantagZeile lPlantagZeile = (PlantagZeile)e.Row.Tag;
            e.Row.Activation = Activation.NoEdit;
            Boolean lSichtbar = lPlantagZeile.PlantagStamm.Sortierung < 0; // Wenn Sortierung kleiner als 0 - möchte ich es immer sehen.
            lSichtbar = lSichtbar || lPlantagZeile.AnzahlTotal > 0; // Wenn im Zeitraum der Plantag zugewiesen ist, ebenfalls anzeigen.

            e.Row.Hidden = !lSichtbar;

            if (lSichtbar)
            {

                foreach (UltraGridCell lCell in e.Row.Cells)
                {
                    UltraGridColumn lSpalte = lCell.Column;
                    if (lSpalte.Key.StartsWith(mKeyPlanung))
                    {
                        SetzeZellenDarstellung(lCell, lPlantagZeile.PlantagStamm.FarbCode, "", HAlign.Center, DefaultableBoolean.True);
                        DateTime lDatum = Daten.DatumDerSpalte[lCell.Column.Key];
                        e.Row.ListObject.SetCellValue(lCell.Column.Key, lPlantagZeile.Summenwerte[lDatum].Anzahl);
                    }
                    else
                    {
                        switch (lSpalte.Key)
                        {
                            case mKeySummeSollzeit:
                            case mKeySummePlanIstzeit:
                            case mKeySummeUnverplant:
                                SetzeZellenDarstellung(lCell, lPlantagZeile.PlantagStamm.FarbCode, "", HAlign.Center, DefaultableBoolean.True);
                                break;
                            case mKeySummePlanSollzeit:
                                SetzeZellenDarstellung(lCell, lPlantagZeile.PlantagStamm.FarbCode, "", HAlign.Right, DefaultableBoolean.True);
                                e.Row.ListObject.SetCellValue(mKeySummePlanSollzeit, lPlantagZeile._PlanSollzeit);
                                break;
                            case mKeySummeAnzahl:
                                SetzeZellenDarstellung(lCell, lPlantagZeile.PlantagStamm.FarbCode, "", HAlign.Center, DefaultableBoolean.True);
                                e.Row.ListObject.SetCellValue(mKeySummeAnzahl, lPlantagZeile.AnzahlTotal);
                                break;
                            case mKeyName:
                            case mKeyOrgeinheit:
                                SetzeZellenDarstellung(lCell, lPlantagZeile.PlantagStamm.FarbCode, "", HAlign.Right, DefaultableBoolean.True);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills and paints each cell of an employee row. Day cells without data are grey; others
        /// get a generated image from BcPlanung, with a tooltip. The sum columns get text, except
        /// the count column, which is grey for employees.
        /// </summary>
        private void InitialisiereMitarbeiterZeile(Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            MitarbeiterZeile lMitarbeiterZeile = (MitarbeiterZeile)e.Row.Tag;
            foreach (UltraGridColumn lSpalte in e.Row.Band.Columns)
            {
                UltraGridCell lCell = e.Row.Cells[lSpalte];
                if (lSpalte.Key.StartsWith(mKeyPlanung))
                {
                    DateTime lDatum = Daten.DatumDerSpalte[lSpalte.Key];

                    if (!lMitarbeiterZeile.PlantagDaten.ContainsKey(lDatum))
                    {
                        SetzeZellenDarstellung(lCell, mFarbeInaktiveZelle, "", HAlign.Default, DefaultableBoolean.Default, BackHatchStyle.Default, DefaultableBoolean.Default);
                    }
                    else
                    {
                        Logik.DomainLayer.PlantagDaten lPlantagTag = lMitarbeiterZeile.PlantagDaten[lDatum];

                        // With bookings shown the standard booking colours are used; otherwise
                        // only attendance is shown.
                        Logik.DomainLayer.BcÜbersichten.BuchungsfarbeWert lDarstellungBuchung = mBuchungenAnzeigen ? Logik.DomainLayer.BcÜbersichten.BuchungsfarbeWert.Standard : Logik.DomainLayer.BcÜbersichten.BuchungsfarbeWert.Anwesenheit;
                        Logik.DomainLayer.BildParameter lBildParameter = Logik.DomainLayer.BcPlanung.BestimmeBildParameter(lPlantagTag, mPlanungAnzeigen, true, lDarstellungBuchung, mBuchungenAnzeigen, true);
                        // Days up to PlanAbschluss are drawn in italics. With a null PlanAbschluss
                        // the lifted comparison is false, so no day is italic.
                        SetzeZellenDarstellung(lCell, lBildParameter, lMitarbeiterZeile.Mitarbeiter.PlanAbschluss >= lDatum);

                        lCell.ToolTipText = Logik.DomainLayer.BcPlanung.BestimmeToolTip(lPlantagTag, true);
                    }
                }
                else
                {
                    switch (lSpalte.Key)
                    {
                        case mKeySummeSollzeit:
                            e.Row.ListObject.SetCellValue(mKeySummeSollzeit, lMitarbeiterZeile._Sollzeit);
                            // -1 as an ARGB value is opaque white.
                            SetzeZellenDarstellung(e.Row.Cells[lSpalte], -1, "", HAlign.Right);
                            break;
                        case mKeySummePlanSollzeit:
                            e.Row.ListObject.SetCellValue(mKeySummePlanSollzeit, lMitarbeiterZeile._PlanSollzeit);
                            SetzeZellenDarstellung(e.Row.Cells[lSpalte], -1, "", HAlign.Right);
                            break;
                        case mKeySummePlanIstzeit:
                            e.Row.ListObject.SetCellValue(mKeySummePlanIstzeit, lMitarbeiterZeile._Istzeit);
                            SetzeZellenDarstellung(e.Row.Cells[lSpalte], -1, "", HAlign.Right);
                            break;
                        case mKeySummeAnzahl:
                            SetzeZellenDarstellung(e.Row.Cells[lSpalte], mFarbeInaktiveZelle, "", HAlign.Default, DefaultableBoolean.Default, BackHatchStyle.Default, DefaultableBoolean.Default);
                            break;
                        case mKeySummeUnverplant:
                            e.Row.ListObject.SetCellValue(mKeySummeUnverplant, lMitarbeiterZeile._Unverplant);
                            SetzeZellenDarstellung(e.Row.Cells[lSpalte], -1, "", HAlign.Right);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Usually called from a pool thread; in that case it calls itself synchronously on the UI
        /// thread. It refreshes only plan rows, so their counts and visibility follow the
        /// recomputed sums.
        /// </summary>
        private void InvokeFireInitializeRow()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new OhneParameter(InvokeFireInitializeRow));
                return;
            }
            foreach (UltraGridRow lGridRow in mGrid.Rows)
            {
                if (lGridRow.Tag is PlantagZeile)
                {
                    lGridRow.Refresh(RefreshRow.FireInitializeRow);
                }
            }
        }

        private delegate void OhneParameter();

        private void mGrid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            ExceptionBehandlung.Anzeigen(e);
        }

        /// <summary>
        /// The cache key concatenates size (0 when null), bold and both alignments, e.g. 6, True,
        /// Center, Middle gives "6TrueCenterMiddle". Headers with equal keys share one Appearance
        /// object, based on a clone of the layout's header appearance.
        /// </summary>
        private void SetzeColumnHeaderDarstellung(Infragistics.Win.UltraWinGrid.UltraGridColumn pSpalte, float? pSizeInPoints = null, Infragistics.Win.DefaultableBoolean pBold = Infragistics.Win.DefaultableBoolean.Default, Infragistics.Win.HAlign pHAlign = Infragistics.Win.HAlign.Default, Infragistics.Win.VAlign pVAlign = Infragistics.Win.VAlign.Default)
        {
            // Eindeutigen Schlüssel bestimmen
            String lSchlüssel = (pSizeInPoints ?? 0).ToString() + pBold.ToString() + pHAlign.ToString() + pVAlign.ToString();
            // Wenn die Darstellung nicht da ist - neu anlegen.
            if (!mDarstellungen.ContainsKey(lSchlüssel))
            {
                // Setzt die Darstellung in die AppearanceData auf Standard
                pSpalte.Header.Appearance.Reset();
                // Kopie der Header-Darstellung des Overrides als Grundlage.
                Appearance lDarstellung = (Appearance)mGrid.DisplayLayout.Override.HeaderAppearance.Clone();
                // Font-Größe einstellen.
                if (pSizeInPoints.HasValue) lDarstellung.FontData.SizeInPoints = pSizeInPoints.Value;
                lDarstellung.FontData.Bold = pBold;
                lDarstellung.TextHAlign = pHAlign;
                lDarstellung.TextVAlign = pVAlign;

                // Darstellung hinzufügen.
                mDarstellungen.Add(lSchlüssel, lDarstellung);
            }
            // Header die hinzugefügte/vorhandene Darstellung übergeben.
            pSpalte.Header.Appearance = mDarstellungen[lSchlüssel];
        }

        /// <summary>
        /// Same caching for column cells, keyed only by alignment, e.g. "CenterMiddle".
        /// </summary>
        private void SetzeColumnCellDarstellung(Infragistics.Win.UltraWinGrid.UltraGridColumn pSpalte, Infragistics.Win.HAlign pHAlign = Infragistics.Win.HAlign.Default, Infragistics.Win.VAlign pVAlign = Infragistics.Win.VAlign.Default)
        {
            // Eindeutigen Schlüssel bestimmen
            String lSchlüssel = pHAlign.ToString() + pVAlign.ToString();
            // Wenn die Darstellung nicht da ist - neu anlegen.
            if (!mDarstellungen.ContainsKey(lSchlüssel))
            {
                // Setzt die Darstellung in die AppearanceData auf Standard
                pSpalte.CellAppearance.Reset();
                // Kopie der Zellen-Darstellung des Overrides als Grundlage.
                Appearance lDarstellung = (Appearance)mGrid.DisplayLayout.Override.CellAppearance.Clone();
                lDarstellung.TextHAlign = pHAlign;
                lDarstellung.TextVAlign = pVAlign;

                // Darstellung hinzufügen.
                mDarstellungen.Add(lSchlüssel, lDarstellung);
            }
            // Zelle die hinzugefügte/vorhandene Darstellung .
            pSpalte.CellAppearance = mDarstellungen[lSchlüssel];
        }

        private void SetzeZellenDarstellung(Infragistics.Win.UltraWinGrid.UltraGridCell pZelle, int pFarbCode, String pBildName = "", Infragistics.Win.HAlign pTextHAlign = Infragistics.Win.HAlign.Default, Infragistics.Win.DefaultableBoolean pFett = Infragistics.Win.DefaultableBoolean.Default, Infragistics.Win.BackHatchStyle pSchraffur = Infragistics.Win.BackHatchStyle.Default, Infragistics.Win.DefaultableBoolean pKursiv = Infragistics.Win.DefaultableBoolean.Default)
        {
            // Clearing first makes the clone below start from a new cell appearance instead of
            // copying one already assigned from the cache.
            pZelle.Appearance = null;
            // Eindeutigen Schlüssel bestimmen
            String lSchlüssel = pFarbCode.ToString() + pBildName + pTextHAlign.ToString() + pFett.ToString() + pSchraffur.ToString() + pKursiv.ToString();
            // Wenn die Darstellung nicht da ist - neu anlegen.
            if (!mDarstellungen.ContainsKey(lSchlüssel))
            {
                // Kopie der Zellen-Darstellung als Grundlage.
                Appearance lDarstellung = (Appearance)pZelle.Appearance.Clone();
                lDarstellung.FontData.Bold = pFett;
                lDarstellung.TextHAlign = pTextHAlign;
                // The key is made of colour, image name, alignment, bold, hatch and italic, so -1
                // with right alignment and defaults elsewhere always gets the same object. A dark
                // background gets WhiteSmoke text.
                lDarstellung.BackColor = Color.FromArgb(pFarbCode);
                lDarstellung.BackColor2 = Color.White;
                lDarstellung.ImageBackground = Properties.Resources.ResourceManager.GetObject(pBildName) as Image;
                lDarstellung.BackHatchStyle = pSchraffur;
                lDarstellung.FontData.Italic = pKursiv;

                if (!Common.Konstanten.FarbeIstHell(lDarstellung.BackColor)) lDarstellung.ForeColor = Color.WhiteSmoke;

                // Darstellung hinzufügen.
                mDarstellungen.Add(lSchlüssel, lDarstellung);
            }
            // Zelle die hinzugefügte/vorhandene Darstellung übergeben.
            pZelle.Appearance = mDarstellungen[lSchlüssel];
        }

        /// <summary>
        /// Cached under "Zelle" plus the key of the image parameters and the italic flag. The image
        /// is therefore generated once per key, at the width of the first cell that needs it, and
        /// it is stretched for other cells.
        /// </summary>
        private void SetzeZellenDarstellung(Infragistics.Win.UltraWinGrid.UltraGridCell pZelle, Logik.DomainLayer.BildParameter pBildParameter, Boolean pKursiv)
        {
            pZelle.Appearance = null;
            // Eindeutigen Schlüssel bestimmen
            String lSchlüssel = string.Format("Zelle{0}{1}", pBildParameter.Schlüssel, pKursiv);
            // Wenn die Darstellung nicht da ist - neu anlegen.
            if (!mDarstellungen.ContainsKey(lSchlüssel))
            {
                // Kopie der Zellen-Darstellung als Grundlage.
                Appearance lDarstellung = (Appearance)pZelle.Appearance.Clone();

                lDarstellung.ImageBackground = Logik.DomainLayer.BcÜbersichten.GeneriereBild(pBildParameter, pZelle.Width);
                lDarstellung.ImageBackgroundStyle = ImageBackgroundStyle.Stretched;
                lDarstellung.FontData.SizeInPoints = 7;

                if (pKursiv)
                {
                    lDarstellung.FontData.Italic = DefaultableBoolean.True;
                }
                
                if (pBildParameter.Farbe1.HasValue)
                {
                    lDarstellung.BackColor = Color.FromArgb(pBildParameter.Farbe1.Value);
                }

                Boolean lFarbeIstHell = Common.Konstanten.FarbeIstHell(lDarstellung.BackColor);
                // Text is black on light backgrounds and WhiteSmoke on dark ones, as judged by
                // FarbeIstHell.
                lDarstellung.ForeColor = lFarbeIstHell ? Color.Black : Color.WhiteSmoke;

                // Darstellung hinzufügen.
                mDarstellungen.Add(lSchlüssel, lDarstellung);
            }
            // Zelle die hinzugefügte/vorhandene Darstellung übergeben.
            pZelle.Appearance = mDarstellungen[lSchlüssel];
        }

        /// <summary>
        /// Rebuilt on each load. The fixed items come first (clear selection, no plan, copy,
        /// paste), then a separator, then one item per master, with null list entries becoming
        /// separators. Each lambda captures its own foreach variable, so each item assigns its own
        /// master.
        /// </summary>
        private void ErzeugeKontextMenu(List<TPlantagStamm> pPlantagStamm)
        {
            mKontextMenuDienstpläne.Items.Clear();
            mKontextMenuDienstpläne.Items.Add(Properties.Resources.PlanungKontextMenüAuswahlLöschen, null, (o, e) => LöscheSelektion());
            mKontextMenuDienstpläne.Items.Add(Properties.Resources.GridPlanungKeinDienstplan, null, (o, e) => { SetzeDienstplanAufSelektierteZellen(null); });
            mKontextMenuDienstpläne.Items.Add(Properties.Resources.GridPlanungKopieren, null, (o, e) => CopyPasteKopiereSelektion());
            mMenuEinfügen = mKontextMenuDienstpläne.Items.Add(Properties.Resources.GridPlanungEinfügen, null, (o, e) => CopyPasteFügeSelektionEin());
            mKontextMenuDienstpläne.Opening += MKontextMenuDienstpläne_Opening;
            mKontextMenuDienstpläne.Items.Add(new ToolStripSeparator());
            foreach (TPlantagStamm lPlantagStamm in pPlantagStamm)
            {
                if (lPlantagStamm is null) mKontextMenuDienstpläne.Items.Add(new ToolStripSeparator());
                else mKontextMenuDienstpläne.Items.Add(lPlantagStamm._KürzelBezeichnung, null, (o, e) => SetzeDienstplanAufSelektierteZellen(lPlantagStamm));
            }
        }

        private void MKontextMenuDienstpläne_Opening(object sender, CancelEventArgs e)
        {
            // Paste is offered only once something has been copied.
            mMenuEinfügen.Visible = mCopyPasteEinträge.Any();
        }

        /// <summary>
        /// Assigns pPlantagStamm (null clears the day) to every selected cell. Each date is then
        /// recounted once, even when several cells share it, before the selection is cleared and
        /// the plan rows are redrawn.
        /// </summary>
        private void SetzeDienstplanAufSelektierteZellen(TPlantagStamm pPlantagStamm)
        {
            List<DateTime> lDirty = new List<DateTime>();
            foreach (UltraGridCell lCell in mGrid.Selected.Cells)
            {
                lCell.Value = pPlantagStamm;
                lDirty.Add(Daten.DatumDerSpalte[lCell.Column.Key]);
            }

            OnDatenGeändert();

            foreach (DateTime lDatum in lDirty.Distinct())
            {
                Daten.AktualisierePlantagSummen(lDatum);
            }
            LöscheSelektion();
            ThreadPool.QueueUserWorkItem(o => { InvokeFireInitializeRow(); });
        }

        /// <summary>
        /// Clears cell and row selection, redraws the cell data, and commits pending grid changes
        /// to the data source.
        /// </summary>
        private void LöscheSelektion()
        {
            mGrid.Selected.Cells.Clear();
            mGrid.Selected.Rows.Clear();
            mGrid.Rows.Refresh(RefreshRow.ReloadData);
            mGrid.UpdateData();
        }

        internal void AktualisiereCockpitDaten()
        {
            System.Threading.Tasks.Task.Delay(1);
            // Iterates a copy of the row collection. Cockpit text is loaded only for employees
            // whose text is still empty, and it is kept on the TBenutzer, so later calls reuse it.
            foreach (UltraGridRow lRow in new List<UltraGridRow>(mGrid.Rows))
            {
                MitarbeiterZeile lZeile = lRow.Tag as MitarbeiterZeile;
                if (lZeile != null)
                {
                    if (string.IsNullOrEmpty(lZeile.Mitarbeiter.CockpitDaten))
                    {
                        // Info lesen
                        var lCockpitDaten = Logik.DomainLayer.BcCockpit.LiefereCockpitDaten(Programm.GlobaleDaten.NeueTSZDBZumÄndern, Programm.GlobaleDaten, lZeile.Mitarbeiter);
                        lZeile.Mitarbeiter.CockpitDaten = Logik.DomainLayer.BcCockpit.LiefereCockpitInfo(lCockpitDaten, Programm.GlobaleDaten.SystemEinstellungen, Properties.Resources.CockpitInfoPerGestern, Properties.Resources.CockpitInfoSaldo, Properties.Resources.CockpitInfoOffen);
                    }
                    lRow.Cells[mKeyName].ToolTipText = lZeile.Mitarbeiter.CockpitDaten;
                    lRow.Cells[mKeyName].Appearance = mMitarbeiterZelleMitarbeiterMitInfo;
                }
            }
        }

        /// <summary>
        /// Shows the icon only for employees that already have cockpit text.
        /// </summary>
        internal void AktiviereInfoIcon()
        {
            foreach (UltraGridRow lRow in mGrid.Rows)
            {
                MitarbeiterZeile lZeile = lRow.Tag as MitarbeiterZeile;
                if (lZeile != null && !string.IsNullOrEmpty(lZeile.Mitarbeiter.CockpitDaten))
                {
                    lRow.Cells[mKeyName].Appearance = mMitarbeiterZelleMitarbeiterMitInfo;
                }
            }
        }

        /// <summary>
        /// Resets every employee name cell to the plain appearance.
        /// </summary>
        internal void BlendeInfoIconAus()
        {
            foreach (UltraGridRow lRow in mGrid.Rows)
            {
                MitarbeiterZeile lZeile = lRow.Tag as MitarbeiterZeile;
                if (lZeile != null)
                {
                    lRow.Cells[mKeyName].Appearance = mMitarbeiterZelleMitarbeiterOhneInfo;
                }
            }
        }

        private void mGrid_MouseClick(object sender, MouseEventArgs e)
        {
            // The selection is filtered on every click. On a right-click the cell under the mouse
            // is added and becomes the paste anchor, then the selection is filtered again so a
            // forbidden cell drops out. The menu opens only if some cell is still selected.
            PrüfeObZellenSelektiertWerdenDürfen();
            if (e.Button != MouseButtons.Right) return;

            SelektiereZelleAnPosition(e.Location);

            PrüfeObZellenSelektiertWerdenDürfen();

            if (mGrid.Selected.Cells.Count <= 0) return;

            mKontextMenuDienstpläne.Show(mGrid, e.Location);
        }

        private void SelektiereZelleAnPosition(Point pMausPosition)
        {
            var lUIElement = mGrid.DisplayLayout.UIElement.ElementFromPoint(pMausPosition);
            if (lUIElement == null) return;

            mAktiveZelle = lUIElement.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            if (mAktiveZelle == null) return;

            // An already selected cell still becomes the anchor; it is just not added twice.
            if (mAktiveZelle.Selected) return;
            mGrid.Selected.Cells.Add(mAktiveZelle);
        }

        private void PrüfeObZellenSelektiertWerdenDürfen()
        {
            // Deselects any cell that is not a day cell of an employee with data on that date, or
            // whose date is on or before PlanAbschluss or the last closing. It iterates a copy
            // because deselecting changes Selected.Cells.
            foreach (UltraGridCell lZelle in new List<UltraGridCell>(mGrid.Selected.Cells.Cast<UltraGridCell>()))
            {
                MitarbeiterZeile lMitarbeiterZeile = lZelle.Row.Tag as MitarbeiterZeile;
                if (lMitarbeiterZeile == null) { lZelle.Selected = false; continue; }
                if (!lZelle.Column.Key.StartsWith(mKeyPlanung)) { lZelle.Selected = false; continue; }
                DateTime lDatum = Daten.DatumDerSpalte[lZelle.Column.Key];
                if (!lMitarbeiterZeile.PlantagDaten.ContainsKey(lDatum)) { lZelle.Selected = false; continue; }
                if (lDatum <= lMitarbeiterZeile.Mitarbeiter.PlanAbschluss.GetValueOrDefault()) { lZelle.Selected = false; continue; }
                if (lDatum <= lMitarbeiterZeile.Mitarbeiter.LetzterAbschluss.Datum) { lZelle.Selected = false; continue; }
            }
            mGrid.Rows.Refresh(RefreshRow.ReloadData);
        }

        private void mGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            PrüfeObZellenSelektiertWerdenDürfen();
            String lKürzel = e.KeyChar.ToString();

            List<TPlantagStamm> lPlantagStammliste = mTSZDB.tPlantagStamm.ToList();
            // The typed character is matched against the short codes of active masters, first
            // case-sensitively, then ignoring case. With codes "f" and "F", pressing f picks "f",
            // and pressing F with only "f" present falls back to "f". If nothing matches, nothing
            // happens.
            TPlantagStamm lPlantagStamm = lPlantagStammliste.FirstOrDefault(o => lKürzel.Equals(o.Kürzel, StringComparison.Ordinal) && o.Aktiv);
            if (lPlantagStamm == null) lPlantagStamm = lPlantagStammliste.FirstOrDefault(o => lKürzel.Equals(o.Kürzel, StringComparison.InvariantCultureIgnoreCase) && o.Aktiv);
            
            if (lPlantagStamm == null) return;
            SetzeDienstplanAufSelektierteZellen(lPlantagStamm);
        }

        private void mGrid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Selektierte Zellen leeren
                case Keys.Delete:
                // Delete and Backspace both clear the plan of every selected cell.
                case Keys.Back:
                    SetzeDienstplanAufSelektierteZellen(null);
                    break;
            }
        }
    }
    /// <summary>
    /// The plan grid is bound to an UltraDataSource, so the list object of each of its rows is an
    /// UltraDataRow.
    /// </summary>
    internal static class PlanungsZeilenErweiterung
    {
        /// <summary>
        /// Extends object, so it is offered on any object in scope. The cast throws
        /// InvalidCastException for a list object that is not an UltraDataRow.
        /// </summary>
        internal static void SetCellValue(this object pListObject, string pSpalte, object pWert)
        {
            ((Infragistics.Win.UltraWinDataSource.UltraDataRow)pListObject).SetCellValue(pSpalte, pWert);
        }
    }
}
