/*
 * Cockpit figures for one employee for today, sent to web-service clients. Minute values are whole
 * minutes converted from the report's strings, while holiday values stay as preformatted strings.
 */
using System.Runtime.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Services
{
    [DataContract]
    public class CockpitInformation
    {
        [DataMember]
        public int SollzeitHeuteInMinuten { get; set; }

        [DataMember]
        public int IstzeitHeuteInMinuten { get; set; }

        [DataMember]
        public bool FehlerVorhanden { get; internal set; }

        [DataMember]
        public string AktuelleFunktion { get; set; }

        [DataMember]
        public int GleitzeitSaldoInMinuten { get; internal set; }

        [DataMember]
        public int ÜberzeitSaldoInMinuten { get; internal set; }

        [DataMember]
        public string UrlaubRestanspruch { get; internal set; }

        [DataMember]
        public string UrlaubsSaldo { get; internal set; }

        [DataMember]
        public string Mitarbeiter { get; internal set; }

        /// <summary>
        /// Set for an unknown or inactive employee; for an inactive one the figures are filled in
        /// too.
        /// </summary>
        [DataMember]
        public string FehlerInfo { get; set; }
    }
}
