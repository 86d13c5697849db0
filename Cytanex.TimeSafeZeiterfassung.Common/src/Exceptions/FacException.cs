/*
 * Defines an exception that carries one ExDetail value and builds the user's text from it only
 * when Message is read, not when it is constructed. Message forms a resource key from the detail's
 * name and looks it up in UIExceptionTexte. It hands a text it finds, together with the exception
 * itself, to UIExceptionAuswerten.MitWerten. Many enum names are aliases that share the numeric
 * value of a primary member, so several names used at call sites lead to one detail and one text.
 * When no resource text exists, the message held by the base class is shown.
 */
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
		/// <summary>
		/// These three overloads leave Werte null. A call with only detail, message and inner
		/// exception binds here rather than to the params overload, because C# prefers a method
		/// that applies in normal form over one that needs params expansion.
		/// </summary>
		public FacException(ExDetail pDetail, string pMeldung, Exception pException) : base(pDetail, pMeldung, pException) { }
		public FacException(ExDetail pDetail, string pMeldung) : base(pDetail, pMeldung) { }
		public FacException(ExDetail pDetail) : base(pDetail) { }
		/// <summary>With the values its text shows in place of {0}, {1}, … (instead of the message and the DetailKey).</summary>
		public FacException(ExDetail pDetail, string pMeldung, Exception pException, params object[] pWerte) : base(pDetail, pMeldung, pException) { Werte = pWerte; }

		/// <summary>
		/// This is set only by the params constructor and is fixed afterwards. It is null after any
		/// other constructor, and also when an explicit null array is passed to the params
		/// constructor.
		/// </summary>
		internal object[] Werte { get; }

		/// <summary>
		/// The text of the detail from UIExceptionTexte with its values, as the user reads it; a
		/// detail without a text of its own gives the message it was made with.
		/// </summary>
		public override string Message
		{
			get
			{
				// For Detail DatenLesen the key is "DatenLesenMeldung". The lookup uses the
				// current UI culture because no culture is passed. For a value that has aliases,
				// ToString returns one of its names with no guarantee which one, so BERICHT_LEER
				// may yield "printNoDataMeldung" or the key of any other name of that value.
				string lText = UIExceptionTexte.ResourceManager.GetString(Detail.ToString() + "Meldung");
				// GetString gives null for a key it does not find. Both null and an empty resource
				// fall back to base.Message, so a detail without its own text still shows the
				// message it was made with.
				return string.IsNullOrEmpty(lText) ? base.Message : UIExceptionAuswerten.MitWerten(lText, this);
			}
		}

		/// <summary>
		/// StartdatumUngültig and PasswortÄndern have no matching entries in UIExceptionTexte, so
		/// there is no dedicated text for them.
		/// </summary>
		public enum ExDetail
		{
			/// <summary>
			/// Members without an initializer are numbered from 0 in order: DatenSpeichern is 0,
			/// DemoDownloadEingeschränkt is 48 and ObjektNichtGefunden is 56. Inserting a member in
			/// the middle renumbers every member after it. The aliases keep pointing at the right
			/// detail because they refer to it by name.
			/// </summary>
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
      DemoDownloadDateiVerboten,
      DemoDownloadEingeschränkt,
      // Further details the parts use (without texts of their own in UIExceptionTexte, except
      // DateiProgrammNichtStartbar).
      BuchungenBereitsAbgeschlossen,
      KeineSchreibberechtigung,
      DatenbankDatenInkonsistent,
      DateiProgrammNichtStartbar,
      FalscheLizenz,
      NichtUnterstützt,
      ODatMehrereBenutzer,
      ObjektNichtGefunden,
      // Names the parts use for a detail above: aliases of the same value (the texts stand under
      // each name in UIExceptionTexte).
      ADAnmeldungAmDomainControllerFehlgeschlagen = PasswortPrüfungDomäneNichtAnsprechbar,
      AZModellVorAbschluss = AZModellAdminAZModellVorAbschluss,
      AZModellDatumLaenger = AZModellAdminAZModellVorAbschluss,
      AZModellDatumSelbe = AZModellAdminDoubletteAmGleichenTag,
      Ex1tagAbrechnungsstatusName = AZModellAdminDoubletteAmGleichenTag,
      AbschlussLetztesModell = AZModellAdminErstesModellKannNichtGeloeschtWerden,
      AbschlussErstesModell = AZModellAdminAZModellLöschenSpätereAbschlüsseSindVorhanden,
      AbschlussNichtLetzter = AZModellAdminNichtLetzterAbschlussSollGelöschtWerden,
      AbschlussLetzter = AZModellAdminErsterAbschlussKannNichtGelöschtWerden,
      EF_DB = ORMException,
      AdminToolEntityValidationError = ORMException,
      AdminToolException = UnerwarteterAnwendungsfehler,
      ExterneExceptionFehler = UnerwarteterAnwendungsfehler,
      UnbekannterFehler = UnerwarteterAnwendungsfehler,
      STD = UnerwarteterAnwendungsfehler,
      WATCHDOG = UnerwarteterAnwendungsfehler,
      Allgemein = UnerwarteterAnwendungsfehler,
      BEI_BERICHT_NICHT_DARSTELLBAR = BerichtKeineBerichtsDaten,
      BERICHT_LEER = BerichtKeineBerichtsDaten,
      ExBerichtKeineDatenVorhanden = BerichtKeineBerichtsDaten,
      KeineDatenGefunden = BerichtKeineBerichtsDaten,
      ListeOderObjektLeer = BerichtKeineBerichtsDaten,
      NixVorhanden = BerichtKeineBerichtsDaten,
      printNoData = BerichtKeineBerichtsDaten,
      RPX_Datenquelle_Leer = BerichtKeineBerichtsDaten,
      REPORTER_FEHLER_VICHTIGE_DATEN_FEHLEN = BerichtKeineBerichtsDaten,
      KeinÜbergabeparameter = BerichtKeineBerichtsDaten,
      ParameterFehlt = BerichtKeineBerichtsDaten,
      BEI_ERSTELLUNG_BERICHT = BerichtAusfuehrungsfehler,
      BERICHT = BerichtAusfuehrungsfehler,
      BerichtDrucken = BerichtAusfuehrungsfehler,
      BerichtFehler = BerichtAusfuehrungsfehler,
      ExBerichtKeineDatenUngültigerDruckerNicht = BerichtAusfuehrungsfehler,
      FehlerRPX = BerichtAusfuehrungsfehler,
      Grafikfehler = BerichtAusfuehrungsfehler,
      REPORTER_FEHLER = BerichtAusfuehrungsfehler,
      RPX_Exportfehler = BerichtAusfuehrungsfehler,
      ReportExportFehler = BerichtAusfuehrungsfehler,
      printError = BerichtAusfuehrungsfehler,
      BuchungsabschlussläuftNoch = BuchungLöschenNichtMöglichAbschlussVorhanden,
      CONFIGFILE_SAVE = ApplikationsEinstellungenSpeichern,
      LokaleEinstellungenSpeichern = ApplikationsEinstellungenSpeichern,
      ERR_UISettingsFile = PersoenlicheEinstellungenKorrupt,
      DatPasswortFalsch = LoginAuthentifizierung,
      LoginEingabenNichtKorrekt = LoginAuthentifizierung,
      DBAnmeldungWurdeAbgewiesen = DBTestVerbindungNichtMoeglich,
      DBLeider = DBTestVerbindungNichtMoeglich,
      DBIstNeuer = UngueltigeDatenbankVersion,
      DBSehrAlt = UngueltigeDatenbankVersion,
      GT_DBVersionNichtGueltig = UngueltigeDatenbankVersion,
      DBUpdateIstNötig = UngueltigeDatenbankVersion,
      EsIstEinDBUpdateNotwendig = UngueltigeDatenbankVersion,
      ERR_DBStrukturFalsch = UngueltigeDatenbankVersion,
      DateiNichtGefunden = DateiKonnteNichtGeladenWerden,
      EingabeNichtKorrekt = DatenEingabeImGridUngueltig,
      KeineBerechtigung = ZugriffVerweigert,
      Kein_Zugriff_auf_Personal = ZugriffVerweigert,
      Fehlercode = ZugriffVerweigert,
      MobileTerminalNichtFreigeschaltet = ZugriffVerweigert,
      EnMailNichtVersendet = EMailVersenden,
      MailVersandFehlgeschlagen = EMailVersenden,
      EndlosschleifeBeiRegelprüfung = TagessummenBerechnen,
      SaldenNichtMöglich = TagessummenBerechnen,
      EintragWirdNochVerwendet = DatenLoeschen,
      ZuVieleBenutzer = ZuVieleMitarbeiterFürLizenz,
      DatLicenceArbeitsMaenner = ZuVieleMitarbeiterFürLizenz,
      IMPORT_TO_MANY_USERS = ZuVieleMitarbeiterFürLizenz,
      KeinFPReader = FPLeserErzeugen,
      OVERTAKE_USER = DatenImportieren,
      PluginNichtGefunden = PluginStartFehler,
      PluginURLFehlerhaft = PluginStartFehler,
      GT_FehlerBeiDerServicebehandlung = ServiceFunktionen,
      Abschluss = BuchungenBereitsAbgeschlossen,
      SystemStartExForDatei = DateiProgrammNichtStartbar,
      /// <summary>
      /// A new member without an initializer placed after this line would take
      /// DateiProgrammNichtStartbar + 1 = 53, which is the value of FalscheLizenz, and would become
      /// an alias of it. A new independent member needs a place before the alias block, for example
      /// after ObjektNichtGefunden where it gets 57, or an explicit value.
      /// </summary>
      ProgrammAufrufFehlgeschlagen = DateiProgrammNichtStartbar,
    }
	}
}
