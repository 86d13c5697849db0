/*
 * Stores the main window's size, location and window state as per-user settings through
 * ApplicationSettingsBase, reached through one shared synchronized instance. The constructor
 * checks the NEU flag, which defaults to true. While it is set, the constructor runs a one-time
 * Upgrade of earlier settings, then clears the flag and saves. If loading or saving throws, it
 * deletes the application's folder under local application data.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so settings access is locked across threads; it is
        /// created when the class is first used, which is when the constructor's upgrade check
        /// runs.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() 
        {
            try
            {
                // Reading NEU is the first settings access, so an exception while loading the
                // stored values jumps to the outer catch.
                if (NEU)
                {
                    try
                    {
                        // An Upgrade failure is swallowed so the flag is still cleared and saved
                        // below.
                        this.Upgrade();
                    }
                    catch (System.Exception)
                    {
                    }
                    // Clearing and saving the flag keeps Upgrade from running again on every later
                    // start while the same settings store is in use.
                    this.NEU = false;
                    this.Save();
                }
            }
            catch (System.Exception)
            {
                string myExeFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                myExeFile = System.IO.Path.Combine(myExeFile, "Cytanex_AG_-_www.cytanex.example");
                // Deletion is tried five times with no delay, and each failure is ignored; the
                // loop does not stop after a success, so later attempts simply throw into the
                // empty catch.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        System.IO.Directory.Delete(myExeFile, true);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024, 768")]
        public global::System.Drawing.Size HauptFensterSize {
            get {
                return ((global::System.Drawing.Size)(this["HauptFensterSize"]));
            }
            set {
                this["HauptFensterSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100, 100")]
        public global::System.Drawing.Point HauptFensterLocation {
            get {
                return ((global::System.Drawing.Point)(this["HauptFensterLocation"]));
            }
            set {
                this["HauptFensterLocation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState HauptFensterWindowState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["HauptFensterWindowState"]));
            }
            set {
                this["HauptFensterWindowState"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NEU {
            get {
                return ((bool)(this["NEU"]));
            }
            set {
                this["NEU"] = value;
            }
        }
    }
}
