/*
 * Serves the desktop web time clock: it shows the logged-in employee's presence state, today's and
 * total time-account balances, leave balances, current requests and substitutions, and offers one
 * button per stamping function. OnLoad runs first on every request: it checks the WebStempeln
 * right, copies the AuNr, ASNr and KSNr query values into hidden fields and rebuilds the stamping
 * buttons, and on the first request a numeric Stempeln query value stamps directly. A button click
 * then reaches lStempelknopf_Command, which calls ErzeugeStempelung with the function number.
 * OnPreRender runs after that, so a stamp made in the same request is already reflected when it
 * fills the cockpit labels, the request and substitution repeaters and the order dropdowns through
 * SetzeAuftragsdaten. The repeaters' ItemDataBound handlers replace text markers in each row's
 * literal controls.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient {
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using Cytanex.TimeSafeZeiterfassung.Common;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
    using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
    using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

    /// <summary>
    /// Das WebTerminal gibt dem Mitarbeiter die Möglichkeit sich an- bzw. abzumelden,
    /// den Zeitsaldo angezeigt zu bekommen sowie Urlaub und Überstunden abzubauen
    /// </summary>
    public class WebTerminal : BasisSeite {
        /// <summary>
        /// Positionsdaten zum Stempelvorgang
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField mGeoDaten;
        /// <summary>
        /// Der Panel mit den Stempelknöpfe
        /// </summary>
        protected System.Web.UI.WebControls.Panel mPanelKnoepfe;
        /// <summary>
        /// Der Link auf den Antrag
        /// </summary>
        protected System.Web.UI.WebControls.LinkButton mAntrag;
        /// <summary>
        /// Der Link auf den Abmelden-Button
        /// </summary>
        protected System.Web.UI.WebControls.LinkButton mAbmelden;
        /// <summary>
        /// Der Link auf den Passwort ändern- Button
        /// </summary>
        protected System.Web.UI.WebControls.LinkButton mPasswortÄndern;
        /// <summary>
        /// Der Panel mit den Informationen zum Mitarbeiter
        /// </summary>
        protected System.Web.UI.WebControls.Panel mPanelCockpit;
        /// <summary>
        /// Der Panel mit dem Namen des aktuell angemeldeten Mitarbeiters
        /// </summary>
        protected System.Web.UI.WebControls.Panel mPanelCockpitTop;
        /// <summary>
        /// Das Passbild des Mitarbeiters
        /// </summary>
        protected System.Web.UI.WebControls.Image mPassbild;
        /// <summary>
        /// Der Namenslabel des Mitarbeiters
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelCockpitName;
        /// <summary>
        /// Der Zeitlabel des Mitarbeiters
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelCockpitZeit;
        /// <summary>
        /// Der Datumslabel des Mitarbeiters
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelCockpitDatum;
        /// <summary>
        /// Der Panel mit den verschiedenen Zeitsaldoanzeigen
        /// </summary>
        protected System.Web.UI.WebControls.Panel mPanelInformationen;
        /// <summary>
        /// Der Label der die Anzeige, ob ein Mitarbeiter anwesend ist enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelAnwesendSeit;
        /// <summary>
        /// Der Label der die Anzeige, ob ein Mitarbeiter abwesend ist enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelAbwesendSeit;
        /// <summary>
        /// Der Label der die Anzeige, ob ein Mitarbeiter Fehler in der Zeiterfassung hat enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelFehlerVorhanden;
        /// <summary>
        /// Der Label der die Heutigen Zeiten beinhaltet
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelHeute;
        /// <summary>
        /// Der Label der die gesamte Ist-Zeit enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelIstZeit;
        /// <summary>
        /// Der Label der die heutige Ist-Zeit enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelIstZeitHeute;
        /// <summary>
        /// Der Label, der die gesamte Sollzeit enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelSollZeit;
        /// <summary>
        /// Der Label der die heutige Soll-Zeit enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelSollZeitHeute;
        /// <summary>
        /// Der Label der das Gesamtdifferenz enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelDifferenz;
        /// <summary>
        /// Der Label der die Differenz für den heutigen Tag enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelDiffHeute;
        /// <summary>
        /// Der Label der die geleisteten Überstunden sowie die Überstundensaldos enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelGestern;
        /// <summary>
        /// Der Label der die gearbeiteten Überstunden enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelGleitzeit;
        /// <summary>
        /// Der Label der die gearbeiteten Überstunden enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelGZSaldo;
        /// <summary>
        /// Der Label der die genommenen Urlaubsstunden enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelUrlaub;
        /// <summary>
        /// Der Label der die genommenen Urlaubsstunden enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelUrlaubSaldo;
        /// <summary>
        /// Der Label der die unverplanten Restansprüche enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelUrlaubSaldoUnverplant;
        /// <summary>
        /// Der Label der die geleisteten Überstunden enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelÜberzeit;
        /// <summary>
        /// Der Label der die geleisteten Überstundensaldos enthält
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelUZSaldo;
        /// <summary>
        /// Der Panel mit den Stempelknöpfen
        /// </summary>
        protected System.Web.UI.WebControls.Panel mPanelStempeln;

        /// <summary>
        /// Der Panel mit den Auftragsdaten
        /// </summary>
        protected System.Web.UI.WebControls.Panel mPanelAuftragszeit;

        /// <summary>
        /// DropDown mit den Aufträgen
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList mDropDownAuftrag;

        /// <summary>
        /// DropDown mit den Arbeitsschritten
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList mDropDownArbeitsschritt;

        /// <summary>
        /// DropDown mit den Kostenstellen
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList mDropDownKostenstelle;

        /// <summary>
        /// Trenner Auftragsdaten
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl mLinieAuftragsdaten;

        /// <summary>
        /// Trenner Stempeln vs Kontodaten
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlGenericControl mLinieStempeln;

        /// <summary>
        /// Der Panel für Geodaten
        /// </summary>
        protected System.Web.UI.WebControls.Panel mPanelGeodaten;
        /// <summary>
        /// Anzeigetest ihre Position
        /// </summary>
        protected System.Web.UI.WebControls.Label mLabelIhrePosition;
        /// <summary>
        /// Anzeige der Position
        /// </summary>
        protected System.Web.UI.WebControls.Label mWertIhrePosition;
        /// <summary>
        /// Panel für Anträge
        /// </summary>
        protected System.Web.UI.WebControls.Panel mPanelAnträge;
        /// <summary>
        /// Repeater für Anträge
        /// </summary>
        protected System.Web.UI.WebControls.Repeater mRepeaterAnträge;
        /// <summary>
        /// Repeater für Stellvertretungen
        /// </summary>
        protected System.Web.UI.WebControls.Repeater mRepeaterLaufendeStellvertretungen;
        /// <summary>
        /// Repeater für Stellvertretungen
        /// </summary>
        protected System.Web.UI.WebControls.Repeater mRepeaterKünftigeStellvertretungen;
        /// <summary>
        /// Nummer des Auftrags
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField mAuNr;
        /// <summary>
        /// Nummer des Arbeitsschritts
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField mASNr;
        /// <summary>
        /// Nummer der Kostenstelle
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField mKSNr;

        ///<summary>Wird beim Laden der Seite aufgerufen. Hier findet die Grundsätzliche Initialisierung für die Seite statt.</summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Every exception from the steps below, including one thrown while stamping from the
            // query string, is caught and handed to FehlerAnzeigen instead of leaving OnLoad.
            try {
                // Mobile browsers are redirected to the mobile terminal only on the first request,
                // so a postback that comes from this page stays here.
                if (!IsPostBack && WebHilfsfunktionen.MobilerBrowser(Request)) {
                    Response.Redirect("~/MobileTerminal.aspx");
                    return;
                }

                // The WebStempeln right sets the page mode. Verboten and Restricted leave for the
                // first page the user may see. Anzeigen shows the balances without stamping
                // buttons, and Erlaubt shows both. Any other enum value throws
                // NotImplementedException, which the catch turns into an error display.
                switch (mMasterPage.MeineSession.AngemeldeterBenutzer.TBerechtigung._Berechtigung.WebStempeln) {
                    case Berechtigung.RechtWebterminal.Verboten:
                    case Berechtigung.RechtWebterminal.Restricted:
                        this.GeheZurErstenSichtbarenSeite();
                        return;
                    case Berechtigung.RechtWebterminal.Anzeigen:
                        mPanelStempeln.Visible = false;
                        break;
                    case Berechtigung.RechtWebterminal.Erlaubt:
                        mPanelStempeln.Visible = true;
                        break;
                    default:
                        throw new NotImplementedException();
                }


                // The link for a new request is shown only when AntragKannGestelltwerden allows
                // it, and this is checked again on every request.
                mAntrag.Visible = AntragKannGestelltwerden();

                // The query values are copied into the hidden fields on every request.
                // SetzeAuftragsdaten later reads them back through SucheAuftragsdaten to preselect
                // the order, work-step and cost-centre dropdowns.
                mAuNr.Value = Request.QueryString["AuNr"];
                mASNr.Value = Request.QueryString["ASNr"];
                mKSNr.Value = Request.QueryString["KSNr"];

                int lStempeln;
                // A numeric Stempeln value stamps at once, but only on the first request and only
                // while stamping is allowed, so later postbacks of the same page do not repeat it.
                // Example: ?Stempeln=2 calls ErzeugeStempelung(2), while ?Stempeln=x fails
                // TryParse and nothing is stamped.
                if (!IsPostBack && mPanelStempeln.Visible && int.TryParse(Request.QueryString["Stempeln"], out lStempeln)) {
                    this.ErzeugeStempelung(lStempeln);
                }


                // The buttons are rebuilt on every request, postbacks included. ASP.NET raises a
                // dynamically created control's Command event only if that control exists again
                // when the postback is processed. Building them here, before postback events are
                // raised, is what lets lStempelknopf_Command fire.
                if (mPanelStempeln.Visible) {
                    // entsprechend der Einstellungen in TT-Care die anzuzeigenden Stempelfunktionen holen und
                    // entsprechende Buttons für Kommen / Gehen erzeugen.

                    List<TStempelFunktion> lSFs = mTSZDB.SucheStempelFunktionen(true, null, true);
                    // The active stamping functions are narrowed to those configured for the web
                    // client device found from the session's client name.
                    lSFs = BcGeräte.FiltereStempelfunktionenNachGerät(BcGeräte.WebClient(mTSZDB, mMasterPage.MeineSession.ClientName), lSFs);
                    foreach (TStempelFunktion lSF in lSFs) {
                        // Für jede Stempelfunktion einen Button erzeugen.
                        string lIconFilename = string.Format("SF{0}.png", lSF.FunktionsNummer);
                        // The icon bytes of each function are written to Bilder/SF<number>.png
                        // under the application's physical path, passing IconModifiziertAm, or
                        // today's date when it is null, as the timestamp. The button then
                        // references that file as its CSS background image.
                        WebHilfsfunktionen.SpeichereBinärdaten(System.IO.Path.Combine(System.IO.Path.Combine(Request.PhysicalApplicationPath, "Bilder"), lIconFilename), lSF.iconbytes, lSF.IconModifiziertAm ?? DateTime.Today);
                        System.Web.UI.WebControls.LinkButton lStempelknopf = new System.Web.UI.WebControls.LinkButton();
                        lStempelknopf.CssClass = "WT_Funktion";
                        // The description is HTML-encoded because LinkButton.Text is rendered as
                        // raw markup.
                        lStempelknopf.Text = Server.HtmlEncode(lSF.BezeichnungDB);
                        // The function number travels as CommandArgument and is turned back into
                        // an int in lStempelknopf_Command.
                        lStempelknopf.CommandArgument = lSF.FunktionsNummer.ToString();
                        lStempelknopf.Style.Add("background-image", "url(Bilder/" + lIconFilename + ")");
                        lStempelknopf.Command += new System.Web.UI.WebControls.CommandEventHandler(lStempelknopf_Command);
                        mPanelStempeln.Controls.Add(lStempelknopf);
                    }
                } else {
                    // Without stamping buttons, the separator between the stamping area and the
                    // account data is hidden as well.
                    mLinieStempeln.Visible = false;
                }

                // The master page's filter area is switched off for this page on every request.
                mMasterPage.FilterAnzeigen = false;
            } catch (Exception ex) {
                this.FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Auftrags-, Arbeistschritt-, Kostenstelleninformationen werden gesetzt, wenn diese im TT verwendet werden.
        /// Vorbelegung wird im TT eingestellt.
        /// </summary>
        private void SetzeAuftragsdaten() {
            // Einstellungen im TT
            BcAuftragstamm.VorhandeneStammdaten lVorhandeneStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(mTSZDB, mMasterPage.MeineSession.GlobaleDaten.Lizenz);
            // The order panel and its separator appear when at least one of work steps, orders or
            // cost centres is present for the license, and each dropdown is shown only for its own
            // kind.
            mPanelAuftragszeit.Visible = lVorhandeneStammdaten.Arbeitssschritte || lVorhandeneStammdaten.Aufträge || lVorhandeneStammdaten.Kostenstellen;
            mLinieAuftragsdaten.Visible = mPanelAuftragszeit.Visible;
            mDropDownArbeitsschritt.Visible = lVorhandeneStammdaten.Arbeitssschritte;
            mDropDownAuftrag.Visible = lVorhandeneStammdaten.Aufträge;
            // The cost-centre dropdown also needs the WebKSTAnzeigen right. Without it the
            // dropdown stays hidden even when cost centres exist, while the panel can still be
            // visible for orders or work steps.
            if (mMasterPage.MeineSession.AngemeldeterBenutzer.TBerechtigung._Berechtigung.WebKSTAnzeigen) {
                mDropDownKostenstelle.Visible = lVorhandeneStammdaten.Kostenstellen;
            } else {
                mDropDownKostenstelle.Visible = false;
            }
            // With the panel hidden, the dropdowns stay empty and none of the list queries below
            // run.
            if (!mPanelAuftragszeit.Visible) {
                return;
            }

            // Standard-Kostenstelle bestimmen für Vorbelegung
            TKostenstelle lKostenstelle = BestimmeDefaultKostenstelle();

            IAuftragsObjekt lAuftrag;
            // The preselection comes from one of two sources. With AuftragsdatenVorwählen it is
            // the result of LiefereLetzteAuftragsInformation for this user at the current time,
            // which may be null. Otherwise it is an empty TZeiteintrag that carries only the
            // user's own cost centre when one is assigned, so order and work step start
            // unselected.
            if (mMasterPage.MeineSession.SystemEinstellungen.AuftragsdatenVorwählen) {
                lAuftrag = BcAuftragsbuchung.LiefereLetzteAuftragsInformation(mTSZDB, mMasterPage.MeineSession.AngemeldeterBenutzer.Id, mMasterPage.MeineSession.Uhr.AktuelleZeit);
            } else {
                lAuftrag = new TZeiteintrag();
                if (mMasterPage.MeineSession.AngemeldeterBenutzer.KostenstellenID != null) {
                    lAuftrag.TKostenstelle = mTSZDB.SucheKostenstelle((Guid)mMasterPage.MeineSession.AngemeldeterBenutzer.KostenstellenID);
                }
            }

            // The numbers held in the hidden fields are resolved to order data that can override
            // the preselection. The result may be null, which the ?. checks below tolerate.
            var lParameterAuftragsdaten = BcAuftragsbuchung.SucheAuftragsdaten(mTSZDB, mAuNr.Value, mASNr.Value, mKSNr.Value);

            // An empty-valued placeholder item comes first. Posting it gives a value that
            // Guid.TryParse rejects in ErzeugeStempelung, so the stamp is made without an order.
            mDropDownAuftrag.Items.Add(new System.Web.UI.WebControls.ListItem(Hilfsklassen.Texte.DropDownAuftrag, ""));
            // Only active orders are offered, sorted by their display name.
            var lAufträge = mTSZDB.SucheAufträge(pAktiv: true).OrderBy(lAuftrag2 => lAuftrag2.ListenBezeichnung);
            foreach (TAuftrag lAuftrag2 in lAufträge) {

                var lNewDropDownItem = new System.Web.UI.WebControls.ListItem(lAuftrag2.ListenBezeichnung, lAuftrag2.Id.ToString());
                mDropDownAuftrag.Items.Add(lNewDropDownItem);
                // SelectedIndex is overwritten on every match, so the last matching item in list
                // order stays selected. Example: if the preselected order is listed as B and the
                // query-string order as A, B stays selected because it comes later in the sorted
                // list. If both refer to the same order, that item is selected either way.
                if (lAuftrag2.Id == lAuftrag?.TAuftrag?.Id) {
                    mDropDownAuftrag.SelectedIndex = mDropDownAuftrag.Items.Count - 1;
                }

                if (lAuftrag2.Id == lParameterAuftragsdaten?.TAuftrag?.Id) {
                    mDropDownAuftrag.SelectedIndex = mDropDownAuftrag.Items.Count - 1;
                }
            }

            // Arbeitsschritt
            mDropDownArbeitsschritt.Items.Add(new System.Web.UI.WebControls.ListItem(Hilfsklassen.Texte.DropDownArbeitsschritt, ""));
            // Work steps follow the same pattern: a placeholder first, then the entries from
            // SucheArbeitsschritte(true) sorted by display name, where the last match in list
            // order wins.
            var lArbeitsschritte = mTSZDB.SucheArbeitsschritte(true).OrderBy(lArbeitsschritt => lArbeitsschritt.ListenBezeichnung);
            foreach (TArbeitsschritt lArbeitsschritt in lArbeitsschritte) {
                var lNewDropDownItem = new System.Web.UI.WebControls.ListItem(lArbeitsschritt.ListenBezeichnung, lArbeitsschritt.Id.ToString());
                mDropDownArbeitsschritt.Items.Add(lNewDropDownItem);
                if (lArbeitsschritt.Id == (lAuftrag?.TArbeitsschritt?.Id)) {
                    mDropDownArbeitsschritt.SelectedIndex = mDropDownArbeitsschritt.Items.Count - 1;
                }

                if (lArbeitsschritt.Id == lParameterAuftragsdaten?.TArbeitsschritt?.Id) {
                    mDropDownArbeitsschritt.SelectedIndex = mDropDownArbeitsschritt.Items.Count - 1;
                }
            }


            // Kostenstelle
            mDropDownKostenstelle.Items.Add(new System.Web.UI.WebControls.ListItem(Hilfsklassen.Texte.DropDownKostenstelle, ""));
            // Cost centres have three preselection sources, checked per item in this order: the
            // default cost centre, the preselected order data and the query-string data. As above,
            // the last matching item in list order stays selected.
            var lKostenstellen = mTSZDB.SucheKostenstellen(null, null, true, true).OrderBy(lKostenstelle2 => lKostenstelle2.ListenBezeichnung);
            foreach (TKostenstelle lKostenstelle2 in lKostenstellen) {
                var lNewDropDownItem = new System.Web.UI.WebControls.ListItem(lKostenstelle2.ListenBezeichnung, lKostenstelle2.Id.ToString());
                mDropDownKostenstelle.Items.Add(lNewDropDownItem);
                if (lKostenstelle2.Id == lKostenstelle.Id) {
                    mDropDownKostenstelle.SelectedIndex = mDropDownKostenstelle.Items.Count - 1;
                }
                if (lKostenstelle2.Id == lAuftrag?.TKostenstelle?.Id) {
                    mDropDownKostenstelle.SelectedIndex = mDropDownKostenstelle.Items.Count - 1;
                }
                if (lKostenstelle2.Id == lParameterAuftragsdaten?.TKostenstelle?.Id) {
                    mDropDownKostenstelle.SelectedIndex = mDropDownKostenstelle.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Bestimmt die Standardkostenstelle
        /// </summary>
        /// <returns></returns>
        private TKostenstelle BestimmeDefaultKostenstelle() {
            // Default-Ks bestimmen - dabei ist es ggf. nötig, anhand der IP-Kennung den Mandanten zu bestimmen

            return BcKostenstelle.BestimmeStandardKostenstelle(BcGeräte.WebClient(mTSZDB, mMasterPage.MeineSession.ClientName), mMasterPage.MeineSession.AngemeldeterBenutzer);
        }


        private void AnzeigeInfosAbfüllen() {
            // Requests are loaded only for the logged-in user's id.
            List<TAntrag> lAnträge = TSZDBEx.SucheAnträge(mTSZDB, null, false, new List<Guid>() { mMasterPage.MeineSession.AngemeldeterBenutzer.Id });
            // Today is the global clock's date without its time part, so a request whose end falls
            // on today still counts as current.
            var lHeute = mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit.Date;
            // A request is listed if it ends today or later, or if it is still Beantragt or
            // Strittig whatever its dates. Example: a Bewilligt request that ended yesterday is
            // dropped, while an unanswered Beantragt request from last month is kept. The list is
            // sorted by start, end, type name and then description.
            var lAnträgeAnzeige = lAnträge
                .Where(x => ((x.Bis >= lHeute) || x.Status == TAntrag.AntragsStatus.Beantragt || x.Status == TAntrag.AntragsStatus.Strittig))
                .OrderBy(x => x.Von)
                .ThenBy(x => x.Bis)
                .ThenBy(x => x.Art.Name)
                .ThenBy(x => x.Beschreibung);
            mRepeaterAnträge.DataSource = lAnträgeAnzeige;
            mRepeaterAnträge.DataBind();

            // Current and future substitutions are both fetched for the current time and sorted by
            // start, then by the represented employee's name.
            List<TStellvertretung> lStellvertretungenLaufend = BcStellvertretungen.LiefereLaufendeStellvertretungen(mTSZDB, mMasterPage.MeineSession.AngemeldeterBenutzer, mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit);
            mRepeaterLaufendeStellvertretungen.DataSource = lStellvertretungenLaufend.OrderBy(lStv => lStv.Von).ThenBy(lStv => lStv._NameZuVertretenderMitarbeiter);
            mRepeaterLaufendeStellvertretungen.DataBind();

            List<TStellvertretung> lStellvertretungenKünftig = BcStellvertretungen.LiefereKünftigeStellvertretungen(mTSZDB, mMasterPage.MeineSession.AngemeldeterBenutzer, mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit);
            mRepeaterKünftigeStellvertretungen.DataSource = lStellvertretungenKünftig.OrderBy(lStv => lStv.Von).ThenBy(lStv => lStv._NameZuVertretenderMitarbeiter);
            mRepeaterKünftigeStellvertretungen.DataBind();

            // The panel is shown when any of the three lists has entries. The request part of this
            // count is lAnträge, the complete list before the date and status filter.
            int lItemsInRepeater = lAnträge.Count + lStellvertretungenLaufend.Count + lStellvertretungenKünftig.Count;
            mPanelAnträge.Visible = lItemsInRepeater > 0;

        }

        /// <summary>
        /// Wird auf den ASP.Net Webseiten beim laden aufgerufen. Hier bekommen die Controls ihre Text-Werte.
        /// </summary>
        /// <param name="e">Ereignis-Parameter</param>
        protected override void OnPreRender(EventArgs e) {
            // This runs after OnLoad and any button event. An exception is passed to
            // FehlerAnzeigen, and base.OnPreRender is then not reached.
            try {
                mLabelCockpitName.Text = mMasterPage.MeineSession.AngemeldeterBenutzer._Name;
                mLabelCockpitZeit.Text = mMasterPage.MeineSession.Uhr.AktuelleZeit.ToString(Konstanten.DatumsFormat.StundenMinuten);
                mLabelCockpitDatum.Text = mMasterPage.MeineSession.Uhr.AktuelleZeit.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag);

                CockpitDaten lDaten = BcCockpit.LiefereCockpitDaten(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, mMasterPage.MeineSession.AngemeldeterBenutzer);
                string lStempelFunktionText = "";
                // The presence text is chosen in order of priority. The last stamping function
                // name comes first, then the booking type name, both wrapped in single quotes. If
                // neither is set, the plain Anwesend or Abwesend text is used according to
                // IstAnwesend. Example: a last function named Pause gives 'Pause', which
                // LiefereAnwesenheitsText then combines with the Seit text.
                if (string.IsNullOrEmpty(lDaten.LetzteStempelFunktion)) {
                    if (lDaten.BuchungsArt == null) {
                        if (lDaten.IstAnwesend) {
                            lStempelFunktionText = Hilfsklassen.Texte.Anwesend;
                        } else {
                            lStempelFunktionText = Hilfsklassen.Texte.Abwesend;
                        }
                    } else {
                        lStempelFunktionText = "'" + lDaten.BuchungsArt._Name + "'";
                    }
                } else {
                    lStempelFunktionText = "'" + lDaten.LetzteStempelFunktion + "'";
                }
                lStempelFunktionText = BcCockpit.LiefereAnwesenheitsText(lStempelFunktionText, lDaten, Hilfsklassen.Texte.Seit);
                // Both labels receive the same encoded and trimmed text, and only the one that
                // matches IstAnwesend is visible.
                mLabelAbwesendSeit.Text = mLabelAnwesendSeit.Text = Server.HtmlEncode(lStempelFunktionText.Trim());
                mLabelAnwesendSeit.Visible = lDaten.IstAnwesend;
                mLabelAbwesendSeit.Visible = !mLabelAnwesendSeit.Visible;

                // Zeitkonten / Überschriften
                mLabelGleitzeit.Text = mMasterPage.MeineSession.SystemEinstellungen.ZK1Bezeichnung;
                mLabelUrlaub.Text = mMasterPage.MeineSession.SystemEinstellungen.ZK2Bezeichnung;
                mLabelÜberzeit.Text = mMasterPage.MeineSession.SystemEinstellungen.ZK3Bezeichnung;
                mLabelÜberzeit.Visible = mMasterPage.MeineSession.SystemEinstellungen.ZK3Sichtbar;
                mLabelUZSaldo.Visible = mMasterPage.MeineSession.SystemEinstellungen.ZK3Sichtbar;

                // Zeitkonten / Zeitdaten
                mLabelDiffHeute.Text = string.Format(mLabelDiffHeute.Text, lDaten.HeuteDifferenz);
                mLabelIstZeitHeute.Text = string.Format(mLabelIstZeitHeute.Text, lDaten.HeuteIstZeit);
                mLabelSollZeitHeute.Text = string.Format(mLabelSollZeitHeute.Text, lDaten.HeuteSollZeit);
                mLabelGZSaldo.Text = string.Format(mLabelGZSaldo.Text, lDaten.GZSaldo);
                mLabelUZSaldo.Text = string.Format(mLabelUZSaldo.Text, lDaten.ZK3Saldo);

                mLabelUrlaubSaldo.Text = string.Format(mLabelUrlaubSaldo.Text, lDaten.Urlaubssaldo);

                mLabelUrlaubSaldoUnverplant.Text = string.Format(mLabelUrlaubSaldoUnverplant.Text, lDaten.UrlaubRestanspruch);

                // The error hint is visible only when the cockpit data reports errors in the time
                // records.
                mLabelFehlerVorhanden.Visible = lDaten.FehlerVorhanden;

                // Requests and substitutions are bound again on every render.
                AnzeigeInfosAbfüllen();

                // Anzeige Passbild
                if (mMasterPage.MeineSession.AngemeldeterBenutzer.Passbild == null) {
                    // Without a stored photo the image control is hidden and no file is written.
                    mPassbild.Visible = false;
                } else {
                    mPassbild.Visible = true;
                    // Zunächst die Datei des Passbildes auf dem Webserver erzeugen und dann im Label die noetige URL hinterlegen
                    string lDirectoryForPasspictures = System.IO.Path.Combine(Request.PhysicalApplicationPath, "Bilder");
                    // The photo file is named after the user's id, so each employee has a single
                    // file in Bilder. LetzteModifikationDB is passed as its timestamp, and the
                    // image URL points at that file.
                    var lFileName = mMasterPage.MeineSession.AngemeldeterBenutzer.Id.ToString() + ".jpg";
                    WebHilfsfunktionen.SpeichereBinärdaten(System.IO.Path.Combine(lDirectoryForPasspictures, lFileName),
                            mMasterPage.MeineSession.AngemeldeterBenutzer.TBenutzerPassbild.passbildBytes,
                            mMasterPage.MeineSession.AngemeldeterBenutzer.LetzteModifikationDB);

                    mPassbild.ImageUrl = "~/Bilder/" + lFileName;
                }

                // The order dropdowns are filled here, after any stamping event has already read
                // the posted selections in ErzeugeStempelung.
                SetzeAuftragsdaten();

                // When position data is not requested, the child controls of the geodata panel are
                // removed, so their markup is not rendered.
                if (!mMasterPage.MeineSession.GlobaleDaten.SystemEinstellungen.PositionsdatenAbfragen) {
                    mPanelGeodaten.Controls.Clear();
                }

                base.OnPreRender(e);
            } catch (Exception ex) {
                this.FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Eventhandler für die Stempelknöpfe. Muss bereits hier implementiert werden, damit das Übermitteln
        /// der Stempelpositionen übernommen werden kann - ASPNET.5757
        /// </summary>
        /// <param name="sender">Parameter steht nicht zur Verfügung</param>
        /// <param name="e">Parameter enthält die Befehlsargumente</param>
        private void lStempelknopf_Command(object sender, System.Web.UI.WebControls.CommandEventArgs e) {
            // CommandArgument holds the function number set when the button was built in OnLoad.
            // Convert.ToInt32 throws on a non-numeric value, and this handler has no catch of its
            // own.
            int lStempelfunktion = Convert.ToInt32(e.CommandArgument);
            this.ErzeugeStempelung(lStempelfunktion);

        }

        /// <summary>
        /// Erzeugt auf Grundlage der im Terminal erfassten Daten eine Stempelung in der Klasse BcZeiteinträge
        /// </summary>
        /// <param name="pFunktion">Stempelfunktion</param>
        private void ErzeugeStempelung(int pFunktion) {
            // Alle Formularwerte ermitteln
            TAuftrag lAuftrag = null;
            Guid lIDAuftrag;
            // The selections are read straight from the request values by each dropdown's
            // UniqueID. An empty or missing value fails Guid.TryParse and leaves the reference
            // null. A parsed id is looked up with Find, which also yields null when no row has
            // that key. On the first-request path from OnLoad there is usually no posted form, so
            // all three normally stay null.
            if (Guid.TryParse(Request.Params[mDropDownAuftrag?.UniqueID], out lIDAuftrag)) {
                lAuftrag = mTSZDB.tAuftrag.Find(lIDAuftrag);
            }

            TArbeitsschritt lArbeitsschritt = null;
            Guid lIDArbeitsschritt;
            if (Guid.TryParse(Request.Params[mDropDownArbeitsschritt?.UniqueID], out lIDArbeitsschritt)) {
                lArbeitsschritt = mTSZDB.tArbeitsschritt.Find(lIDArbeitsschritt);
            }

            TKostenstelle lKostenstelle = null;
            Guid lIDKostenstelle;
            if (Guid.TryParse(Request.Params[mDropDownKostenstelle?.UniqueID], out lIDKostenstelle)) {
                lKostenstelle = mTSZDB.tKostenstelle.Find(lIDKostenstelle);
            }

            // The stamp time is the session clock's current time, the same clock the cockpit
            // labels show.
            DateTime lZeit = mMasterPage.MeineSession.Uhr.AktuelleZeit;


            // Stempelung durchführen. Abfangen von Fehlern erfolgt in der Methode zurzeit noch nicht.
            BcZeiteinträge.Stempeln(mTSZDB, mMasterPage.MeineSession.AngemeldeterBenutzer.Id, pFunktion, lZeit, lAuftrag, lArbeitsschritt, lKostenstelle, "Webclient", mMasterPage.MeineSession.ClientName, Request.UserHostAddress, mGeoDaten.Value);
            this.Speichern();
        }

        /// <summary>
        /// Repeater Antrag - Items
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Tabellenzeile</param>
        protected void mRepeaterAnträge_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e) {
            // Each row's DataItem is a TAntrag from the list bound in AnzeigeInfosAbfüllen. Only
            // LiteralControl children are formatted, because the as-cast yields null for every
            // other control and ControlFormatieren returns early on null.
            TAntrag lAntrag = (TAntrag)(e.Item.DataItem);
            foreach (System.Web.UI.Control lControl in e.Item.Controls) {
                ControlFormatieren(lControl as System.Web.UI.LiteralControl, lAntrag);
            }
        }

        /// <summary>
        /// Repeater Stellvertretungen - Items
        /// </summary>
        /// <param name="sender">Aufrufer</param>
        /// <param name="e">Tabellenzeile</param>
        protected void mRepeaterStellvertretungen_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e) {
            // Each row's DataItem is a TStellvertretung, and non-literal children are skipped in
            // the same way as for requests.
            TStellvertretung lStellvertretung = (TStellvertretung)(e.Item.DataItem);
            foreach (System.Web.UI.Control lControl in e.Item.Controls) {
                ControlFürStellvertretungenFormatieren(lControl as System.Web.UI.LiteralControl, lStellvertretung);
            }
        }

        /// <summary>
        /// Formatiert LiteralControl entsprechend
        /// </summary>
        /// <param name="pLiteral">Literal-Control</param>
        /// <param name="pAntrag">Antrag</param>
        private void ControlFormatieren(System.Web.UI.LiteralControl pLiteral, TAntrag pAntrag) {
            // Null arrives here for row children that are not literal controls.
            if (pLiteral == null) {
                return;
            }

            string lAntragText = "";
            // Each status selects its own format text. The type name, the decider's name and the
            // reason are HTML-encoded because the literal's text is emitted as markup, while dates
            // use the full weekday format. A rejected request also gets a literal <br/> and the
            // reason as extra format arguments. Any other status throws NotSupportedException.
            switch (pAntrag.Status) {
                case TAntrag.AntragsStatus.Bewilligt:
                    lAntragText = string.Format(Hilfsklassen.Texte.AntragBewilligt, Server.HtmlEncode(pAntrag.Art.Name), pAntrag.Von.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag),
                        pAntrag.Bis.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag), Server.HtmlEncode(pAntrag.EntschiedenDurch._Name));

                    break;
                case TAntrag.AntragsStatus.Abgelehnt:
                    lAntragText = string.Format(Hilfsklassen.Texte.AntragAbgelehnt, Server.HtmlEncode(pAntrag.Art.Name), pAntrag.Von.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag),
                        pAntrag.Bis.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag), Server.HtmlEncode(pAntrag.EntschiedenDurch._Name),
                        "<br/>", Server.HtmlEncode(pAntrag.Begründung));
                    break;
                case TAntrag.AntragsStatus.Beantragt:
                case TAntrag.AntragsStatus.Strittig:
                    lAntragText = string.Format(Hilfsklassen.Texte.AntragOffen, Server.HtmlEncode(pAntrag.Art.Name), pAntrag.Von.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag),
                        pAntrag.Bis.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag));
                    break;
                default:
                    throw new NotSupportedException();
            }

            // Every occurrence of the ANTRAG marker in the row template is replaced by the built
            // text, and a literal without the marker stays unchanged.
            pLiteral.Text = pLiteral.Text.Replace("ANTRAG", lAntragText);
        }

        /// <summary>
        /// Formatiert LiteralControl entsprechend
        /// </summary>
        /// <param name="pLiteral">Literal-Control</param>
        /// <param name="pStellvertretung">Antrag</param>
        private void ControlFürStellvertretungenFormatieren(System.Web.UI.LiteralControl pLiteral, TStellvertretung pStellvertretung) {
            if (pLiteral == null) {
                return;
            }

            string lFormatString = Hilfsklassen.Texte.ZuVertreten; // Per default: Meine Vertretung
            string lAnzeigename = pStellvertretung.StellvertretenderMitarbeiter._Name; // Anzeigename

            // Wenn man der Stellvertreter ist
            if (pStellvertretung.StellvertretenderMitarbeiter == mMasterPage.MeineSession.AngemeldeterBenutzer) {
                // When the logged-in user equals the substitute by the == comparison, the
                // Stellvertreter text and the represented employee's name are used. Otherwise the
                // row keeps the default text and names the substitute.
                lFormatString = Hilfsklassen.Texte.Stellvertreter;
                lAnzeigename = pStellvertretung.ZuVertretenderMitarbeiter._Name;
            }

            // The format arguments are the encoded name, then the start and end dates in the full
            // weekday format.
            string lText = string.Format(lFormatString, Server.HtmlEncode(lAnzeigename), pStellvertretung.Von.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag),
                     pStellvertretung.Bis.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag));

            // The STELLVERTRETUNG marker is replaced in the same way as ANTRAG in the request
            // rows.
            pLiteral.Text = pLiteral.Text.Replace("STELLVERTRETUNG", lText);
        }
    }
}
