/*
 * Page model for the paid-breaks section of the daily rule dialog, built on
 * AZRegelTagDetailModellBasis. Two booking-type selections are restored from their stored Ids and
 * written back as Ids when changed. Breaks are added, edited in a MindestpauseDetailDialog, or
 * removed directly in RegelParameter.BezPausen. After each change, BezahltePausen is taken again
 * from that list and Geändert is raised so the view redraws.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class AZRegelTagDetailBezahltepausenModell : AZRegelTagDetailModellBasis
    {
        private TSZDB mDBZumÄndern;
        private TBuchungsArt? mAusgewählteBuchungsartBezahltePause;
        private TBuchungsArt? mAusgewählteBuchungsartBezahltePauseGutschrift;

        public TBuchungsArt? AusgewählteBuchungsartBezahltePause
        {
            get
            {
                return mAusgewählteBuchungsartBezahltePause;
            }

            // Setting null clears BezPausenBuchungsartID.
            set
            {
                mAusgewählteBuchungsartBezahltePause = value;
                RegelParameter.BezPausenBuchungsartID = mAusgewählteBuchungsartBezahltePause?.Id;
            }
        }

        public TBuchungsArt? AusgewählteBuchungsartBezahltePauseGutschrift
        {
            get
            {
                return mAusgewählteBuchungsartBezahltePauseGutschrift;
            }

            // This selection is stored in BezPausenAbzugBuchungsartID, and null clears it.
            set
            {
                mAusgewählteBuchungsartBezahltePauseGutschrift = value;
                RegelParameter.BezPausenAbzugBuchungsartID = mAusgewählteBuchungsartBezahltePauseGutschrift?.Id;
            }
        }

        public MudTextField<string> TextfeldMindestlängeArbeitsunterbruch { get; set; }

        /// <summary>
        /// Starts as an empty list and is reassigned from RegelParameter.BezPausen in the
        /// constructor and after each add, edit or removal.
        /// </summary>
        public List<PflichtPause> BezahltePausen { get; private set; } = new List<PflichtPause>();

        public AZRegelTagDetailBezahltepausenModell(
            IDialogService pDialogService,
            TSZStrings pStrings,
            TTagesprogramm pArbeitszeitRegel,
            List<TBuchungsArt> pBuchungsarten)
            : base(pDialogService, pStrings, pArbeitszeitRegel, pBuchungsarten)
        {
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

            // BezahltePausen is filled in the constructor, so the view has the break list before
            // any user action.
            AktualisiereBezahltePausen();

            mAusgewählteBuchungsartBezahltePause = RegelParameter.BezPausenBuchungsartID != null
                ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.BezPausenBuchungsartID.Value)
                : null;
            mAusgewählteBuchungsartBezahltePauseGutschrift = RegelParameter.BezPausenAbzugBuchungsartID != null
                ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.BezPausenAbzugBuchungsartID.Value)
                : null;
        }

        /// <summary>
        /// A new break starts with fixed defaults: from 09:00 to 10:00 with a duration of 00:15.
        /// The user adjusts these through BezahltepauseBearbeiten.
        /// </summary>
        public void FügeBezahltepauseHinzu()
        {
            var lBezahltepause = new PflichtPause();
            lBezahltepause._Von = "09:00";
            lBezahltepause._Bis = "10:00";
            lBezahltepause._Dauer = "00:15";
            RegelParameter.BezPausen.Add(lBezahltepause);
            AktualisiereBezahltePausen();
            Geändert?.Invoke();
        }

        /// <summary>
        /// The break object is handed to the detail dialog model together with the localized
        /// "Bezahlte Pausen" text. Because the method is async void, its completion is not visible
        /// to the caller. The list is refreshed and Geändert raised only when the dialog is
        /// confirmed.
        /// </summary>
        public async void BezahltepauseBearbeiten(PflichtPause pBezahltepause)
        {
            var lMindestpauseDetailModell = new MindestpauseDetailDialogModell(mStrings, mStrings["Bezahlte Pausen"], pBezahltepause, false);

            var lResult = await Dialoge.ÖffneDialog<MindestpauseDetailDialog, MindestpauseDetailDialogModell>(
                mDialogService,
                x => x.Modell!,
                lMindestpauseDetailModell);

            if (lResult.Canceled)
            {
                return;
            }

            AktualisiereBezahltePausen();
            Geändert?.Invoke();
        }

        public void LöscheBezahltepause(PflichtPause pBezahltepause)
        {
            // Removes the break by reference and, like adding a break, raises Geändert.
            RegelParameter.BezPausen.Remove(pBezahltepause);
            AktualisiereBezahltePausen();
            Geändert?.Invoke();
        }

        public void TextfeldMindestlängeFokusVerloren()
        {
            // No null check here, so TextfeldMindestlängeArbeitsunterbruch must already be
            // assigned when focus leaves the field.
            TextfeldMindestlängeArbeitsunterbruch.SetText(RegelParameter.PausenMindestDauer); // Eingabe auf Gültigkeit prüfen
        }

        /// <summary>
        /// Only replaces the list reference with the current RegelParameter.BezPausen; it neither
        /// copies nor sorts the breaks.
        /// </summary>
        private void AktualisiereBezahltePausen()
        {
            BezahltePausen = RegelParameter.BezPausen;
        }
    }
}
