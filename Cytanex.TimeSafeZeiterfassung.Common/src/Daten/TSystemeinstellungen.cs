using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [Table("tSystemeinstellungen")] // Name der Datenbank Tabelle
    [DebuggerDisplay("tSystemeinstellungen vom {LetzteAenderung} ")]
    public class TSystemeinstellungen : IDatenObjekt
    {
        /// <summary>
        /// ID des Datensatzes.
        /// </summary>
        [Column("ID")]
        public System.Guid ID { get; set; }

        /// <summary>
        /// Gibt die Systemeinstellungen, so wie sie in der Datenbank gespeichert sind wieder.
        /// </summary>
        [Required]
        [Column(TypeName = "ntext")]
        public string SystemEinstellungen { get; set; }

        /// <summary>
        /// Änderungsvermerk der Datenbank. Wird vom Framework automatisch gesetzt.
        /// </summary>
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }


        #region Partielle Funktionen

        /// <summary>
        /// Gibt diesen Datensatz zurück.
        /// </summary>
        [NotMapped]
        public TSystemeinstellungen Instanz
        {
            // Returns the entity itself for binding.
            get { return this; }
        }

        // Cache der Systemeinstellungen
        private SystemEinstellungen mSystemEinstellungenCache = null;

        /// <summary>
        ///     Die zwischengespeicherten SystemEinstellungen mit Aufbau aus dem Data String
        /// </summary>
        [NotMapped]
        public SystemEinstellungen SystemEinstellungenCache
        {
            set
            {
                // The text column is only rewritten when the serialised form has changed, so an
                // unchanged object does not mark the entity as modified.
                string Neu = value.Serialisieren();
                // A null value fails at Serialisieren before anything is stored.
                if(Neu != this.SystemEinstellungen)
                     this.SystemEinstellungen = Neu;
                mSystemEinstellungenCache = value;
            }
            get
            {
                // Parsed once from the stored text; later changes to SystemEinstellungen do not
                // refresh this cache until LöscheCache runs.
                if ( mSystemEinstellungenCache == null )
                    mSystemEinstellungenCache = Cytanex.TimeSafeZeiterfassung.Common.SystemEinstellungen.ErzeugeAusText( this.SystemEinstellungen );
                return mSystemEinstellungenCache;
            }
        }

        public String DBVersion { get; set; }

        public void LöscheCache()
        {
            // Changes made to the cached object are written back first, and only then is the cache
            // dropped; the next read parses the text again.
            SystemEinstellungen = SystemEinstellungenCache.Serialisieren();
            mSystemEinstellungenCache = null;
        }
        #endregion

    } // TSystemeinstellungen
} // Cytanex.TimeSafeZeiterfassung.Common.Daten
