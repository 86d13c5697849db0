/*
 * Entity for an order with number, description, notes and an optional time budget Zeitvorgabe,
 * linked to bookings, time entries and stamp functions. Besides the Aktiv byte flag and the
 * org-unit list serialized through OrgEinheitenListe, it works out the time used so far. That sum
 * is BerechneteDauer over the bookings whose Geloescht flag is false. Budget and usage are
 * formatted through KonvertierFunktionen, and BarcodeNummer and ListenBezeichnung give the texts
 * for barcodes and lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Diagnostics;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("TAuftrag: {ListenBezeichnung} ")]
    [Table("tAuftrag")]
    public class TAuftrag: IDatenObjekt, IBarcodeID
    {
        #region DB-Spalten

        // Aktiv: Ist dieser Auftrag grundsätzlich für Buchungen freigegeben
        [Column("Aktiv")]
        public byte AktivByte { get; set; }

        [NotMapped]
        public bool Aktiv
        {
            get { return KonvertierFunktionen.AlsBool(AktivByte); }
            set { AktivByte = KonvertierFunktionen.AlsByte(value); }
        }

        [Required]
        [StringLength(100)]
        [Column("Auftragsnummer")]
        public string Auftragsnummer { get; set; }

        [Required]
        [Column("Bezeichnung")]
        public string Bezeichnung { get; set; }

        [Column("Bemerkungen")]
        public string Bemerkungen { get; set; }

        [Column("ID")]
        public Guid Id { get; set; }

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        /// <summary>
        /// Null means no budget is set; ZeitvorgabeFormatiert keeps that null when parsing, because
        /// it goes through NullableMinutenFromString.
        /// </summary>
        [Column("Zeitvorgabe")]
        public int? Zeitvorgabe { get; set; }


        #endregion

        #region Navigation

        public virtual ICollection<TBuchung> Buchungen { get; set; }
        public virtual ICollection<TZeiteintrag> ZeiteinträgeDB { get; set; }

        public virtual ICollection<TStempelFunktion> tStempelFunktion { get; set; }
        #endregion

        #region Kombinierte Spalten

        /// <summary>
        /// Orgeinheiten Serialisierte Werte
        /// </summary>
        public string OrgeinheitenIDSerialisiert { get; set; }

        [NotMapped]
        public string Orgeinheiten { get; set; }

        [NotMapped]
        public List<object> OrgeinheitenIDs
        {
            get { return OrgEinheitenListe.ErzeugeListe(OrgeinheitenIDSerialisiert); }
            // Only the setter writes OrgeinheitenIDSerialisiert, so changes to a list returned by
            // the getter must be assigned back to be stored.
            set { OrgeinheitenIDSerialisiert = OrgEinheitenListe.SerialisiereListe(value); }
        }

        [NotMapped]
        public string BarcodeNummer
        {
            get
            {
                // Auftragsnummer "A100" gives "00#A100"; TArbeitsschritt uses the 20# prefix.
                return "00#" + Auftragsnummer;
            }
        }

        /// <summary>
        /// Eigenschaft Zeitvorgabe als String in Minuten
        /// </summary>
        [NotMapped]
        public string ZeitvorgabeFormatiert
        {
            get { return KonvertierFunktionen.MinutenToString(Zeitvorgabe); }
            set { Zeitvorgabe = KonvertierFunktionen.NullableMinutenFromString(value); }
        }

        /// <summary>
        /// Bisher verwendete Zeit in Minuten
        /// </summary>
        [NotMapped]
        public int? ZeitVerwendet
        {
            // Sums BerechneteDauer over AktiveBuchungen, leaving out deleted bookings. Active
            // bookings of 30 and 45 plus a deleted one of 20 give 75, and no active bookings give
            // 0. Buchungen is read again on each access.
            get { return AktiveBuchungen.Select(lBuchung => lBuchung.BerechneteDauer).Sum(); }
        }

        /// <summary>
        /// Bisher verwendete Zeit formatiert
        /// </summary>
        [NotMapped]
        public string ZeitVerwendetFormatiert { get { return KonvertierFunktionen.MinutenToString(ZeitVerwendet); } }

        /// <summary>
        /// Noch nicht gelöschte Buchungen dieses Auftrags
        /// </summary>
        [NotMapped]
        public List<TBuchung> AktiveBuchungen
        {
            // Filters Buchungen on Geloescht at each call and returns a new list.
            get { return Buchungen.Where(lBu => !lBu.Geloescht).ToList(); }
        }

        [NotMapped]
        public string ListenBezeichnung
        {
            get 
            {
                // Bezeichnung alone when Auftragsnummer is null or empty; otherwise the number
                // goes in brackets, e.g. "Umbau (A100)".
                if (string.IsNullOrEmpty(Auftragsnummer))
                    return Bezeichnung;
                else
                    return Bezeichnung + " (" + Auftragsnummer + ")";
            }
        }

        #endregion

        #region Not Mapped

        [NotMapped]
        public TAuftrag Instanz { get { return this; } }

        public override string ToString()
        {
            return ListenBezeichnung;
        }

        #endregion


        /// <summary>
        /// CTOR
        /// </summary>
        public TAuftrag()
        {            
            // Collections start empty so links can be added before saving.
            Buchungen = new HashSet<TBuchung>();
            ZeiteinträgeDB = new HashSet<TZeiteintrag>();

            tStempelFunktion = new HashSet<TStempelFunktion>();
        }
    }
}
