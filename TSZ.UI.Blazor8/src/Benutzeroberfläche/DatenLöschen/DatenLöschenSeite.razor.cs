/*
 * Renders a page for deleting data, with a cutoff date (Stichtag) and an optional employee, and
 * requires the System right. The page keeps no state of its own: every shown value and every click
 * goes to a DatenLöschenSeiteModell created in Initialisiere, and the markup is built by hand in
 * BuildRenderTree and ErzeugeInhalt. Controls unlock in two stages: ticking the consent box
 * enables the backup button and the backup-elsewhere box, and only while the model reports
 * BackupIstOK are the date, employee choice and delete button enabled. When the model raises
 * Geändert, the page re-renders on the renderer's dispatcher.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Serilog;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.DatenLöschen;

[Route("/Daten-Loeschen")]
public class DatenLöschenSeite : SeiteBasis
{
    protected override Logik.TSZBerechtigungen.RechtWert BenötigtesRecht => Logik.TSZBerechtigungen.RechtWert.System;

    /// <summary>
    /// Holds all page state; it is assigned in Initialisiere, and rendering is skipped while it is
    /// still null.
    /// </summary>
    [Parameter]
    public DatenLöschenSeiteModell Modell { get; set; }

    [Parameter]
    public EventCallback<DatenLöschenSeiteModell> ModellChanged { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Until Modell is assigned the page renders nothing, which lets ErzeugeInhalt dereference
        // Modell everywhere without null checks.
        if (Modell == null)
            return;

        // Sequence numbers are fixed literals so Blazor's diff can match frames between renders;
        // keep them constant and unique within each builder when adding or moving elements.
        builder.OpenComponent<Allgemein.Titel.Titel>(0);
        builder.AddComponentParameter(1, "Text", mTSZStrings["Daten löschen"]);
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n    ");

        builder.OpenComponent<MudPaper>(3);
        builder.AddComponentParameter(4, "Class", "p-3");
        // The paper's body is a RenderFragment pointing at ErzeugeInhalt, which MudPaper runs with
        // its own builder; the numbers there continue from 6 but belong to that fragment.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)ErzeugeInhalt);
        builder.CloseComponent();
    }

    private void ErzeugeInhalt(RenderTreeBuilder inhalt)
    {
        // Hinweis
        inhalt.OpenElement(6, "div");
        inhalt.AddAttribute(7, "class", "row");
        inhalt.OpenComponent<MudAlert>(8);
        inhalt.AddComponentParameter(9, "Severity", Severity.Info);
        inhalt.AddComponentParameter(10, "NoIcon", true);
        // Modell.Info is read each time the fragment runs, so the alert always shows the model's
        // current text.
        inhalt.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(12, Modell.Info)));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(13, "\r\n        ");

        // Einverständnis
        inhalt.OpenElement(14, "div");
        inhalt.AddAttribute(15, "class", "row");
        inhalt.OpenComponent<MudCheckBox<bool>>(16);
        inhalt.AddComponentParameter(17, "Label", mTSZStrings["Daten löschen Einverständnis"]);
        inhalt.AddComponentParameter(18, "Value", Modell.Verstanden);
        // With this component as receiver, Blazor re-renders the page after the handler, so
        // toggling Verstanden at once updates the Disabled flags computed from it below.
        inhalt.AddComponentParameter(19, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.Verstanden = wert));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(20, "\r\n        ");
        inhalt.AddMarkupContent(21, "<div class=\"row\"><hr></div>\r\n        ");

        // Datenbanksicherung
        inhalt.OpenElement(22, "div");
        inhalt.AddAttribute(23, "class", "row");
        inhalt.OpenElement(24, "div");
        inhalt.AddAttribute(25, "class", "col-4");
        inhalt.OpenComponent<MudText>(26);
        inhalt.AddAttribute(27, "ChildContent", (RenderFragment)(text => text.AddContent(28, mTSZStrings["Letzte Datenbanksicherung"])));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(29, "\r\n            ");
        inhalt.OpenElement(30, "div");
        inhalt.AddAttribute(31, "class", "col-4");
        inhalt.OpenComponent<MudText>(32);
        inhalt.AddAttribute(33, "ChildContent", (RenderFragment)(text => text.AddContent(34, Modell.LetztesBackup)));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(35, "\r\n            ");
        inhalt.OpenElement(36, "div");
        inhalt.AddAttribute(37, "class", "col-4");
        inhalt.OpenComponent<MudButton>(38);
        // First gate: a backup can only be started once consent has been ticked.
        inhalt.AddComponentParameter(39, "Disabled", !Modell.Verstanden);
        inhalt.AddComponentParameter(40, "Variant", Variant.Filled);
        inhalt.AddComponentParameter(41, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Modell.BackupErstellen()));
        inhalt.AddComponentParameter(42, "Size", Size.Small);
        inhalt.AddComponentParameter(43, "Style", "min-width: 180px;");
        inhalt.AddComponentParameter(44, "Color", Color.Primary);
        inhalt.AddAttribute(45, "ChildContent", (RenderFragment)(text => text.AddContent(46, mTSZStrings["Sicherung jetzt erstellen"])));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(47, "\r\n        ");

        // Sicherung auf anderem Weg
        inhalt.OpenElement(48, "div");
        inhalt.AddAttribute(49, "class", "row");
        inhalt.OpenElement(50, "div");
        inhalt.AddAttribute(51, "class", "offset-4 col-8");
        inhalt.OpenComponent<MudCheckBox<bool>>(52);
        // Uses the same consent gate as the backup button above.
        inhalt.AddComponentParameter(53, "Disabled", !Modell.Verstanden);
        inhalt.AddComponentParameter(54, "Label", mTSZStrings["Ich habe die Daten auf anderem Weg gesichert"]);
        inhalt.AddComponentParameter(55, "Value", Modell.BackupAufAnderemWeg);
        inhalt.AddComponentParameter(56, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => Modell.BackupAufAnderemWeg = wert));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(57, "\r\n        ");
        inhalt.AddMarkupContent(58, "<div class=\"row\"><hr></div>\r\n        ");

        // Stichtag
        inhalt.OpenElement(59, "div");
        inhalt.AddAttribute(60, "class", "row");
        inhalt.OpenElement(61, "div");
        inhalt.AddAttribute(62, "class", "col-4");
        inhalt.OpenComponent<MudText>(63);
        inhalt.AddAttribute(64, "ChildContent", (RenderFragment)(text => text.AddContent(65, mTSZStrings["Stichtag"])));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(66, "\r\n            ");
        inhalt.OpenElement(67, "div");
        inhalt.AddAttribute(68, "class", "col-2");
        inhalt.OpenComponent<MudDatePicker>(69);
        inhalt.AddComponentParameter(70, "Class", "mx-0");
        inhalt.AddComponentParameter(71, "Margin", Margin.Dense);
        // Second gate: the cutoff date, the employee choice and the delete button all stay
        // disabled until the model's BackupIstOK is true.
        inhalt.AddComponentParameter(72, "Disabled", !Modell.BackupIstOK);
        inhalt.AddComponentParameter(73, "Variant", Variant.Outlined);
        inhalt.AddComponentParameter(74, "Date", Modell.Stichtag);
        // The nullable DateTime lets the date be cleared; a cleared date is stored in
        // Modell.Stichtag as null.
        inhalt.AddComponentParameter(75, "DateChanged", EventCallback.Factory.Create<DateTime?>(this, wert => Modell.Stichtag = wert));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(76, "\r\n        ");

        // Mitarbeiter und Löschen
        inhalt.OpenElement(77, "div");
        inhalt.AddAttribute(78, "class", "row");
        inhalt.OpenElement(79, "div");
        inhalt.AddAttribute(80, "class", "col-4");
        inhalt.OpenComponent<MudText>(81);
        inhalt.AddComponentParameter(82, "Class", "mt-1");
        inhalt.AddAttribute(83, "ChildContent", (RenderFragment)(text => text.AddContent(84, mTSZStrings["Mitarbeiter"])));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(85, "\r\n            ");
        inhalt.OpenElement(86, "div");
        inhalt.AddAttribute(87, "class", "col-4");
        inhalt.OpenComponent<SelectEinfach<TBenutzer>>(88);
        // Adds an empty entry shown with the localized <Keine> text, so the selection can be left
        // without an employee.
        inhalt.AddComponentParameter(89, "KeineIstErlaubt", true);
        inhalt.AddComponentParameter(90, "KeineText", mTSZStrings["<Keine>"]);
        inhalt.AddComponentParameter(91, "AuswahlWerte", (ICollection<TBenutzer>)Modell.MitarbeiterListe);
        inhalt.AddComponentParameter(92, "Deaktiviert", !Modell.BackupIstOK);
        inhalt.AddComponentParameter(93, "AnzeigeVariante", Variant.Outlined);
        // The display text for each TBenutzer comes from the model's ÜbersetzeMitarbeiter.
        inhalt.AddComponentParameter(94, "ÜbersetzeFunktion", new Func<TBenutzer, string>(Modell.ÜbersetzeMitarbeiter));
        inhalt.AddComponentParameter(95, "Wert", Modell.AusgewählterMitarbeiter);
        inhalt.AddComponentParameter(96, "WertChanged", (EventCallback<TBenutzer>?)EventCallback.Factory.Create<TBenutzer>(this, wert => Modell.AusgewählterMitarbeiter = wert));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(97, "\r\n            ");
        inhalt.OpenElement(98, "div");
        inhalt.AddAttribute(99, "class", "col-4");
        inhalt.OpenComponent<MudButton>(100);
        inhalt.AddComponentParameter(101, "Variant", Variant.Filled);
        inhalt.AddComponentParameter(102, "Class", "mt-1");
        // Guarded by the same BackupIstOK gate as the date and employee controls; the click goes
        // straight to the model's DatenJetztLöschen, which works with the values the bindings
        // above wrote into Modell.
        inhalt.AddComponentParameter(103, "Disabled", !Modell.BackupIstOK);
        inhalt.AddComponentParameter(104, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Modell.DatenJetztLöschen));
        inhalt.AddComponentParameter(105, "Size", Size.Small);
        inhalt.AddComponentParameter(106, "Style", "min-width: 180px;");
        inhalt.AddComponentParameter(107, "Color", Color.Primary);
        inhalt.AddAttribute(108, "ChildContent", (RenderFragment)(text => text.AddContent(109, mTSZStrings["Daten jetzt löschen"])));
        inhalt.CloseComponent();
        inhalt.CloseElement();
        inhalt.CloseElement();
        inhalt.AddMarkupContent(110, "\r\n        ");
        inhalt.AddMarkupContent(111, "<div class=\"row\"><hr></div>\r\n        ");

        // Fortschritt
        inhalt.OpenElement(112, "div");
        inhalt.AddAttribute(113, "class", "row");
        inhalt.OpenComponent<MudTextField<string>>(114);
        inhalt.AddComponentParameter(115, "Label", mTSZStrings["Fortschritt"]);
        inhalt.AddComponentParameter(116, "Variant", Variant.Filled);
        inhalt.AddComponentParameter(117, "ShrinkLabel", true);
        // Read-only log area: AutoGrow starts at 10 lines and grows up to 15 as TextFortschritt
        // gets longer.
        inhalt.AddComponentParameter(118, "ReadOnly", true);
        inhalt.AddComponentParameter(119, "Margin", Margin.Dense);
        inhalt.AddComponentParameter(120, "Underline", true);
        inhalt.AddComponentParameter(121, "FullWidth", true);
        inhalt.AddComponentParameter(122, "AutoGrow", true);
        inhalt.AddComponentParameter(123, "Lines", 10);
        inhalt.AddComponentParameter(124, "MaxLines", 15);
        inhalt.AddComponentParameter(125, "Text", Modell.TextFortschritt);
        inhalt.AddComponentParameter(126, "TextChanged", EventCallback.Factory.Create<string>(this, wert => Modell.TextFortschritt = wert));
        // Hands the MudTextField instance to the model so it can work on the control directly;
        // Blazor fills the reference only after the component has rendered, so it is unset before
        // the first render.
        inhalt.AddComponentReferenceCapture(127, referenz => Modell.TextfeldFortschritt = (MudTextField<string>)referenz);
        inhalt.CloseComponent();
        inhalt.CloseElement();
    }

    protected override void Initialisiere()
    {
        // The model receives the page's injected services; from here on Modell is non-null, which
        // is what BuildRenderTree checks before drawing anything.
        Modell = new(mKontext, mTSZStrings, mDialogService, mTSZScripts, mFortschrittService);

        // The subscription lets the model request re-renders for changes that don't arrive through
        // one of this page's UI event callbacks.
        Modell.Geändert += ModellHatGeändert;
    }

    private void ModellHatGeändert()
    {
        // InvokeAsync runs StateHasChanged on the renderer's dispatcher, which is required if
        // Geändert is raised from another thread; the returned task is not awaited.
        InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Persisting goes through the model, since the page keeps no settings of its own to save.
    /// </summary>
    private void SpeichereÄnderungen()
    {
        Modell.SpeichereEinstellungen();
    }
}
