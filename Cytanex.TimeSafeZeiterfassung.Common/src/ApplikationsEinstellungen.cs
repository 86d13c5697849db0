/*
 * Holds the per-installation settings that are stored in the configuration file, and loads and
 * saves them through SpeicherbaresObjekt. Most setters set the dirty flag mGeändert. Speichern
 * writes only while that flag is set, and Lesen clears it after loading, so a freshly read object
 * is not written back. Lesen looks for the file in the given directory or the application
 * directory, and falls back to CommonApplicationData. The database connection string is kept with
 * its password encrypted; TimeSafeConnection decrypts it on first read and caches the result.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex4.Common;
using Cytanex4.Common.Utilities;
using System.Linq.Expressions;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Einstellungen der Anwendung, gespeichert in der Konfigurationsdatei
    /// </summary>
    public class ApplikationsEinstellungen : SpeicherbaresObjekt
    {
        /// <summary>
        /// Cache of the connection string with its password decrypted. It is private, so it is
        /// never serialized; only TimeSafeConnectionString is.
        /// </summary>
        private string mConnString;
        private bool mAbgleichStarten;
        /// <summary>
        /// These auto-properties do not set mGeändert, so changing only them does not make
        /// Speichern write.
        /// </summary>
        public bool ExchangeAbgleichAktiviert { get; set; } = true;
        public bool MailversandAktiviert { get; set; } = true;
        public bool GeräteAbgleichAktiviert { get; set; } = true;
        private const string mKonfigurationsDateiName = "TimeSafeZeiterfassung.config";

        /// <summary>
        /// Dirty flag tested by Speichern, set by most setters and cleared after loading and after
        /// a successful save.
        /// </summary>
        private bool mGeändert = false; //von Verarbeitungsorganisation bei jeder Änderung gesetzt.

        private int mPCLeserTyp = 0;
        private bool mWebClientDeutschSchweizTraditionellVerwenden = true;

        public ApplikationsEinstellungen()
            : base()
        {
            // Default for a new object. A value read from the file replaces it, because
            // deserialization assigns properties after the constructor runs.
            TS200CVerbindungStehenLassen = true;
        }

        /// <summary>
        /// Full path of the configuration file, built by the base class's KompletterPfad.
        /// </summary>
        public string KonfigurationsDatei { get { return KompletterPfad(mKonfigurationsDateiName); } }

        /// <summary>
        /// Fixed default text. TimeSafeConnection never reads it.
        /// </summary>
        public string StandardConnectionString { get { return @"Data Source=SQL-SERVER\TIMESAFE;Initial Catalog=TimeSafeZeiterfassung;Connect Timeout=5;Persist Security Info=True;User ID=TimeSafeZeiterfassung;Password=<Passwort>;Encrypt=true;trustServerCertificate=true"; } }

        /// <summary>
        /// Stored form of the connection string, with the password encrypted. TimeSafeConnection is
        /// the decrypted view of it.
        /// </summary>
        public string TimeSafeConnectionString { get; set; }

        /// <summary>
        /// Connection String der TimeSafe Datenbank
        /// </summary>
        [XmlIgnore]
        public string TimeSafeConnection
        {
            get
            {
                // Returns null when no string is stored. Otherwise it decrypts only once, and
                // later reads return the cached mConnString.
                if (String.IsNullOrEmpty(TimeSafeConnectionString))
                    return null;
                else if (String.IsNullOrEmpty(mConnString))
                {

                    // Parses the stored string, replaces the password with its decrypted form and
                    // rebuilds the string.
                    SQLServerConnString lConnStringAlsKlasse = new SQLServerConnString(TimeSafeConnectionString);
                    lConnStringAlsKlasse.SQLPasswort = RsaVerschlüsselung.Entschlüssle(lConnStringAlsKlasse.SQLPasswort);
                    mConnString = lConnStringAlsKlasse.ConnectionString;
                }
                return mConnString;
            }
            set
            {
                // The cache takes the value exactly as given, so the getter returns it unchanged
                // until the object is reloaded.
                mConnString = value;
                SQLServerConnString lConnStringAlsKlasse = new SQLServerConnString(value);
                // The password goes through Entschlüssle first and then through Verschlüssle, so
                // the stored string ends up with the encrypted form.
                lConnStringAlsKlasse.SQLPasswort = RsaVerschlüsselung.Entschlüssle(lConnStringAlsKlasse.SQLPasswort);
                lConnStringAlsKlasse.SQLPasswort = RsaVerschlüsselung.Verschlüssle(lConnStringAlsKlasse.SQLPasswort);
                TimeSafeConnectionString = lConnStringAlsKlasse.ConnectionString;

                mGeändert = true;
            }
        }

        public bool AbgleichStarten
        {
            get { return mAbgleichStarten; }
            set
            {
                mAbgleichStarten = value;
                mGeändert = true;
            }
        }

        public bool WebClientDeutschSchweizTraditionellVerwenden
        {
            get { return mWebClientDeutschSchweizTraditionellVerwenden; }
            set
            {
                mWebClientDeutschSchweizTraditionellVerwenden = value;
            }
        }

        public bool TS200CVerbindungStehenLassen { get; set; }

        private int mAbgleichPollingZeit = 10000;

        public int AbgleichPollingZeit
        {
            get { return mAbgleichPollingZeit; }
            set { mAbgleichPollingZeit = value; mGeändert = true; }
        }

        /// <summary>
        /// 900 seconds is 15 minutes.
        /// </summary>
        private int mIntervallSystemUpdateInSek = 900;

        public int IntervallSystemUpdateInSek
        {
            get { return mIntervallSystemUpdateInSek; }
            set { mIntervallSystemUpdateInSek = value; mGeändert = true; }
        }

        /// <summary>
        /// 600 seconds is 10 minutes.
        /// </summary>
        private int mMaximaleAbweichungZurLetztenUhrPrüfungInSek = 600;

        public int MaximaleAbweichungZurLetztenUhrPrüfungInSek
        {
            get { return mMaximaleAbweichungZurLetztenUhrPrüfungInSek; }
            set { mMaximaleAbweichungZurLetztenUhrPrüfungInSek = value; mGeändert = true; }
        }

        private string mTWN3PortName = "COM1";

        public string TWN3PortName
        {
            get { return mTWN3PortName; }
            set { mTWN3PortName = value; mGeändert = true; }
        }

        /////////////////////
        //PC-Terminal
        private bool mPCTerminalSoundesAbspielen = true;

        public bool PCTerminalSoundsAbspielen
        {
            get { return mPCTerminalSoundesAbspielen; }
            set { mGeändert = true; mPCTerminalSoundesAbspielen = value; }
        }


        private string mURLWebTerminal = "http://IHRSERVER/TimeSafeZeiterfassung/Webterminal.aspx";

        public string URLWebTerminal
        {
            get { return mURLWebTerminal; }
            set { mURLWebTerminal = value; mGeändert = true; }
        }

        private string mURLStandardPCTerminal = "http://IHRSERVER/TimeSafeZeiterfassung/AnwesenheitsUebersicht2.aspx";

        public string URLStandardPCTerminal
        {
            get { return mURLStandardPCTerminal; }
            set { mURLStandardPCTerminal = value; mGeändert = true; }
        }

        /// <summary>
        /// Defaults to the name of the machine that creates the object, unless the file supplies a
        /// value.
        /// </summary>
        private string mPCTerminalName = System.Environment.MachineName;

        public string PCTerminalName
        {
            get { return mPCTerminalName; }
            set { mPCTerminalName = value; mGeändert = true; }
        }

        private int mPCTerminalLogoffTimeoutInSek = 10;

        public int PCTerminalLogoffTimeoutInSek
        {
            get { return mPCTerminalLogoffTimeoutInSek; }
            set { mPCTerminalLogoffTimeoutInSek = value; mGeändert = true; }
        }

        private int mPCTerminalAktualisierungAlle = 300;

        public int PCTerminalAktualisierungAlle
        {
            get { return mPCTerminalAktualisierungAlle; }
            set { mPCTerminalAktualisierungAlle = value; mGeändert = true; }
        }

        private int mWindowsTerminalAktualisierungAlle = 60;

        public int WindowsTerminalAktualisierungAlle
        {
            get { return mWindowsTerminalAktualisierungAlle; }
            set { mWindowsTerminalAktualisierungAlle = value; mGeändert = true; }
        }


        //Auftrags Zeiterfassung
        private int mAuftragsZeiterfassungTimeoutInSek = 30;

        public int AuftragsZeiterfassungTimeoutInSek
        {
            get { return mAuftragsZeiterfassungTimeoutInSek; }
            // Does not set mGeändert, so this change alone is not saved.
            set { mAuftragsZeiterfassungTimeoutInSek = value; }
        }


        /// <summary>
        /// Liest die Einstellungen aus der Konfigurationsdatei
        /// </summary>
        /// <returns>Die gelesenen Einstellungen</returns>
        public static ApplikationsEinstellungen Lesen(string pPfad = null)
        {
            // Without a path, the application directory is searched.
            if (string.IsNullOrEmpty(pPfad))
                pPfad = AssemblyHilfsKlasse.AnwendungsVerzeichnis;

            string lPfad = Path.Combine(pPfad, mKonfigurationsDateiName);
            // The fallback path is used without checking whether the file exists there.
            if (!File.Exists(lPfad))
                lPfad = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), mKonfigurationsDateiName);

            ApplikationsEinstellungen lEinstellungen = SpeicherbaresObjekt.Lesen<ApplikationsEinstellungen>(lPfad);
			//Nach dem Lesen, also bei Prüfungsläufen etc. muss die Änderungsmarkierung weiterhin gelöscht sein
            SetzeStandardwerte();

			// Any setters run during loading would have set the flag. Clearing it means a later
			// Speichern writes nothing until a real change is made.
			lEinstellungen.mGeändert = false;
            return lEinstellungen;
        }

        private static void SetzeStandardwerte()
        {
            //falls jemals diverse Standardwerte benötigt werden ergänzen
        }

        public override void Speichern()
        {
            try
            {
                // Writes only when something changed, and clears the flag only after the base save
                // succeeded. Any failure is rethrown as FacException with the original exception
                // inside.
                if (mGeändert)
                {
                    base.Speichern();
                    mGeändert = false;
                }
            }
            catch (Exception ex)
            {
                throw new FacException(FacException.ExDetail.ApplikationsEinstellungenSpeichern, string.Empty, ex);
            }
        }

        public void Speichern(bool pFehlerIgnorieren)
        {
            try
            {
                // With pFehlerIgnorieren true, any exception from saving is swallowed and the flag
                // stays set. With false it is rethrown unchanged.
                Speichern();
            }
            catch (Exception)
            {
                if (!pFehlerIgnorieren)
                    throw;
            }
        }

        public int PCLeserTyp
        {
            get
            {
                return mPCLeserTyp;
            }
            set
            {
                mPCLeserTyp = value;
                mGeändert = true;
            }
        }

        private string mWebserviceSecurityID = "";

        public string WebserviceSecurityID
        {
            get
            {
                return mWebserviceSecurityID;
            }
            set
            {
                mWebserviceSecurityID = value;
                mGeändert = true;
            }
        }

        /// <summary>
        /// Not serialized directly; it is persisted through the string property
        /// WebClient_DetailsAnwesenheitAnonym.
        /// </summary>
        [XmlIgnore]
        public List<Berechtigung.DetailsAnwesenheitsübersichtWert> WebClientDetailsAnwesenheitAnonym { get; set; } = new List<Berechtigung.DetailsAnwesenheitsübersichtWert> { Berechtigung.DetailsAnwesenheitsübersichtWert.Buchungsfarbe, Berechtigung.DetailsAnwesenheitsübersichtWert.Text };

        /// <summary>
        /// Getter joins the enum names with ';'. The setter clears the list and adds each token
        /// that Enum.TryParse accepts. For example, "Buchungsfarbe;Text;Foo" gives two entries, and
        /// "" gives an empty list. A loaded value therefore replaces the two defaults. A null value
        /// throws at Split. This setter does not set mGeändert.
        /// </summary>
        public string WebClient_DetailsAnwesenheitAnonym
        {
            get => string.Join(";", WebClientDetailsAnwesenheitAnonym);
            set
            {
                var now = value.Split(';');
                WebClientDetailsAnwesenheitAnonym.Clear();
                foreach (var lStr in now)
                {
                    if (Enum.TryParse<Berechtigung.DetailsAnwesenheitsübersichtWert>(lStr, out var lParsed))
                    {
                        WebClientDetailsAnwesenheitAnonym.Add(lParsed);
                    }
                }
            }
        }

        private string mWebclientTerminalName = string.Empty;

        public string WebclientTerminalName
        {
            get
            {
                return mWebclientTerminalName;
            }
            set
            {
                mWebclientTerminalName = value;
                mGeändert = true;
            }
        }

        /// <summary>
        /// Each new object gets a fresh random Guid, which a value loaded from the file replaces.
        /// </summary>
        private string mWebclientSecureID = Guid.NewGuid().ToString();

        public string WebclientSecureID
        {
            get
            {
                return mWebclientSecureID;
            }
            set
            {
                mWebclientSecureID = value;
                mGeändert = true;
            }
        }
    }
}
