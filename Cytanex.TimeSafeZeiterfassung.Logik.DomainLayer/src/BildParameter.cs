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
                // The parts are joined with a separator, so a null color leaves an empty part
                // and different parameter sets give different keys. The key also names the
                // web client's image files, so the separator must be valid in a file name.
                return string.Format("{0}_{1}_{2}_{3}",
                    Farbe1,
                    Farbe2,
                    Schraffur,
                    Symbol
                );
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
