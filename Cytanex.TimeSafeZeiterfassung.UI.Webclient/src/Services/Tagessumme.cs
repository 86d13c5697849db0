/*
 * One day's figures for one employee, as returned by LiefereTagessummen. Minutes are whole
 * integers, and setters marked internal can be written only within this assembly.
 */
using System;
using System.Runtime.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Services
{
    [DataContract]
    public class Tagessumme
    {
        [DataMember]
        public DateTime Datum { get; set; }

        [DataMember]
        public int SollzeitInMinuten { get; set; }

        [DataMember]
        public int IstzeitInMinuten { get; set; }

        [DataMember]
        public string TagesArbeitszeitRegel { get; set; }

        [DataMember]
        public string Buchungen { get; set; }

        [DataMember]
        public int GleitzeitSaldoInMinuten { get; internal set; }

        /// <summary>
        /// Holds the same value as ZK3Saldo.
        /// </summary>
        [DataMember]
        public int ÜberzeitSaldoInMinuten { get; internal set; }

        [DataMember]
        public int ZK3Saldo { get; internal set; }

        [DataMember]
        public int ZK4Saldo { get; internal set; }

        [DataMember]
        public int ZK5Saldo { get; internal set; }

        [DataMember]
        public int ZK6Saldo { get; internal set; }

        [DataMember]
        public int ZK7Saldo { get; internal set; }

        /// <summary>
        /// FerienSaldo divided by UrlaubsTagHatMinuten, to three decimals; fixed at 1.0 when the
        /// holiday day has no minutes.
        /// </summary>
        [DataMember]
        public decimal UrlaubsSaldoInTagen { get; internal set; }

        /// <summary>
        /// When the model gives zero minutes per day, this holds FerienSaldo instead.
        /// </summary>
        [DataMember]
        public int UrlaubsTagHatMinuten { get; internal set; }

        [DataMember]
        public string UrlaubsSaldoFormatiert { get; internal set; }

        [DataMember]
        public bool FehlerIstAktiv { get; internal set; }
    }
}
