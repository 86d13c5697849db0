/*
 * Shows one day of a report and hosts one RapportBuchung control for each booking model of the
 * day. SetzeVM stores the day model and database and loads the booking controls. It also
 * subscribes to their _Postback events and passes them on as its own _Postback. The new-booking
 * button first copies all entered values into the booking models. It then asks a NeueBuchung
 * subscriber for a new booking model and adds a control for it. OnPreRender sets whether new
 * bookings may be added and has the day model compute target and actual values and errors.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen.VMRapportierung;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using static Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen.Texte;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class RapportTag : UserControl
    {
        public VMRapportTag Model;
        private TSZDB mTSZDB;
        /// <summary>
        /// Holds the booking controls in creation order, so ÜbernehmeModelldatenAusUIDaten can
        /// reach each of them.
        /// </summary>
        private List<RapportBuchung> mBuchungsControls = new List<RapportBuchung>();

        protected Label mLabelSoll;
        protected Label mLabelIst;
        protected Label mLabelDiff;


        protected ImageButton mNeueBuchung;

        protected Panel RapportBuchungen;

        #region SetzeVM
        /// <summary>
        /// Wird aufgerufen, nachdem das User-Control erzeugt wurde.
        /// </summary>
        internal void SetzeVM(TSZDB pDB, VMRapportTag pVM)
        {
            this.Model = pVM;
            this.mTSZDB = pDB;
            // Dynamically loaded controls exist only in the request that created them, so SetzeVM
            // has to run on each request for the booking inputs and their events to work.
            ErzeugeDynamischeControls();
        }

        private void ErzeugeDynamischeControls()
        {
            this.mBuchungsControls.Clear();

            foreach (VMRapportBuchung lVMRapportBuchung in this.Model.VMRapportBuchungen)
            {
                ErzeugeEinBuchungsControl(lVMRapportBuchung);
            }
        }
        /// <summary>
        /// Lädt ein RapportBuchung-Control für die übergebene Buchung und fügt es der Seite hinzu.
        /// </summary>
        /// <param name="pVMRapportBuchung"></param>
        private void ErzeugeEinBuchungsControl(VMRapportBuchung pVMRapportBuchung)
        {
            var lDateiname = typeof(RapportBuchung).Name + @".ascx";
            RapportBuchung lRapportBuchung = (RapportBuchung)LoadControl(lDateiname);
            lRapportBuchung.SetzeVM(this.mTSZDB, pVMRapportBuchung);

            // Added to the panel for display, kept in the list for data transfer, and wired so its
            // delete postback reaches this control's subscribers.
            RapportBuchungen.Controls.Add(lRapportBuchung);
            this.mBuchungsControls.Add(lRapportBuchung);
            lRapportBuchung._Postback += RapportBuchung__Postback;
        }
        #endregion


        #region Postback Events
        private void RapportBuchung__Postback(RapportBuchung pQuelle)
        {
            this.On_Postback();
        }
        #endregion


        #region NeueBuchung wurde erzeugt
        public event NeueBuchungEventHandler NeueBuchung;
        public delegate void NeueBuchungEventHandler(RapportTag pQuelle, VMRapportTag pModel, out VMRapportBuchung lVMRapportBuchung);


        protected virtual void OnNeueBuchung()
        {
            if (NeueBuchung != null)
            {
                VMRapportBuchung lVMRapportBuchung;
                // The subscriber creates the new booking model and returns it through the out
                // parameter; with no subscriber no booking is added.
                NeueBuchung(this, Model, out lVMRapportBuchung);
                ErzeugeEinBuchungsControl(lVMRapportBuchung);
            }
        }

        protected void mNeueBuchung_Click(object sender, ImageClickEventArgs e)
        {
            // Copies the entered values of all existing bookings first, so edits made before the
            // click stay in their models; the new control is created afterwards and is not read in
            // this request.
            this.ÜbernehmeModelldatenAusUIDaten();
            this.OnNeueBuchung();
        }

        internal void ÜbernehmeModelldatenAusUIDaten()
        {
            foreach (RapportBuchung lRapportBuchung in this.mBuchungsControls)
            {
                lRapportBuchung.ÜbernehmeModelldatenAusUIDaten();
            }
        }
        #endregion NeueBuchung wurde erzeugt


        #region Überschriebene Basisklassenmethoden
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            this.mNeueBuchung.Visible = Model.ÄndernMöglich;
            // ASP.NET prerenders a parent before its children, so these calls run before each
            // RapportBuchung's OnPreRender, and anything they change in the booking models is
            // shown in the same request.
            Model.BerechneSollIst();
            Model.BestimmeFehler();
        }
        #endregion


        #region Felder und Deklarationen
        #region Die Postback Events ==================================================

        public delegate void _PostbackEventHandler(RapportTag pQuelle);
        public event _PostbackEventHandler _Postback;

        protected virtual void On_Postback()
        {
            if (_Postback != null)
                _Postback(this);
        }

        #endregion  Ende Die Postback Events ---------------------------------------
        #endregion Felder und Deklarationen

    }
}
