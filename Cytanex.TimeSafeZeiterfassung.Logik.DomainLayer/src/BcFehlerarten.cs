/*
 * Loads all error kinds from the database into a lookup keyed by Id, and acts as a component whose
 * save hook does nothing.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections.Generic;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

internal class BcFehlerArten : IBcKomponente
{
    internal static Dictionary<Guid, TFehlerArt> ListeDerFehlerarten(TSZDB pDB)
    {
        var dic = new Dictionary<Guid, TFehlerArt>();
        foreach (var fa in TSZDBEx.SucheFehlerarten(pDB))
        {
            // Add throws on a duplicate Id, so the method fails instead of keeping one of two
            // rows.
            dic.Add(fa.Id, fa);
        }

        return dic;
    }

    #region IBcKomponente Members

    /// <summary>
    /// Saving any object triggers nothing here.
    /// </summary>
    public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
    {
    }

    #endregion
}
