/*
 * Builds the holiday calendar page by hand as a Blazor render tree: a title, a command panel with
 * refresh and new buttons, a search filter, and a MudDataGrid of TFeiertagsKalender rows. All data
 * and actions live in a FeiertagskalenderSeiteModell that Initialisiere creates from the base
 * class's services. The page re-renders whenever the model raises Geändert. Buttons and menu
 * entries only forward to model methods, passing either null (for a new entry) or the row's item.
 * The model's SucheFilter is handed to the grid as QuickFilter, and the grid filters rows with it
 * using the SucheText that the filter component writes back.
 */
using System.Linq.Expressions;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender;

/// <summary>
/// The page is served under the route /Feiertage.
/// </summary>
[Route("/Feiertage")]
public class FeiertagskalenderSeite : SeiteBasis
{
    /// <summary>
    /// SVG path markup, passed as the Icon parameter to the panel buttons, the row icon button and
    /// the menu entries.
    /// </summary>
    private const string IconAktualisieren = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";
    private const string IconNeu = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
    private const string IconBearbeiten = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>";
    private const string IconMehr = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>";
    private const string IconLöschen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";
    private const string IconDuplizieren = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M16 1H4c-1.1 0-2 .9-2 2v14h2V3h12V1zm-1 4l6 6v10c0 1.1-.9 2-2 2H7.99C6.89 23 6 22.1 6 21l.01-14c0-1.1.89-2 1.99-2h7zm-1 7h5.5L14 6.5V12z\"/>";

    /// <summary>
    /// Initialisiere assigns a new instance here, replacing any value that was set from outside
    /// before it ran.
    /// </summary>
    [Parameter]
    public FeiertagskalenderSeiteModell Modell { get; set; }

    [Parameter]
    public EventCallback<FeiertagskalenderSeiteModell> ModellChanged { get; set; }

    /// <summary>
    /// This is the right the SeiteBasis base class is told this page requires.
    /// </summary>
    protected override RechtWert BenötigtesRecht => RechtWert.Stammdaten;

    /// <summary>
    /// The model gets the context, localized strings, dialog service and progress service from the
    /// base class. The page subscribes before the Task.Run queues one extra render through
    /// InvokeAsync, so that render and any later change events all reach StateHasChanged on the
    /// renderer's context.
    /// </summary>
    protected override void Initialisiere()
    {
        Modell = new FeiertagskalenderSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
        Modell.Geändert += ModellHatGeändert;
        _ = Task.Run(async () =>
        {
            await InvokeAsync(StateHasChanged);
        });
    }
    /// <summary>
    /// Geändert may fire from any thread, so StateHasChanged is marshalled through InvokeAsync. The
    /// returned task is not awaited.
    /// </summary>
    void ModellHatGeändert()
    {
        InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Nothing is rendered while Modell is null. Sequence numbers are fixed literals so that
    /// Blazor's diff matches the same elements on every render.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (Modell == null)
            return;

        builder.OpenComponent<Allgemein.Titel.Titel>(0);
        builder.AddComponentParameter(1, "Text", mTSZStrings["Feiertagskalender"]);
        builder.CloseComponent();

        // The BefehlsPanel receives its buttons as a ChildContent fragment, built lazily by
        // ErstelleBefehle when the panel renders.
        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col tsz-auto-größe");
        builder.OpenComponent<Allgemein.BefehlsPanel.BefehlsPanel>(4);
        builder.AddComponentParameter(5, "ChildContent", new RenderFragment(ErstelleBefehle));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "col tsz-auto-größe");
        builder.OpenComponent<Allgemein.FilterPanel.FilterPanel>(8);
        builder.AddComponentParameter(9, "ChildContent", new RenderFragment(ErstelleFilter));
        builder.CloseComponent();
        builder.CloseElement();

        // Items is the model's collection. QuickFilter is called once per row to decide
        // visibility, so changing SucheText changes the visible rows on the next render.
        builder.OpenComponent<MudDataGrid<TFeiertagsKalender>>(10);
        builder.AddComponentParameter(11, "Items", Modell.Feiertagskalender);
        builder.AddComponentParameter(12, "ColumnResizeMode", ResizeMode.None);
        builder.AddComponentParameter(13, "SortMode", SortMode.Single);
        // With single sort mode and unsorted not allowed, clicking a sorted header toggles its
        // direction instead of clearing it. The Name column starts ascending.
        builder.AddComponentParameter(14, "AllowUnsorted", false);
        builder.AddComponentParameter(15, "Filterable", false);
        builder.AddComponentParameter(16, "QuickFilter", new Func<TFeiertagsKalender, bool>(Modell.SucheFilter));
        builder.AddComponentParameter(17, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
        builder.AddComponentParameter(18, "HorizontalScrollbar", true);
        builder.AddComponentParameter(19, "FixedHeader", true);
        builder.AddComponentParameter(20, "Breakpoint", Breakpoint.None);
        builder.AddComponentParameter(21, "Dense", true);
        builder.AddComponentParameter(22, "Hover", true);
        builder.AddComponentParameter(23, "Striped", true);
        builder.AddComponentParameter(24, "ShowColumnOptions", false);
        builder.AddComponentParameter(25, "DragDropColumnReordering", false);
        builder.AddComponentParameter(26, "Columns", new RenderFragment(ErstelleSpalten));
        builder.CloseComponent();
    }

    /// <summary>
    /// Both buttons use this page as the EventCallback receiver, so Blazor re-renders this
    /// component after the model method returns.
    /// </summary>
    private void ErstelleBefehle(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Allgemein.BefehlsPanel.BefehlspanelButton>(0);
        builder.AddComponentParameter(1, "Icon", IconAktualisieren);
        builder.AddComponentParameter(2, "ButtonText", mTSZStrings["Aktualisieren"]);
        builder.AddComponentParameter(3, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.ButtonAktualisieren));
        builder.CloseComponent();

        builder.OpenComponent<Allgemein.BefehlsPanel.BefehlspanelButton>(4);
        builder.AddComponentParameter(5, "Icon", IconNeu);
        builder.AddComponentParameter(6, "ButtonText", mTSZStrings["Neu"]);
        builder.AddComponentParameter(7, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
        {
            // Passing null asks the model's detail dialog for a new calendar; the row actions pass
            // an existing item instead.
            Modell.FeiertagskalenderDetailDialogAnzeigen(null);
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// This is a two-way binding: the component shows Modell.SucheText and writes edits straight
    /// back. Because the callback's receiver is this page, the page re-renders afterwards and the
    /// grid re-evaluates SucheFilter.
    /// </summary>
    private void ErstelleFilter(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Allgemein.SuchtextFilter.SuchtextFilter>(0);
        builder.AddComponentParameter(1, "Suchtext", Modell.SucheText);
        builder.AddComponentParameter(2, "SuchtextChanged", EventCallback.Factory.Create<string>(this, (string wert) =>
        {
            Modell.SucheText = wert;
        }));
        builder.CloseComponent();
    }

    private void ErstelleSpalten(RenderTreeBuilder builder)
    {
        // This first column has no content and is suppressed twice: by Hidden and by the d-none
        // class on both header and cell.
        builder.OpenComponent<TemplateColumn<TFeiertagsKalender>>(0);
        builder.AddComponentParameter(1, "Hidden", true);
        builder.AddComponentParameter(2, "HeaderClass", "d-none");
        builder.AddComponentParameter(3, "CellClass", "d-none");
        builder.CloseComponent();

        // The actions column has a fixed 75px header and no sorting, filtering, hiding or column
        // options. Each cell is built by ErstelleAktionen.
        builder.OpenComponent<TemplateColumn<TFeiertagsKalender>>(4);
        builder.AddComponentParameter(5, "Title", mTSZStrings["Aktionen"]);
        builder.AddComponentParameter(6, "CellClass", "ps-0");
        builder.AddComponentParameter(7, "HeaderClass", "text-nowrap;");
        builder.AddComponentParameter(8, "Sortable", false);
        builder.AddComponentParameter(9, "Filterable", false);
        builder.AddComponentParameter(10, "Hideable", false);
        builder.AddComponentParameter(11, "ShowColumnOptions", false);
        builder.AddComponentParameter(12, "HeaderStyle", "width: 75px;");
        builder.AddComponentParameter(13, "CellTemplate", new RenderFragment<CellContext<TFeiertagsKalender>>(ErstelleAktionen));
        builder.CloseComponent();

        // The expression serves both as the cell value and as the sort key. Because SortMode is
        // Single, this is the column the grid sorts by when it first loads.
        Expression<Func<TFeiertagsKalender, string>> nameEigenschaft = x => x.Name;
        builder.OpenComponent<PropertyColumn<TFeiertagsKalender, string>>(14);
        builder.AddComponentParameter(15, "Property", nameEigenschaft);
        builder.AddComponentParameter(16, "Title", mTSZStrings["Name"]);
        builder.AddComponentParameter(17, "InitialDirection", SortDirection.Ascending);
        builder.AddComponentParameter(18, "HeaderStyle", "width: 200px;");
        builder.CloseComponent();

        // LetzteAenderung is bound as a string, and sorting is disabled for it.
        Expression<Func<TFeiertagsKalender, string>> änderungEigenschaft = x => x.LetzteAenderung;
        builder.OpenComponent<PropertyColumn<TFeiertagsKalender, string>>(19);
        builder.AddComponentParameter(20, "Property", änderungEigenschaft);
        builder.AddComponentParameter(21, "Title", mTSZStrings["Letzte Änderung"]);
        builder.AddComponentParameter(22, "Sortable", false);
        builder.AddComponentParameter(23, "Filterable", false);
        builder.CloseComponent();
    }

    /// <summary>
    /// Returns a fragment for one row. The closures capture context.Item, so each row's buttons and
    /// menu entries act on that row's calendar.
    /// </summary>
    private RenderFragment ErstelleAktionen(CellContext<TFeiertagsKalender> context) => builder =>
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Row", true);
        builder.AddComponentParameter(2, "AlignItems", AlignItems.Center);
        builder.AddComponentParameter(3, "Justify", Justify.FlexStart);
        builder.AddComponentParameter(4, "Spacing", 1);
        builder.AddComponentParameter(5, "ChildContent", new RenderFragment(inhalt =>
        {
            // The direct edit button and the menu's first entry call the same model method with
            // the same item.
            inhalt.OpenComponent<MudIconButton>(0);
            inhalt.AddComponentParameter(1, "title", mTSZStrings["Bearbeiten"]);
            inhalt.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () =>
            {
                Modell.FeiertagskalenderDetailDialogAnzeigen(context.Item);
            }));
            inhalt.AddComponentParameter(3, "Size", Size.Small);
            inhalt.AddComponentParameter(4, "Icon", IconBearbeiten);
            inhalt.AddComponentParameter(5, "Color", Color.Primary);
            inhalt.AddComponentParameter(6, "Variant", Variant.Filled);
            inhalt.CloseComponent();

            inhalt.OpenComponent<Allgemein.MenuIconButton.MenuIconButton>(7);
            inhalt.AddComponentParameter(8, "Icon", IconMehr);
            inhalt.AddComponentParameter(9, "IstButtonAktiv", true);
            inhalt.AddComponentParameter(10, "Variante", Variant.Filled);
            inhalt.AddComponentParameter(11, "Farbe", Color.Primary);
            inhalt.AddComponentParameter(12, "ChildContent", new RenderFragment(menü =>
            {
                // The sequence arguments 0, 1 and 2 become region numbers inside MenüEintrag. They
                // need to be distinct only among themselves.
                MenüEintrag(menü, 0, context.Item, mTSZStrings["Bearbeiten"], IconBearbeiten, Modell.FeiertagskalenderDetailDialogAnzeigen);
                MenüEintrag(menü, 1, context.Item, mTSZStrings["Löschen"], IconLöschen, Modell.LöscheFeiertagskalender);
                MenüEintrag(menü, 2, context.Item, mTSZStrings["Duplizieren"], IconDuplizieren, Modell.FeiertagskalenderDuplizieren);
            }));
            inhalt.CloseComponent();
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// OpenRegion gives each call its own sequence space, so the inner literals 0 to 4 can repeat
    /// across the three entries without confusing the diff. The item is passed as Wert, and aktion
    /// is wrapped as a typed EventCallback that is invoked with whatever TFeiertagsKalender the
    /// menu item reports on click.
    /// </summary>
    private void MenüEintrag(RenderTreeBuilder builder, int sequenz, TFeiertagsKalender wert, string text, string icon, Action<TFeiertagsKalender> aktion)
    {
        builder.OpenRegion(sequenz);
        builder.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<TFeiertagsKalender>>(0);
        builder.AddComponentParameter(1, "Wert", wert);
        builder.AddComponentParameter(2, "Text", text);
        builder.AddComponentParameter(3, "Icon", icon);
        builder.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<TFeiertagsKalender>(this, aktion));
        builder.CloseComponent();
        builder.CloseRegion();
    }
}
