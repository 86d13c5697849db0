using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;

/// <summary>
/// Mehrfache Auswahl nach Organisationseinheit und Mitarbeiter.
/// </summary>
public partial class MitarbeiterOrgEinheitenMehrfach : IDisposable
{
    #region Protected Felder, Properties + Events

    /// <summary>
    /// Lokalisierte Texte.
    /// </summary>
    [Inject]
    private TSZStrings Strings { get; set; } = null!;

    /// <summary>
    /// Bindet das Modell für die MA/OR-Auswahl.
    /// </summary>
    [Parameter]
    public MitarbeiterOrgEinheitenMehrfachModell MOFModell { get; set; }

    /// <summary>
    /// Optional hinzufügbare CSS-Klasse. Standard: leer.
    /// </summary>
    [Parameter]
    public string Class { get; set; } = string.Empty;

    /// <summary>
    /// Bildet die Variante der TSZSelect-Anzeige auf Formular (Schriftgröße usw. ab.)
    /// </summary>
    [Parameter]
    public Variant Variante { get; set; }

    #endregion

    #region Protected Methoden

    /// <summary>
    /// Auswahl hat sich geschlossen.
    /// </summary>
    private void AuswahlZugeklappt()
    {
        // Both selects call this only when their dropdown closes, so the model refreshes once per
        // closing rather than on each single click.
        MOFModell.Update();
    }

    /// <summary>
    /// Komponente freigeben.
    /// </summary>
    public void Dispose()
    {
        // The component disposes the model it was given, so that model must not be used after
        // removal; the null check covers a missing model.
        MOFModell?.Dispose();
    }
    #endregion
}
