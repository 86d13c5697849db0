/*
 * Backs the edit dialog for one request type (TAntragsArt). The constructor opens one change
 * context, then either loads the existing record by id or gets a new one from
 * BcAntrag.NeueAntragsArt, and fills a name-sorted list of active booking types. Name validation
 * stays silent until ValidierungIstOk switches ValidierungsfehlerAnzeigen on, so the form shows no
 * errors before the first save attempt. Speichere validates first and saves the shared context
 * only when every check passes.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Antragsarten
{
    public class AntragsArtDialogModell
    {
        readonly TSZKontext mKontext;

        TSZStrings Strings;

        /// <summary>
        /// The one context for the whole dialog: the edited record, the booking-type list and the
        /// duplicate check all read from it, and Speichere saves it.
        /// </summary>
        TSZDB mDBZumÄndern;

        bool mAntragsartIstBestehend;
        public Action? Geändert { get; set; }

        public TAntragsArt Antragsart { get; private set; }

        public List<TBuchungsArt> Buchungsarten { get; private set; } = new List<TBuchungsArt>();

        public bool ValidierungsfehlerAnzeigen { get; private set; }

        public MudForm Form { get; set; } = new MudForm();

        public AntragsArtDialogModell(TSZKontext pKontext, TSZStrings pStrings, Guid? pAntragsartId = null)
        {
            mKontext = pKontext;
            Strings  = pStrings;

            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

            this.Antragsart = BestimmeAntragsart(pAntragsartId, out bool lAntragsartIstBestehend);
            this.Buchungsarten = BestimmeBuchungsarten();

            // Must run after Buchungsarten is filled. The record's current booking type may be
            // inactive and so absent from the active-only list, so it is appended to let the
            // selection still show it.
            ErgänzeBuchungsart(this.Antragsart.Buchungsart);

            this.mAntragsartIstBestehend = lAntragsartIstBestehend;
        }

        private TAntragsArt BestimmeAntragsart(Guid? pAntragsartId, out bool pAntragsartIstBestehend)
        {
            pAntragsartIstBestehend = pAntragsartId is not null;
            if (pAntragsartIstBestehend)
            {
                return this.mDBZumÄndern.tAntragsArt.Find(pAntragsartId)!;
            }
            else
            {
                TAntragsArt lAntragsart = BcAntrag.NeueAntragsArt(mDBZumÄndern);

                return lAntragsart;
            }
        }

        public List<TBuchungsArt> BestimmeBuchungsarten()
        {
            var lResult = this.mDBZumÄndern.SucheBuchungsarten(pAktiv: true);
            return lResult.OrderBy(p => p.Name).ToList();
        }

        private void ErgänzeBuchungsart(TBuchungsArt? pBuchungsArt)
        {
            if (pBuchungsArt is null)
            {
                return;
            }

            if (this.Buchungsarten.Contains(pBuchungsArt))
            {
                return;
            }

            this.Buchungsarten.Add(pBuchungsArt);
        }

        /// <summary>
        /// For a new record, any record with this name counts as a duplicate. For an existing
        /// record, its own ID is excluded, so saving an unchanged name passes.
        /// </summary>
        private bool ExistiertAntragsart(string pName)
        {
            IEnumerable<TAntragsArt> lAntragsarten = this.mDBZumÄndern.SucheAntragsarten().Where(a => a.Name == pName);

            if (!this.mAntragsartIstBestehend)
            {
                return lAntragsarten.Count() > 0;
            }

            return lAntragsarten.Where(a => a.ID != Antragsart.ID).Any();
        }

        private bool IstAntragsartNameGültig(string pName)
        {
            // Only null and empty are rejected, so a name made only of spaces passes.
            return !string.IsNullOrEmpty(pName);
        }

        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }

            BcTSZDB.Speichere(mDBZumÄndern, mKontext.GD);

            return true;
        }

        /// <summary>
        /// Field validation callback. It returns null when the name is valid, or else a localised
        /// message. Before the first save attempt it always returns null.
        /// </summary>
        public string? ValidiereAntragsartName(string pName)
        {
            if (!this.ValidierungsfehlerAnzeigen)
            {
                return null;
            }

            if (!IstAntragsartNameGültig(pName))
            {
                return Strings["Bitte Name eingeben"];
            }

            if (ExistiertAntragsart(pName))
            {
                return Strings["Antragsart existiert bereits"];
            }

            return null;
        }

        public bool ValidierungIstOk()
        {
            this.ValidierungsfehlerAnzeigen = true;
            // Re-runs the field callbacks with messages now enabled so they become visible. The
            // checks below decide the result on their own.
            Form.Validate();

            if (!IstAntragsartNameGültig(Antragsart.Name))
            {
                return false;
            }

            if (ExistiertAntragsart(Antragsart.Name))
            {
                return false;
            }

            if (!IstBuchungsartValide)
            {
                return false;
            }

            return true;
        }

        public bool IstDerNameDerAntragsartGültig
        {
            get => IstAntragsartNameGültig(Antragsart.Name);
        }

        public bool ExistiertDerNameBereits
        {
            // Checks emptiness first, so an empty name reports false without running the duplicate
            // query.
            get => IstAntragsartNameGültig(Antragsart.Name) && ExistiertAntragsart(Antragsart.Name);
        }

        public bool IstBuchungsartValide
        {
            get => Antragsart.Buchungsart is not null;
        }
    }
}
