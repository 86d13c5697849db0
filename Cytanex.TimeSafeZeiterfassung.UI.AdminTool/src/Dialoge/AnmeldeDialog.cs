using System;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	/// <summary>
	/// Anmeldung mit Login und Passwort; das Passwort prüft BcMitarbeiter.PrüfeAnmeldung.
	/// </summary>
	public class AnmeldeDialog : Form
	{
		private readonly TSZDB mDB;
		private readonly TextBox mTextLogin = new TextBox();
		private readonly TextBox mTextPasswort = new TextBox();
		private readonly Button mButtonOK = new Button();
		private readonly Button mButtonAbbrechen = new Button();

		private AnmeldeDialog(TSZDB pDB)
		{
			mDB = pDB;
			Text = "Anmelden";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 120);

			var lLabelLogin = new Label { Text = "Login", Location = new Point(10, 14), Size = new Size(100, 21) };
			var lLabelPasswort = new Label { Text = "Passwort", Location = new Point(10, 44), Size = new Size(100, 21) };
			mTextLogin.Location = new Point(120, 12);
			mTextLogin.Size = new Size(228, 21);
			mTextLogin.Text = Environment.UserName;
			mTextPasswort.Location = new Point(120, 42);
			mTextPasswort.Size = new Size(228, 21);
			mTextPasswort.UseSystemPasswordChar = true;
			mButtonOK.Text = "OK";
			mButtonOK.Location = new Point(162, 82);
			mButtonOK.Size = new Size(90, 26);
			mButtonOK.Click += mButtonOK_Click;
			mButtonAbbrechen.Text = "Abbrechen";
			mButtonAbbrechen.Location = new Point(258, 82);
			mButtonAbbrechen.Size = new Size(90, 26);
			mButtonAbbrechen.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lLabelLogin, mTextLogin, lLabelPasswort, mTextPasswort, mButtonOK, mButtonAbbrechen });
			AcceptButton = mButtonOK;
			CancelButton = mButtonAbbrechen;
			Shown += (s, e) => (mTextLogin.Text.Length > 0 ? mTextPasswort : mTextLogin).Focus();
			// Mono takes a click into one box at the spot of a click just made into the other for a double click, which focuses nothing.
			foreach (var lText in new[] { mTextLogin, mTextPasswort }) lText.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) ((Control)s).Focus(); };
		}

		/// <summary>
		/// Zeigt den Anmeldedialog. OK liefert den angemeldeten Mitarbeiter, Cancel null.
		/// </summary>
		public static DialogResult Anzeigen(IWin32Window pBesitzer, TSZDB pDB, out TBenutzer pMitarbeiter)
		{
			using (var lDialog = new AnmeldeDialog(pDB))
			{
				DialogResult lErgebnis = lDialog.ShowDialog(pBesitzer);
				pMitarbeiter = lErgebnis == DialogResult.OK ? lDialog.Mitarbeiter : null;
				return lErgebnis;
			}
		}

		/// <summary>
		/// Der nach erfolgreicher Prüfung angemeldete Mitarbeiter.
		/// </summary>
		internal TBenutzer Mitarbeiter { get; private set; }

		/// <summary>
		/// Prüft Login und Passwort; liefert den Mitarbeiter oder null.
		/// </summary>
		internal static TBenutzer PrüfeEingabe(TSZDB pDB, string pLogin, string pPasswort)
		{
			return BcMitarbeiter.PrüfeAnmeldung(pDB, pLogin, pPasswort, false);
		}

		private void mButtonOK_Click(object sender, EventArgs e)
		{
			Mitarbeiter = PrüfeEingabe(mDB, mTextLogin.Text, mTextPasswort.Text);
			if (Mitarbeiter is null)
			{
				Meldungen.ZeigeMeldungAn(this, "Login oder Passwort ist falsch.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				mTextPasswort.SelectAll();
				mTextPasswort.Focus();
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
