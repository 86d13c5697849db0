/*
 * Shows an editor for a custom rule's code inside a MudBlazor paper panel. A dense toolbar holds
 * three tooltip-wrapped icon buttons that call the model's create, delete and check methods. Below
 * it, a monospace text field is bound two-way to Modell.RegelParameter.KundenspezRegelCode. Modell
 * must be set before initialization, because OnInitialized subscribes to its Geändert delegate.
 * Each time Geändert fires, the component passes the model to ArbeitszeitModellChanged and queues
 * a re-render. Abbrechen fires Geändert itself and then cancels the surrounding dialog.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag {
    public class AZRegelTagDetailEigeneRegel : ComponentBase {
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder) {
            // The integer passed to each Open and Add call is a sequence number that Blazor's
            // diffing uses to match frames between renders. Each number must stay fixed and unique
            // within this method, so new frames need new numbers rather than renumbering the
            // existing ones.
            __builder.OpenComponent<MudBlazor.MudPaper>(0);
            __builder.AddAttribute(1, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.OpenElement(2, "div");
                __builder2.AddAttribute(3, "class", "col tsz-auto-größe");
                __builder2.OpenComponent<MudBlazor.MudToolBar>(4);
                // Dense makes the toolbar compact so it takes little height above the text field.
                __builder2.AddComponentParameter(5, "Dense", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(true));
                __builder2.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                    __builder3.OpenComponent<MudBlazor.MudTooltip>(7);
                    // The tooltip text is looked up in the injected Strings by key, so it follows
                    // whatever text that lookup returns for "Neu".
                    __builder3.AddComponentParameter(8, "Text", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Strings["Neu"]));
                    __builder3.AddAttribute(9, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<MudBlazor.MudIconButton>(10);
                        __builder4.AddComponentParameter(11, "Icon", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>"));
                        // Creating the callback with this as receiver makes Blazor re-render this
                        // component after the handler runs. The mouse event arguments are dropped,
                        // because the model method takes no parameters.
                        __builder4.AddComponentParameter(12, "OnClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>((object)this, new System.Action(Modell.ErstelleNeueEigeneRegel))));
                        __builder4.AddComponentParameter(13, "Color", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Primary));
                        __builder4.AddComponentParameter(14, "Variant", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                        __builder4.AddComponentParameter(15, "Class", "mr-2");
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(16, "\r\n            ");
                    __builder3.OpenComponent<MudBlazor.MudTooltip>(17);
                    __builder3.AddComponentParameter(18, "Text", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Strings["Löschen"]));
                    __builder3.AddAttribute(19, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<MudBlazor.MudIconButton>(20);
                        __builder4.AddComponentParameter(21, "Icon", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>"));
                        // Same pattern as the create button, but wired to the model's delete
                        // method. Whether a rule is selected or exists is left to the model.
                        __builder4.AddComponentParameter(22, "OnClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>((object)this, new System.Action(Modell.LöscheEigeneRegel))));
                        __builder4.AddComponentParameter(23, "Color", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Primary));
                        __builder4.AddComponentParameter(24, "Variant", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                        __builder4.AddComponentParameter(25, "Class", "mr-2");
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                    __builder3.AddMarkupContent(26, "\r\n            ");
                    __builder3.OpenComponent<MudBlazor.MudTooltip>(27);
                    __builder3.AddComponentParameter(28, "Text", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Strings["Prüfen"]));
                    __builder3.AddAttribute(29, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                        __builder4.OpenComponent<MudBlazor.MudIconButton>(30);
                        __builder4.AddComponentParameter(31, "Icon", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>("<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M9 16.17L4.83 12l-1.42 1.41L9 19 21 7l-1.41-1.41z\"/>"));
                        // The check button is the last one in the toolbar and has no mr-2 class,
                        // so no margin follows it.
                        __builder4.AddComponentParameter(32, "OnClick", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.MouseEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>((object)this, new System.Action(Modell.PrüfeEigeneRegel))));
                        __builder4.AddComponentParameter(33, "Color", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Color>(MudBlazor.Color.Primary));
                        __builder4.AddComponentParameter(34, "Variant", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Filled));
                        __builder4.CloseComponent();
                    }));
                    __builder3.CloseComponent();
                }));
                __builder2.CloseComponent();
                __builder2.CloseElement();
                __builder2.AddMarkupContent(35, "\r\n    ");
                __builder2.OpenComponent<MudBlazor.MudTextField<System.String>>(36);
                __builder2.AddComponentParameter(37, "InputMode", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.InputMode>(MudBlazor.InputMode.text));
                __builder2.AddComponentParameter(38, "Variant", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Variant>(MudBlazor.Variant.Outlined));
                __builder2.AddComponentParameter(39, "Margin", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<MudBlazor.Margin>(MudBlazor.Margin.Dense));
                // With AutoGrow off, Lines fixes the field at 14 visible rows. Longer code scrolls
                // instead of enlarging the dialog.
                __builder2.AddComponentParameter(40, "Lines", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Int32>(14));
                // A monospace font keeps the characters of the rule code aligned in columns.
                __builder2.AddComponentParameter(41, "Style", "font-family: Consolas, 'Courier New' , monospace; font-size: 14px;");
                __builder2.AddComponentParameter(42, "AutoGrow", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.Boolean>(false));
                // When the field loses focus, the model's line-break cleanup runs on the stored
                // code. Because this component is the callback receiver, the cleaned text is then
                // re-rendered into the field.
                __builder2.AddComponentParameter(43, "OnBlur", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<Microsoft.AspNetCore.Components.Web.FocusEventArgs>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.FocusEventArgs>((object)this, new System.Action(Modell.EntferneDoppelteZeilenumbrüche))));
                __builder2.AddComponentParameter(44, "Value", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<System.String>(Modell.RegelParameter.KundenspezRegelCode));
                // Each value the field reports is written straight into
                // RegelParameter.KundenspezRegelCode. The model therefore always holds the edited
                // text, and there is no local copy to sync back.
                __builder2.AddComponentParameter(45, "ValueChanged", (object)global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<Microsoft.AspNetCore.Components.EventCallback<System.String>>(Microsoft.AspNetCore.Components.EventCallback.Factory.Create<System.String>(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.KundenspezRegelCode = __value, Modell.RegelParameter.KundenspezRegelCode))));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        /// <summary>
        /// This is supplied only when the component is rendered inside a MudBlazor dialog.
        /// Abbrechen calls Cancel on it without a null check.
        /// </summary>
        [CascadingParameter]
        private IMudDialogInstance MudDialog { get; set; }

        /// <summary>
        /// Read in OnInitialized, so it has to be non-null by the first initialization. The render
        /// code also reads RegelParameter from it.
        /// </summary>
        [Parameter]
        public AZRegelTagDetailEigeneRegelModell Modell { get; set; }

        /// <summary>
        /// Supplies localized tooltip texts through its string indexer.
        /// </summary>
        [Inject]
        private TSZStrings Strings { get; set; }

        /// <summary>
        /// Lets the parent receive the model whenever the model reports a change.
        /// </summary>
        [Parameter]
        public EventCallback<AZRegelTagDetailEigeneRegelModell> ArbeitszeitModellChanged { get; set; }

        /// <summary>
        /// Runs for every Geändert notification. The parent callback's task is not awaited, so the
        /// re-render request is queued right away.
        /// </summary>
        private void ArbeitszeitRegelnModellGeändert() {
            ArbeitszeitModellChanged.InvokeAsync(Modell);

            // Dispatching through InvokeAsync runs StateHasChanged on the renderer's context, even
            // if Geändert was raised from elsewhere.
            InvokeAsync(() => StateHasChanged());
        }

        protected override void OnInitialized() {
            // Subscribed once per component instance. A second subscription to the same model
            // would make every change notify the parent twice.
            Modell.Geändert += ArbeitszeitRegelnModellGeändert;
        }

        /// <summary>
        /// Because Geändert is invoked here from outside the model, it is a delegate field or
        /// property, not a C# event. Firing it runs ArbeitszeitRegelnModellGeändert, so the parent
        /// receives the model before the dialog closes. The null-conditional call skips the
        /// notification when Geändert has no subscribers.
        /// </summary>
        public void Abbrechen() {
            Modell.Geändert?.Invoke();

            // Closes the dialog with a canceled result. The changes to the bound model are not
            // undone.
            MudDialog.Cancel();
        }
    }
}
