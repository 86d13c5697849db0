/*
 * Entry point that runs Programm.Starte; any exception escaping startup or the message loop is
 * shown as a message box with the innermost exception's type and message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal;

/// <remarks />
[ExcludeFromCodeCoverage]
public class ProgrammStart
{
	/// <remarks />
	[STAThread]
	private static void Main(string[] pArgumente)
	{
		try
		{
			Programm.Starte(pArgumente);
		}
		catch (Exception exception)
		{
			var baseException = exception.GetBaseException();
			MessageBox.Show(
				"Die Anwendung kann nicht gestartet werden. Es ist folgende Ausnahme aufgetreten: " +
				baseException.GetType() + "\n\n" + baseException.Message, "Programm kann nicht gestartet werden",
				MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}
}
