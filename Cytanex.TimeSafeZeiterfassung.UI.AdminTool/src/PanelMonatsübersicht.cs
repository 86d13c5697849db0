/*
 * Shows a month grid of booking overview entries, filtered by employee, date range and daily-sum
 * options, with toolbar buttons to refresh, export to Excel and print a preview. On activation it
 * builds bookings in a writable database session, restores the grid layout, reloads the filters
 * and limits the employee filter to the employees relevant to the logged-in user's rights.
 * Deactivation clears the grid and saves its layout. Employee and date changes query the entries
 * again, while option changes only redraw the grid. A double-click opens a day dialog and then
 * reloads just that cell.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Panel für Monatsübersicht von Mitarbeitern. 
    /// </summary>
    public class PanelMonatsübersicht : PanelBasis
    {
        private static readonly Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private System.ComponentModel.IContainer components;
        private GridMonatsübersicht mGrid;
        private FilterDatumsbereich mFilterDatumsbereich;
        private FilterMitarbeiter mFilterMitarbeiter;
        private GroupBoxFürFilter mGruppeFilter;
        private FilterTagessummenOptionen mFilterTagessummenOptionen;
        private UltraToolbarsManager mToolbarManager;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;

        /// <inheritdoc />
        public PanelMonatsübersicht ()
        {
            InitializeComponent();

            // Registered after InitializeComponent, because mToolbarManager only exists once that
            // call has created it.
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        /// <inheritdoc />
        protected override void OnLoad(EventArgs e)
        {
            // Beim Laden die übergeordnete Methode aufrufen
            base.OnLoad(e);
        }

        /// <inheritdoc />
        public override void Aktivieren()
        {
            try
            {
                // The writable session is disposed before the grid work starts; the later lookups
                // use the panel's own TSZDB instead.
                using (TSZDB db = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
                {
                    // The overdue-devices flag is passed into booking creation, which is scoped to
                    // the single employee id currently selected in the filter.
                    bool bIstÜberfällig = BcGeräte.SindGeräteÜberfällig(db, Programm.GlobaleDaten);
                    BcBuchungen.BildeBuchungen(db, Programm.GlobaleDaten, bIstÜberfällig, mFilterMitarbeiter.SelektierterMitarbeiterId);
                }

                // Pairs with _LayoutSpeichern in DeAktivieren, so the grid layout survives
                // switching panels.
                mGrid.mGridÜbersicht._LayoutLaden();

                mFilterDatumsbereich.DatenAktualisieren();
                mFilterTagessummenOptionen.DatenAktualisieren();

                TBenutzer angemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
                var rechteRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(this.TSZDB, Programm.GlobaleDaten, angemeldeterMitarbeiter);

                mFilterMitarbeiter.AktualisiereDatenZeitkontrolle(rechteRelevanteMitarbeiter);
                // The base activation runs only if every step above succeeded; on an exception it
                // is skipped and the error is shown instead.
                base.Aktivieren();
            }
            catch (Exception ex)
            {
                ExceptionBehandlung.Anzeigen(ex);
            }
        }

        /// <inheritdoc />
        protected override void MachEinenPreloadDerDaten()
        {
            // Absicht: leer
        }

        /// <inheritdoc />
        protected override void DatenAktualisieren()
        {
            try
            {
                // No catch here, so query errors reach the caller, while the finally block still
                // restores the cursor.
                Cursor = Cursors.WaitCursor;
                // Unlike activation, this uses the list of selected employee ids and the current
                // Von/Bis range.
                var buchungsÜbersichtsEinträge = BcBuchungsübersicht.SucheEinträge(this.TSZDB, mFilterMitarbeiter.SelektierterMitarbeiterIDs,
                                                                                   mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis, Programm.GlobaleDaten);
                mGrid.DarstellungAktualisieren(buchungsÜbersichtsEinträge, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis, mFilterTagessummenOptionen.FilterWerte);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <inheritdoc />
        public override void DeAktivieren()
        {
            // Grid leeren
            mGrid.GridLeeren();

            // Runs after the grid is emptied, so only the layout is stored, not any data.
            mGrid.mGridÜbersicht._LayoutSpeichern();

            base.DeAktivieren();
        }

        /// <summary>
        /// Event-Handler für MitarbeiterGeändert-Ereignis des Mitarbeiterfilters.
        /// </summary>
        private void mFilterMitarbeiter_Geändert(FilterMitarbeiter pQuelle)
        {
            mGrid.Focus();
            // Employee changes require a new database query, not just a redraw.
            DatenAktualisieren();
        }

        /// <summary>
        /// Event-Handler für Geändert-Ereignis des Datumsbereichsfilters.
        /// </summary>
        private void mFilterDatumsbereich_Geändert(FilterDatumsbereich pQuelle, FilterDatumsbereich.GeändertEventArgs pParameter)
        {
            mGrid.Focus();
            DatenAktualisieren();
        }

        /// <summary>
        /// Event-Handler für Geändert-Ereignis des Optionsfilters für Tagessummen.
        /// </summary>
        private void mFilterTagessummenOptionen_Geändert(FilterTagessummenOptionen pQuelle, FilterTagessummenOptionen.GeändertEventArgs pParameter)
        {
            mGrid.Focus();
            // Option changes only redraw the grid with the new filter values; no database query is
            // made.
            mGrid.DarstellungRefreshen(mFilterTagessummenOptionen.FilterWerte);
        }

        /// <summary>
        /// Event-Handler für ToolClick-Ereignis der Toolbar.
        /// </summary>
        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The keys match the ButtonTool keys created in InitializeComponent; any other key is
            // ignored.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // The cache and the existing renderings are dropped first, so the refresh
                    // reads fresh data rather than reusing stored results.
                    LöscheCache();
                    mGrid.LöscheDarstellungen();
                    DatenAktualisieren();
                    break;
                case "Exportieren":
                    var gridDrucker = new FormHilfsfunktionen.GridDrucker(mGrid.LiefereGridZumDrucken());
                    gridDrucker.ExportiereInExcel(null, true, null);
                    break;
                case "Druckvorschau":
                    var gridDrucker2 = new FormHilfsfunktionen.GridDrucker(mGrid.LiefereGridZumDrucken());
                    gridDrucker2.Drucke(true, false);
                    break;
            }
        }

        /// <summary>
        /// Liefert die Excelkommentar einer Zelle
        /// </summary>
        private string ErzeugeExcelKommentar(Infragistics.Win.UltraWinGrid.UltraGridCell pZelle)
        {
            return pZelle.ToolTipText;
        }

        /// <summary>
        /// Event-Handler für DoppelKlick-Ereignis des Grid.
        /// </summary>
        private void mGrid_DoppelKlick(GridMonatsübersicht pQuelle, GridMonatsübersicht.DoppelKlickEventArgs pParameter)
        {
            Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.TagesübersichtMitarbeiter.ZeigeDialog(ParentForm, pParameter.Eintrag.TBenutzer.IDDB, pParameter.Eintrag.Datum);
            // Reloads the clicked entry's bookings after the dialog returns, so edits made in the
            // dialog are visible to the query below.
            TSZDBEx.Aktualisiere(this.TSZDB, pParameter.Eintrag.Buchungen);
            // Queries only this employee on this single day. FirstOrDefault stores null in the
            // cell's Tag if nothing is found.
            var updatedEntry = BcBuchungsübersicht.SucheEinträge(this.TSZDB, new List<Guid>() {pParameter.Eintrag.TBenutzer.IDDB}, pParameter.Eintrag.Datum, pParameter.Eintrag.Datum, Programm.GlobaleDaten).FirstOrDefault();
            pParameter.Zelle.Tag = updatedEntry;
            // Reformats just this cell instead of refreshing the whole grid.
            mGrid.FormatiereZelle(pParameter.Zelle);
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Each component is disposed on its own, and its exceptions are swallowed, so one
                // failure does not stop the rest or the container disposal.
                foreach (System.ComponentModel.Component component in components.Components)
                {
                    try
                    {
                        component.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Each button key appears twice: once on the toolbar and once in the
        /// manager's Tools with its large image, and both share props by key. Details is brought to
        /// child index 0 last.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelMonatsübersicht));
            UltraToolbar ultraToolbar1 = new UltraToolbar("Funktionen");
            ButtonTool buttonTool2 = new ButtonTool("Aktualisieren");
            ButtonTool buttonTool5 = new ButtonTool("Druckvorschau");
            ButtonTool buttonTool6 = new ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool1 = new ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool3 = new ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            ButtonTool buttonTool4 = new ButtonTool("Druckvorschau");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.mGrid = new GridMonatsübersicht();
            this.mGruppeFilter = new GroupBoxFürFilter();
            this.mFilterTagessummenOptionen = new FilterTagessummenOptionen();
            this.mFilterDatumsbereich = new FilterDatumsbereich();
            this.mFilterMitarbeiter = new FilterMitarbeiter();
            this.mToolbarManager = new UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).BeginInit();
            this.mGruppeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.Details.Controls.Add(this.mGrid);
            this.Details.Controls.Add(this.mGruppeFilter);
            resources.ApplyResources(this.Details, "Details");
            // 
            // mGrid
            // 
            resources.ApplyResources(this.mGrid, "mGrid");
            this.mGrid.Name = "mGrid";
            this.mGrid.DoppelKlick += new GridMonatsübersicht.DoppelKlickEventHandler<GridMonatsübersicht.DoppelKlickEventArgs>(this.mGrid_DoppelKlick);
            // 
            // mGruppeFilter
            // 
            this.mGruppeFilter.ContentPadding.Bottom = 5;
            this.mGruppeFilter.ContentPadding.Left = 5;
            this.mGruppeFilter.ContentPadding.Right = 5;
            this.mGruppeFilter.ContentPadding.Top = 5;
            this.mGruppeFilter.Controls.Add(this.mFilterTagessummenOptionen);
            this.mGruppeFilter.Controls.Add(this.mFilterDatumsbereich);
            this.mGruppeFilter.Controls.Add(this.mFilterMitarbeiter);
            resources.ApplyResources(this.mGruppeFilter, "mGruppeFilter");
            this.mGruppeFilter.Name = "mGruppeFilter";
            // 
            // mFilterTagessummenOptionen
            // 
            resources.ApplyResources(this.mFilterTagessummenOptionen, "mFilterTagessummenOptionen");
            this.mFilterTagessummenOptionen.Name = "mFilterTagessummenOptionen";
            this.mFilterTagessummenOptionen.Geändert += new FilterTagessummenOptionen.GeändertEventHandler<FilterTagessummenOptionen.GeändertEventArgs>(this.mFilterTagessummenOptionen_Geändert);
            // 
            // mFilterDatumsbereich
            // 
            resources.ApplyResources(this.mFilterDatumsbereich, "mFilterDatumsbereich");
            this.mFilterDatumsbereich.Name = "mFilterDatumsbereich";
            this.mFilterDatumsbereich.Geändert += new FilterDatumsbereich.GeändertEventHandler<FilterDatumsbereich.GeändertEventArgs>(this.mFilterDatumsbereich_Geändert);
            // 
            // mFilterMitarbeiter
            // 
            this.mFilterMitarbeiter._NurAktiveMitarbeiter = true;
            this.mFilterMitarbeiter._Verwendung = AuswahlMitarbeiter.AnwendungWert.FilterZeitkontrolle;
            resources.ApplyResources(this.mFilterMitarbeiter, "mFilterMitarbeiter");
            this.mFilterMitarbeiter.Name = "mFilterMitarbeiter";
            this.mFilterMitarbeiter.Geändert += new FilterMitarbeiter.GeändertEventHandler(this.mFilterMitarbeiter_Geändert);
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] {
            buttonTool2,
            buttonTool5,
            buttonTool6});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.mToolbarManager.Toolbars.AddRange(new UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance1;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance2.Image = Properties.Resources.refresh_32;
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = Properties.Resources.excel;
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = Properties.Resources.print_32;
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new ToolBase[] {
            buttonTool1,
            buttonTool3,
            buttonTool4});
            this.mToolbarManager.ToolClick += new ToolClickEventHandler(this.mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // PanelMonatsübersicht
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelMonatsübersicht";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).EndInit();
            this.mGruppeFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
