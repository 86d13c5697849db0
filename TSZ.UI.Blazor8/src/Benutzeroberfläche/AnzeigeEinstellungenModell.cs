/*
 * Binds a settings page to the display-related fields of a SystemEinstellungen object and lists
 * the choices that page offers. Each bound property reads and writes straight through to
 * Einstellungen and then invokes Geändert, so the page learns of every edit.
 * SetzeSystemEinstellungen must run before any of these properties is used, because all of them
 * dereference Einstellungen. The constructor builds only the two choice lists and opens a
 * database.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Formatierung.Mitarbeiter;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
	public class AnzeigeEinstellungenModell
	{
		private readonly TSZKontext mKontext;
		private TSZDB mDBZumÄndern;
		private TSZStrings mStrings;
		private Feld? mAusgewähltesFeld;

		public Action Geändert { get; set; }

		public SystemEinstellungen Einstellungen { get; private set; }
		public List<Feld?> FelderListe { get; private set; }
		/// <summary>
		/// Every setter in this class writes into Einstellungen first and then invokes Geändert,
		/// which is skipped when no handler is set.
		/// </summary>
		public string SpeicherortBerichtDateien { get => Einstellungen.SpeicherortBerichtDateien; set { Einstellungen.SpeicherortBerichtDateien = value; Geändert?.Invoke(); } }

		public Feld? AusgewähltesFeld
		{
			get => default(Feld?);
			// A null selection is ignored. Otherwise the field is remembered and appended to
			// FormatierString after a space, so "A" plus field X becomes "A X". That write goes
			// through FormatierString and therefore also invokes Geändert.
			set
			{
				if (value == null)
				{
					return;    
				}
				mAusgewähltesFeld = value;
				FormatierString = $"{FormatierString} {value}";
			}
		}

		public string FormatierString { get => Einstellungen.MitarbeiterFormatierung; set { Einstellungen.MitarbeiterFormatierung = value; Geändert?.Invoke(); } }

		public MudTextField<string> TextfeldFormatierString { get; set; }
		public List<int> RundeUrlaubssaldoListe { get; private set; }

		public int AusgewähltesRundenUrlaubssaldo { get => Einstellungen.UrlaubsAnspruchRundenAufBruchteilVon; set { Einstellungen.UrlaubsAnspruchRundenAufBruchteilVon = value; Geändert?.Invoke(); } }

		public int ErinnerungDBSicherung { get => Einstellungen.DBBackupMaxAlterInTagen; set { Einstellungen.DBBackupMaxAlterInTagen = value; Geändert?.Invoke(); } }

		public int ErinnerungAbschlüsse { get => Einstellungen.MaxAnzahlTageSeitLetztemAbschluss; set { Einstellungen.MaxAnzahlTageSeitLetztemAbschluss = value; Geändert?.Invoke(); } }

		public bool RuhezeitInTagessummen { get => Einstellungen.ZK1RuhezeitAnzeigen; set { Einstellungen.ZK1RuhezeitAnzeigen = value; Geändert?.Invoke(); } }

		public AnzeigeEinstellungenModell(TSZKontext pKontext, TSZStrings pStrings)
		{
			mKontext = pKontext;
			mStrings = pStrings;

			mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();

			FelderListe = LiefereFelderListe();
			RundeUrlaubssaldoListe = LiefereUrlaubssaldoRundenListe();
		}

		public void SetzeSystemEinstellungen(SystemEinstellungen pEinstellungen)
		{
			Einstellungen = pEinstellungen;
			// Pushes the newly loaded format string into the bound text field, if that field has
			// already been attached.
			TextfeldFormatierString?.SetText(FormatierString);
		}

		/// <summary>
		/// Values 1, 2 and 1000 get their own resource texts. Any other value, such as 4 or 10 from
		/// the rounding list, uses "Auf1xTage" with the number as the format argument.
		/// </summary>
		public string ÜbersetzeRundungUrlaubssaldo(int pBruchteilVon)
		{
			switch (pBruchteilVon)
			{
				case 1:
					return string.Format(mStrings["AufGanzeTage"], pBruchteilVon);
				case 2:
					return string.Format(mStrings["AufHalbeTage"], pBruchteilVon);
				case 1000:
					return string.Format(mStrings["AufVolleGenauigkeit"], pBruchteilVon);
				default:
					return string.Format(mStrings["Auf1xTage"], pBruchteilVon);
			}
		}

		private List<Feld?> LiefereFelderListe()
		{
			// Boxes every Feld value as nullable. Distinct drops repeats when several enum names
			// share one value.
			return Enum.GetValues(typeof(Feld)).Cast<Feld?>().Distinct().ToList();
		}

		private List<int> LiefereUrlaubssaldoRundenListe()
		{
			return new List<int> { 1, 2, 4, 10, 1000 };
		}
	}
}
