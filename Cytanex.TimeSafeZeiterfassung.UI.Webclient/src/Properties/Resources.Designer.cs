using System.Diagnostics;

namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        internal Resources() { }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Cytanex.TimeSafeZeiterfassung.UI.Webclient.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static string Alle
        {
            get
            {
                return ResourceManager.GetString("Alle", resourceCulture);
            }
        }
        internal static string Datenübernahme
        {
            get
            {
                return ResourceManager.GetString("Datenübernahme", resourceCulture);
            }
        }
        internal static string ErstesArbeitszeitmodell
        {
            get
            {
                return ResourceManager.GetString("ErstesArbeitszeitmodell", resourceCulture);
            }
        }
    }
}
