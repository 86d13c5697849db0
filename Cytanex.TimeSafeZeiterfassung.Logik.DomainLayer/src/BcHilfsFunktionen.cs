using System;
using System.Collections.Generic;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Hilfsfunktionen der Logikschicht.
    /// </summary>
    abstract class BcHilfsFunktionen
    {
        /// <summary>
        /// Den ersten Eintrag aus der Liste liefern oder null.
        /// </summary>
        /// <typeparam name="DatenTyp">Typ des Objektes.</typeparam>
        /// <param name="pListe">Liste der Objekte.</param>
        /// <returns>Erster Eintrag oder null.</returns>
        public static DatenTyp ErsterOderNull<DatenTyp>(List<DatenTyp> pListe) where DatenTyp : class
        {
            // Both a null list and an empty list return null.
            if (pListe != null && pListe.Count > 0)
            {
                return pListe[0];
            }
            else
            {
                return default(DatenTyp);
            }
        }

        /// <summary>
        /// Ersetzt Umlaute im enthaltenen String durch den literalen Umlaut.
        /// ä wird zu ae, ö wird zu oe, ü wird zu ue, é wird zu e, è wird zu e, ê wird zu e, ë wird zu e,
        ///  à wird zu a, á wird zu a, â wird zu a
        /// </summary>
        /// <param name="pString">String in dem Umlaute ersetzt werden sollen.</param>
        /// <returns>Der veränderte String</returns>
        public static string ErsetzeUmlaute(string pString)
        {
            // Each character is replaced in both lower and upper case. For example, "Ärger"
            // becomes "Aerger" and "École" becomes "Ecole".
            pString = ErsetzeEinenUmlaut(pString, "ä", "ae");
            pString = ErsetzeEinenUmlaut(pString, "ö", "oe");
            pString = ErsetzeEinenUmlaut(pString, "ü", "ue");
            pString = ErsetzeEinenUmlaut(pString, "é", "e");
            pString = ErsetzeEinenUmlaut(pString, "è", "e");
            pString = ErsetzeEinenUmlaut(pString, "ê", "e");
            pString = ErsetzeEinenUmlaut(pString, "ë", "e");
            pString = ErsetzeEinenUmlaut(pString, "à", "a");
            pString = ErsetzeEinenUmlaut(pString, "á", "a");
            pString = ErsetzeEinenUmlaut(pString, "â", "a");
            return pString;
        }

        /// <summary>
        /// Ersetzt einen Umlaut im enthaltenen String durch den literalen Umlaut.
        /// Pro Aufruf gibt es einen neuen anderen Umlaut.
        /// </summary>
        /// <param name="pString">String in dem Umlaute ersetzt werden sollen.</param>
        /// <param name="pUmlaut">Literaler Umlaut.</param>
        /// <param name="pErsatz">Optionale Ersetzung.</param>
        /// <returns>Der veränderte String.</returns>
        private static string ErsetzeEinenUmlaut(string pString, string pUmlaut, string pErsatz)
        {
            // The lower-case and upper-case forms of the character and its replacement are built
            // at run time with the current culture.
            pString = pString.Replace(pUmlaut.ToLower(), pErsatz.ToLower());
            pString = pString.Replace(pUmlaut.ToUpper(), pErsatz.ToUpper());
            return pString;
        }
    }
}
