using System;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    /// <summary>
    /// Die Basisseite für alle Seiten auf diesem Client.
    /// </summary>
    public class BasisSeite : Page
    {
        /// <summary>
        /// Set in OnLoad; members that use it assume OnLoad has already run.
        /// </summary>
        protected IntranetMaster mMasterPage;
        protected TSZDB mTSZDB;

        // Page LoadEvent
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                //**************************
                //** Datenbank
                //**************************
                mMasterPage = (IntranetMaster)this.Master;
                mTSZDB = Global.DBStart();

                if (mMasterPage.MeineSession.AngemeldeterBenutzer != null)
                {
                    // Reloads the logged-in user from the database on every request with an active
                    // filter, so a deactivated employee becomes null here and ends up at the
                    // login.
                    mMasterPage.MeineSession.AngemeldeterBenutzer = TSZDBEx.SucheMitarbeiter(mTSZDB, pID: mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter.Id, pAktiv: true)
                        .FirstOrDefault();
                }
                // The check runs before any login handling, so a pending database update blocks
                // every page.
                if (BcDBUpdates.IstDBUpdateNotwendig(mMasterPage.MeineSession.SystemEinstellungen))
                {
                    // Nachricht, dass DB-Version nicht passt
                    throw new FacException(FacException.ExDetail.DBUpdateIstNötig);
                }

                //
                // Anmeldung aufgrund RFID (über Card.aspx / Cards.fp) automatisch vornehmen
                //
                if (!this.IsPostBack || (this.mMasterPage.MeineSession.SessionIstGültig == false))
                {
                    TBenutzer lBenutzer = null;

                    //Authentifizierung
                    if (Authentifizierungsfunktionen.SindAnmeldinformationenImRequest(Request))
                    {
                        // Credentials in the request take precedence and clear any stored
                        // automatic login before the user is looked up.
                        Authentifizierungsfunktionen.LöscheAutomatischeAnmeldung(Response);
                        lBenutzer = Authentifizierungsfunktionen.SucheMitarbeiterAusRequstInformationen(mTSZDB, this);
                        mMasterPage.MeineSession.AngemeldeterBenutzer = lBenutzer;
                    }
                    else if (this.mMasterPage.MeineSession.AngemeldeterBenutzer == null)
                    {
                        // Session wurde zurückgesetzt => versuche Login Daten zu finden

                        // 1. benutze IIS windows Authentifizierung
                        lBenutzer = Authentifizierungsfunktionen.AnmeldungViaLogin(mTSZDB, User);
                        if (lBenutzer == null)
                        {
                            // 2. Cookie Benutzer...
                            lBenutzer = Authentifizierungsfunktionen.LeseGespeicherteAnmeldung(mTSZDB, Request);
                            mMasterPage.MeineSession.AngemeldeterBenutzer = lBenutzer;
                        }
                        else
                        {
                            mMasterPage.MeineSession.AngemeldeterBenutzer = lBenutzer;
                        }
                    }

                    // wenn immer noch kein mitarbeiter angemeldet ist gehe zum login
                    if (this.mMasterPage.MeineSession.AngemeldeterBenutzer == null)
                    {

                        var lStrUrl = string.Format("Anmelden.aspx?Ziel={0}", AppRelativeVirtualPath);
                        // Redirect with true ends the request through a ThreadAbortException,
                        // which is caught below.
                        Response.Redirect(lStrUrl, true);

                    }
                    // wenn ein mitarbeiter angemeldet ist passt aber die session muss auch aktiv sein, ansonsten logoff
                    else if (this.mMasterPage.MeineSession.AngemeldeterBenutzer.Aktiv)
                    {
                        // Session Timeout des Webclients in Minuten
                        // wenn man etwas drückt wird der Timeout zurück gesetzt...
                        Session.Timeout = Settings.Default.WebSessionTimeoutMinuten;

                        // Cache löschen
                        this.mMasterPage.MeineSession.AngemeldeterBenutzer.TBerechtigung.LöscheCache();
                    }
                    else
                    {
                        var lStrUrl = string.Format("Anmelden.aspx?Ziel={0}", AppRelativeVirtualPath);
                        Response.Redirect(lStrUrl, true);
                    }
                }
                // Session wurde bereits freigegeben, beim ersten Request nach dem Freigeben
                // würde sonst hier ein Fehler auftreten
                this.mMasterPage.MeineSession.SessionIstGültig = true;

                // The search is recursive because FindControl only looks inside the current naming
                // container.
                var lControlRefresh = SucheControl(this.Page, "AutoRefresh") as HiddenField;
                if (lControlRefresh != null)
                {
                    // Automatischen Refresh auf der Seite aktivieren
                    var lRefresh = new HtmlMeta();
                    lRefresh.HttpEquiv = "refresh";
                    // The hidden field value is copied unchanged as the meta refresh content, so
                    // it must already be in refresh syntax, e.g. "60".
                    lRefresh.Content = lControlRefresh.Value;
                    this.Page.Header.Controls.Add(lRefresh);
                }


                //
                // Anmeldung an TimeSafe enthält in der URL die User Authentifizierung -> Parameter entfernen
                //
                if (Authentifizierungsfunktionen.SindAnmeldinformationenImRequest(Request) == true)
                {
                    // Redirect auf gleiche Seite ohne Authentication
                    var lQueryString = System.Web.HttpUtility.ParseQueryString(Request.QueryString.ToString());
                    // Removes only the FP and RFID credentials; other query parameters survive the
                    // redirect, e.g. ?FP=x&Tab=2 becomes ?Tab=2.
                    lQueryString.Remove("FP");
                    lQueryString.Remove("RFID");
                    var lNewURL = Request.Url.AbsolutePath;
                    if (lQueryString.Count > 0)
                    {
                        lNewURL += "?" + lQueryString.ToString();
                    }
                    // Without this redirect the credentials would stay in the address bar and be
                    // sent again on a reload.
                    Response.Redirect(lNewURL);
                }
            }
            catch (ThreadAbortException)
            {
                // Exception ist normal aufgrund des Response.Redirect
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Prüft als Voraussetzung ob eine Antragsart hinterlegt ist
        /// und ob der angemeldete Mitarbeiter die Berechtigung dazu hat
        /// </summary>
        protected bool AntragKannGestelltwerden()
        {
            // Prüfen ob es keine Antragsart gibt -> dann Abbruch
            if (!TSZDBEx.SucheAntragsarten(mTSZDB, pAktive: true).Any())
                return false;

            var lLogin = mMasterPage.MeineSession.AngemeldeterBenutzer;

            // berechtigung des "vertreters"
            var lRecht = (Common.Berechtigung.RechtAnträgeStellenImWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(
                BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lLogin),
                lBE => (int)lBE.WebAnträgeStellen);
            //else übernimmter eigene Berechtigung
            if (lRecht == Common.Berechtigung.RechtAnträgeStellenImWeb.Fremde)
                lRecht = lLogin.TBerechtigung._Berechtigung.WebAnträgeStellen;

            // Any right value above zero allows a request.
            return ((int)lRecht > 0);
        }

        /// <summary>
        /// Depth-first search; returns the first match or null when no control has the ID.
        /// </summary>
        private Control SucheControl(Control pControl, string pID)
        {
            var lControl = pControl.FindControl(pID);
            if (lControl == null)
            {
                foreach (Control lChildControl in pControl.Controls)
                {
                    lControl = SucheControl(lChildControl, pID);
                    if (lControl != null)
                        return lControl;
                }
            }
            else
            {
                return lControl;
            }
            return null;
        }

        //
        // Speichert einen Byte-Array direkt auf der Seite ohne eine Zwischendatei zu erzeugen und gibt sie gleich an den Client weiter
        //
        internal static void BinärdatenAusgeben(Page pSeite, byte[] pDaten, string pDateiname, bool pAlsAttachment)
        {
            // Response.Flush() setzt meist noch Header-Informationen, daher löschen
            pSeite.Response.Clear();
            // All headers and buffered output are cleared so only the binary data reaches the
            // client.
            pSeite.Response.ClearHeaders();
            pSeite.Response.ClearContent();

            pSeite.Response.Buffer = true;
            pSeite.Response.CacheControl = "no-cache";
            pSeite.Response.ContentType = Cytanex.EAP.Client.MimeContentTypen.LiefereMimeTyp(pDateiname);
            if (pAlsAttachment)
            {
                // The file name is placed into the header unquoted, so names with semicolons or
                // spaces can be cut off by browsers.
                pSeite.Response.AddHeader("content-disposition", "attachment;filename=" + pDateiname);
            }
            pSeite.Response.BinaryWrite(pDaten);
            pSeite.Response.Flush();

            try
            {
                // Ensures any buffered content is sent to the client (and the current request is terminated).
                pSeite.Response.End();
            }
            catch (ThreadAbortException)
            {
                // Exception ist ok aufgrund des Response.End(), da der Thread kontrolliert beendet werden soll
            }
        }

        protected virtual void Speichern()
        {
            BcTSZDB.Speichere(mTSZDB, this.mMasterPage.MeineSession.GlobaleDaten, true);
        }

        /// <summary>
        /// Zeigt die Fehlerseite an, sobald ein Fehler auftrat.
        /// </summary>
        protected virtual void FehlerAnzeigen(Exception pException)
        {
            // A ThreadAbortException from a redirect is not an error and must not replace the
            // response.
            if (pException is ThreadAbortException) return;
            //force Master laden falls noch nicht vorhanden.
            if (mMasterPage == null)
                mMasterPage = (IntranetMaster)Master;

            FehlerAnzeigen(pException, mMasterPage.MeineSession, this);
        }

        /// <summary>
        /// Statische Methode um für den Fall, dass kein spezieller Fehler bestand, es aber aus
        /// programmiertechnischen Hintergründen nicht weitergehen kann
        /// </summary>
        internal static void FehlerAnzeigen(Exception pException, SessionDaten pSession, Page pSeite)
        {
            if (pException is ThreadAbortException) return;

            // Fehlermeldung anzeigen
            pSession.AktuellerFehler = pException;
            // Server.Transfer keeps the URL and passes the error through the session rather than
            // the query string.
            pSeite.Server.Transfer("Fehler.aspx");
        }

        protected virtual void FehlerKeineBerechtigung()
        {
            FehlerAnzeigen(new FacException(FacException.ExDetail.KeineBerechtigung));
        }

        public virtual void GeheZurErstenSichtbarenSeite()
        {
            // Later checks overwrite earlier ones, so the last matching right wins; WebTerminal
            // has the highest priority.
            var lZielSeite = "Anmelden";

            //Werte der Berechtigungen
            var lLogin = mMasterPage.MeineSession.AngemeldeterBenutzer;
            var lBer = lLogin.TBerechtigung._Berechtigung;
            // Vertreter des angemeldeten ermitteln
            var lMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lLogin);

            if (BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lMitarbeiter, lBE => (int)lBE.WebAnträge) > 0)
                lZielSeite = "Antraege";

            if (BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lMitarbeiter, lBE => (int)lBE.WebBuchungsübersicht) > 0)
                lZielSeite = "Buchungsuebersicht";

            if (BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lMitarbeiter, lBE => (int)lBE.WebAnwesenheitsübersicht) > 0)
                lZielSeite = "AnwesenheitsUebersicht";

            if (BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lMitarbeiter, lBE => (int)lBE.WebPlanungsansicht) > 0)
                lZielSeite = "Planungsansicht";

            if (BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lMitarbeiter, lBE => (int)lBE.WebTagessummen) > 0)
                lZielSeite = "Tagessummen";

            var hasFremde = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lMitarbeiter, lBE => (int)lBE.WebFremdeRapportieren) > 0;
            // Uses the non-short-circuit |; both values are already computed, so the result equals
            // ||.
            if ((lBer.WebEigeneRapportieren > 0) | hasFremde)
                lZielSeite = "BuchungsRapport";

            var lHatFremdeBuchungenRecht = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lMitarbeiter, lBE => (int)lBE.WebFremdeBuchungenBearbeiten) > 0;
            var lHatSelbstRecht = (lBer.WebBuchungenBearbeiten > 0);
            if (lHatFremdeBuchungenRecht || lHatSelbstRecht)
                lZielSeite = "Buchungen";

            if (lBer.WebZeiteinträge > 0)
                lZielSeite = "Zeiteintraege";

            if (lBer.WebStempeln > 0)
                lZielSeite = "WebTerminal";

            // BaseType is the code-behind class of the compiled page; redirecting to the page the
            // user is already on would loop, so a missing right is shown instead.
            if (lZielSeite != this.GetType().BaseType.Name)
                Response.Redirect("~/" + lZielSeite + ".aspx");
            else
                FehlerKeineBerechtigung();
        }

        /// <summary>
        /// Erzeugt einen Link aus der Seite und fügt die BuchungsID hinzu
        /// </summary>
        /// <returns>Gibt die URL mit der BuchungsID zurück</returns>
        protected string ErzeugeLinkMitBuchungsID(string pSeite, TBuchung pBuchung)
        {
            if (pBuchung == null) return pSeite;

            return pSeite + "?BuchungsID=" + pBuchung.Id.ToString();
        }

        /// <summary>
        /// Liest aus der URL per ?Parameter die ID aus. wenn diese gefunden wird 
        /// wird die ID zurückgegeben ansonsten null
        /// </summary>
        /// <param name="pParameter">Querystring parameter Bsp: ?Parameter= (url)</param>
        /// <param name="pRequest">im globalasax uri.. im aspx Request z.B.: "BuchungsID"</param>
        /// <returns>Null oder die GUID aus der URL</returns>
        public static Guid? SucheIDInURL(string pParameter, HttpRequest pRequest)
        {
            Guid lId;

            // Returns null for a missing or malformed parameter instead of throwing.
            return Guid.TryParse(pRequest[pParameter], out lId) ? (Guid?)lId : null;
        }

        /// <summary>
        /// DatumString in DateTime überprüfen
        /// </summary>
        /// <param name="pDatumAlsString">Das einzulesende Datum</param>
        /// <param name="pDatumswert">Das einzulesende Datum</param>
        /// <returns></returns>
        public bool DatumEinlesen(string pDatumAlsString, out DateTime pDatumswert)
        {
            // Duplicates in the list are harmless; a null provider means the current culture, set
            // in InitializeCulture.
            var formate = new string[] { "dd.MM.yyyy", // 13.07.2008
                                         "d.M.y",      //3.7.08
                                         "dd.M.y",     // 02.7.08
                                         "d.MM.y",     // 3.07.08
                                         "dd.M.y",     // 02.7.08
                                         "d.M.yy",     // 3.7.08
                                         "dd.M.yy",    // 02.7.08
                                         "d.MM.yy",    // 3.07.08
                                         "dd.M.yy",     // 02.7.08
                                         "d.M.yyyy",   //3.7.08
                                         "dd.M.yyyy",  // 02.7.08
                                         "d.MM.yyyy",  // 3.07.08
                                         "dd.M.yyyy"   // 02.7.08               
                                       };

            return DateTime.TryParseExact(pDatumAlsString, formate, null, System.Globalization.DateTimeStyles.None, out pDatumswert);
        }

        /// <summary>
        /// Initialisiert die Kultur der Seite über die Mehrsprachigkeit.
        /// </summary>
        protected override void InitializeCulture()
        {
            try
            {
                Mehrsprachigkeit.InitializeCulture(this);
            }
            catch (HttpRequestValidationException ex)
            {
                FehlerAnzeigen(ex);
                // The base call is skipped when the request failed validation, so the default
                // culture stays.
                return;
            }

            base.InitializeCulture();
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Runs after the derived OnPreRender work, as Zeiteintraege calls the base at its end.
            this.mMasterPage.MeineSession.SpeichereCookie(this);

            base.OnPreRender(e);
        }
    }
}
