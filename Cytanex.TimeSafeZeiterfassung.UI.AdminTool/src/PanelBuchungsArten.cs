#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Funktionen;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Infragistics.Win.UltraWinToolbars;
using Cytanex4.Common.Logging;

#endregion

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// Panel für die Pflege der Buchungsarten
	/// </summary>
	public partial class PanelBuchungsArten : PanelBasis
	{

		/// <summary>
		/// Konstruktor
		/// </summary>
		public PanelBuchungsArten()
		{
			InitializeComponent();

			mBindBuchungsArten.DataSource = new List<TBuchungsArt>();

            //Drop-Down initialisieren
			mDropDownAktiveAnzeigen.SelectedIndex = 0;
			mDropDownAktiveAnzeigen.SelectionChanged += mDropDownAktiveAnzeigen_SelectionChanged;

			//ValueListe für Faktor
			mAuswahllisteFaktor = new ValueList();
			// Each time-account factor is limited to -1, 0 or +1, shown as "-", "0" and "+". One
			// list instance serves all seven factor columns.
			mAuswahllisteFaktor.ValueListItems.Add(-1, "-");
			mAuswahllisteFaktor.ValueListItems.Add(0, "0");
			mAuswahllisteFaktor.ValueListItems.Add(1, "+");

			// These keys must match the designer column keys, or the Columns indexer fails.
			foreach (string spalte in new[]
			                          {
				                          "GleitzeitFaktor", "FerienFaktor", "ZK3Faktor", "ZK4Faktor", "ZK5Faktor",
				                          "ZK6Faktor", "ZK7Faktor"
			                          })
			{
				mGridBuchungsArten.DisplayLayout.Bands[0].Columns[spalte].ValueList = mAuswahllisteFaktor;
				// DropDownValidate rejects text matching no list item, so a factor cannot take any
				// other value.
				mGridBuchungsArten.DisplayLayout.Bands[0].Columns[spalte].Style = ColumnStyle.DropDownValidate;
			}

            //Übergreifende Auswahlliste für L-Art - Verknüpfung wird in DatenAktualisieren erstellt
			mAuswahllisteLohnart = mGridBuchungsArten.DisplayLayout.Bands.Layout.ValueLists.Add("TLohnart");
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["TLohnart"].ValueList = mAuswahllisteLohnart;
			mAuswahllisteLohnart.SortStyle = ValueListSortStyle.Ascending;
			
			//Spaltensortierung aktivieren für Strg+ Shift+ Sortierung
			mGridBuchungsArten.AktiviereMehrfachSpaltensortierung();

			//Aktiviert die Zeilenfilterung in diesem Grid
			mGridBuchungsArten._AktiviereZeilenfilter();

            //Ensprechenden Event einhängen
			mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
		}

		/// <inheritdoc />
		public override void Aktivieren()
		{
			// The saved layout loads before the visibility and captions below are set, so the
			// system settings override whatever the stored layout holds.
			mGridBuchungsArten._LayoutLaden();

			//Orgeinheitenauswahlliste erstellen
			mDropDonOrgeinheiten.ValueList = OrgEinheitenValueListe.ErzeugeOEValueListe(TSZDB);
			// A fresh org-unit list is loaded from the database on each activation.
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["Orgeinheiten"].EditorComponent = mDropDonOrgeinheiten;
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["Orgeinheiten"].NullText = Resources.Keine;

			base.Aktivieren();

			// DeAktivieren removes this subscription again; keep the two in step.
			mDropDownAktiveAnzeigen.SelectionChanged += mDropDownAktiveAnzeigen_SelectionChanged;

			// Anzeige an Systemeinstellungen anpassen
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["TLohnart"].Hidden = !BcLohn.SindLohnartenVorhanden(TSZDB);
			// The caption joins name and short code; Bezeichnung "Gleitzeit" with Kürzel "GZ"
			// gives "Gleitzeit (GZ)". ZK1 and ZK2 are always visible, while ZK3 to ZK7 follow
			// their Sichtbar settings.
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["GleitzeitFaktor"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK1Bezeichnung + " (" + Programm.GlobaleDaten.SystemEinstellungen.ZK1Kürzel + ")";
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["FerienFaktor"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK2Bezeichnung + " (" + Programm.GlobaleDaten.SystemEinstellungen.ZK2Kürzel + ")";
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK3Faktor"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK3Sichtbar;
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK3Faktor"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK3Bezeichnung + " (" + Programm.GlobaleDaten.SystemEinstellungen.ZK3Kürzel + ")";
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK4Faktor"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK4Sichtbar;
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK4Faktor"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK4Bezeichnung + " (" + Programm.GlobaleDaten.SystemEinstellungen.ZK4Kürzel + ")";
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK5Faktor"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK5Sichtbar;
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK5Faktor"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK5Bezeichnung + " (" + Programm.GlobaleDaten.SystemEinstellungen.ZK5Kürzel + ")";
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK6Faktor"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK6Sichtbar;
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK6Faktor"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK6Bezeichnung + " (" + Programm.GlobaleDaten.SystemEinstellungen.ZK6Kürzel + ")";
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK7Faktor"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK7Sichtbar;
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["ZK7Faktor"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK7Bezeichnung + " (" + Programm.GlobaleDaten.SystemEinstellungen.ZK7Kürzel + ")";
		}

		/// <inheritdoc />
		public override void DeAktivieren()
		{
			mDropDownAktiveAnzeigen.SelectionChanged -= mDropDownAktiveAnzeigen_SelectionChanged;

			// This saves what _LayoutLaden restores in Aktivieren.
			mGridBuchungsArten._LayoutSpeichern();

			base.DeAktivieren();
		}

		/// <inheritdoc />
		protected override void DatenAktualisieren()
		{
			//Gewählte Optionen ermitteln
			bool? lAktivFilter;
			// Index 0 shows active only, 1 inactive only, and any other index passes null to
			// SucheBuchungsarten. The constructor preselects index 0.
			switch (mDropDownAktiveAnzeigen.SelectedIndex)
			{
				case 0:
					lAktivFilter = true;
					break;
				case 1:
					lAktivFilter = false;
					break;
				default:
					lAktivFilter = null;
					break;
			}

			//Lohnarten
			mAuswahllisteLohnart.ValueListItems.Clear();
			// The null item labelled Keine lets the wage type be cleared; the column's Nullable is
			// Nothing.
			mAuswahllisteLohnart.ValueListItems.Add(null, Resources.Keine);
			foreach (TLohnart lLa in TSZDBEx.SucheLohnarten(TSZDB))
			{
				// The entity itself is the data value, so choosing an item stores the TLohnart
				// reference directly. Items are rebuilt from TSZDB on every refresh.
				mAuswahllisteLohnart.ValueListItems.Add(lLa, lLa._Beschreibung);
			}
			mGridBuchungsArten.DisplayLayout.Bands[0].Columns["TLohnart"].ValueList = mAuswahllisteLohnart;

			//Liste erstellen
			mBindBuchungsArten.DataSource = TSZDBEx.SucheBuchungsarten(TSZDB, null, lAktivFilter);
		}

		/// <summary>
		/// Speichern wenn Datensatz in Grid geändert wird
		/// </summary>
		private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
		{
			// Every committed row change is persisted immediately.
			Speichern();
		}

        /// <summary>
        ///     Fehlerbehandlung wenn das Grid einen Fehler zurückliefert
        /// </summary>
        private void mGrid_Error(object sender, ErrorEventArgs e)
		{
			ExceptionBehandlung.Anzeigen(e);
		}

		/// <summary>
		/// Dies löst bei leerem Raum manchmal einen Event aus, welcher die Spaltenmenüs unnötig aufklappt
		/// </summary>
		private void mGrid_Click(object sender, EventArgs e)
		{
			FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
		}

		/// <summary>
		/// Initialisiert eine zeile im grid
		/// </summary>
		private void mGridBuchungsArten_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			TBuchungsArt lP = e.Row.DatenObjektAusZeile<TBuchungsArt>();

			//Ist die Buchungsart aktiv
			if (lP.Aktiv)
			{
				// This handler runs again on every Refresh with FireInitializeRow. Reset clears an
				// inactive look left from an earlier pass after the row has become active.
				e.Row.Appearance.Reset();
				// FarbCode holds a value from Color.ToArgb. For example, -65536 (0xFFFF0000) is
				// opaque red; an alpha byte of 0 would draw the cell transparent.
				e.Row.Cells["FarbCode"].Appearance.BackColor = Color.FromArgb(lP.FarbCode);
			}
			else
			{
				FormHilfsfunktionen.SetzeAppearanceInaktiv(e.Row.Appearance);
			}

			//Markierte Orgeinheiten setzen und Anzeigetext übernehmen
			DropDownMehrfachAuswahl lAuswahlliste = e.Row.Cells["Orgeinheiten"].EditorComponentResolved as DropDownMehrfachAuswahl;
			// All rows share one editor component, so its checks are set for this row before its
			// Text is read as this row's display string. Reversing the two lines would show the
			// previous row's units.
			lAuswahlliste._MarkierteEinträge = lP.OrgeinheitenIDs;
			lP.Orgeinheiten = lAuswahlliste.Text;
		}

		//AfterRowActivate bzw. AfterSelectChage löst bei Checkbox auch den Edit Mode aus und aktiviert danach auch den BeforeSelectChage Event ... das macht dann noch mehr Probleme...
		private void mGridBuchungsArten_AfterCellActivate(object sender, EventArgs e)
		{
			//Kein Editmode ohne toolbar
			if (!mBearbeitenAktiv)
				return;

			if (mGridBuchungsArten.ActiveCell.Column.Key == "FarbCode")
			{
				TBuchungsArt lP = mGridBuchungsArten.ActiveCell.Row.DatenObjektAusZeile<TBuchungsArt>();
				mFarbDialog.Color = Color.FromArgb(lP.FarbCode);
				mFarbDialog.CustomColors = Programm.GlobaleDaten.SystemEinstellungen.EigeneFarbcodes;
				mFarbDialog.FullOpen = true;

				//Wenn Öffnen angeklickt wird, den neuen Wert setzen und globale Einstellungen speichern
				if (mFarbDialog.ShowDialog(this) == DialogResult.OK)
				{
					lP.FarbCode = mFarbDialog.Color.ToArgb();
					Programm.GlobaleDaten.SystemEinstellungen.EigeneFarbcodes = mFarbDialog.CustomColors;
					BcSystemeinstellungen.SpeichereSystemeinstellungen(Programm.GlobaleDaten);

					//Wert erneut setzen, da diese nun auf Aktiv false wird
					lP.FarbCode = mFarbDialog.Color.ToArgb();
				}

				//Farbspalte abschliessen (wegen initiellem Tab zur nächste Zelle, auch wenn kein edit mode)
				mGridBuchungsArten.PerformAction(UltraGridAction.ExitEditMode);

				//Speichern und neu Zeichnen (ok ist etwas umständlich, aber so die einzige Möglichkeit gefunden)
				Speichern();
				// FireInitializeRow repaints the colour cell from the new FarbCode.
				mGridBuchungsArten.ActiveRow.Refresh(RefreshRow.FireInitializeRow);

				//Markierung aufheben
				mGridBuchungsArten.ActiveRow     = null;
				// With no active row or cell, a later click on the same colour cell activates it
				// anew and opens the dialog again.
				mGridBuchungsArten.Selected.Rows.Clear();
				mGridBuchungsArten.Selected.Cells.Clear();
			}
		}

		/// <summary>
		/// Every row activation passes the row object to TSZDBEx.Aktualisiere and withdraws edit
		/// permission. Editing must be requested again through the toolbar or a double-click.
		/// </summary>
		private void mGridBuchungsArten_BeforeRowActivate(object sender, RowEventArgs e)
		{
			//Nicht bei Gruppenzeilen
			if (!e.Row.IsDataRow)
				return;

			//Aktualisieren
			TSZDBEx.Aktualisiere(TSZDB, e.Row.ListObject);

			//Bearbeiten verhindern, wenn Zeile selektiert wird
			mBearbeitenAktiv = false;
		}

		/// <summary>
		/// Beim Bearbeiten
		/// </summary>
		private void mGrid_BeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			//Editor verhindern wenn Bearbeiten nicht aktiv ist (also Zeile nur markiert wird)
			if (mGridBuchungsArten.ActiveRow.IsDataRow)
				e.Cancel = !mBearbeitenAktiv;
		}

        /// <summary>
        /// Bei Toolbar-Klicks
        /// </summary>
        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Keys match the designer tool keys; the Container tool falls through with no action.
			switch (e.Tool.Key)
			{
				case "Aktualisieren":
					// The cache is cleared before reloading, so the refresh reads current data.
					LöscheCache();
					DatenAktualisieren();
					GridAktualisieren(mGridBuchungsArten);
					break;
				case "Neu":
					ErstelleNeueBuchungsart();
					break;
				case "Bearbeiten":
					BearbeiteBuchungsart();
					break;
				case "Löschen":
					LöscheBuchungsart();
					break;
			}
		}

		/// <summary>
		/// Neuen Datensatz erstellen und Bearbeitung öffnen
		/// </summary>
		private void ErstelleNeueBuchungsart()
		{
            //Neue Buchungsart erstellen
			TBuchungsArt lP = BcBuchungsarten.NeueBuchungsArt(TSZDB);
			lP.Name = Resources.Neu;
			
			//Zeile auswählen und Bearbeitungsmodus öffnen
			int lIndex = mBindBuchungsArten.Add(lP);
			UltraGridRow lAktiveZeile = mGridBuchungsArten.Rows.GetRowWithListIndex(lIndex, false);

			mGridBuchungsArten.ActiveCell = lAktiveZeile.Cells["Name"];
			// Keep this after setting ActiveCell. Activating the new row fires BeforeRowActivate,
			// which clears the flag, and BeforeEnterEditMode would then cancel the editor.
			mBearbeitenAktiv                   = true;
			mGridBuchungsArten.PerformAction(UltraGridAction.EnterEditMode);
		}

		/// <summary>
		/// Aktive Zeile bearbeiten
		/// </summary>
		private void BearbeiteBuchungsart()
		{
			mBearbeitenAktiv = true;
			if (mGridBuchungsArten.ActiveRow.DatenObjektAusZeile<TBuchungsArt>() != null)
			{
				mGridBuchungsArten.SelektiereAktiveZeileImGrid();
				mGridBuchungsArten.ActiveCell = mGridBuchungsArten.ActiveRow.Cells["Name"];
				mGridBuchungsArten.PerformAction(UltraGridAction.EnterEditMode);
			}
		}

		/// <summary>
		/// Doppelklick auf Zeile
		/// </summary>
		private void mGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			BearbeiteBuchungsart();
		}

		/// <summary>
		/// Löschen
		/// </summary>
		private void LöscheBuchungsart()
		{
			//Löschen
			var lP = mGridBuchungsArten.ActiveRow.DatenObjektAusZeile<TBuchungsArt>();
			if (lP != null)
			{
				if (Meldungen.WirklichLöschen(lP._Name, lP.Aktiv))
				{
					// Order matters: delete, persist, reload the list, then reapply row
					// appearances.
					BcBuchungsarten.Lösche(TSZDB, lP, Programm.GlobaleDaten);
					Speichern();
					DatenAktualisieren();
					mGridBuchungsArten.Rows.Refresh(RefreshRow.FireInitializeRow);
				}
			}
		}

		/// <summary>
		/// Anzeige aktualisieren bei Änderung aktiv
		/// </summary>
		private void mDropDownAktiveAnzeigen_SelectionChanged(object sender, EventArgs e)
		{
			DatenAktualisieren();
		}

		/// <summary>
		/// The checked IDs go back to the entity; InitializeRow derives the display text from them.
		/// </summary>
		private void mGridBuchungsArten_AfterCellUpdate(object sender, CellEventArgs e)
		{
			//Nur Datenzeilen
			if (!e.Cell.Row.IsDataRow)
				return;

			//Aktualisieren
			if (e.Cell.Column.Key == "Orgeinheiten")
			{
				//Werte holen
				DropDownMehrfachAuswahl auswahlliste = e.Cell.EditorComponentResolved as DropDownMehrfachAuswahl;
				(e.Cell.Row.ListObject as TBuchungsArt).OrgeinheitenIDs = auswahlliste._MarkierteEinträge;
			}
		}

		// ReSharper disable once UnusedMember.Local
		private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

		private ValueList mAuswahllisteFaktor, mAuswahllisteLohnart;
		/// <summary>
		/// mBearbeitenAktiv is set by Neu, Bearbeiten or a double-click and cleared on row
		/// activation. It gates edit mode and the colour dialog.
		/// </summary>
		private bool mBearbeitenAktiv;
	}
}
