/*
 * Master page for the intranet web client. On each load it sets the page heading and title, the
 * language links and headers that stop caching. On the first request it checks the license once
 * per session and shows or hides each navigation panel by the rights of the signed-in user and the
 * employees they can act for. It also holds a date-range filter, kept in two hidden fields and
 * copied into the session, with month, week and free modes. The calendar and button handlers
 * change that range and then raise ZeitfilterGeändert. OnPreRender writes the range and a mode
 * caption to the controls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using System.Linq.Expressions;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class IntranetMaster : System.Web.UI.MasterPage
    {
        #region Properties

        public SessionDaten MeineSession
        {
            get
            {
                // SessionDaten.Neu(Page) is called on each access; the master page keeps no
                // reference of its own.
                return SessionDaten.Neu(Page);
            }
        }

        public DateTime FilterVon
        {
            get
            {
                DateTime lWert;
                // The hidden field is empty on a first request or after moving to another page, so
                // parsing fails and the session value is used.
                if (DateTime.TryParse(mDatumFilterVon.Value, out lWert))
                {
                    return lWert;
                }
                else
                {
                    // Going through the setter puts the session value back into the hidden field,
                    // so later reads in this request parse it directly.
                    FilterVon = MeineSession.DatumFilterVon;
                    return MeineSession.DatumFilterVon;
                }
            }
            set
            {
                // The hidden field carries the range across postbacks of this page, and the
                // session copy carries it to other pages that use this master.
                mDatumFilterVon.Value = value.ToString();
                MeineSession.DatumFilterVon = value;
            }
        }

        public DateTime FilterBis
        {
            get
            {
                DateTime lWert;
                if (DateTime.TryParse(mDatumFilterBis.Value, out lWert))
                {
                    return lWert;
                }
                else
                {
                    FilterBis = MeineSession.DatumFilterBis;
                    return MeineSession.DatumFilterBis;
                }
            }
            set
            {
                mDatumFilterBis.Value = value.ToString();
                MeineSession.DatumFilterBis = value;
            }
        }

        /// <summary>
        /// Moves the range to a Monday-to-Sunday week: the week holding FilterVon, shifted by
        /// pVersatzWochen weeks.
        /// </summary>
        public void SetzeWochenfilter(int pVersatzWochen)
        {
            DateTime lVon = FilterVon;
            // Turns DayOfWeek, where Sunday is 0, into days since Monday. A Wednesday gives
            // (3+6)%7=2 and a Sunday gives (0+6)%7=6. With an offset of 1, a Wednesday adds 7-2=5
            // days and lands on the next Monday.
            int lWeekday = ((int)lVon.DayOfWeek + 6) % 7;
            lVon = lVon.AddDays(pVersatzWochen * 7 - lWeekday);
            FilterVon = lVon;
            FilterBis = lVon.AddDays(6);

            // Week mode makes the week buttons apply their offset on the next click instead of
            // resetting it to zero.
            DatumsfilterModus = SessionDaten.DatumsfilterModusWert.Woche;
        }

        public bool FilterAnzeigen
        {
            get { return mPanelZeitFilter.Visible; }
            set { mPanelZeitFilter.Visible = value; }
        }

        public SessionDaten.DatumsfilterModusWert DatumsfilterModus
        {
            get { return MeineSession.DatumsfilterModus; }
            set { MeineSession.DatumsfilterModus = value; }
        }
        #endregion

        #region Methoden

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                // The title is read before the product name is put in front of it, so the heading
                // label shows only the page's own title.
                mLabelFunktion.Text = Page.Title;
                Page.Title = Texte.TimeSafeZeiterfassung + " " + Page.Title;
                SetzeSprachLinks();

                CSSHilfsklasse.StyleSheetDefinieren(Page);
                //Expires im Header von aktueller Seite auf heute setzen  
                Response.Cache.SetNoStore();
                //kein ProxyCaching  
                Response.Cache.AppendCacheExtension("no-cache");
                // Together with no-store and the no-cache extension, an expiry of zero marks each
                // response as not to be stored or reused.
                Response.Expires = 0;

                // Panel visibility is set only on the first request. On postbacks the panels keep
                // their Visible values through view state.
                if (!this.IsPostBack)
                {
                    // If the license is rejected, this throws. The rest of the first-load setup is
                    // skipped and the catch below shows the error.
                    PrüfeLizenz();
                    // The label texts in the markup are format templates with a {0} placeholder
                    // for the version and the customer name.
                    mLabelVersion.Text = string.Format(mLabelVersion.Text, Global.Version);
                    mLabelLizenz.Text = string.Format(mLabelLizenz.Text, this.MeineSession.Lizenz.KundenName);
                    mLinkSupport.NavigateUrl = BcSystemeinstellungen.LiefereSupportURL(MeineSession.GlobaleDaten);

                    if (this.MeineSession.AngemeldeterBenutzer != null)
                    {
                        TBenutzer lAngemeldeterBenutzer = this.MeineSession.AngemeldeterBenutzer;
                        Berechtigung lBerechtigung = lAngemeldeterBenutzer.TBerechtigung._Berechtigung;
                        // Collects the employees whose rights count for the signed-in user through
                        // deputy rules. Each right below is taken over this whole list and turns
                        // its panel on when the returned value is above zero.
                        List<TBenutzer> lVertretbareMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(MeineSession.GlobaleDaten.NeueTSZDB, MeineSession.GlobaleDaten, lAngemeldeterBenutzer);

                        Berechtigung.RechtAnträgeBewilligenImWeb lWebAnträge = (Berechtigung.RechtAnträgeBewilligenImWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lVertretbareMitarbeiter, lBE => (int)lBE.WebAnträge);
                        mPanelAnträge.Visible = ((int)lWebAnträge) > 0;

                        Berechtigung.RechtBuchungsübersicht lWebBuchungsübersicht = (Berechtigung.RechtBuchungsübersicht)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lVertretbareMitarbeiter, lBE => (int)lBE.WebBuchungsübersicht);
                        mPanelBuchungsübersicht.Visible = ((int)lWebBuchungsübersicht) > 0;

                        Berechtigung.RechtAnwesenheitsübersicht lWebAnwesenheitsübersicht = (Berechtigung.RechtAnwesenheitsübersicht)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lVertretbareMitarbeiter, lBE => (int)lBE.WebAnwesenheitsübersicht);
                        mPanelAnwesenheitsübersicht.Visible = ((int)lWebAnwesenheitsübersicht) > 0;

                        Berechtigung.RechtTagessummenImWeb lWebTagessummen = (Berechtigung.RechtTagessummenImWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lVertretbareMitarbeiter, lBE => (int)lBE.WebTagessummen);
                        mPanelTagessummen.Visible = ((int)lWebTagessummen) > 0;

                        Berechtigung.RechtFremdeRapportierenImWeb lWebFremdeRapportieren = (Berechtigung.RechtFremdeRapportierenImWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lVertretbareMitarbeiter, lBE => (int)lBE.WebFremdeRapportieren);
                        // The report panel also appears when only the user's own right to report
                        // their own bookings is set, whatever the deputies hold.
                        mPanelBuchungsrapport.Visible = ((int)lBerechtigung.WebEigeneRapportieren) > 0 || ((int)lWebFremdeRapportieren) > 0;

                        Berechtigung.RechtFremdeBuchungenImWeb lWebFremdeBuchungenBearbeiten = (Berechtigung.RechtFremdeBuchungenImWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lVertretbareMitarbeiter, lBE => (int)lBE.WebFremdeBuchungenBearbeiten);
                        mPanelBuchungen.Visible = ((int)lWebFremdeBuchungenBearbeiten) > 0 || ((int)lBerechtigung.WebBuchungenBearbeiten) > 0;

                        // Time entries and the web terminal depend only on the user's own rights;
                        // deputy rights are not considered for them.
                        mPanelZeiteinträge.Visible = ((int)lBerechtigung.WebZeiteinträge) > 0;
                        mPanelWebterminal.Visible = ((int)lBerechtigung.WebStempeln) > 0;

                        Berechtigung.RechtPlanungsansichtWeb lWebPlanungsansicht = (Berechtigung.RechtPlanungsansichtWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lVertretbareMitarbeiter, lBE => (int)lBE.WebPlanungsansicht);
                        // The planning view also needs the planning module in the license,
                        // whatever the rights are.
                        mPanelPlanungsansicht.Visible = (this.MeineSession.Lizenz.ModulPlanung && ((int)lWebPlanungsansicht) > 0);
                    }
                }

                // Runs on postbacks too, because the label text comes from the markup again on
                // each request and the count must be appended each time.
                PrüfeAnzahlAnträge(MeineSession.GlobaleDaten.NeueTSZDB);
            }
            catch (Exception ex)
            {
                BasisSeite.FehlerAnzeigen(ex, this.MeineSession, this.Page);
            }
        }

        /// <summary>
        /// Marks the requests link with the number of pending requests in bold. Nothing happens
        /// when the panel is hidden or no user is signed in.
        /// </summary>
        private void PrüfeAnzahlAnträge(TSZDB pDB)
        {
            if (!mPanelAnträge.Visible)
                return;

            if (MeineSession.AngemeldeterBenutzer == null)
                return;

            List<TAntrag> lAnträge = BcAntrag.SuchePendenteAnträgeImWeb(pDB, MeineSession.GlobaleDaten, MeineSession.AngemeldeterBenutzer);

            if (lAnträge.Count > 0)
            {
                // Appends to the label text, which the markup resets on every request (no view state).
                Label3.Text += string.Format(" ({0})", lAnträge.Count);
                Label3.Font.Bold = true;
            }
        }

        private void SetzeSprachLinks()
        {
            // ParseQueryString on an empty string gives a collection whose ToString builds a
            // URL-encoded query string, which a plain NameValueCollection would not.
            System.Collections.Specialized.NameValueCollection lQuery = System.Web.HttpUtility.ParseQueryString(string.Empty);
            foreach (string lKey in Page.Request.QueryString)
            {
                // Get joins repeated keys with commas, so a key that appears twice becomes one
                // entry in the rebuilt links.
                lQuery.Set(lKey, Page.Request.QueryString.Get(lKey));
            }

            UriBuilder lDeutsch = new UriBuilder(Page.Request.Url);
            // Set replaces any Sprache value already in the request. For example, ?id=5&Sprache=en
            // becomes ?id=5&Sprache=de here. The same collection is reused for each language, so
            // each Set overwrites the one before.
            lQuery.Set("Sprache", "de");
            lDeutsch.Query = lQuery.ToString();
            if (mDeutsch != null) mDeutsch.NavigateUrl = lDeutsch.ToString();

            UriBuilder lEnglisch = new UriBuilder(Page.Request.Url);
            lQuery.Set("Sprache", "en");
            lEnglisch.Query = lQuery.ToString();
            if (mEnglisch != null) mEnglisch.NavigateUrl = lEnglisch.ToString();

            UriBuilder lFranz = new UriBuilder(Page.Request.Url);
            lQuery.Set("Sprache", "fr");
            lFranz.Query = lQuery.ToString();
            if (mFranz != null) mFranz.NavigateUrl = lFranz.ToString();
        }

        /// <summary>
        /// Überprüft den Status der Lizenz.
        /// Es erfolgt eine Meldung wenn Demo-Modus oder Lizenz abgelaufen.
        /// Wenn Lizenz ungültig, wird Exception geworfen
        /// </summary>
        private void PrüfeLizenz()
        {
            // The check runs only once per session. The flag is set only when no exception was
            // thrown, so a rejected license is checked again on every first load.
            if(!this.MeineSession.LizenzGeprüft)
            {
                switch (this.MeineSession.Lizenz.LizenzStatus)
                {
                    case TLizenzStatus.Demo:
                        // The demo notice is registered under a fixed key, so it appears once per
                        // page, and only on the first page of the session.
                        Page.ClientScript.RegisterClientScriptBlock(typeof(string), "Demoversion", String.Format("<script language='javascript'>alert('{0}')</script>", Texte.TimeSafeDemoVersion));
                        break;

                    case TLizenzStatus.Abgelaufen:
                    // An expired license is rejected in the same way as an invalid one.
                    case TLizenzStatus.Ungültig:
                        throw new FacException(FacException.ExDetail.FalscheLizenz);
                
                    case TLizenzStatus.Gültig: //Modul Personalzeiterfassung muss im Lizenzfile enthalten sein
                        // A valid license is still rejected when it lacks the time-tracking
                        // module. Statuses not listed here pass without a message.
                        if (!this.MeineSession.Lizenz.ModulPersonalzeiten)
                            throw new FacException(FacException.ExDetail.FalscheLizenz);
                        break;
                }

                this.MeineSession.LizenzGeprüft = true;     //Lizenz kann nur ungültig werden, nicht umgekehrt
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Runs after the event handlers, so the text boxes show the range as those handlers
            // left it.
            mTextDatumVon.Text = FilterVon.ToString("dd.MM.yyyy");
            mTextDatumBis.Text = FilterBis.ToString("dd.MM.yyyy");

            switch(DatumsfilterModus)
            {
                case SessionDaten.DatumsfilterModusWert.Woche:
                    // Shows the week number of FilterVon in the current culture's calendar, with
                    // weeks starting on Monday and week 1 being the first week with four days in
                    // the new year.
                    mLabelMonat.Text =
                        string.Format(
                            Texte.KalenderWocheKW,
                            Thread.CurrentThread.CurrentCulture.Calendar.GetWeekOfYear(
                                FilterVon,
                                CalendarWeekRule.FirstFourDayWeek,
                                DayOfWeek.Monday));
                    break;
                case SessionDaten.DatumsfilterModusWert.Frei:
                    mLabelMonat.Text = Texte.DatumsfilterModusFrei;
                    break;
                default:
                    // Month mode, and any mode not listed above, shows the abbreviated month and
                    // two-digit year of FilterVon.
                    mLabelMonat.Text = FilterVon.ToString("MMM yy");
                    break;
            }

            base.OnPreRender(e);
        }
        #endregion

        #region Events

        public class ZeitfilterGeändertEventArgs : EventArgs
        {
            public ZeitfilterGeändertEventArgs()
            {
            }
        }

        /// <summary>
        /// Handlers receive this master page as the source, so they can read FilterVon and
        /// FilterBis directly.
        /// </summary>
        public delegate void ZeitfilterGeändertEventHandler(IntranetMaster pQuelle, ZeitfilterGeändertEventArgs pArgumente);

        public event ZeitfilterGeändertEventHandler ZeitfilterGeändert;

        /// <summary>
        /// Raised after any change to the range, once FilterVon, FilterBis and the mode are already
        /// updated.
        /// </summary>
        protected virtual void OnZeitfilterGeändert()
        {
            if(this.ZeitfilterGeändert != null)
            {
                this.ZeitfilterGeändert(this, new ZeitfilterGeändertEventArgs());
            }
        }

        protected void mKalenderVon_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                FilterVon = mKalenderVon.SelectedDate;
                // Choosing a start after the end pulls the end up to it, so FilterVon is never
                // later than FilterBis.
                if (FilterVon > FilterBis)
                {
                    FilterBis = FilterVon;
                }
                mTextDatumVon.Text = FilterVon.ToString("dd.MM.yyyy");
                mKalenderVon.Visible = false;
                // A date picked by hand leaves month or week mode. The next month or week button
                // then starts from the current range with offset zero.
                DatumsfilterModus = SessionDaten.DatumsfilterModusWert.Frei;
                OnZeitfilterGeändert();
            }
            catch (Exception ex)
            {
                BasisSeite.FehlerAnzeigen(ex, MeineSession, Page);
            }
        }
        
        protected void mTextDatumVon_Click(object sender, EventArgs e)
        {
            try
            {
                mKalenderVon.VisibleDate = FilterVon;
                // Clears the highlighted day while the calendar opens at the month of the current
                // start date.
                mKalenderVon.SelectedDate = new DateTime();
                mKalenderVon.Visible = true;
            }
            catch (Exception ex)
            {
                BasisSeite.FehlerAnzeigen(ex, MeineSession, Page);
            }
        }

        protected void mKalenderBis_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                FilterBis = mKalenderBis.SelectedDate;
                // This is the same as for the start date: an end before the start pulls the start
                // back to it.
                if (FilterBis < FilterVon)
                {
                    FilterVon = FilterBis;
                }
                mTextDatumBis.Text = FilterBis.ToString("dd.MM.yyyy");
                mKalenderBis.Visible = false;
                DatumsfilterModus = SessionDaten.DatumsfilterModusWert.Frei;
                OnZeitfilterGeändert();
            }
            catch (Exception ex)
            {
                BasisSeite.FehlerAnzeigen(ex, MeineSession, Page);
            }
        }

        protected void mTextDatumBis_Click(object sender, EventArgs e)
        {
            try
            {
                mKalenderBis.VisibleDate = FilterBis;
                mKalenderBis.SelectedDate = new DateTime();
                mKalenderBis.Visible = true;
            }
            catch (Exception ex)
            {
                BasisSeite.FehlerAnzeigen(ex, MeineSession, Page);
            }
        }

        protected void mMonatButton_Command(object sender, CommandEventArgs e)
        {
            // The CommandArgument is the month offset, for example -1 or 1.
            int lVersatzMonat = Convert.ToInt32(e.CommandArgument);
            if (DatumsfilterModus != SessionDaten.DatumsfilterModusWert.Monat)
            {
                // Outside month mode the first click only snaps to the month of FilterVon, without
                // moving.
                lVersatzMonat = 0;
            }
            DateTime lNeuesVon = FilterVon;
            lNeuesVon = new DateTime(lNeuesVon.Year, lNeuesVon.Month, 1);
            lNeuesVon = lNeuesVon.AddMonths(lVersatzMonat);
            FilterVon = lNeuesVon;
            // Gives the last day of the new month. Starting from the first of a month, adding one
            // month and subtracting a day handles months of 28 to 31 days.
            FilterBis = lNeuesVon.AddMonths(1).AddDays(-1);
            DatumsfilterModus = SessionDaten.DatumsfilterModusWert.Monat;

            OnZeitfilterGeändert();
        }

        protected void mWocheButton_Command(object sender, CommandEventArgs e)
        {
            int lVersatzWoche = Convert.ToInt32(e.CommandArgument);
            if (DatumsfilterModus != SessionDaten.DatumsfilterModusWert.Woche)
            {
                lVersatzWoche = 0;
                // Leaving another mode goes to the week holding today when today lies inside the
                // current range, and otherwise to the week holding FilterVon.
                if (FilterVon <= DateTime.Today && FilterBis >= DateTime.Today)
                {
                    FilterVon = DateTime.Today;
                }
            }

            SetzeWochenfilter(lVersatzWoche);
            OnZeitfilterGeändert();
        }

        protected void mTextDatumHeute_Click(object sender, EventArgs e)
        {
            // Sets the start to today, then calls the month or week handler with offset 0 to snap
            // to the month or week holding today. Free mode takes the week branch.
            FilterVon = DateTime.Today;
            if (DatumsfilterModus == SessionDaten.DatumsfilterModusWert.Monat)
            {
                mMonatButton_Command(sender, new CommandEventArgs("", 0));
            }
            else
            {
                mWocheButton_Command(sender, new CommandEventArgs("", 0));
            }
        }
        #endregion
    }
}
