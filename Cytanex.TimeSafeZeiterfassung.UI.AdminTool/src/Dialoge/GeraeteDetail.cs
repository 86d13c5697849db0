/*
 * A modal dialog edits one TGerät record through data binding. The static ZeigeGerät builds the
 * form, binds the record to mBindungGerät, fills the drop-downs from the database and shows the
 * dialog. When the dialog is shown, and whenever a device type is committed,
 * SetzeFelderStatusFürGeräteTyp hides every type-specific panel, shows only the one for the
 * current type and resizes the form. Bound edits are written into the passed record itself. When
 * the dialog closes with OK, Dialog_FormClosing checks required fields and numeric ranges, then
 * copies the multi-select choices back into the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge {
    public partial class GeräteDetail : Form {
        /// <summary>
        /// Database used to look up org units, stamp functions and cost centres; ZeigeGerät sets it
        /// before any drop-down is prepared.
        /// </summary>
        private TSZDB DB;
        /// <summary>
        /// The record being edited; it is the same instance as the data source of mBindungGerät, so
        /// code writes and bound edits reach one object.
        /// </summary>
        private TGerät mGerät;

        /// <summary>
        /// Private, so ZeigeGerät is the only way to create the dialog.
        /// </summary>
        private GeräteDetail() {
            InitializeComponent();
            // The three interval editors on the different type panels share one null text from the
            // resources.
            mTextAbgleichintervall.NullText = textBox2.NullText = textBox4.NullText = Resx.String("mTextAbgleichintervall.NullText");
        }

        /// <summary>
        /// Sets DB and mGerät before calling SaldoDropDownVorbereiten and
        /// StempelfunktionDropDownVorbereiten, because both read them. The using block disposes the
        /// form after ShowDialog returns its result.
        /// </summary>
        internal static DialogResult ZeigeGerät(Form pBesitzer, TSZDB pDB, TGerät pGerät) {
            using (GeräteDetail d = new GeräteDetail()) {
                d.DB = pDB;
                d.Location = Cursor.Position;

                // The check box is three-state only while the record has no value yet, so an unset
                // value can be shown as neither on nor off.
                d.mCheckVerbindungOffenHalten.ThreeState = pGerät.TCPVerbindungStehenLassen == null;
                d.mGerät = pGerät;
                d.mBindungGerät.DataSource = pGerät;
                d.mBindungStempelFunktion.DataSource = TSZDBEx.SucheStempelFunktionen(pDB, null);
                d.SaldoDropDownVorbereiten();
                d.StempelfunktionDropDownVorbereiten();
                List<TKostenstelle> tKostenstellen = TSZDBEx.SucheKostenstellen(pDB, null, null, true, true);
                tKostenstellen.Ergänze(pGerät.Kostenstelle);
                // The cost centre list is passed to Ergänze with the device's current cost centre,
                // then sorted by Bezeichnung into a new list before binding.
                d.mBindingSourceKostenstelle.DataSource = tKostenstellen.OrderBy(lKST => lKST.Bezeichnung).ToList();

                // Once Identifikation is non-blank, the type is locked: the combo lists only the
                // stored type and LimitToList is off. Otherwise the five fixed entries are offered
                // and LimitToList is on. Each of the five entries has a matching case in
                // SetzeFelderStatusFürGeräteTyp.
                d.mComboGeräteTyp.ReadOnly = !string.IsNullOrWhiteSpace(pGerät.Identifikation);
                d.mComboGeräteTyp.LimitToList = !d.mComboGeräteTyp.ReadOnly;
                if (d.mComboGeräteTyp.ReadOnly) {
                    d.mComboGeräteTyp.Items.Clear();
                    d.mComboGeräteTyp.Items.Add(pGerät.GeraeteTyp);
                } else {
                    d.mComboGeräteTyp.Items.Clear();
                    d.mComboGeräteTyp.Items.Add("TS-400");
                    d.mComboGeräteTyp.Items.Add("TS-350");
                    d.mComboGeräteTyp.Items.Add("G2: TS-100 / TS-200");
                    d.mComboGeräteTyp.Items.Add("G1: TS-100 / TS-200");
                    d.mComboGeräteTyp.Items.Add("KABA B-Comm Server");
                }

                // A null card number type is replaced with 0 before the non-nullable drop-down
                // binds to it.
                pGerät.KABAKartenNummerTyp = pGerät.KABAKartenNummerTyp ?? 0;
                d.mDropDownKABAKartenNummerTyp.ValueList = ErzeugeValueListeKABAKartenNrTyp();
                return d.ShowDialog(pBesitzer);
            }
        }

        /// <summary>
        /// Copies the checked entries back into the record; only Dialog_FormClosing calls this, on
        /// OK.
        /// </summary>
        private void ÜbernehmeSaldoDropDown() {
            mGerät.SaldoAnzeigeOrgeinheitenIDs = mDropDownSaldoOrgeinheiten._MarkierteEinträge;
        }

        private void ÜbernehmeStempelfunktionenDropDown() {
            mGerät.StempelfunktionenIDs = mDropDownStempelfunktionen._MarkierteEinträge;
        }

        /// <summary>
        /// Guid.Empty is the first choice and is displayed as "all". The org unit ids follow,
        /// ordered by name. The display delegate looks up each name with Find, so each id must
        /// still exist in tOrgEinheit. The record's stored ids are then pre-checked.
        /// </summary>
        private void SaldoDropDownVorbereiten() {
            List<object> lAuswahlWerte = new List<object> { Guid.Empty };
            IEnumerable<Guid> tOrgEinheiten = DB.tOrgEinheit.OrderBy(o => o.Name).Select(o => o.Id);
            lAuswahlWerte.AddRange(tOrgEinheiten.ToList().Select(o => (object)o));

            mDropDownSaldoOrgeinheiten._SetzeAuswahlWerte(lAuswahlWerte, delegate(object p) {
                Guid lGuid = (Guid)p;
                if (lGuid == Guid.Empty) return Resources.Alle;
                return DB.tOrgEinheit.Find(lGuid).Name;
            });
            mDropDownSaldoOrgeinheiten._MarkierteEinträge = mGerät.SaldoAnzeigeOrgeinheitenIDs;
        }

        /// <summary>
        /// -1 is the "all" entry; the delegate shows any negative value as "all". Every other value
        /// is resolved to its Bezeichnung by function number.
        /// </summary>
        private void StempelfunktionDropDownVorbereiten() {
            List<object> lAuswahlWerte = new List<object> { -1 };
            IEnumerable<int> tOrgEinheiten = TSZDBEx.SucheStempelFunktionen(DB, true, null, true).Select(o => o.FunktionsNummer);
            lAuswahlWerte.AddRange(tOrgEinheiten.ToList().Select(o => (object)o));

            mDropDownStempelfunktionen._SetzeAuswahlWerte(lAuswahlWerte, delegate(object p) {
                int lWert = (int)p;
                if (lWert < 0) return Resources.Alle;
                return DB.tStempelFunktion.Find(lWert).Bezeichnung;
            });
            mDropDownStempelfunktionen._MarkierteEinträge = mGerät.StempelfunktionenIDs;
        }

        private static ValueList ErzeugeValueListeKABAKartenNrTyp() {
            ValueList lValueList = new ValueList { SortStyle = ValueListSortStyle.Ascending };
            lValueList.ValueListItems.Add(Konstanten.KABAKartenNummerTyp.BadgeNr, Resources.String_KABAKartenTypBadgeNr);
            lValueList.ValueListItems.Add(Konstanten.KABAKartenNummerTyp.UID, Resources.String_KABAKartenTypUID);
            return lValueList;
        }

        /// <summary>
        /// The init button is enabled only after a first synchronisation, that is, when
        /// LetzterAbgleich is non-null. The height is rebuilt from scratch each time, so switching
        /// types never accumulates. For example, with a 100 top panel, 60 bottom panel and 40
        /// button panel, the base is 40+100+60+40=240; a 200-high TS-5 panel makes it 440.
        /// </summary>
        private void SetzeFelderStatusFürGeräteTyp() {
            mButtonInit.Enabled = mGerät.LetzterAbgleich != null;
            UltraPanel[] lPanels = { mPanelT8T5, mPanelTS200, mPanelTSX00C };
            mPanelKABA.Visible = mPanelTS400.Visible = false;
            foreach (var p in lPanels) { p.Visible = false; }
            Height = 40 + mPanelAllgemeinesOben.Height + mPanelAllgemeinesUnten.Height + mPanelButtons.Height;
            switch (mGerät.GeraeteTyp) {
                case "TS-200":
                case "TS-100":
                case "TS-200.2":
                    mPanelTS200.Visible = true;
                    Height += mPanelTS200.Height;
                    break;
                case "TS-5":
                    mPanelT8T5.Visible = true;
                    Height += mPanelT8T5.Height;
                    break;
                case "G1: TS-100 / TS-200":
                    SetzeFPSchwellwerteInProzent();
                    mPanelTSX00C.Visible = true;
                    Height += mPanelTSX00C.Height;
                    mLinkTS100X.Visible = false;
                    break;
                case "TS-350":
                case "TS-400":
                case "G2: TS-100 / TS-200":
                    SetzeFPSchwellwerteInDreiStufen();
                    mPanelTSX00C.Visible = true;
                    Height += mPanelTSX00C.Height;
                    break;
                case "KABA B-Comm Server":
                    mPanelKABA.Visible = true;
                    Height += mPanelKABA.Height;
                    break;
                // No type chosen yet: the type list is opened so the user picks one first.
                case "":
                    mComboGeräteTyp.Focus();
                    mComboGeräteTyp.DropDown();
                    break;
                // Any type not listed throws. Because this method runs in Shown, a record with an
                // unknown type fails as soon as the dialog appears.
                default:
                    throw new NotImplementedException(Resources.GerätetypUnbekannt + " " + mGerät.GeraeteTyp);
                // These types use only the common panels.
                case "Webclient":
                case "Windows-Terminal":
                    break;
            }
        }

        /// <summary>
        /// Offers three levels, 0 to 2. A missing value becomes 1, which is written to both the
        /// record and the combo.
        /// </summary>
        private void SetzeFPSchwellwerteInDreiStufen() {
            ValueList lValueList = new ValueList();
            for (int i = 0; i < 3; i++) {
                string lAnzeige = Resx.String(string.Format("{0}.PräzisionStufe.{1}", "GeräteDetail", i));
                lValueList.ValueListItems.Add(i, lAnzeige);
            }
            mDropDownFPPraezision.ValueList = lValueList;
            mGerät.FPPraezision = mGerät.FPPraezision ?? 1;
            mDropDownFPPraezision.Value = mGerät.FPPraezision;
        }

        /// <summary>
        /// A null "none" entry comes first, then values 0 to 8 labelled 10% to 90%; for example,
        /// i=2 formats 3 into "30%". The record's value is left unchanged.
        /// </summary>
        private void SetzeFPSchwellwerteInProzent() {
            ValueList lValueList = new ValueList();
            lValueList.ValueListItems.Add(null, Resx.String("GeräteDetail.FPPraezisionKeiner"));
            for (int i = 0; i < 9; i++) { lValueList.ValueListItems.Add(i, string.Format("{0}0%", i + 1)); }
            mDropDownFPPraezision.ValueList = lValueList;
        }

        /// <summary>
        /// Runs only for OK. Checks stop at the first failure, which cancels the close and focuses
        /// the field; the two numeric checks show no message. Visible is true only while the TS-200
        /// panel is shown. Parsed values are clamped into the record, not the text: 150 becomes 100
        /// and -5 becomes 0.
        /// </summary>
        private void Dialog_FormClosing(object sender, FormClosingEventArgs e) {
            if (DialogResult != DialogResult.OK) return;
            // prüfe angaben
            if (!mComboGeräteTyp.ReadOnly && string.Empty.Equals(mComboGeräteTyp.Value)) {
                e.Cancel = true;
                mComboGeräteTyp.Focus();
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.GeraeteTypWählen, Resources.Erfassungsgerät, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!mTextBeschreibung.ReadOnly && string.Empty.Equals(mTextBeschreibung.Text)) {
                e.Cancel = true;
                mTextBeschreibung.Focus();
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.BeschreibungWählen, Resources.Erfassungsgerät, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!mTextIdentifikation.ReadOnly && string.Empty.Equals(mTextIdentifikation.Text)) {
                e.Cancel = true;
                mTextIdentifikation.Focus();
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.SeriennummerEingeben, Resources.Erfassungsgerät, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (mTextLautstärke.Visible) {
                int lLautstärke;
                if (!int.TryParse(mTextLautstärke.Text, out lLautstärke)) {
                    e.Cancel = true;
                    mTextLautstärke.Focus();
                    return;
                }
                if (lLautstärke > 100) mGerät.Lautstaerke = 100;
                else if (lLautstärke < 0) mGerät.Lautstaerke = 0;
            }
            if (mTextSchliesszeit.Visible) {
                int lSchliessZeit;
                if (!int.TryParse(mTextSchliesszeit.Text, out lSchliessZeit)) {
                    e.Cancel = true;
                    mTextSchliesszeit.Focus();
                    return;
                }
                if (lSchliessZeit > 100) mGerät.Schliesszeit = 100;
                else if (lSchliessZeit < 0) mGerät.Schliesszeit = 0;
            }
            // Without a selected list entry, the cost centre is cleared.
            if (mComboKostenstelle.SelectedIndex < 0) mGerät.Kostenstelle = null;
            // Each ID list is assigned before the matching Übernehme method on the record is
            // called.
            ÜbernehmeSaldoDropDown();
            mGerät.ÜbernehmeSaldoAnzeigeOrgeinheitenIDs();
            ÜbernehmeStempelfunktionenDropDown();
            mGerät.ÜbernehmeStempelfunktionenIDs();
        }

        /// <summary>
        /// Layout must come first so that focus lands on a visible control. Without a selected type
        /// the list opens; otherwise the description is selected for overwriting.
        /// </summary>
        private void GeräteDetail_Shown(object sender, EventArgs e) {
            SetzeFelderStatusFürGeräteTyp();
            if (mComboGeräteTyp.SelectedIndex < 0) {
                mComboGeräteTyp.Focus();
                mComboGeräteTyp.DroppedDown = true;
            } else {
                mTextBeschreibung.SelectAll();
                mTextBeschreibung.Focus();
            }
        }

        /// <summary>
        /// Empty input becomes the binding's NullValue. A number below 10 is raised to 10, so "5"
        /// becomes "10". Text that does not parse is left as typed.
        /// </summary>
        private void mTextAbgleichintervall_Validating(object sender, CancelEventArgs e) {
            if (string.IsNullOrEmpty(mTextAbgleichintervall.Text)) {
                mTextAbgleichintervall.Text = (string)mTextAbgleichintervall.DataBindings[0].NullValue;
            } else {
                int lZeit;
                if (int.TryParse(mTextAbgleichintervall.Text, out lZeit)) {
                    if (lZeit < 10) { lZeit = 10; mTextAbgleichintervall.Text = lZeit.ToString(); }
                }
            }
        }

        /// <summary>
        /// Selecting all on entry and on click lets typing replace the whole interval.
        /// </summary>
        private void mTextAbgleichintervall_Enter(object sender, EventArgs e) {
            mTextAbgleichintervall.Focus();
            mTextAbgleichintervall.SelectAll();
        }

        private void mComboGeräteTyp_SelectionChangeCommitted(object sender, EventArgs e) {
            SetzeFelderStatusFürGeräteTyp();
        }

        private void mTextAbgleichintervall_Validated(object sender, EventArgs e) {
            mBindungGerät.ResetBindings(false);
        }

        private void mTextAbgleichintervall_MouseClick(object sender, MouseEventArgs e) {
            mTextAbgleichintervall.Focus();
            mTextAbgleichintervall.SelectAll();
        }

        /// <summary>
        /// Runs only after the user confirms. Setting OK makes Dialog_FormClosing validate the
        /// fields, and a failed check can keep the dialog open after the device has already been
        /// initialised.
        /// </summary>
        private void mButtonInit_Click(object sender, EventArgs e) {
            if (Meldungen.ZeigeMeldungAn(this, Resources.MeldungInitialisieren, Resources.GerätInitialisieren,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            BcGeräte.Initialisiere(mGerät);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Re-reads every bound property so all editors reflect the record.
        /// </summary>
        private void mTextIPAdresse_Validated(object sender, EventArgs e) {
            mBindungGerät.ResetBindings(false);
        }

        /// <summary>
        /// Re-reads the first binding of the control from the record, so the editor shows the value
        /// the record now holds.
        /// </summary>
        private void textBox_Validated(object sender, EventArgs e) {
            ((Control)sender).DataBindings[0].ReadValue();
        }

        /// <summary>
        /// The picker starts in the folder of the current file when one is set. On OK, the path
        /// goes straight into the record and the bindings are refreshed so the editor shows it.
        /// </summary>
        private void mButtonKABABookingFile_Click(object sender, EventArgs e) {
            OpenFileDialog lDialog = new OpenFileDialog { FileName = Path.GetFileName(mGerät.KABABCommBookingFileName), Filter = " *.booking | *.booking" };
            if (!string.IsNullOrEmpty(mGerät.KABABCommBookingFileName)) lDialog.InitialDirectory = Path.GetDirectoryName(mGerät.KABABCommBookingFileName);
            if (lDialog.ShowDialog(this) == DialogResult.OK) {
                mGerät.KABABCommBookingFileName = lDialog.FileName;
                mBindungGerät.ResetBindings(false);
            }
        }

        /// <summary>
        /// Same flow as the booking file, filtered to .masterRecord files.
        /// </summary>
        private void mButtonKABAStammsatzDatei_Click(object sender, EventArgs e) {
            OpenFileDialog lDialog = new OpenFileDialog { FileName = Path.GetFileName(mGerät.KABABCommStammsatzFileName), Filter = " *.masterRecord | *.masterRecord" };
            if (!string.IsNullOrEmpty(mGerät.KABABCommStammsatzFileName)) lDialog.InitialDirectory = Path.GetDirectoryName(mGerät.KABABCommStammsatzFileName);
            if (lDialog.ShowDialog(this) == DialogResult.OK) {
                mGerät.KABABCommStammsatzFileName = lDialog.FileName;
                mBindungGerät.ResetBindings(false);
            }
        }

        /// <summary>
        /// Opens the device's web page over http using the stored TCP address.
        /// </summary>
        private void mLinkTS400_Click(object sender, EventArgs e) {
            Process.Start("http://" + mGerät.TCPAdresse);
        }

        private void mLinkTS100X_Click(object sender, EventArgs e) {
            Process.Start("http://" + mGerät.TCPAdresse);
        }
    }
}
