namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    // Enumerationen, welche nicht für die Datenbank verwendet werden, sondern nur in der Benutzeroberfläche

    /// <summary>
    /// Filter zur Anzeige von Datensätzen, welche in der Datenbank aktiv, inaktiv oder alle sind
    /// </summary>
    public enum AktivInaktivAlleStatus
    {
        /// <summary>
        /// Numeric values are fixed explicitly; keep them stable if they are stored or passed as
        /// numbers.
        /// </summary>
        Aktive = 0,
        Inaktive = 1,
        Alle = 2
    }

    /// <summary>
    /// Auswahl der Erinnerungsmöglichkeiten für unbewilligte Anträge
    /// </summary>
    public enum ErinnerungUnbewilligteAnträge
    {
        /// <summary>
        /// Regelmässig, mit der definierten Intervallanzahl in Tagen
        /// </summary>
        RegelmässigAllXTage = 0,
        /// <summary>
        /// Einmalig, mit der definierten Intervallanzahl in Tagen
        /// </summary>
        EinmaligXTageVorher = 1,
        /// <summary>
        /// Ignores the interval in days.
        /// </summary>
        KeineErinnerungVersenden = 2
    }

    /// <summary>
    /// Welche Nummer ein KABA-Terminal von der Karte liest (gespeichert als Zahl in TGerät.KABAKartenNummerTyp).
    /// </summary>
    public enum KABAKartenNummerTyp
    {
        BadgeNr = 0,
        UI = 1
    }
}
