/*
 * Renders the requests page, a SeiteBasis page declaring the Antraege right, from a model built in
 * Initialisiere with the base's context, strings, dialog service and progress service. The render
 * tree has a title and a command panel with refresh, an optional new-request button and print. A
 * filter panel holds an employee/org-unit selection and a status select, both bound to the model,
 * and a data grid is fed by the model's grid model. Creating a request opens a dialog seeded with
 * the current filter selection and then refreshes the model.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.DruckenBefehlsButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Select;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;

[Route("/Antraege")]
public class AnträgeSeite : SeiteBasis, IDisposable
{
   /// <summary>
   /// Added as a valueless attribute to the page's divs so style rules keyed to that attribute
   /// match them.
   /// </summary>
   private const string CssBereich = "b-cms2xzv9s0";
   private const string AutoGrößeKlasse = "col tsz-auto-größe";
   private const string AktualisierenIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";
   private const string NeuIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>";

   /// <summary>
   /// Assigned in Initialisiere; until then BuildRenderTree renders nothing.
   /// </summary>
   private AnträgeSeiteModell mModell;

   /// <summary>
   /// The right this page declares to SeiteBasis through the overridden property.
   /// </summary>
   protected override RechtWert BenötigtesRecht => RechtWert.Antraege;

   protected override void BuildRenderTree(RenderTreeBuilder builder)
   {
      // Returning early yields an empty render instead of dereferencing an unassigned model.
      if (mModell == null)
         return;

      builder.OpenComponent<Titel>(0);
      builder.AddComponentParameter(1, nameof(Titel.Text), mTSZStrings["Anträge"]);
      builder.CloseComponent();
      builder.AddMarkupContent(2, "\r\n    ");

      builder.OpenElement(3, "div");
      builder.AddAttribute(4, "class", AutoGrößeKlasse);
      builder.AddAttribute(5, CssBereich);
      builder.OpenComponent<BefehlsPanel>(6);
      builder.AddAttribute(7, "ChildContent", (RenderFragment)BaueBefehle);
      builder.CloseComponent();
      builder.CloseElement();

      // Numbers jump from 7 to 18 because 8 to 17 are used inside BaueBefehle and 23 to 36 inside
      // BaueFilter, keeping each source position's number unique.
      builder.OpenElement(18, "div");
      builder.AddAttribute(19, "class", AutoGrößeKlasse);
      builder.AddAttribute(20, CssBereich);
      builder.OpenComponent<FilterPanel>(21);
      builder.AddAttribute(22, "ChildContent", (RenderFragment)BaueFilter);
      builder.CloseComponent();
      builder.CloseElement();
      builder.AddMarkupContent(37, "\r\n    ");

      builder.OpenComponent<AnträgeDataGrid>(38);
      builder.AddComponentParameter(39, "ADGModell", mModell.ADGModell);
      builder.CloseComponent();
   }

   private void BaueBefehle(RenderTreeBuilder builder)
   {
      builder.OpenComponent<BefehlspanelButton>(8);
      builder.AddComponentParameter(9, "Icon", AktualisierenIcon);
      builder.AddComponentParameter(10, "ButtonText", mTSZStrings["Aktualisieren"]);
      builder.AddComponentParameter(11, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.ButtonAktualisieren));
      builder.CloseComponent();

      // The new-request button is rendered only when the model grants the right to file requests;
      // refresh and print are always shown.
      if (mModell.HatBerechtigungAntragStellen)
      {
         builder.OpenComponent<BefehlspanelButton>(12);
         builder.AddComponentParameter(13, "Icon", NeuIcon);
         builder.AddComponentParameter(14, "ButtonText", mTSZStrings["Neu"]);
         builder.AddComponentParameter(15, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ErstelleAntrag));
         builder.AddComponentParameter(16, "ToolTip", mTSZStrings["Neuer Antrag"]);
         builder.CloseComponent();
      }

      builder.OpenComponent<DruckenBefehlsButton>(17);
      builder.CloseComponent();
   }

   private void BaueFilter(RenderTreeBuilder builder)
   {
      // Bound to MFModell, the same model whose selected employee and org unit IDs ErstelleAntrag
      // passes to the dialog.
      builder.OpenComponent<MitarbeiterOrgEinheitenMehrfach>(23);
      builder.AddComponentParameter(24, "MOFModell", mModell.MFModell);
      builder.AddComponentParameter(25, "Class", "tsz-mitarbeiter-filter-container");
      builder.CloseComponent();
      builder.AddMarkupContent(26, "\r\n            ");

      builder.OpenElement(27, "div");
      builder.AddAttribute(28, "class", "col-auto zustandselekt-container");
      builder.AddAttribute(29, CssBereich);
      builder.OpenComponent<SelectEinfach<TAntrag.AntragsStatus>>(30);
      builder.AddComponentParameter(31, "Überschrift", mTSZStrings["Zustand"]);
      builder.AddComponentParameter(32, "AnzeigeVariante", Variant.Text);
      // StatusAlsText turns each status into its shown text, and AntragsStatuse supplies the
      // options, cast to the collection type the select expects.
      builder.AddComponentParameter(33, "ÜbersetzeFunktion", new Func<TAntrag.AntragsStatus, string>(mModell.StatusAlsText));
      builder.AddComponentParameter(34, "AuswahlWerte", (ICollection<TAntrag.AntragsStatus>)mModell.AntragsStatuse);
      builder.AddComponentParameter(35, "Wert", mModell.SelektierterAntragsStatus);
      // Two-way binding: the select reports a new status through WertChanged, the lambda writes it
      // back to the model, and with this page as receiver Blazor re-renders afterwards.
      builder.AddComponentParameter(36, "WertChanged", EventCallback.Factory.Create<TAntrag.AntragsStatus>(this, wert => mModell.SelektierterAntragsStatus = wert));
      builder.CloseComponent();
      builder.CloseElement();
   }

   /// <summary>
   /// Override of the base's initialisation hook; it builds the model from the base's services and
   /// subscribes to its change event.
   /// </summary>
   protected override void Initialisiere()
   {
      mModell = new(mKontext,
                    mTSZStrings,
                    mDialogService,
                    mFortschrittService);
      mModell.Geändert += ModellHatGeändert;
   }

   /// <summary>
   /// InvokeAsync runs StateHasChanged on the component's dispatcher, so Geändert can be raised
   /// from any thread.
   /// </summary>
   private void ModellHatGeändert() => InvokeAsync(StateHasChanged);

   public override void Dispose()
   {
      // The base is disposed first, then the model; the null-conditional covers a model that was
      // never created.
      base.Dispose();

      mModell?.Dispose();
   }

   private async Task ErstelleAntrag()
   {
      // The dialog is seeded with the employee and org unit currently selected in the filter; its
      // result is not read.
      await AntragErstellenBearbeitenDialog.ÖffneDialog(mDialogService,
                                                        mKontext,
                                                        mTSZStrings,
                                                        mModell.MFModell.SelektierteMitarbeiterID,
                                                        mModell.MFModell.SelektierteOrgEinheitID);
      // Runs after the dialog's task completes, whatever the user did in it, so a newly created
      // request can appear in the grid.
      mModell.Aktualisieren();
   }
}
