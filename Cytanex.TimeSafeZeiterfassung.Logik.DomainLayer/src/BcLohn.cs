/*
 * Helpers for wage types (Lohnart): checking whether any exist, creating one with a new Guid,
 * marking one for removal, and checking whether saving and deleting are allowed. The save hook
 * required by IBcKomponente does nothing here.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public class BcLohn : IBcKomponente   
    {
        public static bool SindLohnartenVorhanden(TSZDB pDB)
        {
            return pDB.tLohnarten.Any();
        }

        public static TLohnart ErzeugeNeueLohnart(TSZDB pDB)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            TLohnart lLohnart = pDB.tLohnarten.Create();
            lLohnart.Id = Guid.NewGuid();
            pDB.tLohnarten.Add(lLohnart);
            return lLohnart;
        }

        public static void LöscheLohnart(TSZDB pDB, TLohnart pLohnart)
        {
            // Only marks the entry as removed in the context; IstLöschenMöglich is not checked
            // here, and nothing is written until the context is saved.
            pDB.tLohnarten.Remove(pLohnart);
        }

        public static bool IstSpeichernMöglich(TLohnart pLohnart)
        {
            // Both the number and the description must contain a non-whitespace character.
            return (!string.IsNullOrWhiteSpace(pLohnart.Nummer)
                    && !string.IsNullOrWhiteSpace(pLohnart.Beschreibung));
        }

        public static bool IstLöschenMöglich(TLohnart pLohnart)
        {
            // Prüfung auf Verknüpfung mit BuchungsArt
            return !pLohnart.tBuchungsArten.Any();
        }

        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
        }
    }
}
