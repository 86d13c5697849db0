/*
 * Supplies the page that lists TAbgleichEreignis entries, filtered by a search text and an event
 * kind. Changing either filter through its property setter reloads the list at once via
 * AktualisiereProtokollEinträge, which queries the current context and raises Geändert for the
 * page. The constructor opens the context before it sets the initial kind Alle, because that
 * setter already queries it. ÜbersetzteAbgleichEreignisArten and LiefereBildDaten turn an event or
 * its kind into display text and an icon. ButtonAktualisieren or LöscheCache can replace the
 * context, and it is disposed together with the model.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using System;
using System.Collections.Generic;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TAbgleichEreignis;
using System.Linq;
using TSZ.UI.Blazor8.Logik;
using System.Data.Entity;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class ProtokollSeiteModell : IDisposable
    {
        private readonly TSZKontext mKontext;
        private TSZStrings mStrings;
        private IDialogService mDialogService;
        private FortschrittService mFortschrittService;

        /// <summary>
        /// Holds every value of the enum, each listed once, for the kind selector.
        /// </summary>
        public List<AbgleichEreignisArtWert> AbgleichArten { get; private set; }
        private AbgleichEreignisArtWert mAusgewählteEreignisArt;

        public List<TAbgleichEreignis> AbgleichEreignisse { get; private set; } = new List<TAbgleichEreignis>();

        public event Action Geändert;

        private string mSuchtext;
        private TSZDB mDB;

        public AbgleichEreignisArtWert AusgewähltAbgleichArt
        {
            get => mAusgewählteEreignisArt;
            // Every assignment reloads the list, even when the value is unchanged.
            set
            {
                mAusgewählteEreignisArt = value;
                AktualisiereProtokollEinträge();
            }
        }

        public string Suchtext
        {
            get => mSuchtext;
            set
            {
                mSuchtext = value;
                AktualisiereProtokollEinträge();
            }
        }

        public ProtokollSeiteModell(TSZKontext pKontext,
                                     TSZStrings pStrings,
                                     IDialogService pDialogService,
                                     FortschrittService pFortschrittService)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;
            mDB = TSZDBFunktionen.NeueDBZumÄndern();

            // Enum.GetValues yields one entry per member name, so Distinct drops any members that
            // share a numeric value.
            AbgleichArten = Enum.GetValues(typeof(AbgleichEreignisArtWert)).Cast<AbgleichEreignisArtWert>().Distinct().ToList();
            // Going through the setter already loads the entries for kind Alle, while the search
            // text is still null.
            AusgewähltAbgleichArt = TAbgleichEreignis.AbgleichEreignisArtWert.Alle;
            AktualisiereProtokollEinträge();
        }

        public void ButtonAktualisieren()
        {
            // Uses a context from NeueDB, whereas the constructor and LöscheCacheIntern use
            // NeueDBZumÄndern; the permission refresh and the reload below both read from this new
            // context.
            mDB = TSZDBFunktionen.NeueDB();
            mKontext.AktualisiereBerechtigungen(mDB);
            AktualisiereProtokollEinträge();
        }

        public void AktualisiereProtokollEinträge()
        {
            // The returned task is not awaited, so the query below starts right away.
            mFortschrittService.AnzeigenAsync(500, mStrings["Daten werden geladen ..."]);
            AbgleichEreignisse = TSZDBEx.SucheAbgleichEreignisse(mDB, Suchtext, AusgewähltAbgleichArt);

            Geändert?.Invoke();
        }

        public String ÜbersetzteAbgleichEreignisArten(AbgleichEreignisArtWert pAbgleichEreignisArt)
        {
            // Maps each kind to a key in the string table; Alle uses the general "<Alle>" text.
            switch (pAbgleichEreignisArt)
            {
                case TAbgleichEreignis.AbgleichEreignisArtWert.Alle:
                    return mStrings["<Alle>"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.AllgemeinerFehler:
                    return mStrings["AbgleichEreignisArtWert_AllgemeinerFehler"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.AllgemeineInformation:
                    return mStrings["AbgleichEreignisArtWert_AllgemeineInformation"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.BenutzerSaldenWerdenGeschrieben:
                    return mStrings["AbgleichEreignisArtWert_BenutzerSaldenWerdenGeschreiben"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.MailVersendet:
                    return mStrings["AbgleichEreignisArtWert_MailVersendet"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.GeräteVerbindung:
                    return mStrings["AbgleichEreignisArtWert_GeräteVerbindung"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.AbgleichErfolgreichBeendet:
                    return mStrings["AbgleichEreignisArtWert_AbgleichErfolgreichBeendet"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.AbgleichStart:
                    return mStrings["AbgleichEreignisArtWert_AbgleichStart"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.AbgleichStop:
                    return mStrings["AbgleichEreignisArtWert_AbgleichStop"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.GeräteInitialisierung:
                    return mStrings["AbgleichEreignisArtWert_GeräteInitialisierung"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.GeräteUhrUpdate:
                    return mStrings["AbgleichEreignisArtWert_GeräteUhrUpdate"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.GeräteUpdate:
                    return mStrings["AbgleichEreignisArtWert_GeräteUpdate"];

                case TAbgleichEreignis.AbgleichEreignisArtWert.MitarbeiterUpdate:
                    return mStrings["AbgleichEreignisArtWert_MitarbeiterUpdate"];

                // For a member named X, the key is built from the enum name as
                // "AbgleichEreignisArtWert_X".
                default:
                    // Values other parts added to the enum have no text of their own.
                    return mStrings["AbgleichEreignisArtWert_" + pAbgleichEreignisArt];
            }
        }

        public string LiefereBildDaten(TAbgleichEreignis pAbgleichEreignis)
        {
            // Only the event's kind decides the icon, which IconLogik supplies.
            return IconLogik.LiefereBildZuAbgleichEreignis(pAbgleichEreignis.Art);
        }

        /// <summary>
        /// This is protected and non-virtual, so derived models change the reset by overriding
        /// LöscheCacheIntern rather than this entry point.
        /// </summary>
        protected void LöscheCache()
        {
            LöscheCacheIntern();
        }

        protected virtual void LöscheCacheIntern()
        {
            // The old context is disposed before a new change-tracking one replaces it, so the
            // next reload reads from a fresh context.
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDBZumÄndern();
        }

        public void Dispose()
        {
            mDB?.Dispose();
        }
    }
}
