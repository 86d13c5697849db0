namespace Cytanex.TimeSafeZeiterfassung.Logik.Plugins
{
  /// <summary>
  /// Interface for plugins.
  /// </summary>
  public interface IPlugin
  {
    /// <summary>Titel des Plugins, so wie er im Fenster angezeigt wird.</summary>
    string Titel { get; }
    /// <summary>Beschreibung des Plugins.</summary>
    string Beschreibung { get; }
    /// <summary>Optionales Bild, das im Fenster angezeigt wird.</summary>
    System.Drawing.Image Icon { get; }
    /// <summary>
    /// Aufruf des Plugins.
    /// </summary>
    /// <param name="pGlobaleDaten">Übergabe aller Daten an das Plugin.</param>
    /// <returns>Optional das Control, das vom Plugin erzeugt wird.</returns>
    System.Windows.Forms.Control Ausführen(object pGlobaleDaten);
    /// <summary>
    /// In this method global data should be saved if the plugin needs such.
    /// </summary>
    /// <param name="pGlobaleDaten">Global data.</param>
    void SetzeGlobaleDaten(object pGlobaleDaten);

    /// <summary>
    /// In this method a form should be shown to display details about a selected object.
    /// </summary>
    /// <param name="pBesitzer">The owner window.</param>
    /// <param name="pObjekt">The object of wich the details should be shown.</param>
    /// <returns>DialogResult of this form.</returns>
    System.Windows.Forms.DialogResult ZeigeDetailDialog(System.Windows.Forms.Form pBesitzer, object pObjekt);
    /// <summary>
    /// Gruppe, in der das Plugin angezeigt wird.
    /// </summary>
    string AnzeigeInGruppe { get; }
  } // IPlugin
}
