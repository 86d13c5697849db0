/*
 * Entity for a kind of request, tied to one booking kind through buchungsartID and listing its
 * requests in Anträge. The byte columns aktiv and vonbisdauererlaubt are exposed as bools through
 * KonvertierFunktionen.AlsBool and AlsByte. ToString returns Name, so a list can show the kind
 * directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("TAntragsArt: {Name}")]
    [Table("tAntragsArt")]
    public class TAntragsArt : IDatenObjekt
    {
        #region DB-Spalten

        [Column("buchungsartID")]
        public Guid buchungsartID { get; set; }             
        [Column("id")]
        public Guid ID { get; set; }                        
        [Required]
        [Column("name")]
        public string Name { get; set; }                    
        [Column("letzte_änderung")]
        public string LetzteAenderung { get; set; }     

        /// <summary>
        /// Byte column behind Aktiv; vonbisdauererlaubtbyte follows the same pattern for
        /// VonBisDauerErlaubt.
        /// </summary>
        [Column("aktiv")]
        public byte aktivbyte { get; set; }                 

        [NotMapped]
        public bool Aktiv
        {
            get { return KonvertierFunktionen.AlsBool(aktivbyte); }
            set { aktivbyte = KonvertierFunktionen.AlsByte(value); }
        }
        [Column("vonbisdauererlaubt")]
        public byte vonbisdauererlaubtbyte { get; set; }
        [NotMapped]
        public bool VonBisDauerErlaubt
        {
            get { return KonvertierFunktionen.AlsBool(vonbisdauererlaubtbyte); }
            set { vonbisdauererlaubtbyte = KonvertierFunktionen.AlsByte(value); }
        }

        #region FK
        public virtual ICollection<TAntrag> Anträge { get; set; }                       
        [Column("tBuchungsArt")]
        public virtual TBuchungsArt Buchungsart { get; set; }                           
        #endregion

        #endregion



        #region Ctor

        public TAntragsArt()
        {
            Anträge = new HashSet<TAntrag>();
        }

        /// <summary>
        /// Builds a kind with only a name, setting ID to Guid.Empty and starting with an empty
        /// request set.
        /// </summary>
        public TAntragsArt(string pName)
        {
            Anträge = new HashSet<TAntrag>();
            Name = pName;
            ID = Guid.Empty;
        }

        #endregion

        #region Not Mapped

        [NotMapped]
        public TAntragsArt Instanz
        {
            get { return this; }
        }

        /// <summary>
        /// Returns Name unchanged, null included.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion
        #region ZKR67

        /// <summary>
        /// These flags and StellvertreterZulassen are plain bools with no Column attribute, unlike
        /// the byte-backed flags above.
        /// </summary>
        public bool HalberTagErlaubt { get; set; }
        public bool GanzerTagErlaubt { get; set; }
        public bool IndividuelleProzentzahlErlaubt { get; set; }
        public bool NurAnTagenMitSollzeit { get; set; }
        #endregion
        public bool StellvertreterZulassen { get; set; }



    }
}
