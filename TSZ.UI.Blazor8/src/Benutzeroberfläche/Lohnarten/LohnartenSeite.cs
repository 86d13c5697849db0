/*
 * Renders the wage-type page: a title, a command panel with refresh and new buttons, a search
 * filter and a MudDataGrid of TLohnart rows, built by hand in BuildRenderTree. All data and
 * actions live in a LohnartenSeiteModell created in Initialisiere from services supplied by
 * SeiteBasis; the page only forwards clicks and search text to it. When the model raises Geändert,
 * the page schedules a re-render on the renderer's dispatcher. Until the model exists the page
 * renders nothing, so Initialisiere must run before any content appears.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Lohnarten;

[Route("/Lohnarten")]
public class LohnartenSeite : SeiteBasis
{
    /// <summary>
    /// SVG path markup passed as the Icon parameter of the refresh button in the command panel; the
    /// entries below serve the new button, the edit actions, the row menu trigger and the delete
    /// menu item.
    /// </summary>
    private const string IconAktualisieren = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";
    private const string IconNeu = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
    private const string IconBearbeiten = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>";
    private const string IconMehr = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>";
    private const string IconLöschen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";

    [Inject]
    private AuthenticationStateProvider? AuthStateProvider { get; set; }

    /// <summary>
    /// Any value supplied from outside is replaced when Initialisiere creates the page's own model.
    /// </summary>
    [Parameter] public LohnartenSeiteModell? mModell { get; set; }
    
    /// <summary>
    /// Names RechtWert.Lohnarten as the permission this page declares to SeiteBasis.
    /// </summary>
    protected override RechtWert BenötigtesRecht => RechtWert.Lohnarten;

    /// <summary>
    /// Creates the model from the base page's context, string table, dialog service and progress
    /// service, and subscribes to its change event before requesting the first render.
    /// </summary>
    protected override void Initialisiere()
    {
        mModell = new LohnartenSeiteModell(mKontext , mTSZStrings, mDialogService ,mFortschrittService );
        mModell.Geändert += ModellHatGeändert;
        // StateHasChanged has to run on the component's dispatcher, so the render request is
        // routed through InvokeAsync from a thread-pool task.
        Task.Run(async() => await InvokeAsync(StateHasChanged));
    }

    /// <summary>
    /// Handler for the model's Geändert event, which may fire outside the render context;
    /// InvokeAsync marshals the re-render onto the component's dispatcher.
    /// </summary>
    private void ModellHatGeändert()
    {
        InvokeAsync(StateHasChanged);
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Without a model none of the content can be built, so the page stays empty until
        // Initialisiere has run; the closures below rely on this guard, hence the null-forgiving
        // accesses.
        if (mModell == null)
        {
            return;
        }

        builder.OpenComponent<Allgemein.Titel.Titel>(0);
        // Page title text comes from the localized string table under the key "Lohnarten", as do
        // all visible labels on this page.
        builder.AddComponentParameter(1, "Text", mTSZStrings["Lohnarten"]);
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col tsz-auto-größe");
        builder.OpenComponent<Allgemein.BefehlsPanel.BefehlsPanel>(4);
        // Each button's click is an EventCallback with this component as receiver and simply
        // delegates to the model.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(panel =>
        {
            panel.OpenComponent<Allgemein.BefehlsPanel.BefehlspanelButton>(6);
            panel.AddComponentParameter(7, "Icon", IconAktualisieren);
            panel.AddComponentParameter(8, "ButtonText", mTSZStrings["Aktualisieren"]);
            panel.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => mModell!.ButtonAktualisieren()));
            panel.CloseComponent();

            panel.OpenComponent<Allgemein.BefehlsPanel.BefehlspanelButton>(11);
            panel.AddComponentParameter(12, "Icon", IconNeu);
            panel.AddComponentParameter(13, "ButtonText", mTSZStrings["Neu"]);
            // Passing null asks the model's detail dialog for a new entry, whereas the edit
            // actions below pass an existing row.
            panel.AddComponentParameter(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => mModell!.LohnartenDetailDialogAnzeigen(null)));
            panel.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "col tsz-auto-größe");
        builder.OpenComponent<Allgemein.FilterPanel.FilterPanel>(17);
        builder.AddAttribute(18, "ChildContent", (RenderFragment)(filter =>
        {
            filter.OpenComponent<Allgemein.SuchtextFilter.SuchtextFilter>(19);
            // Two-way binding by hand: the filter receives the current search text and writes
            // changes straight back into the model's SucheText.
            filter.AddComponentParameter(20, "Suchtext", mModell!.SucheText);
            filter.AddComponentParameter(21, "SuchtextChanged", EventCallback.Factory.Create<string>(this, (string wert) => { mModell!.SucheText = wert; }));
            filter.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        // The grid is given the model's list and a quick filter; MudDataGrid calls SucheFilter for
        // each row, so the SucheText entered above decides which rows are shown.
        builder.OpenComponent<MudDataGrid<TLohnart>>(22);
        // The cast fixes the parameter's static type to IEnumerable<TLohnart> to match the grid's
        // Items parameter.
        builder.AddComponentParameter(23, "Items", (IEnumerable<TLohnart>)mModell.Lohnarten);
        builder.AddComponentParameter(24, "ColumnResizeMode", ResizeMode.None);
        builder.AddComponentParameter(25, "SortMode", SortMode.Single);
        // With single sort mode and unsorted disabled, exactly one column stays sorted and a
        // header click toggles direction instead of clearing the sort.
        builder.AddComponentParameter(26, "AllowUnsorted", false);
        builder.AddComponentParameter(27, "Filterable", false);
        builder.AddComponentParameter(28, "QuickFilter", new Func<TLohnart, bool>(mModell.SucheFilter));
        builder.AddComponentParameter(29, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
        builder.AddComponentParameter(30, "HorizontalScrollbar", true);
        builder.AddComponentParameter(31, "FixedHeader", true);
        builder.AddComponentParameter(32, "Breakpoint", Breakpoint.None);
        builder.AddComponentParameter(33, "Dense", true);
        builder.AddComponentParameter(34, "Hover", true);
        builder.AddComponentParameter(35, "Striped", true);
        builder.AddComponentParameter(36, "ShowColumnOptions", false);
        builder.AddComponentParameter(37, "DragDropColumnReordering", false);
        builder.AddAttribute(38, "Columns", (RenderFragment)(spalten =>
        {
            // A column hidden both by Hidden and by d-none classes on header and cell, so it
            // occupies no visible space.
            spalten.OpenComponent<TemplateColumn<TLohnart>>(39);
            spalten.AddComponentParameter(40, "Hidden", true);
            spalten.AddComponentParameter(41, "HeaderClass", "d-none");
            spalten.AddComponentParameter(42, "CellClass", "d-none");
            spalten.CloseComponent();

            // Action column, fixed at 75px and excluded from sorting, filtering, resizing and the
            // column menu so it stays a plain button cell.
            spalten.OpenComponent<TemplateColumn<TLohnart>>(44);
            spalten.AddComponentParameter(45, "Title", mTSZStrings["Aktionen"]);
            spalten.AddComponentParameter(46, "HeaderClass", "ps-0");
            spalten.AddComponentParameter(47, "CellClass", "text-nowrap;");
            spalten.AddComponentParameter(48, "Sortable", (bool?)false);
            spalten.AddComponentParameter(49, "Filterable", (bool?)false);
            spalten.AddComponentParameter(50, "Resizable", (bool?)false);
            spalten.AddComponentParameter(51, "ShowColumnOptions", (bool?)false);
            spalten.AddComponentParameter(52, "HeaderStyle", "width: 75px;");
            // The cell template receives a CellContext per row; context.Item is the row's
            // TLohnart, captured by the edit button's closure.
            spalten.AddComponentParameter(53, "CellTemplate", (RenderFragment<CellContext<TLohnart>>)(context => zelle =>
            {
                zelle.OpenComponent<MudStack>(54);
                zelle.AddComponentParameter(55, "Row", true);
                zelle.AddComponentParameter(56, "AlignItems", (AlignItems?)AlignItems.Center);
                zelle.AddComponentParameter(57, "Justify", (Justify?)Justify.FlexStart);
                zelle.AddComponentParameter(58, "Spacing", 1);
                zelle.AddAttribute(59, "ChildContent", (RenderFragment)(stapel =>
                {
                    stapel.OpenComponent<MudIconButton>(60);
                    stapel.AddComponentParameter(61, "title", mTSZStrings["Bearbeiten"]);
                    stapel.AddComponentParameter(62, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => mModell!.LohnartenDetailDialogAnzeigen(context.Item)));
                    stapel.AddComponentParameter(63, "Size", Size.Small);
                    stapel.AddComponentParameter(64, "Icon", IconBearbeiten);
                    stapel.AddComponentParameter(65, "Color", Color.Primary);
                    stapel.AddComponentParameter(66, "Variant", Variant.Filled);
                    stapel.CloseComponent();

                    // Overflow menu for the row: each item gets the row as Wert and hands it back
                    // to its OnClick callback as the lohnart argument, so the handlers need no
                    // closure over context.
                    stapel.OpenComponent<Allgemein.MenuIconButton.MenuIconButton>(68);
                    stapel.AddComponentParameter(69, "Icon", IconMehr);
                    stapel.AddComponentParameter(70, "IstButtonAktiv", true);
                    stapel.AddComponentParameter(71, "Variante", Variant.Filled);
                    stapel.AddComponentParameter(72, "Farbe", Color.Primary);
                    stapel.AddAttribute(73, "ChildContent", (RenderFragment)(menü =>
                    {
                        menü.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<TLohnart>>(74);
                        menü.AddComponentParameter(75, "Wert", context.Item);
                        menü.AddComponentParameter(76, "Text", mTSZStrings["Bearbeiten"]);
                        menü.AddComponentParameter(77, "Icon", IconBearbeiten);
                        menü.AddComponentParameter(78, "OnClick", EventCallback.Factory.Create<TLohnart>(this, (TLohnart lohnart) => mModell!.LohnartenDetailDialogAnzeigen(lohnart)));
                        menü.CloseComponent();

                        menü.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<TLohnart>>(80);
                        menü.AddComponentParameter(81, "Wert", context.Item);
                        menü.AddComponentParameter(82, "Text", mTSZStrings["Löschen"]);
                        menü.AddComponentParameter(83, "Icon", IconLöschen);
                        // Deletion is delegated entirely to the model's LöscheLohnart.
                        menü.AddComponentParameter(84, "OnClick", EventCallback.Factory.Create<TLohnart>(this, (TLohnart lohnart) => mModell!.LöscheLohnart(lohnart)));
                        menü.CloseComponent();
                    }));
                    stapel.CloseComponent();
                }));
                zelle.CloseComponent();
            }));
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TLohnart, string>>(86);
            spalten.AddComponentParameter(87, "Property", (System.Linq.Expressions.Expression<Func<TLohnart, string>>)(x => x.Nummer));
            spalten.AddComponentParameter(88, "Title", mTSZStrings["Nummer"]);
            // Nummer is the default sort column, ascending on first render; being a string, it is
            // ordered by text, so for example "10" sorts before "9".
            spalten.AddComponentParameter(89, "InitialDirection", SortDirection.Ascending);
            spalten.AddComponentParameter(90, "Filterable", (bool?)false);
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TLohnart, string>>(92);
            spalten.AddComponentParameter(93, "Property", (System.Linq.Expressions.Expression<Func<TLohnart, string>>)(x => x.Beschreibung));
            spalten.AddComponentParameter(94, "Title", mTSZStrings["Beschreibung"]);
            spalten.AddComponentParameter(95, "Filterable", (bool?)false);
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TLohnart, string>>(97);
            // LetzteAenderung is a string property, so it is shown as formatted text and has
            // sorting disabled.
            spalten.AddComponentParameter(98, "Property", (System.Linq.Expressions.Expression<Func<TLohnart, string>>)(x => x.LetzteAenderung));
            spalten.AddComponentParameter(99, "Title", mTSZStrings["Letzte Änderung"]);
            spalten.AddComponentParameter(100, "Filterable", (bool?)false);
            spalten.AddComponentParameter(101, "Sortable", (bool?)false);
            spalten.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
