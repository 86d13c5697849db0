namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.PasswortEingabefeld;

/// <summary>
/// Inhalt eines Passwortfelds und ob es im Klartext angezeigt wird.
/// </summary>
public class PasswortEingabefeldModell
{
    public string Passwort { get; set; } = string.Empty;

    public bool PasswortAnzeigen { get; set; }
}
