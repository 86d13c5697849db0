/*
 * Lets an administrator edit one employee in a modal dialog. ZeigeMitarbeiter sets the employee
 * and the database before showing the form. Load fills the lookup lists and then binds the
 * employee. From then on, the editors write into that object, either through mBindungBenutzer or
 * through handlers that set its properties and refresh the bindings. While the tab keyed "RFID" is
 * selected, a timer polls a serial badge reader for card numbers. The same tab captures, clears
 * and exports fingerprints. Closing with OK runs a chain of checks that can cancel the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Modal editor for one TBenutzer. Every handler writes straight into the object it was given,
    /// so edits are already on the object even when the dialog is cancelled. Nothing here saves it.
    /// </summary>
    public class MitarbeiterDetail : Form
    {
        /// <summary>
        /// Null whenever no badge reader is open. It is created on demand and released by
        /// StoppeRFIDLeser.
        /// </summary>
        private IIdentifikationsGerät mRFIDLeser;
        /// <summary>Set once the password box's text changes after Load set the placeholder.</summary>
        private bool mPasswortGeändert;
        /// <summary>
        /// Container created in InitializeComponent. The binding sources, both toolbar managers and
        /// both timers are created with it, so Dispose releases them through this one object.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraPanel mPanelButtons;

        private Infragistics.Win.Misc.UltraButton mButtonOK;
        /// <summary>
        /// Starts with the TBenutzer type as its DataSource and gets the real employee in Load.
        /// Most editors, both picture boxes and the form's title are bound to it by property name.
        /// </summary>
        private BindingSource mBindungBenutzer;
  /// <summary>
  /// Bound to AustrittsDatum, but Load overwrites its value from AustrittsDatumDB afterwards. The
  /// clear button sets DBNull, which the exit-date check in FormClosing treats as no date.
  /// </summary>
  private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mComboAustrittsDatum;
        /// <summary>
        /// Its ValueMember is "Instanz" and its value is bound to TOrgEinheit, so it holds the unit
        /// object itself. Null is not allowed, which is what the SelectedItem check in FormClosing
        /// relies on.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboOrgEinheit;
        private Infragistics.Win.Misc.UltraPanel mPanelMitte;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextLetzteÄnderung;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.Misc.UltraGroupBox groupBox1;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextVorname;
        private Infragistics.Win.Misc.UltraLabel label10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextNachname;
        /// <summary>
        /// Lookup list for mComboOrgEinheit. It holds the type until Load assigns the
        /// organisational units sorted by Name.
        /// </summary>
        private BindingSource mBindungOrgEinheiten;
        /// <summary>
        /// ButtonFP_Click compares the sender with this button to pick fingerprint slot 1.
        /// ButtonFP2 picks slot 2.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton ButtonFP1;
        private Infragistics.Win.Misc.UltraLabel label11;
        /// <summary>
        /// Bound to GeraeteKartenNr. It changes either by typing or by the RFID timer, which writes
        /// the object and then resets the bindings.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextKartenNr;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mComboEintrittsDatum;
        private Infragistics.Win.Misc.UltraLabel label12;
        private Infragistics.Win.Misc.UltraGroupBox groupBox4;
        /// <summary>
        /// Holds three tabs. Only the third has a key ("RFID"). FormClosing selects tabs by index 0
        /// and 2, so reordering tabs changes where validation sends the user.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mTabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextPersonalNummer;
        private Infragistics.Win.Misc.UltraLabel label13;
        /// <summary>
        /// Has no data binding and shows '*' characters. The employee's password only changes
        /// through mTextPasswort_Validating.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextPasswort;
        private Infragistics.Win.Misc.UltraLabel label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBenutzername;
        /// <summary>
        /// Bound to tBerechtigung with ValueMember "Instanz". Like the org unit combo, it does not
        /// allow null.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboBerechtigung;
        private Infragistics.Win.Misc.UltraLabel label31;
        /// <summary>
        /// Lookup list for mComboBerechtigung, filled in Load and sorted by Name.
        /// </summary>
        private BindingSource mBindungBerechtigungen;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
    /// <summary>
    /// File dialog used by FügeFotoHinzu. It may be shown several times in a row when a chosen file
    /// is too large.
    /// </summary>
    private OpenFileDialog mPassfotoDialog;
        /// <summary>
        /// Runs at a 10 ms interval. Only StarteRFIDLeser enables it, and StoppeRFIDLeser disables
        /// it before releasing the reader.
        /// </summary>
        private Timer mTimerRFIDLeser;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboKostenstelle;
        private Infragistics.Win.Misc.UltraLabel label7;
        /// <summary>
        /// Lookup list for mComboKostenstelle. Load fills it after Ergänze and sorts it by
        /// Bezeichnung.
        /// </summary>
        private BindingSource mBindungKostenstellen;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckInAnwAusblenden;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox mPassbild;
        private Infragistics.Win.Misc.UltraPanel mPanelFoto;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Timer mTimerFPLeser;
        /// <summary>
        /// Gets a ValueList of LeserTyp values in Load. Its selection is written straight to the
        /// global PC settings.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownFingerprintLeser;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextFP1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        /// <summary>
        /// mButtonFPLöschen_Click identifies slot 1 by this sender and slot 2 by mButtonLöscheFP2.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton mButtonLöscheFP1;
        private Infragistics.Win.Misc.UltraButton mButtonLöscheFP2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextFP2;
        private Infragistics.Win.Misc.UltraButton ButtonFP2;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox mPassbildGesichtserkennung;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeRFIDIdentifikation;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeFP;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        /// <summary>
        /// Lists COM port names plus the "Keiner" text. It is rebuilt by FülleCOMPortsAb on Load
        /// and before each dropdown.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboTWN3Port;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor7;
    private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckAllgExchangeKalenderAbgleichen;
        private Infragistics.Win.Misc.UltraLabel mLabelAllgExchangeKalenderAbgleichen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckExchangeKalenderAbgleichen;
        private Infragistics.Win.Misc.UltraLabel mLabelExchangeKalenderAbgleichen;
        private Infragistics.Win.Misc.UltraLabel mLabelSortierRang;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor mNumericSortierung;
  private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        /// <summary>
        /// Read-only and bound to _WeitereOEs. Its editor button opens the selection dialog, and
        /// the text is re-read by hand afterwards.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextWeitereOrgEinheiten;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeFace;
        private TimeSafeKnowledgeBase mKBGesichtserkennung;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextPassfotoInfos;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private TimeSafeKnowledgeBase mKBFingerprint;
        private TimeSafeKnowledgeBase mKBRFIDBadge;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel mPanelFoto2;
  private Panel ClientArea_Fill_Panel_1;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Left;
        /// <summary>
        /// Toolbar for the photo on the first tab. Its "Neu" and "Löschen" tools reach
        /// mToolbarFoto_ToolClick.
        /// </summary>
        private UltraToolbarsManager mToolbarFoto1;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Right;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Bottom;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Top;
        private Panel ClientArea_Fill_Panel;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_2_Left;
        /// <summary>
        /// Toolbar for the photo on the identification tab. It shares mToolbarFoto_ToolClick with
        /// mToolbarFoto1, so both act on the same Passbild.
        /// </summary>
        private UltraToolbarsManager mToolbarFoto2;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_2_Right;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_2_Bottom;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_2_Top;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckBoxPrivEmailFürVersand;
        private TimeSafeKnowledgeBase mKBPrivateMailadresse;

        /// <summary>
        /// Private, so instances come only from ZeigeMitarbeiter, which sets DB and Mitarbeiter
        /// before the form loads.
        /// </summary>
        private MitarbeiterDetail()
        {
            // Creates the toolbars and the tab control, so it must run before the lines below use
            // them.
            InitializeComponent();
            // Both photo toolbars suppress their built-in toolbar list dropdown.
            mToolbarFoto1.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
            mToolbarFoto2.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
            mTabControl.DrawFilter = new UltraTabControlOhneFokusRechteckDrawFilter();
        }

        /// <summary>
        /// The dialog is disposed when ShowDialog returns. The caller acts on the returned result.
        /// </summary>
        internal static DialogResult ZeigeMitarbeiter(Form pBesitzer, TSZDB pDB, TBenutzer pMitarbeiter)
        {
            using (MitarbeiterDetail lMitarbeiterDetail = new MitarbeiterDetail())
            {
                // Both properties must be set before ShowDialog, because Load reads them as soon
                // as the form is shown.
                lMitarbeiterDetail.Mitarbeiter = pMitarbeiter;
                lMitarbeiterDetail.DB = pDB;

                // The result comes from the OK or Abbrechen button's DialogResult. An OK close can
                // be cancelled in FormClosing, and the dialog then stays open.
                return lMitarbeiterDetail.ShowDialog(pBesitzer);
            }
        }

        /// <summary>
        /// Used for the lookup searches in Load, the duplicate searches in FormClosing and the Find
        /// calls for further org units.
        /// </summary>
        public TSZDB DB { get; private set; }
        /// <summary>
        /// The one object all edits go to. Bindings, fingerprint and photo handlers, the AD import
        /// and the RFID timer all write into it.
        /// </summary>
        public TBenutzer Mitarbeiter { get; private set; }

        private void BenutzerDetail_Load(object sender, EventArgs e)
        {
            // Stops here in the designer, because everything below needs the database and the
            // program's global settings.
            if (DesignMode) { return; }

            // Each label and check box pair is enabled from its own system setting. The bound
            // value stays on the employee even when the box is disabled.
            mLabelAllgExchangeKalenderAbgleichen.Enabled = Programm.GlobaleDaten.SystemEinstellungen.Exchange_AllgemeinerKalender_Aktiv;
            mCheckAllgExchangeKalenderAbgleichen.Enabled = Programm.GlobaleDaten.SystemEinstellungen.Exchange_AllgemeinerKalender_Aktiv;
            mLabelExchangeKalenderAbgleichen.Enabled= Programm.GlobaleDaten.SystemEinstellungen.ExchangeAbgleichAktiviert;
            mCheckExchangeKalenderAbgleichen.Enabled = Programm.GlobaleDaten.SystemEinstellungen.ExchangeAbgleichAktiviert;

            // The result is sorted by Name before binding, so the dropdown lists units
            // alphabetically.
            var lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(DB, null, new Guid?());
            mBindungOrgEinheiten.DataSource = lOrgEinheiten.OrderBy(o => o.Name).ToList();

            var lKostenstellen = TSZDBEx.SucheKostenstellen(DB, new Guid?(), null, true, true, null);
            // Ergänze runs before OrderBy, so the list it extends is the one that gets sorted and
            // bound.
            lKostenstellen.Ergänze(Mitarbeiter.TKostenstelle);
            mBindungKostenstellen.DataSource = lKostenstellen.OrderBy(o => o.Bezeichnung).ToList();

            //Berechtigungen:
            var lBerechtigungen = TSZDBEx.SucheBerechtigungen(DB, null);
            mBindungBerechtigungen.DataSource = lBerechtigungen.OrderBy(o => o.Name).ToList();         

            // The lookup lists are filled before the employee is bound, so the combos bound to
            // Instanz already have entries to match when the employee's values arrive.
            mBindungBenutzer.DataSource = Mitarbeiter;
            // The password box has no data binding. It starts with an eight-character placeholder,
            // and only mTextPasswort_Validating writes a value back to the employee.
            mTextPasswort.Text = "12345678";
            // The handler is attached after the placeholder is set, so the placeholder itself does
            // not set mPasswortGeändert. Moving these two lines would store the placeholder as a
            // password.
            mTextPasswort.TextChanged += (s, a) => mPasswortGeändert = true;

            // Set after the employee is bound, so this value replaces what the AustrittsDatum
            // binding displayed first.
            mComboAustrittsDatum.Value = Mitarbeiter.AustrittsDatumDB;
            // The fingerprint boxes have no bindings and would stay empty without this first fill.
            AktualisiereAbdrücke();

            mComboTWN3Port.Items.Add( Resx.String("COMPort.Keiner"));
            FülleCOMPortsAb();

            // Enum.GetValues returns one entry per enum name. Distinct keeps one item per value
            // when two names share a number.
            var lFPLeser = new Infragistics.Win.ValueList();
            foreach (var lLeserTyp in Enum.GetValues(typeof(LeserTyp)).Cast<LeserTyp>().Distinct())
            {
                lFPLeser.ValueListItems.Add(lLeserTyp,Resx.String((LeserTyp)lLeserTyp));
            }
            mDropDownFingerprintLeser.ValueList = lFPLeser;
            // The reader choice comes from the global PC settings, not from the employee.
            mDropDownFingerprintLeser.Value = (LeserTyp)Programm.GlobaleDaten.Einstellungen.PCLeserTyp;
        }

        /// <summary>
        /// For example, ports COM1 and COM3 with a stored "COM5" give Keiner, COM1, COM3, COM5. A
        /// stored "COM3" adds nothing.
        /// </summary>
        private void FülleCOMPortsAb()
        {
            mComboTWN3Port.Items.Clear();
            var lCOMPorts = new List<string>(System.IO.Ports.SerialPort.GetPortNames());
            // "Keiner" is always the first entry.
            lCOMPorts.Insert(0,Resx.String("COMPort.Keiner"));
            // The configured port stays selectable even when it is not currently present on this
            // PC. Without this, the combo could not show the stored value.
            if (!lCOMPorts.Contains(Programm.GlobaleDaten.Einstellungen.TWN3PortName))
            {
                lCOMPorts.Add(Programm.GlobaleDaten.Einstellungen.TWN3PortName);
            }
            foreach (string lPortName in lCOMPorts)
            {
                mComboTWN3Port.Items.Add(lPortName);
            }
            // The stored name is always in the list at this point, thanks to the insert and add
            // above.
            mComboTWN3Port.Value = Programm.GlobaleDaten.Einstellungen.TWN3PortName;
        }

        private void ButtonFP_Click(object sender, EventArgs e)
        {
            // The dropdown holds LeserTyp values from Load, so the cast gives the reader type to
            // capture with.
            var lLeserTyp = (LeserTyp)mDropDownFingerprintLeser.Value;
            // Keiner only shows a message. Each listed reader type goes through the capture path,
            // and any other type throws.
            switch (lLeserTyp)
            {
                case LeserTyp.Keiner:
                    Meldungen.ZeigeMeldungAn(this, Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.MitarbeiterDetail_FPLeserInfoKeinLeser, Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.MitarbeiterDetail_FPLeserInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case LeserTyp.UACTimeSafeIntegriert:
                    if (!WindowsUAC.SindErhöhteRechteVorhanden())
                    {
                        Meldungen.ZeigeMeldungAn(this, Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.MitarbeiterDetail_FPLeserInfoKeinUACVorhanden, Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.MitarbeiterDetail_FPLeserInfo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }                    
                    // The integrated reader uses the same capture path as the external readers,
                    // but only with elevated rights. Without them, the break above ends the
                    // handler.
                    goto case LeserTyp.ThirdAura105U;
                case LeserTyp.ThirdAura105U:
                case LeserTyp.DigitalPersonaU4500:
                case LeserTyp.VeridiumDevice2:
                case LeserTyp.SecuGen:
                    Fingerabdruck lAbdruck = null;
                    // Shows the capture dialog for the chosen reader type and returns the print
                    // through the out parameter.
                    DialogResult lDR = FingerabdruckEinlesen._Zeige(this, lLeserTyp, out lAbdruck);
                    // If capture is cancelled or returns no print, the employee is left untouched.
                    if (!(lDR == System.Windows.Forms.DialogResult.OK && lAbdruck!=null)) { return; }
                    // The clicked button picks slot 1 or 2. Any other sender stays 0 and throws
                    // below.
                    int lButtonID = 0;
                    if (sender == ButtonFP1) { lButtonID = 1; }
                    if (sender == ButtonFP2) { lButtonID = 2; }

                    switch (lButtonID)
                    {
                        case 1:
                            // Each slot has one column per template format. A new capture only
                            // replaces the column of its own format, so a print in the other
                            // format stays stored.
                            switch (lAbdruck.Version)
                            {
                                case Fingerabdruck.FingerpintVersion.TSZ_V1:
                                    Mitarbeiter.Fingerabdruck1V2006 = lAbdruck.AlsString;
                                    break;
                                case Fingerabdruck.FingerpintVersion.TSZ_Alternativ:
                                    Mitarbeiter.Fingerabdruck1V2007 = lAbdruck.AlsString;
                                    break;
                                default:
                                    throw new NotImplementedException();
                            }
                            break;
                        case 2:
                            // Slot 2 uses its own two columns with the same format rule as slot 1.
                            switch (lAbdruck.Version)
                            {
                                case Fingerabdruck.FingerpintVersion.TSZ_V1:
                                    Mitarbeiter.Fingerabdruck2V2006 = lAbdruck.AlsString;
                                    break;
                                case Fingerabdruck.FingerpintVersion.TSZ_Alternativ:
                                    Mitarbeiter.Fingerabdruck2V2007 = lAbdruck.AlsString;
                                    break;
                                default:
                                    throw new NotImplementedException();
                            }
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                                      
                    // Refresh the display, because the fingerprint strings have no data binding.
                    AktualisiereAbdrücke();
                    break;
                default:
                    throw new NotImplementedException();
            }            
        }

        /// <summary>
        /// Writes the print to the temp folder and opens Explorer with the file selected. For
        /// example, a temp name "tmp4F2.tmp" and surname "Muster" give "tmp4F2.Muster.FP".
        /// </summary>
        private void SpeichereFP(string pName, Fingerabdruck pFingerabdruck)
        { 
            // GetTempFileName creates a uniquely named file in the temp folder. Only its name is
            // reused, with the extension replaced.
            var lPfad = Path.GetTempFileName();
            lPfad = Path.ChangeExtension(lPfad, pName + ".FP");
            // Writes the binary form of the print, not the string form stored on the employee.
            File.WriteAllBytes(lPfad, pFingerabdruck.AlsBinärDaten);

            // The path is quoted so that spaces in the temp folder path do not split Explorer's
            // argument.
            var lWinExplorerParameter = " /select,\"" + lPfad + "\"";
            System.Diagnostics.Process.Start("explorer.exe", lWinExplorerParameter);
        }

        private void mButtonFPLöschen_Click(object sender, EventArgs e)
        {
            // Same sender-to-slot mapping as in ButtonFP_Click. Any other sender stays 0 and
            // throws.
            int lButtonID = 0;
            if (sender == mButtonLöscheFP1) { lButtonID = 1; }
            if (sender == mButtonLöscheFP2) { lButtonID = 2; }
            switch (lButtonID)
            {
                // Deleting a slot clears both formats, unlike capturing, which replaces one.
                case 1:
                    Mitarbeiter.Fingerabdruck1V2006 = null;
                    Mitarbeiter.Fingerabdruck1V2007 = null;
                    break;
                case 2:
                    Mitarbeiter.Fingerabdruck2V2006 = null;
                    Mitarbeiter.Fingerabdruck2V2007 = null;
                    break;
                default:
                    throw new NotImplementedException();
            }

            // Refreshes the text boxes so they show the KeinAbdruck text for the cleared slot.
            AktualisiereAbdrücke();
        }

        /// <summary>
        /// Rebuilds both read-only fingerprint text boxes from the stored strings.
        /// </summary>
        private void AktualisiereAbdrücke()
        {
            // Each slot passes its V2006 column first and its V2007 column second, matching the
            // TSZ_V1 and TSZ_Alternativ checks in ErzeugeFPInfo.
            mTextFP1.Text = ErzeugeFPInfo(new Fingerabdruck(Mitarbeiter.Fingerabdruck1V2006), new Fingerabdruck(Mitarbeiter.Fingerabdruck1V2007));
            mTextFP2.Text = ErzeugeFPInfo(new Fingerabdruck(Mitarbeiter.Fingerabdruck2V2006), new Fingerabdruck(Mitarbeiter.Fingerabdruck2V2007));
        }

        /// <summary>
        /// A format counts as present only when its Fingerabdruck reports the matching version. If
        /// neither is present, the KeinAbdruck text is used, and the AbdruckVon text is used
        /// otherwise. Both receive the two parts as {0} and {1}.
        /// </summary>
        private string ErzeugeFPInfo(Fingerabdruck pFPv2006, Fingerabdruck pFPv2007)
        {
            var lAbdruckVon = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.AbdruckVon;
            var lKeinAbdruck = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.KeinAbdruck;

            var lFPv2006 = "";
            var lFPv2007 = "";
            // Both parts start empty, and the format stays KeinAbdruck unless one of the checks
            // below finds a matching version.
            var lInfoFormat = lKeinAbdruck;
            if (pFPv2006.Version == Fingerabdruck.FingerpintVersion.TSZ_V1)
            {
                // Qualität is inserted as a number before a literal percent sign. A quality of 80
                // gives "TS-99 (80%)".
                lFPv2006 = string.Format("TS-99 ({0}%)", pFPv2006.Qualität);
                lInfoFormat = lAbdruckVon;
            }
            else { lFPv2006 = ""; }

            if (pFPv2007.Version == Fingerabdruck.FingerpintVersion.TSZ_Alternativ)
            {
                lFPv2007 = string.Format("TS-99.2 ({0}%)", pFPv2007.Qualität);
                lInfoFormat = lAbdruckVon;
            }
            else { lFPv2007 = ""; }

            // The separator is added only when both parts exist. For example, 80% and 75% give
            // "TS-99 (80%), " followed by "TS-99.2 (75%)". With only the second, {0} stays empty.
            if (!string.IsNullOrEmpty(lFPv2006) && !string.IsNullOrEmpty(lFPv2007)) { lFPv2006 += ", "; }
            // With only the first part, for example, the result is the AbdruckVon text with "TS-99
            // (80%)" as {0} and an empty {1}.
            return string.Format(lInfoFormat, lFPv2006, lFPv2007);
        }

        private void MitarbeiterDetail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The badge reader is released on every close attempt, cancelled or not.
            StoppeRFIDLeser();
            // A Cancel close skips all checks. Any edits already written into the employee stay
            // there.
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {   
                // Trimming comes before the checks, so a surname made only of blanks counts as
                // empty. The trimmed text also flows back to the employee through the bindings.
                mTextVorname.Text = mTextVorname.Text.Trim();
                // Assigning Text on these bound editors pushes the trimmed value into Vorname and
                // Nachname. For example, "  Muster " becomes "Muster".
                mTextNachname.Text = mTextNachname.Text.Trim();

                // Checks that do not return guard on !e.Cancel. Only the first failing check moves
                // focus and shows a message.
                if (mTextNachname.Text == "" && !e.Cancel)
                {
                    //bail out and stay engaged
                    mTabControl.SelectedTab = mTabControl.Tabs[0];
                    e.Cancel = true;
                    // The messages are owned by the main window, not by this dialog.
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.NachnamenEingeben, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mTextNachname.Focus();
                    mTextNachname.SelectAll();                    
                }

                // Each duplicate search runs on the bound employee object, so it sees the values
                // already pushed through the bindings. One variable is reused for all three
                // searches.
                TBenutzer lMitarbeiterMitSelbemLogin = BcMitarbeiter.SucheLoginDoublette(DB, Mitarbeiter);
                if (lMitarbeiterMitSelbemLogin != null)
                {
                    mTabControl.SelectedTab = mTabControl.Tabs[0];
                    mTextBenutzername.SelectAll();
                    mTextBenutzername.Focus();
                    e.Cancel = true;
                    // The name of the employee who already has this login is inserted into the
                    // message.
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, string.Format(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.BenutzernameWirdVerwendet, lMitarbeiterMitSelbemLogin._Name), Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.BenutzernameUngültig, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Unlike the checks after it, this search and the next are not guarded by
                // !e.Cancel, so they run even after an earlier check has cancelled.
                lMitarbeiterMitSelbemLogin = BcMitarbeiter.SucheRFIDDoublette(DB, Mitarbeiter);
                if (lMitarbeiterMitSelbemLogin != null)
                {
                    // Tab index 2 is the identification tab with key "RFID", which holds the card
                    // number.
                    mTabControl.SelectedTab = mTabControl.Tabs[2];
                    mTextKartenNr.SelectAll();
                    mTextKartenNr.Focus();
                    e.Cancel = true;
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, string.Format(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.KarteWirdVerwendet, lMitarbeiterMitSelbemLogin._Name), Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.KarteUngültig, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Checked last among the duplicates. The message names the other employee with the
                // same personnel number.
                lMitarbeiterMitSelbemLogin = BcMitarbeiter.SuchePersonalNrDoublette(DB, Mitarbeiter);
                if (lMitarbeiterMitSelbemLogin != null)
                {
                    mTabControl.SelectedTab = mTabControl.Tabs[0];
                    mTextPersonalNummer.SelectAll();
                    mTextPersonalNummer.Focus();
                    e.Cancel = true;
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, string.Format(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.PersonalnummerWirdVerwendet, lMitarbeiterMitSelbemLogin._Name), Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.PersonalnummerUngültig, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // The combo does not allow null, so a null SelectedItem means nothing valid was
                // chosen.
                if ((mComboOrgEinheit.SelectedItem == null) && !e.Cancel)
                {
                    mTabControl.SelectedTab = mTabControl.Tabs[0];
                    e.Cancel = true;
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.OrganisationseinheitWählen, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mComboOrgEinheit.Focus();
                    mComboOrgEinheit.DropDown();
                }

                // Same rule as the org unit combo: this combo does not allow null, so a null
                // SelectedItem means nothing valid was chosen.
                if ((mComboBerechtigung.SelectedItem == null) && !e.Cancel)
                {
                    mTabControl.SelectedTab = mTabControl.Tabs[0];
                    e.Cancel = true;
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, 
                    Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.BerechtigungenDefinieren, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mComboBerechtigung.Focus();
                    mComboBerechtigung.DropDown();
                }               

                // The exit date must fall strictly after the first working-time model's GueltigAb.
                // For example, if the model starts on 01.03., an exit on 01.03. is rejected and
                // 02.03. is accepted.
                if ((mComboAustrittsDatum.Value is DateTime) && !e.Cancel && ((DateTime?)mComboAustrittsDatum.Value <= Mitarbeiter.ErstesAZModell.GueltigAb))
                {
                    mTabControl.SelectedTab = mTabControl.Tabs[0];
                    e.Cancel = true;
                    Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.GültigesAustrittsdatumEingeben,
                                             "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    mComboAustrittsDatum.Focus();
                    mComboAustrittsDatum.DropDown();
                }
            }
        }

        private void mComboAustrittsDatum_Validating(object sender, CancelEventArgs e)
        {
        }

        private void mTextPasswort_Validating(object sender, CancelEventArgs e)
        {
            // Runs each time the box is validated. The text it holds at that moment is encrypted
            // and stored, unless it was not changed since Load set the placeholder.
            if (!mPasswortGeändert) { return; }
            Mitarbeiter._WebPasswort = BcMitarbeiter.VerschlüsslePasswort(mTextPasswort.Text);
        }

        /// <summary>
        /// Selecting everything lets the first keystroke replace the whole eight-character
        /// placeholder instead of adding to it.
        /// </summary>
        private void mTextPasswort_Enter(object sender, EventArgs e)
        {
            mTextPasswort.SelectAll();
        }

        private void mComboAustrittsDatum_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The clear button writes DBNull, the editor's empty value, instead of a date.
            mComboAustrittsDatum.Value = DBNull.Value;
            mComboAustrittsDatum.Editor.ExitEditMode(false, true);
        }

        private void mTabControl_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // The reader is open only while the tab keyed "RFID" is selected. Every other tab
            // releases the port.
            switch (mTabControl.SelectedTab.Key)
            {
                case "FP":
                    StoppeRFIDLeser();
                    break;
                case "RFID":
                    StarteRFIDLeser();
                    break;
                default:
                    StoppeRFIDLeser();
                    break;
            }
        }

        private void MitarbeiterDetail_Activated(object sender, EventArgs e)
        {
            // Selecting first means the caret lands on a fully selected surname when focus
            // arrives.
            mTextNachname.SelectAll();
            // Runs on every activation of the form, not only on first show.
            mTextNachname.Focus();
        }

        //Rfid
        private void StarteRFIDLeser()
        {
            // The reader is created once for the configured port and reused until StoppeRFIDLeser.
            if (mRFIDLeser == null)
            {
                // The port name is read from the global settings when the reader is created. A
                // later port change only affects this instance through
                // mComboTWN3Port__SelektionGeändert.
                mRFIDLeser = BcIdentifikationsserver.LiefereRFIDLeserServer(Programm.GlobaleDaten.Einstellungen.TWN3PortName);
            }
            // The timer fires every 10 ms. Each tick asks the reader for one badge.
            mTimerRFIDLeser.Enabled = true;
        }

        private void StoppeRFIDLeser()
        {
            // The timer is stopped before disposal. The tick handler dereferences mRFIDLeser
            // without a null check.
            mTimerRFIDLeser.Enabled = false;
            if (mRFIDLeser != null) { mRFIDLeser.Dispose(); }
            mRFIDLeser = null;
        }

        private void mTimerRFIDLeser_Tick(object sender, EventArgs e)
        {

                object lBadgeID = null;
                // The timer ticks on the UI thread, so the dialog waits for this call to return on
                // every tick.
                Boolean lLeserLiefertEtwas = mRFIDLeser.LiefereIdentifikationsMerkmal(200, out lBadgeID);
                // Only string IDs are accepted. Anything else from the reader is ignored.
                if (lLeserLiefertEtwas && (lBadgeID is String))
                {
                    var lKartenNummer = (String)lBadgeID;
                    Mitarbeiter.GeraeteKartenNr= lKartenNummer;
                    // The card number was set on the object, not in the text box, so the bindings
                    // must re-read it.
                    mBindungBenutzer.ResetBindings(false);
                }

        }

        private void mToolbarFoto_ToolClick(object sender, ToolClickEventArgs e)
        {
            var lKey = e.Tool.Key;
            // Keys other than "Neu" and "Löschen" fall through the switch without any action.
            switch (lKey)
            {
                case "Neu":
                    FügeFotoHinzu();
                    break;
                case "Löschen":
                    LöscheFoto();
                    break;
            }
        }

        private void FügeFotoHinzu()
        {
            DialogResult lDR;
            FileInfo lPassfotoDatei;
            // 1 048 576 bytes. A file of 1 048 577 bytes is rejected and the file dialog opens
            // again.
            int knByteMaximumProPassfoto = 1048576; //1 MB
            // The loop ends only on cancel or on a file within the limit.
            while (true)
            {
                lDR = mPassfotoDialog.ShowDialog(ParentForm);
                if (lDR != DialogResult.OK) { return; }

                // The chosen file is only re-read here after the size check. The image is loaded
                // from the same path below.
                lPassfotoDatei = new FileInfo(mPassfotoDialog.FileName);
                if (lPassfotoDatei.Length > knByteMaximumProPassfoto)
                {
                    var lText = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.PassbildInfosPrüfenText;
                    var lTitel = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.PassbildInfosPrüfenTitel;
                    Meldungen.ZeigeMeldungAn(ParentForm, lText, lTitel, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else { break; }
            }

            // The image is disposed at the end of this block, so whatever Passbild keeps must not
            // depend on this instance.
            using (var lImage = System.Drawing.Image.FromFile(mPassfotoDialog.FileName))
            {
                Mitarbeiter.Passbild = lImage;
                // Both picture boxes are bound to Passbild, so resetting the current item
                // refreshes the first-tab photo and the identification-tab photo together.
                mBindungBenutzer.ResetCurrentItem();
            }            
        }

        private void LöscheFoto()
        {
            // The confirmation text is built from the employee's _Name. Only a confirmed deletion
            // clears the photo.
            if (Meldungen.WirklichLöschen("Das Foto von " + Mitarbeiter._Name))
            {
                Mitarbeiter.Passbild = null;
                // Same refresh as after adding, so both picture boxes go blank.
                mBindungBenutzer.ResetCurrentItem();
            }
        }

        private void mDropDownFingerprintLeser__SelektionGeändert(AdminTool.Controls.DropDown pQuelle, AdminTool.Controls.DropDown._SelektionGeändertEventArgs pArgumente)
        {
            // Saved to the global settings right away, independent of OK or Cancel.
            Programm.GlobaleDaten.Einstellungen.PCLeserTyp = (int)mDropDownFingerprintLeser.Value;
        }

        private void mComboTWN3Port__SelektionGeändert(AdminTool.Controls.DropDown pQuelle, AdminTool.Controls.DropDown._SelektionGeändertEventArgs pArgumente)
        {
            // Saved globally right away. A new reader for that port replaces the current reference
            // even when the RFID tab is not shown.
            Programm.GlobaleDaten.Einstellungen.TWN3PortName = (string)mComboTWN3Port.Value;
            mRFIDLeser = BcIdentifikationsserver.LiefereRFIDLeserServer(Programm.GlobaleDaten.Einstellungen.TWN3PortName);
        }

        private void mComboTWN3Port_BeforeDropDown(object sender, CancelEventArgs e)
        {
            // Re-enumerates the ports on each dropdown, so devices plugged in after Load appear.
            FülleCOMPortsAb();
        }

        private void mTextNachname_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            ADBenutzerVM lAdBenutzer = null;
            // Only Cancel returns here. Any other result goes on to the null check below.
            if (ADImportMitarbeiter.ZeigeADImport(this, Mitarbeiter, out lAdBenutzer) == System.Windows.Forms.DialogResult.Cancel) { return; }
            // The import can return OK without a selection. In that case nothing is copied.
            if (lAdBenutzer == null) { return; }
            // The import writes its values straight into the employee.
            lAdBenutzer.SpeichereDatenInMitarbeiter(Mitarbeiter);
            // Re-reads every bound property, because the import changed the object rather than the
            // editors.
            mBindungBenutzer.ResetBindings(false);            
        }

        private void mTextWeitereOrgEinheiten_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The same list is read back after OK, so the selection dialog returns its result by
            // changing this list in place.
            var lBisherigeOrgEinheiten = Mitarbeiter.WeitereOrgEinheiten.Select(o=>o.Id).ToList();
            
            // Any result other than OK leaves the collection unchanged.
            if (AuswahlOrganisatonseinheiten.Zeige(this, DB, lBisherigeOrgEinheiten) != DialogResult.OK)
            {return;}

            // Rebuilds the collection from entities of the same DB context as the employee.
            Mitarbeiter.WeitereOrgEinheiten.Clear();
            foreach (Guid lOrgId in lBisherigeOrgEinheiten)
            {
                // Entries are added in the order of the returned list, each looked up by its Id in
                // the same DB the dialog was given.
                Mitarbeiter.WeitereOrgEinheiten.Add(DB.tOrgEinheit.Find(lOrgId));
            }

            // Changing the collection does not notify the binding, so the read-only text is
            // refreshed by hand.
            mTextWeitereOrgEinheiten.DataBindings[0].ReadValue();
        }

        private void ultraLabel12_Click(object sender, EventArgs e)
        {
            // Only the alternative format of slot 1 is exported. Otherwise the click does nothing.
            var lFPSpeichern = new Fingerabdruck(Mitarbeiter.Fingerabdruck1V2007);
            if (lFPSpeichern.Version != Fingerabdruck.FingerpintVersion.TSZ_Alternativ)
            { return; }
            // The surname becomes part of the exported file name, as in the SpeichereFP example.
            SpeichereFP(Mitarbeiter.Nachname, lFPSpeichern);
        }

        private void ultraLabel14_Click(object sender, EventArgs e)
        {
            // Same as for slot 1, using the alternative format of slot 2.
            var lFPSpeichern = new Fingerabdruck(Mitarbeiter.Fingerabdruck2V2007);
            if (lFPSpeichern.Version != Fingerabdruck.FingerpintVersion.TSZ_Alternativ)
            {
                return;
            }
            SpeichereFP(Mitarbeiter.Nachname, lFPSpeichern);
        }

        /// <summary>
        /// The badge reader is not part of components. It is released by StoppeRFIDLeser, which
        /// FormClosing calls before ShowDialog returns.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Releases the timers, binding sources and toolbar managers that
                // InitializeComponent created with this container.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, binding and event subscription used above. The binding sources
        /// start with types as their DataSource, and Load replaces these with the lookup lists and
        /// the employee. Tab three gets the key "RFID", while the first two get none.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MitarbeiterDetail));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mPanelFoto = new Infragistics.Win.Misc.UltraPanel();
            this.ClientArea_Fill_Panel_1 = new System.Windows.Forms.Panel();
            this.mPassbild = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.mBindungBenutzer = new System.Windows.Forms.BindingSource(this.components);
            this._ClientArea_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mToolbarFoto1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ClientArea_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_2_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_2_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_2_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_2_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mTextWeitereOrgEinheiten = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.mNumericSortierung = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.mLabelSortierRang = new Infragistics.Win.Misc.UltraLabel();
            this.mCheckAllgExchangeKalenderAbgleichen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mLabelAllgExchangeKalenderAbgleichen = new Infragistics.Win.Misc.UltraLabel();
            this.mCheckExchangeKalenderAbgleichen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mLabelExchangeKalenderAbgleichen = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mCheckInAnwAusblenden = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mBindungKostenstellen = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.mBindungBerechtigungen = new System.Windows.Forms.BindingSource(this.components);
            this.label31 = new Infragistics.Win.Misc.UltraLabel();
            this.label13 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextPasswort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextBenutzername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextPersonalNummer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mComboEintrittsDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextNachname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextVorname = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mComboAustrittsDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.mBindungOrgEinheiten = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mTextLetzteÄnderung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelMitte = new Infragistics.Win.Misc.UltraPanel();
            this.mTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mCheckBoxPrivEmailFürVersand = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.mGruppeFace = new Infragistics.Win.Misc.UltraGroupBox();
            this.mKBGesichtserkennung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.mPanelFoto2 = new Infragistics.Win.Misc.UltraPanel();
            this.ClientArea_Fill_Panel = new System.Windows.Forms.Panel();
            this._ClientArea_Toolbars_Dock_Area_1_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mToolbarFoto2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ClientArea_Toolbars_Dock_Area_1_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mPassbildGesichtserkennung = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.mTextPassfotoInfos = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.mGruppeFP = new Infragistics.Win.Misc.UltraGroupBox();
            this.mKBFingerprint = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.mTextFP1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mButtonLöscheFP2 = new Infragistics.Win.Misc.UltraButton();
            this.ButtonFP1 = new Infragistics.Win.Misc.UltraButton();
            this.mTextFP2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ButtonFP2 = new Infragistics.Win.Misc.UltraButton();
            this.mDropDownFingerprintLeser = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mButtonLöscheFP1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.mGruppeRFIDIdentifikation = new Infragistics.Win.Misc.UltraGroupBox();
            this.mKBRFIDBadge = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboTWN3Port = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mTextKartenNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mPassfotoDialog = new System.Windows.Forms.OpenFileDialog();
            this.mTimerRFIDLeser = new System.Windows.Forms.Timer(this.components);
            this.mTimerFPLeser = new System.Windows.Forms.Timer(this.components);
            this.mComboKostenstelle = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboBerechtigung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboOrgEinheit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mKBPrivateMailadresse = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.mPanelFoto.ClientArea.SuspendLayout();
            this.mPanelFoto.SuspendLayout();
            this.ClientArea_Fill_Panel_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarFoto1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextWeitereOrgEinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericSortierung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckAllgExchangeKalenderAbgleichen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckExchangeKalenderAbgleichen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckInAnwAusblenden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungKostenstellen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBerechtigungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPasswort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBenutzername)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPersonalNummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboEintrittsDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextNachname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextVorname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboAustrittsDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckBoxPrivEmailFürVersand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFace)).BeginInit();
            this.mGruppeFace.SuspendLayout();
            this.mPanelFoto2.ClientArea.SuspendLayout();
            this.mPanelFoto2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarFoto2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPassfotoInfos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFP)).BeginInit();
            this.mGruppeFP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextFP1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextFP2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeRFIDIdentifikation)).BeginInit();
            this.mGruppeRFIDIdentifikation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKartenNr)).BeginInit();
            this.mPanelButtons.ClientArea.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextLetzteÄnderung)).BeginInit();
            this.mPanelMitte.ClientArea.SuspendLayout();
            this.mPanelMitte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTabControl)).BeginInit();
            this.mTabControl.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboKostenstelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBerechtigung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboOrgEinheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownFingerprintLeser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTWN3Port)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mPanelFoto);
            this.groupBox1.Controls.Add(this.mTextWeitereOrgEinheiten);
            this.groupBox1.Controls.Add(this.ultraLabel15);
            this.groupBox1.Controls.Add(this.mNumericSortierung);
            this.groupBox1.Controls.Add(this.mLabelSortierRang);
            this.groupBox1.Controls.Add(this.mCheckAllgExchangeKalenderAbgleichen);
            this.groupBox1.Controls.Add(this.mLabelAllgExchangeKalenderAbgleichen);
            this.groupBox1.Controls.Add(this.mCheckExchangeKalenderAbgleichen);
            this.groupBox1.Controls.Add(this.mLabelExchangeKalenderAbgleichen);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.mCheckInAnwAusblenden);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.mComboKostenstelle);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.mComboBerechtigung);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.mTextPasswort);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.mTextBenutzername);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.mTextPersonalNummer);
            this.groupBox1.Controls.Add(this.mComboEintrittsDatum);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.mTextNachname);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.mTextVorname);
            this.groupBox1.Controls.Add(this.mComboAustrittsDatum);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.mComboOrgEinheit);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // mPanelFoto
            // 
            // 
            // mPanelFoto.ClientArea
            // 
            this.mPanelFoto.ClientArea.Controls.Add(this.ClientArea_Fill_Panel_1);
            this.mPanelFoto.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Left);
            this.mPanelFoto.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Right);
            this.mPanelFoto.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_2_Left);
            this.mPanelFoto.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_2_Right);
            this.mPanelFoto.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Bottom);
            this.mPanelFoto.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_2_Bottom);
            this.mPanelFoto.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_2_Top);
            resources.ApplyResources(this.mPanelFoto, "mPanelFoto");
            this.mPanelFoto.Name = "mPanelFoto";
            // 
            // ClientArea_Fill_Panel_1
            // 
            this.ClientArea_Fill_Panel_1.Controls.Add(this.mPassbild);
            this.ClientArea_Fill_Panel_1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.ClientArea_Fill_Panel_1, "ClientArea_Fill_Panel_1");
            this.ClientArea_Fill_Panel_1.Name = "ClientArea_Fill_Panel_1";
            // 
            // mPassbild
            // 
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            resources.ApplyResources(appearance1, "appearance1");
            this.mPassbild.Appearance = appearance1;
            this.mPassbild.BorderShadowColor = System.Drawing.Color.Empty;
            this.mPassbild.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.mBindungBenutzer, "Passbild", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mPassbild, "mPassbild");
            this.mPassbild.Name = "mPassbild";
            // 
            // mBindungBenutzer
            // 
            this.mBindungBenutzer.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer);
            // 
            // _ClientArea_Toolbars_Dock_Area_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Left, "_ClientArea_Toolbars_Dock_Area_Left");
            this._ClientArea_Toolbars_Dock_Area_Left.Name = "_ClientArea_Toolbars_Dock_Area_Left";
            this._ClientArea_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarFoto1;
            // 
            // mToolbarFoto1
            // 
            this.mToolbarFoto1.DesignerFlags = 1;
            this.mToolbarFoto1.DockWithinContainer = this.mPanelFoto.ClientArea;
            this.mToolbarFoto1.LockToolbars = true;
            this.mToolbarFoto1.ShowFullMenusDelay = 500;
            this.mToolbarFoto1.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool16.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool18});
            this.mToolbarFoto1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarFoto1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto1.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarFoto1.ToolbarSettings.Appearance = appearance25;
            this.mToolbarFoto1.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarFoto1.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarFoto1.ToolbarSettings.PaddingTop = 5;
            this.mToolbarFoto1.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarFoto1.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarFoto1.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarFoto1.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance27.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            appearance16.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarFoto1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5});
            this.mToolbarFoto1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarFoto_ToolClick);
            // 
            // _ClientArea_Toolbars_Dock_Area_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Right, "_ClientArea_Toolbars_Dock_Area_Right");
            this._ClientArea_Toolbars_Dock_Area_Right.Name = "_ClientArea_Toolbars_Dock_Area_Right";
            this._ClientArea_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarFoto1;
            // 
            // _ClientArea_Toolbars_Dock_Area_2_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_2_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_2_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_2_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_2_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_2_Left, "_ClientArea_Toolbars_Dock_Area_2_Left");
            this._ClientArea_Toolbars_Dock_Area_2_Left.Name = "_ClientArea_Toolbars_Dock_Area_2_Left";
            this._ClientArea_Toolbars_Dock_Area_2_Left.ToolbarsManager = this.mToolbarFoto1;
            // 
            // _ClientArea_Toolbars_Dock_Area_2_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_2_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_2_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_2_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_2_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_2_Right, "_ClientArea_Toolbars_Dock_Area_2_Right");
            this._ClientArea_Toolbars_Dock_Area_2_Right.Name = "_ClientArea_Toolbars_Dock_Area_2_Right";
            this._ClientArea_Toolbars_Dock_Area_2_Right.ToolbarsManager = this.mToolbarFoto1;
            // 
            // _ClientArea_Toolbars_Dock_Area_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Bottom, "_ClientArea_Toolbars_Dock_Area_Bottom");
            this._ClientArea_Toolbars_Dock_Area_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_Bottom";
            this._ClientArea_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarFoto1;
            // 
            // _ClientArea_Toolbars_Dock_Area_2_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_2_Bottom, "_ClientArea_Toolbars_Dock_Area_2_Bottom");
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_2_Bottom";
            this._ClientArea_Toolbars_Dock_Area_2_Bottom.ToolbarsManager = this.mToolbarFoto1;
            // 
            // _ClientArea_Toolbars_Dock_Area_2_Top
            // 
            this._ClientArea_Toolbars_Dock_Area_2_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_2_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_2_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ClientArea_Toolbars_Dock_Area_2_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_2_Top, "_ClientArea_Toolbars_Dock_Area_2_Top");
            this._ClientArea_Toolbars_Dock_Area_2_Top.Name = "_ClientArea_Toolbars_Dock_Area_2_Top";
            this._ClientArea_Toolbars_Dock_Area_2_Top.ToolbarsManager = this.mToolbarFoto1;
            // 
            // mTextWeitereOrgEinheiten
            // 
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.Character;
            editorButton1.Appearance = appearance17;
            resources.ApplyResources(editorButton1, "editorButton1");
            this.mTextWeitereOrgEinheiten.ButtonsRight.Add(editorButton1);
            this.mTextWeitereOrgEinheiten.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "_WeitereOEs", true));
            resources.ApplyResources(this.mTextWeitereOrgEinheiten, "mTextWeitereOrgEinheiten");
            this.mTextWeitereOrgEinheiten.MaxLength = 50;
            this.mTextWeitereOrgEinheiten.Name = "mTextWeitereOrgEinheiten";
            this.mTextWeitereOrgEinheiten.ReadOnly = true;
            this.mTextWeitereOrgEinheiten.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.mTextWeitereOrgEinheiten_EditorButtonClick);
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // mNumericSortierung
            // 
            this.mNumericSortierung.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzer, "Sortierung", true));
            resources.ApplyResources(this.mNumericSortierung, "mNumericSortierung");
            this.mNumericSortierung.MaxValue = 999999999;
            this.mNumericSortierung.MinValue = -999999999;
            this.mNumericSortierung.Name = "mNumericSortierung";
            this.mNumericSortierung.Nullable = true;
            this.mNumericSortierung.NullText = "- - -";
            this.mNumericSortierung.PromptChar = ' ';
            this.mNumericSortierung.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.mNumericSortierung.SpinIncrement = 1;
            this.mNumericSortierung.SpinWrapBehavior = Infragistics.Win.UltraWinEditors.SpinWrapBehavior.Limit;
            // 
            // mLabelSortierRang
            // 
            resources.ApplyResources(this.mLabelSortierRang, "mLabelSortierRang");
            this.mLabelSortierRang.Name = "mLabelSortierRang";
            // 
            // mCheckAllgExchangeKalenderAbgleichen
            // 
            this.mCheckAllgExchangeKalenderAbgleichen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAllgExchangeKalenderAbgleichen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckAllgExchangeKalenderAbgleichen.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mCheckAllgExchangeKalenderAbgleichen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungBenutzer, "ExchangeAllgKalenderAbgleichen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mCheckAllgExchangeKalenderAbgleichen, "mCheckAllgExchangeKalenderAbgleichen");
            this.mCheckAllgExchangeKalenderAbgleichen.Name = "mCheckAllgExchangeKalenderAbgleichen";
            // 
            // mLabelAllgExchangeKalenderAbgleichen
            // 
            resources.ApplyResources(this.mLabelAllgExchangeKalenderAbgleichen, "mLabelAllgExchangeKalenderAbgleichen");
            this.mLabelAllgExchangeKalenderAbgleichen.Name = "mLabelAllgExchangeKalenderAbgleichen";
            // 
            // mCheckExchangeKalenderAbgleichen
            // 
            this.mCheckExchangeKalenderAbgleichen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckExchangeKalenderAbgleichen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckExchangeKalenderAbgleichen.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mCheckExchangeKalenderAbgleichen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungBenutzer, "ExchangeKalenderAbgleichen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mCheckExchangeKalenderAbgleichen, "mCheckExchangeKalenderAbgleichen");
            this.mCheckExchangeKalenderAbgleichen.Name = "mCheckExchangeKalenderAbgleichen";
            // 
            // mLabelExchangeKalenderAbgleichen
            // 
            resources.ApplyResources(this.mLabelExchangeKalenderAbgleichen, "mLabelExchangeKalenderAbgleichen");
            this.mLabelExchangeKalenderAbgleichen.Name = "mLabelExchangeKalenderAbgleichen";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // mCheckInAnwAusblenden
            // 
            this.mCheckInAnwAusblenden.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckInAnwAusblenden.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckInAnwAusblenden.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.mCheckInAnwAusblenden.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungBenutzer, "InAnwesenheitsübersichtAusblenden", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mCheckInAnwAusblenden, "mCheckInAnwAusblenden");
            this.mCheckInAnwAusblenden.Name = "mCheckInAnwAusblenden";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "EMailAdresse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.MaxLength = 50;
            this.textBox1.Name = "textBox1";
            // 
            // mBindungKostenstellen
            // 
            this.mBindungKostenstellen.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // mBindungBerechtigungen
            // 
            this.mBindungBerechtigungen.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBerechtigung);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // mTextPasswort
            // 
            resources.ApplyResources(this.mTextPasswort, "mTextPasswort");
            this.mTextPasswort.MaxLength = 50;
            this.mTextPasswort.Name = "mTextPasswort";
            this.mTextPasswort.PasswordChar = '*';
            this.mTextPasswort.Enter += new System.EventHandler(this.mTextPasswort_Enter);
            this.mTextPasswort.Validating += new System.ComponentModel.CancelEventHandler(this.mTextPasswort_Validating);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // mTextBenutzername
            // 
            this.mTextBenutzername.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "_WebBenutzerName", true));
            resources.ApplyResources(this.mTextBenutzername, "mTextBenutzername");
            this.mTextBenutzername.MaxLength = 50;
            this.mTextBenutzername.Name = "mTextBenutzername";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // mTextPersonalNummer
            // 
            this.mTextPersonalNummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "PersonalNummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextPersonalNummer, "mTextPersonalNummer");
            this.mTextPersonalNummer.MaxLength = 50;
            this.mTextPersonalNummer.Name = "mTextPersonalNummer";
            // 
            // mComboEintrittsDatum
            // 
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.mComboEintrittsDatum.Appearance = appearance18;
            this.mComboEintrittsDatum.BackColor = System.Drawing.SystemColors.Window;
            this.mComboEintrittsDatum.DataBindings.Add(new System.Windows.Forms.Binding("DateTime", this.mBindungBenutzer, "Startdatum", true));
            this.mComboEintrittsDatum.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungBenutzer, "StartdatumÄnderbar", true));
            this.mComboEintrittsDatum.FormatString = "ddd, dd.MM.yy";
            resources.ApplyResources(this.mComboEintrittsDatum, "mComboEintrittsDatum");
            this.mComboEintrittsDatum.Name = "mComboEintrittsDatum";
            this.mComboEintrittsDatum.Nullable = false;
            this.mComboEintrittsDatum.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // mTextNachname
            // 
            resources.ApplyResources(editorButton2, "editorButton2");
            this.mTextNachname.ButtonsRight.Add(editorButton2);
            this.mTextNachname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "Nachname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextNachname, "mTextNachname");
            this.mTextNachname.MaxLength = 50;
            this.mTextNachname.Name = "mTextNachname";
            this.mTextNachname.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.mTextNachname_EditorButtonClick);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // mTextVorname
            // 
            this.mTextVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "Vorname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextVorname, "mTextVorname");
            this.mTextVorname.MaxLength = 50;
            this.mTextVorname.Name = "mTextVorname";
            // 
            // mComboAustrittsDatum
            // 
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.mComboAustrittsDatum.Appearance = appearance20;
            this.mComboAustrittsDatum.BackColor = System.Drawing.SystemColors.Window;
            appearance21.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            editorButton3.Appearance = appearance21;
            this.mComboAustrittsDatum.ButtonsRight.Add(editorButton3);
            this.mComboAustrittsDatum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzer, "AustrittsDatum", true));
            this.mComboAustrittsDatum.FormatString = "ddd, dd.MM.yy";
            resources.ApplyResources(this.mComboAustrittsDatum, "mComboAustrittsDatum");
            this.mComboAustrittsDatum.Name = "mComboAustrittsDatum";
            this.mComboAustrittsDatum.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
            this.mComboAustrittsDatum.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.mComboAustrittsDatum_EditorButtonClick);
            this.mComboAustrittsDatum.Validating += new System.ComponentModel.CancelEventHandler(this.mComboAustrittsDatum_Validating);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mBindungOrgEinheiten
            // 
            this.mBindungOrgEinheiten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // mPanelButtons
            // 
            // 
            // mPanelButtons.ClientArea
            // 
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonOK);
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonAbbrechen);
            this.mPanelButtons.ClientArea.Controls.Add(this.mTextLetzteÄnderung);
            this.mPanelButtons.ClientArea.Controls.Add(this.label8);
            resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
            this.mPanelButtons.Name = "mPanelButtons";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            // 
            // mTextLetzteÄnderung
            // 
            resources.ApplyResources(this.mTextLetzteÄnderung, "mTextLetzteÄnderung");
            this.mTextLetzteÄnderung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "LetzteAenderung", true));
            this.mTextLetzteÄnderung.Name = "mTextLetzteÄnderung";
            this.mTextLetzteÄnderung.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // mPanelMitte
            // 
            // 
            // mPanelMitte.ClientArea
            // 
            this.mPanelMitte.ClientArea.Controls.Add(this.mTabControl);
            resources.ApplyResources(this.mPanelMitte, "mPanelMitte");
            this.mPanelMitte.Name = "mPanelMitte";
            // 
            // mTabControl
            // 
            this.mTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.mTabControl.Controls.Add(this.ultraTabPageControl1);
            this.mTabControl.Controls.Add(this.ultraTabPageControl5);
            this.mTabControl.Controls.Add(this.ultraTabPageControl6);
            resources.ApplyResources(this.mTabControl, "mTabControl");
            this.mTabControl.MaxVisibleTabRows = 2;
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.mTabControl.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.True;
            this.mTabControl.StyleSetName = "TSZ_Detail";
            this.mTabControl.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowFixed;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "RFID";
            ultraTab3.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            this.mTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.mTabControl.TabsPerRow = 2;
            this.mTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.mTabControl_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ultraGroupBox1);
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.mKBPrivateMailadresse);
            this.ultraGroupBox1.Controls.Add(this.mCheckBoxPrivEmailFürVersand);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor2);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel11);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor9);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor7);
            this.ultraGroupBox1.Controls.Add(this.ultraDateTimeEditor1);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor6);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel5);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor4);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor3);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox1.Controls.Add(this.ultraTextEditor5);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // mCheckBoxPrivEmailFürVersand
            // 
            this.mCheckBoxPrivEmailFürVersand.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungBenutzer, "mPrivateMailVerwenden", true));
            resources.ApplyResources(this.mCheckBoxPrivEmailFürVersand, "mCheckBoxPrivEmailFürVersand");
            this.mCheckBoxPrivEmailFürVersand.Name = "mCheckBoxPrivEmailFürVersand";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "TelefonIntern", true));
            resources.ApplyResources(this.ultraTextEditor2, "ultraTextEditor2");
            this.ultraTextEditor2.MaxLength = 50;
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "TelefonDirekt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraTextEditor1, "ultraTextEditor1");
            this.ultraTextEditor1.MaxLength = 50;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // ultraTextEditor9
            // 
            this.ultraTextEditor9.AcceptsReturn = true;
            resources.ApplyResources(this.ultraTextEditor9, "ultraTextEditor9");
            this.ultraTextEditor9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "Notizen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraTextEditor9.Name = "ultraTextEditor9";
            this.ultraTextEditor9.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // ultraTextEditor7
            // 
            this.ultraTextEditor7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "AHVNummer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraTextEditor7, "ultraTextEditor7");
            this.ultraTextEditor7.MaxLength = 50;
            this.ultraTextEditor7.Name = "ultraTextEditor7";
            // 
            // ultraDateTimeEditor1
            // 
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDateTimeEditor1.Appearance = appearance23;
            this.ultraDateTimeEditor1.BackColor = System.Drawing.SystemColors.Window;
            this.ultraDateTimeEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzer, "Geburtsdatum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraDateTimeEditor1.FormatString = "ddd, dd.MM.yy";
            resources.ApplyResources(this.ultraDateTimeEditor1, "ultraDateTimeEditor1");
            this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            this.ultraDateTimeEditor1.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraTextEditor6
            // 
            this.ultraTextEditor6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "EMailPrivat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraTextEditor6, "ultraTextEditor6");
            this.ultraTextEditor6.MaxLength = 50;
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraTextEditor4
            // 
            this.ultraTextEditor4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "TelefonPrivat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraTextEditor4, "ultraTextEditor4");
            this.ultraTextEditor4.MaxLength = 50;
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "TelefonMobil", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraTextEditor3, "ultraTextEditor3");
            this.ultraTextEditor3.MaxLength = 50;
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraTextEditor5
            // 
            this.ultraTextEditor5.AcceptsReturn = true;
            this.ultraTextEditor5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "Adresse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraTextEditor5, "ultraTextEditor5");
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.ultraTextEditor5.WordWrap = false;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.mGruppeFace);
            this.ultraTabPageControl6.Controls.Add(this.mGruppeFP);
            this.ultraTabPageControl6.Controls.Add(this.mGruppeRFIDIdentifikation);
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // mGruppeFace
            // 
            this.mGruppeFace.Controls.Add(this.mPanelFoto2);
            this.mGruppeFace.Controls.Add(this.mPassbildGesichtserkennung);
            this.mGruppeFace.Controls.Add(this.mTextPassfotoInfos);
            this.mGruppeFace.Controls.Add(this.ultraLabel16);
            this.mGruppeFace.Controls.Add(this.mKBGesichtserkennung);
            resources.ApplyResources(this.mGruppeFace, "mGruppeFace");
            this.mGruppeFace.Name = "mGruppeFace";
            // 
            // mKBGesichtserkennung
            // 
            this.mKBGesichtserkennung._SuchbegriffInKB = "Identifikation Gesichtserkennung";
            this.mKBGesichtserkennung.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBGesichtserkennung, "mKBGesichtserkennung");
            this.mKBGesichtserkennung.Name = "mKBGesichtserkennung";
            // 
            // mPanelFoto2
            // 
            // 
            // mPanelFoto2.ClientArea
            // 
            this.mPanelFoto2.ClientArea.Controls.Add(this.ClientArea_Fill_Panel);
            this.mPanelFoto2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Left);
            this.mPanelFoto2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Right);
            this.mPanelFoto2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Bottom);
            this.mPanelFoto2.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Top);
            resources.ApplyResources(this.mPanelFoto2, "mPanelFoto2");
            this.mPanelFoto2.Name = "mPanelFoto2";
            // 
            // ClientArea_Fill_Panel
            // 
            this.ClientArea_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.ClientArea_Fill_Panel, "ClientArea_Fill_Panel");
            this.ClientArea_Fill_Panel.Name = "ClientArea_Fill_Panel";
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_1_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_1_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_1_Left, "_ClientArea_Toolbars_Dock_Area_1_Left");
            this._ClientArea_Toolbars_Dock_Area_1_Left.Name = "_ClientArea_Toolbars_Dock_Area_1_Left";
            this._ClientArea_Toolbars_Dock_Area_1_Left.ToolbarsManager = this.mToolbarFoto2;
            // 
            // mToolbarFoto2
            // 
            this.mToolbarFoto2.DesignerFlags = 1;
            this.mToolbarFoto2.DockWithinContainer = this.mPanelFoto2.ClientArea;
            this.mToolbarFoto2.LockToolbars = true;
            this.mToolbarFoto2.ShowFullMenusDelay = 500;
            this.mToolbarFoto2.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.IsStockToolbar = false;
            buttonTool37.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool37,
            buttonTool38});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            this.mToolbarFoto2.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            this.mToolbarFoto2.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto2.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto2.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto2.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto2.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto2.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarFoto2.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarFoto2.ToolbarSettings.Appearance = appearance14;
            this.mToolbarFoto2.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarFoto2.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarFoto2.ToolbarSettings.PaddingTop = 5;
            this.mToolbarFoto2.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarFoto2.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarFoto2.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarFoto2.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance13.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            resources.ApplyResources(buttonTool39.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool39.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool40.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool40.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool41.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool41.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarFoto2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool39,
            buttonTool40,
            buttonTool41});
            this.mToolbarFoto2.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarFoto_ToolClick);
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_1_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_1_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_1_Right, "_ClientArea_Toolbars_Dock_Area_1_Right");
            this._ClientArea_Toolbars_Dock_Area_1_Right.Name = "_ClientArea_Toolbars_Dock_Area_1_Right";
            this._ClientArea_Toolbars_Dock_Area_1_Right.ToolbarsManager = this.mToolbarFoto2;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_1_Bottom, "_ClientArea_Toolbars_Dock_Area_1_Bottom");
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_1_Bottom";
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.ToolbarsManager = this.mToolbarFoto2;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Top
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_1_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ClientArea_Toolbars_Dock_Area_1_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_1_Top, "_ClientArea_Toolbars_Dock_Area_1_Top");
            this._ClientArea_Toolbars_Dock_Area_1_Top.Name = "_ClientArea_Toolbars_Dock_Area_1_Top";
            this._ClientArea_Toolbars_Dock_Area_1_Top.ToolbarsManager = this.mToolbarFoto2;
            // 
            // mPassbildGesichtserkennung
            // 
            appearance12.ImageVAlign = Infragistics.Win.VAlign.Top;
            this.mPassbildGesichtserkennung.Appearance = appearance12;
            this.mPassbildGesichtserkennung.BorderShadowColor = System.Drawing.Color.Empty;
            this.mPassbildGesichtserkennung.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.mPassbildGesichtserkennung.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.mBindungBenutzer, "Passbild", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mPassbildGesichtserkennung, "mPassbildGesichtserkennung");
            this.mPassbildGesichtserkennung.Name = "mPassbildGesichtserkennung";
            // 
            // mTextPassfotoInfos
            // 
            this.mTextPassfotoInfos.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzer, "PassbildInfos", true));
            resources.ApplyResources(this.mTextPassfotoInfos, "mTextPassfotoInfos");
            this.mTextPassfotoInfos.Name = "mTextPassfotoInfos";
            this.mTextPassfotoInfos.ReadOnly = true;
            // 
            // ultraLabel16
            // 
            resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
            this.ultraLabel16.Name = "ultraLabel16";
            // 
            // mGruppeFP
            // 
            this.mGruppeFP.Controls.Add(this.mKBFingerprint);
            this.mGruppeFP.Controls.Add(this.mTextFP1);
            this.mGruppeFP.Controls.Add(this.mButtonLöscheFP2);
            this.mGruppeFP.Controls.Add(this.ButtonFP1);
            this.mGruppeFP.Controls.Add(this.mTextFP2);
            this.mGruppeFP.Controls.Add(this.ultraLabel13);
            this.mGruppeFP.Controls.Add(this.ButtonFP2);
            this.mGruppeFP.Controls.Add(this.mDropDownFingerprintLeser);
            this.mGruppeFP.Controls.Add(this.mButtonLöscheFP1);
            this.mGruppeFP.Controls.Add(this.ultraLabel12);
            this.mGruppeFP.Controls.Add(this.ultraLabel14);
            resources.ApplyResources(this.mGruppeFP, "mGruppeFP");
            this.mGruppeFP.Name = "mGruppeFP";
            // 
            // mKBFingerprint
            // 
            this.mKBFingerprint._SuchbegriffInKB = "Identifikation Fingerabdruck";
            this.mKBFingerprint.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBFingerprint, "mKBFingerprint");
            this.mKBFingerprint.Name = "mKBFingerprint";
            // 
            // mTextFP1
            // 
            resources.ApplyResources(this.mTextFP1, "mTextFP1");
            this.mTextFP1.Name = "mTextFP1";
            this.mTextFP1.ReadOnly = true;
            // 
            // mButtonLöscheFP2
            // 
            appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            this.mButtonLöscheFP2.Appearance = appearance2;
            resources.ApplyResources(this.mButtonLöscheFP2, "mButtonLöscheFP2");
            this.mButtonLöscheFP2.Name = "mButtonLöscheFP2";
            this.mButtonLöscheFP2.Click += new System.EventHandler(this.mButtonFPLöschen_Click);
            // 
            // ButtonFP1
            // 
            resources.ApplyResources(this.ButtonFP1, "ButtonFP1");
            this.ButtonFP1.Name = "ButtonFP1";
            this.ButtonFP1.Click += new System.EventHandler(this.ButtonFP_Click);
            // 
            // mTextFP2
            // 
            resources.ApplyResources(this.mTextFP2, "mTextFP2");
            this.mTextFP2.Name = "mTextFP2";
            this.mTextFP2.ReadOnly = true;
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ButtonFP2
            // 
            resources.ApplyResources(this.ButtonFP2, "ButtonFP2");
            this.ButtonFP2.Name = "ButtonFP2";
            this.ButtonFP2.Click += new System.EventHandler(this.ButtonFP_Click);
            // 
            // mDropDownFingerprintLeser
            // 
            this.mDropDownFingerprintLeser.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownFingerprintLeser.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownFingerprintLeser.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownFingerprintLeser, "mDropDownFingerprintLeser");
            this.mDropDownFingerprintLeser.Name = "mDropDownFingerprintLeser";
            this.mDropDownFingerprintLeser._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownFingerprintLeser__SelektionGeändert);
            // 
            // mButtonLöscheFP1
            // 
            appearance3.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            this.mButtonLöscheFP1.Appearance = appearance3;
            resources.ApplyResources(this.mButtonLöscheFP1, "mButtonLöscheFP1");
            this.mButtonLöscheFP1.Name = "mButtonLöscheFP1";
            this.mButtonLöscheFP1.Click += new System.EventHandler(this.mButtonFPLöschen_Click);
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Click += new System.EventHandler(this.ultraLabel12_Click);
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Click += new System.EventHandler(this.ultraLabel14_Click);
            // 
            // mGruppeRFIDIdentifikation
            // 
            this.mGruppeRFIDIdentifikation.Controls.Add(this.mKBRFIDBadge);
            this.mGruppeRFIDIdentifikation.Controls.Add(this.ultraLabel10);
            this.mGruppeRFIDIdentifikation.Controls.Add(this.mComboTWN3Port);
            this.mGruppeRFIDIdentifikation.Controls.Add(this.mTextKartenNr);
            this.mGruppeRFIDIdentifikation.Controls.Add(this.label11);
            resources.ApplyResources(this.mGruppeRFIDIdentifikation, "mGruppeRFIDIdentifikation");
            this.mGruppeRFIDIdentifikation.Name = "mGruppeRFIDIdentifikation";
            // 
            // mKBRFIDBadge
            // 
            this.mKBRFIDBadge._SuchbegriffInKB = "Idenitifikation RF-ID Badge";
            this.mKBRFIDBadge.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBRFIDBadge, "mKBRFIDBadge");
            this.mKBRFIDBadge.Name = "mKBRFIDBadge";
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // mComboTWN3Port
            // 
            this.mComboTWN3Port.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboTWN3Port.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboTWN3Port.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboTWN3Port, "mComboTWN3Port");
            this.mComboTWN3Port.Name = "mComboTWN3Port";
            this.mComboTWN3Port._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mComboTWN3Port__SelektionGeändert);
            this.mComboTWN3Port.BeforeDropDown += new System.ComponentModel.CancelEventHandler(this.mComboTWN3Port_BeforeDropDown);
            // 
            // mTextKartenNr
            // 
            resources.ApplyResources(this.mTextKartenNr, "mTextKartenNr");
            this.mTextKartenNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "GeraeteKartenNr", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextKartenNr.MaxLength = 50;
            this.mTextKartenNr.Name = "mTextKartenNr";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            // 
            // mPassfotoDialog
            // 
            resources.ApplyResources(this.mPassfotoDialog, "mPassfotoDialog");
            // 
            // mTimerRFIDLeser
            // 
            this.mTimerRFIDLeser.Interval = 10;
            this.mTimerRFIDLeser.Tick += new System.EventHandler(this.mTimerRFIDLeser_Tick);
            // 
            // mTimerFPLeser
            // 
            this.mTimerFPLeser.Interval = 10;
            // 
            // mComboKostenstelle
            // 
            this.mComboKostenstelle.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboKostenstelle.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboKostenstelle.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzer, "tKostenstelle", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboKostenstelle.DataSource = this.mBindungKostenstellen;
            this.mComboKostenstelle.DisplayMember = "ListenBezeichnung";
            this.mComboKostenstelle.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboKostenstelle, "mComboKostenstelle");
            this.mComboKostenstelle.Name = "mComboKostenstelle";
            this.mComboKostenstelle.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboKostenstelle.ValueMember = "Instanz";
            // 
            // mComboBerechtigung
            // 
            this.mComboBerechtigung._NullIstErlaubt = false;
            this.mComboBerechtigung.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboBerechtigung.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboBerechtigung.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzer, "tBerechtigung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBerechtigung.DataSource = this.mBindungBerechtigungen;
            this.mComboBerechtigung.DisplayMember = "Name";
            this.mComboBerechtigung.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboBerechtigung, "mComboBerechtigung");
            this.mComboBerechtigung.Name = "mComboBerechtigung";
            this.mComboBerechtigung.Nullable = false;
            this.mComboBerechtigung.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboBerechtigung.ValueMember = "Instanz";
            // 
            // mComboOrgEinheit
            // 
            this.mComboOrgEinheit._NullIstErlaubt = false;
            this.mComboOrgEinheit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboOrgEinheit.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboOrgEinheit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBenutzer, "TOrgEinheit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboOrgEinheit.DataSource = this.mBindungOrgEinheiten;
            this.mComboOrgEinheit.DisplayMember = "Name";
            this.mComboOrgEinheit.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboOrgEinheit, "mComboOrgEinheit");
            this.mComboOrgEinheit.Name = "mComboOrgEinheit";
            this.mComboOrgEinheit.Nullable = false;
            this.mComboOrgEinheit.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboOrgEinheit.ValueMember = "Instanz";
            // 
            // mKBPrivateMailadresse
            // 
            this.mKBPrivateMailadresse._SuchbegriffInKB = "E-Mail Privat";
            this.mKBPrivateMailadresse.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBPrivateMailadresse, "mKBPrivateMailadresse");
            this.mKBPrivateMailadresse.Name = "mKBPrivateMailadresse";
            // 
            // MitarbeiterDetail
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.mPanelMitte);
            this.Controls.Add(this.mPanelButtons);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBenutzer, "_Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MitarbeiterDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.MitarbeiterDetail_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MitarbeiterDetail_FormClosing);
            this.Load += new System.EventHandler(this.BenutzerDetail_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.mPanelFoto.ClientArea.ResumeLayout(false);
            this.mPanelFoto.ResumeLayout(false);
            this.ClientArea_Fill_Panel_1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarFoto1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextWeitereOrgEinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumericSortierung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckAllgExchangeKalenderAbgleichen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckExchangeKalenderAbgleichen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckInAnwAusblenden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungKostenstellen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBerechtigungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPasswort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBenutzername)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPersonalNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboEintrittsDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextNachname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextVorname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboAustrittsDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckBoxPrivEmailFürVersand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFace)).EndInit();
            this.mGruppeFace.ResumeLayout(false);
            this.mGruppeFace.PerformLayout();
            this.mPanelFoto2.ClientArea.ResumeLayout(false);
            this.mPanelFoto2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarFoto2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPassfotoInfos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFP)).EndInit();
            this.mGruppeFP.ResumeLayout(false);
            this.mGruppeFP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextFP1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextFP2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeRFIDIdentifikation)).EndInit();
            this.mGruppeRFIDIdentifikation.ResumeLayout(false);
            this.mGruppeRFIDIdentifikation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKartenNr)).EndInit();
            this.mPanelButtons.ClientArea.ResumeLayout(false);
            this.mPanelButtons.ClientArea.PerformLayout();
            this.mPanelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTextLetzteÄnderung)).EndInit();
            this.mPanelMitte.ClientArea.ResumeLayout(false);
            this.mPanelMitte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTabControl)).EndInit();
            this.mTabControl.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboKostenstelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBerechtigung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboOrgEinheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownFingerprintLeser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboTWN3Port)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
