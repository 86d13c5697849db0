// Type-inference helpers for the columns of AZRegelTageSeite: the Razor compiler writes such a class beside
// every generic component it builds from markup; the page's markup half (AZRegelTageSeite.razor.rz.cs) calls them, so they
// stand here with the component parameters those calls set.
namespace __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite
{
    /// <summary>
    /// Static helpers that each add one MudBlazor grid column to a render tree. Every method opens
    /// the column component with the caller's sequence number, sets the given parameters by name,
    /// and closes it. The generic T, and TProperty where present, come from the arguments, which is
    /// why most helpers take the grid or a typed expression.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Adds a TemplateColumn&lt;T&gt; that sets only Hidden, HeaderClass and CellClass, with no
        /// CellTemplate. The grid argument serves only to fix T: passing a MudDataGrid&lt;R&gt;
        /// makes this a TemplateColumn&lt;R&gt;.
        /// </summary>
        public static void CreateTemplateColumn_0<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, bool __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            // All parameters attach to the component frame opened here, so they must be added
            // before the matching CloseComponent.
            __builder.OpenComponent<global::MudBlazor.TemplateColumn<T>>(seq);
            // Each __seqN is the caller's fixed sequence number for that frame. Blazor's diffing
            // matches frames by these numbers, so they must stay the same across renders. Names
            // are matched as strings against the column's parameters, and a name the component
            // lacks fails only at runtime.
            __builder.AddComponentParameter(__seq0, "Hidden", __arg0);
            __builder.AddComponentParameter(__seq1, "HeaderClass", __arg1);
            __builder.AddComponentParameter(__seq2, "CellClass", __arg2);
            // Ends the component frame. Each helper keeps exactly one Open/Close pair, so the tree
            // stays balanced for the caller's following frames.
            __builder.CloseComponent();
        }
        /// <summary>
        /// Adds a fully set TemplateColumn&lt;T&gt;: title, header and cell styling, the four
        /// feature switches, and a CellTemplate that renders each cell. The bool? switches are
        /// passed through unchanged, null included.
        /// </summary>
        public static void CreateTemplateColumn_1<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, string __arg0, int __seq1, string __arg1, int __seq2, string __arg2, int __seq3, bool? __arg3, int __seq4, bool? __arg4, int __seq5, bool? __arg5, int __seq6, bool? __arg6, int __seq7, string __arg7, int __seq8, global::Microsoft.AspNetCore.Components.RenderFragment<global::MudBlazor.CellContext<T>> __arg8)
        {
            __builder.OpenComponent<global::MudBlazor.TemplateColumn<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Title", __arg0);
            __builder.AddComponentParameter(__seq1, "HeaderClass", __arg1);
            __builder.AddComponentParameter(__seq2, "CellStyle", __arg2);
            __builder.AddComponentParameter(__seq3, "Filterable", __arg3);
            __builder.AddComponentParameter(__seq4, "Groupable", __arg4);
            __builder.AddComponentParameter(__seq5, "Hideable", __arg5);
            __builder.AddComponentParameter(__seq6, "Sortable", __arg6);
            __builder.AddComponentParameter(__seq7, "HeaderStyle", __arg7);
            // CellTemplate is a RenderFragment<CellContext<T>>, so the cell markup receives its
            // row through the context. Because it shares the type parameter, its T must match the
            // grid's.
            __builder.AddComponentParameter(__seq8, "CellTemplate", __arg8);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Adds a PropertyColumn&lt;T, TProperty&gt; bound through an expression. TProperty is
        /// inferred from the lambda's result, so x =&gt; x.Name with a string Name gives TProperty
        /// = string. Besides Title, it sets the initial sort direction, a header style, and
        /// CellStyleFunc, which computes a style string per row.
        /// </summary>
        public static void CreatePropertyColumn_2<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, global::MudBlazor.SortDirection __arg2, int __seq3, string __arg3, int __seq4, System.Func<T, string> __arg4)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            // Property is passed as an Expression, not a compiled delegate, so the column receives
            // the lambda as a tree rather than only something to call.
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "InitialDirection", __arg2);
            __builder.AddComponentParameter(__seq3, "HeaderStyle", __arg3);
            __builder.AddComponentParameter(__seq4, "CellStyleFunc", __arg4);
            __builder.CloseComponent();
        }
        /// <summary>
        /// The simpler PropertyColumn: only Property, one CellStyle string used for every cell, and
        /// Title. Helpers _4 to _13 take exactly the same parameters in the same order. Each is
        /// still its own method, so changing one affects only the columns that call it.
        /// </summary>
        public static void CreatePropertyColumn_3<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            // The order here is Property, CellStyle, Title, unlike _2, where Title comes second.
            // Arguments therefore cannot be moved between the two kinds of helper as they are.
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_4<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_5<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_6<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_7<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_8<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_9<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_10<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_11<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_12<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        public static void CreatePropertyColumn_13<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, string __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyle", __arg1);
            __builder.AddComponentParameter(__seq2, "Title", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Has no grid argument, so T must be inferable from the typed CellStyleFunc or
        /// CellTemplate arguments, or be given explicitly at the call. It sets Title, a per-row
        /// CellStyleFunc, HeaderStyle and the CellTemplate.
        /// </summary>
        public static void CreateTemplateColumn_14<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, int __seq0, string __arg0, int __seq1, System.Func<T, string> __arg1, int __seq2, string __arg2, int __seq3, global::Microsoft.AspNetCore.Components.RenderFragment<global::MudBlazor.CellContext<T>> __arg3)
        {
            __builder.OpenComponent<global::MudBlazor.TemplateColumn<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Title", __arg0);
            __builder.AddComponentParameter(__seq1, "CellStyleFunc", __arg1);
            __builder.AddComponentParameter(__seq2, "HeaderStyle", __arg2);
            __builder.AddComponentParameter(__seq3, "CellTemplate", __arg3);
            __builder.CloseComponent();
        }
        /// <summary>
        /// A PropertyColumn with Title and only the Filterable and Groupable switches; no style
        /// parameter is set here. As in _1, null switch values are passed on as null.
        /// </summary>
        public static void CreatePropertyColumn_15<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, string __arg1, int __seq2, bool? __arg2, int __seq3, bool? __arg3)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "Filterable", __arg2);
            __builder.AddComponentParameter(__seq3, "Groupable", __arg3);
            __builder.CloseComponent();
        }
    }
}
