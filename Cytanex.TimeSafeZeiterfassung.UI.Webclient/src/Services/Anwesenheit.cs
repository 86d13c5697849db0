/*
 * Presence record for one employee, sent to web-service clients. Outside this assembly every field
 * is read-only except FehlerInfo.
 */
using System;
using System.Runtime.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Services
{
    [DataContract]
    public class Anwesenheit
    {
        /// <summary>
        /// Set only when no presence data exists; the other fields then keep their defaults.
        /// </summary>
        [DataMember]
        public string FehlerInfo { get; set; }

        [DataMember]
        public string Name { get; internal set; }

        [DataMember]
        public bool Anwesend { get; internal set; }

        [DataMember]
        public string Buchungsart { get; internal set; }

        [DataMember]
        public DateTime? Zeitpunkt { get; internal set; }

        [DataMember]
        public string Funktion { get; internal set; }

        [DataMember]
        public int? BuchungsartFarbe { get; internal set; }
    }
}
