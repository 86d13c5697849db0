/*
 * Backs the mail settings page. It edits the shared SystemEinstellungen held in mKontext.GD, and
 * every setter persists at once through SpeichereEinstellungen. That method saves only when the
 * serialized settings differ from the last snapshot, then reloads them from GD. Guid inputs are
 * kept as raw text beside the settings, so invalid input stays visible together with an error
 * flag. Template editing goes through MailVorlageDialogModell, and the certificate and test-mail
 * actions use dialogs or the script helper to report back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Benutzeroberfläche.EinstellungenMailversand;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
	public class EinstellungenMailversandSeiteModell : IDisposable
	{
		private readonly TSZKontext mKontext;
		private TSZStrings Strings;
		private IDialogService mDialogService;
		private TSZScripts mTSZScripts;
		/// <summary>
		/// Serialized snapshot of the settings as of the last SpeichereEinstellungen call. It is
		/// unset until that first call.
		/// </summary>
		private string mEinstellungenSer;

		/// <summary>
		/// Raw text for the Guid fields. It can hold input that is not a valid Guid.
		/// </summary>
		private string mMailversandTenantID;
		private string mMailversandClientID;

		private TSZDB mDB;

		public event Action Geändert;

		public SystemEinstellungen SystemEinstellungen { get; private set; }

		public bool IstMailVersandAktiv
		{
			get
			{
				return SystemEinstellungen.MailVersandIstAktiv;
			}
		}

		public bool IstMailVersandAlleXTageAktiv
		{
			get
			{
				// True only while mail sending is active and the reminder mode is
				// RegelmässigAllXTage. The two properties below follow the same pattern for the
				// other two modes.
				return SystemEinstellungen.MailVersandIstAktiv && ErinnerungAnträge == ErinnerungUnbewilligteAnträge.RegelmässigAllXTage;
			}
		}

		public bool IstMailVersandXTageVorherAktiv
		{
			get
			{
				return SystemEinstellungen.MailVersandIstAktiv && ErinnerungAnträge == ErinnerungUnbewilligteAnträge.EinmaligXTageVorher;
			}
		}

		public bool IstMailVersandKeinErinnerungsmailAktiv
		{
			get
			{
				return SystemEinstellungen.MailVersandIstAktiv && ErinnerungAnträge == ErinnerungUnbewilligteAnträge.KeineErinnerungVersenden;
			}
		}

		public ErinnerungUnbewilligteAnträge ErinnerungAnträge
		{
			// Derives the mode from the flags in a fixed order. MailErinnerungAlleXTage wins over
			// MailErinnerungTageVorher, and when neither flag is set the result is
			// KeineErinnerungVersenden, whatever MailErinnerungKein holds.
			get
			{
				if (SystemEinstellungen.MailErinnerungAlleXTage)
				{
					return ErinnerungUnbewilligteAnträge.RegelmässigAllXTage;
				}
				if (SystemEinstellungen.MailErinnerungTageVorher)
				{
					return ErinnerungUnbewilligteAnträge.EinmaligXTageVorher;
				}
				return ErinnerungUnbewilligteAnträge.KeineErinnerungVersenden;
			}
			set
			{
				// Sets exactly one of the three flags. An unknown value throws before anything is
				// saved.
				switch (value)
				{
					case ErinnerungUnbewilligteAnträge.RegelmässigAllXTage:
						SystemEinstellungen.MailErinnerungAlleXTage = true;
						SystemEinstellungen.MailErinnerungTageVorher = false;
						SystemEinstellungen.MailErinnerungKein = false;
						break;

					case ErinnerungUnbewilligteAnträge.EinmaligXTageVorher:
						SystemEinstellungen.MailErinnerungAlleXTage = false;
						SystemEinstellungen.MailErinnerungTageVorher = true;
						SystemEinstellungen.MailErinnerungKein = false;
						break;

					case ErinnerungUnbewilligteAnträge.KeineErinnerungVersenden:
						SystemEinstellungen.MailErinnerungAlleXTage = false;
						SystemEinstellungen.MailErinnerungTageVorher = false;
						SystemEinstellungen.MailErinnerungKein = true;
						break;

					default:
						throw new NotImplementedException();
				}

				SpeichereEinstellungen();
			}
		}

		public List<SystemEinstellungen.MailversandÜberWerte> MailVersandÜberListe { get; private set; }

		public SystemEinstellungen.MailversandÜberWerte MailversandÜber
		{
			get
			{
				return SystemEinstellungen.MailversandÜber;
			}
			set
			{
				SystemEinstellungen.MailversandÜber = value;
				SpeichereEinstellungen();
			}
		}

		public bool MailversandAktiv
		{
			get
			{
				return SystemEinstellungen.MailVersandAktiv;
			}
			set
			{
				SystemEinstellungen.MailVersandAktiv = value;
				SpeichereEinstellungen();
			}
		}

		public bool MailTlsVerwenden
		{
			get
			{
				return SystemEinstellungen.MailTlsVerwenden;
			}
			set
			{
				SystemEinstellungen.MailTlsVerwenden = value;
				SpeichereEinstellungen();
			}
		}

		public bool MailAlsHTMLVersenden
		{
			get
			{
				return SystemEinstellungen.MailAlsHtmlSenden;
			}
			set
			{
				SystemEinstellungen.MailAlsHtmlSenden = value;
				SpeichereEinstellungen();
			}
		}

		public bool FehlerMailversandClientId { get; private set; } = false;

		public string MailversandClientID
		{
			get
			{
				return mMailversandClientID;
			}
			set
			{
				try
				{
					// The text is stored before parsing so the field keeps showing what was typed.
					// Empty input clears the setting to null. Text that does not parse, such as
					// "abc", lands in the catch, sets the error flag and leaves the stored Guid
					// and the settings file unchanged.
					mMailversandClientID = value;
					FehlerMailversandClientId = false;
					if (!string.IsNullOrEmpty(value))
					{
						SystemEinstellungen.MailversandClientID = new Guid(value);  // hier kann eine Exception geworfen werden, wenn der Wert nicht in das Format einer Guid transformiert werden kann
						SpeichereEinstellungen();
					}
					else
					{
						SystemEinstellungen.MailversandClientID = null;
						SpeichereEinstellungen();
					}
				}
				catch
				{
					FehlerMailversandClientId = true;
				}
			}
		}

		public bool FehlerMailversandTenantId { get; private set; } = false;

		public string MailversandTenantID
		{
			get
			{
				return mMailversandTenantID;
			}
			set
			{
				try
				{
					// Same handling as MailversandClientID: keep the raw text, clear the setting
					// on empty input, and set the error flag without saving when parsing fails.
					mMailversandTenantID = value;
					FehlerMailversandTenantId = false;
					if (!string.IsNullOrEmpty(value))
					{
						SystemEinstellungen.MailversandTenantID = new Guid(value);  // hier kann eine Exception geworfen werden, wenn der Wert nicht in das Format einer Guid transformiert werden kann
						SpeichereEinstellungen();
					}
					else
					{
						SystemEinstellungen.MailversandTenantID = null;
						SpeichereEinstellungen();
					}
				}
				catch
				{
					FehlerMailversandTenantId = true;
				}
			}
		}

		public bool PanelSollzeitReferenzExpanded { get; set; } = true;

		public EinstellungenMailversandSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, TSZScripts pTSZScripts)
		{
			mDB = TSZDBFunktionen.NeueDBZumÄndern();

			mKontext = pKontext;
			Strings = pStrings;
			mDialogService = pDialogService;

			// Reloads the settings into GD before taking its instance, so the page starts from the
			// stored state. The Guid text fields start as null when no Guid is set.
			BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);
			SystemEinstellungen = mKontext.GD.SystemEinstellungen;
			MailVersandÜberListe = Enum.GetValues(typeof(SystemEinstellungen.MailversandÜberWerte)).Cast<SystemEinstellungen.MailversandÜberWerte>().Distinct().ToList();
			mMailversandClientID = SystemEinstellungen.MailversandClientID?.ToString();
			mMailversandTenantID = SystemEinstellungen.MailversandTenantID?.ToString();

			mTSZScripts = pTSZScripts;
		}

		public async void ZeigeMailVorlageAnträge()
		{
			// The template is passed by ref into the dialog model. It is written back and saved
			// only when the dialog is not cancelled. The approved and rejected variants below use
			// the same request placeholder set, while Tagessummen and Planung use the Tagessummen
			// placeholders.
			var lVorlage = SystemEinstellungen.MailVorlageAntragPendent;
			var lDialogModell = new MailVorlageDialogModell(mKontext, Strings, mDialogService, ref lVorlage, typeof(SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge));
			var lAntwort = await Dialoge.ÖffneDialog<MailVorlageDialog, MailVorlageDialogModell>(mDialogService, x => x.Modell, lDialogModell);
			if (lAntwort.Canceled)
			{
				return;
			}

			SystemEinstellungen.MailVorlageAntragPendent = lVorlage;
			SpeichereEinstellungen();
		}

		public async void ZeigeMailVorlageBewilligung()
		{
			var lVorlage = SystemEinstellungen.MailVorlageAntragBewilligt;
			var lDialogModell = new MailVorlageDialogModell(mKontext, Strings, mDialogService, ref lVorlage, typeof(SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge));
			var lAntwort = await Dialoge.ÖffneDialog<MailVorlageDialog, MailVorlageDialogModell>(mDialogService, x => x.Modell, lDialogModell);
			if (lAntwort.Canceled)
			{
				return;
			}

			SystemEinstellungen.MailVorlageAntragBewilligt = lVorlage;
			SpeichereEinstellungen();
		}

		public async void ZeigeMailVorlageAblehnung()
		{
			var lVorlage = SystemEinstellungen.MailVorlageAntragAbgelehnt;
			var lDialogModell = new MailVorlageDialogModell(mKontext, Strings, mDialogService, ref lVorlage, typeof(SystemEinstellungen.MailVorlage.PlatzhalteWerteAnträge));
			var lAntwort = await Dialoge.ÖffneDialog<MailVorlageDialog, MailVorlageDialogModell>(mDialogService, x => x.Modell, lDialogModell);
			if (lAntwort.Canceled)
			{
				return;
			}

			SystemEinstellungen.MailVorlageAntragAbgelehnt = lVorlage;
			SpeichereEinstellungen();
		}

		public async void ZeigeMailVorlageTagessummen()
		{
			var lVorlage = SystemEinstellungen.MailVorlageTagessummen;
			var lDialogModell = new MailVorlageDialogModell(mKontext, Strings, mDialogService, ref lVorlage, typeof(SystemEinstellungen.MailVorlage.PlatzhalteWerteTagessummen));
			var lAntwort = await Dialoge.ÖffneDialog<MailVorlageDialog, MailVorlageDialogModell>(mDialogService, x => x.Modell, lDialogModell);
			if (lAntwort.Canceled)
			{
				return;
			}

			SystemEinstellungen.MailVorlageTagessummen = lVorlage;
			SpeichereEinstellungen();
		}

		public async void ZeigeMailVorlageEinsatzplanung()
		{
			var lVorlage = SystemEinstellungen.MailVorlagePlanung;
			var lDialogModell = new MailVorlageDialogModell(mKontext, Strings, mDialogService, ref lVorlage, typeof(SystemEinstellungen.MailVorlage.PlatzhalteWerteTagessummen));
			var lAntwort = await Dialoge.ÖffneDialog<MailVorlageDialog, MailVorlageDialogModell>(mDialogService, x => x.Modell, lDialogModell);
			if (lAntwort.Canceled)
			{
				return;
			}

			SystemEinstellungen.MailVorlagePlanung = lVorlage;
			SpeichereEinstellungen();
		}

		public string ÜbersetzeMailVersandÜber(SystemEinstellungen.MailversandÜberWerte pWert)
		{
			switch (pWert)
			{
				case SystemEinstellungen.MailversandÜberWerte.MicrosoftExchangeOnline: return Strings["Microsoft 365 (Exchange Online)"];
				case SystemEinstellungen.MailversandÜberWerte.SMTP: return Strings["SMTP"];
				// Only the two transport options shown are supported. Any other enum value throws.
				default: throw new NotImplementedException();
			}
		}

		public async Task ExportiereZertifikat()
		{
			using (MemoryStream lStream = new MemoryStream())
			{
				// StreamWriter encodes the certificate text (UTF-8 by default), and Flush is
				// needed before ToArray, or the buffered characters would be missing from the
				// bytes. The bytes then go to the browser as a fixed-name .cer download.
				StreamWriter lWriter = new StreamWriter(lStream);
				lWriter.Write(SystemEinstellungen.MailversandZertifikat);
				lWriter.Flush();
				lStream.Position = 0;
				byte[] lZertifikatBytes = lStream.ToArray();
				lStream.Close();

				await mTSZScripts.saveAsFile("TimeSafe Zeiterfassung Mailversand.cer", lZertifikatBytes);
			}
		}

		public async Task LöscheZertifikat()
		{
			// Asks for confirmation first. Cancelling leaves the certificate in place.
			var lKontrolle = await Dialoge.ZeigeBestätigungDialog(mDialogService, Strings["MailversandZertifikatLöschenMeldung"], Strings["Abbrechen"], Strings["Löschen"], Color.Error, true, null);
			if (lKontrolle.Canceled)
			{
				return;
			}

			BcMailVersand.LöscheZertifikat(SystemEinstellungen);
			SpeichereEinstellungen();
		}

		public async void SendeTestMailDirekt()
		{
			try
			{
				// Sends directly to the configured test recipient, who is passed as both address
				// arguments, with the logged-in employee's name in the body. Any exception is
				// shown in full in an error dialog.
				BcMailVersand.VersendeEinEMail(mKontext.GD, SystemEinstellungen.MailTestEmpfänger, SystemEinstellungen.MailTestEmpfänger, "TimeSafe Testmail", "TimeSafe Testmail gesendet von:" + Environment.NewLine + mKontext.GD.AngemeldeterMitarbeiter?._Name);
				var lMeldungOk = string.Format(Strings["MeldungTestMailVersendet"], SystemEinstellungen.MailTestEmpfänger);
				var lAntwort = await Dialoge.ZeigeBestätigungDialog(mDialogService, lMeldungOk, Strings["Abbrechen"], Strings["Ok"], Color.Success, false, null);
			}
			catch (Exception pExc)
			{
				var lMeldungFehlgeschlagen = string.Format(Strings["MeldungTestMailFehlgeschlagen"], pExc.ToString());
				await Dialoge.ZeigeBestätigungDialog(mDialogService, lMeldungFehlgeschlagen, Strings["Abbrechen"], Strings["Ok"], Color.Error, false, null);
			}
		}

		public async void SendeTestMailViaAbgleichDienst()
		{
			try
			{
				// Uses its own database instance, disposed on leaving the block. The test
				// recipient must match the e-mail of an active employee, and the first match is
				// taken. Without a match an error dialog is shown and nothing is written.
				using (TSZDB lDB = mKontext.GD.NeueTSZDBZumÄndern)
				{
					var lEmpfänger = SystemEinstellungen.MailTestEmpfänger;
					var lBenutzer = lDB.SucheMitarbeiter(pAktiv: true, pEMail: lEmpfänger).FirstOrDefault();
					if (lBenutzer is null)
					{
						var lMeldungKeinEmpfänger = string.Format(Strings["MeldungTestMailViaAbgleichdienstKeinMitarbeiter"], lEmpfänger);
						await Dialoge.ZeigeBestätigungDialog(mDialogService, lMeldungKeinEmpfänger, Strings["Abbrechen"], Strings["Ok"], Color.Error, false, null);
						return;
					}

					// Passes the employee id and the sender name to VersendeTestAn on this DB,
					// then saves the DB with Speichere(true).
					BcMailVersand.VersendeTestAn(lDB, lBenutzer.Id, mKontext.GD.AngemeldeterMitarbeiter?._Name);
					lDB.Speichere(true);

					var lMeldungOk = string.Format(Strings["MeldungTestMailVersendetViaAbgleichdienst"], lBenutzer._Name);
					var lAntwort = await Dialoge.ZeigeBestätigungDialog(mDialogService, lMeldungOk, Strings["Abbrechen"], Strings["Ok"], Color.Success, false, null);
				}
			}
			catch (Exception pExc)
			{
				var lMeldungFehlgeschlagen = string.Format(Strings["MeldungTestMailFehlgeschlagen"], pExc.ToString());
				var lAntwort = await Dialoge.ZeigeBestätigungDialog(mDialogService, lMeldungFehlgeschlagen, Strings["Abbrechen"], Strings["Ok"], Color.Error, false, null);
			}
		}

		public void SpeichereEinstellungen()
		{
			string lNeueEinstellungenSer = SerialisierFunktionen.Serialisiere(SystemEinstellungen);
			// Comparing serialized text skips the save when a setter changed nothing. The first
			// call compares against an unset snapshot.
			if (mEinstellungenSer != lNeueEinstellungenSer)
			{
				// Speichere nur wenn sich der neue Wert unterscheidet
				BcSystemeinstellungen.SpeichereSystemeinstellungen(mKontext.GD);
			}

			// Reloads from GD after the possible save, takes a new snapshot, and switches to GD's
			// current instance, so later setters edit that object.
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
