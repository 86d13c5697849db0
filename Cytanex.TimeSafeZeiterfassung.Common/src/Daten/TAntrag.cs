/*
 * Entity for an employee's request covering Von to Bis, with its kind, status, decision link,
 * Stellvertretung link and linked bookings. Status and duration option are stored as ints and
 * exposed as enums through casting properties. _Dauer builds a display text from DauerOption,
 * UhrzeitVon, UhrzeitBis and Dauer. AntragsStatus maps many names onto a few stored values, so
 * code using different names still reads and writes the same numbers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("tAntrag: {Beschreibung} ({Art})")]
    [Table("tAntrag")]
    public class TAntrag : IDatenObjekt
    {

        #region DB-Spalten

        [Column("ArtID")]
        public Guid ArtID { get; set; }                                             
        [Column("MitarbeiterID")]
        public Guid MitarbeiterID { get; set; }
        [Column("entschiedendurchID")]
        public Guid? entschiedendurchID { get; set; }                               
        [Column("beschreibung")]
        public string Beschreibung { get; set; }                                    
        [Column("bis")]
        public DateTime Bis { get; set; }                                         
        [Column("id")]
        public Guid ID { get; set; }                                                
        [Column("begründung")]
        public string Begründung { get; set; }                                      
        [Column("von")]
        public DateTime Von { get; set; }                                           
        /// <summary>
        /// Raw status, read and written through Status, which casts without checking, so an
        /// undefined number passes through unchanged.
        /// </summary>
        [Column("status")]
        public int statusInt { get; set; }                                    

        [NotMapped]
        public AntragsStatus Status
        {
            get { return (AntragsStatus)statusInt; }
            set { statusInt = (int)value; }
        }

        [Column("letzte_änderung")]
        public string LetzteAenderung { get; set; }
        [Column("dauer")]
        public int? Dauer { get; set; }                                             

        /// <summary>
        /// Read-only display text; which branch runs depends only on DauerOption, and nothing here
        /// writes a field.
        /// </summary>
        [NotMapped]
        public string _Dauer
        {
            get
            {
                switch (DauerOption)
                {
                    case Cytanex.TimeSafeZeiterfassung.Common.Konstanten.DauerOptionenWert.NachZeit:
                        // A range needs both ends. If either is null, the formatted Dauer is shown
                        // instead, even when Dauer is null too.
                        if (UhrzeitVon.HasValue && UhrzeitBis.HasValue)
                        {
                            // Both times go through MinutenToString with true and are joined by a
                            // hyphen.
                            return String.Format("{0}-{1}",
                                KonvertierFunktionen.MinutenToString(UhrzeitVon, true),
                                KonvertierFunktionen.MinutenToString(UhrzeitBis, true));
                        }
                        else
                        {
                            return String.Format("{0}", KonvertierFunktionen.MinutenToString(Dauer));
                        }

                    // Dauer 50 gives "50%"; a null Dauer gives an empty string rather than a bare
                    // "%".
                    case Cytanex.TimeSafeZeiterfassung.Common.Konstanten.DauerOptionenWert.Prozentual:
                        if (this.Dauer.HasValue)
                            return string.Format("{0}%", this.Dauer);
                        return "";

                    // Any other option, including an undefined stored int cast through
                    // DauerOption, shows "?".
                    default:
                        return "?";
                }
            }
        }

        #region ZKR 
        [Column("uhrzeitbis")]
        public int? UhrzeitBis { get; set; }                                        
        [Column("uhrzeitvon")]
        public int? UhrzeitVon { get; set; }                                        

        /// <summary>
        /// Raw duration option; _Dauer reads it through DauerOption.
        /// </summary>
        [Column("daueroption")]
        public int daueroptionInt { get; set; }                               

        [NotMapped]
        public Konstanten.DauerOptionenWert DauerOption
        {
            get { return (Konstanten.DauerOptionenWert)daueroptionInt; }
            set { daueroptionInt = (int)value; }
        }

        [Column("antragsdatum")]
        public DateTime? Antragsdatum { get; set; }                                 

        [Column("mailversandantragsteller")]
        public DateTime? MailVersandAntragsteller { get; set; }                     
        [Column("mailversandbewilliger")]
        public DateTime? MailVersandBewilliger { get; set; }                        

        #endregion

        #region FK
        [Column("tAntragsArt")]
        public virtual TAntragsArt Art { get; set; }
        public virtual TBenutzer Antragsteller { get; set; }
        public virtual TBenutzer EntschiedenDurch { get; set; }

        public virtual ICollection<TBuchung> Buchungen { get; set; }
        #endregion

        #endregion

        #region Enum

        public enum AntragsStatus: int
        {
            Offen             = 0,  // 0
            Bewilligt         = 1,  // 1
            Abgelehnt         = 2,  // 2
            OffenModifiziert  = 100, // 100
            // Values other parts use that have no same-meaning value above.
            Erfasst = 101,
            Neu = 103,
            Stellvertretung = 104,
            Strittig = 105,
            // Names other parts use for a value above (aliases, the same stored value).
            Beantragt = Offen,
            Bearbeitung = Offen,
            BearbeitungAbgeschlossen = Abgelehnt,
            Geloescht = OffenModifiziert,
            InBearbeitung = Offen,
            ManuelleÜberarbeitung = OffenModifiziert,
            NichtEntschieden = Offen,
            Pendent = Offen,
            ZurBearbeitungFreigegeben = Bewilligt,
            abgelehnt = Abgelehnt,
            bewilligt = Bewilligt,
            modifiziert = OffenModifiziert,
            offen = Offen,
        }
        #endregion

        #region Not Mapped

        [NotMapped]
        public TAntrag Instanz { get { return this; } }

        /// <summary>
        /// Reads _Orgeinheiten through the Antragsteller navigation, so Antragsteller must be
        /// loaded; if it is null, this throws NullReferenceException.
        /// </summary>
        [NotMapped]
        public string cOrgEinheit
        {
            get
            {
                return Antragsteller._Orgeinheiten;
            }
        }
        #endregion



        /// <summary>
        /// Optional link; null when no Stellvertretung is set, and it pairs with the
        /// Stellvertretung navigation below.
        /// </summary>
        [Column("StellvertretungID")]
        public Guid? StellvertretungID { get; set; }
        public virtual TBenutzer Stellvertretung { get; set; }





        /// <summary>
        /// Ctor
        /// </summary>
        public TAntrag()
        {
            // Empty set so bookings can be attached before the request is saved.
            Buchungen = new HashSet<TBuchung>();
        }
    }
}
