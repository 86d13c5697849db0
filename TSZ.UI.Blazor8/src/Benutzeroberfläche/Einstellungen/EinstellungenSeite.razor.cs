/*
 * Renders the system settings page at /Einstellungen as a title plus MudBlazor expansion panels
 * built directly with a RenderTreeBuilder. Initialisiere creates the page model and subscribes to
 * its Geändert event so that model-side changes redraw the page. The first panel holds the two
 * target working time text fields, bound to Modell.SystemEinstellungen. Six more panels each host
 * a settings component bound to a sub-model, and every change callback from those components ends
 * in SpeichereÄnderungen. Helpers open regions so that their sequence numbers can restart at 0
 * without colliding with the caller's.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;
using static TSZ.UI.Blazor8.Logik.UIKonstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen;

[Route("/Einstellungen")]
public class EinstellungenSeite : SeiteBasis
{
    /// <summary>
    /// Initialisiere replaces whatever is here with a new instance built from mKontext, mTSZStrings
    /// and mDialogService.
    /// </summary>
    [Parameter]
    public EinstellungenSeiteModell Modell { get; set; } = default!;

    [Parameter]
    public EventCallback<EinstellungenSeiteModell> ModellChanged { get; set; }

    /// <summary>
    /// Tells SeiteBasis which right this page needs, here RechtWert.System.
    /// </summary>
    protected override RechtWert BenötigtesRecht => RechtWert.System;

    protected override void Initialisiere()
    {
        Modell = new EinstellungenSeiteModell(mKontext, mTSZStrings, mDialogService);
        // Without this subscription, changes the model makes on its own (for example in its
        // focus-lost handlers) would not appear until some other rerender.
        Modell.Geändert += ModellHatGeändert;
    }

    private void ModellHatGeändert()
    {
        // InvokeAsync moves the call onto the renderer's synchronization context, because Geändert
        // may be raised outside it. StateHasChanged then queues a rerender.
        InvokeAsync(StateHasChanged);
    }

    private void SpeichereÄnderungen()
    {
        // This is the common target of every sub-component's change callback. The changed
        // sub-model value is not passed in, and the whole settings model is saved.
        Modell.SpeichereEinstellungen();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Nothing is rendered until Initialisiere has assigned the model.
        if (Modell == null)
            return;

        builder.OpenComponent<Titel>(0);
        builder.AddComponentParameter(1, "Text", Übersetze("Einstellungen"));
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n    ");
        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "container-fluid tsz-container-einstellungen");
        builder.OpenComponent<MudExpansionPanels>(5);
        builder.AddComponentParameter(6, "Elevation", 2);
        builder.AddComponentParameter(7, "Class", "");
        // The panels are produced by ErstellePanels inside the MudExpansionPanels' ChildContent.
        builder.AddAttribute(8, "ChildContent", (RenderFragment)ErstellePanels);
        builder.CloseComponent();
        builder.CloseElement();
    }

    private string Übersetze(string schlüssel) => mTSZStrings[schlüssel];

    private void ErstellePanels(RenderTreeBuilder builder)
    {
        // Region 0 isolates the Sollzeit panel's sequence numbers 0–5 from the numbers 1–12 used
        // by the siblings below.
        builder.OpenRegion(0);
        builder.OpenComponent<MudExpansionPanel>(0);
        builder.AddComponentParameter(1, "Text", Übersetze("Sollzeitreferenz"));
        // Expanded and ExpandedChanged together form a two-way binding. Toggling the panel writes
        // back to PanelSollzeitReferenzExpanded, so the state survives rerenders.
        builder.AddComponentParameter(2, "Expanded", Modell.PanelSollzeitReferenzExpanded);
        builder.AddComponentParameter(3, "ExpandedChanged",
            EventCallback.Factory.Create<bool>(this, aufgeklappt => Modell.PanelSollzeitReferenzExpanded = aufgeklappt));
        builder.AddAttribute(4, "TitleContent", PanelTitel("Sollzeitreferenz"));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)ErstelleSollzeitReferenzInhalt);
        builder.CloseComponent();
        builder.CloseRegion();

        builder.AddMarkupContent(1, "\r\n            ");
        // Each helper call gets its own even sequence number, which it opens as a region; odd
        // numbers carry whitespace. For example, Anzeige sits at region 2 and Buchungen at region
        // 4.
        FügeEinstellungsPanelHinzu<AnzeigeEinstellungen, AnzeigeEinstellungenModell>(
            builder, 2, "Anzeige", Modell.AnzeigeeinstellungenModell, "AnzeigeEinstellungenModellChanged");

        builder.AddMarkupContent(3, "\r\n            ");
        FügeEinstellungsPanelHinzu<BuchungenEinstellungen, BuchungenEinstellungenModell>(
            builder, 4, "Buchungen", Modell.BuchungeneinstellungenModell, "BuchungenEinstellungenModellChanged");

        builder.AddMarkupContent(5, "\r\n            ");
        FügeEinstellungsPanelHinzu<HWTerminalsEinstellungen, HWTerminalsEinstellungenModell>(
            builder, 6, "Hardware-Terminals", Modell.HWTerminalsEinstellungenModell, "HWTerminalEinstellungenModellChanged");

        builder.AddMarkupContent(7, "\r\n            ");
        FügeEinstellungsPanelHinzu<SWTerminalsEinstellungen, SWTerminalsEinstellungenModell>(
            builder, 8, "Web-Terminal", Modell.SWTerminalsEinstellungenModell, "SWTerminalEinstellungenModellChanged");

        builder.AddMarkupContent(9, "\r\n            ");
        FügeEinstellungsPanelHinzu<WebserverEinstellungen, WebserverEinstellungenModell>(
            builder, 10, "Webserver", Modell.WebserverEinstellungenModell, "WebserverEinstellungenModellChanged");

        builder.AddMarkupContent(11, "\r\n            ");
        FügeEinstellungsPanelHinzu<LizenzierungEinstellungen, LizenzierungEinstellungenModell>(
            builder, 12, "Lizenzierung", Modell.LizenzierungModell, "LizenzEinstellungenModellChanged");
    }

    /// <summary>
    /// The returned fragment captures the key, so each panel header shows its own translated key as
    /// h6 text, even though "Text" is also passed to the panel.
    /// </summary>
    private RenderFragment PanelTitel(string schlüssel) => titel =>
    {
        titel.OpenElement(0, "div");
        titel.AddAttribute(1, "class", "d-flex");
        titel.OpenComponent<MudText>(2);
        titel.AddComponentParameter(3, "Typo", Typo.h6);
        titel.AddComponentParameter(4, "Class", "mt-1");
        titel.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(0, Übersetze(schlüssel))));
        titel.CloseComponent();
        titel.CloseElement();
    };

    /// <summary>
    /// TKomponente must declare an EinstellungenModell parameter and a callback parameter named
    /// exactly geändertParameter. These names differ per component, e.g.
    /// "HWTerminalEinstellungenModellChanged", and Blazor rejects a parameter name the component
    /// doesn't declare.
    /// </summary>
    private void FügeEinstellungsPanelHinzu<TKomponente, TModell>(RenderTreeBuilder builder, int sequenz,
        string schlüssel, TModell einstellungenModell, string geändertParameter)
        where TKomponente : IComponent
    {
        builder.OpenRegion(sequenz);
        builder.OpenComponent<MudExpansionPanel>(0);
        builder.AddComponentParameter(1, "Text", Übersetze(schlüssel));
        builder.AddAttribute(2, "TitleContent", PanelTitel(schlüssel));
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(inhalt =>
        {
            inhalt.OpenComponent<TKomponente>(0);
            inhalt.AddComponentParameter(1, "EinstellungenModell", einstellungenModell);
            // The Action overload ignores the TModell value the component reports. Passing this as
            // receiver also makes the page rerender after the save.
            inhalt.AddComponentParameter(2, geändertParameter, EventCallback.Factory.Create<TModell>(this, SpeichereÄnderungen));
            inhalt.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The panel shows an info alert followed by two rows, the weekly and the daily target time.
    /// Each row sits in its own region because FügeSollzeitZeileHinzu reuses sequence numbers 0–19.
    /// </summary>
    private void ErstelleSollzeitReferenzInhalt(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudAlert>(0);
        builder.AddComponentParameter(1, "Severity", Severity.Info);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(hinweis =>
            hinweis.AddContent(0, Übersetze("Hinweis Hilfswerte zur Berechnung der Anstellung in Prozent"))));
        builder.CloseComponent();

        builder.AddMarkupContent(3, "\r\n                    ");
        builder.OpenRegion(4);
        // Only the first row gets the extra pt-3 top padding.
        FügeSollzeitZeileHinzu(builder, "row pt-3", "Sollzeit für eine 5 Tage Woche bei 100%",
            Modell.TextfeldWochenSollzeitFokusVerloren,
            Modell.SystemEinstellungen._WochenSollZeit,
            wert => Modell.SystemEinstellungen._WochenSollZeit = wert,
            feld => Modell.TextfeldWochenSollZeit = feld);
        builder.CloseRegion();

        builder.AddMarkupContent(5, "\r\n                    ");
        builder.OpenRegion(6);
        FügeSollzeitZeileHinzu(builder, "row", "Tägliche Sollzeit",
            Modell.TextfeldTäglicheSollzeitFokusVerloren,
            Modell.SystemEinstellungen._TaeglicheSollZeit,
            wert => Modell.SystemEinstellungen._TaeglicheSollZeit = wert,
            feld => Modell.TextfeldTäglicheSollZeit = feld);
        builder.CloseRegion();
    }

    /// <summary>
    /// Builds a label column and a text field column. The field shows wert, ValueChanged writes
    /// through wertGeändert into SystemEinstellungen, and losing focus calls the model's
    /// fokusVerloren handler with the event args dropped.
    /// </summary>
    private void FügeSollzeitZeileHinzu(RenderTreeBuilder builder, string zeilenKlasse, string beschriftung,
        Action fokusVerloren, string wert, Action<string> wertGeändert, Action<MudTextField<string>> referenzSetzen)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", zeilenKlasse);
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col-md-4 col-sm-6 pt-3");
        builder.OpenComponent<MudText>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(0, Übersetze(beschriftung))));
        builder.CloseComponent();
        builder.CloseElement();
        builder.AddMarkupContent(6, "\r\n                        ");
        builder.OpenElement(7, "div");
        builder.AddAttribute(8, "class", "col-md-8 col-sm-6");
        builder.OpenComponent<MudTextField<string>>(9);
        // Focus loss is the model's hook to react to the finished input.
        builder.AddComponentParameter(10, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, fokusVerloren));
        builder.AddComponentParameter(11, "InputType", InputType.Text);
        builder.AddComponentParameter(12, "Adornment", Adornment.End);
        // The adornment text is translated like any other key and only hints at the expected hh:mm
        // format. This row adds no input validation of its own.
        builder.AddComponentParameter(13, "AdornmentText", Übersetze("hh:mm"));
        builder.AddComponentParameter(14, "Variant", Variant.Outlined);
        builder.AddComponentParameter(15, "Margin", Margin.Dense);
        builder.AddComponentParameter(16, "Style", LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
        builder.AddComponentParameter(17, "Value", wert);
        builder.AddComponentParameter(18, "ValueChanged", EventCallback.Factory.Create<string>(this, wertGeändert));
        // After rendering, the concrete MudTextField instance is handed to the model through
        // referenzSetzen, so the model can later act on that field directly.
        builder.AddComponentReferenceCapture(19, referenz => referenzSetzen((MudTextField<string>)referenz));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
    }
}
