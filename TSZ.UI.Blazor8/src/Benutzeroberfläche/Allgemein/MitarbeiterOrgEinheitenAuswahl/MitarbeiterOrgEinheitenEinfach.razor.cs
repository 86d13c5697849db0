using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;

/// <summary>
/// Einfache Auswahl nach Organisationseinheit und Mitarbeiter.
/// </summary>
public partial class MitarbeiterOrgEinheitenEinfach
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
    public MitarbeiterOrgEinheitenEinfachModell MOFFModell { get; set; }
    [Parameter]
    public EventCallback<MitarbeiterOrgEinheitenEinfachModell> MOFFModellChanged { get; set; }

    /// <summary>
    /// Bildet die Variante der TSZSelect-Anzeige auf Formular (Schriftgröße usw. ab.)
    /// </summary>
    [Parameter]
    public Variant Variante { get; set; } = Variant.Outlined;

    #endregion

    #region Protected Methoden

    /// <summary>
    /// Modell hat sich geändert.
    /// </summary>
    private void MOFFModellGeändert()
    {
        // Runs on every Geändert event of the model and forwards the current model to the parent.
        MOFFModellChanged.InvokeAsync(MOFFModell);
    }

    /// <summary>
    /// Initialisiert die Komponente.
    /// </summary>
    protected override void OnInitialized()
    {
        // MOFFModell must be set before initialisation; the subscription is made once, so a model
        // swapped in later is not observed.
        MOFFModell.Geändert += MOFFModellGeändert;
    }

    #endregion
}
