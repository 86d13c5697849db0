using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// Vorübergehende Lösung. 
    /// 
    /// PassbildBytes werden in einer Konstellation ML_Schema 5.0 / Enyim.Caching 1.3 in das Objekt eingelesen.
    /// 
    /// Klasse hilft dabei, dieses Problem zu umgehen.
    /// 
    /// </summary>
    [Table("tBenutzer")]
    public class TBenutzerPassbild
    {
        /// <summary>
        /// Maps the same tBenutzer table as TBenutzer, with only the key and the photo, so the
        /// image can be loaded separately.
        /// </summary>
        [Key]
        [Column("ID")]
        public Guid IDDB { get; set; }

        /// <summary>
        /// Raw image bytes from the "image" column, and null when no photo is stored.
        /// </summary>
        [Column("passbild", TypeName="image")]
        public byte[] passbildBytes { get; set; }

        public virtual TBenutzer TBenutzer { get; set; }
    }
}
