/*
 * Removes one employee's automatic-correction bookings between two dates by sending a single
 * transactional DELETE batch straight to the database, outside the entity context.
 */
using System;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
	public static class BcTagessummenAutoAutokorrektur
	{
		internal static void SetzeBuchungenZurück(string pDBConnectionString, System.Guid pMitarbeiterID, DateTime pPruefpunkt, DateTime pJetzt)
		{
			var lAutokorrektur = $"('{FehlerArt.MaximaleArbeitszeitProWocheÜberschritten}','{FehlerArt.FehlenderAbsenzEintrag}','{FehlerArt.GZSaldoVerletzt}','{FehlerArt.MaximaleArbeitszeitÜberschritten}','{FehlerArt.Ruhezeit}')";

			//Alle automatischen Korrekturen zurücknehmen => Löschen
			var sBuchungenLöschenSQL = $"WHERE tBuchung.BenutzerID='{pMitarbeiterID}' AND Datum>'{pPruefpunkt.ToString("yyyyMMdd")}' and Datum<'{pJetzt.Date.ToString("yyyyMMdd")}' and FehlerArtID in {lAutokorrektur} AND AbschlussID is null and Gelöscht = 0 and AntragsID is null AND LetzteÄnderung is null";
			var strSQL = "BEGIN TRANSACTION;";
			var strSQL1 = "";
			var strSQL2 = $"DELETE tBuchung {sBuchungenLöschenSQL};";
			var strSQL3 = "COMMIT TRANSACTION;";
			var strGesamt = strSQL + strSQL1 + strSQL2 + strSQL3;
			Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff.BcTSZDB.FühreSQLAus(pDBConnectionString, strGesamt, 90).Dispose();
		}
	}
}
