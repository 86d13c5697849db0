/*
 * Shows one employee's bookings for a single day in a modal dialog and reloads them after a
 * booking is edited. ZeigeDialog builds and shows the form, the Load event fills the grid through
 * LadeBuchungen, and the double-click handler calls LadeBuchungen again only when BearbeiteBuchung
 * returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	/// <summary>
	/// Zeigt die Buchungen eines Mitarbeiters an einem Tag; ein Doppelklick bearbeitet die Buchung.
	/// </summary>
	public class TagesübersichtMitarbeiter : Form
	{
		private readonly TSZDB mDB;
		private readonly Guid mMitarbeiterID;
		private readonly DateTime mDatum;
		private readonly GridBuchungen2 mGridBuchungen = new GridBuchungen2();

		private TagesübersichtMitarbeiter(Guid pMitarbeiterID, DateTime pDatum)
		{
			// The database object is fetched once here and used for both the first load and every
			// reload.
			mDB = Programm.GlobaleDaten.NeueTSZDB;
			mMitarbeiterID = pMitarbeiterID;
			// Date drops the time of day, so an input of 14:30 is stored as midnight of the same
			// day before it is used in the search and the caption.
			mDatum = pDatum.Date;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MinimizeBox = false;
			ClientSize = new Size(900, 420);

			var lButtonSchliessen = new Button { Text = "Schliessen", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.OK };
			mGridBuchungen.Dock = DockStyle.Fill;
			mGridBuchungen.DoppelKlick += mGridBuchungen_DoppelKlick;
			Controls.Add(mGridBuchungen);
			Controls.Add(lButtonSchliessen);
			AcceptButton = lButtonSchliessen;
			CancelButton = lButtonSchliessen;
			// Loading waits for the Load event, so the grid is filled when the dialog appears
			// rather than when it is constructed.
			Load += (s, e) => LadeBuchungen();
		}

		/// <summary>
		/// Zeigt die Tagesübersicht modal an.
		/// </summary>
		public static void ZeigeDialog(Form pBesitzer, Guid pMitarbeiterID, DateTime pDatum)
		{
			// The using block disposes the form after ShowDialog returns, because closing a modal
			// form does not dispose it.
			using (var lDialog = new TagesübersichtMitarbeiter(pMitarbeiterID, pDatum))
			{
				lDialog.ShowDialog(pBesitzer);
			}
		}

		private void LadeBuchungen()
		{
			TBenutzer lMitarbeiter = mDB.tBenutzer.Find(mMitarbeiterID);
			// If Find returns null, the caption holds only the formatted date, with the weekday
			// name taken from the current culture.
			Text = (lMitarbeiter is null ? "" : lMitarbeiter._Name + " - ") + mDatum.ToString("dddd, dd.MM.yyyy");
			mGridBuchungen.SetzeBuchungen(mDB, mDB.SucheBuchungen(pMitarbeiterID: mMitarbeiterID, pDatum: mDatum));
			mGridBuchungen.MitarbeiterAnzeigen = false;
			mGridBuchungen.DarstellungAktualisieren(true);
		}

		private void mGridBuchungen_DoppelKlick(GridBuchungen2 pQuelle, GridBuchungen2.DoppelKlickEventArgs pParameter)
		{
			// The rows are reloaded only when BearbeiteBuchung returns true; otherwise the grid
			// keeps its current rows.
			if (mGridBuchungen.BearbeiteBuchung(pParameter.Buchung))
			{
				LadeBuchungen();
			}
		}
	}
}
