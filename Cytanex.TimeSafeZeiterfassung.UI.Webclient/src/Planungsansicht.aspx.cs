/*
 * Builds a day-by-day planning grid for a web form page. It has one row per employee with a cell
 * for each day in the master page's filter range, then a grey separator row, then count rows for
 * each plan template (TPlantagStamm). OnLoad checks the largest planning-view right among the
 * employees relevant for rights and, on the first request only, fills the org-unit dropdown.
 * OnPreRender checks the right again, turns the selected org unit into employees and builds
 * PlantagDaten for each employee and day. It stores them in the per-thread Daten cache, then emits
 * rows through ErzeugeZeile or SummenZeileErzeugen. The cell setters read only from Daten, so
 * Daten must be cleared and refilled before any row is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
  public class Planungsansicht : BasisSeite
  {
    /// <summary>
    /// These keys become the ID of each created cell and are the switch labels in every cell
    /// setter. A cell carrying any other ID makes the setter throw InvalidOperationException, which
    /// FehlerAnzeigen then reports.
    /// </summary>
    private const String mKeySummeSollzeit = "SummeSollzeit";
    private const String mKeySummePlanSollzeit = "SummePlanSollzeit";
    private const String mKeySummePlanIstzeit = "SummePlanIstzeit";
    private const String mKeySummeAnzahl = "SummeAnzahl";
    private const String mKeyDienstplan = "Dienstplan";
    private const String mKeyMitarbeiter = "Mitarbeiter";
    private const String mKeyMitarbeiterInformation = "MitarbeiterInformation";
    private const String mKeyTag = "Tag";

    /// <summary>
    /// {0} is an image name under images/ without the .png extension, {1} the element id, and {2}
    /// the script run on mouseover, mousemove and click.
    /// </summary>
    private const String mCodeFürBild = "<img height='16' src='images/{0}.png' id='{1}' onmouseover=\"{2}\" onmousemove=\"{2}\" onclick=\"{2}\" />";

    private const String mCSS_Kopfzeile = "BP_KopfZeile";
    private const String mCSS_Trennzeile = "BP_TrennZeile";
    private const String mCSS_Zeile = "BP_Zeile";
    private const String mCSS_ZeileEigene = "BP_Zeile_Eigene";
    private const String mCSS_SummenZeile = "BP_SummenZeile";
    private const String mCSS_Tabelle = "BP_Table";
    private const String mCSS_ZelleMitSeparator = "BP_ZelleMitSeparator";
    private const String mCSS_Zelle = "BP_Zelle";
    private const String mCSS_MitarbeiterSpalte = "BP_MitarbeiterSpalte";
    private const String mCSS_MitarbeiterSpalteMitInformationen = "BP_MitarbeiterSpalteMitInformationen";
    private const String mCSS_SummenZelle = "BP_SummenZelle";
    private const String mCSS_ZelleTextRechts = "BP_ZelleTextRechts";

    /// <summary>
    /// mTabelle receives every row built in OnPreRender; mMitarbeiterOEDropDown supplies the
    /// selected org unit for that build.
    /// </summary>
    protected Panel mPanelKnoepfe;
    protected LinkButton mAntrag;
    protected LinkButton mAbmelden;
    protected MitarbeiterOEDropDown mMitarbeiterOEDropDown;
    protected Panel mPanel;
    protected Table mTabelle;

    /// <summary>
    /// Shared signature of SetzeTitelZelle, SetzeDatenZelle and SetzeTrennZelle, so that
    /// ErzeugeZeile can produce header, employee and separator rows with identical column layouts.
    /// pTag is null for every cell that is not a day column.
    /// </summary>
    private delegate void DelegateSetzeDatenZelle(TableCell pAktuelleZelle, TBenutzer pMitarbeiter, DateTime? pTag, bool pMitDetail);

    /// <summary>
    /// Only the first request does work here: it redirects users without the right, fills the
    /// dropdown and decides whether mAntrag is shown. Postbacks keep the dropdown state and only
    /// run base.OnLoad.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      try
      {
        base.OnLoad(e);

        if (!IsPostBack)
        {
          TBenutzer lAngemeldeterMitarbeiter = mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;
          List<TBenutzer> lFürRechteRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lAngemeldeterMitarbeiter);

          // The right is taken as the largest WebPlanungsansicht value over the logged-in user and
          // the employees returned by LiefereFürRechteRelevanteMitarbeiter, then cast back to the
          // enum.
          RechtPlanungsansichtWeb lGrösstesRecht = (RechtPlanungsansichtWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, lBE => (int)lBE.WebPlanungsansicht);

          switch (lGrösstesRecht)
          {
            case RechtPlanungsansichtWeb.Nein:
              { GeheZurErstenSichtbarenSeite(); return; }
            case RechtPlanungsansichtWeb.EigeneOEUndTiefereNiveaus:
            case RechtPlanungsansichtWeb.Alles:
              {
                // Both rights fill the dropdown from the same filter over all org units.
                // OnPreRender treats Alles differently and allows every org unit there.
                List<TOrgEinheit> lMoeglicheOEs = BcOrgEinheiten.SucheOrgEinheitenPlanungsansichtWeb(TSZDBEx.SucheOrgEinheiten(mTSZDB, null), lFürRechteRelevanteMitarbeiter);

                mMitarbeiterOEDropDown.SetzeDaten(lMoeglicheOEs, false, true, false);

                break;
              }
            // Any right value not listed above throws here; the catch below hands the error to
            // FehlerAnzeigen.
            default: throw new InvalidOperationException();
          }

          mAntrag.Visible = AntragKannGestelltwerden();
        }
      }
      catch (Exception lFehler) { FehlerAnzeigen(lFehler); }
    }

    /// <summary>
    /// Returns one PlantagDaten for each day from pVon.Date to pBis inclusive on which the employee
    /// has a working-time model. Days without a model get no entry at all, and SetzeDatenZelle then
    /// paints them grey. Bookings and plan days are loaded once for the whole range and filtered
    /// per day inside the loop.
    /// </summary>
    private List<PlantagDaten> BestimmePlantagdaten(TSZDB pTSZDB, TBenutzer pMitarbeiter, DateTime pVon, DateTime pBis)
    {
      // Every optional filter of SucheBuchungen is left null, so all bookings of this employee in
      // the range are loaded.
      List<TBuchung> lBuchungen = TSZDBEx.SucheBuchungen(pTSZDB, pVon, pBis, pMitarbeiter.Id, null, null, null, null, null, null, null, null, null, null, null, null, TAnzeigeFilter.Keine, null, null);

      List<TPlantag> lPlantage = TSZDBEx.SuchePlantage(pTSZDB, pVon, pBis, pMitarbeiter.Id);
      TSZDBEx.SucheFeiertagskalender(pTSZDB, null);
      List<TBenutzerArbeitszeitModell> lAZModelleMitarbeiter = pMitarbeiter.AZModelleSortiertNachDatum;
      List<PlantagDaten> lPlantagdaten = new List<PlantagDaten>();

      for (DateTime lTag = pVon.Date; lTag <= pBis; lTag = lTag.AddDays(1))
      {
        TBenutzerArbeitszeitModell lAZModell = BcMitarbeiter.BestimmeAZModell(pMitarbeiter, lTag);
        if (lAZModell != null)
        {
          PlantagDaten lPlantagDaten = new PlantagDaten() { Datum = lTag, Mitarbeiter = pMitarbeiter };
          lPlantagdaten.Add(lPlantagDaten);

          // Plantag stays null when no plan day exists for the date. MitarbeiterZeile,
          // AktualisierePlantagSummen and SetzeDatenZelle all test for that null.
          lPlantagDaten.Plantag = lPlantage.FirstOrDefault(e => e.Datum == lTag);
          lPlantagDaten.AktiveBuchungen = lBuchungen.FindAll(e => e.Datum == lTag);

          TFeiertag lFT = BcFeiertage.BestimmeFeiertag(lAZModell.TFeiertagsKalender, lTag);
          TTagesprogramm lTP = pTSZDB.tTagesprogramm.Find(BcMitarbeiter.BestimmeTagesprogrammID(lAZModell, lTag, lFT));
          // The holiday of the following day is passed along with today's to BestimmeSollzeit, so
          // the target time can depend on both.
          TFeiertag lFZ = BcFeiertage.BestimmeFeiertag(lAZModell.TFeiertagsKalender, lTag.AddDays(1));

          lPlantagDaten.Sollzeit = BcTagessummen.BestimmeSollzeit(lTP._TPParameter.IntSollzeit, lFT, lFZ);
          if (lFT != null)
          {
            lPlantagDaten.FeiertagName = lFT.Name;
          }
          lPlantagDaten.Istzeit = BcPlanung.BestimmeIstzeit(lPlantagDaten.AktiveBuchungen);

          lPlantagDaten.Tagesprogramm = lTP;
          // -1 stands for "no colour", the same value SetzeZellenDarstellung treats as "leave the
          // background unchanged".
          lPlantagDaten.AZRegelFarbe = lTP._TPParameter.FarbCode ?? -1;
        }
      }

      return lPlantagdaten;
    }

    /// <summary>
    /// Groups the flat day list into one MitarbeiterZeile per distinct employee, in Sortierung
    /// order, and appends them to Daten.mMitarbeiterZeilen. It expects Daten to have been cleared
    /// beforehand.
    /// </summary>
    private void BereiteDatenAuf(List<PlantagDaten> pPlantage)
    {
      foreach (TBenutzer lMitarbeiter in pPlantage.Select(e => e.Mitarbeiter).Distinct().OrderBy(lBE => lBE.Sortierung))
      {
        MitarbeiterZeile lMitarbeiterZeile = new MitarbeiterZeile(lMitarbeiter);

        Planungsansicht.Daten.mMitarbeiterZeilen.Add(lMitarbeiterZeile);

        foreach (PlantagDaten lPlantag in pPlantage.Where(x => x.Mitarbeiter == lMitarbeiter))
        {
          // SortedDictionary.Add throws on an existing key, so any earlier entry for the same date
          // is removed first and the later item wins.
          lMitarbeiterZeile.PlantagDaten.Remove(lPlantag.Datum);
          lMitarbeiterZeile.PlantagDaten.Add(lPlantag.Datum, lPlantag);
        }
      }
    }

    /// <summary>
    /// Runs on every request, including postbacks. It rebuilds the table from scratch from the
    /// current dropdown selection and the master page's FilterVon and FilterBis.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
      try
      {
        TBenutzer lMitarbeiter = mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;

        List<TBenutzer> lGueltigeMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lMitarbeiter);

        MitarbeiterOEDropDown.Eintrag lSelektiert = mMitarbeiterOEDropDown.SelektierterEintrag();

        Guid? lOEid;
        List<Guid> lMoeglicheOEs = new List<Guid>();
        List<Guid> lErlaubteOEs;

        // The right is checked again here because the check in OnLoad runs only on the first
        // request.
        RechtPlanungsansichtWeb lGrösstesRecht = (RechtPlanungsansichtWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lGueltigeMitarbeiter, lBE => (int)lBE.WebPlanungsansicht);
        switch (lGrösstesRecht)
        {
          case RechtPlanungsansichtWeb.Nein:
            {
              GeheZurErstenSichtbarenSeite();
              return;
            }
          case RechtPlanungsansichtWeb.Alles:
            {
              lErlaubteOEs = TSZDBEx.SucheOrgEinheiten(mTSZDB, null).Select(lOE => lOE.Id).ToList();
              break;
            }
          case RechtPlanungsansichtWeb.EigeneOEUndTiefereNiveaus:
            {
              lErlaubteOEs = BcOrgEinheiten.SucheOrgEinheitenPlanungsansichtWeb(TSZDBEx.SucheOrgEinheiten(mTSZDB, null), lGueltigeMitarbeiter).Select(lOE => lOE.Id).ToList();
              break;
            }
          default: throw new InvalidOperationException();
        }

        // Guid.Empty means no single org unit is selected, so employees of all allowed org units
        // are shown and lOEid stays null for the later searches.
        if (lSelektiert.ID == Guid.Empty)
        {
          lMoeglicheOEs = lErlaubteOEs;
          lOEid = null;
        }
        else
        {
          // A selected org unit outside the allowed set aborts the whole build with an exception
          // instead of showing its employees.
          if (!lErlaubteOEs.Contains(lSelektiert.ID))
          { throw new InvalidOperationException(); }

          lOEid = lSelektiert.ID;
          lMoeglicheOEs.Add(lSelektiert.ID);
        }

        List<Guid> lMoeglicheMitarbeiterIDs = new List<Guid>();
        foreach (Guid lID in lMoeglicheOEs)
        {
          TOrgEinheit lOE = mTSZDB.tOrgEinheit.Find(lID);
          lMoeglicheMitarbeiterIDs.AddRange(lOE.Mitarbeiter.Select(o => o.Id));
        }
        // An employee who belongs to several org units would otherwise be collected once per unit.
        lMoeglicheMitarbeiterIDs = lMoeglicheMitarbeiterIDs.Distinct().ToList();

        List<TBenutzer> lMitarbeiterSortiert = BcPlanung.SucheMitarbeiter(mTSZDB, lMoeglicheMitarbeiterIDs, lOEid, mMasterPage.FilterVon, mMasterPage.FilterBis);
        lMitarbeiterSortiert = lMitarbeiterSortiert.OrderBy(x => x._Sortierung).ToList();

        List<PlantagDaten> lPlantagDaten = new List<PlantagDaten>();
        foreach (TBenutzer lMi in lMitarbeiterSortiert)
        {
          List<PlantagDaten> lPlantage = BestimmePlantagdaten(mTSZDB, lMi, mMasterPage.FilterVon, mMasterPage.FilterBis);
          lPlantagDaten.AddRange(lPlantage);
        }

        Planungsansicht.Daten.Clear();
        BereiteDatenAuf(lPlantagDaten);

        // Detail mode is switched on when BestimmeDetails returns two or more entries. It adds the
        // info column and the three time-sum columns to every row.
        Boolean lMitDetail = BcStellvertretungen.BestimmeDetails(lGueltigeMitarbeiter, lBE => lBE.DetailsPlanungsübersicht).Count >= 2;

        ErzeugeZeile(SetzeTitelZelle, null, mCSS_Kopfzeile, lMitDetail);

        foreach (TBenutzer lMi in lMitarbeiterSortiert)
        {
          // The logged-in user's own row gets a separate CSS class.
          var lCSS_Zeile = lMi.Id == mMasterPage.MeineSession.AngemeldeterBenutzer.Id ? mCSS_ZeileEigene : mCSS_Zeile;

          ErzeugeZeile(SetzeDatenZelle, lMi, lCSS_Zeile, lMitDetail);
        }

        ErzeugeZeile(SetzeTrennZelle, null, mCSS_Trennzeile, lMitDetail);

        // The templates are searched from the org unit and the plan days of all loaded rows. That
        // list can contain nulls for days without a plan, which is why each result is null-checked
        // below.
        List<TPlantagStamm> lDienstpläne = BcPlanung.SucheDienstpläne(mTSZDB, lOEid, lPlantagDaten.Select(x => x.Plantag).ToList());
        foreach (TPlantagStamm lTPS in lDienstpläne)
        {
          if (lTPS != null)
          {
            PlantagZeile lPlantagZeile = new PlantagZeile(lTPS, mMasterPage.FilterVon, mMasterPage.FilterBis);

            Planungsansicht.Daten.mPlantagZeilen.Add(lTPS, lPlantagZeile);
            // The counts are recomputed for every day after each template is registered.
            // AktualisierePlantagSummen counts only templates already in mPlantagZeilen, so each
            // new row gets its per-day counts before the visibility test on the next line.
            Planungsansicht.Daten.BerechnePlantagSummen(mMasterPage.FilterVon, mMasterPage.FilterBis);

            // A template row is shown when its Sortierung is negative, even with a zero count, or
            // when at least one employee has it somewhere in the range.
            if (lPlantagZeile.PlantagStamm.Sortierung < 0 || lPlantagZeile.AnzahlTotal > 0)
            {
              SummenZeileErzeugen(mCSS_SummenZeile, lPlantagZeile, lMitDetail);
            }
          }
        }

        base.OnPreRender(e);
      }
      catch (Exception lFehler) { FehlerAnzeigen(lFehler); }
    }

    /// <summary>
    /// Fills header cells. The header row never gets a MitarbeiterInformation cell, because
    /// ErzeugeZeile adds that cell only for SetzeDatenZelle.
    /// </summary>
    private void SetzeTitelZelle(TableCell pZelle, TBenutzer pMitarbeiter, DateTime? pTag, bool pMitDetail)
    {
      try
      {
        switch (pZelle.ID)
        {
          case mKeyMitarbeiter:
            {
              // In detail mode the name header spans two columns, covering both the name column
              // and the info column of the data rows.
              if (pMitDetail == true)
              { SetzeZellenDarstellung(pZelle, pTextHAlign: HorizontalAlign.Left, pText: Hilfsklassen.Texte.Mitarbeiter, pColumnSpan: 2); }
              else
              { SetzeZellenDarstellung(pZelle, pTextHAlign: HorizontalAlign.Left, pText: Hilfsklassen.Texte.Mitarbeiter); }
              break;
            }
          case mKeyTag:
            {
              // This gives the culture's short weekday, a line break and day.month without leading
              // zeros; the 5th of March, for example, becomes the weekday abbreviation followed by
              // 5.3.
              string lText = pTag.Value.ToString("ddd") + "<br/>" + pTag.Value.Day.ToString("0") + "." + pTag.Value.Month.ToString("0");
              // Today's column header is set in bold.
              if (pTag.Value.Date == DateTime.Now.Date)
              { lText = "<b>" + lText + "</b>"; }
              string lToolTip = pTag.Value.ToString(DatumsFormat.VollesFormatMitWochenTag);

              // Saturday and Sunday headers get a light grey background; the data cells below keep
              // their own colours.
              if ((pTag.Value.DayOfWeek == DayOfWeek.Saturday) || (pTag.Value.DayOfWeek == DayOfWeek.Sunday))
              { SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb(), pText: lText, pToolTip: lToolTip); }
              else
              { SetzeZellenDarstellung(pZelle, pText: lText, pToolTip: lToolTip); }
              break;
            }
          case mKeySummeAnzahl:
            {
              SetzeZellenDarstellung(pZelle, pText: Hilfsklassen.Texte.PlanungAnzahl, pToolTip: Hilfsklassen.Texte.PlanungAnzahlTooltip);
              break;
            }
          case mKeySummeSollzeit:
            {
              SetzeZellenDarstellung(pZelle, pText: Hilfsklassen.Texte.PlanungSollzeit, pToolTip: Hilfsklassen.Texte.PlanungSollzeitTooltip);
              break;
            }
          case mKeySummePlanSollzeit:
            {
              SetzeZellenDarstellung(pZelle, pText: Hilfsklassen.Texte.PlanungPlanSollzeit, pToolTip: Hilfsklassen.Texte.PlanungPlanSollzeitTooltip);
              break;
            }
          case mKeySummePlanIstzeit:
            {
              SetzeZellenDarstellung(pZelle, pText: Hilfsklassen.Texte.PlanungPlanIstzeit, pToolTip: Hilfsklassen.Texte.PlanungPlanIstzeitTooltip);
              break;
            }
          default:
            { throw new InvalidOperationException(); }
        }
      }
      catch (Exception lFehler) { FehlerAnzeigen(lFehler); }
    }

    /// <summary>
    /// Fills the cells of one employee row from the MitarbeiterZeile that BereiteDatenAuf stored in
    /// Daten.
    /// </summary>
    private void SetzeDatenZelle(TableCell pZelle, TBenutzer pMitarbeiter, DateTime? pTag, bool pMitDetail)
    {
      try
      {
        // The lookup yields null if the employee has no row in Daten. Day cells then turn grey,
        // and the sum cells receive null text.
        MitarbeiterZeile lMitarbeiterZeile = Planungsansicht.Daten.mMitarbeiterZeilen.FirstOrDefault(p => p.Mitarbeiter.Equals(pMitarbeiter));
        switch (pZelle.ID)
        {
          case mKeyMitarbeiter:
            {
              SetzeZellenDarstellung(pZelle, pTextHAlign: HorizontalAlign.Left, pText: System.Web.HttpUtility.HtmlEncode(pMitarbeiter._Name));
              break;
            }
          case mKeyMitarbeiterInformation:
            {
              SetzeCockpitInfo(pZelle, pMitarbeiter.Id);
              break;
            }
          case mKeyTag:
            {
              // A missing row or a day without an entry (no working-time model on that date) gives
              // an empty grey cell.
              if (lMitarbeiterZeile == null || !lMitarbeiterZeile.PlantagDaten.ContainsKey(pTag.Value))
              {
                SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb());
                break; // Keine Daten vorhanden
              }

              PlantagDaten lDaten = lMitarbeiterZeile.PlantagDaten[pTag.Value];
              BildParameter lBildParameter = BcPlanung.BestimmeBildParameter(lDaten, true, pMitDetail, BcÜbersichten.BuchungsfarbeWert.WieBuchung, pMitDetail, true);
              BcWebÜbersichten.SetzeBildEinerZelle(pZelle, lBildParameter, Request);

              // The cell is marked read-only (shown in italics) up to the later of the plan close
              // and the last close. If the plan close is day 10 and the last close day 15, every
              // date up to and including day 15 is italic. A missing plan close counts as
              // DateTime.MinValue.
              DateTime lLetzterPlanabschluss = lDaten.Mitarbeiter.PlanAbschluss ?? DateTime.MinValue;
              DateTime lLetzterAbschluss = lDaten.Mitarbeiter.LetzterAbschluss.Datum;
              if (lLetzterAbschluss > lLetzterPlanabschluss) { lLetzterPlanabschluss = lLetzterAbschluss; }
              Boolean lSchreibschutz = lDaten.Datum <= lLetzterPlanabschluss;
              
              // Kürzel is null when the day has no plan day or the plan day has no template; the
              // null-conditional chain stops there.
              string lKuerzel = System.Web.HttpUtility.HtmlEncode(lDaten.Plantag?.PlantagStamm?.Kürzel);
              string lToolTip = BcPlanung.BestimmeToolTip(lDaten, pMitDetail);

              // If BestimmeBildParameter supplies no Farbe1, -1 leaves the background unchanged.
              SetzeZellenDarstellung(pZelle, lBildParameter.Farbe1 ?? -1, pKursiv: lSchreibschutz, pText: lKuerzel, pToolTip: lToolTip);
              break;
            }
          case mKeySummeAnzahl:
            {
              // Employee rows leave the attendance-count column empty and grey; only template rows
              // fill it.
              SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb());
              break;
            }
          case mKeySummeSollzeit:
            {
              SetzeZellenDarstellung(pZelle, pTextHAlign: HorizontalAlign.Right, pText: lMitarbeiterZeile?._Sollzeit);
              break;
            }
          case mKeySummePlanSollzeit:
            {
              SetzeZellenDarstellung(pZelle, pTextHAlign: HorizontalAlign.Right, pText: lMitarbeiterZeile?._PlanSollzeit);
              break;
            }
          case mKeySummePlanIstzeit:
            {
              SetzeZellenDarstellung(pZelle, pTextHAlign: HorizontalAlign.Right, pText: lMitarbeiterZeile?._Istzeit);
              break;
            }
          default:
            { throw new InvalidOperationException(); }
        }
      }
      catch (Exception lFehler) { FehlerAnzeigen(lFehler); }
    }

    /// <summary>
    /// Writes the info icon with element id Cockpit_ followed by the employee Guid. The ZeigeSaldo
    /// script with that id and Guid runs from the image's mouseover, mousemove and click, and also
    /// from the cell's own mousemove and click. It sets Text directly and never calls
    /// SetzeZellenDarstellung, so nothing overwrites this markup.
    /// </summary>
    private void SetzeCockpitInfo(TableCell pZelle, Guid pMitarbeiterID)
    {
      pZelle.HorizontalAlign = HorizontalAlign.Center;
      String lID = "Cockpit_" + pMitarbeiterID.ToString();
      String lCode = String.Format("ZeigeSaldo('{0}', '{1}')", lID, pMitarbeiterID);
      pZelle.Text = String.Format(mCodeFürBild, "info_32", lID, lCode);
      pZelle.Attributes.Add("onmousemove", lCode);
      pZelle.Attributes.Add("onclick", lCode);
    }

    /// <summary>
    /// Fills the separator row between employees and template rows with grey cells only. In detail
    /// mode the first cell spans two columns, like the header.
    /// </summary>
    private void SetzeTrennZelle(TableCell pZelle, TBenutzer pMitarbeiter, DateTime? pTag, bool pMitDetail)
    {
      try
      {
        switch (pZelle.ID)
        {
          case mKeyMitarbeiter:
            {
              if (pMitDetail == true)
              { SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb(), pColumnSpan: 2); }
              else
              { SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb()); }
              break;
            }
          case mKeyTag:
            {
              SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb()); break;
            }
          case mKeySummeAnzahl:
            {
              SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb()); break;
            }
          case mKeySummeSollzeit:
            {
              SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb()); break;
            }
          case mKeySummePlanSollzeit:
            {
              SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb()); break;
            }
          case mKeySummePlanIstzeit:
            {
              SetzeZellenDarstellung(pZelle, Color.LightGray.ToArgb()); break;
            }
          default:
            { throw new InvalidOperationException(); }
        }
      }
      catch (Exception lFehler) { FehlerAnzeigen(lFehler); }
    }

    /// <summary>
    /// Fills the cells of one template row, all in the template's colour. It has no try/catch of
    /// its own, so an exception here aborts the entire row inside SummenZeileErzeugen.
    /// </summary>
    private void SetzeSummenZelle(TableCell pZelle, PlantagZeile pPlantagZeile, DateTime? pTag, bool pMitDetail)
    {
      switch (pZelle.ID)
      {
        case mKeyDienstplan:
          {
            if (pMitDetail == true)
            { SetzeZellenDarstellung(pZelle, pPlantagZeile.PlantagStamm.FarbCode, pTextHAlign: HorizontalAlign.Right, pText: System.Web.HttpUtility.HtmlEncode(pPlantagZeile.PlantagStamm._KürzelBezeichnung), pColumnSpan: 2); }
            else
            { SetzeZellenDarstellung(pZelle, pPlantagZeile.PlantagStamm.FarbCode, pTextHAlign: HorizontalAlign.Right, pText: System.Web.HttpUtility.HtmlEncode(pPlantagZeile.PlantagStamm._KürzelBezeichnung)); }
            break;
          }
        case mKeyTag:
          {
            // This indexer relies on the PlantagZeile constructor having created an entry for
            // every day of the filter range.
            if (pPlantagZeile.Summenwerte[pTag.Value].Anzahl > 0)
            { SetzeZellenDarstellung(pZelle, pPlantagZeile.PlantagStamm.FarbCode, pTextHAlign: HorizontalAlign.Center, pText: pPlantagZeile.Summenwerte[pTag.Value].Anzahl.ToString()); }
            else
            { SetzeZellenDarstellung(pZelle, pPlantagZeile.PlantagStamm.FarbCode); }
            break;
          }
        case mKeySummeAnzahl:
          {
            SetzeZellenDarstellung(pZelle, pPlantagZeile.PlantagStamm.FarbCode, pText: pPlantagZeile.AnzahlTotal.ToString()); break;
          }
        case mKeySummeSollzeit:
          {
            SetzeZellenDarstellung(pZelle, pPlantagZeile.PlantagStamm.FarbCode); break;
          }
        case mKeySummePlanSollzeit:
          {
            // The row's plan target is the total count times the template's own PlanSollzeit.
            SetzeZellenDarstellung(pZelle, pPlantagZeile.PlantagStamm.FarbCode, pTextHAlign: HorizontalAlign.Right, pText: pPlantagZeile._PlanSollzeit); break;
          }
        case mKeySummePlanIstzeit:
          {
            SetzeZellenDarstellung(pZelle, pPlantagZeile.PlantagStamm.FarbCode); break;
          }
        default:
          { throw new InvalidOperationException(); }
      }
    }

    /// <summary>
    /// Central styling for every cell. Parameters left at their defaults keep the cell's background
    /// and centre the text. Text and ToolTip are always assigned, so a call without pText clears
    /// any text the cell already had.
    /// </summary>
    private void SetzeZellenDarstellung(TableCell pZelle,
      int pFarbCode = -1,
      String pBildName = "",
      HorizontalAlign pTextHAlign = HorizontalAlign.Center,
      Boolean pKursiv = false,
      String pText = "",
      String pToolTip = "",
      int pColumnSpan = 1)
    {
      // -1 is the sentinel for "keep the current background".
      if (pFarbCode != -1)
      { pZelle.BackColor = Color.FromArgb(pFarbCode); }

      // Foreground switches to WhiteSmoke whenever FarbeIstHell rejects the resulting background
      // colour.
      if (FarbeIstHell(pZelle.BackColor) == false)
      { pZelle.ForeColor = Color.WhiteSmoke; }

      pZelle.HorizontalAlign = pTextHAlign;
      // The class is appended, so it combines only with a CssClass the caller set before this
      // call. A class assigned afterwards replaces it.
      if (pTextHAlign == HorizontalAlign.Right) { pZelle.CssClass += " BP_ZelleTextRechts"; }
      pZelle.Font.Italic = pKursiv;

      if (!String.IsNullOrEmpty(pBildName))
      {
        pZelle.HorizontalAlign = HorizontalAlign.Center; pZelle.Text = String.Format(mCodeFürBild, pBildName, "", "");
      }
      // ColumnSpan is only touched for spans other than 1, so the control's default stays in place
      // otherwise.
      if (pColumnSpan != 1) { pZelle.ColumnSpan = pColumnSpan; }
      pZelle.Text = pText;
      pZelle.ToolTip = pToolTip;
    }

    /// <summary>
    /// Appends one row to mTabelle in a fixed column order. The order is name, the info cell
    /// (employee rows in detail mode only), one cell per day from FilterVon to FilterBis, the count
    /// cell and, in detail mode, the three sum cells. The delegate decides the content of each cell
    /// from its ID.
    /// </summary>
    private void ErzeugeZeile(DelegateSetzeDatenZelle pZellenInhaltSetzen, TBenutzer pMitarbeiter, String pCssClass, bool pMitDetail)
    {
      try
      {
        var lZeile = new TableRow();
        lZeile.CssClass = pCssClass;

        var lMitarbeiterZelle = new TableCell();
        lMitarbeiterZelle.ID = mKeyMitarbeiter;
        if (pMitDetail == true)
        { lMitarbeiterZelle.CssClass = mCSS_MitarbeiterSpalteMitInformationen; }
        else
        {lMitarbeiterZelle.CssClass = mCSS_MitarbeiterSpalte; }

        pZellenInhaltSetzen.Invoke(lMitarbeiterZelle, pMitarbeiter, null, pMitDetail);
        lZeile.Cells.Add(lMitarbeiterZelle);

        // Delegate equality is true only for a delegate wrapping SetzeDatenZelle on this page, so
        // header and separator rows skip this cell.
        if (pMitDetail == true && pZellenInhaltSetzen == SetzeDatenZelle)
        {
          var lMitarbeiterInfoZelle = new TableCell();
          lMitarbeiterInfoZelle.ID = mKeyMitarbeiterInformation;

          pZellenInhaltSetzen.Invoke(lMitarbeiterInfoZelle, pMitarbeiter, null, pMitDetail);
          lZeile.Cells.Add(lMitarbeiterInfoZelle);
        }

        for (DateTime lTag = mMasterPage.FilterVon; lTag <= mMasterPage.FilterBis; lTag = lTag.AddDays(1))
        {
          TableCell lZelle = new TableCell();
          lZelle.ID = mKeyTag;
          // The setter runs before CssClass is assigned, so any class it appended (such as the
          // right-align class) is replaced by mCSS_Zelle on the next line.
          pZellenInhaltSetzen.Invoke(lZelle, pMitarbeiter, lTag, pMitDetail);
          lZelle.CssClass = mCSS_Zelle;

          // A separator class marks the first day of each month and every Monday; a Monday that is
          // also the 1st gets it only once.
          if ((lTag.Day == 1) || lTag.DayOfWeek == DayOfWeek.Monday)
          { lZelle.CssClass += " " + mCSS_ZelleMitSeparator; }

          lZeile.Cells.Add(lZelle);
        }

        TableCell lSummenzelleAnwesende = new TableCell();
        lSummenzelleAnwesende.ID = mKeySummeAnzahl;
        lSummenzelleAnwesende.CssClass = mCSS_ZelleMitSeparator;
        // The count and sum cells get their CssClass before the setter runs, so a right-align
        // class appended by SetzeZellenDarstellung is kept here.
        pZellenInhaltSetzen.Invoke(lSummenzelleAnwesende, pMitarbeiter, null, pMitDetail);
        lZeile.Cells.Add(lSummenzelleAnwesende);

        if (pMitDetail == true)
        {
          TableCell lSummenzelleSollzeit = new TableCell();
          lSummenzelleSollzeit.ID = mKeySummeSollzeit;
          lSummenzelleSollzeit.CssClass = mCSS_SummenZelle;
          pZellenInhaltSetzen.Invoke(lSummenzelleSollzeit, pMitarbeiter, null, pMitDetail);
          lZeile.Cells.Add(lSummenzelleSollzeit);

          TableCell lSummenzellePlanSollzeit = new TableCell();
          lSummenzellePlanSollzeit.ID = mKeySummePlanSollzeit;
          lSummenzellePlanSollzeit.CssClass = mCSS_SummenZelle;
          pZellenInhaltSetzen.Invoke(lSummenzellePlanSollzeit, pMitarbeiter, null, pMitDetail);
          lZeile.Cells.Add(lSummenzellePlanSollzeit);

          TableCell lSummenzellePlanIstzeit = new TableCell();
          lSummenzellePlanIstzeit.ID = mKeySummePlanIstzeit;
          lSummenzellePlanIstzeit.CssClass = mCSS_SummenZelle;
          pZellenInhaltSetzen.Invoke(lSummenzellePlanIstzeit, pMitarbeiter, null, pMitDetail);
          lZeile.Cells.Add(lSummenzellePlanIstzeit);
        }
        mTabelle.Rows.Add(lZeile);
      }
      catch (Exception lFehler) { FehlerAnzeigen(lFehler); }
    }

    /// <summary>
    /// Builds a template row with the same column layout as ErzeugeZeile. Its first cell uses the
    /// Dienstplan ID and, in detail mode, spans two columns in place of the name and info cells.
    /// </summary>
    private void SummenZeileErzeugen(String pCssClass, PlantagZeile pPlantagZeile, Boolean pMitDetail)
    {
      try
      {
        var lZeile = new TableRow();
        lZeile.CssClass = pCssClass;

        var lMitarbeiterZelle = new TableCell();
        lMitarbeiterZelle.ID = mKeyDienstplan;

        SetzeSummenZelle(lMitarbeiterZelle, pPlantagZeile, null, pMitDetail);
        lZeile.Cells.Add(lMitarbeiterZelle);

        for (DateTime lTag = mMasterPage.FilterVon; lTag <= mMasterPage.FilterBis; lTag = lTag.AddDays(1))
        {
          TableCell lZelle = new TableCell();
          lZelle.ID = mKeyTag;
          SetzeSummenZelle(lZelle, pPlantagZeile, lTag, pMitDetail);

          // Unlike ErzeugeZeile, the separator class replaces mCSS_Zelle instead of being added to
          // it.
          if ((lTag.Day == 1) || lTag.DayOfWeek == DayOfWeek.Monday)
          { lZelle.CssClass = mCSS_ZelleMitSeparator; }
          else
          { lZelle.CssClass = mCSS_Zelle; }

          lZeile.Cells.Add(lZelle);
        }

        TableCell lSummenzelleAnwesende = new TableCell();
        lSummenzelleAnwesende.ID = mKeySummeAnzahl;
        lSummenzelleAnwesende.CssClass = mCSS_ZelleMitSeparator;
        SetzeSummenZelle(lSummenzelleAnwesende, pPlantagZeile, null, pMitDetail);
        lZeile.Cells.Add(lSummenzelleAnwesende);

        if (pMitDetail)
        {
          TableCell lSummenzelleSollzeit = new TableCell();
          lSummenzelleSollzeit.ID = mKeySummeSollzeit;
          lSummenzelleSollzeit.CssClass = mCSS_SummenZelle;
          SetzeSummenZelle(lSummenzelleSollzeit, pPlantagZeile, null, pMitDetail);
          lZeile.Cells.Add(lSummenzelleSollzeit);

          TableCell lSummenzellePlanSollzeit = new TableCell();
          lSummenzellePlanSollzeit.ID = mKeySummePlanSollzeit;
          lSummenzellePlanSollzeit.CssClass = mCSS_SummenZelle;
          SetzeSummenZelle(lSummenzellePlanSollzeit, pPlantagZeile, null, pMitDetail);
          lZeile.Cells.Add(lSummenzellePlanSollzeit);

          TableCell lSummenzellePlanIstzeit = new TableCell();
          lSummenzellePlanIstzeit.ID = mKeySummePlanIstzeit;
          lSummenzellePlanIstzeit.CssClass = mCSS_SummenZelle;
          SetzeSummenZelle(lSummenzellePlanIstzeit, pPlantagZeile, null, pMitDetail);
          lZeile.Cells.Add(lSummenzellePlanIstzeit);
        }

        mTabelle.Rows.Add(lZeile);
      }
      catch (Exception lFehler) { FehlerAnzeigen(lFehler); }
    }

    /// <summary>
    /// One employee's days keyed by date. The sums are computed again on every read and are
    /// formatted through KonvertierFunktionen.MinutenToString for the detail columns.
    /// </summary>
    private class MitarbeiterZeile
    {
      public MitarbeiterZeile(TBenutzer pMitarbeiter)
      {
        Mitarbeiter = pMitarbeiter;
        // SortedDictionary keeps the days in date order and allows at most one entry per date.
        PlantagDaten = new SortedDictionary<DateTime, PlantagDaten>();
      }

      public TBenutzer Mitarbeiter { get; private set; }
      public SortedDictionary<DateTime, PlantagDaten> PlantagDaten { get; private set; }

      public int Sollzeit { get { return PlantagDaten.Sum(e => e.Value.Sollzeit); } }
      public string _Sollzeit { get { return KonvertierFunktionen.MinutenToString(Sollzeit, false, false); } }

      /// <summary>
      /// Days without a plan day add 0 to the plan target.
      /// </summary>
      public int PlanSollzeit { get { return PlantagDaten.Sum(e => e.Value.Plantag == null ? 0 : e.Value.Plantag.PlanSollzeit); } }
      public string _PlanSollzeit { get { return KonvertierFunktionen.MinutenToString(PlanSollzeit, false, false); } }

      public int Istzeit { get { return PlantagDaten.Sum(e => e.Value.Istzeit); } }
      public string _Istzeit { get { return KonvertierFunktionen.MinutenToString(Istzeit, false, false); } }
    }

    /// <summary>
    /// The count row of one plan template across the filter range.
    /// </summary>
    private class PlantagZeile
    {
      public PlantagZeile(TPlantagStamm pPlantagStamm, DateTime pVon, DateTime pBis)
      {
        PlantagStamm = pPlantagStamm;

        Summenwerte = new SortedDictionary<DateTime, PlantagSumme>();
        // An entry is pre-created for every day, so the lookups by date in SetzeSummenZelle and
        // AktualisierePlantagSummen never miss inside the range.
        for (DateTime lTag = pVon.Date; lTag <= pBis; lTag = lTag.AddDays(1))
        { Summenwerte.Add(lTag, new PlantagSumme()); }
      }

      /// <summary>
      /// PlantagSumme is a struct, so changing a count needs a read, a change and a write back of
      /// the dictionary entry, as AktualisierePlantagSummen does.
      /// </summary>
      public struct PlantagSumme { public int Anzahl; }

      public TPlantagStamm PlantagStamm { get; private set; }
      public SortedDictionary<DateTime, PlantagSumme> Summenwerte { get; private set; }

      public int AnzahlTotal { get { return Summenwerte.Sum(e => e.Value.Anzahl); } }

      /// <summary>
      /// For example, 3 assignments of a template whose PlanSollzeit is 480 give 1440.
      /// </summary>
      public int PlanSollzeit { get { return AnzahlTotal * PlantagStamm.PlanSollzeit; } }
      public string _PlanSollzeit { get { return KonvertierFunktionen.MinutenToString(PlanSollzeit, false, false); } }
    }

    /// <summary>
    /// Holds the data of the current build for the cell setters. OnPreRender clears it and refills
    /// it before rendering.
    /// </summary>
    private static class Daten
    {
      internal static void Clear()
      {
        Planungsansicht.Daten.mMitarbeiterZeilen.Clear();
        Planungsansicht.Daten.mPlantagZeilen.Clear();
      }

      /// <summary>
      /// ThreadStatic gives each thread its own collections. A thread that serves several requests
      /// keeps the previous request's data until Clear runs.
      /// </summary>
      [ThreadStatic] private static List<MitarbeiterZeile> sMitarbeiterZeilen;
      [ThreadStatic] private static Dictionary<TPlantagStamm, PlantagZeile> sPlantagZeilen;

      /// <summary>
      /// A ThreadStatic field is null on every thread other than the one that ran the type's
      /// initialisation, so the collections are created lazily on first access per thread.
      /// </summary>
      public static List<MitarbeiterZeile> mMitarbeiterZeilen { get { return sMitarbeiterZeilen ?? (sMitarbeiterZeilen = new List<MitarbeiterZeile>()); } }
      public static Dictionary<TPlantagStamm, PlantagZeile> mPlantagZeilen { get { return sPlantagZeilen ?? (sPlantagZeilen = new Dictionary<TPlantagStamm, PlantagZeile>()); } }
      public static readonly Dictionary<String, DateTime> mDatumDerSpalte = new Dictionary<string, DateTime>();

      /// <summary>
      /// Recomputes every template's count for each day from pVon.Date to pBis inclusive.
      /// </summary>
      public static void BerechnePlantagSummen(DateTime pVon, DateTime pBis)
      {
        for (DateTime lTag = pVon.Date; lTag <= pBis; lTag = lTag.AddDays(1))
        { AktualisierePlantagSummen(lTag); }
      }

      /// <summary>
      /// Counts, for one date, how many employees have a plan day of each registered template.
      /// Templates not yet in mPlantagZeilen are ignored. With two employees on template F, one on
      /// template S and only F registered, F gets 2 and S is skipped.
      /// </summary>
      internal static void AktualisierePlantagSummen(DateTime pDatum)
      {
        Dictionary<TPlantagStamm, PlantagZeile.PlantagSumme> lZeilenmaterial = new Dictionary<TPlantagStamm, PlantagZeile.PlantagSumme>();
        // Every registered template starts at 0, so a template no one uses on this date is written
        // back as 0 and does not keep an older count.
        foreach (var lKey in Planungsansicht.Daten.mPlantagZeilen.Keys)
        { lZeilenmaterial.Add(lKey, new PlantagZeile.PlantagSumme()); }

        foreach (MitarbeiterZeile lZeile in Planungsansicht.Daten.mMitarbeiterZeilen)
        {
          if (lZeile.PlantagDaten.ContainsKey(pDatum) && lZeile.PlantagDaten[pDatum].Plantag != null)
          {
            TPlantagStamm lPlantag = lZeile.PlantagDaten[pDatum].Plantag.PlantagStamm;

            if (lZeilenmaterial.ContainsKey(lPlantag))
            {
              PlantagZeile.PlantagSumme lSumme = lZeilenmaterial[lPlantag];
              lSumme.Anzahl = lSumme.Anzahl + 1;
              lZeilenmaterial[lPlantag] = lSumme;
            }
          }
        }

        // The counts for this date are written into every registered template row, overwriting
        // that day's previous values.
        foreach (TPlantagStamm lPlantag in Planungsansicht.Daten.mPlantagZeilen.Keys)
        {
          if (lZeilenmaterial.ContainsKey(lPlantag))
          { Planungsansicht.Daten.mPlantagZeilen[lPlantag].Summenwerte[pDatum] = lZeilenmaterial[lPlantag]; }
          else
          { Planungsansicht.Daten.mPlantagZeilen[lPlantag].Summenwerte[pDatum] = new PlantagZeile.PlantagSumme(); }
        }
      }
    }
  }
}
