/*
 * Renders the order overview page at /Auftraege as a render tree built in code. It shows a title,
 * a command panel, a filter panel and a MudDataGrid of TAuftrag rows. All data and every action
 * come from an AufträgeSeiteModell that Initialisiere creates. Buttons, filters and row menus only
 * forward to model methods or write model properties. The page redraws itself when the model
 * raises Geändert. Nothing is rendered until the model exists. Sequence numbers must stay fixed
 * for each source position so Blazor's diffing can match frames between renders; gaps in the
 * numbering are harmless.
 */
using System.Linq.Expressions;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.StatusAktivInaktivAlleFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SuchtextFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Aufträge;

[Route("/Auftraege")]
public class AufträgeSeite : SeiteBasis
{
    /// <summary>
    /// SVG path markup passed unchanged as the Icon parameter of the command panel buttons and of
    /// the row action buttons and menu items below.
    /// </summary>
    private const string IconAktualisieren = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.690-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";
    private const string IconNeu = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
    private const string IconBearbeiten = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>";
    private const string IconMehr = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>";
    private const string IconLöschen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";
    private const string IconAktivieren = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 4h-3.5l-1-1h-5l-1 1H5v2h14zM6 7v12c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6zm8 7v4h-4v-4H8l4-4 4 4h-2z\"/>";
    private const string IconBericht = "<g><path d=\"M0,0h24v24H0V0z\" fill=\"none\"/></g><g><g><path d=\"M19,3h-4.18C14.4,1.84,13.3,1,12,1S9.6,1.84,9.18,3H5C3.9,3,3,3.9,3,5v14c0,1.1,0.9,2,2,2h14c1.1,0,2-0.9,2-2V5 C21,3.9,20.1,3,19,3z M12,2.75c0.41,0,0.75,0.34,0.75,0.75S12.41,4.25,12,4.25s-0.75-0.34-0.75-0.75S11.59,2.75,12,2.75z M19,19H5 V5h14V19z\"/><polygon points=\"15.08,11.03 12.96,8.91 7,14.86 7,17 9.1,17\"/><path d=\"M16.85,9.27c0.2-0.2,0.2-0.51,0-0.71l-1.41-1.41c-0.2-0.2-0.51-0.2-0.71,0l-1.06,1.06l2.12,2.12L16.85,9.27z\"/></g></g>";

    /// <summary>
    /// Although declared as a parameter, Initialisiere replaces this value with a freshly built
    /// model, so the model a parent passes in does not survive initialisation.
    /// </summary>
    [Parameter]
    public AufträgeSeiteModell? mModell { get; set; }

    [Parameter]
    public EventCallback<AufträgeSeiteModell> AufträgeModellChanged { get; set; }

    /// <summary>
    /// The right this page requires, handed to the SeiteBasis base type through an override.
    /// </summary>
    protected override TSZBerechtigungen.RechtWert BenötigtesRecht => TSZBerechtigungen.RechtWert.Aufträge;

    /// <summary>
    /// Builds the page in one pass. Until the model exists the method returns without adding any
    /// frames, so the first render can be empty.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (mModell == null)
            return;

        // One style function is shared by every data column, so a row's cells all get the same
        // style based on that order's Aktiv flag.
        Func<TAuftrag, string> zeilenStil = o => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.Aktiv);

        builder.OpenComponent<Titel>(0);
        builder.AddComponentParameter(1, "Text", mTSZStrings["Aufträge"]);
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col tsz-auto-größe");
        builder.OpenComponent<BefehlsPanel>(4);
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(panel =>
        {
            panel.OpenComponent<BefehlspanelButton>(6);
            panel.AddComponentParameter(7, "Icon", IconAktualisieren);
            panel.AddComponentParameter(8, "ButtonText", mTSZStrings["Aktualisieren"]);
            panel.AddComponentParameter(9, "ToolTip", mTSZStrings["Aktualisieren"]);
            // Each callback is created with this component as receiver, so Blazor re-renders the
            // page after the model method finishes.
            panel.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.ButtonAktualisieren));
            panel.CloseComponent();

            panel.OpenComponent<BefehlspanelButton>(12);
            panel.AddComponentParameter(13, "Icon", IconNeu);
            panel.AddComponentParameter(14, "ButtonText", mTSZStrings["Neu"]);
            panel.AddComponentParameter(15, "ToolTip", mTSZStrings["Neu"]);
            // Passes null instead of a grid row to the same detail-dialog method that the row
            // actions call with an existing order.
            panel.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => mModell.AuftragDetailDialogAnzeigen(null)));
            panel.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "class", "col tsz-auto-größe");
        builder.OpenComponent<FilterPanel>(19);
        builder.AddAttribute(20, "ChildContent", (RenderFragment)(filter =>
        {
            filter.OpenComponent<SuchtextFilter>(21);
            filter.AddComponentParameter(22, "Suchtext", mModell.SucheText);
            // Only writes the new text back to the model; redrawing the grid relies on the
            // re-render that the receiver-bound callback triggers.
            filter.AddComponentParameter(23, "SuchtextChanged", EventCallback.Factory.Create<string>(this, (string wert) => { mModell.SucheText = wert; }));
            filter.CloseComponent();

            filter.OpenComponent<StatusAktivInaktivAlleFilter>(25);
            // The status filter gets the model's own filter object and works on it directly, with
            // no change callback here.
            filter.AddComponentParameter(26, "FilterModell", mModell.StatusFilterModell);
            filter.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenComponent<MudDataGrid<TAuftrag>>(27);
        // The grid shows the model's collection as it is; the quick filter then decides for each
        // item whether it appears.
        builder.AddComponentParameter(28, "Items", (IEnumerable<TAuftrag>)mModell.Aufträge);
        builder.AddComponentParameter(29, "ColumnResizeMode", ResizeMode.None);
        // MudDataGrid calls SucheFilter once per item to choose the visible rows, so the search
        // text and the status filter take effect through this one predicate.
        builder.AddComponentParameter(30, "QuickFilter", new Func<TAuftrag, bool>(mModell.SucheFilter));
        builder.AddComponentParameter(31, "Hover", true);
        builder.AddComponentParameter(32, "Striped", true);
        builder.AddComponentParameter(33, "Dense", true);
        builder.AddComponentParameter(34, "HorizontalScrollbar", true);
        builder.AddComponentParameter(35, "FixedHeader", true);
        builder.AddComponentParameter(36, "Breakpoint", Breakpoint.None);
        builder.AddComponentParameter(37, "DragDropColumnReordering", false);
        builder.AddComponentParameter(38, "ShowColumnOptions", false);
        // Single sort mode together with AllowUnsorted false means exactly one column is sorted at
        // any time. The number column's ascending InitialDirection is the starting sort.
        builder.AddComponentParameter(39, "SortMode", SortMode.Single);
        builder.AddComponentParameter(40, "AllowUnsorted", false);
        builder.AddComponentParameter(41, "Filterable", false);
        builder.AddComponentParameter(42, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
        builder.AddAttribute(43, "Columns", (RenderFragment)(spalten =>
        {
            spalten.OpenComponent<TemplateColumn<TAuftrag>>(44);
            // Hidden column with d-none on both header and cells; it renders no visible content.
            spalten.AddComponentParameter(45, "Hidden", true);
            spalten.AddComponentParameter(46, "HeaderClass", "d-none");
            spalten.AddComponentParameter(47, "CellClass", "d-none");
            spalten.CloseComponent();

            spalten.OpenComponent<TemplateColumn<TAuftrag>>(49);
            spalten.AddComponentParameter(50, "Title", mTSZStrings["Aktionen"]);
            spalten.AddComponentParameter(51, "HeaderClass", "ps-0");
            spalten.AddComponentParameter(52, "CellClass", "text-nowrap;");
            spalten.AddComponentParameter(53, "Sortable", (bool?)false);
            spalten.AddComponentParameter(54, "Filterable", (bool?)false);
            spalten.AddComponentParameter(55, "ShowColumnOptions", (bool?)false);
            spalten.AddComponentParameter(56, "DragAndDropEnabled", (bool?)false);
            spalten.AddComponentParameter(57, "HeaderStyle", "width: 75px;");
            // For each row the grid passes a CellContext; the outer lambda takes that row's item,
            // and the inner fragment builds the action controls into the cell's builder.
            // ErstelleAktionen's sequence numbers 59 to 104 sit between this column's 58 and the
            // next column's 106.
            spalten.AddComponentParameter(58, "CellTemplate", (RenderFragment<CellContext<TAuftrag>>)(context => zelle => ErstelleAktionen(zelle, context.Item)));
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TAuftrag, string>>(106);
            spalten.AddComponentParameter(107, "Property", (Expression<Func<TAuftrag, string>>)(x => x.Auftragsnummer));
            spalten.AddComponentParameter(108, "Title", mTSZStrings["Nummer"]);
            spalten.AddComponentParameter(109, "InitialDirection", SortDirection.Ascending);
            spalten.AddComponentParameter(110, "CellStyle", "text-align: right");
            // Combined with the fixed right alignment from CellStyle, so inactive rows keep their
            // alignment while taking the inactive style.
            spalten.AddComponentParameter(111, "CellStyleFunc", zeilenStil);
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TAuftrag, string>>(113);
            spalten.AddComponentParameter(114, "Property", (Expression<Func<TAuftrag, string>>)(x => x.Bezeichnung));
            spalten.AddComponentParameter(115, "Title", mTSZStrings["Bezeichnung"]);
            spalten.AddComponentParameter(116, "CellStyleFunc", zeilenStil);
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TAuftrag, string>>(118);
            spalten.AddComponentParameter(119, "Property", (Expression<Func<TAuftrag, string>>)(x => x.ZeitvorgabeFormatiert));
            spalten.AddComponentParameter(120, "Title", mTSZStrings["Zeitvorgabe"]);
            spalten.AddComponentParameter(121, "CellStyle", "text-align: right");
            // The two time columns show preformatted strings and are not sortable, since sorting
            // formatted text would not follow the underlying durations.
            spalten.AddComponentParameter(122, "Sortable", (bool?)false);
            spalten.AddComponentParameter(123, "CellStyleFunc", zeilenStil);
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TAuftrag, string>>(125);
            spalten.AddComponentParameter(126, "Property", (Expression<Func<TAuftrag, string>>)(x => x.ZeitVerwendetFormatiert));
            spalten.AddComponentParameter(127, "Title", mTSZStrings["ZeitVerwendet"]);
            spalten.AddComponentParameter(128, "CellStyle", "text-align: right");
            spalten.AddComponentParameter(129, "Sortable", (bool?)false);
            spalten.AddComponentParameter(130, "CellStyleFunc", zeilenStil);
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TAuftrag, string>>(132);
            spalten.AddComponentParameter(133, "Property", (Expression<Func<TAuftrag, string>>)(x => x.Bemerkungen));
            spalten.AddComponentParameter(134, "Title", mTSZStrings["Bemerkungen"]);
            spalten.AddComponentParameter(135, "CellStyleFunc", zeilenStil);
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TAuftrag, string>>(137);
            spalten.AddComponentParameter(138, "Property", (Expression<Func<TAuftrag, string>>)(x => x.Orgeinheiten));
            spalten.AddComponentParameter(139, "Title", mTSZStrings["Organisationseinheiten"]);
            spalten.AddComponentParameter(140, "CellStyleFunc", zeilenStil);
            spalten.CloseComponent();

            spalten.OpenComponent<PropertyColumn<TAuftrag, string>>(142);
            spalten.AddComponentParameter(143, "Property", (Expression<Func<TAuftrag, string>>)(x => x.LetzteAenderung));
            spalten.AddComponentParameter(144, "Title", mTSZStrings["Letzte Änderung"]);
            spalten.AddComponentParameter(145, "Sortable", (bool?)false);
            spalten.AddComponentParameter(146, "Filterable", (bool?)false);
            spalten.AddComponentParameter(147, "CellStyleFunc", zeilenStil);
            spalten.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Builds one row's controls: a direct edit button plus a menu of edit, delete, activate and
    /// report. Every callback is bound to the given order.
    /// </summary>
    private void ErstelleAktionen(RenderTreeBuilder builder, TAuftrag auftrag)
    {
        builder.OpenComponent<MudStack>(59);
        builder.AddComponentParameter(60, "Row", true);
        builder.AddComponentParameter(61, "AlignItems", (AlignItems?)AlignItems.Center);
        builder.AddComponentParameter(62, "Justify", (Justify?)Justify.FlexStart);
        builder.AddComponentParameter(63, "Spacing", 1);
        builder.AddAttribute(64, "ChildContent", (RenderFragment)(stapel =>
        {
            stapel.OpenComponent<MudIconButton>(65);
            stapel.AddComponentParameter(66, "title", mTSZStrings["Bearbeiten"]);
            // The edit button captures this row's auftrag in its closure. The menu items instead
            // receive the order as Wert and use callbacks that take a TAuftrag.
            stapel.AddComponentParameter(67, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => mModell.AuftragDetailDialogAnzeigen(auftrag)));
            stapel.AddComponentParameter(68, "Size", Size.Small);
            stapel.AddComponentParameter(69, "Icon", IconBearbeiten);
            stapel.AddComponentParameter(70, "Color", Color.Primary);
            stapel.AddComponentParameter(71, "Variant", Variant.Filled);
            stapel.CloseComponent();

            stapel.OpenComponent<MenuIconButton>(73);
            stapel.AddComponentParameter(74, "Icon", IconMehr);
            stapel.AddComponentParameter(75, "IstButtonAktiv", true);
            stapel.AddComponentParameter(76, "Variante", Variant.Filled);
            stapel.AddComponentParameter(77, "Farbe", Color.Primary);
            stapel.AddAttribute(78, "ChildContent", (RenderFragment)(menu =>
            {
                menu.OpenComponent<MenuIconButtonMenuItem<TAuftrag>>(79);
                menu.AddComponentParameter(80, "Wert", auftrag);
                menu.AddComponentParameter(81, "Text", mTSZStrings["Bearbeiten"]);
                menu.AddComponentParameter(82, "Icon", IconBearbeiten);
                // Bearbeiten gets no KannAusgeführtWerden predicate, unlike the three items after
                // it.
                menu.AddComponentParameter(83, "OnClick", EventCallback.Factory.Create<TAuftrag>(this, new Action<TAuftrag>(mModell.AuftragDetailDialogAnzeigen)));
                menu.CloseComponent();

                menu.OpenComponent<MenuIconButtonMenuItem<TAuftrag>>(85);
                menu.AddComponentParameter(86, "Wert", auftrag);
                menu.AddComponentParameter(87, "Text", mTSZStrings["Löschen"]);
                menu.AddComponentParameter(88, "Icon", IconLöschen);
                // Löschen and Bericht use IstAuftragAktiv as their predicate and Aktivieren uses
                // its negation. For any one order, Löschen and Aktivieren therefore get opposite
                // results: an active order offers delete and report, an inactive one offers
                // activate.
                menu.AddComponentParameter(89, "KannAusgeführtWerden", new Func<TAuftrag, bool>(mModell.IstAuftragAktiv));
                menu.AddComponentParameter(90, "OnClick", EventCallback.Factory.Create<TAuftrag>(this, new Action<TAuftrag>(mModell.AuftragLöschen)));
                menu.CloseComponent();

                menu.OpenComponent<MenuIconButtonMenuItem<TAuftrag>>(92);
                menu.AddComponentParameter(93, "Wert", auftrag);
                menu.AddComponentParameter(94, "Text", mTSZStrings["Aktivieren"]);
                menu.AddComponentParameter(95, "Icon", IconAktivieren);
                // The lambda reads mModell when the menu item evaluates it, not when the fragment
                // is built.
                menu.AddComponentParameter(96, "KannAusgeführtWerden", new Func<TAuftrag, bool>(v => !mModell.IstAuftragAktiv(v)));
                menu.AddComponentParameter(97, "OnClick", EventCallback.Factory.Create<TAuftrag>(this, new Action<TAuftrag>(mModell.AuftragAktiveren)));
                menu.CloseComponent();

                menu.OpenComponent<MenuIconButtonMenuItem<TAuftrag>>(99);
                menu.AddComponentParameter(100, "Wert", auftrag);
                menu.AddComponentParameter(101, "Text", mTSZStrings["Bericht"]);
                menu.AddComponentParameter(102, "Icon", IconBericht);
                menu.AddComponentParameter(103, "KannAusgeführtWerden", new Func<TAuftrag, bool>(mModell.IstAuftragAktiv));
                menu.AddComponentParameter(104, "OnClick", EventCallback.Factory.Create<TAuftrag>(this, new Action<TAuftrag>(mModell.ErstelleBerichtAuftagsblätter)));
                menu.CloseComponent();
            }));
            stapel.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Creates the model from the base page's context, strings, dialog and progress services. It
    /// then subscribes to Geändert so later model changes redraw the page.
    /// </summary>
    protected override void Initialisiere()
    {
        mModell = new(mKontext, mTSZStrings, mDialogService, mFortschrittService);
        mModell.Geändert += ModellHatGeändert;
        // Queues a StateHasChanged through the renderer's dispatcher from a background task
        // without awaiting it, so the page renders again now that mModell is set and
        // BuildRenderTree no longer returns early.
        Task.Run(async () => { await this.InvokeAsync(StateHasChanged); });
    }

    /// <summary>
    /// Handler for the model's Geändert event. InvokeAsync moves StateHasChanged onto the
    /// renderer's dispatcher, which it must run on, so the event may be raised from any thread; the
    /// returned task is not awaited.
    /// </summary>
    private void ModellHatGeändert()
    {
        this.InvokeAsync(StateHasChanged);
    }
}
