using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Basisklasse für die AZRegelTagDetailModelle
    /// </summary>
    public class AZRegelTagDetailModellBasis
    {
        /// <summary>
        /// Der Dialog Service
        /// </summary>
        protected readonly IDialogService mDialogService;
        /// <summary>
        /// TSZ Stringtabelle
        /// </summary>
        protected TSZStrings mStrings;

        /// <summary>
        /// Das Ereignis wird aufgerufen, wenn im Detail etwas an den Werten geändert wird
        /// </summary>
        public Action? Geändert { get; set; }
        /// <summary>
        /// Der Arbeitszeitregel
        /// </summary>
        public TTagesprogramm ArbeitszeitregelTag { get; private set; }
        /// <summary>
        /// Referenz auf den Regelparmeter des Regeltag
        /// </summary>
        public TPParameter RegelParameter { get; private set; }
        /// <summary>
        /// Die Buchungsarten
        /// </summary>
        public List<TBuchungsArt> Buchungsarten { get; private set; }

        /// <summary>
        /// Konsturktor
        /// </summary>
        public AZRegelTagDetailModellBasis(IDialogService pDialogService, TSZStrings pStrings, TTagesprogramm pArbeitszeitRegel, List<TBuchungsArt> pBuchungsarten)
        {
            mDialogService = pDialogService;
            mStrings = pStrings;
            ArbeitszeitregelTag = pArbeitszeitRegel;
            // Each detail model works on the TPParameter instance of the given day program; edits
            // go straight to that object, and there is no separate copy to commit.
            RegelParameter = ArbeitszeitregelTag._TPParameter;
            // The booking type list is kept by reference and is only read here to resolve stored
            // IDs.
            Buchungsarten = pBuchungsarten;
        }

    }
}
