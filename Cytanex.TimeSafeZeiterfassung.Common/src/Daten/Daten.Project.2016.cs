/*
 * Maps one row of the tZeiteintrag table onto an entity that holds foreign-key ids and navigation
 * references to the related records, plus unmapped helper properties that turn those references
 * into display text. The stored coordinate string Geodaten is parsed by _Koordinaten on every
 * read. _Geodaten and _ErzeugeGeoDatenURL both build their output from that parsed value.
 * _Funktion, _Terminal, _Mitarbeiter, _OrgEinheit and Gerät dereference their navigation
 * properties without a null check, so those related entities must be loaded before these
 * properties are read. Auftrag, Kostenstelle and Arbeitsschritt instead fall back to an empty
 * string when their reference is null.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [Table("tZeiteintrag")]
    public class TZeiteintrag : IDatenObjekt, IAuftragsObjekt
    {
        [Column("ID")]
        public Guid Id { get; set; }
        [Column("Zeitpunkt")]
        public DateTime Zeitpunkt { get; set; }
        [Column("Funktion")]
        public int FunktionDB { get; set; }
        [Column("GerätID")]
        public Guid GerätID { get; set; }
        [Column("BenutzerID")]
        public Guid BenutzerID { get; set; }
        /// <summary>
        /// With Entity Framework, the original BuchungsID is added to the UPDATE condition, so a
        /// save fails with a concurrency exception if another writer changed this value in the
        /// meantime.
        /// </summary>
        [ConcurrencyCheck]
        [Column("BuchungsID")]
        public Guid? BuchungsID { get; set; }
        [Column("ArbeitsschrittID")]
        public Guid? ArbeitsschrittID { get; set; }
        [Column("AuftragID")]
        public Guid? AuftragID { get; set; }
        [Column("KostenstelleID")]
        public Guid? KostenstelleID { get; set; }
        [Column("terminalinfo")]
        public string TerminalInfo { get; set; }
        [Column("Kommentar")]
        public string Kommentar { get; set; }
        /// <summary>
        /// This property has no Column attribute, so it maps to a column of the same name.
        /// </summary>
        public string Geodaten { get; set; }
        [NotMapped]
        public string _Geodaten
        {
            get
            {
                // This parses Geodaten and formats the result again, so it returns the normalized
                // form rather than the stored text.
                return KonvertierFunktionen.KoordinatenInString(this._Koordinaten);
            }
        }

        [NotMapped]
        public KonvertierFunktionen.Koordinaten? _Koordinaten
        {
            get
            {
                // There is no cache, so each read parses the current Geodaten again.
                return KonvertierFunktionen.KoordinatenAusString(this.Geodaten);
            }
        }

        public virtual TArbeitsschritt TArbeitsschritt { get; set; }
        public virtual TAuftrag TAuftrag { get; set; }
        public virtual TBenutzer TBenutzer { get; set; }
        public virtual TBuchung TBuchung { get; set; }
        public virtual TGerät TGeraet { get; set; }
        public virtual TKostenstelle TKostenstelle { get; set; }
        public virtual TStempelFunktion Funktion { get; set; }

        /// <summary>
        /// Wertgleiches Feld. Zum Erleichtern der Sortierung in Präsentationsverarbeitung ist dieses Feld vorhanden.
        /// </summary>
        [NotMapped]
        public string _Funktion { get { return this.Funktion.Bezeichnung; } }

        /// <summary>
        /// For example, Beschreibung "Eingang" and Identifikation "T01" give "Eingang (T01)".
        /// </summary>
        [NotMapped]
        public string _Terminal { get { return string.Format("{0} ({1})", this.TGeraet.Beschreibung, this.TGeraet.Identifikation); } }

        [NotMapped]
        public string _Mitarbeiter { get { return this.TBenutzer._Name; } }
        [NotMapped]
        public string _OrgEinheit { get { return this.TBenutzer._Orgeinheiten; } }
        [NotMapped]
        public string Gerät { get { return this.TGeraet.Beschreibung; } }
        /// <summary>
        /// gibt eine listentaugliche Bezeichnung des Auftrags zurück.
        /// </summary>
        public string Auftrag { get { return this.TAuftrag == null ? String.Empty : this.TAuftrag.ListenBezeichnung; } }
        /// <summary>
        /// gibt eine listentaugliche Bezeichnung der Kostenstelle zurück.
        /// </summary>
        [NotMapped]
        public string Kostenstelle { get { return this.TKostenstelle == null ? String.Empty : this.TKostenstelle.ListenBezeichnung; } }
        /// <summary>
        /// gibt eine listentaugliche Bezeichnung des Arbeitsschrittes zurück.
        /// </summary>
        [NotMapped]
        public string Arbeitsschritt { get { return this.TArbeitsschritt == null ? String.Empty : this.TArbeitsschritt.ListenBezeichnung; } }

        [NotMapped]
        public TZeiteintrag Instanz { get { return this; } }

        /// <summary>
        /// Erzeugt aus den Koordinaten des Zeiteintrags eine URL zur Anzeige in einer externen Karte.
        /// Liefert null, wenn keine Koordinaten vorhanden sind.
        /// </summary>
        /// <param name="pURLFürKarte">Formatzeichenkette der URL mit {0} für den Nord- und {1} für den Ostwert</param>
        public string _ErzeugeGeoDatenURL(string pURLFürKarte)
        {
            // The value is read once into a local, so Geodaten is parsed only once per call.
            var temp = this._Koordinaten;
            if (temp == null)
            {
                return null;
            }
            // InvariantCulture keeps a decimal point under a German culture, so the URL gets
            // 48.137 and not 48,137.
            return string.Format(pURLFürKarte, temp.Value.N.ToString(System.Globalization.CultureInfo.InvariantCulture), temp.Value.E.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The getter always returns an empty string and assignments are discarded.
        /// </summary>
        [NotMapped]
        public string LetzteAenderung { get => ""; set { } }

        public string GeoDatenAdresse { get; set; }
    }
}
