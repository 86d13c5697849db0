/*
 * Maps one row of tBerechtigung, a named permission set whose rights are kept as serialized text
 * in Zugriffsrechte. _Berechtigung parses that text into a Berechtigung object on first read and
 * caches it. While the object is cached, its Geändert event writes the object back into
 * Zugriffsrechte, so edits made on the object reach the stored column. Assigning _Berechtigung, or
 * calling LöscheCache, drops the cache so the next read parses Zugriffsrechte again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Xml.Serialization;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System.Diagnostics;


namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("tBerechtigung {Name} ")]
    [Table("tBerechtigung")]
    public class TBerechtigung : IDatenObjekt
    {
        /// <summary>
        /// Lazily built from Zugriffsrechte; while set, it is subscribed to mCache_Geändert.
        /// </summary>
        private Berechtigung mBerechtigungCache;

        public TBerechtigung()
        {
            // Starts with an empty set so a new permission reports not in use and users can be
            // added before loading.
            this.tBenutzer = new HashSet<TBenutzer>();
        }

        [Key, Column("ID")]
        public Guid Id { get; set; }

        [Column("Name")]
        [Required]
        public String Name { get; set; }

        [Column(TypeName="ntext")]
        [Required]
        public string Zugriffsrechte {  get; set; }

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        public virtual ICollection<TBenutzer> tBenutzer {  get; set; }

        [NotMapped]
        public Berechtigung _Berechtigung
        {
            get
            {
                // The cache is built only once. If Zugriffsrechte is assigned directly afterwards,
                // this getter still returns the old object until the setter or LöscheCache clears
                // it.
                if (mBerechtigungCache == null)
                {
                    mBerechtigungCache = Berechtigung.ErzeugeAusText(Zugriffsrechte);

                    mBerechtigungCache.Geändert += mCache_Geändert;
                }

                return mBerechtigungCache;
            }
            set
            {
                // The value must not be null, since it is serialized first; the text becomes the
                // stored state and the next read parses a fresh object.
                Zugriffsrechte = value.Serialisieren();

                if (mBerechtigungCache != null)
                {
                    mBerechtigungCache.Geändert -= mCache_Geändert;
                }

                mBerechtigungCache = null;
            }
        }

        void mCache_Geändert(SerialisierbareKlasse pQuelle, SerialisierbareKlasse.GeändertEventArgs pParameter)
        {
            // Reserializes the changed object, keeping Zugriffsrechte in step with every change
            // made through the cached object.
            Zugriffsrechte = pQuelle.Serialisieren();
        }

        public void LöscheCache()
        {
            // The handler is detached, so a previously returned object no longer writes into
            // Zugriffsrechte.
            if (mBerechtigungCache != null)
                mBerechtigungCache.Geändert -= mCache_Geändert;
            mBerechtigungCache = null;
        }

        [NotMapped]
        public TBerechtigung Instanz
        {
            get { return this; }
        }

        public bool WirdNochVerwendet()
        {
            // True as soon as any user refers to this permission set; this relies on tBenutzer
            // holding the loaded users.
            return tBenutzer.Any();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
