// Type-inference helpers for the columns of Grid: the Razor compiler writes such a class beside
// every generic component it builds from markup; the page's markup half (Grid.razor.cs) calls them, so they
// stand here with the component parameters those calls set.
namespace __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.GridTest.Grid
{
    /// <summary>
    /// Each method opens one MudBlazor column component typed by the grid's row type T, adds the
    /// given parameters under their sequence numbers and closes it again. The MudDataGrid argument
    /// is never read; it only lets the caller's T be inferred from the grid.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Template column with a Hidden flag and CSS classes for header and cells; Hidden is a
        /// plain bool, so a value is always supplied.
        /// </summary>
        public static void CreateTemplateColumn_0<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, bool __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            // The seq numbers identify frames in the render tree and must stay fixed and unique
            // per call site so Blazor's diffing can match them between renders.
            __builder.OpenComponent<global::MudBlazor.TemplateColumn<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Hidden", __arg0);
            __builder.AddComponentParameter(__seq1, "HeaderClass", __arg1);
            __builder.AddComponentParameter(__seq2, "CellClass", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// TProperty is inferred from the Property expression, so the caller never names it;
        /// InitialDirection sets the starting sort, and Sortable is a bool? passed on as given.
        /// </summary>
        public static void CreatePropertyColumn_1<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, global::MudBlazor.SortDirection __arg2, int __seq3, bool? __arg3)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "InitialDirection", __arg2);
            __builder.AddComponentParameter(__seq3, "Sortable", __arg3);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Both header and cells come from templates, which receive a HeaderContext&lt;T&gt; and a
        /// CellContext&lt;T&gt;.
        /// </summary>
        public static void CreateTemplateColumn_2<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, string __arg0, int __seq1, global::Microsoft.AspNetCore.Components.RenderFragment<global::MudBlazor.HeaderContext<T>> __arg1, int __seq2, global::Microsoft.AspNetCore.Components.RenderFragment<global::MudBlazor.CellContext<T>> __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.TemplateColumn<T>>(seq);
            __builder.AddComponentParameter(__seq0, "HeaderStyle", __arg0);
            __builder.AddComponentParameter(__seq1, "HeaderTemplate", __arg1);
            __builder.AddComponentParameter(__seq2, "CellTemplate", __arg2);
            __builder.CloseComponent();
        }
    }
}
