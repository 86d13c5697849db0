/*
 * Renders a planning grid that shows one row per employee and one narrow column per day, and lets
 * the user select cells with the mouse and assign a plan code to them. Initialisiere fills
 * mPlanungen with 50 rows, each holding one Selektion per column index. BuildRenderTree builds a
 * MudDataGrid whose day cells call MouseEnter and MouseDown and take their CSS class from
 * ZellenKlasse. A right click opens the captured MudMenu at the cursor. Its items call
 * LöscheAuswahl or SetzeAuswahlAuf, which act on the selected cells of every row through
 * SelektierteEinträge.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.GridTest;

[Route("/Grid")]
public class Grid : SeiteBasis, IDisposable
{
    /// <summary>
    /// Rows bound to the grid; Initialisiere replaces the list, and every row must hold a Selektion
    /// for each column index the grid renders.
    /// </summary>
    private List<PlanungZeile> mPlanungen = [];
    /// <summary>
    /// Number of day columns; cells read Selektionen[mySpalte] for 0 to AnzahlDienste-1, so a value
    /// above the keys made in Initialisiere would throw KeyNotFoundException.
    /// </summary>
    private int AnzahlDienste = 100;
    /// <summary>
    /// Inline style handed to the context menu; MouseDown writes fixed cursor coordinates here
    /// before opening it.
    /// </summary>
    private string mKontextmenuStyle = "";
    /// <summary>
    /// Filled by the reference capture during rendering, so MouseDown needs at least one completed
    /// render before it can use it.
    /// </summary>
    private MudMenu mKontextmenu;

    /// <summary>
    /// One employee row; its cells live in Selektionen, keyed by zero-based column index.
    /// </summary>
    public class PlanungZeile
    {
        public String Name { get; set; }
        public Dictionary<int, Selektion> Selektionen { get; } = [];

        /// <summary>
        /// State of one cell: whether it is selected and which plan code it shows.
        /// </summary>
        public class Selektion
        {
            public bool Selektiert { get; set; }
            public String Plan { get; set; }
        }

        /// <summary>
        /// With pWert given the flag is set to it, otherwise it flips; e.g. false with no pWert
        /// becomes true, while false with pWert false stays false. An unknown pSpalte throws from
        /// the dictionary indexer.
        /// </summary>
        public void Selektiere(int pSpalte, Nullable<bool> pWert = null)
        {
            Selektion lOder = Selektionen[pSpalte];
            if (pWert.HasValue)
            {
                lOder.Selektiert = pWert.Value;
                return;
            }
            lOder.Selektiert = !lOder.Selektiert;
        }
        /// <summary>
        /// Only the Selektion objects change, not the dictionary, so walking Keys while calling
        /// Selektiere does not break the enumeration.
        /// </summary>
        public void LöscheSelektion()
        {
            foreach (var lKey in Selektionen.Keys)
            {
                Selektiere(lKey, false);
            }
        }
    }

    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel.Titel>(0);
        __builder.AddComponentParameter(1, "Text", "PoC: Planung");
        __builder.CloseComponent();
        __builder.AddMarkupContent(2, "\r\n\r\n");
        __builder.OpenComponent<MudDataGrid<PlanungZeile>>(3);
        __builder.AddComponentParameter(4, "Items", mPlanungen);
        __builder.AddComponentParameter(5, "ColumnResizeMode", ResizeMode.None);
        __builder.AddComponentParameter(6, "Hover", true);
        __builder.AddComponentParameter(7, "Striped", true);
        __builder.AddComponentParameter(8, "Dense", true);
        __builder.AddComponentParameter(9, "HorizontalScrollbar", true);
        __builder.AddComponentParameter(10, "FixedHeader", true);
        __builder.AddComponentParameter(11, "Breakpoint", Breakpoint.None);
        __builder.AddComponentParameter(12, "DragDropColumnReordering", false);
        __builder.AddComponentParameter(13, "ShowColumnOptions", false);
        __builder.AddComponentParameter(14, "SortMode", SortMode.Single);
        __builder.AddComponentParameter(15, "AllowUnsorted", false);
        __builder.AddComponentParameter(16, "Filterable", false);
        __builder.AddComponentParameter(17, "MultiSelection", false);
        __builder.AddComponentParameter(18, "Class", "tsz-print-container tsz-mudDataGrid-ohneScrollbar custom-grid");
        __builder.AddComponentParameter(19, "Style", "user-select: none; -xwebkit-user-drag: none;");
        __builder.AddAttribute(20, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            // The first column is hidden with d-none in both header and cell.
            __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.GridTest.Grid.TypeInference.CreateTemplateColumn_0<TSZ.UI.Blazor8.Benutzeroberfläche.GridTest.Grid.PlanungZeile>(__builder2, 21, null, 22, true, 23, "d-none", 24, "d-none");
            __builder2.AddMarkupContent(25, "\r\n\r\n        ");
            // The Name column starts sorted ascending, so rows appear in employee-name order.
            __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.GridTest.Grid.TypeInference.CreatePropertyColumn_1<TSZ.UI.Blazor8.Benutzeroberfläche.GridTest.Grid.PlanungZeile, string>(__builder2, 26, null, 27, x => x.Name, 28, "Mitarbeiter", 29, SortDirection.Ascending, 30, true);
            for (int lSpalte = 0; lSpalte < AnzahlDienste; lSpalte++)
            {
                // The loop variable is shared by all iterations, so the templates capture this
                // per-iteration copy; without it every cell would read index AnzahlDienste and
                // fail.
                int mySpalte = lSpalte;
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.GridTest.Grid.TypeInference.CreateTemplateColumn_2<TSZ.UI.Blazor8.Benutzeroberfläche.GridTest.Grid.PlanungZeile>(__builder2, 31, null, 32, "max-width: 16px;min-width: 16px", 33, (context) => (__builder3) => {
                    __builder3.OpenElement(34, "div");
                    __builder3.AddAttribute(35, "style", "font-size:9px; text-align:center;white-space: pre-wrap;line-height: normal;color:black;");
                    __builder3.AddContent(36, Überschrift(mySpalte));
                    __builder3.CloseElement();
                }, 37, (context) => (__builder3) => {
                    __builder3.OpenElement(38, "div");
                    // Both handlers receive the row item and the column index of this cell, so
                    // selection state is kept per row and column rather than per DOM element.
                    __builder3.AddAttribute(39, "onmouseenter", EventCallback.Factory.Create<MouseEventArgs>(this, (p) => MouseEnter(p, context.Item, mySpalte)));
                    __builder3.AddAttribute(40, "onmousedown", EventCallback.Factory.Create<MouseEventArgs>(this, (p) => MouseDown(p, context.Item, mySpalte)));
                    __builder3.AddAttribute(41, "class", ZellenKlasse(context.Item, mySpalte));
                    __builder3.AddAttribute(42, "style", "text-align:center; min-height: 20px; width: 100%; overflow: hidden; text-overflow: ellipsis;user-select: none; padding: 2px;-webkit-user-drag: none;");
                    __builder3.AddContent(43, context.Item.Selektionen[mySpalte].Plan);
                    __builder3.CloseElement();
                });
            }
        }));
        __builder.CloseComponent();
        __builder.AddMarkupContent(44, "\r\n\r\n\r\n\r\n");
        __builder.OpenComponent<MudMenu>(45);
        __builder.AddComponentParameter(46, "PositionAtCursor", true);
        __builder.AddComponentParameter(47, "Style", mKontextmenuStyle);
        __builder.AddComponentParameter(48, "Dense", true);
        __builder.AddAttribute(49, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.OpenComponent<MudMenuItem>(50);
            __builder2.AddComponentParameter(51, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, LöscheAuswahl));
            __builder2.AddAttribute(52, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.AddMarkupContent(53, "&lt;Auswahl löschen&gt;");
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(54, "\r\n    ");
            __builder2.OpenComponent<MudMenuItem>(55);
            // An empty string clears the code shown in the selected cells.
            __builder2.AddComponentParameter(56, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetzeAuswahlAuf("")));
            __builder2.AddAttribute(57, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.AddContent(58, "<Kein Dienstplan>");
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(59, "\r\n    ");
            __builder2.OpenComponent<MudMenuItem>(60);
            __builder2.AddComponentParameter(61, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetzeAuswahlAuf("FS")));
            __builder2.AddAttribute(62, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.AddMarkupContent(63, "Frühschicht (FS)");
            }));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(64, "\r\n    ");
            __builder2.OpenComponent<MudMenuItem>(65);
            __builder2.AddComponentParameter(66, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SetzeAuswahlAuf("X")));
            __builder2.AddAttribute(67, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                __builder3.AddContent(68, "Frei (X)");
            }));
            __builder2.CloseComponent();
        }));
        // Stores the rendered MudMenu so MouseDown can close and open it directly.
        __builder.AddComponentReferenceCapture(69, (__value) => {
            mKontextmenu = (MudMenu)__value;
        });
        __builder.CloseComponent();
        __builder.AddMarkupContent(70, "\r\n\r\n\r\n\r\n");
        // Both classes use the same 1px border and padding, differing only in border colour, so
        // toggling a cell does not shift the layout.
        __builder.AddMarkupContent(71, "<style>\r\n    .selektiert {\r\n        border: 1px solid #1976d2;\r\n        border-radius: 2px;\r\n        padding: 1px;\r\n        /* background-color: #e3f2fd; */\r\n    }\r\n\r\n    .nichtselektiert {\r\n        border: 1px solid #FFFFFF;\r\n        border-radius: 2px;\r\n        padding: 1px;\r\n        /* background-color: #e3f2fd; */\r\n    }\r\n\r\n    .custom-grid .mud-table-cell {\r\n        padding: 1px !important; /* oder 0px, je nach Wunsch */\r\n    }\r\n</style>");
    }

    /// <summary>
    /// Right level that SeiteBasis receives for this page.
    /// </summary>
    protected override RechtWert BenötigtesRecht => RechtWert.System;

    /// <summary>
    /// Builds 50 rows named Mitarbeiter 00 to Mitarbeiter 49 through the 00 format; each row gets
    /// AnzahlDienste cells, all unselected with plan FS.
    /// </summary>
    protected override void Initialisiere()
    {
        mPlanungen = [];
        for (int i = 0; i < 50; i++)
        {
            PlanungZeile lZeile = new() { Name = $"Mitarbeiter {i:00}" };
            for (int mySpalte1 = 0; mySpalte1 < AnzahlDienste; mySpalte1++)
            {
                lZeile.Selektionen.Add(mySpalte1, new() { Selektiert = false, Plan = "FS" });
            }
            mPlanungen.Add(lZeile);
        }

    }

    /// <summary>
    /// Column 0 is today and column n is n days later; the short weekday and dd.MM are
    /// culture-formatted, and MarkupString lets the br tag render as a line break instead of
    /// escaped text.
    /// </summary>
    private MarkupString Überschrift(int pSpalte)
    {
        DateTime lDatum = DateTime.Today.AddDays(pSpalte);
        String lTag = lDatum.ToString("ddd");
        String lDatumStr = lDatum.ToString("dd.MM");
        return new MarkupString($"{lTag},<br/>{lDatumStr}");
    }

    /// <summary>
    /// Buttons is a bitmask, and 1 means only the primary button is held. Dragging with the left
    /// button held, or hovering with Ctrl down, toggles each cell entered, so re-entering a cell
    /// deselects it again.
    /// </summary>
    private async Task MouseEnter(MouseEventArgs pMausStatus, PlanungZeile pZeile, int pSpalte)
    {
        await Task.CompletedTask;
        if (!pMausStatus.CtrlKey && pMausStatus.Buttons != 1)
        {
            return;
        }

        pZeile.Selektiere(pSpalte);
    }
    /// <summary>
    /// Picks the CSS class defined in the page's style block from the cell's flag.
    /// </summary>
    private String ZellenKlasse(PlanungZeile pPlanung, int pIndex)
    {
        bool lSelektiert = pPlanung.Selektionen[pIndex].Selektiert;
        if (!lSelektiert)
        {
            return "nichtselektiert";
        }
        return "selektiert";
    }

    /// <summary>
    /// Any open menu is closed first, so a new click never leaves the previous menu showing.
    /// </summary>
    private async Task MouseDown(MouseEventArgs pMausStatus, PlanungZeile pZeile, int pSpalte)
    {
        await mKontextmenu.CloseMenuAsync();

        // Button 2 is the secondary button. A right click adds an unselected cell to the selection
        // but never deselects, so the menu applies to the existing selection plus this cell.
        if (pMausStatus.Button == 2)
        {
            if (!pZeile.Selektionen[pSpalte].Selektiert)
            {
                pZeile.Selektiere(pSpalte);
            }

            // Client coordinates with fixed positioning place the menu at the viewport point that
            // was clicked.
            mKontextmenuStyle = $"position: fixed; left:{pMausStatus.ClientX}px; top:{pMausStatus.ClientY}px;";
            await mKontextmenu.OpenMenuAsync(EventArgs.Empty);
            return;
        }
        // Other buttons toggle the pressed cell; later cells in a drag are handled by MouseEnter.
        pZeile.Selektiere(pSpalte);
    }
    /// <summary>
    /// Clears the flags of every selected cell in all rows; SelektierteEinträge filters lazily, so
    /// changing the flag during the loop does not disturb the enumeration.
    /// </summary>
    private void LöscheAuswahl()
    {
        foreach (var lEintrag in SelektierteEinträge)
        {
            lEintrag.Selektiert = false;
        }
    }
    /// <summary>
    /// Assigns the code before clearing, because SelektierteEinträge is re-evaluated on each use
    /// and would yield nothing once the selection was cleared.
    /// </summary>
    private void SetzeAuswahlAuf(String pPlan)
    {
        foreach (var lEintrag in SelektierteEinträge)
        {
            lEintrag.Plan = pPlan;
        }
        LöscheAuswahl();
    }
    /// <summary>
    /// Lazy query that rescans every row's cells on each enumeration and yields only the selected
    /// Selektion objects, not their rows.
    /// </summary>
    private IEnumerable<PlanungZeile.Selektion> SelektierteEinträge =>
        mPlanungen.SelectMany(lZeile => lZeile.Selektionen.Values, (lZeile, lSelektion) => new { lZeile, lSelektion })
            .Where(a => a.lSelektion.Selektiert).Select(a => a.lSelektion);
}
