/*
 * Renders an anonymous attendance page from a model that OnInitialized builds out of the injected
 * context, strings and navigation manager. The render tree shows a title and a command panel whose
 * refresh button calls the model. While the model reports no security ID set, it also shows a link
 * to a help page. It then shows one attendance tile per tile model. The model's Geändert event
 * triggers a re-render, and Dispose disposes the model.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;

using System;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Anonym;
using TSZ.UI.Blazor8.Benutzeroberfläche.Anonym.Anweseheitsübersicht;
using TSZ.UI.Blazor8.Benutzeroberfläche.Anwesenheit;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anonym;

[Layout(typeof(AnonymLayout))]
[Route("/AnwesenheitAnonym")]
public class AnwesenheitAnonym : ComponentBase, IDisposable
{
   /// <summary>
   /// Added as a valueless attribute to each div of the page, so style rules keyed to that
   /// attribute match these elements.
   /// </summary>
   private const string CssBereich = "b-p3e2ck31eo";
   private const string AktualisierenIcon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";
   private const string ExternerLinkIcon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 19H5V5h7V3H5c-1.11 0-2 .9-2 2v14c0 1.1.89 2 2 2h14c1.1 0 2-.9 2-2v-7h-2v7zM14 3v2h3.59l-9.83 9.83 1.41 1.41L19 6.41V10h2V3h-7z\"/>";

   #region Parameter/Properties/Felder für die Blazor-Komponente

   /// <summary>
   /// Blazor sets injected properties before OnInitialized runs, which is where all three are
   /// handed to the model.
   /// </summary>
   [Inject]
   TSZKontext mKontext
   {
      get;
      set;
   }
   [Inject]
   TSZStrings Strings
   {
      get;
      set;
   }

   [Inject]
   NavigationManager mNavigationManager
   {
      get;
      set;
   }

   #endregion

   /// <summary>
   /// Null until OnInitialized; BuildRenderTree uses it without a null check, which works because
   /// Blazor calls OnInitialized before the first render.
   /// </summary>
   private AnwesenheitAnonymModell AnonymAnwesenheitsÜbersichtSeiteModell;

   protected override void BuildRenderTree(RenderTreeBuilder builder)
   {
      builder.OpenComponent<Titel>(0);
      builder.AddComponentParameter(1, nameof(Titel.Text), Strings["Anwesenheit"]);
      builder.CloseComponent();
      builder.AddMarkupContent(2, "\r\n\r\n\r\n");

      builder.OpenElement(3, "div");
      builder.AddAttribute(4, "class", "col tsz-auto-größe");
      builder.AddAttribute(5, CssBereich);
      builder.OpenComponent<BefehlsPanel>(6);
      // Sequence numbers continue inside BaueBefehle (8 to 12) and resume at 13 here, so each
      // source position keeps its own fixed number for render diffing.
      builder.AddAttribute(7, "ChildContent", (RenderFragment)BaueBefehle);
      builder.CloseComponent();
      builder.CloseElement();
      builder.AddMarkupContent(13, "\r\n\r\n");

      builder.OpenElement(14, "div");
      builder.AddAttribute(15, "class", "col tsz-platz-auffüllen tsz-VertikaleScrollbar");
      builder.AddAttribute(16, CssBereich);

      // The hint link appears only while the model has no security ID; Target "_blank" opens the
      // help page in a new browser tab.
      if (!AnonymAnwesenheitsÜbersichtSeiteModell.SicherheitsIDIstGesetzt)
      {
         builder.OpenComponent<MudNavLink>(17);
         builder.AddComponentParameter(18, "Target", "_blank");
         builder.AddComponentParameter(19, "Href", URLKonstanten.BildeKnowledgeBaseURL("AnwesenheitAnonymSicherheitsID"));
         builder.AddAttribute(20, "ChildContent", (RenderFragment)BaueSicherheitsIDHinweis);
         builder.CloseComponent();
      }

      builder.OpenElement(25, "div");
      builder.AddAttribute(26, "class", "tsz-grid-container ");
      builder.AddAttribute(27, CssBereich);
      // Every tile reuses sequence numbers 28 and 29 because they mark one source position; an
      // empty list leaves the grid container empty.
      foreach (AnwesenheitKachelModell kachelModell in AnonymAnwesenheitsÜbersichtSeiteModell.AnwesenheitsKachelnModelle)
      {
         builder.OpenComponent<AnwesenheitKachel>(28);
         builder.AddComponentParameter(29, "mModell", kachelModell);
         builder.CloseComponent();
      }
      builder.CloseElement();

      builder.CloseElement();
   }

   private void BaueBefehle(RenderTreeBuilder builder)
   {
      builder.OpenComponent<BefehlspanelButton>(8);
      builder.AddComponentParameter(9, "Icon", AktualisierenIcon);
      builder.AddComponentParameter(10, "ButtonText", Strings["Aktualisieren"]);
      // With this component as receiver, Blazor re-renders the page once the refresh handler
      // completes, in addition to any re-render caused by Geändert.
      builder.AddComponentParameter(11, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, AnonymAnwesenheitsÜbersichtSeiteModell.ButtonAktualisieren));
      builder.AddComponentParameter(12, "ToolTip", Strings["Aktualisieren"]);
      builder.CloseComponent();
   }

   private void BaueSicherheitsIDHinweis(RenderTreeBuilder builder)
   {
      builder.AddContent(21, Strings["AnwesenheitAnonymSicherheitsID"]);
      builder.OpenComponent<MudIcon>(22);
      builder.AddComponentParameter(23, "Size", Size.Small);
      builder.AddComponentParameter(24, "Icon", ExternerLinkIcon);
      builder.CloseComponent();
   }

   protected override void OnInitialized()
   {
      AnonymAnwesenheitsÜbersichtSeiteModell = new(mKontext, Strings, mNavigationManager);
      // The subscription lets the model request a re-render whenever its data changes.
      AnonymAnwesenheitsÜbersichtSeiteModell.Geändert += ModellHatGeändert;
   }

   /// <summary>
   /// InvokeAsync runs StateHasChanged on the component's dispatcher, so the model can raise
   /// Geändert from any thread.
   /// </summary>
   private void ModellHatGeändert() => InvokeAsync(StateHasChanged);

   public void Dispose()
   {
      // The null-conditional covers disposal before OnInitialized has assigned the model.
      AnonymAnwesenheitsÜbersichtSeiteModell?.Dispose();
   }
}
