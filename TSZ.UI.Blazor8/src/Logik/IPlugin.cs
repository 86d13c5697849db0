namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Interface welches zwischen TSZ und Plugin verwendet wird. Damit erhält TSZ die wichtigsten 
    /// Eigenschaften zum Plugin, welche für die Darstellung und Berechtigung verwendet werden.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Menu entries are grouped by this value.
        /// </summary>
        string Navigation { get; }  // Gruppierung im TSZ-Menü auf link Ebene
        string NavigationMenüpunkt { get; }  // Punkt im TSZ-Menü
        string Route { get; } // Route um die Plugin Blazor-Komponente aufzurufen
        /// <summary>
        /// Called with the current context to decide whether the menu entry is shown.
        /// </summary>
        bool BerechtigungVorhanden(TSZKontext pKontext); // True wenn Benutzer Berechtigung hat, und daher angezeigt werden soll
        bool BadgeAnzeigen { get; }  // Anzeige von Badge im Menü möglich
        /// <summary>
        /// Only relevant when BadgeAnzeigen is true.
        /// </summary>
        string BadgeInhalt { get; }  // Textinhalt des Badges
    }
}
