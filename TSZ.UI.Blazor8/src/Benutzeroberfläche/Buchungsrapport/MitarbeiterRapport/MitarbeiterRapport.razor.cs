/*
 * Renders one employee's booking report as a hand-built Blazor render tree. The panel's title
 * shows the employee name and the report's target, actual and difference totals. The panel body
 * lists each report day with its bookings as editable rows. Editing permissions, selectable values
 * and the dialog actions all come from the bound MitarbeiterRapportModell, and every edit is
 * written straight into that model's day and booking objects. The model's Geändert event,
 * subscribed in OnInitialized, is forwarded through MRModellChanged so a parent using two-way
 * binding is notified.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Primitives;
using Microsoft.JSInterop;
using MudBlazor;
using MudExtensions;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport.MitarbeiterRapport;

/// <summary>
/// Builds its markup in BuildRenderTree rather than in Razor markup, so each element and component
/// is opened and closed by hand in matching pairs. Sequence numbers only need to be unique within
/// one render method or fragment lambda, because each RenderFragment gets its own builder.
/// </summary>
public class MitarbeiterRapport : Microsoft.AspNetCore.Components.ComponentBase
{
    /// <summary>
    /// Scoped-style attribute added to every plain element this component opens, so the component's
    /// isolated CSS rules match them.
    /// </summary>
    private const string CssScope = "b-01k3g4drpa";

    /// <summary>
    /// SVG path markup passed as the Icon parameter of MudBlazor components; each of these five
    /// constants feeds exactly one button, menu item or icon below.
    /// </summary>
    private const string IconHinzufügen = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
    private const string IconAktionen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>";
    private const string IconVisieren = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M9 16.17L4.83 12l-1.42 1.41L9 19 21 7l-1.41-1.41L9 16.17z\"/>";
    private const string IconDeaktivieren = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";
    private const string IconInformation = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M11 7h2v2h-2zm0 4h2v6h-2zm1-9C6.48 2 2 6.48 2 12s4.48 10 10 10 10-4.48 10-10S17.52 2 12 2zm0 18c-4.41 0-8-3.59-8-8s3.59-8 8-8 8 3.59 8 8-3.59 8-8 8z\"/>";

    /// <summary>
    /// Localised text lookup; every visible label and caption goes through its indexer.
    /// </summary>
    [Inject] TSZStrings Strings { get; set; } = null!;

    /// <summary>
    /// Must be set before initialisation, because OnInitialized subscribes to its Geändert event
    /// and the render methods dereference it without a null check.
    /// </summary>
    [Parameter] public MitarbeiterRapportModell MRModell { get; set; } = null!;

    /// <summary>
    /// Pairs with MRModell for two-way binding; it is raised only by DataGridModellGeändert.
    /// </summary>
    [Parameter] public EventCallback<MitarbeiterRapportModell> MRModellChanged { get; set; }

    /// <summary>
    /// Root of the tree: a single MudExpansionPanel whose title and body are delegated to
    /// RenderTitel and RenderRapportTage.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudExpansionPanel>(0);
        builder.AddComponentParameter(1, "Class", "my-2");
        // Expanded is set one way from the model; no ExpandedChanged callback is registered, so
        // toggling the panel does not write back to IsExpanded.
        builder.AddComponentParameter(2, "Expanded", MRModell.IsExpanded);
        builder.AddAttribute(3, "TitleContent", new RenderFragment(RenderTitel));
        builder.AddAttribute(4, "ChildContent", new RenderFragment(RenderRapportTage));
        builder.CloseComponent();
    }

    /// <summary>
    /// Title row: the bold employee name followed by the report totals. The totals are shown
    /// exactly as the model's underscore-prefixed properties return them, with no formatting here.
    /// </summary>
    private void RenderTitel(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex");
        builder.AddAttribute(2, CssScope);

        builder.OpenComponent<MudText>(3);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(text =>
        {
            text.OpenElement(0, "strong");
            text.AddAttribute(1, CssScope);
            text.AddContent(2, MRModell.MitarbeiterName);
            text.CloseElement();
            // Non-breaking spaces keep the name and the totals from running together in the flex
            // row.
            text.AddContent(3, "\u00A0");
        }));
        builder.CloseComponent();

        // Whitespace markup between the two MudText blocks keeps the rendered spacing stable.
        builder.AddMarkupContent(5, "\r\n            ");

        builder.OpenComponent<MudText>(6);
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(text =>
        {
            text.AddContent(0, "\u00A0 ");
            text.AddContent(1, Strings["TOTAL Soll"]);
            text.AddContent(2, ": ");
            text.AddContent(3, MRModell._TotalSoll);
            text.AddContent(4, " ");
            text.AddContent(5, Strings["Ist"]);
            text.AddContent(6, ": ");
            text.AddContent(7, MRModell._TotalIst);
            text.AddContent(8, " ");
            text.AddContent(9, Strings["Diff"]);
            text.AddContent(10, ".:  ");
            text.AddContent(11, MRModell._TotalDiff);
            text.AddContent(12, " \u00A0");
        }));
        builder.CloseComponent();

        builder.CloseElement();
    }

    /// <summary>
    /// Renders every report day as a row: a header line, an optional add button, the day's bookings
    /// and a divider.
    /// </summary>
    private void RenderRapportTage(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "table-responsive");
        builder.AddAttribute(2, CssScope);

        // Reset before the outer loop, not per day, so across the whole report only the very first
        // booking row gets field labels. Example: with two days of two bookings each, the first
        // booking of day one shows captions and the other three show empty labels.
        Titelfeldanzeigen = true;

        // Sequence numbers 3 to 28 repeat on every iteration. That is allowed because sibling rows
        // are built in the same order on each render and no key is set.
        foreach (RapportTag lRapportTag in MRModell.RapportTage)
        {
            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "row");
            builder.AddAttribute(5, CssScope);

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "col-auto");
            builder.AddAttribute(8, CssScope);

            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "d-flex align-items-center mb-1");
            builder.AddAttribute(11, CssScope);

            builder.OpenComponent<MudText>(12);
            builder.AddComponentParameter(13, "Class", "fw-bold");
            // Day header: date, working-time model, then the day's target, actual and difference
            // values, all read from the RapportTag.
            builder.AddAttribute(14, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(0, lRapportTag._Datum);
                text.AddContent(1, " ");
                text.AddContent(2, lRapportTag._AZModell);
                text.AddContent(3, " ");
                text.AddContent(4, Strings["Soll"]);
                text.AddContent(5, ": ");
                text.AddContent(6, lRapportTag._Soll);
                text.AddContent(7, " ");
                text.AddContent(8, Strings["Ist"]);
                text.AddContent(9, ": ");
                text.AddContent(10, lRapportTag._Ist);
                text.AddContent(11, " ");
                text.AddContent(12, Strings["Diff"]);
                text.AddContent(13, ".: ");
                text.AddContent(14, lRapportTag._Diff);
            }));
            builder.CloseComponent();

            // The add button appears only when the model allows the day's employee to create or
            // edit bookings and the day has no closing recorded. If either condition fails, no
            // button is rendered at all.
            if (MRModell.DarfBuchungErstellenBearbeiten(lRapportTag.MitarbeiterId) && !lRapportTag.AbschlussVorhanden)
            {
                builder.OpenComponent<MudIconButton>(15);
                builder.AddComponentParameter(16, "Class", "ml-2");
                builder.AddComponentParameter(17, "title", (string)Strings["Buchung hinzufügen"]);
                // Clicking asks the model to create a placeholder booking for this day. The
                // component does not re-render the list itself; the new row shows up on the next
                // render.
                builder.AddComponentParameter(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
                {
                    MRModell.ErzeugePseudoBuchung(lRapportTag);
                }));
                builder.AddComponentParameter(19, "Size", Size.Small);
                builder.AddComponentParameter(20, "Icon", IconHinzufügen);
                builder.AddComponentParameter(21, "Variant", Variant.Filled);
                builder.AddComponentParameter(22, "Color", Color.Primary);
                builder.CloseComponent();
            }

            // Closes the header flex div, so the bookings below sit in the col-auto column under
            // the header.
            builder.CloseElement();

            foreach (BuchungVM lBuchung in lRapportTag.RapportTagBuchungen)
            {
                // The label flag is copied onto the view model during rendering, and RenderBuchung
                // later reads it from there, so this assignment must come before the booking's
                // fragment is created.
                lBuchung.Titelfeldanzeigen = Titelfeldanzeigen;
                // Runs during rendering and before this booking's type select reads
                // MRModell.Buchungsarten, so any change the model makes to that list is visible to
                // the select.
                MRModell.ErgänzeFehlendeBuchungsart(lBuchung?.Buchung.TBuchungsArt);

                builder.OpenComponent<MudTooltip>(23);
                // The whole booking row is wrapped in a tooltip whose text comes from the day, not
                // from the booking.
                builder.AddComponentParameter(24, "Text", lRapportTag.ÄndernVorLetzterAbschlussToolTip);
                // Passes the current day and booking to the fragment; C# foreach variables are
                // fresh per iteration, so each closure keeps its own pair.
                builder.AddAttribute(25, "ChildContent", (RenderFragment)(inhalt => RenderBuchung(inhalt, lRapportTag, lBuchung)));
                builder.CloseComponent();

                // Cleared after the first booking, so every later row in the report renders with
                // empty captions.
                Titelfeldanzeigen = false;
            }

            builder.OpenComponent<MudDivider>(26);
            builder.AddComponentParameter(27, "DividerType", DividerType.FullWidth);
            builder.AddComponentParameter(28, "Class", "my-2 border-dark");
            builder.CloseComponent();

            // The two closes end the col-auto column and the day's row, in the reverse of the
            // order they were opened.
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// One booking row: state image, action menu, start/stop/duration fields, booking type,
    /// comment, optional cost centre, order and work step selects, and an info icon. Every input
    /// writes its new value straight back into the BuchungVM.
    /// </summary>
    private void RenderBuchung(RenderTreeBuilder builder, RapportTag lRapportTag, BuchungVM lBuchung)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex tsz-buchungsrapport-input");
        builder.AddAttribute(2, CssScope);

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "d-flex align-items-center mr-1");
        builder.AddAttribute(5, CssScope);
        builder.OpenComponent<MudImage>(6);
        builder.AddComponentParameter(7, "Height", (int?)18);
        // The state image URL is chosen by IconLogik from the underlying booking record.
        builder.AddComponentParameter(8, "Src", IconLogik.LiefereZustandBildUrl(lBuchung.Buchung));
        builder.AddComponentParameter(9, "Alt", "");
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(10, "\r\n\r\n                                    ");

        builder.OpenComponent<MudTooltip>(11);
        builder.AddComponentParameter(12, "Text", (string)Strings["Aktionen"]);
        // The actions menu sits in a horizontal MudStack under a fixed tooltip caption; its items
        // are built by RenderAktionen.
        builder.AddAttribute(13, "ChildContent", (RenderFragment)(stapel =>
        {
            stapel.OpenComponent<MudStack>(0);
            stapel.AddComponentParameter(1, "Row", true);
            stapel.AddComponentParameter(2, "AlignItems", (AlignItems?)AlignItems.Center);
            stapel.AddComponentParameter(3, "Justify", (Justify?)Justify.FlexStart);
            stapel.AddAttribute(4, "ChildContent", (RenderFragment)(menü => RenderAktionen(menü, lBuchung)));
            stapel.CloseComponent();
        }));
        builder.CloseComponent();

        builder.AddMarkupContent(14, "\r\n\r\n                                    ");
        // Start, stop and duration are plain strings on the view model, so whatever the user types
        // is assigned unchanged. The inputs are disabled whenever the booking reports that it
        // cannot be changed.
        RenderTextFeld(builder, 15, "tsz-start-stop-dauer-container", Titelfeld(lBuchung.Titelfeldanzeigen, Strings["Start"]), !lBuchung.ÄndernMöglich, lBuchung._Kommt, value => lBuchung._Kommt = value);

        builder.AddMarkupContent(16, "\r\n\r\n                                    ");
        RenderTextFeld(builder, 17, "tsz-start-stop-dauer-container", Titelfeld(lBuchung.Titelfeldanzeigen, Strings["Stop"]), !lBuchung.ÄndernMöglich, lBuchung._Geht, value => lBuchung._Geht = value);

        builder.AddMarkupContent(18, "\r\n\r\n                                    ");
        RenderTextFeld(builder, 19, "tsz-start-stop-dauer-container", Titelfeld(lBuchung.Titelfeldanzeigen, Strings["Dauer"]), !lBuchung.ÄndernMöglich, lBuchung._Dauer, value => lBuchung._Dauer = value);

        builder.AddMarkupContent(20, "\r\n\r\n                                    ");

        builder.OpenElement(21, "div");
        builder.AddAttribute(22, "class", "tsz-buchungsart-container");
        builder.AddAttribute(23, CssScope);
        builder.OpenComponent<SelectEinfach<TBuchungsArt>>(24);
        // Booking type offers the model's shared list and does not allow an empty choice, unlike
        // the three optional selects below.
        builder.AddComponentParameter(25, "AuswahlWerte", (ICollection<TBuchungsArt>)MRModell.Buchungsarten);
        builder.AddComponentParameter(26, "KeineIstErlaubt", false);
        builder.AddComponentParameter(27, "KeineText", (string)Strings["<Kein>"]);
        builder.AddComponentParameter(28, "Deaktiviert", !lBuchung.ÄndernMöglich);
        builder.AddComponentParameter(29, "Überschrift", Titelfeld(lBuchung.Titelfeldanzeigen, Strings["Buchungsart"]));
        builder.AddComponentParameter(30, "AnzeigeVariante", Variant.Outlined);
        builder.AddComponentParameter(31, "Wert", lBuchung.BuchungsArt);
        builder.AddComponentParameter(32, "WertChanged", (EventCallback<TBuchungsArt>?)EventCallback.Factory.Create<TBuchungsArt>(this, value => lBuchung.BuchungsArt = value));
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(33, "\r\n\r\n                                    ");
        // The comment field is disabled by the day's ÄndernMöglich, whereas every other input in
        // the row uses the booking's own flag.
        RenderTextFeld(builder, 34, "tsz-kommentar-info-container", Titelfeld(lBuchung.Titelfeldanzeigen, Strings["Kommentar"]), !lRapportTag.ÄndernMöglich, lBuchung.FehlerKommentar, value => lBuchung.FehlerKommentar = value);

        // The model builds the cost centre choices for this specific booking. If the list is
        // empty, the select is left out entirely instead of being shown empty.
        List<TKostenstelle> lKostenstellen = MRModell.KostenstellenInklusiveDieser(lBuchung.Buchung);
        if (lKostenstellen.Any())
        {
            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "class", "tsz-buchungsart-container");
            builder.AddAttribute(37, CssScope);
            builder.OpenComponent<SelectEinfach<TKostenstelle>>(38);
            builder.AddComponentParameter(39, "AuswahlWerte", (ICollection<TKostenstelle>)lKostenstellen);
            builder.AddComponentParameter(40, "Deaktiviert", !lBuchung.ÄndernMöglich);
            // Cost centre, order and work step all allow an empty choice, labelled with the
            // localised none text.
            builder.AddComponentParameter(41, "KeineIstErlaubt", true);
            builder.AddComponentParameter(42, "KeineText", (string)Strings["<Keine>"]);
            builder.AddComponentParameter(43, "Überschrift", Titelfeld(lBuchung.Titelfeldanzeigen, Strings["Kostenstelle"]));
            builder.AddComponentParameter(44, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(45, "Wert", lBuchung.Kostenstelle);
            builder.AddComponentParameter(46, "WertChanged", (EventCallback<TKostenstelle>?)EventCallback.Factory.Create<TKostenstelle>(this, value => lBuchung.Kostenstelle = value));
            builder.CloseComponent();
            builder.CloseElement();
        }

        // Order choices follow the same pattern: built per booking by the model and omitted when
        // empty.
        List<TAuftrag> lAufträge = MRModell.AufträgeInklusiveDiesem(lBuchung.Buchung);
        if (lAufträge.Any())
        {
            builder.OpenElement(47, "div");
            builder.AddAttribute(48, "class", "tsz-buchungsart-container");
            builder.AddAttribute(49, CssScope);
            builder.OpenComponent<SelectEinfach<TAuftrag>>(50);
            builder.AddComponentParameter(51, "AuswahlWerte", (ICollection<TAuftrag>)lAufträge);
            builder.AddComponentParameter(52, "KeineIstErlaubt", true);
            builder.AddComponentParameter(53, "KeineText", (string)Strings["<Kein>"]);
            builder.AddComponentParameter(54, "Deaktiviert", !lBuchung.ÄndernMöglich);
            builder.AddComponentParameter(55, "Überschrift", Titelfeld(lBuchung.Titelfeldanzeigen, Strings["Auftrag"]));
            builder.AddComponentParameter(56, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(57, "Wert", lBuchung.Auftrag);
            builder.AddComponentParameter(58, "WertChanged", (EventCallback<TAuftrag>?)EventCallback.Factory.Create<TAuftrag>(this, value => lBuchung.Auftrag = value));
            builder.CloseComponent();
            builder.CloseElement();
        }

        // Work step choices are handled the same way, per booking and omitted when empty.
        List<TArbeitsschritt> lArbeitsschritte = MRModell.ArbeitsschritteInklusiveDiesem(lBuchung.Buchung);
        if (lArbeitsschritte.Any())
        {
            builder.OpenElement(59, "div");
            builder.AddAttribute(60, "class", "tsz-buchungsart-container");
            builder.AddAttribute(61, CssScope);
            builder.OpenComponent<SelectEinfach<TArbeitsschritt>>(62);
            builder.AddComponentParameter(63, "AuswahlWerte", (ICollection<TArbeitsschritt>)lArbeitsschritte);
            builder.AddComponentParameter(64, "KeineIstErlaubt", true);
            builder.AddComponentParameter(65, "KeineText", (string)Strings["<Kein>"]);
            builder.AddComponentParameter(66, "Deaktiviert", !lBuchung.ÄndernMöglich);
            builder.AddComponentParameter(67, "Überschrift", Titelfeld(lBuchung.Titelfeldanzeigen, Strings["Arbeitsschritt"]));
            builder.AddComponentParameter(68, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(69, "Wert", lBuchung.Arbeitsschritt);
            builder.AddComponentParameter(70, "WertChanged", (EventCallback<TArbeitsschritt>?)EventCallback.Factory.Create<TArbeitsschritt>(this, value => lBuchung.Arbeitsschritt = value));
            builder.CloseComponent();
            builder.CloseElement();
        }

        // The info icon is shown when the booking has either error information or a last-change
        // entry. RenderBuchungHinweis then tests each condition again, so the tooltip shows one or
        // both lines.
        if (MRModell.HatBuchungFehlerInformation(lBuchung.TFehlerArt?.Beschreibung) || MRModell.HatBuchungLetzteÄnderung(lBuchung.LetzteÄnderung))
        {
            builder.OpenElement(71, "div");
            builder.AddAttribute(72, "class", "tsz-aktionsbuttons-container d-flex");
            builder.AddAttribute(73, CssScope);
            builder.OpenComponent<MudTooltip>(74);
            builder.AddAttribute(75, "ChildContent", (RenderFragment)(symbol =>
            {
                symbol.OpenElement(0, "div");
                symbol.AddAttribute(1, "class", "d-flex h-100 w-100 align-items-center");
                symbol.AddAttribute(2, CssScope);
                symbol.OpenComponent<MudIcon>(3);
                symbol.AddComponentParameter(4, "Class", "cursor-pointer");
                symbol.AddComponentParameter(5, "Icon", IconInformation);
                symbol.CloseComponent();
                symbol.CloseElement();
            }));
            // TooltipContent is used instead of Text, so the hint can hold several formatted
            // lines.
            builder.AddAttribute(76, "TooltipContent", (RenderFragment)(hinweis => RenderBuchungHinweis(hinweis, lBuchung)));
            builder.CloseComponent();
            builder.CloseElement();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Action menu with two entries, Visieren and Deaktivieren. Each entry receives the booking as
    /// its value and a predicate over that booking's flag. Clicking hands the booking to the
    /// matching dialog method on the model.
    /// </summary>
    private void RenderAktionen(RenderTreeBuilder builder, BuchungVM lBuchung)
    {
        builder.OpenComponent<MenuIconButton>(0);
        builder.AddComponentParameter(1, "Icon", IconAktionen);
        builder.AddComponentParameter(2, "IstButtonAktiv", true);
        builder.AddComponentParameter(3, "Variante", Variant.Filled);
        builder.AddComponentParameter(4, "Farbe", Color.Primary);
        builder.AddComponentParameter(5, "Klasse", "pt-2");
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(einträge =>
        {
            einträge.OpenComponent<MenuIconButtonMenuItem<BuchungVM>>(0);
            einträge.AddComponentParameter(1, "Wert", lBuchung);
            einträge.AddComponentParameter(2, "Text", (string)Strings["Visieren"]);
            einträge.AddComponentParameter(3, "Icon", IconVisieren);
            einträge.AddComponentParameter(4, "KannAusgeführtWerden", new Func<BuchungVM, bool>(b => b.VisierenMöglich));
            einträge.AddComponentParameter(5, "OnClick", EventCallback.Factory.Create<BuchungVM>(this, MRModell.BuchungVisierenDialogAnzeigen));
            einträge.CloseComponent();

            einträge.AddMarkupContent(6, "\r\n                                                ");

            einträge.OpenComponent<MenuIconButtonMenuItem<BuchungVM>>(7);
            einträge.AddComponentParameter(8, "Wert", lBuchung);
            einträge.AddComponentParameter(9, "Text", (string)Strings["Deaktivieren"]);
            einträge.AddComponentParameter(10, "Icon", IconDeaktivieren);
            einträge.AddComponentParameter(11, "KannAusgeführtWerden", new Func<BuchungVM, bool>(b => b.DeaktivierenMöglich));
            einträge.AddComponentParameter(12, "OnClick", EventCallback.Factory.Create<BuchungVM>(this, MRModell.BuchungDeaktivierenDialogAnzeigen));
            einträge.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Tooltip body for the info icon. It holds a bold information line for the error description
    /// and a line for the last change, each shown only when the model says it is present.
    /// </summary>
    private void RenderBuchungHinweis(RenderTreeBuilder builder, BuchungVM lBuchung)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "text-start");
        builder.AddAttribute(2, CssScope);

        if (MRModell.HatBuchungFehlerInformation(lBuchung.TFehlerArt?.Beschreibung))
        {
            builder.OpenComponent<MudText>(3);
            builder.AddComponentParameter(4, "Class", "fw-bold");
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(0, Strings["Information"]);
                text.AddContent(1, ": ");
                // Null-conditional access, so a booking without an error type prints an empty
                // description instead of throwing.
                text.AddContent(2, lBuchung.TFehlerArt?.Beschreibung);
            }));
            builder.CloseComponent();
        }

        if (MRModell.HatBuchungLetzteÄnderung(lBuchung.LetzteÄnderung))
        {
            builder.OpenComponent<MudText>(6);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(text =>
            {
                text.AddContent(0, Strings["Letzte Änderung"]);
                text.AddContent(1, ": ");
                text.AddContent(2, lBuchung.LetzteÄnderung);
            }));
            builder.CloseComponent();
        }

        builder.CloseElement();
    }

    /// <summary>
    /// Shared builder for the outlined string text fields. OpenRegion gives each call its own
    /// sequence space, so the inner numbers 0 to 10 can repeat on every call without clashing with
    /// the caller's numbers.
    /// </summary>
    private void RenderTextFeld(RenderTreeBuilder builder, int sequence, string containerKlasse, string beschriftung, bool deaktiviert, string wert, Action<string> wertSetzen)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", containerKlasse);
        builder.AddAttribute(2, CssScope);
        builder.OpenComponent<MudTextFieldExtended<string>>(3);
        builder.AddComponentParameter(4, "ShrinkLabel", true);
        builder.AddComponentParameter(5, "Label", beschriftung);
        builder.AddComponentParameter(6, "Disabled", deaktiviert);
        builder.AddComponentParameter(7, "Variant", Variant.Outlined);
        builder.AddComponentParameter(8, "Margin", Margin.Dense);
        builder.AddComponentParameter(9, "Value", wert);
        // ValueChanged wraps the caller's setter lambda, which assigns the typed text to the
        // matching view-model property.
        builder.AddComponentParameter(10, "ValueChanged", EventCallback.Factory.Create<string>(this, wertSetzen));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseRegion();
    }

    /// <summary>
    /// Forwards the model's change notification to the parent through MRModellChanged; the returned
    /// task is not awaited here.
    /// </summary>
    private void DataGridModellGeändert()
    {
        MRModellChanged.InvokeAsync(MRModell);
    }

    /// <summary>
    /// Subscribes once, at initialisation, to whatever model instance is bound at that moment.
    /// </summary>
    protected override void OnInitialized()
    {
        MRModell.Geändert += DataGridModellGeändert;
    }

    /// <summary>
    /// Returns the model's booking type list, or a fresh empty list while no model is set.
    /// </summary>
    public List<Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungsArt> Buchungsarten
    {
        get
        {
            if (MRModell == null)
            {
                return new();
            }

            return MRModell.Buchungsarten;
        }
    }

    /// <summary>
    /// Render-time flag that RenderRapportTage sets and copies onto each booking to decide whether
    /// its inputs show captions.
    /// </summary>
    public bool Titelfeldanzeigen { get; set; } = false;

    /// <summary>
    /// Returns the caption when labels are enabled and an empty string otherwise, so unlabelled
    /// rows keep the same input layout without any text.
    /// </summary>
    public static string Titelfeld(bool pTitelfeldanzeigen, string pAnzuzeigenderText)
    {
        if (pTitelfeldanzeigen)
        {
            return pAnzuzeigenderText;
        }

        return "";
    }

    [Inject] IJSRuntime JSRuntime { get; set; } = null!;
    [Inject] IDialogService DialogService { get; set; } = null!;
}
