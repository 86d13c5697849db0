/*
 * Stores a week program whose parameters live as serialized text in WPParameter, using the same
 * lazy cache as the day program. The first read of _WPParameter parses the text and subscribes to
 * Geändert, so later edits are written back into the text. SetzeParameterCache installs a
 * caller-supplied object as the cache without serializing it. WPParameter therefore keeps its old
 * text until that object raises Geändert.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [Table("tWochenprogramm")]
    public class TWochenprogramm : IDatenObjekt
    {
        /// <summary>
        /// This holds the cached parameter object; null means the next read parses WPParameter
        /// again.
        /// </summary>
        WPParameter mWPParameterCache;

        public TWochenprogramm()
        {
            BenutzerArbeitszeitModell = new System.Collections.Generic.HashSet<TBenutzerArbeitszeitModell>();
        }

        [Column("ID")]
        public Guid Id { get; set; }
        [Required]
        [StringLength(50)]
        [Column("Name")]
        public string Name { get; set; }
        [Column(TypeName = "ntext")]
        public string WPParameter { get; set; }
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        #region Relationen
        public virtual System.Collections.Generic.ICollection<TBenutzerArbeitszeitModell> BenutzerArbeitszeitModell { get; set; }
        #endregion

        #region Hilfsfelder
        [NotMapped]
        public WPParameter _WPParameter
        {
            get 
            {
                // Only a missing cache triggers parsing, so later reads return the same instance.
                if (mWPParameterCache == null)
                {
                    mWPParameterCache = Cytanex.TimeSafeZeiterfassung.Common.WPParameter.ErzeugeAusText(WPParameter, Name);
                    mWPParameterCache.Geändert += mWPParameterCache_Geändert;
                }
                return mWPParameterCache;
            }
            set 
            {
                if (mWPParameterCache != null) 
                { 
                    mWPParameterCache.Geändert -= mWPParameterCache_Geändert;
                }
                // A null value throws here. The cache is then cleared, and the next read returns a
                // new object parsed from this text.
                WPParameter = value.Serialisieren();
                mWPParameterCache = null;
            }
        }

        private void mWPParameterCache_Geändert(SerialisierbareKlasse pQuelle, SerialisierbareKlasse.GeändertEventArgs pParameter)
        {
            // The whole object is serialized again, replacing the previous text completely.
            WPParameter = pQuelle.Serialisieren();
        }

        /// <summary>
        /// Unsubscribes the dropped object from Geändert, so it no longer writes into WPParameter.
        /// </summary>
        public void CacheLöschen()
        {
            if (mWPParameterCache != null)
                mWPParameterCache.Geändert -= mWPParameterCache_Geändert;
            mWPParameterCache = null;
        }
        /// <summary>
        /// Eine clientseitig nutzbare Kopie des Elements
        /// </summary>
        [NotMapped]
        public TWochenprogramm Instanz { get { return this; } }

        /// <summary>
        /// Befüllt den gerade aktiven Cache manuell mit Werten.
        /// </summary>
        public void SetzeParameterCache(WPParameter pWPParameter)
        {
            // The previously cached object is unsubscribed; the new one writes its changes into WPParameter.
            if (mWPParameterCache != null)
            {
                mWPParameterCache.Geändert -= mWPParameterCache_Geändert;
            }
            // The WPParameter text is not touched here; it changes only when the new object next
            // raises Geändert.
            mWPParameterCache = pWPParameter;
            // Passing null simply empties the cache, which then behaves like CacheLöschen.
            if (mWPParameterCache != null)
            {
                mWPParameterCache.Geändert += mWPParameterCache_Geändert;
            }
        }
        #endregion
    }
}
