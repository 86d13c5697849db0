using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell für Vorholzeit im TTagespprogramm-Detail
    /// </summary>
    public class AZRegelTagDetailVorholzeitModell : AZRegelTagDetailModellBasis
    {
        private TSZDB mDBZumÄndern;
        private TBuchungsArt? mAusgewählteBuchungsartVorholzeit;
        private IEnumerable<TBuchungsArt>? mVorholzeitRelevanteBuchungsarten;
        private int mAnzahlBuchungsarten;

        /// <summary>
        /// Die ausgewählte Buchungsart für die Vorholzeit
        /// </summary>
        public TBuchungsArt? AusgewählteBuchungsartVorholzeit
        {
            get => mAusgewählteBuchungsartVorholzeit;
            set
            {
                mAusgewählteBuchungsartVorholzeit = value;
                RegelParameter.VorholzeitBuchungsArtID = mAusgewählteBuchungsartVorholzeit?.Id;
            }
        }
        /// <summary>
        /// Die Buchungsarten die für die Vorholzeit relevant sind
        /// </summary>
        public List<TBuchungsArt> RelevanteBuchungsartenVorholzeit { get; private set; }
        /// <summary>
        /// Die Buchungsarten die für die Vorholzeit ausgewählt sind
        /// </summary>
        public IEnumerable<TBuchungsArt> SelektierteRelevanteBuchungsartenVorholzeit
        {
            get => this.mVorholzeitRelevanteBuchungsarten;
            set
            {
                // The stored ID list is rebuilt in full from the current selection on every set;
                // setting null throws at the Select call.
                this.mVorholzeitRelevanteBuchungsarten = value;

                this.RegelParameter.VorholzeitRelevanteBuchungsartIDs.Clear();
                // The list is cleared and filled in place, so other holders of the same list
                // instance see the new IDs.
                this.RegelParameter.VorholzeitRelevanteBuchungsartIDs.AddRange(this.mVorholzeitRelevanteBuchungsarten.Select(b => b.Id).ToList());
            }
        }
        /// <summary>
        /// Textfeld für die tägliche Vorholzeit
        /// </summary>
        public MudTextField<string> TextTäglicheVorholzeit { get; set; }
        /// <summary>
        /// Textfeld für die Vorholzeit Untergrenze
        /// </summary>
        public MudTextField<string> TextVorholzeitUntergrenze { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AZRegelTagDetailVorholzeitModell(IDialogService pDialogService, TSZStrings pStrings, TTagesprogramm pArbeitszeitRegel, List<TBuchungsArt> pBuchungsarten, List<TBuchungsArt> pRelevanteBuchungsarten) : base(pDialogService, pStrings, pArbeitszeitRegel, pBuchungsarten)
        {
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            // The total comes from all booking types, not from the relevant ones, and is compared
            // with the selected count in the filter text.
            mAnzahlBuchungsarten = Buchungsarten.Count;
            // The relevant types are sorted by their display text for the selection list.
            RelevanteBuchungsartenVorholzeit = pRelevanteBuchungsarten.OrderBy(b => b.ToString()).ToList();
            mAusgewählteBuchungsartVorholzeit = RegelParameter.VorholzeitBuchungsArtID != null ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.VorholzeitBuchungsArtID.Value) : null;
            // IDs stored on the rule that are not among the relevant types are dropped from the
            // shown selection. They stay in the parameter until the selection is next set.
            mVorholzeitRelevanteBuchungsarten = pRelevanteBuchungsarten.Where(b => RegelParameter.VorholzeitRelevanteBuchungsartIDs.Contains(b.Id)).ToList();
        }

        /// <summary>
        /// Liefert den Filtertext der relevanten Buchungsarten.
        /// </summary>
        public string RelevanteVorholzeitBuchungsartFilterText(List<TBuchungsArt> pSelektierte)
        {
            int vAnzahlSelektiert = pSelektierte.Count();

            // Zero selected shows "<Keine>", and one selected shows its name. Only at two or more
            // is the count compared with the total.
            if (vAnzahlSelektiert == 0)
                return mStrings["<Keine>"];

            if (vAnzahlSelektiert == 1)
                return $"{pSelektierte[0]}";

            if (mAnzahlBuchungsarten == vAnzahlSelektiert)
                return mStrings["<Alle>"];

            // Example: 3 of 12 types selected gives "3 von 12 Buchungsarten" using the localized
            // words.
            return $"{vAnzahlSelektiert} {mStrings["von_"]} {mAnzahlBuchungsarten}  {mStrings["Buchungsarten"]}";
        }

        /// <summary>
        /// Aktualisiert nach Verlassender Maximalwert des Vorholzeit das Attribut aus dem Textfeld.
        /// </summary>
        public void TextfeldTäglicheVorholzeitFokusVerloren()
        {
            // After leaving the field, the stored daily maximum is written back into the text
            // field.
            TextTäglicheVorholzeit?.SetText(RegelParameter.VorholzeitMaximalwert);
        }

        /// <summary>
        /// Aktualisiert nach Verlassender Untergrenze Vorholzeit das Attribut aus dem Textfeld.
        /// </summary>
        public void TextfeldVorholzeitUntergrenzeFokusVerloren()
        {
            TextVorholzeitUntergrenze?.SetText(RegelParameter.VorholzeitUntergrenze);
        }
    }
}
