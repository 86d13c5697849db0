/*
 * A WinForms user control that shows one grid row per user and one image column per day between
 * two dates, with day columns grouped under calendar-week headers. DarstellungAktualisieren
 * rebuilds everything: GridLeeren strips the old day columns, GridVorbereiten adds new ones, and
 * each TBuchungsEintrag is stored in the Tag of the cell for its user and day. Drawing happens
 * afterwards in the InitializeRow handler, which FormatiereZelle uses to set a tooltip and a
 * cached bitmap from the current mFilterWerte, so DarstellungRefreshen can redraw with new filter
 * values without rebuilding. Header/cell appearances and bitmaps are shared through two
 * dictionaries until LöscheDarstellungen empties them. A double click or the context menu on a
 * cell that holds an entry raises DoppelKlick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcBuchungsübersicht;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win.UltraWinDataSource;
using Appearance = Infragistics.Win.Appearance;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    public class GridMonatsübersicht : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Image cache; the key comes only from BildParameter.Schlüssel, while the bitmap is drawn
        /// at the width of the first cell that asks for it.
        /// </summary>
        protected internal UltraGridEx mGridÜbersicht;
        private UltraDataSource mDatenQuelle;
        private UltraDataSource mDatenQuelleLeer;
        private ContextMenuStrip mKontextMenuMonatsübersicht;
        private ToolStripMenuItem mItemTagesübersicht;

        private TagessummenFilterWerte mFilterWerte = new TagessummenFilterWerte();
        private Dictionary<string, Appearance> mDarstellungen = new Dictionary<string, Appearance>();
        private Dictionary<string, Image> mBilder = new Dictionary<string, Image>();

        private const string mKeyKW = "KW";

        public GridMonatsübersicht()
        {
            InitializeComponent();
        }

        internal UltraGrid LiefereGridZumDrucken()
        {
            return mGridÜbersicht;
        }

        internal void GridLeeren()
        {
            // The grid is switched to the empty source with the same band key before columns are
            // removed from mDatenQuelle.
            mGridÜbersicht.DataSource = mDatenQuelleLeer;
            mGridÜbersicht.DataBind();
            mGridÜbersicht.DisplayLayout.Bands[0].Header.Caption = Resources.Buchungsübersicht;

            mDatenQuelle.Rows.Clear();
            // Counting down from the last index keeps each RemoveAt index valid as the collection
            // shrinks; index 0 is never removed.
            for (int i = mDatenQuelle.Band.Columns.Count - 1; i >= 1; i--)
            {
                mDatenQuelle.Band.Columns.RemoveAt(i);
            }
        }

        private void GridVorbereiten(DateTime pVon, DateTime pBis)
        {
            mGridÜbersicht.DisplayLayout.Bands[0].Header.Caption = string.Format(Resources.BuchungsübersichtVonBis, pVon.ToString(DatumsFormat.VollesFormatMitWochenTag), pBis.ToString(DatumsFormat.VollesFormatMitWochenTag));

            // The first column's sort indicator is saved here and written back after the day
            // columns are added, so it survives the rebuild.
            SortIndicator sortIndikator = mGridÜbersicht.DisplayLayout.Bands[0].Columns[0].SortIndicator;
            mGridÜbersicht.DisplayLayout.Bands[0].Groups.Clear();

            var NameGruppe = ErzeugeGruppe("Name", string.Empty);
            // A fixed group keeps the name columns visible while the day columns scroll
            // horizontally (UseFixedHeaders is set in InitializeComponent).
            NameGruppe.Header.Fixed = true;
            mGridÜbersicht.DisplayLayout.Bands[0].Columns["Name"].Group = NameGruppe;
            mGridÜbersicht.DisplayLayout.Bands[0].Columns["OrgEinheit"].Group = NameGruppe;

            SetzeColumnHeaderDarstellung(mGridÜbersicht.DisplayLayout.Bands[0].Columns["Name"], null, DefaultableBoolean.False, HAlign.Default);
            SetzeColumnHeaderDarstellung(mGridÜbersicht.DisplayLayout.Bands[0].Columns["OrgEinheit"], null, DefaultableBoolean.False, HAlign.Default);

            mGridÜbersicht.DataSource = mDatenQuelle;

            // Day columns are numbered from 1, so "C1" is pVon; DarstellungAktualisieren derives
            // the same key from the day difference plus one.
            int sid = 1;
            for (DateTime vonDatum = pVon; vonDatum <= pBis; vonDatum = vonDatum.AddDays(1))
            {
                int jahr;
                int kw = vonDatum.KalenderWoche(out jahr, CalendarWeekRule.FirstFourDayWeek);
                // Key is "KW" + four-digit year + two-digit week, e.g. week 3 gives "03" after the
                // year. ErzeugeGruppe reuses an existing group, so every day of one week lands
                // under the same header.
                string gruppenKey = mKeyKW + jahr.ToString("0000") + kw.ToString("00");
                string gruppenHeader = string.Format(Resx.String("PlanungsGridKalenderWoche"), kw);
                UltraGridGroup kwGruppe = ErzeugeGruppe(gruppenKey, gruppenHeader);

                string spaltenKey = "C" + sid;
                mDatenQuelle.Band.Columns.Add(spaltenKey, typeof(Bitmap));
                UltraGridColumn sp = mGridÜbersicht.DisplayLayout.Bands[0].Columns[spaltenKey];
                sp.Style = ColumnStyle.Image;
                // 24 pixels matches the DefaultRowHeight of 24 set in InitializeComponent, giving
                // square image cells.
                sp.Width = sp.MaxWidth = 24;

                DefaultableBoolean bold = DefaultableBoolean.False;
                // Only the column for the current day gets a bold header.
                if (vonDatum.Date == DateTime.Now.Date)
                {
                    bold = DefaultableBoolean.True;
                }
                SetzeColumnHeaderDarstellung(sp, 6, bold, HAlign.Center);

                sp.Header.Enabled = false;
                // Two-line header: abbreviated weekday, then day and month without leading zeros,
                // e.g. "5.3".
                sp.Header.Caption = vonDatum.ToString("ddd") + Environment.NewLine + vonDatum.Day.ToString("0") + "." + vonDatum.Month.ToString("0");
                sp.Header.ToolTipText = vonDatum.ToString(DatumsFormat.VollesFormatMitWochenTag);
                sp.Header.Fixed = false;

                SetzeColumnCellDarstellung(sp, HAlign.Center);

                sp.CellClickAction = CellClickAction.RowSelect;
                sp.CellActivation = Activation.NoEdit;
                sp.CellDisplayStyle = CellDisplayStyle.Default;

                sp.Layout.Override.CellPadding = 0;
                sp.SortIndicator = SortIndicator.Disabled;
                sp.Group = kwGruppe;

                sid++;
            }

            mGridÜbersicht.DisplayLayout.Bands[0].Columns[0].SortIndicator = sortIndikator;

            mGridÜbersicht._DatenBinden();
        }

        internal void LöscheDarstellungen()
        {
            mDarstellungen.Clear();
            mBilder.Clear();
        }

        /// <summary>
        /// Returns the group with this key, creating it only on first use.
        /// </summary>
        private UltraGridGroup ErzeugeGruppe(string pGruppenKey, string pHeader)
        {
            if (!mGridÜbersicht.DisplayLayout.Bands[0].Groups.Exists(pGruppenKey))
            {
                mGridÜbersicht.DisplayLayout.Bands[0].Groups.Add(pGruppenKey, pHeader);
            }
            return mGridÜbersicht.DisplayLayout.Bands[0].Groups[pGruppenKey];
        }

        /// <summary>
        /// Order matters: events stay disabled while rows are added, so InitializeRow does not draw
        /// half-filled rows; DarstellungRefreshen at the end fires InitializeRow once for all rows.
        /// </summary>
        public void DarstellungAktualisieren(List<TBuchungsEintrag> pEinträge, DateTime pVon, DateTime pBis, TagessummenFilterWerte pFilterWerte)
        {
            GridLeeren();
            this.Refresh();

            mGridÜbersicht.BeginUpdate();
            mGridÜbersicht.SuspendRowSynchronization();
            mGridÜbersicht.EventManager.AllEventsEnabled = false;

            GridVorbereiten(pVon, pBis);

            // Sorting by _Sortierung, IDDB and date keeps each user's entries together, so
            // comparing with the previous user is enough to decide when a new row starts.
            var mitarbeiter = pEinträge.OrderBy(x => x.TBenutzer._Sortierung).ThenBy(x => x.TBenutzer.IDDB).ThenBy(x => x.Datum);

            TBenutzer alterBenutzer = null;
            UltraGridRow ultraGridRow = null;
            foreach (TBuchungsEintrag eintrag in mitarbeiter)
            {
                if (!eintrag.TBenutzer.Equals(alterBenutzer))
                {
                    ultraGridRow = mGridÜbersicht.DisplayLayout.Bands[0].AddNew();
                    alterBenutzer = eintrag.TBenutzer;
                    ultraGridRow.Cells["Name"].Value = alterBenutzer._Name;
                    ultraGridRow.Cells["OrgEinheit"].Value = alterBenutzer.TOrgEinheit.Name;
                }

                // Example: pVon on the 1st and an entry on the 3rd gives Days = 2, so tage = 3 and
                // key "C3".
                int tage = eintrag.Datum.Subtract(pVon).Days + 1;
                string zelleKey = "C" + tage;

                var ultraDataRow = (UltraDataRow)ultraGridRow.ListObject;
                // The entry is only attached here; the image is set later in FormatiereZelle.
                ultraGridRow.Cells[zelleKey].Tag = eintrag;
            }

            mGridÜbersicht.Selected.Rows.Clear();
            mGridÜbersicht.Selected.Cells.Clear();

            mGridÜbersicht.ActiveRow = null;
            mGridÜbersicht.ActiveCell = null;
            // With no entries there are no rows and no row is activated.
            if (mGridÜbersicht.Rows.Count > 0)
            {
                mGridÜbersicht.ActiveRow = mGridÜbersicht.Rows[0];
            }

            mGridÜbersicht.EventManager.AllEventsEnabled = true;
            mGridÜbersicht.ResumeRowSynchronization();
            mGridÜbersicht.EndUpdate();

            DarstellungRefreshen(pFilterWerte);
        }

        /// <summary>
        /// The filter is stored before the refresh because FormatiereZelle reads mFilterWerte
        /// during the fired InitializeRow events.
        /// </summary>
        public void DarstellungRefreshen(TagessummenFilterWerte pFilterWerte)
        {
            mFilterWerte = pFilterWerte;
            mGridÜbersicht.Rows.Refresh(RefreshRow.FireInitializeRow);
            mGridÜbersicht.PerformAction(UltraGridAction.CloseVisibleEditor);
        }

        private void mGrid_Error(object sender, ErrorEventArgs e)
        {
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_Click(object sender, EventArgs e)
        {
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        private void mGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Selektiere die Zeile unter der Maus
            PanelBasis.mGrid_MouseDownSelektiereZeile((UltraGrid)sender, e);
        }

        /// <summary>
        /// Any selection is cleared as soon as it happens, so the grid never shows selected rows,
        /// cells or columns.
        /// </summary>
        private void mGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            var grid = (UltraGrid)sender;
            grid.ActiveRow = null;
            grid.Selected.Rows.Clear();
            grid.Selected.Cells.Clear();
            grid.Selected.Columns.Clear();
        }

        /// <summary>
        /// Appearances are cached by size, boldness and alignment, e.g. size 6, True, Center gives
        /// "Header.6.True.Center" and no size gives "Header..False.Default". Columns with the same
        /// key share one Appearance object, so changing it affects all of them.
        /// </summary>
        private void SetzeColumnHeaderDarstellung(UltraGridColumn pSpalte, float? pSizeInPoints = null, Infragistics.Win.DefaultableBoolean pBold = DefaultableBoolean.Default, HAlign pHAlign = HAlign.Default)
        {
            var schlüssel = $"Header.{pSizeInPoints}.{pBold}.{pHAlign}";
            if (!mDarstellungen.ContainsKey(schlüssel))
            {
                pSpalte.Header.Appearance.Reset();
                var darstellung = (Appearance)mGridÜbersicht.DisplayLayout.Override.HeaderAppearance.Clone();
                if (pSizeInPoints.HasValue)
                {
                    darstellung.FontData.SizeInPoints = (float)pSizeInPoints;
                }
                darstellung.FontData.Bold = pBold;
                darstellung.TextHAlign = pHAlign;
                mDarstellungen.Add(schlüssel, darstellung);
            }
            pSpalte.Header.Appearance = mDarstellungen[schlüssel];
        }

        /// <summary>
        /// Same caching as the header method, keyed only by the image alignment; vertical alignment
        /// is always Middle.
        /// </summary>
        private void SetzeColumnCellDarstellung(UltraGridColumn pSpalte, HAlign pImageHAlign = HAlign.Center)
        {
            var schlüssel = $"Spalte.{pImageHAlign}";
            if (!mDarstellungen.ContainsKey(schlüssel))
            {
                pSpalte.CellAppearance.Reset();
                var darstellung = (Appearance)mGridÜbersicht.DisplayLayout.Override.CellAppearance.Clone();
                darstellung.ImageHAlign = pImageHAlign;
                darstellung.ImageVAlign = VAlign.Middle;
                mDarstellungen.Add(schlüssel, darstellung);
            }
            pSpalte.CellAppearance = mDarstellungen[schlüssel];
        }

        /// <summary>
        /// Cells with equal BildParameter.Schlüssel get the same cached Image instance.
        /// </summary>
        private void SetzeBildInDerZelle(UltraGridCell pZelle, BildParameter pBildParameter)
        {
            var schlüssel = pBildParameter.Schlüssel;
            if (!mBilder.ContainsKey(schlüssel))
            {
                mBilder.Add(schlüssel, BcÜbersichten.GeneriereBild(pBildParameter, pZelle.Width));
            }

            pZelle.Value = mBilder[schlüssel];
        }

        /// <summary>
        /// Every column is visited; cells without a TBuchungsEintrag in Tag, such as Name and
        /// OrgEinheit, return early in FormatiereZelle.
        /// </summary>
        private void mGridÜbersicht_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            foreach (UltraGridColumn spalte in e.Row.Band.Columns)
            {
                UltraGridCell zelle = e.Row.Cells[spalte];
                FormatiereZelle(zelle);
            }
        }

        /// <summary>
        /// Tooltip and image both come from the entry in Tag; the image also depends on the four
        /// display switches in mFilterWerte.
        /// </summary>
        public void FormatiereZelle(UltraGridCell pZelle)
        {
            var eintrag = pZelle?.Tag as TBuchungsEintrag;
            if (eintrag == null)
            {
                return;
            }

            pZelle.ToolTipText = BcÜbersichten.BestimmeÜbersichtsTooltip(eintrag.Buchungen, eintrag.TFeiertag?.Name, eintrag.TTagesprogramm.Name, eintrag.Plantag?.PlantagStamm.Bezeichnung, pTooltipFürBuchungen: true, pTooltipFürModell: true,  pTooltipFürFeiertage: true);

            BildParameter bildParameter = BcÜbersichten.BestimmeBildParameter(eintrag.Buchungen, eintrag.TFeiertag?.Name, eintrag.TTagesprogramm,  mFilterWerte.AZModellAnzeigen, mFilterWerte.Buchungsfarbe, mFilterWerte.BuchungsstatusAnzeigen, mFilterWerte.FeiertageAnzeigen);
            SetzeBildInDerZelle(pZelle, bildParameter);

            // Commits the new cell value to the bound data source.
            mGridÜbersicht.UpdateData();
        }

        private void mGridÜbersicht_AfterRowActivate(object sender, EventArgs e)
        {
            mGridÜbersicht.Selected.Rows.Clear();
            mGridÜbersicht.Selected.Cells.Clear();
            mGridÜbersicht.Selected.Columns.Clear();
        }

        public event DoppelKlickEventHandler<DoppelKlickEventArgs> DoppelKlick;

        public class DoppelKlickEventArgs : EventArgs
        {
            public DoppelKlickEventArgs(TBuchungsEintrag pEintrag, UltraGridCell pZelle)
            {
                Eintrag = pEintrag;
                Zelle = pZelle;
            }
            /// <summary>
            /// Shared instance to use where no entry and cell are needed; the private constructor
            /// below blocks other empty instances.
            /// </summary>
            public static readonly DoppelKlickEventArgs Empty = new DoppelKlickEventArgs();

            private DoppelKlickEventArgs()
            {
                // zur Unterbindung des Aufrufs von new GridMonatsübersicht.DoppelKlickEventArgs() => Empty verwenden
            }

            public TBuchungsEintrag Eintrag { get; }
            public UltraGridCell Zelle{ get; }
        }

        public delegate void DoppelKlickEventHandler<GenerischerParameterTyp>(GridMonatsübersicht pQuelle, GenerischerParameterTyp pParameter);

        /// <summary>
        /// Raises DoppelKlick only when the cell holds an entry, so name cells and empty days are
        /// ignored.
        /// </summary>
        protected virtual void OnDoppelKlick(UltraGridCell pZelle)
        {
            var eintrag = pZelle?.Tag as TBuchungsEintrag;
            if (eintrag == null)
            {
                return;
            }
            
            DoppelKlick?.Invoke(this, new DoppelKlickEventArgs(eintrag, pZelle));
        }

        private void mGridÜbersicht_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            ÖffneTagesübersicht(e.Cell);
        }

        private void mKontextMenuMonatsübersicht_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Uses the cell recorded by the right-click in mGridÜbersicht_MouseClick, not the cell
            // under the mouse at menu click time.
            ÖffneTagesübersicht(mAusgewählteZelle);
        }

        private void ÖffneTagesübersicht(UltraGridCell pZelle)
        {
            OnDoppelKlick(pZelle);
        }

        /// <summary>
        /// Last right-clicked cell; it is overwritten on every right-click, even when no menu is
        /// shown.
        /// </summary>
        private UltraGridCell mAusgewählteZelle;

        private void mGridÜbersicht_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // The menu opens only over a cell that holds an entry.
            mAusgewählteZelle = BestimmeZelleAnPosition(e.Location);
            var eintrag = mAusgewählteZelle?.Tag as TBuchungsEintrag;
            if (eintrag == null)
            {
                return;
            }

            mKontextMenuMonatsübersicht.Show(mGridÜbersicht, e.Location);
        }

        /// <summary>
        /// Hit-tests the grid's UI elements and walks to the enclosing cell; returns null over
        /// headers, row selectors or empty space.
        /// </summary>
        private UltraGridCell BestimmeZelleAnPosition(Point pMausPosition)
        {
            // auf dem Objekt unter dem MousePointer nachschauen
            UIElement element = mGridÜbersicht.DisplayLayout.UIElement.ElementFromPoint(pMausPosition);

            return element?.GetContext(typeof(UltraGridCell)) as UltraGridCell;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both data sources get band key "tDaten" and the same two columns, so switching
        /// DataSource between them in GridLeeren keeps the designed band layout. The band also
        /// turns off all selection types and fixes the row height at 24.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraDataColumn ultraDataColumn1 = new UltraDataColumn("Name");
            UltraDataColumn ultraDataColumn2 = new UltraDataColumn("OrgEinheit");
            UltraDataColumn ultraDataColumn3 = new UltraDataColumn("Name");
            UltraDataColumn ultraDataColumn4 = new UltraDataColumn("OrgEinheit");
            UltraGridBand ultraGridBand1 = new UltraGridBand("tDaten", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("Name");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridMonatsübersicht));
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("OrgEinheit");
            this.mDatenQuelle = new UltraDataSource(this.components);
            this.mDatenQuelleLeer = new UltraDataSource(this.components);
            this.mGridÜbersicht = new UltraGridEx();
            this.mKontextMenuMonatsübersicht = new ContextMenuStrip(this.components);
            this.mItemTagesübersicht = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.mDatenQuelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDatenQuelleLeer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridÜbersicht)).BeginInit();
            this.mKontextMenuMonatsübersicht.SuspendLayout();
            this.SuspendLayout();
            // 
            // mDatenQuelle
            // 
            this.mDatenQuelle.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.mDatenQuelle.Band.Key = "tDaten";
            // 
            // mDatenQuelleLeer
            // 
            this.mDatenQuelleLeer.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4});
            this.mDatenQuelleLeer.Band.Key = "tDaten";
            // 
            // mGridÜbersicht
            // 
            this.mGridÜbersicht.DataSource = this.mDatenQuelle;
            ultraGridColumn1.CellActivation = Activation.Disabled;
            ultraGridColumn1.CellClickAction = CellClickAction.EditAndSelectText;
            resources.ApplyResources(ultraGridColumn1.Header, "ultraGridColumn1.Header");
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.ForceApplyResources = "Header";
            ultraGridColumn2.CellActivation = Activation.Disabled;
            ultraGridColumn2.CellClickAction = CellClickAction.EditAndSelectText;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 150;
            ultraGridColumn2.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.Expandable = false;
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.ActiveCellBorderThickness = 0;
            ultraGridBand1.Override.BorderStyleRow = UIElementBorderStyle.None;
            ultraGridBand1.Override.CellPadding = 0;
            ultraGridBand1.Override.CellSpacing = 0;
            ultraGridBand1.Override.DefaultRowHeight = 24;
            ultraGridBand1.Override.FixedHeaderIndicator = FixedHeaderIndicator.Button;
            ultraGridBand1.Override.SelectTypeCell = SelectType.None;
            ultraGridBand1.Override.SelectTypeCol = SelectType.None;
            ultraGridBand1.Override.SelectTypeRow = SelectType.None;
            this.mGridÜbersicht.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridÜbersicht.DisplayLayout.InterBandSpacing = 10;
            this.mGridÜbersicht.DisplayLayout.MaxBandDepth = 1;
            this.mGridÜbersicht.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridÜbersicht.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridÜbersicht.DisplayLayout.NewBandLoadStyle = NewBandLoadStyle.Hide;
            this.mGridÜbersicht.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.mGridÜbersicht.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.mGridÜbersicht.DisplayLayout.Override.AllowColSizing = AllowColSizing.Synchronized;
            this.mGridÜbersicht.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.mGridÜbersicht.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.mGridÜbersicht.DisplayLayout.Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;
            this.mGridÜbersicht.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.mGridÜbersicht.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.mGridÜbersicht.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;
            this.mGridÜbersicht.DisplayLayout.Override.FilterEvaluationTrigger = FilterEvaluationTrigger.OnCellValueChange;
            this.mGridÜbersicht.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.UseColumnEditor;
            this.mGridÜbersicht.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
            this.mGridÜbersicht.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.Hidden;
            this.mGridÜbersicht.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            this.mGridÜbersicht.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            this.mGridÜbersicht.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.SeparateElement;
            this.mGridÜbersicht.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.mGridÜbersicht.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridÜbersicht.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.mGridÜbersicht.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.mGridÜbersicht.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            this.mGridÜbersicht.DisplayLayout.Override.SummaryDisplayArea = SummaryDisplayAreas.InGroupByRows;
            this.mGridÜbersicht.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            this.mGridÜbersicht.DisplayLayout.RowConnectorStyle = RowConnectorStyle.None;
            this.mGridÜbersicht.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToFill;
            this.mGridÜbersicht.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.mGridÜbersicht.DisplayLayout.UseFixedHeaders = true;
            this.mGridÜbersicht.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridÜbersicht, "mGridÜbersicht");
            this.mGridÜbersicht.Name = "mGridÜbersicht";
            this.mGridÜbersicht.StyleSetName = "GridOhneHottracking";
            this.mGridÜbersicht.InitializeRow += new InitializeRowEventHandler(this.mGridÜbersicht_InitializeRow);
            this.mGridÜbersicht.AfterRowActivate += new EventHandler(this.mGridÜbersicht_AfterRowActivate);
            this.mGridÜbersicht.AfterSelectChange += new AfterSelectChangeEventHandler(this.mGrid_AfterSelectChange);
            this.mGridÜbersicht.Error += new ErrorEventHandler(this.mGrid_Error);
            this.mGridÜbersicht.DoubleClickCell += new DoubleClickCellEventHandler(this.mGridÜbersicht_DoubleClickCell);
            this.mGridÜbersicht.Click += new EventHandler(this.mGrid_Click);
            this.mGridÜbersicht.MouseClick += new MouseEventHandler(this.mGridÜbersicht_MouseClick);
            this.mGridÜbersicht.MouseDown += new MouseEventHandler(this.mGrid_MouseDown);
            // 
            // mKontextMenuMonatsübersicht
            // 
            this.mKontextMenuMonatsübersicht.Items.AddRange(new ToolStripItem[] {
            this.mItemTagesübersicht});
            this.mKontextMenuMonatsübersicht.Name = "contextMenuStrip1";
            resources.ApplyResources(this.mKontextMenuMonatsübersicht, "mKontextMenuMonatsübersicht");
            this.mKontextMenuMonatsübersicht.ItemClicked += new ToolStripItemClickedEventHandler(this.mKontextMenuMonatsübersicht_ItemClicked);
            // 
            // mItemTagesübersicht
            // 
            resources.ApplyResources(this.mItemTagesübersicht, "mItemTagesübersicht");
            this.mItemTagesübersicht.Name = "mItemTagesübersicht";
            // 
            // GridMonatsübersicht
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mGridÜbersicht);
            this.Name = "GridMonatsübersicht";
            ((System.ComponentModel.ISupportInitialize)(this.mDatenQuelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDatenQuelleLeer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridÜbersicht)).EndInit();
            this.mKontextMenuMonatsübersicht.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
