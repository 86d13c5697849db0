using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Die Logik (004/005) zeichnet Bilder mit System.Drawing und ist gegen System.Drawing.Common 10
    /// gebaut, das nur unter Windows läuft. Die Webseite bringt System.Drawing.Common 6.0 mit (läuft mit
    /// System.Drawing.EnableUnixSupport über libgdiplus, siehe Projektdatei); verlangt eine Assembly die
    /// höhere Version, bekommt sie diese.
    /// </summary>
    internal static class SystemDrawingUnterstützung
    {
        private const string Name = "System.Drawing.Common";

        [ModuleInitializer]
        internal static void Registriere()
        {
            AssemblyLoadContext.Default.Resolving += LadeSystemDrawing;
        }

        private static Assembly LadeSystemDrawing(AssemblyLoadContext pKontext, AssemblyName pName)
        {
            if (!string.Equals(pName.Name, Name, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            // Die mitgebrachte Version, ohne Versionsangabe gesucht.
            return pKontext.LoadFromAssemblyName(new AssemblyName(Name));
        }
    }
}
