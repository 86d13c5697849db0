/*
 * Renders the settings panel for one terminal device as a grid of MudBlazor inputs, each bound
 * both ways to a property of Modell.Gerät: the current value goes in as a parameter, and a
 * callback writes the edited value back. At initialization the component subscribes to
 * Modell.Geändert, so any change the model reports triggers a re-render. Validity flags, option
 * lists and links are read from Modell again on every render. BuildRenderTree builds the tree by
 * hand, while the repeated help-button column and the read-only text rows come from two helpers
 * that wrap their frames in regions so they can be called several times.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Terminals
{
	public class PanelTSX00C : ComponentBase
	{
		/// <summary>
		/// SVG path markup, in the same form as MudBlazor's built-in icon strings, used as the Icon
		/// of every help button rendered by HilfeSpalte.
		/// </summary>
		private const string HilfeSymbol = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 19H5V5h7V3H5c-1.11 0-2 .9-2 2v14c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2v-7h-2v7zM14 3v2h3.59l-9.83 9.83 1.41 1.41L19 6.41V10h2V3h-7z\"/>";

		[CascadingParameter]
		private IMudDialogInstance MudDialog { get; set; } = default!;
		/// <summary>
		/// OnInitialized and every render dereference Modell and Modell.Gerät without a null check,
		/// so the panel cannot be shown without this parameter set.
		/// </summary>
		[Parameter] public PanelTSX00CModell Modell { get; set; } = default!;

		[Inject] private TSZStrings Strings { get; set; } = default!;

		/// <summary>
		/// Handler for Modell.Geändert. StateHasChanged queues a re-render, so changes made to the
		/// model outside this panel's own inputs become visible, for example
		/// ValidierungsfehlerAnzeigen being switched on elsewhere.
		/// </summary>
		private void EinstellungenModellGeändert()
		{
			StateHasChanged();
		}

		/// <summary>
		/// Parameters are assigned before OnInitialized runs, so Modell is available here. The
		/// subscription is made once per component instance.
		/// </summary>
		protected override void OnInitialized()
		{
			Modell.Geändert += EinstellungenModellGeändert;
		}

		/// <summary>
		/// Looks up UI text through the TSZStrings indexer, using the German display phrase itself
		/// as the key, for example "IP Adresse".
		/// </summary>
		private string Übersetze(string schlüssel) => Strings[schlüssel];

		/// <summary>
		/// Sequence numbers are fixed literals so Blazor's diff can match each frame with the same
		/// frame from the previous render. They must stay unique within this method. A helper call
		/// uses only the one number it is given, because its content sits in its own region.
		/// </summary>
		protected override void BuildRenderTree(RenderTreeBuilder builder)
		{
			// Verbindung
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "row");

			builder.OpenElement(2, "div");
			builder.AddAttribute(3, "class", "col-5");
			builder.OpenComponent<MudTextField<string>>(4);
			builder.AddComponentParameter(5, "Class", "tsz-required");
			builder.AddComponentParameter(6, "Variant", Variant.Outlined);
			builder.AddComponentParameter(7, "InputType", InputType.Text);
			builder.AddComponentParameter(8, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
			builder.AddComponentParameter(9, "Label", Übersetze("IP Adresse"));
			builder.AddComponentParameter(10, "ShrinkLabel", true);
			builder.AddComponentParameter(11, "Margin", Margin.Dense);
			// The error shows only once the model has switched ValidierungsfehlerAnzeigen on. With
			// an invalid address and ValidierungsfehlerAnzeigen false, the field stays plain. With
			// both conditions met, it shows the error state and ErrorText.
			builder.AddComponentParameter(12, "Error", Modell.ValidierungsfehlerAnzeigen && !Modell.IstIPAdresseGültig);
			builder.AddComponentParameter(13, "ErrorText", Übersetze("Ungültig IP Adresse"));
			builder.AddComponentParameter(14, "Text", Modell.Gerät._TCPAdresse);
			// Passing this as the receiver makes the EventCallback re-render this component after
			// the assignment, so Text and the Error flag are recomputed from the new value.
			builder.AddComponentParameter(15, "TextChanged", EventCallback.Factory.Create<string>(this, wert => Modell.Gerät._TCPAdresse = wert));
			builder.CloseComponent();
			builder.CloseElement();
			builder.AddMarkupContent(16, "\r\n    ");

			builder.OpenElement(17, "div");
			builder.AddAttribute(18, "class", "col-3");
			// A nullable int, so an empty field maps to null rather than 0. Min 0 and Max 65535
			// cover the TCP port range, while IstPortNummerGültig decides the error state on its
			// own.
			builder.OpenComponent<MudNumericField<int?>>(19);
			builder.AddComponentParameter(20, "Label", Übersetze("TCP Port"));
			builder.AddComponentParameter(21, "Margin", Margin.Dense);
			builder.AddComponentParameter(22, "Variant", Variant.Outlined);
			builder.AddComponentParameter(23, "Min", (int?)0);
			builder.AddComponentParameter(24, "Max", (int?)65535);
			builder.AddComponentParameter(25, "HideSpinButtons", true);
			builder.AddComponentParameter(26, "ShrinkLabel", true);
			builder.AddComponentParameter(27, "Error", Modell.ValidierungsfehlerAnzeigen && !Modell.IstPortNummerGültig);
			builder.AddComponentParameter(28, "ErrorText", Übersetze("Bitte Auswählen"));
			builder.AddComponentParameter(29, "Value", Modell.Gerät.TCPPort);
			builder.AddComponentParameter(30, "ValueChanged", EventCallback.Factory.Create<int?>(this, wert => Modell.Gerät.TCPPort = wert));
			builder.CloseComponent();
			builder.CloseElement();
			builder.AddMarkupContent(31, "\r\n    ");

			builder.OpenElement(32, "div");
			builder.AddAttribute(33, "class", "col-4 pt-3");
			builder.OpenComponent<MudLink>(34);
			// Opens whatever AdminSeiteLink the model provides on this render, in a new tab.
			builder.AddComponentParameter(35, "Href", Modell.AdminSeiteLink);
			builder.AddComponentParameter(36, "Target", "_blank");
			builder.AddComponentParameter(37, "Class", "");
			builder.AddAttribute(38, "ChildContent", (RenderFragment)(inhalt => inhalt.AddContent(39, Übersetze("Admin-Seite"))));
			builder.CloseComponent();
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(40, "\r\n");

			// Verbindung offen halten
			builder.OpenElement(41, "div");
			builder.AddAttribute(42, "class", "row");
			builder.OpenElement(43, "div");
			builder.AddAttribute(44, "class", "col-md-8");
			builder.OpenComponent<MudCheckBox<bool?>>(45);
			builder.AddComponentParameter(46, "Label", Übersetze("Verbindung offen halten"));
			// The model decides whether this checkbox offers a third, null state. The Zeitschema
			// checkbox further down is always tri-state.
			builder.AddComponentParameter(47, "TriState", Modell.VerbingungOffenHaltenTriState);
			builder.AddComponentParameter(48, "Value", Modell.Gerät.TCPVerbindungStehenLassen);
			builder.AddComponentParameter(49, "ValueChanged", EventCallback.Factory.Create<bool?>(this, wert => Modell.Gerät.TCPVerbindungStehenLassen = wert));
			builder.CloseComponent();
			builder.CloseElement();
			builder.AddMarkupContent(50, "\r\n    ");
			// Help column rendered under outer sequence 51. Its inner frames are numbered within
			// the region, so the outer number only has to differ from its neighbours, which lets
			// the next one jump to 63.
			HilfeSpalte(builder, 51, "col-md-4", "TCP Verbindung offen halten", "mt-1");
			builder.CloseElement();
			builder.AddMarkupContent(63, "\r\n");

			// Lautstärke
			builder.OpenElement(64, "div");
			builder.AddAttribute(65, "class", "row");
			builder.OpenElement(66, "div");
			builder.AddAttribute(67, "class", "col-8");
			// A non-nullable int limited to 0 through 100. Even the adornment text "0-100" goes
			// through Übersetze like a label.
			builder.OpenComponent<MudNumericField<int>>(68);
			builder.AddComponentParameter(69, "Label", Übersetze("Lautstärke"));
			builder.AddComponentParameter(70, "Margin", Margin.Dense);
			builder.AddComponentParameter(71, "Variant", Variant.Outlined);
			builder.AddComponentParameter(72, "Min", 0);
			builder.AddComponentParameter(73, "Max", 100);
			builder.AddComponentParameter(74, "Adornment", Adornment.End);
			builder.AddComponentParameter(75, "AdornmentText", Übersetze("0-100"));
			builder.AddComponentParameter(76, "ShrinkLabel", true);
			builder.AddComponentParameter(77, "HideSpinButtons", true);
			builder.AddComponentParameter(78, "Value", Modell.Gerät.Lautstaerke);
			builder.AddComponentParameter(79, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => Modell.Gerät.Lautstaerke = wert));
			builder.CloseComponent();
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(80, "\r\n");

			// FP Schwellwert
			builder.OpenElement(81, "div");
			builder.AddAttribute(82, "class", "row");
			builder.OpenElement(83, "div");
			builder.AddAttribute(84, "class", "col-8");
			// Both branches render the same select type but use distinct sequence ranges (85-93
			// and 94-102). Toggling FPSchwellwertInProzent therefore makes Blazor dispose the old
			// select and create a new one, instead of reusing it with the other value list and
			// translation function.
			if (Modell.FPSchwellwertInProzent)
			{
				builder.OpenComponent<SelectEinfach<int?>>(85);
				builder.AddComponentParameter(86, "KeineIstErlaubt", false);
				builder.AddComponentParameter(87, "KeineText", Übersetze("Bitte wählen"));
				builder.AddComponentParameter(88, "AuswahlWerte", Modell.FPPräzisionsListeProzent);
				builder.AddComponentParameter(89, "AnzeigeVariante", Variant.Outlined);
				builder.AddComponentParameter(90, "Überschrift", Übersetze("FP Schwellwert"));
				// Turns each int? option into display text. The percent branch pairs
				// ÜbersetzeFBSchwellwertProzent with FPPräzisionsListeProzent, and the other
				// branch pairs ÜbersetzeFBSchwellwert with FPPräzisionsListe. Both write the
				// chosen value into the same FPPraezision property.
				builder.AddComponentParameter(91, "ÜbersetzeFunktion", new Func<int?, string>(Modell.ÜbersetzeFBSchwellwertProzent));
				builder.AddComponentParameter(92, "Wert", Modell.Gerät.FPPraezision);
				builder.AddComponentParameter(93, "WertChanged", EventCallback.Factory.Create<int?>(this, wert => Modell.Gerät.FPPraezision = wert));
				builder.CloseComponent();
			}
			else
			{
				builder.OpenComponent<SelectEinfach<int?>>(94);
				builder.AddComponentParameter(95, "KeineIstErlaubt", false);
				builder.AddComponentParameter(96, "KeineText", Übersetze("Bitte wählen"));
				builder.AddComponentParameter(97, "AuswahlWerte", Modell.FPPräzisionsListe);
				builder.AddComponentParameter(98, "AnzeigeVariante", Variant.Outlined);
				builder.AddComponentParameter(99, "Überschrift", Übersetze("FP Schwellwert"));
				builder.AddComponentParameter(100, "ÜbersetzeFunktion", new Func<int?, string>(Modell.ÜbersetzeFBSchwellwert));
				builder.AddComponentParameter(101, "Wert", Modell.Gerät.FPPraezision);
				builder.AddComponentParameter(102, "WertChanged", EventCallback.Factory.Create<int?>(this, wert => Modell.Gerät.FPPraezision = wert));
				builder.CloseComponent();
			}
			builder.CloseElement();
			builder.AddMarkupContent(103, "\r\n    ");
			HilfeSpalte(builder, 104, "col-4", "FPSchwellwert", "mt-2");
			builder.CloseElement();
			builder.AddMarkupContent(116, "\r\n");

			// Schliesszeit
			builder.OpenElement(117, "div");
			builder.AddAttribute(118, "class", "row");
			builder.OpenElement(119, "div");
			builder.AddAttribute(120, "class", "col-8");
			// Same 0 to 100 range as the volume field, shown with a seconds adornment.
			builder.OpenComponent<MudNumericField<int>>(121);
			builder.AddComponentParameter(122, "Label", Übersetze("Schliesszeit"));
			builder.AddComponentParameter(123, "Margin", Margin.Dense);
			builder.AddComponentParameter(124, "Variant", Variant.Outlined);
			builder.AddComponentParameter(125, "Min", 0);
			builder.AddComponentParameter(126, "Max", 100);
			builder.AddComponentParameter(127, "Adornment", Adornment.End);
			builder.AddComponentParameter(128, "AdornmentText", Übersetze("s"));
			builder.AddComponentParameter(129, "ShrinkLabel", true);
			builder.AddComponentParameter(130, "HideSpinButtons", true);
			builder.AddComponentParameter(131, "Value", Modell.Gerät.Schliesszeit);
			builder.AddComponentParameter(132, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => Modell.Gerät.Schliesszeit = wert));
			builder.CloseComponent();
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(133, "\r\n");

			// Wiegand-Modus
			builder.OpenElement(134, "div");
			builder.AddAttribute(135, "class", "row");
			builder.OpenElement(136, "div");
			builder.AddAttribute(137, "class", "col-8");
			builder.OpenComponent<MudNumericField<int>>(138);
			builder.AddComponentParameter(139, "Label", Übersetze("Wiegand-Modus"));
			builder.AddComponentParameter(140, "Margin", Margin.Dense);
			builder.AddComponentParameter(141, "Variant", Variant.Outlined);
			// Only a lower bound of 0 is set and no Max, so the field accepts any non-negative
			// int.
			builder.AddComponentParameter(142, "Min", 0);
			builder.AddComponentParameter(143, "ShrinkLabel", true);
			builder.AddComponentParameter(144, "HideSpinButtons", true);
			builder.AddComponentParameter(145, "Value", Modell.Gerät.WiegandModus);
			builder.AddComponentParameter(146, "ValueChanged", EventCallback.Factory.Create<int>(this, wert => Modell.Gerät.WiegandModus = wert));
			builder.CloseComponent();
			builder.CloseElement();
			builder.AddMarkupContent(147, "\r\n    ");
			HilfeSpalte(builder, 148, "col-4", "WiegandModus", "mt-2");
			builder.CloseElement();
			builder.AddMarkupContent(160, "\r\n");

			// Nur lesbare Geräteangaben
			NurLesbaresTextfeld(builder, 161, "Admin-Passwort", Modell.Gerät.AdminPasswort, wert => Modell.Gerät.AdminPasswort = wert);
			builder.AddMarkupContent(176, "\r\n");
			NurLesbaresTextfeld(builder, 177, "Firmware Version", Modell.Gerät.FirmwareVersion, wert => Modell.Gerät.FirmwareVersion = wert);
			builder.AddMarkupContent(192, "\r\n");
			NurLesbaresTextfeld(builder, 193, "Seriennummer", Modell.Gerät.Serienummer, wert => Modell.Gerät.Serienummer = wert);
			builder.AddMarkupContent(208, "\r\n");

			// Abgleichintervall
			builder.OpenElement(209, "div");
			builder.AddAttribute(210, "class", "row");
			builder.OpenElement(211, "div");
			builder.AddAttribute(212, "class", "col-8");
			builder.OpenComponent<MudTextField<string>>(213);
			builder.AddComponentParameter(214, "Variant", Variant.Outlined);
			builder.AddComponentParameter(215, "InputType", InputType.Text);
			builder.AddComponentParameter(216, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
			builder.AddComponentParameter(217, "Label", Übersetze("AbgleichIntervall"));
			builder.AddComponentParameter(218, "Adornment", Adornment.End);
			builder.AddComponentParameter(219, "AdornmentText", Übersetze("mm:ss"));
			// The translated placeholder appears only while _Abgleichintervall is empty.
			builder.AddComponentParameter(220, "Placeholder", Übersetze("<Systemeinstellung>"));
			builder.AddComponentParameter(221, "ShrinkLabel", true);
			builder.AddComponentParameter(222, "Margin", Margin.Dense);
			builder.AddComponentParameter(223, "Text", Modell.Gerät._Abgleichintervall);
			builder.AddComponentParameter(224, "TextChanged", EventCallback.Factory.Create<string>(this, wert => Modell.Gerät._Abgleichintervall = wert));
			// Stores the rendered MudTextField instance in the model so model code can act on the
			// field directly. The reference is only available once this component has rendered.
			builder.AddComponentReferenceCapture(225, referenz => Modell.TextfeldAbgleichIntervall = (MudTextField<string>)referenz);
			builder.CloseComponent();
			builder.CloseElement();
			builder.CloseElement();
			builder.AddMarkupContent(226, "\r\n");

			// Zeitschema
			builder.OpenElement(227, "div");
			builder.AddAttribute(228, "class", "row");
			builder.OpenElement(229, "div");
			builder.AddAttribute(230, "class", "col-md-8");
			builder.OpenComponent<MudCheckBox<bool?>>(231);
			builder.AddComponentParameter(232, "Label", Übersetze("Zeitschema hinterlegen"));
			// TriState true lets Zeitschema hold null as a third state besides true and false,
			// matching its bool? type.
			builder.AddComponentParameter(233, "TriState", true);
			builder.AddComponentParameter(234, "Value", Modell.Gerät.Zeitschema);
			builder.AddComponentParameter(235, "ValueChanged", EventCallback.Factory.Create<bool?>(this, wert => Modell.Gerät.Zeitschema = wert));
			builder.CloseComponent();
			builder.CloseElement();
			builder.AddMarkupContent(236, "\r\n    ");
			HilfeSpalte(builder, 237, "col-md-4", "Zeitschema", "mt-1");
			builder.CloseElement();
			builder.AddMarkupContent(249, "\r\n");

			// Saldo-Abgleich
			builder.OpenElement(250, "div");
			builder.AddAttribute(251, "class", "row");
			builder.OpenElement(252, "div");
			builder.AddAttribute(253, "class", "col-8");
			builder.OpenComponent<SelectMehrfach<TOrgEinheit>>(254);
			builder.AddComponentParameter(255, "AuswahlWerte", Modell.SaldoOrgEinheiten);
			// SaldoOrgEinheiten supplies the choices, and SelektierteSaldoOrgeinheitenAlsText
			// turns the current list of selected units into its display text.
			builder.AddComponentParameter(256, "SelektierteWerteAnzeigeFunktion", new Func<List<TOrgEinheit>, string>(Modell.SelektierteSaldoOrgeinheitenAlsText));
			builder.AddComponentParameter(257, "SelektiereAlleText", Übersetze("Alle"));
			builder.AddComponentParameter(258, "Erforderlich", true);
			builder.AddComponentParameter(259, "KeineIstErlaubt", false);
			builder.AddComponentParameter(260, "KeineText", Übersetze("<Keine>"));
			builder.AddComponentParameter(261, "AnzeigeVariante", Variant.Outlined);
			builder.AddComponentParameter(262, "Überschrift", Übersetze("Saldo-Abgleich auf"));
			builder.AddComponentParameter(263, "SelektierteWerte", Modell.SelektierteSaldoOrgEinheiten);
			// The callback hands back an IEnumerable and stores it as the model's selection, which
			// is read again as SelektierteWerte on the next render.
			builder.AddComponentParameter(264, "SelektierteWerteChanged", EventCallback.Factory.Create<IEnumerable<TOrgEinheit>>(this, werte => Modell.SelektierteSaldoOrgEinheiten = werte));
			builder.CloseComponent();
			builder.CloseElement();
			builder.AddMarkupContent(265, "\r\n    ");
			HilfeSpalte(builder, 266, "col-4", "SaldoAbgleichAufTerminals", "mt-2");
			builder.CloseElement();
		}

		/// <summary>
		/// Renders one column holding a tooltip-wrapped icon button that opens the knowledge-base
		/// page for thema in a new tab, with abstand applied as the button's CSS class. The
		/// caller's sequence opens a region, so the fixed numbers 0 to 11 inside restart for each
		/// call and the five calls in BuildRenderTree cannot clash.
		/// </summary>
		private void HilfeSpalte(RenderTreeBuilder builder, int sequenz, string spaltenKlasse, string thema, string abstand)
		{
			builder.OpenRegion(sequenz);
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", spaltenKlasse);
			builder.OpenComponent<MudTooltip>(2);
			builder.AddComponentParameter(3, "Text", Übersetze("Hilfe"));
			// The tooltip's ChildContent is a RenderFragment that runs later with its own builder.
			// Because thema and abstand are captured by the lambda, each help button keeps the
			// values from its own call.
			builder.AddAttribute(4, "ChildContent", (RenderFragment)(inhalt =>
			{
				inhalt.OpenComponent<MudIconButton>(5);
				inhalt.AddComponentParameter(6, "Icon", HilfeSymbol);
				inhalt.AddComponentParameter(7, "Target", "_blank");
				inhalt.AddComponentParameter(8, "Href", URLKonstanten.BildeKnowledgeBaseURL(thema));
				inhalt.AddComponentParameter(9, "Color", Color.Primary);
				inhalt.AddComponentParameter(10, "Variant", Variant.Filled);
				inhalt.AddComponentParameter(11, "Class", abstand);
				inhalt.CloseComponent();
			}));
			builder.CloseComponent();
			builder.CloseElement();
			builder.CloseRegion();
		}

		/// <summary>
		/// Renders one row with a text field that is both ReadOnly and Disabled, labelled with the
		/// translation of beschriftung. Like HilfeSpalte, it wraps its frames in a region so the
		/// three calls can reuse sequence numbers 0 to 14.
		/// </summary>
		private void NurLesbaresTextfeld(RenderTreeBuilder builder, int sequenz, string beschriftung, string text, Action<string> textGeändert)
		{
			builder.OpenRegion(sequenz);
			builder.OpenElement(0, "div");
			builder.AddAttribute(1, "class", "row");
			builder.OpenElement(2, "div");
			builder.AddAttribute(3, "class", "col-8");
			builder.OpenComponent<MudTextField<string>>(4);
			builder.AddComponentParameter(5, "Variant", Variant.Outlined);
			builder.AddComponentParameter(6, "InputType", InputType.Text);
			builder.AddComponentParameter(7, "autocomplete", WebKonstanten.Autocomplete.AutocompleteOff);
			builder.AddComponentParameter(8, "Label", Übersetze(beschriftung));
			builder.AddComponentParameter(9, "ShrinkLabel", true);
			builder.AddComponentParameter(10, "Margin", Margin.Dense);
			builder.AddComponentParameter(11, "ReadOnly", true);
			builder.AddComponentParameter(12, "Disabled", true);
			builder.AddComponentParameter(13, "Text", text);
			// textGeändert becomes an EventCallback with this component as the receiver, so any
			// invocation writes through the caller's lambda and then re-renders the panel.
			builder.AddComponentParameter(14, "TextChanged", EventCallback.Factory.Create<string>(this, textGeändert));
			builder.CloseComponent();
			builder.CloseElement();
			builder.CloseElement();
			builder.CloseRegion();
		}
	}
}
