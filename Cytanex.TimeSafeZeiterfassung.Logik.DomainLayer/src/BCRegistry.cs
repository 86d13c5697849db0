/*
 * Stores and reads back how the program starts, using values under HKEY_CURRENT_USER. A Run value
 * starts the program at logon, while a Winlogon Shell value makes it the user's shell.
 * SetzeStartparameter maps each Startmethode to setting or deleting these two values.
 * LeseStartmethode reverses the mapping by comparing the stored values with the entry assembly's
 * path. Both directions share the same path and value-name constants.
 */
using System;
using System.Reflection;
using Microsoft.Win32;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
	public class BcRegistry
	{
		#region Konstanten
		private const string mRunRegPfad = @"Software\Microsoft\Windows\CurrentVersion\Run";
		private const string mRunRegKey = "TimeSafe Zeiterfassung";
		private const string mShellRegPfad = @"Software\Microsoft\Windows NT\CurrentVersion\Winlogon";
		private const string mShellRegKey = "Shell";
		#endregion Konstanten

		#region EintragsMethoden
		private static void ShellEintragSetzen()
		{
			// The full path of the entry assembly is stored; LeseStartmethode later compares it
			// against this value, ignoring case.
			string lPfad = Assembly.GetEntryAssembly().Location;
			// CreateSubKey opens the key, or creates it if it is missing, so the write also works
			// on a fresh profile.
			RegistryKey lClient = Registry.CurrentUser.CreateSubKey(mShellRegPfad);
			lClient.SetValue(mShellRegKey, lPfad);
		}

		private static void RunEintragSetzen()
		{
			string lPfad = Assembly.GetEntryAssembly().Location;
			RegistryKey lClient = Registry.CurrentUser.CreateSubKey(mRunRegPfad);
			lClient.SetValue(mRunRegKey, lPfad);
		}

		private static void RunEintragLöschen()
		{
			// OpenSubKey returns null when the key is absent; then there is nothing to delete.
			RegistryKey lClient = Registry.CurrentUser.OpenSubKey(mRunRegPfad, true);
			// Passing false as the second argument makes deleting a value that does not exist a
			// no-op instead of an exception.
			lClient?.DeleteValue(mRunRegKey, false);
		}

		private static void ShellEintragLöschen()
		{
			RegistryKey lClient = Registry.CurrentUser.OpenSubKey(mShellRegPfad, true);
			lClient?.DeleteValue(mShellRegKey, false);
		}
		#endregion EintragsMethoden

		#region Startmethode-Methoden
		/// <summary>
		/// Each case deletes one value and sets or deletes the other. For example,
		/// AutomatischBeiWindowsAnmeldung removes Shell and then writes Run, so afterwards only Run
		/// points to the program.
		/// </summary>
		public static void SetzeStartparameter(Startmethode pStartmethode)
		{
			switch (pStartmethode)
			{
				case Startmethode.Manuell:
					ShellEintragLöschen();
					RunEintragLöschen();
					break;
				case Startmethode.AutomatischBeiWindowsAnmeldung:
					ShellEintragLöschen();
					RunEintragSetzen();
					break;
				case Startmethode.RunOnlyBeiWindowsAnmeldung:
					ShellEintragSetzen();
					RunEintragLöschen();
					break;
				default:
					throw new NotImplementedException("Unbekannte Startmethode: " + pStartmethode);
			}
		}

		public static Startmethode LeseStartmethode()
		{
			// Eigener Pfad ist bei Run und Shell gültig, dann läuft unabhängig von Windows-Benutzer.
			// Es sollte nur der Fall für Shell intressieren, doch sonst auch ok.
			string lPfad = Assembly.GetEntryAssembly().Location;
			// Both sides are lowercased, so "C:\Programme\TS.exe" matches "c:\programme\ts.exe".
			lPfad = lPfad.ToLower();
			// Prüfe Shell
			string lShelVal = null;
			try
			{
				// If the key is missing, OpenSubKey returns null and the chained GetValue throws;
				// a non-string value makes the cast throw. Both cases are swallowed and leave
				// null.
				lShelVal = (string)Registry.CurrentUser.OpenSubKey(mShellRegPfad).GetValue(mShellRegKey);
			}
			catch (Exception)
			{
			}
			// Shell is checked before Run, so when both values hold the path,
			// RunOnlyBeiWindowsAnmeldung wins. A null value never equals the path.
			if (lPfad.Equals(lShelVal?.ToLower()))
			{
				return Startmethode.RunOnlyBeiWindowsAnmeldung;
			}

			// prüfe Run
			string lRunVal = null;
			try
			{
				lRunVal = (string)Registry.CurrentUser.OpenSubKey(mRunRegPfad).GetValue(mRunRegKey);
			}
			catch (Exception)
			{
			}
			if (lPfad.Equals(lRunVal?.ToLower()))
			{
				return Startmethode.AutomatischBeiWindowsAnmeldung;
			}

			// ok nichts
			return Startmethode.Manuell;
		}

		#endregion Startmethode-Methoden
	}
}
