/*
 * Entity for a work step with a number and description, linked to bookings, time entries and stamp
 * functions, which also acts as a barcode target through IBarcodeID. Aktiv wraps a byte column.
 * BarcodeNummer and ListenBezeichnung build their texts from Nummer and Bezeichnung.
 * OrgeinheitenIDs turns the OrgeinheitenIDSerialisiert string into a list and back via
 * OrgEinheitenListe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("tArbeitsschritt: {ListenBezeichnung} ")]
    [Table("tArbeitsschritt")]
    public class TArbeitsschritt : IDatenObjekt, IBarcodeID
    {

        [Column("Aktiv")]
        public byte AktivByte { get; set; }

        /// <summary>
        /// Aktiv-Eigenschaft
        /// </summary>
        [NotMapped]
        public bool Aktiv
        {
            get { return KonvertierFunktionen.AlsBool(AktivByte); }
            set { AktivByte = KonvertierFunktionen.AlsByte(value); }
        }
        [Required]
        [Column("Bezeichnung")]
        public string Bezeichnung { get; set; }
        [Column("ID")]
        public Guid Id { get; set; }
        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }
        [Required]
        [StringLength(100)]
        [Column("Nummer")]
        public string Nummer { get; set; }

        #region Navigation
        public virtual ICollection<TBuchung> tBuchung { get; set; }

        public virtual ICollection<TZeiteintrag> tZeiteintrag { get; set; }

        public virtual ICollection<TStempelFunktion> tStempelFunktion { get; set; }
        #endregion

        public string BarcodeNummer
        {
            get
            {
                // Prefixes the number with 20#, e.g. Nummer "17" gives "20#17"; TAuftrag uses 00#
                // instead.
                return "20#" + Nummer;
            }
        }


        #region Not Mapped

        public string ListenBezeichnung
        {
            get
            {
                // Bezeichnung "Montage" with Nummer "17" gives "Montage (17)"; a null or empty
                // Nummer shows Bezeichnung alone.
                if (string.IsNullOrEmpty(Nummer))
                    return Bezeichnung;
                else
                    return Bezeichnung + " (" + Nummer + ")";
            }
        }

        public TArbeitsschritt Instanz
        {
            get { return this; }
        }

        public override string ToString()
        {
            return ListenBezeichnung;
        }

        public string OrgeinheitenIDSerialisiert { get; set; }

        [NotMapped]
        public string Orgeinheiten { get; set; }

        /// <summary>
        /// The getter deserializes on every read, and only the setter writes
        /// OrgeinheitenIDSerialisiert. An edited list must therefore be assigned back to be stored.
        /// </summary>
        [NotMapped]
        public List<object> OrgeinheitenIDs
        {
            get
            {
                return OrgEinheitenListe.ErzeugeListe(OrgeinheitenIDSerialisiert);
            }
            set
            {
                OrgeinheitenIDSerialisiert = OrgEinheitenListe.SerialisiereListe(value);
            }
        }

        #endregion



        
        /// <summary>
        /// All three collections start empty so links can be added before saving.
        /// </summary>
        public TArbeitsschritt()
        {
            tBuchung = new HashSet<TBuchung>();

            tZeiteintrag = new HashSet<TZeiteintrag>();

            tStempelFunktion = new HashSet<TStempelFunktion>();
        }
    }
}
