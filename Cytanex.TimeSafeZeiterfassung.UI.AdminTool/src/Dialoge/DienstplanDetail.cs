/*
 * Edits one TPlantagStamm record in a modal dialog. Zeige builds the form, passes it the database
 * and the record, and shows it. Form_Load binds the record to the designer's BindingSource, so
 * edits go straight into the record's properties. It then fills both dropdowns and only after that
 * hooks up the transparency checkbox. Closing runs through FormHilfsfunktionen.BehandleOnClosing
 * with EingabenSindOK as the check. The colour button and the transparency checkbox share
 * FarbeAuswählen and SetzeFarbe, with a flag that stops the checkbox handler from re-entering
 * itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Linq;
using Infragistics.Win.UltraWinGrid;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	public partial class DienstplanDetail : Form
	{
		private TSZDB mDB;
		private TPlantagStamm mDienstplan;

		/// <summary>
		/// Private, so the form is created through Zeige, which sets mDB and mDienstplan before
		/// Form_Load reads them.
		/// </summary>
		private DienstplanDetail()
		{
			InitializeComponent();

			// kann nicht im WinForms Designer bearbeitet werden
			this.mTextKürzel.Appearance.BackHatchStyle = BackHatchStyle.None;
			this.mTextKürzel.Appearance.BackColor2 = Color.White;
		}

		/// <summary>
		/// The using block disposes the form once ShowDialog returns, and the caller gets only the
		/// DialogResult.
		/// </summary>
		internal static DialogResult Zeige(Form pBesitzer, TSZDB pDB, TPlantagStamm pDienstplan)
		{
			using (var vForm = new DienstplanDetail())
			{
				vForm.mDB = pDB;
				vForm.mDienstplan = pDienstplan;
				return vForm.ShowDialog(pBesitzer);
			}
		}

		private void Form_Load(object sender, System.EventArgs e)
		{
			// Replaces the type-only design-time source with the actual record, so every designer
			// binding now reads and writes this object.
			this.mBindeDienstplan.DataSource = this.mDienstplan;

			SetzeFarbe();

			// Organisationseinheiten
			var vComboOrgEinheiten = new ValueList();
			// The null entry labelled "Alle" lets OrgEinheitID be bound to null. The units
			// themselves are listed by name.
			vComboOrgEinheiten.ValueListItems.Add(new ValueListItem(null, Properties.Resources.Alle));
			vComboOrgEinheiten.ValueListItems.AddRange(TSZDBEx.SucheOrgEinheiten(this.mDB, null, null)
																												.OrderBy(x => x.Name)
																												.Select(x => new ValueListItem(x.Id, x.Name))
																												.ToArray());
			this.mComboOrgEinheiten.ValueList = vComboOrgEinheiten;

			// Tagesprogramme
			var vCombo = TSZDBEx.SucheTagesprogramme(this.mDB, null, true);
			vCombo.Ergänze(this.mDienstplan.TagesAZRegel);
			var vItems = new ValueList();
			// The null entry labelled "Keine" stands for an empty TagesAZRegelID.
			vItems.ValueListItems.Add(new ValueListItem(null, Properties.Resources.Keine));
			vItems.ValueListItems.AddRange(vCombo.OrderBy(x => x.Name).Select(x => new ValueListItem(x.Id, x.Name)).ToArray());
			this.mDropDownTagesAZRegel.ValueList = vItems;

			// diese Zeile muss nach dem Öffnen aller Dropdowns erfolgen
			this.mCheckTransparent.Checked = this.mDienstplan._FarbeCodeTransparent;
			// Subscribing after the initial assignment keeps that assignment from running the
			// handler, which could open the colour dialog.
			this.mCheckTransparent.CheckedChanged += mCheckTransparent_CheckedChanged;

			// Fokus auf die Bezeichnung setzen
			this.mTextName.SelectAll();
			this.mTextName.Focus();
		}

		private void DienstplanDetail_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A true result cancels closing and keeps the dialog open. EingabenSindOK is passed as
			// the validation callback.
			e.Cancel = FormHilfsfunktionen.BehandleOnClosing(this, e.CloseReason, this.mDB, this.EingabenSindOK);
		}

		/// <summary>
		/// Checks the bound record rather than the controls. It stops at the first null or empty
		/// field, shows a message and focuses that field.
		/// </summary>
		private bool EingabenSindOK()
		{
			if (string.IsNullOrEmpty(this.mDienstplan.Bezeichnung))
			{
				Meldungen.ZeigeMeldungAn(
					this,
					"Bitte geben Sie eine Bezeichnung an",
					"Bezeichnung fehlt",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk,
					null);
				this.mTextName.Focus();
				return false;
			}

			if (string.IsNullOrEmpty(this.mDienstplan.Kürzel))
			{
				Meldungen.ZeigeMeldungAn(
					this,
					"Bitte geben Sie ein Kürzel an",
					"Kürzel fehlt",
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk,
					null);
				this.mTextKürzel.Focus();
				return false;
			}

			return true;
		}

		private void mPanelFarbe_Click(object sender, System.EventArgs e)
		{
			FarbeAuswählen();
			SetzeFarbe();
		}

		private void FarbeAuswählen()
		{
			this.mFarbDialog.Color = Color.FromArgb(this.mDienstplan.FarbCode);
			this.mFarbDialog.CustomColors = Programm.GlobaleDaten.SystemEinstellungen.EigeneFarbcodes;
			this.mFarbDialog.FullOpen = true;
			if (this.mFarbDialog.ShowDialog(this) == DialogResult.OK)
			{
				// The colour is stored as an ARGB int, matching Color.FromArgb above. The custom
				// colours are saved to the system settings only when OK is pressed.
				this.mDienstplan.FarbCode = this.mFarbDialog.Color.ToArgb();
				Programm.GlobaleDaten.SystemEinstellungen.EigeneFarbcodes = this.mFarbDialog.CustomColors;
				BcSystemeinstellungen.SpeichereSystemeinstellungen(Programm.GlobaleDaten);
			}
		}

		private void SetzeFarbe()
		{
			var vColor = Color.FromArgb(this.mDienstplan.FarbCode);
			this.mTextKürzel.Appearance.BackColor = vColor;
			var vIstHell = Konstanten.FarbeIstHell(vColor);
			// Uses black text on a light background and WhiteSmoke on a dark one, so the Kürzel
			// stays readable.
			this.mTextKürzel.Appearance.ForeColor = vIstHell ? Color.Black : Color.WhiteSmoke;

			// Sets the flag so that assigning Checked does not run the handler's logic.
			this.mCheckTransparent_CheckedChanged_InBetrieb = true;
			this.mCheckTransparent.Checked = this.mDienstplan._FarbeCodeTransparent;
			this.mCheckTransparent_CheckedChanged_InBetrieb = false;
		}

		/// <summary>
		/// ReadValue reloads the text from _PlanSollzeit, which is the first binding added in the
		/// designer.
		/// </summary>
		private void mTextSollzeit_Leave(object sender, System.EventArgs e)
		{
			// <Escape> nimmt Änderungen nicht an, deswegen von Hand ansprechen
			this.mTextSollzeit.DataBindings[0].ReadValue();
		}

		private bool mCheckTransparent_CheckedChanged_InBetrieb;
		private void mCheckTransparent_CheckedChanged(object sender, EventArgs e)
		{
			if (this.mCheckTransparent_CheckedChanged_InBetrieb)
			{
				return;
			}

			this.mCheckTransparent_CheckedChanged_InBetrieb = true;
			// Unchecking opens the colour dialog. Afterwards the checkbox is set back to whatever
			// _FarbeCodeTransparent holds.
			this.mDienstplan._FarbeCodeTransparent = this.mCheckTransparent.Checked;
			if (!this.mCheckTransparent.Checked)
			{
				FarbeAuswählen();
			}
			SetzeFarbe();
			this.mCheckTransparent.Checked = this.mDienstplan._FarbeCodeTransparent;
			this.mCheckTransparent_CheckedChanged_InBetrieb = false;
		}
	}
}
