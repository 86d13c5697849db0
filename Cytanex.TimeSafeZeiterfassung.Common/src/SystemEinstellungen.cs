using System;
using System.Collections.Generic;
using System.ComponentModel;
using Formatierung = Cytanex.TimeSafeZeiterfassung.Common.Formatierung;
using Exchange = Microsoft.Exchange.WebServices.Data;
using System.Xml.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// <para>Serialisierbare Klasse für die Systemeinstellungen</para>
    /// <remarks>Nur in den Logik/Common: Andernorts nicht verwenden da Doppeldeklaration!!</remarks>
    /// </summary>
    public class SystemEinstellungen : SerialisierbareKlasse
    {
        private int[] mEigeneFarbcodes;
		private Guid mBuchungsArtIDAutoFehler;
		private string mMailLoginName;
        private string mMailLoginPasswort;
        private string mMailTestEmpfänger;
        private bool mMailErinnerungTageVorher;
        private bool mMailErinnerungKein;
        private MailVorlage mMailVorlageAntragBewilligt;
        private MailVorlage mMailVorlageAntragAbgelehnt;
        private MailVorlage mMailVorlageAntragPendent;
        private MailVorlage mMailVorlageTagessumme;
        private MailVorlage mMailVorlagePlanung;
        private SaldoAnzeige mSaldoAnzeigeVorlage;

        /// <summary>
        /// <para>Erzeugt eine Kopie von Systemeinstellungen aus dem gegeben Text</para>
        /// </summary>
        /// <param name="pParameter">Textrepräsentation des Objekts</param>
        /// <returns>Repräsentation der Systemeinstellungen</returns>
        public static SystemEinstellungen ErzeugeAusText(string pParameter)
        {
            // Deserialises the stored text first and only then fills in defaults, so values that
            // were stored always win. Settings saved before a property existed come back as null
            // or zero.
            SystemEinstellungen gSE = (SystemEinstellungen)SystemEinstellungen.ErzeugeAusText(pParameter, typeof(SystemEinstellungen));

            // This must run after deserialisation. Nullable values such as ExchangeZugriffArt can
            // only be told apart as "not stored" at that point.
            gSE.SetzeStandardWerte();

            return gSE;
        }

        /// <summary>
        /// <para>Setzt die Standardwerte</para>
        /// </summary>
        private void SetzeStandardWerte()
        {
            // An empty service URL marks the whole Exchange block as never configured. The months,
            // version and both templates are set together. A stored URL with empty templates
            // therefore keeps the templates empty.
            if (string.IsNullOrEmpty(ExchangeServiceUrl))
            {
                AnzahlMonateRückwirkend = 2;
                ExchangeServerVersion = Exchange.ExchangeVersion.Exchange2016;
                ExchangeServiceUrl = "https://outlook.office365.com/EWS/Exchange.asmx";

                Stellvertreter_Template = "Stellvertretung für {MitarbeiterName} ({Buchungsart})";
                Buchung_Template = "Abwesend '{Buchungsart}'";
            }

            // The list is null when the stored text has no entry for it. Replacing it with an
            // empty list lets callers iterate without a null check.
            if (ExchangeAbgleichAbsenzBuchungsarten == null)
            {
                ExchangeAbgleichAbsenzBuchungsarten = new List<Guid>();
            }

            // ZK1Bezeichnung serves as the marker for all seven time-account labels. If it is set,
            // none of the other labels, short names or visibility flags are touched, even when
            // they are empty.
            if (string.IsNullOrEmpty(ZK1Bezeichnung))
            {
                this.ZK1Bezeichnung = "Überstunden";
                this.ZK1Kürzel = "ÜS";
                this.ZK2Bezeichnung = "Ferien";
                this.ZK2Kürzel = "Ferien";
                this.ZK3Sichtbar = true;
                this.ZK3Bezeichnung = "Überzeit";
                this.ZK3Kürzel = "ÜZ";
                this.ZK4Sichtbar = false;
                this.ZK4Bezeichnung = "Zeitkonto 4";
                this.ZK4Kürzel = "ZK4";
                this.ZK5Sichtbar = false;
                this.ZK5Bezeichnung = "Zeitkonto 5";
                this.ZK5Kürzel = "ZK5";
                this.ZK6Sichtbar = false;
                this.ZK6Bezeichnung = "Zeitkonto 6";
                this.ZK6Kürzel = "ZK6";
                this.ZK7Sichtbar = false;
                this.ZK7Bezeichnung = "Zeitkonto 7";
                this.ZK7Kürzel = "ZK7";
            }

            // The setter already ignores null and empty values and the field starts with a
            // default. This branch is a second guard for the same rule.
            if (string.IsNullOrEmpty(MitarbeiterFormatierung))
            {
                MitarbeiterFormatierung = Formatierung.Mitarbeiter.Feld._Nachname_.ToString() + " " + Formatierung.Mitarbeiter.Feld._Vorname_.ToString();
            }

            // Older settings have no access type stored. It is inferred from the login name: no
            // name means API access, otherwise login and password.
            if (!ExchangeZugriffArt.HasValue)
            {
                if (string.IsNullOrEmpty(ExchangeLoginName))
                {
                    ExchangeZugriffArt = ExchangeZugriffArtWerte.ViaAPIZugriff;
                }
                else
                {
                    ExchangeZugriffArt = ExchangeZugriffArtWerte.ViaLoginUndPasswort;
                }
            }
        }

        /// <summary>
        /// Gibt an, ob Exchange aktiviert ist
        /// </summary>
        public bool ExchangeAbgleichAktiviert { get; set; }

        /// <summary>
        /// Gibt oder setzt die Zeit zwischen 2 Exchange-Abgleichen in Sekunden
        /// </summary>
        public int ExchangeAbgleichWartezeitInSek { get; set; } = 60;

        /// <summary>
        /// Zeit zwischen 2 Exchange-Abgleichen als Text formatiert
        /// </summary>
        public string ExchangeAbgleichWartezeit
        {
            get { return KonvertierFunktionen.MinutenToString(ExchangeAbgleichWartezeitInSek, false, false); }
            set { ExchangeAbgleichWartezeitInSek = KonvertierFunktionen.MinutenFromString(value, false); }
        }

        /// <summary>
        /// Gibt an, ob Feiertage im Exchange abgeglichen werden sollen
        /// </summary>
        public bool ExchangeAbgleichFeiertageAktiv { get; set; } = true;

        /// <summary>
        /// Gibt an, ob Einsätze im Exchange abgeglichen werden sollen
        /// </summary>
        public bool ExchangeAbgleichDienstpläneAktiv { get; set; }

        /// <summary>
        /// Exchange Service Url
        /// </summary>
        public string ExchangeServiceUrl { get; set; }

        /// <summary>
        /// Exchange Server Version
        /// </summary>
        public Exchange.ExchangeVersion ExchangeServerVersion { get; set; }

        /// <summary>
        /// ExchangeServerVersion
        /// </summary>
        [XmlIgnore]
        public string ExchangeServerVersionAlsString
        {
            get { return ExchangeServerVersion.ToString(); }
            set
            {
                // Enum.Parse throws on a name that is not a member of ExchangeVersion. The
                // property is excluded from XML, so it is only reached through this string form.
                ExchangeServerVersion = (Exchange.ExchangeVersion)Enum.Parse(typeof(Exchange.ExchangeVersion), value);

            }
        }

        /// <summary>
        /// Gibt oder setzt die Art, wie ExchangeZugriff stattfindet
        /// </summary>
        public ExchangeZugriffArtWerte? ExchangeZugriffArt { get; set; }

        /// <summary>
        /// Gibt an, ob ExchangeZugriff mit Username und Passwort stattfindet
        /// </summary>
        [XmlIgnore]
        public bool ExchangeZugriffViaLoginUndPasswort
        {
            // A missing access type counts as API access, so this returns false while the value is
            // null.
            get { return (ExchangeZugriffArt ?? ExchangeZugriffArtWerte.ViaAPIZugriff) == ExchangeZugriffArtWerte.ViaLoginUndPasswort; }
        }

        /// <summary>
        /// Gibt an, ob ExchangeZugriff mit APIPermission stattfindet
        /// </summary>
        [XmlIgnore]
        public bool ExchangeZugriffViaAPIPermission
        {
            // A null access type compares unequal, so this is false while the value is null. Until
            // SetzeStandardWerte has run, both access flags can be false at the same time.
            get { return ExchangeZugriffArt == ExchangeZugriffArtWerte.ViaAPIZugriff; }
        }

        /// <summary>
        /// Exchange Login Name
        /// </summary>
        public string ExchangeLoginName { get; set; }

        /// <summary>
        /// Exchange Login Passwort
        /// </summary>
        public string ExchangeLoginPasswort { get; set; }

        /// <summary>
        /// Exchange APIPermission Client ID
        /// </summary>
        public Guid? ExchangeAPIPermissionClientID { get; set; }

        /// <summary>
        /// Exchange APIPermission Tenant ID
        /// </summary>
        public Guid? ExchangeAPIPermissionTenantID { get; set; }

        /// <summary>
        /// Exchange APIPermission Zertifikat Fingerabdruck
        /// </summary>
        public string ExchangeAPIPermissionZertifikatFingerabdruck { get; set; }

        /// <summary>
        /// Exchange APIPermission Zertifikat
        /// </summary>
        public string ExchangeAPIPermissionZertifikat { get; set; }

        /// <summary>
        /// Gibt an, ob für den Exchange-Zugriff ein Zertifikat vorhanden ist
        /// </summary>
        [XmlIgnore]
        public bool ExchangeAPIPermissionZertifikatVorhanden
        {
            // Presence is judged by the fingerprint alone. The certificate text itself is not
            // checked.
            get { return !string.IsNullOrEmpty(ExchangeAPIPermissionZertifikatFingerabdruck); }
        }

        /// <summary>
        /// Anzahl Monate, wie weit der Abgleich zurück auch nicht gelöschte Termine verarbeitet
        /// </summary>
        public int AnzahlMonateRückwirkend { get; set; }

        /// <summary>
        /// Exchange Vertreter_Template
        /// </summary>
        public string Stellvertreter_Template { get; set; }

        /// <summary>
        /// Exchange Buchung_Template
        /// </summary>
        public string Buchung_Template { get; set; }

        /// <summary>
        /// Gibt an, ob Exchange Allgemeiner Kalender aktiv ist
        /// </summary>
        public bool Exchange_AllgemeinerKalender_Aktiv
        {
            // True only when the sync is enabled and a calendar name with at least one
            // non-whitespace character is set.
            get { return ExchangeAbgleichAktiviert ? !string.IsNullOrWhiteSpace(Exchange_AllgemeinerKalender) : false; }
        }

        /// <summary>
        /// Exchange Allgemeiner Kalender
        /// </summary>
        public string Exchange_AllgemeinerKalender { get; set; }

        /// <summary>
        /// Exchange Allgemeiner Kalender Template
        /// </summary>
        public string Exchange_AllgemeinerKalender_Template { get; set; }

        /// <summary>
        /// Buchungsarten, die im Exchange abgeglichen werden
        /// </summary>
        public List<Guid> ExchangeAbgleichAbsenzBuchungsarten { get; set; }

        /// <summary>
        /// Die Formatierung für den Mitarbeiternamen. Enthält die Feldnamen
        /// </summary>
        private string mMitarbeiterFormatierung = Formatierung.Mitarbeiter.Feld._Nachname_.ToString() + " " + Formatierung.Mitarbeiter.Feld._Vorname_.ToString();
        /// <summary>
        /// Die Formatierung für den Mitarbeiternamen. Enthält die Feldnamen
        /// </summary>
        public string MitarbeiterFormatierung
        {
            get { return mMitarbeiterFormatierung; }
            set
            {
                // Null or empty values are ignored and the previous format is kept, so the format
                // can never be cleared through this setter.
                if (string.IsNullOrEmpty(value))
                    return;

                mMitarbeiterFormatierung = value;
            }
        }

		/// <summary>
		/// <para>Soll eine Buchungsdetailmaske automatisch um Mitternacht aufgetrennt werden</para>
		/// </summary>
		public bool BuchungenUmMitternachtAuftrennen { get; set; }

		/// <summary>
		/// <para>Sollen die Personenbuchungen beim Start automatisch angezeigt werden</para>
		/// </summary>
		public bool BuchungenBeimStartAnzeigen  { get; set; }

		/// <summary>
		/// Max in Tagen zurückserifende Logs
		/// </summary>
		private int mAbgleichLogMaxAlterInTagen = 16;
		/// <summary>
		/// Max in Tagen zurückserifende Logs
		/// </summary>
		public int AbgleichLogMaxAlterInTagen
		{
			get { return mAbgleichLogMaxAlterInTagen; }
			set { mAbgleichLogMaxAlterInTagen = value; }
		}

		/// <summary>
		/// Max in Tagen zurückserifende Backups
		/// </summary>
		private int mDBBackupMaxAlterInTagen = 7;
		/// <summary>
		/// Max in Tagen zurückserifende Backups
		/// </summary>
		public int DBBackupMaxAlterInTagen
		{
			get { return mDBBackupMaxAlterInTagen; }
			set { mDBBackupMaxAlterInTagen = value; }
		}

		/// <summary>
		/// Anzahl Tage erinnerung Mahnung letzter Abschluss tätigung
		/// </summary>
		private int mMaxAnzahlTageSeitLetztemAbschluss = 180;
		/// <summary>
		/// Anzahl Tage erinnerung Mahnung letzter Abschluss tätigung
		/// </summary>
		public int MaxAnzahlTageSeitLetztemAbschluss
		{
			get { return mMaxAnzahlTageSeitLetztemAbschluss; }
			set { mMaxAnzahlTageSeitLetztemAbschluss = value; }
		}
		
		/// <summary>
		/// Die hinterlegten Farbcodes
		/// </summary>
		public int[] EigeneFarbcodes
		{
			get { return mEigeneFarbcodes; }
			set { mEigeneFarbcodes = value; }
		}

		/// <summary>
		/// Pfad zu den Bericht-Dateien
		/// </summary>
		private string mSpeicherortBerichtDateien = string.Empty;
		/// <summary>
		/// Pfad zu den Bericht-Dateien
		/// </summary>
		public string SpeicherortBerichtDateien
		{
			get { return mSpeicherortBerichtDateien; }
			set { mSpeicherortBerichtDateien = value; }
		}

		/// <summary>
		/// Wochen-Sollarbeitszeit in Minuten auf Mandanten-Ebene
		/// </summary>
		private int? mWochenSollZeit = 2400; // 40 Stunden
		/// <summary>
		/// Wochen-Sollarbeitszeit in Minuten auf Mandanten-Ebene
		/// </summary>
		public int? WochenSollZeit
		{
			get { return mWochenSollZeit; }
			set
			{
				mWochenSollZeit = value;
				// Raises the change notification on every assignment, even when the value is
				// unchanged.
				OnGeändert(SerialisierbareKlasse.GeändertEventArgs.Empty);
			}
		}
		/// <summary>
		/// Wochen-Sollarbeitszeit in Minuten auf Mandanten-Ebene
		/// </summary>
		[XmlIgnore]
		public string _WochenSollZeit
		{
			get { return KonvertierFunktionen.MinutenToString(WochenSollZeit, false, false); }
			set { WochenSollZeit = KonvertierFunktionen.NullableMinutenFromString(value, false); }
		}

		/// <summary>
		/// Tägliche Sollarbeitszeit in Minuten auf Mandanten-Ebene
		/// </summary>
		[XmlIgnore]
		public int? TaeglicheSollZeit
		{
			// Integer division by 5 working days, for example 2400 / 5 = 480 minutes. A weekly
			// value of 2402 also gives 480. Null stays null.
			get { return WochenSollZeit != null ? WochenSollZeit / 5 : null; } // 5 Arbeitstage für Berechnung verwenden
			// Multiplies back by 5, for example 500 gives 2500. Null gives null, which clears the
			// weekly value.
			set { WochenSollZeit = value * 5; } // 5 Arbeitstage für Berechnung verwenden
		}
		/// <summary>
		/// Tägliche Sollarbeitszeit in Minuten auf Mandanten-Ebene
		/// </summary>
		[XmlIgnore]
		public string _TaeglicheSollZeit
		{
			get { return KonvertierFunktionen.MinutenToString(TaeglicheSollZeit, false, false); }
			set { TaeglicheSollZeit = KonvertierFunktionen.NullableMinutenFromString(value, false); }
		}

		/// <summary>
		/// Geräteabgleich Intervall in Sekunden
		/// </summary>
		private int mGeräteAbgleichIntervall = 300;
		/// <summary>
		/// Geräteabgleich Intervall in Sekunden
		/// </summary>
		public int GeräteAbgleichIntervall
		{
			get { return mGeräteAbgleichIntervall; }
			set
			{
				mGeräteAbgleichIntervall = value;
				// Values below 10 seconds are raised to 10, for example 5 becomes 10. The change
				// notification fires after the clamp, so listeners see the clamped value.
				if (mGeräteAbgleichIntervall < 10) mGeräteAbgleichIntervall = 10; // Minimum

				OnGeändert(SerialisierbareKlasse.GeändertEventArgs.Empty);
			}
		}
		/// <summary>
		/// Geräteabgleich Intervall in Sekunden
		/// </summary>
		[XmlIgnore]
		public string _GeräteAbgleichIntervall
		{
			get { return KonvertierFunktionen.MinutenToString(GeräteAbgleichIntervall, false, false); }
			set { GeräteAbgleichIntervall = KonvertierFunktionen.MinutenFromString(value, false); }
		}

		/// <summary>
		/// Geräteabgleich Fehler melden nach in Sekunden
		/// </summary>
		private int mGeräteAbgleichFehlerMeldenNach = 1800;
		/// <summary>
		/// Geräteabgleich Fehler melden nach in Sekunden
		/// </summary>
		public int GeräteAbgleichFehlerMeldenNach
		{
			// The returned value is never shorter than the sync interval. For example, a stored 60
			// with an interval of 300 returns 300. The stored value itself stays unchanged.
			get { return mGeräteAbgleichFehlerMeldenNach < mGeräteAbgleichIntervall ? mGeräteAbgleichIntervall : mGeräteAbgleichFehlerMeldenNach; }
			set
			{
				mGeräteAbgleichFehlerMeldenNach = value;

				OnGeändert(SerialisierbareKlasse.GeändertEventArgs.Empty);
			}
		}
		/// <summary>
		/// Geräteabgleich Fehler melden nach in Sekunden
		/// </summary>
		[XmlIgnore]
		public string _GeräteAbgleichFehlerMeldenNach
		{
			get { return KonvertierFunktionen.MinutenToString(GeräteAbgleichFehlerMeldenNach, false, false); }
			set { GeräteAbgleichFehlerMeldenNach = KonvertierFunktionen.MinutenFromString(value, false); }
		}

		/// <summary>
		/// LizenzKey
		/// </summary>
		private string mLizenzKey = "";
		/// <summary>
		/// LizenzKey
		/// </summary>
		public string LizenzKey
		{
			get { return mLizenzKey; }
			set
			{
				mLizenzKey = value;
				OnGeändert(SerialisierbareKlasse.GeändertEventArgs.Empty);
			}
		}

		/// <summary>
		/// Buchungsart ID automatische Fehlererfassung
		/// </summary>
		public Guid BuchungsArtIDAutoFehler
		{
			get { return mBuchungsArtIDAutoFehler; }
			set
			{
				mBuchungsArtIDAutoFehler = value;
				OnGeändert(SerialisierbareKlasse.GeändertEventArgs.Empty);
			}
		}

		/// <summary>
		/// TimeSafeSystem - Version
		/// </summary>
		public string DBVersion { get; set; } = "1.0";

		/// <summary>
		/// TimeSafeSystem - Stempelzeitschwelle
		/// </summary>
		public int StempelZeitschwelleInMinuten { get; set; } = 720;
		/// <summary>
		/// TimeSaftSystem - Stempelzeitschwelle
		/// </summary>
		[XmlIgnore]
		public string StempelZeitschwelle
		{
			get { return KonvertierFunktionen.MinutenToString(StempelZeitschwelleInMinuten, false, false); }
			set
			{
				int iVal = KonvertierFunktionen.MinutenFromString(value, false);

				// Thresholds under 60 minutes are ignored without an error, and the previous value
				// stays.
				if (iVal < 60)
					return;

				StempelZeitschwelleInMinuten = iVal;
			}
		}

		/// <summary>
		/// Buchungen können bis zum Vortag erfasst werden ohne das TimeSafe Server installiert ist.
		/// </summary>
		public int BuchungenBisAufVortag { get; set; }

		/// <summary>
		/// Buchungen können bis zum Vortag erfasst werden ohne das TimeSafe Server installiert ist.
		/// </summary>
		[XmlIgnore]
		public string _BuchungenBisAufVortag
		{
			get { return KonvertierFunktionen.MinutenToString(BuchungenBisAufVortag, true, false); }
			set
			{
				int iVal = KonvertierFunktionen.MinutenFromString(value, false);

				// Only values from 0 to 1440 minutes inclusive are accepted. Anything outside that
				// range is dropped, and the previous value stays.
				if (iVal < 0)
					return;

				if (iVal > 1440) // Ein Tag hat 1440 Minuten
					return;

				BuchungenBisAufVortag = iVal;
			}
		}

		/// <summary>
		/// Rundet die Urlaubsinformationen auf eine gewisse Anzahl Bruchteile
		/// </summary>
		private int mUrlaubsAnspruchRundenAufBruchteilVon = 10;
		/// <summary>
		/// Rundet die Urlaubsinformationen auf eine gewisse Anzahl Bruchteile
		/// </summary>
		public int UrlaubsAnspruchRundenAufBruchteilVon
		{
			get { return mUrlaubsAnspruchRundenAufBruchteilVon; }
			set { mUrlaubsAnspruchRundenAufBruchteilVon = value; }
		}

		/// <summary>
		/// Gibt die URL für die Standort-Karte zurück
		/// </summary>
		public string URLFürKarte { get; set; } = "https://maps.google.com/maps?t=m&q=loc:{0},{1}";

		/// <summary>
		/// Gibt an ob PositionsDaten (GPS) der Buchungen erfasst werden.
		/// </summary>
		public bool PositionsdatenAbfragen { get; set; } = true;
		/// <summary>
		/// Gibt an, ob PositionsDaten zwingend erfasst werden
		/// </summary>
		public bool PositionsdatenZwingend { get; set; }
		/// <summary>
		/// Gibt an, ob Auftragsdaten vorgewählt werden
		/// </summary>
		public bool AuftragsdatenVorwählen { get; set; }
		/// <summary>
		/// Gibt an, ob Auftragsdaten in HW-Terminals übertragen werden sollen
		/// </summary>
		public bool AuftragsdatenInHWTerminalsÜbernehmen { get; set; }




		/// <summary>
		/// <para>Liste aller plugin abhänigen einstellungen</para>
		/// </summary>
		private List<PluginEinstellung> mPluginEinstellungen = new List<PluginEinstellung>();
		/// <summary>
		/// <para>Liste aller plugin abhänigen einstellungen</para>
		/// </summary>
		public List<PluginEinstellung> PluginEinstellungen
		{
			get { return mPluginEinstellungen; }
			set { mPluginEinstellungen = value; }
		}

		/// <summary>
		/// <para>Gibt die Cookie Lebensdauer in Tagen an.</para>
		/// </summary>
		public double Cookie_Lebensdauer_Tage { get; set; } = 180d;

		/// <summary>
		/// <para>Gibt die Cookie verschlüsselung Lebensdauer in Tagen an.</para>
		/// </summary>
		public double Cookie_Verschlüsselung_Lebensdauer_Tage { get; set; } = 360d;

		/// <summary>
		/// <para>Gibt die Geodaten Lebensdauer in Sekunden an.</para>
		/// </summary>
		public int GeoDaten_MaxAlter_Sekunden { get; set; } = 300;

		/// <summary>
		/// <para>Gibt das Aktualisierungsintervall der Geodaten in Sekunden an.</para>
		/// </summary>
		public int GeoDaten_Aktualisierungs_Intervall_Sekunden { get; set; } = 30;


		/// <summary>
		/// <para>Gibt die Lebensdauer einer Webanmeldung in Stunden an.</para>
		/// </summary>
		public int Sitzung_Wiederverbindung_Stunden { get; set; } = 1;


		/// <summary>
		/// Setzt das Flag für den Abgleichdienst Neustart.
		/// </summary>
		public void SetzeAbgleichdienstNeustart()
		{
			AbgleichDienstNeuStarten = true;
		}

		/// <summary>
		/// Setzt das Flag für den Abgleichdienst Zurück.
		/// </summary>
		public void SetzeAbgleichdienstNeustartZurück()
		{
			AbgleichDienstNeuStarten = false;
		}

		/// <summary>
		/// <para>Gibt an ob der Abgleichdienst neu gestartet werden soll</para>
		/// </summary>
		public bool AbgleichDienstNeuStarten { get; set; }



		/// <summary>
		/// <para>Gibt an ob das Mailversenden aktiv ist oder nicht.</para>
		/// </summary>
		public bool MailVersandAktiv { get; set; }

		/// <summary>
		/// Gibt an, ob der Mailversand aktiviert ist
		/// </summary>
		public bool MailVersandIstAktiv
		{
			get { return MailVersandAktiv; }
		}

		/// <summary>
		/// Gibt oder setzt den MailversandÜberWert
		/// </summary>
		public MailversandÜberWerte MailversandÜber { get; set; } = MailversandÜberWerte.SMTPServer;

		/// <summary>
		/// Gibt an, ob der Maildienst über SMTP erfolgt
		/// </summary>
		[XmlIgnore]
		public bool MailversandÜberSMTP
		{
			get { return MailversandÜber == MailversandÜberWerte.SMTPServer; }
		}

		/// <summary>
		/// Gibt an, ob der Maildienst über Exchange erfolgt
		/// </summary>
		[XmlIgnore]
		public bool MailversandÜberExchange
		{
			get { return MailversandÜber == MailversandÜberWerte.Exchange; }
		}

		/// <summary>
		/// Gibt oder setzt die Mailversand ClientID
		/// </summary>
		public Guid? MailversandClientID { get; set; }

		/// <summary>
		/// Gibt oder setzt die Mailversand TenantID
		/// </summary>
		public Guid? MailversandTenantID { get; set; }

		/// <summary>
		/// Gibt oder setzt den MailversandZertifikatFingerabdruck
		/// </summary>
		public string MailversandZertifikatFingerabdruck { get; set; }

		/// <summary>
		/// Gibt oder setzt das MailversandZertifikat
		/// </summary>
		public string MailversandZertifikat { get; set; }

		/// <summary>
		/// Gibt an, ob für den Exchange-Maildienst ein Zertifikat vorhanden ist
		/// </summary>
		[XmlIgnore]
		public bool MailversandZertifikatVorhanden
		{
			get { return !string.IsNullOrEmpty(MailversandZertifikatFingerabdruck); }
		}

		/// <summary>
		/// <para>Gibt den Mailserver an.</para>
		/// </summary>
		public string MailServer { get; set; }

		/// <summary>
		/// Gibt an, Absender-Name, der bei ausgehenden Mails verwendet wird
		/// </summary>
		private string mMailAbsenderName = "TimeSafe";
		/// <summary>
		/// Gibt an, Absender-Name, der bei ausgehenden Mails verwendet wird
		/// </summary>
		public string MailAbsenderName
		{
			get { return mMailAbsenderName; }
			set { mMailAbsenderName = value; }
		}

		/// <summary>
		/// Gibt an, Absender-Mail-Adresse, die bei ausgehenden Mails verwendet wird
		/// </summary>
		private string mMailAbsenderMail = "TimeSafe@meinefirma.com";
		/// <summary>
		/// Gibt an, Absender-Mail-Adresse, die bei ausgehenden Mails verwendet wird
		/// </summary>
		public string MailAbsenderMail
		{
			get { return mMailAbsenderMail; }
			set { mMailAbsenderMail = value; }
		}

		/// <summary>
		/// <para>Gibt den Login Namen für den Mailserver an.</para>
		/// </summary>
		public string MailLoginName
		{
			get { return mMailLoginName; }
			set { mMailLoginName = value; }
		}

		/// <summary>
		/// <para>Gibt das Passwort für den Mailserver an.</para>
		/// </summary>
		public string MailLoginPasswort
		{
			get { return mMailLoginPasswort; }
			set { mMailLoginPasswort = value; }
		}

		/// <summary>
		/// Gibt den Empfänger für Testmails an.
		/// </summary>
		public string MailTestEmpfänger
		{
			get { return mMailTestEmpfänger; }
			set { mMailTestEmpfänger = value; }
		}

		/// <summary>
		/// <para>Gibt an, ob die Email's als HTML gesendet werden oder als Text.</para>
		/// </summary>
		[DefaultValue(false)]
		public bool MailAlsHtmlSenden { get; set; }

		/// <summary>
		/// <para>Gibt an, ob TLS beim Senden von Mails verwendet werden soll.</para>
		/// </summary>
		[DefaultValue(false)]
		public bool MailTlsVerwenden { get; set; }

		/// <summary>
		/// <para>Gibt an, nach uwelcher Anzahl Millisekunden der Mailversand Time-Out gehen soll.</para>
		/// </summary>
		private int mMailTimeoutInMillisekunden = 30000;
		/// <summary>
		/// <para>Gibt an, nach uwelcher Anzahl Millisekunden der Mailversand Time-Out gehen soll.</para>
		/// </summary>
		public int MailTimeoutInMillisekunden
		{
			get { return mMailTimeoutInMillisekunden; }
			set { mMailTimeoutInMillisekunden = value; }
		}

		/// <summary>
		/// <para>Gibt an, auf welchem Port der Mailversand läuft.</para>
		/// </summary>
		private int mMailServerPort = 25;
		/// <summary>
		/// <para>Gibt an, auf welchem Port der Mailversand läuft.</para>
		/// </summary>
		public int MailServerPort
		{
			get { return mMailServerPort; }
			set { mMailServerPort = value; }
		}

		/// <summary>
		/// <para>Gibt an, nach wievielen Tagen ein Antrag nochmals versendet werden soll.</para>
		/// </summary>
		private int mMailVersandErinnerungAlleXTage = 7;
		/// <summary>
		/// <para>Gibt an, nach wievielen Tagen ein Antrag nochmals versendet werden soll.</para>
		/// </summary>
		public int MailVersandErinnerungAlleXTage
		{
			get { return mMailVersandErinnerungAlleXTage; }
			set { mMailVersandErinnerungAlleXTage = value; }
		}

		/// <summary>
		/// <para>Gibt an, wie viele Tage vor Anrechnung eine Erinnerung gesendet werden soll.</para>
		/// </summary>
		private int mMailVersandErinnerungTageVorher = 30;
		/// <summary>
		/// <para>Gibt an, wie viele Tage vor Anrechnung eine Erinnerung gesendet werden soll.</para>
		/// </summary>
		public int MailVersandErinnerungTageVorher
		{
			get { return mMailVersandErinnerungTageVorher; }
			set { mMailVersandErinnerungTageVorher = value; }
		}

		/// <summary>
		/// <para>Gibt an, ob eine Erinnerung gesendet werden soll, bis der Antrag behandelt wurde.</para>
		/// </summary>
		private bool mMailErinnerungAlleXTage = true;
		/// <summary>
		/// <para>Gibt an, ob eine Erinnerung gesendet werden soll, bis der Antrag behandelt wurde.</para>
		/// </summary>
		public bool MailErinnerungAlleXTage
		{
			// Reminders only count as on while mail sending is active, whatever the stored flag
			// says.
			get { return mMailErinnerungAlleXTage && MailVersandIstAktiv; }
			set
			{
				// The other two reminder options are cleared before the mail-active check. With
				// mail sending inactive, setting true still clears them but does not store this
				// flag.
				if (value)
					mMailErinnerungTageVorher = mMailErinnerungKein = false;

				if (!MailVersandIstAktiv) return;

				mMailErinnerungAlleXTage = value;
			}
		}

		/// <summary>
		/// <para>Gibt an, ob eine Erinnerung gesendet werden soll, X Tage vor dem Anrechnungsdatum.</para>
		/// </summary>
		public bool MailErinnerungTageVorher
		{
			get { return mMailErinnerungTageVorher && MailVersandIstAktiv; }
			set
			{
				// Same order as above: the competing flags are reset even when mail sending is
				// off.
				if (value)
					mMailErinnerungAlleXTage = mMailErinnerungKein = false;

				if (!MailVersandIstAktiv) return;

				mMailErinnerungTageVorher = value;
			}
		}

		/// <summary>
		/// <para>Gibt an, ob keine Erinnerung gesendet werden soll.</para>
		/// </summary>
		public bool MailErinnerungKein
		{
			get { return mMailErinnerungKein; }
			set
			{
				// Clearing the other flags also happens before the mail-active check. This getter,
				// unlike the other two, is not gated by mail sending.
				if (value)
					mMailErinnerungAlleXTage = mMailErinnerungTageVorher = false;

				if (!MailVersandIstAktiv) return;

				mMailErinnerungKein = value;
			}
		}

		/// <summary>
		/// Gibt die E-Mailvorlage für Anträge bewilligt zurück oder legt diese fest
		/// </summary>
		public MailVorlage MailVorlageAntragBewilligt
		{
			get
			{
				// A null template, or one with an empty subject, is replaced as a whole by the
				// default. Any custom body text is lost. Because the getter writes the field, the
				// default is serialised from then on.
				if (string.IsNullOrEmpty(mMailVorlageAntragBewilligt?.Betreff))
				{
					mMailVorlageAntragBewilligt = new MailVorlage("Antrag '{Antragsart}' wurde bewilligt", "Beschreibung:{AntragBeschreibung}\nBewilligt durch: {EntscheidDurch}\nKommentar:{EntscheidBegründung}");
				}
				return mMailVorlageAntragBewilligt;
			}

			set { mMailVorlageAntragBewilligt = value; }
		}

		/// <summary>
		/// Gibt die E-Mailvorlage für Anträge abgelehnt zurück oder legt diese fest
		/// </summary>
		public MailVorlage MailVorlageAntragAbgelehnt
		{
			get
			{
				if (string.IsNullOrEmpty(mMailVorlageAntragAbgelehnt?.Betreff))
				{
					mMailVorlageAntragAbgelehnt = new MailVorlage("Antrag '{Antragsart}' wurde abgelehnt", "Beschreibung:{AntragBeschreibung}\nAbgelehnt durch: {EntscheidDurch}\nBegründung:{EntscheidBegründung}");
				}
				return mMailVorlageAntragAbgelehnt;
			}

			set { mMailVorlageAntragAbgelehnt = value; }
		}

		/// <summary>
		/// Gibt die E-Mailvorlage für pendente Anträge zurück oder legt diese fest
		/// </summary>
		public MailVorlage MailVorlageAntragPendent
		{
			get
			{
				if (string.IsNullOrEmpty(mMailVorlageAntragPendent?.Betreff))
				{
					// Besides the curly-brace placeholders, the body holds a server token in
					// square brackets. It is part of the default text, not a member of
					// PlatzhalteWerteAnträge.
					mMailVorlageAntragPendent = new MailVorlage("Antrag '{Antragsart}' wurde am {DatumAntrag} eingereicht", "Beschreibung:\t{AntragBeschreibung}\nAntragsteller:\t{Antragsteller}\nVon-Bis:\t\t{DatumVon}-{DatumBis}\nDauer:\t\t{Dauer}\n<a href=\"http://[SERVER]/TimeSafeZeiterfassung/Antraege.aspx\">Anträge hier bewilligen</a>");
				}
				return mMailVorlageAntragPendent;
			}

			set { mMailVorlageAntragPendent = value; }
		}

		/// <summary>
		/// Gibt die E-Mailvorlage für Tagessummen zurück oder legt diese fest
		/// </summary>
		public MailVorlage MailVorlageTagessummen
		{
			get
			{
				if (string.IsNullOrEmpty(mMailVorlageTagessumme?.Betreff))
				{
					mMailVorlageTagessumme = new MailVorlage("Tagessummenbericht für {Mitarbeiter} für die Periode {ZeitraumVon} - {ZeitraumBis}", "Bei Fragen wenden Sie sich an {Ersteller}");
				}
				return mMailVorlageTagessumme;
			}

			set { mMailVorlageTagessumme = value; }
		}

		/// <summary>
		/// Gibt die E-Mailvorlage für Einsätze zurück oder legt diese fest
		/// </summary>
		public MailVorlage MailVorlagePlanung
		{
			get
			{
				if (string.IsNullOrEmpty(mMailVorlagePlanung?.Betreff))
				{
					mMailVorlagePlanung = new MailVorlage("Einsatzplanung für {Mitarbeiter} für die Periode {ZeitraumVon} - {ZeitraumBis}", "Bei Fragen wenden Sie sich an {Ersteller}");
				}
				return mMailVorlagePlanung;
			}

			set { mMailVorlagePlanung = value; }
		}

		/// <summary>
		/// Vorlage für die Saldo-Anzeige
		/// </summary>
		public SaldoAnzeige SaldoAnzeigeVorlage
		{
			get
			{
				// Only null triggers the default here. An empty text is kept, unlike the mail
				// templates, which check the subject.
				if(mSaldoAnzeigeVorlage == null)
				{
					mSaldoAnzeigeVorlage = new SaldoAnzeige("Saldo:{GZSaldo} {Fehlermarke}\nUrlaub:{UrlSaldo}");
				}
				return mSaldoAnzeigeVorlage;
			}

			set { mSaldoAnzeigeVorlage = value; }
		}

		/// <summary>
		/// <para>Gibt die Email Vorlage zurück.</para>
		/// </summary>
		public class MailVorlage
		{
			/// <summary>
			/// <para>Email Betreff</para>
			/// </summary>
			public string Betreff;
			private string mText;
			/// <summary>
			/// <para>Email Text</para>
			/// </summary>
			public string Text
			{
				get
				{
					// Text is stored with bare "\n" and returned with the platform newline. This
					// keeps the serialised form the same regardless of where it was written.
					return mText.Replace("\n", Environment.NewLine);
				}
				set
				{
					mText = value.Replace(Environment.NewLine, "\n");
				}
			}

			/// <summary>
			/// Parameterless constructor for XmlSerializer. Code creates templates through the
			/// public constructor.
			/// </summary>
			private MailVorlage() { }

			/// <summary>
			/// <para>Email Vorlage Instanzieren</para>
			/// </summary>
			/// <param name="pBetreff">Betreff Email</param>
			/// <param name="pText">Text Email</param>
			public MailVorlage(string pBetreff, string pText)
			{
				this.Betreff = pBetreff;
				// Goes through the Text setter so newlines are normalised from the start.
				this.Text = pText;
			}

			/// <summary>
			/// Platzhalter-Werte für Anträge
			/// </summary>
			public enum PlatzhalteWerteAnträge
			{
				///  Antragsart
				Antragsart,

				///  Antragsteller
				Antragsteller,

				///  AntragstellerPrimäreOrgeinheit
				AntragstellerPrimäreOrgeinheit,

				///  AntragstellerAlleOrgeinheiten
				AntragstellerAlleOrgeinheiten,

				///  AntragBeschreibung
				AntragBeschreibung,

				///  EntscheidDurch
				EntscheidDurch,

				///  EntscheidBegründung
				EntscheidBegründung,

				///  DatumVon
				DatumVon,

				///  DatumBis
				DatumBis,

				///  Dauer
				Dauer,

				///  DatumAntrag
				DatumAntrag,

				///  Stellvertreter
				Stellvertreter,
				// Names other parts use for a value above (aliases, the same stored value).
				AntragsArt = Antragsart,
				Antragsdatum = DatumAntrag,
				Begründung = EntscheidBegründung,
				Beschreibung = AntragBeschreibung,
				BewilligtAbgelehntDurch = EntscheidDurch,
				Datum_Bis = DatumBis,
				Datum_Von = DatumVon,
				OrgEinheit_1 = AntragstellerPrimäreOrgeinheit,
				OrgEinheit_2_n = AntragstellerAlleOrgeinheiten,
				Stellvertretung = Stellvertreter,
			}

			/// <summary>
			/// Platzhalter-Werte für Tagessummen
			/// </summary>
			public enum PlatzhalteWerteTagessummen
			{
				///  Mitarbeiter
				Mitarbeiter,

				///  Ab-Datum der Periode
				ZeitraumVon,

				///  Bis-Datum der Periode
				ZeitraumBis,

				///  Zusatzinformation am Ende der Mail
				Ersteller,
				// Names other parts use for a value above (aliases, the same stored value).
				MitarbeiterName = Mitarbeiter,
				PeriodeBis = ZeitraumBis,
				PeriodeVom = ZeitraumVon,
			}
		}

		/// <summary>
		/// <para>Gibt die Saldo-Anzeige-Vorlage zurück.</para>
		/// </summary>
		public class SaldoAnzeige
		{
			private string mText;
			/// <summary>
			/// <para>Saldo - Anzeige Text</para>
			/// </summary>
			public string Text
			{
				get
				{
					return mText.Replace("\n", Environment.NewLine);
				}
				set
				{
					// Normalised to "\n" for storage, mirroring MailVorlage.Text.
					mText = value.Replace(Environment.NewLine, "\n");
				}
			}

			/// <summary>
			/// Parameterless constructor for XmlSerializer only.
			/// </summary>
			private SaldoAnzeige() { }

			/// <summary>
			/// <para>Saldo - Anzeige Vorlage Instanzieren</para>
			/// </summary>
			/// <param name="pText">Text der Anzeige</param>
			public SaldoAnzeige(string pText)
			{
				Text = pText;
			}

			/// <summary>
			/// Platzhalter-Werte
			/// </summary>
			public enum PlatzhalteWerte
			{
				/// <summary>
				/// z.B. {Name}
				/// </summary>
				Name,

				/// <summary>
				/// z.B. {GZSaldo}
				/// </summary>
				GZSaldo,

				/// <summary>
				/// z.B. {ÜZSaldo}
				/// </summary>
				ÜZSaldo,

				/// <summary>
				/// z.B. {UrlSaldo}
				/// </summary>
				UrlSaldo,

				/// <summary>
				/// z.B. {PersNr}
				/// </summary>
				PersNr,

				/// <summary>
				/// z.B. {Fehlermarke}
				/// </summary>
				Fehlermarke,

				/// <summary>
				/// z.B. {ZK3Saldo}
				/// </summary>
				ZK3Saldo,

				/// <summary>
				/// z.B. {ZK4Saldo}
				/// </summary>
				ZK4Saldo,

				/// <summary>
				/// z.B. {ZK5Saldo}
				/// </summary>
				ZK5Saldo,

				/// <summary>
				/// z.B. {ZK6Saldo}
				/// </summary>
				ZK6Saldo,

				/// <summary>
				/// z.B. {ZK7Saldo}
				/// </summary>
				ZK7Saldo,
				// Values other parts use that have no same-meaning value above.
				ZK10Saldo = 11,
				ZK8Saldo = 12,
				ZK9Saldo = 13,
				// Names other parts use for a value above (aliases, the same stored value).
				Fehler = Fehlermarke,
				UrlaubSaldo = UrlSaldo,
            }
        }

		/// <summary>
		/// Gibt an, ob die GeoDaten auf hohe Präzision eingestellt sind
		/// </summary>
		public bool GeoDaten_HohePräzision { get; set; }

		/// <summary>
		/// <para>Enthält die Arten möglicher Exchange-Zugriffe</para>
		/// </summary>
		public enum ExchangeZugriffArtWerte { ViaAPIZugriff, ViaLoginUndPasswort,
			// Names other parts use for a value above (aliases, the same stored value).
			APIZugriff = ViaAPIZugriff,
			API_Permission = ViaAPIZugriff,
			Impersonation = ViaLoginUndPasswort,
			LoginPasswort = ViaLoginUndPasswort,
			MitAnmeldedatenDesDienstes = ViaAPIZugriff,
			MitAnmeldenameUndKennwort = ViaLoginUndPasswort,
		}

		/// <summary>
		/// <para>Enthält die Arten des Mailversands</para>
		/// </summary>
		public enum MailversandÜberWerte { Exchange, SMTPServer,
			// Names other parts use for a value above (aliases, the same stored value).
			MicrosoftExchangeOnline = Exchange,
			MicrosoftGraph = Exchange,
			OAuth = Exchange,
			SMTP = SMTPServer,
			STMP = SMTPServer,
		}
		
		/// <summary>
		/// <para>Gibt die Plugin Einstellung an</para>
		/// </summary>
		public class PluginEinstellung
		{
			/// <summary>
			/// <para>Gibt den Key der Einstellung an.</para>
			/// </summary>
			public string Key;

			/// <summary>
			/// <para>Gibt den Wert der Einstellung an</para>
			/// </summary>
			public string Wert;
		}

		/// <summary>
		/// Zeitkonto-Bezeichnung für Zeitkonto 1
		/// </summary>
		public string ZK1Bezeichnung { get; set; }
		/// <summary>
		/// Zeitkonto-Kürzel für Zeitkonto 1
		/// </summary>
		public string ZK1Kürzel { get; set; }
		/// <summary>
		/// Zeitkonto-Bezeichnung für Zeitkonto 2
		/// </summary>
		public string ZK2Bezeichnung { get; set; }
		/// <summary>
		/// Zeitkonto-Kürzel für Zeitkonto 2
		/// </summary>
		public string ZK2Kürzel { get; set; }
		/// <summary>
		/// Zeitkonto 3 sichtbar
		/// </summary>
		public bool ZK3Sichtbar { get; set; }
		/// <summary>
		/// Zeitkonto-Bezeichnung für Zeitkonto 3
		/// </summary>
		public string ZK3Bezeichnung { get; set; }
		/// <summary>
		/// Zeitkonto-Kürzel für Zeitkonto 3
		/// </summary>
		public string ZK3Kürzel { get; set; }
		/// <summary>
		/// Zeitkonto 4 sichtbar
		/// </summary>
		public bool ZK4Sichtbar { get; set; }
		/// <summary>
		/// Zeitkonto-Bezeichnung für Zeitkonto 4
		/// </summary>
		public string ZK4Bezeichnung { get; set; }
		/// <summary>
		/// Zeitkonto-Kürzel für Zeitkonto 4
		/// </summary>
		public string ZK4Kürzel { get; set; }
		/// <summary>
		/// Zeitkonto 5 sichtbar
		/// </summary>
		public bool ZK5Sichtbar { get; set; }
		/// <summary>
		/// Zeitkonto-Bezeichnung für Zeitkonto 5
		/// </summary>
		public string ZK5Bezeichnung { get; set; }
		/// <summary>
		/// Zeitkonto-Kürzel für Zeitkonto 5
		/// </summary>
		public string ZK5Kürzel { get; set; }
		/// <summary>
		/// Zeitkonto 6 sichtbar
		/// </summary>
		public bool ZK6Sichtbar { get; set; }
		/// <summary>
		/// Zeitkonto-Bezeichnung für Zeitkonto 6
		/// </summary>
		public string ZK6Bezeichnung { get; set; }
		/// <summary>
		/// Zeitkonto-Kürzel für Zeitkonto 6
		/// </summary>
		public string ZK6Kürzel { get; set; }
		/// <summary>
		/// Zeitkonto 7 sichtbar
		/// </summary>
		public bool ZK7Sichtbar { get; set; }
		/// <summary>
		/// Zeitkonto-Bezeichnung für Zeitkonto 7
		/// </summary>
		public string ZK7Bezeichnung { get; set; }
		/// <summary>
		/// Zeitkonto-Kürzel für Zeitkonto 7
		/// </summary>
		public string ZK7Kürzel { get; set; }

		/// <summary>
		/// Das ZK1 betrifft ruhende Konten
		/// </summary>
		public bool ZK1RuhezeitAnzeigen { get; set; } = true;

		/// <summary>
		/// Zeitkonto 2, Referenz 100% betreiben (wird als Feld ausgeblendet)
		/// </summary>
		public bool ZK2Referenz100ProzAnzeigen { get; set; } = true;

	}
}
