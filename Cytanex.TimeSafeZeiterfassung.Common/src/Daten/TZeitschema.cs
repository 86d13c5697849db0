/*
 * Maps one row of tZeitschema, which holds a time schema as serialized text in an ntext column,
 * and keeps a parsed Zeitschema object alongside it. The object is built from the text on first
 * read. Changes made to it reach the text only when ÜbenehmeDatenAusCache runs or the object is
 * assigned back.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("tZeitschema vom {LetzteAenderung} ")]
    [Table("tZeitschema")]
    public class TZeitschema : Interfaces.IDatenObjekt
    {
        [Column("ID")]
        public System.Guid ID { get; set; }

        [Column(TypeName = "ntext")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Zeitschema { get; set; }

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        [NotMapped]
        public TZeitschema Instanz => this;

        private Zeitschema mZeitschemaCache;

        [NotMapped]
        public Zeitschema ZeitschemaCache
        {
            get
            {
                if (mZeitschemaCache == null)
                {
                    mZeitschemaCache = global::Cytanex.TimeSafeZeiterfassung.Common.Zeitschema.ErzeugeAusText(Zeitschema);
                }

                return mZeitschemaCache;
            }
            set
            {
                var wText = value.Serialisieren();
                // Writes the text only when the serialization differs, so reassigning an unchanged
                // schema leaves Zeitschema untouched.
                if (wText != Zeitschema)
                {
                    Zeitschema = wText;
                }

                mZeitschemaCache = value;
            }
        }

        public void ÜbenehmeDatenAusCache()
        {
            // Overwrites the text with the cached object's serialization, building the cache first
            // if needed.
            Zeitschema = ZeitschemaCache.Serialisieren();
        }
    }
}
