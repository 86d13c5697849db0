/*
 * Backs the time-account settings page: visibility switches for accounts ZK3 to ZK7 and the ZK2
 * 100 % reference display. It uses the same save pattern as the mail settings model. Settings are
 * reloaded from GD on construction, each setter writes into the shared SystemEinstellungen, and
 * SpeichereEinstellungen saves only when the serialized form has changed, then reloads.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
	public class EinstellungenZeitkontenSeiteModell : IDisposable
	{
		private readonly TSZKontext mKontext;
		private TSZStrings Strings;
		private IDialogService mDialogService;
		/// <summary>
		/// Serialized snapshot from the last save round, unset before the first one.
		/// </summary>
		private string mEinstellungenSer;
		private TSZDB mDB;

		public event Action Geändert;

		public SystemEinstellungen SystemEinstellungen { get; private set; }

		public bool ZK3Sichtbar
		{
			get
			{
				return SystemEinstellungen.ZK3Sichtbar;
			}
			set
			{
				SystemEinstellungen.ZK3Sichtbar = value;
				// Every setter here saves immediately, so each toggle becomes its own save round.
				SpeichereEinstellungen();
			}
		}

		public bool ZK4Sichtbar
		{
			get
			{
				return SystemEinstellungen.ZK4Sichtbar;
			}
			set
			{
				SystemEinstellungen.ZK4Sichtbar = value;
				SpeichereEinstellungen();
			}
		}

		public bool ZK5Sichtbar
		{
			get
			{
				return SystemEinstellungen.ZK5Sichtbar;
			}
			set
			{
				SystemEinstellungen.ZK5Sichtbar = value;
				SpeichereEinstellungen();
			}
		}

		public bool ZK6Sichtbar
		{
			get
			{
				return SystemEinstellungen.ZK6Sichtbar;
			}
			set
			{
				SystemEinstellungen.ZK6Sichtbar = value;
				SpeichereEinstellungen();
			}
		}

		public bool ZK7Sichtbar
		{
			get
			{
				return SystemEinstellungen.ZK7Sichtbar;
			}
			set
			{
				SystemEinstellungen.ZK7Sichtbar = value;
				SpeichereEinstellungen();
			}
		}

		public bool ZK2Referenz100ProzAnzeigen
		{
			get
			{
				return SystemEinstellungen.ZK2Referenz100ProzAnzeigen;
			}
			set
			{
				SystemEinstellungen.ZK2Referenz100ProzAnzeigen = value;
				SpeichereEinstellungen();
			}
		}

		public EinstellungenZeitkontenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService)
		{
			mDB = TSZDBFunktionen.NeueDBZumÄndern();

			mKontext = pKontext;
			Strings = pStrings;
			mDialogService = pDialogService;

			// Refreshes GD's settings before exposing them, so the page shows the stored values.
			BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);
			SystemEinstellungen = mKontext.GD.SystemEinstellungen;
		}

		public void SpeichereEinstellungen()
		{
			string lNeueEinstellungenSer = SerialisierFunktionen.Serialisiere(SystemEinstellungen);
			// Skips the write when the serialized settings equal the last snapshot, for example
			// when the same value is set twice.
			if (mEinstellungenSer != lNeueEinstellungenSer)
			{
				// Speichere nur wenn sich der neue Wert unterscheidet
				BcSystemeinstellungen.SpeichereSystemeinstellungen(mKontext.GD);
			}

			// The reload and the new snapshot run even when nothing was saved, keeping
			// SystemEinstellungen pointed at GD's current instance.
			BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);
			mEinstellungenSer = SerialisierFunktionen.Serialisiere(SystemEinstellungen);
			SystemEinstellungen = mKontext.GD.SystemEinstellungen;
		}

		public void Dispose()
		{
			// Disposes the database opened in the constructor.
			mDB?.Dispose();
		}
	}
}
