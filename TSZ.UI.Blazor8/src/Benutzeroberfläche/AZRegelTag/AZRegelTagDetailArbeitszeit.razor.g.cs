#pragma warning disable 1591
#pragma warning restore 1591

using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    #line hidden
    public partial class AZRegelTagDetailArbeitszeit : global::Microsoft.AspNetCore.Components.ComponentBase
    {
        #pragma warning disable 1998
        protected override void BuildRenderTree(global::Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            __builder.OpenElement(0, "div");

            __builder.AddAttribute(1, "class", "row");
            __builder.OpenElement(2, "div");

            __builder.AddAttribute(3, "class", "col-sm-6");
            __builder.OpenComponent<global::MudBlazor.MudCheckBox<bool>>(4);
            __builder.AddComponentParameter(5, "Label", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 16 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
              string

#line default
#line hidden
#nullable disable
               >(Strings["Zeitüberschneidungen prüfen"])));
            __builder.AddComponentParameter(6, "Value", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 16 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                 bool

#line default
#line hidden
#nullable disable
               >(Modell.RegelParameter.ZeitüberschneidungenPrüfen)));
            __builder.AddComponentParameter(7, "ValueChanged", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 16 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                     bool

#line default
#line hidden
#nullable disable
               >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.ZeitüberschneidungenPrüfen = __value, Modell.RegelParameter.ZeitüberschneidungenPrüfen))));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(8, "\r\n");
            __builder.OpenElement(9, "div");

            __builder.AddAttribute(10, "class", "row pt-3");
            __builder.OpenElement(11, "div");

            __builder.AddAttribute(12, "class", "col-sm-4");
            __builder.OpenComponent<global::MudBlazor.MudCheckBox<bool>>(13);
            __builder.AddComponentParameter(14, "Label", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 21 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
              string

#line default
#line hidden
#nullable disable
               >(Strings["Automatische Buchung"])));
            __builder.AddComponentParameter(15, "Value", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 21 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                 bool

#line default
#line hidden
#nullable disable
               >(Modell.RegelParameter.AutoAbsenzAktiv)));
            __builder.AddComponentParameter(16, "ValueChanged", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 21 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                     bool

#line default
#line hidden
#nullable disable
               >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.AutoAbsenzAktiv = __value, Modell.RegelParameter.AutoAbsenzAktiv))));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(17, "\r\n    ");
            __builder.OpenElement(18, "div");

            __builder.AddAttribute(19, "class", "col-sm-3");
            __builder.OpenComponent<global::MudBlazor.MudTextField<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                        string

#line default
#line hidden
#nullable disable
            >>(20);
            __builder.AddComponentParameter(21, "OnBlur", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.FocusEventArgs>(this, (global::System.Action)(()
          =>
            Modell.TextAutoAbsenzIstZeitFokusVerloren())
)));
            __builder.AddComponentParameter(22, "Disabled", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                             bool

#line default
#line hidden
#nullable disable
               >(!Modell.RegelParameter.AutoAbsenzAktiv)));
            __builder.AddComponentParameter(23, "InputType", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                       InputType

#line default
#line hidden
#nullable disable
               >(InputType.Text)));
            __builder.AddComponentParameter(24, "Adornment", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                  Adornment

#line default
#line hidden
#nullable disable
               >(Adornment.Start)));
            __builder.AddComponentParameter(25, "AdornmentText", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                      string

#line default
#line hidden
#nullable disable
               >(Strings["hh:mm"])));
            __builder.AddComponentParameter(26, "Variant", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                   Variant

#line default
#line hidden
#nullable disable
               >(Variant.Outlined)));
            __builder.AddComponentParameter(27, "Margin", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                                   Margin

#line default
#line hidden
#nullable disable
               >(Margin.Dense)));
            __builder.AddComponentParameter(28, "Value", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                                            string

#line default
#line hidden
#nullable disable
               >(Modell.RegelParameter.AutoAbsenzIstZeit)));
            __builder.AddComponentParameter(29, "ValueChanged", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                        string

#line default
#line hidden
#nullable disable
               >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.AutoAbsenzIstZeit = __value, Modell.RegelParameter.AutoAbsenzIstZeit))));
            __builder.AddComponentReferenceCapture(30, (__value) => {
#nullable restore
#line 23 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                        Modell.TextAutoAbsenzIstZeit = (global::MudBlazor.MudTextField<string>)__value;

#line default
#line hidden
#nullable disable
            }
            );
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(31, "\r\n");
            __builder.OpenElement(32, "div");

            __builder.AddAttribute(33, "class", "row");
            __builder.OpenElement(34, "div");

            __builder.AddAttribute(35, "class", "col-sm-8 offset-sm-4");
            __builder.OpenComponent<global::TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select.SelectEinfach<
#nullable restore
#line 28 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                        TBuchungsArt

#line default
#line hidden
#nullable disable
            >>(36);
            __builder.AddComponentParameter(37, "Überschrift", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 28 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                              string

#line default
#line hidden
#nullable disable
               >(Strings["Buchungsart verwenden"])));
            __builder.AddComponentParameter(38, "AnzeigeVariante", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 28 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                  Variant

#line default
#line hidden
#nullable disable
               >(Variant.Outlined)));
            __builder.AddComponentParameter(39, "AuswahlWerte", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 28 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                              ICollection<TBuchungsArt>

#line default
#line hidden
#nullable disable
               >(Modell.Buchungsarten)));
            __builder.AddComponentParameter(40, "Deaktiviert", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 28 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                                               bool

#line default
#line hidden
#nullable disable
               >(!Modell.RegelParameter.AutoAbsenzAktiv)));
            __builder.AddComponentParameter(41, "KeineText", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 28 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                                                                               string

#line default
#line hidden
#nullable disable
               >(Strings["<Keine>"])));
            __builder.AddComponentParameter(42, "Wert", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 28 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                                                                                       TBuchungsArt

#line default
#line hidden
#nullable disable
               >(Modell.AusgewählteBuchungsartAutoAbsenz)));
            __builder.AddComponentParameter(43, "WertChanged", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 28 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                         global::Microsoft.AspNetCore.Components.EventCallback<TBuchungsArt>?

#line default
#line hidden
#nullable disable
               >(global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.AusgewählteBuchungsartAutoAbsenz = __value, Modell.AusgewählteBuchungsartAutoAbsenz))));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(44, "\r\n");
            __builder.OpenElement(45, "div");

            __builder.AddAttribute(46, "class", "row");
            __builder.OpenElement(47, "div");

            __builder.AddAttribute(48, "class", "col-sm-8 offset-sm-4");
            __builder.OpenComponent<global::MudBlazor.MudCheckBox<bool>>(49);
            __builder.AddComponentParameter(50, "Label", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 32 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
              string

#line default
#line hidden
#nullable disable
               >(Strings["Nur erzeugen, wenn keine Buchungen vorhanden sind"])));
            __builder.AddComponentParameter(51, "Disabled", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 32 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                             bool

#line default
#line hidden
#nullable disable
               >(!Modell.RegelParameter.AutoAbsenzAktiv)));
            __builder.AddComponentParameter(52, "Value", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 32 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                         bool

#line default
#line hidden
#nullable disable
               >(Modell.RegelParameter.AutoAbsenzNurWennKeineBuchungen)));
            __builder.AddComponentParameter(53, "ValueChanged", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 32 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                   bool

#line default
#line hidden
#nullable disable
               >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.AutoAbsenzNurWennKeineBuchungen = __value, Modell.RegelParameter.AutoAbsenzNurWennKeineBuchungen))));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(54, "\r\n");
            __builder.OpenElement(55, "div");

            __builder.AddAttribute(56, "class", "row");
            __builder.OpenElement(57, "div");

            __builder.AddAttribute(58, "class", "col-sm-8 offset-sm-4");
            __builder.OpenComponent<global::MudBlazor.MudCheckBox<bool>>(59);
            __builder.AddComponentParameter(60, "Label", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 35 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
              string

#line default
#line hidden
#nullable disable
               >(Strings["Automatische Buchung als fehlerhaft markieren"])));
            __builder.AddComponentParameter(61, "Disabled", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 35 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                             bool

#line default
#line hidden
#nullable disable
               >(!Modell.RegelParameter.AutoAbsenzAktiv)));
            __builder.AddComponentParameter(62, "Value", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 35 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                         bool

#line default
#line hidden
#nullable disable
               >(Modell.RegelParameter.AutoAbsenzAlsFehlerhaft)));
            __builder.AddComponentParameter(63, "ValueChanged", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 35 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                   bool

#line default
#line hidden
#nullable disable
               >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.AutoAbsenzAlsFehlerhaft = __value, Modell.RegelParameter.AutoAbsenzAlsFehlerhaft))));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(64, "\r\n");
            __builder.OpenElement(65, "div");

            __builder.AddAttribute(66, "class", "row pt-3");
            __builder.OpenElement(67, "div");

            __builder.AddAttribute(68, "class", "col-sm-12");
            __builder.OpenComponent<global::MudBlazor.MudCheckBox<bool>>(69);
            __builder.AddComponentParameter(70, "Label", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 39 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
              string

#line default
#line hidden
#nullable disable
               >(Strings["Fehlender Absenzeintrag erzeugen, wenn keine Buchungen vorhanden sind"])));
            __builder.AddComponentParameter(71, "Value", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 39 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                          bool

#line default
#line hidden
#nullable disable
               >(Modell.RegelParameter.FehlenderAbsenzeintragErzeugen)));
            __builder.AddComponentParameter(72, "ValueChanged", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 39 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                   bool

#line default
#line hidden
#nullable disable
               >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.FehlenderAbsenzeintragErzeugen = __value, Modell.RegelParameter.FehlenderAbsenzeintragErzeugen))));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.AddMarkupContent(73, "\r\n");
            __builder.OpenElement(74, "div");

            __builder.AddAttribute(75, "class", "row");
            __builder.OpenElement(76, "div");

            __builder.AddAttribute(77, "class", "col-sm-4");
            __builder.OpenComponent<global::MudBlazor.MudCheckBox<bool>>(78);
            __builder.AddComponentParameter(79, "Label", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 42 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
              string

#line default
#line hidden
#nullable disable
               >(Strings["Minimale Ruhezeit prüfen"])));
            __builder.AddComponentParameter(80, "Value", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 42 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                               bool

#line default
#line hidden
#nullable disable
               >(Modell.RegelParameter.MinimaleRuhezeitAktiv)));
            __builder.AddComponentParameter(81, "ValueChanged", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 42 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                   bool

#line default
#line hidden
#nullable disable
               >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.MinimaleRuhezeitAktiv = __value, Modell.RegelParameter.MinimaleRuhezeitAktiv))));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.AddMarkupContent(82, "\r\n    ");
            __builder.OpenElement(83, "div");

            __builder.AddAttribute(84, "class", "col-sm-3");
            __builder.OpenComponent<global::MudBlazor.MudTextField<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                        string

#line default
#line hidden
#nullable disable
            >>(85);
            __builder.AddComponentParameter(86, "OnBlur", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<global::Microsoft.AspNetCore.Components.Web.FocusEventArgs>(this, (global::System.Action)(()
          =>
            Modell.TextMinimaleRuhezeitFokusVerloren())
)));
            __builder.AddComponentParameter(87, "Disabled", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                             bool

#line default
#line hidden
#nullable disable
               >(!Modell.RegelParameter.MinimaleRuhezeitAktiv)));
            __builder.AddComponentParameter(88, "InputType", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                       InputType

#line default
#line hidden
#nullable disable
               >(InputType.Text)));
            __builder.AddComponentParameter(89, "Adornment", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                  Adornment

#line default
#line hidden
#nullable disable
               >(Adornment.Start)));
            __builder.AddComponentParameter(90, "AdornmentText", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                      string

#line default
#line hidden
#nullable disable
               >(Strings["hh:mm"])));
            __builder.AddComponentParameter(91, "Variant", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                   Variant

#line default
#line hidden
#nullable disable
               >(Variant.Outlined)));
            __builder.AddComponentParameter(92, "Margin", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                                   Margin

#line default
#line hidden
#nullable disable
               >(Margin.Dense)));
            __builder.AddComponentParameter(93, "Value", (object)(
               global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                                                                                                                                            string

#line default
#line hidden
#nullable disable
               >(Modell.RegelParameter.MinimaleRuhezeit)));
            __builder.AddComponentParameter(94, "ValueChanged", (object)(
               global::Microsoft.AspNetCore.Components.EventCallback.Factory.Create<
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                                        string

#line default
#line hidden
#nullable disable
               >(this, global::Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.RegelParameter.MinimaleRuhezeit = __value, Modell.RegelParameter.MinimaleRuhezeit))));
            __builder.AddComponentReferenceCapture(95, (__value) => {
#nullable restore
#line 44 "Benutzeroberfläche/AZRegelTag/AZRegelTagDetailArbeitszeit.razor"
                        Modell.TextMinimaleRuhezeit = (global::MudBlazor.MudTextField<string>)__value;

#line default
#line hidden
#nullable disable
            }
            );
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
