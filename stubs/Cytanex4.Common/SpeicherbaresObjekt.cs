// Stand-in for Cytanex4.Common.SpeicherbaresObjekt of the maker's framework: an object kept as an XML file.
using System;
using System.IO;
using System.Xml.Serialization;
using Cytanex4.Common.Utilities;

namespace Cytanex4.Common
{
    /// <summary>
    /// Base of settings objects that are read from and written to an XML file (public properties,
    /// XmlSerializer). The object remembers the file it was read from; <see cref="Speichern"/> writes there.
    /// </summary>
    public abstract class SpeicherbaresObjekt
    {
        private string mDateiPfad;

        protected SpeicherbaresObjekt()
        {
        }

        /// <summary>
        /// Reads the object from the given XML file; a missing or empty file gives a new object with
        /// its default values that will be written to that file.
        /// </summary>
        public static T Lesen<T>(string pDateiPfad) where T : SpeicherbaresObjekt, new()
        {
            T lObjekt;
            if (File.Exists(pDateiPfad) && new FileInfo(pDateiPfad).Length > 0)
            {
                XmlSerializer lSerializer = new XmlSerializer(typeof(T));
                using (FileStream lStream = File.OpenRead(pDateiPfad))
                {
                    lObjekt = (T)lSerializer.Deserialize(lStream);
                }
            }
            else
            {
                lObjekt = new T();
            }
            lObjekt.mDateiPfad = pDateiPfad;
            return lObjekt;
        }

        /// <summary>
        /// Writes the object to the file it was read from (a new object: its type name with ".config"
        /// in the application folder).
        /// </summary>
        public virtual void Speichern()
        {
            string lPfad = mDateiPfad ?? KompletterPfad(GetType().Name + ".config");
            string lVerzeichnis = Path.GetDirectoryName(lPfad);
            if (!string.IsNullOrEmpty(lVerzeichnis))
                Directory.CreateDirectory(lVerzeichnis);

            XmlSerializer lSerializer = new XmlSerializer(GetType());
            using (FileStream lStream = File.Create(lPfad))
            {
                lSerializer.Serialize(lStream, this);
            }
            mDateiPfad = lPfad;
        }

        /// <summary>
        /// Full path of a file beside the object's own file (or in the application folder).
        /// </summary>
        protected string KompletterPfad(string pDateiName)
        {
            string lVerzeichnis = string.IsNullOrEmpty(mDateiPfad)
                ? AssemblyHilfsKlasse.AnwendungsVerzeichnis
                : Path.GetDirectoryName(Path.GetFullPath(mDateiPfad));
            return Path.Combine(lVerzeichnis, pDateiName);
        }
    }
}
