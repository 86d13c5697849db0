using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// Stellt den Datensatz dar.
    /// </summary>
    [Table("tBuchungsArt")]
    [DebuggerDisplay("tBuchungsArt {Name} ")]
    public class TBuchungsArt : Interfaces.IDatenObjekt
    {
        #region Konstruktor

        /// <summary>
        /// Konstruktor, wird benötigt vom EntityFramework.
        /// </summary>
        public TBuchungsArt()
        {
            // Navigation collections start empty so callers can add to them before the record is
            // loaded or saved; Entity Framework replaces them on load.
            tAntragsArt = new HashSet<TAntragsArt>();
            tBuchung = new HashSet<TBuchung>();
            tStempelFunktion = new HashSet<TStempelFunktion>();
        }

        #endregion
        #region Eigenschaften

        /// <summary>
        /// ID des Datensatzes.
        /// </summary>
        [Column("ID")]
        public Guid Id
        {
            set;
            get;
        }

        /// <summary>
        /// Name der Buchungsart.<br/>
        /// Zulässig sind folgende Werte: Auftrag, Pause, Lohnzeit, Privat, Abwesend.<br/>
        /// Die Werte sind in der Datenbank hinterlegt.
        /// </summary>
        [Required]
        [Column("Name")]
        public string Name
        {
            set;
            get;
        }

        /// <summary>
        /// Anteil in Prozent.<br/>
        /// Wird für Nebenkosten bei Pausen verwendet.<br/>
        /// Ist derzeit nicht vom Admin setzbar.
        /// </summary>
        [Column("AnteilProz")]
        public int AnteilProz
        {
            set;
            get;
        }

        /// <summary>
        /// Kennzeichen ob es ein lokal definierter Datensatz bzw. ein vom Hersteller
        /// zusätzlich angelegter Datensatz ist.<br/>
        /// Wird zur Zeit nicht verwendet. Alle Datensätze haben den Wert 0
        /// </summary>
        [Column("SystemEintrag")]
        public byte SystemEintrag
        {
            set;
            get;
        }

        /// <summary>
        /// Änderungsvermerk der Datenbank. Wird vom Framework automatisch gesetzt.
        /// </summary>
        [Column("LetzteÄnderung")]
        public string LetzteAenderung
        {
            set;
            get;
        }

        /// <summary>
        ///     Prozentsatz des Faktors wenn Buchungen des Typs als Gleitzeit gebucht werden
        /// </summary>
        [Column("GleitzeitFaktor")]
        public int GleitzeitFaktor
        {
            set;
            get;
        }

        /// <summary>
        ///     Prozentsatz des Faktors wenn Buchungen des Typs als ZK3 gebucht werden
        /// </summary>
        public int ZK3Faktor { get; set; }

        /// <summary>
        ///     Prozentsatz des Faktors wenn Buchungen des Typs als ZK4 gebucht werden
        /// </summary>
        public int ZK4Faktor { get; set; }

        /// <summary>
        ///     Prozentsatz des Faktors wenn Buchungen des Typs als ZK5 gebucht werden
        /// </summary>
        public int ZK5Faktor { get; set; }

        /// <summary>
        ///     Prozentsatz des Faktors wenn Buchungen des Typs als ZK6 gebucht werden
        /// </summary>
        public int ZK6Faktor { get; set; }

        /// <summary>
        ///     Prozentsatz des Faktors wenn Buchungen des Typs als ZK7 gebucht werden
        /// </summary>
        public int ZK7Faktor { get; set; }

        /// <summary>
        ///     Prozentsatz des Faktors wenn Buchungen des Typs als FERIEN gebucht werden
        /// </summary>
        [Column("FerienFaktor")]
        public int FerienFaktor
        {
            set;
            get;
        }

        /// <summary>
        /// kuerzel
        /// </summary>
        [Column("kuerzel")]
        public string kuerzel
        {
            set;
            get;
        }

        /// <summary>
        ///     sichtbarimwebbyte
        /// </summary>
        [Column("sichtbarimweb")]
        public byte sichtbarimwebbyte
        {
            set;
            get;
        }

        /// <summary>
        ///     sichtbarimweb
        /// </summary>
        [NotMapped]
        public bool SichtbarImWeb
        {
            set
            {
                // Stored as a byte column; the bool view converts both ways so callers never touch
                // the raw byte.
                sichtbarimwebbyte = KonvertierFunktionen.AlsByte(value);
            }
            get
            {
                return KonvertierFunktionen.AlsBool(sichtbarimwebbyte);
            }
        }

        /// <summary>
        ///     Serialisierte IDs der zugeordneten Orgeinheiten
        /// </summary>
        public string OrgeinheitenIDSerialisiert
        {
            set;
            get;
        }

        /// <summary>
        ///     Serialisierte, menschenlesbare IDs der zugeordneten Orgeinheiten 
        /// </summary>
        [NotMapped]
        public string Orgeinheiten { get; set; }

        /// <summary>
        ///     IDs der zugeordneten Orgeinheiten
        /// </summary>
        [NotMapped]
        public List<object> OrgeinheitenIDs
        {
            get
            {
                // The list is rebuilt from the serialised text on every read, so changing the
                // returned list in place is not stored; assign a new list to persist it.
                return OrgEinheitenListe.ErzeugeListe(this.OrgeinheitenIDSerialisiert);
            }
            set
            {
                // Writing the list replaces the whole serialised column.
                this.OrgeinheitenIDSerialisiert = OrgEinheitenListe.SerialisiereListe(value);
            }
        }

        /// <summary>
        ///     Kennzeichen ob die Buchungsart eine aktive Arbeitszeit darstellt
        /// </summary>
        [Column("IstZeit")]
        public byte istzeitbyte
        {
            set;
            get;
        }

        /// <summary>
        ///     Kennzeichen ob die Buchungsart eine aktive Arbeitszeit darstellt
        /// </summary>
        [NotMapped]
        public bool IstZeit
        {
            set
            {
                istzeitbyte = KonvertierFunktionen.AlsByte(value);
            }
            get
            {
                return KonvertierFunktionen.AlsBool(istzeitbyte);
            }
        }

        /// <summary>
        ///     Kennzeichen ob die Buchungsart in der Liste der anzuzeigenden Buchungen ist
        /// </summary>
        [Column("InAnwesenheitUebersichtAnzeigen")]
        public byte InAnwesenheitUebersichtAnzeigenByte
        {
            set;
            get;
        }

        /// <summary>
        ///     Kennzeichen ob die Buchungsart in der Liste der anzuzeigenden Buchungen ist
        /// </summary>
        [NotMapped]
        public bool InAnwesenheitUebersichtAnzeigen
        {
            get
            {
                return KonvertierFunktionen.AlsBool(InAnwesenheitUebersichtAnzeigenByte);
            }
            set
            {
                InAnwesenheitUebersichtAnzeigenByte = KonvertierFunktionen.AlsByte(value);
            }
        }

        /// <summary>
        ///     Die Farbe in der die Tätigkeit im Balkendiagramm oder Anwesenheitsübersicht dargestellt wird
        /// </summary>
        [Column("FarbCode")]
        public int FarbCode
        {
            set;
            get;
        }

        /// <summary>
        /// Kennzeichen für einen aktiven Datensatz, wie in der Datenbank gespeichert.
        /// </summary>
        [Column("aktiv")]
        public byte aktivbyte
        {
            get;
            set;
        }

        /// <summary>
        /// Aktiven Datensatz liefern.
        /// </summary>
        [NotMapped]
        public bool Aktiv
        {
            get
            {
                return KonvertierFunktionen.AlsBool(aktivbyte);
            }
            set
            {
                aktivbyte = KonvertierFunktionen.AlsByte(value);
            }
        }

        /// <summary>
        ///     Eindeutiger Schlüssel
        /// </summary>
        [Column("LohnartID")]
        public Guid? LohnartID { get; set; }

        /// <summary>
        ///     Zugehörige Lohnart
        /// </summary>
        public virtual TLohnart TLohnart { get; set; }


        /// <summary>
        /// Inverse side of the relation to booking types; Entity Framework fills these on load.
        /// </summary>
        public virtual ICollection<TAntragsArt> tAntragsArt { get; set; }
        public virtual ICollection<TBuchung> tBuchung { get; set; }
        public virtual ICollection<TStempelFunktion> tStempelFunktion { get; set; }

        /// <summary>
        /// Name mit Kürzel.
        /// </summary>
        [NotMapped]
        public string _Name
        {
            get
            {
                // Without a short code only the name is shown, so no empty brackets appear, e.g.
                // "Pause" instead of "Pause ()".
                if (string.IsNullOrEmpty(kuerzel))
                {
                    return Name;
                }
                // Example: Name "Pause", kuerzel "P" gives "Pause (P)".
                return Name + " (" + kuerzel + ")";
            }
        }

        #endregion

        #region ToString

        /// <summary>
        /// Wird in Comboboxen angzeigt.
        /// </summary>
        public override string ToString()
        {
            // Combo boxes show the name with its short code.
            return _Name;
        }


        #endregion

        #region Kürzel

        /// <summary>
        /// Kürzel. Wird vorangestellt an Name.
        /// </summary>
        [NotMapped]
        public string Kürzel
        {
            get
            {
                // Returns the short code with a trailing space so it can be put straight in front
                // of the name, e.g. "P " + "Pause".
                if (string.IsNullOrEmpty(kuerzel))
                {
                    return string.Empty;
                }
                else
                {
                    return kuerzel + " ";
                }
            }
            set
            {
                // Null or empty input stores an empty string, never null; other input is trimmed,
                // so "  P " becomes "P".
                if (string.IsNullOrEmpty(value))
                    kuerzel = string.Empty;
                else
                    kuerzel = value.Trim();
            }
        }

        #endregion

        /// <summary>
        /// Buchungsarten die als anwesend angezeigt werden
        /// </summary>
        [Column("alsanwesendanzeigen")]
        public byte mAlsAnwesendAnzeigen
        {
            get;
            set;
        }

        /// <summary>
        /// Anzeige als anwesend
        /// </summary>
        [NotMapped]
        public bool AlsAnwesendAnzeigen
        {
            get
            {
                return KonvertierFunktionen.AlsBool( mAlsAnwesendAnzeigen );
            }
            set
            {
                mAlsAnwesendAnzeigen = KonvertierFunktionen.AlsByte(value);
            }
        }

        /// <summary>
        /// Returns the entity itself so bindings can refer to the whole record.
        /// </summary>
        [NotMapped]
        public TBuchungsArt Instanz { get { return this; } }
    } // TBuchungsArt

} // Cytanex.TimeSafeZeiterfassung.Common.Daten
