using  Cytanex.TimeSafeZeiterfassung.Common.Daten;
using  Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using  Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using  MudBlazor;
using  System;
using  System.Collections.Generic;
using  System.Linq;
using  System.Threading.Tasks;
using  TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog;
using  TSZ.UI.Blazor8.Logik;


#nullable enable

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

// Modell für ein grid von Mitarbeitern
public class MitarbeiterGridModell : IDisposable
{
    // Benachrichtigung für direkte änderungen im Modell
    public event Action? Geändert;
    // Benachrichtigung für änderungen nach Filterung (da hier kein Reload in DB passiert), dieses muss ausgelöst werden von Daten Grid
    public event Action? FilterEinstellungenGeändert;
    // Sprachetexte
    public TSZStrings Strings { get; private set; }
    // Kontext
    private TSZKontext mKontext;

    // aktuelle Mitarbeiter
    internal List<TBenutzer> Mitarbeiter { get; private set; } = new List<TBenutzer>();

    // DB Data
    private TSZDB mDB;
    // DialogeService
    private IDialogService mDialogService;

    // Suche
    public string SucheText { get; set; } = string.Empty;
    // Status (Aktiv, Inaktiv oder Alle)
    public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; private set; }
    // DataGrid
    internal MudDataGrid<TBenutzer> DataGrid { get; set; } = new();

    // konstruktor
    public MitarbeiterGridModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, AktivInaktivAlleStatus pMitarbeiterStatus)
    {
        // The page model passes its own context, so dialogs opened here act for the same signed-in
        // user and licence.
        mKontext = pKontext;

        // Held publicly so the grid markup can read localized texts through this model.
        Strings = pStrings;
        // eine neue Datenbank verbindung
        mDB = TSZDBFunktionen.NeueDB();
        // Dialog Service nehmen
        mDialogService = pDialogService;

        // einen status filter modell erzeugen
        this.StatusFilterModell = new StatusAktivInaktivAlleFilterModell(pStrings);
        // den status filter setzen
        this.StatusFilterModell.SelektierterStatus = pMitarbeiterStatus;
        // Status Filter Änderungen weitergeben, damit das DataGrid aktualisiert wird.
        this.StatusFilterModell.Aktualisiere += AktualisiereNachFilterÄnderungen;
    }
    // Detail Dialog anzeigen
    internal async void DetailDialogAnzeigen(TBenutzer pMitarbeiter)
    {

        // Dialog Optionen
        var lOptions = new DialogOptions { CloseOnEscapeKey = true };
        // ein MitarbeiterDialogModell mit MitarbeiterID erstellen
        var lDialogModell = new MitarbeiterDialogModell(mKontext, Strings, mDialogService, pMitarbeiter.Id);
        // Den Dialog mit dem Modell öffnen
		var lResult = await mDialogService.ÖffneDialog<MitarbeiterDialog, 
			MitarbeiterDialogModell>(x => 
				x.MAModell, lDialogModell);

		// wenn der Dialog canceled, tue nichts
		if (lResult!.Canceled)
		{
			// A cancelled dialog saved nothing, so the tracked entity and its collections stay as
			// they are.
			return;
		}
        // den Mitarbeiter wieder aktualisieren
                    AktualisiereMitarbeiter(pMitarbeiter);

        // den MitarbeiterSeiteModell benachrichtigen, das Ändern aufgetreten ist.
        Geändert?.Invoke();
    }
    
    // privat - aktualisiert einen Mitarbeiter nach Änderung
    private void AktualisiereMitarbeiter(TBenutzer pMitarbeiter)
    {
        // Mitarbeiter neu laden
        mDB.Entry(pMitarbeiter).Reload();

        // Arbeitszeitmodelle reloaden
        foreach (var lArbeitszeitModell in pMitarbeiter!.ArbeitszeitModelle)
        {
            // Reload only refreshes the scalar values of the employee, so each loaded work-time
            // model is reloaded on its own to show edits from the dialog.
            mDB.Entry(lArbeitszeitModell).Reload();
        }
        // Abschlüsse laden
        foreach (var lAbschluss in pMitarbeiter.Abschlüsse)
        {
            // Closings are reloaded for the same reason; items added or removed in the dialog are
            // not picked up, only those already in the collection.
            mDB.Entry(lAbschluss).Reload();
        }
    }
    // Sucht die einzelnen Werte von Mitarbeitern
    internal bool SucheFilter(TBenutzer pMitarbeiter)
    {
        // Benutzer ist null
        if (pMitarbeiter is null)
        {
            // The grid can hand over null rows; these are never shown.
            return false;
        }
        // es wurde nichts gesucht alle anzeigen
        if (string.IsNullOrWhiteSpace(SucheText))
        {
            // An empty or whitespace-only search shows every row, so clearing the box restores the
            // full list.
            return true;
        }
        // Vorname enthält Text
        if (pMitarbeiter.Vorname?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Nachname enthält Text
        if (pMitarbeiter.Nachname?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // org Einheit enthält Text
        if (pMitarbeiter._Orgeinheiten?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            // Matches the precomputed text of the organisational units, so a search hits the main
            // unit and further units alike.
            return true;
        }
        // kostenstelle enthält Text
        if (pMitarbeiter.TKostenstelle?.Bezeichnung.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            // A missing cost centre counts as no match; the description itself is read without a
            // null check.
            return true;
        }
        // funktion enthält Text
        if (pMitarbeiter.Funktion?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // personalnummer enthält Text
        if (pMitarbeiter.PersonalNummer?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // kartennummer enthält Text
        if (pMitarbeiter.GeräteKartenNr?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Webbenutzer enthält Text
        if (pMitarbeiter.WebBenutzerName?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // E-Mail enthält Text
        if (pMitarbeiter.EMailAdresse?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Berechtigung enthält Text
        if (pMitarbeiter.TBerechtigung?.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            // A missing permission counts as no match; the permission name is read without a null
            // check.
            return true;
        }
        // AHV-Nummer enthält Text
        if (pMitarbeiter.AHVNummer?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Telefon Dirket enthält Text
        if (pMitarbeiter.TelefonDirekt?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Telefon intern enthält Text
        if (pMitarbeiter.TelefonIntern?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Telefon mobil enthält Text
        if (pMitarbeiter.TelefonMobil?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Telefon privat enthält Text
        if (pMitarbeiter.TelefonPrivat?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Adresse enthält Text
        if (pMitarbeiter.Adresse?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // Notizen enthält Text
        if (pMitarbeiter.Notizen?.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
        {
            return true;
        }
        // All checks are case-insensitive substring matches; a row is hidden only when no field
        // contains the search text.
        return false;
    }

    // es müssen Mitarbeiter aktualisiert werden
    internal void Aktualisieren()
    {
        // Only notifies listeners; the grid reloads nothing from the database here.
        Geändert?.Invoke();
    }
    // es müssen Mitarbeiter aktualisiert werden nach Änderungen am Filter
    internal void AktualisiereNachFilterÄnderungen()
    {
        // Raised when the status filter changes; the page model listens and reloads from the
        // database, because the active or inactive choice is part of the query.
        FilterEinstellungenGeändert?.Invoke();
    }


    // Mitarbeiter deaktivieren
    internal async void MitarbeiterDeaktivieren(TBenutzer pMitarbeiter)
    {
        // Bestätigung anfordern
        var lResult = await mDialogService.ZeigeBestätigungDialog
            (Strings["MitarbeiterDeaktivierenFrage"],
                    Strings["Abbrechen"], Strings["Deaktivieren"], Color.Error, true, null);

        // The confirm dialog is set to be cancelled unless the user picks deactivate, so only an
        // explicit choice changes data.
        if (lResult!.Canceled)
        {
            // Nothing is written when the user backs out.
            return;
        }

        // Deaktivieren
        SchalteMitarbeiterAktivUm(pMitarbeiter.Id);
        // mitarbeiter aktualisieren
        AktualisiereMitarbeiter(pMitarbeiter);
        // Aktualisieren
        Aktualisieren();
    }
    // Mitarbeiter aktivieren
    internal void MitarbeiterAktivieren(TBenutzer pMitarbeiter)
    {
        // Aktiv umschalten: der inaktive Mitarbeiter wird aktiv
        SchalteMitarbeiterAktivUm(pMitarbeiter.Id);
        // mitarbeiter aktualisieren
        AktualisiereMitarbeiter(pMitarbeiter);
        // Aktualisieren
        Aktualisieren();
    }
    // dupliziert einen Mitarbeiter
    internal async void MitarbeiterDuplizieren(TBenutzer pMitarbeiter)
    {
        // Copying creates a new employee, so the licence limit is checked before the dialog opens.
        if (!await IstNeuerMitarbeiterMöglich())
        {
            // The limit dialog was already shown, so the method just stops.
            return;
        }

        // ein MitarbeiterDialogModell mit MitarbeiterID erstellen
        var lDialogModell = new MitarbeiterDialogModell(mKontext, Strings, mDialogService, pMitarbeiter.Id, true);
        // Geändert benachrichtigung hinzufügen, damit das DataGrid aktualisiert wird.
        lDialogModell.Geändert += Aktualisieren;
        // Den Dialog mit dem Modell öffnen
		var lResult = await mDialogService.ÖffneDialog<MitarbeiterDialog, 
			MitarbeiterDialogModell>(x => 
				x.MAModell, lDialogModell);
        // wenn der Dialog canceled, tue nichts
        if (lResult!.Canceled)
        {
            // Nothing was saved when cancelled, so no reload is needed.
            return;
        }
        // Filter Änderungen melden, damit neu geladen wird
        AktualisiereNachFilterÄnderungen();
    }
    #region Utility
    // ist ein neuer Mitarbeiter registrierbar?
    public async Task<bool> IstNeuerMitarbeiterMöglich()
    {
        // Number of users the licence allows.
        var lAnzahlLizenzen = mKontext.GD.Lizenz.AnzahlUser;
        // Only active employees count toward the limit, so deactivating someone frees a place.
        int lAnzahlMitarbeiter = BcMitarbeiter.AnzahlAktiveMitarbeiter(mDB);
        // Strictly less: with 10 licences and 10 active employees no new one is allowed, with 9 it
        // is.
        if (lAnzahlMitarbeiter < lAnzahlLizenzen)
        {
            // Below the limit, no dialog is shown.
            return true;
        }
        // Shows the limit message with only an OK button; its result is ignored.
        await mDialogService.ZeigeBestätigungDialog(Strings!["MitarbeiterMaxAnzahlErreicht"],
            "", "OK", Color.Default, false, Strings!["MitarbeiterMaxAnzahlErreichtInfo"]);
        // Callers must stop creating the employee on false.
        return false;
    }
    #endregion
    // Methode zum Badge drucken
    public async void BadgeKartenDrucken(TBenutzer pMitarbeiter)
    {
        // The card report takes a list, so one employee is wrapped in a single-item list.
        var lListe = new List<TBenutzer> { pMitarbeiter };
        // Builds the printable badge layout for this one employee.
        var lBericht = FacBerichte.LiefereKartendruck(lListe, mKontext.GD);
        // Shows the badge report in a dialog where it can be printed.
        await BerichtAnzeige.ZeigeBerichtAlsDialog(lBericht, mDialogService);
    }

    // Liefert die tatsächlich sichtbaren Mitarbeiter - damit der Export auch mit dem Filter funktioniert.
    internal List<TBenutzer> LiefereSichtbareBenutzer()
    {
		// Liefert nur die angezeigten Elemente - alle Filter von MudDataGrid
		return DataGrid.FilteredItems.ToList();
	}

    // deaktiviert einen Mitarbeiter
    private void SchalteMitarbeiterAktivUm(Guid pMitarbeiterId)
    {
        // Zu ändern
        using (var lDB = TSZDBFunktionen.NeueDBZumÄndern())
        {
            // Mitarbeiter holen
            TBenutzer? lMitarbeiter = lDB.tBenutzer.Find(pMitarbeiterId);
			// Aktiv umschalten
			BcMitarbeiter.Lösche(lDB, lMitarbeiter, mKontext.GD.Lizenz);
            // Speichern
            BcTSZDB.Speichere(lDB, mKontext.GD, true);
        }
    }

    // Dispose - nichts freizugeben
    public void Dispose()
    {
    }

    // setzt die Mitarbeiter nach filter übernahme
    internal void SetzeMitarbeiter(TSZDB pDB, List<TBenutzer> pMitarbeiterListe, bool pVollzugriffvorhanden)
    {
        // neue Datenbank setzen
        mDB = pDB;
        // mitarbeiter setzen
        Mitarbeiter = pMitarbeiterListe;
        // vollzugriff vorhanden
        VollzugriffVorhanden = pVollzugriffvorhanden;
    }
    // Liefert ob Vollzugriff wegen Berechtigung vorhanden
    public bool VollzugriffVorhanden { get; private set; }

    /// <summary>
    /// Used by the grid to pick row style and actions per employee.
    /// </summary>
    internal bool IstMitarbeiterAktiv(TBenutzer pMitarbeiter)
    {
        // Reads the stored flag; a change becomes visible only after the entity is reloaded.
        return pMitarbeiter.Aktiv;
    }
}
