/*
 * Maps one row of tBenutzerArbeitszeitModell: a user's working-time model that applies from
 * GueltigAb, covering the holiday calendar, vacation allowance, one day program for each weekday,
 * a weekly program and a monthly and a holiday rule. Each relation is held twice: a Guid column
 * with the foreign key and a virtual navigation with the loaded object. The NotMapped properties
 * compute values from these and are not stored. They give the yearly vacation in minutes and the
 * text forms of the vacation values, using KonvertierFunktionen. They also sum the weekly target
 * time from the seven loaded day programs.
 */
using System;
using System.Diagnostics;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;


namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("{GueltigAb} {Name}")]
    [Table("tBenutzerArbeitszeitModell")]
    public class TBenutzerArbeitszeitModell : IDatenObjekt
    {
        public const string LeereBezeichnung = "_";

        [Column("ID")]
        public Guid Id { get; set; }

        [Column("Name")]
        [Required]
        public string Name { get; set; }

        [Column("BenutzerID")]
        public Guid BenutzerID { get; set; }

        [Column("FeiertagsKalenderID")]
        public Guid FeiertagsKalenderID { get; set; }

        [Column("GültigAb")]
        public DateTime GueltigAb { get; set; }

        [Column("AnzUrlaubstage")]
        public decimal AnzUrlaubstage { get; set; }

        [Column("AnzMinutenProUrlaubstag")]
        public int AnzMinutenProUrlaubstag { get; set; }

        [NotMapped]
        public decimal AnzMinutenUrlaubProJahr
        {
            get
            {
                // Fractional vacation days are allowed because the day count is a decimal, so the
                // product stays a decimal; for example 25.5 days × 480 minutes gives 12240
                // minutes.
                return AnzUrlaubstage * AnzMinutenProUrlaubstag;
            }
        }

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        [Column("ProgrammMontag")]
        public Guid ProgrammMontagID { get; set; }

        [Column("ProgrammDienstag")]
        public Guid ProgrammDienstagID { get; set; }

        [Column("ProgrammMittwoch")]
        public Guid ProgrammMittwochID { get; set; }

        [Column("ProgrammDonnerstag")]
        public Guid ProgrammDonnerstagID { get; set; }

        [Column("ProgrammFreitag")]
        public Guid ProgrammFreitagID { get; set; }

        [Column("ProgrammSamstag")]
        public Guid ProgrammSamstagID { get; set; }

        [Column("ProgrammSonntag")]
        public Guid ProgrammSonntagID { get; set; }

        [Column("ProgrammWoche")]
        public Guid ProgrammWoche { get; set; }
                
        /// <summary>
        /// The holiday rule is optional (nullable key), while the monthly rule key is a plain Guid
        /// and so always holds a value, Guid.Empty if none was assigned.
        /// </summary>
        [Column("AZRegelFeiertagID")]
        public Guid? AZRegelFeiertagID { get; set; }

        public virtual TTagesprogramm AZRegelFeiertag { get; set; }

        [Column("AZRegelMonatID")]
        public Guid AZRegelMonatID { get; set; }

        public virtual TAZRegelMonat AZRegelMonat { get; set; }

        public virtual TBenutzer TBenutzer { get; set; }

        public virtual TWochenprogramm TWochenprogramm { get; set; }

        public virtual TFeiertagsKalender TFeiertagsKalender { get; set; }

        public virtual TTagesprogramm ProgrammDienstag { get; set; }

        public virtual TTagesprogramm ProgrammDonnerstag { get; set; }

        public virtual TTagesprogramm ProgrammFreitag { get; set; }

        public virtual TTagesprogramm ProgrammMittwoch { get; set; }

        public virtual TTagesprogramm ProgrammMontag { get; set; }

        public virtual TTagesprogramm ProgrammSamstag { get; set; }

        public virtual TTagesprogramm ProgrammSonntag { get; set; }

        [NotMapped]
        public string _StundenProUrlaubstag
        {
            get
            {
                // Formats the stored minutes per vacation day as text; the setter parses the same
                // kind of text back into minutes, so binding a text field edits
                // AnzMinutenProUrlaubstag directly.
                return KonvertierFunktionen.MinutenToString(AnzMinutenProUrlaubstag, false, false);
            }
            set
            {
                AnzMinutenProUrlaubstag = KonvertierFunktionen.MinutenFromString(value, false);
            }
        }

        [NotMapped]
        public string _JahresanspruchUrlaub
        {
            get
            {
                // The yearly minutes are cast to int, which drops any fraction: 20.5 days × 497
                // minutes = 10188.5, and 10188 is passed on.
                return KonvertierFunktionen.FormatiereUrlaubsAnspruch((int)AnzMinutenUrlaubProJahr, AnzMinutenProUrlaubstag, 100);
            }
        }

        [NotMapped]
        public TBenutzerArbeitszeitModell Instanz
        {
            get
            {
                return this;
            }
        }

        [NotMapped]
        public int _WochenSollzeit
        {
            get
            {
                // Adds the IntSollzeit of the seven weekday programs; TWochenprogramm is not used.
                // All seven navigations and their _TPParameter must be loaded, because any null
                // among them throws a NullReferenceException.
                return this.ProgrammMontag._TPParameter.IntSollzeit +
                    this.ProgrammDienstag._TPParameter.IntSollzeit +
                    this.ProgrammMittwoch._TPParameter.IntSollzeit +
                    this.ProgrammDonnerstag._TPParameter.IntSollzeit +
                    this.ProgrammFreitag._TPParameter.IntSollzeit +
                    this.ProgrammSamstag._TPParameter.IntSollzeit +
                    this.ProgrammSonntag._TPParameter.IntSollzeit;
            }
        }
    }
}
