/*
 * Books one entry type for a set of employees over a date range, limited to chosen weekdays.
 * ZeigeMehrfachBuchung fills a new dialog with lookup lists, the preselected employees and the
 * dates, then shows it modally. The form is its own binding source, so its properties convert the
 * text fields to and from minute counts, and the selected duration option decides which editors
 * are enabled. On closing with OK, FormClosing checks the inputs in order, cancels the close at
 * the first bad one and focuses it, or else creates all bookings in one call and lists employees
 * for whom creation failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System.Linq;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;
using System.Text;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge {
	public partial class MehrfachBuchung : Form {
		/// <summary>
		/// Set only by ZeigeMehrfachBuchung, because the constructor is private.
		/// </summary>
		private Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB mDB;
		/// <summary>
		/// Minute values parsed by the _Dauer, _Von and _Bis setters; FormClosing treats a null
		/// value as missing input.
		/// </summary>
		private Int32? m_Dauer;
		private Int32? mVon;
		private Int32? mBis;

		/// <summary>
		/// Starts at 100 and is passed to the booking call whatever the duration option is.
		/// </summary>
		private Int32 m_AnteilInProzent = 100;

        /// <summary>
        /// Passed by ref to the employee picker, so it may be replaced with a new list; read it
        /// through the field rather than keeping a copy.
        /// </summary>
        internal List<TBenutzer> mMitarbeiterListe = new List<TBenutzer>();

		#region Construction and Destruction

		/// <summary>
		/// Controls must exist before the option set is reset; -1 matches none of the item values
		/// 1, 0 and 2, so no option is selected. The binding source is pointed at this instance
		/// last, replacing the designer's type, so the bound controls read the initial values.
		/// </summary>
		private MehrfachBuchung() {
			this.InitializeComponent();
			this.mOptionen.Value = -1;
			WochentagMi = WochentagDo = WochentagFr = WochentagSa = WochentagSo = WochentagDi = WochentagMo = true;

			this.mBindungMehrfachbuchung.DataSource = this;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Each weekday flag is bound to a check box that writes back on every change; FormClosing
		/// turns the set flags into the weekday list.
		/// </summary>
		public bool WochentagMo {
			get;
			set;
		}

		public bool WochentagDi {
			get;
			set;
		}

		public bool WochentagMi {
			get;
			set;
		}

		public bool WochentagDo {
			get;
			set;
		}

		public bool WochentagFr {
			get;
			set;
		}

		public bool WochentagSa {
			get;
			set;
		}

		public bool WochentagSo {
			get;
			set;
		}

		public Int32 _AnteilInProzent {
			get {
				return this.m_AnteilInProzent;
			}
			set {
				this.m_AnteilInProzent = value;
			}
		}

		/// <summary>
		/// The text field shows the stored minutes formatted by MinutenToString, and typed text is
		/// parsed back into m_Dauer; _Von and _Bis work the same way.
		/// </summary>
		public String _Dauer {
			get {
				return KonvertierFunktionen.MinutenToString(this.m_Dauer, false, false);
			}
			set {
				this.m_Dauer = KonvertierFunktionen.MinutenFromString(value, false);
			}
		}

		public String _Von {
			get {
				return KonvertierFunktionen.MinutenToString(this.mVon, false, false);
			}
			set {
				this.mVon = KonvertierFunktionen.MinutenFromString(value, false);
			}
		}

		public String _Bis {
			get {
				return KonvertierFunktionen.MinutenToString(this.mBis, false, false);
			}
			set {
				this.mBis = KonvertierFunktionen.MinutenFromString(value, false);
			}
		}

		/// <summary>
		/// Joins the names with a separator and cuts the leading one: names A and B give ", A, B"
		/// and then "A, B"; an empty list gives an empty string.
		/// </summary>
		public String _Mitarbeiter {
			get {
				String lMitarbeiter = "";

                foreach (TBenutzer lBenutzer in this.mMitarbeiterListe) {
					lMitarbeiter += ", " + lBenutzer._Name;
				}

				if (lMitarbeiter.StartsWith(", ")) {
					lMitarbeiter = lMitarbeiter.Substring(2);
				}

				return lMitarbeiter;
			}
		}

		public DauerOptionenWert _OptionsWertAlsEnum {
			get {
				return (DauerOptionenWert)this._OptionsWert;
			}
		}

		/// <summary>
		/// A null value from the option set is reported as -1, the same value the constructor and
		/// Load use for no selection.
		/// </summary>
		public Int32 _OptionsWert {
			get {
				if (this.mOptionen.Value == null) {
					return -1;
				} else {
					return (Int32)this.mOptionen.Value;
				}
			}
			set {
				this.mOptionen.Value = value;
			}
		}
		#endregion

		#region Oeffentliche Methoden

		/// <summary>
		/// Lookup lists are loaded sorted by name, the org units limited to those relevant to the
		/// logged-in user and their deputies. The bookings themselves are created inside
		/// FormClosing, so an OK result means the creation call has already run.
		/// </summary>
		internal static DialogResult ZeigeMehrfachBuchung(Form pBesitzer, Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB pDB, List<Guid> pBenutzerIDs, DateTime pVon, DateTime pBis) {
			using (MehrfachBuchung lDialog = new MehrfachBuchung()) {
				lDialog.mDB = pDB;
                lDialog.mBindungBenutzer.DataSource = TSZDBEx.SucheMitarbeiter(pDB, pAktiv: true).OrderBy(o => o._Name).ToList();
                lDialog.mBindungBuchungsarten.DataSource = TSZDBEx.SucheBuchungsarten(pDB, pAktiv: true).OrderBy(o => o._Name).ToList();

                var lAngemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
                List<TBenutzer> lMitarbeiterDieDenAngemeldetenMitarbeiterVertreten = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, Programm.GlobaleDaten, lAngemeldeterMitarbeiter);
                lDialog.mBindungOrgEinheiten.DataSource = BcOrgEinheiten.SucheOrgEinheitenZeitkontrolle(TSZDBEx.SucheOrgEinheiten(pDB), lMitarbeiterDieDenAngemeldetenMitarbeiterVertreten, true).OrderBy(o => o.Name).ToList();

				List<TBenutzer> lMitarbeiter = TSZDBEx.SucheMitarbeiter(pDB, null, pBenutzerIDs);
				lDialog.mMitarbeiterListe.AddRange(lMitarbeiter);

				lDialog.mComboDatumVom.Value = pVon;
				lDialog.mComboDatumBisUndMit.Value = pBis;

				return lDialog.ShowDialog(pBesitzer);
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Clears the booking type and the duration option on every load, so the user has to pick
		/// both.
		/// </summary>
		private void BuchungsDetail_Load(Object sender, EventArgs e) {
			this.mDropDownBuchungsart.Value = null;
			this.mOptionen.Value = -1;
		}

		/// <summary>
		/// Used by the duration, from and to fields; ReadValue pulls each bound property back into
		/// its control, so the text shows the parsed value as the getter formats it.
		/// </summary>
		private void mTextDauer_Validating(Object sender, CancelEventArgs e) {
			//Eingabe ist noch nicht validiert, deshalb erneut validieren
			foreach (Binding lBinding in ((Control)sender).DataBindings) {
				lBinding.ReadValue();
			}
		}

		/// <summary>
		/// Only an OK close is checked; cancelling closes without any booking.
		/// </summary>
		private void MehrfachBuchung_FormClosing(Object sender, FormClosingEventArgs e) {
			if (this.DialogResult != DialogResult.OK) {
				return;
			}

			// Both editors are set non-nullable in the designer, so these casts expect a date.
			DateTime lBuchungstag = (DateTime)this.mComboDatumVom.Value;
			DateTime lBuchungstagMit = (DateTime)this.mComboDatumBisUndMit.Value;

			if (lBuchungstag > lBuchungstagMit) {
				e.Cancel = true;
				this.mComboDatumBisUndMit.Focus();
				Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.GültigenZeitbereichAngeben, Resources.MehrfachBuchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.mComboDatumBisUndMit.SelectAll();
				return;
			}

			if (this.mMitarbeiterListe.Count <= 0) {
				e.Cancel = true;
				Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.MehrereMitarbeiterWählen, Resources.MehrfachBuchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.SelektiereMitarbeiter();
				return;
			}

			// The as cast yields null when no booking type is selected, which cancels and opens
			// the list.
			TBuchungsArt lBuchungsArt = this.mDropDownBuchungsart.Value as TBuchungsArt;
			if (lBuchungsArt == null) {
				e.Cancel = true;
				this.mDropDownBuchungsart.Focus();
				Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.BuchungsartWählen, Resources.MehrfachBuchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.mDropDownBuchungsart.DroppedDown = true;
				return;
			}

			// Only the fixed-duration option fills this value; the from/to option passes mVon and
			// mBis and needs at least one of them, and the share-of-target option needs no check.
			Int32? lDauerInMinuten = null;
			if (this._OptionsWertAlsEnum == DauerOptionenWert.FixeDauer) {
				if (this.m_Dauer.HasValue == false) {
					e.Cancel = true;
					this.mTextDauer.Focus();
					Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.GültigeDauerAngeben, Resources.MehrfachBuchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.mTextDauer.SelectAll();
					return;
				} else {
					lDauerInMinuten = this.m_Dauer.Value;
				}
			} else if (this._OptionsWertAlsEnum == DauerOptionenWert.VonBis) {
				if (this.mVon.HasValue == false && this.mBis.HasValue == false) {
					e.Cancel = true;
					this.mTextVon.Focus();
					Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.GültigeDauerAngeben, Resources.MehrfachBuchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					this.mTextVon.SelectAll();
					return;
				}
			} else if (this._OptionsWertAlsEnum != DauerOptionenWert.AnteilAnSollArbeitszeit) {
				e.Cancel = true;
				Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.DauerWählen, Resources.MehrfachBuchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.mOptionen.Focus();
				return;
			}

			if (e.Cancel == false) {
				// Builds the weekday filter from the flags, in order Monday to Sunday.
				List <DayOfWeek> lIncludedWeekdays = new List<DayOfWeek>(); ;
				if (this.WochentagMo) lIncludedWeekdays.Add(DayOfWeek.Monday);
				if (this.WochentagDi) lIncludedWeekdays.Add(DayOfWeek.Tuesday);
				if (this.WochentagMi) lIncludedWeekdays.Add(DayOfWeek.Wednesday);
				if (this.WochentagDo) lIncludedWeekdays.Add(DayOfWeek.Thursday);
				if (this.WochentagFr) lIncludedWeekdays.Add(DayOfWeek.Friday);
				if (this.WochentagSa) lIncludedWeekdays.Add(DayOfWeek.Saturday);
				if (this.WochentagSo) lIncludedWeekdays.Add(DayOfWeek.Sunday);
				
				List<TBenutzer> mitarbeiterMitFehlerbeimAnlegen;
				// Bookings are created with status not approved; employees for whom creation fails
				// come back in the out list, and the form still closes.
				BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiterListe(this.mDB, lBuchungstag, lBuchungstagMit, this.mCheckBoxNurAnTagenMitSollzeit.Checked, this.mMitarbeiterListe,
					lBuchungsArt, this._OptionsWertAlsEnum, this.mVon, this.mBis, lDauerInMinuten, this.m_AnteilInProzent, this.mTextKommentar.Text, Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung.VisierungsStatusWert.NichtVisiert
					, Programm.GlobaleDaten, lIncludedWeekdays, out mitarbeiterMitFehlerbeimAnlegen);

				if (mitarbeiterMitFehlerbeimAnlegen.Count > 0) {
					ZeigeMehrfachbuchungKonnteNichtErstelltWerdenMeldungAn(mitarbeiterMitFehlerbeimAnlegen);
				}
			}
		}

		/// <summary>
		/// The message starts with a resource header followed by one "- name" line for each
		/// non-null employee.
		/// </summary>
		private void ZeigeMehrfachbuchungKonnteNichtErstelltWerdenMeldungAn(List<TBenutzer> pMitarbeiterOhneErstellteBuchung) {
			StringBuilder mitarbeiterNamen = new StringBuilder(Resources.MehrfachbuchungKonntefürFolgendeMitarbeiterNichtErstelltWerden);
			mitarbeiterNamen.AppendLine();
			foreach (TBenutzer mitarbeiter in pMitarbeiterOhneErstellteBuchung) {
				if (mitarbeiter != null)
					mitarbeiterNamen.AppendLine("- " + mitarbeiter._Name);
			}

			Meldungen.ZeigeMeldungAn(this, mitarbeiterNamen.ToString(), Resources.MehrfachBuchungKonnteNichtErstelltWerden, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Bound to the Enabled state of the percent editor; _FixeDauer and _VonBis drive the
		/// duration and from/to fields the same way.
		/// </summary>
		public bool _Prozentual {
			get {
				return this._OptionsWertAlsEnum == DauerOptionenWert.AnteilAnSollArbeitszeit;
			}
		}

		public bool _FixeDauer {
			get {
				return this._OptionsWertAlsEnum == DauerOptionenWert.FixeDauer;
			}
		}

		public bool _VonBis {
			get {
				return this._OptionsWertAlsEnum == DauerOptionenWert.VonBis;
			}
		}
		#endregion

		/// <summary>
		/// Starts input in the start date with its text selected.
		/// </summary>
		private void MehrfachBuchung_Shown(Object sender, EventArgs e) {
			this.mComboDatumVom.Focus();
			this.mComboDatumVom.SelectAll();
		}
		#region Event handler
		/// <summary>
		/// Shared by both date editors so that entering one selects its whole text.
		/// </summary>
		private void mComboDatum_Enter(object sender, EventArgs e) {
			((UltraDateTimeEditor)sender).SelectAll();
		}

		private void mLabelMitarbeiter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			this.SelektiereMitarbeiter();
		}
		#endregion

		/// <summary>
		/// After the picker returns, ResetBindings makes the read-only employee field read
		/// _Mitarbeiter again.
		/// </summary>
		private void SelektiereMitarbeiter() {
			AuswahlMitarbeiter.Zeige(this, mDB, AuswahlMitarbeiter.AnwendungWert.Mehrfachbuchung, null, true, ref mMitarbeiterListe);
			this.mBindungMehrfachbuchung.ResetBindings(false);
		}

		private void mLinkLabelMitarbeiter_Click(object sender, EventArgs e) {
			this.SelektiereMitarbeiter();
		}

		/// <summary>
		/// Keeps the range ordered: a start of 10.03 with an end of 05.03 moves the end to 10.03.
		/// </summary>
		private void mComboDatumVom_Validated(object sender, EventArgs e) {
			if (mComboDatumVom.DateTime > mComboDatumBisUndMit.DateTime)
				mComboDatumBisUndMit.DateTime = mComboDatumVom.DateTime;
		}

		/// <summary>
		/// The reverse case: an end before the start pulls the start back to the end date.
		/// </summary>
		private void mComboDatumBisUndMit_Validated(object sender, EventArgs e) {
			if (mComboDatumVom.DateTime > mComboDatumBisUndMit.DateTime) 
				mComboDatumVom.DateTime = mComboDatumBisUndMit.DateTime;
		}
	}
}
