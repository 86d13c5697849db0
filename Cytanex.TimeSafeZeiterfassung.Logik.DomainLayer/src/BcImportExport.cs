/*
 * Moves employee master data in and out of semicolon-separated CSV, and writes report lists to CSV
 * files: bookings, daily totals, balances, totals per booking type, holidays and employees.
 * Employee export flattens each employee and their current working-time model into a
 * BenutzerExport row. Import reads the same row shape back with the same CsvHelper configuration:
 * it creates employees whose ID is empty, updates those whose ID is set, saves after each row, and
 * stops once the licensed user count would be exceeded. Report export chooses a typed overload by
 * the list's runtime type and builds a DataTable whose columns come from the private column enums.
 * The DatenAbfüllen overloads fill each row by enum name, and the table is then handed to the
 * Export writer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex4.Common.Utilities.CsvImportExport;
using TSSaldo = Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte.BerichtSaldoÜbersicht.TSSaldo;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
	/// <summary>
	/// Holds only static members, so no state is shared between calls. Each export or import builds
	/// its own configuration, table or database session.
	/// </summary>
	public class BcImportExport
	{
		/// <summary>
		/// Writes one header line and one row per employee to the caller's stream, with ';' as
		/// separator and pKultur for number and date formatting. The stream must be writable and
		/// seekable, because its position is reset to 0 at the end so the caller can read the
		/// result from the start.
		/// </summary>
		public static void ExportiereMitarbeiter(List<TBenutzer> pMitarbeiterListe, Stream pExportDatei, CultureInfo pKultur)
		{
			// The whole list is converted before any writer exists. A failing dereference for one
			// employee, such as a missing organisational unit, therefore throws before anything
			// reaches the stream.
			List<BenutzerExport> lMitarbeiter = FülleMitarbeiteListeAb(pMitarbeiterListe);
			CsvConfiguration lCSVKonfiguration = ErzeugeCSVKonfiguration(pKultur);

			// The writer leaves the passed stream open so the caller can use it afterwards.
			using (StreamWriter fileWriter = new StreamWriter(pExportDatei, new UTF8Encoding(false), 1024, true))
			using (CsvWriter csvWriter = new CsvWriter(fileWriter, lCSVKonfiguration))
			{
				// With HasHeaderRecord set, the first line holds the BenutzerExport property
				// names, which the import later maps back by name.
				csvWriter.WriteRecords(lMitarbeiter);
				// Both writers buffer, so both are flushed before Position is moved. If flushing
				// were left to disposal, it would happen after the reset.
				csvWriter.Flush();
				fileWriter.Flush();
				pExportDatei.Position = 0;
			}
		}

		/// <summary>
		/// Export and import share this configuration, so a file written by ExportiereMitarbeiter
		/// reads back with the same separator, header handling and culture. Reading a file made
		/// under another culture can parse dates and decimals differently.
		/// </summary>
		private static CsvConfiguration ErzeugeCSVKonfiguration(CultureInfo pKultur)
		{
			return new CsvConfiguration(pKultur)
			{
				HasHeaderRecord = true,
				Delimiter = ";"
			};
		}

		/// <summary>
		/// Builds one BenutzerExport per employee in input order, taking the working-time fields
		/// from AktuellestesAZModell. Linked records are read without null checks except the
		/// holiday program and the cost centre. Those two use ?. and become empty fields when
		/// absent, while a missing calendar, unit, permission, rule or day program throws here.
		/// </summary>
		private static List<BenutzerExport> FülleMitarbeiteListeAb(IList<TBenutzer> pMitarbeiterListe)
		{
			List<BenutzerExport> lMitarbeiterListe = new List<BenutzerExport>(pMitarbeiterListe.Count);

			foreach (TBenutzer lMitarbeiter in pMitarbeiterListe)
			{
				BenutzerExport lBenutzerExport = new BenutzerExport();
				// The object is added before it is filled. It is a reference, so the assignments
				// below still show up in the list.
				lMitarbeiterListe.Add(lBenutzerExport);

				TBenutzerArbeitszeitModell lAZModell = lMitarbeiter.AktuellestesAZModell;

				lBenutzerExport.Aktiv = lMitarbeiter.Aktiv;
				lBenutzerExport.AnzMinutenProUrlaubstag = lAZModell.AnzMinutenProUrlaubstag;
				lBenutzerExport.AnzUrlaubstage = lAZModell.AnzUrlaubstage;
				lBenutzerExport.AustrittsDatum = lMitarbeiter.AustrittsDatumDB;
				lBenutzerExport.WebBenutzerName = lMitarbeiter.WebBenutzerName;
				lBenutzerExport.FeiertagsKalender = lAZModell.TFeiertagsKalender.Name;
				lBenutzerExport.GeräteFingerabdruck1 = lMitarbeiter.Fingerabdruck1V2006;
				lBenutzerExport.GeräteFingerabdruck2 = lMitarbeiter.Fingerabdruck2V2006;
				lBenutzerExport.GeräteFingerabdruck3 = lMitarbeiter.Fingerabdruck1V2007;
				lBenutzerExport.GeräteFingerabdruck4 = lMitarbeiter.Fingerabdruck2V2007;
				lBenutzerExport.GeräteKartenNr = lMitarbeiter.GeraeteKartenNr;
				lBenutzerExport.ID = lMitarbeiter.Id;
				lBenutzerExport.Nachname = lMitarbeiter.NachnameDB;
				lBenutzerExport.OrgEinheit = lMitarbeiter.TOrgEinheit.Name;
				lBenutzerExport.WebPasswort = "";
				lBenutzerExport.PersonalNummer = lMitarbeiter.PersonalNummerDB;
				lBenutzerExport.InAnwesenheitAusblenden = lMitarbeiter.InAnwesenheitsübersichtAusblenden;
				lBenutzerExport.MonatsRegeln = lAZModell.AZRegelMonat.Name;
				lBenutzerExport.WochenProgramm = lAZModell.TWochenprogramm.Name;
				lBenutzerExport.ProgrammDienstag = lAZModell.ProgrammDienstag.Name;
				lBenutzerExport.ProgrammDonnerstag = lAZModell.ProgrammDonnerstag.Name;
				lBenutzerExport.ProgrammFreitag = lAZModell.ProgrammFreitag.Name;
				lBenutzerExport.ProgrammMittwoch = lAZModell.ProgrammMittwoch.Name;
				lBenutzerExport.ProgrammMontag = lAZModell.ProgrammMontag.Name;
				lBenutzerExport.ProgrammSamstag = lAZModell.ProgrammSamstag.Name;
				lBenutzerExport.ProgrammSonntag = lAZModell.ProgrammSonntag.Name;
				lBenutzerExport.ProgrammFeiertag = lAZModell.AZRegelFeiertag?.Name;
				// StartDatum is exported as the day after the first closing. Import reverses this
				// by placing the first closing one day before the model start, so a closing on day
				// D exports D+1 and imports back as D.
				lBenutzerExport.StartDatum = lMitarbeiter.ErsterAbschluss.Datum.AddDays(1);
				lBenutzerExport.Vorname = lMitarbeiter.VornameDB;
				lBenutzerExport.Berechtigung = lMitarbeiter.TBerechtigung.Name;
				lBenutzerExport.Email = lMitarbeiter.EMailAdresse;
				lBenutzerExport.TelefonDirekt = lMitarbeiter.TelefonDirekt;
				lBenutzerExport.TelefonIntern = lMitarbeiter.TelefonIntern;
				lBenutzerExport.TelefonMobil = lMitarbeiter.TelefonMobil;
				lBenutzerExport.TelefonPrivat = lMitarbeiter.TelefonPrivat;
				lBenutzerExport.Adresse = lMitarbeiter.Adresse;
				lBenutzerExport.Notizen = lMitarbeiter.Notizen;
				lBenutzerExport.EMailPrivat = lMitarbeiter.EMailPrivat;
				lBenutzerExport.Geburtsdatum = lMitarbeiter.Geburtsdatum;
				lBenutzerExport.AHVNummer = lMitarbeiter.AHVNummer;
				// The cost centre is exported by its number, which the import searches with an
				// exact match.
				lBenutzerExport.Kostenstelle = lMitarbeiter.TKostenstelle?.Nummer;
			}

			return lMitarbeiterListe;
		}

		/// <summary>
		/// Reads BenutzerExport rows and applies them one at a time within one modifiable database
		/// session. Disposing the StreamReader also closes pImportDatei. Any failure stops the
		/// import; rows before it have already passed through BcTSZDB.Speichere.
		/// </summary>
		public static void ImportiereMitarbeiter(Stream pImportDatei, ILizenzInformation pLizenz, GlobaleDaten pGlobaleDaten, CultureInfo pKultur)
		{
			CsvConfiguration lCSVKonfiguration = ErzeugeCSVKonfiguration(pKultur);
			using (StreamReader streamReader = new StreamReader(pImportDatei))
			using (CsvReader csvReader = new CsvReader(streamReader, lCSVKonfiguration))
			{
				// Every row runs against this one session, so later rows operate on data that
				// earlier rows changed.
				using (var tszDB = pGlobaleDaten.NeueTSZDBZumÄndern)
				{
					// GetRecords is lazy: each row is parsed only as the loop advances. A
					// malformed row therefore raises its error when reached, after earlier rows
					// were applied and saved.
					IEnumerable<BenutzerExport> lMitarbeiter = csvReader.GetRecords<BenutzerExport>();
					int lAnzahlNeueMitarbeiter = 0;
					foreach (BenutzerExport lMitarbeiterExport in lMitarbeiter)
					{
						ÜbernehmeMitarbeiter(tszDB, lMitarbeiterExport, pGlobaleDaten, ref lAnzahlNeueMitarbeiter);
						
						// Adds the employees created in this import to the active count reported
						// for the session. With a licence for 10 and a reported count of 9, one
						// new employee gives 10 and passes, while two give 11 and throw.
						int lAnzahl = BcMitarbeiter.AnzahlAktiveMitarbeiter(tszDB) + lAnzahlNeueMitarbeiter;
						if (lAnzahl > pLizenz.AnzahlUser)
						{
							// Pending changes of the current row are discarded before throwing, so
							// the row that crossed the limit is not saved.
							tszDB.VerwerfeÄnderungen();
							throw new FacException(FacException.ExDetail.IMPORT_TO_MANY_USERS, null, null, pLizenz.AnzahlUser, lAnzahl);
						}
						// Saving happens per row and only after the limit check, which is what
						// keeps a rejected row out of the database.
						BcTSZDB.Speichere(tszDB, pGlobaleDaten);
					}
				}
			}
		}

		/// <summary>
		/// Übernimmt die Daten eines importierten Mitarbeiters in die Datenbank-Sitzung.
		/// </summary>
		/// <param name="pBenutzerExport">Die Kapsel vom Mitarbeiter</param>
		/// <param name="pGlobaleDaten">Die globalen Daten</param>
		/// <param name="lAnzahlNeueMitarbeiter">Die Anzahl der Neuen Mitarbeiter die beim Import hinzugekommen sind</param>
		private static void ÜbernehmeMitarbeiter(TSZDB lDB, BenutzerExport pBenutzerExport, GlobaleDaten pGlobaleDaten, ref int lAnzahlNeueMitarbeiter)
		{
			// Holds a label for the step being done, which the catch block attaches to the error.
			// It has to be set before each step, or a failure would be reported under the previous
			// step's label.
			string lFeldName = "";
			try
			{
				TBenutzer lMitarbeiter;
				// An empty ID means a new employee; any set ID is looked up as an existing one.
				if (pBenutzerExport.ID == null)
				{
					lFeldName = "Neuer Mitarbeiter";

					lMitarbeiter = BcMitarbeiter.NeuerMitarbeiter(lDB, pGlobaleDaten);

					lMitarbeiter.ErsterAbschluss.Name = "Datenübernahme";
					lMitarbeiter.ErstesAZModell.Name = "Erstes Arbeitszeitmodell";

					// The first model starts on the imported start date. BestimmeAZModell below
					// then finds it by that date and does not create a second model.
					lMitarbeiter.Startdatum = pBenutzerExport.StartDatum;
					lMitarbeiter.ErstesAZModell.GueltigAb = lMitarbeiter.Startdatum;
					// Returned through ref so the caller's licence check also counts employees
					// created during this import.
					lAnzahlNeueMitarbeiter++;
				}
				else
				{
					lFeldName = "einem bestehenden Mitarbeiter via ID";

					// If no employee has this ID, the next line fails on the missing result. The
					// error is then reported under this step's label.
					lMitarbeiter = lDB.tBenutzer.Find(pBenutzerExport.ID);
				}
				lMitarbeiter.LetzteModifikationDB = pGlobaleDaten.Uhr.AktuelleZeit;

				lFeldName = "Benutzer.Aktiv";
				lMitarbeiter.Aktiv = pBenutzerExport.Aktiv;

				lFeldName = "Benutzer.InAnwesenheitausblenden";
				lMitarbeiter.InAnwesenheitsübersichtAusblenden = pBenutzerExport.InAnwesenheitAusblenden;

				lFeldName = "Benutzer.AustrittsDatum";
				lMitarbeiter.AustrittsDatumDB = pBenutzerExport.AustrittsDatum;

				lFeldName = "Benutzer.WebBenutzerName";
				lMitarbeiter.WebBenutzerName = pBenutzerExport.WebBenutzerName;

				lFeldName = "Benutzer.WebPasswort";
				// The password column is always written empty on export, so an empty value keeps
				// the stored password of an existing employee.
				if (pBenutzerExport.ID == null || !string.IsNullOrEmpty(pBenutzerExport.WebPasswort))
					lMitarbeiter.WebPasswort = BcMitarbeiter.VerschlüsslePasswort(pBenutzerExport.WebPasswort);

				lFeldName = "Benutzer.GeräteFingerabdruck1";
				lMitarbeiter.Fingerabdruck1V2006 = pBenutzerExport.GeräteFingerabdruck1;

				lFeldName = "Benutzer.GeräteFingerabdruck2";
				lMitarbeiter.Fingerabdruck2V2006 = pBenutzerExport.GeräteFingerabdruck2;

				lFeldName = "Benutzer.GeräteFingerabdruck3";
				lMitarbeiter.Fingerabdruck1V2007 = pBenutzerExport.GeräteFingerabdruck3;

				lFeldName = "Benutzer.GeräteFingerabdruck4";
				lMitarbeiter.Fingerabdruck2V2007 = pBenutzerExport.GeräteFingerabdruck4;

				{
					lFeldName = "Benutzer.GeräteKartenNr";

					var lGerkaNr = pBenutzerExport.GeräteKartenNr;
					// An empty card field clears the card number instead of storing an empty
					// string.
					if (string.IsNullOrEmpty(lGerkaNr))
					{
						lMitarbeiter.GeraeteKartenNr = null;
					}
					else
					{
						// A card number may belong to only one employee. Matches on the employee's
						// own ID are ignored, so re-importing an unchanged file does not fail
						// here.
						if (lDB.SucheMitarbeiter(pRFID: lGerkaNr).Any(x => x.Id != lMitarbeiter.Id))
						{
							throw new Exception("Doppelte RF-ID Karte");
						}
						
						lMitarbeiter.GeraeteKartenNr = lGerkaNr;
					}
				}

				lFeldName = "Benutzer.Nachname";
				lMitarbeiter.NachnameDB = pBenutzerExport.Nachname;

				lFeldName = "Benutzer.Vorname";
				lMitarbeiter.VornameDB = pBenutzerExport.Vorname;

				lFeldName = "Benutzer.PersonalNummer";
				lMitarbeiter.PersonalNummerDB = pBenutzerExport.PersonalNummer;

				lFeldName = "Benutzer.EMail";
				lMitarbeiter.EMailAdresse = pBenutzerExport.Email;

				lFeldName = "Benutzer.Kostenstelle";
				// An empty cost centre clears the link through its ID. Otherwise First requires at
				// least one exact match for the number and throws when there is none.
				if (string.IsNullOrEmpty(pBenutzerExport.Kostenstelle))
				{
					lMitarbeiter.KostenstellenID = null;
				}
				else
				{
					lMitarbeiter.TKostenstelle = lDB.SucheKostenstellen(pNummer: pBenutzerExport.Kostenstelle, pExakteSuche: true).First();
				}

				lFeldName = "Benutzer.OrgEinheitID";
				// Organisational unit, calendar, week program, month rule, day programs and
				// permission are looked up by the exported name. First takes the first search
				// result and throws when the search returns nothing; that error is reported under
				// the current label.
				lMitarbeiter.TOrgEinheit = lDB.SucheOrgEinheiten(pBenutzerExport.OrgEinheit).First();

				lFeldName = "AZModell bestimmen";
				// Has to run after the employee is known and before the model fields below. It
				// returns the model, new or existing, whose start equals the imported StartDatum.
				TBenutzerArbeitszeitModell lAZModell = BestimmeAZModell(lMitarbeiter, pBenutzerExport.StartDatum, lDB);

				lFeldName = "AZModell.AnzMinutenProUrlaubstag";
				lAZModell.AnzUrlaubstage = pBenutzerExport.AnzUrlaubstage;

				lFeldName = "AZModell.FeiertagsKalenderID";
				lAZModell.TFeiertagsKalender = lDB.SucheFeiertagskalender(pBenutzerExport.FeiertagsKalender).First();

				lFeldName = "AZModell.Wochenprogramm";
				lAZModell.TWochenprogramm = lDB.SucheAZRegelnWoche(pBenutzerExport.WochenProgramm).First();

				lFeldName = "AZModell.MonatsAZRegel";
				lAZModell.AZRegelMonat = lDB.SucheAZRegelnMonat(pBenutzerExport.MonatsRegeln).First();

				lFeldName = "AZModell.ProgrammMontag";
				lAZModell.ProgrammMontag = lDB.SucheTagesprogramme(pBenutzerExport.ProgrammMontag).First();

				lFeldName = "AZModell.ProgrammDienstag";
				lAZModell.ProgrammDienstag = lDB.SucheTagesprogramme(pBenutzerExport.ProgrammDienstag).First();

				lFeldName = "AZModell.ProgrammMittwoch";
				lAZModell.ProgrammMittwoch = lDB.SucheTagesprogramme(pBenutzerExport.ProgrammMittwoch).First();

				lFeldName = "AZModell.ProgrammDonnerstag";
				lAZModell.ProgrammDonnerstag = lDB.SucheTagesprogramme(pBenutzerExport.ProgrammDonnerstag).First();

				lFeldName = "AZModell.ProgrammFreitag";
				lAZModell.ProgrammFreitag = lDB.SucheTagesprogramme(pBenutzerExport.ProgrammFreitag).First();

				lFeldName = "AZModell.ProgrammSamstag";
				lAZModell.ProgrammSamstag = lDB.SucheTagesprogramme(pBenutzerExport.ProgrammSamstag).First();

				lFeldName = "AZModell.ProgrammSonntag";
				lAZModell.ProgrammSonntag = lDB.SucheTagesprogramme(pBenutzerExport.ProgrammSonntag).First();

				lFeldName = "AZModell.ProgrammFeiertag";
				// The holiday program is the one optional day program: an empty value clears it,
				// matching the ?. on export.
				if (string.IsNullOrEmpty(pBenutzerExport.ProgrammFeiertag))
				{
					lAZModell.AZRegelFeiertag = null;
				}
				else
				{
					lAZModell.AZRegelFeiertag = lDB.SucheTagesprogramme(pBenutzerExport.ProgrammFeiertag).First();
				}

				lFeldName = "Datenübernahme.Datum";
				// The first closing is set to one day before the chosen model's start, so a model
				// starting on day D gives a closing on D−1. This runs for existing employees too.
				lMitarbeiter.ErsterAbschluss.Datum = lAZModell.GueltigAb.AddDays(-1);

				lFeldName = "Berechtigung";
				lMitarbeiter.TBerechtigung = lDB.SucheBerechtigungen(pBenutzerExport.Berechtigung).First();

				lFeldName = "Benutzer.TelefonDirekt";
				lMitarbeiter.TelefonDirekt = pBenutzerExport.TelefonDirekt;

				lFeldName = "Benutzer.TelefonIntern";
				lMitarbeiter.TelefonIntern = pBenutzerExport.TelefonIntern;

				lFeldName = "Benutzer.TelefonMobil";
				lMitarbeiter.TelefonMobil = pBenutzerExport.TelefonMobil;

				lFeldName = "Benutzer.TelefonPrivat";
				lMitarbeiter.TelefonPrivat = pBenutzerExport.TelefonPrivat;

				lFeldName = "Benutzer.Adresse";
				lMitarbeiter.Adresse = pBenutzerExport.Adresse;

				lFeldName = "Benutzer.Notizen";
				lMitarbeiter.Notizen = pBenutzerExport.Notizen;

				lFeldName = "Benutzer.EMailPrivat";
				lMitarbeiter.EMailPrivat = pBenutzerExport.EMailPrivat;

				lFeldName = "Benutzer.AHVNummer";
				lMitarbeiter.AHVNummer = pBenutzerExport.AHVNummer;

				lFeldName = "Benutzer.Geburtsdatum";
				lMitarbeiter.Geburtsdatum = pBenutzerExport.Geburtsdatum;
			}
			catch (Exception e)
			{
				// Every failure in the block, including failed lookups and the duplicate card, is
				// wrapped once with the last label set. The caller thus sees which step failed,
				// with the original exception inside.
				throw new FacException(FacException.ExDetail.OVERTAKE_USER, lFeldName, e);
			}
		}

		/// <summary>
		/// Returns the employee's model that starts exactly on pGültigAb; the comparison uses the
		/// full DateTime including time of day. If there is no such model, a new one named
		/// Importiert is created from that date. That only happens when the date is after the last
		/// closing: with the last closing on day D, a date of D throws ApplicationException, while
		/// D+1 creates the model.
		/// </summary>
		private static TBenutzerArbeitszeitModell BestimmeAZModell(TBenutzer pMitarbeiter, DateTime pGültigAb, TSZDB pDB)
		{
			TBenutzerArbeitszeitModell lAZModell = pMitarbeiter.ArbeitszeitModelle.Where(o => o.GueltigAb == pGültigAb).FirstOrDefault();
			if (lAZModell != null)
			{
				return lAZModell;

			}
			else
			{
				if (pGültigAb <= pMitarbeiter.DatumLetzterAbschluss)
					throw new System.ApplicationException("Abschluss vorhanden");
				lAZModell = BcMitarbeiter.NeuesMitarbeiterAZModell(pDB, pMitarbeiter);
				lAZModell.GueltigAb = pGültigAb;
				lAZModell.Name = "Importiert";
			}

			return lAZModell;
		}

		/// <summary>
		/// Exportiert die angegebene Liste in eine csv-Datei.
		/// </summary>
		/// <param name="pListe">Die zu exportierende Liste.</param>
		/// <param name="pDateiname">Pfad des Dateinamens der zu erstellenden Datei.</param>
		public static void Exportiere(IList pListe, string pDateiname)
		{
			// Deleting first means a previous file never remains, even when no overload writes.
			if (File.Exists(pDateiname))
				File.Delete(pDateiname);

			Exportiere(pListe as IList<TBuchung>, pDateiname);
			Exportiere(pListe as IList<TTagessumme>, pDateiname);
			Exportiere(pListe as IList<TSSaldo>, pDateiname);
			Exportiere(pListe as IList<SummeProBuchungsart>, pDateiname);
			Exportiere(pListe as IList<TFeiertag>, pDateiname);
			Exportiere(pListe as IList<TBenutzer>, pDateiname);
		}

		/// <summary>
		/// Exportiert die angegebene Liste in eine csv-Datei.
		/// </summary>
		/// <param name="pListe">Die zu exportierende Liste.</param>
		/// <param name="pDateiname">Pfad des Dateinamens der zu erstellenden Datei.</param>
		private static void Exportiere(IList<TBenutzer> pListe, string pDateiname)
		{
			// Employee list: one row per employee in the SpaltenMitarbeiter layout.
			if (pListe == null)
				return;

			DataTable lTabelle = new DataTable();
			SpaltenErzeugen(lTabelle, typeof(SpaltenMitarbeiter));

			foreach (TBenutzer lMitarbeiter in pListe)
			{
				DataRow lZeile = lTabelle.NewRow();
				DatenAbfüllen(lZeile, lMitarbeiter);

				lTabelle.Rows.Add(lZeile);
			}

			Export lCsvExporter = new Export(pDateiname);
			lCsvExporter.UseTitleRow = true;
			lCsvExporter.WriteDataTable(lTabelle);
		}

		/// <summary>
		/// Exportiert die angegebene Liste in eine csv-Datei.
		/// </summary>
		/// <param name="pListe">Die zu exportierende Liste.</param>
		/// <param name="pDateiname">Pfad des Dateinamens der zu erstellenden Datei.</param>
		private static void Exportiere(IList<TFeiertag> pListe, string pDateiname)
		{
			// Holiday list, using the five-column detail layout rather than the name-only
			// SpaltenFeiertag layout used for daily totals.
			if (pListe == null)
				return;

			DataTable lTabelle = new DataTable();
			SpaltenErzeugen(lTabelle, typeof(SpaltenFeiertagsDetails));

			foreach (TFeiertag lFeiertag in pListe)
			{
				DataRow lZeile = lTabelle.NewRow();
				DatenAbfüllen2(lZeile, lFeiertag);

				lTabelle.Rows.Add(lZeile);
			}

			Export lCsvExporter = new Export(pDateiname);
			lCsvExporter.UseTitleRow = true;
			lCsvExporter.WriteDataTable(lTabelle);
		}

		/// <summary>
		/// Has its own name because DatenAbfüllen(DataRow, TFeiertag) already exists with the same
		/// parameters and fills only the one SpaltenFeiertag column. This method fills all five
		/// SpaltenFeiertagsDetails columns.
		/// </summary>
		private static void DatenAbfüllen2(DataRow pZeile, TFeiertag pFeiertag)
		{
			pZeile[SpaltenFeiertagsDetails.Feiertag_Bezeichnung.ToString()] = pFeiertag.Name;
			// ToShortDateString formats with the current culture, not with a culture passed in.
			// The result is stored with a leading space.
			pZeile[SpaltenFeiertagsDetails.Feiertag_Datum.ToString()] = " " + pFeiertag.Datum.ToShortDateString();
			pZeile[SpaltenFeiertagsDetails.Feiertag_JedesJahrAnDiesemTag.ToString()] = pFeiertag.JedesJahrAnDiesemTag.ToString();
			pZeile[SpaltenFeiertagsDetails.Feiertag_Kalender.ToString()] = pFeiertag.TFeiertagsKalender.Name;
			pZeile[SpaltenFeiertagsDetails.Feiertag_ProzBezahlt.ToString()] = pFeiertag.ProzBezahlt;
		}

		/// <summary>
		/// Exportiert die angegebene Liste in eine csv-Datei.
		/// </summary>
		/// <param name="pListe">Die zu exportierende Liste.</param>
		/// <param name="pDateiname">Pfad des Dateinamens der zu erstellenden Datei.</param>
		private static void Exportiere(IList<TSSaldo> pListe, string pDateiname)
		{
			if (pListe == null)
				return;

			// Column order is employee, then unit, then balance. Each row reaches employee and
			// unit through lSaldo.Saldo.TBenutzer, which must be set.
			DataTable lTabelle = new DataTable();
			SpaltenErzeugen(lTabelle, typeof(SpaltenMitarbeiter));
			SpaltenErzeugen(lTabelle, typeof(SpaltenOrgEinheit));
			SpaltenErzeugen(lTabelle, typeof(SpaltenTSSaldo));

			foreach (TSSaldo lSaldo in pListe)
			{
				DataRow lZeile = lTabelle.NewRow();
				DatenAbfüllen(lZeile, lSaldo.Saldo.TBenutzer);
				DatenAbfüllen(lZeile, lSaldo.Saldo.TBenutzer.TOrgEinheit);
				DatenAbfüllen(lZeile, lSaldo);

				lTabelle.Rows.Add(lZeile);
			}

			Export lCsvExporter = new Export(pDateiname);
			lCsvExporter.UseTitleRow = true;
			lCsvExporter.WriteDataTable(lTabelle);
		}

		/// <summary>
		/// Exportiert die angegebene Liste in eine csv-Datei.
		/// </summary>
		/// <param name="pListe">Die zu exportierende Liste.</param>
		/// <param name="pDateiname">Pfad des Dateinamens der zu erstellenden Datei.</param>
		private static void Exportiere(IList<SummeProBuchungsart> pListe, string pDateiname)
		{
			if (pListe == null)
				return;

			// Sum columns come first, then employee columns. Rows whose Mitarbeiter is null keep
			// empty (DBNull) employee cells.
			DataTable lTabelle = new DataTable();
			SpaltenErzeugen(lTabelle, typeof(SpaltenSummeProBuchungsart));
			SpaltenErzeugen(lTabelle, typeof(SpaltenMitarbeiter));

			foreach (SummeProBuchungsart lSumme in pListe)
			{
				DataRow lZeile = lTabelle.NewRow();
				DatenAbfüllen(lZeile, lSumme);

				if (lSumme.Mitarbeiter != null)
				{
					DatenAbfüllen(lZeile, lSumme.Mitarbeiter);
				}

				lTabelle.Rows.Add(lZeile);
			}

			Export lCsvExporter = new Export(pDateiname);
			lCsvExporter.UseTitleRow = true;
			lCsvExporter.WriteDataTable(lTabelle);
		}

		/// <summary>
		/// Exportiert die angegebene Liste in eine csv-Datei.
		/// </summary>
		/// <param name="pListe">Die zu exportierende Liste.</param>
		/// <param name="pDateiname">Pfad des Dateinamens der zu erstellenden Datei.</param>
		private static void Exportiere(IList<TTagessumme> pListe, string pDateiname)
		{
			if (pListe == null)
				return;

			DataTable lTabelle = new DataTable();
			// Five column groups in this order. The holiday name stays empty on days without a
			// holiday, and TTagesprogramm, TBenutzer and its unit are read without null checks.
			SpaltenErzeugen(lTabelle, typeof(SpaltenTagessumme));
			SpaltenErzeugen(lTabelle, typeof(SpaltenTagesprogramm));
			SpaltenErzeugen(lTabelle, typeof(SpaltenFeiertag));
			SpaltenErzeugen(lTabelle, typeof(SpaltenMitarbeiter));
			SpaltenErzeugen(lTabelle, typeof(SpaltenOrgEinheit));

			foreach (TTagessumme lTagessumme in pListe)
			{
				DataRow lZeile = lTabelle.NewRow();
				DatenAbfüllen(lZeile, lTagessumme);
				DatenAbfüllen(lZeile, lTagessumme.TTagesprogramm);
				DatenAbfüllen(lZeile, lTagessumme.TBenutzer);
				DatenAbfüllen(lZeile, lTagessumme.TBenutzer.TOrgEinheit);

				if (lTagessumme.TFeiertag != null)
				{
					DatenAbfüllen(lZeile, lTagessumme.TFeiertag);
				}

				lTabelle.Rows.Add(lZeile);
			}

			Export lCsvExporter = new Export(pDateiname);
			lCsvExporter.UseTitleRow = true;
			lCsvExporter.WriteDataTable(lTabelle);
		}

		/// <summary>
		/// Exportiert die angegebene Liste in eine csv-Datei.
		/// </summary>
		/// <param name="pListe">Die zu exportierende Liste.</param>
		/// <param name="pDateiname">Pfad des Dateinamens der zu erstellenden Datei.</param>
		private static void Exportiere(IList<TBuchung> pListe, string pDateiname)
		{
			if (pListe == null)
				return;

			DataTable lTabelle = new DataTable();
			// Bookings without an error type keep an empty Fehler_Beschreibung cell. The booking
			// type is dereferenced in DatenAbfüllen and must be set.
			SpaltenErzeugen(lTabelle, typeof(SpaltenBuchung));
			SpaltenErzeugen(lTabelle, typeof(SpaltenFehlerart));
			SpaltenErzeugen(lTabelle, typeof(SpaltenMitarbeiter));
			SpaltenErzeugen(lTabelle, typeof(SpaltenOrgEinheit));

			foreach (TBuchung lBuchung in pListe)
			{
				DataRow lZeile = lTabelle.NewRow();
				DatenAbfüllen(lZeile, lBuchung);
				DatenAbfüllen(lZeile, lBuchung.TBenutzer);
				DatenAbfüllen(lZeile, lBuchung.TBenutzer.TOrgEinheit);

				if (lBuchung.TFehlerArt != null)
				{
					DatenAbfüllen(lZeile, lBuchung.TFehlerArt);
				}

				lTabelle.Rows.Add(lZeile);
			}

			Export lCsvExporter = new Export(pDateiname);
			lCsvExporter.UseTitleRow = true;
			lCsvExporter.WriteDataTable(lTabelle);
		}

		#region Datenbindung

		/// <summary>
		/// Writes each balance twice, each time with a leading space: a formatted value from the
		/// underscore member and a minute value from the plain member. Every column name used must
		/// exist in SpaltenTSSaldo, because the DataRow indexer throws for an unknown name.
		/// </summary>
		private static void DatenAbfüllen(DataRow pZeile, TSSaldo pSaldo)
		{
			pZeile[SpaltenTSSaldo.Saldo_IstZeit.ToString()] = " " + pSaldo._IstZeit;
			pZeile[SpaltenTSSaldo.Saldo_IstZeitMinuten.ToString()] = " " + pSaldo.mIstzeit;
			pZeile[SpaltenTSSaldo.Saldo_SollZeit.ToString()] = " " + pSaldo._SollZeit;
			pZeile[SpaltenTSSaldo.Saldo_SollZeitMinuten.ToString()] = " " + pSaldo.mSollzeit;
			pZeile[SpaltenTSSaldo.Saldo_GZSaldo.ToString()] = " " + pSaldo.Saldo._GleitzeitSaldo;
			pZeile[SpaltenTSSaldo.Saldo_GZSaldoMinuten.ToString()] = " " + pSaldo.Saldo.GleitzeitSaldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK3Saldo.ToString()] = " " + pSaldo.Saldo._ZK3Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK3SaldoMinuten.ToString()] = " " + pSaldo.Saldo.ZK3Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK4Saldo.ToString()] = " " + pSaldo.Saldo._ZK4Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK4SaldoMinuten.ToString()] = " " + pSaldo.Saldo.ZK4Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK5Saldo.ToString()] = " " + pSaldo.Saldo._ZK5Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK5SaldoMinuten.ToString()] = " " + pSaldo.Saldo.ZK5Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK6Saldo.ToString()] = " " + pSaldo.Saldo._ZK6Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK6SaldoMinuten.ToString()] = " " + pSaldo.Saldo.ZK6Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK7Saldo.ToString()] = " " + pSaldo.Saldo._ZK7Saldo;
			pZeile[SpaltenTSSaldo.Saldo_ZK7SaldoMinuten.ToString()] = " " + pSaldo.Saldo.ZK7Saldo;
			pZeile[SpaltenTSSaldo.Saldo_UrlSaldo.ToString()] = " " + pSaldo.Saldo._UrlaubsSaldo;
			pZeile[SpaltenTSSaldo.Saldo_UrlSaldoMinuten.ToString()] = " " + pSaldo.Saldo.FerienSaldo;
			pZeile[SpaltenTSSaldo.Saldo_Datum.ToString()] = " " + pSaldo.Saldo.Datum.ToShortDateString();
			pZeile[SpaltenTSSaldo.Saldo_UrlBilanzAnspruch.ToString()] = " " + pSaldo._BilanzUrlaubAnspruch;
			// The explicit int cast truncates any fractional part toward zero; for example, 479.9
			// would be written as 479.
			pZeile[SpaltenTSSaldo.Saldo_UrlBilanzAnspruchMinuten.ToString()] = " " + (int)pSaldo.mBilanzUrlaubAnspruch;
			pZeile[SpaltenTSSaldo.Saldo_UrlBilanzBezug.ToString()] = " " + pSaldo._BilanzUrlaubBezug;
			pZeile[SpaltenTSSaldo.Saldo_UrlBilanzBezugMinuten.ToString()] = " " + pSaldo.mBilanzUrlaubBezug;
			pZeile[SpaltenTSSaldo.Saldo_UrlBilanzStunden.ToString()] = " " + pSaldo._BilanzUrlaubStunden;
			// This minute column is derived by parsing the formatted hours text, not taken from a
			// stored minute member.
			int lUrlaubMinutenBilanz = KonvertierFunktionen.MinutenFromString(pSaldo._BilanzUrlaubStunden);
			pZeile[SpaltenTSSaldo.Saldo_UrlBilanzMinuten.ToString()] = " " + lUrlaubMinutenBilanz;
			pZeile[SpaltenTSSaldo.Saldo_UrlBilanzUebertrag.ToString()] = " " + pSaldo._BilanzUrlaubUebertrag;
			pZeile[SpaltenTSSaldo.Saldo_UrlBilanzUebertragMinuten.ToString()] = " " + pSaldo.BilanzÜbertrag;
		}

		private static void DatenAbfüllen(DataRow pZeile, SummeProBuchungsart pSumme)
		{
			pZeile[SpaltenSummeProBuchungsart.BuchungsArt_Name.ToString()] = " " + pSumme.Buchungsart;
			pZeile[SpaltenSummeProBuchungsart.SummeProBuchungsart_Summe.ToString()] = " " + pSumme.Dauer;
			// Unlike the two columns above, the minute sum is stored without a leading space.
			pZeile[SpaltenSummeProBuchungsart.SummeProBuchungsart_SummeMinuten.ToString()] = pSumme.DauerMinuten;
		}

		private static void DatenAbfüllen(DataRow pZeile, TFeiertag pFeiertag)
		{
			pZeile[SpaltenFeiertag.Feiertag_Bezeichnung.ToString()] = pFeiertag.Name;
		}

		private static void DatenAbfüllen(DataRow pZeile, TTagesprogramm pTagesprogramm)
		{
			pZeile[SpaltenTagesprogramm.Tagesprogramm_Bezeichnung.ToString()] = pTagesprogramm.Name;
		}

		/// <summary>
		/// Formatted times get a leading space, while minute values are stored as they are. All
		/// names must exist in SpaltenTagessumme, or the indexer throws.
		/// </summary>
		private static void DatenAbfüllen(DataRow pZeile, TTagessumme pTagessumme)
		{
			pZeile[SpaltenTagessumme.Tagessumme_Bemerkung.ToString()] = pTagessumme.Bemerkung;
			pZeile[SpaltenTagessumme.Tagessumme_Datum.ToString()] = pTagessumme.Datum.ToShortDateString();
			pZeile[SpaltenTagessumme.Tagessumme_FerienSaldoMinuten.ToString()] = pTagessumme.FerienSaldo;
			pZeile[SpaltenTagessumme.Tagessumme_GleitzeitSaldo.ToString()] = " " + pTagessumme._GleitzeitSaldo;
			pZeile[SpaltenTagessumme.Tagessumme_GleitzeitSaldoMinuten.ToString()] = pTagessumme.GleitzeitSaldo;
			pZeile[SpaltenTagessumme.Tagessumme_IstZeit.ToString()] = " " + pTagessumme._IstZeit;
			pZeile[SpaltenTagessumme.Tagessumme_IstZeitMinuten.ToString()] = pTagessumme.IstZeit;
			pZeile[SpaltenTagessumme.Tagessumme_SollZeit.ToString()] = " " + pTagessumme._SollZeit;
			pZeile[SpaltenTagessumme.Tagessumme_SollZeitMinuten.ToString()] = pTagessumme.SollZeit;
			pZeile[SpaltenTagessumme.Tagessumme_ZK3Saldo.ToString()] = " " + pTagessumme._ZK3Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_ZK3SaldoMinuten.ToString()] = pTagessumme.ZK3Saldo; 	
			pZeile[SpaltenTagessumme.Tagessumme_ZK4Saldo.ToString()] = " " + pTagessumme._ZK4Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_ZK4SaldoMinuten.ToString()] = pTagessumme.ZK4Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_ZK5Saldo.ToString()] = " " + pTagessumme._ZK5Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_ZK5SaldoMinuten.ToString()] = pTagessumme.ZK5Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_ZK6Saldo.ToString()] = " " + pTagessumme._ZK6Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_ZK6SaldoMinuten.ToString()] = pTagessumme.ZK6Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_ZK7Saldo.ToString()] = " " + pTagessumme._ZK7Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_ZK7SaldoMinuten.ToString()] = pTagessumme.ZK7Saldo;
			pZeile[SpaltenTagessumme.Tagessumme_UrlaubsSaldo.ToString()] = " " + pTagessumme._UrlaubsSaldo;
		}

		private static void DatenAbfüllen(DataRow pZeile, TBuchung pBuchung)
		{
			pZeile[SpaltenBuchung.Buchung_Kommt.ToString()] = " " + pBuchung._Kommt;
			pZeile[SpaltenBuchung.Buchung_Datum.ToString()] = pBuchung.Datum.ToShortDateString();
			pZeile[SpaltenBuchung.Buchung_DauerMinuten.ToString()] = pBuchung.BerechneteDauer;
			pZeile[SpaltenBuchung.Buchung_Dauer.ToString()] = " " + pBuchung._Dauer;
			pZeile[SpaltenBuchung.Buchung_Erstellt.ToString()] = pBuchung.Erstellt.ToShortDateString();
			pZeile[SpaltenBuchung.Buchung_FehlerKommentar.ToString()] = pBuchung.FehlerKommentar;
			pZeile[SpaltenBuchung.Buchung_Geht.ToString()] = " " + pBuchung._Geht;
			pZeile[SpaltenBuchung.Buchung_LetzteAenderung.ToString()] = pBuchung.LetzteAenderung;
			pZeile[SpaltenBuchung.Buchung_Auftrag.ToString()] = pBuchung.Auftrag;
			pZeile[SpaltenBuchung.Buchung_Arbeitsschritt.ToString()] = pBuchung.Arbeitsschritt;
			pZeile[SpaltenBuchung.Buchung_Kostenstelle.ToString()] = pBuchung.Kostenstelle;
			pZeile[SpaltenBuchung.BuchungsArt_Name.ToString()] = pBuchung.TBuchungsArt.Name;
		}

		/// <summary>
		/// Fills the six SpaltenMitarbeiter columns, which four report tables and the employee list
		/// share. The organisational unit and the first model are read without null checks.
		/// </summary>
		private static void DatenAbfüllen(DataRow pZeile, TBenutzer pMitarbeiter)
		{
			pZeile[SpaltenMitarbeiter.Mitarbeiter_Name.ToString()] = pMitarbeiter._Name;
			pZeile[SpaltenMitarbeiter.Mitarbeiter_AustrittsDatum.ToString()] = pMitarbeiter.AustrittsDatumDB;
			pZeile[SpaltenMitarbeiter.Mitarbeiter_PersonalNummer.ToString()] = pMitarbeiter.PersonalNummerDB;
			// The start date shown comes from the first working-time model, not the current one.
			pZeile[SpaltenMitarbeiter.Mitarbeiter_Startdatum.ToString()] = pMitarbeiter.ErstesAZModell.GueltigAb.ToShortDateString();
			pZeile[SpaltenMitarbeiter.Mitarbeiter_OrgEinheit.ToString()] = pMitarbeiter.TOrgEinheit.Name;
			pZeile[SpaltenMitarbeiter.Mitarbeiter_Kartennummer.ToString()] = pMitarbeiter.GeraeteKartenNr;
		}

		private static void DatenAbfüllen(DataRow pZeile, TOrgEinheit pOrgEinheit)
		{
			pZeile[SpaltenOrgEinheit.OrgEinheit_Name.ToString()] = pOrgEinheit.Name;
		}

		private static void DatenAbfüllen(DataRow pZeile, TFehlerArt pFehlerArt)
		{
			pZeile[SpaltenFehlerart.Fehler_Beschreibung.ToString()] = pFehlerArt.Beschreibung;
		}

		#endregion

		/// <summary>
		/// Erzeugt die für eine Klasse erwarteten Spalten als Überschriften der übergebenen Tabelle.
		/// </summary>
		/// <param name="pTabelle">Die zu bearbeitende Tabelle.</param>
		/// <param name="pSpalten">Der Typeiner Enumeration, die Spaltennamen enthält.</param>
		private static void SpaltenErzeugen(DataTable pTabelle, Type pSpalten)
		{
			// Adds one column per enum member in declaration order. Column order in the file
			// therefore follows enum order and call order, not the order in which cells are
			// filled. Columns created by name alone have type string. Names must be unique per
			// table: combining SpaltenBuchung and SpaltenSummeProBuchungsart, which both contain
			// BuchungsArt_Name, would throw DuplicateNameException.
			string[] lSpalten = Enum.GetNames(pSpalten);
			foreach (string lSpalte in lSpalten)
			{
				pTabelle.Columns.Add(lSpalte);
			}
		}

		#region Enumlarationen der Spaltennamen für verschiedene Export- und Importdaten

		/// <summary>
		/// Die Spalten einer Buchungsliste, in der Reihenfolge, in der sie entstehen.
		/// </summary>
		private enum SpaltenBuchung
		{
			/// <summary>
			/// Member names serve both as header text and as the keys DatenAbfüllen uses. Renaming
			/// a member renames the column, and any key left unchanged would no longer be found.
			/// </summary>
			Buchung_Datum, Buchung_Kommt, Buchung_Geht, Buchung_DauerMinuten, Buchung_Dauer, Buchung_FehlerKommentar, Buchung_Erstellt,
			Buchung_LetzteAenderung, Buchung_Kostenstelle, Buchung_Auftrag, Buchung_Arbeitsschritt, BuchungsArt_Name
		};

		/// <summary>
		/// Die Spalten einer Tagessummenliste, in der Reihenfolge, in der sie entstehen.
		/// </summary>
		private enum SpaltenTagessumme
		{
			Tagessumme_Datum, Tagessumme_FerienSaldoMinuten, Tagessumme_UrlaubsSaldo, Tagessumme_Bemerkung, Tagessumme_GleitzeitSaldoMinuten, Tagessumme_GleitzeitSaldo,
			Tagessumme_ZK3SaldoMinuten, Tagessumme_ZK3Saldo, Tagessumme_ZK4SaldoMinuten, Tagessumme_ZK4Saldo, Tagessumme_ZK5SaldoMinuten, Tagessumme_ZK5Saldo,
			Tagessumme_ZK6SaldoMinuten, Tagessumme_ZK6Saldo, Tagessumme_ZK7SaldoMinuten, Tagessumme_ZK7Saldo, Tagessumme_IstZeitMinuten,
			Tagessumme_IstZeit, Tagessumme_SollZeitMinuten, Tagessumme_SollZeit
		};

		/// <summary>
		/// Each balance has a formatted column and a minutes column. Declaration order fixes column
		/// order, while DatenAbfüllen fills them by name in any order.
		/// </summary>
		private enum SpaltenTSSaldo
		{
			Saldo_Datum, Saldo_SollZeit, Saldo_SollZeitMinuten, Saldo_IstZeit, Saldo_IstZeitMinuten, Saldo_GZSaldo, Saldo_GZSaldoMinuten,
			Saldo_ZK3Saldo, Saldo_ZK3SaldoMinuten, Saldo_ZK4Saldo, Saldo_ZK4SaldoMinuten, Saldo_ZK5Saldo, Saldo_ZK5SaldoMinuten, 
			Saldo_ZK6Saldo, Saldo_ZK6SaldoMinuten, Saldo_ZK7Saldo, Saldo_ZK7SaldoMinuten, Saldo_UrlSaldo, Saldo_UrlSaldoMinuten,
			Saldo_UrlBilanzAnspruch, Saldo_UrlBilanzAnspruchMinuten, Saldo_UrlBilanzBezug, Saldo_UrlBilanzBezugMinuten,
			Saldo_UrlBilanzStunden, Saldo_UrlBilanzMinuten, Saldo_UrlBilanzUebertrag, Saldo_UrlBilanzUebertragMinuten
		};


		private enum SpaltenSummeProBuchungsart
		{
			BuchungsArt_Name, SummeProBuchungsart_SummeMinuten, SummeProBuchungsart_Summe
		};

		private enum SpaltenTagesprogramm
		{
			Tagesprogramm_Bezeichnung
		};

		private enum SpaltenFeiertag
		{
			Feiertag_Bezeichnung
		};

		/// <summary>
		/// Used only for the holiday list. Its first member shares a name with SpaltenFeiertag, so
		/// the two cannot be added to one table.
		/// </summary>
		private enum SpaltenFeiertagsDetails
		{
			Feiertag_Bezeichnung, Feiertag_Datum, Feiertag_ProzBezahlt, Feiertag_JedesJahrAnDiesemTag, Feiertag_Kalender
		};

		/// <summary>
		/// Column layout for employee data, shared by five of the six report tables.
		/// </summary>
		private enum SpaltenMitarbeiter
		{
			Mitarbeiter_Name,
			Mitarbeiter_OrgEinheit,
			Mitarbeiter_PersonalNummer,
			Mitarbeiter_Kartennummer,
			Mitarbeiter_AustrittsDatum,
			Mitarbeiter_Startdatum
		};

		private enum SpaltenOrgEinheit
		{
			OrgEinheit_Name
		}

		private enum SpaltenFehlerart
		{
			Fehler_Beschreibung
		}
		#endregion

		/// <summary>
		/// Eine Tabelle mit den Feldern eines Mitarbeiters.
		/// </summary>
		public class BenutzerExport
		{
			#region Properties
			/// <summary>
			/// A null ID makes the import create a new employee. Exported rows carry the employee's
			/// Id, so re-importing them updates existing employees.
			/// </summary>
			public Guid? ID { get; set; }

			public string OrgEinheit { get; set; }

			public string Vorname { get; set; }

			public string Nachname { get; set; }

			public string GeräteKartenNr { get; set; }

			public bool Aktiv { get; set; }

			public DateTime? AustrittsDatum { get; set; }

			public string PersonalNummer { get; set; }

			public string WebBenutzerName { get; set; }

			/// <summary>
			/// Held as plain text in the row; import passes it to VerschlüsslePasswort before
			/// storing it.
			/// </summary>
			public string WebPasswort { get; set; }

			/// <summary>
			/// Not nullable, so every imported row needs a parsable start date. For an existing
			/// employee, this date selects or creates the working-time model that gets updated.
			/// </summary>
			public DateTime StartDatum { get; set; }

			public string FeiertagsKalender { get; set; }

			public decimal AnzUrlaubstage { get; set; }

			public int AnzMinutenProUrlaubstag { get; set; }

			public string ProgrammMontag { get; set; }

			public string ProgrammDienstag { get; set; }

			public string ProgrammDonnerstag { get; set; }

			public string ProgrammFreitag { get; set; }

			public string ProgrammMittwoch { get; set; }

			public string ProgrammSamstag { get; set; }

			public string ProgrammSonntag { get; set; }

			public string ProgrammFeiertag { get; set; }

			public string WochenProgramm { get; set; }

			public string MonatsRegeln { get; set; }

			public string Berechtigung { get; set; }

			public bool InAnwesenheitAusblenden { get; set; }

			/// <summary>
			/// Fingerprints 1 to 4 map, in order, to Fingerabdruck1V2006, Fingerabdruck2V2006,
			/// Fingerabdruck1V2007 and Fingerabdruck2V2007, both on export and on import.
			/// </summary>
			public string GeräteFingerabdruck1 { get; set; }

			public string GeräteFingerabdruck2 { get; set; }

			public string GeräteFingerabdruck3 { get; set; }

			public string GeräteFingerabdruck4 { get; set; }

			public string Email { get; set; }
			public string TelefonDirekt { get; set; }
			public string TelefonIntern { get; set; }
			public string TelefonMobil { get; set; }
			public string TelefonPrivat { get; set; }
			public string Adresse { get; set; }
			public string Notizen { get; set; }
			public string EMailPrivat { get; set; }
			public DateTime? Geburtsdatum { get; set; }
			public string AHVNummer { get; set; }
			/// <summary>
			/// Cost centre number; an empty value clears the employee's cost centre on import.
			/// </summary>
			public string Kostenstelle { get; set; }

			#endregion
		}
	}
}
