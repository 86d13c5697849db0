/*
 * Subclasses the Infragistics UltraGrid so that it raises _ZeileFormatieren for every row the grid
 * initializes, letting subscribers style a row from its bound object. The constructor routes
 * InitializeRow into OnZeileFormatieren, which drops calls when there is no subscriber or no bound
 * object. ZeilenFormatieren replays the same event for the currently visible rows and then
 * re-sorts band 0. OnEndInit applies fixed row-selector settings and forbids deletion once
 * initialization ends. Static helpers assign a column's SortComparer, and ZeitSortierer orders
 * cells by their time text converted to minutes.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Funktionen;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using GUIDUtils = Infragistics.Win.Utilities;
using Infragistics.Shared;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool;
using Cytanex.TimeSafeZeiterfassung.Common;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.SupportDialogs;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    /// <summary>
    /// Erweitert ein UltraGrid mit dem Zeilenformatierungsevent 
    /// welches im normalen UltraGrid erst mit Infragistics 14.2 kommt.
    /// </summary>

    public class UltraGridEx : Infragistics.Win.UltraWinGrid.UltraGrid
    {
        public delegate void ZeileFormatierenEventHandler(UltraGridEx pQuelle, ZeileFormatierenEventArgs pParameter);
        /// <summary>
        /// Carries the row being formatted; handlers read it through Zeile, and OnZeileFormatieren
        /// only raises the event when that row's ListObject is not null.
        /// </summary>
        public class ZeileFormatierenEventArgs : EventArgs
        {
            private UltraGridRow mZeile;
            public ZeileFormatierenEventArgs(UltraGridRow pZeile)
            {
                mZeile = pZeile;
            }
            public UltraGridRow Zeile
            {
                get { return mZeile; }
                set { mZeile = value; }
            }
        }

        public UltraGridEx():base()
        {
            // Hooking InitializeRow here means every instance raises _ZeileFormatieren without
            // callers having to subscribe to InitializeRow themselves.
            this.InitializeRow += new InitializeRowEventHandler(UltraGridEx_InitializeRow);
        }

        protected override void OnEndInit()
        {
            // The base runs first, so the settings written below replace any values set for these
            // properties during initialization.
            base.OnEndInit();
            this.DisplayLayout.Override.RowSelectorWidth = 15;
            this.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
            // Löschen von Zeilen nicht erlauben
            this.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
        }

        void UltraGridEx_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            OnZeileFormatieren(e.Row);
        }

        public event ZeileFormatierenEventHandler _ZeileFormatieren;
        private void OnZeileFormatieren(UltraGridRow pZeile)
        {
            if (_ZeileFormatieren == null)
                return;
            // Rows without a bound list object are skipped, so handlers never receive them.
            if (pZeile == null || pZeile.ListObject == null)
                return;
            _ZeileFormatieren(this, new ZeileFormatierenEventArgs(pZeile));
        }
        public void ZeilenFormatieren()
        {
            // Marshals the call onto the control's UI thread, so the method can be called from a
            // worker thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ZeilenFormatieren));
                return;
            }
            // Only rows in the visible area of the active scroll region are reformatted.
            foreach (VisibleRow lRow in this.ActiveRowScrollRegion.VisibleRows)
            {
                this.OnZeileFormatieren(lRow.Row);
            }
            // Sortierung neu vornehmen
            this.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
        }
        public void _DatenBinden()
        {
            this.DataBind();
        }

        public void SetzeSortierer(string pSpaltenname, IComparer pSortierer)
        {
            SetzeSortierer(this, pSpaltenname, pSortierer);
        }
        public static void SetzeSortierer(UltraGrid pGrid, string pSpaltenname, IComparer pSortierer)
        {
            pGrid.DisplayLayout.Bands[0].Columns[pSpaltenname].SortComparer = pSortierer;
        }

        public static IComparer NeuerZeitSortierer
        {
            get
            {
                return new ZeitSortierer();
            }
        }
        public class ZeitSortierer : IComparer
        {
            public int Compare(object x, object y)
            {
                // The comparer receives grid cells whose Value must be a string, because the cast
                // fails otherwise. Each value is converted to minutes and the two counts decide
                // the order; for example, values giving 90 and 75 minutes return 1.
                int i = KonvertierFunktionen.MinutenFromString((string)((UltraGridCell)x).Value, true);
                int j = KonvertierFunktionen.MinutenFromString((string)((UltraGridCell)y).Value, true);
                if (i == j) return 0;
                else if (i > j) return 1;
                else return -1;
            }
        }
    }

}
