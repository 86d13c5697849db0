/*
 * Shows the requests of the employees the signed-in user may decide on, and lets that user approve
 * or reject them one row at a time. Each request first gathers the users whose rights count and
 * keeps the highest web approval right among them. The first request also fills the status and
 * org-unit filters, or leaves the page if that right is Nein. Button clicks change and save one
 * request. OnPreRender then reruns the search with the current filters and rebinds the repeater,
 * and every row is formatted by FormatiereRepeaterItem.
 */
using Newtonsoft.Json.Bson;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Antraege : BasisSeite
    {
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                // Runs on every request, postbacks included, because the two fields are plain
                // members that do not survive between requests, and the click handler and row
                // formatting read them later.
                var lAngemeldeterMitarbeiter = this.mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter;
                this.mRelevanteBenutzer = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter
                                                                    (this.mTSZDB, this.mMasterPage.MeineSession.GlobaleDaten, lAngemeldeterMitarbeiter);

                // Wird im Moment nur auf Rang hin überprüft
                this.mAktuelleBerechtigung = (RechtAnträgeBewilligenImWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion
                                                                    (this.mRelevanteBenutzer, lBE => (int)lBE.WebAnträge);

                // The list items are built only once; on postbacks the dropdowns are expected to
                // keep their items and selection from view state.
                if (!IsPostBack)
                {
                    // Initialisierung des Filters
                    // ---------------------------
                    // Suchmaske nicht anzeigen
                    this.mMasterPage.FilterAnzeigen = false;

                    // Initialisierung Statusliste
                    this.mDropDownStatus.Items.Clear();
                    // Each value is the status enum's integer as a string, which SucheAnträge
                    // parses back with Int32.TryParse.
                    this.mDropDownStatus.Items.Add(new ListItem(Texte.AntragStatusOffen, ((int)TAntrag.AntragsStatus.Offen).ToString()));
                    this.mDropDownStatus.Items.Add(new ListItem(Texte.AntragStatusBewilligt, ((int)TAntrag.AntragsStatus.Bewilligt).ToString()));
                    this.mDropDownStatus.Items.Add(new ListItem(Texte.AntragStatusAbgelehnt, ((int)TAntrag.AntragsStatus.Abgelehnt).ToString()));
                    // The empty value makes TryParse fail later, so the search gets a null status,
                    // meaning no status filter.
                    this.mDropDownStatus.Items.Add(new ListItem(Texte.DropDownAlle, ""));
                    // Index 0 is the first item added, so the list starts filtered to open
                    // requests.
                    this.mDropDownStatus.SelectedIndex = 0;

                    switch (this.mAktuelleBerechtigung)
                    {
                        // Auf diesen Anträgen ist er gar nicht berechtigt => zur nächsten Startseite wechseln
                        case RechtAnträgeBewilligenImWeb.Nein:
                            // The return skips filling the org-unit dropdown, which is pointless
                            // without any approval right.
                            this.GeheZurErstenSichtbarenSeite();
                            return;
                        // Initialisierung OrgEinheiten-Liste
                        case RechtAnträgeBewilligenImWeb.JaAberNurAnträgeEigenerUntergebener:
                        case RechtAnträgeBewilligenImWeb.JaAberNurBestätigteAntärgeEigenerUntergebener:
                        case RechtAnträgeBewilligenImWeb.Ja:
                            // The org units offered are narrowed to those where the relevant users
                            // may approve requests in the web.
                            var lOEListe = BcOrgEinheiten.SucheOrgEinheitenAnträgeBewilligenImWeb
                            (TSZDBEx.SucheOrgEinheiten(this.mTSZDB), this.mRelevanteBenutzer);
                            this.mMitarbeiterOEDropDown.SetzeDaten(lOEListe, true, true);
                            break;
                    }
                }
            }
            catch (Exception x)
            {
                // Errors are shown on the page instead of propagating, so the page still renders.
                this.FehlerAnzeigen(x);
            }
        }

        protected void mAktion_Click(object sender, ImageClickEventArgs e)
        {
            var lBtn = sender as ImageButton;

            if (lBtn != null)
            {
                // CommandArgument holds the request ID that FormatiereRepeaterItem wrote onto the
                // button.
                Guid lAntragID = new Guid(lBtn.CommandArgument);

                // Antrag laden und Begründung übernehmen
                TAntrag lAntrag = this.mTSZDB.SucheAnträge(pID: lAntragID).FirstOrDefault();
                // Relies on the button sitting directly in the repeater item, so the reason text
                // box of the same row can be found by its ID.
                var lRepeaterItem = lBtn.Parent as RepeaterItem;
                var lBegründung = lRepeaterItem.FindControl("mBegründung") as TextBox;
                // An empty box stores null; otherwise the text is trimmed, so a box holding only
                // spaces stores an empty string, not null.
                lAntrag.Begründung = string.IsNullOrEmpty(lBegründung?.Text) ? null : lBegründung.Text.Trim();

                // Antrag bewilligen oder ablehnen
                if (lBtn.CommandName == "AntragBewilligen")
                {
                    // Any command name other than "AntragBewilligen" rejects the request; either
                    // way the signed-in user's ID is passed to the business call before saving.
                    BcAntrag.AntragBewilligen(this.mTSZDB, lAntrag, this.mMasterPage.MeineSession.AngemeldeterBenutzer.Id);
                }
                else
                {
                    BcAntrag.AntragAblehnen(lAntrag, this.mMasterPage.MeineSession.AngemeldeterBenutzer.Id);
                }

                // Speichern
                this.Speichern();

                // Repeater-Item aktualisieren
                this.FormatiereRepeaterItem(lRepeaterItem, lAntrag);
            }
        }

        /// <summary>
        /// Runs after the click handlers of a postback, so the list reflects changes just saved and
        /// the filters just chosen.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            try
            {
                this.SucheAnträge();
            }
            catch (Exception x)
            {
                this.FehlerAnzeigen(x);
            }
        }

        /// <summary>
        /// Users whose rights count for the signed-in user, rebuilt in OnLoad on every request.
        /// </summary>
        private List<TBenutzer> mRelevanteBenutzer;

        /// <summary>
        /// Highest web approval right among mRelevanteBenutzer, which decides button visibility per
        /// row.
        /// </summary>
        private RechtAnträgeBewilligenImWeb mAktuelleBerechtigung;

        /// <summary>
        /// Die Suche nach Anträgen durchführen.
        /// </summary>
        private void SucheAnträge()
        {
            // Liste Benutzer
            MitarbeiterOEDropDown.Eintrag lEintrag = this.mMitarbeiterOEDropDown.SelektierterEintrag();
            List<TBenutzer> lBenutzerListe;
            switch (lEintrag.Typ)
            {
                // Collects every employee of every org unit the relevant users may approve in; an
                // employee in two such units appears twice, as no Distinct is applied.
                case MitarbeiterOEDropDown.Eintrag.EintragTypWert.Alle:
                    lBenutzerListe = BcOrgEinheiten.SucheOrgEinheitenAnträgeBewilligenImWeb(this.mTSZDB.SucheOrgEinheiten(), this.mRelevanteBenutzer)
                                            .SelectMany(lOE => lOE.Mitarbeiter, (lOE, lMA) => lMA)
                                            .ToList<TBenutzer>();
                    break;
                case MitarbeiterOEDropDown.Eintrag.EintragTypWert.OE:
                    // Only employees of the selected org unit.
                    lBenutzerListe = TSZDBEx.SucheMitarbeiter(this.mTSZDB, pOrgEinheitID: lEintrag.ID);
                    break;
                case MitarbeiterOEDropDown.Eintrag.EintragTypWert.MA:
                    // Only the selected employee, wrapped in a one-element ID list.
                    lBenutzerListe = TSZDBEx.SucheMitarbeiter(this.mTSZDB, pMitarbeiterIDs: new List<Guid> { lEintrag.ID });
                    break;
                default:
                    // An unknown entry type yields an empty user list, so no applicant IDs are
                    // passed to the search.
                    lBenutzerListe = new List<TBenutzer>();
                    break;
            }

            // Antragsstatus auslesen
            int lStatusWert;
            TAntrag.AntragsStatus? lAntragStatus;
            // For "Alle" the value is empty, TryParse returns false and lAntragStatus becomes
            // null.
            if (Int32.TryParse(this.mDropDownStatus.SelectedValue, out lStatusWert))
            {
                lAntragStatus = (TAntrag.AntragsStatus)lStatusWert;
            }
            else
            {
                lAntragStatus = null;
            }

            // Liste Anträge
            var lBenutzerIDs = lBenutzerListe.Select(o => o.IDDB).ToList<Guid>();
            // Results are then sorted by start date newest first, then request date newest first,
            // then kind name and applicant name ascending.
            var lAnträge = this.mTSZDB.SucheAnträge(pAntragStatus: lAntragStatus, pAntragstellerIDs: lBenutzerIDs);

            // Anträge formatieren & sortieren
            lAnträge = lAnträge
                        .OrderByDescending(lAntrag => lAntrag.Von)
                        .ThenByDescending(lAntrag => lAntrag.Antragsdatum)
                        .ThenBy(lAntrag => lAntrag.Art.Name)
                        .ThenBy(lAntrag => lAntrag.Antragsteller._Name)
                        .ToList();

            // Binden
            this.mAnträgeRepeater.DataSource = lAnträge;
            // DataBind raises ItemDataBound once per item, which formats each row.
            this.mAnträgeRepeater.DataBind();
        }

        protected void mAnträgeRepeater_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            TAntrag lAntrag = e.Item.DataItem as TAntrag;
            // Header, footer and separator items carry no data item, so they are skipped.
            if (lAntrag == null) return;

            this.FormatiereRepeaterItem(e.Item, lAntrag);
        }

        /// <param name="pRepeaterItem"></param>
        /// <param name="pAntrag"></param>
        private void FormatiereRepeaterItem(RepeaterItem pRepeaterItem, TAntrag pAntrag)
        {
            // Status (Icon)
            var lImageStatus = pRepeaterItem.FindControl("mImageStatus") as Image;
            if (lImageStatus != null)
            {
                // Erfasst gets its own icon even though it is not offered in the status filter;
                // any other status throws, and during OnPreRender that exception is caught and
                // displayed.
                switch (pAntrag.Status)
                {
                    case TAntrag.AntragsStatus.Offen:
                        lImageStatus.ImageUrl = "./images/caution_48.png";
                        break;
                    case TAntrag.AntragsStatus.Erfasst:
                        lImageStatus.ImageUrl = "./images/caution_edit_48.png";
                        break;
                    case TAntrag.AntragsStatus.Bewilligt:
                        lImageStatus.ImageUrl = "./images/caution_ok_48.png";
                        // Only decided requests get a tooltip; open and recorded ones show the
                        // icon alone.
                        lImageStatus.ToolTip = Server.HtmlEncode(Texte.AntragIstBewilligt);
                        break;
                    case TAntrag.AntragsStatus.Abgelehnt:
                        lImageStatus.ImageUrl = "./images/caution_del_48.png";
                        lImageStatus.ToolTip = Server.HtmlEncode(Texte.AntragIstAbgelehnt);
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }

            // Antragsart (bzw. Ferien/Krank)
            var lArt = pRepeaterItem.FindControl("mArt") as Label;
            if (lArt != null)
            {
                // Label text is rendered as raw HTML, so user-entered values are encoded first.
                lArt.Text = Server.HtmlEncode(pAntrag.Art.Name);
            }

            // Antragsteller
            var lMitarbeiter = pRepeaterItem.FindControl("mMitarbeiter") as Label;
            if (lMitarbeiter != null)
            {
                lMitarbeiter.Text = Server.HtmlEncode(pAntrag.Antragsteller._Name);
            }

            // Beschreibung
            var lBeschreibung = pRepeaterItem.FindControl("mBeschreibung") as Label;
            if (lBeschreibung != null)
            {
                lBeschreibung.Text = Server.HtmlEncode(pAntrag.Beschreibung);
            }

            // Stellvertretung des Abwesenden
            var lStellvertretung = pRepeaterItem.FindControl("mStellvertretung") as Label;
            if (lStellvertretung != null)
            {
                // Without a substitute the name is null, so the label stays empty.
                lStellvertretung.Text = Server.HtmlEncode(pAntrag.Stellvertretung?._Name);
            }

            // Von / Bis / Dauer
            var lVon = pRepeaterItem.FindControl("mVon") as Label;
            if (lVon != null)
            {
                lVon.Text = pAntrag.Von.ToString(DatumsFormat.VollesFormatMitWochenTag);
            }
            var lBis = pRepeaterItem.FindControl("mBis") as Label;
            if (lBis != null)
            {
                lBis.Text = pAntrag.Bis.ToString(DatumsFormat.VollesFormatMitWochenTag);
            }
            var lDauer = pRepeaterItem.FindControl("mDauer") as Label;
            lDauer.Text = pAntrag._Dauer;

            // Erstelldatum
            var lAntragsdatum = pRepeaterItem.FindControl("mAntragsdatum") as Label;
            if (lAntragsdatum != null)
            {
                // The request date is nullable; a missing date shows as empty text.
                if (pAntrag.Antragsdatum != null)
                { lAntragsdatum.Text = pAntrag.Antragsdatum.Value.ToString(DatumsFormat.VollesFormatMitWochenTag); }
                else
                { lAntragsdatum.Text = ""; }
            }

            // Begründung
            Boolean lBenutzerIstBerechtigt;
            // With JaAberNurAnträgeEigenerUntergebener, the user may decide any listed request
            // except their own: if the applicant's ID equals the signed-in user's ID, the buttons
            // stay hidden. Ja and the confirmed-only right allow every listed row, and Nein allows
            // none.
            switch (mAktuelleBerechtigung)
            {
                case RechtAnträgeBewilligenImWeb.JaAberNurAnträgeEigenerUntergebener:
                    lBenutzerIstBerechtigt = pAntrag.Antragsteller.Id != this.mMasterPage.MeineSession.AngemeldeterBenutzer.Id;
                    break;
                case RechtAnträgeBewilligenImWeb.JaAberNurBestätigteAntärgeEigenerUntergebener:
                case RechtAnträgeBewilligenImWeb.Ja:
                    lBenutzerIstBerechtigt = true;
                    break;
                default:
                    lBenutzerIstBerechtigt = false;
                    break;

            }

            var lBegründung = pRepeaterItem.FindControl("mBegründung") as TextBox;
            if (lBegründung != null)
            {
                // Pre-fills the reason with the stored value so an earlier reason is shown again.
                lBegründung.Text = pAntrag.Begründung;
            }

            // Buttons Ein-/Ausblenden
            var lImageBewilligen = pRepeaterItem.FindControl("mImageBewilligen") as ImageButton;
            if (lImageBewilligen != null)
            {
                // mAktion_Click reads this ID back to load the request.
                lImageBewilligen.CommandArgument = pAntrag.ID.ToString();
                // Buttons appear only when the user may decide and the request is still open or
                // recorded; for example, an approved request shows neither button.
                lImageBewilligen.Visible = lBenutzerIstBerechtigt && (pAntrag.Status == TAntrag.AntragsStatus.Offen || pAntrag.Status == TAntrag.AntragsStatus.Erfasst);
            }
            var lImageAblehnen = pRepeaterItem.FindControl("mImageAblehnen") as ImageButton;
            if (lImageAblehnen != null)
            {
                lImageAblehnen.CommandArgument = pAntrag.ID.ToString();
                lImageAblehnen.Visible = lBenutzerIstBerechtigt && (pAntrag.Status == TAntrag.AntragsStatus.Offen || pAntrag.Status == TAntrag.AntragsStatus.Erfasst);
            }

            // Mitarbeiter-Icon: Bei onmousemove und onclick Details-Fenster öffnen
            var lMitarbeiterIcon = pRepeaterItem.FindControl("mMitarbeiterIcon") as Image;
            // Returning here is harmless because the icon is the last control handled.
            if (lMitarbeiterIcon == null) return;
            // Hovering or clicking calls ZeigeSaldo with the icon's client ID and the applicant's
            // ID, so the script can place its output next to this row's icon.
            lMitarbeiterIcon.Attributes.Add("onmousemove", $"ZeigeSaldo('{lMitarbeiterIcon.ClientID}', '{pAntrag.Antragsteller.Id}')");
            lMitarbeiterIcon.Attributes.Add("onclick", $"ZeigeSaldo('{lMitarbeiterIcon.ClientID}', '{pAntrag.Antragsteller.Id}')");
        }
    }
}
