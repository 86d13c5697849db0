using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	internal static class Programm
	{

		#region Variablen

		/// <summary>
		/// GetCurrentMethod here is the static constructor, so the logger is named after Programm.
		/// </summary>
		private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
		internal static bool mService = false;
		private static int mRückgabeWert = 0;
		private static GlobaleDaten mGlobaleDaten;
		#endregion

		[DllImport("user32.dll", EntryPoint = "ExitWindowsEx")]
		public static extern int ExitWindowsEx(int uFlags, int dwReason);

		/// <summary>
		/// Startet die Anwendung - entweder als Service oder mit dem Hauptfenster.
		/// </summary>
		[STAThread]
		public static void Starte(string[] pArgumente)
		{
			System.Globalization.CultureInfo tKulturInformation;
			// The database is reached through the PostgreSQL replacement of the EF provider; it is
			// registered before the first database access (also in service mode).
			EntityFramework.PostgreSql.PostgreSqlKonfiguration.Registriere();
			mLogger.Log(Level.Info, MethodBase.GetCurrentMethod().Name + " - " + Properties.Resources.ProgrammStartet);

			// Arguments are trimmed and compared case-insensitively. Unknown ones are ignored, and
			// several may be combined.
			foreach (String tArg in pArgumente)
			{
				if (tArg.Trim().ToLower().Equals("service"))
				{
					mService = true;
				}
				else if (tArg.Trim().ToLower().Equals("log"))
				{
					TraceListener myWriter = new DelimitedListTraceListener("C:\\TEMP\\TSZLog.txt");
					Debug.Listeners.Add(myWriter);
				}
			}

			#region Service

			// In service mode none of the window, culture or exception setup below takes place.
			if (mService)
			{
				FacService.Starte();
			}
			#endregion
			else
			{
				// Makes Thread.CurrentPrincipal the Windows user, for role checks.
				System.AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);

				// Der Standardwert ist CatchException, wenn das Element nicht explizit in der Anwendungskonfigurationsdatei konfiguriert wird.
				Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

				// Fehler, die im UI Thread auftreten abfangen.
				Application.ThreadException += Application_ThreadException;

				// Both calls must come before the first window is created.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				tKulturInformation = new KulturAdapter(Properties.Settings.Default.Sprache).KulturInformation;

				// Set before HauptFenster is created, so its forms load resources for this
				// culture.
				Thread.CurrentThread.CurrentUICulture = tKulturInformation;
				Thread.CurrentThread.CurrentCulture = tKulturInformation;

				#region Hauptmenü
				Programm.Hauptfenster = new HauptFenster();
				Application.Run(Hauptfenster);
				#endregion

				#region Programm geschlossen und Einstellungen muss gespeichert werden
				// Runs only after the main window has closed. A failed save is logged and does not
				// stop the exit.
				try
				{
					GlobaleDaten?.Einstellungen?.Speichern();
				}
				catch (Exception ex)
				{
					mLogger.Log(Level.Error, Properties.Resources.SpeichernFehlgeschlagen, ex);
					new FacException(Common.Exceptions.FacException.ExDetail.LokaleEinstellungenSpeichern, "", ex);
				}
				#endregion
			}

		}

		/// <summary>
		/// Ausnahmebehandlung für UI.
		/// </summary>
		public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			ExceptionBehandlung.Anzeigen(e.Exception);
		}

		/// <summary>
		/// Globale Daten
		/// </summary>
		public static GlobaleDaten GlobaleDaten
		{
			get { return mGlobaleDaten; }
			set { mGlobaleDaten = value; }
		}

		/// <summary>
		/// Das Programm kennt das UI des Hauptfensters
		/// </summary>
		public static Form Hauptfenster
		{
			get;
			private set;
		}

		/// <summary>
		/// Der Rückgabewert, mit dem die Anwendung bei einer Beendigung eine bestimmte Aktion ausführt
		/// </summary>
		public static int RückgabeWert
		{
			get { return mRückgabeWert; }
			set { mRückgabeWert = value; }
		}
	}
}
