/*
 * Builds a dialog section for the Vorholzeit settings of a daily rule, written directly as a
 * render tree. It has a checkbox that switches the feature on, two hh:mm text fields for the daily
 * maximum and the lower limit, a single choice of booking type to rebook to, an info note, and a
 * multi-select of relevant booking types. Every input writes straight into the bound Modell
 * through its ValueChanged callback, and every control below the checkbox is disabled while the
 * checkbox is off. OnInitialized subscribes to Modell.Geändert, so each raise of that event,
 * including the one Abbrechen makes before cancelling the cascaded dialog, notifies the parent
 * through ArbeitszeitModellChanged and schedules a re-render.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Collections.Generic;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    /// <summary>
    /// Modell must be set before initialization, because OnInitialized and every render dereference
    /// it and its RegelParameter. Abbrechen calls MudDialog.Cancel, so it expects the component to
    /// be hosted in a MudBlazor dialog that cascades an IMudDialogInstance.
    /// </summary>
    public class AZRegelTagDetailVorholzeit : ComponentBase
    {
        #region Mud Controls

        /// <summary>
        ///     Mud Dialog
        /// </summary>
        [CascadingParameter] private MudBlazor.IMudDialogInstance MudDialog { get; set; }

        #endregion Mud Controls

        #region Parameter

        /// <summary>
        ///     Arbeitszeitmodell der Seite.
        /// </summary>
        [Parameter] public AZRegelTagDetailVorholzeitModell Modell { get; set; }

        #endregion Parameter

        #region Injects

        /// <summary>
        ///     Strings für das UI aus der Ressourcen-Datei
        /// </summary>
        [Inject] private TSZStrings Strings { get; set; }

        #endregion Injects

        #region EventCallbacks

        /// <summary>
        ///     EventCallback des Arbeitszeitmodells
        /// </summary>
        [Parameter] public EventCallback<AZRegelTagDetailVorholzeitModell> ArbeitszeitModellChanged { get; set; }

        #region ArbeitszeitModellGeändert

        /// <summary>
        ///     Dans: Das Arbeitszeitmodell wurde modifiziert.
        ///     Wen: Änderungsnotifikation des Arbeitszeitmodells.
        ///     Was: Sendet eine Änderungsnotifikation an die
        ///     Page oder an die nächste/vorherige Komponente. Löst ein Re-Rendering aus.
        /// </summary>
        private void ArbeitszeitRegelnModellGeändert()
        {
            // mitteilen der Änderung an die übergeordnete Komponente (Page)
            ArbeitszeitModellChanged.InvokeAsync(Modell);
            // neu zeichnen der Komponente
            InvokeAsync(StateHasChanged);
        }

        #endregion ArbeitszeitModellGeändert

        #endregion EventCallbacks

        #region Layout

        /// <summary>
        ///     Aufbau der Oberfläche für die Vorholzeit.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Vorholzeit buchen
            builder.OpenElement(0, "div");
            // The sequence numbers in this method are fixed constants and ascend in source order,
            // which lets the renderer match frames across renders. New elements need their own
            // numbers that keep this order and don't reuse an existing one.
            builder.AddAttribute(1, "class", "row");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col-sm-6");
            builder.OpenComponent<MudCheckBox<bool>>(4);
            builder.AddComponentParameter(5, "Label", (string)Strings["Vorholzeit buchen"]);
            // The checkbox shows RegelParameter.Vorholzeit, and every other control derives its
            // disabled state from this flag.
            builder.AddComponentParameter(6, "Value", Modell.RegelParameter.Vorholzeit);
            // The callback is created with this component as receiver, so after it sets the flag
            // Blazor re-renders the component. That re-render re-evaluates every Disabled
            // parameter below, so checking the box enables the dependent rows at once.
            builder.AddComponentParameter(7, "ValueChanged",
                EventCallback.Factory.Create<bool>(this, (bool wert) => { Modell.RegelParameter.Vorholzeit = wert; }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            // Only whitespace text between the row divs; it carries no data.
            builder.AddMarkupContent(8, "\r\n");

            // Tägliche Vorholzeit
            builder.OpenElement(9, "div");
            builder.AddAttribute(10, "class", "row");
            builder.OpenElement(11, "div");
            // The offset indents the dependent fields under the checkbox in the grid.
            builder.AddAttribute(12, "class", "col-sm-3 offset-sm-1");
            builder.OpenComponent<MudTextField<string>>(13);
            builder.AddComponentParameter(14, "Label", (string)Strings["Tägliche Vorholzeit"]);
            // The blur handler is wrapped as a parameterless Action, so the FocusEventArgs are
            // discarded and the model method runs with no arguments.
            builder.AddComponentParameter(15, "OnBlur",
                EventCallback.Factory.Create<FocusEventArgs>(this, new Action(Modell.TextfeldTäglicheVorholzeitFokusVerloren)));
            // Negating the flag disables the field whenever Vorholzeit is unchecked.
            builder.AddComponentParameter(16, "Disabled", !Modell.RegelParameter.Vorholzeit);
            builder.AddComponentParameter(17, "InputType", InputType.Text);
            builder.AddComponentParameter(18, "Adornment", Adornment.End);
            builder.AddComponentParameter(19, "AdornmentText", (string)Strings["hh:mm"]);
            builder.AddComponentParameter(20, "Variant", Variant.Outlined);
            builder.AddComponentParameter(21, "Margin", Margin.Dense);
            // The value is a plain string, so any text reaches VorholzeitMaximalwert unchanged;
            // the hh:mm adornment only shows the expected format.
            builder.AddComponentParameter(22, "Value", Modell.RegelParameter.VorholzeitMaximalwert);
            builder.AddComponentParameter(23, "ValueChanged",
                EventCallback.Factory.Create<string>(this, (string wert) => { Modell.RegelParameter.VorholzeitMaximalwert = wert; }));
            // The captured field instance is handed to the model, so model code can reach the
            // rendered text field. The reference is only assigned once this component has
            // rendered.
            builder.AddComponentReferenceCapture(24, referenz => Modell.TextTäglicheVorholzeit = (MudTextField<string>)referenz);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(25, "\r\n");

            // Umbuchen auf
            builder.OpenElement(26, "div");
            builder.AddAttribute(27, "class", "row");
            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "col-sm-6 offset-sm-1");
            builder.OpenComponent<SelectEinfach<TBuchungsArt>>(30);
            builder.AddComponentParameter(31, "Überschrift", (string)Strings["Umbuchen auf"]);
            builder.AddComponentParameter(32, "AnzeigeVariante", Variant.Outlined);
            // The choices come from Modell.Buchungsarten, and the current selection lives in
            // Modell.AusgewählteBuchungsartVorholzeit.
            builder.AddComponentParameter(33, "AuswahlWerte", (ICollection<TBuchungsArt>)Modell.Buchungsarten);
            builder.AddComponentParameter(34, "Deaktiviert", !Modell.RegelParameter.Vorholzeit);
            builder.AddComponentParameter(35, "KeineText", (string)Strings["<Keine>"]);
            builder.AddComponentParameter(36, "Wert", Modell.AusgewählteBuchungsartVorholzeit);
            // Picking an entry writes the chosen TBuchungsArt into the model and re-renders this
            // component through the receiver.
            builder.AddComponentParameter(37, "WertChanged",
                (EventCallback<TBuchungsArt>?)EventCallback.Factory.Create<TBuchungsArt>(this, (TBuchungsArt wert) => { Modell.AusgewählteBuchungsartVorholzeit = wert; }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(38, "\r\n");

            // Untergrenze
            builder.OpenElement(39, "div");
            builder.AddAttribute(40, "class", "row");
            builder.OpenElement(41, "div");
            builder.AddAttribute(42, "class", "col-sm-3 offset-sm-1");
            builder.OpenComponent<MudTextField<string>>(43);
            builder.AddComponentParameter(44, "Label", (string)Strings["Untergrenze"]);
            builder.AddComponentParameter(45, "OnBlur",
                EventCallback.Factory.Create<FocusEventArgs>(this, new Action(Modell.TextfeldVorholzeitUntergrenzeFokusVerloren)));
            // It uses the same Disabled rule as the daily field, so both limits are locked
            // together with the checkbox.
            builder.AddComponentParameter(46, "Disabled", !Modell.RegelParameter.Vorholzeit);
            builder.AddComponentParameter(47, "InputType", InputType.Text);
            builder.AddComponentParameter(48, "Adornment", Adornment.End);
            builder.AddComponentParameter(49, "AdornmentText", (string)Strings["hh:mm"]);
            builder.AddComponentParameter(50, "Variant", Variant.Outlined);
            builder.AddComponentParameter(51, "Margin", Margin.Dense);
            // Like the daily maximum, the lower limit is stored as raw text in
            // RegelParameter.VorholzeitUntergrenze. Its blur handling is delegated to
            // TextfeldVorholzeitUntergrenzeFokusVerloren.
            builder.AddComponentParameter(52, "Value", Modell.RegelParameter.VorholzeitUntergrenze);
            builder.AddComponentParameter(53, "ValueChanged",
                EventCallback.Factory.Create<string>(this, (string wert) => { Modell.RegelParameter.VorholzeitUntergrenze = wert; }));
            // This gives the model access to the lower-limit field, in the same way as the daily
            // field.
            builder.AddComponentReferenceCapture(54, referenz => Modell.TextVorholzeitUntergrenze = (MudTextField<string>)referenz);
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            // Two line breaks set the info note apart from the input rows; they are whitespace
            // only.
            builder.AddMarkupContent(55, "\r\n\r\n");

            // Hinweis
            builder.OpenElement(56, "div");
            // The note is not tied to the checkbox, so it stays visible even when Vorholzeit is
            // off.
            builder.AddAttribute(57, "class", "row pt-2");
            builder.OpenElement(58, "div");
            builder.AddAttribute(59, "class", "col-sm-11 offset-sm-1");
            builder.OpenComponent<MudAlert>(60);
            builder.AddComponentParameter(61, "Severity", Severity.Info);
            builder.AddComponentParameter(62, "Style", "font-weight: normal;");
            // The alert body is a RenderFragment that writes the localized text as plain content.
            // Its inner sequence number 64 sits in the reserved gap between 63 and 65.
            builder.AddAttribute(63, "ChildContent", (RenderFragment)(inhalt =>
                inhalt.AddContent(64, Strings["Text Überschreitung Buchungen Untergrenze"])));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
            builder.AddMarkupContent(65, "\r\n");

            // Relevante Buchungsarten
            builder.OpenElement(66, "div");
            builder.AddAttribute(67, "class", "row pt-4");
            builder.OpenElement(68, "div");
            builder.AddAttribute(69, "class", "col-sm-6 offset-sm-1");
            builder.OpenComponent<SelectMehrfach<TBuchungsArt>>(70);
            // RelevanteBuchungsartenVorholzeit supplies all the selectable types, while
            // SelektierteRelevanteBuchungsartenVorholzeit holds the ones that are checked.
            builder.AddComponentParameter(71, "AuswahlWerte", (ICollection<TBuchungsArt>)Modell.RelevanteBuchungsartenVorholzeit);
            builder.AddComponentParameter(72, "Überschrift", (string)Strings["Relevante Buchungsarten"]);
            builder.AddComponentParameter(73, "SelektierteWerteAnzeigeFunktion",
                new Func<List<TBuchungsArt>, string>(Modell.RelevanteVorholzeitBuchungsartFilterText));
            builder.AddComponentParameter(74, "AnzeigeVariante", Variant.Outlined);
            builder.AddComponentParameter(75, "SelektiereAlleText", (string)Strings["Alle Filter"]);
            builder.AddComponentParameter(76, "Deaktiviert", !Modell.RegelParameter.Vorholzeit);
            // KeineIstErlaubt is set to false here, even though a KeineText label is still passed.
            builder.AddComponentParameter(77, "KeineIstErlaubt", false);
            builder.AddComponentParameter(78, "KeineText", (string)Strings["<Keine>"]);
            builder.AddComponentParameter(79, "SelektierteWerte", (IEnumerable<TBuchungsArt>)Modell.SelektierteRelevanteBuchungsartenVorholzeit);
            // Each change replaces the model's selected set with the whole enumerable the select
            // reports, rather than adding or removing single items.
            builder.AddComponentParameter(80, "SelektierteWerteChanged",
                EventCallback.Factory.Create<IEnumerable<TBuchungsArt>>(this,
                    (IEnumerable<TBuchungsArt> wert) => { Modell.SelektierteRelevanteBuchungsartenVorholzeit = wert; }));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();
        }

        #endregion Layout

        #region Page-LifeCycle

        #region OnInitialized

        /// <summary>
        ///     Dans: Die Komponente wird initialisiert.
        ///     Wen: Automatisch.
        ///     Was: Abonniert eine Änderungsnotifikation des Arbeitszeitmodells.
        /// </summary>
        protected override void OnInitialized()
        {
            // After this, every raise of Geändert runs ArbeitszeitRegelnModellGeändert. That
            // method starts the parent callback without awaiting it and queues StateHasChanged
            // through InvokeAsync, so the event can also be raised outside the renderer's context.
            Modell.Geändert += ArbeitszeitRegelnModellGeändert;
        }

        #endregion OnInitialized

        #endregion Page-LifeCycle

        #region Button-Aktionen

        #region Button-Abbrechen

        /// <summary>
        ///     Dans: Button Abbrechen wird betätigt.
        ///     Wen: Button-Abbrechen.
        ///     Was: Löst die Änderungsnotifikation des Arbeitszeitmodells aus
        ///     und beendet den Dialog.
        /// </summary>
        public void Abbrechen()
        {
            // Änderungsnotifikation auslösen
            Modell.Geändert?.Invoke();

            // Dialog beenden
            MudDialog.Cancel();
        }

        #endregion Button-Abbrechen

        #endregion Button-Aktionen
    }
}
