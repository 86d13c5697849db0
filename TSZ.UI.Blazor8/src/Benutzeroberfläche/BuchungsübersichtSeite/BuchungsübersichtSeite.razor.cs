/*
 * Renders the booking overview page for users holding the required right, building its markup by
 * hand in code. Initialisiere creates the page model and subscribes to its change event, and each
 * change re-renders the page on the renderer's dispatcher. BuildRenderTree stacks three sections:
 * a command panel (refresh, an optional new-request button and print), a filter panel (time
 * filter, employee and org-unit selection, and up to four checkboxes bound to model flags), and
 * the booking table fed from the model. Dispose releases the model along with the base page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

using MudBlazor;

using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungsübersichtTabelle;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.DruckenBefehlsButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.FilterPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Titel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.ZeitFilter;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.TSZBerechtigungen;

using TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.BuchungsübersichtSeite;

[Route("/Buchungsuebersicht")]
public class BuchungsübersichtSeite : SeiteBasis, IDisposable
{
    #region Implementation of SeiteBasis

    /// <summary>
    /// Stays null until Initialisiere runs, which is why rendering and disposal both check it
    /// first.
    /// </summary>
    private BuchungsübersichtSeiteModell mModell;

    protected override RechtWert BenötigtesRecht => RechtWert.Buchungsübersicht;

    protected override void Initialisiere()
    {
        mModell = new BuchungsübersichtSeiteModell(mKontext, mTSZStrings, mDialogService, mFortschrittService);
        // Lets the model push changes, such as reloaded data, to the page without a user event on
        // this component.
        mModell.Geändert += ModellHatGeändert;
    }

    private void ModellHatGeändert()
    {
        // The model may raise its event off the renderer's synchronization context, and
        // StateHasChanged must run on it, so the call is marshalled through InvokeAsync.
        InvokeAsync(StateHasChanged);
    }


    public override void Dispose()
    {
        base.Dispose();

        // The null-conditional covers a page disposed before Initialisiere created the model.
        mModell?.Dispose();

    }
    #endregion

    /// <summary>
    /// Opens the request dialog pre-filled with the currently selected employee and org unit, waits
    /// for it to close, then forces a re-render so the page reflects any change made in the dialog.
    /// </summary>
    private async Task ErstelleAntrag()
    {
        await AntragErstellenBearbeitenDialog.ÖffneDialog(mDialogService, mKontext, mTSZStrings,
            mModell.MFModell.SelektierteMitarbeiterID, mModell.MFModell.SelektierteOrgEinheitID);
        ModellHatGeändert();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // Renders nothing until the model exists, because every section below reads from it.
        if (mModell == null)
            return;

        // Each Open/Add call carries a fixed literal sequence number, so Blazor's diff can match
        // the same frames across renders even when the conditional branches below are skipped.
        builder.OpenComponent<Titel>(0);
        builder.AddComponentParameter(1, "Text", mTSZStrings["Buchungsübersicht"]);
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "col tsz-auto-größe");
        builder.OpenComponent<BefehlsPanel>(4);
        // The panel content is passed as a RenderFragment that writes to its own builder, so it
        // runs when the panel renders rather than inline here.
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(befehle =>
        {
            befehle.OpenComponent<BefehlspanelButton>(6);
            befehle.AddComponentParameter(7, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M17.65 6.35C16.2 4.9 14.21 4 12 4c-4.42 0-7.99 3.58-7.99 8s3.57 8 7.99 8c3.73 0 6.84-2.55 7.73-6h-2.08c-.82 2.33-3.04 4-5.65 4-3.31 0-6-2.69-6-6s2.69-6 6-6c1.66 0 3.14.69 4.22 1.78L13 11h7V4l-2.35 2.35z\"/>");
            befehle.AddComponentParameter(8, "ButtonText", mTSZStrings["Aktualisieren"]);
            // Creating the callback with this as receiver makes Blazor re-render this page after
            // the model's refresh handler completes.
            befehle.AddComponentParameter(9, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, mModell.ButtonAktualisieren));
            befehle.AddComponentParameter(10, "ToolTip", mTSZStrings["Aktualisieren"]);
            befehle.CloseComponent();

            // The new-request button exists only when the model reports the right to file
            // requests, so hiding it also removes the way to open the dialog.
            if (mModell.HatBerechtigungAntragStellen)
            {
                befehle.OpenComponent<BefehlspanelButton>(11);
                befehle.AddComponentParameter(12, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M20 10h-3V8.86c1.72-.45 3-2 3-3.86h-3V4c0-.55-.45-1-1-1H8c-.55 0-1 .45-1 1v1H4c0 1.86 1.28 3.41 3 3.86V10H4c0 1.86 1.28 3.41 3 3.86V15H4c0 1.86 1.28 3.41 3 3.86V20c0 .55.45 1 1 1h8c.55 0 1-.45 1-1v-1.14c1.72-.45 3-2 3-3.86h-3v-1.14c1.72-.45 3-2 3-3.86zm-5 9H9V5h6v14zm-3-1c.83 0 1.5-.67 1.5-1.5S12.83 15 12 15s-1.5.67-1.5 1.5.67 1.5 1.5 1.5zm0-4.5c.83 0 1.5-.67 1.5-1.5s-.67-1.5-1.5-1.5-1.5.67-1.5 1.5.67 1.5 1.5 1.5zM12 9c.83 0 1.5-.67 1.5-1.5S12.83 6 12 6s-1.5.67-1.5 1.5S11.17 9 12 9z\"/>");
                befehle.AddComponentParameter(13, "ButtonText", mTSZStrings["Antrag"]);
                befehle.AddComponentParameter(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ErstelleAntrag));
                befehle.AddComponentParameter(15, "ToolTip", mTSZStrings["Neuer Antrag"]);
                befehle.CloseComponent();
            }

            // Added without parameters; the print button needs no page state here.
            befehle.OpenComponent<DruckenBefehlsButton>(16);
            befehle.CloseComponent();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "class", "col tsz-auto-größe");
        builder.OpenComponent<FilterPanel>(19);
        builder.AddAttribute(20, "ChildContent", (RenderFragment)(filter =>
        {
            filter.OpenComponent<ZeitFilter>(21);
            filter.AddComponentParameter(22, "ZFModell", mModell.ZFModell);
            // Binding is done by hand: the filter reports a new value through ZFModellChanged, and
            // the lambda writes it back into the page model, which then supplies the value on the
            // next render.
            filter.AddComponentParameter(23, "ZFModellChanged", EventCallback.Factory.Create<ZeitFilterModell>(this, wert => mModell.ZFModell = wert));
            filter.CloseComponent();

            filter.OpenComponent<MitarbeiterOrgEinheitenMehrfach>(25);
            // No change callback is registered for this selector, unlike the time filter; it
            // receives the model's selection object, which ErstelleAntrag reads its selected IDs
            // from.
            filter.AddComponentParameter(26, "MOFModell", mModell.MFModell);
            filter.AddComponentParameter(27, "Class", "tsz-mitarbeiter-filter-container");
            filter.CloseComponent();

            filter.OpenElement(29, "div");
            filter.AddAttribute(30, "class", "col-auto d-flex flex-column justify-content-center");

            filter.OpenElement(31, "div");
            filter.AddAttribute(32, "class", "d-flex flex-column flex-sm-row gap-sm-3");
            // Each checkbox appears only when the model says that option is available, so a row
            // can hold zero, one or two boxes.
            if (mModell.ArbeitszeitmodellAnzeigenMöglich)
            {
                filter.OpenElement(33, "div");
                filter.AddAttribute(34, "class", "col-6 text-nowrap");
                filter.OpenComponent<MudCheckBox<bool>>(35);
                filter.AddComponentParameter(36, "Label", mTSZStrings["Arbeitszeitmodell anzeigen"]);
                filter.AddComponentParameter(37, "Value", mModell.ArbeitszeitmodellAnzeigen);
                // Writing the flag back into the model completes the two-way binding, and the
                // EventCallback re-renders the page so Value shows the new state.
                filter.AddComponentParameter(38, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => mModell.ArbeitszeitmodellAnzeigen = wert));
                filter.CloseComponent();
                filter.CloseElement();
            }
            if (mModell.BuchungenAnzeigenMöglich)
            {
                filter.OpenElement(39, "div");
                filter.AddAttribute(40, "class", "col-6 text-nowrap");
                filter.OpenComponent<MudCheckBox<bool>>(41);
                filter.AddComponentParameter(42, "Label", mTSZStrings["Buchungen anzeigen"]);
                filter.AddComponentParameter(43, "Value", mModell.BuchungenAnzeigen);
                filter.AddComponentParameter(44, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => mModell.BuchungenAnzeigen = wert));
                filter.CloseComponent();
                filter.CloseElement();
            }
            filter.CloseElement();

            filter.OpenElement(46, "div");
            filter.AddAttribute(47, "class", "d-flex flex-column flex-sm-row gap-sm-3");
            // Same pattern as the row above: two optional checkboxes that write their flag back
            // into the model.
            if (mModell.BuchungsstatusAnzeigenMöglich)
            {
                filter.OpenElement(48, "div");
                filter.AddAttribute(49, "class", "col-6 text-nowrap");
                filter.OpenComponent<MudCheckBox<bool>>(50);
                filter.AddComponentParameter(51, "Label", mTSZStrings["Buchungsstatus anzeigen"]);
                filter.AddComponentParameter(52, "Value", mModell.BuchungsstatusAnzeigen);
                filter.AddComponentParameter(53, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => mModell.BuchungsstatusAnzeigen = wert));
                filter.CloseComponent();
                filter.CloseElement();
            }
            if (mModell.FeiertageAnzeigenMöglich)
            {
                filter.OpenElement(54, "div");
                filter.AddAttribute(55, "class", "col-6 text-nowrap");
                filter.OpenComponent<MudCheckBox<bool>>(56);
                filter.AddComponentParameter(57, "Label", mTSZStrings["Feiertage anzeigen"]);
                filter.AddComponentParameter(58, "Value", mModell.FeiertageAnzeigen);
                filter.AddComponentParameter(59, "ValueChanged", EventCallback.Factory.Create<bool>(this, wert => mModell.FeiertageAnzeigen = wert));
                filter.CloseComponent();
                filter.CloseElement();
            }
            filter.CloseElement();

            filter.CloseElement();
        }));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(60, "div");
        // Only this last section gets the fill-space and vertical-scrollbar classes, so a long
        // table scrolls inside it while the command and filter panels above stay in place.
        builder.AddAttribute(61, "class", "col tsz-platz-auffüllen tsz-VertikaleScrollbar");
        builder.OpenComponent<BuchungsübersichtTabelle>(62);
        // The table gets its own sub-model from the page model and renders only from that.
        builder.AddComponentParameter(63, "BÜTModell", mModell.BÜTModell);
        builder.CloseComponent();
        builder.CloseElement();
    }

}
