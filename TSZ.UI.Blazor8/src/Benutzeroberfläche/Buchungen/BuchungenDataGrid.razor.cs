/*
 * Code-behind for a grid of bookings that is bound two-way to a BuchungenDataGridModell. On
 * initialization it subscribes to the model's Geändert event and answers each change by raising
 * BEDGModellChanged with the same model instance, so the parent component sees the update. For
 * each booking row it builds a list of split-button menu items. Each item pairs a localized label
 * and SVG icon markup with one of the model's can-execute checks and one of its actions, bound to
 * that row's booking.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BefehlsPanel;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.SplitButton;
using TSZ.UI.Blazor8.Benutzeroberfläche.Zeiteinträge;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen;

public partial class BuchungenDataGrid
{
    //Felder
    [Inject] private TSZStrings Strings { get; set; } = default!;

    //Parameter
    [Parameter]
    public BuchungenDataGridModell BEDGModell { get; set; } = default!;

    [Parameter]
    public EventCallback<BuchungenDataGridModell> BEDGModellChanged { get; set; }


    //Wird verwendet, um TwoWayBinding für die Klasse zu nutzen
    private void DataGridModellGeändert()
    {
        // The returned task is not awaited, so this handler returns before the parent's callback
        // has finished.
        this.BEDGModellChanged.InvokeAsync(this.BEDGModell);
    }

    /// <summary>
    /// BEDGModell must already be assigned by the parent here; a null model would throw at the
    /// subscription.
    /// </summary>
    protected override void OnInitialized()
    {
        //muss abonniert werden, damit Seite aktualisiert wird!
        this.BEDGModell.Geändert += this.DataGridModellGeändert;
    }


    /// <summary>
    /// Builds a new list on every call, with each item's Value set to pBuchung so the click
    /// callback receives that row's booking. Creating each EventCallback with this as receiver
    /// makes Blazor re-render this component after the model's handler runs.
    /// </summary>
    private List<SplitButtonItem<TBuchung>> ErzeugeSplittButtonItems(TBuchung pBuchung, bool pBearbeitenEinfügen)
    {
        // Whether an entry is usable is decided per booking by its CanExecute predicate from the
        // model, not by leaving the entry out of the list.
        List<SplitButtonItem<TBuchung>> LaListe = new()
        {
            new SplitButtonItem<TBuchung>
            {
                // Strings looks up the label by its German key; Icon holds raw SVG path markup.
                Text = Strings["Visieren"],
                Icon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M9 16.17L4.83 12l-1.42 1.41L9 19 21 7l-1.41-1.41L9 16.17z\"/>",
                CanExecute = this.BEDGModell.BuchungKannVisiertWerden,
                OnClick = EventCallback.Factory.Create<TBuchung>(this, this.BEDGModell.BuchungVisieren),
                Value = pBuchung
            },
            new SplitButtonItem<TBuchung>
            {
                Text = Strings["Deaktivieren"],
                Icon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zM19 4h-3.5l-1-1h-5l-1 1H5v2h14V4z\"/>",
                CanExecute = this.BEDGModell.BuchungKannDeaktiviertWerden,
                OnClick = EventCallback.Factory.Create<TBuchung>(this, this.BEDGModell.BuchungDeaktivierenDialogAnzeigen),
                Value = pBuchung
            },
            new SplitButtonItem<TBuchung>
            {
                Text = Strings["Aktivieren"],
                Icon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M19 4h-3.5l-1-1h-5l-1 1H5v2h14zM6 7v12c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6zm8 7v4h-4v-4H8l4-4 4 4h-2z\"/>",
                CanExecute = this.BEDGModell.BuchungKannReaktiviertWerden,
                OnClick = EventCallback.Factory.Create<TBuchung>(this, this.BEDGModell.BuchungReaktivieren),
                Value = pBuchung
            },
            new SplitButtonItem<TBuchung>
            {
                Text = Strings["Duplizieren"],
                Icon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M16 1H4c-1.1 0-2 .9-2 2v14h2V3h12V1zm-1 4l6 6v10c0 1.1-.9 2-2 2H7.99C6.89 23 6 22.1 6 21l.01-14c0-1.1.89-2 1.99-2h7zm-1 7h5.5L14 6.5V12z\"/>",
                CanExecute = this.BEDGModell.BuchungKannDupliziertWerden,
                OnClick = EventCallback.Factory.Create<TBuchung>(this, this.BEDGModell.BuchungDuplizierenDialogAnzeigen),
                Value = pBuchung
            },
            new SplitButtonItem<TBuchung>
            {
                Text = Strings["Endgültig löschen"],
                Icon = "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M6 19c0 1.1.9 2 2 2h8c1.1 0 2-.9 2-2V7H6v12zm2.46-7.12l1.41-1.41L12 12.59l2.12-2.12 1.41 1.41L13.41 14l2.12 2.12-1.41 1.41L12 15.41l-2.12 2.12-1.41-1.41L10.59 14l-2.13-2.12zM15.5 4l-1-1h-5l-1 1H5v2h14V4z\"/>",
                CanExecute = this.BEDGModell.BuchungKannGelöschtWerden,
                OnClick = EventCallback.Factory.Create<TBuchung>(this, this.BEDGModell.BuchungEndgültigLöschenDialogAnzeigen),
                Value = pBuchung
            },
        };

        // Inserting at index 0 places Bearbeiten ahead of the five items above. The final order is
        // Bearbeiten, Visieren, Deaktivieren, Aktivieren, Duplizieren, Endgültig löschen.
        LaListe.Insert(0, new SplitButtonItem<TBuchung>
        {
            Text = Strings["Bearbeiten"],
            Icon = "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M14.06 9.02l.92.92L5.92 19H5v-.92l9.06-9.06M17.66 3c-.25 0-.51.1-.7.29l-1.83 1.83 3.75 3.75 1.83-1.83c.39-.39.39-1.02 0-1.41l-2.34-2.34c-.2-.2-.45-.29-.71-.29zm-3.6 3.19L3 17.25V21h3.75L17.81 9.94l-3.75-3.75z\"/>",
            CanExecute = this.BEDGModell.BuchungKannBearbeitetWerden,
            OnClick = EventCallback.Factory.Create<TBuchung>(this, this.BEDGModell.BuchungBearbeitenDialogAnzeigen),
            Value = pBuchung
        });

        // Always six items, whatever state the booking is in.
        return LaListe;
    }

    public void BuchungReaktivieren(TBuchung pBuchung)
    {

    }


}
