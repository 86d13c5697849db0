using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// Stammdaten bezogen auf Arbeitsplandaten
    /// </summary>
    [DebuggerDisplay("TStammPlanTag {Kürzel}-{Bezeichnung}")]
    [Table("tPlantagStamm")]
    public class TPlantagStamm : IDatenObjekt
    {
        public TPlantagStamm()
        {
        }

        [Column("id")]
        public Guid id { get; set; }
        [Column("Bezeichnung")]
        public string Bezeichnung { get; set; }
        [Column("Kuerzel")]
        public string Kürzel { get; set; }
        [Column("aktiv")]
        public byte aktivDB { get; set; }
        /// <summary>
        /// dieser Plantag ist aktiviert
        /// </summary>
        [NotMapped]
        public bool Aktiv
        {
            get { return KonvertierFunktionen.AlsBool(aktivDB); }
            set { aktivDB = KonvertierFunktionen.AlsByte(value); }
        }

        /// <summary>
        /// The value -1 has a special meaning: it is treated as transparent.
        /// </summary>
        [Column("FarbCode")]
        public int FarbCode { get; set; }
        /// <summary>
        /// Wird als transparent interpretiert
        /// </summary>
        [NotMapped]
        public bool _FarbeCodeTransparent
        {
            get { return this.FarbCode == -1; }
            // Setting this to false writes 0, which replaces whatever colour was stored before.
            set { this.FarbCode = value ? -1 : 0; }
        }
        /// <summary>
        /// Kürzel und Bezeichnung kombiniert
        /// </summary>
        [NotMapped]
        public string _KürzelBezeichnung
        {
            get
            {
                // String concatenation turns null into an empty string, so a missing Kürzel yields
                // a leading space before Bezeichnung.
                return Kürzel + " " + Bezeichnung;
            }
        }
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }
        /// <summary>
        /// Plansoll ist bei Mehrfachbuchungen und aktivierter Erfassung für die Plantage oben anzuwenden
        /// </summary>
        public bool PlanSollzeitBeiMehrfachbuchungVerwenden { get; set; }
        /// <summary>
        /// Plansoll in Minuten
        /// </summary>
        [Column("PlanSollzeit")]
        public int PlanSollzeit { get; set; }
        /// <summary>
        /// Plansoll für GUI
        /// </summary>
        [NotMapped]
        public string _PlanSollzeit
        {
            // PlanSollzeit is stored in minutes. Only this property converts it to and from
            // display text.
            get { return KonvertierFunktionen.MinutenToString(PlanSollzeit, false, false); }
            set { PlanSollzeit = KonvertierFunktionen.MinutenFromString(value, false); }
        }
        [Column("OrgEinheitID")]
        public Guid? OrgEinheitID { get; set; }
        /// <summary>
        /// Der durch OrgEinheitID definierte Eintrag (optionale Relation)
        /// </summary>
        public virtual TOrgEinheit OrgEinheit { get; set; }
        [Column("TagesAZRegelID")]
        public Guid? TagesAZRegelID { get; set; }
        /// <summary>
        /// Die durch TagesAZRegelID definierte Tagesarbeitszeitregel (optional)
        /// </summary>
        public virtual TTagesprogramm TagesAZRegel { get; set; }


        /// <summary>
        /// Wird nicht von der Stammdatenkonfiguration gelesen.
        /// Das Feld wird nur zum Anzeigen im UI abgelegt
        /// </summary>
        [NotMapped]
        public int Sortierung { get; set; }

        #region Relationen
        /// <summary>
        /// Initialised here, so the collection is never null on a newly created object.
        /// </summary>
        public virtual ICollection<TPlantag> Plantag { get; set; } = new HashSet<TPlantag>();
        #endregion
    }
}
