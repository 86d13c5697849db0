/*
 * Returns UI texts by key for German only. The indexer first looks in a fixed table for texts with
 * composite-format placeholders or wording that differs from the key. Any other key is turned into
 * readable text by AusSchlüssel. The date format strings and Kultur give pages a common way to
 * format dates.
 */
using System.Globalization;
using System.Text;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Texte der Oberfläche, nachgeschlagen über ihren Schlüssel. Es gibt nur die deutschen Texte:
    /// Schlüssel mit Platzhaltern oder abweichendem Text stehen in der Tabelle, alle anderen werden
    /// aus dem Schlüssel selbst lesbar gemacht (z.B. "BuchungLöschenFrage" → "Buchung löschen?").
    /// </summary>
    public class TSZStrings
    {
        /// <summary>
        /// Placeholders such as {0} are filled by the caller, for example with string.Format.
        /// Lookup is case-sensitive, and some keys contain spaces, so they must be passed exactly
        /// as written here.
        /// </summary>
        private static readonly Dictionary<string, string> mTexte = new()
        {
            ["Versionskonflikt"] = "Die Version der Datenbank ({0}) passt nicht zur Version des Webservers ({1}).",
            ["Abschlüsse erzeugt für Mitarbeiter"] = "Abschlüsse erzeugt für {0} Mitarbeiter",
            ["Abschlüsse ignoriert für Mitarbeiter"] = "Abschlüsse ignoriert für {0} Mitarbeiter",
            ["Anzahl Buchungen ausgewählt"] = "{0} Buchungen ausgewählt",
            ["Anzahl Feiertage ausgewählt"] = "{0} Feiertage ausgewählt",
            ["Auf1xTage"] = "Auf 1/{0} Tage runden",
            ["AufGanzeTage"] = "Auf ganze Tage runden",
            ["AufHalbeTage"] = "Auf halbe Tage runden",
            ["AufVolleGenauigkeit"] = "Volle Genauigkeit",
            ["AusgewählteBuchungDeaktivierenFrage"] = "Sollen die {0} ausgewählten Buchungen deaktiviert werden?",
            ["AusgewählteBuchungReaktivierenFrage"] = "Sollen die {0} ausgewählten Buchungen reaktiviert werden?",
            ["AusgewählteBuchungenEndgültigLöschenFrage"] = "Sollen die {0} ausgewählten Buchungen endgültig gelöscht werden?",
            ["AusgewählteBuchungenVisierenFrage"] = "Sollen die {0} ausgewählten Buchungen visiert werden?",
            ["Bearbeiten vor letztem Abschluss"] = "Bearbeiten vor dem letzten Abschluss ({0}) ist nicht möglich.",
            ["BuchungIstVorLetztemAbschluss"] = "Die Buchung liegt vor dem letzten Abschluss ({0}).",
            ["DauerBearbeitenInfo1"] = "Soll: {0}, Ist: {1}, Überstunden: {2}",
            ["DauerBearbeitenInfo2"] = "Plan: {0}, Ist: {1}, Überstunden: {2}",
            ["DienstplanAktivierenFrage"] = "Soll der Dienstplan '{0}' aktiviert werden?",
            ["DienstplanLöschenFrage"] = "Soll der Dienstplan '{0}' gelöscht werden?",
            ["Daten löschen Hinweis"] = "Daten bis zum Stichtag werden endgültig gelöscht. Erstellen Sie vorher eine Datensicherung.",
            ["Daten löschen Einverständnis"] = "Verstanden",
            ["DatenLoeschenBackupErstellt"] = "Die Datensicherung wurde erstellt.",
            ["DatenLoeschenBeginn"] = "Datenlöschung gestartet",
            ["DatenLoeschenEndgueltigGeloescht"] = "vor dem Stichtag ausgetreten, wird endgültig gelöscht",
            ["DatenLoeschenInaktivOhneAustrittsdatum"] = "inaktiv ohne Austrittsdatum",
            ["DatenLoeschenAbschluss"] = "Datenlöschung abgeschlossen",
            ["DatenLoeschenKeineDaten"] = "keine Daten vor dem Stichtag",
            ["DatenLoeschenLoescheDaten"] = "Daten werden gelöscht",
            ["DatenLoeschenLoescheTemporal"] = "Salden am Stichtag werden bestimmt",
            ["DatenLoeschenStart"] = "wird bearbeitet – ",
            ["Ferien Saldo"] = "{0} Saldo",
            ["Ferien offen"] = "{0} offen",
            ["ÜS Saldo"] = "{0} Saldo",
            ["GerätEndgültigLöschenFrage"] = "Soll das Gerät '{0}' endgültig gelöscht werden?",
            ["Gleitzeit Saldo-Maximum prüfen"] = "{0} Saldo-Maximum prüfen",
            ["Gleitzeit Saldo-Minimum prüfen"] = "{0} Saldo-Minimum prüfen",
            ["JahresübersichtSumme"] = "Summe {0}",
            ["MitarbeiterMaxAnzahlErreicht"] = "Die maximale Anzahl Mitarbeiter ist erreicht.",
            ["MitarbeiterMaxAnzahlErreichtInfo"] = "Es dürfen nicht mehr aktive Mitarbeiter erfasst werden, als die Lizenz erlaubt. Deaktivieren Sie nicht mehr verwendete Mitarbeiter, um einen neuen zu erfassen.",
            ["MeldungTestMailFehlgeschlagen"] = "Das Testmail konnte nicht versendet werden: {0}",
            ["MeldungTestMailVersendet"] = "Das Testmail wurde an {0} versendet.",
            ["MeldungTestMailVersendetViaAbgleichdienst"] = "Das Testmail an {0} wird vom Abgleichdienst versendet.",
            ["MeldungTestMailViaAbgleichdienstKeinMitarbeiter"] = "Kein Mitarbeiter mit der Adresse {0} gefunden.",
            ["von_"] = "von",
            ["Ok"] = "OK",
            ["KW"] = "KW",
        };

        public TSZStrings()
        {
        }

        /// <summary>
        /// Kultur der aktuellen Anfrage (de-CH, wenn nichts anderes gewählt ist).
        /// </summary>
        public CultureInfo Kultur => CultureInfo.CurrentCulture;

        /// <summary>
        /// Two-digit day, month and year separated by dots.
        /// </summary>
        public string Datum_ddMMyy => "dd.MM.yy";

        /// <summary>
        /// "ddd" adds the abbreviated weekday name of the current culture in front.
        /// </summary>
        public string Datum_ddd_ddMMyy => "ddd dd.MM.yy";

        public string this[string pSchlüssel]
        {
            get
            {
                // Null and empty keys give an empty string instead of an exception.
                if (string.IsNullOrEmpty(pSchlüssel))
                {
                    return string.Empty;
                }

                // Table entries take precedence, so a key listed here is never passed through the
                // derivation below.
                if (mTexte.TryGetValue(pSchlüssel, out var lText))
                {
                    return lText;
                }

                // Unknown keys never fail; they always produce some text.
                return AusSchlüssel(pSchlüssel);
            }
        }

        /// <summary>
        /// Macht aus einem Schlüssel einen Text: nur der letzte Teil nach einem Punkt, Unterstriche als
        /// Leerzeichen, Wortgrenzen im Binnenmajuskel-Schlüssel getrennt, "Frage" am Ende als Fragezeichen.
        /// Schlüssel, die schon Leerzeichen enthalten, sind bereits Text.
        /// </summary>
        private static string AusSchlüssel(string pSchlüssel)
        {
            // Keys containing a space, or starting with '<', are returned unchanged.
            if (pSchlüssel.Contains(' ') || pSchlüssel.StartsWith('<'))
            {
                return pSchlüssel;
            }

            string lSchlüssel = pSchlüssel;
            int lPunkt = lSchlüssel.LastIndexOf('.');
            // Only a dot that is followed by at least one character cuts the key.
            // "Seite.DatenSpeichern" becomes "DatenSpeichern", but "Abc." stays unchanged.
            if (lPunkt >= 0 && lPunkt < lSchlüssel.Length - 1)
            {
                lSchlüssel = lSchlüssel.Substring(lPunkt + 1);
            }

            // The length check keeps a bare "Frage" as a word instead of reducing it to nothing.
            bool lFrage = lSchlüssel.EndsWith("Frage") && lSchlüssel.Length > 5;
            if (lFrage)
            {
                lSchlüssel = lSchlüssel.Substring(0, lSchlüssel.Length - 5);
            }

            var lText = new StringBuilder();
            for (int i = 0; i < lSchlüssel.Length; i++)
            {
                char c = lSchlüssel[i];
                // Each underscore becomes exactly one space, so "a__b" keeps two spaces inside.
                if (c == '_')
                {
                    lText.Append(' ');
                    continue;
                }

                // A space is inserted only where a lower-case letter is followed by an upper-case
                // one, and letters keep their case. "DatenSpeichernFrage" gives "Daten
                // Speichern?", while runs like "KWZahl" or digits before a capital get no break.
                if (i > 0 && char.IsUpper(c) && char.IsLower(lSchlüssel[i - 1]))
                {
                    lText.Append(' ');
                }

                lText.Append(c);
            }

            // Trim removes spaces that come from leading or trailing underscores before the
            // question mark is appended.
            string lErgebnis = lText.ToString().Trim();
            return lFrage ? lErgebnis + "?" : lErgebnis;
        }
    }
}
