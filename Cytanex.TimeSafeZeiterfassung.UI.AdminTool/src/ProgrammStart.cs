/*
 * Runs Programm.Starte with the command-line arguments and returns Programm.RückgabeWert as the
 * exit code, or shows any exception in an error box and returns -1.
 */
using System;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool;

public class ProgrammStart
{
	[System.STAThread()]
	static int Main(string[] pArgumente)
	{
		try
		{
			Programm.Starte(pArgumente);
			return Programm.RückgabeWert;
		}
		catch (Exception ex)
		{
			// Reports the innermost cause rather than any wrapping exception.
			Exception Ex = ex.GetBaseException();
			MessageBox.Show("Die Anwendung kann nicht gestartet werden. Es ist folgende Ausnahme aufgetreten: " + Ex.GetType().ToString() + "\n\n" + Ex.Message, "Programm kann nicht gestartet werden", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return -1;
		}
	}

}
