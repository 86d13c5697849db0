/*
 * Web form for entering a request (Antrag) for the logged-in user or for employees that user may
 * act for. On the first request it fills the request-type list, works out the web request right
 * from the relevant employees and deputy relations, leaves through GeheZurErstenSichtbarenSeite
 * when there is no right, and fills the employee and deputy dropdowns. On save, ValidierungIstOk
 * checks the fields and rewrites them in normalized form. The click handler then reads those
 * fields again, maps the chosen radio button to a duration option and percentage, and passes
 * everything to BcAntrag.AntragErzeugen before saving and redirecting to the WebTerminal page.
 * Choosing a request type preselects its only allowed duration option, and OnPreRender shows only
 * the panels that type allows.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{    
    /// <summary>
    /// Page class for entering one request; all state between requests lives in the controls, not
    /// in fields of the class.
    /// </summary>
    public class Antrag : BasisSeite
    {
        /// <summary>
        /// Controls declared in the page markup; ASP.NET assigns each field to the control whose ID
        /// matches its name.
        /// </summary>
        protected Panel Panel1;
        protected Label mLabelMitarbeiter;
        protected MitarbeiterOEDropDown mMitarbeiterOEDropDown;
        protected Label mLabelAntragsart;
        protected DropDownList mComboAntragsarten;
        protected Label mLabelVon;
        protected TextBox mTextDatumVon;
        protected Button mButtonKalenderVon;
        protected Calendar mKalenderVon;
        protected Label mLabelBisundMit;
        protected TextBox mTextDatumBis;
        protected Button mButtonKalenderBis;
        protected Calendar mKalenderBis;
        protected Panel mPanelGanzerTag;
        protected RadioButton mRadioGanzerTag;
        protected Panel mPanelHalberTag;
        protected RadioButton mRadioHalberTag;
        protected Panel mPanelIndProzentzahl;
        protected RadioButton mRadioIndProzentzahl;
        protected TextBox mTextIndProzentzahl;
        protected Label mLabelIndProzentzahl2;
        protected Panel mPanelIndividuelleDauer;
        protected RadioButton mRadioDauer;
        protected Label mLabelStart;
        protected TextBox mTextVon;
        protected Label mLabelStop;
        protected TextBox mTextBis;
        protected Label mLabelDauer;
        protected TextBox mTextDauer;
        protected Label mLabelBeschreibung;
        protected TextBox mTextKommentar;
        protected Panel mPanelStellvertreter;
        protected Label mLabelStellvertretung;
        protected MitarbeiterOEDropDown mStellvertreterDropDown;
        protected CustomValidator mValidator;
        protected Button mButtonSpeichern;
        protected Button mButtonAbbrechen;

        // Enthält heraus, welche Art der Berechnung der Dauer verwendet wird: Einzelne Zeiten, Ganzer Tag, halber Tag oder individueller Prozentsatz
        private enum ArtDerDauerWerte { Undefiniert, Dauer, IndProzentzhal, GanzerTag, HalberTag }

        #region Seitendynamik

        /// <summary>
        /// Fills the page only on the first request; on postbacks the controls keep their contents,
        /// so the lists are not rebuilt and selections survive. Any exception is shown instead of
        /// being thrown.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            try
            {
                base.OnLoad(e);

                // Set on every request, postbacks included, so the master page's filter never
                // appears on this page.
                mMasterPage.FilterAnzeigen = false;

                if (!IsPostBack)
                {
                    mComboAntragsarten.Items.Clear();
                    // The placeholder with an empty value sits at index 0; validation,
                    // SelectedIndexChanged and OnPreRender all treat an index of 0 or below as "no
                    // request type chosen".
                    mComboAntragsarten.Items.Add(new ListItem(Texte.DropDownBitteWählen, ""));
                    foreach (var o in mTSZDB.SucheAntragsarten(true).OrderBy(o=>o.Name)) mComboAntragsarten.Items.Add(new ListItem(o.Name, o.ID.ToString()));
                    // Clearing the selection makes the list show its first entry, the placeholder,
                    // so the user starts with no type chosen.
                    mComboAntragsarten.SelectedIndex = -1;
                    
                    var lAngemeldeterBenutzer = mMasterPage.MeineSession.AngemeldeterBenutzer;
                    var lMeineOE = lAngemeldeterBenutzer.TOrgEinheit;
                    var lMeineBerechtigung = lAngemeldeterBenutzer.TBerechtigung._Berechtigung;

                    // This set of employees is used twice: once to find the strongest request
                    // right and once to limit the org units in the employee dropdown.
                    var lRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, lAngemeldeterBenutzer);

                    // Berechte für Mitarbeiter mit Stellvertretungen bestimmen
                    var lBerechtigungAntragWeb = (Berechtigung.RechtAnträgeStellenImWeb)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lRelevanteMitarbeiter, lBE => (Int32)lBE.WebAnträgeStellen);
                    // Sonderregel: Wenn Berechtigung für Anträge = Ist Manger, dann gilt das Recht auf User-Ebene
                    if (lBerechtigungAntragWeb == RechtAnträgeStellenImWeb.IstManager) lBerechtigungAntragWeb = (Berechtigung.RechtAnträgeStellenImWeb)lMeineBerechtigung.WebAnträgeStellen;

                    // The right is the largest WebAnträgeStellen value among the relevant
                    // employees; if that is IstManager, the user's own right replaces it. With
                    // Keine the method leaves before any employee or deputy data is loaded.
                    if (lBerechtigungAntragWeb == RechtAnträgeStellenImWeb.Keine)
                    {
                        GeheZurErstenSichtbarenSeite();
                        return;
                    }
                    // Dropdownliste für Mitarbeiter belegen
                    var lOrgEinheitenMitOEVorgesetzten = BcOrgEinheiten.SucheOrgEinheitenAnträgeStellenImWeb(mTSZDB.SucheOrgEinheiten(), lRelevanteMitarbeiter);
                    // Only org units for which the relevant employees may enter web requests are
                    // offered.
                    mMitarbeiterOEDropDown.SetzeDaten(lOrgEinheitenMitOEVorgesetzten, true, false, false);
                    // The logged-in user is preselected, so a request for oneself needs no choice.
                    mMitarbeiterOEDropDown.SetzeSelektiertenEintrag(lAngemeldeterBenutzer.Id);
                    // Sonderregel: Wenn Berechtigung für Anträge = Ist Manger, dann Mitarbeiter direkt in der Org-Einheit aufführen
                    if (lBerechtigungAntragWeb == RechtAnträgeStellenImWeb.IstManager) mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(lAngemeldeterBenutzer);

                    // Unlike the employee list, the deputy list is built from every org unit,
                    // without filtering by rights.
                    var lAlleOrgEinheiten = mTSZDB.tOrgEinheit.ToList();
                    mStellvertreterDropDown.SetzeDaten(lAlleOrgEinheiten, true, false, true);

                    ObjektDatenInTextfelderFüllen();
                }
            }
            catch (Exception ex)
            {
                // Errors during setup are shown on the page instead of ending the request.
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure: it marks the
        /// validator invalid, puts the message in its text, focuses the faulty control and returns
        /// false. Along the way it rewrites date and time fields in normalized form, and
        /// mButtonSpeichern_Click relies on those rewritten texts. Exceptions also give false.
        /// </summary>
        private bool ValidierungIstOk()
        {
            try
            {               
                // Index 0 is the placeholder and -1 means nothing is selected, so both count as a
                // missing request type.
                if (mComboAntragsarten.SelectedIndex <= 0)
                {
                    mValidator.IsValid = false;
                    mValidator.Text = Texte.AntragsartWählen;
                    mComboAntragsarten.Focus();
                    return false;
                }

                // The employee is looked up again by ID; an entry with no matching employee is
                // rejected here, so later steps can use lBenutzer without checking.
                var lBenutzer = mTSZDB.SucheMitarbeiter(mMitarbeiterOEDropDown.SelektierterEintrag().ID).FirstOrDefault();
                if (lBenutzer == null)                
                {
                    mValidator.IsValid = false;
                    mValidator.Text = Texte.Mitarbeiter;
                    mMitarbeiterOEDropDown.Focus();
                    return false;
                }

                // A valid date is written back as dd.MM.yyyy. A date on or before the employee's
                // last closing is refused: with a closing on the 31st, the 31st itself fails and
                // the next day passes.
                if (DatumEinlesen(mTextDatumVon.Text, out DateTime lDatumVon))
                {
                    mTextDatumVon.Text = lDatumVon.ToString("dd.MM.yyyy");
                    if (lDatumVon <= lBenutzer.LetzterAbschluss.Datum)
                    {
                        mValidator.IsValid = false;
                        mValidator.Text = Texte.DatumVorAbschluss;
                        mTextDatumVon.Focus();
                        return false;
                    }
                }
                else
                {
                    mValidator.IsValid = false;
                    mValidator.Text = Texte.GültigesVonDatumWählen;
                    mTextDatumVon.Focus();
                    return false;
                }

                // The end date gets the same closing check plus an upper limit of three years
                // after the server's current date.
                if (DatumEinlesen(mTextDatumBis.Text, out DateTime lDatumBis))
                {
                    mTextDatumBis.Text = lDatumBis.ToString("dd.MM.yyyy");
                    if (lDatumBis <= lBenutzer.LetzterAbschluss.Datum)
                    {
                        mValidator.IsValid = false;
                        mValidator.Text = Texte.DatumVorAbschluss;
                        mTextDatumBis.Focus();
                        return false;
                    }

                    if (lDatumBis > DateTime.Today.AddYears(3))
                    {
                        mValidator.IsValid = false;
                        mValidator.Text = Texte.BisDatumÄlterZuWeitInZukunft;
                        mTextDatumBis.Focus();
                        return false;
                    }
                }
                else
                {
                    // An empty or unreadable end date does not fail; the request then covers just
                    // the start date.
                    lDatumBis = lDatumVon;
                    mTextDatumBis.Text = lDatumBis.ToString("dd.MM.yyyy");
                }

                TimeSpan lAnzahlTage; 
                // Reversed dates are swapped only in the text boxes. That is enough because saving
                // reads the dates from the text again. Example: start on the 10th and end on the
                // 5th become start on the 5th and end on the 10th, a span of 5 days.
                if (lDatumBis < lDatumVon)
                {
                    mTextDatumVon.Text = lDatumBis.ToString("dd.MM.yyyy");
                    mTextDatumBis.Text = lDatumVon.ToString("dd.MM.yyyy");
                    lAnzahlTage = lDatumVon - lDatumBis;
                }
                else lAnzahlTage = lDatumBis - lDatumVon;

                // The span counts the difference between the dates, so 366 days passes and 367
                // fails.
                if (lAnzahlTage.TotalDays > 366)
                {
                    mValidator.IsValid = false;
                    mValidator.Text = Texte.AntragsdauerZuGross;
                    mTextDatumBis.Focus();
                    return false;
                }

                var lArtDerDauer = BestimmeArtDerDauer();

                switch (lArtDerDauer)
                {
                    // No duration option was chosen; the message is shown at the end date field.
                    case ArtDerDauerWerte.Undefiniert:
                        mValidator.IsValid = false;
                        mValidator.Text = Texte.AntragArtDerDauerWählen;
                        mTextDatumBis.Focus();
                        return false;

                    case ArtDerDauerWerte.Dauer:
                        // Start and stop are parsed with the extra true flag, and the duration
                        // without it; each value is written back in normalized form.
                        var lVonMinuten = KonvertierFunktionen.NullableMinutenFromString(mTextVon.Text, true);
                        mTextVon.Text = KonvertierFunktionen.MinutenToString(lVonMinuten, true);

                        var lBisMinuten = KonvertierFunktionen.NullableMinutenFromString(mTextBis.Text, true);
                        mTextBis.Text = KonvertierFunktionen.MinutenToString(lBisMinuten, true);

                        var lDauerMinuten = KonvertierFunktionen.NullableMinutenFromString(mTextDauer.Text);
                        mTextDauer.Text = KonvertierFunktionen.MinutenToString(lDauerMinuten);

                        // Wenn Dauer eingegeben wurde, von und Bis ignorieren

                        if (lDauerMinuten.HasValue) break;

                        // If the duration is blank, start and stop are both required. A missing
                        // value is null, and every comparison with null is false, so it fails
                        // here. Example: 480 to 1020 passes, and 1020 to 480 fails.
                        if (!(lVonMinuten >= 0 && lBisMinuten >= 0 && lVonMinuten < lBisMinuten))
                        {
                            mValidator.IsValid = false;
                            mValidator.Text = Texte.VonBisDauerWählen;
                            mTextVon.Focus();
                            return false;
                        }
                        else if (lBisMinuten > 2880)
                        {
                            // The stop time may reach 2880 minutes, which is 48 hours after
                            // midnight, but no later.
                            mValidator.IsValid = false;
                            mValidator.Text = Texte.BuchungDetailBisZuGross;
                            mTextBis.Focus();
                            return false;
                        }
                        break;

                    case ArtDerDauerWerte.IndProzentzhal:
                        // Only checks that the percentage is a whole number; no range is enforced,
                        // and on failure the full-day button gets the focus.
                        if (!Int32.TryParse(mTextIndProzentzahl.Text, out Int32 lProzentzahl))
                        {
                            mValidator.IsValid = false;
                            mValidator.Text = Texte.AntragArtDerDauerWählen;
                            mRadioGanzerTag.Focus();
                            return false;
                        }
                        break;

                    // Full and half day need no further input.
                    case ArtDerDauerWerte.GanzerTag:
                    case ArtDerDauerWerte.HalberTag:
                        break;
                }
                mValidator.IsValid = true;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown, and the method falls through to return false.
                FehlerAnzeigen(ex);
            }
            return false;
        }

        /// <summary>
        /// If more than one button is checked, the order of these tests decides which one counts,
        /// with Dauer first.
        /// </summary>
        private ArtDerDauerWerte BestimmeArtDerDauer()
        {
            if (mRadioDauer.Checked) return ArtDerDauerWerte.Dauer;
            if (mRadioGanzerTag.Checked) return ArtDerDauerWerte.GanzerTag;
            if (mRadioHalberTag.Checked) return ArtDerDauerWerte.HalberTag;
            if (mRadioIndProzentzahl.Checked) return ArtDerDauerWerte.IndProzentzhal;
            return ArtDerDauerWerte.Undefiniert;
        }

        #endregion

        #region Eventhandling

        /// <summary>
        /// Saves only after ValidierungIstOk passes; the inner catch keeps errors from creating or
        /// saving the request on the page, and the outer one covers validation itself.
        /// </summary>
        protected void mButtonSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                if (ValidierungIstOk())
                {
                    try
                    {
                        // The results are ignored because validation has just written valid dates
                        // into both fields, already in ascending order.
                        DatumEinlesen(mTextDatumVon.Text, out DateTime lDatumVon);
                        DatumEinlesen(mTextDatumBis.Text, out DateTime lDatumBis);
                        // The selected value is the request type's ID as text; index 0 was already
                        // rejected, so it is never the empty placeholder here.
                        var lAntragsArt = mTSZDB.SucheAntragsarten(null, new Guid(mComboAntragsarten.SelectedValue)).FirstOrDefault();
                        var lVon = KonvertierFunktionen.NullableMinutenFromString(mTextVon.Text, true);
                        var lBis = KonvertierFunktionen.NullableMinutenFromString(mTextBis.Text, true);
                        var lDauer = KonvertierFunktionen.NullableMinutenFromString(mTextDauer.Text);
                        var lKommentar = mTextKommentar.Text.Trim();

                        Konstanten.DauerOptionenWert lAntragsDauerOption;
                        int lAntragsProzent;

                        // Full day becomes a percentage of 100 and half day becomes 50. An
                        // individual percentage uses the typed number, and all other cases use
                        // time-based duration with a percentage of 0. This order differs from
                        // BestimmeArtDerDauer, which tests Dauer first.
                        if (mRadioGanzerTag.Checked)
                        {
                            lAntragsDauerOption = Konstanten.DauerOptionenWert.IndiDauerInProzent;
                            lAntragsProzent = 100;
                        }
                        else if (mRadioHalberTag.Checked)
                        {
                            lAntragsDauerOption = Konstanten.DauerOptionenWert.IndiDauerInProzent;
                            lAntragsProzent = 50;
                        }
                        else if (mRadioIndProzentzahl.Checked)
                        {
                            lAntragsDauerOption = Konstanten.DauerOptionenWert.IndiDauerInProzent;
                            // Validation has already shown that this text parses as an integer.
                            lAntragsProzent = Int32.Parse(mTextIndProzentzahl.Text);
                        }
                        else
                        {
                            lAntragsDauerOption = Konstanten.DauerOptionenWert.IndiDauerInZeit;
                            lAntragsProzent = 0;
                        }

                        var lMitarbeiter = mTSZDB.SucheMitarbeiter(mMitarbeiterOEDropDown.SelektierterEintrag().ID).FirstOrDefault();
                        // A deputy entry with an empty ID means no deputy, which is passed on as
                        // null.
                        var lStellvertreter = mStellvertreterDropDown.SelektierterEintrag().ID != Guid.Empty
                            ? mTSZDB.SucheMitarbeiter(mStellvertreterDropDown.SelektierterEintrag().ID).FirstOrDefault()
                            : null;

                        // The request is built with the re-read values; the out result is
                        // discarded.
                        BcAntrag.AntragErzeugen(mTSZDB, lDatumVon, lDatumBis, lMitarbeiter, lAntragsArt, lAntragsDauerOption, lVon, lBis, lDauer,
                            lAntragsProzent, lKommentar, mMasterPage.MeineSession.GlobaleDaten, lStellvertreter, out _);
                        // Writes the created request to the data store through the page's save
                        // path.
                        Speichern();

                        Response.Redirect(typeof(WebTerminal).Name + ".aspx");
                    }
                    catch (Exception ex)
                    {
                        FehlerAnzeigen(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Save sequence: copy form data into the object, run the base save, then refill the
        /// fields. Exceptions are shown here instead of going back to the caller.
        /// </summary>
        protected override void Speichern()
        {
            try
            {
                DatenInObjektZurückSchreiben();
   
                base.Speichern();

                ObjektDatenInTextfelderFüllen();
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        private void DatenInObjektZurückSchreiben()
        {
        }

        private void ObjektDatenInTextfelderFüllen()
        {
        }

        /// <summary>
        /// Leaves without saving anything.
        /// </summary>
        protected void mButtonAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(typeof(WebTerminal).Name + ".aspx");
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Copies the picked day into the start field as dd.MM.yyyy and hides the calendar again.
        /// </summary>
        protected void mKalenderVon_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                mTextDatumVon.Text = mKalenderVon.SelectedDate.ToString("dd.MM.yyyy");
                mKalenderVon.Visible = false;
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Toggles the calendar. It opens at the typed start date, or at the session clock's
        /// current date when that text does not parse.
        /// </summary>
        protected void mButtonKalenderVon_Click(object sender, EventArgs e)
        {
            try
            {
                if (!DatumEinlesen(mTextDatumVon.Text, out DateTime lDatum)) lDatum = mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit.Date;                
                mKalenderVon.VisibleDate = lDatum;
                // The selection is cleared so that clicking any day, even the one shown before,
                // counts as a new selection and raises SelectionChanged.
                mKalenderVon.SelectedDate = new DateTime(0);
                mKalenderVon.Visible = !mKalenderVon.Visible;
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Same as the start calendar, but writes the end field.
        /// </summary>
        protected void mKalenderBis_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                mTextDatumBis.Text = mKalenderBis.SelectedDate.ToString("dd.MM.yyyy");
                mKalenderBis.Visible = false;
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// Toggles the end calendar; it opens at the end date, or else the start date, or else the
        /// session clock's current date.
        /// </summary>
        protected void mButtonKalenderBis_Click(object sender, EventArgs e)
        {
            try
            {
                if (!DatumEinlesen(mTextDatumBis.Text, out DateTime lDatum) && !DatumEinlesen(mTextDatumVon.Text, out lDatum)) lDatum = mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit.Date;
                mKalenderBis.VisibleDate = lDatum;
                mKalenderBis.SelectedDate = new DateTime(0);
                mKalenderBis.Visible = !mKalenderBis.Visible;
            }
            catch (Exception ex)
            {
                FehlerAnzeigen(ex);
            }
        }

        /// <summary>
        /// With the placeholder selected nothing happens. If the type allows exactly one duration
        /// option, that button is checked. Otherwise the current choice stays as it is.
        /// </summary>
        protected void mComboAntragsarten_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mComboAntragsarten.SelectedIndex == 0) return;
            var lAntragsart = mTSZDB.SucheAntragsarten(null, new Guid(mComboAntragsarten.SelectedValue)).FirstOrDefault();
            if (lAntragsart == null) return;
            var lBerechtigteRadioButtons = new List<RadioButton>();
            if (lAntragsart.GanzerTagErlaubt) lBerechtigteRadioButtons.Add(mRadioGanzerTag);
            if (lAntragsart.HalberTagErlaubt) lBerechtigteRadioButtons.Add(mRadioHalberTag);
            if (lAntragsart.IndividuelleProzentzahlErlaubt) lBerechtigteRadioButtons.Add(mRadioIndProzentzahl);
            if (lAntragsart.VonBisDauerErlaubt) lBerechtigteRadioButtons.Add(mRadioDauer);   

            // Wenn nur eine Berechtigung ist, dann wählen
            if (lBerechtigteRadioButtons.Count == 1) lBerechtigteRadioButtons[0].Checked = true;
        }

        /// <summary>
        /// Runs after the event handlers on every request, so panel visibility always follows the
        /// request type selected at that point.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            // Each panel is shown only if the chosen request type allows it, and the deputy panel
            // only when the type permits deputies.
            if (mComboAntragsarten.SelectedIndex > 0)
            {
                var lAntragsart = mTSZDB.SucheAntragsarten(null, new Guid(mComboAntragsarten.SelectedValue)).FirstOrDefault();
                mPanelIndividuelleDauer.Visible = lAntragsart.VonBisDauerErlaubt;
                mPanelHalberTag.Visible = lAntragsart.HalberTagErlaubt;
                mPanelGanzerTag.Visible = lAntragsart.GanzerTagErlaubt;
                mPanelIndProzentzahl.Visible = lAntragsart.IndividuelleProzentzahlErlaubt;
                mPanelStellvertreter.Visible = lAntragsart.StellvertreterZulassen;
            }
            else
            {
                // With no request type chosen, every option panel and the deputy panel are hidden.
                mPanelIndividuelleDauer.Visible = false;
                mPanelHalberTag.Visible = false;
                mPanelGanzerTag.Visible = false;
                mPanelStellvertreter.Visible = false;
                mPanelIndProzentzahl.Visible = false;
            }
            // A checked Dauer button whose panel is now hidden is switched to full day. Without
            // this, saving would still treat the hidden time-based option as chosen.
            if (mRadioDauer.Checked && !mPanelIndividuelleDauer.Visible)
            {
                mRadioDauer.Checked = false;
                mRadioGanzerTag.Checked = true;
            }
        }

        #endregion
    }
}
