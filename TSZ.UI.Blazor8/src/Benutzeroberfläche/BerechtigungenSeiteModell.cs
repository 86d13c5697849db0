/*
 * Serves a page that lists permission sets. It keeps a list sorted by name, loaded from a context
 * it owns, and offers search filtering, deletion with confirmation, detail dialogs for editing and
 * duplicating, and row helpers for request types. Each reload disposes the held context, opens a
 * new one, sorts the result and raises Geändert. Deletion runs on its own short-lived context,
 * which is saved and disposed inside LöscheBerechtigung.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;

using MudBlazor;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;

using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.Benutzeroberfläche.Berechtigungen;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

public class BerechtigungenSeiteModell : IDisposable
{
    // ***
    // *** Events
    // ***

    public event Action? Geändert;

    // ***
    // *** Properties
    // ***

    public bool IstBerechtigungInGebrauch(TBerechtigung pBerechtigung) => pBerechtigung.WirdNochVerwendet();

    /// <summary>
    /// Rebuilt and sorted by Name on every reload; it is replaced as a whole.
    /// </summary>
    public List<TBerechtigung> Berechtigungen { get; private set; } = [];

    /// <summary>
    /// Read-only context behind the listed entities; it is swapped on every reload and released in
    /// Dispose.
    /// </summary>
    private TSZDB? mDB;

    public string SucheText { get; set; } = string.Empty;

    // ***
    // *** private Funktionen
    // ***

    private readonly TSZKontext mKontext;
    private TSZStrings Strings;

    private IDialogService mDialogService;
    private Benutzeroberfläche.Allgemein.Fortschritt.FortschrittService mFortschrittService;

    public BerechtigungenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, Benutzeroberfläche.Allgemein.Fortschritt.FortschrittService pFortschrittService)
    {
        this.mKontext = pKontext;
        this.Strings = pStrings;

        mDialogService = pDialogService;
        mFortschrittService = pFortschrittService;
        mDB = TSZDBFunktionen.NeueDB();

        AktualisiereBerechtigungen();
    }

    /// <summary>
    /// Relies on the ordering of the enum: true when the Personal right is MitarbeiterAufListe or
    /// any higher value.
    /// </summary>
    public bool HatBerechtigung => mKontext.Berechtigungen.Personal >= Berechtigung.RechtAufPersonal.MitarbeiterAufListe;

    /// <summary>
    /// Refreshes the context permissions on a fresh context first; the list reload that follows
    /// replaces that context again.
    /// </summary>
    public void ButtonAktualisieren()
    {
        mDB?.Dispose();
        mDB = TSZDBFunktionen.NeueDB();
        mKontext.AktualisiereBerechtigungen(mDB);

        AktualisiereBerechtigungen();
    }

    public void AktualisiereBerechtigungen()
    {
        mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);

        mDB?.Dispose();
        mDB = TSZDBFunktionen.NeueDB();
        // Sorting uses the default string comparison on Name, e.g. "Admin" is listed before
        // "Buchhaltung".
        Berechtigungen = TSZDBEx.SucheBerechtigungen(mDB, default).OrderBy(b => b.Name).ToList();
        
        Geändert?.Invoke();
    }

    /// <summary>
    /// Only unused permissions get a confirmation and deletion. A permission still in use goes
    /// straight to the reload without any message, while cancelling returns without reloading.
    /// </summary>
    public async void BerechtigungLöschen(TBerechtigung pBerechtigung)
    {
        if (pBerechtigung.WirdNochVerwendet() == false)
        {
            var Resultat = await Dialoge.ZeigeBestätigungDialog(mDialogService, 
                Strings["BerechtigungLöschenFrage"], Strings["Abbrechen"], Strings["Löschen"], Color.Error, true, default);
            
            if (Resultat.Canceled)
            {
                return;
            }

            LöscheBerechtigung(pBerechtigung.Id);
        }

        AktualisiereBerechtigungen();
    }

    /// <summary>
    /// A null permission passes a null id to the detail model; the list is reloaded only when the
    /// dialog is confirmed.
    /// </summary>
    public async void BerechtigungsDetailDialogAnzeigen(TBerechtigung? pBerechtigung)
    {
        // erstelle das Modell
        var Modell = new BerechtigungsDetailModell(mKontext, Strings, pBerechtigung?.Id);

        // zeige den Dialog an
        var Resultat = await Dialoge.ÖffneDialog<BerechtigungsDetailDialog, BerechtigungsDetailModell>(
            mDialogService, x => x.DetailModell, Modell);

        // Prüfen, ob abgebrochen wurde
        if (Resultat.Canceled)
        {
            return;
        }

        AktualisiereBerechtigungen();
    }

    /// <summary>
    /// Calls DupliziereBerechtigung on the page context, then opens the detail dialog with the
    /// original's Id and true. The list is reloaded only after confirmation.
    /// </summary>
    public async void BerechtigungDuplizieren(TBerechtigung pBerechtigung)
    {
        var Berechtigung = BcBerechtigungen.DupliziereBerechtigung(mDB!, pBerechtigung);

        // erstelle das Modell
        var Modell = new BerechtigungsDetailModell(mKontext, Strings, pBerechtigung.Id, true);

        // zeige den Dialog an
        var Resultat = await Dialoge.ÖffneDialog<BerechtigungsDetailDialog, BerechtigungsDetailModell>(
            mDialogService, x => x.DetailModell, Modell);

        // Prüfen, ob abgebrochen wurde
        if (Resultat.Canceled)
        {
            return;
        }

        AktualisiereBerechtigungen();
    }

    /// <summary>
    /// Active request types get no extra style; inactive ones are shown bold and italic.
    /// </summary>
    public string LiefereZeilenStil(TAntragsArt pAntragsart, int pIndex)
    {
        if (pAntragsart.Aktiv == true)
        {
            return string.Empty;
        }

        return "font-weight: bold;font-style: italic;";
    }

    public bool IstAntragsartAktiv(TAntragsArt pAntragsart) => pAntragsart.Aktiv;

    /// <summary>
    /// Releases the last page context.
    /// </summary>
    public void Dispose()
    {
        mDB?.Dispose();
    }

    // ***
    // *** private Funktionen
    // ***

    private void LöscheBerechtigung(Guid pBerechtigungId)
    {
        // Looks up the permission by id in this separate context, deletes it and saves with the
        // user data from mKontext, so the page context is never written.
        using (var DB = TSZDBFunktionen.NeueDBZumÄndern())
        {
            var Berechtigung = DB.tBerechtigung.Find(pBerechtigungId);
            
            // Berechtigung löschen
            BcBerechtigungen.Lösche(DB, Berechtigung);
            
            // Änderungen speichern
            BcTSZDB.Speichere(DB, mKontext.GD, true);
        }
    }

    /// <summary>
    /// Überprüft, ob ein Berechtigung auf das Suchwort passt
    /// </summary>
    internal bool SucheFilter(TBerechtigung pBerechtigung)
    {
        // A null permission never matches. A blank search matches everything; otherwise Name must
        // contain the text, ignoring case.
        if (pBerechtigung == null)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(SucheText))
        {
            return true;
        }

        if (pBerechtigung.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        return false;
    }
}
