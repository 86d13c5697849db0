/*
 * Builds the planning view page by writing the Blazor render tree by hand: a title, a command
 * panel, a filter panel and a grid, all bound to one PlanungsansichtSeiteModell. Initialisiere
 * creates that model, and nothing renders until it exists. Change events from the model are routed
 * back onto the renderer through InvokeAsync, and the page disposes the model along with itself.
 * Creating an Antrag opens a dialog with the employee and org-unit IDs currently selected in the
 * model's MFModell.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Threading.Tasks;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.DruckenBefehlsButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ZeitFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Planungsansicht
{
    [Route("/Planungsansicht")]
    public class PlanungsansichtSeite : SeiteBasis, IDisposable
    {
        /// <summary>
        /// SVG path markup, passed as the Icon parameter of the refresh button.
        /// </summary>
        private const string IconAktualisieren =
            "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>";

        private const string IconAntrag =
            "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M20 10h-3V8.86c1.72-.45 3-2 3-3.86h-3V4c0-.55-.45-1-1-1H8c-.55 0-1 .45-1 1v1H4c0 1.86 1.28 3.41 3 3.86V10H4c0 1.86 1.28 3.41 3 3.86V15H4c0 1.86 1.28 3.41 3 3.86V20c0 .55.45 1 1 1h8c.55 0 1-.45 1-1v-1.14c1.72-.45 3-2 3-3.86h-3v-1.14c1.72-.45 3-2 3-3.86zm-5 9H9V5h6v14zm-3-1c.83 0 1.5-.67 1.5-1.5S12.83 15 12 15s-1.5.67-1.5 1.5.67 1.5 1.5 1.5zm0-4.5c.83 0 1.5-.67 1.5-1.5s-.67-1.5-1.5-1.5-1.5.67-1.5 1.5.67 1.5 1.5 1.5zM12 9c.83 0 1.5-.67 1.5-1.5S12.83 6 12 6s-1.5.67-1.5 1.5S11.17 9 12 9z\"/>";

        /// <summary>
        /// Null until Initialisiere runs; every builder method below dereferences it.
        /// </summary>
        private PlanungsansichtSeiteModell mModell;

        protected override RechtWert BenötigtesRecht => RechtWert.Planungsansicht;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Until the model exists, the page renders nothing, so the child-content builders
            // never see a null model.
            if (mModell == null)
            {
                return;
            }

            builder.OpenComponent<Titel>(0);
            builder.AddComponentParameter(1, "Text", mTSZStrings["Planungsansicht"]);
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "col tsz-auto-größe");
            builder.OpenComponent<BefehlsPanel>(4);
            // The child-content builders keep the sequence numbers unique and ascending across the
            // whole component: the command panel uses 6–16 and the filter panel 21–27. New
            // elements must fit into these gaps.
            builder.AddAttribute(5, "ChildContent", (RenderFragment)BaueBefehlsPanelInhalt);
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(17, "div");
            builder.AddAttribute(18, "class", "col tsz-auto-größe");
            builder.OpenComponent<FilterPanel>(19);
            builder.AddAttribute(20, "ChildContent", (RenderFragment)BaueFilterPanelInhalt);
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(28, "div");
            builder.AddAttribute(29, "class", "col tsz-platz-auffüllen tsz-VertikaleScrollbar");
            builder.OpenComponent<PlanungsansichtGrid>(30);
            builder.AddComponentParameter(31, "PAGModell", mModell.PAGModell);
            builder.CloseComponent();
            builder.CloseElement();
        }

        private void BaueBefehlsPanelInhalt(RenderTreeBuilder inhalt)
        {
            inhalt.OpenComponent<BefehlspanelButton>(6);
            inhalt.AddComponentParameter(7, "Icon", IconAktualisieren);
            inhalt.AddComponentParameter(8, "ButtonText", mTSZStrings["Aktualisieren"]);
            // Refresh is handled entirely by the model's ButtonAktualisieren.
            inhalt.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.ButtonAktualisieren));
            inhalt.AddComponentParameter(10, "ToolTip", mTSZStrings["Aktualisieren"]);
            inhalt.CloseComponent();

            // The button is only emitted when permitted, but its sequence numbers 11–15 stay fixed
            // so the renderer's diff still lines up either way.
            if (mModell.HatBerechtigungAntragStellen)
            {
                inhalt.OpenComponent<BefehlspanelButton>(11);
                inhalt.AddComponentParameter(12, "Icon", IconAntrag);
                inhalt.AddComponentParameter(13, "ButtonText", mTSZStrings["Antrag"]);
                inhalt.AddComponentParameter(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ErstelleAntrag));
                inhalt.AddComponentParameter(15, "ToolTip", mTSZStrings["Neuer Antrag"]);
                inhalt.CloseComponent();
            }

            inhalt.OpenComponent<DruckenBefehlsButton>(16);
            inhalt.CloseComponent();
        }

        private void BaueFilterPanelInhalt(RenderTreeBuilder inhalt)
        {
            inhalt.OpenComponent<ZeitFilter>(21);
            inhalt.AddComponentParameter(22, "ZFModell", mModell.ZFModell);
            // Two-way binding: when ZeitFilter reports a new value, it replaces the model's
            // ZFModell.
            inhalt.AddComponentParameter(23, "ZFModellChanged",
                EventCallback.Factory.Create<ZeitFilterModell>(this, wert => { mModell.ZFModell = wert; }));
            inhalt.CloseComponent();

            // Whitespace markup between the two filters, like Razor's own output for template
            // whitespace.
            inhalt.AddMarkupContent(24, "\r\n            ");

            inhalt.OpenComponent<MitarbeiterOrgEinheitenMehrfach>(25);
            inhalt.AddComponentParameter(26, "MOFModell", mModell.MFModell);
            inhalt.AddComponentParameter(27, "Class", "tsz-mitarbeiter-filter-container");
            inhalt.CloseComponent();
        }

        protected override void Initialisiere()
        {
            mModell = new PlanungsansichtSeiteModell(mKontext, mTSZStrings, mFortschrittService);
            // Whenever the model raises Geändert, the page re-renders.
            mModell.Geändert += ModellHatGeändert;
        }

        private void ModellHatGeändert()
        {
            // Geändert may be raised outside the renderer's synchronization context, so
            // StateHasChanged is dispatched through InvokeAsync. The returned task is discarded.
            _ = InvokeAsync(StateHasChanged);
        }

        public override void Dispose()
        {
            base.Dispose();
            // The null check covers disposal before Initialisiere has created the model.
            mModell?.Dispose();
        }

        private async Task ErstelleAntrag()
        {
            await AntragErstellenBearbeitenDialog.ÖffneDialog(mDialogService, mKontext, mTSZStrings,
                mModell.MFModell.SelektierteMitarbeiterID, mModell.MFModell.SelektierteOrgEinheitID);
            // After the dialog finishes, the page asks for a re-render the same way a model change
            // does.
            this.ModellHatGeändert();
        }
    }
}
