/*
 * Builds a page that lists TBuchungsArt records in a MudDataGrid, writing the render tree in C#
 * instead of Razor markup. Initialisiere creates the page model and subscribes to its Geändert
 * event, and every such event makes the page render again. BuildRenderTree lays out a title, a
 * command panel with refresh and new buttons, a filter panel with search text and status filter,
 * and the grid. Panels, columns and cells are emitted by separate methods passed in as
 * RenderFragment delegates. Row and panel actions call into the model, which holds the item list,
 * filter state and dialog handling.
 */
using System.Linq.Expressions;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.BusinessLogik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.StatusAktivInaktivAlleFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SuchtextFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;
using static TSZ.UI.Blazor8.Logik.WebKonstanten;
using static MudBlazor.Colors;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsarten;

[Route("/Buchungsarten")]
public class BuchungsartenSeite : SeiteBasis
{
    /// <summary>
    /// SVG path markup handed unchanged to the Icon parameters of the panel buttons, row buttons
    /// and menu entries; these private constants are used only in this class.
    /// </summary>
    private const string IconAktualisieren = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.690-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";
    private const string IconNeu = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
    private const string IconBearbeiten = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>";
    private const string IconMehr = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>";
    private const string IconLöschen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";
    private const string IconAktivieren = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 4h-3.5l-1-1h-5l-1 1H5v2h14zM6 7v12c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6zm8 7v4h-4v-4H8l4-4 4 4h-2z\"/>";

    /// <summary>
    /// Used both as HeaderStyle and CellStyle, so the headers and cells of the Istzeit and
    /// time-account columns share the same centered alignment.
    /// </summary>
    private const string ZentriertStil = "text-align: center;";
    /// <summary>
    /// Custom numeric format with positive;negative;zero sections. The first two sections contain
    /// no digit placeholder, so a factor prints as its sign only: 2 shows "+", -1 shows "-", and 0
    /// shows "0".
    /// </summary>
    private const string FaktorFormat = "+;-;0";

    [Parameter]
    public BuchungsartenSeiteModell mModell { get; set; }

    // Benötigtes Recht für den Zugriff auf diese Seite.
    protected override RechtWert BenötigtesRecht => RechtWert.Stammdaten;

    /// <summary>
    /// Initialisiert die Seite
    /// </summary>
    protected override void Initialisiere()
    {
        // The model receives the page's context, string table, dialog service and progress
        // service, and it replaces whatever was bound to the mModell parameter.
        mModell = new BuchungsartenSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
        // Every Geändert event from the model now leads to a re-render of this page.
        mModell.Geändert += ModellHatGeändert;
        // Queues one render after initialization from a thread-pool task. InvokeAsync moves
        // StateHasChanged back onto the renderer's dispatcher, where Blazor requires it to run.
        Task.Run(async () =>
        {
            await InvokeAsync(StateHasChanged);
        });
    }

    /// <summary>
    /// Handler for the model's Geändert event. Going through InvokeAsync keeps StateHasChanged on
    /// the dispatcher even if the event is raised elsewhere. The returned task is not awaited, so
    /// the handler returns before the render happens.
    /// </summary>
    void ModellHatGeändert()
    {
        // Die Seite aktualisieren. (Sofortiges Re-Rendering)
        InvokeAsync(StateHasChanged);
    }

    // AuthenticationStateProvider ist ein Service der Auskunft über den Benutzerstatus liefert
    [Inject]
    private AuthenticationStateProvider AuthStateProvider { get; set; } = default!;

    /// <summary>
    /// Sequence numbers are literals so Blazor's diffing can match frames between renders. They
    /// must increase within each builder and stay unchanged for the same position. Gaps such as 5
    /// to 15 leave room for the numbers used by the child fragments, which run on builders of their
    /// own.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Until Initialisiere has created the model, the page renders nothing, because every part
        // below reads from mModell.
        if (mModell == null)
            return;

        builder.OpenComponent<Titel>(0);
        builder.AddComponentParameter(1, "Text", Übersetzung("Buchungsarten"));
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col tsz-auto-größe");
        builder.OpenComponent<BefehlsPanel>(4);
        builder.AddAttribute(5, "ChildContent", new RenderFragment(BefehleRendern));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(15, "div");
        builder.AddAttribute(16, "class", "col tsz-auto-größe");
        builder.OpenComponent<FilterPanel>(17);
        builder.AddAttribute(18, "ChildContent", new RenderFragment(FilterRendern));
        builder.CloseComponent();
        builder.CloseElement();

        // Sorting is single-column with no unsorted state, so a header click only switches between
        // ascending and descending. The built-in column filters are off, and rows are narrowed
        // only through QuickFilter.
        builder.OpenComponent<MudDataGrid<TBuchungsArt>>(25);
        // Passed again on every render, so changes to the model's list reach the grid once the
        // page re-renders.
        builder.AddComponentParameter(26, "Items", mModell.Buchungsarten);
        builder.AddComponentParameter(27, "ColumnResizeMode", ResizeMode.None);
        builder.AddComponentParameter(28, "SortMode", SortMode.Single);
        builder.AddComponentParameter(29, "AllowUnsorted", false);
        builder.AddComponentParameter(30, "Filterable", false);
        // The grid calls SucheFilter for each item and shows only the items for which it returns
        // true.
        builder.AddComponentParameter(31, "QuickFilter", new Func<TBuchungsArt, bool>(mModell.SucheFilter));
        builder.AddComponentParameter(32, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
        builder.AddComponentParameter(33, "HorizontalScrollbar", true);
        builder.AddComponentParameter(34, "FixedHeader", true);
        builder.AddComponentParameter(35, "Breakpoint", Breakpoint.None);
        builder.AddComponentParameter(36, "Dense", true);
        builder.AddComponentParameter(37, "Hover", true);
        builder.AddComponentParameter(38, "Striped", true);
        builder.AddComponentParameter(39, "ShowColumnOptions", false);
        builder.AddComponentParameter(40, "DragDropColumnReordering", false);
        // Added as a RenderFragment, so SpaltenRendern runs inside the grid's own builder when the
        // grid renders its columns.
        builder.AddAttribute(41, "Columns", new RenderFragment(SpaltenRendern));
        builder.CloseComponent();
    }

    /// <summary>
    /// Looks up display text in mTSZStrings by key. Every fixed title and button text on the page
    /// goes through this method.
    /// </summary>
    private string Übersetzung(string schlüssel) => mTSZStrings[schlüssel];

    /// <summary>
    /// The cell style depends only on the item's Aktiv flag, so active and inactive rows can be
    /// told apart in every column that uses this style.
    /// </summary>
    private static string InaktivStil(TBuchungsArt o) => DatenGridZeilenStile.Inaktiv(o.Aktiv);

    /// <summary>
    /// Identity helper. AddComponentParameter takes object, and a bare lambda cannot convert to
    /// object, so this method makes the compiler build a typed expression tree. For example,
    /// Eigenschaft(x =&gt; x.Name) yields Expression&lt;Func&lt;TBuchungsArt, string&gt;&gt;, which
    /// matches PropertyColumn&lt;TBuchungsArt, string&gt;.
    /// </summary>
    private static Expression<Func<TBuchungsArt, TWert>> Eigenschaft<TWert>(Expression<Func<TBuchungsArt, TWert>> ausdruck) => ausdruck;

    /// <summary>
    /// Both buttons send their clicks to the model. Passing this as the receiver binds each
    /// EventCallback to this page.
    /// </summary>
    private void BefehleRendern(RenderTreeBuilder builder)
    {
        builder.OpenComponent<BefehlspanelButton>(6);
        builder.AddComponentParameter(7, "Icon", IconAktualisieren);
        builder.AddComponentParameter(8, "ButtonText", Übersetzung("Aktualisieren"));
        builder.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.ButtonAktualisieren));
        builder.CloseComponent();

        builder.OpenComponent<BefehlspanelButton>(11);
        builder.AddComponentParameter(12, "Icon", IconNeu);
        builder.AddComponentParameter(13, "ButtonText", Übersetzung("Neu"));
        // The same dialog method receives null here and the row item from the edit actions.
        builder.AddComponentParameter(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => mModell.BuchungsartenDialogAnzeigen(null)));
        builder.CloseComponent();
    }

    private void FilterRendern(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SuchtextFilter>(19);
        builder.AddComponentParameter(20, "Suchtext", mModell.SucheText);
        // Writes the new text straight into the model. The grid applies it through QuickFilter
        // when the page renders again.
        builder.AddComponentParameter(21, "SuchtextChanged", EventCallback.Factory.Create<string>(this, (string wert) => mModell.SucheText = wert));
        builder.CloseComponent();

        // The status filter receives the model's filter object itself rather than a value and a
        // change callback.
        builder.OpenComponent<StatusAktivInaktivAlleFilter>(23);
        builder.AddComponentParameter(24, "FilterModell", mModell.StatusFilterModell);
        builder.CloseComponent();
    }

    /// <summary>
    /// Each column component uses its own sequence range. A time-account column takes seven numbers
    /// (sequenz to sequenz + 6), which is why their start values step by 7 or 8.
    /// </summary>
    private void SpaltenRendern(RenderTreeBuilder builder)
    {
        // One delegate is created here and shared by the columns below, instead of one per column.
        var inaktivStil = new Func<TBuchungsArt, string>(InaktivStil);

        // Unsichtbare Spalte
        builder.OpenComponent<TemplateColumn<TBuchungsArt>>(42);
        // Hidden, with d-none on both header and cells, so this column takes no visible space in
        // the grid.
        builder.AddComponentParameter(43, "Hidden", true);
        builder.AddComponentParameter(44, "HeaderClass", "d-none");
        builder.AddComponentParameter(45, "CellClass", "d-none");
        builder.CloseComponent();

        // Aktionen
        builder.OpenComponent<TemplateColumn<TBuchungsArt>>(47);
        // Sorting, filtering, column options and resizing are all switched off, so only the cell
        // template of this column matters.
        builder.AddComponentParameter(48, "Title", Übersetzung("Aktionen"));
        builder.AddComponentParameter(49, "HeaderClass", "ps-0");
        builder.AddComponentParameter(50, "CellClass", "text-nowrap;");
        builder.AddComponentParameter(51, "Sortable", false);
        builder.AddComponentParameter(52, "Filterable", false);
        builder.AddComponentParameter(53, "ShowColumnOptions", false);
        builder.AddComponentParameter(54, "Resizable", false);
        builder.AddComponentParameter(55, "HeaderStyle", "width: 75px;");
        builder.AddComponentParameter(56, "CellTemplate", new RenderFragment<CellContext<TBuchungsArt>>(AktionenZelle));
        builder.CloseComponent();

        builder.OpenComponent<PropertyColumn<TBuchungsArt, string>>(97);
        builder.AddComponentParameter(98, "Property", Eigenschaft(x => x.Kürzel));
        // SortBy uses the null-conditional form, so a null item yields a null sort key instead of
        // an exception.
        builder.AddComponentParameter(99, "SortBy", new Func<TBuchungsArt, object>(x => x?.Kürzel));
        builder.AddComponentParameter(100, "Title", Übersetzung("Kürzel"));
        builder.AddComponentParameter(101, "CellStyleFunc", inaktivStil);
        builder.CloseComponent();

        builder.OpenComponent<PropertyColumn<TBuchungsArt, string>>(103);
        builder.AddComponentParameter(104, "Property", Eigenschaft(x => x.Name));
        builder.AddComponentParameter(105, "Title", Übersetzung("Name"));
        // InitialDirection makes Name the column the grid sorts by, in ascending order, when it is
        // first shown.
        builder.AddComponentParameter(106, "InitialDirection", SortDirection.Ascending);
        builder.AddComponentParameter(107, "CellStyleFunc", inaktivStil);
        builder.CloseComponent();

        builder.OpenComponent<TemplateColumn<TBuchungsArt>>(109);
        // SortBy lets this template column sort by IstZeit, even though its cells render a
        // checkbox instead of the value.
        builder.AddComponentParameter(110, "SortBy", new Func<TBuchungsArt, object>(x => x.IstZeit));
        builder.AddComponentParameter(111, "Title", Übersetzung("Istzeit"));
        builder.AddComponentParameter(112, "HeaderStyle", ZentriertStil);
        builder.AddComponentParameter(113, "CellStyle", ZentriertStil);
        builder.AddComponentParameter(114, "CellStyleFunc", inaktivStil);
        builder.AddComponentParameter(115, "CellTemplate", new RenderFragment<CellContext<TBuchungsArt>>(IstZeitZelle));
        builder.CloseComponent();

        // Zeitkonten
        ZeitkontoSpalteRendern(builder, 121, Eigenschaft(x => x.GleitzeitFaktor), mModell.BezeichnungZK1, null);
        ZeitkontoSpalteRendern(builder, 128, Eigenschaft(x => x.FerienFaktor), mModell.BezeichnungZK2, null);
        ZeitkontoSpalteRendern(builder, 135, Eigenschaft(x => x.ZK3Faktor), mModell.BezeichnungZK3, mModell.IstZK3Sichtbar);
        ZeitkontoSpalteRendern(builder, 143, Eigenschaft(x => x.ZK4Faktor), mModell.BezeichnungZK4, mModell.IstZK4Sichtbar);
        ZeitkontoSpalteRendern(builder, 151, Eigenschaft(x => x.ZK5Faktor), mModell.BezeichnungZK5, mModell.IstZK5Sichtbar);
        ZeitkontoSpalteRendern(builder, 159, Eigenschaft(x => x.ZK6Faktor), mModell.BezeichnungZK6, mModell.IstZK6Sichtbar);
        ZeitkontoSpalteRendern(builder, 167, Eigenschaft(x => x.ZK7Faktor), mModell.BezeichnungZK7, mModell.IstZK7Sichtbar);

        // Farbe
        builder.OpenComponent<TemplateColumn<TBuchungsArt>>(175);
        builder.AddComponentParameter(176, "Title", Übersetzung("Farbe"));
        // The colour comes only from the model's ZellenStilFunktion. The cell template below
        // renders nothing, so the cell shows nothing but its style.
        builder.AddComponentParameter(177, "CellStyleFunc", mModell.ZellenStilFunktion);
        builder.AddComponentParameter(178, "HeaderStyle", "width: 50px;");
        builder.AddComponentParameter(179, "CellTemplate", new RenderFragment<CellContext<TBuchungsArt>>(context => leer => { }));
        builder.CloseComponent();

        builder.OpenComponent<PropertyColumn<TBuchungsArt, string>>(181);
        builder.AddComponentParameter(182, "Property", Eigenschaft(x => x.Orgeinheiten));
        builder.AddComponentParameter(183, "Title", Übersetzung("Organisationseinheiten"));
        builder.AddComponentParameter(184, "CellStyleFunc", inaktivStil);
        builder.CloseComponent();

        // The Lohnart column is left out entirely when the flag is false, rather than being
        // hidden, so it is then absent from the grid's column list.
        if (mModell.LohnartenSichtbar)
        {
            builder.OpenComponent<PropertyColumn<TBuchungsArt, string>>(185);
            builder.AddComponentParameter(186, "Property", Eigenschaft(x => x.TLohnart._Beschreibung));
            // Sorting uses the null-conditional form, so rows without a TLohnart sort as null.
            builder.AddComponentParameter(187, "SortBy", new Func<TBuchungsArt, object>(x => x.TLohnart?._Beschreibung));
            builder.AddComponentParameter(188, "Title", Übersetzung("Lohnart"));
            builder.AddComponentParameter(189, "CellStyleFunc", inaktivStil);
            builder.CloseComponent();
        }

        builder.OpenComponent<PropertyColumn<TBuchungsArt, int>>(190);
        builder.AddComponentParameter(191, "Property", Eigenschaft(x => x.AnteilProz));
        builder.AddComponentParameter(192, "Title", Übersetzung("Anrechnen [%]"));
        builder.AddComponentParameter(193, "CellStyleFunc", inaktivStil);
        builder.CloseComponent();

        builder.OpenComponent<PropertyColumn<TBuchungsArt, string>>(195);
        builder.AddComponentParameter(196, "Property", Eigenschaft(x => x.LetzteAenderung));
        builder.AddComponentParameter(197, "Title", Übersetzung("Letzte Änderung"));
        // The last-change value is shown as text but can be neither sorted nor filtered.
        builder.AddComponentParameter(198, "Sortable", false);
        builder.AddComponentParameter(199, "Filterable", false);
        builder.AddComponentParameter(200, "CellStyleFunc", inaktivStil);
        builder.CloseComponent();
    }

    /// <summary>
    /// Spalte für den Faktor eines Zeitkontos. Ohne Angabe zur Sichtbarkeit ist die Spalte immer sichtbar.
    /// </summary>
    private void ZeitkontoSpalteRendern(RenderTreeBuilder builder, int sequenz, Expression<Func<TBuchungsArt, int>> eigenschaft, string titel, bool? sichtbar)
    {
        // Parameters are added at fixed offsets from sequenz. For example, a call with sequenz 135
        // uses 135 to 141, so the next call must start at 142 or later.
        builder.OpenComponent<PropertyColumn<TBuchungsArt, int>>(sequenz);
        // Without a value, no Hidden parameter is set and the column's default applies. A value of
        // true shows the column, and false sets Hidden to true.
        if (sichtbar.HasValue)
            builder.AddComponentParameter(sequenz + 1, "Hidden", !sichtbar.Value);
        builder.AddComponentParameter(sequenz + 2, "Property", eigenschaft);
        builder.AddComponentParameter(sequenz + 3, "Format", FaktorFormat);
        builder.AddComponentParameter(sequenz + 4, "Title", titel);
        builder.AddComponentParameter(sequenz + 5, "CellStyle", ZentriertStil);
        // Builds a new delegate for each column, unlike the shared one in SpaltenRendern; both
        // point to InaktivStil.
        builder.AddComponentParameter(sequenz + 6, "CellStyleFunc", new Func<TBuchungsArt, string>(InaktivStil));
        builder.CloseComponent();
    }

    /// <summary>
    /// Shows IstZeit as a read-only checkbox. ValueChanged would write a new value back to the row
    /// item, but ReadOnly keeps the box from being toggled in the grid.
    /// </summary>
    private RenderFragment IstZeitZelle(CellContext<TBuchungsArt> context) => builder =>
    {
        builder.OpenComponent<MudCheckBox<bool>>(116);
        builder.AddComponentParameter(117, "ReadOnly", true);
        builder.AddComponentParameter(118, "Value", context.Item.IstZeit);
        builder.AddComponentParameter(119, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool wert) => context.Item.IstZeit = wert));
        builder.CloseComponent();
    };

    /// <summary>
    /// The cell holds a small edit button and a menu button side by side. Both capture
    /// context.Item, so their actions target this row's item.
    /// </summary>
    private RenderFragment AktionenZelle(CellContext<TBuchungsArt> context) => builder =>
    {
        builder.OpenComponent<MudStack>(57);
        builder.AddComponentParameter(58, "Row", true);
        builder.AddComponentParameter(59, "AlignItems", AlignItems.Center);
        builder.AddComponentParameter(60, "Justify", Justify.FlexStart);
        builder.AddComponentParameter(61, "Spacing", 1);
        // The child content is a nested fragment with its own builder (inhalt), so its sequence
        // numbers from 63 on are independent of the outer builder's.
        builder.AddAttribute(62, "ChildContent", new RenderFragment(inhalt =>
        {
            inhalt.OpenComponent<MudIconButton>(63);
            inhalt.AddComponentParameter(64, "title", Übersetzung("Bearbeiten"));
            inhalt.AddComponentParameter(65, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => mModell.BuchungsartenDialogAnzeigen(context.Item)));
            inhalt.AddComponentParameter(66, "Size", Size.Small);
            inhalt.AddComponentParameter(67, "Icon", IconBearbeiten);
            inhalt.AddComponentParameter(68, "Color", Color.Primary);
            inhalt.AddComponentParameter(69, "Variant", Variant.Filled);
            inhalt.CloseComponent();

            inhalt.OpenComponent<MenuIconButton>(71);
            inhalt.AddComponentParameter(72, "Icon", IconMehr);
            inhalt.AddComponentParameter(73, "IstButtonAktiv", true);
            inhalt.AddComponentParameter(74, "Variante", Variant.Filled);
            inhalt.AddComponentParameter(75, "Farbe", Color.Primary);
            // The menu entries are built by MenüEinträgeRendern only when the MenuIconButton
            // renders its child content.
            inhalt.AddAttribute(76, "ChildContent", new RenderFragment(menu => MenüEinträgeRendern(menu, context.Item)));
            inhalt.CloseComponent();
        }));
        builder.CloseComponent();
    };

    /// <summary>
    /// Adds three entries bound to the same item through Wert: edit, delete and activate. Delete
    /// and activate use opposite predicates on IstBuchungsartAktiv. An active item can therefore
    /// only be deleted, and an inactive one can only be activated.
    /// </summary>
    private void MenüEinträgeRendern(RenderTreeBuilder builder, TBuchungsArt buchungsart)
    {
        builder.OpenComponent<MenuIconButtonMenuItem<TBuchungsArt>>(77);
        builder.AddComponentParameter(78, "Wert", buchungsart);
        builder.AddComponentParameter(79, "Text", Übersetzung("Bearbeiten"));
        builder.AddComponentParameter(80, "Icon", IconBearbeiten);
        // Created as EventCallback<TBuchungsArt>, so the model method takes the item as its
        // argument. It is the same dialog method that the row's edit button calls.
        builder.AddComponentParameter(81, "OnClick", EventCallback.Factory.Create<TBuchungsArt>(this, mModell.BuchungsartenDialogAnzeigen));
        builder.CloseComponent();

        builder.OpenComponent<MenuIconButtonMenuItem<TBuchungsArt>>(83);
        builder.AddComponentParameter(84, "Wert", buchungsart);
        builder.AddComponentParameter(85, "Text", Übersetzung("Löschen"));
        builder.AddComponentParameter(86, "Icon", IconLöschen);
        builder.AddComponentParameter(87, "KannAusgeführtWerden", new Func<TBuchungsArt, bool>(mModell.IstBuchungsartAktiv));
        builder.AddComponentParameter(88, "OnClick", EventCallback.Factory.Create<TBuchungsArt>(this, mModell.LöscheBuchungsart));
        builder.CloseComponent();

        builder.OpenComponent<MenuIconButtonMenuItem<TBuchungsArt>>(90);
        builder.AddComponentParameter(91, "Wert", buchungsart);
        builder.AddComponentParameter(92, "Text", Übersetzung("Aktivieren"));
        builder.AddComponentParameter(93, "Icon", IconAktivieren);
        // This is the negation of the delete entry's predicate, so any change to
        // IstBuchungsartAktiv affects both entries at once.
        builder.AddComponentParameter(94, "KannAusgeführtWerden", new Func<TBuchungsArt, bool>(v => !mModell.IstBuchungsartAktiv(v)));
        builder.AddComponentParameter(95, "OnClick", EventCallback.Factory.Create<TBuchungsArt>(this, mModell.BuchungsartAktivieren));
        builder.CloseComponent();
    }
}
