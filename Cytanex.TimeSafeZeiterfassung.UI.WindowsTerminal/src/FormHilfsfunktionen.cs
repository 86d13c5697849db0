using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal
{
	/// <remarks />
	public static class FormHilfsfunktionen
	{
		private const uint SW_RESTORE = 9;

		/// <summary>
		/// Restores a minimized window to its previous size and position.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int ShowWindow(IntPtr hWnd, uint Msg);

		/// <summary>
		///     Startet das Programam für im Parameter angegebene Datei in einem Sub-Prozess an.
		/// </summary>
		/// <param name="pDateiname"></param>
		/// <exception cref="FacException"></exception>
		public static void StarteProgrammZuDatei(string pDateiname)
		{
			try
			{
				Process.Start(pDateiname);
			}
			catch (Exception ex)
			{
				// Any start failure, such as a missing file or no associated program, becomes a
				// FacException carrying the file name.
				throw new FacException(FacException.ExDetail.SystemStartExForDatei, pDateiname, ex);
			}
		}

		/// <summary>
		///     Prüft ob die Eingabe eine Auftragsnummer darstellt.
		/// </summary>
		/// <param name="pEingabe"></param>
		/// <returns></returns>
		public static bool IstEingabeAuftragsnummer(string pEingabe)
		{
			// Prefix match only; a null input throws.
			return pEingabe.StartsWith("00#", StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary>
		///     Prüft ob die Eingabe einen Arbeitsschritt darstellt.
		/// </summary>
		/// <param name="pEingabe"></param>
		/// <returns></returns>
		public static bool IstEingabeArbeitsschritt(string pEingabe)
		{
			return pEingabe.StartsWith("20#", StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary>
		///     Prüft ob die Eingabe eine Kostenstelle darstellt.
		/// </summary>
		/// <param name="pEingabe"></param>
		/// <returns></returns>
		public static bool IstEingabeKostenstelle(string pEingabe)
		{
			return pEingabe.StartsWith("40#", StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary>
		/// Stellt sicher dass sich das Form in einem für den User verwendbarem Zustand befindet.
		/// </summary>
		/// <remarks>
		/// Dies berücksichtigt auch den Fall, dass sich der User in der Zwischenzeit das Terminalsystem auf einen anderen Monitor verschiebt.</remarks>
		internal static void StelleSichtbarkeitSicher(Form pForm)
		{
			if (pForm == null)
			{
				return;
			}

			if (pForm.WindowState == FormWindowState.Minimized)
			{
				// A minimized window lies off-screen, so it is restored before the visibility
				// check, which would otherwise move it.
				ShowWindow(pForm.Handle, SW_RESTORE);
			}

			if (!IstDasFormSichtbar(pForm))
			{
				pForm.Location = new Point(100, 100);
			}

			if (!HatDasFormMindestgrösse(pForm))
			{
				pForm.Size = new Size(200, 200);
			}

			pForm.BringToFront();
		}

		/// <summary>
		/// Prüft ob das übergebene Form auch sichtbar ist.
		/// Besondere Problemquelle ist, wenn der User das TZT auf einen anderen Monitor versetzt
		/// und das TZT in den meisten Fällen nur noch in einem offensichtlich unsichtbaren Teilbereich
		/// wieder dargestellt wird.
		/// </summary>
		/// <returns></returns>
		private static bool IstDasFormSichtbar(Form pForm)
		{
			// Wenn man bei einem Problem bemerkt, dass Teile des Fensters ausserhalb des sichtbaren Bereichs liegen, kann man
			// schon auch noch damit leben...
			Rectangle FormRectangle = pForm.Bounds;
			// Trims 100 px from the right and bottom, so more than 100 px of the left or top part
			// must lie on a screen. For example, a window 500 px wide at X = −450 shows 50 px and
			// is moved. At 100 px or less the trimmed extent is not positive and never intersects.
			FormRectangle.Width -= 100;
			FormRectangle.Height -= 100;
			foreach (Screen Sc in Screen.AllScreens)
			{
				if (Sc.Bounds.IntersectsWith(FormRectangle))
				{
					return true;
				}
			}

			return false;
		}

		private static bool HatDasFormMindestgrösse(Form pForm)
		{
			// Below 100 px in either direction counts as unusable; the reset then applies 200×200.
			if (pForm.Width < 100)
			{
				return false;
			}

			if (pForm.Height < 100)
			{
				return false;
			}

			return true;
		}
	}
}
