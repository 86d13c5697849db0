namespace Cytanex.TimeSafeZeiterfassung.Common.Daten {
    using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Stellt den Datensatz dar.
    /// </summary>
    [DebuggerDisplay("{Datum} {Name}")]
    [Table("tFeiertag")]
    public class TFeiertag : IDatenObjekt {

        /// <summary>
        /// ID des Datensatzes.
        /// </summary>
        [Column("ID")]
        public System.Guid Id { get; set; }

        /// <summary>
        /// ID des zugehörigen Feiertagkalenders.
        /// </summary>
        [Column("FeiertagsKalenderID")]
        public System.Guid FeiertagsKalenderID { get; set; }

        /// <summary>
        /// Bezeichnung des Feiertages.
        /// </summary>
        [Required]
        [Column("Name")]
        public string Name { get; set; }

        /// <summary>
        /// Zeitpunkt des Feiertages, Zeitkomponente ist immer 0. Außer wenn DatumVariabel.
        /// </summary>
        [Column("Datum")]
        public System.DateTime Datum { get; set; }

        /// <summary>
        /// Gibt an ob es ein fixer Tag im Jahr ist (Zeit ist immer 0), oder relativ zu Ostern.
        /// </summary>
        [Column("DatumVariabel")]
        public bool DatumVariabel { get; set; }

        /// <summary>
        /// Datum jedes Jahr
        /// </summary>
        [NotMapped]
        public bool JedesJahrAnDiesemTag
        {
            get
            {
                // This is the inverse of DatumVariabel: a fixed yearly date means not relative to
                // Easter, and setting one flag always flips the other.
                return !DatumVariabel;
            }
            set
            {
                DatumVariabel = !value;
            }
        }

        /// <summary>
        /// Zusätzliche Parameter des Feiertages.
        /// </summary>
        [Column(TypeName = "ntext")]
        public string Parameter { get; set; }

        /// <summary>
        /// Änderungsvermerk der Datenbank. Wird vom Framework automatisch gesetzt.
        /// </summary>
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        /// <summary>
        ///     Prozentsatz des Anspruchs an Tagesaufteilungsdauer z.B. 50 bei halbem Feiertag
        /// </summary>
        [Column("ProzBezahlt")]
        public decimal ProzBezahlt { get; set; }

        ///<summary>
        ///     Prozentsatz des Anspruchs an Tagesaufteilungsdauer am Vortag z.e. 50 am Heiligen Abend
        /// </summary>
        [Column(TypeName = "numeric")]
        public decimal ProzBezahltVortag { get; set; }

        /// <summary>
        /// Sprungelement zum übergeordneten Feiertagskalender.
        /// </summary>
        public virtual TFeiertagsKalender TFeiertagsKalender { get; set; }

        /// <summary>
        /// Gibt diesen Datensatz zurück.
        /// </summary>
        public TFeiertag Instanz {
            // Returns the entity itself for binding.
            get {
                return this;
            }
        }
    }
}
