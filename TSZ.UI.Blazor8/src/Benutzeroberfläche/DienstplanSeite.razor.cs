/*
 * Page model for the Dienstplan list. It loads plans from a fresh DB context, filtered by the
 * active/inactive/all status selector, then raises Geändert so the page re-renders. It supplies
 * row colours, text contrast classes and a text search predicate. The detail and duplicate actions
 * open DienstplanDetailDialog with its own model and reload the list unless the dialog is
 * cancelled. Delete and activate ask for confirmation, save through this model's context and
 * reload. The status filter's Aktualisiere event and the constructor both trigger a load.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System.Data.Entity;
using System.Drawing;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Dienstpläne;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Color = MudBlazor.Color;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

public class DienstpläneSeiteModell : IDisposable
{
    // FELDER ******************************************************************
    private readonly TSZKontext mKontext;
    private TSZStrings mStrings;
    private IDialogService mDialogService;
    private FortschrittService mFortschrittService;
    /// <summary>
    /// Replaced on each reload. The plans in Dienstpläne are loaded through the current context,
    /// and delete and activate save through it, so they act on those same entities.
    /// </summary>
    private TSZDB mDB;

    // EIGENSCHAFTEN ***********************************************************
    public string SucheText { get; set; } = string.Empty;

    public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; private set; }

    public event Action? Geändert;

    public List<TPlantagStamm> Dienstpläne { get; private set;  } = new List<TPlantagStamm>();

    // KONSTRUKTOR   ***********************************************************
    public DienstpläneSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
    {
        mKontext = pKontext;
        mStrings = pStrings;
        mDialogService = pDialogService;
        mFortschrittService = pFortschrittService;
        mDB = TSZDBFunktionen.NeueDBZumÄndern();

        StatusFilterModell = new StatusAktivInaktivAlleFilterModell(pStrings);
        // Subscribed before the first load, so every later change of the status selection reloads
        // the list.
        StatusFilterModell.Aktualisiere += AktualisiereDienstpläne;

        AktualisiereDienstpläne();
    }

    // METHODEN ****************************************************************

    public void ButtonAktualisieren()
    {
        // A fresh context is used for refreshing permissions; AktualisiereDienstpläne then creates
        // another one for the list.
        mDB = TSZDBFunktionen.NeueDBZumÄndern();
        mKontext.AktualisiereBerechtigungen(mDB);
        AktualisiereDienstpläne();
    }

    public void AktualisiereDienstpläne()
    {
        // The returned task is not awaited; loading continues synchronously right after the call.
        mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);

        mDB = TSZDBFunktionen.NeueDBZumÄndern();
        // LiefereStatusAusEnum turns the selection into the query's nullable filter: null for all,
        // true for active only, false for inactive only.
        Dienstpläne = TSZDBEx.SuchePlantagStamm(pDB: mDB,
                                                pAktiv: LiefereStatusAusEnum(StatusFilterModell.SelektierterStatus));

        Geändert?.Invoke();
    }

    public bool IstDienstplanAktiv(TPlantagStamm pDienstplan)
    {
        return pDienstplan.Aktiv;
    }

    public string LiefereZeilenStil(TPlantagStamm pDienstplan, int pIndex)
    {
        // Active rows take the plan's own colour. Inactive rows use the theme's disabled-text
        // colour, whatever colour the plan has.
        if (pDienstplan.Aktiv)
        {
            var farbCode = IconLogik.KonvertiereArgbToHtmlFarbcode(pDienstplan.FarbCode);
            return $"background-color: {farbCode}";
        }
        else
        {
            return "background-color: var(--mud-palette-text-disabled);";
        }
    }

    public string LiefereCSSKlasse(TPlantagStamm pDienstplan, int pIndex)
    {
        if (pDienstplan.Aktiv == false)
        {
            return "tsz-dienstplaene-text-dunkel";
        }
        else
        {
            // Light backgrounds get dark text and dark backgrounds get light text. Inactive rows
            // always get dark text to match their grey background.
            var farbeHell = FarbeIstHell(System.Drawing.Color.FromArgb(pDienstplan.FarbCode));
            var css = (string?)null;
            if (farbeHell) { css = "tsz-dienstplaene-text-dunkel"; }
            else { css = "tsz-dienstplaene-text-hell"; }
            return css;
        }
    }

    public async void DienstplanDetailDialogAnzeigen(TPlantagStamm? pDienstplan)
    {
        // A null row gives a null ID, so the dialog creates a new plan. The dialog saves through
        // its own context, hence the reload here.
        var modell = new DienstplanDetailDialogModell(pKontext: mKontext, pStrings: mStrings, pDienstplanId: pDienstplan?.id);
        var result = await Dialoge.ÖffneDialog<DienstplanDetailDialog, DienstplanDetailDialogModell>(mDialogService, x => x.DetailModell, modell);

        if (result.Canceled) { return; }
        AktualisiereDienstpläne();
    }

    public async void LöscheDienstplan(TPlantagStamm pDienstplan)
    {
        // The localized question's placeholder is filled with the plan's combined Kürzel and name.
        var text = String.Format(mStrings["DienstplanLöschenFrage"], pDienstplan._KürzelBezeichnung);
        var result = await Dialoge.ZeigeBestätigungDialog(pDialogService: mDialogService,
                                                          pText: text,
                                                          pAbbrechenBtnText: mStrings["Abbrechen"],
                                                          pBestätigenBtnText: mStrings["Löschen"],
                                                          pBestätigenBtnFarbe: Color.Error,
                                                          pIstCancel: true);
        
        if (result.Canceled) { return; }
        DienstplanLöschen(pDienstplan);
        this.AktualisiereDienstpläne();
    }

    public async void DienstplanAktivieren(TPlantagStamm pDienstplan)
    {
        // Only inactive plans are handled; for an active plan the call does nothing.
        if (pDienstplan.Aktiv == false)
        {
            var text = String.Format(mStrings["DienstplanAktivierenFrage"], pDienstplan._KürzelBezeichnung);
            var result = await Dialoge.ZeigeBestätigungDialog(pDialogService: mDialogService,
                                                              pText: text,
                                                              pAbbrechenBtnText: mStrings["Abbrechen"],
                                                              pBestätigenBtnText: mStrings["Aktivieren"],
                                                              pBestätigenBtnFarbe: Color.Error,
                                                              pIstCancel: true);
            
            if (result.Canceled) { return; }
            AktiviereDienstplan(pDienstplan);
            AktualisiereDienstpläne();
        }
    }

    public async void DienstplanDuplizieren(TPlantagStamm pDienstplan)
    {
        // The dialog works on a copy made in its own context; the source plan is left unchanged.
        var modell = new DienstplanDetailDialogModell(pKontext: mKontext, pStrings: mStrings, pDienstplanId: pDienstplan.id, pDuplizieren: true);
        var result = await Dialoge.ÖffneDialog<DienstplanDetailDialog, DienstplanDetailDialogModell>(mDialogService, x => x.DetailModell, modell);

        if (result.Canceled) { return; }
        AktualisiereDienstpläne();
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        mDB?.Dispose();
    }

    // private METHODEN ********************************************************
    private void DienstplanLöschen(TPlantagStamm pDienstplan)
    {
        // The plan must come from Dienstpläne, so that it is tracked by mDB, the context that is
        // saved here.
        BcPlanung.Lösche(mDB, pDienstplan);
        BcTSZDB.Speichere(mDB, mKontext.GD, true);
    }

    private void AktiviereDienstplan(TPlantagStamm pDienstplan)
    {
        // The change is made on the tracked entity, and saving mDB persists it.
        pDienstplan.Aktiv = true;
        BcTSZDB.Speichere(mDB, mKontext.GD, true);
    }

    private bool? LiefereStatusAusEnum(AktivInaktivAlleStatus pSelektierterStatus)
    {
        switch (pSelektierterStatus)
        {
            case AktivInaktivAlleStatus.Alle: return null;
            case AktivInaktivAlleStatus.Aktive: return true;
            case AktivInaktivAlleStatus.Inaktive: return false;
            // Any enum value outside the three handled ones throws.
            default: throw new NotImplementedException();
        }
    }

    internal bool SucheFilter(TPlantagStamm pDienstplan)
    {
        // A null row never matches; a blank or whitespace search matches every row.
        if (pDienstplan is null) { return false; }
        if (String.IsNullOrWhiteSpace(SucheText)) { return true; }

        // Case-insensitive substring match against name, Kürzel, org-unit name and rule name; for
        // example, "früh" matches a plan named "Frühdienst". A missing org unit or rule counts as
        // no match.
        if (pDienstplan.Bezeichnung.Contains(SucheText, StringComparison.OrdinalIgnoreCase)) { return true; }
        if (pDienstplan.Kürzel.Contains(SucheText, StringComparison.OrdinalIgnoreCase)) { return true; }
        if (pDienstplan.OrgEinheit?.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) { return true; }
        if (pDienstplan.TagesAZRegel?.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false) { return true; }
        return false;
    }
}
