/*
 * Derives four flags for one booking from the signed-in employee's rights: whether it may be
 * edited, approved (visiert) or deactivated, and whether its time entries may be shown. Each
 * constructor first checks ownership by comparing the booking's BenutzerID with the signed-in ID.
 * For an own booking it compares the caller's own-rights level against enum thresholds. For
 * someone else's booking BcStellvertretungen rates the right over the relevant employees. The
 * first constructor serves the bookings page, the second the booking report.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen.BuchungenDatagrid
{
    /// <summary>
    /// Was der angemeldete Mitarbeiter mit einer Buchung tun darf. Für eigene Buchungen gilt sein Recht
    /// auf eigene Buchungen, für fremde das grösste Recht seiner und seiner Stellvertretungen auf den
    /// Besitzer der Buchung.
    /// </summary>
    public class BuchungsBerechtigung
    {
        /// <summary>
        /// Für die Buchungsseite: Recht auf eigene Buchungen, Mitarbeiter deren Zeiteinträge sichtbar sind.
        /// </summary>
        public BuchungsBerechtigung(TBuchung pBuchung, Guid pAngemeldeterMitarbeiterID, RechtEigeneBuchungenImWeb pRechtAufEigene,
                                    MitarbeiterOrgEinheit pZeiteinträgeBerechtigte, List<TBenutzer> pRelevanteMitarbeiter)
        {
            // The comparisons below rely on the enum ordering: for example, Provisorisch allows
            // editing only, while Vollzugriff also allows deactivating and approving.
            bool lEigene = pBuchung.BenutzerID == pAngemeldeterMitarbeiterID;
            if (lEigene)
            {
                BearbeitenMöglich = pRechtAufEigene >= RechtEigeneBuchungenImWeb.Provisorisch;
                DeaktivierenMöglich = pRechtAufEigene >= RechtEigeneBuchungenImWeb.Vollzugriff;
                VisierenMöglich = pRechtAufEigene >= RechtEigeneBuchungenImWeb.Vollzugriff;
            }
            else
            {
                // The right is determined from the booking owner's entity pBuchung.TBenutzer and
                // the employees whose rights count for the signed-in user.
                RechtFremdeBuchungenImWeb lRecht = BcStellvertretungen.BestimmeRechtAufBuchungImWeb(pRelevanteMitarbeiter, pBuchung.TBenutzer);
                BearbeitenMöglich = lRecht >= RechtFremdeBuchungenImWeb.ProvisorischGemässListe;
                DeaktivierenMöglich = lRecht >= RechtFremdeBuchungenImWeb.VollzugriffGemässListe;
                VisierenMöglich = lRecht >= RechtFremdeBuchungenImWeb.VollzugriffGemässListe;
            }
            // True only when a model is given and one of its employees has the owner's ID; a null
            // model makes the expression null, and == true turns that into false.
            ZeiteinträgeAnzeigenMöglich = pZeiteinträgeBerechtigte?.Mitarbeiter.Any(m => m.Id == pBuchung.BenutzerID) == true;
        }

        /// <summary>
        /// Für den Buchungsrapport: Recht auf das Rapportieren eigener Buchungen.
        /// </summary>
        public BuchungsBerechtigung(TBuchung pBuchung, Guid pAngemeldeterMitarbeiterID, RechtEigeneRapportierenImWeb pRechtAufEigene,
                                    List<TBenutzer> pRelevanteMitarbeiter)
        {
            bool lEigene = pBuchung.BenutzerID == pAngemeldeterMitarbeiterID;
            if (lEigene)
            {
                // Unlike the bookings page, approving has its own threshold VisierenGemässListe
                // rather than sharing Vollzugriff with deactivating.
                BearbeitenMöglich = pRechtAufEigene >= RechtEigeneRapportierenImWeb.ProvisorischRapportieren;
                VisierenMöglich = pRechtAufEigene >= RechtEigeneRapportierenImWeb.VisierenGemässListe;
                DeaktivierenMöglich = pRechtAufEigene >= RechtEigeneRapportierenImWeb.Vollzugriff;
            }
            else
            {
                // For the report the whole booking is passed, not just its owner.
                RechtFremdeRapportierenImWeb lRecht = BcStellvertretungen.BestimmeRechtAufBuchungImBuchungsrapport(pRelevanteMitarbeiter, pBuchung);
                BearbeitenMöglich = lRecht >= RechtFremdeRapportierenImWeb.ProvisorischGemässListe;
                VisierenMöglich = lRecht >= RechtFremdeRapportierenImWeb.VollzugriffGemässListe;
                DeaktivierenMöglich = lRecht >= RechtFremdeRapportierenImWeb.VollzugriffGemässListe;
            }
            // The report always allows showing time entries, whoever owns the booking.
            ZeiteinträgeAnzeigenMöglich = true;
        }

        public bool BearbeitenMöglich { get; }

        public bool VisierenMöglich { get; }

        public bool DeaktivierenMöglich { get; }

        public bool ZeiteinträgeAnzeigenMöglich { get; }
    }
}
