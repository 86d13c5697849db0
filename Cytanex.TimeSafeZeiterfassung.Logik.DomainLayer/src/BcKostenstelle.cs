using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Geschäftslogik für <linkto chapter="1_Einträge_in_TimeSafe/Datenbank/Tabellen/_tKostenstelle.html">tKostenstelle</linkto>.
    /// </summary>
    public class BcKostenstelle : IBcKomponente
    {
        /// <summary>
        /// Bezeichnung für den Eintrag in den Masken.
        /// </summary>
        private static readonly String NeuerEintrag = "<Neu>";

        /// <summary>
        /// Cost centres need no extra handling when they are saved.
        /// </summary>
        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
        }

        /// <summary>
        /// Legt eine neue Kostenstelle in der Datenbank an.
        /// </summary>
        /// <param name="pDB">Datenbank</param>
        /// <returns>Die neue Kostenstelle</returns>
        public static TKostenstelle ErzeugeNeueKostenstelle(TSZDB pDB)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            TKostenstelle lKostenstelle = pDB.tKostenstelle.Add(pDB.tKostenstelle.Create());
            lKostenstelle.Id = Guid.NewGuid();
            // The placeholder "<Neu>" is used as both the number and the name until the user
            // enters real values.
            lKostenstelle.Nummer = NeuerEintrag;
            lKostenstelle.Bezeichnung = NeuerEintrag;
            lKostenstelle.Aktiv = true;
            return lKostenstelle;
        }

        /// <summary>
        /// Wechselt den Aktiv-Status einer persistenten Kostenstelle.
        /// </summary>
        /// <param name="pKostenstelle">Die Kostenstelle (persistent)</param>
        public static void AktivStatusWechseln(TKostenstelle pKostenstelle)
        {
            pKostenstelle.Aktiv = !pKostenstelle.Aktiv;
        }

        /// <summary>
        /// Gibt an, ob die Nummer einer <linkto type="class" topic="T:Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle">Kostenstelle</linkto> bereits existiert.
        /// </summary>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pNummer">Interne Nummer der zu untersuchenden <linkto type="class" topic="T:Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle">Kostenstelle</linkto>.</param>
        /// <returns>Wenn die übergebene Nummer als Nummer einer <linkto type="class" topic="T:Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle">Kostenstelle</linkto> bereits existiert.</returns>
        public static Boolean ExistiertNummer(TSZDB pDB, String pNummer)
        {
            // true is passed as the fourth search argument, and one hit is enough to count the
            // number as taken.
            return (TSZDBEx.SucheKostenstellen(pDB, null, pNummer, true, null, null).Count >= 1);
        }

        /// <summary>
        /// Löscht eine Kostenstelle, wenn sie noch nicht verwendet wird. Wenn sie
        /// verwendet wird, wird ihr Aktiv-Status gewechselt.
        /// </summary>
        /// <remarks>Geänderte Datensätze werden nicht gespeichert.</remarks>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pKostenstelle">Zu löschende Kostenstelle.</param>
        public static void Lösche(TSZDB pDB, TKostenstelle pKostenstelle)
        {
            // A cost centre that is referenced by users, bookings, terminals, clocking functions
            // or time entries is never removed. Its active status is toggled instead, so calling
            // this twice reactivates it. Nothing is saved here.
            if (pKostenstelle.tBenutzer.Any() || pKostenstelle.tBuchung.Any() || pKostenstelle.tGerät.Any() || pKostenstelle.tStempelFunktion.Any() || pKostenstelle.tZeiteintrag.Any())
            {
                pKostenstelle.Aktiv = !pKostenstelle.Aktiv;
            }
            else
            {
                pDB.tKostenstelle.Remove(pKostenstelle);
            }
        }

        /// <summary>
        /// Untersucht, ob ein <linkto type="class" topic="T:Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle">Kostenstelle</linkto>
        /// gültige Werte aufweist.
        /// </summary>
        /// <param name="pKostenstelle">Die zu untersuchende Kostenstelle.</param>
        /// <returns><span class="keyword">True</span>, wenn die Kostenstelle zulässig ist.</returns>
        public static Boolean SindAngabenGültig(TKostenstelle pKostenstelle)
        {
            if (pKostenstelle == null)
            {
                return false;
            }
            // Names or numbers that contain only whitespace count as missing, the same as null or
            // empty.
            if (String.IsNullOrWhiteSpace(pKostenstelle.Bezeichnung))
            {
                return false;
            }
            if (String.IsNullOrWhiteSpace(pKostenstelle.Nummer))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Bereitet die Kostenstellennummer für das Zugriffspfad-Feld vor. Entfernt insbesondere
        /// aus der Nummer das Präfix '40#', wenn vorhanden.
        /// </summary>
        /// <param name="pNummer">Nummer, deren Format normalisiert werden soll.</param>
        /// <returns>Normalisierte Nummer.</returns>
        private static String NormalisiereNummer(String pNummer)
        {
            if (String.IsNullOrWhiteSpace(pNummer))
            {
                return String.Empty;
            }
            // Replace removes every "40#", not only the prefix. For example, "40#1240#5" becomes
            // "125". A blank input gives an empty string.
            return pNummer.StartsWith("40#") ? pNummer.Replace("40#", null) : pNummer;
        }

        /// <summary>
        /// Diese Funktion ermittelt die Kostenstelle anhand definierter Reihenfolge:
        /// - Kostenstelle des Terminals, wenn ein Terminal angegeben ist
        /// - Kostenstelle des Mitarbeiters
        /// - sonst <span class="keyword">null</span>
        /// </summary>
        /// <param name="pTerminal">Terminal im welchem der Mitarbeiter gerade stempelt, kann <span class="keyword">null</span> sein.</param>
        /// <param name="pBenutzer">Der Mitarbeiter dessen Kostenstelle ermittelt werden soll.</param>
        /// <returns>Die ermittelte Kostenstelle.</returns>
        public static TKostenstelle BestimmeStandardKostenstelle(TGerät pTerminal, TBenutzer pBenutzer)
        {
            // The terminal's cost centre takes precedence over the user's. Both null terminals and
            // null users are allowed.
            if (pTerminal?.Kostenstelle != null)
            {
                return pTerminal.Kostenstelle;
            }
            else if (pBenutzer?.TKostenstelle != null)
            {
                return pBenutzer.TKostenstelle;
            }
            return null;
        }
    }
}
