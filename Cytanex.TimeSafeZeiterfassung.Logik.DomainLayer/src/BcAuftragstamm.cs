using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Business Control des Kompontenten Auftragsstamm.
    /// </summary>
    public static class BcAuftragstamm
    {
        #region public

        /// <summary>
        /// Prüft ob ein Arbeitsschritt, ein Auftrag und eine Kostenstelle vorhanden ist.
        /// </summary>
        /// <param name="pDB"> </param>
        /// <param name="pLizenz"> </param>
        /// <returns></returns>
        public static VorhandeneStammdaten BestimmeVorhandeneStammdaten(TSZDB pDB, ILizenzInformation pLizenz)
        {
            VorhandeneStammdaten lVorhandeneStammdaten = new VorhandeneStammdaten();

            // Tasks and orders are only queried when the order-time module is licensed; otherwise
            // both flags stay false, because the struct starts with all fields false.
            if (pLizenz.ModulAuftragszeiten)
            { //Nur dann ist es relevant
                lVorhandeneStammdaten.Arbeitssschritte = pDB.tArbeitsschritt.Any(o => o.AktivByte == 1);
            }
            if (pLizenz.ModulAuftragszeiten)
            { //Nur dann ist es relevant
                lVorhandeneStammdaten.Aufträge = pDB.tAuftrag.Any(o => o.AktivByte == 1);
            }
            // Cost centres are always queried, whatever the licence. Note that this table uses
            // AktivDB, not AktivByte, for its active flag.
            lVorhandeneStammdaten.Kostenstellen = pDB.tKostenstelle.Any(o => o.AktivDB == 1);
            return lVorhandeneStammdaten;
        }

        #endregion

        #region Innere Klassen

        /// <summary>
        /// Each flag is true when at least one active row of that master data exists.
        /// </summary>
        public struct VorhandeneStammdaten
        {
            public bool Aufträge;
            public bool Arbeitssschritte;
            public bool Kostenstellen;
        }
        #endregion
    }
}
