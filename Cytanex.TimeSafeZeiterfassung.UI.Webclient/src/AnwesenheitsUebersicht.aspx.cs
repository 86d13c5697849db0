/*
 * Shows an attendance overview as a table of per-employee controls for the chosen org unit.
 * OnPreRender does the work: it takes the highest attendance-overview right among the employees
 * relevant to the logged-in user's rights. With no right it leaves the page; otherwise it fills
 * the org-unit dropdown, builds bookings and calls Anzeige with the selected unit.
 * SucheAnwesenheiten turns that unit into a sorted attendance list, and OnUnload disposes the
 * shared database context afterwards.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;


namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
  public partial class AnwesenheitsUebersicht : BasisSeite
  {
    /// <summary>
    /// Hides the master page filter; any failure is shown through FehlerAnzeigen instead of being
    /// thrown.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad (e);
      try
      {
        this.mMasterPage.FilterAnzeigen = false;
      }
      catch (Exception exp)
      {
        FehlerAnzeigen (exp);
      }
    }
    internal static void Anzeige (TSZDB pDB, int lSpaltenProZeile, Table mTabellePersonal, System.Web.UI.Page pSeite, bool pMitDetails, GlobaleDaten pGlobaleDaten, Guid pOrgEinheitID)
    {
      List<TAnwesenheit> lAnwesenheiten = SucheAnwesenheiten (pDB, pGlobaleDaten, pOrgEinheitID);
      // Integer division sets each cell's width, e.g. 3 columns give 33 percent per cell.
      Unit einsÜberMaximaleZeilen = new Unit (100 / lSpaltenProZeile, UnitType.Percentage);
      // Starting the counter at the column count makes the first pass create a row, so lRow is set
      // before the first cell is added; e.g. 3 columns and 7 entries give rows of 3, 3 and 1
      // cells.
      int zähler = lSpaltenProZeile;
      mTabellePersonal.Rows.Clear ();
      TableRow lRow = null;
      foreach (TAnwesenheit lAnwesenheit in lAnwesenheiten)
      {
        if (zähler >= lSpaltenProZeile)
        {
          lRow = new TableRow ();
          mTabellePersonal.Rows.Add (lRow);
          zähler = 0;
        }
        TableCell lTabelle = new TableCell ();
        lRow.Cells.Add (lTabelle);
        lTabelle.CssClass = "AnwZelle";
        lTabelle.Width = einsÜberMaximaleZeilen;
        // Each cell gets its own freshly loaded user control, filled with one attendance record.
        ControlAnwesenheit lControlAnwesenheit = (ControlAnwesenheit)pSeite.LoadControl ("ControlAnwesenheit.ascx");
        lTabelle.Controls.Add (lControlAnwesenheit);
        lControlAnwesenheit.SetzeDaten (lAnwesenheit, pMitDetails, pGlobaleDaten);
        zähler++;
      }
    }
    static List<TAnwesenheit> SucheAnwesenheiten (TSZDB pDB, GlobaleDaten pGlobaleDaten, Guid pOrgEinheit)
    {
      List<TOrgEinheit> lOEs;
      // An empty Guid means no unit was chosen. Units then come from the rights-relevant
      // employees, or every unit is used when nobody is logged in.
      if (pOrgEinheit == Guid.Empty)
      {
        if (pGlobaleDaten.AngemeldeterMitarbeiter == null)
        {
          lOEs = pDB.SucheOrgEinheiten ();
        }
        else
        {
          TBenutzer lAngemeldeterMitarbeiter = pGlobaleDaten.AngemeldeterMitarbeiter;
          List<TBenutzer> lMAs = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter (pDB, pGlobaleDaten, lAngemeldeterMitarbeiter);
          lOEs = BcOrgEinheiten.SucheOrgEinheitenAnwesenheitsÜbersicht (pDB.SucheOrgEinheiten (), lMAs);
        }
      }
      else
      {
        lOEs = pDB.SucheOrgEinheiten (null, pOrgEinheit);
      }
      var lOEDIS = lOEs.Select (o => o.Id);
      // Keeps only active employees not hidden from the overview whose main or any additional org
      // unit is in the found set.
      List<Guid> lberechtigteMitarbeiter = pDB.tBenutzer.Where (lMA => lMA.AktivDB == 1 && lMA.inanwesenheitsuebersichtausblendenByte == 0 && (lOEDIS.Contains (lMA.OrgEinheitID) || lMA.WeitereOrgEinheiten.Any (o => lOEDIS.Contains (o.Id)))).ToList ().Select (o => o.Id).ToList ();
      // Attendance is taken at the current clock time and ordered by each employee's sort value.
      List<TAnwesenheit> lAnwesenheiten = BcAnwesenheit.SucheAnwesenheiten (pDB, lberechtigteMitarbeiter, pGlobaleDaten.Uhr.AktuelleZeit).OrderBy (lAnw => lAnw.Mitarbeiter._Sortierung).ToList ();
      return lAnwesenheiten;
    }
    protected override void OnPreRender (EventArgs e)
    {
      try
      {
        base.OnPreRender (e);
        TBenutzer lAngemeldeterMitarbeiter = this.mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;
        var lBerechtigung = lAngemeldeterMitarbeiter.TBerechtigung._Berechtigung;
        TOrgEinheit lOe = lAngemeldeterMitarbeiter.TOrgEinheit;
        List<TBenutzer> lMAs = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter (this.mTSZDB, this.mMasterPage.MeineSession.GlobaleDaten, lAngemeldeterMitarbeiter);
        // The right used is the greatest one across all rights-relevant employees, not just the
        // logged-in user's own.
        RechtAnwesenheitsübersicht lRecht = (RechtAnwesenheitsübersicht)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion (lMAs, lBE => (int)lBE.WebAnwesenheitsübersicht);
        switch (lRecht)
        {
          case RechtAnwesenheitsübersicht.Nein:
            GeheZurErstenSichtbarenSeite ();
            return;
          case RechtAnwesenheitsübersicht.JaZugeordneteOrgEinheit:
          case RechtAnwesenheitsübersicht.JaZugeordneteOrgEinheitMitUnterOE:
            List<TOrgEinheit> lOEs = BcOrgEinheiten.SucheOrgEinheitenAnwesenheitsÜbersicht (this.mTSZDB.SucheOrgEinheiten (), lMAs);
            this.mMitarbeiterOEDropDown.SetzeDaten (lOEs, false, true, false);
            break;
          default:
            // Any other right value is rejected and ends up in FehlerAnzeigen.
            throw new NotSupportedException (lRecht.ToString ());
        }
        Boolean lGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig (mTSZDB, mMasterPage.MeineSession.GlobaleDaten);
        BcBuchungen.BildeBuchungen (mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lGeräteÜberfällig, null);
        MitarbeiterOEDropDown.Eintrag lSelectierterEintrag = this.mMitarbeiterOEDropDown.SelektierterEintrag ();
        List<DetailsAnwesenheitsübersichtWert> lDetails = BcStellvertretungen.BestimmeDetails (lMAs, lBE => lBE.DetailsAnwesenheit);
        // Details are shown only when at least two detail values are found; the column count comes
        // from the hidden field.
        Anzeige (this.mTSZDB, System.Convert.ToInt32 (this.AnzahlSpalten.Value), this.mTabellePersonal, this, lDetails.Count >= 2, mMasterPage.MeineSession.GlobaleDaten, lSelectierterEintrag.ID);
      }
      catch (Exception exp)
      {
        FehlerAnzeigen (exp);
      }
    }
    protected override void OnUnload (EventArgs e)
    {
      // The database context stays open until unload because rendering is finished by then.
      this.mTSZDB.Dispose ();
      base.OnUnload (e);
    }
  }
}
