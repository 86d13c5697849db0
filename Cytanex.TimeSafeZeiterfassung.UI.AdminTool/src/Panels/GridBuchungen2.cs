/*
 * Shows bookings (TBuchung) in an Infragistics grid bound to the private list mBuchungen, which
 * callers fill through SetzeBuchungen together with the TSZDB context kept in mDB. Edits,
 * acknowledgements, deletions and dialog-driven creation each open their own change context
 * through Programm.GlobaleDaten.NeueTSZDBZumÄndern, look the booking up there by Id, save, and
 * then refresh the displayed object through mDB. Row activation, double clicks and saved edits are
 * passed to the host through the NeueZeileSelektiert, DoppelKlick and AfterExitEditMode events.
 * Bookings that carry a TAbschluss are blocked from cell editing here and are left out of
 * deletion.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDBEx;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff.BcTSZDB;
using Timer = System.Timers.Timer;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	public partial class GridBuchungen2 : UserControl
	{
		#region Felder

		/// <summary>
		/// Data source of the grid. Grid list indexes match this list's indexes, and
		/// SelektiereEintrag relies on that. The instance is readonly, so SetzeBuchungen copies
		/// entries into it instead of replacing it.
		/// </summary>
		readonly List<TBuchung> mBuchungen = new List<TBuchung>();
		/// <summary>
		/// Context passed to SetzeBuchungen, holding the displayed entities. It is null until then,
		/// yet AktualisiereDatensätze, AfterRowUpdate and the dialog paths dereference it.
		/// </summary>
		TSZDB mDB;

		#endregion

		#region Delegates

		/// <summary>
		/// Handler shape shared by the three events: the sender is typed as this control and the
		/// argument type is generic.
		/// </summary>
		public delegate void NeueZeileSelektiertEventHandler<GenerischerParameterTyp>(GridBuchungen2 pQuelle, GenerischerParameterTyp pParameter);

		#endregion

		#region Klasse NeueZeileSelektiertEventArgs

		/// <summary>
		/// Carries the booking of the newly activated row. It can be null, because the activation
		/// handler does not check the row's object.
		/// </summary>
		public class NeueZeileSelektiertEventArgs : EventArgs
		{
			#region Felder

			TBuchung mBuchung;

			#endregion

			#region Konstruktoren

			public NeueZeileSelektiertEventArgs(TBuchung pBuchung)
			{
				mBuchung = pBuchung;
			}

			#endregion

			#region Properties

			public TBuchung Buchung => mBuchung;

			#endregion
		}

		#endregion

		#region Delegates

		public delegate void AfterExitEditModeEventHandler<GenerischerParameterTyp>(GridBuchungen2 pQuelle, GenerischerParameterTyp pParameter);

		#endregion

		#region Klasse AfterExitEditModeEventArgs

		/// <summary>
		/// Passed after a booking was saved or acknowledged. The booking is settable so handlers
		/// can swap it.
		/// </summary>
		public class AfterExitEditModeEventArgs : EventArgs
		{
			#region Felder

			TBuchung mGeänderteBuchung;

			#endregion

			#region Konstruktor

			public AfterExitEditModeEventArgs(TBuchung pGeänderteBuchung)
			{
				mGeänderteBuchung = pGeänderteBuchung;
			}

			#endregion

			#region Properties

			public TBuchung GeänderteBuchung
			{
				get => mGeänderteBuchung;
				set => mGeänderteBuchung = value;
			}

			#endregion
		}
		#endregion

		#region Delegates

		public delegate void DoppelKlickEventHandler<GenerischerParameterTyp>(GridBuchungen2 pQuelle, GenerischerParameterTyp pParameter);

		#endregion

		#region Klasse DoppelKlickEventArgs

		public class DoppelKlickEventArgs : EventArgs
		{
			#region Fehler

			/// <summary>
			/// Shared instance built with the private constructor, so its Buchung is null.
			/// </summary>
			readonly public static DoppelKlickEventArgs Empty = new DoppelKlickEventArgs();
			TBuchung mBuchung;

			#endregion

			#region Konstruktoren

			private DoppelKlickEventArgs() { }

			public DoppelKlickEventArgs(TBuchung pBuchung)
			{
				mBuchung = pBuchung;
			}

			#endregion

			#region Properties

			public TBuchung Buchung
			{
				get => mBuchung;
				set => mBuchung = value;
			}

			#endregion
		}

		#endregion

		#region Konstruktor

		public GridBuchungen2()
		{
			// The designer binds the grid to ultraDataSource1. The next statement replaces that
			// with mBuchungen, so the designer sources only supply the column layout.
			InitializeComponent();

			//Binden
			mGridBuchungen.DataSource = mBuchungen;

			mGridBuchungen.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			var vSC = mGridBuchungen.DisplayLayout.Bands[0].SortedColumns;
			vSC.Clear(); // Nach der ersten Selektion löschen. (Wegen ReadOnlyCollection-Ausnahme)
			// Default sort: employee ascending first, then date descending (the second argument of
			// Add is the descending flag).
			vSC.Add("cMitarbeiter", false);
			vSC.Add(nameof(TBuchung.Datum), true);
			FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridBuchungen);

			//Zeilen-Filter aktivieren
			mGridBuchungen._AktiviereZeilenfilter();

			// The time and duration display columns get the time sorter from UltraGridEx instead
			// of the grid's default comparison.
			mGridBuchungen.SetzeSortierer("_Kommt", UltraGridEx.NeuerZeitSortierer);
			mGridBuchungen.SetzeSortierer("_Geht", UltraGridEx.NeuerZeitSortierer);
			mGridBuchungen.SetzeSortierer("_Dauer", UltraGridEx.NeuerZeitSortierer);
		}

		#endregion

		#region Methoden

		internal void AuswahlListenAktualisieren()
		{
		}

		/// <summary>
		/// Shows the order, work-step and cost-centre columns only when that master data exists.
		/// The raw TKostenstelle object column stays hidden in every case.
		/// </summary>
		public void SetzeAuftragsdatenSichtbarkeit(BcAuftragstamm.VorhandeneStammdaten pVorhandeneStammdaten)
		{
			var vLayout = mGridBuchungen.DisplayLayout;

			var vBande = vLayout.Bands[0];

			vBande.Columns["Arbeitsschritt"].Hidden = !pVorhandeneStammdaten.Arbeitssschritte;
			vBande.Columns["Auftrag"].Hidden = !pVorhandeneStammdaten.Aufträge;
			vBande.Columns["Kostenstelle"].Hidden = !pVorhandeneStammdaten.Kostenstellen;
			vBande.Columns["TKostenstelle"].Hidden = true; // Das Datenobjekt-Feld soll nicht angezeigt werden.
		}

		/// <summary>
		/// Returns the bookings in the grid's current sort order, not in the order of mBuchungen.
		/// </summary>
		public List<TBuchung> Buchungen()
		{
			return mGridBuchungen.LiefereDatensätzeGemässSortierungImGrid<TBuchung>();
		}

		/// <summary>
		/// Appends the booking and rebinds so the grid has a row for it before it is activated and
		/// scrolled into view.
		/// </summary>
		internal void FügeBuchungHinzu(TBuchung pNeueBuchung)
		{
			mBuchungen.Add(pNeueBuchung);
			mGridBuchungen.DataBind();
			SelektiereEintrag(pNeueBuchung);
		}

		/// <summary>
		/// Stores the context, replaces the list contents and rebinds. The reference check matters
		/// because the dialog paths pass mBuchungen itself, and clearing it would then wipe the
		/// source too. A null list leaves the grid empty. The selection is cleared after rebinding.
		/// </summary>
		public void SetzeBuchungen(TSZDB pDB, List<TBuchung> pBuchungen)
		{
			mDB = pDB;
			if(!ReferenceEquals(mBuchungen, pBuchungen))
			{
				mBuchungen.Clear();
				if(!(pBuchungen is null))
				{
					mBuchungen.AddRange(pBuchungen);
				}
			}

			mGridBuchungen.DataBind();
			mGridBuchungen.Selected.Rows.Clear();
		}

		/// <summary>
		/// The getter reads only cMitarbeiter. The setter shows or hides cMitarbeiter and
		/// cOrgeinheit together.
		/// </summary>
		public bool MitarbeiterAnzeigen
		{
			get => !mGridBuchungen.DisplayLayout.Bands[0].Columns["cMitarbeiter"].Hidden;
			set
			{
				mGridBuchungen.DisplayLayout.Bands[0].Columns["cMitarbeiter"].Hidden = !value;
				mGridBuchungen.DisplayLayout.Bands[0].Columns["cOrgeinheit"].Hidden = !value;
			}
		}

		/// <summary>
		/// Reformats the rows. With the flag set, it scrolls to the top and then calls
		/// SelektiereEintrag(null), which clears the selection.
		/// </summary>
		public void DarstellungAktualisieren(bool pErstenEintragSelektieren = false)
		{
			mGridBuchungen.ZeilenFormatieren();

			if(!pErstenEintragSelektieren)
				return;

			mGridBuchungen.ActiveRowScrollRegion.ScrollPosition = 0;
			SelektiereEintrag(null);
		}

		/// <summary>
		/// Null clears the selection. Otherwise the position of the booking in mBuchungen is used
		/// as the grid list index. When no row comes back, for example because IndexOf gave -1, the
		/// selection is cleared. Note that ActiveRow has already been assigned at that point.
		/// </summary>
		internal void SelektiereEintrag(TBuchung pBuchung)
		{
			if(pBuchung is null)
			{
				mGridBuchungen.Selected.Rows.Clear();
				return;
			}

			int vIndex = mBuchungen.IndexOf(pBuchung);
			mGridBuchungen.ActiveRow = mGridBuchungen.Rows.GetRowWithListIndex(vIndex);

			if(mGridBuchungen.ActiveRow is null)
			{
				SelektiereEintrag(null); // Wenn das nicht gefunden wird -> Alles löschen
				return;
			}

			mGridBuchungen.ActiveRow.Selected = true;
			mGridBuchungen.ActiveRowScrollRegion.ScrollRowIntoView(mGridBuchungen.ActiveRow);
		}
		/// <summary>
		/// Sets the tooltip of the ColBlockiert cell to the closing's name plus its short date,
		/// e.g. "Name (short date)". When there is no TAbschluss the tooltip is empty. Rows without
		/// a booking are skipped.
		/// </summary>
		private void FormatiereZeile(UltraGridRow pZeile)
		{
			TBuchung vBuchung = pZeile?.ListObject as TBuchung;
			if(vBuchung is null)
				return;

			if(vBuchung.TAbschluss is null)
			{
				pZeile.Cells["ColBlockiert"].ToolTipText = string.Empty;
			}
			else
			{
				pZeile.Cells["ColBlockiert"].ToolTipText = vBuchung.TAbschluss.Name + " (" + vBuchung.TAbschluss.Datum.ToString("d") + ")";
			}
		}

		#endregion

		#region Event-Handler

		private void mGridBuchungen_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			TBuchung vBuchung = e.Row.ListObject as TBuchung;
			if(vBuchung is null)
				return;


			// Commits a pending cell edit first, so AfterRowUpdate saves it before DoppelKlick
			// subscribers act on the booking.
			mGridBuchungen.PerformAction(UltraGridAction.CommitRow);

			OnDoppelKlick(new DoppelKlickEventArgs(vBuchung));
		}
		/// <summary>
		/// The filter row can always be edited. For other rows, editing is cancelled if the row
		/// holds no booking, if the booking is closed (TAbschluss set), or if the right computed
		/// from the logged-in user's relevant employees and the order-time licence module is
		/// anything other than Bearbeiten. This assumes an active row exists.
		/// </summary>
		private void mGridBuchungen_BeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			var vGrid = (UltraGrid)sender;
			if(vGrid.ActiveRow.IsFilterRow)
				return;

			TBuchung vBuchung = vGrid.ActiveRow.DatenObjektAusZeile<TBuchung>();
			if(vBuchung is null)
			{
				e.Cancel = true;
				return;
			}
			if(!(vBuchung.TAbschluss is null))
			{
				e.Cancel = true;
				return;
			}

			var vBenutzer = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
			var vRecht = BcStellvertretungen.BestimmeRechtAufBuchung(vBenutzer, vBuchung, Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten);
			if(vRecht != Berechtigung.RechtZeitkontrolle.Bearbeiten)
			{
				e.Cancel = true;
			}
		}
		/// <summary>
		/// Refreshes the blocked tooltip of the newly active row, then reports its booking to
		/// subscribers.
		/// </summary>
		private void mGridBuchungen_AfterRowActivate(object sender, EventArgs e)
		{
			FormatiereZeile(mGridBuchungen.ActiveRow);

			var vBuchung = mGridBuchungen.ActiveRow.DatenObjektAusZeile<TBuchung>();
			OnNeueZeileSelektiert(new NeueZeileSelektiertEventArgs(vBuchung));
		}

		/// <summary>
		/// Collects the selected rows' bookings and adds the active row's booking at the end if it
		/// is missing. A row that was only clicked therefore still counts. Each access builds a
		/// fresh list from the grid state.
		/// </summary>
		public List<TBuchung> SelektierteBuchungen
		{
			get
			{
				var vErgebnis = new List<TBuchung>();

				foreach(UltraGridRow vZeile in mGridBuchungen.Selected.Rows)
				{
					var vBuchung = vZeile.DatenObjektAusZeile<TBuchung>();

					if(!(vBuchung is null))
					{
						vErgebnis.Add(vBuchung);
					}
				}

				var vAktiveBuchung = mGridBuchungen.ActiveRow.DatenObjektAusZeile<TBuchung>();

				if(!(vAktiveBuchung is null) && !vErgebnis.Contains(vAktiveBuchung))
				{
					vErgebnis.Add(vAktiveBuchung);
				}

				return vErgebnis;
			}
		}
		/// <summary>
		/// Raised from AfterRowActivate with the active row's booking.
		/// </summary>
		public event NeueZeileSelektiertEventHandler<NeueZeileSelektiertEventArgs> NeueZeileSelektiert;
		protected virtual void OnNeueZeileSelektiert(NeueZeileSelektiertEventArgs pParameter)
		{
			NeueZeileSelektiert?.Invoke(this, pParameter);
		}

		#endregion

		/// <summary>
		/// Sets the band header and the grid text to the same title. The call to
		/// DarstellungAktualisieren(true) then scrolls to the top and clears the selection.
		/// </summary>
		internal void SetzeTitel(string pTitel)
		{
			mGridBuchungen.DisplayLayout.Bands[0].Header.Caption = pTitel;
			mGridBuchungen.Text = pTitel;
			DarstellungAktualisieren(true);
		}

		public UltraGrid LiefereGridZumDrucken()
		{
			return mGridBuchungen;
		}

		private void mGrid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
		{
			ExceptionBehandlung.Anzeigen(e);
		}

		private void mGrid_Click(object sender, EventArgs e)
		{
			// Forwards the click as mouse data. The cast assumes the grid raises Click with
			// MouseEventArgs.
			FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
		}

		private void mGridBuchungen_MouseDown(object sender, MouseEventArgs e)
		{
			// Delegates the mouse-down row selection to the shared PanelBasis helper.
			PanelBasis.mGrid_MouseDownSelektiereZeile((UltraGrid)sender, e);
		}
		internal void LöscheSelektierteBuchungen()
		{
			// Holding Shift while this runs switches to permanent deletion.
			bool vEndgültigLöschen = ModifierKeys == Keys.Shift;
			var vBuchungen = SelektierteBuchungen;

			int vAnzahlAbgeschlossenInView = 0;

			var vZuDeaktivierendeBuchungen = new List<TBuchung>();
			var vZuReaktivierendeBuchungen = new List<TBuchung>();

			// Splits the selection: closed bookings are only counted, already deleted ones are
			// queued for reactivation, and the rest for deactivation. Example: three selected, one
			// closed, one deleted, one active → one notice for 1 closed booking, then one question
			// for each remaining group of 1.
			foreach(TBuchung vBuchung in vBuchungen)
			{
				if(vBuchung.TAbschluss is null)
				{
					if(vBuchung.Geloescht)
					{
						vZuReaktivierendeBuchungen.Add(vBuchung);
					}
					else
					{
						vZuDeaktivierendeBuchungen.Add(vBuchung);
					}
				}
				else
				{
					vAnzahlAbgeschlossenInView++;
				}
			}

			if(vAnzahlAbgeschlossenInView > 0)
			{
				string vText = string.Format(Resources.AbgeschlosseneBuchungenSelektiert, vAnzahlAbgeschlossenInView);
				Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, vText, Resources.BuchungDeaktivieren, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}


			if(vEndgültigLöschen)
			{
				// Permanent deletion covers both the active and the already deleted bookings, but
				// never closed ones.
				vBuchungen = new List<TBuchung>(vZuDeaktivierendeBuchungen.Concat(vZuReaktivierendeBuchungen).ToList());
				int vAnzahl = vBuchungen.Count;

				if(vAnzahl > 0)
				{
					string vFrage = string.Format(Resources.BuchungenEndgültigLöschenFrage, vAnzahl);

					if(Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, vFrage, Resources.BuchungenEndgültigLöschen, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						LöscheBuchungenEndgültig(vBuchungen);
					}
				}
			}
			else
			{
				// Each group gets its own confirmation. Reactivation goes through the same
				// DeaktiviereBuchungen call as deactivation.
				if(vZuDeaktivierendeBuchungen.Count > 0)
				{
					string vFrage = string.Format(Resources.BuchungenLöschenFrage, vZuDeaktivierendeBuchungen.Count);

					if(Meldungen.ZeigeMeldungAn(this.ParentForm, vFrage, Resources.BuchungDeaktivieren, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						DeaktiviereBuchungen(vZuDeaktivierendeBuchungen);
					}
				}

				if(vZuReaktivierendeBuchungen.Count > 0)
				{
					string vFrage = string.Format(Resources.BuchungenReaktivierenFrage, vZuReaktivierendeBuchungen.Count);

					if(Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, vFrage, Resources.BuchungDeaktivieren, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						DeaktiviereBuchungen(vZuReaktivierendeBuchungen);
					}
				}

				// Reloads the affected entities from mDB so the grid shows the saved state. Rows
				// stay in the list.
				AktualisiereDatensätze(SelektierteBuchungen);
			}
		}

		/// <summary>
		/// Loads each booking by Id in a separate context, deletes it with the permanent flag and
		/// saves once at the end. Afterwards the displayed objects are removed from mBuchungen and
		/// the grid is rebound, since those rows no longer exist.
		/// </summary>
		private void LöscheBuchungenEndgültig(List<TBuchung> pBuchungen)
		{
			using(var vDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
			{
				foreach(TBuchung vTBuchung in pBuchungen)
				{
					var vBuchung = vDB.tBuchung.Find(vTBuchung.Id);
					BcBuchungen.Lösche(vDB, vBuchung, Programm.GlobaleDaten, true);
				}
				Speichere(vDB, Programm.GlobaleDaten, true);
			}

			pBuchungen.ForEach(o => mBuchungen.Remove(o));
			mGridBuchungen._DatenBinden();
		}

		/// <summary>
		/// Same per-Id lookup and single save as permanent deletion, but with the flag false. The
		/// displayed list is not changed here; the caller refreshes it.
		/// </summary>
		private void DeaktiviereBuchungen(List<TBuchung> pBuchungen)
		{
			using(var vDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
			{
				foreach(TBuchung vTBuchung in pBuchungen)
				{
					var vBuchung = vDB.tBuchung.Find(vTBuchung.Id);
					BcBuchungen.Lösche(vDB, vBuchung, Programm.GlobaleDaten, false);
				}
				Speichere(vDB, Programm.GlobaleDaten, true);
			}
		}

		internal void QuittiereSelektierteBuchungen()
		{
			// Leaves edit mode first so a pending cell value is committed (and saved by
			// AfterRowUpdate) before the selection is read. An empty selection returns without
			// opening a context.
			mGridBuchungen.PerformAction(UltraGridAction.ExitEditMode);

			var vBuchungen = SelektierteBuchungen;
			if(vBuchungen.Count <= 0)
				return;

			using(var vDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
			{
				foreach(var vTBuchung in vBuchungen)
				{
					var vBuchung = vDB.tBuchung.Find(vTBuchung.Id);
					BcBuchungen.QuittiereBuchung(vBuchung, Programm.GlobaleDaten);
				}
				Speichere(vDB, Programm.GlobaleDaten, true);
			}

			// After saving, the displayed entities are refreshed, and subscribers receive only the
			// first selected booking.
			AktualisiereDatensätze(SelektierteBuchungen);
			OnAfterExitEditMode(new AfterExitEditModeEventArgs(SelektierteBuchungen.FirstOrDefault()));
		}

		/// <summary>
		/// Reloads each booking in mDB so changes saved through a separate context become visible.
		/// mDB must be set.
		/// </summary>
		public void AktualisiereDatensätze(List<TBuchung> pBuchungen)
		{
			foreach(TBuchung vBuchung in pBuchungen)
			{
				mDB.Aktualisiere(vBuchung);
			}
		}

		/// <summary>
		/// Raised after a booking was saved through a grid edit or acknowledgement.
		/// </summary>
		public event AfterExitEditModeEventHandler<AfterExitEditModeEventArgs> AfterExitEditMode;
		protected virtual void OnAfterExitEditMode(AfterExitEditModeEventArgs pParameter)
		{
			AfterExitEditMode?.Invoke(this, pParameter);
		}

		/// <summary>
		/// Raised on a row double click after the pending edit has been committed.
		/// </summary>
		public event DoppelKlickEventHandler<DoppelKlickEventArgs> DoppelKlick;
		protected virtual void OnDoppelKlick(DoppelKlickEventArgs pParameter)
		{
			DoppelKlick?.Invoke(this, pParameter);
		}

		private void mGridBuchungen_AfterRowUpdate(object sender, RowEventArgs e)
		{
			// Runs when a grid row is committed. Rows without a booking are ignored.
			TBuchung vTBuchung = e.Row.DatenObjektAusZeile<TBuchung>();
			if(vTBuchung is null)
				return;

			using(var vDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
			{
				TBuchung vBuchung = vDB.tBuchung.Find(vTBuchung.Id);
				// Kommt, Geht und Dauer werden für Vergleich separat gesetzt. Weil nicht persistiert oder Navigationsproperties.
				vBuchung.Dauer = vTBuchung.Dauer;
				vBuchung.Kommt = vTBuchung.Kommt;
				vBuchung.Geht = vTBuchung.Geht;
				vBuchung.FehlerKommentar = vTBuchung.FehlerKommentar;

				// The booking is acknowledged and saved only if the copied values actually changed
				// something. Committing an untouched row writes nothing and raises no event.
				if(vDB.IstDasObjektGeändert(vBuchung))
				{
					BcBuchungen.QuittiereBuchung(vBuchung, Programm.GlobaleDaten);
					Speichere(vDB, Programm.GlobaleDaten, true);

					mDB.Aktualisiere(vTBuchung);

					OnAfterExitEditMode(new AfterExitEditModeEventArgs(vTBuchung));
				}
			}
		}

		/// <summary>
		/// Opens the detail dialog on a copy loaded in a new context. OK or Retry saves and
		/// refreshes the displayed object. Retry then starts a new booking prefilled from this one.
		/// The result is false for null input or a cancelled dialog, true otherwise.
		/// </summary>
		public bool BearbeiteBuchung(TBuchung pBuchung)
		{
			if(pBuchung is null)
				return false;

			using(var vDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
			{
				TBuchung vBuchung = vDB.tBuchung.Find(pBuchung.Id);

				DialogResult vDialogErgebnis = BuchungsDetail.ZeigeBuchung(this.ParentForm, vDB, vBuchung);
				if(vDialogErgebnis == DialogResult.OK || vDialogErgebnis == DialogResult.Retry)
				{
					Speichere(vDB, Programm.GlobaleDaten, true);
					mDB.Aktualisiere(pBuchung);
				}
				else
				{
					return false;
				}

				if(vDialogErgebnis == DialogResult.Retry)
				{
					ErzeugeNeueBuchung(pBuchung);
				}
				return true;
			}
		}

		/// <summary>
		/// Creates a booking stamped with the current clock time and fills in the given references.
		/// Each lookup uses FirstOrDefault, so a null or unknown Id leaves that reference null.
		/// Employees are matched on IDDB.
		/// </summary>
		public TBuchung ErzeugeNeueBuchung(DateTime? pDatum, Guid? pOrgeinheitID = null, Guid? pMitarbeiterID = null, Guid? pBuchArtID = null, Guid? pAuftragID = null, Guid? pArbSchrittID = null, Guid? pKostenstelleID = null)
		{
			using(var vDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
			{
				TBuchung vNeueBuchung = BcBuchungen.ErzeugeNeueBuchung(vDB, Programm.GlobaleDaten.Uhr.AktuelleZeit, null);

				vNeueBuchung.DatumBindung = pDatum;
				vNeueBuchung.OrgEinheitBindung = pOrgeinheitID;
				vNeueBuchung.TBenutzer = vDB.tBenutzer.FirstOrDefault(x => x.IDDB == pMitarbeiterID);
				vNeueBuchung.TBuchungsArt = vDB.tBuchungsArt.FirstOrDefault(x => x.Id == pBuchArtID);
				vNeueBuchung.TAuftrag = vDB.tAuftrag.FirstOrDefault(x => x.Id == pAuftragID);
				vNeueBuchung.TArbeitsschritt = vDB.tArbeitsschritt.FirstOrDefault(x => x.Id == pArbSchrittID);
				vNeueBuchung.TKostenstelle = vDB.tKostenstelle.FirstOrDefault(x => x.Id == pKostenstelleID);

				return ZeigeDialogAnUndSpeichereBuchung(vDB, vNeueBuchung);
			}
		}

		/// <summary>
		/// Copies only the references set on the source, each resolved by Id in the new context.
		/// The duration comes from BerechneteDauer, while Kommt and Geht are not taken from the
		/// source here.
		/// </summary>
		public TBuchung KopiereBuchung(TBuchung pBuchung)
		{
			if(pBuchung is null)
				return null;

			using(var vDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
			{
				TBuchung vNeueBuchung = BcBuchungen.ErzeugeNeueBuchung(vDB, Programm.GlobaleDaten.Uhr.AktuelleZeit, null);

				vNeueBuchung.DatumBindung = pBuchung?.Datum;
				if(pBuchung.OrgEinheitBindung.HasValue)
				{
					vNeueBuchung.OrgEinheitBindung = pBuchung.OrgEinheitBindung;
				}
				if(pBuchung.TBenutzer is not null)
				{
					vNeueBuchung.TBenutzer = vDB.tBenutzer.FirstOrDefault(x => x.IDDB == pBuchung.TBenutzer.Id);
				}
				if(pBuchung.TBuchungsArt is not null)
				{
					vNeueBuchung.TBuchungsArt = vDB.tBuchungsArt.FirstOrDefault(x => x.Id == pBuchung.TBuchungsArt.Id);
				}
				if(pBuchung.TAuftrag is not null)
				{
					vNeueBuchung.TAuftrag = vDB.tAuftrag.FirstOrDefault(x => x.Id == pBuchung.TAuftrag.Id);
				}
				if(pBuchung.TArbeitsschritt is not null)
				{
					vNeueBuchung.TArbeitsschritt = vDB.tArbeitsschritt.FirstOrDefault(x => x.Id == pBuchung.TArbeitsschritt.Id);
				}
				if(pBuchung.TKostenstelle is not null)
				{
					vNeueBuchung.TKostenstelle = vDB.tKostenstelle.FirstOrDefault(x => x.Id == pBuchung.TKostenstelle.Id);
				}

				vNeueBuchung.FehlerKommentar = pBuchung?.FehlerKommentar;
				vNeueBuchung.Dauer = pBuchung?.BerechneteDauer;

				return ZeigeDialogAnUndSpeichereBuchung(vDB, vNeueBuchung);
			}
		}

		/// <summary>
		/// On OK or Retry it saves, fetches the booking through mDB by Id so the list holds the
		/// display context's entity, and rebinds via SetzeBuchungen with mBuchungen itself. With
		/// Retry it chains another creation from this booking. The result is the booking from the
		/// last dialog in the chain, or null if that dialog was cancelled.
		/// </summary>
		private TBuchung ZeigeDialogAnUndSpeichereBuchung(TSZDB pDB, TBuchung pNeueBuchung)
		{
			TBuchung vErgebnis = null;

			DialogResult vDialogErgebnis = BuchungsDetail.ZeigeBuchung(this.ParentForm, pDB, pNeueBuchung);
			if(vDialogErgebnis == DialogResult.OK || vDialogErgebnis == DialogResult.Retry)
			{
				Speichere(pDB, Programm.GlobaleDaten, true);
				vErgebnis = mDB.tBuchung.Find(pNeueBuchung.Id);
				mBuchungen.Add(vErgebnis);
				SetzeBuchungen(mDB, mBuchungen);
				SelektiereEintrag(vErgebnis);
			}

			if(vDialogErgebnis == DialogResult.Retry)
			{
				vErgebnis = ErzeugeNeueBuchung(pNeueBuchung);
			}

			return vErgebnis;
		}

		public TBuchung ErzeugeNeueBuchung(TBuchung pVorlage)
		{
			if(pVorlage is null)
				return null;

			// Uses the template's date, org unit and reference Ids. Times and comment are not
			// carried over.
			return ErzeugeNeueBuchung(pVorlage.Datum, pVorlage.OrgEinheitBindung, pVorlage.TBenutzer?.Id, pVorlage.TBuchungsArt?.Id, pVorlage.TAuftrag?.Id, pVorlage.TArbeitsschritt?.Id, pVorlage.TKostenstelle?.Id);
		}
		/// <summary>
		/// Works in the caller's context. On Retry it saves, shows the saved booking, then creates
		/// a follow-up from pBuchung with Kommt and Geht cleared, the same Dauer, and the same
		/// Tagessumme. It opens the dialog again recursively and returns true even if that
		/// follow-up is cancelled.
		/// </summary>
		internal bool BearbeiteBuchung(TSZDB pDB, TBuchung pBuchung)
		{
			DialogResult vErgebnis = BuchungsDetail.ZeigeBuchung(this.ParentForm, pDB, pBuchung);

			switch(vErgebnis)
			{
				case DialogResult.OK:
					Speichere(pDB, Programm.GlobaleDaten, true);
					return true;
				case DialogResult.Retry:
					Speichere(pDB, Programm.GlobaleDaten, true);
					var vBuchung = mDB.tBuchung.Find(pBuchung.Id);
					mBuchungen.Add(vBuchung);
					SetzeBuchungen(mDB, mBuchungen);
					SelektiereEintrag(vBuchung);

					var vNeueBuchung = BcBuchungen.ErzeugeNeueBuchung(pDB, Programm.GlobaleDaten.Uhr.AktuelleZeit, pBuchung);

					vNeueBuchung.Kommt = null;
					vNeueBuchung.Geht = null;
					vNeueBuchung.Dauer = pBuchung.Dauer;
					if(!(pBuchung.Tagessumme is null))
					{
						vNeueBuchung.Tagessumme = pBuchung.Tagessumme;
						vNeueBuchung.Tagessumme.Buchungen.Add(vNeueBuchung);
					}

					BearbeiteBuchung(pDB, vNeueBuchung);
					return true;
				default:
					return false;
			}
		}

		private void mGridBuchungen_BeforeCellActivate(object sender, CancelableCellEventArgs e)
		{
			TBuchung vBuchung = e.Cell.Row.ListObject as TBuchung;
			if(vBuchung is null)
				return;

			// The duration cell can be activated only when the booking allows its duration to be
			// changed.
			if(e.Cell.Column.Key == "_Dauer")
			{
				e.Cancel = !vBuchung.DauerÄnderbar;
			}
		}
	}
}
