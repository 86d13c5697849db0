using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public class BcAZRegelnMonat : IBcKomponente
    {
        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
            BehandleMonatsAZRegel(pObjekt as TAZRegelMonat);
        }

        private void BehandleMonatsAZRegel(TAZRegelMonat pMonatsAZRegel)
        {
            // Objects that are not monthly rules pass through here as null and are ignored.
            if (pMonatsAZRegel == null)
                return;

                // Wenn Monatsregel gestartet wird dann Mitarbeiter prüfen        
                foreach (var mitarbeiter in pMonatsAZRegel.tBenutzerArbeitszeitModell
                    .Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id).ToList().DistinctAufFeld(o => o.Id))
            {
                // Each linked user's check point is reset to the last closing date, or to
                // DateTime's default when there is none, so later checks restart from there.
                mitarbeiter.Pruefpunkt = mitarbeiter.DatumLetzterAbschluss.GetValueOrDefault();
            }
        }

        #region Verwaltung

        public static TAZRegelMonat ErzeugeNeueAZRegelMonat(TSZDB pDB)
        {
            // The new rule is added to the context at once, so it is saved with the next save of
            // pDB.
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            var lNeueModell = pDB.tAZRegelMonat.Add(pDB.tAZRegelMonat.Create());
            lNeueModell.Id = Guid.NewGuid();
            lNeueModell.Name = "";
            lNeueModell._Parameter = new AZRegelMonatParameter();
            return lNeueModell;
        }

        public static TAZRegelMonat DupliziereAZRegelMonat(TSZDB pDB, TAZRegelMonat pOriginal)
        {
            var lDupliziert = ErzeugeNeueAZRegelMonat(pDB);
            lDupliziert.Name = pOriginal.Name + " 2";
            // The parameter object is assigned, not cloned, so the copy may share it with the
            // original.
            lDupliziert._Parameter = pOriginal._Parameter;
            // Clears cached values derived from the parameters so the copy reads the assigned
            // ones.
            lDupliziert.LöscheCache();
            return lDupliziert;
        }
        #endregion // Verwaltung
    }
}
