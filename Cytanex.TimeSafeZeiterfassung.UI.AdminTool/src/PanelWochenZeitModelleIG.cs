/*
 * Shows weekly work-time rule records (TWochenprogramm) from TSZDB in a grid and lets the user
 * refresh, create, duplicate, edit and delete them through toolbar keys. Create, duplicate and
 * edit open the AZRegelWocheDetail dialog on the same TSZDB: OK saves and updates the grid, any
 * other result discards pending changes. Two display-only columns are filled per row from the
 * record's _WPParameter. Edits made directly in a grid row are saved once the row update
 * completes. The grid layout is restored on activation and stored on deactivation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
  public partial class PanelWochenZeitModelleIG : PanelBasis
  {
    private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

    public PanelWochenZeitModelleIG()
    {
      InitializeComponent();

      // An empty typed list gives the grid a concrete source before any records are loaded.
      mBindWochenprogramm.DataSource = new List<TWochenprogramm>();

      FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridWochenprogramme);
      mGridWochenprogramme._AktiviereZeilenfilter();

      mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
    }

    public override void Aktivieren()
    {
      mGridWochenprogramme._LayoutLaden();
      base.Aktivieren();
    }

    public override void DeAktivieren()
    {
      base.DeAktivieren();
      mGridWochenprogramme._LayoutSpeichern();
    }

    protected override void DatenAktualisieren()
    {
      // The active row is captured before the data source is replaced and assigned back
      // afterwards.
      var tAktiverDatensatz = mGridWochenprogramme.ActiveRow;
      mBindWochenprogramm.DataSource = TSZDB.SucheAZRegelnWoche(null);
      mGridWochenprogramme.ActiveRow = tAktiverDatensatz;
    }

    #region - EreignisBehandler -

    /// <summary>
    /// Saving here persists inline cell edits without any toolbar action.
    /// </summary>
    private void mGrid_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
    {
      Speichern();
    }

    private void mGridWochenprogramme_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
    {
      BearbeiteWochenArbeitszeitregel();
    }

    private void mGrid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
    {
      ExceptionBehandlung.Anzeigen(e);
    }

    private void mGrid_Click(object sender, EventArgs e)
    {
      FormHilfsfunktionen.GridClick((Infragistics.Win.UltraWinGrid.UltraGrid)sender, (MouseEventArgs)e);
    }

    private void mGridWochenprogramme_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
    {
      // Both derived columns come from this parameter object; the cast expects every row to carry
      // a TWochenprogramm.
      var tWP = ((TWochenprogramm) e.Row.ListObject)._WPParameter;

      // Example: with MaximaleArbeitszeitPrüfen false, ColMaxZeit stays blank even when
      // MaximaleArbeitszeit holds a value.
      if (tWP.MaximaleArbeitszeitPrüfen)
      {
        e.Row.Cells["ColMaxZeit"].Value = tWP.MaximaleArbeitszeit;
      }
      else
      {
        e.Row.Cells["ColMaxZeit"].Value = null;
      }

      // A null or empty rule code leaves the cell blank; any other code shows the resource text
      // Ja.
      if (string.IsNullOrEmpty(tWP.KundenspezRegelCode))
      {
        e.Row.Cells["ColEigeneRegel"].Value = null;
      }
      else
      {
        e.Row.Cells["ColEigeneRegel"].Value = Properties.Resources.Ja;
      }
    }

    private void mGridWochenprogramme_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
    {
      TSZDB.Aktualisiere(e.Row.ListObject);
    }

    private void mToolbarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      // Keys match the designer's toolbar tool keys; an unknown key does nothing.
      switch (e.Tool.Key)
      {
        case "Aktualisieren":
          // The cache is cleared before reloading, so the grid gets freshly read records.
          LöscheCache();
          DatenAktualisieren();
          break;

        case "Neu": ErstelleWochenArbeitszeitregel(); break;
        case "Duplizieren": DupliziereWochenArbeitszeitregel(); break;
        case "Bearbeiten": BearbeiteWochenArbeitszeitregel(); break;
        case "Löschen": LöscheWochenArbeitszeitregel(); break;
      }
    }
    #endregion

    #region - Kontextmenü Comboproduktliste -

    private void ErstelleWochenArbeitszeitregel()
    {
      var tNeuesWochenprogramm = BcWochenprogramme.NeuesWochenprogramm(TSZDB);
      // The new record starts with the resource text Neu as its name before the user edits it.
      tNeuesWochenprogramm.Name = Properties.Resources.Neu;

      if (AZRegelWocheDetail.Zeige(ParentForm, TSZDB, tNeuesWochenprogramm) == DialogResult.OK)
      {
        // The record is saved before it is added to the binding list and its grid row is
        // activated.
        Speichern();
        // Add returns the list index of the new item; the grid row with that list index is
        // activated.
        var tNeuePosition = mBindWochenprogramm.Add(tNeuesWochenprogramm);
        mGridWochenprogramme.ActiveRow = mGridWochenprogramme.Rows.GetRowWithListIndex(tNeuePosition);
        GridAktualisieren(mGridWochenprogramme);
      }
      else
      {
        // Cancelling drops the pending changes, and the record is never added to the grid.
        TSZDB.VerwerfeÄnderungen();
      }
    }

    private void DupliziereWochenArbeitszeitregel()
    {
      // Saving first means the discard on cancel covers only changes made after this point.
      Speichern();
      FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridWochenprogramme);

      var tVorhanden = FormHilfsfunktionen.DatenObjektAusZeile<TWochenprogramm>(mGridWochenprogramme.ActiveRow);
      // With no active row the helper yields null and the command does nothing.
      if (tVorhanden != null)
      {
        var tDuplikat = BcWochenprogramme.DupliziereWochenprogramm(TSZDB, tVorhanden);

        if (AZRegelWocheDetail.Zeige(ParentForm, TSZDB, tDuplikat) == DialogResult.OK)
        {
          Speichern();
          var tNeuePosition = mBindWochenprogramm.Add(tDuplikat);
          mGridWochenprogramme.ActiveRow = mGridWochenprogramme.Rows.GetRowWithListIndex(tNeuePosition);
          GridAktualisieren(mGridWochenprogramme);
        }
        else
        {
          TSZDB.VerwerfeÄnderungen();
        }
      }
    }

    private void BearbeiteWochenArbeitszeitregel()
    {
      var tVorhanden = FormHilfsfunktionen.DatenObjektAusZeile<TWochenprogramm>(mGridWochenprogramme.ActiveRow);
      if (tVorhanden != null)
      {
        FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridWochenprogramme);
        Speichern();

        if (AZRegelWocheDetail.Zeige(ParentForm, TSZDB, tVorhanden) == DialogResult.OK)
        {
          Speichern();
          GridAktualisieren(mGridWochenprogramme);
        }
        else
        {
          TSZDB.VerwerfeÄnderungen();
          // After discarding, the record's cached values are cleared so it no longer shows the
          // cancelled edits.
          tVorhanden.CacheLöschen();
        }
      }
    }

    private void LöscheWochenArbeitszeitregel()
    {
      var tVorhanden = FormHilfsfunktionen.DatenObjektAusZeile<TWochenprogramm>(mGridWochenprogramme.ActiveRow);
      if (tVorhanden == null)
        return;

      // Deletion stops without a message while any user work-time model still references this
      // rule.
      if (tVorhanden.BenutzerArbeitszeitModell.Any())
        return;

      if (Meldungen.WirklichLöschen(tVorhanden.Name))
      {
        BcWochenprogramme.Lösche(TSZDB, tVorhanden);

        // After deleting, the list is saved, reloaded from TSZDB and the grid reinitialised, so
        // the removed row disappears.
        Speichern();
        DatenAktualisieren();
        GridInitialisieren(mGridWochenprogramme);
      }
    }

    #endregion
  }
}
