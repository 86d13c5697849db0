using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
   /// <summary>
   /// Creates, checks and deletes orders; nothing here saves, the caller must save the context.
   /// </summary>
   public class BcAuftrag : IBcKomponente
   {
      private static readonly string NeuerEintrag = "<Neu>";

      #region IBcKomponente

      public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
      {

      }

      #endregion

      public static TAuftrag ErzeugeNeuenAuftrag(TSZDB pDB)
      {
         // The entity is added to the context at once, so a later save stores it even if the
         // caller drops it.
         // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
         TAuftrag lAuftrag = pDB.tAuftrag.Add(pDB.tAuftrag.Create());

         lAuftrag.Id = Guid.NewGuid();
         lAuftrag.Auftragsnummer = NeuerEintrag;
         lAuftrag.Bezeichnung = NeuerEintrag;
         lAuftrag.Aktiv = true;
         // New orders start out valid for all org units.
         lAuftrag.OrgeinheitenIDSerialisiert = Konstanten.GUID_Alle.ToString();

         return lAuftrag;
      }

      public static void AktivStatusWechseln(TAuftrag pAuftrag)
      {
         pAuftrag.Aktiv = !pAuftrag.Aktiv;
      }

      public static bool ExistiertAuftragsnummer(TSZDB pDB, string pAuftragsnummer)
      {
         var lStempelfunktionenMitNummer = pDB.SucheAufträge(null, pAuftragsnummer);
         // Any match counts, including the order being edited itself.
         return lStempelfunktionenMitNummer.Count >= 1;
      }

      public static bool SindAngabenGültig(TAuftrag pAuftrag)
      {
         if (pAuftrag == null)
            return false;

         if (string.IsNullOrWhiteSpace(pAuftrag.Bezeichnung))
            return false;
         if (string.IsNullOrWhiteSpace(pAuftrag.Auftragsnummer))
            return false;

         return true;
      }

      private static string NormalisiereAuftragsnummer(string pAuftragsnummer)
      {
         if (string.IsNullOrWhiteSpace(pAuftragsnummer)) return string.Empty;

         return pAuftragsnummer.StartsWith("00#") ? pAuftragsnummer.Replace("00#", null) : pAuftragsnummer;
      }

      public static void Lösche(TSZDB pDB, TAuftrag pAuftrag)
      {
         // Aktueller Auftrag soll gelöscht werden
         // > Prüfen ob es noch referenzen gibt. 
         if (pAuftrag.tStempelFunktion.Any() || pAuftrag.Buchungen.Any())
         {
            // Referenzen wurden gefunden, dann Aktiv-Status umkehren
            pAuftrag.Aktiv = !pAuftrag.Aktiv;
            return;
         }       

         pDB.tAuftrag.Remove(pAuftrag);
      }
   }
}
