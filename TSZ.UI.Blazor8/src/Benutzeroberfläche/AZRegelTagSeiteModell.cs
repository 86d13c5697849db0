using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelTag;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Seite für die Darstellung der Tagesprogramme in einer Tabelle
    /// </summary>
    public class AZRegelTagSeiteModell : IDisposable
    {
        #region Konstruktor und private Felder

        /// <summary>
        /// Text der in die Zelle geschrieben wird, wenn sie leer ist
        /// </summary>
        private const string mNullText = "- - -";

        /// <summary>
        /// enthält den Kontext
        /// </summary>
        private readonly TSZKontext mKontext;

        /// <summary>
        /// Enthält übersetzte Texte
        /// </summary>
        private TSZStrings mStrings;

        /// <summary>
        /// Ermöglicht das öffnen von Dialogen
        /// </summary>
        private IDialogService mDialogService;

        private FortschrittService mFortschrittService;

        /// <summary>
        /// Datenbank zum Anzeigen
        /// </summary>
        private TSZDB mDB;

        public AZRegelTagSeiteModell(
            TSZKontext pKontext,
            TSZStrings pStrings,
            IDialogService pDialogService,
            FortschrittService pFortschrittService)
        {
            mDB = TSZDBFunktionen.NeueDBZumÄndern();
            mKontext = pKontext;
            mStrings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;

            StatusFilterModell = new StatusAktivInaktivAlleFilterModell(pStrings);
            // Changing the status filter reloads the list from the database, because the
            // active/inactive restriction is applied in the query and not on the client.
            StatusFilterModell.Aktualisiere += AktualisiereArbeitszeitRegeln;

            // The list is filled once during construction, so the page has rows before the first
            // render.
            AktualisiereArbeitszeitRegeln();
        }

        #endregion

        #region Öffentliche Eigenschaften

        /// <summary>
        /// Ruft FilterVM ab
        /// </summary>
        public StatusAktivInaktivAlleFilterModell StatusFilterModell { get; private set; }

        /// <summary>
        /// Die getrackten AZRegeln
        /// </summary>
        public List<AZRegelTagListeVM> ArbeitszeitRegeln { get; private set; } = [];

        /// <summary>
        /// Wird vom Searchfeld gesetzt und steht für den Filter zur Verfügung, aber auch nur
        /// dafür.
        /// </summary>
        public string SucheText { get; set; } = string.Empty;
        #endregion

        #region Ereignisse
        /// <summary>
        /// Tritt auf, wenn die Liste neu aufgebaut wurde
        /// </summary>
        public event Action? Geändert;

        #endregion

        #region ÖffentlicheMethoden


        /// <summary>
        /// Wird vom Aktualisieren-Button aufgerufen
        /// </summary>
        public void ButtonAktualisieren()
        {
            AktualisiereArbeitszeitRegeln();
            // Permissions are refreshed with the context that the reload just created, not with
            // the one that existed before the button was pressed.
            mKontext.AktualisiereBerechtigungen(mDB);
        }

        /// <summary>
        /// Lädt die Daten neu und initialisiert die ArbeitszeitRegeln-Liste neu.
        /// </summary>
        public void AktualisiereArbeitszeitRegeln()
        {
            // The progress indicator is started without awaiting it, so loading continues at once;
            // the first argument is passed as given and its meaning is not shown here.
            mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);

            // A fresh context is created on every reload so the list reflects the current database
            // state rather than tracked entities from an earlier load; the previous context is
            // disposed.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDBZumÄndern();
            // Passing null as the search term loads all names; name filtering happens afterwards
            // per row in SucheFilter using SucheText.
            ArbeitszeitRegeln = mDB.SucheTagesprogramme(null, LiefereStatusAusEnum(StatusFilterModell.SelektierterStatus)).Select(t => new AZRegelTagListeVM(t, mStrings)).ToList();
            Geändert?.Invoke();
        }

        /// <summary>
        /// Ermittelt, ob eine Arbeitszeitregel reaktiviert werden kann.
        /// </summary>
        /// <param name="pAZRegel">Die zu prüfende Arbeitszeitregel.</param>
        /// <returns>True, wenn die Arbeitszeitregel inaktiv ist und somit aktiviert werden kann; andernfalls false.</returns>
        public bool AZRegelKannAktiviertWerden(TTagesprogramm pAZRegel)
        {
            return !pAZRegel.Aktiv;
        }

        /// <summary>
        /// Ermittelt, ob eine Arbeitszeitregel deaktiviert werden kann.
        /// </summary>
        /// <param name="pAZRegel">Die zu prüfende Arbeitszeitregel.</param>
        /// <returns>True, wenn die Arbeitszeitregel aktiv ist und somit deaktiviert werden kann; andernfalls false.</returns>
        public bool AZRegelKannDeaktiviertWerden(TTagesprogramm pAZRegel)
        {
            return pAZRegel.Aktiv;
        }

        /// <summary>
        /// async void: exceptions after the await cannot be observed by the caller, and the caller
        /// cannot wait for the reload to finish. A null argument opens the dialog for a new rule.
        /// </summary>
        public async void ArbeitszeitRegelDetailDialogAnzeigen(TTagesprogramm? pAZRegel = null)
        {
            AZRegelTagDetailDialogModell lDialogModell = new(
                mKontext,
                mStrings,
                mDialogService,
                pAZRegel?.Id,
                false);

            DialogResult? lDialogResult = await Dialoge.ÖffneDialog<AZRegelTagDetailDialog, AZRegelTagDetailDialogModell>(mDialogService, x => x.Modell, lDialogModell);
            // A cancelled dialog leaves the list untouched, so nothing is reloaded.
            if (lDialogResult!.Canceled)
            {
                return;
            }

            // This context is overwritten at once by the reload below, which creates its own.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            AktualisiereArbeitszeitRegeln();
        }

        /// <summary>
        /// Same flow as the detail dialog, but the final flag asks the dialog model to build a copy
        /// instead of editing the rule itself.
        /// </summary>
        public async void ArbeitszeitRegelDuplizieren(TTagesprogramm pAZRegel)
        {
            AZRegelTagDetailDialogModell lDialogModell = new(
                mKontext,
                mStrings,
                mDialogService,
                pAZRegel?.Id,
                true);

            DialogResult? lDialogResult = await Dialoge.ÖffneDialog<AZRegelTagDetailDialog, AZRegelTagDetailDialogModell>(mDialogService, x => x.Modell, lDialogModell);
            if (lDialogResult!.Canceled)
            {
                return;
            }

            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            AktualisiereArbeitszeitRegeln();
        }

        /// <summary>
        /// Löscht eine Arbeitszeitregel aus der Datenbank.
        /// </summary>
        /// <param name="pAZRegel">Die zu löschende Arbeitszeitregel.</param>
        private void ArbeitszeitRegelLöschen(TTagesprogramm pAZRegel)
        {
            // The context opened here is only disposed; deletion and saving go through mDB, which
            // must be the context that loaded pAZRegel.
            using (TSZDBFunktionen.NeueDBZumÄndern())
            {
                BcTagesprogramme.Lösche(mDB, pAZRegel);
                BcTSZDB.Speichere(mDB, mKontext.GD, true);
            }
        }

        /// <summary>
        /// Reaktiviert eine Arbeitszeitregel nach Bestätigung in einem Dialog.
        /// </summary>
        /// <param name="pAZRegel">Die zu reaktivierende Arbeitszeitregel.</param>
        public async void ReaktiviereArbeitszeitRegel(TTagesprogramm pAZRegel)
        {
            // Only after confirmation is the status changed and saved; the order save-then-reload
            // makes the list show the stored state.
            DialogResult? lDialogResult = await Dialoge.ZeigeBestätigungDialog(
                mDialogService,
                mStrings["Arbeitszeitregel reaktivieren"],
                mStrings["Abbrechen"],
                mStrings["Ok"],
                Color.Error,
                true);

            if (lDialogResult!.Canceled)
            {
                return;
            }

            BcTagesprogramme.SetzeStatusAktiv(mDB, pAZRegel);
            BcTSZDB.Speichere(mDB, mKontext.GD, true);

            AktualisiereArbeitszeitRegeln();
            Geändert?.Invoke();
        }

        /// <summary>
        /// Löscht eine Arbeitszeitregel aus der Datenbank nach Bestätigung in einem Dialog.
        /// </summary>
        /// <param name="pAZRegel">Die zu löschende Arbeitszeitregel.</param>
        public async void LöscheArbeitszeitRegel(TTagesprogramm pAZRegel)
        {
            // A rule that is still referenced is not deleted; the user is offered a status change
            // instead and the method returns before the delete question.
            if (BcTagesprogramme.WirdTagesprogrammNochVerwendet(pAZRegel))
            {
                DialogResult? lDialogResult = await Dialoge.ZeigeBestätigungDialog(mDialogService,
                                                                                  mStrings["Arbeitszeitregel in Verwendung Deaktivieren"],
                                                                                  mStrings["Abbrechen"],
                                                                                  mStrings["Deaktivieren"],
                                                                                  Color.Error,
                                                                                  true);
                if (lDialogResult!.Canceled)
                {
                    return;
                }

                BcTagesprogramme.SetzeStatusAktiv(mDB, pAZRegel);
                BcTSZDB.Speichere(mDB, mKontext.GD, true);

                AktualisiereArbeitszeitRegeln();
                Geändert?.Invoke();
                return;
            }

            // Only unused rules reach this second confirmation and the actual delete.
            DialogResult? lDialogResult2 = await Dialoge.ZeigeBestätigungDialog(
                mDialogService,
                mStrings["AZRegelLöschenFrage"],
                mStrings["Abbrechen"],
                mStrings["Löschen"],
                Color.Error,
                true);

            if (lDialogResult2!.Canceled)
            {
                return;
            }

            ArbeitszeitRegelLöschen(pAZRegel);
            AktualisiereArbeitszeitRegeln();
            Geändert?.Invoke();
        }

        public void Dispose()
        {
            mDB?.Dispose();
        }

        /// <summary>
        /// The icon is built for every cell render: a hatched two-colour image of size 44 converted
        /// to a Base64 string. A missing first colour becomes -1, and a missing second colour falls
        /// back to the first, so a single-colour rule gives one hue.
        /// </summary>
        public Func<AZRegelTagListeVM, string> ZellenStilFunktion => (AZRegelTagListeVM x) =>
        {
            int lFarbe = x.RegelParameter.FarbCode ?? -1;
            int lFarbe2 = x.RegelParameter.FarbCode2 ?? lFarbe;
            System.Drawing.Image lIllu = BcBitmaps.ErzeugeZweifarbigeTagesdarstellungSchraffiert(lFarbe, lFarbe2, 44);
            string lIcon = IconLogik.ConvertBitmapToBase64(lIllu);
            return lIcon;
        };
        #endregion

        #region private Methoden
        /// <summary>
        /// Maps the filter to the nullable status argument of the query: null means no restriction.
        /// An enum value not listed throws.
        /// </summary>
        private bool? LiefereStatusAusEnum(AktivInaktivAlleStatus pSelektierterStatus)
        {
            return pSelektierterStatus switch
            {
                AktivInaktivAlleStatus.Alle => null,
                AktivInaktivAlleStatus.Aktive => true,
                AktivInaktivAlleStatus.Inaktive => false,
                _ => throw new NotImplementedException(),
            };
        }

        /// <summary>
        /// Wird für den Filter-Mechanismus benötigt und liefert die Gültigkeit der Zeilen
        /// </summary>
        internal bool SucheFilter(AZRegelTagListeVM pAZRegel)
        {
            // Null rows never pass the filter; an empty or whitespace search text lets every row
            // pass.
            if (pAZRegel == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(SucheText))
            {
                return true;
            }

            // Case-insensitive substring match on the name only.
            if (pAZRegel.Name.Contains(SucheText, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return false;
        }


        #endregion
    }
}
