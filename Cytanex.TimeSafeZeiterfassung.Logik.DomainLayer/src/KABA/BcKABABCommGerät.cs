/*
 * Connects the time-tracking system to a KABA B-Comm server by exchanging files instead of talking
 * to a device. ZeiteinträgeLesen moves the server's booking file to a working copy and parses each
 * line into a BookingEintrag. It then matches card numbers and record types against employees and
 * stamp functions to build time entries. SpeichereBenutzerSaldoAufGerät goes the other way and
 * writes employee balances as a master record file in Windows-1252. Most other interface members
 * are empty or return constants, because the server handles the device side itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.KABA
{
    internal class BcKABABCommGerät : IGerät
    {
        private string mBookingFilename;
        private string mBookingKopie;
        private string mMasterRecordFilename;
        private int mLängeDerKABAKartenNr;

        /// <summary>
        /// Throws NotSupportedException through BestimmeLängeDerKABAKartenNr if the device has an
        /// unknown card number type.
        /// </summary>
        public BcKABABCommGerät(TGerät pGerät)
        {
            GeräteID = pGerät.Id;
            Identifikation = pGerät.Identifikation;
            ÜbernehmeGerätedaten(pGerät);
        }

        /// <summary>
        /// Can be called again to take over changed file names or card number type. The working
        /// copy is always placed next to the booking file as TSZBooking.temp.
        /// </summary>
        internal void ÜbernehmeGerätedaten(TGerät pGerät)
        {
            mBookingFilename = pGerät.KABABCommBookingFileName;
            mMasterRecordFilename = pGerät.KABABCommStammsatzFileName;
            mLängeDerKABAKartenNr = BestimmeLängeDerKABAKartenNr(pGerät);
            string lPath = Path.GetDirectoryName(mBookingFilename);
            mBookingKopie = Path.Combine(lPath, "TSZBooking.temp");
        }

        #region IGerät Members

        public string AdminPasswort
        { get { return ""; } }

        public string FirmwareVersion
        {
            get
            {
                return "";
            }
        }

        public int? FPPraezision { get; set; }

        public Guid GeräteID { get; set; }

        public string GeräteTyp { get { return "KABA B-Comm Server"; } }

        public bool BenutzerSpeichernIstNotwendig { get { return false; } }

        public bool GeräteDatenSpeichernNotwendig { get { return false; } }

        public bool GeräteUhrAbgleichenNotwendig { get { return false; } }

        public string Identifikation { get; private set; }

        public bool IstNeuVerbunden { get; set; }

        public int Lautstärke { get; set; }

        public DateTime LetzterUhrenAbgleich { get; set; }

        /// <summary>
        /// Ignores the passed comparison time and records the oldest write time of the terminal
        /// master record files instead, falling back to Konstanten.DatumInitialisierung when there
        /// is none.
        /// </summary>
        public void SetzeLetztenAbgleich(TGerät pGerät, DateTime pAktuellerGeräteAbgleich)
        {
            pGerät.LetzterAbgleichDB = (SucheDatumDerÄltestenKABADatei() ?? Konstanten.DatumInitialisierung);
        }

        public int Schliesszeit { get; set; }

        public string Serienummer { get; set; }

        public string Standardbeschreibung { get { return GeräteTyp; } }

        public int Standardfunktion { get; set; }

        public string TCPAdresse { get; set; }

        public int TCPPort { get; set; }

        public DateTime VerbindungAufgebautAm { get; set; }

        public int WiegandModus { get; set; }

        public string WillkommensText { get; set; }

        public void BeendeKommunikation()
        {

        }

        public void Dispose()
        {

        }

        public void GeräteDatenLesen()
        {

        }

        public void Initialisieren()
        {

        }

        public void SpeichereBenutzer(TBenutzer pBenutzer, bool pVorgängigLöschen, GlobaleDaten pGlobaleDaten)
        {

        }

        public void SpeichereBenutzerSaldoAufGerät(TSZDB pDB, IAbgleichLog pAbgleichLog, GlobaleDaten pGlobaleDaten, List<MitarbeiterSaldoInformation> pSaldoInformationen)
        {
            // Without a configured master record file, nothing is written and no balance update is
            // logged.
            if (string.IsNullOrEmpty(mMasterRecordFilename))
                return;

            string lStammsaetze = ErzeugeStammsatzDaten(pSaldoInformationen);
            SpeichereStammsatzDaten(lStammsaetze);

            // Logged only after the file has been written, so a failure during writing skips the
            // log entry.
            pAbgleichLog.SaldoUpdate(pDB, this, pGlobaleDaten.Uhr.AktuelleZeit);
        }

        public void SpeichereStempelfunktionen(List<TStempelFunktion> pStempelfunktionen)
        {

        }

        public void SpeichereGerätedaten()
        {

        }

        public void SpeichereZeitschema(Zeitschema pZeitschema)
        {

        }

        public void StarteKommunikation()
        {

        }

        public void UhrAbgleichen(DateTime pAktuelleZeit)
        {
            LetzterUhrenAbgleich = pAktuelleZeit;
        }

        /// <summary>
        /// If a working copy from an earlier call still exists, the move is skipped and that same
        /// copy is parsed again.
        /// </summary>
        public int ZeiteinträgeLesen(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            // Datenfile kopieren, damit es durch KABABCOMM weiter geschrieben werden kann
            VerschiebeDatei(mBookingFilename, mBookingKopie);

            List<BookingEintrag> lEinträge = LeseBookingFileEin(mBookingKopie);

            int lAnzahl = ErzeugeZeiteinträge(lEinträge, pDB, pGlobaleDaten);

            // The working copy is deleted only when no entries were created. Otherwise it stays,
            // and the next call re-reads it instead of moving a new booking file.
            if (lAnzahl <= 0)
                ZeiteinträgeLöschen(lAnzahl);

            return lAnzahl;
        }

        private int ErzeugeZeiteinträge(List<BookingEintrag> pBookingEinträge, TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            if (pBookingEinträge.Count <= 0)
                return 0;

            int lNeueZeiteinträge = 0;
            // Only employees with a device card number can be matched to a booking.
            List<TBenutzer> lAlleMitarbeiter = pDB.tBenutzer.Where(lMA => !string.IsNullOrEmpty(lMA.GeräteKartenNr)).ToList();

            TGerät lGerät = pDB.tGerät.Find(GeräteID);
            // Only visible, active stamp functions that are allowed for this device can be booked.
            List<TStempelFunktion> lStempelfunktionen = pDB.SucheStempelFunktionen(pSichtbar: true, pAktiv: true);
            BcGeräte.FiltereStempelfunktionenNachGerät(lGerät, lStempelfunktionen);

            foreach (BookingEintrag lBooking in pBookingEinträge)
            {
                string lBookingKartenNr;

                // The card number is taken from the booking's Daten field. The out value is still
                // used in the error message below when the check fails.
                TBenutzer lMitarbeiter = TBenutzer.IstKartennummerOK(lBooking.Daten, out lBookingKartenNr)
                    ? lAlleMitarbeiter.FirstOrDefault(o => o.GeräteKartenNr == lBookingKartenNr.ToString())
                    : null;


                if (lMitarbeiter == null)
                {
                    IAbgleichLog lLog = FacService.LiefereAbgleichLog(pGlobaleDaten);
                    // Unknown badges are logged as a device error and skipped without stopping the
                    // remaining bookings.
                    lLog.AllgemeinerGeräteFehler(pDB, this, new Exception("Unbekannter Badge: " + lBookingKartenNr), pGlobaleDaten.Uhr.AktuelleZeit);
                    continue;
                }

                // A Satzart that is not numeric cannot match a stamp function and is skipped.
                int lSatzart;
                if (!int.TryParse(lBooking.Satzart, out lSatzart))
                    continue;
                // A Satzart without a matching stamp function is skipped silently and is not
                // counted.
                TStempelFunktion lStempelfunktion = lStempelfunktionen.FirstOrDefault(o => o.FunktionsNummer == lSatzart);
                if (lStempelfunktion == null)
                    continue;

                TZeiteintrag lNeu = BcZeiteinträge.NeuerZeitEintrag(pDB);
                lNeu.Funktion = lStempelfunktion;
                lNeu.TGeraet = lGerät;
                lNeu.TerminalInfo = lBooking.GID_DID;
                lNeu.Zeitpunkt = lBooking.Zeitpunkt;
                lNeu.TBenutzer = lMitarbeiter;
                // The order matters. The function's order comes first, then optionally the
                // employee's last order data, and then any order, work step and cost centre set on
                // the stamp function override both.
                lNeu.TAuftrag = lNeu.Funktion.TAuftrag;

                // Übernehme zuletzt gebuchten Auftrag
                if (pGlobaleDaten.SystemEinstellungen.AuftragsdatenInHWTerminalsÜbernehmen)
                {
                    BcZeiteinträge.ÜbernehmeLetzteAuftragsdaten(pDB, lNeu);
                }

                if (lStempelfunktion.TAuftrag != null)
                    lNeu.TAuftrag = lStempelfunktion.TAuftrag;
                if (lStempelfunktion.TArbeitsschritt != null)
                    lNeu.TArbeitsschritt = lStempelfunktion.TArbeitsschritt;
                if (lStempelfunktion.TKostenstelle != null)
                    lNeu.TKostenstelle = lStempelfunktion.TKostenstelle;

                // A cost centre is always assigned, falling back to the device or employee
                // default.
                if (lNeu.TKostenstelle == null)
                    lNeu.TKostenstelle = BcKostenstelle.BestimmeStandardKostenstelle(lGerät, lMitarbeiter);

                // Counts created entries; saving them is left to the caller's database context.
                lNeueZeiteinträge++;
            }

            return lNeueZeiteinträge;
        }

        /// <summary>
        /// An existing target wins: the source is left untouched so an unprocessed copy is never
        /// overwritten.
        /// </summary>
        private void VerschiebeDatei(string pVon, string pNach)
        {
            if (File.Exists(pNach))
                return;
            if (File.Exists(pVon))
                File.Move(pVon, pNach);
        }

        /// <summary>
        /// Removes the working copy if present, so the next read moves a fresh booking file.
        /// </summary>
        public void ZeiteinträgeLöschen(int pAnzahl)
        {
            if (File.Exists(mBookingKopie))
            {
                File.Delete(mBookingKopie);
            }
        }

        private int BestimmeLängeDerKABAKartenNr(TGerät pGerät)
        {
            // A null type is treated as 0. Only three-byte (7 digits) and six-byte (14 digits)
            // card numbers are supported; every other value throws.
            Konstanten.KABAKartenNummerTyp lTyp = (Konstanten.KABAKartenNummerTyp)(pGerät.KABAKartenNummerTyp ?? 0);
            switch (lTyp)
            {
                case Konstanten.KABAKartenNummerTyp.DREI_BYTE: return 7;
                case Konstanten.KABAKartenNummerTyp.SECHS_BYTE: return 14;
                default:
                    throw new NotSupportedException($"Unbekannter KartenNummerTyp {lTyp}");
            }
        }

        /// <summary>
        /// Builds the master record text from a header line, one record per employee with a valid
        /// card number, and a closing line.
        /// </summary>
        private string ErzeugeStammsatzDaten(List<MitarbeiterSaldoInformation> pSaldoInformationen)
        {
            StringBuilder lMasterRecordSetup = new StringBuilder();
            lMasterRecordSetup.AppendLine("** Y1*******");
            foreach (var lMitarbeiter in pSaldoInformationen)
            {
                if (TBenutzer.IstKartennummerOK(lMitarbeiter.KartenNr, out string lKartenNr))
                {
                    // Example with length 7: card 12345 becomes 0012345. PadLeft never shortens,
                    // so card 12345678 stays 8 long and is dropped by the next check.
                    string lKABAKartenNr = lKartenNr.ToString().PadLeft(mLängeDerKABAKartenNr, '0');
                    if (lKABAKartenNr.Length <= mLängeDerKABAKartenNr)
                    {
                        string lDatum = lMitarbeiter.PerDatum.ToString(Konstanten.DatumsFormat.DatumKompakt);
                        string lGZSaldo = lMitarbeiter.GZSaldo;
                        // Only the part before the first 'x' is kept, e.g. "12x3" becomes "12"; a
                        // null balance stays null and F8 turns it into blanks.
                        string lUrlSaldo = lMitarbeiter.UrlSaldo?.Split('x').FirstOrDefault();
                        // A zero or missing third balance is written as an empty field rather than
                        // "0:00".
                        string lZK3Saldo = lMitarbeiter.ZK3Saldo == null || lMitarbeiter.ZK3Saldo == "0:00" ? "" : lMitarbeiter.ZK3Saldo;
                        string lMitarbeiterName = lMitarbeiter.Name;

                        string lZeile = $"** Y0{lKABAKartenNr}" +
                                        $"01600FFFF00{F8(lDatum)}{F8(lGZSaldo)}{F8(lUrlSaldo)}{F8(lZK3Saldo)}" +
                                        $"00000000000{lMitarbeiterName}";
                        // Pads the record to 174 characters before the trailing "0". PadRight does
                        // not truncate, so a long name makes the line longer.
                        lZeile = lZeile.PadRight(174, ' ');

                        lMasterRecordSetup.AppendLine(lZeile + "0");
                    }
                }
            }
            lMasterRecordSetup.AppendLine("** Y9");
            return lMasterRecordSetup.ToString();
        }

        /// <summary>
        /// Right-aligns a value in exactly 8 characters: null becomes 8 blanks, "1:30" becomes "
        /// 1:30", and "123456789" is cut to "12345678".
        /// </summary>
        private static string F8(string pString)
        {
            if (pString == null)
                pString = "";
            // In Feld ZK1-20 modifizierbare Felder bis 8 Stellen einschreiben.
            pString = pString.PadLeft(totalWidth: 8);
            // Immer in 8er Blöcken auffüllen
            pString = pString.Substring(0, 8);
            return pString;
        }

        private void SpeichereStammsatzDaten(string pKABAStammsatz)
        {
            // The old file is deleted first, so each call fully replaces the previous master
            // records.
            if (File.Exists(mMasterRecordFilename))
                File.Delete(mMasterRecordFilename);

            File.WriteAllText(mMasterRecordFilename, pKABAStammsatz, Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Parses one booking line by fixed positions; each field read advances the shared index.
        /// </summary>
        private class BookingEintrag
        {
            public BookingEintrag(string pBookingZeile)
            {
                int lIndex = 0;

                // Achtung, die Reihenfolge der Anweisungen ist wichtig, da hier die Indexadresse vorgerückt wird
                int byte1 = (TeilDesStrings(ref lIndex, 1, pBookingZeile).ToCharArray())[0] - 64;
                // Each identifier character is converted by subtracting 64 from its code, so 'A'
                // gives 01 and 'B' gives 02, and GID_DID becomes "01/02".
                string lgid = byte1.ToString("00");
                int byte2 = (TeilDesStrings(ref lIndex, 1, pBookingZeile).ToCharArray())[0] - 64;
                string ldid = byte2.ToString("00");
                GID_DID = $"{lgid}/{ldid}";
                Betriebsart = TeilDesStrings(ref lIndex, 1, pBookingZeile);
                Satzart = TeilDesStrings(ref lIndex, 2, pBookingZeile);
                Uhrkennung = TeilDesStrings(ref lIndex, 1, pBookingZeile);

                string lZeitpunkt;
                // The clock code decides the layout. Codes 0, 1, 4 and 5 carry a 10-digit time
                // without seconds, so "00" is appended. Codes 2, 3, 6 and 7 carry all 12 digits.
                // Codes 4 to 7 are followed by a 6-character operator language. Any other code
                // throws NotSupportedException, which the file reader does not catch.
                switch (Uhrkennung)
                {
                    case "0":
                    case "1":
                        lZeitpunkt = TeilDesStrings(ref lIndex, 10, pBookingZeile) + "00";
                        break;
                    case "2":
                    case "3":
                        lZeitpunkt = TeilDesStrings(ref lIndex, 12, pBookingZeile);
                        break;
                    case "4":
                    case "5":
                        lZeitpunkt = TeilDesStrings(ref lIndex, 10, pBookingZeile) + "00";
                        Bedienersprache = TeilDesStrings(ref lIndex, 6, pBookingZeile);
                        break;
                    case "6":
                    case "7":
                        lZeitpunkt = TeilDesStrings(ref lIndex, 12, pBookingZeile);
                        Bedienersprache = TeilDesStrings(ref lIndex, 6, pBookingZeile);
                        break;
                    default:
                        throw new NotSupportedException($"Uhrkennung {Uhrkennung} unbekannt");
                }
                // Throws FormatException if the time field is not exactly yyMMddHHmmss; the
                // reader skips such a line.
                Zeitpunkt = DateTime.ParseExact(lZeitpunkt, "yyMMddHHmmss", null);

                Fehlerkennung = TeilDesStrings(ref lIndex, 1, pBookingZeile);
                // Taking 999 characters takes whatever remains of the line after the error code.
                Daten = TeilDesStrings(ref lIndex, 999, pBookingZeile);
            }

            #region Hilfsmethoden

            /// <summary>
            /// Clamps the length to the characters remaining, so a short line yields a shortened
            /// last field instead of failing.
            /// </summary>
            private string TeilDesStrings(ref int pIndex, int pLänge, string pString)
            {
                if (pIndex + pLänge > pString.Length)
                    pLänge = pString.Length - pIndex;

                string lResult = pString.Substring(pIndex, pLänge);
                pIndex += pLänge;

                return lResult;
            }

            #endregion

            #region Eigenschaften

            public string GID_DID { get; private set; }
            /// <returns>
            /// 0: normale Bedienung
            /// 1: Spezialmodus aktiviert (Service-Login, Service-Logout)
            /// </returns>
            public string Betriebsart { get; private set; }

            /// <returns>
            /// 31: Stempelfunktion ACK Nachricht
            /// </returns>
            public string Satzart { get; private set; }

            public string Uhrkennung { get; private set; }

            public DateTime Zeitpunkt { get; private set; }

            public string Bedienersprache { get; private set; }

            /// <returns>
            /// 0: kein Fehler
            /// 1: MSB unbekannt (Kartenfehler)
            /// 2: Fremdsystemnummer fehlerhaft (Kartenfehler)
            /// 3: unbekannter Finger im Fingrprint gefunden (Leser liest Kartennummer)
            /// </returns>
            public string Fehlerkennung { get; private set; }

            public string Daten { get; private set; }
            #endregion
        }

        /// <summary>
        /// A missing file gives an empty list. Lines failing with FormatException are dropped, and
        /// any other exception ends reading for the whole file.
        /// </summary>
        private List<BookingEintrag> LeseBookingFileEin(string pDateiname)
        {
            var lEinträge = new List<BookingEintrag>();

            if (!File.Exists(pDateiname))
                return lEinträge;

            string[] lBookings = File.ReadAllLines(pDateiname);
            foreach (string lBooking in lBookings)
            {
                try
                {
                    lEinträge.Add(new BookingEintrag(lBooking));
                }
                catch (FormatException)
                {
                }
            }

            return lEinträge;
        }

        /// <summary>
        /// Looks only in the master record file's directory for files named
        /// terminal*.masterRecordDown; without a master record file, the list stays empty.
        /// </summary>
        private DateTime? SucheDatumDerÄltestenKABADatei()
        {
            List<string> lTerminalDateien = new List<string>();
            if (!string.IsNullOrEmpty(mMasterRecordFilename))
            {
                string lDir = Path.GetDirectoryName(mMasterRecordFilename);

                lTerminalDateien.AddRange(Directory.GetFiles(lDir, "terminal*.masterRecordDown"));
            }

            return SucheDatumderÄltestenDatei(lTerminalDateien);
        }

        /// <summary>
        /// Returns the earliest LastWriteTime among the files, or null for an empty list.
        /// DateTime.MaxValue serves as the start value so the first file always sets the result.
        /// </summary>
        private static DateTime? SucheDatumderÄltestenDatei(List<string> pTerminalDateien)
        {
            DateTime? lResult = null;
            foreach (string lDat in pTerminalDateien)
            {
                FileInfo lFI = new FileInfo(lDat);
                DateTime lGeändert = lFI.LastWriteTime;
                if (lGeändert < (lResult ?? DateTime.MaxValue))
                    lResult = lGeändert;
            }

            return lResult;
        }

        #endregion
    }
}
