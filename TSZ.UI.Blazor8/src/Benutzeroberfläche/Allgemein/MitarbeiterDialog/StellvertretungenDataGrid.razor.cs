/*
 * Renders a command panel with a "Neu" button and a MudDataGrid of TStellvertretung entries whose
 * rows each offer edit, delete and duplicate actions. Every action is forwarded to the
 * StellvertretungenDataGridModell passed in as parameter, which holds the rows and performs the
 * actions. When the model raises Geändert, the component reports the model through
 * StellvertretungenModellChanged and redraws itself, so parent and grid stay in step. Output is
 * built directly with RenderTreeBuilder calls, and the static helpers in TypeInference emit the
 * individual grid columns.
 */
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Localization;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using MudBlazor.Utilities;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog
{
    /// <summary>
    /// Needs StellvertretungenModell set before initialization, because OnInitialized and every
    /// render dereference it.
    /// </summary>
    public class StellvertretungenDataGrid : ComponentBase
    {

        /// <summary>
        /// Each Open/Add call carries a sequence number the renderer uses to match output between
        /// renders; each number must stay unique within this method and tied to its call site,
        /// since reusing or shifting them makes diffing treat content as new. Nested fragments
        /// write through __builder2 to __builder5 but continue the same numbering.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");
            __builder.AddAttribute(1, "class", "col tsz-auto-größe pb-2");
            __builder.AddAttribute(2, "b-os9e20js8x");
            __builder.OpenComponent<global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel.BefehlsPanel>(3);
            // The panel's ChildContent is a fragment holding a single BefehlspanelButton.
            __builder.AddAttribute(4, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel.BefehlspanelButton>(5);
                __builder2.AddComponentParameter(6, "Icon", (global::System.String)("<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>"));
                __builder2.AddComponentParameter(7, "ButtonText", Strings["Neu"]);
                __builder2.AddComponentParameter(8, "ToolTip", Strings["Neu"]);
                // This button passes null where the row actions pass their item; what null means
                // is decided in StellvertretungDetailDialogAnzeigen. Created with this as
                // receiver, so the component re-renders after the handler runs.
                __builder2.AddComponentParameter(9, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => { StellvertretungenModell.StellvertretungDetailDialogAnzeigen(null); }));
                __builder2.CloseComponent();
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(10, "\r\n\r\n");
            __builder.OpenComponent<global::MudBlazor.MudDataGrid<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>>(11);
            // Rows come straight from the model's Stellvertretungen and are passed again on each
            // render, so a redraw after Geändert hands the grid the model's current collection.
            __builder.AddComponentParameter(12, "Items", StellvertretungenModell.Stellvertretungen);
            __builder.AddComponentParameter(13, "ColumnResizeMode", global::MudBlazor.ResizeMode.None);
            // With Single mode and AllowUnsorted false one column sorts at a time, and toggling
            // switches only between ascending and descending, never back to unsorted.
            __builder.AddComponentParameter(14, "SortMode", global::MudBlazor.SortMode.Single);
            __builder.AddComponentParameter(15, "AllowUnsorted", false);
            __builder.AddComponentParameter(16, "Hover", true);
            __builder.AddComponentParameter(17, "Striped", true);
            __builder.AddComponentParameter(18, "RowsPerPage", 100);
            __builder.AddComponentParameter(19, "Dense", true);
            __builder.AddComponentParameter(20, "HorizontalScrollbar", true);
            __builder.AddComponentParameter(21, "FixedHeader", true);
            // Breakpoint None keeps the table layout at every screen width.
            __builder.AddComponentParameter(22, "Breakpoint", global::MudBlazor.Breakpoint.None);
            __builder.AddComponentParameter(23, "DragDropColumnReordering", false);
            __builder.AddComponentParameter(24, "ShowColumnOptions", false);
            __builder.AddComponentParameter(25, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
            // Columns are emitted in display order through the TypeInference helpers; each call
            // passes null for the grid argument followed by pairs of sequence number and value.
            __builder.AddAttribute(26, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                // Sticky first column with d-none on header and cells, so nothing of it is
                // displayed; it has no cell content of its own.
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid.TypeInference.CreateTemplateColumn_0<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>(__builder2, 27, null, 28, true, 29, "d-none", 30, "d-none");
                __builder2.AddMarkupContent(31, "\r\n\r\n        ");
                // Action column: title from Strings["Aktionen"], filtering, grouping, hiding and
                // sorting all off, and a cell template that receives a CellContext per row whose
                // Item is that row's TStellvertretung.
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid.TypeInference.CreateTemplateColumn_1<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>(__builder2, 32, null, 33, Strings["Aktionen"], 34, "ps-0 tsz-aktionsSpalte", 35, "text-nowrap;", 36, false, 37, false, 38, false, 39, false, 40, (context) => (__builder3) => {
                    // Row stack keeps the edit button and the menu button side by side, vertically
                    // centered and aligned to the start, with spacing 1.
                    __builder3.OpenComponent<global::MudBlazor.MudStack>(41);
                    __builder3.AddComponentParameter(42, "Row", true);
                    __builder3.AddComponentParameter(43, "AlignItems", (global::MudBlazor.AlignItems?)global::MudBlazor.AlignItems.Center);
                    __builder3.AddComponentParameter(44, "Justify", (global::MudBlazor.Justify?)global::MudBlazor.Justify.FlexStart);
                    __builder3.AddComponentParameter(45, "Spacing", 1);
                    __builder3.AddAttribute(46, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<global::MudBlazor.MudIconButton>(47);
                        __builder4.AddComponentParameter(48, "Icon", (global::System.String)("<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>"));
                        __builder4.AddComponentParameter(49, "Variant", global::MudBlazor.Variant.Filled);
                        __builder4.AddComponentParameter(50, "Color", global::MudBlazor.Color.Primary);
                        __builder4.AddComponentParameter(51, "Size", global::MudBlazor.Size.Small);
                        // The direct edit button calls the same model method as the Bearbeiten
                        // menu entry, with the row's item.
                        __builder4.AddComponentParameter(52, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => { StellvertretungenModell.StellvertretungDetailDialogAnzeigen(context.Item); }));
                        __builder4.CloseComponent();
                        __builder4.AddMarkupContent(53, "\r\n                    ");
                        // The menu holds the three row actions; each MenuIconButtonMenuItem gets
                        // the row's item as Wert and an EventCallback typed for TStellvertretung.
                        __builder4.OpenComponent<global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButton>(54);
                        __builder4.AddComponentParameter(55, "Icon", (global::System.String)("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>"));
                        __builder4.AddComponentParameter(56, "IstButtonAktiv", true);
                        __builder4.AddComponentParameter(57, "Variante", global::MudBlazor.Variant.Filled);
                        __builder4.AddComponentParameter(58, "Farbe", global::MudBlazor.Color.Primary);
                        __builder4.AddAttribute(59, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                            __builder5.OpenComponent<global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButtonMenuItem<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>>(60);
                            __builder5.AddComponentParameter(61, "Wert", context.Item);
                            __builder5.AddComponentParameter(62, "Text", Strings["Bearbeiten"]);
                            __builder5.AddComponentParameter(63, "Icon", (global::System.String)("<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>"));
                            // Bound as method group, so StellvertretungDetailDialogAnzeigen
                            // receives a TStellvertretung; the receiver this makes the component
                            // re-render after the handler.
                            __builder5.AddComponentParameter(64, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>(this, StellvertretungenModell.StellvertretungDetailDialogAnzeigen));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(65, "\r\n                        ");
                            __builder5.OpenComponent<global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButtonMenuItem<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>>(66);
                            __builder5.AddComponentParameter(67, "Wert", context.Item);
                            __builder5.AddComponentParameter(68, "Text", Strings["Löschen"]);
                            __builder5.AddComponentParameter(69, "Icon", (global::System.String)("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>"));
                            // Delete goes straight to StellvertretungLöschen; this component asks
                            // no confirmation of its own.
                            __builder5.AddComponentParameter(70, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>(this, StellvertretungenModell.StellvertretungLöschen));
                            __builder5.CloseComponent();
                            __builder5.AddMarkupContent(71, "\r\n                        ");
                            __builder5.OpenComponent<global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButtonMenuItem<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>>(72);
                            __builder5.AddComponentParameter(73, "Wert", context.Item);
                            __builder5.AddComponentParameter(74, "Text", Strings["Duplizieren"]);
                            __builder5.AddComponentParameter(75, "Icon", (global::System.String)("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M16 1H4c-1.1 0-2 .9-2 2v14h2V3h12V1zm-1 4l6 6v10c0 1.1-.9 2-2 2H7.99C6.89 23 6 22.1 6 21l.01-14c0-1.1.89-2 1.99-2h7zm-1 7h5.5L14 6.5V12z\"/>"));
                            // Duplicate goes to StellvertretungDuplizieren with the same item
                            // typing as the other entries.
                            __builder5.AddComponentParameter(76, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung>(this, StellvertretungenModell.StellvertretungDuplizieren));
                            __builder5.CloseComponent();
                        }
                        ));
                        __builder4.CloseComponent();
                    }
                    ));
                    __builder3.CloseComponent();
                }
                );
                __builder2.AddMarkupContent(77, "\r\n\r\n        ");
                // Von is shown as dd.MM.yyyy, two-digit day and month and four-digit year;
                // InitialDirection Descending makes it the initial sort, latest Von first.
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid.TypeInference.CreatePropertyColumn_2<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung, System.DateTime>(__builder2, 78, null, 79, x => x.Von, 80, Strings["Von"], 81, "dd.MM.yyyy", 82, global::MudBlazor.SortDirection.Descending, 83, false);
                __builder2.AddMarkupContent(84, "\r\n        ");
                // Bis uses the same date format but no initial direction.
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid.TypeInference.CreatePropertyColumn_3<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung, System.DateTime>(__builder2, 85, null, 86, x => x.Bis, 87, Strings["Bis"], 88, "dd.MM.yyyy", 89, false);
                __builder2.AddMarkupContent(90, "\r\n        ");
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid.TypeInference.CreatePropertyColumn_4<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung, System.String>(__builder2, 91, null, 92, x => x.Beschreibung, 93, Strings["Beschreibung"], 94, false);
                __builder2.AddMarkupContent(95, "\r\n        ");
                // Name columns read _Name through ZuVertretenderMitarbeiter and
                // StellvertretenderMitarbeiter; the same expression serves for display and for
                // sorting.
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid.TypeInference.CreatePropertyColumn_5<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung, System.String>(__builder2, 96, null, 97, x => x.ZuVertretenderMitarbeiter._Name, 98, Strings["Vertretung VON"], 99, false);
                __builder2.AddMarkupContent(100, "\r\n        ");
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid.TypeInference.CreatePropertyColumn_6<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung, System.String>(__builder2, 101, null, 102, x => x.StellvertretenderMitarbeiter._Name, 103, Strings["Vertretung DURCH"], 104, false);
                __builder2.AddMarkupContent(105, "\r\n        ");
                // LetzteAenderung is a string property, so it has no Format and sorts as text;
                // Editable is set false besides Groupable.
                __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid.TypeInference.CreatePropertyColumn_7<global::Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung, System.String>(__builder2, 106, null, 107, x => x.LetzteAenderung, 108, Strings["Letzte Änderung"], 109, false, 110, false);
            }
            ));
            __builder.CloseComponent();
        }
      
    /// <summary>
    /// Localized texts looked up by key, such as Strings["Neu"]; injected before OnInitialized
    /// runs.
    /// </summary>
    [Inject]
    TSZStrings Strings { get; set; }

    [Parameter]
    public StellvertretungenDataGridModell StellvertretungenModell { get; set; }


    [Parameter]
    public EventCallback<StellvertretungenDataGridModell> StellvertretungenModellChanged { get; set; }

    /// <summary>
    /// Handler for the model's Geändert: tells the parent first, then asks for a redraw.
    /// </summary>
    private void DataGridModellGeändert()
    {
        // The returned task is not awaited, so this method returns without waiting for the
        // parent's handler.
        StellvertretungenModellChanged.InvokeAsync(StellvertretungenModell);
        // InvokeAsync runs StateHasChanged on the renderer's dispatcher, which is required when
        // Geändert is raised from outside it.
        InvokeAsync(StateHasChanged);
    }

    protected override void OnInitialized()
    {
        // A null StellvertretungenModell throws here; += adds this handler next to any already
        // attached to the model.
        StellvertretungenModell.Geändert += DataGridModellGeändert;

        #pragma warning disable CS4014
        Task.Run(async () => { await InvokeAsync(StateHasChanged); });
        #pragma warning restore CS4014
    }

    }
}
namespace __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog.StellvertretungenDataGrid
{
    /// <summary>
    /// Each helper emits one grid column, generic over the row type T and, for property columns,
    /// the property type TProperty. The MudDataGrid&lt;T&gt; argument is never read and callers
    /// pass null; it only gives T a place to be inferred from.
    /// </summary>
    internal static class TypeInference
    {
        /// <summary>
        /// Column 0: sets Sticky, HeaderClass and CellClass, each under the sequence number passed
        /// just before it.
        /// </summary>
        public static void CreateTemplateColumn_0<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, global::System.Boolean __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.String __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.TemplateColumn<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Sticky", __arg0);
            __builder.AddComponentParameter(__seq1, "HeaderClass", __arg1);
            __builder.AddComponentParameter(__seq2, "CellClass", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Template column: the nullable flags map to Filterable, Groupable, Hideable and Sortable,
        /// and __arg7 is the per-row CellTemplate receiving a CellContext&lt;T&gt;.
        /// </summary>
        public static void CreateTemplateColumn_1<T>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, global::System.String __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.String __arg2, int __seq3, System.Nullable<global::System.Boolean> __arg3, int __seq4, System.Nullable<global::System.Boolean> __arg4, int __seq5, System.Nullable<global::System.Boolean> __arg5, int __seq6, System.Nullable<global::System.Boolean> __arg6, int __seq7, global::Microsoft.AspNetCore.Components.RenderFragment<global::MudBlazor.CellContext<T>> __arg7)
        {
            __builder.OpenComponent<global::MudBlazor.TemplateColumn<T>>(seq);
            __builder.AddComponentParameter(__seq0, "Title", __arg0);
            __builder.AddComponentParameter(__seq1, "HeaderClass", __arg1);
            __builder.AddComponentParameter(__seq2, "CellClass", __arg2);
            __builder.AddComponentParameter(__seq3, "Filterable", __arg3);
            __builder.AddComponentParameter(__seq4, "Groupable", __arg4);
            __builder.AddComponentParameter(__seq5, "Hideable", __arg5);
            __builder.AddComponentParameter(__seq6, "Sortable", __arg6);
            __builder.AddComponentParameter(__seq7, "CellTemplate", __arg7);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Used for Von: Property, Title, Format, InitialDirection and Groupable; Property is an
        /// expression, not a delegate, so MudBlazor can inspect as well as evaluate it.
        /// </summary>
        public static void CreatePropertyColumn_2<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.String __arg2, int __seq3, global::MudBlazor.SortDirection __arg3, int __seq4, System.Nullable<global::System.Boolean> __arg4)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "Format", __arg2);
            __builder.AddComponentParameter(__seq3, "InitialDirection", __arg3);
            __builder.AddComponentParameter(__seq4, "Groupable", __arg4);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Used for Bis: like the Von helper but without InitialDirection, so this column does not
        /// set the initial sort.
        /// </summary>
        public static void CreatePropertyColumn_3<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, global::System.String __arg1, int __seq2, global::System.String __arg2, int __seq3, System.Nullable<global::System.Boolean> __arg3)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "Format", __arg2);
            __builder.AddComponentParameter(__seq3, "Groupable", __arg3);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Used for Beschreibung: Property, Title and Groupable only, no Format.
        /// </summary>
        public static void CreatePropertyColumn_4<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, global::System.String __arg1, int __seq2, System.Nullable<global::System.Boolean> __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "Groupable", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Same shape as CreatePropertyColumn_4; used for the name of ZuVertretenderMitarbeiter
        /// with TProperty string.
        /// </summary>
        public static void CreatePropertyColumn_5<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, global::System.String __arg1, int __seq2, System.Nullable<global::System.Boolean> __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "Groupable", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Same shape again; used for the name of StellvertretenderMitarbeiter.
        /// </summary>
        public static void CreatePropertyColumn_6<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, global::System.String __arg1, int __seq2, System.Nullable<global::System.Boolean> __arg2)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "Groupable", __arg2);
            __builder.CloseComponent();
        }
        /// <summary>
        /// Adds Editable to the text-column parameters; used for LetzteAenderung.
        /// </summary>
        public static void CreatePropertyColumn_7<T, TProperty>(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder, int seq, global::MudBlazor.MudDataGrid<T> __syntheticArg0, int __seq0, System.Linq.Expressions.Expression<System.Func<T, TProperty>> __arg0, int __seq1, global::System.String __arg1, int __seq2, System.Nullable<global::System.Boolean> __arg2, int __seq3, System.Nullable<global::System.Boolean> __arg3)
        {
            __builder.OpenComponent<global::MudBlazor.PropertyColumn<T, TProperty>>(seq);
            __builder.AddComponentParameter(__seq0, "Property", __arg0);
            __builder.AddComponentParameter(__seq1, "Title", __arg1);
            __builder.AddComponentParameter(__seq2, "Groupable", __arg2);
            __builder.AddComponentParameter(__seq3, "Editable", __arg3);
            __builder.CloseComponent();
        }
    }
}
