/*
 * Shows the model's employees in a MudBlazor dialog, grouped by organisational unit and selectable
 * by row or by whole group, and then hands the selection to the model to distribute a work-time
 * model to. The render tree is built by hand: the top-level method opens the dialog, and private
 * fragment methods add the grid, its columns, the group header and the empty-list text. The
 * selection lives only in the model. The grid writes its selected set back to the model, and each
 * group checkbox asks the model for its state and reports clicks to it. Once initialised, the
 * component listens to the model's change event, which raises ModellChanged and triggers a
 * re-render.
 */
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog
{
    public class AZModellVerteilenDetailDialog : ComponentBase
    {
        [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// Must be set before initialisation, because OnInitialized subscribes to its event and
        /// every render reads Mitarbeiter, AusgewählteMitarbeiter and VerteilenButtonAktiv from it.
        /// </summary>
        [Parameter] public AZModellVerteilenDetailDialogModell Modell { get; set; }

        [Inject] private TSZStrings Strings { get; set; }
        /// <summary>
        /// Raised with the same model instance whenever the model signals a change, so a parent
        /// using two-way binding sees each update.
        /// </summary>
        [Parameter] public EventCallback<AZModellVerteilenDetailDialogModell> ModellChanged { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The sequence numbers in all fragments are fixed literals, so the renderer can match
            // elements between renders. Keep them constant and unique within each builder rather
            // than computing them.
            builder.OpenComponent<MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            builder.AddAttribute(2, "DialogContent", (RenderFragment)DialogInhalt);
            builder.CloseComponent();
        }

        private void DialogInhalt(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogTitel>(3);
            builder.AddComponentParameter(4, "Text", Strings["Auswahl der Mitarbeiter"]);
            builder.CloseComponent();

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "col tsz-form-container ");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "tsz-dialog-form");
            builder.AddAttribute(10, "style", "min-width:400px;");

            builder.OpenElement(11, "div");
            builder.AddAttribute(12, "style", "min-height: 500px;");
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "row");

            // Columns and the empty-list content come from separate fragment methods, which
            // continue with their own sequence numbers.
            builder.OpenComponent<MudDataGrid<TBenutzer>>(15);
            builder.AddComponentParameter(16, "Items", (IEnumerable<TBenutzer>)Modell.Mitarbeiter);
            builder.AddComponentParameter(17, "Groupable", true);
            builder.AddComponentParameter(18, "GroupExpanded", false);
            builder.AddComponentParameter(19, "ColumnResizeMode", ResizeMode.None);
            builder.AddComponentParameter(20, "SortMode", SortMode.Single);
            builder.AddComponentParameter(21, "AllowUnsorted", false);
            builder.AddComponentParameter(22, "Filterable", false);
            builder.AddComponentParameter(23, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
            builder.AddComponentParameter(24, "HorizontalScrollbar", true);
            builder.AddComponentParameter(25, "FixedHeader", true);
            builder.AddComponentParameter(26, "Breakpoint", Breakpoint.None);
            builder.AddComponentParameter(27, "Dense", true);
            builder.AddComponentParameter(28, "Hover", true);
            builder.AddComponentParameter(29, "Striped", true);
            builder.AddComponentParameter(30, "ShowColumnOptions", false);
            builder.AddComponentParameter(31, "MultiSelection", true);
            builder.AddComponentParameter(32, "DragDropColumnReordering", false);
            // Two-way binding of the selection. The grid reads the model's set, and on change the
            // callback replaces the model's set with the grid's new HashSet. Because the callback
            // is created with this as receiver, the dialog re-renders afterwards.
            builder.AddComponentParameter(33, "SelectedItems", Modell.AusgewählteMitarbeiter);
            builder.AddComponentParameter(34, "SelectedItemsChanged",
                EventCallback.Factory.Create<HashSet<TBenutzer>>(this, auswahl => Modell.AusgewählteMitarbeiter = auswahl));
            builder.AddAttribute(35, "Columns", (RenderFragment)MitarbeiterSpalten);
            builder.AddAttribute(71, "NoRecordsContent", (RenderFragment)KeineDaten);
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(76, "div");
            builder.AddAttribute(77, "class", "row");
            builder.OpenElement(78, "div");
            builder.AddAttribute(79, "class", "col-sm-12 d-flex justify-content-end pt-2 gap-2");

            builder.OpenComponent<MudButton>(80);
            builder.AddComponentParameter(81, "Color", Color.Dark);
            builder.AddComponentParameter(82, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            builder.AddAttribute(83, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(84, Strings["Abbrechen"])));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(86);
            builder.AddComponentParameter(87, "Color", Color.Success);
            builder.AddComponentParameter(88, "Variant", Variant.Filled);
            builder.AddComponentParameter(89, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Verteilen));
            // Evaluated on every render, so the button's state follows the model only after a
            // re-render, for example one triggered through the model's change event.
            builder.AddComponentParameter(90, "Disabled", !Modell.VerteilenButtonAktiv);
            builder.AddAttribute(91, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(92, Strings["Verteilen"])));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
            builder.CloseElement();
        }

        private void MitarbeiterSpalten(RenderTreeBuilder builder)
        {
            builder.OpenElement(36, "div");

            builder.OpenComponent<TemplateColumn<TBenutzer>>(37);
            builder.AddComponentParameter(38, "Hidden", true);
            builder.AddComponentParameter(39, "HeaderClass", "d-none");
            builder.AddComponentParameter(40, "CellClass", "d-none");
            builder.CloseComponent();

            // With MultiSelection enabled, this column adds the per-row checkboxes that fill the
            // selected set.
            builder.OpenComponent<SelectColumn<TBenutzer>>(42);
            builder.CloseComponent();

            // This column is hidden but drives the grouping. Rows are grouped by the TOrgEinheit
            // object itself rather than by its name, and each group header is drawn by
            // GruppenVorlage.
            builder.OpenComponent<PropertyColumn<TBenutzer, string>>(44);
            builder.AddComponentParameter(45, "Property", (System.Linq.Expressions.Expression<System.Func<TBenutzer, string>>)(x => x.TOrgEinheit.Name));
            builder.AddComponentParameter(46, "Grouping", true);
            builder.AddComponentParameter(47, "HeaderClass", "optionsspalte-einblenden");
            builder.AddComponentParameter(48, "Title", Strings["Primäre Org. Einheit"]);
            builder.AddComponentParameter(49, "Hidden", true);
            builder.AddComponentParameter(50, "GroupBy", new System.Func<TBenutzer, object>(x => x.TOrgEinheit));
            builder.AddComponentParameter(51, "CellStyleFunc", new System.Func<TBenutzer, string>(o => WebKonstanten.DatenGridZeilenStile.Inaktiv(!o.Aktiv)));
            builder.AddComponentParameter(52, "GroupTemplate", (RenderFragment<GroupDefinition<TBenutzer>>)GruppenVorlage);
            builder.CloseComponent();

            builder.OpenComponent<PropertyColumn<TBenutzer, string>>(62);
            builder.AddComponentParameter(63, "Property", (System.Linq.Expressions.Expression<System.Func<TBenutzer, string>>)(x => x.Nachname));
            builder.AddComponentParameter(64, "Title", Strings["Nachname"]);
            // The row style comes from the employee's Aktiv flag via the shared grid style helper.
            builder.AddComponentParameter(65, "CellStyleFunc", new System.Func<TBenutzer, string>(o => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.Aktiv)));
            builder.CloseComponent();

            builder.OpenComponent<PropertyColumn<TBenutzer, string>>(67);
            builder.AddComponentParameter(68, "Property", (System.Linq.Expressions.Expression<System.Func<TBenutzer, string>>)(x => x.Vorname));
            builder.AddComponentParameter(69, "Title", Strings["Vorname"]);
            builder.AddComponentParameter(70, "CellStyleFunc", new System.Func<TBenutzer, string>(o => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.Aktiv)));
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Builds one group header. context.Grouping holds the employees of one organisational
        /// unit, keyed by the TOrgEinheit object that the GroupBy delegate returned.
        /// </summary>
        private RenderFragment GruppenVorlage(GroupDefinition<TBenutzer> context) => builder =>
        {
            // The checkbox is typed bool?, so the model can report a third state besides all
            // selected and not all selected.
            builder.OpenComponent<MudCheckBox<bool?>>(53);
            builder.AddComponentParameter(54, "Class", "pe-3");
            builder.AddComponentParameter(55, "Value", Modell.SindAlleMitarbeiterSelektiert(context.Grouping));
            // Passes the new checkbox value and the whole group to the model. The model, not this
            // component, decides which employees become selected.
            builder.AddComponentParameter(56, "ValueChanged",
                EventCallback.Factory.Create<bool?>(this, b => Modell.GroupCheckboxGeändert(b, context.Grouping)));
            builder.CloseComponent();

            builder.OpenElement(58, "span");
            builder.AddAttribute(59, "class", "tsz-GridGruppierungsElement");
            // The key is the TOrgEinheit object, so the header shows its string form.
            builder.AddContent(60, context.Grouping.Key);
            builder.CloseElement();
        };

        /// <summary>
        /// The grid shows this fragment when Mitarbeiter contains no rows.
        /// </summary>
        private void KeineDaten(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudText>(72);
            builder.AddAttribute(73, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(74, Strings["KeineDatenVorhanden"])));
            builder.CloseComponent();
        }

        /// <summary>
        /// Handler for the model's Geändert event. It forwards the model to the parent, then
        /// schedules StateHasChanged through InvokeAsync, which runs it on the component's
        /// dispatcher even if the event is raised outside the render context.
        /// </summary>
        private void AZModellVerteilenGeändert()
        {
            ModellChanged.InvokeAsync(Modell);
            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            // After this subscription, any change the model announces (such as one from a group
            // checkbox) reaches both the parent and this dialog's rendering.
            Modell.Geändert += AZModellVerteilenGeändert;
        }

        public void Abbrechen()
        {
            // Raises the model's change event before cancelling, so the parent receives the model
            // through ModellChanged once more even though nothing is distributed.
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }

        public void Verteilen()
        {
            // The distribution runs synchronously inside the model before the dialog closes, and
            // the caller receives DialogResult.Ok(true) afterwards.
            Modell.VerteileArbeitszeitModell();
            MudDialog.Close(DialogResult.Ok(true));
        }
    }
}
