/*
 * Holds the state of the mail template editing dialog. The dialog edits a separate MailVorlage
 * copy, so changes reach the caller's template only when Speichere copies subject and text back.
 * It also builds a list of the allowed placeholders from the enum type it is given.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using MudBlazor;
using System;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
	public class MailVorlageDialogModell
	{
		private readonly TSZKontext mKontext;
		private TSZStrings Strings;
		private TSZDB mDB;
		private SystemEinstellungen.MailVorlage mVorlage;
		public readonly IDialogService mDialogService;

		public Action Geändert { get; set; }

		public SystemEinstellungen.MailVorlage Mailvorlage { get; private set; }
		public Type PlatzhalterEnum { get; private set; }
		public string Platzhalter { get; private set; }

		public MailVorlageDialogModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, ref SystemEinstellungen.MailVorlage pVorlage, Type pPlatzhalterEnum)
		{
			mKontext = pKontext;
			Strings = pStrings;
			mDialogService = pDialogService;

			mVorlage = pVorlage;
			// Works on a fresh copy so that cancelling the dialog leaves the original template
			// untouched.
			Mailvorlage = new SystemEinstellungen.MailVorlage(pVorlage.Betreff, pVorlage.Text);
			PlatzhalterEnum = pPlatzhalterEnum;
			Platzhalter = LieferePlatzhalterText();
		}

		private string LieferePlatzhalterText()
		{
			var lSB = string.Empty;
			foreach (var x in Enum.GetNames(PlatzhalterEnum))
			{
				// Produces one "{Name}" per line for each enum name, e.g. names A and B give
				// "{A}", newline, "{B}", newline.
				lSB = lSB + "{" + x + "}" + Environment.NewLine;
			}
			return lSB;
		}

		public bool ValidierungIstOk()
		{
			// No checks are made, so the dialog can always be confirmed.
			return true;
		}

		public bool Speichere()
		{
			// Copies the edited subject and text into the template handed to the constructor.
			mVorlage.Betreff = Mailvorlage.Betreff;
			mVorlage.Text = Mailvorlage.Text;
			return true;
		}
	}
}
