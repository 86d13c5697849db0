using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// Eine gemeinsame Oberklasse für Panels, die als Mdi Child Forms dargestellt werden.
	///  - Eine gemeinsame Instanz der TSZDB
	///  - Eigenes Speichern, Aktualisieren der Panels
	///  - Verwaltet die Panel, die als Kinder in der Anwendung verwendet werden
	///  - Privilegien verwalten.
	///  PanelBasis ist von UserControl abgeleitet, da der kleine Rahmen des UltraGroupBox "Details" (falls vorhanden) abgeschnitten wird.
	/// </summary>
	public partial class PanelBasis : UserControl
	{
		#region Variablen

		/// <summary>
		/// TSZDB; wird für viele Klassen benötigt; daher lokale Instanziierung
		/// </summary>
		private TSZDB mTSZDB;
		#endregion

		#region Ereignisse

		/// <summary>
		/// Ereignis tritt ein, falls das Panel Daten ändert. Von außen verwendet man den Eventhandler, um über Änderungen im Panel zu informieren.
		/// </summary>
		public delegate void BenachrichtigungEventHandler(PanelBasis pQuelle);

		/// <summary>
		/// Ereignis wird ausgelöst, falls das Aktualisieren der Daten notwendig ist.
		/// </summary>
		public event BenachrichtigungEventHandler Benachrichtigung;

		/// <summary>
		/// Löst das Ereignis Benachrichtigung aus
		/// </summary>
		protected virtual void OnBenachrichtigung()
		{
			// Copied to a local so that a handler removed between the null check and the call
			// cannot cause a NullReferenceException.
			BenachrichtigungEventHandler handler = Benachrichtigung;
			if (handler != null)
			{
				handler(this);
			}
		}
		#endregion

		/// <summary>
		/// constructor
		/// </summary>
		public PanelBasis()
		{
			InitializeComponent();
			// Load runs after the constructors of derived panels, so the values set in
			// PanelBasis_Load override their designer settings.
			Load += PanelBasis_Load;
		}

		/// <summary>
		/// Handlers that derived panels attach to Load are added after this one and run later, so a
		/// panel that needs its own border sets it there.
		/// </summary>
		private void PanelBasis_Load(object sender, System.EventArgs e)
		{
			//Padding Standardmäßig =1
			Padding = new Padding(1);

			// Standardmäßig haben Panels keinen Rand; falls sie doch einen Rand brauchen, wird der im Panel gesetzt.
			BorderStyle = BorderStyle.None;

			// Details (=UltraGroupBox ist im Designer auf die Form geklebt); So sind alle Panels optisch gleich
			Details.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
		}

		/// <summary>
		/// Die zentrale TSZDB wird für alle Datenzugriffe verwendet
		/// </summary>
		protected TSZDB TSZDB
		{
			get
			{
				// Created on first access, so a panel that never touches data never opens one.
				if (mTSZDB == null)
				{
					mTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern;
				}
				return mTSZDB;
			}
		}

		/// <summary>
		/// Aktualisiert nicht gespeicherte Daten.
		/// </summary>
		/// <remarks>
		/// - Es wird nur die Datenquelle im Grid aktualisiert - also die Liste der Objekte; die Werte in den Spalten (.ValueChanged.Values) sind nicht betroffen
		/// - In der virtuellen Methode aufzurufen, wenn neue Daten auf den Dialog adressiert werden sollen, aber noch nicht gespeichert worden sind
		/// </remarks>
		protected virtual void DatenAktualisieren()
		{
		}

		/// <summary>
		/// Die Datenquelle vom Grid wird erneuert. Die aktive Zeile wird selektiert und scrollt zur Mitte.
		/// </summary>
		protected void GridAktualisieren(UltraGrid pGrid)
		{
			pGrid.Rows.Refresh(RefreshRow.ReloadData);
			FormHilfsfunktionen.SelektiereAktiveZeileImGrid(pGrid);
		}

		#region Speichern

		/// <summary>
		/// Falls ein Datensatz in einem Panel gespeichert werden muss
		/// </summary>
		/// <remarks>
		/// - Die virtuelle Methode DatenAktualisieren wird gerufen, falls anschließend die Liste der Datensätze (Grid)  im Panel aktualisiert werden muss.
		/// 
		/// ACHTUNG: Bei neu angelegten Datensätzen, immer das Ereignis OnBenachrichtigung aufrufen, damit ein Refreshen im HauptMenü gerufen wird.
		/// </remarks>
		protected virtual void Speichern()
		{
			// If saving throws, Benachrichtigung is not raised.
			BcTSZDB.Speichere(TSZDB, Programm.GlobaleDaten, true);
			OnBenachrichtigung();
		}

		#endregion

		#region Grid

		/// <summary>
		/// Initialisiert das Grid für eine neue Datenquelle. Die Markierten Zeile ist leer.
		/// </summary>
		protected void GridInitialisieren(UltraGrid pGrid)
		{
			// Active row and selection are cleared before the reload, so the refreshed grid starts
			// with nothing marked.
			pGrid.ActiveRow = null;
			pGrid.Selected.Rows.Clear();
			GridAktualisieren(pGrid);
		}

		/// <summary>
		/// OnMouseDown - bei einem Klick mit der rechten Maustaste wird die Zeile unter der Maus markiert und zur aktiven Zeile.
		/// </summary>
		public static void mGrid_MouseDownSelektiereZeile(UltraGrid pGrid, MouseEventArgs e)
		{
			// Only the right button is handled; other clicks keep the grid's own selection
			// behaviour.
			if (e.Button != MouseButtons.Right)
			{
				return;
			}

			Point point = new Point(e.X, e.Y);

			Infragistics.Win.UIElement element = pGrid.DisplayLayout.UIElement.ElementFromPoint(point, true, Infragistics.Win.UIElementInputType.MouseMove);

			if (element == null)
			{
				return;
			}

			// Grids without row selection are left untouched.
			if (pGrid.DisplayLayout.Override.SelectTypeRow == SelectType.None)
			{
				return;
			}

			// For these types the right-clicked row replaces the selection, and for the others it
			// is added to it. The selection is cleared even when the click hits neither a row nor
			// a cell.
			if (pGrid.DisplayLayout.Override.SelectTypeRow == SelectType.Single || pGrid.DisplayLayout.Override.SelectTypeRow == SelectType.ExtendedAutoDrag)
			{
				pGrid.Selected.Rows.Clear();
			}

			if (element.SelectableItem is UltraGridRow)
			{
				UltraGridRow row = (UltraGridRow)element.SelectableItem;
				pGrid.Selected.Rows.Add(row);
				pGrid.ActiveRow = row;
			}
			else if (element.SelectableItem is UltraGridCell)
			{
				// A click on a cell selects and activates the whole row.
				UltraGridCell cell = (UltraGridCell)element.SelectableItem;
				UltraGridRow row = cell.Row;
				pGrid.Selected.Rows.Add(row);
				pGrid.ActiveRow = row;
			}
		}

		#endregion

		#region Zentrale Methoden zum Aktivieren und Freigeben von Datenbereichen

		#region Aktivieren

		/// <summary>
		/// Wird aufgerufen falls ein Panel aus dem MDI Fenster herausschaltet und zum aktiven Child Fenster wird
		/// - DatenAktualisieren wird nur für konkrete Panels gerufen (genauso wie GridAktualisieren, wenn für das Panel notwendig), um alle Controls im Panel auf die aktuellen Grunddaten zu adressieren
		/// - Methode ist nicht Abstract, da nicht alle Panels Aktualisieren können müssen
		/// </summary>
		public virtual void Aktivieren()
		{
			// Rights are worked out again on every activation for the logged-in employee.
			// SetzeZugriff always runs before DatenAktualisieren.
			List<TBenutzer> tMTV = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
			SetzeZugriff(tMTV);
			DatenAktualisieren();
		}

		/// <summary>
		/// Setzt den Zugriff im Panel anhand der für die Rechte relevanten Benutzer.
		/// Kann in der konkreten Ableitungsklasse überschrieben werden.
		/// </summary>
		protected virtual void SetzeZugriff(List<TBenutzer> pBenutzer)
		{

		}
		#endregion

		#region DeAktivieren

		/// <summary>
		/// Wird aufgerufen falls ein Panel aus dem MDI Fenster rausschaltet und inaktiv wird
		///  - Löscht den Cache des Panels
		///  - Die Methode ist nicht abstract, da nicht jedes Panel dies unterstützen können muss
		/// </summary>
		public virtual void DeAktivieren()
		{
			// The TSZDB is disposed and replaced on every deactivation, so objects loaded through
			// it must be reloaded on the next Aktivieren.
			LöscheCacheIntern();
		}

		/// <summary>
		/// Löscht den Cache und macht den Preload neu
		/// </summary>
		protected void LöscheCache()
		{
			// The cache is cleared first so the preload works on the new TSZDB.
			LöscheCacheIntern();
			MachEinenPreloadDerDaten();
		}

		/// <summary>
		/// Methode wird von der Basis Klasse PanelBasis gerufen und kann in der konkreten Ableitungsklasse überschrieben
		/// werden
		/// </summary>
		protected virtual void MachEinenPreloadDerDaten()
		{

		}

		/// <summary>
		/// Methode wird von der Basis Klasse PanelBasis gerufen und kann in der konkreten Ableitungsklasse überschrieben
		/// werden
		/// </summary>
		protected virtual void LöscheCacheIntern()
		{
			// Overrides must call this base, otherwise the TSZDB is not renewed.
			mTSZDB?.Dispose();
			mTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern;
		}

		#endregion

		#endregion

		#region Windows Form-Designer
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Vom Designer angelegter Code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBasis));
			Details = new Infragistics.Win.Misc.UltraGroupBox();
			((System.ComponentModel.ISupportInitialize)(Details)).BeginInit();
			SuspendLayout();
			// 
			// Details
			// 
			Details.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
			resources.ApplyResources(Details, "Details");
			Details.Name = "Details";
			// 
			// PanelBasis
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(Details);
			Name = "PanelBasis";
			((System.ComponentModel.ISupportInitialize)(Details)).EndInit();
			ResumeLayout(false);

		}
		#endregion

		#endregion

		/// <summary>
		/// Panel für Details.
		/// </summary>
		public Infragistics.Win.Misc.UltraGroupBox Details;
	}
}
