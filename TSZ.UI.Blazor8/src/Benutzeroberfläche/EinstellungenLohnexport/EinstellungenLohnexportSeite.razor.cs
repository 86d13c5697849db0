/*
 * Renders the payroll export settings page in code through BuildRenderTree instead of markup, and
 * declares System as the required right. Initialisiere builds the page model from the base class's
 * context, strings, dialog and script services and subscribes to its change event, so model
 * changes re-render the page. The layout is a title plus a paper panel: one row for the export
 * data format, then one row per payroll type mapping. Each row pairs a label with a single-select,
 * and a setter callback writes the chosen value back into a model property.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using static TSZ.BusinessLogik.Lohnexport.Einstellungen;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.EinstellungenLohnexport;

[Route("/Einstellungen-Lohnexport")]
public class EinstellungenLohnexportSeite : SeiteBasis
{
	#region Parameter

	[Parameter]
	public EinstellungenLohnexportSeiteModell? Modell { get; set; }

	[Parameter]
	public EventCallback<EinstellungenLohnexportSeiteModell> ModellChanged { get; set; }

	#endregion

	protected override RechtWert BenötigtesRecht => RechtWert.System;

	protected override void Initialisiere()
	{
		Modell = new EinstellungenLohnexportSeiteModell(mKontext, mTSZStrings, mDialogService, mTSZScripts);
		Modell.Geändert += ModellHatGeändert;
	}

	private void ModellHatGeändert()
	{
		// InvokeAsync runs StateHasChanged on the component's dispatcher, so a change event raised
		// on another thread still re-renders correctly; the returned task is discarded.
		_ = InvokeAsync(StateHasChanged);
	}

	#region Darstellung

	protected override void BuildRenderTree(RenderTreeBuilder builder)
	{
		// Nothing renders until Initialisiere has set the model; the Modell! uses further down
		// rely on this check having passed.
		if (Modell != null)
		{
			builder.OpenComponent<Allgemein.Titel.Titel>(0);
			builder.AddComponentParameter(1, "Text", (string)mTSZStrings["Lohnexport"]);
			builder.CloseComponent();

			builder.OpenComponent<MudPaper>(2);
			builder.AddComponentParameter(3, "Class", "p-3");
			// The method group converted to RenderFragment builds the panel body, with its own
			// sequence numbering starting again at 0.
			builder.AddAttribute(4, "ChildContent", (RenderFragment)BaueInhalt);
			builder.CloseComponent();
		}
	}

	private void BaueInhalt(RenderTreeBuilder builder)
	{
		builder.OpenElement(0, "div");
		builder.AddAttribute(1, "class", "row");

		builder.OpenElement(2, "div");
		builder.AddAttribute(3, "class", "col-md-4 col-sm-6 pt-3");
		builder.OpenComponent<MudText>(4);
		builder.AddAttribute(5, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(6, mTSZStrings["Exportdatenformat"])));
		builder.CloseComponent();
		builder.CloseElement();

		builder.OpenElement(7, "div");
		builder.AddAttribute(8, "class", "col-md-8 col-sm-6");
		builder.AddAttribute(9, "style", "max-width: 350px;");
		builder.OpenComponent<Allgemein.Select.SelectEinfach<ExportFormatWerte>>(10);
		builder.AddComponentParameter(11, "KeineText", (string)mTSZStrings["Keine"]);
		builder.AddComponentParameter(12, "AuswahlWerte", Modell!.ExportFormate);
		builder.AddComponentParameter(13, "ÜbersetzeFunktion", new Func<ExportFormatWerte, string>(Modell.ÜbersetzeExportFormate));
		builder.AddComponentParameter(14, "AnzeigeVariante", Variant.Outlined);
		builder.AddComponentParameter(15, "Wert", Modell.AusgewählesExportFormat);
		// The callback writes the selected format straight into the model property.
		builder.AddComponentParameter(16, "WertChanged", EventCallback.Factory.Create<ExportFormatWerte>(this, wert => Modell!.AusgewählesExportFormat = wert));
		builder.CloseComponent();
		builder.CloseElement();

		builder.CloseElement();

		// The values 20 to 29 become the region numbers of the rows. Because each row has its own
		// region, the rows' inner sequence numbers 0 to 18 don't collide with each other or with
		// the format row's numbers above.
		BaueLohnartZeile(builder, 20, mTSZStrings["Sollzeit"], Modell.LohnartSoll, wert => Modell!.LohnartSoll = wert);
		BaueLohnartZeile(builder, 21, mTSZStrings["Istzeit"], Modell.LohnartIst, wert => Modell!.LohnartIst = wert);
		BaueLohnartZeile(builder, 22, mTSZStrings["Überstunden"], Modell.LohnartGZ, wert => Modell!.LohnartGZ = wert);
		BaueLohnartZeile(builder, 23, mTSZStrings["Ferien"], Modell.LohnartFerienSaldo, wert => Modell!.LohnartFerienSaldo = wert);
		BaueLohnartZeile(builder, 24, mTSZStrings["Ferien-Bilanz"], Modell.LohnartFerienBilanz, wert => Modell!.LohnartFerienBilanz = wert);
		// These five rows take their label from the model and are disabled when the matching
		// column is not visible; for example, IstZK3Sichtbar false passes deaktiviert true. The
		// rows above pass no value, so their select keeps its own default.
		BaueLohnartZeile(builder, 25, Modell.BezeichnungZK3, Modell.LohnartZK3, wert => Modell!.LohnartZK3 = wert, !Modell.IstZK3Sichtbar);
		BaueLohnartZeile(builder, 26, Modell.BezeichnungZK4, Modell.LohnartZK4, wert => Modell!.LohnartZK4 = wert, !Modell.IstZK4Sichtbar);
		BaueLohnartZeile(builder, 27, Modell.BezeichnungZK5, Modell.LohnartZK5, wert => Modell!.LohnartZK5 = wert, !Modell.IstZK5Sichtbar);
		BaueLohnartZeile(builder, 28, Modell.BezeichnungZK6, Modell.LohnartZK6, wert => Modell!.LohnartZK6 = wert, !Modell.IstZK6Sichtbar);
		BaueLohnartZeile(builder, 29, Modell.BezeichnungZK7, Modell.LohnartZK7, wert => Modell!.LohnartZK7 = wert, !Modell.IstZK7Sichtbar);
	}

	/// <summary>
	/// Builds one label and select row for a payroll type mapping. A null bezeichnung simply adds
	/// no label text.
	/// </summary>
	private void BaueLohnartZeile(RenderTreeBuilder builder, int sequenz, string? bezeichnung, TLohnart wert, Action<TLohnart> setzeWert, bool? deaktiviert = null)
	{
		// The region scopes the sequence numbers, which is why every call can reuse 0 to 18.
		builder.OpenRegion(sequenz);

		builder.OpenElement(0, "div");
		builder.AddAttribute(1, "class", "row");

		builder.OpenElement(2, "div");
		builder.AddAttribute(3, "class", "col-md-4 col-sm-6 pt-3");
		builder.OpenComponent<MudText>(4);
		builder.AddAttribute(5, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(6, bezeichnung)));
		builder.CloseComponent();
		builder.CloseElement();

		builder.OpenElement(7, "div");
		builder.AddAttribute(8, "class", "col-md-8 col-sm-6");
		builder.AddAttribute(9, "style", "max-width: 350px;");
		builder.OpenComponent<Allgemein.Select.SelectEinfach<TLohnart>>(10);
		// Unlike the export format select, these selects allow "none", so a mapping can stay
		// unassigned.
		builder.AddComponentParameter(11, "KeineIstErlaubt", true);
		builder.AddComponentParameter(12, "KeineText", (string)mTSZStrings["Keine"]);
		// Deaktiviert is only passed when the caller gave a value; otherwise sequence 13 is just
		// absent from this row.
		if (deaktiviert.HasValue)
		{
			builder.AddComponentParameter(13, "Deaktiviert", deaktiviert.Value);
		}
		builder.AddComponentParameter(14, "AuswahlWerte", Modell!.Lohnarten);
		builder.AddComponentParameter(15, "ÜbersetzeFunktion", new Func<TLohnart, string>(Modell.ÜbersetzeLohnart));
		builder.AddComponentParameter(16, "AnzeigeVariante", Variant.Outlined);
		builder.AddComponentParameter(17, "Wert", wert);
		// setzeWert is the caller's lambda that stores the chosen value in the matching model
		// property.
		builder.AddComponentParameter(18, "WertChanged", EventCallback.Factory.Create<TLohnart>(this, setzeWert));
		builder.CloseComponent();
		builder.CloseElement();

		builder.CloseElement();

		builder.CloseRegion();
	}

	#endregion
}
