using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal
{
	using System;
	using System.Security.Principal;
	using System.Threading;
	using System.Windows.Forms;
	using AdminTool;

	internal static class Programm
	{
		/// <summary>
		///     Die globalen Anwendungsdaten
		/// </summary>
		internal static GlobaleDaten GlobaleDaten { get; set; }

		/// <summary>
		/// Liefert die standardmässige Hauptmaske
		/// </summary>
		public static Hauptfenster Hauptfenster { get; private set; }

		/// <summary>
		/// Falls back to the local clock while GlobaleDaten or its clock is not yet set, for
		/// example before the main window has loaded.
		/// </summary>
		internal static DateTime AktuelleZeit => GlobaleDaten?.Uhr == null ? DateTime.Now : GlobaleDaten.Uhr.AktuelleZeit;

		/// <summary>
		///     Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		internal static void Starte(string[] pArgumente)
		{
			AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

			// Registered before Run so UI-thread exceptions go to ExceptionBehandlung instead of
			// the default dialog.
			Application.ThreadException += Application_ThreadException;

			// Must run before the first form is created; the framework throws otherwise.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Hauptfenster = new Hauptfenster();
			Application.Run(Hauptfenster);
		}

		/// <summary>
		///		Nutzer-Exception abfangen, da diese (im Falle eines Sync) ansonsten den Laufzeitfehler-Dialog erzeugt.
		/// </summary>
		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			ExceptionBehandlung.Anzeigen(e.Exception);
		}
	}
}
