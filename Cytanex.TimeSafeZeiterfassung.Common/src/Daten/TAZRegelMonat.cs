/*
 * Entity for a monthly rule row whose settings are stored as serialized text in Parameter and
 * exposed as a typed AZRegelMonatParameter through _Parameter. The getter builds that object from
 * the text and Name on first read. It then subscribes to the object's Geändert event, so each
 * later change is serialized straight back into Parameter. The setter, LöscheCache and
 * SetzeParameterCache each detach that handler from the old cached object first, so an abandoned
 * object can no longer overwrite Parameter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [Table("tAZRegelMonat")]
    public class TAZRegelMonat : IDatenObjekt
    {
        #region Ctor

        public TAZRegelMonat()
        {
            tBenutzerArbeitszeitModell = new HashSet<TBenutzerArbeitszeitModell>();
        }

        #endregion

        #region Variablen

        /// <summary>
        /// Object built from, or handed in for, Parameter; null means the next read of _Parameter
        /// rebuilds it from the text.
        /// </summary>
        private AZRegelMonatParameter mParameterCache;

        #endregion


        [Column("id")]
        public Guid Id { get; set; }

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        [Column("nme")]
        public string Name { get; set; }

        [Required]
        [Column("parameter", TypeName="ntext")]
        public string Parameter { get; set; }

        [NotMapped]
        public AZRegelMonatParameter _Parameter
        {
            get
            {
                if (mParameterCache == null)
                {
                    mParameterCache = AZRegelMonatParameter.ErzeugeAusText(Parameter, Name);
                    mParameterCache.Geändert += new SerialisierbareKlasse.GeändertEventHandler<SerialisierbareKlasse.GeändertEventArgs>(mWPParameterCache_Geändert);
                }
                return mParameterCache;
            }
            set
            {
                if (mParameterCache != null)
                    mParameterCache.Geändert -= new SerialisierbareKlasse.GeändertEventHandler<SerialisierbareKlasse.GeändertEventArgs>(mWPParameterCache_Geändert);
                // The assigned object is serialized but not cached. Clearing the cache makes the
                // next get rebuild the object from the text, so later edits to the assigned object
                // itself never reach Parameter. value must not be null.
                Parameter = value.Serialisieren();
                mParameterCache = null;
            }
        }

        /// <summary>
        /// Keeps the stored text in step with the cached object: every Geändert it raises rewrites
        /// Parameter with its current serialization.
        /// </summary>
        private void mWPParameterCache_Geändert(SerialisierbareKlasse pQuelle, SerialisierbareKlasse.GeändertEventArgs pParameter)
        {
            Parameter = pQuelle.Serialisieren();
        }

        public void LöscheCache()
        {
            if (mParameterCache != null)
                mParameterCache.Geändert -= new SerialisierbareKlasse.GeändertEventHandler<SerialisierbareKlasse.GeändertEventArgs>(mWPParameterCache_Geändert);
            mParameterCache = null;
        }

        #region Referenzen


        public virtual ICollection<TBenutzerArbeitszeitModell> tBenutzerArbeitszeitModell { get; set; }

        #endregion

        public TAZRegelMonat Instanz { get { return this; } }

        /// <summary>
        /// The previously cached object is unsubscribed; the new one writes its changes into Parameter.
        /// </summary>
        public void SetzeParameterCache(AZRegelMonatParameter pParameter)
        {
            if (mParameterCache != null)
                mParameterCache.Geändert -= new SerialisierbareKlasse.GeändertEventHandler<SerialisierbareKlasse.GeändertEventArgs>(mWPParameterCache_Geändert);
            // Unlike the setter of _Parameter, this does not rewrite Parameter; the text changes
            // only once the new object raises Geändert.
            mParameterCache = pParameter;
            if (mParameterCache != null)
                mParameterCache.Geändert += new SerialisierbareKlasse.GeändertEventHandler<SerialisierbareKlasse.GeändertEventArgs>(mWPParameterCache_Geändert);
        }
    }
}
