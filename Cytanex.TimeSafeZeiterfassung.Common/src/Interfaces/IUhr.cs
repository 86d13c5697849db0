using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
    /// <summary>
    /// Hiermit wird die externe Uhr der Zeiterfassung abstrahiert.
    /// </summary>
    public interface IUhr
    {
        /// <summary>
        /// liefert die aktuelle Uhrzeit auf der externen Uhr.
        /// </summary>
        System.DateTime AktuelleZeit { get; }
        System.TimeSpan Abweichung { get; }
        /// <summary>
        /// Measures the external clock's offset using the given database; Abweichung holds that
        /// offset for later readings.
        /// </summary>
        void BestimmeAbweichung(TSZDB pDB);
    }
}
