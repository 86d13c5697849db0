/*
 * Renders a MudBlazor dialog for editing one holiday stored in a FeiertagDetailDialogModell: a
 * name, a date, a yearly-repeat flag and two decimal percentages, one for the day and one for the
 * day before. Each input writes its new value straight into the model through its change callback,
 * so the model holds all of the state and the component keeps no copy. OnInitialized hooks the
 * model's Geändert delegate, and when it fires the dialog passes the model to
 * FeiertagModellChanged and re-renders. Applying validates the model, saves through it and closes
 * with an Ok result, while cancelling fires Geändert and then cancels the dialog.
 */
using System;
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.BusinessLogik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Feiertagskalender
{

    /// <summary>
    /// The markup is built in C# through BuildRenderTree. The caller must set Modell before
    /// OnInitialized runs, because that method dereferences it to subscribe.
    /// </summary>
    public class FeiertagDetailDialog : ComponentBase
    {
        /// <summary>
        /// The dialog host cascades this instance when the component is shown as a dialog. Both
        /// button handlers end the dialog through it, so they need it to be present.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; } = default!;

        [Parameter]
        public FeiertagDetailDialogModell Modell { get; set; } = default!;

        [Inject]
        private TSZStrings Strings { get; set; } = default!;

        /// <summary>
        /// Raised from FeiertagModellGeändert with the current model each time the model signals
        /// Geändert, so a parent can react to edits.
        /// </summary>
        [Parameter]
        public EventCallback<FeiertagDetailDialogModell> FeiertagModellChanged { get; set; }

        /// <summary>
        /// Wraps everything in a MudDialog and hands ErstelleDialogInhalt over as its DialogContent
        /// fragment, so the form is rendered inside the dialog's content slot.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudBlazor.MudDialog>(0);
            builder.AddComponentParameter(1, "Class", "d-flex align-items-center py-2 tsz-overflow-x-hidden");
            builder.AddComponentParameter(2, "DialogContent", (RenderFragment)ErstelleDialogInhalt);
            builder.CloseComponent();
        }

        /// <summary>
        /// The sequence numbers are fixed literals that rise in source order, and Blazor's diff
        /// relies on them staying stable across renders. A nested fragment such as a button's
        /// ChildContent starts its own sequence at 0.
        /// </summary>
        private void ErstelleDialogInhalt(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DialogTitel>(0);
            builder.AddComponentParameter(1, "Text", Strings["Feiertag"]);
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col tsz-form-container ");
            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "tsz-dialog-form");
            builder.AddAttribute(6, "style", "min-width:250px;max-width: 270px;");

            // Name
            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "row");
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "col");
            builder.OpenComponent<MudTextField<string>>(11);
            builder.AddComponentParameter(12, "Label", Strings["Name"]);
            builder.AddComponentParameter(13, "Margin", Margin.Dense);
            builder.AddComponentParameter(14, "Variant", Variant.Outlined);
            builder.AddComponentParameter(15, "tabindex", "1");
            builder.AddComponentParameter(16, "Class", "tsz-required");
            builder.AddComponentParameter(17, "ShrinkLabel", true);
            // The error state appears only when the model has turned ValidierungsfehlerAnzeigen on
            // and the name check fails. If either condition is false, the field renders without
            // the error text.
            builder.AddComponentParameter(18, "Error", Modell.ValidierungsfehlerAnzeigen && !Modell.IstNameDesFeiertagsGültig);
            builder.AddComponentParameter(19, "ErrorText", Strings["Bitte Name eingeben"]);
            builder.AddComponentParameter(20, "Text", Modell.Name);
            // Because the callback is created with this as receiver, the component re-renders
            // after the model property is set, so bound values such as the error flag are read
            // again.
            builder.AddComponentParameter(21, "TextChanged", EventCallback.Factory.Create<string>(this, wert => { Modell.Name = wert; }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Datum
            builder.OpenElement(22, "div");
            builder.AddAttribute(23, "class", "row");
            builder.OpenElement(24, "div");
            builder.AddAttribute(25, "class", "col");
            builder.OpenComponent<MudDatePicker>(26);
            builder.AddComponentParameter(27, "Label", Strings["Datum"]);
            builder.AddComponentParameter(28, "Class", "");
            builder.AddComponentParameter(29, "Margin", Margin.Dense);
            builder.AddComponentParameter(30, "Variant", Variant.Outlined);
            // Datum is a nullable DateTime, so clearing the picker writes null into the model.
            builder.AddComponentParameter(31, "Date", Modell.Datum);
            builder.AddComponentParameter(32, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, wert => { Modell.Datum = wert; }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Jedes Jahr
            builder.OpenElement(33, "div");
            builder.AddAttribute(34, "class", "row");
            builder.OpenElement(35, "div");
            builder.AddAttribute(36, "class", "col");
            builder.OpenComponent<MudCheckBox<bool>>(37);
            builder.AddComponentParameter(38, "Label", Strings["Jedes Jahr an diesem Tag"]);
            builder.AddComponentParameter(39, "Value", Modell.JedesJahrAnDiesemTag);
            builder.AddComponentParameter(40, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => { Modell.JedesJahrAnDiesemTag = wert; }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Bezahlt zu
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "row");
            builder.OpenElement(43, "div");
            builder.AddAttribute(44, "class", "col");
            builder.OpenComponent<MudNumericField<decimal>>(45);
            builder.AddComponentParameter(46, "Label", Strings["Bezahlt zu"]);
            builder.AddComponentParameter(47, "Placeholder", Strings["Bitte wählen"]);
            // With the invariant culture and format N1 the value always shows one decimal place
            // and a dot, so 50 is displayed as 50.0 whatever the user's locale is.
            builder.AddComponentParameter(48, "Culture", CultureInfo.InvariantCulture);
            builder.AddComponentParameter(49, "Format", "N1");
            // Immediate pushes the value into the model on each input rather than only when the
            // field loses focus.
            builder.AddComponentParameter(50, "Immediate", true);
            builder.AddComponentParameter(51, "Margin", Margin.Dense);
            builder.AddComponentParameter(52, "Variant", Variant.Outlined);
            builder.AddComponentParameter(53, "Adornment", Adornment.End);
            builder.AddComponentParameter(54, "AdornmentText", Strings["%"]);
            builder.AddComponentParameter(55, "HideSpinButtons", true);
            builder.AddComponentParameter(56, "Class", "");
            builder.AddComponentParameter(57, "Value", Modell.ProzBezahlt);
            builder.AddComponentParameter(58, "ValueChanged", EventCallback.Factory.Create<decimal>(this, wert => { Modell.ProzBezahlt = wert; }));
            // The renderer assigns the captured field instance to the model once the field has
            // been created, so Modell.NumericProzent is only available after the dialog content
            // has rendered.
            builder.AddComponentReferenceCapture(59, referenz => { Modell.NumericProzent = (MudNumericField<decimal>)referenz; });
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Vortag und Schaltflächen
            builder.OpenElement(60, "div");
            builder.AddAttribute(61, "class", "row");
            builder.OpenElement(62, "div");
            builder.AddAttribute(63, "class", "col-sm-12");
            // This field has the same formatting as the one above but writes ProzBezahltVortag and
            // captures no reference.
            builder.OpenComponent<MudNumericField<decimal>>(64);
            builder.AddComponentParameter(65, "Label", Strings["Vortag"]);
            builder.AddComponentParameter(66, "Placeholder", Strings["Bitte wählen"]);
            builder.AddComponentParameter(67, "Culture", CultureInfo.InvariantCulture);
            builder.AddComponentParameter(68, "Format", "N1");
            builder.AddComponentParameter(69, "Immediate", true);
            builder.AddComponentParameter(70, "Margin", Margin.Dense);
            builder.AddComponentParameter(71, "Variant", Variant.Outlined);
            builder.AddComponentParameter(72, "Adornment", Adornment.End);
            builder.AddComponentParameter(73, "AdornmentText", Strings["%"]);
            builder.AddComponentParameter(74, "HideSpinButtons", true);
            builder.AddComponentParameter(75, "Class", "");
            builder.AddComponentParameter(76, "Value", Modell.ProzBezahltVortag);
            builder.AddComponentParameter(77, "ValueChanged", EventCallback.Factory.Create<decimal>(this, wert => { Modell.ProzBezahltVortag = wert; }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(78, "div");
            builder.AddAttribute(79, "class", "col");
            builder.OpenElement(80, "div");
            builder.AddAttribute(81, "class", "row");
            builder.OpenElement(82, "div");
            builder.AddAttribute(83, "class", "col d-flex justify-content-end pt-2 gap-2");

            builder.OpenComponent<MudButton>(84);
            builder.AddComponentParameter(85, "Color", Color.Dark);
            builder.AddComponentParameter(86, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Abbrechen));
            // The button label comes from its own fragment, whose sequence numbering starts again
            // at 0.
            builder.AddComponentParameter(87, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, Strings["Abbrechen"])));
            builder.CloseComponent();

            builder.OpenComponent<MudButton>(88);
            builder.AddComponentParameter(89, "Color", Color.Success);
            builder.AddComponentParameter(90, "Variant", Variant.Filled);
            builder.AddComponentParameter(91, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, SpeichernUndSchliessen));
            builder.AddComponentParameter(92, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(0, Strings["Übernehmen"])));
            builder.CloseComponent();

            // These four closes end the button column, its inner row, the outer column and the row
            // that also holds the day-before field.
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // These close the tsz-dialog-form div and the tsz-form-container div that were opened
            // at the top of the content.
            builder.CloseElement();
            builder.CloseElement();
        }

        private void FeiertagModellGeändert()
        {
            // The returned task is not awaited, so this method returns before the parent's handler
            // has finished.
            FeiertagModellChanged.InvokeAsync(Modell);

            // InvokeAsync runs StateHasChanged on the renderer's dispatcher, so Geändert may be
            // raised from code that is not running on it.
            InvokeAsync(StateHasChanged);
        }

        protected override void OnInitialized()
        {
            Modell.Geändert += FeiertagModellGeändert;
        }

        public void SpeichernUndSchliessen()
        {
            // If validation fails, nothing is saved and the dialog stays open.
            if (Modell.ValidierungIstOk() == true)
            {
                Modell.Speichere();

                // An Ok(true) result lets whoever awaits the dialog tell a save apart from a
                // cancel.
                MudDialog.Close(DialogResult.Ok(true));
            }
        }

        public void Abbrechen()
        {
            // The null-conditional call does nothing when there are no subscribers. Otherwise it
            // also runs this component's own handler, so the parent is notified through
            // FeiertagModellChanged before the dialog is cancelled.
            Modell.Geändert?.Invoke();
            MudDialog.Cancel();
        }
    }
}
