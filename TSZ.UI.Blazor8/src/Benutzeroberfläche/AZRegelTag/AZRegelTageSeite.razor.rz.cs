/*
 * Builds the page's markup: a heading, a command panel, a filter panel and a MudDataGrid of
 * AZRegelTagListeVM rows. All of it reads from and calls into Modell, the shared state created in
 * Initialisiere. Buttons and menu items pass Modell methods either the row's TTagesprogramm or
 * null. The search box writes its text back into Modell.SucheText. The grid narrows rows through
 * Modell.SucheFilter and gets cell styles from Modell and WebKonstanten, so most behaviour changes
 * belong in the model rather than here.
 */
namespace TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag
{
    using TSZ.UI.Blazor8.Logik;
    using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
    using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Untertitel;
    using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton;
    using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SuchtextFilter;
    using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.StatusAktivInaktivAlleFilter;
    using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
    using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
    using MudBlazor;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;

    public partial class AZRegelTageSeite : TSZ.UI.Blazor8.Benutzeroberfläche.SeiteBasis
    {
        #pragma warning disable 1998
        #pragma warning disable 219
        /// <summary>
        /// The integer before each value is a sequence number that the Blazor renderer uses to
        /// match frames between renders. Each number must stay unique and fixed within this method,
        /// so any added element needs numbers that collide with none of the existing ones.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Every handler and binding below dereferences Modell. While it is null the page
            // renders nothing at all, rather than an empty grid.
            if (Modell != null)
            {
                __builder.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel.Titel>(0);
                // All visible labels on the page come from the mTSZStrings indexer, looked up by
                // key. A key that changes here must also exist in that string source.
                __builder.AddComponentParameter(1, "Text", mTSZStrings["Tages-Arbeitszeitregel"]);
                __builder.CloseComponent();
                __builder.OpenElement(2, "div");
                __builder.AddAttribute(3, "class", "col tsz-auto-größe");
                __builder.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel.BefehlsPanel>(4);
                // ChildContent passes these two buttons into BefehlsPanel as a render fragment, so
                // the panel decides their placement.
                __builder.AddAttribute(5, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel.BefehlspanelButton>(6);
                    __builder2.AddComponentParameter(7, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>");
                    __builder2.AddComponentParameter(8, "ButtonText", mTSZStrings["Aktualisieren"]);
                    // The Action wraps the Modell instance present at render time, and the click
                    // runs ButtonAktualisieren on it. The page is passed as the callback's
                    // receiver.
                    __builder2.AddComponentParameter(9, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, new System.Action(Modell.ButtonAktualisieren)));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(10, "\r\n            ");
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel.BefehlspanelButton>(11);
                    __builder2.AddComponentParameter(12, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M19 13h-6v6h-2v-6H5v-2h6V5h2v6h6v2z\"/>");
                    __builder2.AddComponentParameter(13, "ButtonText", mTSZStrings["Neu"]);
                    // Neu calls the same detail dialog method as the edit actions, but passes null
                    // instead of a row's TTagesprogramm. The lambda reads Modell when clicked, not
                    // when rendered.
                    __builder2.AddComponentParameter(14, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => Modell.ArbeitszeitRegelDetailDialogAnzeigen(null)));
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.CloseElement();
                __builder.AddMarkupContent(15, "\r\n    ");
                __builder.OpenElement(16, "div");
                __builder.AddAttribute(17, "class", "col tsz-auto-größe");
                // FilterPanel receives the search box and the status filter as its child content.
                __builder.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel.FilterPanel>(18);
                __builder.AddAttribute(19, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SuchtextFilter.SuchtextFilter>(20);
                    __builder2.AddComponentParameter(21, "Suchtext", Modell.SucheText);
                    // Two-way binding: Suchtext shows Modell.SucheText, and SuchtextChanged
                    // assigns every new value straight back to that property. Any reaction to
                    // typing therefore happens in the SucheText setter or in code that later reads
                    // it.
                    __builder2.AddComponentParameter(22, "SuchtextChanged", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<string>(this, Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.CreateInferredEventCallback(this, __value => Modell.SucheText = __value, Modell.SucheText)));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(23, "\r\n            ");
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.StatusAktivInaktivAlleFilter.StatusAktivInaktivAlleFilter>(24);
                    // Only the StatusFilterModell object is handed over, with no change callback.
                    // The filter component and Modell share that one object instead of exchanging
                    // values through parameters.
                    __builder2.AddComponentParameter(25, "FilterModell", Modell.StatusFilterModell);
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.CloseElement();
                __builder.OpenComponent<MudBlazor.MudDataGrid<AZRegelTagListeVM>>(26);
                // Rows come from Modell.ArbeitszeitRegeln as it is when the page renders. A
                // changed list only shows after a re-render, for example one triggered by
                // Geändert.
                __builder.AddComponentParameter(27, "Items", Modell.ArbeitszeitRegeln);
                __builder.AddComponentParameter(28, "ColumnResizeMode", MudBlazor.ResizeMode.None);
                __builder.AddComponentParameter(29, "SortMode", MudBlazor.SortMode.Single);
                // With single sort mode and AllowUnsorted false, clicking a sorted column switches
                // between ascending and descending. It never goes back to the unsorted order.
                __builder.AddComponentParameter(30, "AllowUnsorted", false);
                // Built-in column filters are off. The only row narrowing is the QuickFilter on
                // the next line plus whatever Modell applies to ArbeitszeitRegeln.
                __builder.AddComponentParameter(31, "Filterable", false);
                // The grid calls Modell.SucheFilter for each row, and rows for which it returns
                // false are left out of the display. The delegate is bound to the current Modell
                // at render time.
                __builder.AddComponentParameter(32, "QuickFilter", new System.Func<AZRegelTagListeVM, bool>(Modell.SucheFilter));
                __builder.AddComponentParameter(33, "Class", "tsz-print-container tsz-muddatagrid-headerSpalten tsz-mudDataGrid-mindestBreite tsz-mudDataGrid-ohneScrollbar");
                __builder.AddComponentParameter(34, "HorizontalScrollbar", true);
                __builder.AddComponentParameter(35, "FixedHeader", true);
                // Breakpoint.None keeps the grid in table layout at every screen width instead of
                // switching to a stacked layout on narrow screens.
                __builder.AddComponentParameter(36, "Breakpoint", MudBlazor.Breakpoint.None);
                __builder.AddComponentParameter(37, "Dense", true);
                __builder.AddComponentParameter(38, "Hover", true);
                __builder.AddComponentParameter(39, "Striped", true);
                __builder.AddComponentParameter(40, "ShowColumnOptions", false);
                __builder.AddComponentParameter(41, "DragDropColumnReordering", false);
                // The Columns fragment defines the grid's columns in display order. The blank
                // markup between them only adds whitespace.
                __builder.AddAttribute(42, "Columns", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    // This template column gets d-none in both of its class arguments, so it
                    // occupies no visible space. Its type argument ties it to AZRegelTagListeVM
                    // like every other column.
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreateTemplateColumn_0<AZRegelTagListeVM>(__builder2, 43, null, 44, true, 45, "d-none", 46, "d-none");
                    __builder2.AddMarkupContent(47, "\r\n\r\n            ");
                    // Aktionen column, 75px wide, with its four boolean flags set to false. Its
                    // cell template runs for each row, and context.Item is that row's
                    // AZRegelTagListeVM.
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreateTemplateColumn_1<AZRegelTagListeVM>(__builder2, 48, null, 49, mTSZStrings["Aktionen"], 50, "ps-0", 51, "text-nowrap;", 52, new System.Nullable<bool>(false), 53, new System.Nullable<bool>(false), 54, new System.Nullable<bool>(false), 55, new System.Nullable<bool>(false), 56, "width: 75px;", 57, new Microsoft.AspNetCore.Components.RenderFragment<MudBlazor.CellContext<AZRegelTagListeVM>>((context) => (__builder3) => {
                            // MudStack lays out the edit button and the menu in a row, left
                            // aligned and vertically centred, with spacing 1.
                            __builder3.OpenComponent<MudBlazor.MudStack>(58);
                            __builder3.AddComponentParameter(59, "Row", true);
                            __builder3.AddComponentParameter(60, "AlignItems", new System.Nullable<MudBlazor.AlignItems>(MudBlazor.AlignItems.Center));
                            __builder3.AddComponentParameter(61, "Justify", new System.Nullable<MudBlazor.Justify>(MudBlazor.Justify.FlexStart));
                            __builder3.AddComponentParameter(62, "Spacing", 1);
                            __builder3.AddAttribute(63, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder4) => {
                                __builder4.OpenComponent<MudBlazor.MudIconButton>(64);
                                __builder4.AddComponentParameter(65, "title", mTSZStrings["Bearbeiten"]);
                                // The direct edit button passes context.Item.AZRegelTag, the row's
                                // TTagesprogramm, to the same dialog method that Neu calls with
                                // null. The lambda captures the context of this row.
                                __builder4.AddComponentParameter(66, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => Modell.ArbeitszeitRegelDetailDialogAnzeigen(context.Item.AZRegelTag)));
                                __builder4.AddComponentParameter(67, "Size", MudBlazor.Size.Small);
                                __builder4.AddComponentParameter(68, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>");
                                __builder4.AddComponentParameter(69, "Color", MudBlazor.Color.Primary);
                                __builder4.AddComponentParameter(70, "Variant", MudBlazor.Variant.Filled);
                                __builder4.CloseComponent();
                                __builder4.AddMarkupContent(71, "\r\n                        ");
                                // The dropdown menu is always enabled (IstButtonAktiv true). Each
                                // of its four items carries the row's TTagesprogramm as Wert and
                                // has a handler typed on TTagesprogramm.
                                __builder4.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButton>(72);
                                __builder4.AddComponentParameter(73, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z\"/>");
                                __builder4.AddComponentParameter(74, "IstButtonAktiv", true);
                                __builder4.AddComponentParameter(75, "Variante", MudBlazor.Variant.Filled);
                                __builder4.AddComponentParameter(76, "Farbe", MudBlazor.Color.Primary);
                                __builder4.AddAttribute(77, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder5) => {
                                    __builder5.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButtonMenuItem<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm>>(78);
                                    __builder5.AddComponentParameter(79, "Wert", context.Item.AZRegelTag);
                                    __builder5.AddComponentParameter(80, "Text", mTSZStrings["Bearbeiten"]);
                                    __builder5.AddComponentParameter(81, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>");
                                    // The menu's Bearbeiten entry binds
                                    // ArbeitszeitRegelDetailDialogAnzeigen directly as a
                                    // TTagesprogramm callback. It gives no KannAusgeführtWerden
                                    // predicate, unlike Löschen and Aktivieren.
                                    __builder5.AddComponentParameter(82, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm>(this, Modell.ArbeitszeitRegelDetailDialogAnzeigen));
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(83, "\r\n                            ");
                                    __builder5.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButtonMenuItem<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm>>(84);
                                    __builder5.AddComponentParameter(85, "Wert", context.Item.AZRegelTag);
                                    __builder5.AddComponentParameter(86, "Text", mTSZStrings["Löschen"]);
                                    __builder5.AddComponentParameter(87, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>");
                                    // KannAusgeführtWerden hands the item
                                    // Modell.AZRegelKannDeaktiviertWerden as a predicate over the
                                    // row's rule. Whether Löschen is offered for a row is decided
                                    // there, and the click goes to LöscheArbeitszeitRegel.
                                    __builder5.AddComponentParameter(88, "KannAusgeführtWerden", new System.Func<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm, bool>(Modell.AZRegelKannDeaktiviertWerden));
                                    __builder5.AddComponentParameter(89, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm>(this, Modell.LöscheArbeitszeitRegel));
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(90, "\r\n                            ");
                                    __builder5.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButtonMenuItem<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm>>(91);
                                    __builder5.AddComponentParameter(92, "Wert", context.Item.AZRegelTag);
                                    __builder5.AddComponentParameter(93, "Text", mTSZStrings["Aktivieren"]);
                                    __builder5.AddComponentParameter(94, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 4h-3.5l-1-1h-5l-1 1H5v2h14zM6 7v12c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6zm8 7v4h-4v-4H8l4-4 4 4h-2z\"/>");
                                    // Aktivieren uses the counterpart predicate
                                    // AZRegelKannAktiviertWerden. Löschen and Aktivieren are gated
                                    // by separate model methods, and the click runs
                                    // ReaktiviereArbeitszeitRegel.
                                    __builder5.AddComponentParameter(95, "KannAusgeführtWerden", new System.Func<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm, bool>(Modell.AZRegelKannAktiviertWerden));
                                    __builder5.AddComponentParameter(96, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm>(this, Modell.ReaktiviereArbeitszeitRegel));
                                    __builder5.CloseComponent();
                                    __builder5.AddMarkupContent(97, "\r\n                            ");
                                    __builder5.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MenuIconButton.MenuIconButtonMenuItem<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm>>(98);
                                    __builder5.AddComponentParameter(99, "Wert", context.Item.AZRegelTag);
                                    __builder5.AddComponentParameter(100, "Text", mTSZStrings["Duplizieren"]);
                                    __builder5.AddComponentParameter(101, "Icon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M16 1H4c-1.1 0-2 .9-2 2v14h2V3h12V1zm-1 4l6 6v10c0 1.1-.9 2-2 2H7.99C6.89 23 6 22.1 6 21l.01-14c0-1.1.89-2 1.99-2h7zm-1 7h5.5L14 6.5V12z\"/>");
                                    // Duplizieren has no predicate and passes the row's rule to
                                    // ArbeitszeitRegelDuplizieren.
                                    __builder5.AddComponentParameter(102, "OnClick", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm>(this, Modell.ArbeitszeitRegelDuplizieren));
                                    __builder5.CloseComponent();
                                }
                                ));
                                __builder4.CloseComponent();
                            }
                            ));
                            __builder3.CloseComponent();
                        }
                        ));
                    __builder2.AddMarkupContent(103, "\r\n\r\n            ");
                    // The Name column is 200px wide and is given SortDirection.Ascending. Its cell
                    // style comes from WebKonstanten.DatenGridZeilenStile.Inaktiv, called with the
                    // rule's Aktiv flag, so active and inactive rules can be styled differently.
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_2<AZRegelTagListeVM, string>(__builder2, 104, null, 105, x => x.Name, 106, mTSZStrings["Name"], 107, MudBlazor.SortDirection.Ascending, 108, "width: 200px;", 109, new System.Func<AZRegelTagListeVM, string>(x => TSZ.UI.Blazor8.Logik.WebKonstanten.DatenGridZeilenStile.Inaktiv(x.AZRegelTag.Aktiv)));
                    __builder2.AddMarkupContent(110, "\r\n            ");
                    // This and the following property columns are centred and bound to string
                    // properties of AZRegelTagListeVM. Sorting therefore compares text: if values
                    // are formatted like "10:00" and "9:00", "10:00" comes first because '1' sorts
                    // before '9'.
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_3<AZRegelTagListeVM, string>(__builder2, 111, null, 112, x => x.SollZeit, 113, "text-align: center", 114, mTSZStrings["Sollzeit"]);
                    __builder2.AddMarkupContent(115, "\r\n            ");
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_4<AZRegelTagListeVM, string>(__builder2, 116, null, 117, x => x.MaxZeit, 118, "text-align: center", 119, mTSZStrings["Maximal"]);
                    __builder2.AddMarkupContent(120, "\r\n            ");
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_5<AZRegelTagListeVM, string>(__builder2, 121, null, 122, x => x.AutoAbsenzZeit, 123, "text-align: center", 124, mTSZStrings["Autom. Buchung"]);
                    __builder2.AddMarkupContent(125, "\r\n            ");
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_6<AZRegelTagListeVM, string>(__builder2, 126, null, 127, x => x.Blockzeiten, 128, "text-align: center", 129, mTSZStrings["Blockzeiten"]);
                    __builder2.AddMarkupContent(130, "\r\n            ");
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_7<AZRegelTagListeVM, string>(__builder2, 131, null, 132, x => x.Sperrzeiten, 133, "text-align: center", 134, mTSZStrings["Sperrzeiten"]);
                    __builder2.AddMarkupContent(135, "\r\n            ");
                    // Like the neighbouring columns, the percentage and per-time-of-day surcharges
                    // are shown as the strings that AZRegelTagListeVM provides. All formatting
                    // happens in that view model.
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_8<AZRegelTagListeVM, string>(__builder2, 136, null, 137, x => x.ProzZuschlag, 138, "text-align: center", 139, mTSZStrings["Zuschlag"]);
                    __builder2.AddMarkupContent(140, "\r\n            ");
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_9<AZRegelTagListeVM, string>(__builder2, 141, null, 142, x => x.ZuschlägeProTageszeit, 143, "text-align: center", 144, mTSZStrings["Zuschläge"]);
                    __builder2.AddMarkupContent(145, "\r\n            ");
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_10<AZRegelTagListeVM, string>(__builder2, 146, null, 147, x => x.SaldoLimiten, 148, "text-align: center", 149, mTSZStrings["Saldo"]);
                    __builder2.AddMarkupContent(150, "\r\n            ");
                    // The Pausen column shows AnzPausen as a string, so a count of 10 sorts before
                    // 2 when ordered as text.
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_11<AZRegelTagListeVM, string>(__builder2, 151, null, 152, x => x.AnzPausen, 153, "text-align: center", 154, mTSZStrings["Pausen"]);
                    __builder2.AddMarkupContent(155, "\r\n            ");
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_12<AZRegelTagListeVM, string>(__builder2, 156, null, 157, x => x.VorholzeitMaximalwert, 158, "text-align: center", 159, mTSZStrings["Vorholzeit"]);
                    __builder2.AddMarkupContent(160, "\r\n            ");
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_13<AZRegelTagListeVM, string>(__builder2, 161, null, 162, x => x.EigeneRegel, 163, "text-align: center", 164, mTSZStrings["Eigene Regel"]);
                    __builder2.AddMarkupContent(165, "\r\n            ");
                    // The Darstellung column gets its cell style from Modell.ZellenStilFunktion
                    // and is 40px wide. Changing how this column looks per row means changing that
                    // model function, not this markup.
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreateTemplateColumn_14<AZRegelTagListeVM>(__builder2, 166, 167, mTSZStrings["Darstellung"], 168, Modell.ZellenStilFunktion, 169, "width: 40px;", 170, new Microsoft.AspNetCore.Components.RenderFragment<MudBlazor.CellContext<AZRegelTagListeVM>>((context) => (__builder3) => {
                            __builder3.OpenComponent<MudBlazor.MudImage>(171);
                            __builder3.AddComponentParameter(172, "Height", new System.Nullable<int>(30));
                            __builder3.AddComponentParameter(173, "Width", new System.Nullable<int>(30));
                            // Each row shows a 30×30 image whose source is the row's
                            // DarstellungBild. The view model supplies this value ready for use as
                            // an image source.
                            __builder3.AddComponentParameter(174, "Src", context.Item.DarstellungBild);
                            __builder3.CloseComponent();
                        }
                        ));
                    __builder2.AddMarkupContent(175, "\r\n            ");
                    // Letzte Änderung is also a string column, with its two boolean flags set to
                    // false. Any date shown here is ordered by text, not by time.
                    __Blazor.TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag.AZRegelTageSeite.TypeInference.CreatePropertyColumn_15<AZRegelTagListeVM, string>(__builder2, 176, null, 177, x => x.LetzteAenderung, 178, mTSZStrings["Letzte Änderung"], 179, new System.Nullable<bool>(false), 180, new System.Nullable<bool>(false));
                }
                ));
                // Closes the grid. Everything inside it is only rendered while the Modell check at
                // the top holds.
                __builder.CloseComponent();
            }
        }
        #pragma warning restore 1998
        #pragma warning restore 219
    }
}
