/*
 * Renders the annual overview page: a title, a command panel with a refresh button and a print
 * button, a filter panel, and a data grid of JahresÜbersichtsDatensatz rows. The grid has a
 * booking-type column, one column per month and a year total. All page state lives in
 * JahresübersichtSeiteModell, which Initialisiere creates from the base class's context, strings
 * and progress service. The render tree reads the model's filter sub-models, row list, row-class
 * function and grouping flag, and the model's AktualisiereSeite event calls StateHasChanged to
 * redraw. The checkbox switches per-employee grouping on and off, and Dispose releases the model
 * after the base class.
 */
using System.Linq.Expressions;

using Cytanex.TimeSafeZeiterfassung.Common.Daten;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.DruckenBefehlsButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ZeitFilterJahr;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Jahresübersicht;

#region Partial class

/// <summary>
/// Jahresübersicht Blazor Component
/// </summary>
[Route("/Jahresuebersicht")]
public partial class JahresübersichtSeite : SeiteBasis, IDisposable
{
    #region Fields

    private JahresübersichtSeiteModell? mModell;

    #endregion //Fields

    #region Methods
    /// <summary>
    /// Kongrolliert das Rendern der Komponente
    /// </summary>
    /// <param name="__builder"></param>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Until Initialisiere has created the model, the page renders nothing. Every later step
        // and lambda dereferences mModell without another check, so this guard must stay first.
        if (mModell is null)
        {
            return;
        }

        __builder.OpenComponent<Titel>(0);
        __builder.AddComponentParameter(1, "Text", mTSZStrings["Jahresübersicht"]);
        __builder.CloseComponent();

        // The literal integers are render-tree sequence numbers that match frames between renders.
        // Each must stay unique and unchanged for its position; gaps are allowed, but reusing one
        // within this method would confuse the diff.
        __builder.OpenElement(2, "div");
        __builder.AddAttribute(3, "class", "col tsz-auto-größe");
        __builder.OpenComponent<BefehlsPanel>(5);
        __builder.AddAttribute(6, "ChildContent", (RenderFragment)(__builder2 =>
        {
            __builder2.OpenComponent<BefehlspanelButton>(7);
            __builder2.AddComponentParameter(8, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>");
            __builder2.AddComponentParameter(9, "ButtonText", mTSZStrings["Aktualisieren"]);
            // Binding the callback to this component makes Blazor re-render the page after
            // ButtonAktualisieren finishes, in addition to any AktualisiereSeite notification
            // raised by the model.
            __builder2.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.ButtonAktualisieren));
            __builder2.AddComponentParameter(11, "ToolTip", mTSZStrings["Aktualisieren"]);
            __builder2.CloseComponent();
            __builder2.OpenComponent<DruckenBefehlsButton>(13);
            __builder2.CloseComponent();
        }));
        __builder.CloseComponent();
        __builder.CloseElement();

        __builder.OpenElement(14, "div");
        __builder.AddAttribute(15, "class", "col tsz-auto-größe");
        __builder.OpenComponent<FilterPanel>(17);
        __builder.AddAttribute(18, "ChildContent", (RenderFragment)(__builder2 =>
        {
            __builder2.OpenComponent<ZeitFilterJahr>(19);
            // The year filter and the employee/unit multi-select get their own sub-models from the
            // page model, so the filter selections live in the page model rather than in this
            // component.
            __builder2.AddComponentParameter(20, "ZFModell", mModell.ZFModellJahr);
            __builder2.CloseComponent();
            __builder2.OpenComponent<MitarbeiterOrgEinheitenMehrfach>(22);
            __builder2.AddComponentParameter(23, "MOFModell", mModell.MFModell);
            __builder2.AddComponentParameter(24, "Class", "tsz-mitarbeiter-filter-container");
            __builder2.CloseComponent();
            __builder2.OpenElement(26, "div");
            __builder2.AddAttribute(27, "class", "col-auto d-flex align-items-end");
            __builder2.OpenComponent<MudCheckBox<bool>>(29);
            __builder2.AddComponentParameter(30, "Label", mTSZStrings["Daten pro Mitarbeiter anzeigen"]);
            __builder2.AddComponentParameter(31, "Value", mModell.DatenJeMitarbeiterAnzeigen);
            // Writing the checkbox value back to the model and re-rendering this page is what
            // turns the Grouping parameter of the first grid column on or off.
            __builder2.AddComponentParameter(32, "ValueChanged", EventCallback.Factory.Create<bool>(this, (bool __value) => mModell.DatenJeMitarbeiterAnzeigen = __value));
            __builder2.CloseComponent();
            __builder2.CloseElement();
        }));
        __builder.CloseComponent();
        __builder.CloseElement();

        // Sorting, filtering, column hiding, column reordering and virtualization are all turned
        // off. Grouping is enabled, groups start expanded, and up to 100 rows are shown per page.
        __builder.OpenComponent<MudDataGrid<JahresÜbersichtsDatensatz>>(33);
        __builder.AddComponentParameter(34, "Striped", true);
        __builder.AddComponentParameter(35, "Bordered", true);
        __builder.AddComponentParameter(36, "Items", mModell.JahresÜbersichtDatenListe);
        __builder.AddComponentParameter(37, "Hideable", false);
        __builder.AddComponentParameter(38, "Filterable", false);
        __builder.AddComponentParameter(39, "Virtualize", false);
        __builder.AddComponentParameter(40, "DragDropColumnReordering", false);
        __builder.AddComponentParameter(41, "Dense", true);
        __builder.AddComponentParameter(42, "Hover", true);
        __builder.AddComponentParameter(43, "ShowFilterIcons", false);
        __builder.AddComponentParameter(44, "SortMode", SortMode.None);
        __builder.AddComponentParameter(45, "ShowColumnOptions", false);
        __builder.AddComponentParameter(46, "Groupable", true);
        __builder.AddComponentParameter(47, "GroupExpanded", true);
        __builder.AddComponentParameter(48, "ShowMenuIcon", true);
        __builder.AddComponentParameter(49, "RowsPerPage", 100);
        __builder.AddComponentParameter(50, "Class", "tsz-print-container tsz-jahresübersicht-erstespaltenbreite tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
        __builder.AddComponentParameter(51, "FixedHeader", true);
        __builder.AddComponentParameter(52, "Square", true);
        __builder.AddComponentParameter(53, "Breakpoint", Breakpoint.None);
        // Per-row CSS classes are decided by the model's function, not by this component.
        __builder.AddComponentParameter(54, "RowClassFunc", mModell.RowClassFunc);
        __builder.AddAttribute(55, "Columns", (RenderFragment)(__builder2 =>
        {
            __builder2.OpenComponent<PropertyColumn<JahresÜbersichtsDatensatz, string>>(56);
            __builder2.AddComponentParameter(57, "Property", (Expression<Func<JahresÜbersichtsDatensatz, string>>)(x => x.BuchungsArt));
            __builder2.AddComponentParameter(58, "Title", mTSZStrings["Buchungsart"]);
            // When DatenJeMitarbeiterAnzeigen is true, rows are grouped by _groupBy, that is by
            // each record's Name. The GroupTemplate prints that key in bold as the group header.
            // When the flag is false, the grid stays flat.
            __builder2.AddComponentParameter(59, "Grouping", mModell.DatenJeMitarbeiterAnzeigen);
            __builder2.AddComponentParameter(60, "GroupBy", _groupBy);
            __builder2.AddAttribute(61, "GroupTemplate", (RenderFragment<GroupDefinition<JahresÜbersichtsDatensatz>>)(context => __builder3 =>
            {
                __builder3.OpenElement(62, "span");
                __builder3.AddAttribute(63, "style", "font-weight:bold");
                __builder3.AddContent(65, context.Grouping.Key);
                __builder3.CloseElement();
            }));
            __builder2.CloseComponent();

            // Each call uses sequence numbers sequenz through sequenz+5, so the start values step
            // by 7. For example, 67 uses 67–72 and 74 starts the next column; the year column at
            // 151 ends at 156, before the hidden column's 158. Adding or reordering columns must
            // keep these ranges from overlapping.
            FügeMonatsSpalteHinzu(__builder2, 67, x => x.Jan, "Jan");
            FügeMonatsSpalteHinzu(__builder2, 74, x => x.Feb, "Feb");
            FügeMonatsSpalteHinzu(__builder2, 81, x => x.Mar, "Mar");
            FügeMonatsSpalteHinzu(__builder2, 88, x => x.Apr, "Apr");
            FügeMonatsSpalteHinzu(__builder2, 95, x => x.Mai, "Mai");
            FügeMonatsSpalteHinzu(__builder2, 102, x => x.Jun, "Jun");
            FügeMonatsSpalteHinzu(__builder2, 109, x => x.Jul, "Jul");
            FügeMonatsSpalteHinzu(__builder2, 116, x => x.Aug, "Aug");
            FügeMonatsSpalteHinzu(__builder2, 123, x => x.Sep, "Sep");
            FügeMonatsSpalteHinzu(__builder2, 130, x => x.Okt, "Okt");
            FügeMonatsSpalteHinzu(__builder2, 137, x => x.Nov, "Nov");
            FügeMonatsSpalteHinzu(__builder2, 144, x => x.Dez, "Dez");
            // The year total uses the same right-aligned layout as the months; its title key is
            // Jahr.
            FügeMonatsSpalteHinzu(__builder2, 151, x => x.Jahr, "Jahr");

            // This template column has no content and is hidden twice: through Hidden and through
            // d-none on its header and cells.
            __builder2.OpenComponent<TemplateColumn<JahresÜbersichtsDatensatz>>(158);
            __builder2.AddComponentParameter(159, "Hidden", true);
            __builder2.AddComponentParameter(160, "HeaderClass", "d-none");
            __builder2.AddComponentParameter(161, "CellClass", "d-none");
            __builder2.CloseComponent();
        }));
        __builder.CloseComponent();
    }

    /// <summary>
    /// Fügt eine rechtsbündige Wertspalte mit übersetztem Titel hinzu
    /// </summary>
    private void FügeMonatsSpalteHinzu(RenderTreeBuilder builder, int sequenz, Expression<Func<JahresÜbersichtsDatensatz, string>> eigenschaft, string titel)
    {
        // Occupies six consecutive sequence numbers starting at sequenz; callers must leave that
        // range free.
        builder.OpenComponent<PropertyColumn<JahresÜbersichtsDatensatz, string>>(sequenz);
        // The cast gives the boxed value the nullable bool type of the column's Hideable
        // parameter.
        builder.AddComponentParameter(sequenz + 1, "Hideable", (bool?)false);
        builder.AddComponentParameter(sequenz + 2, "Class", "tsz-jahresübersicht-headerspalten");
        builder.AddComponentParameter(sequenz + 3, "CellClass", "text-end");
        builder.AddComponentParameter(sequenz + 4, "Property", eigenschaft);
        // titel is used as a lookup key in mTSZStrings, so the heading is whatever the string
        // table holds for keys such as Jan or Jahr.
        builder.AddComponentParameter(sequenz + 5, "Title", mTSZStrings[titel]);
        builder.CloseComponent();
    }

    /// <summary>
    /// Geben die gewünschte Berechtigung zurück
    /// </summary>
    protected override RechtWert BenötigtesRecht => RechtWert.Jahresübersicht;

    #region Abstract

    /// <summary>
    /// Initialisiert die Basisklasse. Muss als erstes in der Initialisierungsmethode der abgeleiteten Klasse aufgerufen werden.
    /// </summary>
    protected override void Initialisiere()
    {
        // The render guard in BuildRenderTree depends on this assignment.
        mModell = new JahresübersichtSeiteModell(mKontext, mTSZStrings, mFortschrittService);

        // Lets the model request a redraw whenever its data or state changes outside a UI event.
        mModell.AktualisiereSeite += StateHasChanged;
    }

    /// <summary>
    /// Disposed das Modell
    /// </summary>
    public override void Dispose()
    {
        // The base class is disposed first, then the model. The null-conditional covers a page
        // disposed before Initialisiere ran.
        base.Dispose();

        mModell?.Dispose();
    }

    #endregion //Abstract

    /// <summary>
    /// Group Filter, das sicherstellt, dass für jeden Mitarbeiter ein eigener Block entsteht.
    /// Falls DatenJeMitarbeiterAnzeigen true ist, wird pro Mitarbeiter ein eigener Block gebildet.
    /// Falls false, wird nicht gruppiert.
    /// </summary>
    private Func<JahresÜbersichtsDatensatz, object> _groupBy = (x) => x.Name;
    #endregion Methods
}

#endregion //Partial class
