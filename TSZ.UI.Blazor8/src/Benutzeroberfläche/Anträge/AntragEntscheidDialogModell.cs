using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;

/// <summary>
/// Entscheid über einen Antrag: bewilligen oder ablehnen, mit Begründung.
/// </summary>
public class AntragEntscheidDialogModell
{
    public AntragEntscheidDialogModell(bool pBewilligen)
    {
        Bewilligen = pBewilligen;
    }

    public bool Bewilligen { get; }

    public string Begründung { get; set; } = string.Empty;

    public MudForm MudForm { get; set; }
}
