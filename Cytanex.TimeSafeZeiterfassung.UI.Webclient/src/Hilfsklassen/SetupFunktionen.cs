/*
 * Runs at installation to create a Bilder folder one level above the installed assembly's
 * directory and to grant the World SID full control over it, inherited by subfolders and files.
 * Any failure is caught and shown in a message box, so installation continues and the folder must
 * then be set up by hand.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Hilfsklassen
{
    [RunInstaller(true)]
    public class SetupFunktionen : Installer
    {
        public override void Install(System.Collections.IDictionary pState)
        {
            base.Install(pState);

            try
            {
                // This takes the directory of the assembly path and then its parent, so
                // ...\site\bin\App.dll gives ...\site\Bilder.
                var lPfad = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Context.Parameters["assemblypath"])), "Bilder");

                // Ordner anlegen
                Directory.CreateDirectory(lPfad);

                // z.B. für "Jeder"
                var lBenutzer = (NTAccount)new SecurityIdentifier(WellKnownSidType.WorldSid, null).Translate(typeof(NTAccount));

                var lAccessRules = new FileSystemAccessRule(lBenutzer, FileSystemRights.FullControl,
                        InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow);

                // Loads the folder's existing access rules so the new rule is added to them rather
                // than replacing them.
                var lZielSecurity = new DirectorySecurity(lPfad, AccessControlSections.Access);

                // Schreibrechte auf Ordner setzen
                lZielSecurity.AddAccessRule(lAccessRules);
                Directory.SetAccessControl(lPfad, lZielSecurity);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Die Einrichtung des Bild-Ordners hat nicht geklappt:" + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine +
                                "Erstellen Sie den Pfad 'Bilder' manuell und erteilen Sie auf dem Ordner Schreibrechte für 'Jeder'.",
                    "TimeSafe", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
