/*
 * Renders and drives an editing dialog for a balance-display text, with the model passed in as a
 * parameter and the hosting dialog received as a cascading parameter. The editable text field
 * writes straight into Modell.KopieSaldoAnzeige.Text. A disabled field shows Modell.Platzhalter,
 * and an info alert shows Modell.Info. On initialization the component subscribes to the model's
 * Geändert delegate, so any later invocation re-renders it through the renderer's dispatcher.
 * Saving first asks the model to validate, then calls Speichere and closes the dialog with an Ok
 * result. Cancelling raises Geändert and then cancels the dialog.
 */
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Einstellungen
{
    public class SaldoAnzeigeDialog: Microsoft.AspNetCore.Components.ComponentBase
    {
        /// <summary>
        /// Every render rebuilds the whole tree: a MudDialog whose DialogContent holds the title,
        /// two text-field rows, an info alert and a button bar. The integer passed with each frame
        /// is its fixed sequence number, which Blazor's diffing uses to match frames between
        /// renders, so the numbers must stay constant and ascending in source order.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<global::MudBlazor.MudDialog>(0);
            __builder.AddComponentParameter(1, "Class", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>("d-flex align-items-center py-2 tsz-overflow-x-hidden"));
            // DialogContent is a RenderFragment that MudDialog invokes when it renders, so
            // everything built through __builder2 appears inside the dialog body.
            __builder.AddAttribute(2, "DialogContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenComponent<global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel.DialogTitel>(3);
                // Visible texts are looked up in the injected Strings by key, and each result is
                // cast to string before it is passed as a parameter.
                __builder2.AddComponentParameter(4, "Text", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>((global::System.String)(Strings["Saldoanzeige bearbeiten"])));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(5, "\r\n\r\n        ");
                __builder2.OpenElement(6, "div");
                __builder2.AddAttribute(7, "class", "col tsz-form-container ");
                __builder2.OpenElement(8, "div");
                __builder2.AddAttribute(9, "class", "tsz-dialog-form");
                // The fixed minimum width keeps the two multi-line fields from collapsing in a
                // narrow dialog.
                __builder2.AddAttribute(10, "style", "min-width:650px;");
                __builder2.OpenElement(11, "div");
                __builder2.AddAttribute(12, "class", "row");
                __builder2.OpenComponent<global::MudBlazor.MudTextField<string>>(13);
                __builder2.AddComponentParameter(14, "InputType", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.InputType>(global::MudBlazor.InputType.Text));
                __builder2.AddComponentParameter(15, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Variant>(global::MudBlazor.Variant.Outlined));
                __builder2.AddComponentParameter(16, "Margin", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Margin>(global::MudBlazor.Margin.Dense));
                __builder2.AddComponentParameter(17, "Lines", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Int32>((global::System.Int32)(5)));
                __builder2.AddComponentParameter(18, "Label", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>((global::System.String)(Strings["Inhalt"])));
                __builder2.AddComponentParameter(19, "ShrinkLabel", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Boolean>((global::System.Boolean)(true)));
                __builder2.AddComponentParameter(20, "Class", (object)"");
                // Value is read from the model's copy on every render, so text set on
                // KopieSaldoAnzeige by other code appears after the next render.
                __builder2.AddComponentParameter(21, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>((global::System.String)(Modell.KopieSaldoAnzeige.Text)));
                // Each change from the field is assigned directly to
                // Modell.KopieSaldoAnzeige.Text, so the typed text is already in the model before
                // Speichern or Abbrechen is pressed.
                __builder2.AddComponentParameter(22, "ValueChanged", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::System.String>>((global::Microsoft.AspNetCore.Components.EventCallback<global::System.String>)(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::System.String>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.KopieSaldoAnzeige.Text = __value, Modell.KopieSaldoAnzeige.Text)))));
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(23, "\r\n                ");
                __builder2.OpenElement(24, "div");
                __builder2.AddAttribute(25, "class", "row");
                __builder2.OpenComponent<MudBlazor.MudTextField<string>>(26);
                __builder2.AddComponentParameter(27, "Value", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>((global::System.String)(Modell.Platzhalter)));
                __builder2.AddComponentParameter(28, "InputType", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.InputType>(global::MudBlazor.InputType.Text));
                __builder2.AddComponentParameter(29, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Variant>(global::MudBlazor.Variant.Outlined));
                __builder2.AddComponentParameter(30, "Margin", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Margin>(global::MudBlazor.Margin.Dense));
                __builder2.AddComponentParameter(31, "Disabled", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Boolean>((global::System.Boolean)(true)));
                __builder2.AddComponentParameter(32, "Label", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.String>((global::System.String)(Strings["Platzhalter"])));
                // The field starts at 11 lines and can grow to at most 15 before it scrolls.
                __builder2.AddComponentParameter(33, "Lines", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Int32>((global::System.Int32)(11)));
                __builder2.AddComponentParameter(34, "MaxLines", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Int32>((global::System.Int32)(15)));
                __builder2.AddComponentParameter(35, "Class", (object)"tsz-tight-input");
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(36, "\r\n                ");
                __builder2.OpenElement(37, "div");
                __builder2.AddAttribute(38, "class", "row");
                __builder2.OpenComponent<MudBlazor.MudAlert>(39);
                __builder2.AddComponentParameter(40, "Severity", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Severity>(global::MudBlazor.Severity.Info));
                __builder2.AddComponentParameter(41, "NoIcon", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::System.Boolean>((global::System.Boolean)(true)));
                __builder2.AddAttribute(42, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    // Modell.Info is read on each render, so a new value appears once the model
                    // raises Geändert.
                    __builder3.AddContent(43, Modell.Info);
                }
                ));
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(44, "\r\n                ");
                __builder2.OpenElement(45, "div");
                __builder2.AddAttribute(46, "class", "col");
                __builder2.OpenElement(47, "div");
                __builder2.AddAttribute(48, "class", "row");
                __builder2.OpenElement(49, "div");
                __builder2.AddAttribute(50, "class", "col d-flex justify-content-end pt-2 gap-2");
                __builder2.OpenComponent<MudBlazor.MudButton>(51);
                __builder2.AddComponentParameter(52, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Color>(global::MudBlazor.Color.Dark));
                // Passing this as the receiver makes the component re-render after Abbrechen
                // returns.
                __builder2.AddComponentParameter(53, "OnClick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>((global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>)(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, Abbrechen))));
                __builder2.AddAttribute(54, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(55, Strings["Abbrechen"]);
                }
                ));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(56, "\r\n                            ");
                __builder2.OpenComponent<MudBlazor.MudButton>(57);
                __builder2.AddComponentParameter(58, "Color", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Color>(global::MudBlazor.Color.Success));
                __builder2.AddComponentParameter(59, "Variant", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::MudBlazor.Variant>(global::MudBlazor.Variant.Filled));
                // The Save button is wired to SpeichernUndSchliessen in the same way, and the
                // click does nothing visible when validation fails.
                __builder2.AddComponentParameter(60, "OnClick", (object)Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>>((global::Microsoft.AspNetCore.Components.EventCallback<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>)(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, SpeichernUndSchliessen))));
                __builder2.AddAttribute(61, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.AddContent(62, Strings["Speichern"]);
                }
                ));
                __builder2.CloseComponent();
                // These five closes end, in order, the button column, its row, the outer column,
                // the tsz-dialog-form div and the tsz-form-container div that were opened above.
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
                __builder2.CloseElement();
            })
            );
            __builder.CloseComponent();
        }

        /// <summary>
        /// The hosting dialog supplies this instance, and it is the only handle used to close or
        /// cancel the dialog.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.CascadingParameter]
        MudBlazor.IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// The model must be set before initialization, because OnInitialized dereferences it to
        /// subscribe.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.Parameter]
        public TSZ.UI.Blazor8.Benutzeroberfläche.SaldoAnzeigeDialogModell Modell { get; set; }
        /// <summary>
        /// Strings provides every label and button text by key.
        /// </summary>
        [global::Microsoft.AspNetCore.Components.Inject]
        private TSZ.UI.Blazor8.Logik.TSZStrings Strings { get; set; }
        /// <summary>
        /// Geändert may be invoked outside the renderer's synchronization context, so
        /// StateHasChanged is dispatched through InvokeAsync instead of being called directly. The
        /// returned task is not awaited.
        /// </summary>
        private void ModellGeändert()
        {
            InvokeAsync(StateHasChanged);
        }
        protected override void OnInitialized()
        {
            // The subscription uses the method group, so every invocation of Geändert re-renders
            // this component.
            Modell.Geändert += ModellGeändert;
        }
        public void SpeichernUndSchliessen()
        {
            // When validation fails, nothing is saved and the dialog stays open, so the user can
            // keep editing.
            if (Modell.ValidierungIstOk())
            {
                Modell.Speichere();
                // Speichere runs before Close, so the caller awaiting the dialog result sees a
                // non-cancelled result carrying true only after the model has saved.
                MudDialog.Close(DialogResult.Ok(true));
            }
        }
        public void Abbrechen()
        {
            // Geändert is invoked here from outside the model, so it must stay an invokable
            // delegate member; turning it into a C# event would not compile. The null-conditional
            // call skips the invocation when nothing is subscribed.
            Modell.Geändert?.Invoke();
            // Cancel ends the dialog with a cancelled result, and Speichere is not called on this
            // path.
            MudDialog.Cancel();
        }
    }
}
