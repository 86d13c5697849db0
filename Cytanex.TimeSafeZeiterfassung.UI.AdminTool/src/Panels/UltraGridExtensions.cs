/*
 * Extends UltraGrid with layout persistence, switches for grouping and filtering, multi-column
 * sorting and record extraction. _LayoutSpeichern captures the visible columns of band 0 into a
 * GridLayoutEinstellungen, serializes it and writes it to an XML file. The file name comes from
 * the enclosing PanelBasis controls, the grid name and the database version. _LayoutLaden reads
 * that file back and applies it, and deletes the file when reading or applying fails. The shared
 * handler pGrid_BeforeSortChange is attached by AktiviereMehrfachSpaltensortierung; _LayoutLaden
 * detaches it while a layout is applied and attaches it again afterwards.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Funktionen;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.SupportDialogs;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    public static class UltraGridExtensions
    {
        #region +Layout

        /// <summary>
        /// Layout in der Datei speichern
        /// </summary>
        /// <param name="pGrid"></param>

        public static void _LayoutSpeichern(this UltraGrid pGrid)
        {
            string lInhalt = SerialisierFunktionen.Serialisiere(GridLayoutEinstellungen.ErzeugeAusGrid(pGrid));
            string lDateiname = ErzeugeDateiname(pGrid);
            // The AppData subfolder is created before the first write, so File.WriteAllText does
            // not fail on a missing directory.
            ErzeugeOrdner(Path.GetDirectoryName(lDateiname));
            File.WriteAllText(lDateiname, lInhalt);
        }
        /// <summary>
        /// Layout aus der Datei laden falls vorhanden
        /// </summary>
        /// <param name="pGrid"></param>

        public static void _LayoutLaden(this UltraGrid pGrid)
        {
            string lDateiname = ErzeugeDateiname(pGrid);
            // Without a saved file, the grid keeps its current layout and the sort handler
            // subscription is not touched.
            if (File.Exists(lDateiname) == false)
            {
                return;
            }
            pGrid.BeforeSortChange -= pGrid_BeforeSortChange;
            try
            {
                // Whether row filtering is on is read before the layout is applied. Afterwards,
                // either the full filter configuration is set again through
                // _AktiviereZeilenfilter, or AllowRowFiltering alone is turned off.
                bool lRowFiltering = pGrid.DisplayLayout.Override.AllowRowFiltering == DefaultableBoolean.True;
                var layout = SerialisierFunktionen.ErzeugeAusText<GridLayoutEinstellungen>(File.ReadAllText(lDateiname));
                layout.SetzeEinstellungenImGrid(pGrid);
                if (lRowFiltering)
                    pGrid._AktiviereZeilenfilter();
                else
                    pGrid._DeaktiviereZeilenfilter();
            }
            catch (Exception)
            {
                // Layout falsch, löschen
                try
                {
                    // Any exception while deserializing or applying discards the file, so the next
                    // load starts from the grid's own layout; a failure while deleting is ignored
                    // as well.
                    File.Delete(lDateiname);
                }
                catch (Exception)
                {}
            }
            // Reached after success and failure alike, so a grid whose layout file exists always
            // ends up with the multi-sort handler attached.
            pGrid.BeforeSortChange += new BeforeSortChangeEventHandler(pGrid_BeforeSortChange);
        }
        private static string ErzeugeDateiname(UltraGrid pGrid)
        {
            // Example: a grid named grdListe inside a PanelBasis named pnlZeiten, with DBVersion
            // "7", is stored as pnlZeiten.grdListe7.xml in the TimeSafe Zeiterfassung folder under
            // the user's application data. A different DB version therefore reads and writes a
            // different file.
            string lVersion = Programm.GlobaleDaten.SystemEinstellungen.DBVersion;
            string lNameDesControls = NameDesControls(pGrid.Parent) + pGrid.Name + lVersion;
            string lDateiname = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TimeSafe Zeiterfassung"), lNameDesControls);
            return lDateiname + ".xml";
        }
        private static string NameDesControls(Control pControl)
        {
            // Walks up the parent chain. Only PanelBasis ancestors add their name plus a dot,
            // outermost first; any other control is passed over.
            if (pControl == null)
                return "";
            if (pControl is PanelBasis)
                return NameDesControls(pControl.Parent) + pControl.Name + ".";
            return NameDesControls(pControl.Parent);
        }
        private static void ErzeugeOrdner(string pOrdner)
        {
            if (Directory.Exists(pOrdner))
                return;
            Directory.CreateDirectory(pOrdner);
        }
        #endregion
        #region +Gruppierung
        public static void _ZeigeGruppierungAn(this UltraGrid pGrid, bool pAnzeigen)
        {
            if (pAnzeigen)
            {
                // Turns on the group-by view of the band. The settings below make group rows show
                // their value and row count, expand on double-click and start expanded.
                pGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                pGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;

                // beim Erweitern des Grids die [count] ermöglichen. 
                pGrid.DisplayLayout.Override.GroupByRowDescriptionMask = "[value] ([count])";
                pGrid.DisplayLayout.Override.GroupByRowExpansionStyle = GroupByRowExpansionStyle.DoubleClick;
                pGrid.DisplayLayout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;

                // Zeigt den Hinweis an für die Gruppierung
                pGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.True;
                pGrid.DisplayLayout.Bands[0].HeaderVisible = false;
            }
            else
            {
                // Turning grouping off restores the vertical view, hides the caption and shows the
                // band header again; the group-by row settings from the other branch stay in
                // place.
                pGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                pGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
                pGrid.DisplayLayout.Bands[0].HeaderVisible = true;
            }
        }

        public static void _DeaktiviereZeilenfilter(this UltraGrid pGrid)
        {
            // Only the filter flag is switched off; the filter configuration set by
            // _AktiviereZeilenfilter stays on the override.
            pGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
        }

        public static void _AktiviereZeilenfilter(this UltraGrid pGrid)
        {
            pGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;

            //Set the clear button to appear in the filter row and its cells
            pGrid.DisplayLayout.Override.FilterClearButtonLocation = FilterClearButtonLocation.RowAndCell;

            //Set the default comparison operator to be Contains
            pGrid.DisplayLayout.Override.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;

            //Show the filter row
            pGrid.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;

            //Set the filter mode to exclude rows that don't meet the requirements of the filter
            pGrid.DisplayLayout.Override.RowFilterAction = RowFilterAction.HideFilteredOutRows;

            //Filter all rows in the band
            pGrid.DisplayLayout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;

            //No items in the operand drop-down list
            pGrid.DisplayLayout.Override.FilterOperandDropDownItems = FilterOperandDropDownItems.None;

            //Default operand style and operator location
            pGrid.DisplayLayout.Override.FilterOperandStyle = FilterOperandStyle.Default;
            pGrid.DisplayLayout.Override.FilterOperatorLocation = FilterOperatorLocation.Default;

            //Show messages when no rows are present or visible
            pGrid.DisplayLayout.Override.NoRowsInDataSourceMessageEnabled = DefaultableBoolean.True;
            pGrid.DisplayLayout.Override.NoRowsInDataSourceMessageText = Properties.Resources.GridKeineDatensätzeVorhanden;
            pGrid.DisplayLayout.Override.NoVisibleRowsMessageEnabled = DefaultableBoolean.True;
            pGrid.DisplayLayout.Override.NoVisibleRowsMessageText = Properties.Resources.GridDatensätzeAusgefiltert;

            // A new filter UI provider is created on every call and replaces whatever provider the
            // override held before.
            UltraGridFilterUIProvider filterUIProvider = new UltraGridFilterUIProvider();
            filterUIProvider.OperandListFilterBehavior = OperandListFilterBehavior.AutoCompleteEqualsOnly;
            
            /* attach filter UI provider to UltraGrid */
            pGrid.DisplayLayout.Override.FilterUIProvider = filterUIProvider;
        }

        /// <summary>
        /// Aktiviert die Mehrfachspaltensortierung, indem das BeforeSortChange abgehört wird.
        /// Achtung kompletter Datensatz wird geladen und teilweise mehrfach fetched!
        /// </summary>
        /// <param name="pGrid"></param>
        public static void AktiviereMehrfachSpaltensortierung(this UltraGrid pGrid)
        {
            // SortMulti lets header clicks build a sort over several columns. The handler is
            // removed before it is added, so repeated calls do not subscribe it twice.
            pGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            pGrid.BeforeSortChange -= new BeforeSortChangeEventHandler(pGrid_BeforeSortChange);
            pGrid.BeforeSortChange +=new BeforeSortChangeEventHandler(pGrid_BeforeSortChange);
        }

        /// <summary>
        /// Import von http://forums.infragistics.com/forums/t/76232.aspx
        /// Zusätzliche Korrekturen: wenn Gruppierung, dann nicht ausführen; ist letzte Sortierung descendend, dann aus Sortierung rauswerfen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void pGrid_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            // If the proposed sort starts with a group-by column, the change concerns grouping and
            // is left as the grid proposed it.
            if (e.SortedColumns.Count > 0 && e.SortedColumns[0].IsGroupByColumn) return;
            // restore current sort column state from band
            foreach (UltraGridColumn col in e.Band.SortedColumns)
            {
                // Columns the band already sorts by but that are missing from the proposed set are
                // appended with their current direction, so the existing sort columns are kept
                // alongside the clicked one.
                if (e.SortedColumns.IndexOf(col.Key) < 0)
                    e.SortedColumns.Add(col, col.SortIndicator == SortIndicator.Descending);
            }

            // sort on last column that has a valid sort. Remove if already sorted descending. 
            var sortableCol = e.SortedColumns.All.FirstOrDefault(x=> !((UltraGridColumn) x).IsGroupByColumn) as UltraGridColumn;
            if (sortableCol == null) return;
            // The code checks the first non-group-by column of the proposed set. It is dropped
            // when its indicator is Ascending and the band already sorts by that key. Example:
            // with the band sorted only by Name, a click proposing Name ascending removes Name and
            // leaves the band unsorted.
            if (sortableCol.SortIndicator == SortIndicator.Ascending && e.Band.SortedColumns.IndexOf(sortableCol.Key) >= 0)
                e.SortedColumns.Remove(sortableCol);
        }

        #endregion

        #region +gruppen
        /// <summary>
        /// nur eine bestimmte Zeile auswählen
        /// </summary>
        /// <param name="pGrid"></param>
        public static void SelektiereAktiveZeileImGrid(this UltraGrid pGrid)
        {
            // Only forwards to FormHilfsfunktionen.SelektiereAktiveZeileImGrid.
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(pGrid);
        }
        /// <summary>
        /// alle Einträge der Zeilen zurückliefern
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="pGrid"></param>
        /// <returns></returns>
        public static List<T> LiefereDatensätzeGemässSortierungImGrid<T>(this UltraGrid pGrid)
            where T : class
        {
            // The capacity is just a size hint taken from the top-level rows. The enumerator walks
            // data rows, not group-by rows, in the grid's current order.
            List<T> lAuswahl = new List<T>(pGrid.Rows.All.Length);
            foreach (UltraGridRow x in pGrid.Rows.GetRowEnumerator(GridRowType.DataRow))
            {
                // Rows whose bound object is not a T are skipped, so the list can be shorter than
                // the number of rows.
                var lDatensatz = x.ListObject as T;
                if (lDatensatz != null)
                    lAuswahl.Add(lDatensatz);
            }
            return lAuswahl;
        }
        #endregion
    }

    #region GridLayoutEinstellungen

    /// <summary>
    /// Stellt die Einstellung als Klasse für die Serialisierung zur Verfügung 
    /// </summary>
    [Serializable]
    public class GridLayoutEinstellungen
    {
        /// <summary>
        /// Holds one entry per visible column. SortierungsEbene is the 1-based position in the
        /// band's sort, and 0 means the column is unsorted.
        /// </summary>
        [Serializable]
        public struct EinstellungEinerSpalte
        {
            public string SpaltenKey;
            public SortIndicator Sortierung;
            public int Spaltenbreite;
            public int SortierungsEbene;
            public int? HeaderPosition {get;set;}
        }

        /// <summary>
        /// Initialized inline so that a new instance starts with an empty list rather than null.
        /// </summary>
        public List<EinstellungEinerSpalte> Einstellungen { get; set; } = new List<EinstellungEinerSpalte>();

        public static GridLayoutEinstellungen ErzeugeAusGrid(UltraGrid pGrid)
        {
            var layout = new GridLayoutEinstellungen();
            layout.ÜbernehmeEinstellungenAusGrid(pGrid);
            return layout;
        }
        
        /// <summary>
        /// Returns the default struct, with a null SpaltenKey, when no entry matches.
        /// </summary>
        private EinstellungEinerSpalte SucheEinstellungZuSpalte(string pSpaltenKey)
        {
            return Einstellungen.Where(lEinstellung => lEinstellung.SpaltenKey == pSpaltenKey).FirstOrDefault();
        }

        public void SetzeEinstellungenImGrid(UltraGrid pGrid)
        {
            if (pGrid == null) return;
            SetzeEinstellungenImBand(pGrid.DisplayLayout.Bands[0]);
        }
        private void SetzeEinstellungenImBand(UltraGridBand pBand)
        {
            // An empty list leaves the band untouched; not even its current sort is cleared.
            if (Einstellungen.Count <= 0) return;
            pBand.SortedColumns.Clear(); // vorhandene Sortierungskeys löschen
            // All column groups of the band are hidden before the columns are positioned.
            foreach (var lGroup in pBand.Groups)
                lGroup.Hidden = true;
            // Columns are visited in key order, which fixes the sequence in which visible
            // positions are assigned. A column without a saved entry gets the default struct with
            // a null key and keeps its state, and so does a chaptered column.
            foreach (var lSpalte in pBand.Columns.OfType<UltraGridColumn>().OrderBy(x=>x.Key))
            {
                var lEinstellung = Einstellungen.FirstOrDefault(x=>x.SpaltenKey == lSpalte.Key);
                if (lEinstellung.SpaltenKey == null)
                    continue;
                if (lSpalte.IsChaptered) continue;
                if (lEinstellung.HeaderPosition != null) 
                    lSpalte.Header.VisiblePosition = lEinstellung.HeaderPosition.Value;
                if (!lSpalte.LockedWidth && lEinstellung.Spaltenbreite > 0) // nur Spaltenbreite ändern wenn nicht fixiert
                    lSpalte.Width = lEinstellung.Spaltenbreite;
            }
            // Sort columns are re-added in ascending SortierungsEbene. For example, entries Datum
            // (level 2, descending) and Name (level 1, ascending) give Name ascending first, then
            // Datum descending.
            foreach (var lSortierteSpalte in Einstellungen.Where(o => o.SortierungsEbene > 0).OrderBy(o => o.SortierungsEbene))
            {
                pBand.SortedColumns.Add(lSortierteSpalte.SpaltenKey, lSortierteSpalte.Sortierung == SortIndicator.Descending);
            }
        }
        public void ÜbernehmeEinstellungenAusGrid(UltraGrid pGrid)
        {
            if (pGrid == null) return;
            ÜbernehmeEinstellungenAusGrid(pGrid.DisplayLayout.Bands[0]);
        }
        public void ÜbernehmeEinstellungenAusGrid(UltraGridBand pBand)
        {
            this.Einstellungen.Clear();
            foreach(var lSpalte in pBand.Columns)
            {
                // Hidden columns are not recorded, so a later load leaves them as they are.
                if (lSpalte.Hidden) continue;
                var lEinstellung = new EinstellungEinerSpalte();
                lEinstellung.SpaltenKey = lSpalte.Key;
                lEinstellung.Spaltenbreite = lSpalte.Width;
                lEinstellung.Sortierung = lSpalte.SortIndicator;
                // IndexOf gives -1 for an unsorted column, which is stored as 0; the second sorted
                // column stores 2.
                lEinstellung.SortierungsEbene = pBand.SortedColumns.IndexOf(lSpalte) + 1;
                lEinstellung.HeaderPosition = lSpalte.Header.VisiblePosition;
                Einstellungen.Add(lEinstellung);
            }
        }
    }

    #endregion
}
