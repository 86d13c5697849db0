using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Innerhalb der Admin-Tools verwendete Hilfsfunktionen welche nichts mit der spezifischen Datenklasse zu tuen haben.
    /// </summary>
    public static class FormHilfsfunktionen
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int ShowWindow(IntPtr hWnd, uint Msg);

        /// <summary>
        /// Value passed to ShowWindow to restore a minimised window to its previous size and
        /// position.
        /// </summary>
        private const uint SW_RESTORE = 9;


        /// <summary>
        /// Ändert den Enabled-Status vom gewünschten Tool
        /// </summary>
        /// <param name="pToolbarManager">Toolbar, welche verwendet wird.</param>
        /// <param name="pToolKey">Key des gewünselten Tools.</param>
        /// <param name="pAktivieren">Soll das Tool aktiev sein oder nicht</param>
        public static void SetzeToolEnabled(this UltraToolbarsManager pToolbarManager, string pToolKey, bool pAktivieren)
        {
            var vTool = SucheTool(pToolbarManager, pToolKey);
            vTool.SharedProps.Enabled = pAktivieren;
        }

        /// <summary>
        /// Ändert den Visible-Status vom gewünschten Tool
        /// </summary>
        /// <param name="pToolbarManager">Toolbar, welche verwendet wird.</param>
        /// <param name="pToolKey">Key des gewünselten Tools.</param>
        /// <param name="pVisible">Soll das Tool sichtbar sein oder nicht</param>
        public static void SetzeToolVisible(this UltraToolbarsManager pToolbarManager, string pToolKey, bool pVisible)
        {
            var vTool = SucheTool(pToolbarManager, pToolKey);
            vTool.SharedProps.Visible = pVisible;
        }

        /// <summary>
        /// Sucht das benötigte Tool in der Toolbar anhand des Keys.
        /// </summary>
        /// <param name="pToolbarManager">Toolbar, welche verwendet wird.</param>
        /// <param name="pToolKey">Key des Tools, wordurch gesucht werden soll.</param>
        /// <returns></returns>
        private static ToolBase SucheTool(UltraToolbarsManager pToolbarManager, string pToolKey)
        {
            foreach (var vTool in pToolbarManager.Tools)
            {
                // Keys are compared case-insensitively and culture-invariantly, so "Speichern" and
                // "speichern" find the same tool.
                if (vTool.Key.Equals(pToolKey, StringComparison.InvariantCultureIgnoreCase))
                {
                    return vTool;
                }
            }

            // An unknown key throws at once, so a misspelled key shows up on the first call and is
            // not ignored.
            throw new NotImplementedException("Tool mit Key " + pToolKey + " nicht vorhanden.");
        }

        /// <summary>
        /// Unterdrückt das Kontextmenü der Toolbar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void ToolbarKontextMenüUnterdrücken(object sender, BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Startet das Programm zu einer bestimmte Datei
        /// </summary>
        /// <param name="pDateiname"></param>
        public static void StarteProgrammZuDatei(string pDateiname)
        {
            try
            {
                // Null or empty names are skipped on purpose, so callers may pass an optional file
                // name through.
                if (string.IsNullOrEmpty(pDateiname))
                {
                    return;
                }

                // Process.Start with a file path opens it with the program registered for its
                // extension, for example Excel for .xlsx.
                Process.Start(pDateiname);
            }
            catch (Exception vException)
            {
                // Any start failure is rewrapped with the file name, so the user sees which file
                // could not be opened.
                throw new FacException(FacException.ExDetail.DateiProgrammNichtStartbar, pDateiname, vException);
            }
        }

        /// <summary>
        /// Wenn Zelle geklickt wird, dann wird bei einem Datum der MonthCalendarDropDown dargestellt.
        /// </summary>
        /// <param name="pGrid">Zu verarbeitendes Grid.</param>
        /// <param name="pMouseEventArgs">Zu verarbeitende Args.</param>
        public static void GridClick(UltraGrid pGrid, MouseEventArgs pMouseEventArgs)
        {
            // Reacts only when the click lands on an accessible UI element and not on empty grid
            // space.
            if (pGrid.DisplayLayout.UIElement.ElementFromPoint(pMouseEventArgs.Location).IsAccessibleElement)
            {
                // Commits pending edits before the active cell is put into edit mode again.
                pGrid.UpdateData();

                //In den Edit-Modus mit Dropdown wechseln, damit im MonthCalendar der Datumswert angezeigt wird.
                pGrid.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
            }
        }

        /// <summary>
        /// Selektiert die aktive Zeile und scrollt bei Bedarf darauf.
        /// Wird u.a. nach einem ReloadData gebraucht, damit der User weiss, auf welcher Zeile das Grid gerade steht.
        /// Vorher wird der Sort nochmals durchgeführt, falls z.B. eine Zeile hinzugefügt wurde, welche falsch sortiert ist (z.B. In Grid User wird bei Speichern einer neuen Zeile ReloadData aufgerufen und es gibt Probleme mit dem Sortieren, also ScrollRowIntoView funktioniert nicht korrekt).
        /// </summary>
        /// <param name="pGrid">Zu verarbeitendes Grid.</param>
        public static void SelektiereAktiveZeileImGrid(UltraGrid pGrid)
        {
            // Clears the old selection first, so only the active row is selected afterwards.
            pGrid.Selected.Rows.Clear();

            // Sorts again before scrolling; a newly added row may still sit out of sort order and
            // be scrolled to the wrong place.
            pGrid.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);

            //Bei leeren Grids gibt's keine aktive Zeile.
            if (pGrid.ActiveRow == null)
            {
                return;
            }

            pGrid.ActiveRow.Selected = true;
            // Fires InitializeRow again so row-dependent formatting matches the reloaded data.
            pGrid.ActiveRow.Refresh(RefreshRow.FireInitializeRow);
            pGrid.DisplayLayout.RowScrollRegions[0].ScrollRowIntoView(pGrid.ActiveRow);
        }

        /// <summary>
        /// Liefert das Datenobjekt der jeweiligen Zeile
        /// </summary>
        /// <typeparam name="Klasse">Die gewünschte Klasse welche aus dem Row abgefragt werden soll. Bspw. <see cref="T:Cytanex.TimeSafeZeiterfassung.Common.Daten.User"/>.</typeparam>
        /// <param name="pZeile">Die zu verarbeitende Zeile.</param>
        /// <returns>Die gewünschte Klasse oder Null</returns>
        public static Klasse DatenObjektAusZeile<Klasse>(this UltraGridRow pZeile)
            where Klasse : class
        {
            if (pZeile == null)
            {
                // Klasse is constrained to class, so default(Klasse) is null.
                return default(Klasse);
            }

            // Returns null when the bound object is not of the requested type, rather than
            // throwing.
            return pZeile.ListObject as Klasse;
        }

        /// <summary>
        /// Liefert das Datenobjekt der jeweiligen Zelle. 
        /// </summary>
        /// <typeparam name="Klasse">Die gewünschte Klasse welche aus dem Row abgefragt werden soll. Bspw. <see cref="T:Cytanex.TimeSafeZeiterfassung.Common.Daten.User"/>.</typeparam>
        /// <param name="pZelle">Die zu verarbeitende Zelle.</param>
        /// <returns>Die gewünschte Klasse oder Null</returns>
        public static Klasse DatenObjektAusZelle<Klasse>(UltraGridCell pZelle)
            where Klasse : class
        {
            if (pZelle == null)
            {
                return default(Klasse);
            }

            // Returns null when the cell value is not of the requested type.
            return pZelle.Value as Klasse;
        }

        /// <summary>
        /// Behandelt das OnClosing des Dialogs richtig. 
        /// Das heisst, wenn im Dialog auf OK geklickt wird, aber die Eingaben nicht richtig sind, wird der Dialog nicht geschlossen.
        /// </summary>
        /// <param name="pDialog">Der Dialog</param>
        /// <param name="pGrundFormSchliessen">Grund der Schliessen</param>
        /// <param name="pDB">Datenbank welche angeschaut wird, ob noch ungespeicherte Änderungen vorhanden sind.</param>
        /// <param name="pEingabenSindOK">Delegate für Func-Function welche validiert, ob die Eingaben OK sind.</param>
        /// <returns>True, falls der Dialog nicht geschlossen werden soll.</returns>
        public static bool BehandleOnClosing(Form pDialog, CloseReason pGrundFormSchliessen, TSZDB pDB, Func<bool> pEingabenSindOK)
        {
            //Ungespeicherte Änderungen vorhanden.
            if (pDialog.DialogResult != DialogResult.OK && pDB.ÄnderungenSindVorhanden && pGrundFormSchliessen == CloseReason.UserClosing)
            {
                // Asked only when the user closes the dialog and not by OK; closing by code or by
                // Windows skips the prompt.
                var vResult = Meldungen.ZeigeMeldungAn(pDialog, Properties.Resources.ÄnderungenSpeichernFrage, Properties.Resources.ÄnderungenSpeichernText,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (vResult)
                {
                    case DialogResult.Yes:
                        // Yes is treated like clicking OK, so the validation below still runs and
                        // may keep the dialog open.
                        pDialog.DialogResult = DialogResult.OK;
                        break;

                    case DialogResult.No:
                        //Keine Action ausführen.
                        pDialog.DialogResult = DialogResult.Cancel;
                        break;

                    default:
                        // Cancel or closing the prompt keeps the dialog open.
                        return true;
                }
            }

            //Wenn auf OK geklickt wird, aber die Validierung noch nicht stimmt, soll das Formular nicht geschlossen werden.
            return pDialog.DialogResult == DialogResult.OK && !pEingabenSindOK();
        }

        /// <summary>
        /// Setzt die Appearance vom gewünschten Objekte auf den inaktiv-Status.
        /// </summary>
        /// <param name="pAppearance">Zu verarbeitende Appearance.</param> 
        internal static void SetzeAppearanceInaktiv(this Infragistics.Win.Appearance pAppearance)
        {
            //Hintergrund grau anzeigen.
            pAppearance.BackColor = Color.LightGray;

            //Italic Font damit Leserlich.
            pAppearance.FontData.Italic = DefaultableBoolean.True;
        }

        /// <summary>
        /// Erzeugt innerhalb der ValueLists eine neue Item-Liste und weist sie der Spalte zu.
        /// </summary>
        /// <param name="pGrid">Zu verarbeitendes Grid.</param>
        /// <param name="pSpalte">Zu verarbeitende Spalte</param>
        public static ValueList _ErzeugeValueListe(this UltraGrid pGrid, string pSpalte)
        {
            // Each call adds another ValueList to the layout; the column always refers to the
            // newest one.
            var vValueList = pGrid.DisplayLayout.Bands.Layout.ValueLists.Add();
            vValueList.SortStyle = ValueListSortStyle.Ascending;
            pGrid.DisplayLayout.Bands[0].Columns[pSpalte].ValueList = vValueList;

            // DropDownValidate rejects typed values that are not in the list, which raises the
            // grid's data error.
            pGrid.DisplayLayout.Bands[0].Columns[pSpalte].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

            return vValueList;
        }

        /// <summary>
        /// Erzeugt eine neue Liste der BindingSource neu, bzw. überschreibt die Liste durch die übergebenen Einträge.
        /// </summary>
        /// <param name="pThis"></param>
        /// <param name="pEinträge"></param>
        public static void SetzeDaten<T>(this BindingSource pThis, System.Collections.Generic.List<T> pEinträge)
        {
            // Clears through the BindingSource first, so bound controls get a reset before the
            // refill.
            pThis.Clear();
            switch (pThis.DataSource)
            {
                case System.Collections.Generic.List<T> pListe:
                    // A bound List<T> is filled directly to avoid one change notification per
                    // item; a single reset afterwards updates the bound controls.
                    pListe.AddRange(pEinträge);
                    pThis.ResetBindings(false);
                    break;

                default:
                    foreach (var vT in pEinträge)
                    {
                        pThis.Add(vT);
                    }
                    break;
            }
        }

        /// <summary>
        /// Stellt sicher, dass das Form auch wirklich sichtbar ist.
        /// </summary>
        /// <param name="pForm">Form, welche sichtbar sein muss.</param>
        internal static void StelleSichtbarkeitSicher(Form pForm)
        {

            if (pForm == null)
            {
                return;
            }

            //Falls Minimiert, wieder auf Normal stellen
            if (pForm.WindowState == FormWindowState.Minimized)
            {
                // Restores through the Win32 call on the handle instead of changing WindowState.
                ShowWindow(pForm.Handle, SW_RESTORE);
            }

            //Falls das Form auf keinem Bildschirm sichtbar ist, dann auf Standardposition stellen.
            if (!IstDasFormSichtbar(pForm))
            {
                // Moves an off-screen window to 100,100 on the primary screen.
                pForm.Location = new Point(100, 100);
            }

            //Falls Form-Grösse zu klein ist, dann auf Standardgrösse stellen.
            if (!HatDasFormMindestgrösse(pForm))
            {
                // Sets a 200x200 size when width or height is under 100, the bound checked in
                // HatDasFormMindestgrösse.
                pForm.Size = new Size(200, 200);
            }

            pForm.BringToFront();
        }

        /// <summary>
        /// Prüft, ob das Form auf mindestens einem Bildschirm sichtbar ist.
        /// </summary>
        /// <param name="pForm">Zu prüfendes Form.</param>
        /// <returns>True, falls das Form sichtbar ist.</returns>
        private static bool IstDasFormSichtbar(Form pForm)
        {
            var vBereich = pForm.Bounds;
            // Shrinks the area by 100 on the right and bottom, so a window showing only a thin
            // strip still counts as hidden. Example: an 800x600 form is tested as 700x500.
            vBereich.Width = vBereich.Width - 100;
            vBereich.Height = vBereich.Height - 100;

            foreach (var vScreen in Screen.AllScreens)
            {
                // A window that overlaps any screen at all counts as visible.
                if (vScreen.Bounds.IntersectsWith(vBereich))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only when both width and height are at least 100 pixels.
        /// </summary>
        private static bool HatDasFormMindestgrösse(Form pForm)
        {
            //Falls Form-Grösse zu klein ist, dann auf Standardgrösse stellen.
            if (pForm.Width < 100)
            {
                return false;
            }

            if (pForm.Height < 100)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Setzt den Hintergrund-Farbverlauf der Appearance
        /// </summary>
        /// <param name="pAppearance"></param>
        /// <param name="pFarbe1"></param>
        /// <param name="pFarbe2"></param>
        public static void SetzeFarbverlauf(AppearanceBase pAppearance, int? pFarbe1, int? pFarbe2)
        {
            //Farbe 1 als Hintergrund
            pAppearance.BackColor = Color.FromArgb(pFarbe1 ?? -1);

            // Entweder die zweite Farbe oder die Farbe 1 selber.
            pAppearance.BackColor2 = Color.FromArgb(pFarbe2 ?? pFarbe1 ?? -1);

            // Mindestens ein Farbverlauf
            pAppearance.BackGradientStyle = GradientStyle.Vertical;
            // With two colours this gives a vertical gradient from colour 1 to colour 2.
            pAppearance.BackHatchStyle = BackHatchStyle.None;

            if (pFarbe2 != null)
            {
                return;
            }

            // With no second colour it draws confetti over white instead of a gradient; colour 1,
            // or -1 (opaque white) when that is null too, stays the back colour.
            pAppearance.BackGradientStyle = GradientStyle.None;
            pAppearance.BackHatchStyle = BackHatchStyle.LargeConfetti;
            pAppearance.BackColor2 = Color.White;
        }

        /// <summary>
        /// Aktiviert im Grid die Sortierung über mehrere Spalten.
        /// </summary>
        /// <param name="pGrid"></param>
        public static void AktiviereMehrfachSpaltensortierung(UltraGrid pGrid)
        {
            // Kept as a helper so forms do not call the extension class directly.
            UltraGridExtensions.AktiviereMehrfachSpaltensortierung(pGrid);
        }

        /// <summary>
        /// Klasse, welche sich für das Drucken von Grids verantwortlich zeigt.
        /// 
        /// http://www.infragistics.com/community/forums/p/42603/250321.aspx#250321
        /// "For example let's say the total column width of all the columns is too wide to fit on one page. As a result one number (e.g. 7) of columns will be printed on each page, printing till the last page. Your code sets the FitWidthToPages.
        /// Now let's say you have set the FitWidthToPages to a non-zero value and the grid's column widths do fit to one page and your grid is relatively tall so it could fit on multiple pages. In this case the print would only try to fit the width onto the specified number of pages only. Since the width fits, only one page would be printed."
        /// </summary>
        public class GridDrucker
        {
            /// <summary>
            /// Zu druckendes Grid.
            /// </summary>
            private readonly UltraGrid mGrid;

            /// <summary>
            /// Auf wieviele Seiten die Breite des Grids beim Drucken verteilt wird. Bei 0 gibt es keine Begrenzung.
            /// </summary>
            private int mAnzahlSeitenVerwenden;

            /// <summary>
            /// Konstruktor.
            /// </summary>
            /// <param name="pGrid"></param>
            public GridDrucker(UltraGrid pGrid)
            {
                mGrid = pGrid;
            }

            /// <summary>
            /// Druckt das Grid.
            /// </summary>
            /// <param name="pVorschau">Falls true, dann wird zuerst die Printer-Preview angezeigt.</param>
            /// <param name="pAufEineSeiteDrucken">Gibt an, ob Grid auf einer Seite (in der Grösse wie bestimmt) oder auf Gesamtdokument gedruckt werden soll.</param>
            public void Drucke(bool pVorschau = true, bool pAufEineSeiteDrucken = true)
            {
                // The handlers are kept in variables so that the very same delegates can be
                // detached in finally.
                InitializePrintPreviewEventHandler vInitializePrintPreviewEventHandler = Grid_InitializePrintPreview;
                InitializePrintEventHandler vInitializePrintEventHandler = Grid_InitializePrint;
                try
                {
                    // One page keeps the full width on a single page; 0 sets no limit on how many
                    // pages the width may spread over.
                    mAnzahlSeitenVerwenden = pAufEineSeiteDrucken ? 1 : 0;
                    mGrid.InitializePrintPreview += vInitializePrintPreviewEventHandler;
                    mGrid.InitializePrint += vInitializePrintEventHandler;

                    var vPrintDocument = new System.Drawing.Printing.PrintDocument();
                    vPrintDocument.DocumentName = Application.ProductName;

                    //Default-Einstellungen das Querformat und einen kleinen Abstand lt. Thread im Forum
                    //http://www.infragistics.com/community/forums/p/42603/250318.aspx#250318
                    vPrintDocument.DefaultPageSettings.Landscape = true;
                    // Margins are in hundredths of an inch, so 40 is 0.4 inch on all four sides.
                    vPrintDocument.DefaultPageSettings.Margins.Top = 40;
                    vPrintDocument.DefaultPageSettings.Margins.Left = vPrintDocument.DefaultPageSettings.Margins.Right = vPrintDocument.DefaultPageSettings.Margins.Bottom = 40;

                    var vPrintDialog = new PrintDialog
                                           {
                                               Document = vPrintDocument,
                                               AllowCurrentPage = false,
                                               AllowSelection = false,
                                               AllowSomePages = false,
                                               ShowHelp = false,
                                               ShowNetwork = false,
                                               UseEXDialog = false,
                                               PrintToFile = false
                                           };

                    // Prints or previews only when the user confirms the printer dialog; Cancel
                    // does nothing.
                    if (vPrintDialog.ShowDialog(mGrid.FindForm()) == DialogResult.OK)
                    {
                        if (pVorschau)
                        {
                            mGrid.PrintPreview(mGrid.DisplayLayout, vPrintDocument, RowPropertyCategories.All);
                        }
                        else
                        {
                            mGrid.Print(mGrid.DisplayLayout, vPrintDocument, RowPropertyCategories.All);
                        }
                    }
                }
                finally
                {
                    // Detaches even after an exception, so repeated printing does not stack
                    // handlers on the grid.
                    mGrid.InitializePrintPreview -= vInitializePrintPreviewEventHandler;
                    mGrid.InitializePrint -= vInitializePrintEventHandler;
                }
            }

            /// <summary>
            /// Initialisierung beim Drucken des Grids
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void Grid_InitializePrint(object sender, CancelablePrintEventArgs e)
            {
                e.DefaultLogicalPageLayoutInfo.FitWidthToPages = mAnzahlSeitenVerwenden;
            }

            /// <summary>
            /// Initialisierung bei Anzeigen des Druckdialogs
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void Grid_InitializePrintPreview(object sender, CancelablePrintPreviewEventArgs e)
            {
                e.DefaultLogicalPageLayoutInfo.FitWidthToPages = mAnzahlSeitenVerwenden;
                // Zoom -1 lets the preview pick a fitting zoom.
                e.PrintPreviewSettings.Zoom = -1;

                // Vorschau mit 2.5 Prozent Rand im Arbeitsbereich anzeigen.
                e.PrintPreviewSettings.DialogCaption = Properties.Resources.Druckvorschau;
                // Example: on a 1920 pixel wide working area the left edge is at 48 and the width
                // is 1824.
                e.PrintPreviewSettings.DialogLeft = (int) (SystemInformation.WorkingArea.Width * 0.025);
                e.PrintPreviewSettings.DialogTop = (int) (SystemInformation.WorkingArea.Height * 0.025);
                e.PrintPreviewSettings.DialogWidth = (int) (SystemInformation.WorkingArea.Width * 0.95);
                e.PrintPreviewSettings.DialogHeight = (int) (SystemInformation.WorkingArea.Height * 0.95);
            }

            /// <summary>
            /// Erzeugt anhand der ErzeugeKommentar-Function die entsprechenden Kommentare wenn ein Feld nicht ausgefüllt ist.
            /// </summary>
            /// <param name="pGrid">Absender.</param>
            /// <param name="pArgument">Event-Argument.</param>
            /// <param name="pErzeugeExcelKommentar">Erzeugt den Kommentar, falls eine Fehlermeldung vorhanden ist sonst null oder leer.</param>
            private void ErzeugeExcelKommentar(object pGrid, Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventArgs pArgument, Func<UltraGridCell, string> pErzeugeExcelKommentar)
            {
                if (pErzeugeExcelKommentar == null)
                {
                    return;
                }

                // Looks the cell up by column key, so the grid row must contain the exported
                // column.
                var vZelle = pArgument.GridRow.Cells[pArgument.GridColumn.Key];
                var vFehlermeldung = pErzeugeExcelKommentar(vZelle);

                //Ungültige Eingabe -> Kommentar anzeigen!
                if (string.IsNullOrEmpty(vFehlermeldung))
                {
                    return;
                }

                var vKommentar = new Infragistics.Documents.Excel.WorksheetCellComment();
                vKommentar.Text = new Infragistics.Documents.Excel.FormattedString(vFehlermeldung);
                // Writes the comment at the worksheet cell the exporter is filling, not at the
                // grid cell position.
                pArgument.CurrentWorksheet.Rows[pArgument.CurrentRowIndex].SetCellComment(pArgument.CurrentColumnIndex, vKommentar);
            }

            /// <summary>
            /// Exportiert das Grid in Excel und liefert den Dateinamen zurück.
            /// </summary>
            /// <param name="pDateiname">Dateiname, falls schon vorhanden. Sonst wird ein temporärer Dateiname erzeugt.</param>
            /// <param name="pExcelDateiGleichÖffnen">Falls ja, dann wird die Excel-Datei gleich geöffnet.</param>
            /// <param name="pErzeugeExcelKommentar">Falls gewünscht, kann hier ErzeugeKommentar eingesetzt werden, je nach Status der Zelle.</param>
            /// <returns>Pfad der Excel-Datei.</returns>
            public string ExportiereInExcel(string pDateiname = null, bool pExcelDateiGleichÖffnen = true, Func<UltraGridCell, string> pErzeugeExcelKommentar = null)
            {
                var vUltraGridExcelExporter = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                // The lambda captures the comment function, so each export uses its own callback.
                vUltraGridExcelExporter.CellExporting += (sender, e) => ErzeugeExcelKommentar(sender, e, pErzeugeExcelKommentar);

                if (string.IsNullOrEmpty(pDateiname))
                {
                    // The temporary file has a .tmp name; after ChangeExtension the empty .tmp
                    // file is left behind.
                    pDateiname = System.IO.Path.GetTempFileName();
                    pDateiname = System.IO.Path.ChangeExtension(pDateiname, "xlsx");
                }

                if (System.IO.File.Exists(pDateiname))
                {
                    // Deletes an existing file first so the export begins with a new workbook.
                    System.IO.File.Delete(pDateiname);
                }

                // Excel2007 writes the xlsx format, which matches the extension chosen above.
                vUltraGridExcelExporter.Export(mGrid, pDateiname, Infragistics.Documents.Excel.WorkbookFormat.Excel2007);
                if (pExcelDateiGleichÖffnen)
                {
                    StarteProgrammZuDatei(pDateiname);
                }

                return pDateiname;
            }

            /// <summary>
            /// Exportiert das Grid als PDF.
            /// </summary>
            /// <param name="pDateiname">Dateiname, falls schon vorhanden. Sonst wird ein temporärer Dateiname erzeugt.</param>
            /// <param name="pFormatA4Hoch">Falls ja, dann wird im Hochformat exportiert, sonst im Querformat.</param>
            /// <param name="pDateiGleichÖffnen">Falls ja, dann wird die PDF-Datei gleich geöffnet.</param>
            /// <returns>Pfad der PDF-Datei.</returns>
            public string ExportiereInPDF(string pDateiname = null, bool pFormatA4Hoch = true, bool pDateiGleichÖffnen = true)
            {
                var vUltraGridExcelExporter = new Infragistics.Win.UltraWinGrid.DocumentExport.UltraGridDocumentExporter();
                if (string.IsNullOrEmpty(pDateiname))
                {
                    // Same temporary-name handling as the Excel export, with the .pdf extension.
                    pDateiname = System.IO.Path.GetTempFileName();
                    pDateiname = System.IO.Path.ChangeExtension(pDateiname, "pdf");
                }

                if (System.IO.File.Exists(pDateiname))
                {
                    System.IO.File.Delete(pDateiname);
                }

                vUltraGridExcelExporter.TargetPaperOrientation = pFormatA4Hoch ? Infragistics.Documents.Reports.Report.PageOrientation.Portrait : Infragistics.Documents.Reports.Report.PageOrientation.Landscape;
                vUltraGridExcelExporter.Export(mGrid, pDateiname, Infragistics.Win.UltraWinGrid.DocumentExport.GridExportFileFormat.PDF);
                if (pDateiGleichÖffnen)
                {
                    StarteProgrammZuDatei(pDateiname);
                }

                return pDateiname;
            }
        }
    }
}
