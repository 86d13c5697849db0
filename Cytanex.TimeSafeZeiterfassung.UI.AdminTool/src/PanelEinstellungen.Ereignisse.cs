using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.ViewModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using static Cytanex.TimeSafeZeiterfassung.Common.Formatierung;
using static Cytanex.TimeSafeZeiterfassung.Common.SystemEinstellungen;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using Cytanex4.Common;

using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich;


namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
   public partial class PanelEinstellungen : PanelBasis
   {
      #region Methoden
      /// <summary>
      /// Letzte Einstellungen als Serialisat
      /// </summary>
      private String mEinstellungenSer;

      /// <summary>
      /// Gibt an, ob die lokalen Einstellungen (DB-Verbindung, Terminal ID etc) gespeichert werden können.
      /// </summary>
      private Boolean mLokaleEinstellungenSpeicherbar;

      /// <summary>
      /// Speichert die Einstellungen im <see cref="SpeicherbaresObjekt" /> und in der DB.
      /// </summary>
      private void SpeichereEinstellungen()
      {
         // globale Einstellungen setzen die alle Geräte gemeinsam haben
         Formatierung.Urlaubsanspruch.RundenAufBruchteilVon = Programm.GlobaleDaten.SystemEinstellungen.UrlaubsAnspruchRundenAufBruchteilVon;
         Formatierung.Urlaubsanspruch.DauerEines100ProzFerientags = Programm.GlobaleDaten.SystemEinstellungen.TaeglicheSollZeit;

         Programm.GlobaleDaten.Einstellungen.PCTerminalName = mTextTerminalName.Text;

         // für den Delta-Abgleich. ein Ändern des Formatierstrings schliesst automatisch den PC an dem dieser Dialog hat aus.
         // ein abgleich muss von Hand gestartet werden. die neuen Benutzerdaten werden dan via delta Abgleich geholt.
         Programm.GlobaleDaten.SystemEinstellungen.MitarbeiterFormatierung = Formatierung.Mitarbeiter._Name = mFormatierungMitarbeiterName._FormatierString;

         // bei der letzten Testmail eingegebenene email
         Programm.GlobaleDaten.SystemEinstellungen.MailTestEmpfänger = mTextTestMailEmpfänger.Text;

         // The serialised snapshot is compared with the one taken after the last save, so the
         // database write is skipped when nothing in the system settings changed.
         var loStr = SerialisierFunktionen.Serialisiere(Programm.GlobaleDaten.SystemEinstellungen);

         // On the first call mEinstellungenSer is still null, so the comparison differs and the
         // settings are always written once.
         if (mEinstellungenSer != loStr)
         {
            BcSystemeinstellungen.SpeichereSystemeinstellungen(Programm.GlobaleDaten);
         }

         // The reload runs even when nothing was written, so the objects bound on this page
         // reflect the stored state after every save.
         BcSystemeinstellungen.AktualisiereSystemEinstellungen(Programm.GlobaleDaten);

         // The snapshot is taken after the reload, so the next comparison is against what the
         // database now holds and not against the edited values.
         mEinstellungenSer = SerialisierFunktionen.Serialisiere(Programm.GlobaleDaten.SystemEinstellungen);

         // Rebinding is needed because the reload may have replaced the settings object that the
         // controls were bound to.
         mBindeSystemeinstellungen.DataSource = Programm.GlobaleDaten.SystemEinstellungen;

         // Lokale spezifische Einstellungen (DB Verbindung, Terminal-ID, COM Port)
         if (mLokaleEinstellungenSpeicherbar)
         {
            // The port and reader type are taken from the controls only here, so they reach the
            // local configuration file only when that file was found writable.
            Programm.GlobaleDaten.Einstellungen.TWN3PortName = (String)mComboTWN3Port.Value;
            Programm.GlobaleDaten.Einstellungen.PCLeserTyp = (Int32)(mDropDownFingerprintLeser.Value);
            try
            {
               Programm.GlobaleDaten.Einstellungen.Speichern();
            }
            catch (Exception)
            {
               // Any failure while writing the local file is reported as missing write permission,
               // with the file name; the original exception is not kept.
               throw new FacException(FacException.ExDetail.KeineSchreibberechtigung,
                  Programm.GlobaleDaten.Einstellungen.KonfigurationsDatei);
            }
         }
      }

      /// <summary>
      /// Dient zum initialen einmaligen Zurücksetzen der Prüfpunkte aller Mitarbeiter nach einem Update.
      /// </summary>
      private void SetzePrüfpunkteDerMitarbeiterZurück()
      {
         using (var lDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
         {
            BcMitarbeiter.SetzePruefpunkteZurück(lDB);
            lDB.Speichere(true);
         }
      }

      /// <summary>
      /// Bearbeiten/Auswahl der DB Verbindung
      /// </summary>
      private void DBVerbindungEditieren()
      {
         // A true result means the connection was changed; the service is stopped before the file
         // is written and the program is restarted, so nothing keeps using the old database.
         if (Dialoge.DBVerbindung._DBVerbindungEditieren(ParentForm, // parent
                      Programm.GlobaleDaten.Einstellungen, // verbindung
                      Properties.Resources.VerbindungseinstellungenEingeben, // titel
                      Properties.Resources.BestehendeDatenbankAuswählen // titel2
                     ))
         {
            // Backgroundservice muss gestopt werden ansonsten sind accesse auf der DB noch aktiv.
            FacService.Stoppe();

            // Unlike in SpeichereEinstellungen, a failure here is not wrapped and propagates to
            // the caller.
            Programm.GlobaleDaten.Einstellungen.Speichern();

            // TimeSafe2 neu Starten
            Application.Restart();
         }
      }

      /// <summary>
      /// Übernimmt die Einstellungen in die Controls
      /// </summary>
      private void ÜbernehmeEinstellungenInControls()
      {
         // Without system settings the whole panel is disabled and none of the controls below are
         // filled.
         if (Programm.GlobaleDaten.SystemEinstellungen == null)
         {
            mPanelSystemeinstellungen.Enabled = false;
            return;
         }
         mPanelSystemeinstellungen.Enabled = true;

         // The fields below are filled from the SystemEinstellungen member, while the null check
         // above tests Programm.GlobaleDaten.SystemEinstellungen.
         mDropDownBuchungsArtFehlerBuchung.Value = SystemEinstellungen.BuchungsArtIDAutoFehler;

         mTextSpeicherortBerichtDateien.Text = SystemEinstellungen.SpeicherortBerichtDateien;

         // All fields of the enum are offered, so the name format can use any of them.
         mFormatierungMitarbeiterName._Felder = (Mitarbeiter.Feld[])Enum.GetValues(typeof(Mitarbeiter.Feld));
         mFormatierungMitarbeiterName._FormatierString = Mitarbeiter._Name;
         mTextboxMaxAlterDBSicherung.Text = SystemEinstellungen.DBBackupMaxAlterInTagen.ToString();
         mTextBoxMaxAlterLetzterAbschluss.Text = SystemEinstellungen.MaxAnzahlTageSeitLetztemAbschluss.ToString();
      }

      /// <summary>
      /// Handles the Validating event of the mComboBuchungsArtFehlerBuchung control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
      private void mComboBuchungsArtFehlerBuchung_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
      {
         // With no entry selected, validation is cancelled and the list is dropped open, so focus
         // stays until a booking type is chosen.
         if (mDropDownBuchungsArtFehlerBuchung.SelectedIndex < 0)
         {
            e.Cancel = true;
            mDropDownBuchungsArtFehlerBuchung.DroppedDown = true;
         }
         else
         {
            // The value is converted to text and parsed back as a Guid, so it must hold a Guid or
            // the text form of one.
            SystemEinstellungen.BuchungsArtIDAutoFehler = Guid.Parse(mDropDownBuchungsArtFehlerBuchung.Value.ToString());
         }
      }

      /// <summary>
      /// Zeigt die lokalen Einstellungen an.
      /// </summary>
      private void ZeigeLokaleEinstellungen()
      {
         var lVerbindung = new SQLServerConnString(Programm.GlobaleDaten.Einstellungen.TimeSafeConnection);

         mTextDBVerbindung.Text = String.Format("{0}.{1}", lVerbindung.ServerName, lVerbindung.DatenbankName);
         // Backups are offered only for a server database; with a SQLite backend the button is
         // hidden.
         mButtonBackup.Visible = lVerbindung.Backend != SQLServerConnString.BackendTyp.SQLite;
         mTextConfigFile.Text = Programm.GlobaleDaten.Einstellungen.KonfigurationsDatei;
         // The sync panel is shown only while the local sync is set to start; once it is switched
         // off, it cannot be switched on again from this page.
         mPanelLokalerAbgleich.Visible = Programm.GlobaleDaten.Einstellungen.AbgleichStarten; // Local Delta kann jederzeit gestoppt werden, daher dann kein Servicedialog mehr.

         try
         {
            // The reader type is assigned to itself only to write the local file once; a
            // successful write marks the local settings as savable, and a failed one makes the
            // controls below read-only.
            Programm.GlobaleDaten.Einstellungen.PCLeserTyp = Programm.GlobaleDaten.Einstellungen.PCLeserTyp;
            Programm.GlobaleDaten.Einstellungen.Speichern();
            mLokaleEinstellungenSpeicherbar = true;
         }
         catch (Exception)
         {
            mLokaleEinstellungenSpeicherbar = false;
         }


         // All controls that change local settings follow the same flag, so nothing local can be
         // edited when the file cannot be written.
         mDropDownFingerprintLeser.Enabled =
            mComboTWN3Port.Enabled =
            mTextTerminalName.Enabled =
            mButtonAbgleichDeaktivieren.Enabled =
            mButtonDBVerbindung.Enabled = mLokaleEinstellungenSpeicherbar;

         mLabelKonfigdateiReadOnly.Visible = !mLokaleEinstellungenSpeicherbar;
      }

      #endregion Methoden

      #region Event Handler

      /// <summary>
      /// Handles the Click event of the mButtonBackup control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
      private void mButtonBackup_Click(Object sender, EventArgs e)
      {
         try
         {
            ParentForm.Cursor = Cursors.WaitCursor;
            // The cursor is reset right after the backup so it is normal while the message shows;
            // the finally block resets it again when the backup throws.
            TSZDBEx.BackupDB(TSZDB);
            ParentForm.Cursor = Cursors.Default;

            Meldungen.ZeigeMeldungAn(ParentForm, Properties.Resources.DatenbankErfolgreichGesichert,
                                        Properties.Resources.DatenbankSicherung,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);

         }
         finally
         {
            ParentForm.Cursor = Cursors.Default;
         }
      }

      /// <summary>
      /// Handles the Click event of the mButtonAbgleichDeaktivieren control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The  instance containing the event data.</param>
      private void mButtonAbgleichDeaktivieren_Click(Object sender, EventArgs e)
      {
         // The flag is cleared and the service stopped before saving, so the saved local file no
         // longer starts the sync.
         Programm.GlobaleDaten.Einstellungen.AbgleichStarten = false;
         FacService.Stoppe();
         mPanelLokalerAbgleich.Visible = false;

         SpeichereEinstellungen();
      }

      /// <summary>
      /// Handles the Validating event of the mTextSpeicherortBerichtDateien control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
      private void mTextSpeicherortBerichtDateien_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
      {
         // Only trimmed text is stored; an empty field stores an empty path.
         SystemEinstellungen.SpeicherortBerichtDateien = mTextSpeicherortBerichtDateien.Text.Trim();
      }

      /// <summary>
      /// Handles the Click event of the mButtonAuswahlBerichtsVerzeichnis control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The  instance containing the event data.</param>
      private void mButtonAuswahlBerichtsVerzeichnis_Click(Object sender, EventArgs e)
      {
         mVerzeichnisDialog.InitialDirectory = mTextSpeicherortBerichtDateien.Text.Trim();
         mVerzeichnisDialog.FileName = "";
         if (mVerzeichnisDialog.ShowDialog() == DialogResult.OK)
         {
            // The dialog returns a file name, so only its folder is kept as the report location.
            mTextSpeicherortBerichtDateien.Text = Path.GetDirectoryName(mVerzeichnisDialog.FileName);
            SystemEinstellungen.SpeicherortBerichtDateien = mTextSpeicherortBerichtDateien.Text.Trim();
            SpeichereEinstellungen();
         }
      }




      /// <summary>
      /// Liefert einen textüber die Genauigkeit eines Urlaubssaldo.
      /// </summary>
      /// <param name="pBruchteiVon">The bruchtei von.</param>
      /// <returns></returns>
      private String LiefereUrlaubssaldoText(Int32 pBruchteiVon)
      {
         // Values 1, 2 and 1000 have their own text; any other value, for example 4, uses the
         // generic text with the number filled in, giving a quarter day.
         switch (pBruchteiVon)
         {
            case 1:
               return String.Format(Properties.Resources.AufGanzeTage, pBruchteiVon);
            case 2:
               return String.Format(Properties.Resources.AufHalbeTage, pBruchteiVon);
            case 1000:
               return String.Format(Properties.Resources.AufVolleGenauigkeit, pBruchteiVon);
            default :
               return String.Format(Properties.Resources.Auf1xTage, pBruchteiVon);
         }
      }



      /// <summary>
      /// Handles the Validated event of the mComboRundenUrlaubssaldo control.
      /// </summary>
      /// <param name="sender">Der Auslöser des Events</param>
      /// <param name="e">EventArgs welche den Event beschreiben.</param>
      private void mComboRundenUrlaubssaldo_Validated(Object sender, EventArgs e)
      {
         // The selected value is parsed as an integer, so each list value must be the text of a
         // whole number such as 1, 2 or 1000.
         Programm.GlobaleDaten.SystemEinstellungen.UrlaubsAnspruchRundenAufBruchteilVon = int.Parse(mDropDownRundenUrlaubssaldo.Value.ToString());
         SpeichereEinstellungen();
      }

      /// <summary>
      /// Handles the Format event of the mComboTWN3Port control.
      /// </summary>
      /// <param name="sender">Der Auslöser des Events</param>
      /// <param name="e">ListControlConvertEventArgs welche den Event beschreiben.</param>
      private void mComboTWN3Port_Format(Object sender, ListControlConvertEventArgs e)
      {
         // An empty or null entry stands for no port and is shown as the localised text for none.
         if (string.IsNullOrEmpty((String)e.ListItem))
         {
            e.Value = Resx.String("COMPort.Keiner");
         }
      }


      /// <summary>
      /// Handles the Click event of the mButtonMailvorlageBewilligung control.
      /// </summary>
      /// <param name="sender">Der Auslöser des Events</param>
      /// <param name="e">EventArgs welche den Event beschreiben.</param>
      private void mButtonMailvorlageBewilligung_Click(Object sender, EventArgs e)
      {
         var lMailvorlage = Programm.GlobaleDaten.SystemEinstellungen.MailVorlageAntragBewilligt;

         // The template is edited on a local copy and written back only when the dialog ends with
         // OK.
         if (MailVorlageBearbeitenDialog._Anzeigen(ref lMailvorlage, typeof(MailVorlage.PlatzhalteWerteAnträge))
             == DialogResult.OK)
         {
            Programm.GlobaleDaten.SystemEinstellungen.MailVorlageAntragBewilligt = lMailvorlage;
            SpeichereEinstellungen();
         }
      }

      /// <summary>
      /// Handles the Click event of the mButtonMailvorlageAblehnung control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
      private void mButtonMailvorlageAblehnung_Click(Object sender, EventArgs e)
      {
         var lMailvorlage = Programm.GlobaleDaten.SystemEinstellungen.MailVorlageAntragAbgelehnt;

         if (MailVorlageBearbeitenDialog._Anzeigen(ref lMailvorlage, typeof(MailVorlage.PlatzhalteWerteAnträge))
             == DialogResult.OK)
         {
            Programm.GlobaleDaten.SystemEinstellungen.MailVorlageAntragAbgelehnt = lMailvorlage;
            SpeichereEinstellungen();
         }
      }

      /// <summary>
      /// Handles the Click event of the mButtonMailVorlageBewilliger control.
      /// </summary>
      /// <param name="sender">Der Auslöser des Events</param>
      /// <param name="e">EventArgs welche den Event beschreiben.</param>
      private void mButtonMailVorlageBewilliger_Click(Object sender, EventArgs e)
      {
         var lMailvorlage = Programm.GlobaleDaten.SystemEinstellungen.MailVorlageAntragPendent;

         if (MailVorlageBearbeitenDialog._Anzeigen(ref lMailvorlage, typeof(MailVorlage.PlatzhalteWerteAnträge))
             == DialogResult.OK)
         {
            Programm.GlobaleDaten.SystemEinstellungen.MailVorlageAntragPendent = lMailvorlage;
            SpeichereEinstellungen();
         }
      }

      /// <summary>
      /// Handles the Click event of the mButtonMailVorlageTagessummen control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
      private void mButtonMailVorlageTagessummen_Click(Object sender, EventArgs e)
      {
         var lMailvorlage = Programm.GlobaleDaten.SystemEinstellungen.MailVorlageTagessummen;


         if (MailVorlageBearbeitenDialog._Anzeigen(ref lMailvorlage, typeof(MailVorlage.PlatzhalteWerteTagessummen))
             == DialogResult.OK)
         {
            Programm.GlobaleDaten.SystemEinstellungen.MailVorlageTagessummen = lMailvorlage;
            SpeichereEinstellungen();
         }
      }


      /// <summary>
      /// Handles the Click event of the mLinkLabelConfigDatei control.
      /// </summary>
      /// <param name="sender">Der Auslöser des Events</param>
      /// <param name="e">EventArgs welche den Event beschreiben.</param>
      private void mLinkLabelConfigDatei_Click(Object sender, EventArgs e)
      {
         // The folder of the configuration file is opened, not the file itself.
         FormHilfsfunktionen.StarteProgrammZuDatei(Path.GetDirectoryName(mTextConfigFile.Text));
      }

      /// <summary>
      /// Handles the Click event of the mLinkLabelDBVerbindung control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
      private void mLinkLabelDBVerbindung_Click(Object sender, EventArgs e)
      {
         // Validated zur Wertübernahme früher auslösen
         Speichern();
         // When the connection was changed, Application.Restart ends the program; the refresh
         // below only matters when the dialog was cancelled.
         DBVerbindungEditieren();
         ZeigeLokaleEinstellungen();
      }

      /// <summary>
      /// Handles the Validated event of the mCheckMailversandAktiv control.
      /// </summary>
      /// <param name="sender">Der Auslöser des Events</param>
      /// <param name="e">EventArgs welche den Event beschreiben.</param>
      private void mCheckMailversandAktiv_Validated(Object sender, EventArgs e)
      {
         SpeichereEinstellungen();
      }

      /// <summary>
      /// Handles the Validating event of the mTextboxMaxAlterDBSicherung control.
      /// </summary>
      /// <param name="sender">Der Auslöser des Events</param>
      /// <param name="e">CancelEventArgs welche den Event beschreiben.</param>
      private void mTextboxMaxAlterDBSicherung_Validating(Object sender, CancelEventArgs e)
      {
         Int32 lTag;

         if (Int32.TryParse(mTextboxMaxAlterDBSicherung.Text, out lTag))
         {
            // The value is clamped to 0 to 999 days; for example, 1500 becomes 999 and -5 becomes
            // 0, and the box shows the clamped value.
            lTag = Math.Min(lTag, 999);
            lTag = Math.Max(lTag, 0);

            mTextboxMaxAlterDBSicherung.Text = lTag.ToString();
            SystemEinstellungen.DBBackupMaxAlterInTagen = lTag;
         }
         else
         {
            // Text that is not a whole number keeps focus in the box and leaves the stored value
            // unchanged.
            e.Cancel = true;
         }
      }

      /// <summary>
      /// Handles the Click event of the mButtonSaldoAnzeige control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
      private void mButtonSaldoAnzeige_Click(Object sender, EventArgs e)
      {
         var lSaldoAnzeigeVorlage = Programm.GlobaleDaten.SystemEinstellungen.SaldoAnzeigeVorlage;

         if (SaldoAnzeigeBearbeiten._Anzeigen(ref lSaldoAnzeigeVorlage) == DialogResult.OK)
         {
            Programm.GlobaleDaten.SystemEinstellungen.SaldoAnzeigeVorlage = lSaldoAnzeigeVorlage;
            SpeichereEinstellungen();

            var lCaption = mButtonSaldoAnzeige.Text;
            var lMessage = Properties.Resources.PanelEinstellungenSaldoAnzeigeGeaendert;
            var lResult = Meldungen.ZeigeMeldungAn(ParentForm, lMessage, lCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only on Yes is a restart of the sync service flagged; this writes the settings
            // again, directly and without the change check.
            if (lResult == DialogResult.Yes)
            {
               Programm.GlobaleDaten.SystemEinstellungen.SetzeAbgleichdienstNeustart();
               BcSystemeinstellungen.SpeichereSystemeinstellungen(Programm.GlobaleDaten);
            }
         }
      }

      /// <summary>
      /// Handles the Click event of the mLabelKonfigdateiReadOnly control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
      private void mLabelKonfigdateiReadOnly_Click(Object sender, EventArgs e)
      {
         WindowsUAC.StarteDasAktiveProgrammNeuAlsAdmin();
      }

      /// <summary>
      /// Handles the Click event of the mButtonZeitschemaHinterlegen control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
      private void mButtonZeitschemaHinterlegen_Click(object sender, EventArgs e)
      {
         using (var lDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
         {
            var lVM = new VMZeitschema(lDB);

            if (ZeitschemaHinterlegen.Zeige(ParentForm, lVM, lDB) == DialogResult.OK)
            {
               lVM.SpeichereZeitschema();
               // The schema is saved in this database context before the devices are marked, and
               // everything happens before the general save after the using block.
               BcTSZDB.Speichere(lDB, Programm.GlobaleDaten, true);

               // alle Geräte modifizieren, damit die Geräteliste beim nächsten synchronisieren übertragen wird
               BcGeräte.MarkiereAlleGerätAlsModifiziert(Programm.GlobaleDaten);
            }
         }
         SpeichereEinstellungen();
      }
      /// <summary>
      /// Handles the Click event of the mButtonConfigFile control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
      private void mButtonConfigFile_Click(Object sender, EventArgs e)
      {
         String lConfigDatei = mTextConfigFile.Text;
         // The path is quoted so that Explorer selects the file even when the path contains
         // spaces.
         String lArgumente = @" /select,""" + lConfigDatei + @"""";
         System.Diagnostics.Process.Start("explorer.exe", lArgumente);

      }

      /// <summary>
      /// Handles the Click event of the mButtonDBVerbindung control.
      /// </summary>
      /// <param name="sender">The source of the event.</param>
      /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
      private void mButtonDBVerbindung_Click(Object sender, EventArgs e)
      {
         // Validated zur Wertübernahme früher auslösen
         Speichern();
         // When the connection was changed, Application.Restart ends the program; the refresh
         // below only matters when the dialog was cancelled.
         DBVerbindungEditieren();
         ZeigeLokaleEinstellungen();
      }

      private void mTextBoxMaxAlterLetzterAbschluss_Validating(Object sender, CancelEventArgs e)
      {
         Int32 lTag;

         if (Int32.TryParse(mTextBoxMaxAlterLetzterAbschluss.Text, out lTag))
         {
            // The value is clamped to 0 to 999 days; for example, 1500 becomes 999 and -5 becomes
            // 0, and the box shows the clamped value.
            lTag = Math.Min(lTag, 999);
            lTag = Math.Max(lTag, 0);

            mTextBoxMaxAlterLetzterAbschluss.Text = lTag.ToString();
            SystemEinstellungen.MaxAnzahlTageSeitLetztemAbschluss = lTag;
         }
         else
         {
            // Text that is not a whole number keeps focus in the box and leaves the stored value
            // unchanged.
            e.Cancel = true;
         }
      }

      private void mGridAbsenzBuchungsarten_AfterCellUpdate(Object sender, CellEventArgs e)
      {
         var lBuchungsart = (TBuchungsArt)e.Cell.Row.ListObject;

         if (lBuchungsart is null)
         {
            return;
         }

         // Removing first and adding only when the row is selected keeps each id in the list at
         // most once, whatever the previous state.
         SystemEinstellungen.ExchangeAbgleichAbsenzBuchungsarten.Remove(lBuchungsart.Id);
         // The selection cell is cast to Boolean, so it must never hold null.
         if ((Boolean)e.Cell.Row.Cells["ColSelektiert"].Value)
         {
            SystemEinstellungen.ExchangeAbgleichAbsenzBuchungsarten.Add(lBuchungsart.Id);
         }
      }

      private void mGridAbsenzBuchungsarten_InitializeRow(Object sender, InitializeRowEventArgs e)
      {
         var lBuchungsart = (TBuchungsArt)e.Row.ListObject;
         // The selection cell is set from the stored list, so the grid shows which types are
         // already synced.
         e.Row.Cells["ColSelektiert"].Value = SystemEinstellungen.ExchangeAbgleichAbsenzBuchungsarten.Contains(lBuchungsart.Id);
      }

      private void Control_Validated(Object sender, EventArgs e)
      {
         // EndEdit pushes pending control values into the bound settings before they are
         // serialised and compared.
         mBindeSystemeinstellungen.EndEdit();
         SpeichereEinstellungen();
      }

      private void mRelevantfürRegelprüfung_Validated(Object sender, EventArgs e)
      {
         // The check points are reset first, so staff are checked again under the changed rule
         // before the settings are saved.
         SetzePrüfpunkteDerMitarbeiterZurück();
         SpeichereEinstellungen();
      }

      private void mButtonTestMail_Click(Object sender, EventArgs e)
      {
         try
         {
            Cursor = Cursors.WaitCursor;

            // The recipient address is used both as sender and as receiver, and the name of the
            // logged-in user is left empty when nobody is logged in.
            BcMailVersand.VersendeEinEMail(Programm.GlobaleDaten,
                                           mTextTestMailEmpfänger.Text,
                                           mTextTestMailEmpfänger.Text,
                                           "TimeSafe Testmail",
                                           "TimeSafe Testmail gesendet von:" + Environment.NewLine + Programm.GlobaleDaten.AngemeldeterMitarbeiter?._Name);

            Cursor = Cursors.Default;

            var lText = String.Format(Properties.Resources.MeldungTestMailVersendet, mTextTestMailEmpfänger.Text);
            Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, lText, Text,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Information);
         }
         catch (Exception lEx)
         {
            Cursor = Cursors.Default;
            ExceptionBehandlung.Anzeigen(lEx);
         }
      }

      private void mButtonTestMailViaAbgleichdienst_Click(Object sender, EventArgs e)
      {
         try
         {
            Cursor = Cursors.WaitCursor;

            using (var lDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
            {
               var lEMail = mTextTestMailEmpfänger.Text;
               // The first staff member with this address receives the test; without a match, an
               // error is shown and nothing is sent.
               var lEmpfänger = lDB.SucheMitarbeiter(pEMail: lEMail).FirstOrDefault();
               if (lEmpfänger is null)
               {
                  var lText = String.Format(Properties.Resources.MeldungTestMailViaAbgleichdienstKeinMitarbeiter, lEMail);
                  Meldungen.ZeigeMeldungAn(ParentForm, lText, Text,
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Error);
                  return;
               }
               BcMailVersand.VersendeTestAn(lDB, lEmpfänger.Id, Programm.GlobaleDaten.AngemeldeterMitarbeiter?._Name);
               // The test is sent through the sync service, so it is only stored here, and this
               // save queues it.
               lDB.Speichere(true);
               var lTextVersendet = String.Format(Properties.Resources.MeldungTestMailVersendetViaAbgleichdienst, lEmpfänger._Name);
               Meldungen.ZeigeMeldungAn(Programm.Hauptfenster,lTextVersendet, Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
            }
         }
         catch (Exception lEx)
         {
            ExceptionBehandlung.Anzeigen(lEx);
         }
         finally
         {
            Cursor = Cursors.Default;
         }
      }

      private void ParseEinenNullabelGUID(Object sender, ConvertEventArgs e)
      {
         // Blank text is turned into null, so an empty field clears the nullable Guid instead of
         // failing to parse.
         if(String.IsNullOrWhiteSpace( (String)e.Value))
         {
            e.Value=null;
         }
      }

      private void mButtonExportieren_Click(object sender, EventArgs e)
      {
         // Without a stored certificate the click does nothing.
         if (!Programm.GlobaleDaten.SystemEinstellungen.ExchangeAPIPermissionZertifikatVorhanden)
         {
            return;
         }
         using (var lDialog = new SaveFileDialog())
         {
            lDialog.FileName = "TimeSafe Zeiterfassung.cer";
            lDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (lDialog.ShowDialog(ParentForm) != DialogResult.OK)
            {
               return;
            }

            // The stored certificate text is written as it is, and the folder is then opened so
            // the file can be found.
            File.WriteAllText(lDialog.FileName, Programm.GlobaleDaten.SystemEinstellungen.ExchangeAPIPermissionZertifikat);
            Process.Start(Path.GetDirectoryName(lDialog.FileName));
         }
      }

      private void mButtonLöschen_Click(object sender, EventArgs e)
      {
         var lText = Properties.Resources.ExchangeAPIZertifikatLöschenMeldung;
         var lTitel = Properties.Resources.ExchangeAPIZertifikatLöschenTitel;
         if (Meldungen.ZeigeMeldungAn(ParentForm, lText, lTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
         {
            return;
         }

         BcExchangeAPIZugriff.LöscheZertifikat(Programm.GlobaleDaten.SystemEinstellungen);
         // The bindings are refreshed after the removal, so the controls show the removed state
         // before the save.
         mBindeSystemeinstellungen.ResetBindings(false);
         SpeichereEinstellungen();
      }

      private void ultraTextEditor3_Validated(object sender, EventArgs e)
      {
         mBindeSystemeinstellungen.ResetBindings(false);
         SpeichereEinstellungen();
      }

      private void ultraButton2_Click(object sender, EventArgs e)
      {
         var lMailvorlage = Programm.GlobaleDaten.SystemEinstellungen.MailVorlagePlanung;

         // The planning template is offered the daily total placeholders.
         if (MailVorlageBearbeitenDialog._Anzeigen(ref lMailvorlage, typeof(MailVorlage.PlatzhalteWerteTagessummen))
             == DialogResult.OK)
         {
            Programm.GlobaleDaten.SystemEinstellungen.MailVorlagePlanung = lMailvorlage;
            SpeichereEinstellungen();
         }
      }

      private void mMailExportZertifikat_Click(object sender, EventArgs e)
      {
         // Without a stored certificate the click does nothing.
         if (!Programm.GlobaleDaten.SystemEinstellungen.MailversandZertifikatVorhanden)
         {
            return;
         }
         using (var lDialog = new SaveFileDialog())
         {
            lDialog.FileName = "TimeSafe Zeiterfassung Mailversand.cer";
            lDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (lDialog.ShowDialog(ParentForm) != DialogResult.OK)
            {
               return;
            }

            File.WriteAllText(lDialog.FileName, Programm.GlobaleDaten.SystemEinstellungen.MailversandZertifikat);
            Process.Start(Path.GetDirectoryName(lDialog.FileName));
         }
      }

      private void mMailLöscheZertfikat_Click(object sender, EventArgs e)
      {
         var lText = Properties.Resources.MailversandZertifikatLöschenMeldung;
         var lTitel = Properties.Resources.MailversandZertifikatLöschenTitel;
         if (Meldungen.ZeigeMeldungAn(ParentForm, lText, lTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
         {
            return;
         }

         BcMailVersand.LöscheZertifikat(Programm.GlobaleDaten.SystemEinstellungen);
         // The bindings are refreshed after the removal, so the controls show the removed state
         // before the save.
         mBindeSystemeinstellungen.ResetBindings(false);
         SpeichereEinstellungen();
      }
      #endregion Event Handler
   }
}
