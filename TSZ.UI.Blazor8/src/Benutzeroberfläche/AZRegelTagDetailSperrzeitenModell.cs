using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using System.Linq.Expressions;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell für Sperrzeiten im TTagespprogramm-Detail
    /// </summary>
    public class AZRegelTagDetailSperrzeitenModell : AZRegelTagDetailModellBasis
    {
        private TSZDB mDBZumÄndern;
        private TBuchungsArt? mAusgewählteBuchungsart;

        /// <summary>
        /// Blazor Formelement von dem die "Validierungen" der Felder am Detail überprüft werden können.
        /// </summary>
        public MudForm Form { get; set; } = new MudForm();
        /// <summary>
        /// Die ausgewählte Buchungsart
        /// </summary>
        public TBuchungsArt? AusgewählteBuchungsart {
            get => mAusgewählteBuchungsart;
            set
            {
                mAusgewählteBuchungsart = value;
                RegelParameter.SperrzeitBuchungsArtID = mAusgewählteBuchungsart?.Id;
            }
        }
        /// <summary>
        /// Liste der Sperrzeiten.
        /// </summary>
        public List<Zeitbereich> Sperrzeiten { get; private set; } = new();

        public AZRegelTagDetailSperrzeitenModell(IDialogService pDialogService, TSZStrings pStrings, TTagesprogramm pArbeitszeitRegel, List<TBuchungsArt> pBuchungsarten) : base(pDialogService, pStrings, pArbeitszeitRegel, pBuchungsarten)
        {
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            // The list is built before the selection is resolved; the order has no effect because
            // neither step reads the other.
            AktualisiereSperrzeiten();

            mAusgewählteBuchungsart = RegelParameter.SperrzeitBuchungsArtID != null ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.SperrzeitBuchungsArtID.Value) : null;
        }

        /// <summary>
        /// Erstellt ein neue Sperrzeit.
        /// </summary>
        public void FügeSperrzeitHinzu()
        {
            var vSperrzeit = new Zeitbereich();
            vSperrzeit._Von = "09:00";
            // A new blocked period starts as 09:00 to 11:00 and is edited afterwards.
            vSperrzeit._Bis = "11:00";

            RegelParameter.Sperrzeiten.Add(vSperrzeit);

            AktualisiereSperrzeiten();

            Geändert?.Invoke();
        }

        /// <summary>
        ///  Bearbeitet die Sperrzeit.
        /// </summary>
        public async void SperrzeitBearbeiten(Zeitbereich pBlockzeit)
        {
            // The dialog writes its edits back into pBlockzeit on Ok, which is an element of
            // RegelParameter.Sperrzeiten, so a confirmed dialog only needs to sort again.
            var vModell = new ZeitbereichDetailDialogModell(mStrings, mStrings["Sperrzeiten"], pBlockzeit, null, pArbeitszeitAnzeigen: true);

            var vDialogResultat = await Dialoge.ÖffneDialog<ZeitbereichDetailDialog, ZeitbereichDetailDialogModell>(mDialogService, x => x.Modell, vModell);

            if (vDialogResultat.Canceled)
                return;

            AktualisiereSperrzeiten();

            Geändert?.Invoke();
        }

        /// <summary>
        /// Löscht eine Sperrzeit.
        /// </summary>
        public void LöscheSperrzeit(Zeitbereich pBlockzeit)
        {
            RegelParameter.Sperrzeiten.Remove(pBlockzeit);
            AktualisiereSperrzeiten();
            Geändert?.Invoke();
        }

        /// <summary>
        /// Aktualisiert die Sperrzeiten
        /// </summary>
        private void AktualisiereSperrzeiten()
        {
            // Sorts by the start as text, which matches time order only for zero-padded "HH:mm"
            // values. The result is a new list, so adding to Sperrzeiten does not change the rule.
            Sperrzeiten = RegelParameter.Sperrzeiten.OrderBy(sz => sz._Von).ToList();
        }
    }
}
