using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// Stellt den Datensatz dar.
    /// </summary>
    [Table("tKostenstelle")]
    [DebuggerDisplay("tKostenstelle {Bezeichnung} ")]
    public class TKostenstelle : IDatenObjekt, IBarcodeID
    {
        #region Konstruktor

        /// <summary>
        /// Konstruktor, wird benötigt vom EntityFramework.
        /// </summary>
        public TKostenstelle()
        {

            // Every navigation collection starts empty so items can be added before the record is
            // loaded or saved.
            this.tBenutzer = new HashSet<TBenutzer>();
            this.tBuchung = new HashSet<TBuchung>();
            this.tGerät = new HashSet<TGerät>();
            this.tZeiteintrag = new HashSet<TZeiteintrag>();
            this.tStempelFunktion = new HashSet<TStempelFunktion>();
        }

        #endregion
        #region Eigenschaften

        /// <summary>
        /// Kennzeichen ob aktiv verwendbar. Null ist ungeklärt und wird momentan 
        /// als Inaktiv behandelt.
        /// </summary>
        [Column("Aktiv")]
        public Nullable<byte> AktivDB { get; set; }

        /// <summary>
        /// Kennzeichen ob aktiv verwendbar. Null ist ungeklärt und wird momentan 
        /// als Inaktiv behandelt.
        /// </summary>
        [NotMapped]
        public bool Aktiv
        {
            set
            {
                // A write always stores 0 or 1, so a null in the database is replaced as soon as
                // the flag is set.
                AktivDB = KonvertierFunktionen.AlsByte(value);
            }
            get {
                // A null column reads as false, so records not yet decided count as inactive.
                return KonvertierFunktionen.AlsBoolNullable(AktivDB).GetValueOrDefault();
            }
        }

        /// <summary>
        /// Bezeichnung des Datensatzes.
        /// </summary>
        [Required]
        [Column("Bezeichnung")]
        public string Bezeichnung { get; set; }


        /// <summary>
        /// ID des Datensatzes.
        /// </summary>
        [Column("ID")]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Änderungsvermerk der Datenbank. Wird vom Framework automatisch gesetzt.
        /// </summary>
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        /// <summary>
        /// Nummer der Kostenstelle.<br/>
        /// Ist auf 100 Zeichen begrenzt.
        /// </summary>
        [Required]
        [StringLength(100)]
        [Column("Nummer")]
        public string Nummer { get; set; }

        #endregion
        #region Collections

        /// <summary>
        /// Benutzer die der Kostenstelle zugeordnet sind.
        /// </summary>
        public virtual ICollection<TBenutzer> tBenutzer { get; set; }

        /// <summary>
        /// Buchungen die der Kostenstelle zugeordnet sind.
        /// </summary>
        public virtual ICollection<TBuchung> tBuchung { get; set; }

        /// <summary>
        /// Mittel/Geräte die der Kostenstelle zugeordnet sind.
        /// </summary>
        public virtual ICollection<TGerät> tGerät { get; set; }

        /// <summary>
        /// Zeiteinträge die der Kostenstelle zugeordnet sind.
        /// </summary>
        public virtual ICollection<TZeiteintrag> tZeiteintrag { get; set; }

        /// <summary>
        /// Stempelfunktionen die der Kostenstelle zugeordnet sind.
        /// </summary>
        public virtual ICollection<TStempelFunktion> tStempelFunktion { get; set; }

        #endregion
        #region IDataObjekt

        /// <summary>
        /// Gibt den Dateninhalt als Barcode wieder. Es wird 40# als Prefix vorangestellt.
        /// </summary>
        [NotMapped]
        public string BarcodeNummer
        {
            get
            {
                // The prefix marks the code as a cost centre, e.g. Nummer "123" gives "40#123".
                return "40#" + Nummer;
            }
        }

        /// <summary>
        /// Gibt die Listenbezeichnung der Kostenstelle wieder.
        /// Es wird die Bezeichnung und die Nummer in Klammer angezeigt, 
        /// wenn die Nummer nicht leer ist.
        /// Andernfalls wird nur der Name angezeigt.<br/>
        /// Beispiel: XXX (123)<br/>
        /// Beispiel: XXX
        /// </summary>
        [NotMapped]
        public string ListenBezeichnung
        {
            get
            {
                // The Nummer column is required, but records built in memory may still lack it, so
                // the brackets are left out when it is empty.
                if (string.IsNullOrEmpty(Nummer))
                {
                    return Bezeichnung;
                }
                else
                {
                    // Example: Bezeichnung "Werk", Nummer "123" gives "Werk (123)".
                    return Bezeichnung + " (" + Nummer + ")";
                }
            }
        }

        

        /// <summary>
        /// Gibt dieses Datensatz zurück.
        /// </summary>
        [NotMapped]

        public TKostenstelle Instanz
        {
            get
            {
                // Returns the entity itself for binding.
                return this;
            }
        }

        #endregion

        #region ToString

        /// <summary>
        /// Wird zur Anzeige in Comboboxen verwendet.
        /// </summary>
        public override string ToString()
        {
            // Combo boxes show the same text as lists.
            return ListenBezeichnung;
        } // ToString
        #endregion

    } // TKostenstelle
} // Cytanex.TimeSafeZeiterfassung.Common.Daten
