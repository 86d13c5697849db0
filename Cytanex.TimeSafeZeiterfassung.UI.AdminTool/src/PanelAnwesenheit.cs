/*
 * A WinForms admin panel that lists the presences of a selectable set of employees at the current
 * clock time. On activation it fills the employee filter with the employees relevant to the
 * logged-in user's rights and restores the grid layout. On deactivation it saves the layout. A
 * refresh first builds bookings in a separate, changeable database context. It then queries the
 * presences for the filter's selected IDs at the clock's current time and hands them to the grid.
 * A refresh runs on filter changes and on the toolbar's "Aktualisieren" button; the toolbar can
 * also export or print the grid.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool

{
    /// <summary>
    /// Anzeige der Mitarbeiter, die gerade anwesend sind
    /// </summary>
    public class PanelAnwesenheit : PanelBasis
    {

        /// <summary>
        /// Static logger shared by all instances, keyed to the declaring type through reflection.
        /// </summary>
        private static readonly Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Windows Form Designer generated code

        /// <summary>
        /// Erforderliche Designervariable
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panels.FilterMitarbeiter mFilterMitarbeiter;
        private Panels.GridAnwesenheit2 mGridAnwesenheit;
        private GroupBoxFürFilter mGruppeFilter;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;

        /// <summary>
        /// The handler is attached after InitializeComponent because mToolbarManager only exists
        /// once that method has run.
        /// </summary>
        public PanelAnwesenheit()
        {
            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Unterdrückt das Kontext-Menü beim Toolbar-Konfigurieren.
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;


        }

        #endregion

        public override void Aktivieren()
        {
            // Liste der Mitarbeiter für den Filter holen
            TBenutzer angemeldet = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
            // The filter choices are limited to the employees this call returns for the logged-in
            // user.
            var mitarbeiter = Logik.DomainLayer.BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, angemeldet);
            mFilterMitarbeiter.AktualisiereDatenZeitkontrolle(mitarbeiter);

            // Restores the grid layout that DeAktivieren saved, so both must stay paired.
            mGridAnwesenheit.mGridAnwesenheit._LayoutLaden();
            base.Aktivieren();
        }

        public override void DeAktivieren()
        {
            mGridAnwesenheit.mGridAnwesenheit._LayoutSpeichern();
            base.DeAktivieren();
        }

        /// <summary>
        /// Loads data ahead of use; all results are discarded.
        /// </summary>
        protected override void MachEinenPreloadDerDaten()
        {
            // Queries employees for the filter's current selection, with every other criterion
            // passed as null.
            TSZDBEx.SucheMitarbeiter(TSZDB, null, mFilterMitarbeiter.SelektierterMitarbeiterIDs, null, null, null, null, true);

            // paar Tabellen holen.
            TSZDB.tBuchungsArt.ToList();
            // ToList forces each lookup table to be read in full into the TSZDB context.
            TSZDB.tOrgEinheit.ToList();
            TSZDB.tStempelFunktion.ToList();
        }

        protected override void DatenAktualisieren()
        {
            try
            {
                // Warten anzeigen bis die DatenProvider fertig gelesen haben.
                Cursor = Cursors.WaitCursor;

                // Prüfen ob eine Buchungserfassung mit einem Gerät aktuell fällig ist.
                using (TSZDB tsz = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
                {
                    // The overdue flag for devices is computed in the same short-lived context and
                    // passed straight into booking creation.
                    bool geräteÜberfällig = BcGeräte.SindGeräteÜberfällig(tsz, Programm.GlobaleDaten);
                    // Runs to completion before the presence query, and its context is disposed at
                    // the end of the using block.
                    BcBuchungen.BildeBuchungen(tsz, Programm.GlobaleDaten, geräteÜberfällig);
                }

                // Alle Anwesenheiten an der Uhrzeit suchen
                DateTime uhrzeit = Programm.GlobaleDaten.Uhr.AktuelleZeit;
                // Presences are read through the panel's TSZDB at a single timestamp, so all rows
                // refer to the same instant.
                var anwesenheiten = BcAnwesenheit.SucheAnwesenheiten(TSZDB, mFilterMitarbeiter.SelektierterMitarbeiterIDs, uhrzeit);
                mGridAnwesenheit.SetzeAnwesenheiten(anwesenheiten);

            }
            finally
            {
                // Restores the cursor even when booking creation or the query throws.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fires on every filter change and refreshes without clearing the cache.
        /// </summary>
        private void mFilterMitarbeiter_Geändert(Panels.FilterMitarbeiter pQuelle)
        {
            mGridAnwesenheit.Focus();
            DatenAktualisieren();
        }

        private void mToolbarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // Unlike a filter change, the toolbar refresh calls LöscheCache before reloading.
                case "Aktualisieren":
                    LöscheCache();
                    DatenAktualisieren();
                    break;
                case "Exportieren":
                    // Export and print both work on the grid from LiefereGridZumDrucken; a tool
                    // key not listed here is ignored.
                    new FormHilfsfunktionen.GridDrucker(mGridAnwesenheit.LiefereGridZumDrucken()).ExportiereInExcel();
                    break;
                case "Druckvorschau":
                    new FormHilfsfunktionen.GridDrucker(mGridAnwesenheit.LiefereGridZumDrucken()).Drucke();
                    break;
            }
        }

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Each component is disposed on its own with exceptions swallowed, so one failure does
            // not stop the rest or the container's disposal.
            if (disposing && (components != null))
            {
                // alle Component auf Dispose umschalten, um Excpetion zu vermeiden, wenn Component nicht in Dispose Pool vorhanden ist.
                foreach (System.ComponentModel.Component o in components.Components)
                {
                    try { o.Dispose(); }
                    catch (Exception) { }
                }
                components.Dispose();
            }
            // The base disposal runs in every case, including when disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAnwesenheit));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            mGruppeFilter = new GroupBoxFürFilter();
            mFilterMitarbeiter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.FilterMitarbeiter();
            mGridAnwesenheit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.GridAnwesenheit2();
            mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
            _PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(Details)).BeginInit();
            Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mGruppeFilter)).BeginInit();
            mGruppeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mToolbarManager)).BeginInit();
            SuspendLayout();
            /* 
             *Details
             */
            Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            Details.Controls.Add(mGridAnwesenheit);
            Details.Controls.Add(mGruppeFilter);
            resources.ApplyResources(Details, "Details");

            /* 
             *mGruppeFilter
             */
            mGruppeFilter.ContentPadding.Bottom = 5;
            mGruppeFilter.ContentPadding.Left = 5;
            mGruppeFilter.ContentPadding.Right = 5;
            mGruppeFilter.ContentPadding.Top = 5;
            mGruppeFilter.Controls.Add(mFilterMitarbeiter);
            resources.ApplyResources(mGruppeFilter, "mGruppeFilter");
            mGruppeFilter.Name = "mGruppeFilter";

            /* 
             *mFilterMitarbeiter
             */
            mFilterMitarbeiter._NurAktiveMitarbeiter = true;
            mFilterMitarbeiter._Verwendung = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AuswahlMitarbeiter.AnwendungWert.FilterZeitkontrolle;
            resources.ApplyResources(mFilterMitarbeiter, "mFilterMitarbeiter");
            mFilterMitarbeiter.Name = "mFilterMitarbeiter";
            mFilterMitarbeiter.Geändert += mFilterMitarbeiter_Geändert;

            /* 
             *mGridAnwesenheit
             */
            resources.ApplyResources(mGridAnwesenheit, "mGridAnwesenheit");
            mGridAnwesenheit.Name = "mGridAnwesenheit";

            /* 
             *mToolbarManager
             */
            mToolbarManager.DesignerFlags = 1;
            mToolbarManager.DockWithinContainer = this;
            mToolbarManager.LockToolbars = true;
            mToolbarManager.ShowFullMenusDelay = 500;
            mToolbarManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool1, buttonTool4, buttonTool3 });
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { ultraToolbar1 });
            mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            mToolbarManager.ToolbarSettings.Appearance = appearance3;
            mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Underneath;
            mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextOnRight;
            mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance1.Image = Properties.Resources.refresh_32;
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = Properties.Resources.excel;
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            appearance2.Image = Properties.Resources.print_32;
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] { buttonTool2, buttonTool5, buttonTool6 });
            mToolbarManager.ToolClick += mToolbarManager_ToolClick;

            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            _PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(238, 244, 240);
            _PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            _PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            _PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            _PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(238, 244, 240);
            _PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            _PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            _PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            _PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            _PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(238, 244, 240);
            _PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            _PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            _PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            _PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            _PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            _PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(238, 244, 240);
            _PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            _PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            _PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = mToolbarManager;
            // 
            // PanelAnwesenheit
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_PanelBasis_Toolbars_Dock_Area_Left);
            Controls.Add(_PanelBasis_Toolbars_Dock_Area_Right);
            Controls.Add(_PanelBasis_Toolbars_Dock_Area_Bottom);
            Controls.Add(_PanelBasis_Toolbars_Dock_Area_Top);
            Name = "PanelAnwesenheit";
            Controls.SetChildIndex(_PanelBasis_Toolbars_Dock_Area_Top, 0);
            Controls.SetChildIndex(_PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            Controls.SetChildIndex(_PanelBasis_Toolbars_Dock_Area_Right, 0);
            Controls.SetChildIndex(_PanelBasis_Toolbars_Dock_Area_Left, 0);
            Controls.SetChildIndex(Details, 0);
            ((System.ComponentModel.ISupportInitialize)(Details)).EndInit();
            Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mGruppeFilter)).EndInit();
            mGruppeFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(mToolbarManager)).EndInit();
            ResumeLayout(false);
        }
    }
}
