using System;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common;
using System.IO;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Parameter, mit denen 'BcBilderManager.AktualisiereBildListe' aufgerufen wird 
    /// Bei gleichen Parametern gibt die Funktion die gleiche Grafik zurück.
    /// Für die Access-Datenbank wird der Zusatzparament 'System.Nullable<Int32> Farbe2' verwendet
    /// </summary>
    public class BildParameter
    {
        /// <summary>
        /// Schlüssel für das Suchen der Bildserie: 
        /// Der Schlüssel besteht aus 'Farbe1', 'Farbe2', 'Schraffur' und 'Symbol'
        /// </summary>
        public string Schlüssel
        {
            get
            {
                // Only the hash of the joined text is kept, so two different parameter sets can
                // share a key. A null color adds nothing to the text, so Farbe1=1 with Farbe2 null
                // and Farbe1 null with Farbe2=1 both give "1", plus the Schraffur and Symbol
                // parts.
                return string.Format("{0}{1}{2}{3}",
                    Farbe1,
                    Farbe2,
                    Schraffur,
                    Symbol
                ).GetHashCode().ToString();
            }
        }
        /** >Datei:BildParameter<File
         * Die Klasse ´BildParameter´ enthält die Daten, die zur Ermittlung einer Bildserie notwendig sind. Eine Bildserie ist in der Regel ein 
         * losgelöster Bildausschnitt des gesamten Monatskalender in der Bilddatei 'Kalendericons ...' im Verzeichnis '...\TIMESAFE\Allgemein\Bitmaps\'.
         * Alle Suchergebnisse (Bildserien) werden in der Funktion 'BcBilderManager.AktualisiereBildListe' zwischengespeichert.
         * **<File
         */

        #region Felder
        public Int32? Farbe1;
        /// <summary>
        /// Nullable, so an unset second color differs from any set value but adds nothing to the
        /// key text.
        /// </summary>
        public Int32? Farbe2;
        public bool Schraffur;
        public string Symbol;
        #endregion
    }
}
