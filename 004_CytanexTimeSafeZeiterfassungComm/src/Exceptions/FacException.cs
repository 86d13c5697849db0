using System;

namespace Cytanex.TimeSafeZeiterfassung.Common.Exceptions
{
	/// <summary>
	/// Each member of ExDetail has a pair of texts in UIExceptionTexte, named after the member plus
	/// "Meldung" and "Titel". A member added without both resource entries has no text of its own
	/// to show.
	/// </summary>
	public class FacException : ExceptionMitDetail<FacException.ExDetail>
	{
		public FacException(ExDetail pDetail, string pMeldung, Exception pException) : base(pDetail, pMeldung, pException) { }

		/// <summary>
		/// StartdatumUngültig and PasswortÄndern have no matching entries in UIExceptionTexte, so
		/// there is no dedicated text for them.
		/// </summary>
		public enum ExDetail
		{
			DatenSpeichern,
			DatenLesen,
			DatenLoeschen,
			DatenErzeugen,
			GerätLöschen,
			DBTestVerbindungNichtMoeglich,
			DemoDownloadDBUpdateVerboten,
			UnerwarteterAnwendungsfehler,
			ApplikationsEinstellungenSpeichern,
			BildeBuchungen,
			ErzeugeAbschluss,
      ErzeugeMehrfachEintrag,
			DBErzeugenFehlGeschlagen,
			DBSicherungFehlgeschlagen,
			DBSicherungAbfragenFehlgeschlagen,
			UngueltigeDatenbankVersion,
			DatenExportieren,
			DatenImportieren,
			LoginAuthentifizierung,
      BerichtAusfuehrungsfehler,
      BerichtKeineBerichtsDaten,
      AZModellAdminErstesModellKannNichtGeloeschtWerden,
      AZModellAdminDoubletteAmGleichenTag,
      AZModellAdminAZModellVorAbschluss,
      AZModellAdminNichtLetzterAbschlussSollGelöschtWerden,
      AZModellAdminAZModellLöschenSpätereAbschlüsseSindVorhanden,
      AZModellAdminErsterAbschlussKannNichtGelöschtWerden,
      ServiceFunktionen,
      FPVorschauBildNichtLesbar,
      DateiKonnteNichtGeladenWerden,
      DatenEingabeImGridUngueltig,
      ORMException,
      ZugriffVerweigert,
      ZuVieleMitarbeiterFürLizenz,
      PluginStartFehler,
      AntragErstellen,
      TagessummenBerechnen,
      FPLeserErzeugen,
      PersoenlicheEinstellungenKorrupt,
      DBUpdateFehler,
      EMailVersenden,
      BuchungLöschenNichtMöglichAbschlussVorhanden,
      StartdatumUngültig,
      PasswortPrüfungDomäneNichtAnsprechbar,
      DBAuflistenNichtMöglich,
      DatenSpeichernWurdenGeändert,
      PasswortÄndern,
    }
	}
}
