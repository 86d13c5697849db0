using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool;
using Infragistics.Win;
using Microsoft.Win32;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Dialoge {
    /// <summary> Dialog um die PC-Spezifischen Einstellungen zu Ändern </summary>
    public partial class DialogEinstellungen : Form {

        /// <summary> Die Einstellungen können in die Lokalen Einstellungen gespeichert werden </summary>
        private bool mLokaleEinstellungenSpeicherbar = true;

        /// <summary> Konstruktor </summary>
        private DialogEinstellungen() {
            // Load is attached here, after InitializeComponent, so the handler fills controls that
            // already exist.
            InitializeComponent();

            Load += DialogEinstellungen_Load;
        }

        /// <summary>
        /// The constructor is private, so this is the only way to show the dialog. The form is
        /// disposed once ShowDialog returns, and its result is passed on.
        /// </summary>
        public static DialogResult _Zeige(Form pBesitzer) {
            using (DialogEinstellungen lForm = new DialogEinstellungen()) {
                return lForm.ShowDialog(pBesitzer);
            }
        }

        /// <summary> Wird beim Schliessen des Dialogs aufgerufen </summary>
        private void DialogEinstellungen_FormClosing(object sender, FormClosingEventArgs e) {
            // Only the close button sets DialogResult.OK. Closing any other way saves nothing and
            // leaves the identification server running as it was.
            if (DialogResult != DialogResult.OK) {
                // Braucht nicht gespeichert zu werden
                return;
            }

            // *** Einstellungen speichern ***
            SpeichereEinstellungen();

            // *** Fenster aktualisieren ***
            Programm.Hauptfenster.StarteIdentifikationsserverNeu();
        }

        /// <summary> Wird beim Laden des Dialogs aufgerufen </summary>
        private void DialogEinstellungen_Load(object sender, EventArgs e) {
            // *** DB Connection ***
            SQLServerConnString lConnectionInfo = new SQLServerConnString(Programm.GlobaleDaten.Einstellungen.TimeSafeConnection);
            // Shows server and database joined by a dot. For example, server "srv" and database
            // "TimeSafe" give "srv.TimeSafe".
            mTextDBVerbindung.Text = string.Format("{0}.{1}", lConnectionInfo.ServerName, lConnectionInfo.DatenbankName);

            // *** Dateiname ***
            mTextConfigFile.Text = Programm.GlobaleDaten.Einstellungen.KonfigurationsDatei;

            // Workaround: Wenn man die Konfigdatei im Hauptverzeichnis (Programm-Ordner) hat, hat man normalerweise in 
            // das Verzeichnis keine Schreibrechte. In diesem Fall wird die Datei unter
            // C:\Users\%USERNAME%\AppData\Local\Local\Cytanex\TimeSafeConfig_Terminal.dat gespeichert. 
            try {
                // Assigning the unchanged value and saving makes a missing write permission fail
                // here at load rather than on close. The result decides whether the reader, port
                // and name fields can be edited.
                Programm.GlobaleDaten.Einstellungen.PCLeserTyp = Programm.GlobaleDaten.Einstellungen.PCLeserTyp; // Mit bestehenden Daten speichern, damit ein Fehler früher auftritt
                Programm.GlobaleDaten.Einstellungen.Speichern();
                mLokaleEinstellungenSpeicherbar = true;
            } catch (Exception) {
                mLokaleEinstellungenSpeicherbar = false;
            }

            // *** Leser ***
            // Leser suchen
            ValueList lValueList = new ValueList();
            // Every LeserTyp value is offered once (alias names share a value), with its display text
            // taken from the resources.
            foreach (LeserTyp leserTyp in Enum.GetValues(typeof(LeserTyp)).Cast<LeserTyp>().Distinct()) {
                lValueList.ValueListItems.Add(leserTyp, UI.AdminTool.Resx.String(leserTyp));
            }
            mDropDownFingerprintLeser.ValueList = lValueList;
            // The cast is needed because the list items hold boxed LeserTyp values, and a boxed
            // int would not equal any of them.
            mDropDownFingerprintLeser.Value = (LeserTyp)Programm.GlobaleDaten.Einstellungen.PCLeserTyp; // Wert setzen

            // *** COM-Port ***
            // Allgemeine COM-Ports auflisten
            List<string> lPorts = new List<string>(SerialPort.GetPortNames());
            // The localized "none" entry always comes first. If it is chosen, this text is what
            // gets stored as the port name.
            lPorts.Insert(0, UI.AdminTool.Resx.String("COMPort.Keiner").ToString());

            // Falls ein COM-Port dabei ist, welcher nicht aufgelistet wird, wird er hinzugefügt
            if (!lPorts.Contains(Programm.GlobaleDaten.Einstellungen.TWN3PortName)) {
                // A stored port that the system no longer reports is appended at the end. Because
                // the combo allows no null and is limited to its list, the current value stays
                // selectable.
                lPorts.Add(Programm.GlobaleDaten.Einstellungen.TWN3PortName);
            }

            foreach (String port in lPorts) {
                mComboTWN3Port.Items.Add(port);
            }

            mComboTWN3Port.Value = Programm.GlobaleDaten.Einstellungen.TWN3PortName;

            // *** Terminal Name ***
            mTextTerminalName.Text = Programm.GlobaleDaten.Einstellungen.PCTerminalName;

            // Text-Controls editierbar machen (bzw. nicht)
            mComboTWN3Port.Enabled = mTextTerminalName.Enabled = mDropDownFingerprintLeser.Enabled = mLokaleEinstellungenSpeicherbar;
            // The red label is visible exactly when the settings file could not be written at
            // load.
            mLabelKonfigdateiReadOnly.Visible = !mLokaleEinstellungenSpeicherbar;

            // RegistryKey abfragen
            Startmethode lStartmethode = BcRegistry.LeseStartmethode();
            // Any unknown start method read from the registry is shown as Manuell.
            switch (lStartmethode) {
                case Startmethode.Manuell:
                    radioButtonManuell.Checked = true;
                    break;
                case Startmethode.Auto:
                    radioButtonAuto.Checked = true;
                    break;
                case Startmethode.OnlyStart:
                    radioButtonOnly.Checked = true;
                    break;
                default:
                    radioButtonManuell.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Order: registry first, then database, then the local file. The local file is written
        /// only if the test save at load succeeded. A failure there is rethrown as FacException
        /// carrying the file name, without the original exception. When called from FormClosing,
        /// that throw also skips the restart of the identification server.
        /// </summary>
        public void SpeichereEinstellungen() {
            // Registry schreiben
            SpeichereStartoptionen();

            // Datenbankbasierende Einstellungen in die Datenbank schreiben
            BcSystemeinstellungen.SpeichereSystemeinstellungen(Programm.GlobaleDaten);


            if (mLokaleEinstellungenSpeicherbar) {
                // *** Terminal Name ***
                Programm.GlobaleDaten.Einstellungen.PCTerminalName = mTextTerminalName.Text;
                // The port combo holds strings. The reader combo holds LeserTyp values, which are
                // unboxed to their underlying int here.
                Programm.GlobaleDaten.Einstellungen.TWN3PortName = (string)mComboTWN3Port.Value;
                Programm.GlobaleDaten.Einstellungen.PCLeserTyp = (int)mDropDownFingerprintLeser.Value;
                try {
                    Programm.GlobaleDaten.Einstellungen.Speichern();
                } catch (Exception) {
                    throw new FacException(
                            FacException.ExDetail.CONFIGFILE_SAVE,
                            Programm.GlobaleDaten.Einstellungen.KonfigurationsDatei,
                            null);
                }
            }
        }

        /// <summary> Zeigt die Konfigurationsdatei im Explorer an </summary>
        private void mButtonConfigFile_Click(object sender, EventArgs e) {
            String lPfad = mTextConfigFile.Text;

            // "/select," opens the folder with the file highlighted. The quotes keep a path
            // containing spaces as a single argument.
            string lParameter = " /select,\"" + lPfad + "\"";
            Process.Start("explorer.exe", lParameter);
        }

        /// <summary>
        /// Speichert die Registry Startmethode
        /// </summary>
        private void SpeichereStartoptionen() {
            // RegistryKey schreiben
            if (radioButtonAuto.Checked) {
                // If neither Auto nor OnlyStart is checked, Manuell is written, even when no radio
                // button is checked at all.
                BcRegistry.SetzeStartparameter(Startmethode.Auto);
            } else if (radioButtonOnly.Checked) {
                BcRegistry.SetzeStartparameter(Startmethode.OnlyStart);
            } else {
                BcRegistry.SetzeStartparameter(Startmethode.Manuell);
            }
        }
    }
}
