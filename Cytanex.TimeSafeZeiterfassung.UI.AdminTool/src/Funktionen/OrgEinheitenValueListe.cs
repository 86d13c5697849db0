/*
 * Builds the value list for choosing an organisational unit: an Alle entry keyed by
 * Konstanten.GUID_Alle, then a Keine entry keyed by an empty string, then one entry per
 * tOrgEinheit row keyed by its Id.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Funktionen;
using Infragistics.Win;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Funktionen
{
    internal static class OrgEinheitenValueListe
    {
        /// <summary>
        /// Liefert eine Werteliste der Organisationseinheiten inklusive der Einträge für Alle und Keine
        /// </summary>
        /// <returns></returns>

        internal static ValueList ErzeugeOEValueListe(TSZDB pDB)
        {
            ValueList lOEValueList = new ValueList();
            lOEValueList.ValueListItems.Add(Konstanten.GUID_Alle, Properties.Resources.Alle);
            lOEValueList.ValueListItems.Add("", Properties.Resources.Keine);
            // Units are sorted by Name, so they appear alphabetically after the two fixed entries.
            foreach (var lOE in pDB.tOrgEinheit.OrderBy(o => o.Name))
                lOEValueList.ValueListItems.Add(lOE.Id, lOE.Name);
            return lOEValueList;
        }
    }
}
