/*
 * Renders a booking overview as a table, with one row per employee and one column per day,
 * building the render tree by hand. Each row starts with the employee's name, followed by one cell
 * per entry, and clicking a cell opens that entry's daily-sum dialog. Dates, colours, CSS classes,
 * tooltips and the dialog all come from the bound BÜTModell. When the model raises Geändert, the
 * component passes the model to its parent through BÜTModellChanged and renders again.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungenFilter;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungsübersichtTabelle;

public class BuchungsübersichtTabelle : ComponentBase
{
    [Inject]
    TSZStrings Strings { get; set; } = default!;

    [Parameter]
    public BuchungsübersichtTabelleModell BÜTModell { get; set; } = default!;

    [Parameter]
    public EventCallback<BuchungsübersichtTabelleModell> BÜTModellChanged { get; set; } = default!;

    /// <summary>
    /// Pushes a model change to the parent through the Changed callback, following Blazor's naming
    /// pattern for two-way binding, then renders again.
    /// </summary>
    private void BÜTModellGeändert()
    {
        BÜTModellChanged.InvokeAsync(BÜTModell);
        StateHasChanged();
    }

    protected override void OnInitialized()
    {
        // Subscribing here makes changes inside the model trigger a re-render, not just new
        // parameters.
        BÜTModell.Geändert += BÜTModellGeändert;
    }

    /// <summary>
    /// Sequence numbers mark positions in this code, not rendered instances, so the same numbers
    /// repeat inside the loops as Blazor's diffing expects.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
    {
        pBuilder.OpenElement(0, "div");
        pBuilder.AddAttribute(1, "class", "table-responsive");
        pBuilder.OpenElement(2, "table");
        pBuilder.AddAttribute(3, "id", "tsz-buchungsübersicht-tabelle");
        pBuilder.AddAttribute(4, "class", "tsz-print-container table table-bordered border-dark rounded table-hover w-auto");

        pBuilder.OpenElement(5, "thead");
        pBuilder.OpenElement(6, "tr");
        pBuilder.OpenElement(7, "th");
        pBuilder.AddContent(8, Strings["Mitarbeiter"]);
        pBuilder.CloseElement();
        // Adds one header cell per day from DatumVon to DatumBis, and shows today's date in bold.
        foreach (DateTime lTag in BÜTModell.LiefereTäglichesDatumImMonat(BÜTModell.DatumVon, BÜTModell.DatumBis))
        {
            pBuilder.OpenElement(9, "th");
            pBuilder.AddAttribute(10, "class", "tsz-fixe-spaltenbreite-alterclient");
            pBuilder.AddAttribute(11, "style", BÜTModell.LiefereTabellenKopfHintergrundFarbe(lTag));
            pBuilder.OpenElement(12, "span");
            pBuilder.AddAttribute(13, "class", lTag == DateTime.Today ? "fw-bold" : "");
            // Shows the abbreviated weekday in the current culture, a line break, then day.month,
            // e.g. 5.3 for 5 March.
            pBuilder.AddContent(14, lTag.ToString("ddd"));
            pBuilder.AddMarkupContent(15, ",<br>");
            pBuilder.AddContent(16, lTag.ToString("d.M"));
            pBuilder.CloseElement();
            pBuilder.CloseElement();
        }
        pBuilder.CloseElement();
        pBuilder.CloseElement();

        pBuilder.OpenElement(17, "tbody");
        pBuilder.AddAttribute(18, "class");
        foreach (var lMitarbeiter in BÜTModell.Mitarbeiter)
        {
            pBuilder.OpenElement(19, "tr");
            pBuilder.OpenElement(20, "td");
            pBuilder.AddAttribute(21, "class", "text-nowrap");
            pBuilder.OpenElement(22, "span");
            pBuilder.AddAttribute(23, "class", BÜTModell.LiefereAngemeldeterMitarbeiterKlasse(lMitarbeiter.Id));
            pBuilder.AddContent(24, lMitarbeiter._Name);
            pBuilder.CloseElement();
            pBuilder.CloseElement();
            // Each entry becomes an empty cell styled by the model; the foreach variable is new on
            // each iteration, so every click opens the dialog for its own entry.
            foreach (var lEintrag in BÜTModell.BuchungseinträgeVon(lMitarbeiter))
            {
                pBuilder.OpenElement(25, "td");
                pBuilder.AddAttribute(26, "class", BÜTModell.SpaltenKlasse(lEintrag));
                pBuilder.AddAttribute(27, "title", BÜTModell.LiefereZellenToolTip(lEintrag));
                pBuilder.AddAttribute(28, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, _ => BÜTModell.TagessummeDialogÖffnen(lEintrag)));
                pBuilder.AddAttribute(29, "style", BÜTModell.LiefereZellenStyle(lEintrag));
                pBuilder.CloseElement();
            }
            pBuilder.CloseElement();
        }
        pBuilder.CloseElement();

        pBuilder.CloseElement();
        pBuilder.CloseElement();
    }
}
