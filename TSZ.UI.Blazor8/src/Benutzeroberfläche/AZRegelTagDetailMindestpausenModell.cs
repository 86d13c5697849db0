using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;
using System.Linq.Expressions;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell für die Mindestpausen im TTagesprogramm-Detail
    /// </summary>
    public class AZRegelTagDetailMindestpausenModell : AZRegelTagDetailModellBasis
    {
        private TSZDB mDBZumÄndern;
        private TBuchungsArt? mAusgewählteBuchungsart;

        /// <summary>
        /// Die ausgewählte Buchungsart
        /// </summary>
        public TBuchungsArt? AusgewählteBuchungsart {
            get => mAusgewählteBuchungsart;
            set
            {
                mAusgewählteBuchungsart = value;
                RegelParameter.PausenKorrekturBuchungsartID = mAusgewählteBuchungsart?.Id;
            }
        }
        /// <summary>
        /// Textfeld der Mindestlänge
        /// </summary>
        public MudTextField<string> TextfeldMindestlängeArbeitsunterbruch { get; set; }
        /// <summary>
        /// Liste der Mindestpausen
        /// </summary>
        public List<PflichtPause> MindestPausen  { get; private set; } = new();

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AZRegelTagDetailMindestpausenModell(IDialogService pDialogService, TSZStrings pStrings, TTagesprogramm pArbeitszeitRegel, List<TBuchungsArt> pBuchungsarten) : base(pDialogService, pStrings, pArbeitszeitRegel, pBuchungsarten)
        {
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

            // A stored ID missing from Buchungsarten shows no selection; the ID is kept until the
            // user picks another type.
            mAusgewählteBuchungsart = RegelParameter.PausenKorrekturBuchungsartID != null ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.PausenKorrekturBuchungsartID.Value) : null;

            AktualisiereMindestpausen();
        }

        /// <summary>
        /// Erstellt eine neue Mindestpause.
        /// </summary>
        public void FügeMindestpauseHinzu()
        {
            var vMindestpause = new PflichtPause();
            // A new minimum break starts at 30 minutes after 7 hours of work, and the user edits
            // it afterwards.
            vMindestpause._Arbeitsdauer = "07:00";
            vMindestpause._Dauer = "00:30";

            RegelParameter.PflichtPausen.Add(vMindestpause);

            AktualisiereMindestpausen();

            Geändert?.Invoke();
        }

        /// <summary>
        /// Bearbeitet eine Mindestpause
        /// </summary>
        public async void MindestpauseBearbeiten(PflichtPause pMindestpause)
        {
            // The dialog edits a copy and writes it back into the passed break object on Ok, so
            // changes reach RegelParameter.PflichtPausen. A cancel leaves it untouched and skips the
            // refresh and the change event.
            var vModell = new MindestpauseDetailDialogModell(mStrings, mStrings["Mindestpausen"], pMindestpause, pArbeitszeitAnzeigen: true);

            var vDialogResultat = await Dialoge.ÖffneDialog<MindestpauseDetailDialog, MindestpauseDetailDialogModell>(mDialogService, x => x.Modell, vModell);

            if (vDialogResultat.Canceled)
                return;

            AktualisiereMindestpausen();

            Geändert?.Invoke();
        }

        /// <summary>
        /// Löscht eine Mindestpause.
        /// </summary>
        public void LöscheMindestpause(PflichtPause pMindestpause)
        {
            RegelParameter.PflichtPausen.Remove(pMindestpause);
            // Removing a break raises Geändert, like adding or editing.
            AktualisiereMindestpausen();
            Geändert?.Invoke();
        }

        /// <summary>
        /// Aktualisiert nach Verlassender Mindestlänge des Arbeitsunterbruch das Attribut aus dem Textfeld.
        /// </summary>
        public void TextfeldMindestlängeFokusVerloren()
        {
            // Unlike the other focus handlers this one has no null check, so it needs the text
            // field reference to be bound.
            TextfeldMindestlängeArbeitsunterbruch.SetText(RegelParameter.PausenMindestDauer);
        }

        /// <summary>
        /// Aktualisiert die Mindestpausen
        /// </summary>
        private void AktualisiereMindestpausen()
        {
            // The same list instance is exposed here without sorting, so MindestPausen and the
            // rule parameter always share their contents.
            MindestPausen = RegelParameter.PflichtPausen;
        }
    }
}
