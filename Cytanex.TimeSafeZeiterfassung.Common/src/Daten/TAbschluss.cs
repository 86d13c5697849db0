/*
 * Entity for a closing record of one user on a given date. It stores SaldoGleitzeit, SaldoZK3 to
 * SaldoZK7 and SummeFerienbezug as plain integers. Each of these has a string twin prefixed with
 * an underscore. The twin formats the integer through KonvertierFunktionen.MinutenToString and
 * parses text back through MinutenFromString, so forms can bind to text while the table keeps the
 * integers. The record also holds the bookings linked to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [Table("tAbschluss")]
    public class TAbschluss : IDatenObjekt
    {
        [Column("ID")]
        public System.Guid Id { get; set; }

        [Required]
        [Column("Name")]
        public string Name { get; set; }

        [Column("Datum")]
        public System.DateTime Datum { get; set; }

        [Column("BenutzerID")]
        public System.Guid BenutzerID { get; set; }

        [Column("SaldoGleitzeit")]
        public int SaldoGleitzeit { get; set; }

        /// <summary>
        /// SaldoZK3 to SaldoZK7 carry no Column attribute, unlike SaldoGleitzeit and
        /// SummeFerienbezug.
        /// </summary>
        public int SaldoZK3 { get; set; }

        public int SaldoZK4 { get; set; }

        public int SaldoZK5 { get; set; }

        public int SaldoZK6 { get; set; }

        public int SaldoZK7 { get; set; }

        [Column("SummeFerienbezug")]
        public int SummeFerienbezug { get; set; }

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }
        
        [Column("BenutzerID")]
        public virtual TBenutzer TBenutzer { get; set; }

        public virtual ICollection<TBuchung> Buchungen { get; set; }

        /// <summary>
        /// Returns this same instance, not a copy.
        /// </summary>
        [NotMapped]
        public TAbschluss Instanz { get { return this; } }

        /// <summary>
        /// Starts with an empty Buchungen set so bookings can be added before the record is saved.
        /// </summary>
        public TAbschluss()
        {
            Buchungen = new HashSet<TBuchung>();
        }

        /// <summary>
        /// Holds no state of its own: the getter formats SaldoGleitzeit on each read, and the
        /// setter parses the text and overwrites SaldoGleitzeit.
        /// </summary>
        [NotMapped]
        public string _GleitzeitSaldo
        {
            get
            {
                return KonvertierFunktionen.MinutenToString(SaldoGleitzeit);
            }
            set
            {
                this.SaldoGleitzeit = KonvertierFunktionen.MinutenFromString(value);
            }
        }

        /// <summary>
        /// Same pattern as _GleitzeitSaldo, for SaldoZK3. The twins for ZK4 to ZK7 and
        /// SummeFerienbezug below differ only in their backing field.
        /// </summary>
        [NotMapped]
        public string _ZK3Saldo
        {
            get
            {
                return KonvertierFunktionen.MinutenToString(SaldoZK3);
            }
            set
            {
                this.SaldoZK3 = KonvertierFunktionen.MinutenFromString(value);
            }
        }

        [NotMapped]
        public string _ZK4Saldo
        {
            get
            {
                return KonvertierFunktionen.MinutenToString(SaldoZK4);
            }
            set
            {
                this.SaldoZK4 = KonvertierFunktionen.MinutenFromString(value);
            }
        }

        [NotMapped]
        public string _ZK5Saldo
        {
            get
            {
                return KonvertierFunktionen.MinutenToString(SaldoZK5);
            }
            set
            {
                this.SaldoZK5 = KonvertierFunktionen.MinutenFromString(value);
            }
        }

        [NotMapped]
        public string _ZK6Saldo
        {
            get
            {
                return KonvertierFunktionen.MinutenToString(SaldoZK6);
            }
            set
            {
                this.SaldoZK6 = KonvertierFunktionen.MinutenFromString(value);
            }
        }

        [NotMapped]
        public string _ZK7Saldo
        {
            get
            {
                return KonvertierFunktionen.MinutenToString(SaldoZK7);
            }
            set
            {
                this.SaldoZK7 = KonvertierFunktionen.MinutenFromString(value);
            }
        }

        [NotMapped]
        public string _SummeFerienbezug
        {
            get
            {
                return KonvertierFunktionen.MinutenToString(SummeFerienbezug);
            }
            set
            {
                this.SummeFerienbezug = KonvertierFunktionen.MinutenFromString(value);
            }
        }
    }
}
