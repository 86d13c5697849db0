/*
 * Shows a dialog with two options and turns the answer into Yes for the first option, No for any
 * other, or Cancel when the dialog was not confirmed.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	public partial class BestehendeOderNeueDBAuswählen : Form
	{
		public BestehendeOderNeueDBAuswählen()
		{
			InitializeComponent();
		}

		public static System.Windows.Forms.DialogResult _Anzeigen(Form pBesitzer)
		{
			using (BestehendeOderNeueDBAuswählen lDialog = new BestehendeOderNeueDBAuswählen())
			{
				// Keeps the dialog above all other windows while it is open.
				lDialog.TopMost = true;
				lDialog.ShowDialog(pBesitzer);
				if (lDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
				{
					// If no option is checked, CheckedIndex is not 0, which also leads to No.
					if (lDialog.mOptionDB.CheckedIndex == 0)
						return System.Windows.Forms.DialogResult.Yes;
					else
						return System.Windows.Forms.DialogResult.No;
				}
				else
					return System.Windows.Forms.DialogResult.Cancel;
			}
		}

		#region Control-Events
		private void mButtonOK_Click(object sender, System.EventArgs e)
		{
			// The OK button has no DialogResult of its own, so it is set here before the dialog
			// closes.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		#endregion
	}
}
