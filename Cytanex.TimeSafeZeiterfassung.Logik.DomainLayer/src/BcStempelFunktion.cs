/*
 * Builds, lists, creates, deletes and picks defaults for stamp functions (TStempelFunktion)
 * against the TSZDB context. NeueStempelFunktion builds a detached object and matches its
 * behaviour to the booking type. ErzeugeNeueStempelfunktion adds a tracked one with the next
 * number, and LöscheStempelfunktion removes or toggles one; none of these saves the context.
 * ListeDerStempelFunktionen keys all rows by FunktionsNummer, and SucheStandardBuchungsart falls
 * back from functions to booking types.
 */
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
	public class BcStempelFunktion : IBcKomponente
	{
		internal static TStempelFunktion NeueStempelFunktion(int pFunktionsnummer, string pBezeichnung, TStempelFunktion.EnVerhalten pVerhalten,
			TBuchungsArt pBuchungsart, bool? pAlsAnwesend)
		{
			var StempelFunktion = new TStempelFunktion();
			StempelFunktion.BezeichnungDB = pBezeichnung;
			StempelFunktion.Buchungsart = pBuchungsart;
			StempelFunktion.FunktionsNummer = pFunktionsnummer;
			StempelFunktion.Verhalten = pVerhalten;

			// A From kind needs a booking type, so VonAnwesend with a null Buchungsart becomes
			// VonNeutral. The neutral kinds never keep one, so any Buchungsart passed in is
			// dropped.
			switch (pVerhalten)
			{
				case TStempelFunktion.EnVerhalten.VonAnwesend:
				case TStempelFunktion.EnVerhalten.VonAbwesend:
					if (pBuchungsart == null)
					{
						StempelFunktion.Verhalten = TStempelFunktion.EnVerhalten.VonNeutral;
					}

					break;
				case TStempelFunktion.EnVerhalten.VonNeutral:
				case TStempelFunktion.EnVerhalten.AnwesendNeutral:
				case TStempelFunktion.EnVerhalten.AbwesendNeutral:
					StempelFunktion.Buchungsart = null;
					break;
				default:
					throw new System.NotImplementedException("Verhalten " + pVerhalten.ToString() + " ist unbekannt");
			}

			return StempelFunktion;
		}

		public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, System.DateTime pZeitpunkt)
		{
		}

		public static System.Collections.Generic.Dictionary<int, TStempelFunktion> ListeDerStempelFunktionen(TSZDB pDB)
		{
			var lStempelFunktionen = pDB.tStempelFunktion.ToList();
			var lStempelFunktionenNachFunktionsnummer = new System.Collections.Generic.Dictionary<int, TStempelFunktion>(lStempelFunktionen.Count);
			// Dictionary.Add throws ArgumentException if two rows share a FunktionsNummer.
			for (int index = 0, loopTo = lStempelFunktionen.Count - 1; index <= loopTo; index++)
				lStempelFunktionenNachFunktionsnummer.Add(lStempelFunktionen[index].FunktionsNummer, lStempelFunktionen[index]);
			return lStempelFunktionenNachFunktionsnummer;
		}

		public static TStempelFunktion ErzeugeNeueStempelfunktion(TSZDB pTSZDB)
		{
			// Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
			var Stempelfunktion = pTSZDB.tStempelFunktion.Create();
			Stempelfunktion.Verhalten = TStempelFunktion.EnVerhalten.AbwesendNeutral;
			Stempelfunktion.aktiv = true;
			// The next number is the current maximum plus one, so with numbers 1, 2 and 7 the new
			// one is 8; gaps are not reused.
			Stempelfunktion.FunktionsNummer = pTSZDB.tStempelFunktion.Max(x => x.FunktionsNummer) + 1;
			pTSZDB.tStempelFunktion.Add(Stempelfunktion);
			return Stempelfunktion;
		}

		public static void LöscheStempelfunktion(TSZDB pDB, TStempelFunktion pStempelfunktion)
		{
			// A function that time entries already refer to is kept and its aktiv flag is flipped,
			// so a second call makes it active again; only functions with no entries are removed.
			if (pStempelfunktion.tZeiteintrag.Any())
			{
				if (pStempelfunktion.aktiv == false)
				{
					pStempelfunktion.aktiv = true;
				}
				else
				{
					pStempelfunktion.aktiv = false;
				}
			}
			else
			{
				pDB.tStempelFunktion.Remove(pStempelfunktion);
			}
		}

		/// <summary>
		/// Liefert die ZuBuchende Buchungsart
		/// </summary>
		/// <param name="pDB">Die BD</param>
		/// <returns>Die ID der Buchungsart, auf welche zu Buchen ist</returns>
		public static System.Guid? SucheStandardBuchungsart(TSZDB pDB)
		{
			// The lowest-numbered function that has a booking type wins; without one, the booking
			// type that comes first by Name is used.
			var lFunktion = pDB.SucheStempelFunktionen(null, null, true).Where(o => o.buchungsartID != null).OrderBy(o => o.FunktionsNummer).FirstOrDefault();
			if (lFunktion != null)
				return lFunktion.buchungsartID.Value;
			var lArt = pDB.SucheBuchungsarten(null, true).OrderBy(o => o.Name).FirstOrDefault();
			if (lArt != null)
				return lArt.Id;
			return null;
		}
	}
}
