/*
 * Code-behind for the bookings page. On each request it checks the logged-in user's own right and
 * the delegated rights, fills the MitarbeiterOEDropDown, and then does one of two things with the
 * selected employee's bookings in the master page's FilterVon/FilterBis range: binds them to a
 * repeater, or streams them as a PDF report. Most of the work happens in OnPreRender, which runs
 * after the click handlers, so a flag set by a button click is seen in the same request.
 * OnPreRender also sets mBearbeitenAnzeigen before DataBind, and mTabelle_ItemDataBound reads it
 * for each row. The two navigation buttons pass the selected dropdown ID to other pages via
 * Server.Transfer.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Buchungen : BasisSeite
    {
        /// <summary>
        /// Starts as true and is overwritten in OnPreRender before the repeater is bound; since a
        /// page object lives for one request only, the value never carries over between requests.
        /// </summary>
        private bool mBearbeitenAnzeigen = true;
        /// <summary>
        /// Set only by mButtonAuswertung_Click. Control events fire before PreRender, so
        /// OnPreRender sees it in the same postback and outputs a PDF instead of binding the table.
        /// </summary>
        private bool mBerichtausgeben = false;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                bool PostBack = IsPostBack;
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }

            // Visibility of the request button is set again in OnPreRender, so this value is the
            // one rendered only if OnPreRender stops before reaching that point.
            mAntrag.Visible = AntragKannGestelltwerden();
        }

        protected override void OnPreRender(EventArgs e)
        {
            try
            {
                TBenutzer lAngemeldeterBenutzer = mMasterPage.MeineSession.AngemeldeterBenutzer;
                TOrgEinheit lOrgEinheit = lAngemeldeterBenutzer.TOrgEinheit;

                Berechtigung lBerechtigungAngemeldeterBenutzer = lAngemeldeterBenutzer.TBerechtigung._Berechtigung;
                // BcStellvertretungen supplies the users whose rights count for the logged-in
                // user. The foreign-right checks in this method and in
                // BearbeitenDerAngezeigtenBuchungenMöglich are taken over this list.
                List<TBenutzer> lRelevanteBenutzer = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lAngemeldeterBenutzer);

                // The highest foreign-bookings right among the relevant users. Rights are compared
                // as int values, so the enum order defines which right is greater.
                Berechtigung.RechtFremdeBuchungenImWeb lRechtFremdeImWeb =
                    (Berechtigung.RechtFremdeBuchungenImWeb)BcStellvertretungen.
                        BestimmeGrösstesRechtAufFunktion(lRelevanteBenutzer, lBR => (int)lBR.WebFremdeBuchungenBearbeiten);
                
                // Users with neither an own-bookings right nor any foreign right are sent to
                // another page before anything is queried or bound. The return also skips
                // base.OnPreRender.
                if (lBerechtigungAngemeldeterBenutzer.WebBuchungenBearbeiten ==
                        Berechtigung.RechtEigeneBuchungenImWeb.KeineBuchungen &&
                    lRechtFremdeImWeb == Berechtigung.RechtFremdeBuchungenImWeb.KeineMASuchen)
                {
                    GeheZurErstenSichtbarenSeite();
                    return;
                }

                // The dropdown is filled with org units only on the first request, not on
                // postbacks. Only org units where the relevant users hold at least
                // BuchungenAnzeigen are offered.
                if (!IsPostBack)
                {
                    List<TOrgEinheit> OrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenFremdeBuchungenImWeb(
                        TSZDBEx.SucheOrgEinheiten(mTSZDB), lRelevanteBenutzer,
                        Berechtigung.RechtFremdeBuchungenImWeb.BuchungenAnzeigen);
                    mMitarbeiterOEDropDown.SetzeDaten(OrgEinheiten, true, false, false);
                }

                // The user's own name is added to the dropdown only when their own right is at least
                // EigeneBuchungen, and it is removed otherwise. This check runs on every request,
                // so a change in the right takes effect on the next postback.
                if (lBerechtigungAngemeldeterBenutzer.WebBuchungenBearbeiten >=
                    Berechtigung.RechtEigeneBuchungenImWeb.EigeneBuchungen)
                {
                    mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(lAngemeldeterBenutzer);
                }
                else
                {
                    mMitarbeiterOEDropDown.EntferneMitarbeiter(lAngemeldeterBenutzer);
                }

                MitarbeiterOEDropDown.Eintrag Eintrag = mMitarbeiterOEDropDown.SelektierterEintrag();

                // The two buttons and the per-row edit links share one result. It must be computed
                // before mTabelle.DataBind below, because mTabelle_ItemDataBound reads
                // mBearbeitenAnzeigen.
                mNeueBuchung.Visible =
                    mMehrfachBuchung.Visible =
                        mBearbeitenAnzeigen = BearbeitenDerAngezeigtenBuchungenMöglich(Eintrag.ID, lBerechtigungAngemeldeterBenutzer, lRelevanteBenutzer);

                mAntrag.Visible = AntragKannGestelltwerden();

                VorhandeneAuftragsStammdaten =
                    BcAuftragstamm.BestimmeVorhandeneStammdaten(mTSZDB, mMasterPage.MeineSession.GlobaleDaten.Lizenz);

                List<TBuchung> Buchungen;
                // Bookings are listed only when an entry of type MA is selected; any other entry,
                // or no selection, yields an empty table or an empty report.
                if (Eintrag is null || Eintrag.Typ != MitarbeiterOEDropDown.Eintrag.EintragTypWert.MA)
                {
                    Buchungen = new List<TBuchung>();
                }
                else
                {
                    bool bolGerätectrlUeberfaellig = BcGeräte.SindGeräteÜberfällig(mTSZDB, mMasterPage.MeineSession.GlobaleDaten);
                    // The overdue-device flag and the selected ID are handed to
                    // BcBuchungen.BildeBuchungen, so that call runs before the bookings are read
                    // below.
                    BcBuchungen.BildeBuchungen(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, bolGerätectrlUeberfaellig, Eintrag.ID);

                    // The query is limited to the selected employee ID and to the master page's
                    // FilterVon to FilterBis range.
                    Buchungen = TSZDBEx.SucheBuchungen(mTSZDB, mMasterPage.FilterVon, mMasterPage.FilterBis,
                        Eintrag.ID);

                    // Nach Benutzer und Datum sortieren.
                    Buchungen =
                        (from lBu in Buchungen
                        orderby lBu.TBenutzer._Name, lBu.Datum descending, lBu.Kommt descending
                        select lBu).ToList();
                }

                // In the PDF branch, the report is built from the same list with
                // TAnzeigeFilter.NächsteBuchungen, exported into a memory stream and sent out as
                // Buchungen.pdf. The repeater is not bound and base.OnPreRender is not called
                // here.
                if (mBerichtausgeben)
                {
                    var Bericht = FacBerichte.LiefereBuchungsBericht(Buchungen, mMasterPage.FilterVon, mMasterPage.FilterBis,
                                                                     TAnzeigeFilter.NächsteBuchungen, null,
                                                                     mMasterPage.MeineSession.GlobaleDaten);
                    var Exporter = FacBerichte.PDFExporter();

                    MemoryStream lMemByteArray = new MemoryStream();
                    Exporter.Export(Bericht, lMemByteArray);

                    BinärdatenAusgeben(this, lMemByteArray.ToArray(), "Buchungen.pdf", true);
                }
                else
                {
                    // Binding raises mTabelle_ItemDataBound once per booking, after
                    // mBearbeitenAnzeigen has been set above.
                    mTabelle.DataSource = Buchungen;
                    mTabelle.DataBind();
                    base.OnPreRender(e);
                }
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        private bool NeueBuchungIstMöglich(Guid pMAAuswahlID, Berechtigung pBerechtigungAngemeldeterBenutzer, List<TBenutzer> pRelevanteBenutzer)
        {
            if (pMAAuswahlID == mMasterPage.MeineSession.AngemeldeterBenutzer.Id)
            {
                return pBerechtigungAngemeldeterBenutzer.WebBuchungenBearbeiten >=
                       Berechtigung.RechtEigeneBuchungenImWeb.EigeneBuchungenEigenesTermOrAbtl;
            }

            return
                BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(pRelevanteBenutzer,
                                                                     lBE =>
                                                                     (int)lBE.WebFremdeBuchungenBearbeiten) >=
                (int)Berechtigung.RechtFremdeBuchungenImWeb.EigeneTärifsTerminalUndAbtl;
        }

        /// <summary>
        /// For the user's own ID, the own right must reach EigeneBuchungenEigenesTermOrAbtl. For
        /// any other ID, the employee is looked up, and the foreign right the relevant users hold
        /// over that employee's org units must reach EigeneTärifsTerminalUndAbtl.
        /// </summary>
        private bool BearbeitenDerAngezeigtenBuchungenMöglich(Guid pMAAuswahlID, Berechtigung pBerechtigungAngemeldeterBenutzer, List<TBenutzer> pRelevanteBenutzer)
        {
            if (pMAAuswahlID == mMasterPage.MeineSession.AngemeldeterBenutzer.Id)
            {
                return pBerechtigungAngemeldeterBenutzer.WebBuchungenBearbeiten >= Berechtigung.RechtEigeneBuchungenImWeb.EigeneBuchungenEigenesTermOrAbtl;
            }

            var lTBenutzer = TSZDBEx.SucheMitarbeiter(mTSZDB, pMAAuswahlID).FirstOrDefault();

            // An ID with no matching employee gives false, which hides both buttons and all edit
            // links.
            if (lTBenutzer is null)
            {
                return false;
            }

            return BcStellvertretungen.BestimmeRechtAufFremdeBuchungenImWeb(pRelevanteBenutzer, lTBenutzer.OrgEinheiten) >=
                   Berechtigung.RechtFremdeBuchungenImWeb.EigeneTärifsTerminalUndAbtl;
        }

        protected void mNeueBuchung_Click(object sender, EventArgs e)
        {
            try
            {
                Guid MitarbeiterRadID = mMitarbeiterOEDropDown.SelektierterEintrag().ID;
                // Server.Transfer runs the detail page in the same request, with the selected ID
                // as query value MitarbeiterID, e.g. BuchungsDetail.aspx?MitarbeiterID=<guid>.
                Server.Transfer(string.Format("{0}.aspx?{1}={2}", "BuchungsDetail", "MitarbeiterID", MitarbeiterRadID));
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        protected void mMehrfachBuchung_Click(object sender, EventArgs e)
        {
            try
            {
                Guid MitarbeiterRadID = mMitarbeiterOEDropDown.SelektierterEintrag().ID;
                // Same hand-off as mNeueBuchung_Click, but to BuchungMehrfach.aspx.
                Server.Transfer(string.Format("{0}.aspx?{1}={2}", "BuchungMehrfach", "MitarbeiterID", MitarbeiterRadID));
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Recomputed from the license in each OnPreRender that gets past the rights check, before
        /// the repeater is bound.
        /// </summary>
        public BcAuftragstamm.VorhandeneStammdaten VorhandeneAuftragsStammdaten { get; private set; }

        protected void mButtonAuswertung_Click(object sender, EventArgs e)
        {
            mBerichtausgeben = true;
        }


        protected void mTabelle_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Items whose data item is not a TBuchung are left untouched.
            if (!(e.Item.DataItem is TBuchung lDataItem)) return;

            var lImage = e.Item.FindControl("mImageStatus") as Image;
            if (lImage != null)
            {
                // Each listed status gets its own icon. Bestätigt sets no tooltip, and a status
                // not listed here leaves the image as it was.
                switch (lDataItem._BuchungsStatus)
                {
                    case BuchungsStatus.Bestätigt:
                        lImage.ImageUrl = "./images/check_48.png";
                        break;
                    case BuchungsStatus.Modifiziert:
                        lImage.ImageUrl = "./images/check_edit_48.png";
                        lImage.ToolTip = Texte.BuchungModifiziert;
                        break;
                    case BuchungsStatus.FehlerHängig:
                        lImage.ImageUrl = "./images/remove_48.png";
                        lImage.ToolTip = Texte.FehlerHängig;
                        break;
                    case BuchungsStatus.AntragHängig:
                        lImage.ImageUrl = "./images/caution_48.png";
                        lImage.ToolTip = Texte.AntragHängig;
                        break;
                    case BuchungsStatus.AntragHängigModifiziert:
                        lImage.ImageUrl = "./images/caution_edit_48.png";
                        lImage.ToolTip = Texte.AntragHängigModifiziert;
                        break;
                    case BuchungsStatus.Provisorisch:
                        lImage.ImageUrl = "./images/executive_write_48.png";
                        lImage.ToolTip = Texte.Provisorisch;
                        break;
                }
            }

            var lImageBearbeiten = e.Item.FindControl("mImageBearbeiten") as Image;
            if (lImageBearbeiten != null)
            {
                // A booking without a TAbschluss shows an edit icon. One with a TAbschluss shows a
                // lock icon whose tooltip gives the Abschluss name and its date in the full
                // weekday format.
                if (lDataItem.TAbschluss is null)
                {
                    lImageBearbeiten.ImageUrl = "./images/edit_48.png";
                }
                else
                {
                    lImageBearbeiten.ImageUrl = "./images/lock_48.png";
                    lImageBearbeiten.ToolTip = lDataItem.TAbschluss.Name + " (" + lDataItem.TAbschluss.Datum.ToString(DatumsFormat.VollesFormatMitWochenTag) + ")";
                }
            }

            // Each label is looked up by ID and filled only if the item template contains it.
            var lDatum = e.Item.FindControl("mDatum") as Label;
            if (lDatum != null)
            {
                lDatum.Text = lDataItem.Datum.ToString(DatumsFormat.VollesFormatMitWochenTag);
            }

            var lMitarbeiter = e.Item.FindControl("mMitarbeiter") as Label;
            if (lMitarbeiter != null)
            {
                // The name and the other free-text fields below (booking type, error description,
                // comment, Auftrag, Arbeitsschritt, Kostenstelle) are HTML-encoded before they go
                // into label text.
                lMitarbeiter.Text = Server.HtmlEncode(lDataItem.TBenutzer._Name);
            }

            var lKommt = e.Item.FindControl("mStart") as Label;
            if (lKommt != null)
            {
                lKommt.Text = lDataItem._Kommt;
            }

            var lGeht = e.Item.FindControl("mStop") as Label;
            if (lGeht != null)
            {
                lGeht.Text = lDataItem._Geht;
            }

            var lDauer = e.Item.FindControl("mDauer") as Label;
            if (lDauer != null)
            {
                lDauer.Text = lDataItem._Dauer;
            }

            var lBuchungsart = e.Item.FindControl("mBuchungsart") as Label;
            if (lBuchungsart != null)
            {
                lBuchungsart.Text = Server.HtmlEncode(lDataItem.TBuchungsArt.Name);
            }

            var lInformation = e.Item.FindControl("mInformation") as Label;
            if (lInformation != null)
            {
                if (lDataItem.TFehlerArt is null)
                {
                    lInformation.Text = string.Empty;
                }
                else
                {
                    lInformation.Text = Server.HtmlEncode(lDataItem.TFehlerArt.Beschreibung);
                }
            }

            var lKommentar = e.Item.FindControl("mKommentar") as Label;
            if (lKommentar != null)
            {
                lKommentar.Text = Server.HtmlEncode(lDataItem.FehlerKommentar);
            }

            var lAuftrag = e.Item.FindControl("mAuftrag") as Label;
            if (lAuftrag != null)
            {
                lAuftrag.Text = Server.HtmlEncode(lDataItem.Auftrag);
            }

            var lArbeitsschritt = e.Item.FindControl("mArbeitsschritt") as Label;
            if (lArbeitsschritt != null)
            {
                lArbeitsschritt.Text = Server.HtmlEncode(lDataItem.Arbeitsschritt);
            }

            var lKostenstelle = e.Item.FindControl("mKostenstelle") as Label;
            if (lKostenstelle != null)
            {
                lKostenstelle.Text = Server.HtmlEncode(lDataItem.Kostenstelle);
            }

            var lEdit = e.Item.FindControl("mBearbeiten") as HyperLink;
            if (lEdit != null)
            {
                // The link gets a target only when the booking has no Abschluss and editing is
                // allowed for the current selection. Otherwise its text is emptied and NavigateUrl
                // stays unset.
                if (lDataItem.TAbschluss is null && mBearbeitenAnzeigen)
                {
                    lEdit.NavigateUrl = string.Format("BuchungsDetail.aspx?BuchungsID={0}", lDataItem.Id);
                }
                else
                {
                    lEdit.Text = string.Empty;
                }
            }
        }


    }
}
