using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterDialog;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Microsoft.AspNetCore.Components.Forms;
using MudBlazor;
using Serilog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Berechtigung = Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

// Seitenmodell für Mitarbeiter
public class MitarbeiterSeiteModell : IDisposable
{
    // Dateiname für den CSV Export
    const string mMitarbeiterCSVDateiName = "Mitarbeiter.csv";

    // Benachrichtigung für direkte änderungen im Modell
    public event Action? Geändert;
    // Benachrichtigung für änderungen nach Filterung (da hier kein Reload in DB passiert), dieses muss ausgelöst werden von Daten Grid
    public event Action? FilterEinstellungenGeändert;

    // MitarbeiterGridModell
    public MitarbeiterGridModell MitarbeiterGridModell { get; set; }
    // Berechtigungen des Kontexts
    public Berechtigung Berechtigungen => mKontext.Berechtigungen;
    // Kontext
    private TSZKontext mKontext;
    // Sprachetexte
    private TSZStrings mStrings;
    // DB Data
    private TSZDB mDB;
    // Dialoge Service
    private IDialogService mDialogService;
    // Fortschritt Service
    private FortschrittService mFortschrittService;

    // Service für Dateidownloads
    private TSZScripts mTSZScripts;

    // Konstruktor
    public MitarbeiterSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, TSZScripts pTSZScripts, FortschrittService pFortschrittService)
    {
        // The context supplies the signed-in user, permissions and licence for every query and
        // action of this page.
        mKontext = pKontext;
        // Localized texts shared with the grid model and dialogs.
        mStrings = pStrings;
        // The page keeps its own connection; it is replaced on each refresh and handed to the
        // grid.
        mDB = TSZDBFunktionen.NeueDB();
        // Dialog service shared with the grid model for all dialogs of this page.
        mDialogService = pDialogService;
        // Used to push the exported CSV to the browser as a download.
        mTSZScripts = pTSZScripts;
        // Shows the loading overlay during loads, imports, exports and reports.
        mFortschrittService = pFortschrittService;
        // neuen Mitarbeiter Grid Modell erstellen
        MitarbeiterGridModell = new MitarbeiterGridModell(mKontext, mStrings, mDialogService, AktivInaktivAlleStatus.Aktive);
        // Filter Änderungen melden, damit das DataGrid aktualisiert werden soll.
        MitarbeiterGridModell.FilterEinstellungenGeändert += Aktualisieren;
        // View für Mitarbeiter holen
        AktualisiereDaten();
    }

    // Liefert die Daten für DataGrid
    private void AktualisiereDaten()
    {

        // Daten werden geladen
        mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);
        // den Primitiven filter setzen - der weitere filter wird dann im DataGrid gemacht.
        bool? lNurAkive = MitarbeiterGridModell.StatusFilterModell.SelektierterStatus switch
        {
            // es wurden nur aktieve ausgewählt
            AktivInaktivAlleStatus.Aktive => true,
            // es wurden anstatt von aktiven nur Inaktive hergegeben
            AktivInaktivAlleStatus.Inaktive => false,
            // es wurden weder aktive aoder Inaktive ausgewählt, sondern alle
            AktivInaktivAlleStatus.Alle => null,
            // kommt nicht vor - Exception wenn doch
            _ => throw new NotSupportedException(),
        };
        // eine Mitarbeiter liste anfordern
        var lResult = LiefereMitarbeiterLautBerechtigung(mKontext,Berechtigungen.Personal, lNurAkive);
        // Mitarbeiter auf dem Modell setzen
        MitarbeiterGridModell.SetzeMitarbeiter(mDB, lResult, Vollzugriffvorhanden);
    }
    // aktualisieren
    public void Aktualisieren()
    {
        // neue Datenbank verbindung
        mDB?.Dispose();
        mDB = TSZDBFunktionen.NeueDB();
        // Must run before Geändert, so the grid already holds the new list and connection when
        // listeners redraw.
        AktualisiereDaten();
        // Aktualisieren des MitarbeiterSeiteModell löst ein aktualisieren des DataGrid aus
        Geändert?.Invoke();
    }
    // erzeugt einen neuen Mitarbeiter
    public async void ErzeugeNeuenMitarbeiter()
    {
        // Überprüfung, ob neuer Mitarbeiter möglich ist
        if (!await MitarbeiterGridModell.IstNeuerMitarbeiterMöglich())
        {
            // The licence dialog was already shown by the check, so the method just stops.
            return;
        }

        // ein MitarbeiterDialogModell ohne MitarbeiterID erstellen
        var lDialogModell = new MitarbeiterDialogModell(mKontext, mStrings, mDialogService, null, false);
        // Den Dialog mit dem Modell öffnen
		var lResult = await mDialogService.ÖffneDialog<MitarbeiterDialog, 
			MitarbeiterDialogModell>(x => 
				x.MAModell, lDialogModell);

		// wenn der Dialog canceled, tue nichts
		if (lResult!.Canceled)
        {
            // A cancelled dialog saved nothing, so no reload is needed.
            return;
        }
        // das DataGrid wird neu aufgebaut
        Aktualisieren();
    }
    // Liefert die Auswahl Basierend auf Berechtigung
    private List<TBenutzer> LiefereMitarbeiterLautBerechtigung(TSZKontext pKontext, Berechtigung.RechtAufPersonal pZugriffsRecht, bool? pNurAkive)
    {
        // alle org Einheiten anfordern
        var lOrgEinheiten = mDB.SucheOrgEinheiten();
        // die DelegateList zuallererst anfordern
        var lDelegateList = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, mKontext.GD, mKontext.GD!.AngemeldeterMitarbeiter!);
        //
        // den MitarbeiterList deklarieren, wird sowieso überschireben / initialisiert
        List<TBenutzer> lMitarbeiterList;
        // die zu ladenden properties deklarieren - werden ineinderfolge geladen
        List<string> lPropertiesToLoad = new List<string>() { "Abschlüsse", "WeitereOrgEinheiten", "ArbeitszeitModelle" };
        // der Fall, der implementiert werden soll
        switch (pZugriffsRecht)
        {
            // Berechtingung keine (0=RechtAufPersonal.keineZugriff)
            case Berechtigung.RechtAufPersonal.keineZugriff:
                // eine leere Liste anfordern
                lMitarbeiterList = new List<TBenutzer>();
                // kein Vollzugriff vorhanden
                Vollzugriffvorhanden = false;
                // No access to staff gives an empty grid, not an error.
                break;
            // Berechtigung für Eigene Org-Einheit und Subordinates (50=RechtAufPersonal.nurEigeneOgrEinheiten)
            case Berechtigung.RechtAufPersonal.nurEigeneOgrEinheiten:
                // kein Vollzugriff vorhanden
                Vollzugriffvorhanden = false;
                // die org einheiten liefern die für den Delegate zustezten
                var lResultOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenPersonal(lOrgEinheiten, lDelegateList);
                // Subordinates anfordern
                var lResultOrgEinheitenSubordinate = lResultOrgEinheiten.Select(x => x.Id).ToList();
                // die Mitarbeiter der org einheiten anfordern
                lMitarbeiterList = mDB.SucheMitarbeiter(null, null, null, lResultOrgEinheitenSubordinate, null, null, pNurAkive, null, null, null, null, null, null, lPropertiesToLoad);

                // Only employees of the units the signed-in user or those they stand in for are
                // responsible for are loaded.
                break;
            // Berechtigung für Alle (100=RechtAufPersonal.alleMitarbeiter)
            case Berechtigung.RechtAufPersonal.alleMitarbeiter:
                // Vollzugriff vorhanden
                Vollzugriffvorhanden = true;
                // org Einheiten anfordern
                var lAlleOrgEinheitenIds = lOrgEinheiten.Select(x => x.Id).ToList();
                // die Mitarbeiter aller org einheiten anfordern
                lMitarbeiterList = mDB.SucheMitarbeiter(null, null, null, lAlleOrgEinheitenIds, null, null, pNurAkive, null, null, null, null, null, null, lPropertiesToLoad);
                // Full access still filters through the list of all units, so employees are loaded
                // the same way as with restricted access.
                break;
            // Any other permission value has no list rule here, so loading fails instead of
            // showing an unchecked list.
            default:
                // This exception leaves the page model unbuilt when raised during construction.
                throw new NotImplementedException("Berechtigung nicht implementiert.");
        }

        // Mitarbeiter liefern
        return lMitarbeiterList.OrderBy(m => m.tOrgEinheitDB.Name).ThenBy(m => m.Nachname).ToList();
    }
    // der Bericht für die Mitarbeiter öffnen
    public async Task MitarbeiterBerichtDialogÖffnen()
    {
        // wenn keine Mitarbeiter vorhanden sind - dann zurück
        if (!MitarbeiterGridModell.Mitarbeiter.Any())
        {
            // An empty report would show nothing, so no dialog opens.
            return;
        }
        // Bericht wird geöffnet
        mFortschrittService.AnzeigenAsync(500, mStrings["Bericht öffnen ..."]);
        // den Bericht erstellen
        var lBericht = FacBerichte.LiefereMitarbeiterBericht(MitarbeiterGridModell.Mitarbeiter, mKontext.GD);
        // und anzeigen
        await BerichtAnzeige.ZeigeBerichtAlsDialog(lBericht, mDialogService);
    }
    // importiert eine CSV Datei
    public async void ImportiereCSVDatei(IBrowserFile pDatei)
    {
        // fehlerfang
        try
        {
            // importieren wird geöffnet
            mFortschrittService.AnzeigenAsync(500, mStrings["CSV Import"]);
            // grösse auslesen
            var lGrösse = pDatei.Size;
            // memory stream erstellen
            var lMemoryStream = new MemoryStream();
            // den read stream holen (maximale grösse wird übergeben)
            var lBrowserStream = pDatei.OpenReadStream(512000);
            // in den memory stream kopieren
            await lBrowserStream.CopyToAsync(lMemoryStream);
            // Position auf Anfang setzen
            lMemoryStream.Position = 0;
            // und importieren
            BcImportExport.ImportiereMitarbeiter(lMemoryStream, mKontext.GD.Lizenz, mKontext.GD, mStrings.Kultur);
            // Erfolg anzeigen
            await mDialogService.ZeigeBestätigungDialog(mStrings["CSV-Import-Erfolgreich"], "", mStrings["Schliessen"], Color.Success, false, null);
            // Reloads the list so imported employees show; no Geändert is raised, so the grid
            // redraws only on its own next render.
            AktualisiereDaten();
        }
        // spezifischen Fehler anzeigen
        catch (Exception ex)
        {
            // Turns the exception into a message for the user; any failure, including files over
            // the size limit, ends here.
            var lFehlerNachricht = ExceptionBehandlung.Auswerten(ex);
            // Failed imports are only reported, never rethrown, since an async void method would
            // crash the circuit otherwise.
            await mDialogService.ZeigeBestätigungDialog(mStrings["CSV-Import-Fehlgeschlagen"], "", mStrings["Schliessen"], Color.Error, false, lFehlerNachricht);
        }
    }

    // Exportiert die Mitarbeiter
    public async Task ExportiereMitarbeiter()
    {
        // bitte dispose benuzten (auch wenn es kein db objekt ist!)
        using var lStream = new MemoryStream();
        {
            // das Dialog anzeigen
            mFortschrittService.AnzeigenAsync(500, mStrings["CSV Export"]);
            // es werden nur die sichtbaren Mitarbeiter bereitgestellt
            var lListe = MitarbeiterGridModell.LiefereSichtbareBenutzer();

            // und exportieren
            BcImportExport.ExportiereMitarbeiter(lListe, lStream, mStrings.Kultur);
            // memory stream
            var lArray = lStream.ToArray();
            // der stream wird geschlossen
            lStream.Close();
            // und die datei herunter geladen
            await mTSZScripts.saveAsFile(mMitarbeiterCSVDateiName, lArray);
        }
    }
    // Liefert ob Vollzugriff vorhanden - keine Einschränkung wegen Berechtigung
    public bool Vollzugriffvorhanden { get; private set; }

    /// <summary>
    /// Nothing to release; the connections are not disposed here.
    /// </summary>
    public void Dispose()
    {
    }
}
