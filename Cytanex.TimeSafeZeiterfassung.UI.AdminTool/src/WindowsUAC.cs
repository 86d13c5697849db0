/*
 * Checks whether the current Windows identity is in the built-in Administrators role, and starts
 * programs with the runas verb so that Windows asks for elevation. Restarting the running program
 * closes it only after the elevated start has gone through.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	public static class WindowsUAC
	{
		public static bool SindErhöhteRechteVorhanden()
		{
			return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
		}


		// Aufruf über Process.Start
		public static bool StarteAnwendungAlsAdmin(string pAnwendung)
		{
			var processInfo = new ProcessStartInfo();

			processInfo.Verb = "runas";

			processInfo.FileName = pAnwendung;
			try
			{
				Process.Start(processInfo);
				return true;
			}
			catch (System.ComponentModel.Win32Exception e)
			{
				// Native error code 1223 returns false instead of throwing; any other Win32 start
				// failure becomes a FacException that names the program.
				if (e.NativeErrorCode == 1223)
				{
					return false;
				}
				string tText = String.Format("Anwendung '{0}' konnte nicht gestartet werden: {1}", pAnwendung, e.Message);
				throw new FacException(Common.Exceptions.FacException.ExDetail.ProgrammAufrufFehlgeschlagen, tText, e);
			}
		}

		/// <summary>
		/// Startet das aktive Programm als Administrator neu
		/// </summary>
		public static void StarteDasAktiveProgrammNeuAlsAdmin()
		{
			if (StarteAnwendungAlsAdmin(Assembly.GetEntryAssembly().Location))
			{
				Application.Exit();
			}
		}
	}
}
