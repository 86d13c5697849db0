/*
 * Holds one row of the planning view for a plan-day master record, with a per-day count for each
 * date in a range. Both constructors put a zero for every day of the range into Summenwerte.
 * Callers then raise the counts, and the totals are derived from them on each read.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

#endregion

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Planungsansicht;

public class PlantagZeile
{
    public List<Guid> MitarbeiterIds { get; private set; } = [];

    public PlantagZeile(TPlantagStamm pPlantagStamm, DateTime pVon, DateTime pBis)
    {
        PlantagStamm = pPlantagStamm;
        Summenwerte  = new SortedDictionary<DateTime, int>();
        // Starts at the date part of pVon but compares against pBis as given, so a pBis with a
        // time of day still includes its own date; a three-day range gives three keys, and a pBis
        // before pVon gives none, making AnzahlTotal 0.
        for (var i = pVon.Date; i <= pBis; i = i.AddDays(1))
            Summenwerte.Add(i, 0);
    }

    public PlantagZeile(TPlantagStamm pPlantagStamm, DateTime pVon, DateTime pBis, Guid pMitarbeiterId)
    {
        PlantagStamm = pPlantagStamm;
        // Unlike the first constructor, this one records one employee id; the first leaves
        // MitarbeiterIds empty.
        MitarbeiterIds.Add(pMitarbeiterId);
        Summenwerte = new SortedDictionary<DateTime, int>();
        for (var i = pVon.Date; i <= pBis; i = i.AddDays(1))
            Summenwerte.Add(i, 0);
    }

    public TPlantagStamm PlantagStamm { get; private set; }

    public SortedDictionary<DateTime, int> Summenwerte { get; private set; }

    public int    AnzahlTotal     => Summenwerte.Sum(e => e.Value);
    /// <summary>
    /// Count over all days times the master's minutes per plan day, e.g. 3 × 480 = 1440 minutes.
    /// </summary>
    public int    PlanSollzeit    => AnzahlTotal * PlantagStamm.PlanSollzeit;
    public string _PlanSollzeit => KonvertierFunktionen.MinutenToString(PlanSollzeit, false, false);

    public bool Anzeigen { get; internal set; }
}
