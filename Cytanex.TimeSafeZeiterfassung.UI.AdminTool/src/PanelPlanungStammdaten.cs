/*
 * A WinForms admin panel that lists TPlantagStamm entries in an Infragistics grid, fed through a
 * BindingSource and filtered by active flag through a three-item dropdown. Toolbar buttons,
 * matched by tool key, refresh, create, duplicate, edit or delete entries. Create, duplicate and
 * edit go through a detail dialog: OK saves via Speichern, and cancel discards every pending
 * change in the shared TSZDB context. For that reason, create and duplicate save before they open
 * the dialog. Activation loads the grid layout and rebuilds the lookup lists for the unit and
 * day-rule columns, and deactivation saves the layout. Rows are coloured from each entry's colour
 * code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
   
   //Allgemeiner Code und Kommentare finden Sie in der Datei "PanelVorlage.cs".
   public class PanelPlanungStammdaten : PanelBasis
   {

      /// <summary>
      /// Static logger for the declaring type, obtained through reflection on the current method.
      /// </summary>
      private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
      
      /// <summary>
      /// Owns the BindingSource, the tooltip manager and the toolbar manager created with it in
      /// InitializeComponent; Dispose walks its components.
      /// </summary>
      private System.ComponentModel.IContainer components;
      
      private ColorDialog mFarbDialog;
      
      //Klassenspezifische Initialisierungen   
      public PanelPlanungStammdaten()
      {
         // Must run first: the lines below use mBindPlantagStamm, mDropDownAktiveAnzeigen and
         // mGrid, which it creates.
         InitializeComponent();

         //Klassenspezifische Initialisierungen
         this.mBindPlantagStamm.DataSource = new List<TPlantagStamm>();
         // Starts with the "active" filter. This is set before the selection handler is
         // registered, so no reload is triggered here.
         this.mDropDownAktiveAnzeigen.SelectedIndex = 0;
         
         //Mehrfachspaltensortierung mit gedrückter Ums-Taste aktivieren.
         FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGrid);
         // The grid's filter row comes from the layout in InitializeComponent; this shared helper
         // is applied on top of it.
         UltraGridExtensions._AktiviereZeilenfilter( this.mGrid );

         //Events registrieren
         mDropDownAktiveAnzeigen._SelektionGeändert += this.mDropDownAktiveAnzeigen__SelektionGeändert;
         // Registered in code rather than in InitializeComponent; it fires as each row binds and
         // again when DatenAktualisieren reloads the rows.
         mGrid.InitializeRow += new InitializeRowEventHandler( this.mGrid_InitializeRow );
         // The shared helper handles the toolbar's list dropdown before it opens.
         mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
      }

      /// <summary>
      /// The value lists are rebuilt on every activation, so units and day rules added elsewhere
      /// show up.
      /// </summary>
      public override void Aktivieren()
      {
         // The base class is activated before the layout is loaded and the value lists are
         // assigned.
         base.Aktivieren();
         // The value lists are assigned after this load, so they attach to the columns of the
         // loaded layout.
         this.mGrid._LayoutLaden();

         var vListeOrgEinheiten = new ValueList();
         // The first item has a null value, so an entry without a unit shows the "all" caption
         // instead of an empty cell.
         vListeOrgEinheiten.ValueListItems.Add( new ValueListItem( null, Properties.Resources.Alle ) );
         // Units are sorted by name and mapped to items whose data value is the Id and whose text
         // is the Name. The cell stores the OrgEinheitID and displays the matching name.
         IEnumerable<ValueListItem> vItemsOrgEinheiten = TSZDBEx.SucheOrgEinheiten( this.TSZDB ).OrderBy( x => x.Name ).Select( x => new ValueListItem( x.Id, x.Name ) );
         vListeOrgEinheiten.ValueListItems.AddRange( vItemsOrgEinheiten.ToArray() );
         // The column key must match the "OrgEinheitID" column defined in the band in
         // InitializeComponent.
         this.mGrid.DisplayLayout.Bands[ 0 ].Columns[ "OrgEinheitID" ].ValueList = vListeOrgEinheiten;

         // The day programmes fill the lookup for the TagesAZRegelID column, built the same way as
         // the unit list.
         List<TTagesprogramm> vListeTagesprogramme = TSZDBEx.SucheTagesprogramme( this.TSZDB );
         var vListeTagesprogramm = new ValueList();
         // The null item shows entries without a day rule as "none".
         vListeTagesprogramm.ValueListItems.Add( new ValueListItem( null, Properties.Resources.Keine ) );
         // Sorted by name, with the Id as data value, so the cell keeps the rule Id and shows its
         // name.
         IEnumerable<ValueListItem> vItemsTagesprogramme = vListeTagesprogramme.OrderBy( x => x.Name ).Select( x => new ValueListItem( x.Id, x.Name ) );
         vListeTagesprogramm.ValueListItems.AddRange( vItemsTagesprogramme.ToArray() );
         // The key must match the "TagesAZRegelID" column of the band.
         this.mGrid.DisplayLayout.Bands[ 0 ].Columns[ "TagesAZRegelID" ].ValueList = vListeTagesprogramm;
      }
      
      /// <summary>
      /// The grid layout is saved before the base class deactivates the panel, mirroring the load
      /// in Aktivieren.
      /// </summary>
      public override void DeAktivieren()
      {
         // Saved first, while the grid still has its current columns and widths.
         this.mGrid._LayoutSpeichern();
         base.DeAktivieren();
      }
      
      /// <summary>
      /// Reloads the list for the filter chosen in the dropdown and tries to keep the previously
      /// active row active.
      /// </summary>
      protected override void DatenAktualisieren()
      {
         //Aktuellen Datensatz holen
         UltraGridRow vAktiveZeile = mGrid.ActiveRow;

         //Die Plantaggruppe wird neu geladen.
         bool? vIstAktiv = null;
         // The index follows the dropdown item order set in InitializeComponent: 0 = active, 1 =
         // inactive, 2 = all. Null means no filter on the active flag.
         switch( this.mDropDownAktiveAnzeigen.SelectedIndex )
         {
            // Any other index, for example -1 with nothing selected, hits no case and leaves
            // vIstAktiv null, which loads all entries.
            case 0:
                  vIstAktiv = true;
               break;
            case 1:
                  vIstAktiv = false;
               break;
            case 2:
                  vIstAktiv = null;
               break;
         }
         // The repository query gets the nullable flag: true gives active entries, false inactive
         // ones, and null all of them.
         var vListeEinträge = TSZDBEx.SuchePlantagStamm( this.TSZDB, vIstAktiv );
         
         //Liste erneut zuweisen
         mBindPlantagStamm.DataSource = vListeEinträge;
         // ReloadData makes the grid re-read every row, so InitializeRow runs again and the row
         // colours match the new data.
         mGrid.Rows.Refresh( RefreshRow.ReloadData ); //Zeilen auffrischen.
         
         //Aktivieren der Zeile
         mGrid.ActiveRow = vAktiveZeile;
      }
      
      //***** Eventhandler Grid *****
      
      private void mGrid_AfterRowUpdate( object sender, RowEventArgs e )
      {
         // AfterRowUpdate fires once a row's inline edits are committed, so each edited row is
         // saved at once rather than on leaving the panel.
         Speichern();
      }
      
      private void mGrid_Error( object sender, ErrorEventArgs e )
      {
         // Grid errors, such as a rejected cell value, are passed to the shared exception display.
         ExceptionBehandlung.Anzeigen( e );
      }

      private void mGrid_Click( object sender, EventArgs e )
      {
         // The event args are cast to MouseEventArgs, so the helper can use the click position on
         // the grid.
         FormHilfsfunktionen.GridClick( (UltraGrid) sender, (MouseEventArgs) e );
      }

      /// <summary>
      /// Active rows take the entry's colour as background, with black or white text for contrast;
      /// inactive rows are shown in grey.
      /// </summary>
      private void mGrid_InitializeRow( object sender, InitializeRowEventArgs e )
      {
         var vDesign = FormHilfsfunktionen.DatenObjektAusZeile<TPlantagStamm>( e.Row );
         // Row appearances persist between reloads, so the active branch resets first; otherwise a
         // row that was inactive would keep its grey styling. Color.FromArgb(int) takes all 32
         // bits, alpha included: a FarbCode of 0xFFFF0000 gives opaque red, which FarbeIstHell
         // then classes for black or white text.
         if ( vDesign.Aktiv )
         {
            //Die Row zurücksetzen
            e.Row.Appearance.Reset();

            //Die aktive color nutzen um ggf den Kontrastwert von der FG-Farbe der Zeile zu bestimmen.
            var vFarbe = Color.FromArgb( vDesign.FarbCode );

            //Die Hintergrundfarbe setzen bei aktiven Zeilen
            e.Row.Appearance.BackColor = vFarbe;

            //Entscheiden IstHell, um auf schwarz oder weiss schalten.
            if ( Konstanten.FarbeIstHell( vFarbe ) )
               e.Row.Appearance.ForeColor = Color.Black;
            else
               e.Row.Appearance.ForeColor = Color.White;
         }
         else
         {
            //Inaktive in Grauton darstellen
            FormHilfsfunktionen.SetzeAppearanceInaktiv( e.Row.Appearance );
         }
      }
      
      /// <summary>
      /// The entity is refreshed from the database before the row becomes active, so the grid shows
      /// its current stored values.
      /// </summary>
      private void mGrid_BeforeRowActivate( object sender, RowEventArgs e )
      {
         // ListObject is the bound TPlantagStamm; refreshing it here means a row edited elsewhere
         // shows its stored state before the user edits it.
         TSZDB.Aktualisiere( e.Row.ListObject );
      }
      
      /// <summary>
      /// Double-clicking a row edits that entry and then clears the active row and selection so the
      /// row's colour appearance is redrawn from the reloaded data.
      /// </summary>
      private void MGrid_DoubleClickRow( object sender, DoubleClickRowEventArgs e )
      {
         // Uses the grid's active row rather than e.Row; a double-click activates the row first,
         // so the two normally match.
         BearbeiteEintrag( FormHilfsfunktionen.DatenObjektAusZeile<TPlantagStamm>( mGrid.ActiveRow ) );
         //Aktualisieren der Row nach Ändern der Anzeige.
         mGrid.ActiveRow.Refresh( RefreshRow.ReloadData );
         //Aufgrund eines Infragistics-Bugs muss der ActiveRow neu gesetzt werden, um die Appearance zu aktualisieren
         mGrid.ActiveRow = null;
         // With no active or selected row, the refreshed row is drawn with its own colours instead
         // of the selection highlight.
         mGrid.Selected.Rows.Clear();
      }
      
      //***** Eventhandler Toolbar *****
      
      private void mToolbarManager_ToolClick( object sender, ToolClickEventArgs e )
      {
         // The keys match the ButtonTool keys created in InitializeComponent. The "Container" tool
         // holding the dropdown matches no case and does nothing here.
         switch( e.Tool.Key )
         {
            case "Aktualisieren":
               // Unlike a filter change in the dropdown, the refresh button clears the cache
               // before reloading.
               LöscheCache();
               DatenAktualisieren();
               break;
            
            case "Neu":
               ErstelleNeuenEintrag();
               break;
            
            case "Duplizieren":
               DupliziereEintrag();
               break;
            
            case "Bearbeiten":
               BearbeiteEintrag( FormHilfsfunktionen.DatenObjektAusZeile<TPlantagStamm>( mGrid.ActiveRow ) );
               // ActiveRow can be null here; BearbeiteEintrag returns false on a null entry, so
               // only the row refresh needs this check.
               if ( mGrid.ActiveRow != null )
               {
                  //Aktualisieren der Row nach Ändern der Anzeige.
                  mGrid.ActiveRow.Refresh( RefreshRow.ReloadData );
                  //Aufgrund eines Infragistics-Bugs muss der ActiveRow neu gesetzt werden, um die Appearance zu aktualisieren
                  mGrid.ActiveRow = null;
                  mGrid.Selected.Rows.Clear();
               }
               break;
            
            case "Löschen":
               LöscheEintrag();
               break;
         }
      }
      
      //***** interne Methoden *****
      
      private void ErstelleNeuenEintrag()
      {
         // Pending grid edits are saved before the new entry is built, so a later cancel does not
         // discard them along with the new entry.
         Speichern();

         // The new entry is created through the business layer on the shared context. The default
         // caption and the placeholder code "X" prefill the dialog so the user sees editable
         // values.
         TPlantagStamm vNeuerEintrag = BcPlanung.NeuerPlantagStamm( this.TSZDB );
         vNeuerEintrag.Bezeichnung = Properties.Resources.Neu;
         vNeuerEintrag.Kürzel = "X";
         
         // On cancel, BearbeiteEintrag discards the context changes, which removes the unsaved new
         // entry as well.
         if ( BearbeiteEintrag( vNeuerEintrag ) )
         {
            // The entry is added to the binding list only after the dialog is confirmed; a
            // cancelled new entry never appears in the grid.
            int vNeuePos = mBindPlantagStamm.Add( vNeuerEintrag );
            // Add returns the index in the binding list; the grid row is looked up by it.
            mGrid.ActiveRow = mGrid.Rows.GetRowWithListIndex( vNeuePos );
            // A reload of the new row makes InitializeRow colour it from the confirmed values.
            mGrid.ActiveRow.Refresh( RefreshRow.ReloadData );
            GridAktualisieren( this.mGrid );
         }

         //Markierung entfernen
         mGrid.ActiveRow = null;
         // Runs on both confirm and cancel, so the panel always ends with no row marked.
         mGrid.Selected.Rows.Clear();
      }
      
      /// <summary>
      /// Opens the detail dialog for the entry. Returns true only if the dialog was confirmed and
      /// the changes saved; returns false on null or cancel.
      /// </summary>
      private bool BearbeiteEintrag( TPlantagStamm pDienstplan )
      {
         // Covers callers that pass the entity of a missing active row.
         if ( pDienstplan == null )
            return false;
         
         // The parent form becomes the dialog's owner, and the dialog edits the entry inside the
         // same TSZDB context as the grid.
         DialogResult vErgebnis = DienstplanDetail.Zeige( this.ParentForm, TSZDB, pDienstplan );

         if ( vErgebnis == DialogResult.OK )
         {
            // Persists everything pending in the context, including the dialog's changes to this
            // entry.
            Speichern();
            return true;
         }

         // A cancelled dialog discards every pending change in the shared context, not only the
         // edits made to this entry, so callers save first.
         TSZDB.VerwerfeÄnderungen();
         // Returning false tells callers not to add the entry to the binding list.
         return false;
      }
      
      /// <summary>
      /// Deletes the active entry after confirmation, then saves and reloads the list so the grid
      /// only shows stored entries.
      /// </summary>
      private void LöscheEintrag()
      {
         // Null when no row is active, and then nothing is deleted.
         TPlantagStamm vDienstplan = FormHilfsfunktionen.DatenObjektAusZeile<TPlantagStamm>( mGrid.ActiveRow );
         if ( vDienstplan == null )
            return;
         
         // The confirmation text is built from the code and name, and it also depends on whether
         // the entry is still active.
         if ( Meldungen.WirklichLöschen( vDienstplan._KürzelBezeichnung, vDienstplan.Aktiv ) )
         {
            // The deletion is made in the context and stored only by the Speichern call that
            // follows.
            BcPlanung.Lösche( this.TSZDB, vDienstplan );
            Speichern();
            // The list is reloaded from the database, so the deleted row leaves the grid.
            DatenAktualisieren();
            // Re-initialises the grid after the reload.
            GridInitialisieren( this.mGrid );
         }
      }

      /// <summary>
      /// Duplicates the active, or else the first selected, entry and opens the copy in the edit
      /// dialog; nothing happens when no row is chosen.
      /// </summary>
      private void DupliziereEintrag()
      {
         // Saves pending edits first, because a cancelled edit of the copy calls
         // VerwerfeÄnderungen on the whole context.
         Speichern();

         //Vorher die erste markierte Zeile auswählen
         FormHilfsfunktionen.SelektiereAktiveZeileImGrid( mGrid );

         // Null when neither an active nor a selected row exists.
         TPlantagStamm vDesignVorhanden = FormHilfsfunktionen.DatenObjektAusZeile<TPlantagStamm>( mGrid.ActiveRow );
         if ( vDesignVorhanden != null )
         {
            // The copy is built in the shared context, so a cancelled dialog discards it through
            // VerwerfeÄnderungen.
            TPlantagStamm vDesignKopie = BcPlanung.DuplizierePlantagStamm( this.TSZDB, vDesignVorhanden );
            if ( BearbeiteEintrag( vDesignKopie ) )
            {
               // Add returns the binding-list index, which is used to find and activate the copy's
               // grid row.
               int vNeuePos = mBindPlantagStamm.Add( vDesignKopie );
               mGrid.ActiveRow = mGrid.Rows.GetRowWithListIndex( vNeuePos );
               GridAktualisieren( this.mGrid );
            }

            // Only reached when a source row existed; otherwise the selection is left unchanged.
            mGrid.ActiveRow = null;
            mGrid.Selected.Rows.Clear();
         }
      }

      #region Eventhandler Dropdowns

         /// <summary>
         /// Registered in the constructor after the initial SelectedIndex is set, so only user
         /// changes trigger a reload.
         /// </summary>
         private void mDropDownAktiveAnzeigen__SelektionGeändert( DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente )
         {
            // Reloads with the newly chosen filter, without clearing the cache.
            DatenAktualisieren();
         }

      #endregion

      /// <summary>
      /// Each component is disposed on its own, and any exception is swallowed, so a single failure
      /// does not stop the rest from being disposed.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // The components are only disposed on an explicit Dispose, not from a finaliser.
         if ( disposing && components != null )
         {
            // The components are disposed one by one before the container itself.
            foreach ( Component vKomponente in components.Components )
            {
               try
               {
                  vKomponente.Dispose();
               }
               catch ( Exception )
               {
               }
            }
            // Disposes the container after its components have been handled individually.
            components.Dispose();
         }
         // The base class disposes its own controls, such as Details.
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelPlanungStammdaten));
         Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TPlantagStamm", -1);
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("id");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bezeichnung");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kürzel", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aktivDB");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
         Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FarbCode");
         Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_FarbeCodeTransparent");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_KürzelBezeichnung");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Plantag");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanSollzeit");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_PlanSollzeit");
         Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
         Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgEinheitID");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgEinheit");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TagesAZRegelID");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TagesAZRegel");
         Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sortierung");
         Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
         Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
         Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
         Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
         Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
         Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
         Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
         Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
         Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
         Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
         Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
         
         this.mGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
         this.mBindPlantagStamm = new System.Windows.Forms.BindingSource( this.components );
         this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager( this.components );
         this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( this.components );
         this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
         this.mDropDownAktiveAnzeigen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
         this.mFarbDialog = new System.Windows.Forms.ColorDialog();
         ( (System.ComponentModel.ISupportInitialize)( this.Details ) ).BeginInit();
         this.Details.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.mGrid ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize)( this.mBindPlantagStamm ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize)( this.mToolbarManager ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize)( this.mDropDownAktiveAnzeigen ) ).BeginInit();
         this.SuspendLayout();
         // 
         // Details
         // 
         resources.ApplyResources( this.Details, "Details" );
         this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSoft;
         this.Details.Controls.Add( this.mDropDownAktiveAnzeigen );
         this.Details.Controls.Add( this.mGrid );
         // 
         // mGrid
         // 
         resources.ApplyResources( this.mGrid, "mGrid" );
         this.mGrid.DataSource = this.mBindPlantagStamm;
         ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         ultraGridColumn1.Header.VisiblePosition = 9;
         ultraGridColumn1.Hidden = true;
         ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
         ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         resources.ApplyResources( ultraGridColumn3.Header, "ultraGridColumn3.Header" );
         ultraGridColumn3.Header.VisiblePosition = 2;
         ultraGridColumn3.MinWidth = 100;
         ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
         ultraGridColumn3.Width = 200;
         ultraGridColumn3.ForceApplyResources = "Header";
         ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         resources.ApplyResources( ultraGridColumn4.Header, "ultraGridColumn4.Header" );
         ultraGridColumn4.Header.VisiblePosition = 1;
         ultraGridColumn4.MinWidth = 50;
         ultraGridColumn4.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
         ultraGridColumn4.ForceApplyResources = "Header";
         ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         ultraGridColumn18.Header.VisiblePosition = 10;
         ultraGridColumn18.Hidden = true;
         ultraGridColumn16.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
         ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn16.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         resources.ApplyResources( appearance1, "appearance1" );
         ultraGridColumn16.Header.Appearance = appearance1;
         ultraGridColumn16.Header.VisiblePosition = 0;
         ultraGridColumn16.Hidden = true;
         ultraGridColumn16.MinWidth = 50;
         ultraGridColumn16.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
         ultraGridColumn16.Width = 50;
         ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         resources.ApplyResources( appearance2, "appearance2" );
         ultraGridColumn5.Header.Appearance = appearance2;
         resources.ApplyResources( ultraGridColumn5.Header, "ultraGridColumn5.Header" );
         ultraGridColumn5.Header.VisiblePosition = 4;
         ultraGridColumn5.Hidden = true;
         ultraGridColumn5.MinWidth = 50;
         ultraGridColumn5.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
         ultraGridColumn5.Width = 50;
         ultraGridColumn5.ForceApplyResources = "Header";
         ultraGridColumn19.Header.VisiblePosition = 6;
         ultraGridColumn19.Hidden = true;
         ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn20.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         ultraGridColumn20.Header.VisiblePosition = 11;
         ultraGridColumn20.Hidden = true;
         ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         resources.ApplyResources( ultraGridColumn2.Header, "ultraGridColumn2.Header" );
         ultraGridColumn2.Header.VisiblePosition = 8;
         ultraGridColumn2.ForceApplyResources = "Header";
         ultraGridColumn21.Header.VisiblePosition = 16;
         ultraGridColumn21.Hidden = true;
         ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         ultraGridColumn22.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         ultraGridColumn22.Header.VisiblePosition = 12;
         ultraGridColumn22.Hidden = true;
         ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         resources.ApplyResources( appearance3, "appearance3" );
         ultraGridColumn9.CellAppearance = appearance3;
         ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
         resources.ApplyResources( appearance4, "appearance4" );
         ultraGridColumn9.Header.Appearance = appearance4;
         resources.ApplyResources( ultraGridColumn9.Header, "ultraGridColumn9.Header" );
         ultraGridColumn9.Header.VisiblePosition = 3;
         ultraGridColumn9.MinWidth = 80;
         ultraGridColumn9.Width = 80;
         ultraGridColumn9.ForceApplyResources = "Header";
         ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         resources.ApplyResources( ultraGridColumn10.Header, "ultraGridColumn10.Header" );
         ultraGridColumn10.Header.VisiblePosition = 5;
         ultraGridColumn10.MinWidth = 100;
         ultraGridColumn10.Width = 150;
         ultraGridColumn10.ForceApplyResources = "Header";
         ultraGridColumn11.Header.VisiblePosition = 13;
         ultraGridColumn11.Hidden = true;
         ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
         resources.ApplyResources( ultraGridColumn12.Header, "ultraGridColumn12.Header" );
         ultraGridColumn12.Header.VisiblePosition = 7;
         ultraGridColumn12.MinWidth = 100;
         ultraGridColumn12.Width = 150;
         ultraGridColumn12.ForceApplyResources = "Header";
         ultraGridColumn13.Header.VisiblePosition = 14;
         ultraGridColumn13.Hidden = true;
         ultraGridColumn14.Header.VisiblePosition = 15;
         ultraGridColumn14.Hidden = true;
         ultraGridBand1.Columns.AddRange( new object[] {
            ultraGridColumn1,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn18,
            ultraGridColumn16,
            ultraGridColumn5,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn2,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14} );
         ultraGridBand1.Header.Caption = resources.GetString( "resource.Caption" );
         ultraGridBand1.HeaderVisible = true;
         this.mGrid.DisplayLayout.BandsSerializer.Add( ultraGridBand1 );
         this.mGrid.DisplayLayout.InterBandSpacing = 10;
         this.mGrid.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
         this.mGrid.DisplayLayout.MaxBandDepth = 1;
         this.mGrid.DisplayLayout.MaxColScrollRegions = 1;
         this.mGrid.DisplayLayout.MaxRowScrollRegions = 1;
         this.mGrid.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
         this.mGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
         this.mGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
         this.mGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
         this.mGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
         this.mGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
         this.mGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
         this.mGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
         this.mGrid.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
         this.mGrid.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
         this.mGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
         this.mGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
         this.mGrid.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
         this.mGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
         this.mGrid.DisplayLayout.Override.RowSelectorWidth = 15;
         this.mGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
         this.mGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
         this.mGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
         this.mGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
         this.mGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
         this.mGrid.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
         this.mGrid.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
         this.mGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
         this.mGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
         this.mGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
         this.mGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
         this.mGrid.Name = "mGrid";
         this.mGrid.Click += new System.EventHandler( this.mGrid_Click );
         this.mGrid.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.mGrid_BeforeRowActivate );
         this.mGrid.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.mGrid_AfterRowUpdate );
         this.mGrid.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler( this.mGrid_Error );
         this.mGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.MGrid_DoubleClickRow);
         // 
         // mBindPlantagStamm
         // 
         this.mBindPlantagStamm.AllowNew = true;
         this.mBindPlantagStamm.DataSource = typeof( Cytanex.TimeSafeZeiterfassung.Common.Daten.TPlantagStamm );
         // 
         // ultraToolTipManager1
         // 
         this.ultraToolTipManager1.ContainingControl = this;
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
         resources.ApplyResources( ultraToolbar1, "ultraToolbar1" );
         buttonTool2.InstanceProps.IsFirstInGroup = true;
         controlContainerTool1.ControlName = "mDropDownAktiveAnzeigen";
         controlContainerTool1.InstanceProps.IsFirstInGroup = true;
         controlContainerTool1.InstanceProps.Width = 103;
         ultraToolbar1.NonInheritedTools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            controlContainerTool1});
         this.mToolbarManager.Toolbars.AddRange( new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
         this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
         this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
         this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
         this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
         this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
         this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
         this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
         resources.ApplyResources( appearance5, "appearance5" );
         appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
         this.mToolbarManager.ToolbarSettings.Appearance = appearance5;
         this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.AfterAllTools;
         this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
         this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
         this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
         this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
         this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
         appearance6.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
         resources.ApplyResources( appearance6, "appearance6" );
         buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
         resources.ApplyResources( buttonTool6.SharedPropsInternal, "buttonTool1.SharedPropsInternal" );
         buttonTool6.ForceApplyResources = "SharedPropsInternal";
         appearance7.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
         resources.ApplyResources( appearance7, "appearance7" );
         buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
         resources.ApplyResources( buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal" );
         buttonTool7.ForceApplyResources = "SharedPropsInternal";
         appearance8.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.copy_add_32;
         resources.ApplyResources( appearance8, "appearance8" );
         buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
         resources.ApplyResources( buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal" );
         buttonTool8.ForceApplyResources = "SharedPropsInternal";
         appearance9.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
         resources.ApplyResources( appearance9, "appearance9" );
         buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
         resources.ApplyResources( buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal" );
         buttonTool9.ForceApplyResources = "SharedPropsInternal";
         appearance10.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
         resources.ApplyResources( appearance10, "appearance10" );
         buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
         resources.ApplyResources( buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal" );
         buttonTool10.ForceApplyResources = "SharedPropsInternal";
         controlContainerTool2.ControlName = "mDropDownAktiveAnzeigen";
         controlContainerTool2.SharedPropsInternal.Width = 103;
         resources.ApplyResources( controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal" );
         controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
         this.mToolbarManager.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            controlContainerTool2});
         this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
         // 
         // _PanelBasis_Toolbars_Dock_Area_Top
         // 
         resources.ApplyResources( this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top" );
         this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
         this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
         this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
         this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
         this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
         // 
         // _PanelBasis_Toolbars_Dock_Area_Bottom
         // 
         resources.ApplyResources( this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom" );
         this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
         this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
         this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
         this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
         this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
         // 
         // _PanelBasis_Toolbars_Dock_Area_Left
         // 
         resources.ApplyResources( this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left" );
         this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
         this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
         this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
         this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
         this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
         // 
         // _PanelBasis_Toolbars_Dock_Area_Right
         // 
         resources.ApplyResources( this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right" );
         this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
         this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
         this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
         this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
         this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
         this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
         // 
         // mDropDownAktiveAnzeigen
         // 
         this.mDropDownAktiveAnzeigen._NullIstErlaubt = false;
         resources.ApplyResources( this.mDropDownAktiveAnzeigen, "mDropDownAktiveAnzeigen" );
         this.mDropDownAktiveAnzeigen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
         this.mDropDownAktiveAnzeigen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
         this.mDropDownAktiveAnzeigen.DropDownListWidth = -1;
         valueListItem2.DataValue = "Aktive";
         resources.ApplyResources( valueListItem2, "valueListItem2" );
         valueListItem2.ForceApplyResources = "";
         valueListItem3.DataValue = "Inaktive";
         resources.ApplyResources( valueListItem3, "valueListItem3" );
         valueListItem3.ForceApplyResources = "";
         valueListItem1.DataValue = "Alle";
         resources.ApplyResources( valueListItem1, "valueListItem1" );
         valueListItem1.ForceApplyResources = "";
         this.mDropDownAktiveAnzeigen.Items.AddRange( new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem3,
            valueListItem1} );
         this.mDropDownAktiveAnzeigen.Name = "mDropDownAktiveAnzeigen";
         this.mDropDownAktiveAnzeigen.Nullable = false;
         // 
         // $this
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this._PanelBasis_Toolbars_Dock_Area_Left );
         this.Controls.Add( this._PanelBasis_Toolbars_Dock_Area_Right );
         this.Controls.Add( this._PanelBasis_Toolbars_Dock_Area_Bottom );
         this.Controls.Add( this._PanelBasis_Toolbars_Dock_Area_Top );
         this.Name = "PanelPlanungStammdaten";
         this.Controls.SetChildIndex( this._PanelBasis_Toolbars_Dock_Area_Top, 0 );
         this.Controls.SetChildIndex( this._PanelBasis_Toolbars_Dock_Area_Bottom, 0 );
         this.Controls.SetChildIndex( this._PanelBasis_Toolbars_Dock_Area_Right, 0 );
         this.Controls.SetChildIndex( this._PanelBasis_Toolbars_Dock_Area_Left, 0 );
         this.Controls.SetChildIndex( this.Details, 0 );
         ( (System.ComponentModel.ISupportInitialize)( this.Details ) ).EndInit();
         this.Details.ResumeLayout( false );
         this.Details.PerformLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.mGrid ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize)( this.mBindPlantagStamm ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize)( this.mToolbarManager ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize)( this.mDropDownAktiveAnzeigen ) ).EndInit();
         this.ResumeLayout( false );

      }
      #endregion
      
      //Variablen
      private Infragistics.Win.UltraWinGrid.UltraGrid mGrid;
      /// <summary>
      /// Connects the entity list to the grid; DatenAktualisieren replaces its DataSource on every
      /// reload, and new entries and copies are added to it after confirmation.
      /// </summary>
      private System.Windows.Forms.BindingSource mBindPlantagStamm;
      private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
      /// <summary>
      /// Raises ToolClick for the five toolbar buttons and hosts the filter dropdown in its
      /// container tool.
      /// </summary>
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
      private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
      /// <summary>
      /// Its items are added in the order active, inactive, all; DatenAktualisieren depends on that
      /// order for its index switch.
      /// </summary>
      private DropDown mDropDownAktiveAnzeigen;
   }
}
