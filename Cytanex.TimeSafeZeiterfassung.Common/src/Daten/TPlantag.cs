/*
 * Maps one row of tPlantag, an employee's plan day on a date, optionally linked to a PlantagStamm
 * template. The planned target time comes from the template unless PlanSollzeitÜbersteuert holds a
 * per-day override, and _PlanSollzeit edits that value as text through the minute conversions.
 */
namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;

    [DebuggerDisplay("TPlanTag {Datum}-{TBenutzer}-{PlantagStamm")]
    [Table("tPlantag")]
    public class TPlantag : Interfaces.IDatenObjekt
    {
        [Column("id")]
        public Guid id { get; set; }

        [Column("Datum")]
        public DateTime Datum { get; set; }

        [Column("BenutzerID")]
        public Guid BenutzerID { get; set; }

        [Column("PlantagStammID")]
        public Guid? PlantagStammID { get; set; }

        public virtual TBenutzer TBenutzer { get; set; }

        public virtual TPlantagStamm PlantagStamm { get; set; }

        [Column("Kommentar")]
        public string Kommentar { get; set; }

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        [Column("PlanSollzeitÜbersteuert")]
        public int? PlanSollzeitÜbersteuert { get; set; }

        [NotMapped]
        public int PlanSollzeit
        {
            get
            {
                // Needs PlantagStamm loaded whenever no override is stored, because the template's
                // PlanSollzeit is read directly.
                if (PlanSollzeitÜbersteuert.HasValue)
                {
                    return PlanSollzeitÜbersteuert.Value;
                }
                else
                {
                    return PlantagStamm.PlanSollzeit;
                }
            }
            set
            {
                // A value equal to the template's clears the override, so the day keeps following
                // the template. With a template of 480, setting 480 stores null and setting 420
                // stores 420.
                if (value == PlantagStamm.PlanSollzeit)
                {
                    PlanSollzeitÜbersteuert = null;
                }
                else
                {
                    PlanSollzeitÜbersteuert = value;
                }
            }
        }

        [NotMapped]
        public string _PlanSollzeit
        {
            get => PlanSollzeit.MinutenToString(false, false);
            set => PlanSollzeit = value.MinutenFromString(false);
        }
    }
}
