using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    ///     Datensatz für Organisationeinheit
    /// </summary>
    [DebuggerDisplay("tOrgeinheit {Name} ")]
    [Table("tOrgEinheit")]
    public class TOrgEinheit : Interfaces.IDatenObjekt
    {
        #region Konstruktor

        /// <summary>
        ///     Konstruktor, wird benötigt vom EntityFramework.
        /// </summary>
        public TOrgEinheit()
        {
            // Collections start empty so members, sub-units and plans can be added before saving.
            tBenutzer = new HashSet<TBenutzer>();
            BenutzerAlsWeitereOrgeinheit = new HashSet<TBenutzer>();
            tPlantagStamm = new HashSet<TPlantagStamm>();
            OrgEinheiten = new HashSet<TOrgEinheit>();
        }

        /// <summary>
        ///     Konstruktor
        /// </summary>
        public TOrgEinheit(string pName)
        {
            // This constructor leaves the collections null and the Id empty, so it suits
            // display-only entries and not records that will be saved.
            Name = pName;
            Id = Guid.Empty;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        ///     ID des Datensatzes.
        /// </summary>
        [Key]
        [Column("ID")]
        public System.Guid Id { get; set; }

        /// <summary>
        ///     Name der Orgeinheit.
        /// </summary>
        [Required]
        [Column("Name")]
        public string Name { get; set; }

        /// <summary>
        ///     Der vollständige Name mit Pfad
        /// </summary>
        [NotMapped]
        public string Pfad
        {
            get
            {
                // Builds the path from the root down by putting each parent's name in front, e.g.
                // "Firma | Werk | Halle".
                var lName = Name;
                var lOrgEinheit = VaterOrgEinheit;

                // Ends at the first unit with no parent; a cycle of parents would never end.
                while (lOrgEinheit != null)
                {
                    lName = lOrgEinheit.Name + " | " + lName;
                    lOrgEinheit = lOrgEinheit.VaterOrgEinheit;
                }

                return lName;
            }
        }
          
          /// <summary>
          ///     Der Name, je übergeordneter Org. Einheit um ein Zeichen eingerückt
          /// </summary>
          [NotMapped]
          public string NameEingerückt
          {
            get
            {
                var lName = Name;
                var lOrgEinheit = VaterOrgEinheit;

                while (lOrgEinheit != null)
                {
                    // One bullet per ancestor, so a unit two levels deep reads "••Name".
                    lName = "•" + lName;
                    lOrgEinheit = lOrgEinheit.VaterOrgEinheit;
                }

                return lName;
            }
          }

        /// <summary>
        ///     Vater Org. Einheit
        /// </summary>
        public virtual TOrgEinheit VaterOrgEinheit { get; set; }


        /// <summary>
        ///     ID der Vater Org. Einheit
        /// </summary>
        public System.Guid? VaterOrgEinheitID { get; set; }

        /// <summary>
        ///     Änderungsvermerk der Datenbank. Wird vom Framework automatisch gesetzt.
        /// </summary>
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        #endregion

        /// <summary>
        /// Users whose main unit is this one.
        /// </summary>
        public virtual ICollection<TBenutzer> tBenutzer { get; set; }
        public virtual ICollection<TPlantagStamm> tPlantagStamm { get; set; }

        /// <summary>
        ///     Liste der Organisationseinheiten in der Organisationeinheit
        /// </summary>
        public virtual ICollection<TOrgEinheit> OrgEinheiten { get; set; }

        /// <summary>
        ///     Liste der Mitarbeiter in dieser Organisationseinheit
        /// </summary>
        [NotMapped]
        public IList<TBenutzer> Mitarbeiter
        {
            get
            {
                // Main members and members with this as an additional unit are joined; Distinct
                // removes users who appear in both.
                var Ds = tBenutzer.ToList();
                Ds.AddRange(BenutzerAlsWeitereOrgeinheit);
                return Ds.Distinct().ToList();
            }
        }

        /// <summary>
        ///     Benutzer, denen diese Orgeinheit als weitere Orgeinheit zugeordnet ist.
        /// </summary>
        public virtual ICollection<TBenutzer> BenutzerAlsWeitereOrgeinheit { get; set; }

        #region IDatenObjekt Member

        /// <summary>
        ///     Gibt diesen Datensatz zurück.
        /// </summary>
        [NotMapped]
        public TOrgEinheit Instanz
        {
            // Returns the entity itself for binding.
            get { return this; }
        }

        #endregion

        #region Overrides

        /// <summary>
        ///     ToString
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion
    } // TOrgEinheit
} // Cytanex.TimeSafeZeiterfassung.Common.Daten
