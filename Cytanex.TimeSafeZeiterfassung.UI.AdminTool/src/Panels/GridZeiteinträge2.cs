/*
 * Shows a list of TZeiteintrag objects in an Infragistics grid whose columns, captions and sort
 * order come from the designer layout of band "TZeiteintrag". The constructor swaps the designer
 * data source for the private list, so the list object never changes: callers fill it through
 * SetzeZeiteinträge and then use the DarstellungAktualisieren overloads to redraw and select.
 * Column visibility is switched at run time by key. Row double clicks are passed on as the
 * DoppelKlick event, and clicks on the "_Geodaten" cell open a map URL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	public partial class GridZeiteinträge2: UserControl
	{
		/// <summary>
		/// The grid stays bound to this one instance; it is refilled in place, never replaced.
		/// </summary>
		private readonly List<TZeiteintrag> mZeiteinträge = new List<TZeiteintrag>();
		
		public class DoppelKlickEventArgs : EventArgs
		{
			/// <summary>
			/// Shared instance whose Zeiteintrag is null until set.
			/// </summary>
			public static readonly DoppelKlickEventArgs Empty = new DoppelKlickEventArgs();

			private TZeiteintrag mZeiteintrag;

			private DoppelKlickEventArgs() { }

			public DoppelKlickEventArgs(TZeiteintrag pZeiteintrag)
			{
				mZeiteintrag = pZeiteintrag;
			}

			public TZeiteintrag Zeiteintrag
			{
				get { return mZeiteintrag; }
				set { mZeiteintrag = value; }
			}
		}

		/// <summary>
		/// The sender is typed as this control rather than object.
		/// </summary>
		public delegate void DoppelKlickEventHandler<GenerischerParameterTyp>(GridZeiteinträge2 pQuelle, GenerischerParameterTyp pParameter);

		public GridZeiteinträge2()
		{
			InitializeComponent();

			// Replaces the designer's ultraDataSource1 binding; the layout columns are matched by
			// key.
			mGridZeiteinträge.DataSource = mZeiteinträge;
			mGridZeiteinträge.DataBind();

			FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridZeiteinträge);
			mGridZeiteinträge._AktiviereZeilenfilter();
		}

		[Browsable(false)]
		public void SetzeZeiteinträge(List<TZeiteintrag> pZeiteinträge)
		{
			// Selection is cleared before the list is emptied, so no selected row points at a
			// removed object.
			mGridZeiteinträge.Selected.Rows.Clear();
			mZeiteinträge.Clear();

			// A null argument leaves the grid empty instead of throwing.
			if (pZeiteinträge == null)
			{
				mGridZeiteinträge.DataBind();
				return;
			}

			mZeiteinträge.AddRange(pZeiteinträge);
			mGridZeiteinträge.DataBind();
		}

		public List<TZeiteintrag> Zeiteinträge
		{
			// Returns the live bound list; changes made through it show only after a rebind or
			// refresh.
			get { return mZeiteinträge; }
		}

		/// <summary>
		/// Wird aufgerufen, nachdem die Detailansicht implizit neu gebunden wird (eine Zeile wird
		/// selektiert)
		/// </summary>
		public void DarstellungAktualisieren(bool pErstenEintragSelektieren)
		{
			if (pErstenEintragSelektieren)
			{
				SelektiereErstenEintrag();
			}
		}

		
		public void SelektiereErstenEintrag()
		{
			// On an empty grid nothing is activated or selected.
			if (mGridZeiteinträge.Rows.Count > 0)
			{
				mGridZeiteinträge.ActiveRow = mGridZeiteinträge.Rows.GetRowAtVisibleIndex(0);
				mGridZeiteinträge.Rows[0].Selected = true;
			}
		}

		public bool MitarbeiterAnzeigen
		{
			// Reads only "_Mitarbeiter", while the setter switches "_OrgEinheit" together with it.
			get { return !mGridZeiteinträge.DisplayLayout.Bands[0].Columns["_Mitarbeiter"].Hidden; }
			set
			{
				mGridZeiteinträge.DisplayLayout.Bands[0].Columns["_Mitarbeiter"].Hidden = !value;
				mGridZeiteinträge.DisplayLayout.Bands[0].Columns["_OrgEinheit"].Hidden = !value;
			}
		}

		public void SetzeAuftragsdatenSichtbarkeit(BcAuftragstamm.VorhandeneStammdaten pVorhandeneStammdaten)
		{
			mGridZeiteinträge.DisplayLayout.Bands[0].Columns["Arbeitsschritt"].Hidden = !pVorhandeneStammdaten.Arbeitssschritte;
			mGridZeiteinträge.DisplayLayout.Bands[0].Columns["Auftrag"].Hidden = !pVorhandeneStammdaten.Aufträge;
			mGridZeiteinträge.DisplayLayout.Bands[0].Columns["Kostenstelle"].Hidden = !pVorhandeneStammdaten.Kostenstellen;
		}

		public void DarstellungAktualisieren()
		{
			// Rereads cell values from the list objects, then reselects the active row.
			mGridZeiteinträge.Rows.Refresh(RefreshRow.ReloadData);
			FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridZeiteinträge);
		}

		internal void SetzeTitel(string pTitel)
		{
			mGridZeiteinträge.DisplayLayout.Bands[0].Header.Caption = pTitel;
			mGridZeiteinträge.Text = pTitel;
			DarstellungAktualisieren();
		}

		private void mGrid_Error(object sender, ErrorEventArgs e)
		{
			ExceptionBehandlung.Anzeigen(e);
		}

		private void mGrid_Click(object sender, EventArgs e)
		{
			FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
		}

		private void mGrid_MouseDown(object sender, MouseEventArgs e)
		{
			PanelBasis.mGrid_MouseDownSelektiereZeile((UltraGrid)sender, e);
		}

        public event DoppelKlickEventHandler<DoppelKlickEventArgs> DoppelKlick;

		protected virtual void OnDoppelKlick(DoppelKlickEventArgs pParameter)
		{
			// The handler is copied first so an unsubscribe between the check and the call cannot
			// leave a null delegate.
			DoppelKlickEventHandler<DoppelKlickEventArgs> ereignis = DoppelKlick;
			if (ereignis != null) ereignis(this, pParameter);
		}

		
		private void mGridZeiteinträge_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Yields null when the row has no TZeiteintrag behind it; the event is raised anyway.
			TZeiteintrag zeiteintrag = e.Row.ListObject as TZeiteintrag;
			OnDoppelKlick(new DoppelKlickEventArgs(zeiteintrag));
		}

		/// <summary>
		/// Die Spalten sollten so sortiert sein, wie sie angedruckt werden sollen.
		/// 
		/// !!Nicht von außerhalb aufrufen!!
		/// </summary>
		internal UltraGrid LiefereGridZumDrucken()
		{
			return mGridZeiteinträge;
		}

		private void mGridZeiteinträge_ClickCell(object sender, ClickCellEventArgs e)
		{			
			TZeiteintrag zeiteintrag = e.Cell.Row.ListObject as TZeiteintrag;
			if (zeiteintrag == null) return;

			// Only the "_Geodaten" column reacts; its URL is built from the system setting
			// URLFürKarte.
			if (e.Cell.Column.Key == "_Geodaten")
			{
				FormHilfsfunktionen.StarteProgrammZuDatei(
					zeiteintrag._ErzeugeGeoDatenURL(Programm.GlobaleDaten.SystemEinstellungen.URLFürKarte));
			}
		}

		private void mGridZeiteinträge_InitializeRow(object sender, InitializeRowEventArgs e)
		{
		}
	}
}
