/*
 * Holds a user's Berechtigung in the Zugriffsrechte property; the private constructor blocks
 * creating instances with new from outside this class.
 */
namespace Cytanex.TimeSafeZeiterfassung.Common
{
    public class Benutzer
    {
        private Berechtigung mZugriffsrechte;

        private Benutzer()
        {
        }

        public Berechtigung Zugriffsrechte
        {
            get
            {
                return this.mZugriffsrechte;
            }
            set
            {
                this.mZugriffsrechte = value;
            }
        }
    }
}
