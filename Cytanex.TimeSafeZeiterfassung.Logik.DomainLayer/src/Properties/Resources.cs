/*
 * Gives typed access to the assembly's embedded resources through one lazily created resource
 * manager. String properties return the stored scripts under their exact keys. Object lookups
 * first look for an embedded PNG of the requested name and only then fall back to the compiled
 * resource table. Culture is passed on every string lookup, and when it is null the manager uses
 * the current UI culture.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Resources;

    /// <summary>
    /// The resources of the business layer: the database scripts (Resources.resx) and the 16x16 day
    /// symbols (src/Properties/Bilder, blank placeholders; the originals are not in the repository).
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created on the first access to ResourceManager and then kept for the whole process.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// No instance state exists; every member is static.
        /// </summary>
        internal Resources()
        {
        }

        /// <summary>
        /// Strings come from Resources.resx; GetObject also returns the embedded symbols as images.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                // If two threads get here together, both create an equivalent manager, and the
                // last assignment is kept.
                if (resourceMan == null)
                {
                    resourceMan = new BilderResourceManager();
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, and with null each lookup uses CurrentUICulture; set it to force one
        /// language for every string property below.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private class BilderResourceManager : ResourceManager
        {
            /// <summary>
            /// The base name must match the compiled resource table in the assembly manifest, which
            /// ResourceManager finds as this name plus ".resources".
            /// </summary>
            public BilderResourceManager()
                : base("Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Properties.Resources", typeof(Resources).Assembly)
            {
            }

            /// <summary>
            /// Routed to the two-argument overload with a null culture, so both overloads take the
            /// image path first.
            /// </summary>
            public override object GetObject(string name) => GetObject(name, null);

            /// <summary>
            /// For a name N the manifest name is the Bilder prefix, then N, then ".png". Manifest
            /// lookup is case-sensitive and ignores the culture, so a name that differs only in
            /// case skips the image and falls through to the resource table.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                using (Stream lStream = typeof(Resources).Assembly.GetManifestResourceStream("Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Bilder." + name + ".png"))
                {
                    // A null stream means no embedded image of that name exists.
                    if (lStream != null)
                    {
                        // A System.Drawing Bitmap needs its source stream for as long as it lives,
                        // while the using block disposes the manifest stream. The bytes are
                        // therefore copied into a MemoryStream that the Bitmap keeps. Every call
                        // returns a new Bitmap that the caller owns.
                        return new Bitmap(new MemoryStream(ReadAll(lStream)));
                    }
                }
                // The fallback to the compiled table returns null when the key is absent there as
                // well.
                return base.GetObject(name, culture);
            }

            /// <summary>
            /// Reads from the stream's current position to its end; for a freshly opened manifest
            /// stream that is the whole image.
            /// </summary>
            private static byte[] ReadAll(Stream pStream)
            {
                // Grows as needed, so no length has to be known in advance.
                var lZiel = new MemoryStream();
                pStream.CopyTo(lZiel);
                return lZiel.ToArray();
            }
        }

        /// <summary>
        /// Each property does a lookup on every access, with the property name as key. A key
        /// missing from the table yields null from GetString, and a non-string value under the key
        /// makes GetString throw InvalidOperationException.
        /// </summary>
        internal static string LeereDatenbankErstellen => ResourceManager.GetString("LeereDatenbankErstellen", Culture);
        internal static string MinimalDaten => ResourceManager.GetString("MinimalDaten", Culture);
        internal static string Datenbank_ErzeugeSystemeinstellungDBVersion => ResourceManager.GetString("Datenbank_ErzeugeSystemeinstellungDBVersion", Culture);
        internal static string DatenLoeschenDELETEStatement => ResourceManager.GetString("DatenLoeschenDELETEStatement", Culture);
        internal static string Datenbank_REINDEX => ResourceManager.GetString("Datenbank_REINDEX", Culture);
        /// <summary>
        /// Keys that differ only in a trailing _1, _2 or _3 are separate entries and are read
        /// independently of one another.
        /// </summary>
        internal static string Datenbank_16_0_1_nach_16_0_2_1 => ResourceManager.GetString("Datenbank_16_0_1_nach_16_0_2_1", Culture);
        internal static string Datenbank_16_0_3_nach_17_0_0_1 => ResourceManager.GetString("Datenbank_16_0_3_nach_17_0_0_1", Culture);
        internal static string Datenbank_16_0_3_nach_17_0_0_2 => ResourceManager.GetString("Datenbank_16_0_3_nach_17_0_0_2", Culture);
        internal static string Datenbank_17_0_2_nach_17_0_3_1 => ResourceManager.GetString("Datenbank_17_0_2_nach_17_0_3_1", Culture);
        internal static string Datenbank_18_0_0_nach_18_1_0_1 => ResourceManager.GetString("Datenbank_18_0_0_nach_18_1_0_1", Culture);
        internal static string Datenbank_18_1_0_nach_18_1_1_1 => ResourceManager.GetString("Datenbank_18_1_0_nach_18_1_1_1", Culture);
        internal static string Datenbank_18_2_0_nach_19_0_0_1 => ResourceManager.GetString("Datenbank_18_2_0_nach_19_0_0_1", Culture);
        internal static string Datenbank_18_2_0_nach_19_0_0_2 => ResourceManager.GetString("Datenbank_18_2_0_nach_19_0_0_2", Culture);
        internal static string Datenbank_19_0_0_nach_19_0_1_1 => ResourceManager.GetString("Datenbank_19_0_0_nach_19_0_1_1", Culture);
        internal static string Datenbank_19_0_1_nach_20_0_0_1 => ResourceManager.GetString("Datenbank_19_0_1_nach_20_0_0_1", Culture);
        internal static string Datenbank_19_0_1_nach_20_0_0_2 => ResourceManager.GetString("Datenbank_19_0_1_nach_20_0_0_2", Culture);
        internal static string Datenbank_20_1_0_nach_21_0_0_1 => ResourceManager.GetString("Datenbank_20_1_0_nach_21_0_0_1", Culture);
        internal static string Datenbank_20_1_0_nach_21_0_0_2 => ResourceManager.GetString("Datenbank_20_1_0_nach_21_0_0_2", Culture);
        internal static string Datenbank_20_1_0_nach_21_0_0_3 => ResourceManager.GetString("Datenbank_20_1_0_nach_21_0_0_3", Culture);
        internal static string Datenbank_21_0_0_nach_21_1_0_1 => ResourceManager.GetString("Datenbank_21_0_0_nach_21_1_0_1", Culture);
        internal static string Datenbank_21_2_1_nach_21_2_2_1 => ResourceManager.GetString("Datenbank_21_2_1_nach_21_2_2_1", Culture);
        internal static string Datenbank_21_3_0_nach_21_4_0_1 => ResourceManager.GetString("Datenbank_21_3_0_nach_21_4_0_1", Culture);
        internal static string Datenbank_21_3_0_nach_21_4_0_2 => ResourceManager.GetString("Datenbank_21_3_0_nach_21_4_0_2", Culture);
        internal static string Datenbank_21_5_0_nach_22_0_0_1 => ResourceManager.GetString("Datenbank_21_5_0_nach_22_0_0_1", Culture);
        internal static string Datenbank_21_5_0_nach_22_0_0_2 => ResourceManager.GetString("Datenbank_21_5_0_nach_22_0_0_2", Culture);
        internal static string Datenbank_22_0_0_nach_22_0_1_1 => ResourceManager.GetString("Datenbank_22_0_0_nach_22_0_1_1", Culture);
        internal static string Datenbank_22_0_1_nach_22_0_1_1 => ResourceManager.GetString("Datenbank_22_0_1_nach_22_0_1_1", Culture);
        internal static string Datenbank_22_0_1_nach_22_0_1_2 => ResourceManager.GetString("Datenbank_22_0_1_nach_22_0_1_2", Culture);
        internal static string Datenbank_22_0_2_nach_23_0_0_1 => ResourceManager.GetString("Datenbank_22_0_2_nach_23_0_0_1", Culture);
        /// <summary>
        /// A key without a trailing number is read the same way as the numbered ones; the suffix
        /// has no meaning for the lookup.
        /// </summary>
        internal static string Datenbank_23_2_0_nach_24_0_0 => ResourceManager.GetString("Datenbank_23_2_0_nach_24_0_0", Culture);
        internal static string Datenbank_24_1_1_nach_24_2_0 => ResourceManager.GetString("Datenbank_24_1_1_nach_24_2_0", Culture);
        internal static string Datenbank_25_0_0_nach_25_1_0 => ResourceManager.GetString("Datenbank_25_0_0_nach_25_1_0", Culture);
        internal static string Datenbank_25_1_1_nach_25_2_0_1 => ResourceManager.GetString("Datenbank_25_1_1_nach_25_2_0_1", Culture);
        internal static string Datenbank_25_1_1_nach_25_2_0_2 => ResourceManager.GetString("Datenbank_25_1_1_nach_25_2_0_2", Culture);
        internal static string Datenbank_25_2_0_nach_25_3_0_1 => ResourceManager.GetString("Datenbank_25_2_0_nach_25_3_0_1", Culture);
        internal static string Datenbank_25_3_0_nach_25_5_0_1 => ResourceManager.GetString("Datenbank_25_3_0_nach_25_5_0_1", Culture);
        /// <summary>
        /// These keys sort after the 25_x entries only by name. The lookup itself never depends on
        /// position or order in this list.
        /// </summary>
        internal static string Datenbank_3_20_nach_3_30_1 => ResourceManager.GetString("Datenbank_3_20_nach_3_30_1", Culture);
        internal static string Datenbank_3_20_nach_3_30_2 => ResourceManager.GetString("Datenbank_3_20_nach_3_30_2", Culture);
        internal static string Datenbank_3_33_nach_3_40_1 => ResourceManager.GetString("Datenbank_3_33_nach_3_40_1", Culture);
        internal static string Datenbank_3_33_nach_3_40_2 => ResourceManager.GetString("Datenbank_3_33_nach_3_40_2", Culture);
        internal static string Datenbank_3_45_nach_3_46 => ResourceManager.GetString("Datenbank_3_45_nach_3_46", Culture);
        internal static string Datenbank_3_50_nach_3_60 => ResourceManager.GetString("Datenbank_3_50_nach_3_60", Culture);
        internal static string Datenbank_3_50_nach_3_60_2 => ResourceManager.GetString("Datenbank_3_50_nach_3_60_2", Culture);
        internal static string Datenbank_3_61_nach_3_62 => ResourceManager.GetString("Datenbank_3_61_nach_3_62", Culture);
        internal static string Datenbank_3_64_nach_3_70 => ResourceManager.GetString("Datenbank_3_64_nach_3_70", Culture);
        internal static string Datenbank_3_64_nach_3_70_2 => ResourceManager.GetString("Datenbank_3_64_nach_3_70_2", Culture);
        internal static string Datenbank_3_64_nach_3_70_3 => ResourceManager.GetString("Datenbank_3_64_nach_3_70_3", Culture);
        internal static string Datenbank_3_70_nach_3_71 => ResourceManager.GetString("Datenbank_3_70_nach_3_71", Culture);
        internal static string Datenbank_3_71_nach_3_72 => ResourceManager.GetString("Datenbank_3_71_nach_3_72", Culture);
        internal static string Datenbank_3_71_nach_3_72_2 => ResourceManager.GetString("Datenbank_3_71_nach_3_72_2", Culture);
        internal static string Datenbank_3_80_nach_3_81 => ResourceManager.GetString("Datenbank_3_80_nach_3_81", Culture);
        internal static string Datenbank_3_82_nach_3_90_1 => ResourceManager.GetString("Datenbank_3_82_nach_3_90_1", Culture);
        internal static string Datenbank_3_82_nach_3_90_2 => ResourceManager.GetString("Datenbank_3_82_nach_3_90_2", Culture);
        internal static string Datenbank_3_90_nach_3_91_1 => ResourceManager.GetString("Datenbank_3_90_nach_3_91_1", Culture);
        /// <summary>
        /// Like every entry above, this goes through the shared manager, so the Culture set at that
        /// moment decides which language variant is read.
        /// </summary>
        internal static string Datenbank_3_91_nach_16_0_0_1 => ResourceManager.GetString("Datenbank_3_91_nach_16_0_0_1", Culture);
    }
}
