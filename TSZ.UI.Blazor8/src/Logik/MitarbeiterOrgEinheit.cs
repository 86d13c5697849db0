using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Die Mitarbeiter und Organisationseinheiten, die ein Filter zur Auswahl anbietet.
    /// </summary>
    public class MitarbeiterOrgEinheit
    {
        public List<TBenutzer> Mitarbeiter { get; set; } = new();

        public List<TOrgEinheit> Orgeinheiten { get; } = new();

        /// <summary>
        /// Nichts zur Auswahl.
        /// </summary>
        public MitarbeiterOrgEinheit()
        {
        }

        /// <summary>
        /// Nur dieser Mitarbeiter mit seinen Organisationseinheiten.
        /// </summary>
        public MitarbeiterOrgEinheit(TBenutzer pMitarbeiter)
        {
            ErgänzeMitarbeiter(pMitarbeiter);
        }

        /// <summary>
        /// Diese Organisationseinheiten mit all ihren Mitarbeitern.
        /// </summary>
        public MitarbeiterOrgEinheit(IEnumerable<TOrgEinheit> pOrgEinheiten)
        {
            foreach (TOrgEinheit lOrgEinheit in pOrgEinheiten ?? Enumerable.Empty<TOrgEinheit>())
            {
                ErgänzeOrgEinheit(lOrgEinheit);
                foreach (TBenutzer lMitarbeiter in lOrgEinheit.Mitarbeiter ?? new List<TBenutzer>())
                {
                    if (!Mitarbeiter.Any(m => m.Id == lMitarbeiter.Id))
                    {
                        Mitarbeiter.Add(lMitarbeiter);
                    }
                }
            }
        }

        /// <summary>
        /// Diese Mitarbeiter mit ihren Organisationseinheiten.
        /// </summary>
        public MitarbeiterOrgEinheit(IEnumerable<TBenutzer> pMitarbeiter)
        {
            foreach (TBenutzer lMitarbeiter in pMitarbeiter ?? Enumerable.Empty<TBenutzer>())
            {
                ErgänzeMitarbeiter(lMitarbeiter);
            }
        }

        /// <summary>
        /// Genau diese Mitarbeiter und Organisationseinheiten.
        /// </summary>
        public MitarbeiterOrgEinheit(IEnumerable<TBenutzer> pMitarbeiter, IEnumerable<TOrgEinheit> pOrgEinheiten)
        {
            foreach (TBenutzer lMitarbeiter in pMitarbeiter ?? Enumerable.Empty<TBenutzer>())
            {
                if (!Mitarbeiter.Any(m => m.Id == lMitarbeiter.Id))
                {
                    Mitarbeiter.Add(lMitarbeiter);
                }
            }
            foreach (TOrgEinheit lOrgEinheit in pOrgEinheiten ?? Enumerable.Empty<TOrgEinheit>())
            {
                ErgänzeOrgEinheit(lOrgEinheit);
            }
        }

        /// <summary>
        /// Nimmt den Mitarbeiter und seine Organisationseinheiten dazu, wenn er noch fehlt.
        /// </summary>
        public void ErgänzeMitarbeiter(TBenutzer pMitarbeiter)
        {
            if (pMitarbeiter == null)
            {
                return;
            }

            if (!Mitarbeiter.Any(m => m.Id == pMitarbeiter.Id))
            {
                Mitarbeiter.Add(pMitarbeiter);
            }

            ErgänzeOrgEinheit(pMitarbeiter.TOrgEinheit);
            foreach (TOrgEinheit lWeitere in pMitarbeiter.WeitereOrgEinheiten ?? new List<TOrgEinheit>())
            {
                ErgänzeOrgEinheit(lWeitere);
            }
        }

        public void EntferneMitarbeiter(Guid pMitarbeiterID)
        {
            Mitarbeiter.RemoveAll(m => m.Id == pMitarbeiterID);
        }

        /// <summary>
        /// Die Stamm-Organisationseinheit des Mitarbeiters, wenn sie angeboten wird, sonst die erste
        /// angebotene, zu der er gehört.
        /// </summary>
        public TOrgEinheit LiefereErsteOrgeinheitDesMitarbeiters(TBenutzer pMitarbeiter)
        {
            if (pMitarbeiter == null)
            {
                return null;
            }

            TOrgEinheit lStamm = Orgeinheiten.FirstOrDefault(o => o.Id == pMitarbeiter.OrgEinheitID);
            if (lStamm != null)
            {
                return lStamm;
            }

            return Orgeinheiten.FirstOrDefault(o => pMitarbeiter.WeitereOrgEinheiten?.Any(w => w.Id == o.Id) == true);
        }

        private void ErgänzeOrgEinheit(TOrgEinheit pOrgEinheit)
        {
            if (pOrgEinheit != null && !Orgeinheiten.Any(o => o.Id == pOrgEinheit.Id))
            {
                Orgeinheiten.Add(pOrgEinheit);
            }
        }
    }
}
