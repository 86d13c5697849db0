/*
 * The page is a mobile time clock. On every load it opens the database and re-reads the signed-in
 * employee. It then resolves a login from request credentials, the Windows login or a stored
 * login, and redirects to Anmelden.aspx when none is found. It then applies the employee's
 * web-terminal right and builds one stamp button per visible, active stamp function. Pre-render
 * fills the cockpit (presence, balances, photo) and the order, step and cost-centre lists, and
 * runs a stamp passed as the "Stempeln" query parameter. Both a button click and that parameter go
 * through Stempeln, which reads the posted list selections, books the stamp and saves; any
 * exception in either lifecycle method is shown through BasisSeite.FehlerAnzeigen.
 */
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using System.IO;
using System.Web;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class MobileTerminal : Page
    {
        /// <summary>
        /// Database context opened in OnLoad and shared by every later step of the request;
        /// OnPreRender, SetzeAuftragsdaten, BestimmeDefaultKostenstelle and Stempeln all need it
        /// set.
        /// </summary>
        protected TSZDB mTSZDB;

        /// <summary>
        /// Evaluated anew on each access through SessionDaten.Neu(this); the page keeps no
        /// reference of its own.
        /// </summary>
        private SessionDaten MeineSession => SessionDaten.Neu(this);

        protected override void OnLoad(EventArgs pE)
        {
            base.OnLoad(pE);
            try
            {
                // Must come first, because the employee reload below and every later lookup go
                // through mTSZDB.
                mTSZDB = Global.DBStart();
                mLabelTSZ.Text = "Version: " + Global.Version;
                CSSHilfsklasse.StyleSheetDefinieren(Page);

                // Den angemeldeten Benutzer neu aus der Datenbank laden
                if (MeineSession.AngemeldeterBenutzer != null)
                    MeineSession.AngemeldeterBenutzer = TSZDBEx.SucheMitarbeiter(
                        pDB: mTSZDB,
                        pID: MeineSession.GlobaleDaten.AngemeldeterMitarbeiter.Id
                        ).FirstOrDefault();

                // Es wird eine Exception ausgelöst, solange noch ein DB-Update durchgeführt werden muss
                if (BcDBUpdates.IstDBUpdateNotwendig(MeineSession.SystemEinstellungen))
                    throw new FacException(FacException.ExDetail.EsIstEinDBUpdateNotwendig);

                // Anmelden
                if (!IsPostBack || !MeineSession.SessionIstGültig)
                {
                    TBenutzer angemeldeterUser;

                    // Wenn der User über die Informationen im Query-String zuätzlich angemeldet wurde
                    if (Authentifizierungsfunktionen.SindAnmeldinformationenImRequest(Request))
                    {
                        // Credentials in the request take priority: the stored automatic login is
                        // cleared before the employee is looked up from the request data.
                        Authentifizierungsfunktionen.LöscheAutomatischeAnmeldung(Response);
                        angemeldeterUser = Authentifizierungsfunktionen.SucheMitarbeiterAusRequstInformationen(mTSZDB, this);
                        MeineSession.AngemeldeterBenutzer = angemeldeterUser;

                        // Session ist gültig
                        MeineSession.SessionIstGültig = true;
                    }
                    // Wenn kein angemeldeter Benutzer in der Session ermittelt werden konnte, muss eine Anmeldung stattfinden
                    else if (MeineSession.AngemeldeterBenutzer == null)
                    {
                        // Anmeldung über den Login des Requests
                        angemeldeterUser = Authentifizierungsfunktionen.AnmeldungViaLogin(mTSZDB, this.User);
                        // If the request's login maps to no employee, the stored login is tried
                        // next; the result may still be null, which the check below turns into a
                        // redirect.
                        if (angemeldeterUser == null)
                        {
                            // Die gespeicherte Anmeldung aus dem Request lesen.
                            angemeldeterUser = Authentifizierungsfunktionen.LeseGespeicherteAnmeldung(mTSZDB, Request);
                            MeineSession.AngemeldeterBenutzer = angemeldeterUser;
                        }
                        else
                        {
                            MeineSession.AngemeldeterBenutzer = angemeldeterUser;
                        }
                    }

                    // Wenn der User noch immer nicht angemeldet ist, auf Anmeldeseite umleiten.
                    if (MeineSession.AngemeldeterBenutzer == null)
                    {
                        // Wenn der Benutzer nicht angemeldet ist, muss dieser angemeldet werden.
                        var ziel = string.Format("Anmelden.aspx?Ziel={0}", AppRelativeVirtualPath);
                        // Passing true ends the response here, so an unauthenticated visitor never
                        // reaches the permission switch; Ziel carries this page's app-relative
                        // path back to the login page.
                        Response.Redirect(ziel, true);
                    }
                    // Wenn der Benutzer nicht mehr Aktiv ist, muss er sich ebenfalls neu anmelden.
                    else if (MeineSession.AngemeldeterBenutzer.Aktiv == false)
                    {
                        var ziel = string.Format("Anmelden.aspx?Ziel={0}", AppRelativeVirtualPath);
                        Response.Redirect(ziel, true);
                    }
                    else
                    {
                        // The timeout is only set on a first call or an invalid session, not on
                        // every valid postback.
                        Session.Timeout = Properties.Settings.Default.WebSessionTimeoutMinuten;

                        // Beim Ersten Seitenaufruf Berechtigung sicherheitshalber neu laden
                        MeineSession.AngemeldeterBenutzer.TBerechtigung.LöscheCache();
                    }
                }

                // Session ist gültig
                MeineSession.SessionIstGültig = true;

                // Die 'FP'-Informationen entfernen, die in den 
                // Anmelde-Daten sind, wenn sich der User automatisch angemeldet hat
                if (Authentifizierungsfunktionen.SindAnmeldinformationenImRequest(Request))
                {
                    // FP and RFID are stripped and the page redirects to its own path, so the
                    // credentials leave the address bar and the next request does not take this
                    // branch again. Example: "?FP=x&AuNr=7" becomes "?AuNr=7"; if only FP and RFID
                    // were present, no "?" is appended.
                    var query = HttpUtility.ParseQueryString(Request.QueryString.ToString());
                    query.Remove("FP");
                    query.Remove("RFID");

                    var newurl = Request.Url.AbsolutePath;
                    if (query.Count > 0)
                        newurl += "?" + query.ToString();

                    Response.Redirect(newurl);
                }

                // No access shows an error and returns before any button is built; read-only hides
                // the stamp panel; an unknown value throws, and the catch below displays it.
                switch (MeineSession.AngemeldeterBenutzer.TBerechtigung._Berechtigung.WebStempeln)
                {
                    // Kein Zugriff
                    case Berechtigung.RechtWebterminal.Nein:
                    case Berechtigung.RechtWebterminal.KeinZugriff:
                        BasisSeite.FehlerAnzeigen(new FacException(FacException.ExDetail.MobileTerminalNichtFreigeschaltet, ""), MeineSession, this);
                        return;
                    // Nur Lesen
                    case Berechtigung.RechtWebterminal.NurLesen:
                        mPanelStempeln.Visible = false;
                        break;
                    // Ganzer Zugriff
                    case Berechtigung.RechtWebterminal.GanzerZugriff:
                        mPanelStempeln.Visible = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // Damit der User beim Stempeln gleich wieder hier landet
                // jetzt ist er eingelogt!
                mAuNr.Value = Request.QueryString["AuNr"];
                // The query values are kept in hidden fields so that SetzeAuftragsdaten can
                // preselect order, step and cost centre from them later in the request.
                mASNr.Value = Request.QueryString["ASNr"];
                mKSNr.Value = Request.QueryString["KSNr"];

                #region Stempelknöpfe hinzufügen
                // Stempelknöpfe hinzufügen
                foreach (TStempelFunktion lFunktion in TSZDBEx.SucheStempelFunktionen(mTSZDB, pSichtbar: true, pAktiv: true))
                {
                    // Functions with the KarteNichtKennen behaviour never get a button here.
                    if (lFunktion.Verhalten == TStempelFunktion.EnVerhalten.KarteNichtKennen)
                        continue;

                    // Each icon is written to Bilder/SF<function number>.png under the physical
                    // application path, with IconModifiziertAm as its timestamp or today's date
                    // when none is stored; the button's CSS background then points at that file.
                    string lBildDateiname = string.Format("SF{0}.png", lFunktion.FunktionsNummer);
                    string frBildPfad = Path.Combine(Path.Combine(Request.PhysicalApplicationPath, "Bilder"), lBildDateiname);
                    WebHilfsfunktionen.SpeichereBinärdaten(frBildPfad, lFunktion.iconbytes, lFunktion.IconModifiziertAm ?? DateTime.Today);

                    LinkButton lStempelKnopf = new LinkButton();
                    lStempelKnopf.CssClass = "MT_Funktion";
                    // The description is HTML-encoded because it comes from the database and ends
                    // up as button text.
                    lStempelKnopf.Text = Server.HtmlEncode(lFunktion.BezeichnungDB);
                    // Carries the function number that lStempelknopf_Command converts back to an
                    // int.
                    lStempelKnopf.CommandArgument = lFunktion.FunktionsNummer.ToString();
                    #region Property Image wäre schöner aber er rechnet es in Prozent der Button Size um, was nicht passen würde
                    // Ist immer noch schöner als die Bezeichnung in das title attribute zu schreiben, da dieses bei jeden touch in einer Html-Seite erscheinen würde
                    lStempelKnopf.Style.Add(HtmlTextWriterStyle.BackgroundImage, $"url(Bilder/{lBildDateiname})");
                    #endregion
                    // Buttons are recreated on every load, postbacks included, because ASP.NET can
                    // only raise the Command event of a dynamic control that exists again before
                    // event handling.
                    lStempelKnopf.Command += lStempelknopf_Command;
                    mPanelStempeln.Controls.Add(lStempelKnopf);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure during login or setup, including the DB-update check, ends in the
                // shared error display.
                BasisSeite.FehlerAnzeigen(ex, MeineSession, this);
            }
        }

        /// <summary>
        /// Runs after postback events, so a stamp made by a button click is already reflected in
        /// the cockpit data read here.
        /// </summary>
        protected override void OnPreRender(EventArgs pE)
        {
            try
            {
                #region Cockpit-Daten anzeigen

                mLabelCockpitName.Text = MeineSession.AngemeldeterBenutzer._Name;
                mLabelCockpitZeit.Text = MeineSession.Uhr.AktuelleZeit.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag) + ", " + MeineSession.Uhr.AktuelleZeit.ToString(Konstanten.DatumsFormat.StundenMinuten);

                CockpitDaten cockpitDaten = BcCockpit.LiefereCockpitDaten(mTSZDB, MeineSession.GlobaleDaten, MeineSession.AngemeldeterBenutzer);

                // The cockpit calculation may change tracked data, which is saved right after it.
                Global.SpeichereDB(mTSZDB);

                // 1. Zeile -------Anwesend/Abwesend
                string anwesendAbwesendSeit = "";
                // Text priority: the last stamp function's name, else the booking type's name,
                // both in quotes, else plain present or absent; LiefereAnwesenheitsText then adds
                // the "since" part.
                if (string.IsNullOrEmpty(cockpitDaten.LetzteStempelFunktion))
                {
                    if (cockpitDaten.BuchungsArt == null)
                    {
                        if (cockpitDaten.IstAnwesend == true)
                            anwesendAbwesendSeit = Texte.Anwesend;
                        else
                            anwesendAbwesendSeit = Texte.Abwesend;
                    }
                    else
                        anwesendAbwesendSeit = "'" + cockpitDaten.BuchungsArt._Name + "'";
                }
                else
                    anwesendAbwesendSeit = "'" + cockpitDaten.LetzteStempelFunktion + "'";

                anwesendAbwesendSeit = BcCockpit.LiefereAnwesenheitsText(anwesendAbwesendSeit, cockpitDaten, Texte.Seit);

                // Both labels get the same encoded text; only the one matching IstAnwesend is
                // shown.
                mLabelAbwesendSeit.Text = mLabelAnwesendSeit.Text = Server.HtmlEncode(anwesendAbwesendSeit.Trim());
                // Abwesend anzeigen
                mLabelAnwesendSeit.Visible = cockpitDaten.IstAnwesend;
                mLabelAbwesendSeit.Visible = !mLabelAnwesendSeit.Visible;

                // 2. Zeile -------Gleitzeit/Urlaub
                mLabelGleitzeit.Text = MeineSession.SystemEinstellungen.ZK1Bezeichnung;
                // The label's current text serves as the format string and the balance is inserted
                // into it.
                mLabelGZSaldo.Text = string.Format(mLabelGZSaldo.Text, cockpitDaten.GZSaldo);

                mLabelUrlaub.Text = MeineSession.SystemEinstellungen.ZK2Bezeichnung;
                mLabelUrlaubSaldo.Text = string.Format(mLabelUrlaubSaldo.Text, cockpitDaten.Urlaubssaldo);

                // 3. Zeile -------ZK3
                mLabelZK3.Text = MeineSession.SystemEinstellungen.ZK3Bezeichnung;
                mLabelZK3Wert.Text = cockpitDaten.ZK3Saldo;
                // The ZK3 row renders only when the ZK3Sichtbar setting is on.
                mZeileZK3.Visible = MeineSession.SystemEinstellungen.ZK3Sichtbar;

                // Bild

                if (MeineSession.AngemeldeterBenutzer.Passbild == null)
                {
                    this.mPassbild.Visible = false;
                }
                else
                {
                    // The photo is written to Bilder/<employee id>.jpg with LetzteModifikationDB
                    // as its timestamp, and the image control points at that file.
                    this.mPassbild.Visible = true;
                    string bildpfad = System.IO.Path.Combine(Request.PhysicalApplicationPath, "Bilder");
                    string bildname = MeineSession.AngemeldeterBenutzer.Id.ToString() + ".jpg";
                    WebHilfsfunktionen.SpeichereBinärdaten(Path.Combine(bildpfad, bildname), MeineSession.AngemeldeterBenutzer.TBenutzerPassbild.passbildBytes, MeineSession.AngemeldeterBenutzer.LetzteModifikationDB);
                    this.mPassbild.ImageUrl = "~/Bilder/" + bildname;
                }

                // setzten der DropDown Aufträge, Arbeitsschritt und Kostenstelle
                SetzeAuftragsdaten();
                if (!MeineSession.GlobaleDaten.SystemEinstellungen.PositionsdatenAbfragen)
                {
                    // With position queries switched off, the geodata controls are removed so they
                    // don't render.
                    mPanelGeodaten.Controls.Clear();
                }

                // A stamp through the query string needs full access. int.TryParse skips missing
                // or non-numeric values: "Stempeln=3" stamps function 3, "Stempeln=abc" does
                // nothing.
                if (MeineSession.AngemeldeterBenutzer.TBerechtigung._Berechtigung.WebStempeln == Berechtigung.RechtWebterminal.GanzerZugriff
                    && int.TryParse(Request.QueryString["Stempeln"], out var funktion))
                {
                    Stempeln(funktion);

                    // Den Stempel-Parameter entfernen, damit die Funktion nicht erneut ausgeführt wird
                    var query = HttpUtility.ParseQueryString(Request.QueryString.ToString());
                    query.Remove("Stempeln");

                    var newurl = Request.Url.AbsolutePath;
                    if (query.Count > 0)
                        newurl += "?" + query.ToString();

                    // The redirect does not end the response at once; CompleteRequest skips the
                    // rest of the pipeline, while the remaining lines of this method, including
                    // the cookie save, still run. Because the parameter is removed, reloading the
                    // page does not stamp again.
                    Response.Redirect(newurl, false);
                    Context.ApplicationInstance.CompleteRequest();
                }

                // Sesseioninformationen speichern
                MeineSession.SpeichereCookie(this);

                #endregion
                base.OnPreRender(pE);
            }
            catch (Exception ex)
            {
                BasisSeite.FehlerAnzeigen(ex, MeineSession, this);
            }
        }


        /// <summary>
        /// Shows the panels for order, step and cost centre, then fills their lists with active
        /// entries sorted by ListenBezeichnung. Entries are preselected from the last booking, from
        /// the query values and, for cost centres, from the card's default. Each match overwrites
        /// SelectedIndex, so when two sources name different entries, the one further down the
        /// sorted list wins. Example: the query's order at position 2 and the last booking's at
        /// position 5 leave position 5 selected.
        /// </summary>
        private void SetzeAuftragsdaten()
        {

            var sichtbare = BcAuftragstamm.BestimmeVorhandeneStammdaten(mTSZDB, MeineSession.GlobaleDaten.Lizenz);

            this.mPanelAuftragszeit.Visible = sichtbare.Arbeitssschritte || sichtbare.Aufträge || sichtbare.Kostenstellen;
            this.mPanelArbeitsschritt.Visible = sichtbare.Arbeitssschritte;
            this.mPanelAuftrag.Visible = sichtbare.Aufträge;

            // The cost-centre list also needs the WebKSTAnzeigen right.
            if (MeineSession.AngemeldeterBenutzer.TBerechtigung._Berechtigung.WebKSTAnzeigen)
            {
                this.mPanelKostenstelle.Visible = sichtbare.Kostenstellen;
            }
            else
            {
                this.mPanelKostenstelle.Visible = false;
            }

            // The outer panel is recomputed from its child panels, so a cost-centre panel hidden
            // by the missing right no longer counts; with all three hidden, no list is filled.
            this.mPanelAuftragszeit.Visible = this.mPanelKostenstelle.Visible || this.mPanelArbeitsschritt.Visible || this.mPanelAuftrag.Visible;
            if (!this.mPanelAuftragszeit.Visible)
                return;

            // Stays null unless AuftragsdatenVorwählen is set, and then the ?. comparisons below
            // never match.
            IAuftragsObjekt autraesDaten = null;
            if (MeineSession.SystemEinstellungen.AuftragsdatenVorwählen)
            {
                // 1. Aufträge, AS und KST aus der aktuellen Anwesenheit
                autraesDaten = BcAuftragsbuchung.LiefereLetzteAuftragsInformation(
                    mTSZDB, MeineSession.AngemeldeterBenutzer.Id, MeineSession.Uhr.AktuelleZeit);
            }

            // 2. Aufträge über Query ( AuNr und ASNr )
            var autragsdatenQuery = BcAuftragsbuchung.SucheAuftragsdaten(mTSZDB, mAuNr.Value, mASNr.Value, mKSNr.Value);

            // Kartenkostenstelle
            TKostenstelle kostenstelleKarte = BestimmeDefaultKostenstelle();

            #region Werte in die DropDown-Boxen schreiben

            // The leading entry has an empty value, so choosing it posts an empty string, which
            // Stempeln's Guid.TryParse turns into Guid.Empty.
            this.mDropDownAuftrag.Items.Add(new System.Web.UI.WebControls.ListItem(Texte.DropDownAuftrag, ""));

            foreach (var lAuftrag in TSZDBEx.SucheAufträge(pDB: mTSZDB, pAktiv: true)
                .OrderBy(lAuftrag => lAuftrag.ListenBezeichnung))
            {
                this.mDropDownAuftrag.Items.Add(new System.Web.UI.WebControls.ListItem(lAuftrag.ListenBezeichnung, lAuftrag.Id.ToString()));

                if (lAuftrag.Id == autraesDaten?.TAuftrag?.Id)
                    mDropDownAuftrag.SelectedIndex = mDropDownAuftrag.Items.Count - 1;
                if (lAuftrag.Id == autragsdatenQuery?.TAuftrag?.Id)
                    mDropDownAuftrag.SelectedIndex = mDropDownAuftrag.Items.Count - 1;
            }


            // --------------------------------------------

            this.mDropDownArbeitsschritt.Items.Add(new System.Web.UI.WebControls.ListItem(Texte.DropDownArbeitsschritt, ""));

            foreach (var lArbeitsschritt in TSZDBEx.SucheArbeitsschritte(pDB: mTSZDB, pAktiv: true)
                .OrderBy(lArbeitsschritt => lArbeitsschritt.ListenBezeichnung))
            {
                this.mDropDownArbeitsschritt.Items.Add(new System.Web.UI.WebControls.ListItem(lArbeitsschritt.ListenBezeichnung, lArbeitsschritt.Id.ToString()));

                if (lArbeitsschritt.Id == autraesDaten?.TArbeitsschritt?.Id)
                    mDropDownArbeitsschritt.SelectedIndex = mDropDownArbeitsschritt.Items.Count - 1;
                if (lArbeitsschritt.Id == autragsdatenQuery?.TArbeitsschritt?.Id)
                    mDropDownArbeitsschritt.SelectedIndex = mDropDownArbeitsschritt.Items.Count - 1;
            }

            // --------------------------------------------

            this.mDropDownKostenstelle.Items.Add(new System.Web.UI.WebControls.ListItem(Texte.DropDownKostenstelle, ""));

            foreach (var lKostenstelle in TSZDBEx.SucheKostenstellen(pDB: mTSZDB, pAktiv: true)
                .OrderBy(lKostenstelle => lKostenstelle.ListenBezeichnung))
            {
                this.mDropDownKostenstelle.Items.Add(new System.Web.UI.WebControls.ListItem(lKostenstelle.ListenBezeichnung, lKostenstelle.Id.ToString()));

                // The card's cost centre is checked first, so a later match from the last booking
                // or the query on the same item keeps that same index.
                if (lKostenstelle.Id == kostenstelleKarte.Id)
                    mDropDownKostenstelle.SelectedIndex = mDropDownKostenstelle.Items.Count - 1;
                if (lKostenstelle.Id == autraesDaten?.TKostenstelle?.Id)
                    mDropDownKostenstelle.SelectedIndex = mDropDownKostenstelle.Items.Count - 1;
                if (lKostenstelle.Id == autragsdatenQuery?.TKostenstelle?.Id)
                    mDropDownKostenstelle.SelectedIndex = mDropDownKostenstelle.Items.Count - 1;
            }

            #endregion
        }

        /// <summary>
        /// Finds the web device registered under the session's client name, then lets
        /// BcKostenstelle choose the default cost centre from that device and the employee.
        /// </summary>
        private TKostenstelle BestimmeDefaultKostenstelle()
        {
            // gibt es für das aktuelle Terminal eine Kostenstelle?
            var gerät = BcGeräte.WebClient(mTSZDB, MeineSession.ClientName);

            return BcKostenstelle.BestimmeStandardKostenstelle(gerät, MeineSession.AngemeldeterBenutzer);
        }

        private void lStempelknopf_Command(object sender, CommandEventArgs e)
        {
            // Converts CommandArgument back into the function number set when the button was
            // built.
            int funktion = System.Convert.ToInt32(e.CommandArgument);
            Stempeln(funktion);
        }

        private void Stempeln(int pFunktion)
        {
            Guid ID;
            // Selections are read from the posted form by each list's UniqueID. ID is reused for
            // all three lookups; TryParse sets it to Guid.Empty when the value is missing or
            // empty, so the placeholder entry leads to a lookup with Guid.Empty.
            Guid.TryParse(Request.Params[mDropDownAuftrag?.UniqueID], out ID);
            TAuftrag lAuftrag = mTSZDB.tAuftrag.Find(ID);

            Guid.TryParse(Request.Params[mDropDownArbeitsschritt?.UniqueID], out ID);
            TArbeitsschritt lArbeitsschritt = mTSZDB.tArbeitsschritt.Find(ID);

            Guid.TryParse(Request.Params[mDropDownKostenstelle?.UniqueID], out ID);
            TKostenstelle lKostenstelle = mTSZDB.tKostenstelle.Find(ID);

            // The stamp time comes from the session clock, not from the client device.
            DateTime stempelZeit = MeineSession.Uhr.AktuelleZeit;

            // Besides the booking data, the origin is recorded: the "Webclient" source, the
            // session's client name, the caller's IP address and the geodata from the hidden
            // field.
            BcZeiteinträge.Stempeln(mTSZDB, MeineSession.AngemeldeterBenutzer.Id, pFunktion, stempelZeit, lAuftrag, lArbeitsschritt, lKostenstelle, "Webclient", MeineSession.ClientName, Request.UserHostAddress, mGeoDaten.Value);

            // Saved right away, so the cockpit built later in OnPreRender reads the new stamp.
            Speichern();
        }

        private void Speichern()
        {
            BcTSZDB.Speichere(mTSZDB, MeineSession.GlobaleDaten, true);
        }

        /// <summary>
        /// The culture is set before the base call, so page resources load in the user's language.
        /// </summary>
        protected override void InitializeCulture()
        {
            // Für der Multi-Language-Support
            Mehrsprachigkeit.InitializeCulture(this);
            base.InitializeCulture();
        }
    }
}
