namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;

/// <summary>
/// Wie die Dauer eines Antrags im Dialog angegeben wird.
/// </summary>
public enum AntragDauerOptionen
{
    NichtAusgewählt,
    GanzerTag,
    HalberTag,
    IndividuellProzent,
    IndividuellZeit
}
