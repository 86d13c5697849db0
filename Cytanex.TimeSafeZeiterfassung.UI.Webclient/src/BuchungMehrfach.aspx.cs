/*
 * Lets a user create bookings of one booking type over a date range for a single employee, who is
 * named by the MitarbeiterID value in the URL. On each request OnLoad resolves that employee and
 * the logged-in user's permission record. On the first request it also checks whether the user may
 * create bookings for that employee, which depends on whether they are the user's own or someone
 * else's, and fills the booking-type list and both date fields. The save handler validates the
 * form and collects the weekdays, duration mode and visa status. It passes them to
 * BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter, saves and redirects to the bookings page. The
 * two calendar pickers write into the date boxes and keep Von no later than Bis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
  /// <summary>
  /// Seite für die Mehrfachbuchung.
  /// </summary>
  public class BuchungMehrfach : BasisSeite
  {
    /// <summary>
    /// Target employee from the URL, set by ExtrahiereMitarbeiterAusRequest on every request, so
    /// the click handlers can use it after a postback.
    /// </summary>
    TBenutzer mMitarbeiter;
    /// <summary>
    /// Permission record of the logged-in user, not of the target employee; it is refreshed on
    /// every load.
    /// </summary>
    Berechtigung mBerechtigung;

    protected Panel Panel1;
    protected Label mLabelMitarbeiter;
    protected MitarbeiterOEDropDown mMitarbeiterOEDropDown;
    protected Label mLabelBuchungsart;
    protected DropDownList mComboBuchungsarten;
    protected Label mLabelVon;
    protected TextBox mTextVon;
    protected Button mButtonKalenderVon;
    protected Calendar mKalenderVon;
    protected Label mLabelBisundMit;
    protected TextBox mTextBis;
    protected Button mButtonKalenderBis;
    protected Calendar mKalenderBis;
    protected Label mLabelNuranWochentagen;
    protected CheckBox mCheckMo;
    protected CheckBox mCheckDi;
    protected CheckBox mCheckMi;
    protected CheckBox mCheckDo;
    protected CheckBox mCheckFr;
    protected CheckBox mCheckSa;
    protected CheckBox mCheckSo;
    protected CheckBox mChekNurSollzeitTage;
    protected RadioButton mRadioSollarbeitszeit;
    protected RadioButton mRadioFixeDauer;
    protected TextBox mTextDauer;
    protected Label mLabelKommentar;
    protected TextBox mTextKommentar;
    protected CustomValidator mValidator;
    protected Button mButtonSpeichern;
    protected Button mButtonAbbrechen;

    /// <summary>
    /// OnLoad - Abfangen aller unbehandelten Exceptions.
    /// </summary>
    /// <param name="e">Argumente.</param>
    protected override void OnLoad(EventArgs e)
    {
      // Any exception in loading, including the InvalidOperationException from an unknown
      // permission value, ends in FehlerAnzeigen instead of reaching ASP.NET.
      try
      {
        base.OnLoad(e);

        // Die Basisseite braucht den Filter nicht.
        mMasterPage.FilterAnzeigen = false;

        // Must run before the permission checks below, because they compare against and read from
        // mMitarbeiter.
        ExtrahiereMitarbeiterAusRequest();
        mBerechtigung = mMasterPage.MeineSession.AngemeldeterBenutzer.TBerechtigung._Berechtigung;
            
        if (!IsPostBack)
        {
          // Adds the target employee to the employee dropdown, once only, on the first request.
          mMitarbeiterOEDropDown.FügeMitarbeiterHinzu(mMitarbeiter);

          // Wird der eigen Benutzer bearbeitet?
          if (mMasterPage.MeineSession.AngemeldeterBenutzer.Id == mMitarbeiter.Id)
          {
            // Own bookings: only VisierungNachSollzeiten and Automatisch allow multiple bookings.
            // The return skips filling the form, so a user without the right gets no selectable
            // booking types.
            switch (mBerechtigung.WebBuchungenBearbeiten)
            {
              case Berechtigung.RechtEigeneBuchungenImWeb.Keine:
              case Berechtigung.RechtEigeneBuchungenImWeb.BuchungBeantragen:
              case Berechtigung.RechtEigeneBuchungenImWeb.VisierungV:
                FehlerKeineBerechtigung();
                return;

              case Berechtigung.RechtEigeneBuchungenImWeb.VisierungNachSollzeiten:
              case Berechtigung.RechtEigeneBuchungenImWeb.Automatisch:
                // Dürfen anlegen.
                break;

              // Any permission value not listed above is treated as an error rather than silently
              // allowed.
              default :
                throw new InvalidOperationException();
            }
          }
          else
          {
            // Fremdbuchung. Die Berechtigung des angemeldeten Mitarbeiters für den Ziel-Mitarbeiter abfragen.
            var RechtAufFremdeBuchungenImWeb = BcStellvertretungen.BestimmeRechtAufFremdeBuchungenImWeb(
              BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter),
              mMitarbeiter.OrgEinheiten);

            // Bookings for someone else: the right comes from the employees relevant to the
            // logged-in user's rights, matched against the target's org units. Only the two
            // Visierung…Durchgeführt values and the two automatic values let the page go on.
            switch (RechtAufFremdeBuchungenImWeb)
            {
              case Berechtigung.RechtFremdeBuchungenImWeb.Keine:
              case Berechtigung.RechtFremdeBuchungenImWeb.VisierungNichtDurchgeführt:
              case Berechtigung.RechtFremdeBuchungenImWeb.BuchungBeantragen:
                FehlerKeineBerechtigung();
                return;

              case Berechtigung.RechtFremdeBuchungenImWeb.VisierungSollzeitenDurchgeführt:
              case Berechtigung.RechtFremdeBuchungenImWeb.VisierungVDurchgeführt:
              case Berechtigung.RechtFremdeBuchungenImWeb.AutomatischVisiert:
              case Berechtigung.RechtFremdeBuchungenImWeb.Automatisch:
                // Darf auch das Ergebniss verändern.
                break;

              default:
                throw new InvalidOperationException();
            }
          }

          // Index 0 becomes the placeholder with an empty value; ValidierungIstOk rejects
          // SelectedIndex 0 as "no type chosen".
          mComboBuchungsarten.Items.Clear();
          mComboBuchungsarten.Items.Add(new ListItem(Texte.DropDownBitteWählen, ""));
          
          // Booking types are sorted by name. Each item stores its Id as text, which the save
          // handler turns back into a Guid.
          foreach (TBuchungsArt lBuchungsArt in TSZDBEx.SucheBuchungsarten(mTSZDB, null, true, true).OrderBy(x => x.Name).ToList())
          {
            mComboBuchungsarten.Items.Add(new ListItem(lBuchungsArt.Name, lBuchungsArt.Id.ToString()));
          }

          // Both dates start as today by the session clock, in the same dd.MM.yyyy format the
          // calendar handlers write.
          mTextBis.Text = mTextVon.Text = mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit.Date.ToString("dd.MM.yyyy");
        }

        // Fixe Dauer aktivieren?
        mTextDauer.Enabled = mRadioFixeDauer.Checked;
        // Runs on every request, postbacks included. It parses the duration into minutes and
        // formats it back, so the text the save handler reads is already in canonical form.
        mTextDauer.Text = KonvertierFunktionen.MinutenToString(KonvertierFunktionen.MinutenFromString(mTextDauer.Text, false));
      }
      catch (Exception lEx)
      {
        this.FehlerAnzeigen(lEx);
      }

    }

    /// <summary>
    /// ExtrahiereMitarbeiterAusRequest.
    /// </summary>
    private void ExtrahiereMitarbeiterAusRequest()
    {
      // Failures here are passed to FehlerAnzeigen and not thrown on to OnLoad.
      try
      {
        // Zur Info: Ob der Request gültig ist, wird bereits in der Basisklasse geprüft.
        Guid? lID = SucheIDInURL("MitarbeiterID", Request);

        // A missing or unreadable MitarbeiterID and an unknown ID both leave mMitarbeiter null and
        // end in the "Kein Mitarbeiter!" exception below.
        if (lID.HasValue)
        {
          // Ich muss die Daten nochmals suchen. Denn die Daten liegen in der Basisklasse im Dictionary als TMitarbeter.
          // Die Klasse TBuchung tut aber nicht mit TMitarbeiter, sondern mit TBenutzer.
          mMitarbeiter = TSZDBEx.SucheMitarbeiter(mTSZDB, lID).FirstOrDefault();
        }
        else
        {
          mMitarbeiter = null;
        }

        // Wenn .mMitarbeiter == null ist, ist etwas falsch -> ohne Mitarbeiter geht nichts.
        if (mMitarbeiter == null) { throw new Exception("Kein Mitarbeiter!"); }
      }
      catch (Exception pEx)
      {
        this.FehlerAnzeigen(pEx);
      } 
    }

    #region Speichern
    /// <summary>
    /// ValidierungIstOk.
    /// 
    /// Hinweis: Wegen Validator.IsValid kann ich hier nicht die Basisklasse nutzen.
    /// </summary>
    /// <returns>true wenn fehlerfrei.</returns>
    private bool ValidierungIstOk()
    {
      try
      {
        // Reused for both dates: it first holds Von, then is overwritten by Bis before the second
        // closing check.
        DateTime pDatum;

        // SelectedIndex is 0 for the placeholder and -1 for no selection at all; both count as "no
        // booking type".
        if (mComboBuchungsarten.SelectedIndex <= 0)
        {
          mValidator.IsValid = false;
          mValidator.Text = Texte.BuchungsartWählen;
          return false;
        }
        
        // VON-Datum.
        if (DatumEinlesen(mTextVon.Text, out pDatum))
        {
          // Writing the parsed date back turns a valid entry into the dd.MM.yyyy form.
          mTextVon.Text = pDatum.ToString("dd.MM.yyyy");
        }
        else
        {
          mValidator.ErrorMessage = Texte.VonDatumUngültig;
          mValidator.IsValid = false;
          mTextVon.Focus();
          return false;
        }

        // Das Von-Datum muss nach dem aktuellsten Abschluss liegen.
        // Dies wird nochmals im Backend gefordert, jedoch nicht mit dem Text behandelt.
        var Abschluss = mMitarbeiter.LetzterAbschluss.Datum;

        // Unterschiede zur Basisklasse:
        // '<=' ist verschieden zur Basisklasse jedoch hier passend. Also bitte nicht angleichen!
        // Keine Texteinstellung.
        if (pDatum <= Abschluss)
        {
          // The check uses <=, so a date equal to the last closing is rejected. With the last
          // closing on 31.01, Von = 31.01 fails and 01.02 passes.
          mValidator.IsValid = false;
          mValidator.Text = string.Format(Texte.BuchungenNachAktuellstenAbschluss, Abschluss.ToString(Common.Konstanten.DatumsFormat.VollesFormatMitWochenTag));
          return false;
        }

        // BIS-Datum.
        if (DatumEinlesen(mTextBis.Text, out pDatum))
        {
          // Bis is checked against the same closing date as Von, with the same <= rule.
          mTextBis.Text = pDatum.ToString("dd.MM.yyyy");
        }
        else
        {
          mValidator.ErrorMessage = Texte.BisDatumUngültig;
          mValidator.IsValid = false;
          mTextBis.Focus();
          return false;
        }

        // Das BIS-Datum muss nach dem aktuellsten Abschluss liegen.
        // Dies wird nochmals im Backend gefordert, jedoch nicht mit dem Text behandelt.
        if (pDatum <= Abschluss)
        {
          mValidator.IsValid = false;
          mValidator.Text = string.Format(Texte.BuchungenNachAktuellstenAbschluss, Abschluss.ToString(Common.Konstanten.DatumsFormat.VollesFormatMitWochenTag));
          return false;
        }

        // Only reached when the type, both dates and both closing checks have passed.
        mValidator.IsValid = true;
        return mValidator.IsValid;
      }
      catch (Exception pEx)
      {
        // A failure during validation counts as invalid, so the save handler creates nothing.
        this.FehlerAnzeigen(pEx);
        return false;
      }
    }

    /// <summary>
    /// mButtonSpeichern_Click.
    /// </summary>
    /// <param name="sender">Auslöser.</param>
    /// <param name="e">Argumente.</param>
    protected void mButtonSpeichern_Click(object sender, EventArgs e)
    {
      try
      {
        // Nothing is created unless all checks pass, so the DatumEinlesen calls below read dates
        // already known to be valid.
        if (ValidierungIstOk())
        {
          DateTime lVon;
          DateTime lBis;
          TBuchungsArt lBuchungsArt;
          Konstanten.DauerOptionenWert lDauerOption;
          int lDauer;
          TBuchung.VisierungsStatusWert lVisierungsStatus;
          List<DayOfWeek> lWochenTage;

          DatumEinlesen(mTextVon.Text, out lVon);
          DatumEinlesen(mTextBis.Text, out lBis);
          var lErfassteMinuten = KonvertierFunktionen.MinutenFromString(mTextDauer.Text, false);

          // SelectedValue is a Guid string here, because validation has already rejected the
          // placeholder with its empty value.
          lBuchungsArt = TSZDBEx.SucheBuchungsarten(mTSZDB, new Guid(mComboBuchungsarten.SelectedValue)).FirstOrDefault();

          // The radio buttons pick the duration mode; lDauer goes to the create call together with
          // that mode, and the entered minutes are passed separately.
          if (mRadioSollarbeitszeit.Checked)
          {
            lDauerOption = Konstanten.DauerOptionenWert.Sollzeit;
            lDauer = 100;
          }
          else
          {
            lDauerOption = Konstanten.DauerOptionenWert.FixeDauer;
            lDauer = 0;
          }

          // Die automatische Visierung setzen.
          lVisierungsStatus = BestimmeVisierungsStatus();

          // Die gewählten Wochentage.
          lWochenTage = new List<DayOfWeek>();
          // Each checked box adds its weekday. With no box checked, an empty list is passed on.
          if (mCheckMo.Checked) { lWochenTage.Add(DayOfWeek.Monday); }
          if (mCheckDi.Checked) { lWochenTage.Add(DayOfWeek.Tuesday); }
          if (mCheckMi.Checked) { lWochenTage.Add(DayOfWeek.Wednesday); }
          if (mCheckDo.Checked) { lWochenTage.Add(DayOfWeek.Thursday); }
          if (mCheckFr.Checked) { lWochenTage.Add(DayOfWeek.Friday); }
          if (mCheckSa.Checked) { lWochenTage.Add(DayOfWeek.Saturday); }
          if (mCheckSo.Checked) { lWochenTage.Add(DayOfWeek.Sunday); }

          // All bookings for the range are created in this one call, using the type, duration,
          // comment and visa status chosen above.
          BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter(mTSZDB, lVon, lBis, mChekNurSollzeitTage.Checked, mMitarbeiter, lBuchungsArt, lDauerOption, null, null, lErfassteMinuten, lDauer, null, mTextKommentar.Text, lVisierungsStatus, mMasterPage.MeineSession.GlobaleDaten, lWochenTage, out TBenutzer lLetzterBenutzer);

          // Runs only after the create call has returned without error.
          Speichern();

          // Leaves the page for the bookings list once the save is done.
          Response.Redirect(typeof(Buchungen).Name + ".aspx");
        }
      }
      catch (Exception lEx)
      {
        this.FehlerAnzeigen(lEx);
      }
    }

    /// <summary>
    /// Liefert den Visierungsstatus, je nach Rechte.
    /// </summary>
    private TBuchung.VisierungsStatusWert BestimmeVisierungsStatus()
    {
      // Compares the two user objects by reference. In OnLoad the same own-versus-other question
      // is decided by comparing Ids.
      if (mMitarbeiter == mMasterPage.MeineSession.AngemeldeterBenutzer)
      {
        // VisierungNachSollzeiten gives a booking that is already visaed; Automatisch gives one
        // marked automatic.
        switch (mBerechtigung.WebBuchungenBearbeiten)
        {
          case Berechtigung.RechtEigeneBuchungenImWeb.VisierungNachSollzeiten:
            return TBuchung.VisierungsStatusWert.Visiert;

          case Berechtigung.RechtEigeneBuchungenImWeb.Automatisch:
            return TBuchung.VisierungsStatusWert.Automatisch;

          default:
            // This fallback shows the error page, which ends the request, so the caller does not
            // go on saving.
            FehlerKeineBerechtigung();
            return TBuchung.VisierungsStatusWert.NichtVisiert;
        }
      }
      else
      {
        // Fremdbuchung. Die Berechtigung des angemeldeten Mitarbeiters für den Ziel-Mitarbeiter abfragen.
        var RechtAufFremdeBuchungenImWeb = BcStellvertretungen.BestimmeRechtAufFremdeBuchungenImWeb(
          BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mTSZDB, mMasterPage.MeineSession.GlobaleDaten, mMasterPage.MeineSession.GlobaleDaten.AngemeldeterMitarbeiter),
          mMitarbeiter.OrgEinheiten);

        // Both Visierung…Durchgeführt rights give Visiert, and both automatic rights give
        // Automatisch; the rights OnLoad rejects fall to the default.
        switch (RechtAufFremdeBuchungenImWeb)
        {
          case Berechtigung.RechtFremdeBuchungenImWeb.VisierungSollzeitenDurchgeführt:
          case Berechtigung.RechtFremdeBuchungenImWeb.VisierungVDurchgeführt:
            return TBuchung.VisierungsStatusWert.Visiert;

          case Berechtigung.RechtFremdeBuchungenImWeb.Automatisch:
          case Berechtigung.RechtFremdeBuchungenImWeb.AutomatischVisiert:
            return TBuchung.VisierungsStatusWert.Automatisch;

          default:
            FehlerKeineBerechtigung();
            return TBuchung.VisierungsStatusWert.NichtVisiert;
        }
      }
    }
    #endregion
    #region Abbrechen
    /// <summary>
    /// mButtonAbbrechen_Click.
    /// </summary>
    /// <param name="sender">Auslöser.</param>
    /// <param name="e">Argumente.</param>
    protected void mButtonAbbrechen_Click(object sender, EventArgs e)
    {
      try
      {
        // Discards the form and goes back to the bookings list without saving.
        Response.Redirect(typeof(Buchungen).Name + ".aspx");
      }
      catch (Exception lEx)
      {
        this.FehlerAnzeigen(lEx);
      }
    }
    #endregion
    #region Kalender von
    /// <summary>
    /// mButtonKalenderVon_Click.
    /// </summary>
    /// <param name="sender">Auslöser.</param>
    /// <param name="e">Argumente.</param>
    protected void mButtonKalenderVon_Click(object sender, EventArgs e)
    {
      try
      {
        DateTime lVon = DateTime.Today;

        // Places the calendar on the date currently in the Von box.
        DatumEinlesen(mTextVon.Text, out lVon);

        mKalenderVon.VisibleDate = lVon;
        // Clears the selection so that picking the date already shown still counts as a change and
        // raises SelectionChanged.
        mKalenderVon.SelectedDate = new DateTime(); // Defaultwert zurücksetzen.
        // The same button opens the calendar and closes it again.
        mKalenderVon.Visible = !mKalenderVon.Visible;
      }
      catch (Exception lEx)
      {
        this.FehlerAnzeigen(lEx);
      }
    }

    /// <summary>
    /// mKalenderVon_SelectionChanged.
    /// </summary>
    /// <param name="sender">Auslöser.</param>
    /// <param name="e">Argumente.</param>
    protected void mKalenderVon_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        // The picked date is written into the text box, which is what validation and saving read;
        // the calendar closes after a pick.
        mTextVon.Text = mKalenderVon.SelectedDate.ToString("dd.MM.yyyy");
        mKalenderVon.Visible = false;

        DateTime lVon = mKalenderVon.SelectedDate;

        // Keeps Bis no earlier than Von. A Bis calendar never used, or cleared by its button,
        // holds DateTime.MinValue, so picking Von 05.03 also sets Bis to 05.03.
        if (mKalenderBis.SelectedDate < lVon)
        {
          mKalenderBis.SelectedDate = lVon;
          mTextBis.Text = mKalenderBis.SelectedDate.ToString("dd.MM.yyyy");
        }
      }
      catch (Exception lEx)
      {
        this.FehlerAnzeigen(lEx);
      }
    }
    #endregion
    #region Kalender bis
    /// <summary>
    /// mButtonKalenderBis_Click.
    /// </summary>
    /// <param name="sender">Auslöser.</param>
    /// <param name="e">Argumente.</param>
    protected void mButtonKalenderBis_Click(object sender, EventArgs e)
    {
      try
      {
        // Starts at today by the session clock, before the text box date is read in.
        DateTime lBis = mMasterPage.MeineSession.GlobaleDaten.Uhr.AktuelleZeit.Date;

        DatumEinlesen(mTextBis.Text, out lBis);

        mKalenderBis.VisibleDate = lBis;
        mKalenderBis.SelectedDate = new DateTime(); // Defaultwert zurücksetzen.
        // Toggles visibility, so a second click closes the picker.
        mKalenderBis.Visible = !mKalenderBis.Visible;
      }
      catch (Exception lEx)
      {
        this.FehlerAnzeigen(lEx);
      }
    }

    /// <summary>
    /// mKalenderBis_SelectionChanged.
    /// </summary>
    /// <param name="sender">Auslöser.</param>
    /// <param name="e">Argumente.</param>
    protected void mKalenderBis_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        mTextBis.Text = mKalenderBis.SelectedDate.ToString("dd.MM.yyyy");
        mKalenderBis.Visible = false;

        // If Von was never picked, or was cleared by its button, this is DateTime.MinValue, so the
        // check below leaves Von unchanged.
        DateTime lVon = mKalenderVon.SelectedDate;
        DateTime lBis = mKalenderBis.SelectedDate;

        // Pulls Von back to the new Bis when Bis is earlier. With Von at 10.03 and Bis picked as
        // 07.03, both become 07.03.
        if (lBis < lVon)
        {
          mKalenderVon.SelectedDate = lBis;
          mTextVon.Text = mKalenderVon.SelectedDate.ToString("dd.MM.yyyy");
        }
      }
      catch (Exception lEx)
      {
        this.FehlerAnzeigen(lEx);
      }
    }
    #endregion
  }
}
