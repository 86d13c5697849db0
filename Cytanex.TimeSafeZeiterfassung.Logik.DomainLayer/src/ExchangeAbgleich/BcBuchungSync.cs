/*
 * Adds and removes the sync rows that link bookings to Exchange appointments in the given context.
 * Neither method saves, so the changes persist only when the caller saves the context.
 */
using System;
using System.Collections.Generic;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich
{
    public class BcBuchungSync
    {
        //Legt einen neuen Synchronisations-Datensatz an
        public static void Erzeuge(TSZDB pDB, Guid pFeiertagID, Guid pBuchungsID, Guid pMitarbeiterID, string pOutlookID, DateTime pBuchungsdatum, string pKalender, Guid pDienstplanID)
        {
            pDB.TBuchungSync.Add(new TBuchungSync(pFeiertagID, pBuchungsID, pMitarbeiterID, pOutlookID, pBuchungsdatum,pKalender, pDienstplanID));
        }

        public static void Lösche(TSZDB pDB, List<TBuchungSync> pSyncBuchungen)
        {
            // A null list is a no-op, and an empty list removes nothing.
            if (pSyncBuchungen == null)
            {
                return;
            }
            pDB.TBuchungSync.RemoveRange(pSyncBuchungen);
        }
    }
}
