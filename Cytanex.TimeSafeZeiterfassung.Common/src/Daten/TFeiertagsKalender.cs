using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System.Collections.Generic;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// Stellt den Datensatz dar.
    /// </summary>
    [Table("tFeiertagsKalender")]
    public class TFeiertagsKalender : IDatenObjekt
    {
        #region Konstruktor

        /// <summary>
        /// Konstruktor, wird benötigt vom EntityFramework.
        /// </summary>
        public TFeiertagsKalender()
        {

            // Both collections start empty so holidays and work-time models can be attached before
            // saving.
            this.tBenutzerArbeitszeitModell = new HashSet<TBenutzerArbeitszeitModell>();
            Feiertage = new HashSet<TFeiertag>();
        }

        #endregion
        #region Eigenschaften

        /// <summary>
        /// ID des Datensatzes.
        /// </summary>
        [Column("ID")]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Name des Feiertagskalenders.<br/>
        /// Derzeit nicht auf der GUI möglich.
        /// </summary>
        [Required]
        [Column("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Änderungsvermerk der Datenbank. Wird vom Framework automatisch gesetzt.
        /// </summary>
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }


        #endregion
        /// <summary>
        /// Work-time models that use this calendar.
        /// </summary>
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell { get; set; }

        ///<summary>    Enthaltene Feiertage </summary>
        public virtual ICollection<TFeiertag> Feiertage { get; set; }

        #region IDatenObjekt Member

        /// <summary>
        /// Gibt dieses Datensatz zurück.
        /// </summary>
        public TFeiertagsKalender Instanz
        {
            get
            {
                // Returns the entity itself for binding.
                return this;
            }
        }

        #endregion
    } // TFeiertagsKalender
} // Cytanex.TimeSafeZeiterfassung.Common.Daten
