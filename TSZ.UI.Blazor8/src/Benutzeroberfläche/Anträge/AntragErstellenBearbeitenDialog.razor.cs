/*
 * Code-behind for a MudBlazor dialog that creates an Antrag. The static ÖffneDialog builds the
 * model from the context and the optional employee and org-unit preselections, then passes it to a
 * shared dialog helper. Bestätigen closes the dialog with Ok(true) only when the model reports
 * that the Antrag was created. Abbrechen cancels it.
 */
using System;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using TSZ.BusinessLogik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein;
using TSZ.UI.Blazor8.Logik;
using static TSZ.UI.Blazor8.Logik.UIKonstanten;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anträge;

public partial class AntragErstellenBearbeitenDialog
{
    /// <summary>
    /// Supplied by the hosting MudBlazor dialog; both button handlers dereference it with !, so the
    /// component must be shown as a dialog.
    /// </summary>
    [CascadingParameter]
    IMudDialogInstance? MudDialog { get; set; }

    [Parameter]
    public AntragErstellenBearbeitenDialogModell? AEBModell { get; set; }

    [Inject]
    private TSZKontext mKontext { get; set; } = null!;

    [Inject]
    private TSZStrings Strings { get; set; } = null!;

    /// <summary>
    /// Button Bestätigen
    /// </summary>
    public void Bestätigen()
    {
        var lAntragErstellt = AEBModell!.ErstelleAntrag();
        // When creation returns false, the dialog stays open and no result is returned.
        if (lAntragErstellt)
        {
            MudDialog!.Close(DialogResult.Ok(true));
        }
    }

    public void Abbrechen()
    {
        MudDialog!.Cancel();
    }

    public static async Task ÖffneDialog(IDialogService pDialogService, 
        TSZKontext pTSZKontext, 
        TSZStrings pStrings, 
        Guid? pSelektiereMitarbeiter, 
        Guid? pSelektiereOrgeinheitID)
    {
       var lAEBModell = new AntragErstellenBearbeitenDialogModell(pTSZKontext, pSelektiereMitarbeiter, pSelektiereOrgeinheitID);

       // The selector tells the helper which parameter of the dialog receives lAEBModell.
       await Logik.Dialoge.ÖffneDialog<AntragErstellenBearbeitenDialog, AntragErstellenBearbeitenDialogModell>(pDialogService,
                                                                                                               x => x.AEBModell!,
                                                                                                               lAEBModell);
    }
}
