/*
 * Shows a single booking of a report and moves its values between the view model and the input
 * controls. RapportTag creates the control, calls SetzeVM to attach the model and database and
 * fill the booking-type list, and subscribes to _Postback. On a postback,
 * ÜbernehmeModelldatenAusUIDaten copies the entered values back into the model. OnPreRender then
 * renders the model again: status image and tooltip, lock image, field texts, and which fields may
 * be edited or shown. The delete image does not remove anything itself; it marks the model with
 * Eintraglöschen and raises _Postback so the parent can react.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen;
using static Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen.VMRapportierung;
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using static Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen.Texte;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class RapportBuchung : UserControl
    {
        /// <summary>
        /// Set by SetzeVM; OnPreRender and ÜbernehmeModelldatenAusUIDaten both read it, so SetzeVM
        /// has to run first.
        /// </summary>
        public VMRapportBuchung Model;
        private TSZDB mTSZDB;

        protected Panel EineBuchung;
        protected Image mBildStatus;
        protected Image mBildAbschluss;
        protected TextBox mTextStart;
        protected TextBox mTextStop;
        protected TextBox mTextDauer;
        protected DropDownList mComboBuchungsarten;
        protected TextBox mTextBemerkung;
        protected ImageButton mBildLoeschen;
        protected CheckBox mVisierungOK;
        protected Label mLabelGeändertDurch;
        protected Label mLabelLetzteÄnderung;

        protected Label mLabelFehlertext;

        #region Events

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);

            // Only the invalid status keeps Fehlertext and shows it in the label and tooltip; the
            // other listed statuses clear it. A status not listed here leaves image and text
            // unchanged.
            switch (Model.Buchungsstatus)
            {
                case Konstanten.BuchungsStatus.Gültig:
                    this.mBildStatus.ImageUrl = @"./images/check_48.png";
                    this.Model.Fehlertext = @"";
                    break;

                case Konstanten.BuchungsStatus.ModifiziertGültig:
                    this.mBildStatus.ImageUrl = @"./images/check_edit_48.png";
                    this.mBildStatus.ToolTip = Texte.BuchungModifiziert;
                    this.Model.Fehlertext = @"";
                    break;

                case Konstanten.BuchungsStatus.Ungültig:
                    this.mBildStatus.ImageUrl = @"./images/remove_48.png";
                    this.mBildStatus.ToolTip = Model.Fehlertext;
                    this.mLabelFehlertext.Text = Model.Fehlertext;
                    break;

                case Konstanten.BuchungsStatus.AntragHängig:
                    this.mBildStatus.ImageUrl = @"./images/caution_48.png";
                    this.mBildStatus.ToolTip = AntragHängig;
                    this.Model.Fehlertext = @"";
                    break;

                case Konstanten.BuchungsStatus.AntragHängigEditiert:
                    this.mBildStatus.ImageUrl = @"./images/caution_edit_48.png";
                    this.mBildStatus.ToolTip = Texte.AntragHängig;
                    this.Model.Fehlertext = @"";
                    break;

                case Konstanten.BuchungsStatus.Bestätigt:
                    this.mBildStatus.ImageUrl = @"./images/executive_write_48.png";
                    this.mBildStatus.ToolTip = Texte.Provisorisch; ;
                    this.Model.Fehlertext = @"";
                    break;
            }

            // A lock image marks a booking that has a closing; otherwise the edit image is shown.
            if (this.Model.AbschlussVorhanden == true)
            {
                this.mBildAbschluss.ImageUrl = @"./images/lock_48.png";
            }
            else
            {
                this.mBildAbschluss.ImageUrl = @"./images/edit_48.png";
            }

            this.mTextBemerkung.Text = Model.Bemerkung;
            this.mTextStart.Text = Model.Start;
            this.mTextStop.Text = Model.Stop;
            this.mTextDauer.Text = Model.Dauer;

            // A booking marked for deletion gets all inputs disabled and its visa checkbox hidden,
            // and the method returns early, so the read-only, delete-button and visa settings
            // below are skipped for it.
            if (Model.Eintraglöschen)
            {
                this.mComboBuchungsarten.Enabled = false;
                this.mVisierungOK.Visible = false;
                this.mTextStop.Enabled = false;
                this.mTextStart.Enabled = false;
                this.mTextBemerkung.Enabled = false;
                this.mTextDauer.Enabled = false;
                return;
            }

            // Unlike the deletion case, the text boxes become read-only rather than disabled,
            // while the dropdown is disabled.
            bool lTextboxenEnabled = Model.ÄndernMöglich;
            this.mTextBemerkung.ReadOnly = !lTextboxenEnabled;
            this.mTextStart.ReadOnly = !lTextboxenEnabled;
            this.mTextStop.ReadOnly = !lTextboxenEnabled;
            this.mTextDauer.ReadOnly = !lTextboxenEnabled;
            this.mComboBuchungsarten.Enabled = Model.ÄndernMöglich;

            // The delete image appears only when deletion is allowed and the booking already has a
            // non-empty BuchungsID.
            this.mBildLoeschen.Visible = (Model.LöschenMöglich && Model.BuchungsID != Guid.Empty && !Model.Eintraglöschen);
            // The visa checkbox is offered only for confirmed or invalid bookings, and only when
            // the model allows visa.
            this.mVisierungOK.Visible = Model.VisierungSichtbar && !Model.Eintraglöschen 
                && (Model.Buchungsstatus == Konstanten.BuchungsStatus.Bestätigt || Model.Buchungsstatus == Konstanten.BuchungsStatus.Ungültig);
            this.mVisierungOK.Checked = Model.VisierungOK;
        }
        #region BuchungsarteninDropdown
        /// <summary>
        /// Wird von RapportTag aufgerufen, nachdem das User-Control erzeugt wurde.
        /// </summary>
        internal void SetzeVM(TSZDB pDB, VMRapportBuchung pVM)
        {
            this.Model = pVM;
            this.mTSZDB = pDB;

            mComboBuchungsarten.Items.Clear();
            // Offers the active booking types visible on the web; the booking's own type is added
            // even if it is not among them, so an existing value can still be shown and selected.
            var lBuchungsarten = this.mTSZDB.SucheBuchungsarten(pAktiv: true, pSichtbarImWeb: true);

            if (Model.BuchungsArtID != Guid.Empty)
            {
                lBuchungsarten.Ergänze(this.mTSZDB.SucheBuchungsarten(pID: Model.BuchungsArtID).FirstOrDefault());
            }

            // Items are listed by name; the item whose Id equals the model's BuchungsArtID becomes
            // selected as it is added. With an empty BuchungsArtID no item is explicitly selected.
            lBuchungsarten = lBuchungsarten.OrderBy(x => x.Name).ToList();

            foreach (TBuchungsArt lBuchungsart in lBuchungsarten)
            {
                ListItem lListItem = new ListItem(lBuchungsart.Name, lBuchungsart.Id.ToString());
                this.mComboBuchungsarten.Items.Add(lListItem);
                if (lBuchungsart.Id.Equals(Model.BuchungsArtID))
                {
                    this.mComboBuchungsarten.SelectedIndex = this.mComboBuchungsarten.Items.Count - 1;
                }
            }
        }
        #endregion


        internal void ÜbernehmeModelldatenAusUIDaten()
        {
            this.Model.Bemerkung = this.mTextBemerkung.Text;
            // The selected value holds the Guid text written in SetzeVM; First then requires that
            // booking type to still exist in the database.
            this.Model.BuchungsArtID = new Guid(this.mComboBuchungsarten.SelectedItem.Value);

            TBuchungsArt lBuchungsart = this.mTSZDB.SucheBuchungsarten(pID: Model.BuchungsArtID).First();
            Model.BuchungsArtIstIstzeit = lBuchungsart.IstZeit;

            this.Model.Start = this.mTextStart.Text;
            this.Model.Stop = this.mTextStop.Text;
            // Stop values above 2880 are capped, so 3000 becomes 2880; mStop is read after the
            // Stop text was assigned.
            if (Model.mStop > 2880) { this.Model.mStop = 2880; }
            this.Model.Dauer = this.mTextDauer.Text;
            this.Model.VisierungOK = this.mVisierungOK.Checked;

            // Writing the model values back makes the boxes show the model's form of the input,
            // including a capped Stop.
            this.mTextStart.Text = Model.Start;
            this.mTextStop.Text = Model.Stop;
            this.mTextDauer.Text = Model.Dauer;
        }

        #endregion

        protected void mBildLoeschen_Click(object sender, ImageClickEventArgs e)
        {
            this.Model.Eintraglöschen = true;

            // Only marks the model; the parent's handler decides what happens next, and
            // OnPreRender then renders the booking in its locked, deletion-marked state.
            this.On_Postback();
        }


        #region Felder und Deklarationen


        #region Die Postback Events ==================================================

        public delegate void _PostbackEventHandler(RapportBuchung pQuelle);
        public event _PostbackEventHandler _Postback;



        /// <summary>
        /// Without a subscriber nothing happens; RapportTag subscribes when it creates the control.
        /// </summary>
        protected virtual void On_Postback()
        {
            if (_Postback != null)
                _Postback(this);
        }

        #endregion  Ende Die Postback Events ---------------------------------------
        #endregion Felder und Deklarationen

    }
}
