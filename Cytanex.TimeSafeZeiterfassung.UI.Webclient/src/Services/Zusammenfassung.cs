/*
 * Summed actual and target minutes over a date range; FehlerInfo is set instead when the employee
 * is unknown or inactive.
 */
using System.Runtime.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Services
{
    [DataContract]
    public class Zusammenfassung
    {
        [DataMember]
        public int SollzeitInMinuten { get; set; }

        [DataMember]
        public int IstzeitInMinuten { get; set; }

        [DataMember]
        public bool FehlerVorhanden { get; set; }

        [DataMember]
        public string FehlerInfo { get; set; }
    }
}
