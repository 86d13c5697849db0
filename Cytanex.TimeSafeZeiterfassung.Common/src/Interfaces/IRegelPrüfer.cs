using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
    /// <summary>
    /// Hiermit wird die Regelprüfung für Zeitbuchungen durchgeführt.
    /// </summary>
    public interface IRegelPrüfer
    {
        /// <summary>
        /// Creates a booking for the given daily total, booking type and error type, stamped with
        /// the given creation time.
        /// </summary>
        TBuchung NeueBuchung(TTagessumme pTagessumme, System.Guid pBuchungsartID, System.Guid pFehlerArtID, System.DateTime pErstellungsZeit);
        /// <summary>
        /// The booking is passed by ref, so an implementation may replace the caller's reference,
        /// and the argument must be an assignable variable.
        /// </summary>
        void KommentarHinzufügen(ref TBuchung pBuchung, string pKommentar);
        /// <summary>
        /// The optional fallback ID is what callers can pass for the case where no booking type
        /// matches the description.
        /// </summary>
        System.Guid LiefereBuchungsArtID(string pBuchungsartBezeichnung, System.Guid? pIDFallsNichtGefunden = null);
        TFehlerArt SucheFehlerArt(string pBezeichnung);
        void ErzeugeFehlerartFallsNötig(GlobaleDaten pGlobaleDaten, System.Guid pFehlerart, string pFerhlerbezeichnung);
        /// <summary>
        /// gibt die Dauer von pBuchung in Minuten des Zeitbereichs [von;bis] zurück
        /// </summary>
        int DauerImZeitbereich(TBuchung pBuchung, int pVon, int pBis);
        TSZDB DB { get; }
    }
}
