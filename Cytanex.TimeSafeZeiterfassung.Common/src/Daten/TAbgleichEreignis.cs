/*
 * Entity for one logged sync event, holding its time, device, employee, server and free text, with
 * its kind stored as a nullable int in artID. Art casts that int to AbgleichEreignisArtWert and
 * back. The enum gives several names to the same stored value, so code using different names reads
 * and writes the same numbers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using System.Drawing;

using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("tAbgleichEreignis")]
    [Table("tAbgleichEreignis")]
    public class TAbgleichEreignis
    {
        [Column("id")]
        public Guid ID { get; set; }
        [Column("information")]
        public string Information { get; set; }
        [Column("zeitpunkt")]
        public DateTime Zeitpunkt { get; set; }
        [Column("geraet")]
        public string Gerät { get; set; }
        [Column("mitarbeiter")]
        public string Mitarbeiter { get; set; }
        [Required]
        [Column("server")]
        public string Server { get; set; }
        /// <summary>
        /// Raw kind code; null when no kind was stored.
        /// </summary>
        [Column("art")]
        public int? artID { get; set; }

        #region Not Mapped

        /// <summary>
        /// Display-only, like Icon below; neither is written to the table.
        /// </summary>
        [NotMapped]
        public string _Art { get; set; }

        [NotMapped]
        public AbgleichEreignisArtWert Art
        {
            // Reading Art while artID is null throws InvalidOperationException from
            // Nullable.Value. Any stored integer is cast, even one no enum name matches.
            get { return (AbgleichEreignisArtWert)artID.Value; }
            set { artID = (int)value; }
        }

        [NotMapped]
        public Bitmap Icon { get; set; }

        #endregion
        #region Enum
        

        public enum AbgleichEreignisArtWert : int
        {
            /// <summary>
            /// The other kinds use 100 to 116; 0 lies outside that range.
            /// </summary>
            Alle                            = 0,
            GeräteInitialisierung           = 100,
            AbgleichStart                   = 101,
            AbgleichStop                    = 102,
            AllgemeinerFehler               = 103,
            GeräteUpdate                    = 104,
            GeräteVerbindung                = 105,
            GeräteUhrUpdate                 = 106,
            MitarbeiterUpdate               = 107,
            AbgleichErfolgreichBeendet      = 108,
            BenutzerSaldenWerdenGeschreiben = 109,               
            MailVersendet                   = 110,
            AllgemeineInformation           = 111,
            // Values other parts use that have no same-meaning value above.
            MitarbeiterDatenUpdate = 112,
            Notification = 113,
            Sync_Firma = 114,
            Sync_Start = 115,
            System = 116,
            // Names other parts use for a value above (aliases, the same stored value).
            AbgleichGestartet = AbgleichStart,
            AbgleichGestoppt = AbgleichStop,
            BenutzerSaldenWerdenGeschrieben = BenutzerSaldenWerdenGeschreiben,
            Config_Load = GeräteInitialisierung,
            InformativeMeldung = AllgemeineInformation,
            Initialisierung = GeräteInitialisierung,
            MailVersandt = MailVersendet,
            MitarbeiterUhrUpdate = GeräteUhrUpdate,
            Programm_Start = AbgleichStart,
            SaldoUpdate = BenutzerSaldenWerdenGeschreiben,
            Sync_Core = GeräteVerbindung,
            Sync_Dienstleistungen = GeräteUpdate,
            Sync_Ende = AbgleichErfolgreichBeendet,
            Sync_Error = AllgemeinerFehler,
            Sync_User = MitarbeiterUpdate,
            System_Info = AllgemeineInformation,
            UhrUpdate = GeräteUhrUpdate,
        }
        #endregion


    }
}
