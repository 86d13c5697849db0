namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
    /// <summary>
    /// mögliche Produktvarianten, welche über den Lizenzierungsmechanismus
    /// verwaltet werden können.
    /// </summary>
    public enum TProduktVariante
    {
        /// <summary>
        /// Zero stands for no licensed product.
        /// </summary>
        KEIN = 0,
        TimeSafeZeiterfassung = 5000,
        /// <summary>
        /// Editions 1, 2, 4 and 8 each occupy a single distinct bit, so each one can be tested on
        /// its own within a combined value.
        /// </summary>
        TimeSafeZeiterfassungPersonal = 1,
        TimeSafeZeiterfassungAuftrag = 2,
        TimeSafeZeiterfassungPlanung = 4,
        TimeSafeZeiterfassungLohnexport = 8,
        // Values other parts use that have no same-meaning value above.
        Zeiterfassung_Komplett = 6000,
        // Names other parts use for a value above (aliases, the same stored value).
        Personalzeiterfassung = TimeSafeZeiterfassung,
    }
    /// <summary>
    /// Status für einen Lizenzkey
    /// </summary>
    public enum TLizenzStatus { KeinKey, UngültigFehlerhaft, UngültigAbgelaufen, Gültig,
        // Values other parts use that have no same-meaning value above.
        ZulässigAberLäuftGleichAb = 4,
        // Names other parts use for a value above (aliases, the same stored value).
        Abgelaufen = UngültigAbgelaufen,
        Demo = KeinKey,
        IstZulässig = Gültig,
        KeinLizenzSchlüssel = KeinKey,
        LizenzAbgelaufen = UngültigAbgelaufen,
        LizenzInvalide = UngültigFehlerhaft,
        LizenzOk = Gültig,
        Ungültig = UngültigFehlerhaft,
    }
}
