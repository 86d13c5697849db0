/*
 * Builds a mail-sending settings page: a master on/off switch, followed by three expandable panels
 * for request mail templates and reminders, further templates, and server access data with test
 * sending. Every input reads its value from the model created in Initialisiere, or from that
 * model's SystemEinstellungen. Each input writes changes back through an EventCallback whose
 * receiver is this component, so the page re-renders after each change. Most text and numeric
 * fields call the model's SpeichereEinstellungen when they lose focus. The model's Geändert event
 * also forces a re-render. BuildRenderTree draws nothing until Initialisiere has assigned the
 * model, and which access-data rows appear depends on the selected sending method and on whether a
 * certificate exists.
 */
using System;
using System.Collections.Generic;
using static Cytanex.TimeSafeZeiterfassung.Common.SystemEinstellungen;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;
using static TSZ.UI.Blazor8.Logik.UIKonstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.EinstellungenMailversand
{
    /// <summary>
    /// The route has no parameters, so when the router creates this page it sets no component
    /// parameters at all. Modell therefore stays at its default until Initialisiere assigns it, and
    /// the null check in BuildRenderTree covers that gap.
    /// </summary>
    [Route("/Mailversand")]
    public class EinstellungenMailversandSeite : SeiteBasis
    {
        #region Properties

        /// <summary>
        /// The null-forgiving default only silences the nullable warning. At runtime the property
        /// really is null until Initialisiere runs, which is why BuildRenderTree tests it instead
        /// of trusting the declared non-null type.
        /// </summary>
        [Parameter]
        public EinstellungenMailversandSeiteModell Modell { get; set; } = null!;

        [Parameter]
        public EventCallback<EinstellungenMailversandSeiteModell> ModellChanged { get; set; }

        #endregion

        #region Methoden

        #region protected ...

        /// <summary>
        /// Only users holding the System right may open this page. The check itself is carried out
        /// by SeiteBasis.
        /// </summary>
        protected override RechtWert BenötigtesRecht => RechtWert.System;

        /// <summary>
        /// Builds the page by hand with RenderTreeBuilder. Each sequence number must stay tied to
        /// its position in this code, because the diff matches frames across renders by these
        /// numbers. Gaps are allowed, but never renumber or reuse a number when adding, moving or
        /// wrapping elements in conditions. Otherwise the renderer pairs the wrong frames and field
        /// state or focus jumps between inputs.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Modell is created in Initialisiere. Until that has run, nothing is rendered, so none
            // of the lambdas below ever sees a null model.
            if (Modell == null)
            {
                // Leaving before any frame is added gives an empty render tree. The first render
                // after the model exists then inserts every frame as new, so no diff against a
                // half-built tree can happen.
                return;
            }

            // The title sits before and outside the container div, so it renders above both the
            // switch card and the panels. Sequence 2 is simply left unused between the title and
            // the container.
            builder.OpenComponent<Titel>(0);
            // Every visible text goes through mTSZStrings. The cast to string picks the translated
            // text for the Text parameter, which is of type string.
            builder.AddComponentParameter(1, "Text", (string)mTSZStrings["Mailversand"]);
            // Closes the title component. Only its Text parameter is set; every other parameter
            // keeps the component's own default.
            builder.CloseComponent();

            // This div encloses everything below the title. It stays open across the MudPaper and
            // the MudExpansionPanels and is closed only by the very last CloseElement of the
            // method.
            builder.OpenElement(3, "div");
            // The second class is page-specific and shared with other settings pages. The grid
            // rows inside rely on this fluid container for their full-width layout.
            builder.AddAttribute(4, "class", "container-fluid tsz-container-einstellungen");

            // The paper card holds only the master switch row, which keeps that switch visually
            // apart from the panels whose fields it locks.
            builder.OpenComponent<MudPaper>(5);
            // Padding classes set start, end, top and bottom spacing. The card itself stays at
            // MudPaper's default elevation.
            builder.AddComponentParameter(6, "Class", "ps-4 pe-4 pt-3 pb-3");
            // The lambda runs when MudPaper renders its child content, not at this point. It
            // therefore reads Modell at the time of that render. Its sequence numbers continue the
            // outer count, although each fragment is diffed on its own.
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(builder2 =>
            {
                // Every settings row on the page uses the same pattern. A row div holds a label
                // column and a value column, so labels and inputs stay aligned from panel to
                // panel.
                builder2.OpenElement(8, "div");
                builder2.AddAttribute(9, "class", "row");
                // The label column takes 3 of 12 grid columns on medium screens and 6 on small
                // ones. The value column's 9 and 6 complete each row to exactly 12. The extra top
                // padding lowers the text to the height of the input beside it.
                builder2.OpenElement(10, "div");
                builder2.AddAttribute(11, "class", "col-md-3 col-sm-6 pt-3");
                // The ps-2 class below adds left padding to this label only. That lines it up with
                // the checkbox, which MudCheckBox draws with its own inner spacing.
                builder2.OpenComponent<MudText>(12);
                builder2.AddComponentParameter(13, "Class", "ps-2");
                // AddContent gets the translation object without a cast, so it is rendered through
                // its own string conversion.
                builder2.AddAttribute(14, "ChildContent", (RenderFragment)(builder3 => builder3.AddContent(15, mTSZStrings["Mailversand aktivieren"])));
                // Closes the MudText label, and the next line closes the label column. The value
                // column then starts as a sibling inside the same row.
                builder2.CloseComponent();
                builder2.CloseElement();
                // Sequence 16 is skipped here, just as the outer builder skips 2. The value column
                // follows directly after the label column.
                builder2.OpenElement(17, "div");
                builder2.AddAttribute(18, "class", "col-md-9 col-sm-6");
                // This is the only input on the page without a Disabled parameter. Sending can
                // therefore always be switched back on, even while every dependent field is
                // locked.
                builder2.OpenComponent<MudCheckBox<bool>>(19);
                // The checkbox binds Modell.MailversandAktiv, while the Disabled flags further
                // down read Modell.IstMailVersandAktiv. How one follows from the other is decided
                // inside the model, not on this page.
                builder2.AddComponentParameter(20, "Value", Modell.MailversandAktiv);
                // EventCallback.Factory.Create with this as receiver makes Blazor re-render this
                // component after the lambda runs. That is how dependent fields, such as
                // everything disabled by IstMailVersandAktiv, update right after the checkbox
                // changes.
                builder2.AddComponentParameter(21, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.MailversandAktiv = wert));
                // Each Open call must be matched by exactly one Close call in reverse order. If
                // this component, column or row were left open, every later frame would be nested
                // at the wrong depth.
                builder2.CloseComponent();
                builder2.CloseElement();
                // Closes the row div opened at sequence 8, which ends the only content of the
                // paper card.
                builder2.CloseElement();
            }));
            // Closes the MudPaper. The expansion panels that follow are siblings of the card
            // inside the container div.
            builder.CloseComponent();

            // The panels component holds three panels in fixed order: request templates and
            // reminders, further templates, and access data. Each is a MudExpansionPanel with a
            // title fragment and a content fragment.
            builder.OpenComponent<MudExpansionPanels>(23);
            // Elevation 2 gives the panel group a shadow. The pt-3 class adds space above it so it
            // does not touch the paper card.
            builder.AddComponentParameter(24, "Elevation", 2);
            builder.AddComponentParameter(25, "Class", "pt-3");
            builder.AddAttribute(26, "ChildContent", (RenderFragment)(builder2 =>
            {
                // Anträge
                builder2.OpenComponent<MudExpansionPanel>(27);
                // The same translated text is drawn again as an h6 heading in TitleContent below,
                // so a maintainer changing the heading should keep both places in step.
                builder2.AddComponentParameter(28, "Text", (string)mTSZStrings["Anträge"]);
                // The panel state is bound to PanelSollzeitReferenzExpanded. This keeps it open or
                // closed across re-renders, even though its name does not match this panel's
                // content.
                builder2.AddComponentParameter(29, "Expanded", Modell.PanelSollzeitReferenzExpanded);
                // Writing the flag back into the model through a callback with this receiver
                // triggers a re-render. The next render then passes the stored state back into
                // Expanded, so the panel's own state and the model agree.
                builder2.AddComponentParameter(30, "ExpandedChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.PanelSollzeitReferenzExpanded = wert));
                // The header fragment wraps the heading in a flex div. The mt-1 margin shifts the
                // h6 slightly down to center it against the panel's expand icon.
                builder2.AddAttribute(31, "TitleContent", (RenderFragment)(builder3 =>
                {
                    builder3.OpenElement(32, "div");
                    builder3.AddAttribute(33, "class", "d-flex");
                    builder3.OpenComponent<MudText>(34);
                    builder3.AddComponentParameter(35, "Typo", Typo.h6);
                    builder3.AddComponentParameter(36, "Class", "mt-1");
                    builder3.AddAttribute(37, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(38, mTSZStrings["Anträge"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                }));
                // The panel body has two rows. The first holds the three template buttons, and the
                // second holds the reminder choice with its two day counts.
                builder2.AddAttribute(39, "ChildContent", (RenderFragment)(builder3 =>
                {
                    builder3.OpenElement(40, "div");
                    builder3.AddAttribute(41, "class", "row");
                    builder3.OpenElement(42, "div");
                    builder3.AddAttribute(43, "class", "col-md-3 col-sm-6 pt-3");
                    builder3.OpenComponent<MudText>(44);
                    builder3.AddAttribute(45, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(46, mTSZStrings["Mail Vorlagen für Anträge"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.OpenElement(48, "div");
                    builder3.AddAttribute(49, "class", "col-md-9 col-sm-6");
                    // A row stack with wrapping lays the buttons side by side and moves them onto
                    // new lines when the column gets narrow, instead of shrinking them. They stay
                    // left-aligned and vertically centered.
                    builder3.OpenComponent<MudStack>(50);
                    builder3.AddComponentParameter(51, "Row", true);
                    builder3.AddComponentParameter(52, "Justify", Justify.FlexStart);
                    builder3.AddComponentParameter(53, "AlignItems", AlignItems.Center);
                    builder3.AddComponentParameter(54, "Wrap", Wrap.Wrap);
                    builder3.AddAttribute(55, "ChildContent", (RenderFragment)(builder4 =>
                    {
                        // The method group passed as OnClick is bound to the Modell instance
                        // present during this render. If a later Initialisiere replaces the model,
                        // the next render binds the buttons to the new instance.
                        builder4.OpenComponent<MudButton>(56);
                        // The three buttons only open the matching mail template through the
                        // model. Nothing is saved at this point.
                        builder4.AddComponentParameter(57, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.ZeigeMailVorlageAnträge));
                        builder4.AddComponentParameter(58, "Variant", Variant.Filled);
                        // A minimum width of 150 pixels gives the three buttons at least the same
                        // size despite labels of different length. Longer translations still widen
                        // a button beyond it.
                        builder4.AddComponentParameter(59, "Style", "min-width: 150px;");
                        builder4.AddComponentParameter(60, "Color", Color.Primary);
                        builder4.AddAttribute(61, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(62, mTSZStrings["Antrag"])));
                        builder4.CloseComponent();

                        builder4.OpenComponent<MudButton>(64);
                        // EventCallback.Factory.Create has overloads for Action, Action of the
                        // argument type, and the Task-returning forms. Which one applies depends
                        // on the signature of the model method passed in.
                        builder4.AddComponentParameter(65, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.ZeigeMailVorlageBewilligung));
                        builder4.AddComponentParameter(66, "Variant", Variant.Filled);
                        builder4.AddComponentParameter(67, "Style", "min-width: 150px;");
                        builder4.AddComponentParameter(68, "Color", Color.Primary);
                        builder4.AddAttribute(69, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(70, mTSZStrings["Bewilligung"])));
                        builder4.CloseComponent();

                        builder4.OpenComponent<MudButton>(72);
                        // The rejection template button is the third of the same pattern, and the
                        // translated label is its only visible difference.
                        builder4.AddComponentParameter(73, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.ZeigeMailVorlageAblehnung));
                        builder4.AddComponentParameter(74, "Variant", Variant.Filled);
                        builder4.AddComponentParameter(75, "Style", "min-width: 150px;");
                        builder4.AddComponentParameter(76, "Color", Color.Primary);
                        builder4.AddAttribute(77, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(78, mTSZStrings["Ablehnung"])));
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();

                    // The second row of this panel splits into three columns instead of two:
                    // label, radio options and day fields.
                    builder3.OpenElement(80, "div");
                    builder3.AddAttribute(81, "class", "row");
                    builder3.OpenElement(82, "div");
                    builder3.AddAttribute(83, "class", "col-md-3 col-sm-6 pt-3");
                    builder3.OpenComponent<MudText>(84);
                    builder3.AddAttribute(85, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(86, mTSZStrings["Erinnerung an unbewilligte Anträge"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.OpenElement(88, "div");
                    // On medium screens the columns take 3 + 3 + 5 = 11 of 12 grid columns, so one
                    // column stays empty at the right. On small screens they take 6 + 3 + 3 = 12
                    // and fill the row.
                    builder3.AddAttribute(89, "class", "col-md-3 col-sm-3");
                    // The radio group is typed to the reminder enum. Value and ValueChanged
                    // therefore carry enum members directly, with no string or index conversion.
                    builder3.OpenComponent<MudRadioGroup<ErinnerungUnbewilligteAnträge>>(90);
                    // The reminder choice, like most fields below, is locked while mail sending is
                    // not active. The stored values are kept and only become editable again.
                    builder3.AddComponentParameter(91, "Disabled", !Modell.IstMailVersandAktiv);
                    // The page-specific class lays the radio options out as a block, so each
                    // option gets its own line and meets one of the day fields beside it.
                    builder3.AddComponentParameter(92, "Class", "tsz-rg-block");
                    // The selection goes through a model property, not directly into
                    // SystemEinstellungen. The page attaches no OnBlur or save call to this group,
                    // so any saving of the choice happens inside the model.
                    builder3.AddComponentParameter(93, "Value", Modell.ErinnerungAnträge);
                    // After the choice is written, the re-render reads the two day fields'
                    // Disabled flags again. Picking another option unlocks or locks those fields
                    // immediately.
                    builder3.AddComponentParameter(94, "ValueChanged", EventCallback.Factory.Create<ErinnerungUnbewilligteAnträge>(this, wert => Modell.ErinnerungAnträge = wert));
                    builder3.AddAttribute(95, "ChildContent", (RenderFragment)(builder4 =>
                    {
                        // The first option reads, together with the day field to its right and
                        // that field's adornment, as one phrase: regularly every n days.
                        builder4.OpenComponent<MudRadio<ErinnerungUnbewilligteAnträge>>(96);
                        // Each radio's Value is the enum member written into
                        // Modell.ErinnerungAnträge when it is picked. The order here is only
                        // display order.
                        builder4.AddComponentParameter(97, "Value", ErinnerungUnbewilligteAnträge.RegelmässigAllXTage);
                        // The label comes from mTSZStrings like every other text. Its translation
                        // has to read naturally in front of a number in every language.
                        builder4.AddAttribute(98, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(99, mTSZStrings["Regelmässig alle"])));
                        builder4.CloseComponent();

                        // The second option pairs with the lower day field and its adornment,
                        // which reads as once, n days before.
                        builder4.OpenComponent<MudRadio<ErinnerungUnbewilligteAnträge>>(101);
                        // Sequence 100 is skipped before this radio, as one number is skipped
                        // after each closed radio. The gaps have no effect on the diff.
                        builder4.AddComponentParameter(102, "Value", ErinnerungUnbewilligteAnträge.EinmaligXTageVorher);
                        builder4.AddAttribute(103, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(104, mTSZStrings["Einmalig"])));
                        builder4.CloseComponent();

                        builder4.OpenComponent<MudRadio<ErinnerungUnbewilligteAnträge>>(106);
                        // The third option has no day field of its own. Choosing it leaves both
                        // stored day counts as they are.
                        builder4.AddComponentParameter(107, "Value", ErinnerungUnbewilligteAnträge.KeineErinnerungVersenden);
                        builder4.AddAttribute(108, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(109, mTSZStrings["Kein Erinnerungsmail versenden"])));
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    // This column holds the two numeric fields stacked on top of each other, in
                    // the same order as the first two radio options.
                    builder3.OpenElement(111, "div");
                    builder3.AddAttribute(112, "class", "col-md-5 col-sm-3");
                    builder3.OpenComponent<MudStack>(113);
                    // No spacing in the stack, so the two day fields sit directly on top of each
                    // other, level with their radio options.
                    builder3.AddComponentParameter(114, "Spacing", 0);
                    builder3.AddAttribute(115, "ChildContent", (RenderFragment)(builder4 =>
                    {
                        // The generic argument int means Value, ValueChanged and the limits below
                        // are all whole numbers. Fractional days cannot be entered.
                        builder4.OpenComponent<MudNumericField<int>>(116);
                        // Editable only when the "regularly every X days" option is selected. The
                        // second field is bound the same way to the "once, X days before" option.
                        builder4.AddComponentParameter(117, "Disabled", !Modell.IstMailVersandAlleXTageAktiv);
                        // Dense margin reduces each field's height, so the two stacked fields
                        // together are roughly as high as the first two radio options.
                        builder4.AddComponentParameter(118, "Margin", Margin.Dense);
                        builder4.AddComponentParameter(119, "Variant", Variant.Outlined);
                        // The range runs from 1 to 999 days. MudNumericField clamps values typed
                        // outside it to these limits, so zero or negative intervals never reach
                        // the setting from this field.
                        builder4.AddComponentParameter(120, "Min", 1);
                        // With Min 1 and Max 999, an interval of zero days cannot be entered
                        // through this field. A value typed above the maximum is held at 999.
                        builder4.AddComponentParameter(121, "Max", 999);
                        builder4.AddComponentParameter(122, "ShrinkLabel", true);
                        // The spin buttons are hidden, so the number can only be typed. That also
                        // keeps the field narrow enough for the style width.
                        builder4.AddComponentParameter(123, "HideSpinButtons", true);
                        // The adornment at the end shows the translated unit after the number,
                        // inside the field border, and completes the phrase started by the radio
                        // label.
                        builder4.AddComponentParameter(124, "Adornment", Adornment.End);
                        builder4.AddComponentParameter(125, "AdornmentText", (string)mTSZStrings["Tage"]);
                        // The same style constant as the working-time fields, so the numeric
                        // inputs on this page are as wide as those.
                        builder4.AddComponentParameter(126, "Style", LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
                        // ValueChanged writes the number into SystemEinstellungen first, and
                        // saving happens only when the field loses focus. Typing therefore does
                        // not trigger a save per keystroke. The value typed last is stored once
                        // the user leaves the field.
                        builder4.AddComponentParameter(127, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                        // The value is read from the in-memory SystemEinstellungen on every
                        // render. A change made elsewhere, for example by the model on reload,
                        // appears here at the next re-render.
                        builder4.AddComponentParameter(128, "Value", Modell.SystemEinstellungen.MailVersandErinnerungAlleXTage);
                        // The lambda reads the Modell property when it fires, not when it is
                        // created. A value entered after the model has been replaced therefore
                        // goes into the current model's settings.
                        builder4.AddComponentParameter(129, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => Modell.SystemEinstellungen.MailVersandErinnerungAlleXTage = wert));
                        builder4.CloseComponent();

                        builder4.OpenComponent<MudNumericField<int>>(131);
                        // This field depends on the second option's flag, so at most one of the
                        // two day fields is meant to be editable at a time, according to that
                        // choice.
                        builder4.AddComponentParameter(132, "Disabled", !Modell.IstMailVersandXTageVorherAktiv);
                        builder4.AddComponentParameter(133, "Margin", Margin.Dense);
                        builder4.AddComponentParameter(134, "Variant", Variant.Outlined);
                        builder4.AddComponentParameter(135, "Min", 1);
                        builder4.AddComponentParameter(136, "Max", 999);
                        builder4.AddComponentParameter(137, "ShrinkLabel", true);
                        builder4.AddComponentParameter(138, "HideSpinButtons", true);
                        builder4.AddComponentParameter(139, "Adornment", Adornment.End);
                        builder4.AddComponentParameter(140, "AdornmentText", (string)mTSZStrings["Tage vorher"]);
                        builder4.AddComponentParameter(141, "Style", LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
                        builder4.AddComponentParameter(142, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                        // The second count is its own setting. Switching between the two options
                        // does not overwrite the number entered for the other one.
                        builder4.AddComponentParameter(143, "Value", Modell.SystemEinstellungen.MailVersandErinnerungTageVorher);
                        builder4.AddComponentParameter(144, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => Modell.SystemEinstellungen.MailVersandErinnerungTageVorher = wert));
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();
                }));
                // Closes the first panel. The remaining two panels follow as siblings inside the
                // same MudExpansionPanels fragment.
                builder2.CloseComponent();

                // Weitere Mailvorlagen
                builder2.OpenComponent<MudExpansionPanel>(146);
                // No Expanded binding is set for this panel, unlike the first one. Whether it is
                // open is therefore held only by the panel component itself and is not stored in
                // the model.
                builder2.AddComponentParameter(147, "Text", (string)mTSZStrings["Weitere Mailvorlagen"]);
                // The header fragment repeats the pattern of the first panel: a flex div with an
                // h6 heading shifted down by mt-1.
                builder2.AddAttribute(148, "TitleContent", (RenderFragment)(builder3 =>
                {
                    builder3.OpenElement(149, "div");
                    builder3.AddAttribute(150, "class", "d-flex");
                    builder3.OpenComponent<MudText>(151);
                    builder3.AddComponentParameter(152, "Typo", Typo.h6);
                    builder3.AddComponentParameter(153, "Class", "mt-1");
                    builder3.AddAttribute(154, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(155, mTSZStrings["Weitere Mailvorlagen"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                }));
                // The body of this panel is a single row with no label. It holds only the buttons
                // for the further mail templates.
                builder2.AddAttribute(156, "ChildContent", (RenderFragment)(builder3 =>
                {
                    builder3.OpenElement(157, "div");
                    builder3.AddAttribute(158, "class", "row");
                    builder3.OpenElement(159, "div");
                    // The offset shifts the buttons into the value column, so they line up with
                    // the inputs of the other panels even without a label column.
                    builder3.AddAttribute(160, "class", "offset-md-3 offset-sm-6 col-md-9 col-sm-6");
                    builder3.OpenComponent<MudStack>(161);
                    builder3.AddComponentParameter(162, "Row", true);
                    builder3.AddComponentParameter(163, "Justify", Justify.FlexStart);
                    builder3.AddComponentParameter(164, "AlignItems", AlignItems.Center);
                    builder3.AddComponentParameter(165, "Wrap", Wrap.Wrap);
                    builder3.AddAttribute(166, "ChildContent", (RenderFragment)(builder4 =>
                    {
                        builder4.OpenComponent<MudButton>(167);
                        // Like the request template buttons, this only calls the model to show the
                        // daily totals template.
                        builder4.AddComponentParameter(168, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.ZeigeMailVorlageTagessummen));
                        builder4.AddComponentParameter(169, "Variant", Variant.Filled);
                        builder4.AddComponentParameter(170, "Style", "min-width: 150px;");
                        builder4.AddComponentParameter(171, "Color", Color.Primary);
                        builder4.AddAttribute(172, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(173, mTSZStrings["Tagessummen"])));
                        builder4.CloseComponent();

                        builder4.OpenComponent<MudButton>(175);
                        // The scheduling template button works the same way. A new template would
                        // need its own button and its own model method here.
                        builder4.AddComponentParameter(176, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.ZeigeMailVorlageEinsatzplanung));
                        builder4.AddComponentParameter(177, "Variant", Variant.Filled);
                        builder4.AddComponentParameter(178, "Style", "min-width: 150px;");
                        builder4.AddComponentParameter(179, "Color", Color.Primary);
                        builder4.AddAttribute(180, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(181, mTSZStrings["Einsatzplanung"])));
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();
                }));
                builder2.CloseComponent();

                // Zugangsdaten
                builder2.OpenComponent<MudExpansionPanel>(183);
                // This panel is also not bound to the model's Expanded state. It holds the sending
                // method, the method-specific credentials, the sender data and the test section.
                builder2.AddComponentParameter(184, "Text", (string)mTSZStrings["Zugangsdaten"]);
                builder2.AddAttribute(185, "TitleContent", (RenderFragment)(builder3 =>
                {
                    builder3.OpenElement(186, "div");
                    builder3.AddAttribute(187, "class", "d-flex");
                    builder3.OpenComponent<MudText>(188);
                    builder3.AddComponentParameter(189, "Typo", Typo.h6);
                    builder3.AddComponentParameter(190, "Class", "mt-1");
                    builder3.AddAttribute(191, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(192, mTSZStrings["Zugangsdaten"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                }));
                // The body renders in a fixed order: the method selection row, then the SMTP rows
                // if SMTP is selected, then the OAuth rows if OAuth is stored, and then the rows
                // for sender, HTML, timeout and testing, which always show.
                builder2.AddAttribute(193, "ChildContent", (RenderFragment)(builder3 =>
                {
                    builder3.OpenElement(194, "div");
                    builder3.AddAttribute(195, "class", "row");
                    builder3.OpenElement(196, "div");
                    builder3.AddAttribute(197, "class", "col-md-3 col-sm-6 pt-3");
                    builder3.OpenComponent<MudText>(198);
                    builder3.AddAttribute(199, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(200, mTSZStrings["Mail Vorlagen für Anträge"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.OpenElement(202, "div");
                    builder3.AddAttribute(203, "class", "col-md-9 col-sm-6");
                    builder3.OpenComponent<MudStack>(204);
                    builder3.AddComponentParameter(205, "Row", true);
                    // Only Row and Wrap are set on this stack, so justification and alignment keep
                    // their defaults. The help button follows the selection and wraps below it on
                    // narrow screens.
                    builder3.AddComponentParameter(206, "Wrap", Wrap.Wrap);
                    builder3.AddAttribute(207, "ChildContent", (RenderFragment)(builder4 =>
                    {
                        // The wrapper div carries the width because the select is given only an
                        // empty Class parameter and no style of its own.
                        builder4.OpenElement(208, "div");
                        // A fixed width of 350 pixels keeps the selection as wide as the text
                        // fields below it.
                        builder4.AddAttribute(209, "style", "width: 350px;");
                        // Parameters of this project component are set by their German property
                        // names. A misspelled name compiles without error and fails only at
                        // runtime, when Blazor finds no matching parameter.
                        builder4.OpenComponent<SelectEinfach<MailversandÜberWerte>>(210);
                        // Outlined matches the variant of every text and numeric field on the
                        // page, so the select looks like the other inputs.
                        builder4.AddComponentParameter(211, "AnzeigeVariante", Variant.Outlined);
                        // The cast matches the ICollection type the SelectEinfach parameter
                        // expects. Without it, the parameter is not found by type at runtime and
                        // setting it fails.
                        builder4.AddComponentParameter(212, "AuswahlWerte", (ICollection<MailversandÜberWerte>)Modell.MailVersandÜberListe);
                        // The select locks together with the other fields while sending is off.
                        // The chosen method stays visible but cannot be changed.
                        builder4.AddComponentParameter(213, "Deaktiviert", !Modell.IstMailVersandAktiv);
                        // The select itself holds only enum values. The labels shown come from
                        // this function, so a new enum member needs a translation there too.
                        builder4.AddComponentParameter(214, "ÜbersetzeFunktion", new Func<MailversandÜberWerte, string>(Modell.ÜbersetzeMailVersandÜber));
                        // Shown when no sending method is selected.
                        builder4.AddComponentParameter(215, "KeineText", (string)mTSZStrings["<Keine>"]);
                        // An empty Class passes no extra CSS classes to the select.
                        builder4.AddComponentParameter(216, "Class", "");
                        // The selected value is Modell.MailversandÜber, which is also the
                        // condition for the SMTP block below. Choosing SMTP adds those rows at the
                        // next render.
                        builder4.AddComponentParameter(217, "Wert", Modell.MailversandÜber);
                        // The select declares its change callback as a nullable EventCallback. The
                        // value is therefore wrapped explicitly, so the parameter type matches
                        // when parameters are set by name.
                        builder4.AddComponentParameter(218, "WertChanged", new EventCallback<MailversandÜberWerte>?(EventCallback.Factory.Create<MailversandÜberWerte>(this, wert => Modell.MailversandÜber = wert)));
                        builder4.CloseComponent();
                        builder4.CloseElement();

                        // The tooltip shows the translated help text on hover and wraps the icon
                        // button as its child content.
                        builder4.OpenComponent<MudTooltip>(220);
                        builder4.AddComponentParameter(221, "Text", (string)mTSZStrings["Hilfe"]);
                        builder4.AddAttribute(222, "ChildContent", (RenderFragment)(builder5 =>
                        {
                            builder5.OpenComponent<MudIconButton>(223);
                            // The open-in-new icon marks the button as a link that leaves the page
                            // in a new tab.
                            builder5.AddComponentParameter(224, "Icon", Icons.Material.Filled.OpenInNew);
                            // Target and Href make MudIconButton render as a link instead of a
                            // plain button, so the browser opens the address without any page code
                            // running.
                            builder5.AddComponentParameter(225, "Target", "_blank");
                            // Opens the help article on OAuth sending in a new tab, so that the
                            // settings entered so far stay on this page.
                            builder5.AddComponentParameter(226, "Href", URLKonstanten.BildeKnowledgeBaseURL("Mailversand-über-OAuth"));
                            // Primary color and filled variant match the other action buttons. The
                            // mt-1 class nudges the icon down to line up with the select.
                            builder5.AddComponentParameter(227, "Color", Color.Primary);
                            builder5.AddComponentParameter(228, "Variant", Variant.Filled);
                            builder5.AddComponentParameter(229, "Class", "mt-1");
                            builder5.CloseComponent();
                        }));
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();

                    // The SMTP rows exist only while SMTP is selected. Switching the selection
                    // removes these frames completely, and the renderer disposes of the inputs,
                    // not just hides them. Their sequence numbers (230–328) are unique, so the
                    // OAuth block can take their place without mismatched diffs.
                    if (Modell.MailversandÜber == MailversandÜberWerte.SMTP)
                    {
                        // The first SMTP row holds the server name and, on the same line, the
                        // port.
                        builder3.OpenElement(230, "div");
                        builder3.AddAttribute(231, "class", "row");
                        builder3.OpenElement(232, "div");
                        builder3.AddAttribute(233, "class", "col-md-3 col-sm-6 pt-3");
                        builder3.OpenComponent<MudText>(234);
                        builder3.AddAttribute(235, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(236, mTSZStrings["Mailserver"])));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.OpenElement(238, "div");
                        builder3.AddAttribute(239, "class", "col-md-9 col-sm-6");
                        builder3.OpenComponent<MudStack>(240);
                        builder3.AddComponentParameter(241, "Row", true);
                        builder3.AddComponentParameter(242, "AlignItems", AlignItems.Center);
                        builder3.AddComponentParameter(243, "Justify", Justify.FlexStart);
                        builder3.AddComponentParameter(244, "Wrap", Wrap.Wrap);
                        builder3.AddAttribute(245, "ChildContent", (RenderFragment)(builder4 =>
                        {
                            // The server field is a plain text input. Nothing on this page checks
                            // the form of the host name.
                            builder4.OpenComponent<MudTextField<string>>(246);
                            builder4.AddComponentParameter(247, "Disabled", !Modell.IstMailVersandAktiv);
                            builder4.AddComponentParameter(248, "InputType", InputType.Text);
                            builder4.AddComponentParameter(249, "Variant", Variant.Outlined);
                            builder4.AddComponentParameter(250, "Margin", Margin.Dense);
                            // flex-none together with FullWidth=false stops the row stack from
                            // stretching the field. Without it, the width from Style would not
                            // hold.
                            builder4.AddComponentParameter(251, "Class", "flex-none");
                            // Together with the flex-none class, FullWidth false keeps the
                            // 350-pixel width, so the port label and field can sit to the right of
                            // the server field.
                            builder4.AddComponentParameter(252, "FullWidth", false);
                            builder4.AddComponentParameter(253, "Style", "width: 350px;");
                            // The save on blur is attached to this field like the other SMTP
                            // fields, so leaving any of them stores the settings together.
                            builder4.AddComponentParameter(254, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                            builder4.AddComponentParameter(255, "Value", Modell.SystemEinstellungen.MailServer);
                            // Immediate is not set, so MudTextField commits the text when the
                            // input's change event fires, not on every keystroke. ValueChanged
                            // therefore runs about once per edit.
                            builder4.AddComponentParameter(256, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.SystemEinstellungen.MailServer = wert));
                            builder4.CloseComponent();

                            // The port label sits inline in the same row stack, between the two
                            // inputs, instead of in the label column.
                            builder4.OpenComponent<MudText>(258);
                            builder4.AddAttribute(259, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(260, mTSZStrings["Port"])));
                            builder4.CloseComponent();

                            // An int numeric field, so the port cannot contain anything other than
                            // digits and an optional sign.
                            builder4.OpenComponent<MudNumericField<int>>(262);
                            builder4.AddComponentParameter(263, "Disabled", !Modell.IstMailVersandAktiv);
                            builder4.AddComponentParameter(264, "Margin", Margin.Dense);
                            builder4.AddComponentParameter(265, "Variant", Variant.Outlined);
                            // The limits 0 to 65535 are the whole range of a TCP port number, so
                            // any value outside cannot be entered.
                            builder4.AddComponentParameter(266, "Min", 0);
                            // The limits bound the field to 0 through 65535, for example 587 or
                            // 465. A value typed above 65535 is held at the maximum.
                            builder4.AddComponentParameter(267, "Max", 65535);
                            builder4.AddComponentParameter(268, "ShrinkLabel", true);
                            builder4.AddComponentParameter(269, "HideSpinButtons", true);
                            builder4.AddComponentParameter(270, "Style", LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
                            builder4.AddComponentParameter(271, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                            // The port is read straight from SystemEinstellungen, like the server
                            // name, while the TLS checkbox further down goes through a model
                            // property.
                            builder4.AddComponentParameter(272, "Value", Modell.SystemEinstellungen.MailServerPort);
                            builder4.AddComponentParameter(273, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => Modell.SystemEinstellungen.MailServerPort = wert));
                            builder4.CloseComponent();
                        }));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.CloseElement();

                        // The second SMTP row puts the login name, the password and a short note
                        // side by side, wrapping on narrow screens.
                        builder3.OpenElement(275, "div");
                        builder3.AddAttribute(276, "class", "row");
                        builder3.OpenElement(277, "div");
                        builder3.AddAttribute(278, "class", "col-md-3 col-sm-6 pt-3");
                        builder3.OpenComponent<MudText>(279);
                        builder3.AddAttribute(280, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(281, mTSZStrings["Benutzername & Passwort"])));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.OpenElement(283, "div");
                        builder3.AddAttribute(284, "class", "col-md-9 col-sm-6");
                        builder3.OpenComponent<MudStack>(285);
                        builder3.AddComponentParameter(286, "Row", true);
                        builder3.AddComponentParameter(287, "AlignItems", AlignItems.Center);
                        builder3.AddComponentParameter(288, "Justify", Justify.FlexStart);
                        builder3.AddComponentParameter(289, "Wrap", Wrap.Wrap);
                        builder3.AddAttribute(290, "ChildContent", (RenderFragment)(builder4 =>
                        {
                            // The login field uses the same layout parameters as the server field,
                            // so the inputs in the SMTP rows line up.
                            builder4.OpenComponent<MudTextField<string>>(291);
                            builder4.AddComponentParameter(292, "Disabled", !Modell.IstMailVersandAktiv);
                            builder4.AddComponentParameter(293, "InputType", InputType.Text);
                            builder4.AddComponentParameter(294, "Variant", Variant.Outlined);
                            builder4.AddComponentParameter(295, "Margin", Margin.Dense);
                            builder4.AddComponentParameter(296, "Class", "flex-none");
                            builder4.AddComponentParameter(297, "FullWidth", false);
                            builder4.AddComponentParameter(298, "Style", "width: 350px;");
                            // The login name and password are saved when the field loses focus,
                            // like the other settings on this page.
                            builder4.AddComponentParameter(299, "Value", Modell.SystemEinstellungen.MailLoginName);
                            builder4.AddComponentParameter(300, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.SystemEinstellungen.MailLoginName = wert));
                            builder4.AddComponentParameter(301, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                            builder4.CloseComponent();

                            // Login name and password share one stack row, so on a wide screen
                            // both appear next to each other with the note after them.
                            builder4.OpenComponent<MudTextField<string>>(302);
                            builder4.AddComponentParameter(303, "Disabled", !Modell.IstMailVersandAktiv);
                            // InputType.Password masks the password in the browser. The value is
                            // still held in SystemEinstellungen as plain text on this page.
                            builder4.AddComponentParameter(304, "InputType", InputType.Password);
                            builder4.AddComponentParameter(305, "Variant", Variant.Outlined);
                            builder4.AddComponentParameter(306, "Margin", Margin.Dense);
                            builder4.AddComponentParameter(307, "Class", "flex-none");
                            builder4.AddComponentParameter(308, "FullWidth", false);
                            builder4.AddComponentParameter(309, "Style", "width: 350px;");
                            builder4.AddComponentParameter(310, "Value", Modell.SystemEinstellungen.MailLoginPasswort);
                            builder4.AddComponentParameter(311, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.SystemEinstellungen.MailLoginPasswort = wert));
                            builder4.AddComponentParameter(312, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                            builder4.CloseComponent();

                            // The note follows the password field in the same stack and explains
                            // what the two fields are for.
                            builder4.OpenComponent<MudText>(313);
                            builder4.AddAttribute(314, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(315, mTSZStrings["Anmeldeinformation für den SMTP-Server"])));
                            builder4.CloseComponent();
                        }));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.CloseElement();

                        // The TLS row has a checkbox only. It is the last row of the SMTP block.
                        builder3.OpenElement(317, "div");
                        builder3.AddAttribute(318, "class", "row");
                        builder3.OpenElement(319, "div");
                        builder3.AddAttribute(320, "class", "col-md-3 col-sm-6 pt-3");
                        builder3.OpenComponent<MudText>(321);
                        builder3.AddAttribute(322, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(323, mTSZStrings["TSL-Verschlüsselung"])));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.OpenElement(325, "div");
                        builder3.AddAttribute(326, "class", "col-md-9 col-sm-6");
                        // The checkbox locks with the other fields while sending is off.
                        builder3.OpenComponent<MudCheckBox<bool>>(327);
                        builder3.AddComponentParameter(328, "Disabled", !Modell.IstMailVersandAktiv);
                        // TLS goes through Modell.MailTlsVerwenden and has no OnBlur, so the page
                        // does not save it itself. A checkbox loses no focus in a way the page
                        // handles here.
                        builder3.AddComponentParameter(329, "Value", Modell.MailTlsVerwenden);
                        builder3.AddComponentParameter(330, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.MailTlsVerwenden = wert));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.CloseElement();
                    }

                    // The OAuth rows appear only while the stored setting is OAuth. The SMTP block
                    // above checks Modell.MailversandÜber, while this block checks
                    // Modell.SystemEinstellungen.MailversandÜber. A change here must keep both in
                    // step, or both blocks or neither could be shown.
                    if (Modell.SystemEinstellungen.MailversandÜber == MailversandÜberWerte.OAuth)
                    {
                        // The OAuth block holds three rows: client ID, tenant ID and certificate
                        // fingerprint. Its sequence numbers, 331 to 428, do not overlap those of
                        // the SMTP block.
                        builder3.OpenElement(331, "div");
                        builder3.AddAttribute(332, "class", "row");
                        builder3.OpenElement(333, "div");
                        builder3.AddAttribute(334, "class", "col-md-3 col-sm-6 pt-3");
                        builder3.OpenComponent<MudText>(335);
                        builder3.AddAttribute(336, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(337, mTSZStrings["Anwendungs-Id (Client)"])));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.OpenElement(339, "div");
                        builder3.AddAttribute(340, "class", "col-md-9 col-sm-6");
                        // The client ID field writes through a model property and shows the error
                        // flag that the model sets, as the existing comments describe below.
                        builder3.OpenComponent<MudTextField<string>>(341);
                        builder3.AddComponentParameter(342, "Disabled", !Modell.IstMailVersandAktiv);
                        // The placeholder appears only while the field is empty and tells the user
                        // where the value comes from.
                        builder3.AddComponentParameter(343, "Placeholder", (string)mTSZStrings["Bitte Werte aus dem Azure Portal eingeben"]);
                        builder3.AddComponentParameter(344, "InputType", InputType.Text);
                        builder3.AddComponentParameter(345, "Variant", Variant.Outlined);
                        builder3.AddComponentParameter(346, "Margin", Margin.Dense);
                        builder3.AddComponentParameter(347, "Class", "flex-none");
                        builder3.AddComponentParameter(348, "FullWidth", false);
                        builder3.AddComponentParameter(349, "Style", "width: 350px;");
                        // Leaving the field calls the same save method as all the other fields,
                        // even though the value is held in a model property.
                        builder3.AddComponentParameter(350, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                        // The error flag comes from the model after its check. The text "Ungültige
                        // ID" is shown only while the flag is set.
                        builder3.AddComponentParameter(351, "Error", Modell.FehlerMailversandClientId);
                        // The error text is one translated string shared by the client ID and
                        // tenant ID fields.
                        builder3.AddComponentParameter(352, "ErrorText", (string)mTSZStrings["Ungültige ID"]);
                        // The client ID is bound to the model property, not directly to
                        // SystemEinstellungen. This lets the model check the value on input.
                        builder3.AddComponentParameter(353, "Value", Modell.MailversandClientID);
                        // Each change goes into the model property. The Error flag read at the
                        // next render then reflects the model's check of the new value.
                        builder3.AddComponentParameter(354, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.MailversandClientID = wert));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.CloseElement();

                        // The tenant row repeats the client ID pattern with its own model property
                        // and error flag.
                        builder3.OpenElement(356, "div");
                        builder3.AddAttribute(357, "class", "row");
                        builder3.OpenElement(358, "div");
                        builder3.AddAttribute(359, "class", "col-md-3 col-sm-6 pt-3");
                        builder3.OpenComponent<MudText>(360);
                        builder3.AddAttribute(361, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(362, mTSZStrings["Verzeichnis-ID (Mandant)"])));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.OpenElement(364, "div");
                        builder3.AddAttribute(365, "class", "col-md-9 col-sm-6");
                        builder3.OpenComponent<MudTextField<string>>(366);
                        builder3.AddComponentParameter(367, "Disabled", !Modell.IstMailVersandAktiv);
                        builder3.AddComponentParameter(368, "Placeholder", (string)mTSZStrings["Bitte Werte aus dem Azure Portal eingeben"]);
                        builder3.AddComponentParameter(369, "InputType", InputType.Text);
                        builder3.AddComponentParameter(370, "Variant", Variant.Outlined);
                        builder3.AddComponentParameter(371, "Margin", Margin.Dense);
                        builder3.AddComponentParameter(372, "Class", "flex-none");
                        builder3.AddComponentParameter(373, "FullWidth", false);
                        builder3.AddComponentParameter(374, "Style", "width: 350px;");
                        builder3.AddComponentParameter(375, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                        // The tenant error flag is separate from the client ID flag, so each field
                        // marks only its own invalid value.
                        builder3.AddComponentParameter(376, "Error", Modell.FehlerMailversandTenantId);
                        builder3.AddComponentParameter(377, "ErrorText", (string)mTSZStrings["Ungültige ID"]);
                        builder3.AddComponentParameter(378, "Value", Modell.MailversandTenantID);
                        // Like the client ID, the tenant ID passes through the model, unlike the
                        // other text fields of this panel.
                        builder3.AddComponentParameter(379, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.MailversandTenantID = wert));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.CloseElement();

                        // The last OAuth row shows the certificate fingerprint, followed by
                        // download and delete buttons when a certificate exists.
                        builder3.OpenElement(381, "div");
                        builder3.AddAttribute(382, "class", "row");
                        builder3.OpenElement(383, "div");
                        builder3.AddAttribute(384, "class", "col-md-3 col-sm-6 pt-3");
                        builder3.OpenComponent<MudText>(385);
                        builder3.AddAttribute(386, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(387, mTSZStrings["API Zertifikat (Fingerabdruck)"])));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.OpenElement(389, "div");
                        builder3.AddAttribute(390, "class", "col-md-9 col-sm-6");
                        // This stack sets no Wrap parameter, unlike the other row stacks, so the
                        // field and the icon buttons stay in one line.
                        builder3.OpenComponent<MudStack>(391);
                        builder3.AddComponentParameter(392, "Row", true);
                        builder3.AddComponentParameter(393, "AlignItems", AlignItems.Center);
                        builder3.AddComponentParameter(394, "Justify", Justify.FlexStart);
                        builder3.AddAttribute(395, "ChildContent", (RenderFragment)(builder4 =>
                        {
                            builder4.OpenComponent<MudTextField<string>>(396);
                            // The fingerprint cannot be typed in, so ValueChanged and OnBlur below
                            // fire only if the component raises them itself. The value is meant to
                            // come from the stored certificate, not from user input.
                            builder4.AddComponentParameter(397, "ReadOnly", true);
                            // The placeholder text states that no certificate has been created. It
                            // shows as long as the fingerprint is empty.
                            builder4.AddComponentParameter(398, "Placeholder", (string)mTSZStrings["Zertifikat wurde noch nicht erzeugt"]);
                            builder4.AddComponentParameter(399, "InputType", InputType.Text);
                            builder4.AddComponentParameter(400, "Variant", Variant.Outlined);
                            builder4.AddComponentParameter(401, "Margin", Margin.Dense);
                            builder4.AddComponentParameter(402, "Class", "flex-none");
                            builder4.AddComponentParameter(403, "FullWidth", false);
                            builder4.AddComponentParameter(404, "Style", "width: 350px;");
                            builder4.AddComponentParameter(405, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                            // The displayed fingerprint is read from SystemEinstellungen on every
                            // render. After the model creates or removes a certificate, a
                            // re-render shows the new value.
                            builder4.AddComponentParameter(406, "Value", Modell.SystemEinstellungen.MailversandZertifikatFingerabdruck);
                            builder4.AddComponentParameter(407, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.SystemEinstellungen.MailversandZertifikatFingerabdruck = wert));
                            builder4.CloseComponent();

                            // Download and delete are offered only when a certificate exists.
                            // Without one, only the read-only fingerprint field with its
                            // placeholder text is shown.
                            if (Modell.SystemEinstellungen.MailversandZertifikatVorhanden)
                            {
                                // The tooltip gives the icon-only button its translated meaning.
                                builder4.OpenComponent<MudTooltip>(408);
                                builder4.AddComponentParameter(409, "Text", (string)mTSZStrings["Herunterladen"]);
                                builder4.AddAttribute(410, "ChildContent", (RenderFragment)(builder5 =>
                                {
                                    builder5.OpenComponent<MudIconButton>(411);
                                    // The download icon marks the export action. Primary color and
                                    // filled variant match the delete button beside it.
                                    builder5.AddComponentParameter(412, "Icon", Icons.Material.Filled.Download);
                                    builder5.AddComponentParameter(413, "Color", Color.Primary);
                                    builder5.AddComponentParameter(414, "Variant", Variant.Filled);
                                    // Edge.Start adjusts the button's start margin for its place
                                    // at the end of the row. The ms-1 class below then adds a
                                    // small gap to the field.
                                    builder5.AddComponentParameter(415, "Edge", Edge.Start);
                                    // The lambda calls the model's method with no arguments. The
                                    // mouse event is not passed on.
                                    builder5.AddComponentParameter(416, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Modell.ExportiereZertifikat()));
                                    // A small left margin keeps the button from touching the text
                                    // field.
                                    builder5.AddComponentParameter(417, "Class", "ms-1");
                                    builder5.CloseComponent();
                                }));
                                builder4.CloseComponent();

                                // The delete button mirrors the download button and differs only
                                // in its icon, tooltip and model call.
                                builder4.OpenComponent<MudTooltip>(419);
                                builder4.AddComponentParameter(420, "Text", (string)mTSZStrings["Löschen"]);
                                builder4.AddAttribute(421, "ChildContent", (RenderFragment)(builder5 =>
                                {
                                    builder5.OpenComponent<MudIconButton>(422);
                                    // The delete icon marks removal of the stored certificate.
                                    builder5.AddComponentParameter(423, "Icon", Icons.Material.Filled.Delete);
                                    builder5.AddComponentParameter(424, "Color", Color.Primary);
                                    builder5.AddComponentParameter(425, "Variant", Variant.Filled);
                                    builder5.AddComponentParameter(426, "Edge", Edge.Start);
                                    // Deletion goes straight to the model. Any confirmation is up
                                    // to the model.
                                    builder5.AddComponentParameter(427, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Modell.LöscheZertifikat()));
                                    builder5.AddComponentParameter(428, "Class", "ms-1");
                                    builder5.CloseComponent();
                                }));
                                builder4.CloseComponent();
                            }
                        }));
                        builder3.CloseComponent();
                        builder3.CloseElement();
                        builder3.CloseElement();
                    }

                    // From here on the rows are outside both conditions and show for every sending
                    // method. The first is the sender address.
                    builder3.OpenElement(429, "div");
                    builder3.AddAttribute(430, "class", "row");
                    builder3.OpenElement(431, "div");
                    builder3.AddAttribute(432, "class", "col-md-3 col-sm-6 pt-3");
                    builder3.OpenComponent<MudText>(433);
                    builder3.AddAttribute(434, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(435, mTSZStrings["Absender Adresse"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.OpenElement(437, "div");
                    builder3.AddAttribute(438, "class", "col-md-9 col-sm-6");
                    builder3.OpenComponent<MudTextField<string>>(439);
                    // The sender address, like every field from here down, is locked while sending
                    // is off.
                    builder3.AddComponentParameter(440, "Disabled", !Modell.IstMailVersandAktiv);
                    builder3.AddComponentParameter(441, "InputType", InputType.Text);
                    builder3.AddComponentParameter(442, "Variant", Variant.Outlined);
                    builder3.AddComponentParameter(443, "Margin", Margin.Dense);
                    builder3.AddComponentParameter(444, "Class", "flex-none");
                    builder3.AddComponentParameter(445, "FullWidth", false);
                    builder3.AddComponentParameter(446, "Style", "width: 350px;");
                    builder3.AddComponentParameter(447, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                    // The address is stored as typed. Nothing on this page checks its form.
                    builder3.AddComponentParameter(448, "Value", Modell.SystemEinstellungen.MailAbsenderMail);
                    builder3.AddComponentParameter(449, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.SystemEinstellungen.MailAbsenderMail = wert));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();

                    // The sender name row follows the same label and 350-pixel field pattern as
                    // the address.
                    builder3.OpenElement(451, "div");
                    builder3.AddAttribute(452, "class", "row");
                    builder3.OpenElement(453, "div");
                    builder3.AddAttribute(454, "class", "col-md-3 col-sm-6 pt-3");
                    builder3.OpenComponent<MudText>(455);
                    builder3.AddAttribute(456, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(457, mTSZStrings["Absender Name"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.OpenElement(459, "div");
                    builder3.AddAttribute(460, "class", "col-md-9 col-sm-6");
                    builder3.OpenComponent<MudTextField<string>>(461);
                    builder3.AddComponentParameter(462, "Disabled", !Modell.IstMailVersandAktiv);
                    builder3.AddComponentParameter(463, "InputType", InputType.Text);
                    builder3.AddComponentParameter(464, "Variant", Variant.Outlined);
                    builder3.AddComponentParameter(465, "Margin", Margin.Dense);
                    builder3.AddComponentParameter(466, "Class", "flex-none");
                    builder3.AddComponentParameter(467, "FullWidth", false);
                    builder3.AddComponentParameter(468, "Style", "width: 350px;");
                    builder3.AddComponentParameter(469, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                    // The name is read from and written straight to SystemEinstellungen and saved
                    // when the field loses focus.
                    builder3.AddComponentParameter(470, "Value", Modell.SystemEinstellungen.MailAbsenderName);
                    builder3.AddComponentParameter(471, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.SystemEinstellungen.MailAbsenderName = wert));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();

                    // The HTML row has only a checkbox, like the TLS row.
                    builder3.OpenElement(473, "div");
                    builder3.AddAttribute(474, "class", "row");
                    builder3.OpenElement(475, "div");
                    builder3.AddAttribute(476, "class", "col-md-3 col-sm-6 pt-3");
                    builder3.OpenComponent<MudText>(477);
                    builder3.AddAttribute(478, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(479, mTSZStrings["Mail als HTML versenden"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.OpenElement(481, "div");
                    builder3.AddAttribute(482, "class", "col-md-9 col-sm-6");
                    builder3.OpenComponent<MudCheckBox<bool>>(483);
                    builder3.AddComponentParameter(484, "Disabled", !Modell.IstMailVersandAktiv);
                    // The HTML choice goes through Modell.MailAlsHTMLVersenden and has no OnBlur,
                    // so any saving of it happens in the model.
                    builder3.AddComponentParameter(485, "Value", Modell.MailAlsHTMLVersenden);
                    builder3.AddComponentParameter(486, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.MailAlsHTMLVersenden = wert));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();

                    // The timeout row takes a single number with a millisecond unit.
                    builder3.OpenElement(488, "div");
                    builder3.AddAttribute(489, "class", "row");
                    builder3.OpenElement(490, "div");
                    builder3.AddAttribute(491, "class", "col-md-3 col-sm-6 pt-3");
                    builder3.OpenComponent<MudText>(492);
                    builder3.AddAttribute(493, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(494, mTSZStrings["Timeout für Mailversand"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.OpenElement(496, "div");
                    builder3.AddAttribute(497, "class", "col-md-9 col-sm-6");
                    // An int field, so the timeout is entered in whole milliseconds only.
                    builder3.OpenComponent<MudNumericField<int>>(498);
                    builder3.AddComponentParameter(499, "Disabled", !Modell.IstMailVersandAktiv);
                    builder3.AddComponentParameter(500, "Margin", Margin.Dense);
                    builder3.AddComponentParameter(501, "Variant", Variant.Outlined);
                    // The timeout is given in milliseconds, from 0 to 99999. For example, 30000
                    // means 30 seconds, and the maximum is just under 100 seconds.
                    builder3.AddComponentParameter(502, "Min", 0);
                    builder3.AddComponentParameter(503, "Max", 99999);
                    builder3.AddComponentParameter(504, "ShrinkLabel", true);
                    builder3.AddComponentParameter(505, "HideSpinButtons", true);
                    builder3.AddComponentParameter(506, "Adornment", Adornment.End);
                    // The adornment shows the translated unit after the number, matching the
                    // existing comment's unit of milliseconds.
                    builder3.AddComponentParameter(507, "AdornmentText", (string)mTSZStrings["ms"]);
                    // The same width constant as the day and port fields keeps all numeric inputs
                    // on the page equally wide.
                    builder3.AddComponentParameter(508, "Style", LängenKonstanten.StyleMaxLängeAZTagZeitPixel);
                    builder3.AddComponentParameter(509, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                    builder3.AddComponentParameter(510, "Value", Modell.SystemEinstellungen.MailTimeoutInMillisekunden);
                    builder3.AddComponentParameter(511, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => Modell.SystemEinstellungen.MailTimeoutInMillisekunden = wert));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();

                    // Static markup. Sequence 512 must stay a markup frame, so that the diff does
                    // not confuse it with an element.
                    builder3.AddMarkupContent(512, "<hr>");

                    // This heading row sits directly in the grid row, without the label and value
                    // columns, so the heading starts at the left edge.
                    builder3.OpenElement(513, "div");
                    builder3.AddAttribute(514, "class", "row");
                    builder3.OpenComponent<MudText>(515);
                    builder3.AddComponentParameter(516, "Typo", Typo.h6);
                    builder3.AddAttribute(517, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(518, mTSZStrings["Test"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();

                    // The recipient row holds the address used by both test buttons below.
                    builder3.OpenElement(520, "div");
                    builder3.AddAttribute(521, "class", "row");
                    builder3.OpenElement(522, "div");
                    builder3.AddAttribute(523, "class", "col-md-3 col-sm-6 pt-3");
                    builder3.OpenComponent<MudText>(524);
                    builder3.AddAttribute(525, "ChildContent", (RenderFragment)(builder4 => builder4.AddContent(526, mTSZStrings["Empfänger"])));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.OpenElement(528, "div");
                    builder3.AddAttribute(529, "class", "col-md-9 col-sm-6");
                    builder3.OpenComponent<MudTextField<string>>(530);
                    // The recipient field is locked while sending is off, just like the buttons
                    // that use it.
                    builder3.AddComponentParameter(531, "Disabled", !Modell.IstMailVersandAktiv);
                    builder3.AddComponentParameter(532, "InputType", InputType.Text);
                    builder3.AddComponentParameter(533, "Variant", Variant.Outlined);
                    builder3.AddComponentParameter(534, "Margin", Margin.Dense);
                    builder3.AddComponentParameter(535, "Class", "flex-none");
                    builder3.AddComponentParameter(536, "FullWidth", false);
                    builder3.AddComponentParameter(537, "Style", "width: 350px;");
                    builder3.AddComponentParameter(538, "OnBlur", EventCallback.Factory.Create<FocusEventArgs>(this, Modell.SpeichereEinstellungen));
                    // The recipient is saved on leaving the field like the other settings. A test
                    // click sends to the value saved at that time.
                    builder3.AddComponentParameter(539, "Value", Modell.SystemEinstellungen.MailTestEmpfänger);
                    builder3.AddComponentParameter(540, "ValueChanged", EventCallback.Factory.Create<string>(this, wert => Modell.SystemEinstellungen.MailTestEmpfänger = wert));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();

                    // The pt-2 class adds space between the recipient field and the buttons.
                    builder3.OpenElement(542, "div");
                    builder3.AddAttribute(543, "class", "row pt-2");
                    // An empty label column keeps the test buttons under the input fields and not
                    // at the left edge.
                    builder3.AddMarkupContent(544, "<div class=\"col-md-3 col-sm-6 pt-3\"></div>");
                    builder3.OpenElement(545, "div");
                    builder3.AddAttribute(546, "class", "col-md-9 col-sm-6");
                    builder3.OpenComponent<MudStack>(547);
                    builder3.AddComponentParameter(548, "Row", true);
                    builder3.AddComponentParameter(549, "Justify", Justify.FlexStart);
                    builder3.AddComponentParameter(550, "AlignItems", AlignItems.Center);
                    builder3.AddComponentParameter(551, "Wrap", Wrap.Wrap);
                    builder3.AddAttribute(552, "ChildContent", (RenderFragment)(builder4 =>
                    {
                        // The two test buttons call separate model methods. Which path a test
                        // takes depends only on which button is clicked.
                        builder4.OpenComponent<MudButton>(553);
                        // Sends the test mail from this application with the settings just
                        // entered. The button next to it sends through the sync service instead,
                        // so the two paths can be compared.
                        builder4.AddComponentParameter(554, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.SendeTestMailDirekt));
                        builder4.AddComponentParameter(555, "Disabled", !Modell.IstMailVersandAktiv);
                        // Filled primary buttons with the shared minimum width of 150 pixels match
                        // the template buttons in the first panel.
                        builder4.AddComponentParameter(556, "Variant", Variant.Filled);
                        builder4.AddComponentParameter(557, "Style", "min-width: 150px;");
                        builder4.AddComponentParameter(558, "Color", Color.Primary);
                        builder4.AddAttribute(559, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(560, mTSZStrings["Direkt"])));
                        builder4.CloseComponent();

                        // The second test button sits in the same wrapping stack, so on narrow
                        // screens it moves below the first.
                        builder4.OpenComponent<MudButton>(562);
                        // Disabled like "Direkt" while sending is off, so neither test path runs
                        // with sending inactive.
                        builder4.AddComponentParameter(563, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.SendeTestMailViaAbgleichDienst));
                        builder4.AddComponentParameter(564, "Disabled", !Modell.IstMailVersandAktiv);
                        builder4.AddComponentParameter(565, "Variant", Variant.Filled);
                        builder4.AddComponentParameter(566, "Style", "min-width: 150px;");
                        builder4.AddComponentParameter(567, "Color", Color.Primary);
                        // The label comes from mTSZStrings like every other visible text.
                        builder4.AddAttribute(568, "ChildContent", (RenderFragment)(builder5 => builder5.AddContent(569, mTSZStrings["Via Abgleichdienst"])));
                        builder4.CloseComponent();
                    }));
                    builder3.CloseComponent();
                    builder3.CloseElement();
                    builder3.CloseElement();
                }));
                // Closes the access data panel, the last of the three panels.
                builder2.CloseComponent();
            }));
            // Closes MudExpansionPanels. Only the container div is still open after this.
            builder.CloseComponent();

            // Closes the container div opened at sequence 3. With this the open and close calls of
            // the whole method balance.
            builder.CloseElement();
        }

        #endregion

        #region private ...

        /// <summary>
        /// Builds the model from the page's context, translation object, dialog service and script
        /// helper. The model and the page therefore share the same mTSZStrings and services.
        /// </summary>
        protected override void Initialisiere()
        {
            // A new model is built for every initialisation of the page. Whatever was passed in
            // through the Modell parameter is replaced here.
            Modell = new(mKontext, mTSZStrings, mDialogService, mTSZScripts);
            // The model reports its own changes through this event, for example after loading or
            // saving. Without the subscription, the page would only redraw after UI events.
            Modell.Geändert += ModellHatGeändert;
        }

        /// <summary>
        /// The handler takes no arguments, matching the parameterless Geändert event it is attached
        /// to. It only schedules a render and changes no state itself.
        /// </summary>
        private void ModellHatGeändert()
        {
            // Geändert can be raised outside the renderer's synchronization context, for example
            // after an awaited server call. InvokeAsync marshals StateHasChanged back onto it. A
            // direct call from another thread would throw.
            InvokeAsync(StateHasChanged);
        }

        /// <summary>
        /// Shortcut to the model's save logic for the settings shown on this page.
        /// </summary>
        private void SpeichereÄnderungen()
        {
            Modell.SpeichereEinstellungen();
        }
        #endregion

        #endregion
    }
}
