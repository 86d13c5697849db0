using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
   /// <summary>
   /// Creates, checks and deletes work steps; nothing here saves, the caller must save the context.
   /// </summary>
   public class BcArbeitsschritt : IBcKomponente
   {
      private static readonly string NeuerEintrag = "<Neu>";

      #region IBcKomponente

      public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
      {

      }

      #endregion

      public static TArbeitsschritt ErzeugeNeuenArbeitsschritt(TSZDB pDB)
      {
         // The entity is added to the context at once, so a later save stores it even if the
         // caller drops it.
         // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
         TArbeitsschritt lArbeitsschritt = pDB.tArbeitsschritt.Add(pDB.tArbeitsschritt.Create());

         lArbeitsschritt.Id = Guid.NewGuid();
         lArbeitsschritt.Nummer = NeuerEintrag;
         lArbeitsschritt.Bezeichnung = NeuerEintrag;
         lArbeitsschritt.Aktiv = true;
         // New work steps start out valid for all org units.
         lArbeitsschritt.OrgeinheitenIDSerialisiert = Konstanten.GUID_Alle.ToString();

         return lArbeitsschritt;
      }

      public static void AktivStatusWechseln(TArbeitsschritt pArbeitsschritt)
      {
         pArbeitsschritt.Aktiv = !pArbeitsschritt.Aktiv;
      }

      public static bool ExistiertArbeitsschrittNummer(TSZDB pDB, string pNummer)
      {
         var lStempelfunktionenMitNummer = pDB.SucheArbeitsschritte(null, pNummer);
         // Any match counts, including the entry being edited, so a caller checking for duplicates
         // must allow for that.
         return lStempelfunktionenMitNummer.Count >= 1;
      }

      public static bool SindAngabenGültig(TArbeitsschritt pArbeitsschritt)
      {
         if (pArbeitsschritt == null) return false;

         if (string.IsNullOrWhiteSpace(pArbeitsschritt.Bezeichnung))
            return false;
         if (string.IsNullOrWhiteSpace(pArbeitsschritt.Nummer))
            return false;

         return true;
      }

      private static string NormalisiereNummer(string pNummer)
      {
         if (string.IsNullOrWhiteSpace(pNummer)) return string.Empty;

         return pNummer.StartsWith("20#") ? pNummer.Replace("20#", null) : pNummer;
      }

      public static void Lösche(TSZDB pDB, TArbeitsschritt pArbeitsschritt)
      {
         // Aktueller Arbeitsschritt soll gelöscht werden
         // > Prüfen ob es noch referenzen gibt.
         if (pArbeitsschritt.tBuchung.Any() || pArbeitsschritt.tStempelFunktion.Any() || pArbeitsschritt.tZeiteintrag.Any())
         {
            // Referenzen wurden gefunden, dann Aktiv-Status umkehren
            pArbeitsschritt.Aktiv = !pArbeitsschritt.Aktiv;
            return;
         }

         pDB.tArbeitsschritt.Remove(pArbeitsschritt);
      }
   }
}
