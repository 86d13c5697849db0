/*
 * Shows the list of Stempelfunktionen as a Blazor page. It has a command bar with refresh and new
 * buttons, a filter bar and a sortable MudDataGrid. The page owns a StempelfunktionenSeiteModell
 * that holds the data, the filter state and every action, and the page only renders it and
 * forwards clicks to it. The model is created in Initialisiere and then drives re-rendering
 * through its Geändert event. Until it exists, BuildRenderTree renders nothing.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using MudBlazor;
using System.Linq.Expressions;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen
{
   /// <summary>
   /// Reachable at /Stempelfunktionen. The BenötigtesRecht override at the end ties the page to
   /// RechtWert.Stammdaten.
   /// </summary>
   [Route("/Stempelfunktionen")]
   public class StempelfunktionenSeite : SeiteBasis
   {
      /// <summary>
      /// Builds the model from services held by the page and hooks up change notification before
      /// the first render, so model updates made later are never missed.
      /// </summary>
      protected override void Initialisiere()
      {
         // The context, localizer, dialog service and progress service are handed to the model,
         // which then works with them independently of the page.
         mModell = new StempelfunktionenSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
         // Without this subscription, changes the model makes outside a UI event (for example
         // after loading data) would not appear until the user next interacts with the page.
         mModell.Geändert += ModellHatGeändert;
         // Requests one extra render from a thread-pool task. InvokeAsync marshals StateHasChanged
         // back onto the component's dispatcher, which Blazor requires.
         Task.Run(async () =>
         {
            await InvokeAsync(StateHasChanged);
         });
      }

      /// <summary>
      /// Describes the page UI by hand with a RenderTreeBuilder. Each integer argument is a fixed
      /// sequence number that Blazor uses to diff successive renders. The numbers must stay unique
      /// and increasing in source order, so reordering or reusing them makes the diff match the
      /// wrong frames.
      /// </summary>
      protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
      {
         // mModell is null until Initialisiere runs, so any render before that produces empty
         // output instead of dereferencing null.
         if (mModell != null)
         {
            // The page title is looked up through mTSZStrings, so the header follows the current
            // UI language.
            __builder.OpenComponent<Allgemein.Titel.Titel>(0);
            __builder.AddComponentParameter(1, nameof(Allgemein.Titel.Titel.Text), mTSZStrings["Stempelfunktionen"]);
            __builder.CloseComponent();

            // The command buttons sit inside a div with the tsz-auto-größe class. The filter panel
            // below repeats the same wrapper.
            __builder.OpenElement(2, "div");
            __builder.AddAttribute(3, "class", "col tsz-auto-größe");
            __builder.OpenComponent<Allgemein.BefehlsPanel.BefehlsPanel>(4);
            // ChildContent is passed as a RenderFragment lambda using a second builder. Everything
            // inside it renders within BefehlsPanel, not directly on the page.
            __builder.AddAttribute(5, "ChildContent", (RenderFragment)((__builder2) =>
            {
               // Datenmodell aktualisieren
               __builder2.OpenComponent<Allgemein.BefehlsPanel.BefehlspanelButton>(6);
               __builder2.AddComponentParameter(7, nameof(Allgemein.BefehlsPanel.BefehlspanelButton.Icon), "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>");
               __builder2.AddComponentParameter(8, nameof(Allgemein.BefehlsPanel.BefehlspanelButton.ButtonText), mTSZStrings["Aktualisieren"]);
               // Created with this page as receiver, so after the model's refresh handler
               // finishes, the page re-renders and the grid shows the reloaded data.
               __builder2.AddComponentParameter(9, nameof(Allgemein.BefehlsPanel.BefehlspanelButton.OnClick), EventCallback.Factory.Create<MouseEventArgs>(this, mModell.ButtonAktualisieren));
               __builder2.CloseComponent();

               __builder2.AddMarkupContent(10, "\r\n" + "            ");

               // Neue Stempelfunktiono anlegen
               __builder2.OpenComponent<Allgemein.BefehlsPanel.BefehlspanelButton>(11);
               __builder2.AddComponentParameter(12, nameof(Allgemein.BefehlsPanel.BefehlspanelButton.Icon), "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>");
               __builder2.AddComponentParameter(13, nameof(Allgemein.BefehlsPanel.BefehlspanelButton.ButtonText), mTSZStrings["Neu"]);
               // The new button passes null to the same dialog method that the row edit actions
               // call with the existing item.
               __builder2.AddComponentParameter(14, nameof(Allgemein.BefehlsPanel.BefehlspanelButton.OnClick), EventCallback.Factory.Create<MouseEventArgs>(this, () =>
               {
                  mModell.StempelfunktionenDetailDialogAnzeigen(null);
               }));
               __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
            __builder.CloseElement();

            // Filter-Panel

            __builder.OpenElement(15, "div");
            __builder.AddAttribute(16, "class", "col tsz-auto-größe");
            __builder.OpenComponent<FilterPanel>(17);
            // Filter controls go into FilterPanel. Their values live in the model, which the grid
            // reads through QuickFilter and StatusFilterModell.
            __builder.AddAttribute(18, "ChildContent", (RenderFragment)((__builder2) =>
            {
               // Suchtext-Eingabe
               __builder2.OpenComponent<Allgemein.SuchtextFilter.SuchtextFilter>(19);
               // Two-way binding written out: the current SucheText goes in, and SuchtextChanged
               // writes the typed text back. The re-render triggered by the page-bound callback
               // then reapplies the grid's quick filter.
               __builder2.AddComponentParameter(20, nameof(Allgemein.SuchtextFilter.SuchtextFilter.Suchtext), mModell.SucheText);
               __builder2.AddComponentParameter(21, nameof(Allgemein.SuchtextFilter.SuchtextFilter.SuchtextChanged), EventCallback.Factory.Create<string>(this, (__value) => mModell.SucheText = __value));
               __builder2.CloseComponent();

               __builder2.AddMarkupContent(22, "\r\n            ");

               // Auswahlbutton für den Status-Filer
               __builder2.OpenComponent<Allgemein.StatusAktivInaktivAlleFilter.StatusAktivInaktivAlleFilter>(23);
               // The status filter receives the model's own filter object instead of a value and
               // change-callback pair. Its selection therefore stays in that shared object, not in
               // this page.
               __builder2.AddComponentParameter(24, nameof(Allgemein.StatusAktivInaktivAlleFilter.StatusAktivInaktivAlleFilter.FilterModell), mModell.StatusFilterModell);
               __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
            __builder.CloseElement();

            //################### Table ##################################################
            __builder.OpenComponent<MudDataGrid<TStempelFunktion>>(25);
            // The grid reads mModell.Stempelfunktionen on every render. Replacing or refilling
            // that collection in the model takes effect at the next page render.
            __builder.AddComponentParameter(26, nameof(MudDataGrid<TStempelFunktion>.Items), mModell.Stempelfunktionen);
            __builder.AddComponentParameter(27, nameof(MudDataGrid<TStempelFunktion>.ColumnResizeMode), ResizeMode.None);
            // SortMode.Single together with AllowUnsorted false means only one column is sorted at
            // a time. Clicking a header toggles between ascending and descending, never back to
            // unsorted.
            __builder.AddComponentParameter(28, nameof(MudDataGrid<TStempelFunktion>.SortMode), SortMode.Single);
            __builder.AddComponentParameter(29, nameof(MudDataGrid<TStempelFunktion>.AllowUnsorted), false);
            __builder.AddComponentParameter(30, nameof(MudDataGrid<TStempelFunktion>.Filterable), false);
            // MudDataGrid calls SucheFilter once per item and hides rows for which it returns
            // false. The built-in column filters are switched off in the line above, so this and
            // the status filter are the only filters.
            __builder.AddComponentParameter(31, nameof(MudDataGrid<TStempelFunktion>.QuickFilter), new Func<TStempelFunktion, bool>(mModell.SucheFilter));
            __builder.AddComponentParameter(32, nameof(MudBlazor.MudDataGrid<TStempelFunktion>.Class), "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
            __builder.AddComponentParameter(33, nameof(MudDataGrid<TStempelFunktion>.HorizontalScrollbar), true);
            __builder.AddComponentParameter(34, nameof(MudDataGrid<TStempelFunktion>.FixedHeader), true);
            // Breakpoint.None keeps the table layout at every screen width. HorizontalScrollbar
            // lets wide content scroll sideways instead of reflowing.
            __builder.AddComponentParameter(35, nameof(MudDataGrid<TStempelFunktion>.Breakpoint), Breakpoint.None);
            __builder.AddComponentParameter(36, nameof(MudDataGrid<TStempelFunktion>.Dense), true);
            __builder.AddComponentParameter(37, nameof(MudDataGrid<TStempelFunktion>.Hover), true);
            __builder.AddComponentParameter(38, nameof(MudDataGrid<TStempelFunktion>.Striped), true);
            __builder.AddComponentParameter(39, nameof(MudDataGrid<TStempelFunktion>.ShowColumnOptions), false);
            __builder.AddComponentParameter(40, nameof(MudDataGrid<TStempelFunktion>.DragDropColumnReordering), false);

            // Columns
            __builder.AddAttribute(41, nameof(MudDataGrid<TStempelFunktion>.Columns), (RenderFragment)((__builder2) =>
            {
               // Each column helper takes arguments that alternate between a sequence number and a
               // parameter value. This first column carries d-none for both its header and cell
               // classes, so it takes no visible space.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreateTemplateColumn_0<TStempelFunktion>(__builder2, 42, null, 43, true, 44, "d-none", 45, "d-none");

               __builder2.AddMarkupContent(46, "\r\n\r\n            ");

               // The actions column is fixed at 75px, and the four false flags switch off
               // behaviours such as sorting for it. Each row gets its own CellContext, and
               // context.Item is the TStempelFunktion of that row.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreateTemplateColumn_1<TStempelFunktion>(__builder2, 47, null, 48, mTSZStrings["Aktionen"], 49, "ps-0", 50, "text-nowrap;", 51, false, 52, false, 53, false, 54, false, 55, "width: 75px;", 56, (RenderFragment<CellContext<TStempelFunktion>>)((context) => (RenderFragment)((__builder3) =>
               {
                  // Stack
                  __builder3.OpenComponent<MudStack>(57);
                  __builder3.AddComponentParameter(58, nameof(MudStack.Row), true);
                  __builder3.AddComponentParameter(59, nameof(MudStack.AlignItems), (AlignItems?)AlignItems.Center);
                  __builder3.AddComponentParameter(60, nameof(MudStack.Justify), (Justify?)Justify.FlexStart);
                  __builder3.AddComponentParameter(61, nameof(MudStack.Spacing), 1);
                  __builder3.AddAttribute(62, "ChildContent", (RenderFragment)((__builder4) =>
                  {
                     // bearbeiten
                     __builder4.OpenComponent<MudIconButton>(63);
                     // title is passed as a plain attribute and shown as the button's tooltip,
                     // localized like the other captions.
                     __builder4.AddComponentParameter(64, "title", mTSZStrings["Bearbeiten"]);
                     __builder4.AddComponentParameter(65, nameof(MudIconButton.OnClick), EventCallback.Factory.Create<MouseEventArgs>(this, () =>
                     {
                        // Opens the detail dialog for this row's item. The edit menu item below
                        // calls the same model method, so both paths behave identically.
                        mModell.StempelfunktionenDetailDialogAnzeigen(context.Item);
                     }));
                     __builder4.AddComponentParameter(66, nameof(MudIconButton.Size), Size.Small);
                     __builder4.AddComponentParameter(67, nameof(MudIconButton.Icon), "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>");
                     __builder4.AddComponentParameter(68, nameof(MudIconButton.Color), Color.Primary);
                     __builder4.AddComponentParameter(69, nameof(MudIconButton.Variant), Variant.Filled);
                     __builder4.CloseComponent();

                     __builder4.AddMarkupContent(70, "\r\n                        ");

                     __builder4.OpenComponent<Allgemein.MenuIconButton.MenuIconButton>(71);
                     __builder4.AddComponentParameter(72, nameof(Allgemein.MenuIconButton.MenuIconButton.Icon), "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>");
                     __builder4.AddComponentParameter(73, nameof(Allgemein.MenuIconButton.MenuIconButton.IstButtonAktiv), true);
                     __builder4.AddComponentParameter(74, nameof(Allgemein.MenuIconButton.MenuIconButton.Variante), Variant.Filled);
                     __builder4.AddComponentParameter(75, nameof(Allgemein.MenuIconButton.MenuIconButton.Farbe), Color.Primary);
                     // The overflow menu holds edit, delete and activate entries. Each entry
                     // receives the row item as Wert and hands it back to its OnClick callback.
                     __builder4.AddAttribute(76, nameof(Allgemein.MenuIconButton.MenuIconButton.ChildContent), (RenderFragment)((__builder5) =>
                     {
                        // bearbeiten
                       __builder5.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>>(77);
                       __builder5.AddComponentParameter(78, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Wert), context.Item);
                       __builder5.AddComponentParameter(79, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Text), mTSZStrings["Bearbeiten"]);
                       __builder5.AddComponentParameter(80, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Icon), "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>");
                       // The method group is bound directly as an EventCallback of
                       // TStempelFunktion. The menu item supplies its Wert when clicked, so no
                       // lambda is needed.
                       __builder5.AddComponentParameter(81, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.OnClick), EventCallback.Factory.Create<TStempelFunktion>(this, mModell.StempelfunktionenDetailDialogAnzeigen));
                       __builder5.CloseComponent();

                       __builder5.AddMarkupContent(82, "\r\n                            ");

                       // Löschen

                       __builder5.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>>(83);
                       __builder5.AddComponentParameter(84, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Wert), context.Item);
                       __builder5.AddComponentParameter(85, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Text), mTSZStrings["Löschen"]);
                       __builder5.AddComponentParameter(86, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Icon), "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>");
                       // Delete is enabled only when IstStempelfunktionAktiv returns true for the
                       // row.
                       __builder5.AddComponentParameter(87, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.KannAusgeführtWerden), new Func<TStempelFunktion, bool>(mModell.IstStempelfunktionAktiv));
                       __builder5.AddComponentParameter(88, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.OnClick), EventCallback.Factory.Create<TStempelFunktion>(this, mModell.LöscheStempelfunktion));
                       __builder5.CloseComponent();

                       __builder5.AddMarkupContent(89, "\r\n                            ");

                       // Stempelfunktion Aktivieren
                       __builder5.OpenComponent<Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>>(90);
                       __builder5.AddComponentParameter(91, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Wert), context.Item);
                       __builder5.AddComponentParameter(92, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Text), mTSZStrings["Aktivieren"]);
                       __builder5.AddComponentParameter(93, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.Icon), "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 4h-3.5l-1-1h-5l-1 1H5v2h14zM6 7v12c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6zm8 7v4h-4v-4H8l4-4 4 4h-2z\"/>");
                       // Activate uses the negation of the same predicate, so for any row exactly
                       // one of delete and activate is enabled. For example, an active row offers
                       // delete, and an inactive one offers activate.
                       __builder5.AddComponentParameter(94, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.KannAusgeführtWerden), new Func<TStempelFunktion, bool>((TStempelFunktion v) => !mModell.IstStempelfunktionAktiv(v)));
                       __builder5.AddComponentParameter(95, nameof(Allgemein.MenuIconButton.MenuIconButtonMenuItem<TStempelFunktion>.OnClick), EventCallback.Factory.Create<TStempelFunktion>(this, mModell.StempelfunktionAktivieren));
                       __builder5.CloseComponent();
                     }));
                     __builder4.CloseComponent();
                  }));
                  // end [Stack]
                  __builder3.CloseComponent();
               })));

               __builder2.AddMarkupContent(96, "\r\n\r\n            ");

               // Sorts by FunktionsNummer, and SortDirection.Ascending is passed with it, so the
               // grid starts in ascending number order. The cell style comes from the item's aktiv
               // flag, as in every other data column.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreateTemplateColumn_2<TStempelFunktion>(__builder2, 97, null, 98, mTSZStrings["Nummer"], 99, true, 100, new Func<TStempelFunktion, object>((x) => x.FunktionsNummer), 101, "width: 75px;", 102, "text-align: right;", 103, SortDirection.Ascending, 104, new Func<TStempelFunktion, string>((o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv)), 105, (RenderFragment<CellContext<TStempelFunktion>>)((context) => (RenderFragment)((__builder3) =>
               {
                  // Formats with at least two digits: 7 shows as "07", while 123 stays "123".
                  __builder3.AddContent(106, context.Item.FunktionsNummer.ToString("00"));
               })));

               __builder2.AddMarkupContent(107, "\r\n            ");

               // A narrow 25px column with no header text and no sort setting, holding only the
               // row's image.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreateTemplateColumn_3<TStempelFunktion>(__builder2, 108, null, 109, "width: 25px;", 110, (RenderFragment<CellContext<TStempelFunktion>>)((context) => (RenderFragment)((__builder3) =>
               {

                  // Icon für Buchungsarten
                  __builder3.OpenComponent<MudImage>(111);
                  // Finds the row's position in the model list with IndexOf and takes the image at
                  // the same index in IconDaten. IconDaten must therefore stay parallel to
                  // Stempelfunktionen, in the same order and count. The grid's own sort order does
                  // not affect the lookup.
                  __builder3.AddComponentParameter(112, nameof(MudImage.Src), mModell.IconDaten[mModell.Stempelfunktionen.IndexOf(context.Item)]);
                  __builder3.AddComponentParameter(113, nameof(MudImage.Height), (int?)20);
                  __builder3.CloseComponent();
               })));

               __builder2.AddMarkupContent(114, "\r\n            ");

               // A property column bound by expression to BezeichnungDB. The grid derives sorting
               // and display from the expression, so no cell template is needed.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreatePropertyColumn_4<TStempelFunktion, string>(__builder2, 115, null, 116, x => x.BezeichnungDB, 117, mTSZStrings["Bezeichnung"], 118, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv));

               __builder2.AddMarkupContent(119, "\r\n            ");

               // Sorting uses the raw Verhalten value, while the displayed text is its
               // translation. The sort order therefore follows the underlying value, not the
               // alphabetical order of the localized labels.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreateTemplateColumn_5<TStempelFunktion>(__builder2, 120, null, 121, mTSZStrings["Verhalten"], 122, true, 123, new Func<TStempelFunktion, object>((x) => x.Verhalten), 124, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv), 125, (RenderFragment<CellContext<TStempelFunktion>>)((context) => (RenderFragment)((__builder3) =>
               {
                  // The enum member's name is used as the localization key. For example, a
                  // Verhalten value named X is shown as mTSZStrings["X"].
                  __builder3.AddContent(126, mTSZStrings[context.Item.Verhalten.ToString()]);
               })));

               __builder2.AddMarkupContent(127, "\r\n            ");

               // The first argument is an expression tree bound to Buchungsart.Name. The second is
               // a plain delegate, because the ?. operator is not allowed in expression trees, and
               // it yields null instead of throwing when a row has no Buchungsart.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreatePropertyColumn_6<TStempelFunktion, string>(__builder2, 128, null, 129, x => x.Buchungsart.Name, 130, x => x.Buchungsart?.Name, 131, mTSZStrings["Buchungsart"], 132, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv));

               __builder2.AddMarkupContent(133, "\r\n            ");

               // Same expression-plus-delegate pair as the Buchungsart column, applied to the
               // TAuftrag reference.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreatePropertyColumn_7<TStempelFunktion, string>(__builder2, 134, null, 135, x => x.TAuftrag.Bezeichnung, 136, x => x.TAuftrag?.Bezeichnung, 137, mTSZStrings["Auftrag"], 138, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv));

               __builder2.AddMarkupContent(139, "\r\n            ");

               // Same pair again for the TArbeitsschritt reference. The delegate returns null for
               // rows where it is not set.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreatePropertyColumn_8<TStempelFunktion, string>(__builder2, 140, null, 141, x => x.TArbeitsschritt.Bezeichnung, 142, x => x.TArbeitsschritt?.Bezeichnung, 143, mTSZStrings["Arbeitsschritt"], 144, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv));

               __builder2.AddMarkupContent(145, "\r\n            ");

               // Same pair for TKostenstelle, with the header taken from
               // mTSZStrings["Kostenstelle"].
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreatePropertyColumn_9<TStempelFunktion, string>(__builder2, 146, null, 147, x => x.TKostenstelle.Bezeichnung, 148, x => x.TKostenstelle?.Bezeichnung, 149, mTSZStrings["Kostenstelle"], 150, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv));

               __builder2.AddMarkupContent(151, "\r\n\r\n            ");

               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreateTemplateColumn_10<TStempelFunktion>(__builder2, 152, null, 153, mTSZStrings["Auftrag zwingend"], 154, "text-align: center;", 155, "text-align: center;", 156, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv), 157, (RenderFragment<CellContext<TStempelFunktion>>)((context) => (RenderFragment)((__builder3) =>
               {
                  // A read-only checkbox that shows AuftragZwingend, so the flag is visible
                  // without opening the dialog.
                  __builder3.OpenComponent<MudCheckBox<bool>>(158);
                  __builder3.AddComponentParameter(159, nameof(MudCheckBox<bool>.ReadOnly), true);
                  // Passing Value with a matching ValueChanged is the written-out form of a
                  // two-way bind. The callback writes directly into the row item held in the
                  // model's collection.
                  __builder3.AddComponentParameter(160, nameof(MudCheckBox<bool>.Value), context.Item.AuftragZwingend);
                  __builder3.AddComponentParameter(161, nameof(MudCheckBox<bool>.ValueChanged), EventCallback.Factory.Create<bool>(this, __value => context.Item.AuftragZwingend = __value));
                  __builder3.CloseComponent();
               })));

               __builder2.AddMarkupContent(162, "\r\n\r\n            ");

               // Same centered read-only checkbox layout as the previous column, but for
               // ArbeitsschrittZwingend.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreateTemplateColumn_11<TStempelFunktion>(__builder2, 163, null, 164, mTSZStrings["Arbeitsschritt zwingend"], 165, "text-align: center;", 166, "text-align: center;", 167, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv), 168, (RenderFragment<CellContext<TStempelFunktion>>)((context) => (RenderFragment)((__builder3) =>
               {
                  __builder3.OpenComponent<MudCheckBox<bool>>(169);
                  __builder3.AddComponentParameter(170, nameof(MudCheckBox<bool>.ReadOnly), true);
                  __builder3.AddComponentParameter(171, nameof(MudCheckBox<bool>.Value), context.Item.ArbeitsschrittZwingend);
                  __builder3.AddComponentParameter(172, nameof(MudCheckBox<bool>.ValueChanged), EventCallback.Factory.Create<bool>(this, __value => context.Item.ArbeitsschrittZwingend = __value));
                  __builder3.CloseComponent();
               })));

               __builder2.AddMarkupContent(173, "\r\n\r\n            ");

               // The last column shows LetzteAenderung as a string property. Two false flags are
               // passed for it, and it takes the same aktiv-based style as the other data columns.
               __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen.StempelfunktionenSeite.TypeInference.CreatePropertyColumn_12<TStempelFunktion, string>(__builder2, 174, null, 175, x => x.LetzteAenderung, 176, mTSZStrings["Letzte Änderung"], 177, false, 178, false, 179, (o) => WebKonstanten.DatenGridZeilenStile.Inaktiv(o.aktiv));
            }));
            __builder.CloseComponent();
         }
      }

      /// <summary>
      /// Handler for the model's Geändert event, which may fire outside the renderer's context.
      /// Routing StateHasChanged through InvokeAsync keeps the call on the component's dispatcher.
      /// The returned task is not awaited.
      /// </summary>
      private void ModellHatGeändert()
      {
         InvokeAsync(StateHasChanged);
      }

      // Eigenschaften

      [Parameter]
      public StempelfunktionenSeiteModell mModell { get; set; } = null;

      /// <summary>
      /// Declares RechtWert.Stammdaten as the right this page requires, through the BenötigtesRecht
      /// member it overrides.
      /// </summary>
      protected override RechtWert BenötigtesRecht => RechtWert.Stammdaten;
   }
}
