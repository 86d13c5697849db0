using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Enthält alle Daten für die <see cref="AZRegelTagDetailDialog"/>-Blazorkomponente im Tabbereich Blockzeiten
    /// </summary>
    public class AZRegelTagDetailBlockzeitenModell : AZRegelTagDetailModellBasis
    {
        /// <summary>
        /// Sorted copy of RegelParameter.Blockzeiten, rebuilt by AktualsiereBlockzeiten after every
        /// change; adding to or removing from this list does not touch the rule itself.
        /// </summary>
        public List<Zeitbereich> Blockzeiten { get; private set; } = new List<Zeitbereich>();

        public MudForm Form { get; set; } = new MudForm();

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="AZRegelTagDetailBlockzeitenModell"/>-Klasse mit dem angegebenen
        ///  <see cref="IDialogService"/>, <see cref="TSZStrings"/>, <see cref="TTagesprogramm"/> und einer Liste von <see cref="TBuchungsArt"/>.
        /// </summary>
        /// <param name="pDialogService">Ein Service, der zum Verwalten von dialogbezogenen Funktionen verwendet wird.</param>
        /// <param name="pStrings">Ein Objekt, das lokalisierte Zeichenfolgen für die Anzeige enthält.</param>
        /// <param name="pArbeitszeitRegel">Enthält die Daten, die bearbeitet werden.</param>
        /// <param name="pBuchungsarten">Enthält verfügbare Buchungsarten.</param>
        public AZRegelTagDetailBlockzeitenModell(IDialogService pDialogService, TSZStrings pStrings, TTagesprogramm pArbeitszeitRegel, List<TBuchungsArt> pBuchungsarten)
                : base(pDialogService, pStrings, pArbeitszeitRegel, pBuchungsarten)
        {
            AktualsiereBlockzeiten();
        }

        public void FügeBlockzeitHinzu()
        {
            var lNeueBlockzeit = new Zeitbereich();
            // Every new range starts as 09:00 to 11:00; adding twice yields two identical ranges.
            lNeueBlockzeit._Von = "09:00";
            lNeueBlockzeit._Bis = "11:00";
            RegelParameter.Blockzeiten.Add(lNeueBlockzeit);
            AktualsiereBlockzeiten();
            Geändert?.Invoke();
        }

        public async void BlockzeitBearbeiten(Zeitbereich pBlockzeit)
        {
            // The dialog edits pBlockzeit in place, so after confirming only the sorted copy needs
            // rebuilding; a cancelled dialog returns before any refresh.
            ZeitbereichDetailDialogModell lModell = new ZeitbereichDetailDialogModell(mStrings, mStrings["Blockzeiten"], pBlockzeit, null, true);
            DialogResult? lResult = await Dialoge.ÖffneDialog<ZeitbereichDetailDialog, ZeitbereichDetailDialogModell>(mDialogService, x => x.Modell, lModell);
            if (lResult.Canceled)
            {
                return;
            }
            AktualsiereBlockzeiten();
            Geändert?.Invoke();
        }

        public void LöscheBlockzeit(Zeitbereich pBlockzeit)
        {
            // Remove matches the first equal element, which is the same instance the sorted copy
            // handed out.
            RegelParameter.Blockzeiten.Remove(pBlockzeit);
            // Like adding and editing, deleting raises Geändert.
            AktualsiereBlockzeiten();
            Geändert?.Invoke();
        }

        private void AktualsiereBlockzeiten()
        {
            // Sorting by minutes, not by the text, keeps "9:30" after "08:00"; ranges with equal
            // start keep their list order because OrderBy is stable.
            Blockzeiten = RegelParameter.Blockzeiten.OrderBy(bz => bz._Von.MinutenFromString()).ToList();
        }

    }

}
