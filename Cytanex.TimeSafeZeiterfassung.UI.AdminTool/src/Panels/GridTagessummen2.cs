/*
 * Shows a list of TTagessumme day summaries in an UltraGridEx and reports which row is active. The
 * control owns the list mTagessummen that the grid is bound to. SetzeTagessummen and
 * ErsetzeTagessummenDesMitarbeiters change that list in place, rebind, and then restore the active
 * row. Each row is coloured in the handler of the grid's _ZeileFormatieren event, and the
 * Appearance objects are cached per combination of colour, future day and today.
 * AuswahlListenAktualisieren and SetzeZugriff read the global settings and licence to show or hide
 * columns and to set their captions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	public partial class GridTagessummen2: UserControl
	{
		/// <summary>
		/// Carries the summary read from the newly activated row to NeueZeileSelektiert
		/// subscribers.
		/// </summary>
		public class NeueZeileSelektiertEventArgs : EventArgs
		{
			private TTagessumme mTagessumme;


			public NeueZeileSelektiertEventArgs(TTagessumme pTagessumme)
			{
				this.mTagessumme = pTagessumme;
			}

			public TTagessumme Tagessumme{get{return mTagessumme;}}
		}

		/// <summary>
		/// Unlike NeueZeileSelektiertEventArgs, its property also has a setter, so a handler can
		/// swap the summary it carries.
		/// </summary>
		public class AfterExitEditModeEventArgs : EventArgs
		{
			private TTagessumme mGeänderteTagessumme;

			public AfterExitEditModeEventArgs(TTagessumme pGeänderteTagessumme)
			{
				mGeänderteTagessumme = pGeänderteTagessumme;
			}

			public TTagessumme GeänderteTagessumme{get{return mGeänderteTagessumme;}set{mGeänderteTagessumme = value;}}
		}

		/// <summary>
		/// The sender is typed as GridTagessummen2 instead of object, so handlers need no cast.
		/// </summary>
		public delegate void NeueZeileSelektiertEventHandler<GenerischerParameterTyp>(GridTagessummen2 pQuelle, GenerischerParameterTyp pParameter);
		public event NeueZeileSelektiertEventHandler<NeueZeileSelektiertEventArgs> NeueZeileSelektiert;
		/// <summary>
		/// The null check lets the event be raised safely while no handler is subscribed.
		/// </summary>
		protected virtual void OnNeueZeileSelektiert(NeueZeileSelektiertEventArgs pParameter)
		{
			if (NeueZeileSelektiert != null)
				NeueZeileSelektiert(this, pParameter);
		}

		public delegate void AfterExitEditModeEventHandler<GenerischerParameterTyp>(GridTagessummen2 pQuelle, GenerischerParameterTyp pParameter);
		public event AfterExitEditModeEventHandler<AfterExitEditModeEventArgs> AfterExitEditMode;
		protected virtual void OnAfterExitEditMode(AfterExitEditModeEventArgs pParameter)
		{
			if (AfterExitEditMode != null)
				AfterExitEditMode(this, pParameter);
		}

		/// <summary>
		/// Binds the grid to the owned list, replacing the designer's bindingSource1. Bands[0] and
		/// its columns are used by key only after DataBind. The sort is set to cMitarbeiter
		/// ascending and then Datum descending (the second argument means descending), overriding
		/// the designer's order.
		/// </summary>
		public GridTagessummen2()
		{           
      InitializeComponent();

			mGridTagessummen.DataSource = mTagessummen;
			mGridTagessummen.DataBind();

			mGridTagessummen.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
			mGridTagessummen.DisplayLayout.Bands[0].SortedColumns.Clear();
			mGridTagessummen.DisplayLayout.Bands[0].SortedColumns.Add("cMitarbeiter", false);
			mGridTagessummen.DisplayLayout.Bands[0].SortedColumns.Add("Datum", true);

			FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridTagessummen);

			mGridTagessummen._AktiviereZeilenfilter();

			// Gives the displayed time and balance columns a custom comparer, so sorting goes
			// through UltraGridEx.ZeitSortierer.
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_GleitzeitSaldo"].SortComparer = new UltraGridEx.ZeitSortierer();
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK3Saldo"].SortComparer = new UltraGridEx.ZeitSortierer();
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK4Saldo"].SortComparer = new UltraGridEx.ZeitSortierer();
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK5Saldo"].SortComparer = new UltraGridEx.ZeitSortierer();
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK6Saldo"].SortComparer = new UltraGridEx.ZeitSortierer();
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK7Saldo"].SortComparer = new UltraGridEx.ZeitSortierer();
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_SollZeit"].SortComparer = new UltraGridEx.ZeitSortierer();
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_IstZeit"].SortComparer = new UltraGridEx.ZeitSortierer();
		}

		/// <summary>
		/// With true, it scrolls to the top and clears both the active row and the selection before
		/// the rows are formatted again.
		/// </summary>
		public void DarstellungAktualisieren(bool pErstenEintragSelektieren = false)
		{
			if (pErstenEintragSelektieren)
			{
				mGridTagessummen.ActiveRowScrollRegion.ScrollPosition = 0;
				AktiverEintrag = null;
			}

			mGridTagessummen.ZeilenFormatieren();
		}

    /// <summary>
    /// Reads the active row's ListObject, so it returns null when there is no active row or when
    /// the row holds some other type.
    /// </summary>
    public TTagessumme AktiverEintrag
    {
      get
      {
        if (mGridTagessummen.ActiveRow == null)
          return null;

        return mGridTagessummen.ActiveRow.ListObject as TTagessumme;
      }
      set
      {
        mGridTagessummen.Selected.Rows.Clear();

        if (value == null)
        {
          mGridTagessummen.ActiveRow = null;
        }
        else
        {
          // IndexOf looks the value up in the owned list, and the grid row is then found by that
          // list index. If no row comes back, the active row is set to null and nothing is
          // selected.
          int lZeilenIndex = mTagessummen.IndexOf(value);
          UltraGridRow gr = mGridTagessummen.Rows.GetRowWithListIndex(lZeilenIndex);
          mGridTagessummen.ActiveRow = gr;

          if(gr != null)
            gr.Selected = true;
        }
      }
    }

		/// <summary>
		/// Readonly because the grid stays bound to this one instance, which is why callers clear
		/// and refill it and never replace it. Tagessummen exposes this same list, so edits made
		/// through it appear only after the next DataBind.
		/// </summary>
		private readonly List<TTagessumme> mTagessummen = new List<TTagessumme>();
		[System.ComponentModel.Browsable(false)]public List<TTagessumme> Tagessummen {get {return mTagessummen;}}
		/// <summary>
		/// Maps a key made of the colour text plus two bool texts to a shared Appearance. For
		/// example, a past day of some colour uses that colour's text + "False" + "False". Entries
		/// are added and never removed.
		/// </summary>
		private Dictionary<string, Infragistics.Win.Appearance> mDarstellungen = new Dictionary<string, Infragistics.Win.Appearance>();

		/// <summary>
		/// List.Equals compares references, so the contents are kept only when the very same list
		/// instance is passed in. Any other list is copied in, and null leaves the list empty. The
		/// grid is rebound in every case, the selection is cleared, and the row that was active
		/// before is set active again.
		/// </summary>
		public void SetzeTagessummen(List<TTagessumme> pTagessummen)
		{
			UltraGridRow lAktiveZeile = mGridTagessummen.ActiveRow;

      if (mTagessummen.Equals(pTagessummen) == false) //no change in data?
      {
        mTagessummen.Clear();

        if (pTagessummen != null)
        {
          mTagessummen.AddRange(pTagessummen);
        }
      }
      
      mGridTagessummen.DataBind(); //always rebind

      mGridTagessummen.Selected.Rows.Clear();
      mGridTagessummen.ActiveRow = lAktiveZeile;

      //aktive Zeile in den sichtbaren Bereich scrollen
      if (mGridTagessummen.ActiveRow != null)
        mGridTagessummen.ActiveRowScrollRegion.ScrollRowIntoView(mGridTagessummen.ActiveRow);
		}

    /// <summary>
    /// Removes every summary whose BenutzerID equals the employee's Id and appends the new ones.
    /// The display order still follows the grid's sort.
    /// </summary>
    public void ErsetzeTagessummenDesMitarbeiters(TBenutzer pMitarbeiter, List<TTagessumme> pNeueTagessummen)
    {
      //aktuelle Position speichern
      TTagessumme lTS = AktiverEintrag;

      mTagessummen.RemoveAll(pTagessumme => pTagessumme.BenutzerID == pMitarbeiter.Id);
      mTagessummen.AddRange(pNeueTagessummen);
      mGridTagessummen.DataBind();

      //alte Position wiederherstellen
      if (lTS == null)
      {
        AktiverEintrag = null;
      }
      else
      {
        // The match is searched only in pNeueTagessummen. If the active entry belonged to another
        // employee, FirstOrDefault yields null and the active row is cleared.
        AktiverEintrag = pNeueTagessummen.Where(o => o.Datum == lTS.Datum && o.BenutzerID == lTS.BenutzerID).FirstOrDefault();
      }
    }

    /// <summary>
    /// Shows or hides the optional balance columns and sets their captions from the system
    /// settings. The 100% column reuses the ZK2 name with " (100%)" added.
    /// </summary>
    public void AuswahlListenAktualisieren()
    {
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_Ruhezeit"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK1RuhezeitAnzeigen;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_UrlaubsSaldo100Proz"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK2Referenz100ProzAnzeigen;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK3Saldo"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK3Sichtbar;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK4Saldo"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK4Sichtbar;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK5Saldo"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK5Sichtbar;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK6Saldo"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK6Sichtbar;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK7Saldo"].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK7Sichtbar;

      mGridTagessummen.DisplayLayout.Bands[0].Columns["_GleitzeitSaldo"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK1Bezeichnung;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_UrlaubsSaldo"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK2Bezeichnung;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_UrlaubsSaldo100Proz"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK2Bezeichnung + " (100%)";
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK3Saldo"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK3Bezeichnung;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK4Saldo"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK4Bezeichnung;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK5Saldo"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK5Bezeichnung;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK6Saldo"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK6Bezeichnung;
      mGridTagessummen.DisplayLayout.Bands[0].Columns["_ZK7Saldo"].Header.Caption = Programm.GlobaleDaten.SystemEinstellungen.ZK7Bezeichnung;
    }

    /// <summary>
    /// Returns the live grid, so a printout reflects its current sort, filter and hidden columns.
    /// </summary>
    public UltraGrid LiefereGridZumDrucken()
    {
      return mGridTagessummen;
    }

    /// <summary>
    /// Setting a title also scrolls to the top and clears the active row, through
    /// DarstellungAktualisieren(true).
    /// </summary>
    internal void SetzeTitel(string pTitel)
    {
      mGridTagessummen.DisplayLayout.Bands[0].Header.Caption = pTitel;
      DarstellungAktualisieren(true);
    }

    /// <summary>
    /// Forwards every row activation as NeueZeileSelektiert, together with the data object of the
    /// active row.
    /// </summary>
    private void mGridTagessummen_AfterRowActivate(object sender, EventArgs e)
    {
			TTagessumme lTagessumme = FormHilfsfunktionen.DatenObjektAusZeile<TTagessumme>(mGridTagessummen.ActiveRow);
			OnNeueZeileSelektiert(new NeueZeileSelektiertEventArgs(lTagessumme));
    }

    private void mGridTagessummen__ZeileFormatieren(UltraGridEx pQuelle, UltraGridEx.ZeileFormatierenEventArgs pParameter)
    {
      FormatiereZeile(pQuelle, pParameter.Zeile);
    }

    private void SetzeZeilenDarstellung(UltraGridRow pZeile, Color pHintergrundfarbe, DateTime pDatum)
    {
			// A day counts as today only when pDatum equals the clock's date exactly, so a value
			// with a time part is never treated as today.
			bool lZeileLiegtInDerZukunft = (pDatum > Programm.GlobaleDaten.Uhr.AktuelleZeit.Date);
      bool lZeileLiegtHeute = (pDatum == Programm.GlobaleDaten.Uhr.AktuelleZeit.Date);

      string lKey = pHintergrundfarbe.ToString() + lZeileLiegtInDerZukunft.ToString() + lZeileLiegtHeute.ToString();

      if (!mDarstellungen.ContainsKey(lKey))
      {
        // A fresh appearance before Clone, so the cached appearance starts from defaults and not
        // from whatever this row held before.
        pZeile.Appearance = new Infragistics.Win.Appearance();
        // The clone is what gets cached, so rows that share a key share one Appearance object.
        Infragistics.Win.Appearance lDarstellung = (Infragistics.Win.Appearance)pZeile.Appearance.Clone();

        // Color.Empty leaves the default colours in place; only today's bold italic font can still
        // apply.
        if (pHintergrundfarbe != Color.Empty)
        {
          lDarstellung.BackColor = pHintergrundfarbe;
          // On a light background the text is black, or gray for future days. On a dark background
          // it is white, or dark gray for future days.
          if (Konstanten.FarbeIstHell(pHintergrundfarbe))
          {
            if (lZeileLiegtInDerZukunft)
            {
              lDarstellung.ForeColor = Color.Gray;
            }
            else
            {
              lDarstellung.ForeColor = Color.Black;
            }
          }
          else
          {
            if (lZeileLiegtInDerZukunft)
            {
              lDarstellung.ForeColor = Color.DarkGray;
            }
            else
            {
              lDarstellung.ForeColor = Color.White;
            }
          }
        }
        
        // Today's row is bold and italic whatever its colour.
        if (lZeileLiegtHeute)
        {
          lDarstellung.FontData.Bold = DefaultableBoolean.True;
          lDarstellung.FontData.Italic = DefaultableBoolean.True;
        }

        mDarstellungen.Add(lKey, lDarstellung);
      }
      pZeile.Appearance = mDarstellungen[lKey];
    }

    private void FormatiereZeile(UltraGridEx pGrid, UltraGridRow pZeile)
    {
      TTagessumme lTS = pZeile.ListObject as TTagessumme;

      // Rows with no summary, or with no day program, are hidden and get no appearance.
      if (lTS == null || lTS.TTagesprogramm == null)
      {
        pZeile.Hidden = true;
        return;
      }

      // A missing FarbCode becomes -1, which Color.FromArgb reads as opaque white (A=R=G=B=255).
      // That is not Color.Empty, so such rows get a white background and black text, or gray text
      // for future days.
      Color lHintergrundfarbe = Color.FromArgb(lTS.TTagesprogramm._TPParameter.FarbCode ?? -1);
      SetzeZeilenDarstellung(pZeile, lHintergrundfarbe, lTS.Datum);
    }
    
    private void mGrid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
    {
      // Hands grid errors to the shared exception display.
      ExceptionBehandlung.Anzeigen(e);
    }

    private void mGrid_Click(object sender, EventArgs e)
    {
      // Passes the click to the shared grid click helper, with the arguments cast to
      // MouseEventArgs.
      FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
    }

    private void mGrid_MouseDown(object sender, MouseEventArgs e)
    {
      // Passes the mouse press to the shared helper in PanelBasis that selects the row under the
      // mouse.
      PanelBasis.mGrid_MouseDownSelektiereZeile((UltraGrid)sender, e);
    }

		/// <summary>
		/// Makes the grid read-only, and shows the order-time total column only when the licence
		/// includes the order-times module.
		/// </summary>
		internal void SetzeZugriff()
		{
      //Read-Only
			mGridTagessummen.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

      //Lizenz
			mGridTagessummen.DisplayLayout.Bands[0].Columns["_AuftragszeitTotal"].Hidden = !Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten;
		}
  }
}
