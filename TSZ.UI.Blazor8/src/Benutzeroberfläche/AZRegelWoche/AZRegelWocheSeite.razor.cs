/*
 * Renders the /AZRegelnWoche page, which lists weekly working-time rules (TWochenprogramm) in a
 * MudDataGrid with a command panel, a search filter and per-row actions. Initialisiere creates the
 * AZRegelWocheSeiteModell and subscribes to its Geändert event. BuildRenderTree renders nothing
 * until that model exists. The grid's Items, QuickFilter and computed cell texts are read from the
 * model, and every button or menu item forwards to one of its methods. When the model raises
 * Geändert, ModellHatGeändert requests a re-render on the component's dispatcher, so the model's
 * changes reach the grid.
 */
using System.Linq.Expressions;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SuchtextFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelWoche;

/// <summary>
/// The Route attribute makes this component a routable page under /AZRegelnWoche.
/// </summary>
[Route("/AZRegelnWoche")]
public class AZRegelWocheSeite : SeiteBasis
{
    #region Konstanten

    /// <summary>
    /// SVG path markup for the command and action icons. Each string is passed unchanged as the
    /// Icon parameter of a button or menu item.
    /// </summary>
    private const string IconAktualisieren = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";
    private const string IconNeu = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
    private const string IconBearbeiten = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>";
    private const string IconMenu = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>";
    private const string IconLöschen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";
    private const string IconDuplizieren = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M16 1H4c-1.1 0-2 .9-2 2v14h2V3h12V1zm-1 4l6 6v10c0 1.1-.9 2-2 2H7.99C6.89 23 6 22.1 6 21l.01-14c0-1.1.89-2 1.99-2h7zm-1 7h5.5L14 6.5V12z\"/>";

    #endregion

    #region Properties

    /// <summary>
    /// Set by Initialisiere, not read from a parent. BuildRenderTree treats null as not yet
    /// initialised.
    /// </summary>
    [Parameter]
    public AZRegelWocheSeiteModell Modell { get; set; } = null!;

    [Parameter]
    public EventCallback<AZRegelWocheSeiteModell> AZRegelModellChanged { get; set; }

    /// <summary>
    /// Declares Stammdaten as the right this page requires, as the override of the SeiteBasis
    /// member.
    /// </summary>
    protected override RechtWert BenötigtesRecht => RechtWert.Stammdaten;

    #endregion

    #region Events

    protected override void Initialisiere()
    {
        // Builds the model from the base class's context, text lookup, dialog and progress
        // members. Any earlier Modell value is replaced.
        Modell = new AZRegelWocheSeiteModell(mKontext, mTSZStrings, mDialogService,mFortschrittService);
        // Subscribing right after creation means every later Geändert from this model instance
        // reaches ModellHatGeändert.
        Modell.Geändert += ModellHatGeändert;

        // Queues a re-render from a thread-pool task. InvokeAsync moves StateHasChanged back onto
        // the renderer's dispatcher, where it must run. The task is not awaited, so Initialisiere
        // returns before that render happens.
        Task.Run(async () =>
        {
            await InvokeAsync(StateHasChanged);
        });
    }

    #endregion

    #region Darstellung

    /// <summary>
    /// Every sequence number passed to the builder is a fixed literal, so the Blazor diff can match
    /// frames between renders. Numbers 0 to 37 are used here, and BaueSpalten continues from 40.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Until Initialisiere has set Modell, the page renders empty instead of dereferencing null
        // in the parameters below.
        if (Modell == null)
            return;

        builder.OpenComponent<Titel>(0);
        builder.AddComponentParameter(1, "Text", mTSZStrings["Wochen-Arbeitszeitregeln"]);
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col tsz-auto-größe");
        builder.OpenComponent<BefehlsPanel>(4);
        // The command panel's content is an inline RenderFragment holding two buttons,
        // Aktualisieren and Neu.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(panel =>
        {
            panel.OpenComponent<BefehlspanelButton>(6);
            panel.AddComponentParameter(7, "Icon", IconAktualisieren);
            panel.AddComponentParameter(8, "ButtonText", mTSZStrings["Aktualisieren"]);
            // An EventCallback created with this as receiver re-renders this component after the
            // handler completes, so the grid shows whatever ButtonAktualisieren changed.
            panel.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.ButtonAktualisieren));
            panel.CloseComponent();

            panel.OpenComponent<BefehlspanelButton>(10);
            panel.AddComponentParameter(11, "Icon", IconNeu);
            panel.AddComponentParameter(12, "ButtonText", mTSZStrings["Neu"]);
            // Passing null instead of a row opens the detail dialog without an existing rule. The
            // row edit actions call the same method with context.Item.
            panel.AddComponentParameter(13, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Modell.ArbeitszeitRegelDetailDialogAnzeigen(null)));
            panel.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "class", "col tsz-auto-größe");
        builder.OpenComponent<FilterPanel>(16);
        builder.AddAttribute(17, "ChildContent", (RenderFragment)(filter =>
        {
            filter.OpenComponent<SuchtextFilter>(18);
            // Manual two-way binding. The filter shows Modell.SucheText, and the callback writes
            // each edit back to it. The re-render that follows lets the grid apply
            // Modell.SucheFilter again.
            filter.AddComponentParameter(19, "Suchtext", Modell.SucheText);
            filter.AddComponentParameter(20, "SuchtextChanged", EventCallback.Factory.Create<string>(this, wert => Modell.SucheText = wert));
            filter.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenComponent<MudDataGrid<TWochenprogramm>>(21);
        builder.AddComponentParameter(22, "Items", Modell.ArbeitszeitRegeln);
        builder.AddComponentParameter(23, "ColumnResizeMode", ResizeMode.None);
        // Single sort with AllowUnsorted false means a header click toggles one column between
        // ascending and descending and never returns to unsorted order.
        builder.AddComponentParameter(24, "SortMode", SortMode.Single);
        builder.AddComponentParameter(25, "AllowUnsorted", false);
        builder.AddComponentParameter(26, "Filterable", false);
        // A row is kept only if Modell.SucheFilter returns true for it. This is the only
        // filtering, because column filters are turned off.
        builder.AddComponentParameter(27, "QuickFilter", new Func<TWochenprogramm, bool>(Modell.SucheFilter));
        builder.AddComponentParameter(28, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
        builder.AddComponentParameter(29, "HorizontalScrollbar", true);
        builder.AddComponentParameter(30, "FixedHeader", true);
        builder.AddComponentParameter(31, "Breakpoint", Breakpoint.None);
        builder.AddComponentParameter(32, "Dense", true);
        builder.AddComponentParameter(33, "Hover", true);
        builder.AddComponentParameter(34, "Striped", true);
        builder.AddComponentParameter(35, "ShowColumnOptions", false);
        builder.AddComponentParameter(36, "DragDropColumnReordering", false);
        // Columns is a RenderFragment built by BaueSpalten. The grid renders it to learn its
        // column definitions.
        builder.AddAttribute(37, "Columns", (RenderFragment)BaueSpalten);
        builder.CloseComponent();
    }

    /// <summary>
    /// Defines the columns in display order: a hidden column, the action buttons, the name, the
    /// LiefereHöchstarbeitszeit text under the Saldo title, the LiefereEigeneRegel text, and the
    /// last-change text.
    /// </summary>
    private void BaueSpalten(RenderTreeBuilder spalten)
    {
        // PropertyColumn takes its Property as an expression tree, so these selectors are declared
        // as Expression rather than Func.
        Expression<Func<TWochenprogramm, string>> nameSpalte = x => x.Name;
        Expression<Func<TWochenprogramm, string>> letzteÄnderungSpalte = x => x.LetzteAenderung;

        // Marked Hidden and given d-none on both header and cells, so this column takes up no
        // visible space.
        spalten.OpenComponent<TemplateColumn<TWochenprogramm>>(40);
        spalten.AddComponentParameter(41, "Hidden", true);
        spalten.AddComponentParameter(42, "HeaderClass", "d-none");
        spalten.AddComponentParameter(43, "CellClass", "d-none");
        spalten.CloseComponent();

        spalten.OpenComponent<TemplateColumn<TWochenprogramm>>(44);
        spalten.AddComponentParameter(45, "Title", mTSZStrings["Aktionen"]);
        spalten.AddComponentParameter(46, "CellClass", "ps-0");
        spalten.AddComponentParameter(47, "CellStyle", "text-nowrap;");
        spalten.AddComponentParameter(48, "Sortable", false);
        spalten.AddComponentParameter(49, "Filterable", false);
        spalten.AddComponentParameter(50, "ShowColumnOptions", false);
        spalten.AddComponentParameter(51, "Resizable", false);
        spalten.AddComponentParameter(52, "HeaderStyle", "width: 75px;");
        // The cell template is called once per row with a CellContext. Its context.Item, the row's
        // TWochenprogramm, is captured by every callback below, so each button acts on its own
        // row.
        spalten.AddComponentParameter(53, "CellTemplate", (RenderFragment<CellContext<TWochenprogramm>>)(context => zelle =>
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
                // The visible edit button and the Bearbeiten menu item both call
                // ArbeitszeitRegelDetailDialogAnzeigen for the same row. This button captures the
                // row in a closure, while the menu item carries it in Wert.
                stapel.AddComponentParameter(62, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Modell.ArbeitszeitRegelDetailDialogAnzeigen(context.Item)));
                stapel.AddComponentParameter(63, "Size", Size.Small);
                stapel.AddComponentParameter(64, "Icon", IconBearbeiten);
                stapel.AddComponentParameter(65, "Color", Color.Primary);
                stapel.AddComponentParameter(66, "Variant", Variant.Filled);
                stapel.CloseComponent();

                stapel.OpenComponent<MenuIconButton>(67);
                stapel.AddComponentParameter(68, "Icon", IconMenu);
                stapel.AddComponentParameter(69, "IstButtonAktiv", true);
                stapel.AddComponentParameter(70, "Variante", Variant.Filled);
                stapel.AddComponentParameter(71, "Farbe", Color.Primary);
                stapel.AddAttribute(72, "ChildContent", (RenderFragment)(menu =>
                {
                    // Wert carries the row, and OnClick is an EventCallback<TWochenprogramm> built
                    // from a model method that takes a row as its argument.
                    menu.OpenComponent<MenuIconButtonMenuItem<TWochenprogramm>>(73);
                    menu.AddComponentParameter(74, "Wert", context.Item);
                    menu.AddComponentParameter(75, "Text", mTSZStrings["Bearbeiten"]);
                    menu.AddComponentParameter(76, "Icon", IconBearbeiten);
                    menu.AddComponentParameter(77, "OnClick", EventCallback.Factory.Create<TWochenprogramm>(this, Modell.ArbeitszeitRegelDetailDialogAnzeigen));
                    menu.CloseComponent();

                    menu.OpenComponent<MenuIconButtonMenuItem<TWochenprogramm>>(78);
                    menu.AddComponentParameter(79, "Wert", context.Item);
                    menu.AddComponentParameter(80, "Text", mTSZStrings["Löschen"]);
                    menu.AddComponentParameter(81, "Icon", IconLöschen);
                    // Delete entry, bound to Modell.LöscheArbeitszeitRegel with the row's
                    // TWochenprogramm.
                    menu.AddComponentParameter(82, "OnClick", EventCallback.Factory.Create<TWochenprogramm>(this, Modell.LöscheArbeitszeitRegel));
                    menu.CloseComponent();

                    menu.OpenComponent<MenuIconButtonMenuItem<TWochenprogramm>>(83);
                    menu.AddComponentParameter(84, "Wert", context.Item);
                    menu.AddComponentParameter(85, "Text", mTSZStrings["Duplizieren"]);
                    menu.AddComponentParameter(86, "Icon", IconDuplizieren);
                    // Duplicate entry, bound to Modell.ArbeitszeitRegelDuplizieren with the row's
                    // TWochenprogramm.
                    menu.AddComponentParameter(87, "OnClick", EventCallback.Factory.Create<TWochenprogramm>(this, Modell.ArbeitszeitRegelDuplizieren));
                    menu.CloseComponent();
                }));
                stapel.CloseComponent();
            }));
            zelle.CloseComponent();
        }));
        spalten.CloseComponent();

        spalten.OpenComponent<PropertyColumn<TWochenprogramm, string>>(90);
        spalten.AddComponentParameter(91, "Property", nameSpalte);
        spalten.AddComponentParameter(92, "Title", mTSZStrings["Name"]);
        // Ascending on Name gives the grid its starting order. Together with AllowUnsorted false,
        // the grid is always sorted by some column.
        spalten.AddComponentParameter(93, "InitialDirection", SortDirection.Ascending);
        spalten.AddComponentParameter(94, "HeaderStyle", "width: 200px;");
        spalten.CloseComponent();

        spalten.OpenComponent<TemplateColumn<TWochenprogramm>>(95);
        spalten.AddComponentParameter(96, "Title", mTSZStrings["Saldo"]);
        spalten.AddComponentParameter(97, "HeaderStyle", "width: 200px;");
        spalten.AddComponentParameter(98, "CellTemplate", (RenderFragment<CellContext<TWochenprogramm>>)(context => zelle =>
        {
            zelle.OpenComponent<MudText>(99);
            // The cell text is whatever Modell.LiefereHöchstarbeitszeit returns for the row. It is
            // computed again on each render, not read from a property.
            zelle.AddAttribute(100, "ChildContent", (RenderFragment)(text => text.AddContent(101, Modell.LiefereHöchstarbeitszeit(context.Item))));
            zelle.CloseComponent();
        }));
        spalten.CloseComponent();

        spalten.OpenComponent<TemplateColumn<TWochenprogramm>>(102);
        spalten.AddComponentParameter(103, "Title", mTSZStrings["Eigene Regel"]);
        spalten.AddComponentParameter(104, "HeaderStyle", "width: 200px;");
        spalten.AddComponentParameter(105, "CellTemplate", (RenderFragment<CellContext<TWochenprogramm>>)(context => zelle =>
        {
            zelle.OpenComponent<MudText>(106);
            // The cell text is computed per row by Modell.LiefereEigeneRegel, in the same way as
            // the Saldo column.
            zelle.AddAttribute(107, "ChildContent", (RenderFragment)(text => text.AddContent(108, Modell.LiefereEigeneRegel(context.Item))));
            zelle.CloseComponent();
        }));
        spalten.CloseComponent();

        spalten.OpenComponent<PropertyColumn<TWochenprogramm, string>>(109);
        spalten.AddComponentParameter(110, "Property", letzteÄnderungSpalte);
        spalten.AddComponentParameter(111, "Title", mTSZStrings["Letzte Änderung"]);
        // The last-change value is display only. Unlike the name column, it can be neither sorted
        // nor filtered.
        spalten.AddComponentParameter(112, "Sortable", false);
        spalten.AddComponentParameter(113, "Filterable", false);
        spalten.CloseComponent();
    }

    #endregion

    #region Private Methoden

    /// <summary>
    /// Handler for Modell.Geändert. InvokeAsync is used because the event may be raised from code
    /// that is not on the renderer's dispatcher. The returned task is not awaited, so the handler
    /// returns before the re-render runs.
    /// </summary>
    private void ModellHatGeändert()
    {
        InvokeAsync(StateHasChanged);
    }

    #endregion
}
