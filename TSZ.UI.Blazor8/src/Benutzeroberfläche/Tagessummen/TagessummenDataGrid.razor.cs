/*
 * Renders a MudBlazor data grid of daily totals (TTagessumme) entirely in C# through
 * BuildRenderTree, and delegates items, sorting, row styling and actions to the
 * TagessummenDataGridModell parameter. SpaltenAufbauen builds the columns. Titles and visibility
 * of the balance columns come from the system settings in the injected context. A row expands into
 * a child area with two action buttons and a nested BuchungenDataGrid, but only when the model
 * allows bookings for that day. After OnInitialized subscribes to the model's Geändert event,
 * every change re-raises the model through the changed callback and re-renders the grid.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Text.Json;
using TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen;
using TSZ.UI.Blazor8.Logik;


namespace TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen
{
    /// <summary>
    /// Hand-written component with no markup; every element, column and child row is emitted by the
    /// render-tree methods below, so layout changes happen here and not in a .razor template.
    /// </summary>
    public class TagessummenDataGrid : ComponentBase
    {
        #region Services

        [Inject]
        NavigationManager mNavigationManager { get; set; }

        /// <summary>
        /// Localized text lookup indexed by key, used for column titles, button labels and the
        /// empty-grid message.
        /// </summary>
        [Inject]
        TSZStrings Strings { get; set; }

        #endregion

        #region Darstellung

        /// <summary>
        /// SVG markup passed as StartIcon to the button that opens the single-booking dialog in the
        /// child row.
        /// </summary>
        private const string IconNeu = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";

        /// <summary>
        /// SVG markup for the start icon of the multiple-booking button in the child row.
        /// </summary>
        private const string IconMehrfachBuchung = "<g><rect fill=\"none\" height=\"24\" width=\"24\"/></g><g><path d=\"M14,10H3v2h11V10z M14,6H3v2h11V6z M18,14v-4h-2v4h-4v2h4v4h2v-4h4v-2H18z M3,16h7v-2H3V16z\"/></g>";

        /// <summary>
        /// Sequence numbers 0 to 27 are fixed literals and must stay unique and stable between
        /// renders so the diffing can match frames; inserting a parameter means choosing a new
        /// number, not renumbering by position.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
        {
            pBuilder.OpenComponent<MudDataGrid<TTagessumme>>(0);
            pBuilder.AddComponentParameter(1, "Items", TSDGModell.Tagessummen);
            pBuilder.AddComponentParameter(2, "Groupable", true);
            pBuilder.AddComponentParameter(3, "GroupExpanded", TSDGModell.GruppenAufklappen);
            pBuilder.AddComponentParameter(4, "ColumnResizeMode", ResizeMode.None);
            pBuilder.AddComponentParameter(5, "SortMode", SortMode.Single);
            pBuilder.AddComponentParameter(6, "AllowUnsorted", false);
            // With single sort mode and AllowUnsorted false, a sorted column only toggles between
            // ascending and descending and never returns to the unsorted order.
            pBuilder.AddComponentParameter(7, "SortDefinitions", TSDGModell.SortDefinitionen);
            // Filtering is off, so FilterMode and FilterCaseSensitivity only take effect if
            // Filterable is switched on.
            pBuilder.AddComponentParameter(8, "Filterable", false);
            pBuilder.AddComponentParameter(9, "FilterMode", DataGridFilterMode.ColumnFilterRow);
            pBuilder.AddComponentParameter(10, "FilterCaseSensitivity", DataGridFilterCaseSensitivity.CaseInsensitive);
            pBuilder.AddComponentParameter(11, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
            pBuilder.AddComponentParameter(12, "HorizontalScrollbar", true);
            pBuilder.AddComponentParameter(13, "FixedHeader", true);
            pBuilder.AddComponentParameter(14, "Breakpoint", Breakpoint.None);
            pBuilder.AddComponentParameter(15, "Dense", true);
            pBuilder.AddComponentParameter(16, "Hover", true);
            pBuilder.AddComponentParameter(17, "Striped", true);
            pBuilder.AddComponentParameter(18, "ShowColumnOptions", false);
            pBuilder.AddComponentParameter(19, "DragDropColumnReordering", false);
            // The grid calls both functions per row with the item and its row index; the model
            // alone decides class and inline style.
            pBuilder.AddComponentParameter(20, "RowClassFunc", new Func<TTagessumme, int, string>(TSDGModell.LiefereCSSKlasse));
            pBuilder.AddComponentParameter(21, "RowStyleFunc", new Func<TTagessumme, int, string>(TSDGModell.LiefereZeilenStil));
            pBuilder.AddComponentParameter(22, "HeaderClass", "z-20");
            pBuilder.AddComponentParameter(23, "RowClass", "tsz-tagessumme-row");
            pBuilder.AddAttribute(24, "Columns", (RenderFragment)SpaltenAufbauen);
            // Nested fragments get their own frame list, so their sequence numbers restart at 0
            // without clashing with the outer ones.
            pBuilder.AddAttribute(25, "NoRecordsContent", (RenderFragment)(b =>
            {
                b.OpenComponent<MudText>(0);
                b.AddAttribute(1, "ChildContent", (RenderFragment)(t => t.AddContent(0, Strings["KeineDatenVorhanden"])));
                b.CloseComponent();
            }));
            // Only the item is taken from the cell context; KindZeileAufbauen writes nothing when
            // bookings cannot be shown for that day.
            pBuilder.AddAttribute(26, "ChildRowContent", (RenderFragment<CellContext<TTagessumme>>)(kontext => b => KindZeileAufbauen(b, kontext.Item)));
            // Stores the rendered grid instance in the model so the model can work with the grid
            // directly; the model only has this instance once this capture has run.
            pBuilder.AddComponentReferenceCapture(27, wert => TSDGModell.Grid = (MudDataGrid<TTagessumme>)wert);
            pBuilder.CloseComponent();
        }

        /// <summary>
        /// The order of the calls below is the column order on screen.
        /// </summary>
        private void SpaltenAufbauen(RenderTreeBuilder pBuilder)
        {
            // Hidden and carrying d-none on header and cells, so this column takes no visible
            // space.
            pBuilder.OpenComponent<TemplateColumn<TTagessumme>>(0);
            pBuilder.AddComponentParameter(1, "Hidden", true);
            pBuilder.AddComponentParameter(2, "HeaderClass", "d-none");
            pBuilder.AddComponentParameter(3, "CellClass", "d-none");
            pBuilder.CloseComponent();

            pBuilder.OpenComponent<HierarchyColumn<TTagessumme>>(4);
            // Negates the same check KindZeileAufbauen uses, so the expand button is disabled
            // exactly when the child row would be empty.
            pBuilder.AddComponentParameter(5, "ButtonDisabledFunc", new Func<TTagessumme, bool>(x => !TSDGModell.BuchungenKönnenAngezeigtWerden(x)));
            pBuilder.CloseComponent();

            pBuilder.OpenComponent<TemplateColumn<TTagessumme>>(6);
            pBuilder.AddComponentParameter(7, "Sortable", (bool?)false);
            pBuilder.AddAttribute(8, "CellTemplate", (RenderFragment<CellContext<TTagessumme>>)(kontext => b =>
            {
                b.OpenComponent<MudImage>(0);
                b.AddComponentParameter(1, "Height", (int?)18);
                // The state icon URL is derived per item by IconLogik; the empty Alt leaves screen
                // readers nothing to announce.
                b.AddComponentParameter(2, "Src", IconLogik.LiefereZustandBildUrl(kontext.Item));
                b.AddComponentParameter(3, "Alt", "");
                b.CloseComponent();
            }));
            pBuilder.CloseComponent();

            // The employee column is hidden but grouping by cMitarbeiter still applies, so rows
            // are grouped per employee and each group header shows only the key in a styled span;
            // GruppenAufklappen from the model sets whether groups start expanded.
            pBuilder.OpenComponent<PropertyColumn<TTagessumme, string>>(9);
            pBuilder.AddComponentParameter(10, "Property", (Expression<Func<TTagessumme, string>>)(x => x.cMitarbeiter));
            pBuilder.AddComponentParameter(11, "Hidden", true);
            pBuilder.AddComponentParameter(12, "HeaderClass", "optionsspalte-einblenden");
            pBuilder.AddComponentParameter(13, "Title", Strings["Mitarbeiter"]);
            pBuilder.AddComponentParameter(14, "Grouping", true);
            pBuilder.AddComponentParameter(15, "GroupBy", new Func<TTagessumme, object>(x => x.cMitarbeiter));
            pBuilder.AddComponentParameter(16, "GroupTemplate", (RenderFragment<GroupDefinition<TTagessumme>>)(gruppe => b =>
            {
                b.OpenElement(0, "span");
                b.AddAttribute(1, "class", "tsz-GridGruppierungsElement");
                b.AddContent(2, gruppe.Grouping.Key);
                b.CloseElement();
            }));
            pBuilder.CloseComponent();

            // Sortable with InitialDirection descending, so the newest day is listed first by
            // default.
            pBuilder.OpenComponent<PropertyColumn<TTagessumme, DateTime>>(17);
            pBuilder.AddComponentParameter(18, "Property", (Expression<Func<TTagessumme, DateTime>>)(x => x.Datum));
            pBuilder.AddComponentParameter(19, "HeaderClass", "optionsspalte-einblenden");
            pBuilder.AddComponentParameter(20, "Title", Strings["Datum"]);
            pBuilder.AddComponentParameter(21, "Format", DatumsFormat.VollesFormatMitWochenTag);
            pBuilder.AddComponentParameter(22, "InitialDirection", SortDirection.Descending);
            pBuilder.AddComponentParameter(23, "Sortable", (bool?)true);
            pBuilder.CloseComponent();

            // Each helper call gets one outer sequence number (24 to 37) and opens a region, so
            // the helpers can number their own frames from 0.
            SaldoSpalteHinzufügen(pBuilder, 24, x => x._SollZeit, Strings["Sollzeit"]);
            SaldoSpalteHinzufügen(pBuilder, 25, x => x._IstZeit, Strings["Istzeit"]);
            SaldoSpalteHinzufügen(pBuilder, 26, x => x._Differenz, Strings["Differenz"]);
            // The ZK1 and ZK2 titles come from system settings; the ZK2 call passes false for
            // pZentriert, so that column keeps default alignment.
            SaldoSpalteHinzufügen(pBuilder, 27, x => x._GleitzeitSaldo, this.mKontext.GD.SystemEinstellungen.ZK1Bezeichnung);
            SaldoSpalteHinzufügen(pBuilder, 28, x => x._UrlaubsSaldo, this.mKontext.GD.SystemEinstellungen.ZK2Bezeichnung, false);
            // When the setting is off, region 29 is simply not emitted; the regions keep the
            // surrounding columns diffed correctly anyway.
            if (Ferien100ProzSichtbar)
            {
                SaldoSpalteHinzufügen(pBuilder, 29, x => x._UrlaubsSaldo100Proz, Ferien100ProzÜberschrift, false);
            }
            // For ZK3 to ZK7 the Sichtbar flag is inverted into Hidden: a flag of false hides the
            // column, yet the column is still part of the grid definition.
            SaldoSpalteHinzufügen(pBuilder, 30, x => x._ÜberzeitSaldo, this.mKontext.GD.SystemEinstellungen.ZK3Bezeichnung, true, Invert(TSDGModell.Kontext.GD.SystemEinstellungen.ZK3Sichtbar));
            SaldoSpalteHinzufügen(pBuilder, 31, x => x._ZK4Saldo, TSDGModell.Kontext.GD.SystemEinstellungen.ZK4Bezeichnung, true, Invert(TSDGModell.Kontext.GD.SystemEinstellungen.ZK4Sichtbar));
            SaldoSpalteHinzufügen(pBuilder, 32, x => x._ZK5Saldo, TSDGModell.Kontext.GD.SystemEinstellungen.ZK5Bezeichnung, true, Invert(TSDGModell.Kontext.GD.SystemEinstellungen.ZK5Sichtbar));
            SaldoSpalteHinzufügen(pBuilder, 33, x => x._ZK6Saldo, TSDGModell.Kontext.GD.SystemEinstellungen.ZK6Bezeichnung, true, Invert(TSDGModell.Kontext.GD.SystemEinstellungen.ZK6Sichtbar));
            SaldoSpalteHinzufügen(pBuilder, 34, x => x._ZK7Saldo, TSDGModell.Kontext.GD.SystemEinstellungen.ZK7Bezeichnung, true, Invert(TSDGModell.Kontext.GD.SystemEinstellungen.ZK7Sichtbar));
            // The rest-time column is emitted only when ZK1RuhezeitAnzeigen is set.
            if (RuhezeitSichtbar)
            {
                SaldoSpalteHinzufügen(pBuilder, 35, x => x._Ruhezeit, Strings["Ruhezeit"]);
            }

            TextSpalteHinzufügen(pBuilder, 36, Strings["Bemerkung"], x => x.Bemerkung);
            TextSpalteHinzufügen(pBuilder, 37, Strings["Arbeitszeitregel"], x => x.TTagesprogramm.Name);
        }

        /// <summary>
        /// Adds one non-sortable string column bound to pEigenschaft inside its own region;
        /// pZentriert adds text-center to header and cells and pVersteckt is passed straight to
        /// Hidden.
        /// </summary>
        private static void SaldoSpalteHinzufügen(RenderTreeBuilder pBuilder, int pSequenz, Expression<Func<TTagessumme, string>> pEigenschaft, string pTitel, bool pZentriert = true, bool pVersteckt = false)
        {
            pBuilder.OpenRegion(pSequenz);
            pBuilder.OpenComponent<PropertyColumn<TTagessumme, string>>(0);
            // When centering is off, sequences 1 and 2 are skipped; Blazor only needs the numbers
            // to be ascending within the region, not gapless.
            if (pZentriert)
            {
                pBuilder.AddComponentParameter(1, "HeaderClass", "text-center");
                pBuilder.AddComponentParameter(2, "CellClass", "text-center");
            }
            pBuilder.AddComponentParameter(3, "Sortable", (bool?)false);
            pBuilder.AddComponentParameter(4, "Property", pEigenschaft);
            pBuilder.AddComponentParameter(5, "Hidden", pVersteckt);
            pBuilder.AddComponentParameter(6, "Title", pTitel);
            pBuilder.CloseComponent();
            pBuilder.CloseRegion();
        }

        /// <summary>
        /// Adds a template column whose cell shows the text from pText and repeats the same text as
        /// a tooltip below the cell.
        /// </summary>
        private static void TextSpalteHinzufügen(RenderTreeBuilder pBuilder, int pSequenz, string pTitel, Func<TTagessumme, string> pText)
        {
            pBuilder.OpenRegion(pSequenz);
            pBuilder.OpenComponent<TemplateColumn<TTagessumme>>(0);
            pBuilder.AddComponentParameter(1, "CellClass", "tsz-spalte text-nowrap");
            pBuilder.AddComponentParameter(2, "Title", pTitel);
            pBuilder.AddAttribute(3, "CellTemplate", (RenderFragment<CellContext<TTagessumme>>)(kontext => b =>
            {
                // Computed once per cell, so the tooltip and the visible text always show the same
                // value.
                string text = pText(kontext.Item);
                b.OpenComponent<MudTooltip>(0);
                b.AddComponentParameter(1, "Placement", Placement.Bottom);
                b.AddComponentParameter(2, "Text", text);
                b.AddAttribute(3, "ChildContent", (RenderFragment)(t =>
                {
                    t.OpenComponent<MudText>(0);
                    t.AddAttribute(1, "ChildContent", (RenderFragment)(i => i.AddContent(0, text)));
                    t.CloseComponent();
                }));
                b.CloseComponent();
            }));
            pBuilder.CloseComponent();
            pBuilder.CloseRegion();
        }

        private void KindZeileAufbauen(RenderTreeBuilder pBuilder, TTagessumme pTagessumme)
        {
            // Early return leaves the child row empty for days on which the model does not allow
            // bookings to be shown.
            if (!TSDGModell.BuchungenKönnenAngezeigtWerden(pTagessumme))
            {
                return;
            }

            // The 24px left padding indents the booking area under its parent row.
            pBuilder.OpenElement(0, "div");
            pBuilder.AddAttribute(1, "class", "tsz-frame-child");
            pBuilder.AddAttribute(2, "style", "padding-left:24px");

            pBuilder.OpenElement(3, "div");
            pBuilder.AddAttribute(4, "class", "d-flex flex-row align-content-center gap-4 p-1");
            pBuilder.OpenElement(5, "h5");
            pBuilder.AddContent(6, Strings["Buchungen"]);
            pBuilder.CloseElement();

            pBuilder.OpenElement(7, "div");

            pBuilder.OpenComponent<MudButton>(8);
            // Passing this as receiver makes the component re-render after the handler runs; the
            // lambda captures pTagessumme, so the dialog opens for this row's day.
            pBuilder.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TSDGModell.BuchungErstellenDialogÖffnen(pTagessumme)));
            pBuilder.AddComponentParameter(10, "StartIcon", IconNeu);
            pBuilder.AddComponentParameter(11, "Size", Size.Small);
            pBuilder.AddComponentParameter(12, "Variant", Variant.Filled);
            pBuilder.AddComponentParameter(13, "Color", Color.Primary);
            pBuilder.AddAttribute(14, "ChildContent", (RenderFragment)(b => b.AddContent(0, Strings["Neu"])));
            pBuilder.CloseComponent();

            pBuilder.OpenComponent<MudButton>(15);
            pBuilder.AddComponentParameter(16, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => TSDGModell.MehrfachBuchungErstellenDialogÖffnen(pTagessumme)));
            pBuilder.AddComponentParameter(17, "StartIcon", IconMehrfachBuchung);
            pBuilder.AddComponentParameter(18, "Size", Size.Small);
            pBuilder.AddComponentParameter(19, "Variant", Variant.Filled);
            pBuilder.AddComponentParameter(20, "Color", Color.Primary);
            pBuilder.AddAttribute(21, "ChildContent", (RenderFragment)(b => b.AddContent(0, Strings["MehrfachBuchung"])));
            pBuilder.CloseComponent();

            pBuilder.CloseElement();
            pBuilder.CloseElement();

            // The nested booking grid gets a per-day model from LiefereBEDGModell, requested again
            // each time the child row renders.
            pBuilder.OpenComponent<BuchungenDataGrid>(22);
            pBuilder.AddComponentParameter(23, "BEDGModell", TSDGModell.LiefereBEDGModell(pTagessumme));
            pBuilder.CloseComponent();

            pBuilder.CloseElement();
        }

        #endregion

        #region Binding

        /// <summary>
        /// Die für die Darstellung der Gridansicht erforderlichen Daten und Methoden
        /// </summary>
        [Parameter]
        public TagessummenDataGridModell TSDGModell { get; set;}

        /// <summary>
        /// Für Änderungen am TSDGModell (schickt das neue TSDGModell zurück)
        /// </summary>
        [Parameter]
        public EventCallback<TagessummenDataGridModell> TagessummenDataGridModellChanged { get; set; }

        /// <summary>
        /// TSDGModell must already be set when the component initializes, since the subscription
        /// dereferences it.
        /// </summary>
        protected override void OnInitialized()
        {
            TSDGModell.Geändert += DataGridModellGeändert;
        }

        /// <summary>
        /// Hands the changed model back to the parent through the two-way binding callback, then
        /// re-renders this grid; the callback task is not awaited.
        /// </summary>
        private void DataGridModellGeändert()
        {
            TagessummenDataGridModellChanged.InvokeAsync(TSDGModell);
            StateHasChanged();
        }

        #endregion

        #region Zusatzfeatures Ferien

        /// <summary>
        /// True when the ZK2 setting asks for the 100% reference; it decides whether the extra
        /// holiday column is emitted.
        /// </summary>
        public bool Ferien100ProzSichtbar
        {
            get { return this.mKontext.GD.SystemEinstellungen.ZK2Referenz100ProzAnzeigen; }
        }

        public string Ferien100ProzÜberschrift
        {
            // Appends a fixed suffix to the ZK2 label; for a label "Ferien" the title becomes
            // "Ferien (100%)".
            get { return this.mKontext.GD.SystemEinstellungen.ZK2Bezeichnung + " (100%)"; }
        }
        #endregion

        #region Zusatzfeatures Ruhezeit

        public bool RuhezeitSichtbar
        {
            // Read from the ZK1 setting on every render, so a changed setting affects the columns
            // at the next re-render.
            get { return this.mKontext.GD.SystemEinstellungen.ZK1RuhezeitAnzeigen; }
        }

        #endregion

        /// <summary>
        /// Turns a Sichtbar setting into the value for a column's Hidden parameter: true gives
        /// false and false gives true.
        /// </summary>
        public static bool Invert(bool pWert)
        {
            return !pWert;
        }

        [Inject]
        IJSRuntime JSRuntime { get; set;}

        [Inject]
        IDialogService mDialogService { get; set; }
        /// <summary>
        /// Supplies the system settings used for the ZK1 and ZK2 titles and the optional holiday
        /// and rest-time columns.
        /// </summary>
        [Inject]
        TSZKontext mKontext { get; set; }

    }
}
