/*
 * Builds, by hand with RenderTreeBuilder, an editing panel for a day rule's surcharges: a fixed
 * percentage surcharge, a table of surcharges per time of day, and the booking type and
 * error-marking options used for them. Every input reads from and writes straight into the bound
 * model's RegelParameter and properties. Adding, editing and deleting table rows are delegated to
 * methods on the model. When the model raises its Geändert notification, the component passes the
 * model to its parent through ArbeitszeitModellChanged and re-renders itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;

/// <summary>
/// Has no markup file of its own; BuildRenderTree emits the whole tree, so its sequence numbers
/// must stay fixed per call site for Blazor's diffing to match elements across renders.
/// </summary>
public class AZRegelTagDetailZuschläge : ComponentBase
{
    /// <summary>
    /// SVG path markup passed as the Icon parameter of the icon buttons and menu entries below.
    /// </summary>
    private const string IconHinzufügen = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";
    private const string IconBearbeiten = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>";
    private const string IconMehr = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>";
    private const string IconLöschen = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>";

    /// <summary>
    /// Cascaded by the surrounding MudDialog and used only by Abbrechen, which needs the component
    /// to be hosted inside such a dialog.
    /// </summary>
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

    /// <summary>
    /// Dereferenced by every render method and by OnInitialized, so it must be set before the
    /// component initializes.
    /// </summary>
    [Parameter] public AZRegelTagDetailZuschlägeModell Modell { get; set; }

    /// <summary>
    /// Localised text lookup, indexed with the German source text as key.
    /// </summary>
    [Inject] private TSZStrings Strings { get; set; }

    /// <summary>
    /// Receives the model each time the model raises Geändert, so the parent can react to edits.
    /// </summary>
    [Parameter] public EventCallback<AZRegelTagDetailZuschlägeModell> ArbeitszeitModellChanged { get; set; }

    /// <summary>
    /// Stacks the three sections in a fixed order: fixed surcharge, surcharge table, booking type
    /// selection.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudStack>(0);
        builder.AddComponentParameter(1, "Spacing", 1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(inhalt =>
        {
            ErzeugeFixenZuschlag(inhalt);
            ErzeugeZuschlagTabelle(inhalt);
            ErzeugeBuchungsartAuswahl(inhalt);
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders one row holding a checkbox that switches the fixed surcharge on and a numeric field
    /// for its percentage.
    /// </summary>
    private void ErzeugeFixenZuschlag(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudPaper>(3);
        builder.AddComponentParameter(4, "Class", "pb-1");
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(papier =>
        {
            papier.OpenComponent<MudStack>(6);
            papier.AddComponentParameter(7, "Row", true);
            papier.AddComponentParameter(8, "Justify", (Justify?)Justify.SpaceBetween);
            papier.AddComponentParameter(9, "AlignItems", (AlignItems?)AlignItems.Center);
            papier.AddAttribute(10, "ChildContent", (RenderFragment)(zeile =>
            {
                zeile.OpenComponent<MudCheckBox<bool>>(11);
                zeile.AddComponentParameter(12, "Label", Strings["Fixer Zuschlag an diesem Tag"]);
                zeile.AddComponentParameter(13, "Class", "ps-0");
                zeile.AddComponentParameter(14, "Value", Modell.RegelParameter.FixerZuschlagAktiv);
                // The callback is created with this component as receiver, so after the model
                // value is set the component re-renders and the Disabled state of the numeric
                // field below follows the checkbox at once.
                zeile.AddComponentParameter(15, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.RegelParameter.FixerZuschlagAktiv = wert));
                zeile.CloseComponent();

                zeile.OpenComponent<MudNumericField<int>>(17);
                zeile.AddComponentParameter(18, "Label", Strings["Zuschlag"]);
                zeile.AddComponentParameter(19, "Placeholder", Strings["Bitte wählen"]);
                // Parses and formats the number without regard to the user's culture settings.
                zeile.AddComponentParameter(20, "Culture", CultureInfo.InvariantCulture);
                // The percentage can be edited only while the fixed surcharge is active; the
                // stored value is kept when it is switched off.
                zeile.AddComponentParameter(21, "Disabled", !Modell.RegelParameter.FixerZuschlagAktiv);
                zeile.AddComponentParameter(22, "Margin", Margin.Dense);
                zeile.AddComponentParameter(23, "Variant", Variant.Outlined);
                zeile.AddComponentParameter(24, "Adornment", Adornment.End);
                zeile.AddComponentParameter(25, "AdornmentText", Strings["%"]);
                zeile.AddComponentParameter(26, "HideSpinButtons", true);
                // Entries are limited to the range from -999 to 100, in steps of 1.
                zeile.AddComponentParameter(27, "Min", -999);
                zeile.AddComponentParameter(28, "Max", 100);
                zeile.AddComponentParameter(29, "Step", 1);
                zeile.AddComponentParameter(30, "Pattern", "[0-9,+,-]");
                zeile.AddComponentParameter(31, "Style", "width: 170px;");
                zeile.AddComponentParameter(32, "Value", Modell.RegelParameter.ProzZuschlag);
                zeile.AddComponentParameter(33, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => Modell.RegelParameter.ProzZuschlag = wert));
                zeile.CloseComponent();
            }));
            papier.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders a toolbar with an add button above a data grid listing Modell.Zuschläge.
    /// </summary>
    private void ErzeugeZuschlagTabelle(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudPaper>(35);
        builder.AddComponentParameter(36, "Elevation", 2);
        builder.AddComponentParameter(37, "Style", "min-height: 204px;");
        builder.AddAttribute(38, "ChildContent", (RenderFragment)(papier =>
        {
            papier.OpenElement(39, "div");
            papier.AddAttribute(40, "class", "col tsz-auto-größe");
            papier.OpenComponent<MudToolBar>(41);
            papier.AddComponentParameter(42, "Dense", true);
            papier.AddAttribute(43, "ChildContent", (RenderFragment)(leiste =>
            {
                leiste.OpenComponent<MudTooltip>(44);
                leiste.AddComponentParameter(45, "Text", Strings["Neu"]);
                leiste.AddAttribute(46, "ChildContent", (RenderFragment)(hinweis =>
                {
                    hinweis.OpenComponent<MudIconButton>(47);
                    hinweis.AddComponentParameter(48, "Icon", IconHinzufügen);
                    // FügeZuschlagHinzu is passed as a method group that takes the click's
                    // MouseEventArgs; creating and inserting the new row is left to the model.
                    hinweis.AddComponentParameter(49, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.FügeZuschlagHinzu));
                    hinweis.AddComponentParameter(50, "Color", Color.Primary);
                    hinweis.AddComponentParameter(51, "Variant", Variant.Filled);
                    hinweis.CloseComponent();
                }));
                leiste.CloseComponent();
            }));
            papier.CloseComponent();
            papier.CloseElement();

            papier.OpenComponent<MudDataGrid<ZuschlagProTageszeit>>(53);
            // The grid reads the model's collection directly, so changes the model makes to it
            // appear on the next render.
            papier.AddComponentParameter(54, "Items", (IEnumerable<ZuschlagProTageszeit>)Modell.Zuschläge);
            papier.AddComponentParameter(55, "ColumnResizeMode", ResizeMode.None);
            // With single sort mode and unsorted disallowed, exactly one column decides the order
            // and a repeated header click only switches between ascending and descending.
            papier.AddComponentParameter(56, "SortMode", SortMode.Single);
            papier.AddComponentParameter(57, "AllowUnsorted", false);
            papier.AddComponentParameter(58, "Hover", true);
            papier.AddComponentParameter(59, "Striped", true);
            // With 100 rows per page, a list of up to 100 entries fits on one page.
            papier.AddComponentParameter(60, "RowsPerPage", 100);
            papier.AddComponentParameter(61, "Dense", true);
            papier.AddComponentParameter(62, "HorizontalScrollbar", true);
            papier.AddComponentParameter(63, "FixedHeader", true);
            papier.AddComponentParameter(64, "Breakpoint", Breakpoint.None);
            papier.AddComponentParameter(65, "DragDropColumnReordering", false);
            papier.AddComponentParameter(66, "ShowColumnOptions", false);
            papier.AddComponentParameter(67, "Elevation", 0);
            papier.AddComponentParameter(68, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
            // The column definitions come from ErzeugeSpalten, whose sequence numbers fill the
            // range between this attribute and the next.
            papier.AddAttribute(69, "Columns", (RenderFragment)ErzeugeSpalten);
            // Shown in place of rows when Zuschläge has no entries.
            papier.AddAttribute(138, "NoRecordsContent", (RenderFragment)(leer =>
            {
                leer.OpenComponent<MudText>(139);
                leer.AddAttribute(140, "ChildContent", (RenderFragment)(text => text.AddContent(141, Strings["KeineDatenVorhanden"])));
                leer.CloseComponent();
            }));
            papier.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Defines the grid columns in display order: one hidden column, the action buttons, start
    /// time, end time and percentage.
    /// </summary>
    private void ErzeugeSpalten(RenderTreeBuilder spalten)
    {
        // Hidden, and given d-none for both header and cells, so it takes no space and shows
        // nothing.
        spalten.OpenComponent<TemplateColumn<ZuschlagProTageszeit>>(70);
        spalten.AddComponentParameter(71, "Hidden", true);
        spalten.AddComponentParameter(72, "HeaderClass", "d-none");
        spalten.AddComponentParameter(73, "CellClass", "d-none");
        spalten.CloseComponent();

        spalten.OpenComponent<TemplateColumn<ZuschlagProTageszeit>>(75);
        spalten.AddComponentParameter(76, "Title", Strings["Aktionen"]);
        spalten.AddComponentParameter(77, "HeaderClass", "ps-0");
        spalten.AddComponentParameter(78, "CellClass", "text-nowrap;");
        spalten.AddComponentParameter(79, "Sortable", (bool?)false);
        spalten.AddComponentParameter(80, "Filterable", (bool?)false);
        spalten.AddComponentParameter(81, "Hideable", (bool?)false);
        spalten.AddComponentParameter(82, "ShowColumnOptions", (bool?)false);
        spalten.AddComponentParameter(83, "HeaderStyle", "width: 75px;");
        // Each row gets an edit button plus a menu button that offers editing again and deleting.
        spalten.AddComponentParameter(84, "CellTemplate", (RenderFragment<CellContext<ZuschlagProTageszeit>>)(context => zelle =>
        {
            zelle.OpenComponent<MudStack>(85);
            zelle.AddComponentParameter(86, "Row", true);
            zelle.AddComponentParameter(87, "AlignItems", (AlignItems?)AlignItems.Center);
            zelle.AddComponentParameter(88, "Justify", (Justify?)Justify.FlexStart);
            zelle.AddComponentParameter(89, "Spacing", 1);
            zelle.AddAttribute(90, "ChildContent", (RenderFragment)(aktionen =>
            {
                aktionen.OpenComponent<MudIconButton>(91);
                aktionen.AddComponentParameter(92, "title", Strings["Bearbeiten"]);
                // OnClick supplies MouseEventArgs, not the row, so the lambda captures
                // context.Item to hand the clicked row to ZuschlagBearbeiten.
                aktionen.AddComponentParameter(93, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Modell.ZuschlagBearbeiten(context.Item)));
                aktionen.AddComponentParameter(94, "Size", Size.Small);
                aktionen.AddComponentParameter(95, "Icon", IconBearbeiten);
                aktionen.AddComponentParameter(96, "Color", Color.Primary);
                aktionen.AddComponentParameter(97, "Variant", Variant.Filled);
                aktionen.CloseComponent();

                aktionen.OpenComponent<Allgemein.MenuIconButton.MenuIconButton>(99);
                aktionen.AddComponentParameter(100, "Icon", IconMehr);
                aktionen.AddComponentParameter(101, "IstButtonAktiv", true);
                aktionen.AddComponentParameter(102, "Variante", Variant.Filled);
                aktionen.AddComponentParameter(103, "Farbe", Color.Primary);
                aktionen.AddAttribute(104, "ChildContent", (RenderFragment)(menü =>
                {
                    menü.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<ZuschlagProTageszeit>>(105);
                    // The menu entry holds the row as Wert and passes it to its OnClick, which is
                    // why ZuschlagBearbeiten can be bound here as a method group.
                    menü.AddComponentParameter(106, "Wert", context.Item);
                    menü.AddComponentParameter(107, "Text", Strings["Bearbeiten"]);
                    menü.AddComponentParameter(108, "Icon", IconBearbeiten);
                    menü.AddComponentParameter(109, "OnClick", EventCallback.Factory.Create<ZuschlagProTageszeit>(this, Modell.ZuschlagBearbeiten));
                    menü.CloseComponent();

                    menü.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<ZuschlagProTageszeit>>(111);
                    menü.AddComponentParameter(112, "Wert", context.Item);
                    menü.AddComponentParameter(113, "Text", Strings["Löschen"]);
                    menü.AddComponentParameter(114, "Icon", IconLöschen);
                    // Removal of the row is done by the model; this component only passes the row
                    // on.
                    menü.AddComponentParameter(115, "OnClick", EventCallback.Factory.Create<ZuschlagProTageszeit>(this, Modell.LöscheZuschlag));
                    menü.CloseComponent();
                }));
                aktionen.CloseComponent();
            }));
            zelle.CloseComponent();
        }));
        spalten.CloseComponent();

        spalten.OpenComponent<PropertyColumn<ZuschlagProTageszeit, string>>(117);
        // Displays the raw start text stored in _Von.
        spalten.AddComponentParameter(118, "Property", (Expression<Func<ZuschlagProTageszeit, string>>)(x => x._Von));
        spalten.AddComponentParameter(119, "Title", Strings["Von"]);
        spalten.AddComponentParameter(120, "HeaderStyle", UIKonstanten.LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
        // Initial ordering of the grid is by start time, ascending.
        spalten.AddComponentParameter(121, "InitialDirection", SortDirection.Ascending);
        // Sorting uses the value returned by KonvertierFunktionen.MinutenFromString for the text,
        // not the text itself, whose ordinal order would put "10:00" before "9:00"; the
        // null-conditional passes null for a null row.
        spalten.AddComponentParameter(122, "SortBy", new Func<ZuschlagProTageszeit, object>(x => KonvertierFunktionen.MinutenFromString(x?._Von, false)));
        spalten.AddComponentParameter(123, "Filterable", (bool?)false);
        spalten.CloseComponent();

        spalten.OpenComponent<PropertyColumn<ZuschlagProTageszeit, string>>(125);
        spalten.AddComponentParameter(126, "Property", (Expression<Func<ZuschlagProTageszeit, string>>)(x => x._Bis));
        spalten.AddComponentParameter(127, "Title", Strings["Bis"]);
        spalten.AddComponentParameter(128, "HeaderStyle", UIKonstanten.LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
        // Same conversion as the start column, applied to the end text _Bis; this column sorts
        // only when its header is clicked.
        spalten.AddComponentParameter(129, "SortBy", new Func<ZuschlagProTageszeit, object>(x => KonvertierFunktionen.MinutenFromString(x?._Bis, false)));
        spalten.AddComponentParameter(130, "Filterable", (bool?)false);
        spalten.CloseComponent();

        spalten.OpenComponent<TemplateColumn<ZuschlagProTageszeit>>(132);
        spalten.AddComponentParameter(133, "Title", Strings["Zuschlag"]);
        spalten.AddComponentParameter(134, "CellTemplate", (RenderFragment<CellContext<ZuschlagProTageszeit>>)(context => zelle =>
        {
            zelle.OpenComponent<MudText>(135);
            // Shows the percentage followed by a space and the localised percent sign, e.g. a
            // ProzZuschlag of 25 becomes 25 and then the sign.
            zelle.AddAttribute(136, "ChildContent", (RenderFragment)(text => text.AddContent(137, $"{context.Item.ProzZuschlag} {Strings["%"]}")));
            zelle.CloseComponent();
        }));
        spalten.CloseComponent();
    }

    /// <summary>
    /// Renders the booking type choice for surcharges and the option to show surcharges as faulty
    /// bookings.
    /// </summary>
    private void ErzeugeBuchungsartAuswahl(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudPaper>(143);
        builder.AddComponentParameter(144, "Elevation", 3);
        builder.AddAttribute(145, "ChildContent", (RenderFragment)(papier =>
        {
            papier.OpenElement(146, "div");
            papier.AddAttribute(147, "class", "ps-3");
            papier.AddAttribute(148, "style", "max-width: 300px;");
            papier.OpenComponent<Allgemein.Select.SelectEinfach<TBuchungsArt>>(149);
            papier.AddComponentParameter(150, "Überschrift", Strings["Buchungsart für den Zuschlag"]);
            papier.AddComponentParameter(151, "AnzeigeVariante", Variant.Outlined);
            // The selectable values come from the model's Buchungsarten collection.
            papier.AddComponentParameter(152, "AuswahlWerte", (ICollection<TBuchungsArt>)Modell.Buchungsarten);
            // Both this selection and the checkbox below stay disabled until the model reports
            // through IstZuschlagDefiniert that a surcharge exists.
            papier.AddComponentParameter(153, "Deaktiviert", !Modell.RegelParameter.IstZuschlagDefiniert);
            // An empty selection is not offered, so KeineText has no visible effect while this is
            // false.
            papier.AddComponentParameter(154, "KeineIstErlaubt", false);
            papier.AddComponentParameter(155, "KeineText", Strings["<Keine>"]);
            papier.AddComponentParameter(156, "Class", "");
            papier.AddComponentParameter(157, "Wert", Modell.AusgewählteBuchungsart);
            // Writes the selection back into the model; re-rendering follows because the
            // callback's receiver is this component.
            papier.AddComponentParameter(158, "WertChanged", (EventCallback<TBuchungsArt>?)EventCallback.Factory.Create<TBuchungsArt>(this, wert => Modell.AusgewählteBuchungsart = wert));
            papier.CloseComponent();
            papier.CloseElement();

            papier.OpenComponent<MudCheckBox<bool>>(160);
            papier.AddComponentParameter(161, "Label", Strings["Zuschlag als fehlerhafte Buchung darstellen"]);
            papier.AddComponentParameter(162, "Disabled", !Modell.RegelParameter.IstZuschlagDefiniert);
            papier.AddComponentParameter(163, "Class", "ps-3");
            papier.AddComponentParameter(164, "Value", Modell.RegelParameter.ZuschlagAlsFehlerMarkieren);
            papier.AddComponentParameter(165, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.RegelParameter.ZuschlagAlsFehlerMarkieren = wert));
            papier.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Handler for the model's Geändert notification, attached in OnInitialized.
    /// </summary>
    private void ArbeitszeitRegelnModellGeändert()
    {
        // The returned task is not awaited, so the parent's handling runs without this method
        // waiting for it to finish.
        ArbeitszeitModellChanged.InvokeAsync(Modell);
        // Goes through InvokeAsync so the re-render is requested on the component's dispatcher
        // even if Geändert is raised outside a UI event.
        InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Subscribing here means Modell must already be assigned when the component starts; every
    /// later Geändert reaches ArbeitszeitRegelnModellGeändert.
    /// </summary>
    protected override void OnInitialized()
    {
        Modell.Geändert += ArbeitszeitRegelnModellGeändert;
    }

    /// <summary>
    /// Raises the model's Geändert notification, which informs the parent and re-renders this
    /// component through the handler above, and only then cancels the dialog.
    /// </summary>
    public void Abbrechen()
    {
        Modell.Geändert?.Invoke();
        MudDialog.Cancel();
    }
}
