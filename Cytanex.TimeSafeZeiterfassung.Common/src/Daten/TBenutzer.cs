/*
 * Holds one employee record as an Entity Framework entity: the mapped columns and navigation
 * collections sit in the Spalten and Beziehungen regions, while the NotMapped properties wrap them
 * for application code. Most wrapper setters raise one or both of two private flags, a general
 * change flag and a sync flag. The LetzteAenderung and LetzteModifikation setters accept a stamp
 * only while their flag is raised, then clear it. A formatted display name is built from a shared
 * template and cached until a name-relevant setter clears it. Views over closings, working-time
 * models and org units are recomputed by LINQ on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Formatierung;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// The debugger display reads _Name, so inspecting an instance runs the name formatting, which
    /// reads the primary org unit's name.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("tBenutzer {_Name} ")]
    [Table("tBenutzer")]
    public class TBenutzer : IDatenObjekt
    {
        #region Ergänzungen
        /// <summary>
        /// Change flag: raised by the wrapper setters that edit stored data, and consumed and
        /// cleared only by the LetzteAenderung setter.
        /// </summary>
        private bool mMarkiereFürÄnderung = false;
        /// <summary>
        /// Cache for _Name; null means the next read rebuilds it.
        /// </summary>
        private string mName;
        /// <summary>
        /// True for entity instances; the name-only constructor sets it false so _Name returns the
        /// surname without applying the template.
        /// </summary>
        private bool mFormatieren = true;

        [NotMapped]
        public TBenutzer Instanz
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// The column holds a byte; AlsBool and AlsByte translate in both directions. Only the
        /// change flag is raised here, not the sync flag.
        /// </summary>
        [NotMapped]
        public bool InAnwesenheitsübersichtAusblenden
        {
            get
            {
                return inanwesenheitsuebersichtausblendenByte.AlsBool();
            }
            set
            {
                inanwesenheitsuebersichtausblendenByte = value.AlsByte();
                MarkiereFürÄnderung();
            }
        }

        /// <summary>
        /// Plain pass-through to the mapped column, which defaults to true for new instances; like
        /// the personal calendar switch below, it raises only the change flag.
        /// </summary>
        [NotMapped]
        public bool ExchangeAllgKalenderAbgleichen
        {
            get
            {
                return ExchangeAllgKalenderAbgleichenDB;
            }
            set
            {
                ExchangeAllgKalenderAbgleichenDB = value;
                MarkiereFürÄnderung();
            }
        }

        [NotMapped]
        public bool ExchangeKalenderAbgleichen
        {
            get
            {
                return ExchangeKalenderAbgleichenDB;
            }
            set
            {
                ExchangeKalenderAbgleichenDB = value;
                MarkiereFürÄnderung();
            }
        }

        /// <summary>
        /// The stamp is accepted only while the change flag is up. After one accepted write the
        /// flag drops, so a second write without a fresh edit is silently ignored; callers must
        /// edit first and stamp afterwards.
        /// </summary>
        [NotMapped]
        public string LetzteAenderung
        {
            get
            {
                return LetzteÄnderung;
            }
            set
            {
                if (mMarkiereFürÄnderung)
                {
                    LetzteÄnderung = value;
                    mMarkiereFürÄnderung = false;
                }
            }
        }

        /// <summary>
        /// Changing the key raises both flags, so it counts as a sync-relevant edit.
        /// </summary>
        [NotMapped]
        public Guid Id
        {
            get
            {
                return IDDB;
            }
            set
            {
                IDDB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }

        /// <summary>
        /// Sync flag: set by setters of sync-relevant fields and by outside callers through
        /// MarkiereFürAbgleich, and consumed by the LetzteModifikation setter.
        /// </summary>
        private bool mMarkiereFürAbgleich = false;
        public void MarkiereFürAbgleich()
        {
            mMarkiereFürAbgleich = true;
        }

        private void MarkiereFürÄnderung()
        {
            mMarkiereFürÄnderung = true;
        }
        #endregion

        #region Nicht in der Datenbank gespeicherte Felder

        #region Aktiv
        /// <summary>
        /// Stored as a byte. An inactive user counts as having left in IstAusgetreten, regardless
        /// of any exit date, and gets a "+" prefix when _Name is built.
        /// </summary>
        [NotMapped]
        public bool Aktiv
        {
            get
            {
                return AktivDB.AlsBool();
            }
            set
            {
                AktivDB = value.AlsByte();
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region AustrittsDatum
        [NotMapped]
        public DateTime? AustrittsDatum
        {
            get
            {
                return AustrittsDatumDB;
            }
            set
            {
                AustrittsDatumDB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region Authentifizierungsmodus
        [NotMapped]
        public int Authentifizierungsmodus
        {
            get
            {
                return AuthentifizierungsmodusDB;
            }
            set
            {
                AuthentifizierungsmodusDB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region GeraeteBenutzerNr
        [NotMapped]
        public int GeraeteBenutzerNr
        {
            get
            {
                return GeräteBenutzerNr;
            }
            set
            {
                GeräteBenutzerNr = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region Fingerabdruck1v2006
        /// <summary>
        /// The four fingerprint values are stored in text columns, and each of their setters raises
        /// both flags.
        /// </summary>
        [NotMapped]
        public string Fingerabdruck1V2006
        {
            get
            {
                return fingerabdruck1v2006DB;
            }
            set
            {
                fingerabdruck1v2006DB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region Fingerabdruck2v2006
        [NotMapped]
        public string Fingerabdruck2V2006
        {
            get
            {
                return fingerabdruck2v2006DB;
            }
            set
            {
                fingerabdruck2v2006DB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region Fingerabdruck1v2007
        [NotMapped]
        public string Fingerabdruck1V2007
        {
            get
            {
                return fingerabdruck1v2007DB;
            }
            set
            {
                fingerabdruck1v2007DB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region Fingerabdruck2v2007
        [NotMapped]
        public string Fingerabdruck2V2007
        {
            get
            {
                return fingerabdruck2v2007DB;
            }
            set
            {
                fingerabdruck2v2007DB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region GeraeteKartenNr
        /// <summary>
        /// Input is normalised through IstKartennummerOK before it is stored. A value that is
        /// neither empty, decimal nor hexadecimal throws a plain Exception, leaving the stored
        /// number and both flags untouched.
        /// </summary>
        [NotMapped]
        public string GeraeteKartenNr
        {
            get
            {
                return GeräteKartenNr;
            }
            set
            {
                string lBereinigt;
                if (!IstKartennummerOK(value, out lBereinigt))
                    throw new Exception("Ungültiger Wert für Karten-Nr.");

                GeräteKartenNr = lBereinigt;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }

        /// <summary>
        /// Decimal is tried before hexadecimal, so an all-digit input such as "00123" becomes "123"
        /// and is never read as hex. Input with hex letters, e.g. "0a1F", fails the decimal parse,
        /// parses as 0xA1F and comes back as "A1F". Null or empty yields an empty string and counts
        /// as valid. Anything else, such as values beyond the ulong range or a "0x" prefix, returns
        /// false with the input echoed back unchanged.
        /// </summary>
        public static bool IstKartennummerOK(string pWert, out string pResultat)
        {
            if (string.IsNullOrEmpty(pWert)) { pResultat = string.Empty; return true; }

            // Dezimal-Zahl?
            ulong u;
            if (ulong.TryParse(pWert, out u)) { pResultat = u.ToString(); return true; }

            // Hexadezimal-Zahl?
            if (ulong.TryParse(pWert, System.Globalization.NumberStyles.HexNumber, null, out u)) { pResultat = u.ToString("X").ToUpper(); return true; }

            pResultat = pWert;
            return false;
        }
        #endregion

        #region GeraetePasswort
        [NotMapped]
        public string GeraetePasswort
        {
            get
            {
                return GerätePasswort;
            }
            set
            {
                GerätePasswort = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region LetzteModifikation
        /// <summary>
        /// Works like LetzteAenderung but is guarded by the sync flag: the timestamp is taken only
        /// after a sync-relevant edit, and that write clears the flag.
        /// </summary>
        [NotMapped]
        public DateTime LetzteModifikation
        {
            get
            {
                return LetzteModifikationDB;
            }
            set
            {
                if (mMarkiereFürAbgleich)
                {
                    LetzteModifikationDB = value;
                    mMarkiereFürAbgleich = false;
                }
            }
        }
        #endregion

        #region Nachname
        /// <summary>
        /// Name parts reset the cached display name so the next _Name read rebuilds it from the
        /// template.
        /// </summary>
        [NotMapped]
        public string Nachname
        {
            get
            {
                return NachnameDB;
            }
            set
            {
                NachnameDB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
                mName = null;
            }
        }
        #endregion

        #region PersonalNummer
        [NotMapped]
        public string PersonalNummer
        {
            get
            {
                return PersonalNummerDB;
            }
            set
            {
                PersonalNummerDB = value;
                MarkiereFürÄnderung();
                MarkiereFürAbgleich();
                mName = null;
            }
        }
        #endregion

        #region Prüfpunkt
        /// <summary>
        /// The setter can only move the checkpoint backwards; a later value is ignored. The result
        /// is then raised to the latest closing date, if any, and to
        /// Konstanten.DatumInitialisierung. Example: stored day 10, value day 3 and latest closing
        /// day 5 give day 5. With no closing, GetValueOrDefault returns the checkpoint itself, so
        /// that comparison never fires. No flag is raised.
        /// </summary>
        [NotMapped]
        public DateTime Pruefpunkt
        {
            get
            {
                return PruefpunktDB;
            }
            set
            {
                if (value < PruefpunktDB)
                    PruefpunktDB = value;

                if (PruefpunktDB < DatumLetzterAbschluss.GetValueOrDefault(PruefpunktDB))
                    PruefpunktDB = DatumLetzterAbschluss.GetValueOrDefault(PruefpunktDB);

                if (PruefpunktDB < Konstanten.DatumInitialisierung)
                    PruefpunktDB = Konstanten.DatumInitialisierung;
            }
        }

        /// <summary>
        /// Unlike the Pruefpunkt setter, this assigns the date outright, so it can also move the
        /// checkpoint forwards. The same two lower bounds are then applied.
        /// </summary>
        public void PrüfungIstErfolgt(DateTime pDatum)
        {
            PruefpunktDB = pDatum;

            if (PruefpunktDB < DatumLetzterAbschluss.GetValueOrDefault(PruefpunktDB))
                PruefpunktDB = DatumLetzterAbschluss.GetValueOrDefault(PruefpunktDB);

            if (PruefpunktDB < Konstanten.DatumInitialisierung)
                PruefpunktDB = Konstanten.DatumInitialisierung;
        }
        #endregion

        #region Vorname
        [NotMapped]
        public string Vorname
        {
            get
            {
                return VornameDB;
            }
            set
            {
                VornameDB = value;
                MarkiereFürAbgleich();
                MarkiereFürÄnderung();
                mName = null;
            }
        }
        #endregion

        #region WebBenutzerName
        /// <summary>
        /// The web login name and password raise only the change flag; the login name is also one
        /// of the display-name template fields.
        /// </summary>
        [NotMapped]
        public string _WebBenutzerName
        {
            get
            {
                return WebBenutzerName;
            }
            set
            {
                WebBenutzerName = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region WebPasswort
        [NotMapped]
        public string _WebPasswort
        {
            get
            {
                return WebPasswort;
            }
            set
            {
                WebPasswort = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region EMailAdresse
        /// <summary>
        /// The getter trims surrounding whitespace but the setter stores the value as given, so the
        /// column can keep padding that readers never see.
        /// </summary>
        [NotMapped]
        public string EMailAdresse
        {
            get
            {
                if (this.emailadresseDB == null)
                    return null;
                else
                    return this.emailadresseDB.Trim();
            }
            set
            {
                emailadresseDB = value;
                MarkiereFürÄnderung();
                mName = null;
            }
        }
        #endregion

        #region KostenstellenId
        /// <summary>
        /// This is only the key; IstKostenstelleZugeordnet checks the navigation property, not this
        /// value. Only the change flag is raised.
        /// </summary>
        [NotMapped]
        public Guid? KostenstellenID
        {
            get
            {
                return KostenstellenIDDB;
            }
            set
            {
                KostenstellenIDDB = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region TBerechtigung
        /// <summary>
        /// The permission key and its navigation are set independently; neither setter touches the
        /// other.
        /// </summary>
        [NotMapped]
        public Guid BerechtigungID
        {
            get
            {
                return BerechtigungIDDB;
            }

            set
            {
                BerechtigungIDDB = value;
                MarkiereFürÄnderung();
            }
        }

        [NotMapped]
        public TBerechtigung TBerechtigung
        {
            get
            {
                return tBerechtigungDB;
            }
            set
            {
                tBerechtigungDB = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region TOrgEinheit
        /// <summary>
        /// Primary org unit key. _Orgeinheiten filters this key out of the additional units, and
        /// the display name reads the unit's name through the navigation property.
        /// </summary>
        [NotMapped]
        public Guid _OrgEinheit
        {
            get
            {
                return OrgEinheitID;
            }
            set
            {
                OrgEinheitID = value;
                MarkiereFürÄnderung();
                MarkiereFürAbgleich();
                mName = null;
            }
        }

        [NotMapped]
        public TOrgEinheit TOrgEinheit
        {
            get
            {
                return tOrgEinheitDB;
            }
            set
            {
                tOrgEinheitDB = value;
                MarkiereFürÄnderung();
                MarkiereFürAbgleich();
                mName = null;
            }
        }
        #endregion


        #region TKostenstelle
        /// <summary>
        /// Unlike KostenstellenID, assigning the navigation also raises the sync flag.
        /// </summary>
        [NotMapped]
        public TKostenstelle TKostenstelle
        {
            get
            {
                return tKostenstelleDB;
            }
            set
            {
                tKostenstelleDB = value;
                MarkiereFürÄnderung();
                MarkiereFürAbgleich();
            }
        }


        [NotMapped]
        public bool IstKostenstelleZugeordnet
        {
            get
            {
                return TKostenstelle != null;
            }
        }
        #endregion

        #region Passbild
        /// <summary>
        /// Separate entity holding the picture bytes; Passbild reads and writes through it.
        /// </summary>
        public virtual TBenutzerPassbild TBenutzerPassbild { get; set; }

        /// <summary>
        /// Each read decodes the stored bytes into a new Bitmap, which the caller owns and should
        /// dispose. The MemoryStream is left open because GDI+ needs the source stream for as long
        /// as the bitmap lives.
        /// </summary>
        [NotMapped]
        public System.Drawing.Image Passbild
        {
            get
            {
                var lBytes = TBenutzerPassbild?.passbildBytes;

                if (lBytes == null)
                    return null;
                else
                {
                    var lMemStrm = new System.IO.MemoryStream(lBytes) { Position = 0 };
                    return new System.Drawing.Bitmap(lMemStrm);
                }
            }

            // TBenutzerPassbild must already be assigned, because both branches write into it. Any
            // image is copied into a Bitmap and re-encoded as JPEG, so the stored bytes never keep
            // the source format. Null clears the bytes.
            set
            {
                if (value == null)
                {
                    TBenutzerPassbild.passbildBytes = null;
                }
                else
                {
                    var lBitmap = new System.Drawing.Bitmap(value);
                    var lMemStrm = new System.IO.MemoryStream { Position = 0 };
                    lBitmap.Save(lMemStrm, System.Drawing.Imaging.ImageFormat.Jpeg);

                    TBenutzerPassbild.passbildBytes = lMemStrm.ToArray();
                }
                MarkiereFürÄnderung();
                MarkiereFürAbgleich();
            }
        }

        /// <summary>
        /// Decodes the picture only to read its size and disposes it afterwards. The size uses
        /// integer kilobytes: 80000 bytes give 80000 / 1024 = 78, so a 640x480 picture shows as
        /// "640x480 (78kB)".
        /// </summary>
        [NotMapped]
        public string PassbildInfos
        {
            get
            {
                using (var lBild = Passbild)
                {
                    if (lBild == null)
                        return "- - -";

                    return string.Format("{0}x{1} ({2}kB)", lBild.Width, lBild.Height, TBenutzerPassbild.passbildBytes.Length / 1024);
                }
            }
        }

        /// <summary>
        /// A missing picture counts as acceptable. Otherwise width and height must each lie between
        /// 100 and 1000 pixels inclusive, and the stored bytes must not exceed 524288 (512 KiB). A
        /// 1001x800 picture or a 600 KiB file fails.
        /// </summary>
        [NotMapped]
        public bool PassbildInfosSindOK
        {
            get
            {
                using (var lBild = Passbild)
                {
                    if (lBild == null) return true;

                    // Sanity-Check
                    if (lBild.Width > 1000) return false;
                    if (lBild.Width < 100) return false;

                    if (lBild.Height > 1000) return false;
                    if (lBild.Height < 100) return false;

                    if (TBenutzerPassbild.passbildBytes.Length > 512L * 1024) return false;

                    return true;
                }
            }
        }

        [NotMapped]
        public bool PassbildInfosSindNichtOK
        {
            get
            {
                return !PassbildInfosSindOK;
            }
        }
        #endregion

        #region GrafischenMitarbeiterstatus
        /// <summary>
        /// Inactivity wins over any date. With an exit date, the user counts as gone only when that
        /// date is strictly before the given day's midnight. On the exit day itself the user is
        /// still present; from the next day on, the user has left.
        /// </summary>
        public bool IstAusgetreten(DateTime pPerDatum)
        {
            // Inaktiv?
            if (!Aktiv) return true;

            if (!AustrittsDatumDB.HasValue) return false;
            if (AustrittsDatumDB < pPerDatum.Date) return true;

            return false;
        }
        #endregion

        #region Name
        /// <summary>
        /// Returns the cached string when one is present. The setters of Nachname, Vorname,
        /// PersonalNummer, EMailAdresse, _OrgEinheit and TOrgEinheit clear that cache.
        /// </summary>
        [NotMapped]
        public string _Name
        {
            get
            {
                if (mName != null) return mName;

                // Das Format des Names gibt es auch im Html/Js. Die Datenstrukturen sind die gleichen. Wenn man hier etwas ändert, ist auch eine Anpassung im Html/Js notwendig.

                if (mFormatieren)
                {
                    // Each placeholder token from Mitarbeiter.Feld is replaced with the matching
                    // field. A null field removes its token, since string.Replace treats a null
                    // replacement as empty. The primary org unit navigation must be loaded, as its
                    // Name is read directly.
                    string lFormat = Mitarbeiter._Name;
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._Nachname_.ToString(), NachnameDB);
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._Vorname_.ToString(), VornameDB);
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._PersNr_.ToString(), PersonalNummerDB);
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._OrgEinheit_.ToString(), tOrgEinheitDB.Name);
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._EMail_.ToString(), EMailAdresse);
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._Benutzername_.ToString(), WebBenutzerName);
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._TelefonDirekt_.ToString(), TelefonDirekt);
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._TelefonIntern_.ToString(), TelefonIntern);
                    lFormat = lFormat.Replace(Mitarbeiter.Feld._BadgeIdentifikationsNr_.ToString(), GeraeteKartenNr);

                    if (!Aktiv)
                        lFormat = "+" + lFormat; // Ausgetretene werden sortiert unten angezeigt.

                    // Trimming removes spaces that empty placeholders leave at either end, but
                    // gaps inside the string remain.
                    lFormat = lFormat.Trim();

                    mName = lFormat;
                    return mName;
                }
                else
                {
                    // Name-only instances skip the template and need no org unit.
                    mName = NachnameDB;
                    return mName;
                }
            }
        }
        #endregion

        #region TelefonDirekt
        /// <summary>
        /// Phone numbers, address, notes, private mail, birth date and AHV number all follow one
        /// pattern: a public backing property plus a wrapper whose setter raises only the change
        /// flag.
        /// </summary>
        public string mTelefonDirekt { get; set; }

        [NotMapped]
        public string TelefonDirekt
        {
            get
            {
                return mTelefonDirekt;
            }
            set
            {
                mTelefonDirekt = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region TelefonIntern
        public string mTelefonIntern { get; set; }

        [NotMapped]
        public string TelefonIntern
        {
            get
            {
                return mTelefonIntern;
            }
            set
            {
                mTelefonIntern = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region TelefonPrivat
        public string mTelefonPrivat { get; set; }

        [NotMapped]
        public string TelefonPrivat
        {
            get
            {
                return mTelefonPrivat;
            }
            set
            {
                mTelefonPrivat = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region TelefonMobil
        public string mTelefonMobil { get; set; }

        [NotMapped]
        public string TelefonMobil
        {
            get
            {
                return mTelefonMobil;
            }
            set
            {
                mTelefonMobil = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region Adresse
        public string mAdresse { get; set; }

        [NotMapped]
        public string Adresse
        {
            get
            {
                return mAdresse;
            }
            set
            {
                mAdresse = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region Notizen
        public string mNotizen { get; set; }

        [NotMapped]
        public string Notizen
        {
            get
            {
                return mNotizen;
            }
            set
            {
                mNotizen = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region EMailPrivat
        public string mEMailPrivat { get; set; }

        [NotMapped]
        public string EMailPrivat
        {
            get
            {
                return mEMailPrivat;
            }
            set
            {
                mEMailPrivat = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region PrivateMailVerwenden
        public bool mPrivateMailVerwenden { get; set; }

        [NotMapped]
        public bool VerwendePrivEmailFürMailVersand
        {
            get
            {
                return mPrivateMailVerwenden;
            }
            set
            {
                mPrivateMailVerwenden = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region Geburtsdatum
        public DateTime? mGeburtsdatum { get; set; }

        [NotMapped]
        public DateTime? Geburtsdatum
        {
            get
            {
                return mGeburtsdatum;
            }
            set
            {
                mGeburtsdatum = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region AHVNummer
        public string mAHVNummer { get; set; }

        [NotMapped]
        public string AHVNummer
        {
            get
            {
                return mAHVNummer;
            }
            set
            {
                mAHVNummer = value;
                MarkiereFürÄnderung();
            }
        }
        #endregion

        #region MailVersandListe
        /// <summary>
        /// The column holds the serialised list as text.
        /// </summary>
        [Column("MailVersand")]
        public string mMailVersand { get; set; }

        /// <summary>
        /// Every read deserialises a fresh object and falls back to an empty list when
        /// deserialisation yields null. Changing that object has no effect until it is assigned
        /// back through the setter.
        /// </summary>
        [NotMapped]
        public MailVersandListe MailVersandListe
        {
            get
            {
                return Common.Daten.SerialisierFunktionen.ErzeugeAusText<MailVersandListe>(mMailVersand) ?? new MailVersandListe();
            }
            set
            {
                mMailVersand = Common.Daten.SerialisierFunktionen.Serialisiere(value);
                MarkiereFürÄnderung();
            }
        }

        /// <summary>
        /// Read-modify-write: the getter returns a fresh object, so the entry is added to the local
        /// list and the whole list is serialised again through the setter, which also raises the
        /// change flag.
        /// </summary>
        public void Ergänze_MailVersandListe(MailVersand pMailVersand)
        {
            var lMailVersandListe = MailVersandListe;
            lMailVersandListe.Add(pMailVersand);
            MailVersandListe = lMailVersandListe;
        }
        #endregion

        #region ErsterAbschluss
        /// <summary>
        /// Null when there are no closings. Among equal dates, the underlying collection's order
        /// decides, since OrderBy is stable.
        /// </summary>
        [NotMapped]
        public TAbschluss ErsterAbschluss
        {
            get
            {
                return Abschlüsse.OrderBy(o => o.Datum).FirstOrDefault();
            }
        }
        #endregion

        #region DatumErsterAbschluss
        [NotMapped]
        public DateTime? DatumErsterAbschluss
        {
            get
            {
                return ErsterAbschluss?.Datum;
            }
        }
        #endregion

        #region LetzterAbschluss
        [NotMapped]
        public TAbschluss LetzterAbschluss
        {
            get
            {
                return Abschlüsse.OrderByDescending(o => o.Datum).FirstOrDefault();
            }
        }
        #endregion

        #region DatumLetzterAbschluss
        /// <summary>
        /// Serves as a lower bound for the checkpoint; null when no closing exists.
        /// </summary>
        [NotMapped]
        public DateTime? DatumLetzterAbschluss
        {
            get
            {
                return LetzterAbschluss?.Datum;
            }
        }
        #endregion

        #region AbschlüsseSortiertNachDatum
        [NotMapped]
        public List<TAbschluss> AbschlüsseSortiertNachDatum
        {
            get
            {
                return Abschlüsse.OrderBy(o => o.Datum).ToList();
            }
        }
        #endregion

        #region StartdatumÄnderbar
        /// <summary>
        /// Only a user with exactly one closing and one working-time model may have the start
        /// shifted, because the Startdatum setter moves just those two entries.
        /// </summary>
        [NotMapped]
        public bool StartdatumÄnderbar
        {
            get
            {
                return Abschlüsse.Count == 1 && ArbeitszeitModelle.Count == 1;
            }
        }
        #endregion

        #region Startdatum
        [NotMapped]
        public DateTime Startdatum
        {
            get
            {
                // Der Setter legt einen statischen Wert fest. Um diesen bei einem späteren erzeugen der BenutzerInfo beizubehalten, gibt es diese Zeilen. Wenn zwischenzeitlich
                // Änderungen am Start-Datum kommen, wird der statische Wert entsprechend angepasst.
                if (mStartDatum != null)
                    return mStartDatum.Value;

                // Without a cached value, the start comes from the earliest working-time model, so
                // at least one model must exist.
                mStartDatum = this.ErstesAZModell.GueltigAb;
                return mStartDatum.Value;
            }
            // When nothing is cached yet, the value is cached first, even if the check below then
            // throws. When the start is changeable, the only model starts on the value and the
            // only closing moves to the day before, so a start on day 10 puts the closing on day
            // 9. Otherwise a FacException with StartdatumUngültig is thrown.
            set
            {
                if (mStartDatum == null)
                {
                    mStartDatum = value;
                    MarkiereFürÄnderung();
                }

                if (StartdatumÄnderbar)
                {
                    ErstesAZModell.GueltigAb = value;
                    ErsterAbschluss.Datum = value.AddDays(-1);

                    mStartDatum = value;
                    MarkiereFürÄnderung();
                }
                else
                    throw new FacException(FacException.ExDetail.StartdatumUngültig, null, null);
            }
        }
        /// <summary>
        /// Cache behind Startdatum; null until the first read or write.
        /// </summary>
        public DateTime? mStartDatum { get; set; }
        #endregion

        #region ErstesAZModell
        /// <summary>
        /// The earliest model by GueltigAb, or null when the collection is empty.
        /// </summary>
        [NotMapped]
        public TBenutzerArbeitszeitModell ErstesAZModell
        {
            get
            {
                return ArbeitszeitModelle.OrderBy(o => o.GueltigAb).FirstOrDefault();
            }
        }
        #endregion

        #region AktuellestesAZModell
        /// <summary>
        /// The model with the latest GueltigAb, which may start after today; null when there are no
        /// models.
        /// </summary>
        [NotMapped]
        public TBenutzerArbeitszeitModell AktuellestesAZModell
        {
            get
            {
                return ArbeitszeitModelle.OrderByDescending(o => o.GueltigAb).FirstOrDefault();
            }
        }
        #endregion

        #region AZModelleSortiertNachDatum
        [NotMapped]
        public List<TBenutzerArbeitszeitModell> AZModelleSortiertNachDatum
        {
            get
            {
                return ArbeitszeitModelle.OrderBy(o => o.GueltigAb).ToList();
            }
        }
        #endregion

        #region CockpitDaten
        /// <summary>
        /// These four display values are plain in-memory properties: they raise no flags and are
        /// not stored.
        /// </summary>
        [NotMapped]
        public string CockpitDaten { get; set; }
        #endregion

        #region GültigesArbeitszeitModell
        [NotMapped]
        public string GültigesArbeitszeitModell { get; set; }
        #endregion

        #region SollzeitProWoche
        [NotMapped]
        public string SollzeitProWoche { get; set; }
        #endregion

        #region SollzeitProWocheInProzent
        [NotMapped]
        public string SollzeitProWocheInProzent { get; set; }
        #endregion

        #region WeitereOrgEinheiten
        [NotMapped]
        public ICollection<TOrgEinheit> _WeitereOrgEinheiten
        {
            get
            {
                return WeitereOrgEinheiten;
            }
            set
            {
                WeitereOrgEinheiten = value;
                MarkiereFürÄnderung();
            }
        }

        /// <summary>
        /// Includes the primary unit if it also sits in the additional collection, unlike
        /// _Orgeinheiten.
        /// </summary>
        [NotMapped]
        public string _WeitereOEs
        {
            get
            {
                var lOEListe = WeitereOrgEinheiten.OrderBy(lOrgEinheit => lOrgEinheit.Name).Select(lOrgEinheit => lOrgEinheit.Name);
                return string.Join(", ", lOEListe);
            }
        }

        /// <summary>
        /// The primary unit's name always comes first. It is followed by the additional units
        /// sorted by name, with the primary key filtered out so it is not listed twice. The primary
        /// navigation must be loaded.
        /// </summary>
        [NotMapped]
        public string _Orgeinheiten
        {
            get
            {
                List<string> lTemp = WeitereOrgEinheiten.Where(lOE => lOE.Id != OrgEinheitID).OrderBy(lOE => lOE.Name).Select(lOE => lOE.Name).ToList();
                lTemp.Insert(0, tOrgEinheitDB.Name);
                return string.Join(", ", lTemp.ToArray());
            }
        }
        #endregion

        #region OrgEinheiten
        /// <summary>
        /// Distinct removes the primary unit when the same instance, or one equal under its Equals,
        /// is also in WeitereOrgEinheiten. A null primary navigation adds a null entry.
        /// </summary>
        [NotMapped]
        public IEnumerable<TOrgEinheit> OrgEinheiten
        {
            get
            {
                List<TOrgEinheit> lÜbereinstimmungen = new List<TOrgEinheit>(WeitereOrgEinheiten);
                lÜbereinstimmungen.Add(TOrgEinheit);

                return lÜbereinstimmungen.Distinct();
            }
        }
        #endregion

        #region Sortierung
        [NotMapped]
        public int? Sortierung
        {
            get
            {
                return SortierungDB;
            }
            set
            {
                SortierungDB = value;
                MarkiereFürÄnderung();
            }
        }

        /// <summary>
        /// Sort key: the sort number padded to ten digits, then the display name. An unset number
        /// becomes int.MaxValue, so 7 gives "0000000007 Name" while null gives "2147483647 Name"
        /// and sorts after all smaller set values.
        /// </summary>
        [NotMapped]
        public string _Sortierung
        {
            get
            {
                int lSortierung = SortierungDB.GetValueOrDefault(int.MaxValue);
                return lSortierung.ToString("D10") + " " + this._Name;
            }
        }
        #endregion

        #region Stellvertretung
        /// <summary>
        /// Combines both deputy roles into a new list on each read. Null collections are skipped,
        /// and adding to the returned list changes nothing stored.
        /// </summary>
        [NotMapped]
        public virtual List<TStellvertretung> Stellvertretungen
        {
            get
            {
                List<TStellvertretung> lAlle = new List<TStellvertretung>();
                if (this.StellvertretungenAlsStellvertreter != null) lAlle.AddRange(this.StellvertretungenAlsStellvertreter);
                if (this.StellvertretungenAlsVertretener != null) lAlle.AddRange(this.StellvertretungenAlsVertretener);
                return lAlle;
            }
        }

        #endregion
        #endregion

        #region Konstruktor
        /// <summary>
        /// Initialises the navigation collections so a new user can be filled before it is saved;
        /// Plantage and the two deputy collections stay null.
        /// </summary>
        public TBenutzer()
        {
            this.Abschlüsse = new HashSet<TAbschluss>();
            this.tAntrag = new HashSet<TAntrag>();
            this.tAntrag1 = new HashSet<TAntrag>();
            this.ArbeitszeitModelle = new HashSet<TBenutzerArbeitszeitModell>();
            this.tBuchung = new HashSet<TBuchung>();
            this.tZeiteintrag = new HashSet<TZeiteintrag>();
            this.WeitereOrgEinheiten = new HashSet<TOrgEinheit>();
        }

        /// <summary>
        /// Builds a name-only instance with an empty Guid and formatting turned off. No collections
        /// are created, so only members that do not query closings, models or org units are usable
        /// on it.
        /// </summary>
        public TBenutzer(string pName)
        {
            NachnameDB = pName;
            IDDB = Guid.Empty;
            mFormatieren = false;
        }
        #endregion

        #region Spalten

        /// <summary>
        /// Primary key; the Id wrapper writes here and raises both flags.
        /// </summary>
        [Key]
        [Column("ID")]
        public Guid IDDB { get; set; }

        [Column("OrgEinheitID")]
        public Guid OrgEinheitID { get; set; }

        [Column("Vorname")]
        public string VornameDB { get; set; }

        /// <summary>
        /// Required marks the surname as mandatory for validation and for the schema.
        /// </summary>
        [Required]
        [Column("Nachname")]
        public string NachnameDB { get; set; }

        [Column("PersonalNummer")]
        public string PersonalNummerDB { get; set; }

        [Column("WebBenutzerName")]
        public string WebBenutzerName { get; set; }

        [Column("WebPasswort")]
        public string WebPasswort { get; set; }

        [Column("GeräteBenutzerNr")]
        public int GeräteBenutzerNr { get; set; }

        [Column("GerätePasswort")]
        public string GerätePasswort { get; set; }

        [Column("GeräteKartenNr")]
        public string GeräteKartenNr { get; set; }

        [Column("Aktiv")]
        public byte AktivDB { get; set; }

        [Column("AustrittsDatum")]
        public Nullable<System.DateTime> AustrittsDatumDB { get; set; }

        [Column("Authentifizierungsmodus")]
        public int AuthentifizierungsmodusDB { get; set; }

        /// <summary>
        /// The LetzteAenderung wrapper applies the change-flag guard; writing this property
        /// directly bypasses it.
        /// </summary>
        [Column("LetzteÄnderung")]
        public string LetzteÄnderung { get; set; }

        /// <summary>
        /// The LetzteModifikation wrapper applies the sync-flag guard; writing this property
        /// directly bypasses it.
        /// </summary>
        [Column("LetzteModifikation")]
        public System.DateTime LetzteModifikationDB { get; set; }

        [Column("BerechtigungID")]
        public Guid BerechtigungIDDB { get; set; }

        [Column("Pruefpunkt")]
        public DateTime PruefpunktDB { get; set; }

        [Column("fingerabdruck1v2006", TypeName = "text")]
        public string fingerabdruck1v2006DB { get; set; }

        [Column("fingerabdruck2v2006", TypeName = "text")]
        public string fingerabdruck2v2006DB { get; set; }

        [Column("fingerabdruck1v2007", TypeName = "text")]
        public string fingerabdruck1v2007DB { get; set; }

        [Column("fingerabdruck2v2007", TypeName = "text")]
        public string fingerabdruck2v2007DB { get; set; }

        [Column("tempwebkey")]
        public Guid? tempwebkey { get; set; }

        [Column("KostenstellenID")]
        public Guid? KostenstellenIDDB { get; set; }

        [Column("emailadresse")]
        public string emailadresseDB { get; set; }

        /// <summary>
        /// The default of true applies only to instances created in code; rows loaded from the
        /// database overwrite it.
        /// </summary>
        [Column("ExchangeKalenderAbgleichen")]
        public bool ExchangeKalenderAbgleichenDB { get; set; } = true;

        [Column("ExchangeAllgKalenderAbgleichen")]
        public bool ExchangeAllgKalenderAbgleichenDB { get; set; } = true;

        public string Funktion { get; set; }

        [Column("inanwesenheitsuebersichtausblenden")]
        public byte inanwesenheitsuebersichtausblendenByte { get; set; }

        #endregion

        #region Beziehungen
        public virtual ICollection<TAbschluss> Abschlüsse { get; set; }
        public virtual ICollection<TAntrag> tAntrag { get; set; }
        public virtual ICollection<TAntrag> tAntrag1 { get; set; }
        public virtual TBerechtigung tBerechtigungDB { get; set; }
        public virtual TKostenstelle tKostenstelleDB { get; set; }
        public virtual TOrgEinheit tOrgEinheitDB { get; set; }
        public virtual ICollection<TOrgEinheit> WeitereOrgEinheiten { get; set; }
        public virtual ICollection<TBenutzerArbeitszeitModell> ArbeitszeitModelle { get; set; }
        public virtual ICollection<TBuchung> tBuchung { get; set; }
        public virtual ICollection<TZeiteintrag> tZeiteintrag { get; set; }
        public virtual ICollection<TPlantag> Plantage { get; set; }
        public Nullable<System.DateTime> PlanAbschluss { get; set; }

        [Column("Sortierung")]
        public Nullable<int> SortierungDB { get; set; }

        public virtual ICollection<TStellvertretung> StellvertretungenAlsStellvertreter { get; set; }
        public virtual ICollection<TStellvertretung> StellvertretungenAlsVertretener { get; set; }
        public virtual ICollection<TAntrag> tAntragAlsStellvertreter { get; set; }

        #endregion
        #region ZeitStempel
        /// <summary>
        /// Entity Framework uses this row version as an optimistic concurrency token: a save fails
        /// when the row has changed since it was loaded.
        /// </summary>
        [Timestamp]
        public byte[] RowVersion { get; set; }
        #endregion

        #region Allgemein
        /// <summary>
        /// Uses the display name, so the template, the cache and the org-unit requirement of _Name
        /// all apply here.
        /// </summary>
        public override string ToString()
        {
            return this._Name;
        }
        #endregion
    }
}
