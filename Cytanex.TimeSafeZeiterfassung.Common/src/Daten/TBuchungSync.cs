/*
 * Maps one row of tBuchungSync, which ties an employee's booking, holiday or plan day on a date to
 * an OutlookID and a calendar name. The parameterless constructor leaves every value at its
 * default, while the other builds a complete record with a fresh Id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [Table("tBuchungSync")]
    public class TBuchungSync
    {
        public TBuchungSync()
        {
        }

        [Column("Id")]
        public System.Guid Id { get; set; }

        [Column("BuchungsID")]
        public System.Guid BuchungsID { get; set; }

        public System.Guid FeiertagID { get; set; }

        [Column("MitarbeiterID")]
        public System.Guid MitarbeiterID { get; set; }

        [Column("OutlookID")]
        public string OutlookID { get; set; }

        [Column("Buchungsdatum")]
        public System.DateTime Buchungsdatum { get; set; }

        public string Kalender { get; set; }

        public System.Guid? PlantagID { get; set; }

        /// <summary>
        /// Generates a new Id on each call, and the pDienstplan argument is stored in PlantagID, so
        /// records built here always carry a non-null PlantagID.
        /// </summary>
        public TBuchungSync(System.Guid pFeiertagID, System.Guid pBuchungsID, System.Guid pMitarbeiterID, string pOutlookID, System.DateTime pBuchungsdatum, string pKalender, System.Guid pDienstplan)
        {
            Id = System.Guid.NewGuid();
            FeiertagID = pFeiertagID;
            BuchungsID = pBuchungsID;
            MitarbeiterID = pMitarbeiterID;
            OutlookID = pOutlookID;
            Buchungsdatum = pBuchungsdatum;
            PlantagID = pDienstplan;
            Kalender = pKalender;
        }
    }
}
