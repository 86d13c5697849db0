/*
 * Maps one row of tStellvertretung, in which one employee stands in for another between Von and
 * Bis. The name properties read through the two employee links and return null while a link is not
 * loaded. Each side also has an org unit property: it reports the selected employee's unit if one
 * is set and otherwise a locally held unit, and choosing a unit clears that side's employee.
 */
namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tStellvertretung")]
    public class TStellvertretung : Interfaces.IDatenObjekt
    {
        [Column("ID")]
        public Guid ID { get; set; }

        /// <summary>
        /// Required rejects a null value in validation even though the type is nullable, and the
        /// same holds for StellvertretenderMitarbeiterID.
        /// </summary>
        [Column("ZuVertretenderMitarbeiterID")]
        [Required]
        public Guid? ZuVertretenderMitarbeiterID { get; set; }

        [Column("StellvertretenderMitarbeiterID")]
        [Required]
        public Guid? StellvertretenderMitarbeiterID { get; set; }

        [Column("Von")]
        public DateTime Von { get; set; }

        [Column("Bis")]
        public DateTime Bis { get; set; }

        [Column("Beschreibung")]
        public string Beschreibung { get; set; }

        [Column("LetzteAenderung")]
        public string LetzteAenderung { get; set; }

        public virtual TBenutzer ZuVertretenderMitarbeiter { get; set; }

        public virtual TBenutzer StellvertretenderMitarbeiter { get; set; }

        [NotMapped]
        public string _NameZuVertretenderMitarbeiter
        {
            get
            {
                return ZuVertretenderMitarbeiter?._Name;
            }
        }

        [NotMapped]
        public string _NameStellvertretenderMitarbeiter
        {
            get
            {
                return StellvertretenderMitarbeiter?._Name;
            }
        }

        /// <summary>
        /// Holds the org unit chosen for the represented side while no employee is selected; it is
        /// not mapped to a column.
        /// </summary>
        private TOrgEinheit mOrgEinheitZuVertretenderMitarbeiterBindung;

        [NotMapped]
        public TOrgEinheit OrgEinheitZuVertretenderMitarbeiterBindung
        {
            get
            {
                if (ZuVertretenderMitarbeiter != null)
                {
                    return ZuVertretenderMitarbeiter.TOrgEinheit;
                }
                return mOrgEinheitZuVertretenderMitarbeiterBindung;
            }
            set
            {
                // After the unit is stored, the employee is cleared, so the getter returns this
                // unit instead of an employee's unit; the ID column is not touched here.
                mOrgEinheitZuVertretenderMitarbeiterBindung = value;
                ZuVertretenderMitarbeiter = null;
            }
        }

        /// <summary>
        /// Plays the same role for the substitute side, with the same clearing of
        /// StellvertretenderMitarbeiter on set.
        /// </summary>
        private TOrgEinheit mOrgEinheitStellvertretenderMitarbeiterBindung;

        [NotMapped]
        public TOrgEinheit OrgEinheitStellvertretenderMitarbeiterBindung
        {
            get
            {
                if (StellvertretenderMitarbeiter != null)
                {
                    return StellvertretenderMitarbeiter.TOrgEinheit;
                }
                return mOrgEinheitStellvertretenderMitarbeiterBindung;
            }
            set
            {
                mOrgEinheitStellvertretenderMitarbeiterBindung = value;
                StellvertretenderMitarbeiter = null;
            }
        }
    }
}
