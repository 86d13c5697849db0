/*
 * Renders the time-account settings page at /Zeitkonten. Initialisiere creates the page model and
 * subscribes to its Geändert event, so changes made to the model outside a UI event also re-render
 * the page. BuildRenderTree draws a header row with a title and a help link, then a paper panel.
 * The panel holds two fixed account rows and five optional rows, each with a visibility checkbox.
 * Every text field writes its value back through a setter lambda and saves the settings when it
 * loses focus. Each helper opens its own region, so it can number its frames from zero wherever it
 * is called.
 */
using System;
using MudBlazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.EinstellungenZeitkonten;

[Route("/Zeitkonten")]
public class EinstellungenZeitkontenSeite : SeiteBasis
{
    /// <summary>
    /// SVG path markup passed unchanged as the Icon parameter of the help button.
    /// </summary>
    private const string HilfeIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 19H5V5h7V3H5c-1.11 0-2 .9-2 2v14c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2v-7h-2v7zM14 3v2h3.59l-9.83 9.83 1.41 1.41L19 6.41V10h2V3h-7z\"/>";

    [Parameter]
    public EinstellungenZeitkontenSeiteModell? Modell { get; set; }

    [Parameter]
    public EventCallback<EinstellungenZeitkontenSeiteModell> ModellChanged { get; set; }

    /// <summary>
    /// Tells SeiteBasis that this page needs the System right.
    /// </summary>
    protected override TSZBerechtigungen.RechtWert BenötigtesRecht
    {
        get
        {
            return TSZBerechtigungen.RechtWert.System;
        }
    }

    protected override void Initialisiere()
    {
        // The model is built from the base class's context, string table and dialog service.
        // Whatever Modell held before is replaced.
        Modell = new EinstellungenZeitkontenSeiteModell(mKontext, mTSZStrings, mDialogService);
        // Without this subscription, changes that the model raises itself would not show until
        // some other event re-rendered the page.
        Modell.Geändert += ModellHatGeändert;
    }

    private void ModellHatGeändert()
    {
        // Geändert may fire off the renderer's synchronization context, and InvokeAsync moves
        // StateHasChanged back onto it.
        InvokeAsync(StateHasChanged);
    }

    private void SpeichereÄnderungen()
    {
        Modell?.SpeichereEinstellungen();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Until Initialisiere has set Modell, the page renders nothing. The Modell! dereferences
        // further down rely on this guard.
        if (Modell == null)
            return;

        // The sequence numbers 0 to 15 are fixed constants because Blazor's diff matches frames by
        // them. Computing them in a loop or reordering them would break incremental updates.
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "container-fluid tsz-container-einstellungen");

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "row");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "col-md-3 col-sm-5 pt-1");
        builder.OpenComponent<Titel>(6);
        builder.AddComponentParameter(7, "Text", (string)mTSZStrings["Zeitkonten"]);
        builder.CloseComponent();
        builder.CloseElement();
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", "col-md-3 col-sm-5");
        builder.OpenComponent<MudTooltip>(10);
        builder.AddComponentParameter(11, "Text", (string)mTSZStrings["Hilfe"]);
        // The method group becomes the tooltip's child content, so the help button renders inside
        // the tooltip.
        builder.AddComponentParameter(12, "ChildContent", (RenderFragment)BaueHilfeKnopf);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenComponent<MudPaper>(13);
        builder.AddComponentParameter(14, "Class", "p-3");
        builder.AddComponentParameter(15, "ChildContent", (RenderFragment)BaueZeitkonten);
        builder.CloseComponent();

        builder.CloseElement();
    }

    private void BaueHilfeKnopf(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudIconButton>(0);
        builder.AddComponentParameter(1, "Icon", HilfeIcon);
        builder.AddComponentParameter(2, "Target", "_blank");
        // The link is built from the knowledge-base key "Zeitkonten". Target _blank makes it open
        // in a new browser tab.
        builder.AddComponentParameter(3, "Href", URLKonstanten.BildeKnowledgeBaseURL("Zeitkonten"));
        builder.AddComponentParameter(4, "Color", Color.Primary);
        builder.AddComponentParameter(5, "Variant", Variant.Filled);
        builder.CloseComponent();
    }

    private void BaueZeitkonten(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "row");
        // Each fixed row holds a label column, a name field and a short-code field. Passing null
        // for deaktiviert leaves the fields at MudTextField's default enabled state.
        BaueBeschriftung(builder, 2, mTSZStrings["Zeikonto 1: Überstunden"]);
        BaueTextfeld(builder, 3, "col-md-3 col-sm-5", Modell!.SystemEinstellungen.ZK1Bezeichnung, v => Modell!.SystemEinstellungen.ZK1Bezeichnung = v, null);
        BaueTextfeld(builder, 4, "col-md-2 col-sm-2", Modell!.SystemEinstellungen.ZK1Kürzel, v => Modell!.SystemEinstellungen.ZK1Kürzel = v, null);
        builder.CloseElement();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "row");
        BaueBeschriftung(builder, 7, mTSZStrings["Zeitkonto 2: Ferien, Urlaub"]);
        BaueTextfeld(builder, 8, "col-md-3 col-sm-5", Modell!.SystemEinstellungen.ZK2Bezeichnung, v => Modell!.SystemEinstellungen.ZK2Bezeichnung = v, null);
        BaueTextfeld(builder, 9, "col-md-2 col-sm-2", Modell!.SystemEinstellungen.ZK2Kürzel, v => Modell!.SystemEinstellungen.ZK2Kürzel = v, null);
        builder.OpenElement(10, "div");
        builder.AddAttribute(11, "class", "col-md-4 col-sm-2");
        // This checkbox is bound to a model property rather than to SystemEinstellungen, and it
        // sits in its own column.
        BaueCheckbox(builder, 12, mTSZStrings["100%-Referenzspalte anzeigen"], null, Modell!.ZK2Referenz100ProzAnzeigen, v => Modell!.ZK2Referenz100ProzAnzeigen = v);
        builder.CloseElement();
        builder.CloseElement();

        // The last argument locks the short-code field. For accounts 3 and 4 that lock reads
        // SystemEinstellungen's visibility flag. For accounts 5 to 7 it reads the model's own
        // flag.
        BaueOptionaleZeile(builder, 13, mTSZStrings["Zeitkonto 3"],
            Modell!.ZK3Sichtbar, v => Modell!.ZK3Sichtbar = v,
            Modell!.SystemEinstellungen.ZK3Bezeichnung, v => Modell!.SystemEinstellungen.ZK3Bezeichnung = v,
            Modell!.SystemEinstellungen.ZK3Kürzel, v => Modell!.SystemEinstellungen.ZK3Kürzel = v,
            !Modell!.SystemEinstellungen.ZK3Sichtbar);

        BaueOptionaleZeile(builder, 14, mTSZStrings["Zeitkonto 4"],
            Modell!.ZK4Sichtbar, v => Modell!.ZK4Sichtbar = v,
            Modell!.SystemEinstellungen.ZK4Bezeichnung, v => Modell!.SystemEinstellungen.ZK4Bezeichnung = v,
            Modell!.SystemEinstellungen.ZK4Kürzel, v => Modell!.SystemEinstellungen.ZK4Kürzel = v,
            !Modell!.SystemEinstellungen.ZK4Sichtbar);

        BaueOptionaleZeile(builder, 15, mTSZStrings["Zeitkonto 5"],
            Modell!.ZK5Sichtbar, v => Modell!.ZK5Sichtbar = v,
            Modell!.SystemEinstellungen.ZK5Bezeichnung, v => Modell!.SystemEinstellungen.ZK5Bezeichnung = v,
            Modell!.SystemEinstellungen.ZK5Kürzel, v => Modell!.SystemEinstellungen.ZK5Kürzel = v,
            !Modell!.ZK5Sichtbar);

        BaueOptionaleZeile(builder, 16, mTSZStrings["Zeitkonto 6"],
            Modell!.ZK6Sichtbar, v => Modell!.ZK6Sichtbar = v,
            Modell!.SystemEinstellungen.ZK6Bezeichnung, v => Modell!.SystemEinstellungen.ZK6Bezeichnung = v,
            Modell!.SystemEinstellungen.ZK6Kürzel, v => Modell!.SystemEinstellungen.ZK6Kürzel = v,
            !Modell!.ZK6Sichtbar);

        BaueOptionaleZeile(builder, 17, mTSZStrings["Zeitkonto 7"],
            Modell!.ZK7Sichtbar, v => Modell!.ZK7Sichtbar = v,
            Modell!.SystemEinstellungen.ZK7Bezeichnung, v => Modell!.SystemEinstellungen.ZK7Bezeichnung = v,
            Modell!.SystemEinstellungen.ZK7Kürzel, v => Modell!.SystemEinstellungen.ZK7Kürzel = v,
            !Modell!.ZK7Sichtbar);
    }

    /// <summary>
    /// Builds one row for an optional account: a title with a visibility checkbox, then name and
    /// short-code fields. When sichtbar is false, the name field is rendered with Disabled set to
    /// true. The short-code field's state comes only from kürzelDeaktiviert.
    /// </summary>
    private void BaueOptionaleZeile(RenderTreeBuilder builder, int sequenz, string titel,
        bool sichtbar, Action<bool> setzeSichtbar,
        string bezeichnung, Action<string> setzeBezeichnung,
        string kürzel, Action<string> setzeKürzel,
        bool kürzelDeaktiviert)
    {
        // The region scopes sequence numbers 0 to 10 to this row, so the five calls with sequences
        // 13 to 17 do not clash.
        builder.OpenRegion(sequenz);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "row");
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col-md-3 col-sm-5");
        builder.OpenComponent<MudStack>(4);
        builder.AddComponentParameter(5, "Row", true);
        builder.AddComponentParameter(6, "AlignItems", (AlignItems?)AlignItems.Center);
        builder.AddComponentParameter(7, "Justify", (Justify?)Justify.SpaceBetween);
        // The lambda captures titel, sichtbar and setzeSichtbar, so each row's stack shows that
        // row's own state.
        builder.AddComponentParameter(8, "ChildContent", (RenderFragment)(inhalt =>
        {
            BaueText(inhalt, 0, titel);
            // A null label means no Label parameter is set. The empty class string is set
            // explicitly.
            BaueCheckbox(inhalt, 1, null, "", sichtbar, setzeSichtbar);
        }));
        builder.CloseComponent();
        builder.CloseElement();
        BaueTextfeld(builder, 9, "col-md-3 col-sm-5", bezeichnung, setzeBezeichnung, !sichtbar);
        BaueTextfeld(builder, 10, "col-md-2 col-sm-2", kürzel, setzeKürzel, kürzelDeaktiviert);
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Wraps the text in a padded label column. pt-3 lines the label up with the outlined text
    /// fields beside it.
    /// </summary>
    private void BaueBeschriftung(RenderTreeBuilder builder, int sequenz, string text)
    {
        builder.OpenRegion(sequenz);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "col-md-3 col-sm-5 pt-3");
        BaueText(builder, 2, text);
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Static because it touches no instance state. The text is rendered as plain content inside
    /// MudText.
    /// </summary>
    private static void BaueText(RenderTreeBuilder builder, int sequenz, string text)
    {
        builder.OpenRegion(sequenz);
        builder.OpenComponent<MudText>(0);
        builder.AddComponentParameter(1, "Class", "");
        builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, text)));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void BaueCheckbox(RenderTreeBuilder builder, int sequenz, string? label, string? klasse, bool wert, Action<bool> setzeWert)
    {
        builder.OpenRegion(sequenz);
        builder.OpenComponent<MudCheckBox<bool>>(0);
        // Null arguments skip the parameter entirely, so MudCheckBox keeps its own default instead
        // of receiving null.
        if (label != null)
            builder.AddComponentParameter(1, "Label", label);
        if (klasse != null)
            builder.AddComponentParameter(2, "Class", klasse);
        builder.AddComponentParameter(3, "Value", wert);
        // Passing this as the receiver makes Blazor re-render this page after the setter runs. The
        // checkbox then receives the new Value.
        builder.AddComponentParameter(4, "ValueChanged", EventCallback.Factory.Create<bool>(this, setzeWert));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void BaueTextfeld(RenderTreeBuilder builder, int sequenz, string spaltenKlasse, string wert, Action<string> setzeWert, bool? deaktiviert)
    {
        builder.OpenRegion(sequenz);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", spaltenKlasse);
        builder.OpenComponent<MudTextField<string>>(2);
        // A null deaktiviert means no Disabled parameter is sent. A value sends true or false
        // explicitly.
        if (deaktiviert.HasValue)
            builder.AddComponentParameter(3, "Disabled", deaktiviert.Value);
        builder.AddComponentParameter(4, "InputType", InputType.Text);
        builder.AddComponentParameter(5, "Variant", Variant.Outlined);
        builder.AddComponentParameter(6, "Margin", Margin.Dense);
        builder.AddComponentParameter(7, "Class", "flex-none");
        builder.AddComponentParameter(8, "FullWidth", false);
        // Every field saves all settings on blur, not only the field being edited. Modell! holds
        // here because BuildRenderTree returns early when Modell is null.
        builder.AddComponentParameter(9, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, new Action(Modell!.SpeichereEinstellungen)));
        builder.AddComponentParameter(10, "Value", wert);
        // The setter lambda writes the edited text straight into SystemEinstellungen. Receiver
        // this triggers a re-render of the page.
        builder.AddComponentParameter(11, "ValueChanged", EventCallback.Factory.Create<string>(this, setzeWert));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }
}
