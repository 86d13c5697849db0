using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    /// <summary>
    /// Objects to and from their stored text (XML of the public properties, XmlSerializer).
    /// </summary>
    public static class SerialisierFunktionen
    {
        private static readonly ConcurrentDictionary<Type, XmlSerializer> mSerializer = new ConcurrentDictionary<Type, XmlSerializer>();

        /// <summary>The object as XML text; null gives null.</summary>
        public static string Serialisiere(object pObjekt)
        {
            if (pObjekt == null)
                return null;
            XmlSerializer lSerializer = LiefereSerializer(pObjekt.GetType());
            using (StringWriter lWriter = new StringWriter())
            {
                lSerializer.Serialize(lWriter, pObjekt);
                return lWriter.ToString();
            }
        }

        /// <summary>
        /// The object of type T from its XML text; an empty text gives default(T).
        /// </summary>
        /// <exception cref="InvalidOperationException">The text is no stored object of type T</exception>
        public static T ErzeugeAusText<T>(string pText)
        {
            if (string.IsNullOrWhiteSpace(pText))
                return default(T);
            return (T)ErzeugeAusText(pText, typeof(T));
        }

        internal static object ErzeugeAusText(string pText, Type pTyp)
        {
            XmlSerializer lSerializer = LiefereSerializer(pTyp);
            using (StringReader lReader = new StringReader(pText))
            {
                return lSerializer.Deserialize(lReader);
            }
        }

        private static XmlSerializer LiefereSerializer(Type pTyp)
        {
            // XmlSerializer builds an assembly per type: keep one per type.
            return mSerializer.GetOrAdd(pTyp, t => new XmlSerializer(t));
        }
    }
}
