/*
 * Loads the time schema row, creating a default one when the table is empty, and supplies an
 * all-zero schema. The default schema maps time windows to stamp functions found by
 * FunktionsNummer through BcStempelFunktion.ListeDerStempelFunktionen, so it depends on those
 * numbers existing. Both schemas hold 16 function entries.
 */
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
	public class BcZeitschema : IBcKomponente
	{
		public static TZeitschema LeseZeitschema(TSZDB pDB)
		{
			var lListe = pDB.tZeitschema.ToList();
			// With no row, a new one with a fixed ID and the default schema is added to the
			// context and returned; it is stored only when the caller saves.
			if (lListe.Count == 0)
			{
				var lNeuesZeitschema = new TZeitschema();
				lNeuesZeitschema.ID = new System.Guid("{FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF}");
				lNeuesZeitschema.ZeitschemaCache = ErzeugeStandardZeitschema(pDB);
				pDB.tZeitschema.Add(lNeuesZeitschema);
				lListe.Add(lNeuesZeitschema);
			}

			return lListe[0];
		}

		private static Common.Zeitschema ErzeugeStandardZeitschema(TSZDB pDB)
		{
			// The dictionary is indexed by key, so [0], [1] and [4] to [15] mean function numbers,
			// not positions, and a missing number throws KeyNotFoundException.
			var lStempelfunktionen = BcStempelFunktion.ListeDerStempelFunktionen(pDB);
			var nsZeitschema = new Common.Zeitschema();
			// Each day is split into four windows that alternate between functions 0 and 1:
			// 00:01–10:00 and 12:30–15:00 go to 0, and 10:00–12:30 and 15:00–23:00 go to 1.
			var lFunktion05 = new Common.Zeitschema.Funktion()
			{
				StempelfunktionNummer = lStempelfunktionen[0].FunktionsNummer,
				MontagVon = "00:01",
				MontagBis = "10:00",
				DienstagVon = "00:01",
				DienstagBis = "10:00",
				MittwochVon = "00:01",
				MittwochBis = "10:00",
				DonnerstagVon = "00:01",
				DonnerstagBis = "10:00",
				FreitagVon = "00:01",
				FreitagBis = "10:00",
				SamstagVon = "00:01",
				SamstagBis = "10:00",
				SonntagVon = "00:01",
				SonntagBis = "10:00"
			};
			nsZeitschema.Funktionen.Add(lFunktion05);
			var lFunktion22 = new Common.Zeitschema.Funktion()
			{
				StempelfunktionNummer = lStempelfunktionen[1].FunktionsNummer,
				MontagVon = "10:00",
				MontagBis = "12:30",
				DienstagVon = "10:00",
				DienstagBis = "12:30",
				MittwochVon = "10:00",
				MittwochBis = "12:30",
				DonnerstagVon = "10:00",
				DonnerstagBis = "12:30",
				FreitagVon = "10:00",
				FreitagBis = "12:30",
				SamstagVon = "10:00",
				SamstagBis = "12:30",
				SonntagVon = "10:00",
				SonntagBis = "12:30"
			};
			nsZeitschema.Funktionen.Add(lFunktion22);
			var lFunktion24 = new Common.Zeitschema.Funktion()
			{
				StempelfunktionNummer = lStempelfunktionen[0].FunktionsNummer,
				MontagVon = "12:30",
				MontagBis = "15:00",
				DienstagVon = "12:30",
				DienstagBis = "15:00",
				MittwochVon = "12:30",
				MittwochBis = "15:00",
				DonnerstagVon = "12:30",
				DonnerstagBis = "15:00",
				FreitagVon = "12:30",
				FreitagBis = "15:00",
				SamstagVon = "12:30",
				SamstagBis = "15:00",
				SonntagVon = "12:30",
				SonntagBis = "15:00"
			};
			nsZeitschema.Funktionen.Add(lFunktion24);
			var lFunktion25 = new Common.Zeitschema.Funktion()
			{
				StempelfunktionNummer = lStempelfunktionen[1].FunktionsNummer,
				MontagVon = "15:00",
				MontagBis = "23:00",
				DienstagVon = "15:00",
				DienstagBis = "23:00",
				MittwochVon = "15:00",
				MittwochBis = "23:00",
				DonnerstagVon = "15:00",
				DonnerstagBis = "23:00",
				FreitagVon = "15:00",
				FreitagBis = "23:00",
				SamstagVon = "15:00",
				SamstagBis = "23:00",
				SonntagVon = "15:00",
				SonntagBis = "23:00"
			};
			nsZeitschema.Funktionen.Add(lFunktion25);
			// Functions 4 to 15 add twelve entries without times, giving 16 in all; numbers 2 and
			// 3 get no entry.
			for (int lIndexStempelfunktion = 4, loopTo = 15; lIndexStempelfunktion <= loopTo; lIndexStempelfunktion++)
			{
				var lNeueFunktion = new Common.Zeitschema.Funktion()
				{
					StempelfunktionNummer = lStempelfunktionen[lIndexStempelfunktion].FunktionsNummer,
					mMontagVon = null,
					mMontagBis = null,
					mDienstagVon = null,
					mDienstagBis = null,
					mMittwochVon = null,
					mMittwochBis = null,
					mDonnerstagVon = null,
					mDonnerstagBis = null,
					mFreitagVon = null,
					mFreitagBis = null,
					mSamstagVon = null,
					mSamstagBis = null,
					mSonntagVon = null,
					mSonntagBis = null
				};
				nsZeitschema.Funktionen.Add(lNeueFunktion);
			}

			return nsZeitschema;
		}

		internal static Common.Zeitschema LeeresZeitschema()
		{
			var lFunktion = new Common.Zeitschema.Funktion();
			// The chained assignment gives every day 0:00 as both its start and its end.
			lFunktion.MontagVon = lFunktion.DienstagVon = lFunktion.MittwochVon = lFunktion.DonnerstagVon = lFunktion.FreitagVon = lFunktion.SamstagVon = lFunktion.SonntagVon = "0:00";
			lFunktion.MontagBis = lFunktion.DienstagBis = lFunktion.MittwochBis = lFunktion.DonnerstagBis = lFunktion.FreitagBis = lFunktion.SamstagBis = lFunktion.SonntagBis = "0:00";
			lFunktion.StempelfunktionNummer = 0;
			// The list holds the same Funktion object sixteen times, so changing one entry changes
			// all of them.
			var l = new Common.Zeitschema()
			{
				Funktionen =
				{
					lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion, lFunktion
				}
			};
			return l;
		}

		/// <summary>
		/// No work is done when a schema row is saved.
		/// </summary>
		public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, System.DateTime pZeitpunkt)
		{
		}
	}
}
