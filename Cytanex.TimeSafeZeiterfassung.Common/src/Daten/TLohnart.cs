/*
 * Maps one row of tLohnart, a pay type with a number, a description and an active flag, linked to
 * its booking types; _Beschreibung joins number and description for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("{_Beschreibung}")]
    [Table("tLohnart")]
    public class TLohnart : Interfaces.IDatenObjekt
    {
        public TLohnart()
        {
            // Starts with an empty booking type collection for new instances.
            tBuchungsArten = new HashSet<TBuchungsArt>();
        }

        [Required]
        [Column("ID")]
        public Guid Id { get; set; }

        [Required]
        [Column("Beschreibung")]
        public string Beschreibung { get; set; }

        [Required]
        [Column("Nummer")]
        public string Nummer { get; set; }

        [Required]
        public bool Aktiv { get; set; }

        /// <summary>
        /// Nummer "120" and Beschreibung "Nachtzulage" give "120 - Nachtzulage"; a null part shows
        /// as empty.
        /// </summary>
        [NotMapped]
        public string _Beschreibung => Nummer + " - " + Beschreibung;

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        public virtual ICollection<TBuchungsArt> tBuchungsArten { get; set; }
    }
}
