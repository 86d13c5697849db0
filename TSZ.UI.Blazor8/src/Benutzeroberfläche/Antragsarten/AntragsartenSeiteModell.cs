/*
 * Page model for the request-type list. It keeps one read context and reloads the list through it
 * whenever the status filter raises Aktualisiere, then raises Geändert so the view re-renders. The
 * text search is applied per row through SucheFilter. Activating, deleting and editing each
 * confirm through a dialog, write through a separate change context, and then reload the list so
 * it shows the saved state. Dispose releases the read context.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Antragsarten
{
    public class AntragsartenSeiteModell : IDisposable
    {
        readonly TSZKontext mKontext;

        TSZStrings Strings;

        IDialogService        mDialogService;
        FortschrittService    mFortschrittService;
        /// <summary>
        /// Read context that is replaced on every reload. The listed entities come from it, and
        /// Dispose releases it.
        /// </summary>
        TSZDB mDB;

        public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; set; }

        public event Action? Geändert;

        public List<TAntragsArt> Antragsarten { get; private set; } = new List<TAntragsArt>();

        public string SucheText { get; set; } = "";

        public AntragsartenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
        {
            mKontext = pKontext;
            Strings = pStrings;

            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;

            mDB = TSZDBFunktionen.NeueDB();

            this.StatusFilterModell = new StatusAktivInaktivAlleFilterModell(pStrings);
            // Subscribed before the first load, so every later change of the status selection
            // reloads the list.
            StatusFilterModell.Aktualisiere += AktualisiereAntragsarten;
            AktualisiereAntragsarten();
        }

        public void ButtonAktualisieren()
        {
            // The fresh context is handed to AktualisiereBerechtigungen. AktualisiereAntragsarten
            // then disposes it and opens another one before loading.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            mKontext.AktualisiereBerechtigungen(mDB);

            AktualisiereAntragsarten();
        }

        public void AktualisiereAntragsarten()
        {
            // The progress display is started without awaiting, so loading goes on at once.
            mFortschrittService.AnzeigenAsync(0500, Strings["Daten werden geladen ..."]);

            // A new context is created on every reload so that the list shows changes other
            // contexts have saved; the previous context is disposed.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();

            this.Antragsarten = this.mDB.SucheAntragsarten(LiefereAktivitätsStatusAusEnum(StatusFilterModell.SelektierterStatus));

            this.Geändert?.Invoke();
        }

        /// <summary>
        /// Row filter for the table. A null row is hidden, and an empty or whitespace search shows
        /// every row. Otherwise a case-insensitive substring match on the name or on the
        /// booking-type name keeps the row; for example, the search "url" keeps a row named
        /// "Urlaub".
        /// </summary>
        internal bool SucheFilter(TAntragsArt? pAntragsart)
        {
            if (pAntragsart is null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(SucheText)) 
            { 
                return true;
            }

            if (pAntragsart.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            // A missing booking type gives null, which ?? turns into false.
            if (pAntragsart.Buchungsart?._Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase) ?? false)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns to the caller at the dialog await. Activation and the reload run only after the
        /// dialog closes without cancel.
        /// </summary>
        public async void AntragsartAktiveren(TAntragsArt pAntragsart)
        {
            // An active row needs nothing, so no dialog is shown.
            if (pAntragsart.Aktiv)
            {
                return;
            }

            // Frage vorm Aktivieren
            var lAntragart = await Logik.Dialoge.ZeigeBestätigungDialog(mDialogService,
                                                      Strings["AntragsartAktivierenFrage"],
                                                      Strings["Abbrechen"],
                                                      Strings["Aktivieren"],
                                                      Color.Error,
                                                      true,
                                                      null);
            if (lAntragart.Canceled)
            {
                return;
            }

            this.AktivereAntragsart(pAntragsart.ID);
            this.AktualisiereAntragsarten();
        }

        /// <summary>
        /// Only an active row gets the confirmation and the delete. For an inactive row the method
        /// only reloads the list.
        /// </summary>
        public async void AntragsartLöschen(TAntragsArt pAntragsart)
        {
            if (pAntragsart.Aktiv)
            {
                // Nachfrage vorm Löschen
                var lDialogResult = await Logik.Dialoge.ZeigeBestätigungDialog(mDialogService,
                                                                              Strings["AntragsartLöschenFrage"],
                                                                              Strings["Abbrechen"],
                                                                              Strings["Löschen"],
                                                                              Color.Error,
                                                                              true,
                                                                              null);
                if (lDialogResult.Canceled)
                {
                    return;
                }

                // eigentliches Löschen
                LöscheAntragsart(pAntragsart.ID);
            }

            AktualisiereAntragsarten();

        }

        /// <summary>
        /// Inactive rows are shown bold and italic. The index is not used.
        /// </summary>
        public string LiefereZeilenStil(TAntragsArt pAntragsart, int pIndex)
        {
            if (pAntragsart.Aktiv)
            {
                return string.Empty;
            }
            else
            {
                return "font-weight: bold;font-style: italic;";
            }
        }

        public bool IstAntragsartAktiv(TAntragsArt pAntragsart)
        {
            return pAntragsart.Aktiv;
        }

        /// <summary>
        /// A null argument passes no id, so the dialog model creates a new request type instead of
        /// loading one.
        /// </summary>
        public async void AntragsartenDetailDialogAnzeigen(TAntragsArt? pAntragsart)
        {
            AntragsArtDialogModell lDialogModell = new AntragsArtDialogModell(this.mKontext, Strings, pAntragsart?.ID);

            var lResultat = await TSZ.UI.Blazor8.Logik.Dialoge.ÖffneDialog<AntragsArtDialog, AntragsArtDialogModell>(mDialogService, x => x.AEBModell, lDialogModell);
            // Cancelling skips the reload.
            if (lResultat.Canceled)
            {
                return;
            }

            AktualisiereAntragsarten();
        }

        public void Dispose()
        {
            mDB?.Dispose();
        }

        /// <summary>
        /// Any value other than the three listed throws NotImplementedException.
        /// </summary>
        private bool? LiefereAktivitätsStatusAusEnum(AktivInaktivAlleStatus pSelektierterStatus)
        {
            switch (pSelektierterStatus)
            {
                case AktivInaktivAlleStatus.Alle:
                    return null;

                case AktivInaktivAlleStatus.Aktive:
                    return true;

                case AktivInaktivAlleStatus.Inaktive:
                    return false;

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Löscht die Antragsart mit übergebener Id unwiderruflich. 
        /// </summary>
        /// <param name="pAntragsartId"></param>
        private void LöscheAntragsart(Guid pAntragsartId)
        {
            using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {

                // Loaded in its own change context, which is disposed after saving. The page's
                // read context shows the change only after the next reload.
                TAntragsArt lAntragsart = lDB.tAntragsArt.Find(pAntragsartId)!;

                BcAntrag.Lösche(lDB, lAntragsart);

                BcTSZDB.Speichere(lDB, mKontext.GD);
            }
        }

        /// <summary>
        /// Aktiviert die Antragsart mit der übergebenen Id. 
        /// </summary>
        /// <param name="pAntragsartId"></param>
        private void AktivereAntragsart(Guid pAntragsartId)
        {
            using (TSZDB lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                // Looked up with a null status and the id. If no row comes back, nothing is
                // changed or saved.
                TAntragsArt? lAntragsart = lDB.SucheAntragsarten(null, pAntragsartId).FirstOrDefault();
                if (lAntragsart is null)
                {
                    return;
                }

                lAntragsart.Aktiv = true;

                BcTSZDB.Speichere(lDB, mKontext.GD);
            }
        }
    }
}
