/*
 * Renders the Tagessummen page once its model exists. The page shows a title, then a command panel
 * with refresh, Abschluss, report and print actions, then a filter panel with time,
 * Mitarbeiter/OrgEinheiten and status filters, and last the data grid. All handlers, enable flags
 * and sub-models come from one TagessummenSeiteModell, which Initialisiere builds from services
 * the base class holds. The model's Geändert event leads back to a re-render, and Dispose releases
 * the model after the base class. The page declares RechtWert.Tagessummen as its required right.
 */
using System;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen
{
    [Route("/Tagessummen")]
    public class TagessummenSeite : SeiteBasis, IDisposable
    {
        /// <summary>
        /// Stays null until Initialisiere runs. BuildRenderTree checks it, so any render before
        /// that produces an empty page instead of dereferencing null.
        /// </summary>
        private TagessummenSeiteModell? mModell;

        /// <summary>
        /// Builds the page from the model's current state on every render. Each sequence number is
        /// a fixed constant that marks a position in the render tree. Blazor compares these numbers
        /// between renders to match old and new nodes, so they must not be computed or reused.
        /// </summary>
        protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
        {
            // Guards every use of mModell below, including those inside the nested ChildContent
            // lambdas, which only run while this branch builds the tree.
            if (mModell != null)
            {
                __builder.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel.Titel>(0);
                // Titles, button texts and tooltips are looked up by key in mTSZStrings at render
                // time.
                __builder.AddComponentParameter(1, "Text", mTSZStrings["Tagessummen"]);
                __builder.CloseComponent();
                __builder.OpenElement(2, "div");
                __builder.AddAttribute(3, "class", "col tsz-auto-größe");
                __builder.AddAttribute(4, "b-rr7f2bycba");
                __builder.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel.BefehlsPanel>(5);
                // The panel's buttons are passed as a ChildContent fragment. Its lambda gets its
                // own builder, but its sequence numbers continue the outer ones so that each
                // position stays unique.
                __builder.AddAttribute(6, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel.BefehlspanelButton>(7);
                    __builder2.AddComponentParameter(8, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>");
                    __builder2.AddComponentParameter(9, "ButtonText", mTSZStrings["Aktualisieren"]);
                    // Creating the callback with this as receiver makes Blazor re-render this page
                    // after ButtonAktualisieren finishes, including after an awaited task.
                    __builder2.AddComponentParameter(10, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.ButtonAktualisieren));
                    __builder2.AddComponentParameter(11, "ToolTip", mTSZStrings["Aktualisieren"]);
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(12, "\r\n            ");
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel.BefehlspanelButton>(13);
                    // The flag is read on each render, so the Abschluss button's state follows the
                    // model only when the page renders again.
                    __builder2.AddComponentParameter(14, "Disable", mModell.IstAbschlussButtonDisabled);
                    __builder2.AddComponentParameter(15, "Icon", "<g fill=\"none\"><path d=\"M0 0h24v24H0V0z\"/><path d=\"M0 0h24v24H0V0z\" opacity=\".87\"/></g><path d=\"M18 8h-1V6c0-2.76-2.24-5-5-5S7 3.24 7 6v2H6c-1.1 0-2 .9-2 2v10c0 1.1.9 2 2 2h12c1.1 0 2-.9 2-2V10c0-1.1-.9-2-2-2zM9 6c0-1.66 1.34-3 3-3s3 1.34 3 3v2H9V6zm9 14H6V10h12v10zm-6-3c1.1 0 2-.9 2-2s-.9-2-2-2-2 .9-2 2 .9 2 2 2z\"/>");
                    __builder2.AddComponentParameter(16, "ButtonText", mTSZStrings["Abschluss"]);
                    __builder2.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.AbschlussErzeugen));
                    __builder2.AddComponentParameter(18, "ToolTip", mTSZStrings["Abschluss erstellen"]);
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(19, "\r\n\r\n            ");
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BerichtDropdown.BerichtDropDown>(20);
                    // The dropdown and each of its menu items get the same
                    // IstBerichtButtonDisabled flag, so the whole report menu is enabled or
                    // disabled together.
                    __builder2.AddComponentParameter(21, "IstBerichtButtonDisabled", mModell.IstBerichtButtonDisabled);
                    __builder2.AddAttribute(22, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder3) => {
                        __builder3.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BerichtDropdown.BerichtMenuItem>(23);
                        __builder3.AddComponentParameter(24, "Disable", mModell.IstBerichtButtonDisabled);
                        __builder3.AddComponentParameter(25, "ButtonText", mTSZStrings["Tagessummenbericht"]);
                        __builder3.AddComponentParameter(26, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.TagessummenBerichtDialogÖffnen));
                        __builder3.AddComponentParameter(27, "ToolTip", mTSZStrings["Bericht erstellen"]);
                        __builder3.CloseComponent();
                        __builder3.AddMarkupContent(28, "\r\n                ");
                        __builder3.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BerichtDropdown.BerichtMenuItem>(29);
                        __builder3.AddComponentParameter(30, "Disable", mModell.IstBerichtButtonDisabled);
                        __builder3.AddComponentParameter(31, "ButtonText", mTSZStrings["Saldo-Übersicht"]);
                        __builder3.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.SaldoÜbersichtBerichtDialogÖffnen));
                        __builder3.AddComponentParameter(33, "ToolTip", mTSZStrings["Bericht erstellen"]);
                        __builder3.CloseComponent();
                        // The mail item is added only while IstBerichtPerMailSichtbar is true. Its
                        // sequence numbers, 34 to 38, stay reserved either way, so the diff can
                        // insert or remove it without shifting the other items.
                        if (mModell.IstBerichtPerMailSichtbar)
                        {
                            __builder3.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BerichtDropdown.BerichtMenuItem>(34);
                            __builder3.AddComponentParameter(35, "Disable", mModell.IstBerichtButtonDisabled);
                            __builder3.AddComponentParameter(36, "ButtonText", mTSZStrings["Tagessummenbericht per Mail"]);
                            __builder3.AddComponentParameter(37, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.VersendeBerichtePerMail));
                            __builder3.AddComponentParameter(38, "ToolTip", mTSZStrings["Tagessummenbericht per Mail"]);
                            __builder3.CloseComponent();
                        }
                    }
                    ));
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(39, "\r\n\r\n            ");
                    // The print button is added with no parameters.
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.DruckenBefehlsButton.DruckenBefehlsButton>(40);
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.CloseElement();
                __builder.OpenElement(41, "div");
                __builder.AddAttribute(42, "class", "col tsz-auto-größe");
                __builder.AddAttribute(43, "b-rr7f2bycba");
                // The filter controls get the model's own sub-models rather than values. Changes
                // they make are therefore visible to TagessummenSeiteModell without extra
                // callbacks on this page.
                __builder.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel.FilterPanel>(44);
                __builder.AddAttribute(45, "ChildContent", (Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ZeitFilter.ZeitFilter>(46);
                    __builder2.AddComponentParameter(47, "ZFModell", mModell.ZeitFilterModell);
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(48, "\r\n            ");
                    __builder2.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl.MitarbeiterOrgEinheitenMehrfach>(49);
                    __builder2.AddComponentParameter(50, "MOFModell", mModell.MitarbeiterFilterModell);
                    __builder2.AddComponentParameter(51, "Class", "tsz-mitarbeiter-filter-container");
                    __builder2.CloseComponent();
                    __builder2.AddMarkupContent(52, "\r\n            ");
                    // The status panel sits inside the filter panel and takes its state from
                    // TagessummenStatusModell.
                    __builder2.OpenComponent<TagessummenStatusPanel>(53);
                    __builder2.AddComponentParameter(54, "StatusModell", mModell.TagessummenStatusModell);
                    __builder2.CloseComponent();
                }
                ));
                __builder.CloseComponent();
                __builder.CloseElement();
                // The grid is placed outside both panels and gets its data through
                // TagessummenDataGridModell.
                __builder.OpenComponent<TSZ.UI.Blazor8.Benutzeroberfläche.Tagessummen.TagessummenDataGrid>(55);
                __builder.AddComponentParameter(56, "TSDGModell", mModell.TagessummenDataGridModell);
                __builder.CloseComponent();
            }
        }
        /// <summary>
        /// The page exposes this right to SeiteBasis through an override. The value is fixed and
        /// does not depend on the model.
        /// </summary>
        protected override TSZ.UI.Blazor8.Logik.TSZBerechtigungen.RechtWert BenötigtesRecht
        {
            get
            {
                return RechtWert.Tagessummen;
            }
        }

        protected override void Initialisiere()
        {
                // mKontext, mTSZStrings, mDialogService and mFortschrittService come from the base
                // class, so they must already be set when this runs.
                mModell = new TagessummenSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
                // Without this subscription, changes the model makes on its own, outside a UI
                // callback, would not show until some other render happens.
                mModell.Geändert += ModellHatGeändert;
        }

        private void ModellHatGeändert()
        {
            // InvokeAsync runs StateHasChanged on the renderer's synchronization context. This is
            // needed because Geändert may be raised from a thread that is not the renderer's, and
            // StateHasChanged must run on that context.
            InvokeAsync(StateHasChanged);
        }

        public override void Dispose()
        {
            // The base class is disposed first, then the model. The null-conditional call covers
            // the case where Initialisiere never ran.
            base.Dispose();
            mModell?.Dispose();
        }
    }
}
