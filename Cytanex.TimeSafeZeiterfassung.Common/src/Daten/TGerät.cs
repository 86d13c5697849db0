/*
 * Maps one row of tGerät, a time-recording device, and adds unmapped properties that adapt the raw
 * columns for display and editing. Several of them change behaviour when GeraeteTyp is "KABA
 * B-Comm Server": the identification comes from the booking file's folder, the address and port
 * are blanked, and the sync deadline uses a system setting. The last sync is stored as a non-null
 * date, with Konstanten.DatumInitialisierung meaning none yet. Two ID lists live in serialized
 * text columns behind cached lists, and those lists reach their columns only through the Übernehme
 * methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Drawing;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("{GeraeteTyp} {Beschreibung} ")]
    [Table("tGerät")]
    public class TGerät : Interfaces.IDatenObjekt
    {
        /// <summary>
        /// Starts with an empty entry collection, so new devices need no null check before entries
        /// are added.
        /// </summary>
        public TGerät()
        {
            tZeiteintrag = new HashSet<TZeiteintrag>();
        }

        /// <summary>
        /// New instances start with true, and loading a row overwrites it, possibly with null.
        /// </summary>
        public bool? TCPVerbindungStehenLassen { get; set; } = true;

        [Column("ID")]
        public Guid Id { get; set; }

        [Required]
        [Column("GeräteTyp")]
        public string GeraeteTyp { get; set; }

        [Column("Identifikation")]
        public string IdentifikationDB { get; set; }

        [NotMapped]
        public string Identifikation
        {
            // For a B-Comm server the value is the folder of KABABCommBookingFileName, so
            // D:\x\book.txt gives D:\x; a value set here is only read back for other device types.
            get
            {
                if (GeraeteTyp == "KABA B-Comm Server")
                {
                    return System.IO.Path.GetDirectoryName(KABABCommBookingFileName);
                }

                return IdentifikationDB;
            }
            set => IdentifikationDB = value;
        }

        [Column("Beschreibung")]
        public string Beschreibung { get; set; }

        [Column("LetzterAbgleich")]
        public DateTime LetzterAbgleichDB { get; set; }

        [Column("Lautstärke")]
        public int Lautstaerke { get; set; }

        [Column("AdminPasswort")]
        public string AdminPasswort { get; set; }

        [Column("LetzteÄnderung")]
        public string LetzteAenderung { get; set; }

        [Column("LetzteModifikation")]
        public DateTime LetzteModifikation { get; set; }

        [Column("Schliesszeit")]
        public int Schliesszeit { get; set; }

        [Column("TCPAdresse")]
        public string mTCPAdresse { get; set; }

        [NotMapped]
        public string TCPAdresse
        {
            get
            {
                // B-Comm servers report an empty address, whatever mTCPAdresse holds.
                if (GeraeteTyp == "KABA B-Comm Server")
                {
                    return string.Empty;
                }

                return mTCPAdresse;
            }
            set => mTCPAdresse = value;
        }

        [Column("TCPPort")]
        public int? TCPPort { get; set; }

        [Column("StandardFunktion")]
        public int StandardFunktion { get; set; }

        [Column("FirmwareVersion")]
        public string FirmwareVersion { get; set; }

        [Column("WiegandModus")]
        public int WiegandModus { get; set; }

        [Column("WillkommensText")]
        public string WillkommensText { get; set; }

        [Column("abgleichintervall")]
        public int? AbgleichIntervall { get; set; }

        [Column("ausblenden")]
        public byte ausblendenDB { get; set; }

        [NotMapped]
        public bool Ausblenden
        {
            // Maps the byte column to a flag through AlsBool and AlsByte.
            get => ausblendenDB.AlsBool();
            set => ausblendenDB = value.AlsByte();
        }

        [Column("Serienummer")]
        public string Serienummer { get; set; }

        [Column("FPPraezision")]
        public int? FPPraezision { get; set; }

        [Column("kostenstelleID")]
        public Guid? kostenstelleID { get; set; }

        public virtual ICollection<TZeiteintrag> tZeiteintrag { get; set; }

        public virtual TKostenstelle Kostenstelle { get; set; }

        [NotMapped]
        public DateTime? LetzterAbgleich
        {
            get
            {
                // Returns null when the stored date is the marker, or for a B-Comm server without
                // KABABCommStammsatzFileName, so AbgleichIstÜberfällig treats both as never
                // synced.
                if (LetzterAbgleichDB == Konstanten.DatumInitialisierung)
                {
                    return null;
                }

                if (GeraeteTyp == "KABA B-Comm Server" && string.IsNullOrEmpty(KABABCommStammsatzFileName))
                {
                    return null;
                }

                return LetzterAbgleichDB;
            }
            set
            {
                // Null is stored as the marker because the mapped column is not nullable.
                if (value.HasValue)
                {
                    LetzterAbgleichDB = value.Value;
                }
                else
                {
                    LetzterAbgleichDB = Konstanten.DatumInitialisierung;
                }
            }
        }

        [NotMapped]
        public string _LetzterAbgleich
        {
            get
            {
                // Formats the raw stored date and skips the B-Comm rule that LetzterAbgleich
                // applies.
                if (LetzterAbgleichDB == Konstanten.DatumInitialisierung)
                {
                    return null;
                }
                else
                {
                    return LetzterAbgleichDB.ToString(Konstanten.DatumsFormat.DatumKompaktMitStundenMinutenSekunden);
                }
            }
        }

        [NotMapped]
        public string _TCPAdresse
        {
            get
            {
                // Reading this for a B-Comm server also sets TCPPort to null; for other types the
                // address passes through ParseIPAdresseAlsDezimal, and so does any value set here.
                if (GeraeteTyp == "KABA B-Comm Server")
                {
                    TCPPort = null;
                    return null;
                }

                return TCPAdresse.ParseIPAdresseAlsDezimal();
            }
            set => TCPAdresse = value.ParseIPAdresseAlsDezimal();
        }

        [NotMapped]
        public TGerät Instanz => this;

        [NotMapped]
        public string _Abgleichintervall
        {
            get
            {
                // A null interval, or one that formats to an empty string, yields null.
                var wAnzString = AbgleichIntervall.MinutenToString(false, false);
                if (string.IsNullOrEmpty(wAnzString))
                {
                    return null;
                }

                return wAnzString;
            }
            set
            {
                // Values below 10 are raised to 10, so input that parses to 5 stores 10; empty
                // input stays null, and the system default then applies in AbgleichIstÜberfällig.
                AbgleichIntervall = value.NullableMinutenFromString(false);
                if (AbgleichIntervall != null && AbgleichIntervall < 10)
                {
                    AbgleichIntervall = 10;
                }
            }
        }

        /// <summary>
        /// Hidden devices, Webclient and Windows-Terminal types, and devices with no usable last
        /// sync are never overdue. The device's own interval is used, or the system default if it
        /// has none, but a B-Comm server always takes GeräteAbgleichFehlerMeldenNach.
        /// </summary>
        public bool AbgleichIstÜberfällig(GlobaleDaten pGlobaleDaten)
        {
            if (Ausblenden)
            {
                return false;
            }

            if (GeraeteTyp == "Webclient")
            {
                return false;
            }

            if (GeraeteTyp == "Windows-Terminal")
            {
                return false;
            }

            if (!LetzterAbgleich.HasValue)
            {
                return false;
            }

            var wAbgleichIntervall = AbgleichIntervall ?? pGlobaleDaten.SystemEinstellungen.GeräteAbgleichIntervall;
            // Wenn es sich um einen KabaServer handelt muss der Abgleichintervall auf den systemweiten eingestelllten FehlerabgleichIntervall gesetzt werden
            if (GeraeteTyp == "KABA B-Comm Server")
            {
                wAbgleichIntervall = pGlobaleDaten.SystemEinstellungen.GeräteAbgleichFehlerMeldenNach;
            }

            // The interval is added as seconds plus 60 seconds of grace, so a last sync at
            // 10:00:00 with interval 300 gives 10:06:00, and only a later clock reading counts as
            // overdue.
            var wIstÜberfälligNachDatum = LetzterAbgleichDB.AddSeconds(wAbgleichIntervall + 60);
            return pGlobaleDaten.Uhr.AktuelleZeit > wIstÜberfälligNachDatum;
        }

        [NotMapped]
        public string _Kostenstelle
        {
            get
            {
                if (Kostenstelle == null)
                {
                    return "";
                }

                return Kostenstelle.ListenBezeichnung;
            }
        }

        [NotMapped]
        public Image ColStatus { get; set; }

        [Column("Zeitschema")]
        public bool? Zeitschema { get; set; }

        public string KABABCommBookingFileName { get; set; }

        public string KABABCommStammsatzFileName { get; set; }

        public int? KABAKartenNummerTyp { get; set; }

        public string SaldoAnzeigeOrgeinheitenIDSerialisiert { get; set; }

        [NotMapped]
        public List<object> SaldoAnzeigeOrgeinheitenIDs
        {
            get
            {
                // The list is built once and cached: a null text column gives a list holding only
                // Guid.Empty, and otherwise the text is deserialized.
                if (mSaldoAnzeigeOrgeinheitenIDs != null)
                {
                    return mSaldoAnzeigeOrgeinheitenIDs;
                }

                if (SaldoAnzeigeOrgeinheitenIDSerialisiert == null)
                {
                    mSaldoAnzeigeOrgeinheitenIDs = new List<object> { Guid.Empty };
                }

                if (mSaldoAnzeigeOrgeinheitenIDs == null)
                {
                    mSaldoAnzeigeOrgeinheitenIDs = 
                        SerialisierFunktionen.ErzeugeAusText<List<object>>(SaldoAnzeigeOrgeinheitenIDSerialisiert);
                }

                return mSaldoAnzeigeOrgeinheitenIDs;
            }
            set => mSaldoAnzeigeOrgeinheitenIDs = value;
        }

        /// <summary>
        /// Serializes the current list into the mapped column, building the list first if needed;
        /// edits to the list are persisted only after this call.
        /// </summary>
        public void ÜbernehmeSaldoAnzeigeOrgeinheitenIDs() =>
            SaldoAnzeigeOrgeinheitenIDSerialisiert = SerialisierFunktionen.Serialisiere(SaldoAnzeigeOrgeinheitenIDs);

        public string StempelfunktionenIDSerialisiert { get; set; }

        [NotMapped]
        public List<object> StempelfunktionenIDs
        {
            get
            {
                if (mStempelfunktionenIDs != null)
                {
                    return mStempelfunktionenIDs;
                }

                // Follows the same pattern, but a null text column gives a list holding only -1.
                if (StempelfunktionenIDSerialisiert == null)
                {
                    mStempelfunktionenIDs = new List<object> { -1 };
                }

                if (mStempelfunktionenIDs == null)
                {
                    mStempelfunktionenIDs = SerialisierFunktionen.ErzeugeAusText<List<object>>(StempelfunktionenIDSerialisiert);
                }

                return mStempelfunktionenIDs;
            }
            set => mStempelfunktionenIDs = value;
        }

        /// <summary>
        /// Writes StempelfunktionenIDs back to its text column, so call it before saving.
        /// </summary>
        public void ÜbernehmeStempelfunktionenIDs() =>
            StempelfunktionenIDSerialisiert = SerialisierFunktionen.Serialisiere(StempelfunktionenIDs);

        /// <summary>
        /// These stay null until first read or set, and assigning the serialized text columns does
        /// not clear them.
        /// </summary>
        private List<object> mSaldoAnzeigeOrgeinheitenIDs;
        private List<object> mStempelfunktionenIDs;
    }
}
