/*
 * Edits the time-of-day surcharges in a day program's rule parameters through the shared base
 * model. Setting the selected booking type writes its ID into ZuschlagBuchungsArtID, while the
 * constructor only resolves the stored ID to an entry of Buchungsarten. Adding, editing and
 * deleting work directly on RegelParameter.ZuschlägeProTageszeit, then refresh Zuschläge and raise
 * Geändert so the page can react.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using System.Linq.Expressions;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell für Zuschläge im TTagespprogramm-Detail
    /// </summary>
    public class AZRegelTagDetailZuschlägeModell : AZRegelTagDetailModellBasis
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
                RegelParameter.ZuschlagBuchungsArtID = mAusgewählteBuchungsart?.Id;
            }
        }
        /// <summary>
        /// Liste der Zuschläge
        /// </summary>
        public List<ZuschlagProTageszeit> Zuschläge { get; private set; } = new();

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AZRegelTagDetailZuschlägeModell(IDialogService pDialogService, TSZStrings pStrings, TTagesprogramm pArbeitszeitRegel, List<TBuchungsArt> pBuchungsarten) : base(pDialogService, pStrings, pArbeitszeitRegel, pBuchungsarten)
        {
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            AktualisiereZuschläge();

            // If the stored ID matches no booking type, FirstOrDefault gives null and the
            // selection shows empty; the stored ID stays as it is because the backing field is set
            // rather than the property.
            mAusgewählteBuchungsart = RegelParameter.ZuschlagBuchungsArtID != null ? Buchungsarten.FirstOrDefault(b => b.Id == RegelParameter.ZuschlagBuchungsArtID.Value) : null;
        }

        /// <summary>
        /// Erstellt ein neuer Zuschlag.
        /// </summary>
        public void FügeZuschlagHinzu()
        {
            // A new entry spans 00:00 to 05:00 with a 10 percent surcharge until the user edits
            // it.
            var vZuschlagProTageszeit = new ZuschlagProTageszeit();
            vZuschlagProTageszeit._Von = "00:00";
            vZuschlagProTageszeit._Bis = "05:00";
            vZuschlagProTageszeit.ProzZuschlag = 10;

            RegelParameter.ZuschlägeProTageszeit.Add(vZuschlagProTageszeit);

            AktualisiereZuschläge();

            Geändert?.Invoke();
        }

        /// <summary>
        ///  Bearbeitet einen Zuschlag.
        /// </summary>
        public async void ZuschlagBearbeiten(ZuschlagProTageszeit pZuschlag)
        {
            // Unlike the Sperrzeiten model, the time-range slot gets null and pZuschlag goes in
            // the second slot of the shared dialog model.
            var vModell = new ZeitbereichDetailDialogModell(mStrings, mStrings["Zuschläge"], null, pZuschlag, pArbeitszeitAnzeigen: true);

            var vDialogResultat = await Dialoge.ÖffneDialog<ZeitbereichDetailDialog, ZeitbereichDetailDialogModell>(mDialogService, x => x.Modell, vModell);

            // On cancel the list is not refreshed and Geändert is not raised.
            if (vDialogResultat.Canceled)
                return;

            AktualisiereZuschläge();

            Geändert?.Invoke();
        }

        /// <summary>
        /// Löscht einen Zuschlag.
        /// </summary>
        public void LöscheZuschlag(ZuschlagProTageszeit pZuschlag)
        {
            // Deleting raises Geändert, like adding and editing.
            RegelParameter.ZuschlägeProTageszeit.Remove(pZuschlag);
            AktualisiereZuschläge();
            Geändert?.Invoke();
        }

        /// <summary>
        /// Aktualisiert die Zuschläge
        /// </summary>
        private void AktualisiereZuschläge()
        {
            // Zuschläge points to the parameter's own list rather than to a sorted copy, so
            // entries keep their insertion order.
            Zuschläge = RegelParameter.ZuschlägeProTageszeit;
        }
    }
}
