/*
 * Serves a web page for viewing, creating, editing, acknowledging and deactivating a single
 * booking. OnLoad first finds the booking or the employee from the query string and works out the
 * user's rights on own and on others' bookings. On the first request it also fills the booking
 * type, order, work step and cost centre lists and copies the booking into the controls. The
 * button handlers check those rights again through BuchungDarfBearbeitetWerden and validate the
 * input. They then write the controls back into the booking and save through the base class.
 * mBuchung and mMitarbeiter are set anew on every request, and every later step depends on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    /// <summary>
    /// Detailansicht einer Buchung im Web
    /// </summary>
	public partial class BuchungsDetail : BasisSeite
	{
        #region private Felder

        /// <summary>
        /// The booking being shown; null when the page creates a new booking for the employee given
        /// in the query string. Once set, it stays null only until the save button creates a new
        /// object.
        /// </summary>
        private TBuchung mBuchung;
        /// <summary>
        /// The employee the booking belongs to, taken from the loaded booking or from the query
        /// string. The permission checks compare this employee with the logged-in user.
        /// </summary>
        private TBenutzer mMitarbeiter;
        /// <summary>
        /// The logged-in user's own permission set; only its WebBuchungenBearbeiten level is read
        /// here, to decide what may be done with the user's own bookings.
        /// </summary>
        private Berechtigung mBerechtigungAufEigeneBuchungen;
        /// <summary>
        /// Right on other employees' bookings, worked out from the employees relevant through
        /// representation and from the booked employee's organisational units. The enum values are
        /// compared by order, so any level below BuchenFremdeBuchungenZurBearbeitung means no
        /// editing.
        /// </summary>
        private Berechtigung.RechtFremdeBuchungenImWeb mBerechtigungAufFremdeBuchungen;

        #endregion //private Felder

        /// <summary>
        /// Tells which kinds of order master data exist. It is set only in the first-request branch
        /// of OnLoad, so on postbacks it keeps its default.
        /// </summary>
        public BcAuftragstamm.VorhandeneStammdaten VorhandeneAuftragsStammdaten { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // The base load runs first, because mMasterPage, mTSZDB and the session used below
                // are read through the base page.
                base.OnLoad(e);

                mMasterPage.FilterAnzeigen = false;

                // Must come before the rights lookup, because that lookup reads
                // mMitarbeiter.OrgEinheiten. A page instance lives for one request, so this runs
                // on postbacks too and the handlers get fresh values.
                this.ExtrahiereBuchungAusQuery();

                this.mBerechtigungAufEigeneBuchungen = mMasterPage.MeineSession.AngemeldeterBenutzer.TBerechtigung._Berechtigung;

                var lRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, this.mMasterPage.MeineSession.AngemeldeterBenutzer);
                // Worked out on every request, not just the first, because the click handlers rely
                // on this field through BuchungDarfBearbeitetWerden.
                this.mBerechtigungAufFremdeBuchungen = BcStellvertretungen.BestimmeRechtAufFremdeBuchungenImWeb(lRelevanteMitarbeiter, mMitarbeiter.OrgEinheiten);

                // The lists and preselections are built only on the first request. On postbacks
                // the controls keep their items and the values the user entered.
                if (!IsPostBack)
                {
                    mComboBuchungsarten.Items.Clear();
                    // Index 0 is a placeholder with an empty value, which ValidierungIstOk treats
                    // as "nothing chosen".
                    mComboBuchungsarten.Items.Add(new System.Web.UI.WebControls.ListItem(Texte.DropDownBitteWählen, ""));                    
                    List<TBuchungsArt> lBuchungsarten = TSZDBEx.SucheBuchungsarten(mTSZDB, null, true, true);
                    
                    if (mBuchung != null)
                    {
                        lBuchungsarten.Ergänze(mBuchung.TBuchungsArt);      // nun wird die Buchungsart der vorhandenen Buchung zusätzlich aufgenommen (auch wenn sie gesperrt ist)
                    }

                    // Sorted after the booking's own type is added, so that type takes its place
                    // by name.
                    lBuchungsarten = lBuchungsarten.OrderBy(x => x.Name).ToList();

                    foreach (var lBuchungsart in lBuchungsarten)
                    {
                        mComboBuchungsarten.Items.Add(new System.Web.UI.WebControls.ListItem(lBuchungsart.Name, lBuchungsart.Id.ToString()));
                    }

                    mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(mMitarbeiter);

                    #region berechtigungsabhängige Editierbarkeit

                    // For own bookings the own-booking level decides; for other employees'
                    // bookings the level computed from representation decides. The same split is
                    // applied again in BuchungDarfBearbeitetWerden when a button is clicked.
                    if (mMasterPage.MeineSession.AngemeldeterBenutzer.Id == mMitarbeiter.Id)
                    {
                        switch (mBerechtigungAufEigeneBuchungen.WebBuchungenBearbeiten)
                        {
                            case Berechtigung.RechtEigeneBuchungenImWeb.KeinZugriffAufWeb:
                            case Berechtigung.RechtEigeneBuchungenImWeb.NurLesend:
                            case Berechtigung.RechtEigeneBuchungenImWeb.LesendAberNachVisierungNichtMehrBearbeitbar:
                                FehlerKeineBerechtigung();
                                return;
                            case Berechtigung.RechtEigeneBuchungenImWeb.BuchenNachEigenerUhr:
                                // Users who book by their own clock may edit but not deactivate or
                                // acknowledge. Disabling the buttons only affects the page, so the
                                // handlers repeat the check with aDeaktivierenOderQuittieren set
                                // to true.
                                this.mButtonDeaktivieren.Enabled = this.mButtonQuittieren.Enabled = false;
                                break;
                            default:
                                // sonst keine weiteren Einschränkungen
                                break;
                        }
                    }
                    else if (mBerechtigungAufFremdeBuchungen < Berechtigung.RechtFremdeBuchungenImWeb.BuchenFremdeBuchungenZurBearbeitung)
                    {
                        FehlerKeineBerechtigung();
                        return;
                    }

                    #endregion berechtigungsabhängige Editierbarkeit

                    this.VorhandeneAuftragsStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(this.mTSZDB, this.mMasterPage.MeineSession.GlobaleDaten.Lizenz);

                    #region Vorbedingungen für die Anzeige von Panels bestimmen

                    IAuftragsObjekt lLetzteAuftragsInformation = null;
                    if (mMasterPage.MeineSession.GlobaleDaten.SystemEinstellungen.AuftragsdatenVorwählen)
                    {
                        // Taken only when the system setting asks for order data to be
                        // preselected. When it stays null, no order or work step is preselected,
                        // and the cost centre falls back to the employee's default.
                        lLetzteAuftragsInformation = BcAuftragsbuchung.LiefereLetzteAuftragsInformation(this.mTSZDB, this.mMitarbeiter.Id, this.mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit);
                    }

                    // The panel is shown when orders exist at all, or when the booking already
                    // refers to one, so an existing reference stays visible and editable.
                    this.mPanelAuftrag.Visible = this.VorhandeneAuftragsStammdaten.Aufträge || this.mBuchung?.AuftragID != null;
                    if (this.mPanelAuftrag.Visible)
                    {
                        var lAufträge = TSZDBEx.SucheAufträge(this.mTSZDB, true, null, null, null);
                        // The booking's own order is added so that its ID exists in the list. For
                        // a new booking the argument is null.
                        lAufträge.Ergänze(this.mBuchung?.TAuftrag);

                        var lAufträgeSortiert = lAufträge.OrderBy(lAu => lAu.ListenBezeichnung).ToList();

                        this.mDropDownAuftrag.Items.Clear();
                        this.mDropDownAuftrag.Items.Add(new System.Web.UI.WebControls.ListItem(Texte.DropDownBitteWählen, ""));

                        foreach (var lAuftrag in lAufträgeSortiert)
                        {
                            var lListItem = new System.Web.UI.WebControls.ListItem(lAuftrag.ListenBezeichnung, lAuftrag.Id.ToString());
                            this.mDropDownAuftrag.Items.Add(lListItem);

                            // Preselects the order last used by this employee. For an existing
                            // booking, ObjektDatenInTextfelderFüllen later overwrites the
                            // selection with the booking's own value.
                            if (lAuftrag.Id == lLetzteAuftragsInformation?.TAuftrag?.Id)
                            {
                                lListItem.Selected = true;
                            }
                        }
                    }

                    // Same rule as for orders: shown when work steps exist or the booking already
                    // refers to one.
                    this.mPanelArbeitsschritt.Visible = this.VorhandeneAuftragsStammdaten.Arbeitssschritte || this.mBuchung?.ArbeitsschrittID != null;
                    if (this.mPanelArbeitsschritt.Visible)
                    {
                        var lArbeitsschritte = TSZDBEx.SucheArbeitsschritte(this.mTSZDB, true, null, null, null);
                        lArbeitsschritte.Ergänze(this.mBuchung?.TArbeitsschritt);

                        var lArbeitsschritteSortiert = lArbeitsschritte.OrderBy(lAS => lAS.ListenBezeichnung).ToList();

                        this.mDropDownArbeitsschritt.Items.Clear();
                        this.mDropDownArbeitsschritt.Items.Add(new System.Web.UI.WebControls.ListItem(Texte.DropDownBitteWählen, ""));

                        foreach (var lArbeitsschritt in lArbeitsschritteSortiert)
                        {
                            var lListItem = new System.Web.UI.WebControls.ListItem(lArbeitsschritt.ListenBezeichnung, lArbeitsschritt.Id.ToString());
                            this.mDropDownArbeitsschritt.Items.Add(lListItem);

                            // Preselects the work step from the last order information, if there
                            // was any.
                            if (lArbeitsschritt.Id == lLetzteAuftragsInformation?.TArbeitsschritt?.Id)
                            {
                                lListItem.Selected = true;
                            }
                        }
                    }

                    // Same rule as for orders: shown when cost centres exist or the booking
                    // already refers to one.
                    this.mPanelKostenstelle.Visible = this.VorhandeneAuftragsStammdaten.Kostenstellen || this.mBuchung?.KostenstelleID != null;
                    if (this.mPanelKostenstelle.Visible)
                    {
                        var lKostenstellen = TSZDBEx.SucheKostenstellen(this.mTSZDB, null, null, true, true);
                        lKostenstellen.Ergänze(this.mBuchung?.TKostenstelle);

                        var lKostenstellenSortiert = lKostenstellen.OrderBy(lKS => lKS.ListenBezeichnung).ToList();

                        this.mDropDownKostenstelle.Items.Clear();
                        this.mDropDownKostenstelle.Items.Add(new System.Web.UI.WebControls.ListItem(Texte.DropDownBitteWählen, ""));

                        foreach (var lKostenstelle in lKostenstellenSortiert)
                        {
                            var lListItem = new System.Web.UI.WebControls.ListItem(lKostenstelle.ListenBezeichnung, lKostenstelle.Id.ToString());
                            this.mDropDownKostenstelle.Items.Add(lListItem);

                            // Without last order information the employee's default cost centre is
                            // preselected. With it, the last used cost centre wins, even if the
                            // employee's default differs.
                            if (lLetzteAuftragsInformation == null)
                            {
                                if (lKostenstelle.Id == mMitarbeiter.TKostenstelle?.Id)
                                {
                                    lListItem.Selected = true;
                                }
                            }
                            else if (lKostenstelle.Id == lLetzteAuftragsInformation?.TKostenstelle?.Id)
                            {
                                lListItem.Selected = true;
                            }
                        }
                    }

                    #endregion //Vorbedingungen für die Anzeige von Panels bestimmen

                    // Runs after all lists are filled, because it selects values in them. For a
                    // new booking it also hides the deactivate and acknowledge buttons.
                    this.ObjektDatenInTextfelderFüllen();

                    // A booking that already belongs to a closing is still shown, but
                    // FehlerKeineBerechtigung is called after the fields are filled. Saving is
                    // refused in BuchungDarfBearbeitetWerden for the same reason.
                    if (mBuchung?.TAbschluss != null)
                    {
                        this.FehlerKeineBerechtigung();
                    }
                }
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        #region ausgewiesene Eventhandler überschreiben

        /// <summary>
        /// Checks the inputs in order and stops at the first failure, putting its message into
        /// mValidator. It returns false when a check fails or an exception is caught, and true only
        /// when every check passes.
        /// </summary>
        private bool ValidierungIstOk()
        {
            bool lret;
            try
            {
                // SelectedIndex 0 is the placeholder and -1 means nothing is selected; both count
                // as no booking type.
                if (this.mComboBuchungsarten.SelectedIndex <= 0)
                {
                    this.mValidator.IsValid = false;
                    this.mValidator.Text = Texte.BuchungsartWählen;
                    return false;
                }

                if (this.DatumEinlesen(this.mTextDatum.Text, out var lDatum))
                {
                    // A date that parses is written back in the dd.MM.yyyy form, so the field
                    // shows the form that is later read again when saving.
                    this.mTextDatum.Text = lDatum.ToString("dd.MM.yyyy");
                }
                else
                {
                    this.mValidator.IsValid = false;
                    this.mValidator.Text = Texte.GültigesDatumWählen;
                    return false;
                }

                // 48 * 60 = 2880 minutes, so an end time of 49:00 (2940 minutes) is rejected while
                // 47:59 passes. If the conversion yields null, the lifted comparison is false and
                // this check does not reject the text.
                if (this.mTextBis.Text.NullableMinutenFromString() > 48 * 60)
                {
                    this.mValidator.IsValid = false;
                    this.mValidator.Text = Texte.BuchungDetailBisZuGross;
                    return false;
                }

                // Reads the last closing date of the employee selected in the dropdown, who is not
                // always mMitarbeiter.
                var lAktuellsterAbschluss = TSZDBEx.SucheMitarbeiter(this.mTSZDB, this.mMitarbeiterOEDropDown.SelektierterEintrag().ID, null, null, null, null, null, null, null, null).FirstOrDefault()
                                                                                                                   .LetzterAbschluss.Datum;
                // Dates on or before the closing are refused. With a closing on 31.03, a booking
                // on 31.03 fails and one on 01.04 passes.
                if (lDatum <= lAktuellsterAbschluss)
                {
                    this.mValidator.IsValid = false;
                    this.mValidator.Text = string.Format(Texte.BuchungenNachAktuellstenAbschluss, lAktuellsterAbschluss.ToString(DatumsFormat.VollesFormatMitWochenTag));
                    return false;
                }

                this.mValidator.IsValid = true;
                lret = this.mValidator.IsValid;
            }
            catch (Exception ex)
            {
                this.FehlerAnzeigen(ex);
                lret = false;
            }

            return lret;
        }

        /// <summary>
        /// Decides on the server whether the current user may change this booking; the save handler
        /// passes false, deactivate and acknowledge pass true. Bookings tied to a closing, or with
        /// no known employee, are always refused.
        /// </summary>
        private bool BuchungDarfBearbeitetWerden(bool aDeaktivierenOderQuittieren)
        {
            if (this.mBuchung?.TAbschluss != null || this.mMitarbeiter == null)
            {
                return false;
            }

            if (mMasterPage.MeineSession.AngemeldeterBenutzer.Id == mMitarbeiter.Id)
            {
                switch (mBerechtigungAufEigeneBuchungen.WebBuchungenBearbeiten)
                {
                    case Berechtigung.RechtEigeneBuchungenImWeb.KeinZugriffAufWeb:
                    case Berechtigung.RechtEigeneBuchungenImWeb.NurLesend:
                    case Berechtigung.RechtEigeneBuchungenImWeb.LesendAberNachVisierungNichtMehrBearbeitbar:
                        return false;
                    case Berechtigung.RechtEigeneBuchungenImWeb.BuchenNachEigenerUhr:
                        // Users who book by their own clock may save but not deactivate or
                        // acknowledge.
                        return !aDeaktivierenOderQuittieren;
                    default:
                        return true;
                }
            }

            // For others' bookings, only the fields-based level matters; the flag for deactivating
            // or acknowledging makes no difference here.
            return mBerechtigungAufFremdeBuchungen >= Berechtigung.RechtFremdeBuchungenImWeb.BuchenFremdeBuchungenZurBearbeitung;
        }

        /// <summary>
        /// Fills mBuchung and mMitarbeiter from the URL. A BuchungsID takes precedence and opens an
        /// existing booking. Without one, a MitarbeiterID opens a new booking for that employee.
        /// </summary>
        private void ExtrahiereBuchungAusQuery()
        {
            try
            {
                Guid? lBuchungsID = SucheIDInURL("BuchungsID", this.Request);
                if (lBuchungsID != null)
                {
                    mBuchung = TSZDBEx.SucheBuchungen(this.mTSZDB, null, null, null, null, null, null, lBuchungsID).FirstOrDefault();
                    // The employee always comes from the booking itself, so a MitarbeiterID in the
                    // same URL is ignored.
                    mMitarbeiter = mBuchung?.TBenutzer;
                }
                else
                {
                    mBuchung = null;

                    Guid? lMitarbeiterID = SucheIDInURL("MitarbeiterID", this.Request);
                    if (lMitarbeiterID != null)
                    {
                        mMitarbeiter = TSZDBEx.SucheMitarbeiter(this.mTSZDB, lMitarbeiterID.Value, null, null, null, null).FirstOrDefault();
                    }
                    else
                    {
                        mMitarbeiter = null;
                    }
                }

                // An unknown BuchungsID or MitarbeiterID leaves both fields null, and the user is
                // sent back to the booking list.
                if (mBuchung == null && mMitarbeiter == null)
                {
                    Response.Redirect(typeof(Buchungen).Name + ".aspx");
                }
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        protected void mButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // Rights are checked before validation, so a user without permission gets no
                // validation messages.
                if (!this.BuchungDarfBearbeitetWerden(false))
                {
                    FehlerKeineBerechtigung();
                    return;
                }

                if (!ValidierungIstOk())
                {
                    return;
                }

                // A new booking object is created only after checks and validation pass, so
                // refused input never produces an object.
                if (mBuchung == null)
                {
                    //neue Buchung zum Abspeichern erstellen
                    mBuchung = BcBuchungen.ErzeugeNeueBuchung(this.mTSZDB, this.mMasterPage.MeineSession.Uhr.AktuelleZeit);
                }

                // Speichern copies the inputs into mBuchung, saves, and refills the controls; the
                // redirect then leaves the page.
                Speichern();

                Response.Redirect(typeof(Buchungen).Name + ".aspx");
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Sets or resets the approval (Visierung) on the booking, based on whose booking it is and
        /// on the matching right. Levels that do not appear in either switch lead to
        /// FehlerKeineBerechtigung instead.
        /// </summary>
        private void BestimmeVisierungsStatus()
        {
            if (this.mBuchung.TBenutzer == this.mMasterPage.MeineSession.AngemeldeterBenutzer)
            {
                switch (this.mBerechtigungAufEigeneBuchungen.WebBuchungenBearbeiten)
                {
                    case Berechtigung.RechtEigeneBuchungenImWeb.BuchenNachEigenerUhr:
                        // A booking made by one's own clock has its approval reset, while one made
                        // by booked time is approved directly.
                        this.mBuchung.SetzeVisierungZurück();
                        break;
                    case Berechtigung.RechtEigeneBuchungenImWeb.BuchenNachGebuchterZeit:
                        this.mBuchung.SetzeVisierung(this.mMasterPage.MeineSession.GlobaleDaten);
                        break;
                    default:
                        FehlerKeineBerechtigung();
                        break;
                }
            }
            else
            {
                switch (this.mBerechtigungAufFremdeBuchungen)
                {
                    case Berechtigung.RechtFremdeBuchungenImWeb.BuchenFremdeBuchungenZurBearbeitung:
                    case Berechtigung.RechtFremdeBuchungenImWeb.BuchenUndVisierenZurBearbeitung:
                        // Editing others' bookings either resets the approval or, for the
                        // follow-up levels, sets it with the global data.
                        this.mBuchung.SetzeVisierungZurück();
                        break;
                    case Berechtigung.RechtFremdeBuchungenImWeb.BuchenMitFolgestufeZurKontrolle:
                    case Berechtigung.RechtFremdeBuchungenImWeb.BuchenMitFolgestufeOhneKontrolle:
                        this.mBuchung.SetzeVisierung(this.mMasterPage.MeineSession.GlobaleDaten);
                        break;
                    default:
                        FehlerKeineBerechtigung();
                        break;
                }
            }
        }

        /// <summary>
        /// Werte aus den Textfeldern in das Buchungs-Objekt schreiben
        /// und die Buchung abspeichern
        /// </summary>
        protected override void Speichern()
        {
            try
            {
                // The inputs are written back before base.Speichern, so the base save sees the
                // edited object. The refill afterwards shows the values as stored.
                DatenInObjektZurückSchreiben();

                base.Speichern();

                this.ObjektDatenInTextfelderFüllen();
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Copies every control into mBuchung. It relies on ValidierungIstOk having run, because
        /// the selected booking type value is turned into a Guid directly.
        /// </summary>
        private void DatenInObjektZurückSchreiben()
        {
            try
            {
                this.mBuchung.TBuchungsArt = TSZDBEx.SucheBuchungsarten(this.mTSZDB, new Guid(mComboBuchungsarten.SelectedValue), null, null).FirstOrDefault();

                var lSelektierterMitarbeiter = mMitarbeiterOEDropDown.SelektierterEintrag();
                this.mBuchung.TBenutzer = TSZDBEx.SucheMitarbeiter(this.mTSZDB, lSelektierterMitarbeiter.ID).FirstOrDefault();
                // An empty value from the placeholder entry, or from an empty list, fails to parse
                // and clears the reference. The same rule holds for work step and cost centre.
                if (Guid.TryParse(this.mDropDownAuftrag.SelectedValue, out var lAuftragID))
                {
                    this.mBuchung.AuftragID = lAuftragID;
                }
                else
                {
                    this.mBuchung.AuftragID = null;
                }

                if (Guid.TryParse(this.mDropDownArbeitsschritt.SelectedValue, out var lArbeitsschritttID))
                {
                    this.mBuchung.ArbeitsschrittID = lArbeitsschritttID;
                }
                else
                {
                    this.mBuchung.ArbeitsschrittID = null;
                }

                if (Guid.TryParse(this.mDropDownKostenstelle.SelectedValue, out var lKostenstelleID))
                {
                    this.mBuchung.KostenstelleID = lKostenstelleID;
                }
                else
                {
                    this.mBuchung.KostenstelleID = null;
                }

                // If the date cannot be read, the booking keeps its previous date.
                if (this.DatumEinlesen(this.mTextDatum.Text, out var lDatum))
                {
                    this.mBuchung.Datum = lDatum;
                }

                this.mBuchung._Kommt = this.mTextVon.Text;
                this.mBuchung._Geht = this.mTextBis.Text;
                this.mBuchung._Dauer = this.mTextDauer.Text;
                // The text box value is HTML-decoded before it is stored in the booking.
                this.mBuchung.FehlerKommentar = Server.HtmlDecode(this.mTextKommentar.Text);

                // Acknowledging comes before the approval step, so BestimmeVisierungsStatus works
                // on the acknowledged booking.
                BcBuchungen.QuittiereBuchung(this.mBuchung, this.mMasterPage.MeineSession.GlobaleDaten);

                this.BestimmeVisierungsStatus();
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Erste Datumswerte in den Texteingabefeldern ausgeben
        /// </summary>
        private void ObjektDatenInTextfelderFüllen()
        {
            try
            {
                if (mBuchung == null)
                {
                    mComboBuchungsarten.SelectedValue = null;
                    mMitarbeiterOEDropDown.SetzeSelektiertenEintrag(this.mMitarbeiterOEDropDown.SucheErstenMitarbeiter());
                    mTextDatum.Text = mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit.Date.ToString("dd.MM.yyyy");

                    mButtonDeaktivieren.Visible = false;
                    mButtonQuittieren.Visible = false;
                }
                else
                {
                    // The selected values must exist in the lists, which is why OnLoad adds the
                    // booking's own type, order, work step and cost centre with Ergänze.
                    this.mMitarbeiterOEDropDown.SetzeSelektiertenEintrag(this.mBuchung.TBenutzer.Id);
                    mComboBuchungsarten.SelectedValue = mBuchung.BuchungsArtID.ToString();
                    this.mDropDownAuftrag.SelectedValue = mBuchung.AuftragID?.ToString();
                    this.mDropDownArbeitsschritt.SelectedValue = mBuchung.ArbeitsschrittID?.ToString();
                    this.mDropDownKostenstelle.SelectedValue = mBuchung.KostenstelleID?.ToString();
                    mTextDatum.Text = mBuchung.Datum.Date.ToString("dd.MM.yyyy");

                    mTextVon.Text = mBuchung._Kommt;
                    mTextBis.Text = mBuchung._Geht;
                    mTextDauer.Text = mBuchung._Dauer;
                    mTextKommentar.Text = mBuchung.FehlerKommentar;

                    // The acknowledge button is offered only for bookings in the error status;
                    // deactivating is offered for every existing booking.
                    mButtonQuittieren.Visible = mBuchung._BuchungsStatus == BuchungsStatus.Fehler;
                    mButtonDeaktivieren.Visible = true;
                }
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        protected void mButtonAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(typeof(Buchungen).Name + ".aspx");
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Selektierte Buchung in der Datenreihe als inaktiv markieren.
        /// </summary>
        protected void mButtonDeaktivieren_Click(object sender, EventArgs e)
        {
            try
            {
                // The same right check as for saving, but with the flag set, so users who book by
                // their own clock are refused here.
                if (this.mBuchung == null || !this.BuchungDarfBearbeitetWerden(true))
                {
                    FehlerKeineBerechtigung();
                    return;
                }

                // The trailing false is passed on to BcBuchungen.Lösche; base.Speichern then saves
                // the change before the list page is shown.
                BcBuchungen.Lösche(this.mTSZDB, this.mBuchung, mMasterPage.MeineSession.GlobaleDaten, false);
                base.Speichern();

                Server.Transfer(typeof(Buchungen).Name + ".aspx");
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        protected void mButtonKalender_Click(object sender, EventArgs e)
        {
            try
            {
                var lReferenzDatum = mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit.Date;
                // When the text holds a readable date, the calendar opens on that month; otherwise
                // lReferenzDatum keeps whatever DatumEinlesen leaves in it.
                this.DatumEinlesen(this.mTextDatum.Text, out lReferenzDatum);

                mKalender.VisibleDate = lReferenzDatum;
                // DateTime(0) is the smallest date, so no day is highlighted; each click toggles
                // the calendar.
                mKalender.SelectedDate = new DateTime(0);
                mKalender.Visible = !mKalender.Visible;
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        protected void mKalender_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The chosen day is written in the dd.MM.yyyy form that ValidierungIstOk and
                // DatenInObjektZurückSchreiben read.
                mTextDatum.Text = mKalender.SelectedDate.ToString("dd.MM.yyyy");
                mKalender.Visible = false;
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        protected void mButtonQuittieren_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.mBuchung == null || !this.BuchungDarfBearbeitetWerden(true))
                {
                    FehlerKeineBerechtigung();
                    return;
                }

                // Acknowledges and saves at once, without reading the edited fields, so any
                // unsaved changes in the form are dropped.
                BcBuchungen.QuittiereBuchung(this.mBuchung, this.mMasterPage.MeineSession.GlobaleDaten);
                base.Speichern();
                Server.Transfer(typeof(Buchungen).Name + ".aspx");
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        #endregion //ausgewiesene Eventhandler überschreiben		
    }
}
