// Stand-in for the WinForms control library (namespace Infragistics.Win.AppStyling), built on
// System.Windows.Forms: the style manager loads an application style library (.isl, XML); the
// stand-in's controls draw with the WinForms look, so the library is read and kept, not applied.
using System;
using System.IO;
using System.Xml;

namespace Infragistics.Win.AppStyling
{
    public static class StyleManager
    {
        /// <summary>The style library loaded last, or null.</summary>
        public static XmlDocument Bibliothek { get; private set; }
        public static bool IsStyleLibraryLoaded { get { return Inhalt != null; } }
        public static event EventHandler StyleChanged;

        /// <summary>The bytes of the library loaded last.</summary>
        public static byte[] Inhalt { get; private set; }

        /// <summary>Reads the library; its XML is kept when it parses (it is not applied either way).</summary>
        public static void Load(Stream stream)
        {
            using (var m = new MemoryStream())
            {
                stream.CopyTo(m);
                Inhalt = m.ToArray();
            }
            var lDokument = new XmlDocument();
            try { lDokument.Load(new MemoryStream(Inhalt)); Bibliothek = lDokument; }
            catch (XmlException) { Bibliothek = null; }
            StyleChanged?.Invoke(null, EventArgs.Empty);
        }
        public static void Load(string fileName)
        {
            using (var s = File.OpenRead(fileName)) Load(s);
        }
        public static void Reset() { Bibliothek = null; Inhalt = null; StyleChanged?.Invoke(null, EventArgs.Empty); }
    }
}
