using System;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// The list of org unit IDs an entity is bound to (booking types, work steps, orders), stored as
    /// text in one column.
    /// </summary>
    public static class OrgEinheitenListe
    {
        /// <summary>
        /// The list from its stored text; no text gives an empty list (bound to no org unit), a
        /// single ID stored as its text (GUID_Alle of a new entry) a list of that ID.
        /// </summary>
        public static List<object> ErzeugeListe(string pText)
        {
            if (Guid.TryParse(pText, out Guid lId))
                return new List<object> { lId };
            return SerialisierFunktionen.ErzeugeAusText<List<object>>(pText) ?? new List<object>();
        }

        /// <summary>The list as text to store; null or an empty list gives null.</summary>
        public static string SerialisiereListe(List<object> pListe)
        {
            if (pListe == null || pListe.Count == 0)
                return null;
            return SerialisierFunktionen.Serialisiere(pListe);
        }
    }
}
