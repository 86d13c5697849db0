using System;
using System.Drawing;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Constants shared by all parts: dates, format strings, states, option values and the IDs of the
    /// error types the rules set. Where callers use different names for the same value, the names are
    /// aliases of one value, so every part reads the same stored value.
    /// </summary>
    public static class Konstanten
    {
        /// <summary>
        /// The "never" date of non-nullable date columns (e.g. last sync of a device, check point of an
        /// employee). It fits SQL datetime, whose range starts at 1753-01-01.
        /// </summary>
        public static readonly DateTime DatumInitialisierung = new DateTime(1900, 1, 1);

        /// <summary>
        /// The ID that stands for "all" in lists of IDs (e.g. the org units a booking type or order is
        /// bound to) and in selection lists.
        /// </summary>
        public static readonly Guid GUID_Alle = new Guid("ffffffff-ffff-ffff-ffff-ffffffffffff");

        /// <summary>
        /// Help addresses (format strings; {0} is the search term of the knowledge base). The vendor's
        /// addresses are not in the repository: the entries open an empty page.
        /// </summary>
        public const string URLKnowledgeBase = "about:blank#{0}";
        public const string URLDokumentation = "about:blank";
        public const string URLOnlineSupport = "about:blank";

        /// <summary>
        /// true when a colour is light, so dark text is to be written on it (perceived brightness
        /// 0.299 R + 0.587 G + 0.114 B above the middle); no colour (empty) shows the light background.
        /// </summary>
        public static bool FarbeIstHell(Color pFarbe)
        {
            return pFarbe.IsEmpty || (pFarbe.R * 299 + pFarbe.G * 587 + pFarbe.B * 114) / 1000 >= 128;
        }

        /// <summary>Format strings for DateTime.ToString.</summary>
        public static class DatumsFormat
        {
            public const string DatumKompakt = "dd.MM.yy";
            public const string DatumKompaktMitStundenMinutenSekunden = "dd.MM.yyyy HH:mm:ss";
            public const string StundenMinuten = "HH:mm";
            public const string StundenMinutenSekunden = "HH:mm:ss";
            public const string VollesFormatMitWochenTag = "dddd, dd.MM.yyyy";
            public const string VollesFormatMitWochenTagMitStundenMinuten = "dddd, dd.MM.yyyy HH:mm";
            public const string VollesFormatMitWochenTagMitStundenMinutenSekunden = "dddd, dd.MM.yyyy HH:mm:ss";
        }

        /// <summary>
        /// State of a booking (and of a day: the highest state of its bookings, so the order counts:
        /// a later value outranks an earlier one).
        /// </summary>
        public enum BuchungsStatus
        {
            Original = 0,
            Modifiziert = 1,
            Provisorisch = 2,
            AntragHängig = 3,
            AntragHängigModifiziert = 4,
            FehlerPendent = 5,
            // Values other parts use that have no same-meaning value above.
            Abgeschlossen = 6,
            Bestätigt = 7,
            Buchungen_gesichert = 8,
            Fehlerbuchungen_gesetzt = 9,
            Gelöscht = 10,
            NUll = 11,
            Ok = 12,
            Quittiert = 13,
            VORangemeldet = 14,
            // Names other parts use for a value above (aliases, the same stored value).
            AntragBearbeitet = AntragHängigModifiziert,
            AntragHängigEditiert = AntragHängigModifiziert,
            AntragOffen = AntragHängig,
            Buchungen_fehlen = FehlerPendent,
            Buchungen_manuell_vorgenommen = Modifiziert,
            BuchungssatzFehlerhaft = FehlerPendent,
            Fehler = FehlerPendent,
            FehlerHängig = FehlerPendent,
            Fehlerhaft = FehlerPendent,
            Gültig = Original,
            InBearbeitung = Modifiziert,
            ModifiziertGültig = Modifiziert,
            OK = Original,
            Offen = FehlerPendent,
            Treffer = FehlerPendent,
            Ungeprüft = Provisorisch,
            Ungültig = FehlerPendent,
            UnvollständigeBuchung = FehlerPendent,
            VORAbgemeldet = Provisorisch,
            Visiert = Provisorisch,
            mitFehlerIstAktiv = FehlerPendent,
        }

        /// <summary>How the duration of a request / multiple booking is given (stored as int).</summary>
        public enum DauerOptionenWert
        {
            /// <summary>From-to clock times of a multiple booking, on every day</summary>
            ZeitVonZeitBis = 0,
            /// <summary>A percentage of the day's target time</summary>
            Prozentual = 1,
            /// <summary>A fixed duration (requests by time: from-to clock times or a duration)</summary>
            FixeDauer = 2,
            // Values other parts use that have no same-meaning value above.
            Differenz = 4,
            Prozentual50 = 5,
            // Names other parts use for a value above (aliases, the same stored value).
            AnteilAnSollArbeitszeit = Prozentual,
            Dauer = Prozentual,
            Feststehend = FixeDauer,
            Fix = FixeDauer,
            InProzent = Prozentual,
            IndiDauerInProzent = Prozentual,
            IndiDauerInZeit = FixeDauer,
            Minuten = FixeDauer,
            NachZeit = FixeDauer,
            Prozent = Prozentual,
            Prozentual100 = Sollzeit,
            ProzentualFest = Prozentual,
            ProzentualInd = Prozentual,
            Sollzeit = Prozentual,
            UhrzeitZeitraum = FixeDauer,
            VonBis = ZeitVonZeitBis,
            VonBisZeit = FixeDauer,
            Zeit = FixeDauer,
        }

        /// <summary>Which bookings a search returns.</summary>
        public enum TAnzeigeFilter
        {
            ALLE = 0,
            NUR_AKTIVE = 1,
            NUR_GELÖSCHTE = 2,
            NUR_FEHLERÜBERSICHT = 3,
            NUR_PROVISORISCHE = 4,
            // Values other parts use that have no same-meaning value above.
            Erstellungen = 5,
            FehlerOderÄnderungen = 6,
            Änderungen = 7,
            // Names other parts use for a value above (aliases, the same stored value).
            AktiveBuchungen = NUR_AKTIVE,
            Alle = ALLE,
            Fehler = NUR_FEHLERÜBERSICHT,
            Keine = NUR_AKTIVE,
            NurFehlerhafteBuchungen = NUR_FEHLERÜBERSICHT,
            NächsteBuchungen = ALLE,
            UnverrechneteBuchungenInklusiveMarkierteZumLöschenNichtDelegieren = ALLE,
            UnverrechneteBuchungenNichtDelegieren = NUR_AKTIVE,
            keiner = NUR_AKTIVE,
            qAlle = ALLE,
            qFehlerhafte = NUR_FEHLERÜBERSICHT,
            qGültige = NUR_AKTIVE,
            qLöschVorgemerkte = NUR_GELÖSCHTE,
            qNichtBerücksichtigte = NUR_PROVISORISCHE,
        }

        /// <summary>Approval state of a booking as stored in its visierungs_status byte.</summary>
        public enum Visierungsstatus : byte
        {
            automatisch = 0,
            offen = 10,
            visiert = 20,
        }

        /// <summary>Fingerprint reader on a PC (ApplikationsEinstellungen.PCLeserTyp holds the int).</summary>
        public enum LeserTyp
        {
            Keiner = 0,
            OA99PCReader = 1,
            OA99PCReaderPlus = 2,
            OA99PCReaderPlusPlus = 3,
            AV99PCReader = 4,
            UAreU4500_4000B = 5,
            ThirdAura105U = 6,
            VeridiumDevice2 = 7,
            SecuGen = 8,
            UACTimeSafeIntegriert = 9,
            // Names other parts use for a value above (aliases, the same stored value).
            OA99 = OA99PCReader,
            OA99_Plus = OA99PCReaderPlus,
            OA99_PlusPlus = OA99PCReaderPlusPlus,
            UBIO = UAreU4500_4000B,
            DigitalPersonaU4500 = UAreU4500_4000B,
        }

        /// <summary>How a KABA terminal reports card numbers (TGerät.KABAKartenNummerTyp holds the int).</summary>
        public enum KABAKartenNummerTyp
        {
            BadgeNr = 0,
            UID = 1,
            // Names other parts use for a value above (aliases, the same stored value): the badge
            // number is the short 3-byte number, the card UID the long 6-byte one.
            DREI_BYTE = BadgeNr,
            SECHS_BYTE = UID,
            UI = UID,
        }

        /// <summary>
        /// IDs of the error types (table tFehlerArt) the rules set on bookings. The minimal data of a
        /// new database holds a row for each.
        /// </summary>
        public static class FehlerArt
        {
            public static readonly Guid AutoKorrektur = new Guid("f0000000-0000-0000-0000-000000000001");
            public static readonly Guid KommtEintragFehlt = new Guid("f0000000-0000-0000-0000-000000000002");
            public static readonly Guid GehtEintragFehlt = new Guid("f0000000-0000-0000-0000-000000000003");
            public static readonly Guid StempelEintragÜberfällig = new Guid("f0000000-0000-0000-0000-000000000004");
            public static readonly Guid FehlenderAbsenzEintrag = new Guid("f0000000-0000-0000-0000-000000000005");
            public static readonly Guid AutoAbsenz = new Guid("f0000000-0000-0000-0000-000000000006");
            public static readonly Guid Ruhezeit = new Guid("f0000000-0000-0000-0000-000000000007");
            public static readonly Guid ÜberschneidungVonZeiteinträgen = new Guid("f0000000-0000-0000-0000-000000000008");
            public static readonly Guid BlockzeitVerletzt = new Guid("f0000000-0000-0000-0000-000000000009");
            public static readonly Guid SperrzeitVerletzt = new Guid("f0000000-0000-0000-0000-00000000000a");
            public static readonly Guid AutomatischerZuschlag = new Guid("f0000000-0000-0000-0000-00000000000b");
            public static readonly Guid GZSaldoVerletzt = new Guid("f0000000-0000-0000-0000-00000000000c");
            public static readonly Guid MaximaleArbeitszeitÜberschritten = new Guid("f0000000-0000-0000-0000-00000000000d");
            public static readonly Guid MaximaleArbeitszeitProWocheÜberschritten = new Guid("f0000000-0000-0000-0000-00000000000e");
            public static readonly Guid BezahltePauseÜberschritten = new Guid("f0000000-0000-0000-0000-00000000000f");
            public static readonly Guid PausenregelungVerletzt = new Guid("f0000000-0000-0000-0000-000000000010");
            public static readonly Guid Vorholzeit = new Guid("f0000000-0000-0000-0000-000000000011");
        }
    }
}
