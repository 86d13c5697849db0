/*
 * Stores a day program whose parameters are kept as serialized text in the TPParameter column.
 * _TPParameter deserializes that text on first read, caches the object and subscribes to its
 * Geändert event. From then on, every change to the object is serialized back into the text, so it
 * is written when the entity is saved. Assigning _TPParameter serializes the given object at once
 * and drops the cache, and LöscheCache drops it without writing. The constructor fills each
 * relation collection, so a new instance never has a null collection.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [Table("tTagesprogramm")]
    public class TTagesprogramm : IDatenObjekt
    {
        /// <summary>
        /// This holds the deserialized parameters; null means the next read of _TPParameter parses
        /// the TPParameter text again.
        /// </summary>
        TPParameter mTPParameterCache;

        public TTagesprogramm()
        {
            tBenutzerArbeitszeitModell = new HashSet<TBenutzerArbeitszeitModell>();
            tBenutzerArbeitszeitModell1 = new HashSet<TBenutzerArbeitszeitModell>();
            tBenutzerArbeitszeitModell2 = new HashSet<TBenutzerArbeitszeitModell>();
            tBenutzerArbeitszeitModell3 = new HashSet<TBenutzerArbeitszeitModell>();
            tBenutzerArbeitszeitModell4 = new HashSet<TBenutzerArbeitszeitModell>();
            tBenutzerArbeitszeitModell5 = new HashSet<TBenutzerArbeitszeitModell>();
            tBenutzerArbeitszeitModell6 = new HashSet<TBenutzerArbeitszeitModell>();
            tBenutzerArbeitszeitModellFeiertag = new HashSet<TBenutzerArbeitszeitModell>();
            tPlantagStamm = new HashSet<TPlantagStamm>();
        }

        [Column("ID")]
        public Guid Id { get; set; }
        [Required]
        [Column("Name")]
        public string Name { get; set; }
        [Required]
        [Column(TypeName = "ntext")]
        public string TPParameter { get; set; }
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }
        /// <summary>
        /// This is the raw byte column, and Aktiv converts it to and from bool.
        /// </summary>
        [Column("aktiv")]
        public byte aktivDB { get; set; }

        [NotMapped]
        public bool Aktiv
        {
            get { return KonvertierFunktionen.AlsBool(aktivDB); }
            set { aktivDB = KonvertierFunktionen.AlsByte(value); }
        }

        #region Relationen
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell { get; set; }
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell1 { get; set; }
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell2 { get; set; }
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell3 { get; set; }
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell4 { get; set; }
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell5 { get; set; }
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell6 { get; set; }
        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModellFeiertag { get; set; }
        public virtual ICollection<TPlantagStamm> tPlantagStamm { get; set; }
        #endregion

        /// <summary>
        /// Eine clientseitig nutzbare Kopie des Elements
        /// </summary>
        [NotMapped]
        public TTagesprogramm Instanz { get { return this; } }

        [NotMapped]
        public TPParameter _TPParameter
        {
            get
            {
                // Repeated reads return the same instance, so edits made through different
                // references all land on one object.
                if (mTPParameterCache != null)
                    return mTPParameterCache;
                mTPParameterCache = Cytanex.TimeSafeZeiterfassung.Common.TPParameter.ErzeugeAusText(TPParameter, Name);
                // This subscription keeps the TPParameter text in step with the object; without
                // it, edits to the object would not reach the database.
                mTPParameterCache.Geändert += ParameterCache_Geändert;

                return mTPParameterCache;
            }
            set
            {
                // The old object is unsubscribed first, so a caller still holding it can no longer
                // overwrite the newly assigned text.
                if (mTPParameterCache != null)
                    mTPParameterCache.Geändert -= ParameterCache_Geändert;
                // The value must not be null, because Serialisieren is called on it. The next read
                // parses this text again, so the caller gets a new object and not the one it
                // assigned.
                TPParameter = value.Serialisieren();
                mTPParameterCache = null;
            }
        }

        private void ParameterCache_Geändert(SerialisierbareKlasse pQuelle, SerialisierbareKlasse.GeändertEventArgs pParameter)
        {
            // The whole object is serialized again on every change, whichever field changed.
            TPParameter = pQuelle.Serialisieren();
        }

        /// <summary>
        /// Unsubscribes from Geändert, so an object obtained earlier no longer writes its
        /// changes into TPParameter.
        /// </summary>
        public void LöscheCache()
        {
            if (mTPParameterCache != null)
                mTPParameterCache.Geändert -= ParameterCache_Geändert;
            // After this, the next read of _TPParameter reflects the current TPParameter text,
            // including changes made to that text directly.
            mTPParameterCache = null;
        }

    }
}
