/*
 * Renders a day-by-day table of employee booking entries for the date range held by the master
 * page. OnLoad runs only on the first request: it determines the highest Buchungsübersicht right
 * of the signed-in user and the users relevant to that user's rights, then fills the
 * employee/org-unit dropdown. OnPreRender runs on every request: it reads the dropdown selection,
 * picks the employees to show, loads their entries into mEinträge and builds a header row plus one
 * row per employee. ZeileErzeugen walks every day of the range and hands each cell to a
 * DelegateSetzeDatenZelle, either SetzeTitelZelle or a closure over the detail flags that looks
 * entries up in mEinträge, so entries must be loaded before rows are built. Exceptions in each
 * step are caught and passed to FehlerAnzeigen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcBuchungsübersicht;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public class Buchungsuebersicht : BasisSeite
    {
        // #################################################################### Für den Code wichtige Elemente //

        private List<TBuchungsEintrag> mEinträge;

        /// <summary>
        /// Fills one cell: a null pTag means the leading label/name column, a date means the column
        /// for that day.
        /// </summary>
        private delegate void DelegateSetzeDatenZelle(TableCell pAktuelleZelle, TBenutzer pMitarbeiter, DateTime? pTag);

        // #################################################################### Konstanten //

        private const string mCodeFürBild = @"<img height='16' src='images/{0}.png'/>";

        /// <summary>
        /// CSS class names for rows and cells; BP_ZelleMitSeparator is appended to day cells at the
        /// start of a month or week.
        /// </summary>
        private const string mCSS_Kopfzeile             = "BP_KopfZeile";
        private const string mCSS_Zeile                 = "BP_Zeile";
        private const string mCSS_Tabelle               = "BP_Table";
        private const string mCSS_ZelleMitSeparator     = "BP_ZelleMitSeparator";
        private const string mCSS_Zelle                 = "BP_Zelle";
        private const string mCSS_MitarbeiterSpalte     = "BP_MitarbeiterSpalte";

        // #################################################################### Steuerelemente //

        protected Panel mPanelKnoepfe;
        protected LinkButton mAntrag;
        protected LinkButton mAbmelden;
        protected MitarbeiterOEDropDown mMitarbeiterOEDropDown;
        protected Panel mPanel;
        protected Table mTabelle;

        // #################################################################### Konkrete Seite //

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                // The rights check and dropdown data are only set up here on the first request; on
                // postbacks the dropdown is not refilled by this method.
                if (!IsPostBack)
                {
                    // Ermittle die höchste Berechtigung für diese Funktion und Seite
                    TBenutzer lAngemeldeter = mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;
                    List<TBenutzer> lReMa   = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lAngemeldeter);
                    // Each relevant user's WebBuchungsübersicht right is turned into an int, the
                    // largest over lReMa is taken and the result is cast back to the enum.
                    RechtBuchungsübersicht lRecht = (RechtBuchungsübersicht) BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lReMa, lBE => (int) lBE.WebBuchungsübersicht);
                    switch (lRecht)
                    {
                        // Without the right the user is sent elsewhere and the method returns
                        // before the Antrag button is configured.
                        case RechtBuchungsübersicht.Nein:
                            GeheZurErstenSichtbarenSeite();
                            return;
                        case RechtBuchungsübersicht.Abteilung:
                        case RechtBuchungsübersicht.AlleMitarbeiter:
                            // Both granting rights fill the dropdown from the same org-unit set,
                            // all org units filtered by lReMa.
                            List<TOrgEinheit> lOEen     = BcOrgEinheiten.SucheOrgEinheitenBuchungsübersicht(TSZDBEx.SucheOrgEinheiten(mTSZDB, null, null), lReMa);
                            mMitarbeiterOEDropDown.SetzeDaten(lOEen, false, true, false);
                            break;
                        default:
                            // An enum value not handled above throws, and the exception ends up in
                            // FehlerAnzeigen below.
                            throw new ArgumentOutOfRangeException(nameof(lRecht));
                    }
                    
                    // der Default, kann nach dem Postback wieder anders sein.
                    mAntrag.Visible = AntragKannGestelltwerden();
                }
            }
            catch (Exception lEx)
            {
                FehlerAnzeigen(lEx);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            try
            {
                // The rights lookup is repeated because this runs on postbacks too, where OnLoad
                // skipped it.
                TBenutzer lAngemeldeter = mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;
                List<TBenutzer> lReMa   = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lAngemeldeter);

                // Wer darf welche Mitarbeiter sehen?
                MitarbeiterOEDropDown.Eintrag lAuswahl = mMitarbeiterOEDropDown.SelektierterEintrag();
                List<TBenutzer> lMaZumAnzeigen;
                // Guid.Empty as the selected ID means no single employee is chosen, so the whole
                // scope allowed by the right is shown.
                if (lAuswahl.ID == Guid.Empty)
                {
                    // Die Gesamte Abteilung
                    RechtBuchungsübersicht lRecht = (RechtBuchungsübersicht) BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lReMa, lBE => (int) lBE.WebBuchungsübersicht);
                    switch (lRecht)
                    {
                        case RechtBuchungsübersicht.Nein:
                            GeheZurErstenSichtbarenSeite();
                            return;
                        case RechtBuchungsübersicht.AlleMitarbeiter:
                            // With AlleMitarbeiter no org-unit filter is passed, so every employee
                            // the query returns is shown.
                            lMaZumAnzeigen      = TSZDBEx.SucheMitarbeiter(mTSZDB, null, null, null, null, null, null, true, null, null, null, null, null, null, null);
                            break;
                        case RechtBuchungsübersicht.Abteilung:
                            // With Abteilung only the IDs of the org units visible to lReMa are
                            // passed as filter.
                            List<Guid> lOeGuids = BcOrgEinheiten.SucheOrgEinheitenBuchungsübersicht(TSZDBEx.SucheOrgEinheiten(mTSZDB, null, null), lReMa).Select(lOE => lOE.Id).ToList();
                            lMaZumAnzeigen      = TSZDBEx.SucheMitarbeiter(mTSZDB, null, null, null, lOeGuids, null, null, true, null, null, null, null, null, null, null);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(nameof(lRecht));
                    }
                }
                else
                {
                    // Ein einzelnes Mitarbeiter der Abteilung
                    lMaZumAnzeigen          = TSZDBEx.SucheMitarbeiter(mTSZDB, null, null, lAuswahl.ID, null, null, null, true, null, null, null, null, null, null, null);
                }

                // Entries are stored in the field because SetzeDatenZelleMitDetails looks them up
                // per cell while the rows are built below.
                mEinträge   = BcBuchungsübersicht.SucheEinträge(mTSZDB, lMaZumAnzeigen.Select(o => o.IDDB).ToList(), mMasterPage.FilterVon, mMasterPage.FilterBis, mMasterPage.MeineSession.GlobaleDaten);

                // Aktuell angezeigte Zeilen
                IEnumerable<TBenutzer> lZeilen   = mEinträge.Select(lTS => lTS.TBenutzer).Distinct();
                // Rows come from the entries, not from lMaZumAnzeigen, so an employee without any
                // entry in the range gets no row; order is _Sortierung, then Id.
                lZeilen = lZeilen.OrderBy(lMA => lMA._Sortierung).ThenBy(lMA => lMA.Id);

                // Welche Details können angezeigt werden?
                List<DetailsBuchungsübersichtWert> lDetails = BcStellvertretungen.BestimmeDetails<DetailsBuchungsübersichtWert>(lReMa, lBE => lBE.DetailsBuchungsübersicht);
                // The detail-text flag only matters combined with another flag: it decides whether
                // bookings, model or holiday texts go into the tooltip.
                bool lDetailtexte       = lDetails.Contains(DetailsBuchungsübersichtWert.NochmalMitVerkürzungenAnzeigen);
                bool lFeiertage         = lDetails.Contains(DetailsBuchungsübersichtWert.Feiertage);
                bool lBuStatus          = lDetails.Contains(DetailsBuchungsübersichtWert.Buchungsstatus);
                bool lModellAnzeigen    = lDetails.Contains(DetailsBuchungsübersichtWert.AZModell);
                bool lBuchungenAnzeigen = lDetails.Contains(DetailsBuchungsübersichtWert.Buchungen);

                // Die einzelnen Zellen
                var lDelegate = new DelegateSetzeDatenZelle((a, b, c) => SetzeDatenZelleMitDetails(a, b, c, lBuchungenAnzeigen, lModellAnzeigen, lBuStatus, lFeiertage, lDetailtexte));

                // Die Überschrift
                ZeileErzeugen(SetzeTitelZelle, null, mCSS_Kopfzeile);

                // Die Mitarbeiter
                for (int i = 0; i < lZeilen.Count(); i++)
                {
                    // Every employee row uses the closure, so all cells share the same detail
                    // flags.
                    ZeileErzeugen(lDelegate, lZeilen.ElementAt(i), mCSS_Zeile);
                }

                base.OnPreRender(e);
            }
            catch (Exception lEx)
            {
                FehlerAnzeigen(lEx);
            }
        }

        // #################################################################### Trivialitäten //

        private void SetzeTitelZelle(TableCell pZelle, TBenutzer pMitarbeiter, DateTime? pTag)
        {
            try
            {
                if (pTag.HasValue)
                {
                    // Builds the weekday abbreviation, a line break and day.month without leading
                    // zeros, e.g. 5 March gives "…<br/>5.3"; the abbreviation depends on the
                    // current culture.
                    string lText    = pTag.Value.ToString("ddd") + "<br/>" + pTag.Value.Day.ToString("0") + "." + pTag.Value.Month.ToString("0");
                    // Today's column is set in bold.
                    if (pTag.Value.Date == DateTime.Now.Date)
                    {
                        lText   = "<b>" + lText + "</b>";
                    }
                    pZelle.Text         = lText;
                    pZelle.ToolTip      = pTag.Value.ToString(DatumsFormat.VollesFormatMitWochenTag);

                    // Weekend columns get a light gray background in the header only.
                    if (pTag.Value.DayOfWeek == DayOfWeek.Saturday || pTag.Value.DayOfWeek == DayOfWeek.Sunday)
                    {
                        pZelle.BackColor    = System.Drawing.Color.LightGray;
                    }
                }
                else
                {
                    // The header's first cell labels the employee column.
                    pZelle.Text     = Texte.Mitarbeiter;
                    pZelle.CssClass = mCSS_MitarbeiterSpalte;
                }
            }
            catch (Exception lEx)
            {
                FehlerAnzeigen(lEx);
            }
        }

        private void SetzeDatenZelleMitDetails(TableCell pZelle, TBenutzer pMitarbeiter, DateTime? pTag, bool pBuchungenanzeigen, bool pAZModellAnzeigen, bool pBuchungsstatusAnzeigen, bool pFeiertageAnzeigen, bool pDetailtexte)
        {
            try
            {
                if (pTag.HasValue)
                {
                    // Matches on user Id and exact DateTime, so entry dates must equal the day
                    // values built in ZeileErzeugen.
                    TBuchungsEintrag lTS    = mEinträge.Where(x => x.TBenutzer.Id == pMitarbeiter.Id && x.Datum == pTag).FirstOrDefault();
                    // A missing entry leaves the cell empty; ZeileErzeugen still gives it its CSS
                    // class afterwards.
                    if (lTS == null)
                    {
                        // Keine Daten, also auch nichts anzeigen
                        return;
                    }
                    // Each detail text goes into the tooltip only if both its own flag and
                    // pDetailtexte are set.
                    pZelle.ToolTip              = BcÜbersichten.BestimmeÜbersichtsTooltip(lTS.Buchungen, lTS.TFeiertag?.Name, lTS.TTagesprogramm?.Name, lTS.Plantag?.PlantagStamm._KürzelBezeichnung, pBuchungenanzeigen && pDetailtexte, pAZModellAnzeigen && pDetailtexte, pFeiertageAnzeigen && pDetailtexte);

                    // When bookings may be shown the cell is colored by working time, otherwise by
                    // day type.
                    BcÜbersichten.BuchungsfarbeWert lAnzeige = pBuchungenanzeigen ? BcÜbersichten.BuchungsfarbeWert.Arbeitszeit : BcÜbersichten.BuchungsfarbeWert.Tagesart;
                    var lBildInfo               = BcÜbersichten.BestimmeBildParameter(lTS.Buchungen, lTS.TFeiertag?.Name, lTS.TTagesprogramm, pAZModellAnzeigen, lAnzeige, pBuchungsstatusAnzeigen, pFeiertageAnzeigen);
                    BcWebÜbersichten.SetzeBildEinerZelle(pZelle, lBildInfo, Request);
                }
                else
                {
                    // The name is HTML-encoded because Text is written out as markup.
                    pZelle.Text     = Server.HtmlEncode(pMitarbeiter._Name);
                    pZelle.CssClass = mCSS_MitarbeiterSpalte;
                }
            }
            catch (Exception lEx)
            {
                FehlerAnzeigen(lEx);
            }
        }

        private void ZeileErzeugen(DelegateSetzeDatenZelle pZellenInhaltSetzen, TBenutzer pMitarbeiter, string pCssClass)
        {
            try
            {
                TableRow lZeilenAnzeige = new TableRow();
                lZeilenAnzeige.CssClass = pCssClass;

                TableCell lCell = new TableCell();
                // The first cell is the label/name column, marked by the null day.
                pZellenInhaltSetzen(lCell, pMitarbeiter, null);

                lZeilenAnzeige.Cells.Add(lCell);

                // The range is inclusive: FilterVon on the 1st and FilterBis on the 7th give 7 day
                // cells plus the name cell; if FilterBis is before FilterVon only the name cell is
                // added.
                for (DateTime lTag = mMasterPage.FilterVon; lTag <= mMasterPage.FilterBis; lTag = lTag.AddDays(1))
                {
                    lCell = new TableCell();
                    pZellenInhaltSetzen(lCell, pMitarbeiter, lTag);
                    // The CSS class is assigned after the delegate ran, replacing any class the
                    // delegate set on a day cell.
                    lCell.CssClass  = mCSS_Zelle;

                    // Example: a Monday, or the 1st of a month on any weekday, gets the extra
                    // separator class.
                    if (lTag.Day == 1 || lTag.DayOfWeek == DayOfWeek.Monday)
                    {
                        lCell.CssClass += " " + mCSS_ZelleMitSeparator;
                    }

                    lZeilenAnzeige.Cells.Add(lCell);
                }
                // Rows appear in call order, so the header row comes first because OnPreRender
                // creates it before the employee rows.
                mTabelle.Rows.Add(lZeilenAnzeige);
            }
            catch (Exception lEx)
            {
                FehlerAnzeigen(lEx);
            }
        }
    }
}
