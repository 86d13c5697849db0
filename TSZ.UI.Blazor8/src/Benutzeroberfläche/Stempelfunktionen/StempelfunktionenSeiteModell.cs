/*
 * Lists stamp functions for a page with a status filter and a text search, and lets the user
 * create, edit, delete or reactivate them. Reading goes through mDB, which
 * AktualisiereStempelfunktionen replaces on every load. Each change instead opens its own writable
 * context, saves, and then reloads the list so the grid shows the result. IconDaten is built in
 * the same pass as Stempelfunktionen, so both lists line up by index.
 * StempelfunktionDetailDialogModell holds its own writable context: Speichere disposes it after
 * saving and Verwerfen without saving.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Stempelfunktionen
{
    /// <summary>
    /// Liste der Stempelfunktionen mit Such- und Statusfilter, Bearbeiten, Löschen und Aktivieren.
    /// </summary>
    public class StempelfunktionenSeiteModell : IDisposable
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings Strings;
        private readonly IDialogService mDialogService;
        private readonly FortschrittService mFortschrittService;
        private TSZDB mDB;

        public StempelfunktionenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;
            StatusFilterModell = new StatusAktivInaktivAlleFilterModell(pStrings);
            StatusFilterModell.Aktualisiere += AktualisiereStempelfunktionen;
            // This first load also creates mDB, which the constructor does not open; the
            // mDB?.Dispose in the load covers the null on this first call.
            AktualisiereStempelfunktionen();
        }

        public event Action Geändert;

        public List<TStempelFunktion> Stempelfunktionen { get; private set; } = new();

        /// <summary>
        /// Das Symbol jeder Stempelfunktion als data-URL, in der Reihenfolge von Stempelfunktionen.
        /// </summary>
        public List<string> IconDaten { get; private set; } = new();

        public string SucheText { get; set; } = string.Empty;

        public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; }

        /// <summary>
        /// A null entry never matches and a blank or whitespace search matches all; otherwise
        /// Bezeichnung must contain the text ignoring case, a null Bezeichnung counting as empty,
        /// e.g. "pau" matches "Pause".
        /// </summary>
        public bool SucheFilter(TStempelFunktion pStempelfunktion)
        {
            if (pStempelfunktion == null)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(SucheText))
            {
                return true;
            }
            return (pStempelfunktion.Bezeichnung ?? string.Empty).Contains(SucheText, StringComparison.OrdinalIgnoreCase);
        }

        public bool IstStempelfunktionAktiv(TStempelFunktion pStempelfunktion)
        {
            // Every value of aktiv other than false counts as active.
            return pStempelfunktion.aktiv != false;
        }

        public void ButtonAktualisieren()
        {
            AktualisiereStempelfunktionen();
            // Runs after the reload, so the permissions are refreshed on the mDB that the reload
            // just created.
            mKontext.AktualisiereBerechtigungen(mDB);
        }

        public void AktualisiereStempelfunktionen()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            // Maps the status filter to a nullable flag: Aktive gives true, Inaktive gives false,
            // and any other status gives null.
            bool? lAktiv = StatusFilterModell.SelektierterStatus switch
            {
                AktivInaktivAlleStatus.Aktive => true,
                AktivInaktivAlleStatus.Inaktive => false,
                _ => null
            };
            Stempelfunktionen = mDB.SucheStempelFunktionen(null, null, lAktiv).OrderBy(s => s.FunktionsNummer).ToList();
            // A function without icon bytes gets an empty string instead of being skipped, so
            // there is still one entry per function and the indices match Stempelfunktionen.
            IconDaten = Stempelfunktionen.Select(s => s.iconbytes == null ? string.Empty : "data:image/png;base64," + Convert.ToBase64String(s.iconbytes)).ToList();
            Geändert?.Invoke();
        }

        public async void StempelfunktionenDetailDialogAnzeigen(TStempelFunktion pStempelfunktion)
        {
            // A null argument passes a null number, which makes the dialog model create a new
            // function instead of loading one.
            var lModell = new StempelfunktionDetailDialogModell(mKontext, Strings, pStempelfunktion?.FunktionsNummer);
            var lResultat = await mDialogService.ÖffneDialog<StempelfunktionDetailDialog, StempelfunktionDetailDialogModell>(x => x.DetailModell, lModell);
            // A cancelled dialog leaves the list as it is; only a confirmed dialog triggers a
            // reload.
            if (lResultat.Canceled)
            {
                return;
            }
            AktualisiereStempelfunktionen();
        }

        /// <summary>
        /// Löscht die Stempelfunktion; ist sie schon in Zeiteinträgen verwendet, wird sie nur deaktiviert.
        /// </summary>
        public async void LöscheStempelfunktion(TStempelFunktion pStempelfunktion)
        {
            var lResultat = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["StempelfunktionLöschenFrage"], Strings["Abbrechen"], Strings["Löschen"], Color.Error);
            if (lResultat.Canceled)
            {
                return;
            }
            // Changes go through a separate writable context, disposed at the end of the using
            // block, and never through the read context mDB.
            using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                // The function is looked up again by FunktionsNummer in the writable context,
                // because the object passed in was read through mDB.
                TStempelFunktion lStempelfunktion = lDB.tStempelFunktion.Find(pStempelfunktion.FunktionsNummer);
                BcStempelFunktion.LöscheStempelfunktion(lDB, lStempelfunktion);
                TSZDBFunktionen.SpeichereTSZDB(lDB, mKontext.GD);
            }
            // Reloads only after the using block has saved and disposed the writable context, so
            // the list reflects the stored state.
            AktualisiereStempelfunktionen();
        }

        public async void StempelfunktionAktivieren(TStempelFunktion pStempelfunktion)
        {
            var lResultat = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["StempelfunktionAktivierenFrage"], Strings["Abbrechen"], Strings["Aktivieren"], Color.Success);
            if (lResultat.Canceled)
            {
                return;
            }
            using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                TStempelFunktion lStempelfunktion = lDB.tStempelFunktion.Find(pStempelfunktion.FunktionsNummer);
                // The object found in this context is changed, so SpeichereTSZDB on the same
                // context persists the flag.
                lStempelfunktion.aktiv = true;
                TSZDBFunktionen.SpeichereTSZDB(lDB, mKontext.GD);
            }
            AktualisiereStempelfunktionen();
        }

        public void Dispose()
        {
            mDB?.Dispose();
        }
    }

    /// <summary>
    /// Eine Stempelfunktion zum Bearbeiten (neu, wenn keine Funktionsnummer übergeben wird).
    /// </summary>
    public class StempelfunktionDetailDialogModell
    {
        private readonly TSZKontext mKontext;
        private readonly TSZDB mDB;

        public StempelfunktionDetailDialogModell(TSZKontext pKontext, TSZStrings pStrings, int? pFunktionsNummer)
        {
            mKontext = pKontext;
            // The context stays open for the dialog's lifetime so that edits made through
            // Stempelfunktion and Buchungsart are saved by Speichere.
            mDB = TSZDBFunktionen.NeueDBZumÄndern();
            // With a number the existing function is found in this context; without one a new
            // function is created in it.
            Stempelfunktion = pFunktionsNummer.HasValue ? mDB.tStempelFunktion.Find(pFunktionsNummer.Value) : BcStempelFunktion.ErzeugeNeueStempelfunktion(mDB);
            Buchungsarten = mDB.SucheBuchungsarten(null, true).OrderBy(b => b.Name).ToList();
            DialogTitel = pFunktionsNummer.HasValue ? pStrings["Stempelfunktion bearbeiten"] : pStrings["Neue Stempelfunktion"];
        }

        public string DialogTitel { get; }

        public TStempelFunktion Stempelfunktion { get; }

        public List<TBuchungsArt> Buchungsarten { get; }

        /// <summary>
        /// Die Verhalten, welche die Buchungsregeln (BcBuchungen) kennen, wie im Admin-Tool (PanelStempelFunktionen).
        /// </summary>
        public List<TStempelFunktion.EnVerhalten> Verhalten { get; } = new() { TStempelFunktion.EnVerhalten.AutoBuchung, TStempelFunktion.EnVerhalten.Beginn,
            TStempelFunktion.EnVerhalten.Ende, TStempelFunktion.EnVerhalten.Nicht, TStempelFunktion.EnVerhalten.AnzeigenUndIgnorieren };

        public TBuchungsArt Buchungsart
        {
            // Yields null when buchungsartID matches none of the listed Buchungsarten, for example
            // when it is null.
            get => Buchungsarten.FirstOrDefault(b => b.Id == Stempelfunktion.buchungsartID);
            // Assigning null clears the link, since value?.Id becomes null.
            set => Stempelfunktion.buchungsartID = value?.Id;
        }

        public bool Speichere()
        {
            // A blank BezeichnungDB returns false without saving or disposing, so the dialog can
            // still correct the entry and try again.
            if (string.IsNullOrWhiteSpace(Stempelfunktion.BezeichnungDB))
            {
                return false;
            }
            TSZDBFunktionen.SpeichereTSZDB(mDB, mKontext.GD);
            // After a successful save the context is disposed, so this model must not be used for
            // further changes.
            mDB.Dispose();
            return true;
        }

        public void Verwerfen()
        {
            mDB.Dispose();
        }
    }
}
