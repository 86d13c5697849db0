/*
 * Shows a modal dialog that asks for a date and a description. The static entry point limits the
 * date to yesterday or earlier, runs the dialog, and returns the date and the text through its
 * parameters. OK closes the dialog only if the description is not empty.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

using Cytanex.TimeSafeZeiterfassung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	public partial class AbschlussErstellen : Form
	{
		AbschlussErstellen()
		{
			InitializeComponent();
		}

		internal static System.Windows.Forms.DialogResult _ErstelleAbschluss(Form pBesitzer, TSZDB pDB,
			out string pBeschreibung, ref System.Nullable<System.DateTime> pDatum)
		{
			using (AbschlussErstellen lDialog = new AbschlussErstellen())
			{
				// Uses the program clock, so the latest date that can be picked is the day before
				// today.
				lDialog.mComboDatum.MaxDate = Programm.GlobaleDaten.Uhr.AktuelleZeit.Date.AddDays(-1);
				DateTime lDatum = pDatum.HasValue ? pDatum.Value.Date : lDialog.mComboDatum.MaxDate;
				if (lDatum > lDialog.mComboDatum.MaxDate)
					lDatum = lDialog.mComboDatum.MaxDate;
				// The latest allowed date becomes the starting date itself. If today is the 10th
				// and the 5th is passed in, only the 5th or earlier can be chosen.
				lDialog.mComboDatum.MaxDate = lDatum;
				lDialog.mComboDatum.Value = lDatum;
				System.Windows.Forms.DialogResult lResult = lDialog.ShowDialog(pBesitzer);
				// The date and the text are written back even when the dialog is cancelled.
				pDatum = (System.DateTime?)lDialog.mComboDatum.Value;
				pBeschreibung = lDialog.mTextBezeichnung.Text;
				return lResult;
			}
		}

		#region private Functions
		/// <summary>
		/// Prueft die Eingaben auf Gueltigkeit
		/// </summary>
		/// <returns>OK, wenn Eingaben Gueltig</returns>
		private bool EingabenSindOk()
		{
			// Only an exactly empty text is rejected. A text of spaces passes.
			if (this.mTextBezeichnung.Text == "")
			{
				mTextBezeichnung.Focus();
				Meldungen.ZeigeMeldungAn(
					Programm.Hauptfenster,
					Properties.Resources.AbschlussBeschreiben,
					Properties.Resources.Abschluss,
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning,
					null);
				mTextBezeichnung.SelectAll();
				return false;
			}

			return true;
		}
		#endregion

		#region Control-Events
		private void mButtonOK_Click(object sender, System.EventArgs e)
		{
			if (this.EingabenSindOk())
			{
				// The OK button has no DialogResult of its own, so it is set here. A failed check
				// therefore leaves the dialog open.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}
		#endregion
	}
}
