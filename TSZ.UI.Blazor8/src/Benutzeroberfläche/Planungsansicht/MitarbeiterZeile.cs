/*
 * Holds one employee's row in the planning view: a date-keyed map of per-day planning data and
 * totals over it. Sollzeit, PlanSollzeit and Istzeit sum minutes over all days in the map on each
 * read. Each underscore-prefixed twin renders that sum as text through
 * KonvertierFunktionen.MinutenToString.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

#endregion

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Planungsansicht;

internal class MitarbeiterZeile
{
    public MitarbeiterZeile(TBenutzer pMitarbeiter)
    {
        Mitarbeiter     = pMitarbeiter;
        // SortedDictionary enumerates days in ascending date order; it starts empty and is filled
        // by callers.
        PlantagDaten = new SortedDictionary<DateTime, PlantagDaten>();
    }

    public TBenutzer             Mitarbeiter     { get; private set; }
    public SortedDictionary<DateTime, PlantagDaten> PlantagDaten { get; private set; }

    public int Sollzeit => PlantagDaten.Sum(e => e.Value.Sollzeit);

    public string _Sollzeit => KonvertierFunktionen.MinutenToString(Sollzeit, false, false);

    /// <summary>
    /// Days without a Plantag add 0, e.g. one day with 480 and one without give 480.
    /// </summary>
    public int PlanSollzeit => PlantagDaten.Sum(e => e.Value.Plantag?.PlanSollzeit ?? 0);

    public string _PlanSollzeit => KonvertierFunktionen.MinutenToString(PlanSollzeit, false, false);

    public int Istzeit => PlantagDaten.Sum(e => e.Value.Istzeit);

    public string _Istzeit => KonvertierFunktionen.MinutenToString(Istzeit, false, false);
}
