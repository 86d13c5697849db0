using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell für Limiten im TTagespprogramm-Detail
    /// </summary>
    public class AZRegelTagDetailLimitenModell : AZRegelTagDetailModellBasis
    {
        private TSZDB mDBZumÄndern;
        private TSZKontext mKontext;
        private TBuchungsArt? mAusgewählteBuchungsartAZKorrektur;
        private TBuchungsArt? mAusgewählteBuchungsartGZSaldoLimite;

        /// <summary>
        /// Die ausgewählte Buchungsart für die AZ-Korrektur
        /// </summary>
        public TBuchungsArt? AusgewählteBuchungsartAZKorrektur {
            get => mAusgewählteBuchungsartAZKorrektur;
            set
            {
                mAusgewählteBuchungsartAZKorrektur = value;
                // The ID on the rule parameter follows the selection at once; clearing the
                // selection writes null.
                RegelParameter.MaxKorrekturBuchungsArtID = mAusgewählteBuchungsartAZKorrektur?.Id;
            }
        }
        /// <summary>
        /// Die ausgewählte Buchungsart für das Gleizeit Saldo-Limite
        /// </summary>
        public TBuchungsArt? AusgewählteBuchungsartGZSaldoLimite {
            get => mAusgewählteBuchungsartGZSaldoLimite;
            set
            {
                mAusgewählteBuchungsartGZSaldoLimite = value;
                // As above, a null selection removes the booking type for the flexitime balance
                // limit.
                RegelParameter.SaldoLimiteBuchungsArtID = mAusgewählteBuchungsartGZSaldoLimite?.Id;
            }
        }
        /// <summary>
        /// Textfeld für die maximale Arbeitszeit
        /// </summary>
        public MudTextField<string> TextMaximaleArbeitszeit { get; set; }
        /// <summary>
        /// Textfeld für das Gleitzeit Saldo-Limite Maximum
        /// </summary>
        public MudTextField<string> TextSaldoLimiteMax { get; set; }
        /// <summary>
        /// Textfeld für das Gleitzeit Saldo-Limite Minimum
        /// </summary>
        public MudTextField<string> TextSaldoLimiteMin { get; set; }
        /// <summary>
        /// The configured name of the first time account is put into the localized check label.
        /// </summary>
        public string TextSaldoMaximumPrüfen => string.Format(mStrings["Gleitzeit Saldo-Maximum prüfen"], mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);
        public string TextSaldoMinimumPrüfen => string.Format(mStrings["Gleitzeit Saldo-Minimum prüfen"], mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);

        public AZRegelTagDetailLimitenModell(TSZKontext pKontext, IDialogService pDialogService, TSZStrings pStrings, TTagesprogramm pArbeitszeitRegel, List<TBuchungsArt> pBuchungsarten) : base(pDialogService, pStrings, pArbeitszeitRegel, pBuchungsarten)
        {
            mKontext = pKontext;
            // Every detail model opens its own change database on construction; it is not used in
            // the methods here.
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

            // An ID with no matching entry in Buchungsarten gives null here, while the stored ID
            // itself stays as it is until a new value is set.
            mAusgewählteBuchungsartAZKorrektur = RegelParameter.MaxKorrekturBuchungsArtID != null ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.MaxKorrekturBuchungsArtID.Value) : null;
            mAusgewählteBuchungsartGZSaldoLimite = RegelParameter.SaldoLimiteBuchungsArtID != null ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.SaldoLimiteBuchungsArtID.Value) : null;
        }

        /// <summary>
        /// Aktualisiert nach Verlassender maximalen Arbeitszeit das Attribut aus dem Textfeld.
        /// </summary>
        public void TextfeldMaxArbeitszeitFokusVerloren()
        {
            // On leaving the field the text is set again from the stored value, so the field shows
            // what the rule parameter holds. The null check covers the case where the component
            // reference is not yet bound.
            TextMaximaleArbeitszeit?.SetText(RegelParameter.MaximaleArbeitszeit);
        }

        /// <summary>
        /// Aktualisiert nach Verlassender Saldo Limite maximum das Attribut aus dem Textfeld.
        /// </summary>
        public void TextfeldSaldoLimiteFokusVerloren()
        {
            TextSaldoLimiteMax?.SetText(RegelParameter.SaldoLimite);
        }
        /// <summary>
        /// Aktualisiert nach Verlassender Saldo Limite minimum das Attribut aus dem Textfeld.
        /// </summary>
        public void TextfeldSaldoLimiteMinFokusVerloren()
        {
            TextSaldoLimiteMin?.SetText(RegelParameter.SaldoLimiteMinimum);
        }
    }
}
