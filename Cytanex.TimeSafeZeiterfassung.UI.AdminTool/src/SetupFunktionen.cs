/*
 * Installer that installation tools pick up through RunInstaller(true). Install only hands over to
 * the base installer. Uninstall first moves the Berichte folder beside the executing assembly to a
 * new numbered Berichte.Alt folder, then runs the base uninstall. A private helper starts ngen.exe
 * from the runtime directory, passing the path from the installer's assemblypath parameter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	[RunInstaller(true)]
	public class SetupFunktionen : Installer
	{

		public override void Install(IDictionary stateSaver)
		{
			base.Install(stateSaver);
		}

		private void NGENPreKompilierung()
		{
			FühreNGENAus(Context.Parameters["assemblypath"]);
		}

		private static void FühreNGENAus(string pAssembly)
		{
			Process tProcess = new Process();
			string tNgenFiel = System.IO.Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "ngen.exe");

			tProcess.StartInfo.FileName = tNgenFiel;
			// The path is wrapped in quotes so that a path with spaces stays one argument, and the
			// process is started without waiting for it to finish.
			tProcess.StartInfo.Arguments = "install \"" + pAssembly + "\"";
			tProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
			tProcess.Start();
		}


		public override void Uninstall(IDictionary savedState)
		{
			try
			{
				string tPfad = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

				// Aus Sicherheitsgründen nicht löschen
				string tBerichtAlt = Path.Combine(tPfad, "Berichte");

				string tBerichteSicherung = Path.Combine(tPfad, "Berichte.Alt");
				int tIndex = 0;
				string tSicherungVorhanden;
				// The do-while tries Berichte.Alt1 first and counts up until it finds a free name;
				// if Berichte.Alt1 and Berichte.Alt2 already exist, the folder moves to
				// Berichte.Alt3.
				do
				{
					tIndex++;
					tSicherungVorhanden = tBerichteSicherung + tIndex.ToString();
				}
				while (Directory.Exists(tSicherungVorhanden));

				// Any exception here, for example when there is no Berichte folder, is swallowed,
				// so base.Uninstall below still runs.
				Directory.Move(tBerichtAlt, tSicherungVorhanden);
			}
			catch (Exception)
			{
			}

			base.Uninstall(savedState);
		}

		#region Aus dem Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Designer angelegter Code

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#endregion
	}
}
