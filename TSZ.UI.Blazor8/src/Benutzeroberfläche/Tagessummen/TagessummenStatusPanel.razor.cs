/*
 * Shows a vertical stack of status alerts for the daily totals, one for each flag that is set on
 * TagessummenStatusPanelModell. The parent passes the model in as a parameter, and the panel only
 * reads it. Each render checks six independent flags in a fixed order and emits an alert, with
 * text from TSZStrings, for every flag that is true. Several alerts can appear together, and none
 * appear when all six flags are false.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen;

public class TagessummenStatusPanel : ComponentBase
{
    /// <summary>
    /// Must be supplied by the parent, because HinweiseErzeugen reads its flags without a null
    /// check; changes inside the model appear only once this component re-renders.
    /// </summary>
    [Parameter]
    public TagessummenStatusPanelModell StatusModell { get; set; } = default!;

    [Inject]
    private TSZStrings Strings { get; set; } = default!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Class", "col-auto");
        builder.AddComponentParameter(2, "Spacing", 1);
        // The alerts come from HinweiseErzeugen as the stack's child content, and Spacing 1 keeps
        // them close together.
        builder.AddAttribute(3, "ChildContent", new RenderFragment(this.HinweiseErzeugen));
        builder.CloseComponent();
    }

    /// <summary>
    /// Each branch uses its own range of sequence numbers so Blazor's diffing can tell the alerts
    /// apart when some are shown and others hidden; for example, with only the overdue and all-ok
    /// flags true, the frames at 4 and 34 are emitted and the rest are skipped.
    /// </summary>
    private void HinweiseErzeugen(RenderTreeBuilder builder)
    {
        if (this.StatusModell.ZeigeGeräteSindÜberfällig)
        {
            builder.OpenComponent<MudAlert>(4);
            builder.AddComponentParameter(5, "ContentAlignment", HorizontalAlignment.Left);
            builder.AddComponentParameter(6, "Dense", true);
            // Error severity is used for overdue terminals and faulty bookings, Warning for open
            // requests and provisional bookings, Info for existing closings and Success for the
            // all-ok state.
            builder.AddComponentParameter(7, "Severity", Severity.Error);
            builder.AddAttribute(8, "ChildContent", new RenderFragment(inhalt => inhalt.AddContent(9, this.Strings["Es sind noch Terminals überfällig"])));
            builder.CloseComponent();
        }
        if (this.StatusModell.ZeigeFehlerhafteBuchungen)
        {
            builder.OpenComponent<MudAlert>(10);
            builder.AddComponentParameter(11, "ContentAlignment", HorizontalAlignment.Left);
            builder.AddComponentParameter(12, "Dense", true);
            builder.AddComponentParameter(13, "Severity", Severity.Error);
            builder.AddAttribute(14, "ChildContent", new RenderFragment(inhalt => inhalt.AddContent(15, this.Strings["Fehlerhafte Buchungen"])));
            builder.CloseComponent();
        }
        if (this.StatusModell.ZeigeOffeneAnträge)
        {
            builder.OpenComponent<MudAlert>(16);
            builder.AddComponentParameter(17, "ContentAlignment", HorizontalAlignment.Left);
            builder.AddComponentParameter(18, "Dense", true);
            builder.AddComponentParameter(19, "Severity", Severity.Warning);
            builder.AddAttribute(20, "ChildContent", new RenderFragment(inhalt => inhalt.AddContent(21, this.Strings["OffeneAnträge"])));
            builder.CloseComponent();
        }
        if (this.StatusModell.ZeigeProvisorischeBuchungVorhanden)
        {
            builder.OpenComponent<MudAlert>(22);
            builder.AddComponentParameter(23, "ContentAlignment", HorizontalAlignment.Left);
            builder.AddComponentParameter(24, "Dense", true);
            builder.AddComponentParameter(25, "Severity", Severity.Warning);
            builder.AddAttribute(26, "ChildContent", new RenderFragment(inhalt => inhalt.AddContent(27, this.Strings["ProvisorischeBuchungen"])));
            builder.CloseComponent();
        }
        if (this.StatusModell.ZeigeAbschlüsseImZeitraumVorhanden)
        {
            builder.OpenComponent<MudAlert>(28);
            builder.AddComponentParameter(29, "ContentAlignment", HorizontalAlignment.Left);
            builder.AddComponentParameter(30, "Dense", true);
            builder.AddComponentParameter(31, "Severity", Severity.Info);
            builder.AddAttribute(32, "ChildContent", new RenderFragment(inhalt => inhalt.AddContent(33, this.Strings["AbschlüsseVorhanden"])));
            builder.CloseComponent();
        }
        // This alert depends only on its own flag and nothing here hides it when an error alert is
        // also shown, so keeping the flags consistent is left to the model.
        if (this.StatusModell.ZeigeStatusAllesOk)
        {
            builder.OpenComponent<MudAlert>(34);
            builder.AddComponentParameter(35, "ContentAlignment", HorizontalAlignment.Left);
            builder.AddComponentParameter(36, "Dense", true);
            builder.AddComponentParameter(37, "Severity", Severity.Success);
            builder.AddAttribute(38, "ChildContent", new RenderFragment(inhalt => inhalt.AddContent(39, this.Strings["StatusAllesOk"])));
            builder.CloseComponent();
        }
    }

    protected override void OnInitialized()
    {
    }
}
