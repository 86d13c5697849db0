/*
 * Backs the page that lists monthly working-time rules. It loads all rules through a database
 * context that it owns and replaces on each refresh. It formats the saldo and custom-rule columns,
 * filters by search text, and opens the detail dialog for editing or duplicating. After a dialog
 * is confirmed or a rule is deleted, the list is reloaded and Geändert tells the view to
 * re-render. Dispose releases the current context, so whoever creates the model must dispose it.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using System.Data.Entity;
using TSZ.UI.Blazor8.Benutzeroberfläche.AZRegelMonat;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class AZRegelMonatSeiteSeiteModell : IDisposable
    {
        /// <summary>
        /// Placeholder shown for an empty column and for the unchecked side of a saldo pair.
        /// </summary>
        private const string mNullText = "- - -";

        private readonly TSZKontext mKontext;
        private TSZStrings Strings;
        private IDialogService mDialogService;
        private FortschrittService mFortschrittService;

        private TSZDB mDB;

        public event Action? Geändert;

        public List<TAZRegelMonat> MonatsArbeitszeitRegeln { get; private set; } = new List<TAZRegelMonat>();

        public string SucheText { get; set; } = string.Empty;

        public AZRegelMonatSeiteSeiteModell(
            TSZKontext pKontext,
            TSZStrings pStrings,
            IDialogService pDialogService,
            FortschrittService pFortschrittService)
        {
            // This context is replaced straight away: AktualisiereArbeitszeitRegeln, called at the
            // end of the constructor, disposes it and creates another.
            mDB = TSZDBFunktionen.NeueDBZumÄndern();

            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;

            AktualisiereArbeitszeitRegeln();
        }

        public void ButtonAktualisieren()
        {
            // The list is reloaded first, so AktualisiereBerechtigungen receives the newly created
            // context.
            AktualisiereArbeitszeitRegeln();
            mKontext.AktualisiereBerechtigungen(mDB);
        }

        public void AktualisiereArbeitszeitRegeln()
        {
            // Not awaited, so loading continues while the progress indicator is being shown.
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);

            // A new context is created on every refresh so the list shows saved changes rather
            // than cached entities; the old context is disposed.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDBZumÄndern();
            MonatsArbeitszeitRegeln = mDB.SucheAZRegelnMonat();
            Geändert?.Invoke();
        }

        /// <summary>
        /// Returns "min/max", using the placeholder for whichever check is off. For example, only
        /// the maximum checked with GZSaldoMaximum "10:00" gives "- - -/10:00", and with neither
        /// check on the result is just "- - -".
        /// </summary>
        public string LiefereSaldo(TAZRegelMonat pAZRegelMonat)
        {
            var lAZRegelParameter = pAZRegelMonat._Parameter;
            if (lAZRegelParameter.GZSaldoMinimumPrüfen || lAZRegelParameter.GZSaldoMaximumPrüfen)
            {
                var lMinimum = mNullText;
                var lMaximum = mNullText;
                if (lAZRegelParameter.GZSaldoMaximumPrüfen)
                {
                    lMaximum = lAZRegelParameter.GZSaldoMaximum;
                }

                if (lAZRegelParameter.GZSaldoMinimumPrüfen)
                {
                    lMinimum = lAZRegelParameter.GZSaldoMinimum;
                }

                return $"{lMinimum}/{lMaximum}";
            }
            else
            {
                return mNullText;
            }
        }

        /// <summary>
        /// Any non-empty custom code shows the localized yes text; null or empty shows the
        /// placeholder.
        /// </summary>
        public string LiefereEigeneRegel(TAZRegelMonat pAZRegelMonat)
        {
            var lAZRegelParameter = pAZRegelMonat._Parameter;
            if (string.IsNullOrEmpty(lAZRegelParameter.KundenspezRegelCode))
            {
                return mNullText;
            }
            else
            {
                return Strings["Ja"];
            }
        }

        /// <summary>
        /// A null rule gives a null Id, so the dialog model creates a new rule. A cancelled dialog
        /// leaves the list and the context as they are.
        /// </summary>
        public async void MonatsArbeitszeitRegelDetailDialogAnzeigen(TAZRegelMonat pAZRegelMonat)
        {
            var lMonatsArbeitszeitRegelModell = new AZRegelMonatDetailDialogModell(
                mKontext,
                Strings,
                mDialogService,
                pAZRegelMonat?.Id);

            var lResult = await Dialoge.ÖffneDialog<AZRegelMonatDetailDialog, AZRegelMonatDetailDialogModell>(
                mDialogService,
                x => x.Modell!,
                lMonatsArbeitszeitRegelModell);

            if (lResult.Canceled)
            {
                return;
            }

            // Bei der Arbeitszeitregel wird das DB-Objekt verwendet. Es muss aktualisiert werden, da speichern die
            // Objekte verwirft.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            // AktualisiereArbeitszeitRegeln disposes and recreates the context once more before
            // reading, so the list comes from a context created after the dialog closed.
            AktualisiereArbeitszeitRegeln();
        }

        /// <summary>
        /// Same flow as editing, but the dialog model works on a copy of the rule rather than on
        /// the rule itself.
        /// </summary>
        public async void MonatsArbeitszeitRegelDuplizieren(TAZRegelMonat pAZRegelMonat)
        {
            var lMonatsArbeitszeitRegelModell = new AZRegelMonatDetailDialogModell(
                mKontext,
                Strings,
                mDialogService,
                pAZRegelMonat?.Id,
                pErstelleDuplikat: true);

            var lResult = await Dialoge.ÖffneDialog<AZRegelMonatDetailDialog, AZRegelMonatDetailDialogModell>(
                mDialogService,
                x => x.Modell!,
                lMonatsArbeitszeitRegelModell);

            if (lResult.Canceled)
            {
                return;
            }

            // Bei der Arbeitszeitregel wird das DB-Objekt verwendet. Es muss aktualisiert werden, da speichern die
            // Objekte verwirft.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            AktualisiereArbeitszeitRegeln();
        }

        private void MonatsArbeitszeitRegelLöschen(TAZRegelMonat pAZRegelMonat)
        {
            using (var lDB = TSZDBFunktionen.NeueDBZumÄndern())
            {
                BcWochenprogramme.Lösche(mDB, pAZRegelMonat);
                BcTSZDB.Speichere(mDB, mKontext.GD, pÄnderungMarkieren: true);
            }
        }

        /// <summary>
        /// Rules still referenced in tBenutzerArbeitszeitModell are not deleted; the user only gets
        /// an error notice. Otherwise deletion needs an explicit confirmation, after which the list
        /// is reloaded.
        /// </summary>
        public async void LöscheMonatsArbeitszeitRegel(TAZRegelMonat pAZRegelMonat)
        {
            if (pAZRegelMonat.tBenutzerArbeitszeitModell.Any())
            {
                await Dialoge.ZeigeBestätigungDialog(
                    mDialogService,
                    Strings["Arbeitszeitregel in Verwendung"],
                    Strings["Abbrechen"],
                    Strings["Ok"],
                    Color.Error);
                return;
            }

            DialogResult lResult = await Dialoge.ZeigeBestätigungDialog(
                mDialogService,
                Strings["AZRegelLöschenFrage"],
                Strings["Abbrechen"],
                Strings["Löschen"],
                Color.Error,
                true);
            if (lResult.Canceled)
            {
                return;
            }

            MonatsArbeitszeitRegelLöschen(pAZRegelMonat);
            AktualisiereArbeitszeitRegeln();
            Geändert?.Invoke();
        }

        /// <summary>
        /// Null rules are hidden, and blank or whitespace search text lets every rule through.
        /// Otherwise the name must contain the text, ignoring case; for example, "teil" matches a
        /// rule named "Teilzeit".
        /// </summary>
        internal bool SucheFilter(TAZRegelMonat pAZRegel)
        {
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

        public void Dispose()
        {
            mDB?.Dispose();
        }
    }
}
