/*
 * Page model for the working-time section of the daily rule dialog. It builds on
 * AZRegelTagDetailModellBasis, which supplies RegelParameter, Buchungsarten and the localized
 * strings. The selected automatic-absence booking type is restored from its stored Id on
 * construction and written back as an Id on every change. The class also builds the summary text
 * shown for a multi-select of booking types.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class AZRegelTagDetailArbeitszeitModell : AZRegelTagDetailModellBasis
    {
        private TSZDB mDBZumÄndern;
        private TBuchungsArt? mAusgewählteBuchungsartAutoAbsenz;
        private int mAnzahlBuchungsarten;

        public TBuchungsArt? AusgewählteBuchungsartAutoAbsenz
        {
            get
            {
                return mAusgewählteBuchungsartAutoAbsenz;
            }

            // Setting null clears AutoAbsenzBuchungsArtID. The constructor sets the backing field
            // directly, so restoring the selection does not write the Id again. A stored Id that
            // is missing from Buchungsarten gives null.
            set
            {
                mAusgewählteBuchungsartAutoAbsenz = value;
                RegelParameter.AutoAbsenzBuchungsArtID = mAusgewählteBuchungsartAutoAbsenz?.Id;
            }
        }

        public MudTextField<string> TextAutoAbsenzIstZeit { get; set; }

        public MudTextField<string> TextMinimaleRuhezeit { get; set; }

        public AZRegelTagDetailArbeitszeitModell(
            IDialogService pDialogService,
            TSZStrings pStrings,
            TTagesprogramm pArbeitszeitRegel,
            List<TBuchungsArt> pBuchungsarten)
            : base(pDialogService, pStrings, pArbeitszeitRegel, pBuchungsarten)
        {
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

            // The total is captured once here; later changes to Buchungsarten do not update it.
            mAnzahlBuchungsarten = Buchungsarten.Count;
            mAusgewählteBuchungsartAutoAbsenz = RegelParameter.AutoAbsenzBuchungsArtID != null
                ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.AutoAbsenzBuchungsArtID.Value)
                : null;
        }

        /// <summary>
        /// Checks in order for none, single and all. For example, 0 selected gives the
        /// "&lt;Keine&gt;" text, 1 gives that type's ToString, 12 of 12 gives "&lt;Alle&gt;", and 3
        /// of 12 gives "3 von_ 12  Buchungsarten" with the localized words. If only one booking
        /// type exists, a single selection shows its name rather than the all text.
        /// </summary>
        public string RelevanteVorholzeitBuchungsartFilterText(List<TBuchungsArt> pSelektierte)
        {
            var lAnzahl = pSelektierte.Count();
            if (lAnzahl == 0)
            {
                return mStrings["<Keine>"];
            }

            if (lAnzahl == 1)
            {
                return pSelektierte[0].ToString()!;
            }

            if (mAnzahlBuchungsarten == lAnzahl)
            {
                return mStrings["<Alle>"];
            }

            return $"{lAnzahl} {mStrings["von_"]} {mAnzahlBuchungsarten}  {mStrings["Buchungsarten"]}";
        }

        public void TextAutoAbsenzIstZeitFokusVerloren()
        {
            // The null-conditional call skips the refresh while the field reference is unassigned;
            // the same holds for the rest-time handler below.
            TextAutoAbsenzIstZeit?.SetText(RegelParameter.AutoAbsenzIstZeit);    // Eingabe auf Gültigkeit prüfen
        }

        public void TextMinimaleRuhezeitFokusVerloren()
        {
            TextMinimaleRuhezeit?.SetText(RegelParameter.MinimaleRuhezeit);    // Eingabe auf Gültigkeit prüfen
        }
    }
}
