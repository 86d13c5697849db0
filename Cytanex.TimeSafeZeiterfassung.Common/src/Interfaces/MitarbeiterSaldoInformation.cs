using System;
using System.Collections.Generic;

namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
    /// <summary>
    /// Lebender Stand eines Mitarbeiters mit Informationen zum Saldo
    /// </summary>
    public struct MitarbeiterSaldoInformation
    {
        /// <summary>
        /// Nummer des Geräte-Benutzers
        /// </summary>
        public int GeraeteBenutzerNr { get; set; }

        /// <summary>
        /// ID des Mitarbeiters [lt. iTSDesktop-DB]
        /// </summary>
        public Guid ID;

        /// <summary>
        /// Langformatierter Name des Angestellten
        /// </summary>
        public string Name { get; set;}

        /// <summary>
        /// Personalnummer des Mitarbeiters
        /// </summary>
        public string PersNr { get; set; }

        /// <summary>
        /// Karten-Nr, welche zur Anmeldung verwendet wird (muss nicht mit der Geräte-Benutzernr. übereinstimmen)
        /// </summary>
        public string KartenNr { get; set; }

        /// <summary>
        /// Familiensaldo [Gleitzeit + ZK + Urlaub] max. 32 Zeichen
        /// </summary>
        public string GZSaldo;

        /// <summary>
        /// Saldo es Zeitkontos Nr. 3 [!!Name vom Zeitkonto Nr. 3 findet man in Siedd!!]
        /// </summary>
        public string ZK3Saldo;

        /// <summary>
        /// Saldo es Zeitkontos Nr. 4 [!!Name vom Zeitkonto Nr. 4 findet man in Siedd!!]
        /// </summary>
        public string ZK4Saldo;

        /// <summary>
        /// Saldo es Zeitkontos Nr. 5 [!!Name vom Zeitkonto Nr. 5 findet man in Siedd!!]
        /// </summary>
        public string ZK5Saldo;

        /// <summary>
        /// Saldo es Zeitkontos Nr. 6 [!!Name vom Zeitkonto Nr. 6 findet man in Siedd!!]
        /// </summary>
        public string ZK6Saldo;

        /// <summary>
        /// Saldo es Zeitkontos Nr. 7 [!!Name vom Zeitkonto Nr. 7 findet man in Siedd!!]
        /// </summary>
        public string ZK7Saldo;

        /// <summary>
        /// Urlaubssaldo [benutzerdefinierter Wert, max. 32 Zeichen]
        /// </summary>
        public string UrlSaldo;

        /// <summary>
        /// In der genannten Zeitperiode alle Tage fehlerfrei?
        /// </summary>
        public bool Fehlerfrei;

        /// <summary>
        /// Periode bis zu welcher die Salden berechnet wurde.
        /// </summary>
        public DateTime PerDatum { get; set; }

        /// <summary>
        /// Zugeordete OrgEinheiten, welche der Benutzer... [!!6 Stk.]
        /// </summary>
        public List<Guid> OrgEinheitIDs { get; set; }
    }
}
