/*
 * Renders the KABA terminal settings as three stacked rows. The first two are text fields for the
 * booking file name and the master-record file name, both written straight into Modell.Gerät. The
 * third is a select for the card-number type, bound to Modell.KABAKartenNummerTyp. The Modell
 * parameter must be supplied before the component initializes, because OnInitialized subscribes to
 * its Geändert event so that model changes trigger a re-render through
 * EinstellungenModellGeändert.
 */
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

using MudBlazor;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.WebKonstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Terminals;

#region Partial class

/// <summary>
/// Panel für die KABA-Terminal-Einstellungen
/// </summary>
public partial class PanelKABA : ComponentBase
{
    #region Properties

    /// <summary>
    /// Referenz auf den Dialog
    /// </summary>
    [CascadingParameter]
    private IMudDialogInstance MudDialog { get; set; } = null!;

    /// <summary>
    /// Modell, welches verwendet werden soll
    /// </summary>
    [Parameter]
    public PanelKABAModell Modell { get; set; } = null!;

    /// <summary>
    /// Sprachunterstützung
    /// </summary>
    [Inject]
    private TSZStrings Strings { get; set; } = null!;

    #endregion //Properties

    #region Methods


    /// <summary>
    /// Wird aufgerufen, sobald das Modell geändert wurde
    /// </summary>
    private void EinstellungenModellGeändert() => StateHasChanged();

    #endregion //Methods

    #region Base class

    /// <summary>
    /// Rendert die Eingabefelder für die Dateinamen und den Kartennummer-Typ
    /// </summary>
    /// <param name="__builder"></param>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Each row uses its own block of sequence numbers (0–10, 12–22, 24–34). New fields need
        // fresh, non-overlapping numbers so render diffs keep matching frames.
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "row");
        __builder.OpenComponent<MudTextField<string>>(2);
        __builder.AddComponentParameter(3, "Variant", Variant.Outlined);
        __builder.AddComponentParameter(4, "InputType", InputType.Text);
        __builder.AddComponentParameter(5, "autocomplete", Autocomplete.AutocompleteOff);
        __builder.AddComponentParameter(6, "Label", Strings["Buchungs-Datei"]);
        __builder.AddComponentParameter(7, "ShrinkLabel", true);
        __builder.AddComponentParameter(8, "Margin", Margin.Dense);
        // Text and TextChanged form a two-way binding: each edit is written directly to the device
        // object held by the model, and nothing in this component checks the value.
        __builder.AddComponentParameter(9, "Text", Modell.Gerät.KABABCommBookingFileName);
        __builder.AddComponentParameter(10, "TextChanged", EventCallback.Factory.Create<string>(this, (string __value) => Modell.Gerät.KABABCommBookingFileName = __value));
        __builder.CloseComponent();
        __builder.CloseElement();

        __builder.OpenElement(12, "div");
        __builder.AddAttribute(13, "class", "row");
        __builder.OpenComponent<MudTextField<string>>(14);
        __builder.AddComponentParameter(15, "Variant", Variant.Outlined);
        __builder.AddComponentParameter(16, "InputType", InputType.Text);
        __builder.AddComponentParameter(17, "autocomplete", Autocomplete.AutocompleteOff);
        __builder.AddComponentParameter(18, "Label", Strings["Stammsatz-Datei"]);
        __builder.AddComponentParameter(19, "ShrinkLabel", true);
        __builder.AddComponentParameter(20, "Margin", Margin.Dense);
        // Same binding as the booking file, applied to the master-record file name on the same
        // device object.
        __builder.AddComponentParameter(21, "Text", Modell.Gerät.KABABCommStammsatzFileName);
        __builder.AddComponentParameter(22, "TextChanged", EventCallback.Factory.Create<string>(this, (string __value) => Modell.Gerät.KABABCommStammsatzFileName = __value));
        __builder.CloseComponent();
        __builder.CloseElement();

        __builder.OpenElement(24, "div");
        __builder.AddAttribute(25, "class", "row");
        // The select is typed on the nullable card-number type, so Wert carries null whenever the
        // model holds no type. The list of choices and the display text for each one both come
        // from the model, via KartenNrTypen and ÜbersetzeKartenNummerTyp.
        __builder.OpenComponent<SelectEinfach<KABAKartenNummerTyp?>>(26);
        __builder.AddComponentParameter(27, "KeineIstErlaubt", false);
        __builder.AddComponentParameter(28, "KeineText", Strings["Bitte wählen"]);
        __builder.AddComponentParameter(29, "AuswahlWerte", Modell.KartenNrTypen);
        __builder.AddComponentParameter(30, "AnzeigeVariante", Variant.Outlined);
        __builder.AddComponentParameter(31, "Überschrift", Strings["Typ der Karten-Nummer"]);
        __builder.AddComponentParameter(32, "ÜbersetzeFunktion", new Func<KABAKartenNummerTyp?, string>(Modell.ÜbersetzeKartenNummerTyp));
        __builder.AddComponentParameter(33, "Wert", Modell.KABAKartenNummerTyp);
        // The chosen value is written to Modell.KABAKartenNummerTyp, not to Modell.Gerät as the
        // file names are, so any transfer to the device is left to the model.
        __builder.AddComponentParameter(34, "WertChanged", EventCallback.Factory.Create<KABAKartenNummerTyp?>(this, (KABAKartenNummerTyp? __value) => Modell.KABAKartenNummerTyp = __value));
        __builder.CloseComponent();
        __builder.CloseElement();
    }

    /// <summary>
    /// Initialisiert die Komponente
    /// </summary>
    protected override void OnInitialized()
    {
        // Modell is read here without a null check, so the parent must set it. The handler only
        // calls StateHasChanged, so changes raised by the model appear without any user input.
        Modell.Geändert += EinstellungenModellGeändert;
    }

    #endregion //Base class
}

#endregion //Partial class
