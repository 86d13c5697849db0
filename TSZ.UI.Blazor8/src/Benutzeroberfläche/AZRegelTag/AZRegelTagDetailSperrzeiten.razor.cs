/*
 * Shows the blocked time ranges (Sperrzeiten) of a daily working-time rule inside a MudBlazor
 * dialog, with a table for adding, editing and deleting them and, below it, the options that
 * govern how violations are handled. The render tree is built in code, and every control reads
 * from and writes straight into the shared Modell, mostly its RegelParameter. Clicks are forwarded
 * to methods on Modell. When the model raises its Geändert delegate, the component hands Modell to
 * the parent through ArbeitszeitModellChanged and redraws itself. Modell must be set before
 * initialization, because OnInitialized subscribes to it.
 */
using System;
using System.Linq.Expressions;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;

#nullable disable

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    /// <summary>
    /// Dialog content component; all markup comes from BuildRenderTree and its helper methods.
    /// </summary>
    public class AZRegelTagDetailSperrzeiten : ComponentBase
    {
        #region Vom Aufrufer an die Controllerklasse übergebene Properties

        /// <summary>
        /// Supplied by the surrounding MudDialog; only Abbrechen uses it, so the component has to
        /// be hosted in a dialog for that button to work.
        /// </summary>
        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// Shared state for the whole view: the table rows, the rule options, the booking types and
        /// the chosen booking type all come from here. It must be non-null by OnInitialized.
        /// </summary>
        [Parameter] public AZRegelTagDetailSperrzeitenModell Modell { get; set; }

        #endregion Vom Aufrufer an die Controllerklasse übergebene Properties
        #region Dependency Injection, Using DependencyInjection;

        [Inject] TSZStrings Strings { get; set; }

        #endregion Dependency Injection, Using DependencyInjection;
        #region Aktualisieren der Ansicht nach Änderung Modell

        /// <summary>
        /// Raised with the same Modell instance each time the model signals a change, so the parent
        /// can react to edits made in the dialog.
        /// </summary>
        [Parameter] public EventCallback<AZRegelTagDetailSperrzeitenModell> ArbeitszeitModellChanged { get; set; }

        /// <summary>
        /// The callback is started without awaiting it. StateHasChanged goes through InvokeAsync so
        /// the redraw runs on the renderer's context even when the model raises Geändert from
        /// elsewhere.
        /// </summary>
        private void ArbeitszeitRegelnModellGeändert()
        {
            ArbeitszeitModellChanged.InvokeAsync(Modell);
            InvokeAsync(StateHasChanged);
        }
        #endregion Aktualisieren der Ansicht nach Änderung Modell

        #region Neu zeichnen, wenn Änderung am Modell
        protected override void OnInitialized()
        {
            // From here on, every model change notifies the parent and re-renders this component.
            Modell.Geändert += ArbeitszeitRegelnModellGeändert;
        }
        #endregion Neu zeichnen, wenn Änderung am Modell
        #region click events
        public void Abbrechen()
        {
            // Raising Geändert before cancelling pushes the current model to the parent and
            // redraws once more before the dialog closes. The null-conditional call makes this a
            // no-op if no handler is attached.
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
        #endregion click events

        #region Darstellung

        /// <summary>
        /// SVG path markup strings passed as the Icon parameter of the icon buttons and menu items
        /// below.
        /// </summary>
        private const string IconHinzufügen = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
        private const string IconBearbeiten = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>";
        private const string IconMehr = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>";
        private const string IconLöschen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";

        /// <summary>
        /// Two stacked papers: the table, with a 170px minimum height so the area keeps its size
        /// with few rows, and the options. Each nested RenderFragment gets its own builder, so its
        /// sequence numbers start again at 0. Within one builder they must stay fixed and
        /// increasing so that diffing matches frames between renders.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddComponentParameter(1, "Spacing", 1);
            builder.AddComponentParameter(2, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudPaper>(0);
                stack.AddComponentParameter(1, "Elevation", 2);
                stack.AddComponentParameter(2, "Style", "min-height: 170px;");
                stack.AddComponentParameter(3, "ChildContent", (RenderFragment)ZeichneSperrzeitenTabelle);
                stack.CloseComponent();

                stack.OpenComponent<MudPaper>(4);
                stack.AddComponentParameter(5, "Elevation", 2);
                stack.AddComponentParameter(6, "ChildContent", (RenderFragment)ZeichneSperrzeitOptionen);
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// A toolbar with the add button, followed by the grid bound to Modell.Sperrzeiten. With
        /// SortMode.Single and AllowUnsorted false, exactly one column orders the rows and a header
        /// click cannot return to unsorted order.
        /// </summary>
        private void ZeichneSperrzeitenTabelle(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "col tsz-auto-größe");
            builder.OpenComponent<MudToolBar>(2);
            builder.AddComponentParameter(3, "Dense", true);
            builder.AddComponentParameter(4, "ChildContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<MudTooltip>(0);
                toolbar.AddComponentParameter(1, "Text", Strings["Neu"]);
                toolbar.AddComponentParameter(2, "ChildContent", (RenderFragment)(tooltip =>
                {
                    tooltip.OpenComponent<MudIconButton>(0);
                    tooltip.AddComponentParameter(1, "Icon", IconHinzufügen);
                    // Created with this as the receiver, so the component re-renders after
                    // FügeSperrzeitHinzu returns and the new row appears without an explicit
                    // StateHasChanged.
                    tooltip.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(Modell.FügeSperrzeitHinzu)));
                    tooltip.AddComponentParameter(3, "Color", Color.Primary);
                    tooltip.AddComponentParameter(4, "Variant", Variant.Filled);
                    tooltip.CloseComponent();
                }));
                toolbar.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            // Numbering continues at 5 because the grid is added to the same builder after the
            // toolbar div is closed.
            builder.OpenComponent<MudDataGrid<Zeitbereich>>(5);
            builder.AddComponentParameter(6, "Items", Modell.Sperrzeiten);
            builder.AddComponentParameter(7, "ColumnResizeMode", ResizeMode.None);
            builder.AddComponentParameter(8, "SortMode", SortMode.Single);
            builder.AddComponentParameter(9, "AllowUnsorted", false);
            builder.AddComponentParameter(10, "Hover", true);
            builder.AddComponentParameter(11, "Striped", true);
            builder.AddComponentParameter(12, "RowsPerPage", 100);
            builder.AddComponentParameter(13, "Dense", true);
            builder.AddComponentParameter(14, "HorizontalScrollbar", true);
            builder.AddComponentParameter(15, "FixedHeader", true);
            builder.AddComponentParameter(16, "Breakpoint", Breakpoint.None);
            builder.AddComponentParameter(17, "DragDropColumnReordering", false);
            builder.AddComponentParameter(18, "ShowColumnOptions", false);
            builder.AddComponentParameter(19, "Elevation", 0);
            builder.AddComponentParameter(20, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
            builder.AddComponentParameter(21, "Columns", (RenderFragment)ZeichneSpalten);
            builder.CloseComponent();
        }

        private void ZeichneSpalten(RenderTreeBuilder builder)
        {
            // This column is both Hidden and given d-none on its header and cells, so it shows
            // nothing.
            builder.OpenComponent<TemplateColumn<Zeitbereich>>(0);
            builder.AddComponentParameter(1, "Hidden", true);
            builder.AddComponentParameter(2, "HeaderClass", "d-none");
            builder.AddComponentParameter(3, "CellClass", "d-none");
            builder.CloseComponent();

            builder.OpenComponent<TemplateColumn<Zeitbereich>>(4);
            builder.AddComponentParameter(5, "Title", Strings["Aktionen"]);
            builder.AddComponentParameter(6, "HeaderClass", "ps-0");
            builder.AddComponentParameter(7, "CellClass", "text-nowrap;");
            builder.AddComponentParameter(8, "Sortable", (bool?)false);
            builder.AddComponentParameter(9, "Filterable", (bool?)false);
            builder.AddComponentParameter(10, "Groupable", (bool?)false);
            builder.AddComponentParameter(11, "ShowColumnOptions", (bool?)false);
            builder.AddComponentParameter(12, "HeaderStyle", "width: 75px;");
            // For each row, the template returns a fragment that draws the action buttons for that
            // row's Zeitbereich.
            builder.AddComponentParameter(13, "CellTemplate", (RenderFragment<CellContext<Zeitbereich>>)(context => zelle => ZeichneAktionen(zelle, context.Item)));
            builder.CloseComponent();

            builder.OpenComponent<PropertyColumn<Zeitbereich, string>>(14);
            builder.AddComponentParameter(15, "Property", (Expression<Func<Zeitbereich, string>>)(x => x._Von));
            builder.AddComponentParameter(16, "Title", Strings["Von"]);
            builder.AddComponentParameter(17, "HeaderStyle", UIKonstanten.LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
            // Only the Von column sets an initial direction, so the table opens sorted by start
            // time in ascending order.
            builder.AddComponentParameter(18, "InitialDirection", SortDirection.Ascending);
            // Sorting uses the value KonvertierFunktionen.MinutenFromString returns for the Von
            // text instead of comparing the raw strings. The null-conditional passes null rather
            // than throwing for a null row.
            builder.AddComponentParameter(19, "SortBy", (Func<Zeitbereich, object>)(x => KonvertierFunktionen.MinutenFromString(x?._Von, false)));
            builder.AddComponentParameter(20, "Filterable", (bool?)false);
            builder.CloseComponent();

            builder.OpenComponent<PropertyColumn<Zeitbereich, string>>(21);
            builder.AddComponentParameter(22, "Property", (Expression<Func<Zeitbereich, string>>)(x => x._Bis));
            builder.AddComponentParameter(23, "Title", Strings["Bis"]);
            // Uses the same conversion as Von, so sorting by Bis follows the converted value of
            // the end text.
            builder.AddComponentParameter(24, "SortBy", (Func<Zeitbereich, object>)(x => KonvertierFunktionen.MinutenFromString(x?._Bis, false)));
            builder.AddComponentParameter(25, "Filterable", (bool?)false);
            builder.CloseComponent();
        }

        /// <summary>
        /// Row actions: a direct edit button and a menu offering edit and delete. Both edit paths
        /// call Modell.SperrzeitBearbeiten for the same row. The button captures sperrzeit in a
        /// closure, while the menu items carry it in Wert and use callbacks that take a Zeitbereich
        /// argument.
        /// </summary>
        private void ZeichneAktionen(RenderTreeBuilder builder, Zeitbereich sperrzeit)
        {
            builder.OpenComponent<MudStack>(0);
            builder.AddComponentParameter(1, "Row", true);
            builder.AddComponentParameter(2, "AlignItems", (AlignItems?)AlignItems.Center);
            builder.AddComponentParameter(3, "Justify", (Justify?)Justify.FlexStart);
            builder.AddComponentParameter(4, "Spacing", 1);
            builder.AddComponentParameter(5, "ChildContent", (RenderFragment)(stack =>
            {
                stack.OpenComponent<MudIconButton>(0);
                // The tooltip text is added as an HTML title attribute here, whereas the toolbar
                // button uses a MudTooltip.
                stack.AddAttribute(1, "title", Strings["Bearbeiten"]);
                stack.AddComponentParameter(2, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(() => Modell.SperrzeitBearbeiten(sperrzeit))));
                stack.AddComponentParameter(3, "Size", Size.Small);
                stack.AddComponentParameter(4, "Icon", IconBearbeiten);
                stack.AddComponentParameter(5, "Color", Color.Primary);
                stack.AddComponentParameter(6, "Variant", Variant.Filled);
                stack.CloseComponent();

                stack.OpenComponent<Allgemein.MenuIconButton.MenuIconButton>(7);
                stack.AddComponentParameter(8, "Icon", IconMehr);
                stack.AddComponentParameter(9, "IstButtonAktiv", true);
                stack.AddComponentParameter(10, "Variante", Variant.Filled);
                stack.AddComponentParameter(11, "Farbe", Color.Primary);
                stack.AddComponentParameter(12, "ChildContent", (RenderFragment)(menu =>
                {
                    menu.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<Zeitbereich>>(0);
                    menu.AddComponentParameter(1, "Wert", sperrzeit);
                    menu.AddComponentParameter(2, "Text", Strings["Bearbeiten"]);
                    menu.AddComponentParameter(3, "Icon", IconBearbeiten);
                    menu.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<Zeitbereich>(this, new Action<Zeitbereich>(Modell.SperrzeitBearbeiten)));
                    menu.CloseComponent();

                    menu.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<Zeitbereich>>(5);
                    menu.AddComponentParameter(6, "Wert", sperrzeit);
                    menu.AddComponentParameter(7, "Text", Strings["Löschen"]);
                    menu.AddComponentParameter(8, "Icon", IconLöschen);
                    menu.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<Zeitbereich>(this, new Action<Zeitbereich>(Modell.LöscheSperrzeit)));
                    menu.CloseComponent();
                }));
                stack.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Three checkboxes are disabled while SperrzeitenVorhanden is false. The booking-type
        /// select and the last checkbox depend only on SperrzeitVerletzungAutoKorrektur. Example:
        /// with AutoKorrektur false, both get Deaktiviert/disabled true; ticking it calls the
        /// setter, the receiver re-renders, and both become enabled in the same round.
        /// </summary>
        private void ZeichneSperrzeitOptionen(RenderTreeBuilder builder)
        {
            // The region numbers 0, 1, 6 and 23 fit into this builder's rising sequence around the
            // div and select numbers, and they must stay unique here.
            ZeichneCheckBox(builder, 0, Strings["Sperrzeitverletzung als fehlerhafte Buchung darstellen"],
                !Modell.RegelParameter.SperrzeitenVorhanden,
                Modell.RegelParameter.SperrzeitVerletzungAlsFehlerhaft,
                wert => Modell.RegelParameter.SperrzeitVerletzungAlsFehlerhaft = wert);

            ZeichneCheckBox(builder, 1, Strings["Buchung auf Sperrzeit korrigieren"],
                !Modell.RegelParameter.SperrzeitenVorhanden,
                Modell.RegelParameter.SperrzeitBuchungAufSperrzeitKorrigieren,
                wert => Modell.RegelParameter.SperrzeitBuchungAufSperrzeitKorrigieren = wert);

            // A row with the auto-correction checkbox in a 5-column cell and the booking-type
            // select in the 7-column cell beside it.
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "row");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "col-sm-5");
            ZeichneCheckBox(builder, 6, Strings["Sperrzeitverletzung korrigieren"],
                !Modell.RegelParameter.SperrzeitenVorhanden,
                Modell.RegelParameter.SperrzeitVerletzungAutoKorrektur,
                wert => Modell.RegelParameter.SperrzeitVerletzungAutoKorrektur = wert);
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "col-sm-7");
            // Wert and WertChanged form a two-way pair: each choice is written into
            // Modell.AusgewählteBuchungsart, and the next render passes it back as Wert. With
            // KeineIstErlaubt false, the select does not allow choosing the KeineText entry.
            builder.OpenComponent<SelectEinfach<TBuchungsArt>>(9);
            builder.AddComponentParameter(10, "Überschrift", Strings["Buchungsart"]);
            builder.AddComponentParameter(11, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(12, "AuswahlWerte", Modell.Buchungsarten);
            builder.AddComponentParameter(13, "Deaktiviert", !Modell.RegelParameter.SperrzeitVerletzungAutoKorrektur);
            builder.AddComponentParameter(14, "KeineIstErlaubt", false);
            builder.AddComponentParameter(15, "KeineText", Strings["<Keine>"]);
            builder.AddComponentParameter(16, "Class", "pe-3");
            builder.AddComponentParameter(17, "Wert", Modell.AusgewählteBuchungsart);
            builder.AddComponentParameter(18, "WertChanged", (EventCallback<TBuchungsArt>?)EventCallback.Factory.Create<TBuchungsArt>(this, new Action<TBuchungsArt>(wert => Modell.AusgewählteBuchungsart = wert)));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "row");
            builder.OpenElement(21, "div");
            // offset-sm-5 lines this checkbox up under the select column, so it appears to belong
            // to the auto-correction setting it depends on.
            builder.AddAttribute(22, "class", "col-sm-7 offset-sm-5");
            ZeichneCheckBox(builder, 23, Strings["Korrektur als fehlerhafte Buchung darstellen"],
                !Modell.RegelParameter.SperrzeitVerletzungAutoKorrektur,
                Modell.RegelParameter.SperrzeitAutoKorrekturAlsFehlerhaft,
                wert => Modell.RegelParameter.SperrzeitAutoKorrekturAlsFehlerhaft = wert);
            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// OpenRegion gives each checkbox its own sequence space, so the fixed internal numbers 0
        /// to 5 never clash with the caller's numbers. Only the caller's sequenz must be unique in
        /// its builder. The checkbox does not store its own state: wertSetzen writes to the model,
        /// and because the EventCallback targets this, the re-render feeds the new value back
        /// through Value.
        /// </summary>
        private void ZeichneCheckBox(RenderTreeBuilder builder, int sequenz, string beschriftung, bool deaktiviert, bool wert, Action<bool> wertSetzen)
        {
            builder.OpenRegion(sequenz);
            builder.OpenComponent<MudCheckBox<bool>>(0);
            builder.AddComponentParameter(1, "Label", beschriftung);
            builder.AddComponentParameter(2, "Disabled", deaktiviert);
            builder.AddComponentParameter(3, "Class", "");
            builder.AddComponentParameter(4, "Value", wert);
            builder.AddComponentParameter(5, "ValueChanged", EventCallback.Factory.Create<bool>(this, wertSetzen));
            builder.CloseComponent();
            builder.CloseRegion();
        }

        #endregion Darstellung
    }
}
