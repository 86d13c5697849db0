/*
 * Renders the planning view as an HTML table, building the render tree by hand. The header holds
 * an employee column, one column per day from DatumVon to DatumBis, a count column and, with
 * SaldoAnzeigen, four balance columns. Each employee row and each visible duty-plan row emits
 * cells in that same order, so the columns line up. Contents, styles and the day list all come
 * from the bound PlanungsansichtGridModell. Its Geändert event triggers a re-render and passes the
 * model on through PAGModellChanged.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Planungsansicht;

public class PlanungsansichtGrid : Microsoft.AspNetCore.Components.ComponentBase
{
    /// <summary>
    /// Attribute name added to every element built here so that the component's scoped CSS
    /// selectors match. Hand-built elements don't receive it automatically, so any new element
    /// needs it too.
    /// </summary>
    private const string CssScope = "b-z05dalxijm";

    /// <summary>
    /// SVG path markup passed to MudIcon as its Icon value for the employee info button.
    /// </summary>
    private const string InfoIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M11 7h2v2h-2zm0 4h2v6h-2zm1-9C6.48 2 2 6.48 2 12s4.48 10 10 10 10-4.48 10-10S17.52 2 12 2zm0 18c-4.41 0-8-3.59-8-8s3.59-8 8-8 8 3.59 8 8-3.59 8-8 8z\"/>";

    [Inject]
    private TSZStrings Strings { get; set; }

    [Inject]
    private TSZKontext mKontext { get; set; }

    [Parameter]
    public PlanungsansichtGridModell PAGModell { get; set; }

    [Parameter]
    public EventCallback<PlanungsansichtGridModell> PAGModellChanged { get; set; }

    /// <summary>
    /// Handler for the model's Geändert event. It notifies the parent through the two-way binding
    /// callback without awaiting it, then requests a re-render of this grid.
    /// </summary>
    private void PAGModellGeändert()
    {
        _ = PAGModellChanged.InvokeAsync(PAGModell);
        StateHasChanged();
    }

    /// <summary>
    /// Subscribing here requires PAGModell to be set when the component initialises. A model
    /// assigned later is not subscribed.
    /// </summary>
    protected override void OnInitialized()
    {
        PAGModell.Geändert += PAGModellGeändert;
    }

    /// <summary>
    /// Returns black text for light backgrounds and WhiteSmoke for dark ones, as judged by
    /// Konstanten.FarbeIstHell, so duty-plan labels stay readable on their own colour.
    /// </summary>
    private System.Drawing.Color BestimmeSchriftfarbe(System.Drawing.Color pHintergrundfarbe)
    {
        if (Konstanten.FarbeIstHell(pHintergrundfarbe))
            return System.Drawing.Color.Black;

        return System.Drawing.Color.WhiteSmoke;
    }

    protected override void BuildRenderTree(RenderTreeBuilder pBuilder)
    {
        // The three CloseElement calls at the end close tbody, table and this div, in that order.
        pBuilder.OpenElement(0, "div");
        pBuilder.AddAttribute(1, "class", "table-responsive");
        pBuilder.AddAttribute(2, CssScope);
        pBuilder.OpenElement(3, "table");
        pBuilder.AddAttribute(4, "id", "tsz-buchungsübersicht-tabelle");
        pBuilder.AddAttribute(5, "class", "tsz-print-container table table-bordered border-dark rounded table-hover w-auto");
        pBuilder.AddAttribute(6, CssScope);

        // Each helper runs inside its own region, which gives it a fresh sequence-number space.
        // That lets helpers start numbering at 0 and lets the loops reuse the same region number
        // for every row.
        pBuilder.OpenRegion(7);
        BaueKopfzeile(pBuilder);
        pBuilder.CloseRegion();

        pBuilder.OpenElement(8, "tbody");
        pBuilder.AddAttribute(9, CssScope);

        foreach (TBenutzer lMitarbeiter in PAGModell.Mitarbeiter)
        {
            pBuilder.OpenRegion(10);
            BaueMitarbeiterZeile(pBuilder, lMitarbeiter);
            pBuilder.CloseRegion();
        }

        // Duty-plan summary rows follow the employee rows. Entries whose Anzeigen flag is false
        // get no row.
        var lDienstplanInfo = PAGModell.PlanungsansichtDienstplanInfo;
        foreach (var lEintrag in lDienstplanInfo)
        {
            if (!lEintrag.Value.Anzeigen)
                continue;

            pBuilder.OpenRegion(11);
            BaueDienstplanZeile(pBuilder, lEintrag.Key, lEintrag.Value);
            pBuilder.CloseRegion();
        }

        pBuilder.CloseElement();
        pBuilder.CloseElement();
        pBuilder.CloseElement();
    }

    private void BaueKopfzeile(RenderTreeBuilder pBuilder)
    {
        pBuilder.OpenElement(0, "thead");
        pBuilder.AddAttribute(1, CssScope);
        pBuilder.OpenElement(2, "tr");
        pBuilder.AddAttribute(3, CssScope);
        pBuilder.OpenElement(4, "th");
        pBuilder.AddAttribute(5, CssScope);
        pBuilder.AddContent(6, Strings["Mitarbeiter"]);
        pBuilder.CloseElement();

        // One header cell per day from the model's day list. The row builders call the same method
        // with the same bounds, so header and body get matching day columns.
        foreach (DateTime lTag in PAGModell.LiefereTäglichesDatumImMonat(PAGModell.DatumVon, PAGModell.DatumBis))
        {
            pBuilder.OpenElement(7, "th");
            pBuilder.AddAttribute(8, "class", "tsz-fixe-spaltenbreite-alterclient");
            pBuilder.AddAttribute(9, "style", PAGModell.LiefereTabellenKopfHintergrundFarbe(lTag));
            pBuilder.AddAttribute(10, CssScope);
            pBuilder.OpenElement(11, "span");
            // Today's column is bold; other days get an empty class attribute.
            pBuilder.AddAttribute(12, "class", lTag == DateTime.Today ? "fw-bold" : "");
            pBuilder.AddAttribute(13, CssScope);
            // The weekday abbreviation follows the current culture, and the second line shows
            // day.month; for example, 5 March gives '5.3'.
            pBuilder.AddContent(14, lTag.ToString("ddd"));
            pBuilder.AddMarkupContent(15, $",<br {CssScope}>");
            pBuilder.AddContent(16, lTag.ToString("d.M"));
            pBuilder.CloseElement();
            pBuilder.CloseElement();
        }

        // Inserted as raw markup, so the scope attribute has to be written into the string itself.
        pBuilder.AddMarkupContent(17, $"<th class=\"tsz-fixe-spaltenbreite-alterclient tsz-vertical-align\" {CssScope}><span class=\"tsz-fs-10\" {CssScope}>Anz.</span></th>");

        // These four columns exist only with SaldoAnzeigen. Both row builders check the same flag
        // so they emit matching cells.
        if (PAGModell.SaldoAnzeigen)
        {
            // Each call gets its own region number, so the four cells, which all use sequence
            // numbers 0 to 7 inside, stay distinct for diffing.
            BaueInfoKopfzelle(pBuilder, 18, "Soll", "SollTooltip");
            BaueInfoKopfzelle(pBuilder, 19, "Ist", "IstTooltip");
            BaueInfoKopfzelle(pBuilder, 20, "Planung_Geplant", "Planung_GeplantTooltip");
            BaueInfoKopfzelle(pBuilder, 21, "Planung_Unverplant", "Planung_UnverplantTooltip");
        }

        pBuilder.CloseElement();
        pBuilder.CloseElement();
    }

    /// <summary>
    /// Builds one header cell with a localised label and a localised tooltip in the title
    /// attribute. pSequenz is the region's number within the caller's sequence.
    /// </summary>
    private void BaueInfoKopfzelle(RenderTreeBuilder pBuilder, int pSequenz, string pTextSchlüssel, string pTooltipSchlüssel)
    {
        pBuilder.OpenRegion(pSequenz);
        pBuilder.OpenElement(0, "th");
        pBuilder.AddAttribute(1, "class", "tsz-info-spaltenbreite");
        pBuilder.AddAttribute(2, CssScope);
        pBuilder.OpenElement(3, "span");
        pBuilder.AddAttribute(4, "title", Strings[pTooltipSchlüssel]);
        pBuilder.AddAttribute(5, "class", "tsz-fs-10");
        pBuilder.AddAttribute(6, CssScope);
        pBuilder.AddContent(7, Strings[pTextSchlüssel]);
        pBuilder.CloseElement();
        pBuilder.CloseElement();
        pBuilder.CloseRegion();
    }

    private void BaueMitarbeiterZeile(RenderTreeBuilder pBuilder, TBenutzer pMitarbeiter)
    {
        pBuilder.OpenElement(0, "tr");
        pBuilder.AddAttribute(1, CssScope);
        pBuilder.OpenElement(2, "td");
        pBuilder.AddAttribute(3, "class", "text-nowrap d-flex justify-content-between");
        pBuilder.AddAttribute(4, CssScope);
        pBuilder.OpenElement(5, "span");
        // The model supplies an extra class for the signed-in employee, so that person's name and
        // balances can be styled differently.
        pBuilder.AddAttribute(6, "class", "me-3 " + PAGModell.LiefereAngemeldeterMitarbeiterKlasse(pMitarbeiter.Id));
        pBuilder.AddAttribute(7, CssScope);
        pBuilder.AddContent(8, pMitarbeiter._Name);
        pBuilder.CloseElement();
        pBuilder.OpenElement(9, "span");
        pBuilder.AddAttribute(10, "class", "text-end");
        pBuilder.AddAttribute(11, CssScope);

        if (PAGModell.SaldoAnzeigen)
        {
            // Read once while the row is built. The tooltip content below renders nothing while
            // the model has no entry for this employee.
            PAGModell.MitarbeiterCockpitInfos.TryGetValue(pMitarbeiter.Id, out CockpitDaten lCockpitInfo);

            pBuilder.OpenComponent<MudTooltip>(12);
            pBuilder.AddAttribute(13, "ChildContent", (RenderFragment)(lInhalt =>
            {
                lInhalt.OpenElement(0, "div");
                lInhalt.AddAttribute(1, CssScope);
                lInhalt.OpenComponent<MudIcon>(2);
                // Hovering the icon asks the model to supply this employee's cockpit data. Because
                // the callback is created with this component as receiver, the grid re-renders
                // afterwards and can show the entry.
                lInhalt.AddAttribute(3, "onmouseenter", EventCallback.Factory.Create<MouseEventArgs>(this, () => PAGModell.LiefereMitarbeiterInfo(pMitarbeiter.Id)));
                lInhalt.AddAttribute(4, "Class", "cursor-pointer");
                lInhalt.AddAttribute(5, "Icon", InfoIcon);
                lInhalt.CloseComponent();
                lInhalt.CloseElement();
            }));
            pBuilder.AddAttribute(14, "TooltipContent", (RenderFragment)(lInhalt =>
            {
                if (!PAGModell.MitarbeiterCockpitInfos.ContainsKey(pMitarbeiter.Id))
                    return;

                lInhalt.OpenElement(0, "div");
                lInhalt.AddAttribute(1, "class", "text-start");
                lInhalt.AddAttribute(2, CssScope);

                lInhalt.OpenComponent<MudText>(3);
                lInhalt.AddAttribute(4, "Class", "fw-bold");
                lInhalt.AddAttribute(5, "ChildContent", (RenderFragment)(lText =>
                {
                    lText.AddContent(0, Strings["PerGestern"]);
                }));
                lInhalt.CloseComponent();

                lInhalt.OpenComponent<MudText>(6);
                lInhalt.AddAttribute(7, "ChildContent", (RenderFragment)(lText =>
                {
                    // The localised texts are format strings whose placeholder takes the
                    // configured ZK1Kürzel or ZK2Kürzel.
                    lText.AddContent(0, string.Format(Strings["ÜS Saldo"], mKontext.GD.SystemEinstellungen.ZK1Kürzel));
                    lText.AddContent(1, ": ");
                    lText.AddContent(2, lCockpitInfo.GZSaldo);
                }));
                lInhalt.CloseComponent();

                lInhalt.OpenComponent<MudText>(8);
                lInhalt.AddAttribute(9, "ChildContent", (RenderFragment)(lText =>
                {
                    lText.AddContent(0, string.Format(Strings["Ferien Saldo"], mKontext.GD.SystemEinstellungen.ZK2Kürzel));
                    lText.AddContent(1, ": ");
                    lText.AddContent(2, lCockpitInfo.Urlaubssaldo);
                }));
                lInhalt.CloseComponent();

                lInhalt.OpenComponent<MudText>(10);
                lInhalt.AddAttribute(11, "ChildContent", (RenderFragment)(lText =>
                {
                    lText.AddContent(0, string.Format(Strings["Ferien offen"], mKontext.GD.SystemEinstellungen.ZK2Kürzel));
                    lText.AddContent(1, ": ");
                    lText.AddContent(2, lCockpitInfo.UrlaubRestanspruch);
                }));
                lInhalt.CloseComponent();

                lInhalt.CloseElement();
            }));
            pBuilder.CloseComponent();
        }

        pBuilder.CloseElement();
        pBuilder.CloseElement();

        // For each day, the model looks up this employee's entry and turns it into ready-made
        // classes, tooltip, inline style and text, so the grid itself holds no formatting rules.
        foreach (DateTime lTag in PAGModell.LiefereTäglichesDatumImMonat(PAGModell.DatumVon, PAGModell.DatumBis))
        {
            var lEintrag = PAGModell.LiefereEintrag(pMitarbeiter.Id, lTag);
            var lZelle = PAGModell.LiefereDatenDerZelle(lEintrag);

            pBuilder.OpenElement(15, "td");
            pBuilder.AddAttribute(16, "class", "p-0 " + lZelle.ZellenKlassen);
            pBuilder.AddAttribute(17, "title", lZelle.ToolTip);
            pBuilder.AddAttribute(18, "style", lZelle.Style);
            pBuilder.AddAttribute(19, CssScope);
            pBuilder.OpenElement(20, "span");
            pBuilder.AddAttribute(21, "class", lZelle.TextKlassen);
            pBuilder.AddAttribute(22, CssScope);
            pBuilder.AddContent(23, lZelle.TextContent);
            pBuilder.CloseElement();
            pBuilder.CloseElement();
        }

        // The count column stays empty in employee rows; only duty-plan rows fill it.
        pBuilder.AddMarkupContent(24, $"<td id=\"anzahl\" class=\"tsz-vertical-align tsz-bg-grey\" {CssScope}><span {CssScope}></span></td>");

        if (PAGModell.SaldoAnzeigen)
        {
            // Computed once per employee and shared by the four balance cells below.
            var lPlantagdaten = PAGModell.BestimmePlantagdaten(pMitarbeiter);

            pBuilder.OpenElement(25, "td");
            pBuilder.AddAttribute(26, "id", "soll");
            pBuilder.AddAttribute(27, "class", "tsz-vertical-align");
            pBuilder.AddAttribute(28, CssScope);
            pBuilder.OpenElement(29, "span");
            pBuilder.AddAttribute(30, "class", PAGModell.LiefereAngemeldeterMitarbeiterKlasse(pMitarbeiter.Id) + " tsz-fs-10");
            pBuilder.AddAttribute(31, CssScope);
            pBuilder.AddContent(32, PAGModell.LieferePlanungsansichtSollzeitInfo(lPlantagdaten));
            pBuilder.CloseElement();
            pBuilder.CloseElement();

            pBuilder.OpenElement(33, "td");
            pBuilder.AddAttribute(34, "id", "ist");
            pBuilder.AddAttribute(35, "class", "tsz-vertical-align");
            pBuilder.AddAttribute(36, CssScope);
            pBuilder.OpenElement(37, "span");
            pBuilder.AddAttribute(38, "class", PAGModell.LiefereAngemeldeterMitarbeiterKlasse(pMitarbeiter.Id) + " tsz-fs-10");
            pBuilder.AddAttribute(39, CssScope);
            pBuilder.AddContent(40, PAGModell.LieferePlanungsansichtIstzeitInfo(lPlantagdaten));
            pBuilder.CloseElement();
            pBuilder.CloseElement();

            pBuilder.OpenElement(41, "td");
            pBuilder.AddAttribute(42, "id", "plan");
            pBuilder.AddAttribute(43, "class", "tsz-vertical-align");
            pBuilder.AddAttribute(44, CssScope);
            pBuilder.OpenElement(45, "span");
            pBuilder.AddAttribute(46, "class", PAGModell.LiefereAngemeldeterMitarbeiterKlasse(pMitarbeiter.Id) + " tsz-fs-10");
            pBuilder.AddAttribute(47, CssScope);
            pBuilder.AddContent(48, PAGModell.LieferePlanungsansichtPlanzeitInfo(lPlantagdaten));
            pBuilder.CloseElement();
            pBuilder.CloseElement();

            pBuilder.OpenElement(49, "td");
            pBuilder.AddAttribute(50, "id", "unverplant");
            pBuilder.AddAttribute(51, "class", "tsz-vertical-align");
            pBuilder.AddAttribute(52, CssScope);
            pBuilder.OpenElement(53, "span");
            pBuilder.AddAttribute(54, "class", PAGModell.LiefereAngemeldeterMitarbeiterKlasse(pMitarbeiter.Id) + " tsz-fs-10");
            pBuilder.AddAttribute(55, CssScope);
            pBuilder.AddContent(56, PAGModell.LieferePlanungsansichtUnverplantInfo(lPlantagdaten));
            pBuilder.CloseElement();
            pBuilder.CloseElement();
        }

        pBuilder.CloseElement();
    }

    /// <summary>
    /// Builds one summary row for a duty-plan type, with its label, per-day counts, total and, with
    /// SaldoAnzeigen, the planned target time, all on the plan's own colour.
    /// </summary>
    private void BaueDienstplanZeile(RenderTreeBuilder pBuilder, TPlantagStamm pPlantag, PlantagZeile pZeile)
    {
        // FarbCode is read as a packed ARGB value. The combined style has the form
        // 'background-color:<colour>;color:<colour>' and applies to every cell in the row.
        System.Drawing.Color lHintergrundfarbe = System.Drawing.Color.FromArgb(pPlantag.FarbCode);
        string lHintergrundStil = "background-color:" + IconLogik.KonvertiereToHtmlFarbcode(lHintergrundfarbe);
        string lSchriftStil = "color:" + IconLogik.KonvertiereToHtmlFarbcode(BestimmeSchriftfarbe(lHintergrundfarbe));
        string lStil = lHintergrundStil + ";" + lSchriftStil;

        pBuilder.OpenElement(0, "tr");
        pBuilder.AddAttribute(1, "class", "tsz-dienstplan");
        pBuilder.AddAttribute(2, CssScope);
        pBuilder.OpenElement(3, "td");
        pBuilder.AddAttribute(4, "style", lStil);
        pBuilder.AddAttribute(5, CssScope);
        pBuilder.OpenElement(6, "span");
        pBuilder.AddAttribute(7, CssScope);
        pBuilder.AddContent(8, pPlantag._KürzelBezeichnung);
        pBuilder.CloseElement();
        pBuilder.CloseElement();

        foreach (DateTime lTag in PAGModell.LiefereTäglichesDatumImMonat(PAGModell.DatumVon, PAGModell.DatumBis))
        {
            pBuilder.OpenElement(9, "td");
            pBuilder.AddAttribute(10, "class", "tsz-fixe-spaltenbreite-alterclient");
            pBuilder.AddAttribute(11, "style", lStil);
            pBuilder.AddAttribute(12, CssScope);

            // Summenwerte is indexed with every day of the header range. Days with a sum of zero
            // or less leave the cell empty; a sum of 3 shows a bold '3'.
            if (pZeile.Summenwerte[lTag] > 0)
            {
                pBuilder.OpenElement(13, "span");
                pBuilder.AddAttribute(14, "class", "fw-bold tsz-fs-10");
                pBuilder.AddAttribute(15, CssScope);
                pBuilder.AddContent(16, pZeile.Summenwerte[lTag].ToString());
                pBuilder.CloseElement();
            }

            pBuilder.CloseElement();
        }

        pBuilder.OpenElement(17, "td");
        pBuilder.AddAttribute(18, "name", "anzahl");
        pBuilder.AddAttribute(19, "class", "tsz-vertical-align tsz-fs-10");
        pBuilder.AddAttribute(20, "style", lStil);
        pBuilder.AddAttribute(21, CssScope);

        // Like the daily values, the total is shown only when it is positive.
        if (pZeile.AnzahlTotal > 0)
        {
            pBuilder.OpenElement(22, "span");
            pBuilder.AddAttribute(23, CssScope);
            pBuilder.AddContent(24, (object)pZeile.AnzahlTotal);
            pBuilder.CloseElement();
        }

        pBuilder.CloseElement();

        // Only the plan column carries a value here. The soll, ist and unverplant cells are
        // emitted empty so the row keeps the header's column count.
        if (PAGModell.SaldoAnzeigen)
        {
            pBuilder.OpenElement(25, "td");
            pBuilder.AddAttribute(26, "name", "soll");
            pBuilder.AddAttribute(27, "style", lStil);
            pBuilder.AddAttribute(28, CssScope);
            pBuilder.CloseElement();

            pBuilder.OpenElement(29, "td");
            pBuilder.AddAttribute(30, "name", "ist");
            pBuilder.AddAttribute(31, "style", lStil);
            pBuilder.AddAttribute(32, CssScope);
            pBuilder.CloseElement();

            pBuilder.OpenElement(33, "td");
            pBuilder.AddAttribute(34, "name", "plan");
            pBuilder.AddAttribute(35, "style", lStil);
            pBuilder.AddAttribute(36, CssScope);
            pBuilder.OpenElement(37, "span");
            pBuilder.AddAttribute(38, "class", "tsz-vertical-align tsz-fs-10");
            pBuilder.AddAttribute(39, CssScope);
            pBuilder.AddContent(40, pZeile._PlanSollzeit);
            pBuilder.CloseElement();
            pBuilder.CloseElement();

            pBuilder.OpenElement(41, "td");
            pBuilder.AddAttribute(42, "name", "unverplant");
            pBuilder.AddAttribute(43, "style", lStil);
            pBuilder.AddAttribute(44, CssScope);
            pBuilder.CloseElement();
        }

        pBuilder.CloseElement();
    }
}
