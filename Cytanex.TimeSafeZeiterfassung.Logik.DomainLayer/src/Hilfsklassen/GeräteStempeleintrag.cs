using System;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Hilfsklassen
{
    /// <summary>
    /// One time stamp as read from a terminal: who, when, and the device's function number.
    /// </summary>
    public class GeräteStempeleintrag
    {
        public int BenutzerNr { get; set; }
        public DateTime Zeitstempel { get; set; }
        public int Status { get; set; }
    }
}
