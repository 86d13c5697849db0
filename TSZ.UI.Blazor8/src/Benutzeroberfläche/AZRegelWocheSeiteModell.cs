/*
 * Serves a page that lists weekly working-time rules. It loads the rules from a database context
 * it owns, filters them by search text, formats two display columns, and opens detail dialogs for
 * editing or duplicating and confirmation dialogs for deleting. Each change path ends by reloading
 * the list, which disposes the held context, opens a fresh one and raises Geändert so the view can
 * re-render. Permissions on the shared TSZKontext are refreshed only by the explicit refresh
 * button.
 */
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;

using TSZ.UI.Blazor8.Logik;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelWoche;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;

namespace TSZ.UI.Blazor8.Benutzeroberfläche;

public class AZRegelWocheSeiteModell : IDisposable
{
    // ***
    // *** Events
    // ***

    public event Action? Geändert;

    // ***
    // *** Properties
    // ***

    public List<TWochenprogramm> ArbeitszeitRegeln { get; private set; } = [];

    /// <summary>
    /// Context that the entities in ArbeitszeitRegeln were loaded from; it is replaced on every
    /// reload, so the listed entities always belong to the current instance.
    /// </summary>
    private TSZDB? mDB;

    /// <summary>
    /// Read by SucheFilter; an empty or whitespace-only value lets every rule through.
    /// </summary>
    public string SucheText { get; set; } = string.Empty;

    // ***
    // *** private Funktionen
    // ***

    private const string mNullText = "- - -";

    private readonly TSZKontext mKontext;
    private TSZStrings Strings;

    private IDialogService mDialogService;
    private FortschrittService mFortschrittService;

    public AZRegelWocheSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
    {
        // This context is disposed right away by the reload below, which opens its own
        // replacement.
        mDB = TSZDBFunktionen.NeueDBZumÄndern();

        this.mKontext = pKontext;
        this.Strings = pStrings;

        mDialogService = pDialogService;
        mFortschrittService = pFortschrittService;

        AktualisiereArbeitszeitRegeln();
    }
    /// <summary>
    /// The reload runs first, so the permission refresh receives the context it has just created.
    /// </summary>
    public void ButtonAktualisieren()
    {
        AktualisiereArbeitszeitRegeln();

        // Aktuallisierung weil Anlage/Änderung einer Arbeitszeitregel die Berechtigungen einer Person ändert
        mKontext.AktualisiereBerechtigungen(mDB);
    }

    public void AktualisiereArbeitszeitRegeln()
    {
        // The returned task is not awaited, so loading continues immediately after the progress
        // display is started.
        mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);

        // The previous context is disposed and replaced here; the last one is disposed in
        // Dispose.
        mDB?.Dispose();
        mDB = TSZDBFunktionen.NeueDBZumÄndern();
        // The whole list is replaced, not merged, so rules removed in the database disappear from
        // the page.
        ArbeitszeitRegeln = TSZDBEx.SucheAZRegelnWoche(mDB, default);
        
        // Raised after the list is replaced so subscribers render the new contents.
        Geändert?.Invoke();
    }

    /// <summary>
    /// Returns the configured maximum working time only when the check flag is exactly true; any
    /// other value yields the placeholder "- - -".
    /// </summary>
    public string LiefereHöchstarbeitszeit(TWochenprogramm pAZRegel)
    {
        var WPParameter = pAZRegel._WPParameter;

        if (WPParameter.MaximaleArbeitszeitPrüfen == true)
        {
            return WPParameter.MaximaleArbeitszeit;
        }
        else
        {
            return mNullText;
        }
    }

    /// <summary>
    /// Returns the localized "Ja" when a customer-specific rule code is set; a null or empty code
    /// yields the placeholder.
    /// </summary>
    public string LiefereEigeneRegel(TWochenprogramm pAZRegel)
    {
        var WPParameter = pAZRegel._WPParameter;

        if (!string.IsNullOrEmpty(WPParameter.KundenspezRegelCode))
        {
            return Strings["Ja"];
        }
        else
        {
            return mNullText;
        }
    }

    /// <summary>
    /// A null rule passes a null id to the dialog model. The false argument is the only difference
    /// from ArbeitszeitRegelDuplizieren, which passes true. A cancelled dialog leaves the list
    /// untouched.
    /// </summary>
    public async void ArbeitszeitRegelDetailDialogAnzeigen(TWochenprogramm? pAZRegel)
    {
        var AZRegelDetailModell = new AZRegelWocheDetailDialogModell(mKontext, Strings, mDialogService, pAZRegel?.Id, false);

        // Dialog anzeigen
        var Resultat = await Dialoge.ÖffneDialog<AZRegelWoche.AZRegelWocheDetailDialog, AZRegelWocheDetailDialogModell>(
            mDialogService, x => x.Modell, AZRegelDetailModell);

        // Prüfen, ob abgebrochen wurde
        if (Resultat.Canceled)
        {
            return;
        }

        mDB?.Dispose();
        mDB = TSZDBFunktionen.NeueDB();
        AktualisiereArbeitszeitRegeln();
    }

    /// <summary>
    /// Same dialog and reload path as ArbeitszeitRegelDetailDialogAnzeigen, but the model is
    /// created with true as its last argument.
    /// </summary>
    public async void ArbeitszeitRegelDuplizieren(TWochenprogramm? pAZRegel)
    {
        var AZRegelDetailModell = new AZRegelWocheDetailDialogModell(mKontext, Strings, mDialogService, pAZRegel?.Id, true);

        // Dialog anzeigen
        var Resultat = await Dialoge.ÖffneDialog<AZRegelWoche.AZRegelWocheDetailDialog, AZRegelWocheDetailDialogModell>(
            mDialogService, x => x.Modell, AZRegelDetailModell);

        // Prüfen, ob abgebrochen wurde
        if (Resultat.Canceled)
        {
            return;
        }

        mDB?.Dispose();
        mDB = TSZDBFunktionen.NeueDB();
        AktualisiereArbeitszeitRegeln();
    }

    /// <summary>
    /// Arbeitszeitregel löschen und DB speichern
    /// </summary>
    private void ArbeitszeitRegelLöschen(TWochenprogramm pAZRegelWoche)
    {
        using (var DB = TSZDBFunktionen.NeueDBZumÄndern())
        {
            BcWochenprogramme.Lösche(mDB!, pAZRegelWoche);
            BcTSZDB.Speichere(mDB!, mKontext.GD, true);
        }
    }

    /// <summary>
    /// Löscht die Arbeitszeitregeln
    /// </summary>
    public async void LöscheArbeitszeitRegel(TWochenprogramm pAZRegelWoche)
    {
        // Prüfen, ob die AZRegel irgendwo in Verwendung ist. Falls ja, nicht löschen
        if (pAZRegelWoche.BenutzerArbeitszeitModell.Any())
        {
            // A rule still referenced by any BenutzerArbeitszeitModell entry is never deleted;
            // this dialog only informs, and the method returns whatever the user chooses.
            await Dialoge.ZeigeBestätigungDialog(mDialogService, 
                Strings["Arbeitszeitregel in Verwendung"], Strings["Abbrechen"], Strings["Ok"], Color.Error, false, default);

            return;
        }

        // Wirklich löschen?
        var Ergebnis = await Dialoge.ZeigeBestätigungDialog(mDialogService, 
            Strings["AZRegelLöschenFrage"], Strings["Abbrechen"], Strings["Löschen"], Color.Error, true, default);
        
        // Prüfen, ob abgebrochen wurde
        if (Ergebnis.Canceled)
        {
            return;
        }

        // Deleting and saving happen before the reload, so the refreshed list no longer contains
        // the rule.
        ArbeitszeitRegelLöschen(pAZRegelWoche);
        AktualisiereArbeitszeitRegeln();
        Geändert?.Invoke();
    }


    /// <summary>
    /// Überprüft, ob eine Arbeitszeitregeln auf das Suchwort passt
    /// </summary>
    internal bool SucheFilter(TWochenprogramm pAZRegel)
    {
        // A null rule never matches. A blank search matches everything; otherwise Name must
        // contain the text, ignoring case, e.g. "woche" matches "Standardwoche".
        if (pAZRegel == null)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(SucheText))
        {
            return true;
        }

        if (pAZRegel.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Releases the last context opened by a reload.
    /// </summary>
    public void Dispose()
    {
        mDB?.Dispose();
    }
}
