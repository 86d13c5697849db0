/*
 * Shows the system and local settings of the admin tool and writes them back. Each time the panel
 * is activated it reloads the system settings from the database, binds them to the controls and
 * fills the dropdowns: booking types, vacation balance rounding, fingerprint reader types, serial
 * ports, and the mail and Exchange options. After that it serializes the settings as a snapshot.
 * Deactivating the panel saves the settings before the base class runs. The constructor adds GUID
 * parsing to two bindings that the designer creates.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using System.Collections.Generic;
using System.Data;
using System;
using System.IO.Ports;
using System.Linq;
using Cytanex4.Common;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    #region Using

    #endregion

    public partial class PanelEinstellungen : PanelBasis
    {
        public PanelEinstellungen()
        {
            InitializeComponent();
            mGruppePersönlicheEinstellungen.Text = String.Empty;
            this.SetzePlatzhalterText();

            // eigene Parse-Methode für die von nullable GUIDs
            this.mTextAPIPermissionTenantID.DataBindings[0].Parse += ParseEinenNullabelGUID;
            // Both text boxes use the same parse handler. Indexing DataBindings[0] requires that
            // the designer has already set up at least one binding on each control, otherwise this
            // throws.
            this.mTextAPIPermissionClientID.DataBindings[0].Parse += ParseEinenNullabelGUID;
        }

        #region Einstellungen

        /// <summary>
        /// Setzt den Platzhaltertext für den Termin und den Text des Terminbetreffs
        /// </summary>
        private void SetzePlatzhalterText()
        {
            List<string> lListe = new List<string>();
            foreach (BcAppointment.Platzhalter lPlatzhalter in Enum.GetValues(typeof(BcAppointment.Platzhalter)))
            {
                // The doubled braces escape to literal braces around the interpolated value, so an
                // enum member X becomes the text "{X}".
                string lPlatzhalterString = $"{{{lPlatzhalter.ToString()}}}";
                lListe.Add(lPlatzhalterString);
            }
            // Puts one placeholder on each line of the read-only help text.
            mTextPlatzhalter.Text = String.Join(Environment.NewLine, lListe);
        }

        /// <summary>
        /// This override is empty; the panel loads all of its data in Aktivieren instead.
        /// </summary>
        protected override void DatenAktualisieren()
        {

        }
        /// <summary>
        /// wird aufgerufen, nachdem das Steuerelement aktiviert wurde
        /// </summary>
        public override void Aktivieren()
        {
            base.Aktivieren();
            BcSystemeinstellungen.AktualisiereSystemEinstellungen(Programm.GlobaleDaten);
            Programm.GlobaleDaten.SystemEinstellungen.SetzeAbgleichdienstNeustartZurück();
            this.mBindeSystemeinstellungen.DataSource = Programm.GlobaleDaten.SystemEinstellungen;


            List<TBuchungsArt> lBuchungsArten =
                TSZDB.SucheBuchungsarten(pAktiv: true);

            // The list holds only active booking types, so the configured auto-error type is added
            // separately; otherwise the dropdown could not show it if it is inactive.
            lBuchungsArten.Ergänze(TSZDB.tBuchungsArt.Find(Programm.GlobaleDaten.SystemEinstellungen.BuchungsArtIDAutoFehler));


            // Sorts by name and materializes a new list, so the control binds to a fixed snapshot.
            this.mDropDownBuchungsArtFehlerBuchung.DataSource = lBuchungsArten.OrderBy(lBA => lBA.Name).ToList();

            ÜbernehmeEinstellungenInControls();

            // Drop-down Liste füllen
            this.mDropDownRundenUrlaubssaldo.Items.Clear();
            this.mDropDownRundenUrlaubssaldo.Items.Add(1,
                this.LiefereUrlaubssaldoText(1));
            this.mDropDownRundenUrlaubssaldo.Items.Add(2,
                this.LiefereUrlaubssaldoText(2));
            this.mDropDownRundenUrlaubssaldo.Items.Add(4,
                this.LiefereUrlaubssaldoText(4));
            this.mDropDownRundenUrlaubssaldo.Items.Add(10,
                this.LiefereUrlaubssaldoText(10));
            this.mDropDownRundenUrlaubssaldo.Items.Add(1000,
                this.LiefereUrlaubssaldoText(1000));
            this.mDropDownRundenUrlaubssaldo.Value = Programm.GlobaleDaten.SystemEinstellungen.UrlaubsAnspruchRundenAufBruchteilVon;

            // Fingerprintleser
            Infragistics.Win.ValueList lValueList = new Infragistics.Win.ValueList();                       // Liste erstellen
            // Enum.GetValues returns one entry per member name, so members that share a value
            // would appear twice; Distinct keeps each value only once.
            foreach (LeserTyp lT in Enum.GetValues(typeof(LeserTyp)).Cast<LeserTyp>().Distinct())                                       // Enum "LeserTyp" durchlaufen
            {
                lValueList.ValueListItems.Add(lT, Resx.String(lT));                                         // Typen in eine ValueliSte laden
            }
            this.mDropDownFingerprintLeser.ValueList = lValueList;                                          //ValueList dem Control übergeben
            this.mDropDownFingerprintLeser.Value = (LeserTyp)Programm.GlobaleDaten.Einstellungen.PCLeserTyp;

            // RFID-Port
            List<String> lPortStrings = new List<String>(SerialPort.GetPortNames());
            // The "none" entry is inserted at index 0, before any real port.
            lPortStrings.Insert(0, Resx.String("COMPort.Keiner"));
            // A saved port that is no longer reported by the system is added at the end, so the
            // stored value can still be shown and kept.
            if (!lPortStrings.Contains(Programm.GlobaleDaten.Einstellungen.TWN3PortName))
            {
                lPortStrings.Add(Programm.GlobaleDaten.Einstellungen.TWN3PortName);
            }
            // Cleared before refilling so repeated activations do not accumulate entries.
            this.mComboTWN3Port.Items.Clear();
            foreach (String lPort in lPortStrings)
            {
                this.mComboTWN3Port.Items.Add(lPort);
            }
            this.mComboTWN3Port.Value = Programm.GlobaleDaten.Einstellungen.TWN3PortName;

            mTextTerminalName.Text = Programm.GlobaleDaten.Einstellungen.PCTerminalName;

            
            this.ZeigeLokaleEinstellungen();



                // Einstellung des Mailversandes
                this.mDropDownMailversandÜber.Items.Clear();
                // Items are keyed by the enum value, so binding the selection stores the enum and
                // not the resource text.
                this.mDropDownMailversandÜber.Items.Add(SystemEinstellungen.MailversandÜberWerte.SMTP, Resources.MailversandÜberWerte_SMTP);
                this.mDropDownMailversandÜber.Items.Add(SystemEinstellungen.MailversandÜberWerte.Exchange, Resources.MailversandÜberWerte_Exchange);

                //// Einstellung des Exchange-Zugriffs
                this.mDropDownExchangeSicherheit.Items.Clear();
                this.mDropDownExchangeSicherheit.Items.Add(SystemEinstellungen.ExchangeZugriffArtWerte.APIZugriff, Resources.ExchangeZugriffArtWerte_ViaAPIZugriff);
                this.mDropDownExchangeSicherheit.Items.Add(SystemEinstellungen.ExchangeZugriffArtWerte.LoginPasswort, Resources.ExchangeZugriffArtWerte_ViaLoginUndPasswort);

                this.mBindeAbsenzBuchungsarten.DataSource = this.TSZDB.SucheBuchungsarten(pAktiv: true).OrderBy(o => o.Name).ToList();

                // Grid Absenzbuchungsarten definieren
                this.mGridExchangeAbgleichAbsenzBuchungsarten._AktiviereZeilenfilter();

            this.mTextTestMailEmpfänger.Text = Programm.GlobaleDaten.SystemEinstellungen.MailTestEmpfänger;


            // Speichere die aktuellen Systemeinstellungen im Klartext in eine Variable
            // Dient zur Feststellung, ob eine Änderung vorliegt
            this.mEinstellungenSer = SerialisierFunktionen.Serialisiere(Programm.GlobaleDaten.SystemEinstellungen);

        }
        /// <summary>
        /// wird aufgerufen, nachdem die Aktivierung aufgehoben wurde bzw. die Datenbasis des Programms geändert wird
        /// </summary>
        public override void DeAktivieren()
        {
            // Saving happens before the base deactivation, while the panel's bindings and controls
            // are still in place.
            SpeichereEinstellungen();
            base.DeAktivieren();
        }

        /// <summary>
        /// Shortcut to the shared system settings object, the same one that Aktivieren binds.
        /// </summary>
        public SystemEinstellungen SystemEinstellungen => Programm.GlobaleDaten.SystemEinstellungen;

        #endregion

    }
}
