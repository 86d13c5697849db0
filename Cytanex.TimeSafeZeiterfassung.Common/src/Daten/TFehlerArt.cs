using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    ///     Stellt den Datensatz dar.
    /// </summary>
    [Table("tFehlerArt")]
    public class TFehlerArt : IDatenObjekt
    {
        #region Konstruktor

        /// <summary>
        ///     Konstruktor, wird benötigt vom EntityFramework.
        /// </summary>
        public TFehlerArt()
        {
            // Starts empty so bookings can be added before the record is saved.
            tBuchung = new HashSet<TBuchung>();
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        ///     ID des Datensatzes.
        /// </summary>
        [Column("ID")]
        public Guid Id { get; set; }

        /// <summary>
        ///     Beschreibung der Fehlerart.
        /// </summary>
        [Column("Beschreibung")]
        [Required]
        public string Beschreibung { get; set; }

        /// <summary>
        ///     Änderungsvermerk der Datenbank. Wird vom Framework automatisch gesetzt.
        /// </summary>
        [Column("letzte_änderung")]
        public string LetzteAenderung { get; set; }

        #endregion

        public virtual ICollection<TBuchung> tBuchung { get; set; }

        #region IDatenObjekt Member

        /// <summary>
        ///     Gibt den Datensatz zurück.
        /// </summary>
        public TFehlerArt Instanz
        {
            // Returns the entity itself for binding and for the shared data object interface.
            get { return this; }
        }

        #endregion
    } // TFehlerArt
} // Cytanex.TimeSafeZeiterfassung.Common.Daten
