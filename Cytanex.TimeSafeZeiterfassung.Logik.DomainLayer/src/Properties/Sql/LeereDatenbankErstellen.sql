-- PostgreSQL
-- Schema of an empty database (resource LeereDatenbankErstellen, run by BcDBUpdates.ErzeugeNeueDB).
-- Written from the EF6 code-first model TSZDB (part 004) for the PostgreSQL replacement of SQL Server:
-- every table, column, key and foreign key the entity classes map, incl. the join table BenutzerOrgEinheit
-- and the table tBenutzer shared by TBenutzer and TBenutzerPassbild. Identifiers keep their case and
-- umlauts. rowversion (tBenutzer.RowVersion) is an 8-byte bytea that a sequence fills on insert and a
-- trigger renews on every update, as SQL Server does.
-- The text passes string.Format and Replace of the upper-case word for batch ends: it holds no braces
-- and that word nowhere.
CREATE SCHEMA IF NOT EXISTS "dbo";
CREATE SEQUENCE IF NOT EXISTS "dbo"."RowVersionSequenz";
CREATE OR REPLACE FUNCTION "dbo"."SetzeRowVersion"() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
  NEW."RowVersion" := int8send(nextval('"dbo"."RowVersionSequenz"'));
  RETURN NEW;
END
$$;

CREATE TABLE "dbo"."tAbgleichEreignis" (
  "id" uuid NOT NULL,
  "information" text,
  "zeitpunkt" timestamp NOT NULL,
  "geraet" text,
  "mitarbeiter" text,
  "server" text NOT NULL,
  "art" int,
  CONSTRAINT "PK_tAbgleichEreignis" PRIMARY KEY ("id")
);

CREATE TABLE "dbo"."tAbschluss" (
  "ID" uuid NOT NULL,
  "Name" text NOT NULL,
  "Datum" timestamp NOT NULL,
  "BenutzerID" uuid NOT NULL,
  "SaldoGleitzeit" int NOT NULL,
  "SaldoZK3" int NOT NULL,
  "SaldoZK4" int NOT NULL,
  "SaldoZK5" int NOT NULL,
  "SaldoZK6" int NOT NULL,
  "SaldoZK7" int NOT NULL,
  "SummeFerienbezug" int NOT NULL,
  "LetzteÄnderung" text,
  CONSTRAINT "PK_tAbschluss" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tBuchung" (
  "ID" uuid NOT NULL,
  "Datum" timestamp NOT NULL,
  "Kommt" int,
  "Geht" int,
  "Dauer" int,
  "Erstellt" timestamp NOT NULL,
  "BenutzerID" uuid NOT NULL,
  "FehlerArtID" uuid,
  "BuchungsArtID" uuid NOT NULL,
  "AbschlussID" uuid,
  "FehlerKommentar" text,
  "FehlerQuittiertAm" timestamp,
  "LetzteÄnderung" text,
  "Gelöscht" smallint NOT NULL,
  "AntragsID" uuid,
  "visiert_durch" text,
  "visierungs_status" int NOT NULL,
  "ArbeitsschrittID" uuid,
  "AuftragID" uuid,
  "KostenstelleID" uuid,
  CONSTRAINT "PK_tBuchung" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tAntrag" (
  "id" uuid NOT NULL,
  "ArtID" uuid NOT NULL,
  "MitarbeiterID" uuid NOT NULL,
  "entschiedendurchID" uuid,
  "beschreibung" text,
  "bis" timestamp NOT NULL,
  "begründung" text,
  "von" timestamp NOT NULL,
  "status" int NOT NULL,
  "letzte_änderung" text,
  "dauer" int,
  "uhrzeitbis" int,
  "uhrzeitvon" int,
  "daueroption" int NOT NULL,
  "antragsdatum" timestamp,
  "mailversandantragsteller" timestamp,
  "mailversandbewilliger" timestamp,
  "StellvertretungID" uuid,
  CONSTRAINT "PK_tAntrag" PRIMARY KEY ("id")
);

CREATE TABLE "dbo"."tBenutzer" (
  "ID" uuid NOT NULL,
  "mTelefonDirekt" text,
  "mTelefonIntern" text,
  "mTelefonPrivat" text,
  "mTelefonMobil" text,
  "mAdresse" text,
  "mNotizen" text,
  "mEMailPrivat" text,
  "mPrivateMailVerwenden" boolean NOT NULL,
  "mGeburtsdatum" timestamp,
  "mAHVNummer" text,
  "MailVersand" text,
  "mStartDatum" timestamp,
  "OrgEinheitID" uuid NOT NULL,
  "Vorname" text,
  "Nachname" text NOT NULL,
  "PersonalNummer" text,
  "WebBenutzerName" text,
  "WebPasswort" text,
  "GeräteBenutzerNr" int NOT NULL,
  "GerätePasswort" text,
  "GeräteKartenNr" text,
  "Aktiv" smallint NOT NULL,
  "AustrittsDatum" timestamp,
  "Authentifizierungsmodus" int NOT NULL,
  "LetzteÄnderung" text,
  "LetzteModifikation" timestamp NOT NULL,
  "BerechtigungID" uuid NOT NULL,
  "Pruefpunkt" timestamp NOT NULL,
  "fingerabdruck1v2006" text,
  "fingerabdruck2v2006" text,
  "fingerabdruck1v2007" text,
  "fingerabdruck2v2007" text,
  "tempwebkey" uuid,
  "KostenstellenID" uuid,
  "emailadresse" text,
  "ExchangeKalenderAbgleichen" boolean NOT NULL,
  "ExchangeAllgKalenderAbgleichen" boolean NOT NULL,
  "Funktion" text,
  "inanwesenheitsuebersichtausblenden" smallint NOT NULL,
  "PlanAbschluss" timestamp,
  "Sortierung" int,
  "RowVersion" bytea NOT NULL DEFAULT int8send(nextval('"dbo"."RowVersionSequenz"')),
  "passbild" bytea,
  CONSTRAINT "PK_tBenutzer" PRIMARY KEY ("ID")
);
CREATE TRIGGER "TR_tBenutzer_RowVersion" BEFORE UPDATE ON "dbo"."tBenutzer" FOR EACH ROW EXECUTE FUNCTION "dbo"."SetzeRowVersion"();

CREATE TABLE "dbo"."tBenutzerArbeitszeitModell" (
  "ID" uuid NOT NULL,
  "Name" text NOT NULL,
  "BenutzerID" uuid NOT NULL,
  "FeiertagsKalenderID" uuid NOT NULL,
  "GültigAb" timestamp NOT NULL,
  "AnzUrlaubstage" numeric(20,2) NOT NULL,
  "AnzMinutenProUrlaubstag" int NOT NULL,
  "LetzteÄnderung" text,
  "ProgrammMontag" uuid NOT NULL,
  "ProgrammDienstag" uuid NOT NULL,
  "ProgrammMittwoch" uuid NOT NULL,
  "ProgrammDonnerstag" uuid NOT NULL,
  "ProgrammFreitag" uuid NOT NULL,
  "ProgrammSamstag" uuid NOT NULL,
  "ProgrammSonntag" uuid NOT NULL,
  "ProgrammWoche" uuid NOT NULL,
  "AZRegelFeiertagID" uuid NOT NULL,
  "AZRegelMonatID" uuid NOT NULL,
  CONSTRAINT "PK_tBenutzerArbeitszeitModell" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tTagesprogramm" (
  "ID" uuid NOT NULL,
  "Name" text NOT NULL,
  "TPParameter" text NOT NULL,
  "LetzteÄnderung" text,
  "aktiv" smallint NOT NULL,
  CONSTRAINT "PK_tTagesprogramm" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tPlantagStamm" (
  "id" uuid NOT NULL,
  "Bezeichnung" text,
  "Kuerzel" text,
  "aktiv" smallint NOT NULL,
  "FarbCode" int NOT NULL,
  "LetzteÄnderung" text,
  "PlanSollzeitBeiMehrfachbuchungVerwenden" boolean NOT NULL,
  "PlanSollzeit" int NOT NULL,
  "OrgEinheitID" uuid,
  "TagesAZRegelID" uuid,
  CONSTRAINT "PK_tPlantagStamm" PRIMARY KEY ("id")
);

CREATE TABLE "dbo"."tOrgEinheit" (
  "ID" uuid NOT NULL,
  "Name" text NOT NULL,
  "VaterOrgEinheitID" uuid,
  "LetzteÄnderung" text,
  CONSTRAINT "PK_tOrgEinheit" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tPlantag" (
  "id" uuid NOT NULL,
  "Datum" timestamp NOT NULL,
  "BenutzerID" uuid NOT NULL,
  "PlantagStammID" uuid NOT NULL,
  "Kommentar" text,
  "LetzteÄnderung" text,
  "PlanSollzeitÜbersteuert" int,
  CONSTRAINT "PK_tPlantag" PRIMARY KEY ("id")
);

CREATE TABLE "dbo"."tAZRegelMonat" (
  "id" uuid NOT NULL,
  "LetzteÄnderung" text,
  "nme" text,
  "parameter" text NOT NULL,
  CONSTRAINT "PK_tAZRegelMonat" PRIMARY KEY ("id")
);

CREATE TABLE "dbo"."tFeiertagsKalender" (
  "ID" uuid NOT NULL,
  "Name" text NOT NULL,
  "LetzteÄnderung" text,
  CONSTRAINT "PK_tFeiertagsKalender" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tFeiertag" (
  "ID" uuid NOT NULL,
  "FeiertagsKalenderID" uuid NOT NULL,
  "Name" text NOT NULL,
  "Datum" timestamp NOT NULL,
  "DatumVariabel" boolean NOT NULL,
  "Parameter" text,
  "LetzteÄnderung" text,
  "ProzBezahlt" numeric(7,1) NOT NULL,
  "ProzBezahltVortag" numeric(20,10) NOT NULL,
  CONSTRAINT "PK_tFeiertag" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tWochenprogramm" (
  "ID" uuid NOT NULL,
  "Name" varchar(50) NOT NULL,
  "WPParameter" text,
  "LetzteÄnderung" text,
  CONSTRAINT "PK_tWochenprogramm" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tStellvertretung" (
  "ID" uuid NOT NULL,
  "ZuVertretenderMitarbeiterID" uuid NOT NULL,
  "StellvertretenderMitarbeiterID" uuid NOT NULL,
  "Von" timestamp NOT NULL,
  "Bis" timestamp NOT NULL,
  "Beschreibung" text,
  "LetzteAenderung" text,
  CONSTRAINT "PK_tStellvertretung" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tBerechtigung" (
  "ID" uuid NOT NULL,
  "Name" text NOT NULL,
  "Zugriffsrechte" text NOT NULL,
  "LetzteÄnderung" text,
  CONSTRAINT "PK_tBerechtigung" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tKostenstelle" (
  "ID" uuid NOT NULL,
  "Aktiv" smallint,
  "Bezeichnung" text NOT NULL,
  "LetzteÄnderung" text,
  "Nummer" varchar(100) NOT NULL,
  CONSTRAINT "PK_tKostenstelle" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tGerät" (
  "ID" uuid NOT NULL,
  "TCPVerbindungStehenLassen" boolean,
  "GeräteTyp" text NOT NULL,
  "Identifikation" text,
  "Beschreibung" text,
  "LetzterAbgleich" timestamp NOT NULL,
  "Lautstärke" int NOT NULL,
  "AdminPasswort" text,
  "LetzteÄnderung" text,
  "LetzteModifikation" timestamp NOT NULL,
  "Schliesszeit" int NOT NULL,
  "TCPAdresse" text,
  "TCPPort" int,
  "StandardFunktion" int NOT NULL,
  "FirmwareVersion" text,
  "WiegandModus" int NOT NULL,
  "WillkommensText" text,
  "abgleichintervall" int,
  "ausblenden" smallint NOT NULL,
  "Serienummer" text,
  "FPPraezision" int,
  "kostenstelleID" uuid,
  "Zeitschema" boolean,
  "KABABCommBookingFileName" text,
  "KABABCommStammsatzFileName" text,
  "KABAKartenNummerTyp" int,
  "SaldoAnzeigeOrgeinheitenIDSerialisiert" text,
  "StempelfunktionenIDSerialisiert" text,
  CONSTRAINT "PK_tGerät" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tZeiteintrag" (
  "ID" uuid NOT NULL,
  "Zeitpunkt" timestamp NOT NULL,
  "Funktion" int NOT NULL,
  "GerätID" uuid NOT NULL,
  "BenutzerID" uuid NOT NULL,
  "BuchungsID" uuid,
  "ArbeitsschrittID" uuid,
  "AuftragID" uuid,
  "KostenstelleID" uuid,
  "terminalinfo" text,
  "Kommentar" text,
  "Geodaten" text,
  "GeoDatenAdresse" text,
  CONSTRAINT "PK_tZeiteintrag" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tStempelFunktion" (
  "funktionsnummer" int NOT NULL,
  "bezeichnung" text NOT NULL,
  "buchungsartID" uuid,
  "letzteaenderung" text,
  "verhalten" int NOT NULL,
  "iconbytes" bytea,
  "ArbeitsschrittID" uuid,
  "AuftragID" uuid,
  "KostenstelleID" uuid,
  "IconModifiziertAm" timestamp,
  "aktiv" boolean,
  "AuftragZwingend" boolean NOT NULL,
  "ArbeitsschrittZwingend" boolean NOT NULL,
  CONSTRAINT "PK_tStempelFunktion" PRIMARY KEY ("funktionsnummer")
);

CREATE TABLE "dbo"."tArbeitsschritt" (
  "ID" uuid NOT NULL,
  "Aktiv" smallint NOT NULL,
  "Bezeichnung" text NOT NULL,
  "LetzteÄnderung" text,
  "Nummer" varchar(100) NOT NULL,
  "OrgeinheitenIDSerialisiert" text,
  CONSTRAINT "PK_tArbeitsschritt" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tAuftrag" (
  "ID" uuid NOT NULL,
  "Aktiv" smallint NOT NULL,
  "Auftragsnummer" varchar(100) NOT NULL,
  "Bezeichnung" text NOT NULL,
  "Bemerkungen" text,
  "LetzteÄnderung" text,
  "Zeitvorgabe" int,
  "OrgeinheitenIDSerialisiert" text,
  CONSTRAINT "PK_tAuftrag" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tBuchungsArt" (
  "ID" uuid NOT NULL,
  "Name" text NOT NULL,
  "AnteilProz" int NOT NULL,
  "SystemEintrag" smallint NOT NULL,
  "LetzteÄnderung" text,
  "GleitzeitFaktor" int NOT NULL,
  "ZK3Faktor" int NOT NULL,
  "ZK4Faktor" int NOT NULL,
  "ZK5Faktor" int NOT NULL,
  "ZK6Faktor" int NOT NULL,
  "ZK7Faktor" int NOT NULL,
  "FerienFaktor" int NOT NULL,
  "kuerzel" text,
  "sichtbarimweb" smallint NOT NULL,
  "OrgeinheitenIDSerialisiert" text,
  "IstZeit" smallint NOT NULL,
  "InAnwesenheitUebersichtAnzeigen" smallint NOT NULL,
  "FarbCode" int NOT NULL,
  "aktiv" smallint NOT NULL,
  "LohnartID" uuid NOT NULL,
  "alsanwesendanzeigen" smallint NOT NULL,
  CONSTRAINT "PK_tBuchungsArt" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tAntragsArt" (
  "id" uuid NOT NULL,
  "buchungsartID" uuid NOT NULL,
  "name" text NOT NULL,
  "letzte_änderung" text,
  "aktiv" smallint NOT NULL,
  "vonbisdauererlaubt" smallint NOT NULL,
  "HalberTagErlaubt" boolean NOT NULL,
  "GanzerTagErlaubt" boolean NOT NULL,
  "IndividuelleProzentzahlErlaubt" boolean NOT NULL,
  "NurAnTagenMitSollzeit" boolean NOT NULL,
  "StellvertreterZulassen" boolean NOT NULL,
  CONSTRAINT "PK_tAntragsArt" PRIMARY KEY ("id")
);

CREATE TABLE "dbo"."tLohnart" (
  "ID" uuid NOT NULL,
  "Beschreibung" text NOT NULL,
  "Nummer" text NOT NULL,
  "Aktiv" boolean NOT NULL,
  "LetzteÄnderung" text,
  CONSTRAINT "PK_tLohnart" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tFehlerArt" (
  "ID" uuid NOT NULL,
  "Beschreibung" text NOT NULL,
  "letzte_änderung" text,
  CONSTRAINT "PK_tFehlerArt" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tBuchungSync" (
  "Id" uuid NOT NULL,
  "BuchungsID" uuid NOT NULL,
  "FeiertagID" uuid NOT NULL,
  "MitarbeiterID" uuid NOT NULL,
  "OutlookID" text,
  "Buchungsdatum" timestamp NOT NULL,
  "Kalender" text,
  "PlantagID" uuid,
  CONSTRAINT "PK_tBuchungSync" PRIMARY KEY ("Id")
);

CREATE TABLE "dbo"."tCookieSchluessel" (
  "ID" uuid NOT NULL,
  "FriendlyName" text,
  "XML" text,
  CONSTRAINT "PK_tCookieSchluessel" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tSystemeinstellungen" (
  "ID" uuid NOT NULL,
  "SystemEinstellungen" text NOT NULL,
  "LetzteÄnderung" text,
  "DBVersion" text,
  CONSTRAINT "PK_tSystemeinstellungen" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."tZeitschema" (
  "ID" uuid NOT NULL,
  "Zeitschema" text NOT NULL,
  "LetzteÄnderung" text,
  CONSTRAINT "PK_tZeitschema" PRIMARY KEY ("ID")
);

CREATE TABLE "dbo"."BenutzerOrgEinheit" (
  "BenutzerID" uuid NOT NULL,
  "OrgEinheitID" uuid NOT NULL,
  CONSTRAINT "PK_BenutzerOrgEinheit" PRIMARY KEY ("BenutzerID", "OrgEinheitID")
);
ALTER TABLE "dbo"."tAbschluss" ADD CONSTRAINT "FK1_tAbschluss_BenutzerID" FOREIGN KEY ("BenutzerID") REFERENCES "dbo"."tBenutzer" ("ID");
CREATE INDEX "IX1_tAbschluss_BenutzerID" ON "dbo"."tAbschluss" ("BenutzerID");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK2_tBenutzerArbeitszeitModell_ProgrammDienstag" FOREIGN KEY ("ProgrammDienstag") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX2_tBenutzerArbeitszeitModell_ProgrammDienstag" ON "dbo"."tBenutzerArbeitszeitModell" ("ProgrammDienstag");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK3_tBenutzerArbeitszeitModell_ProgrammDonnerstag" FOREIGN KEY ("ProgrammDonnerstag") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX3_tBenutzerArbeitszeitModell_ProgrammDonnerstag" ON "dbo"."tBenutzerArbeitszeitModell" ("ProgrammDonnerstag");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK4_tBenutzerArbeitszeitModell_ProgrammFreitag" FOREIGN KEY ("ProgrammFreitag") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX4_tBenutzerArbeitszeitModell_ProgrammFreitag" ON "dbo"."tBenutzerArbeitszeitModell" ("ProgrammFreitag");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK5_tBenutzerArbeitszeitModell_ProgrammMittwoch" FOREIGN KEY ("ProgrammMittwoch") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX5_tBenutzerArbeitszeitModell_ProgrammMittwoch" ON "dbo"."tBenutzerArbeitszeitModell" ("ProgrammMittwoch");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK6_tBenutzerArbeitszeitModell_ProgrammMontag" FOREIGN KEY ("ProgrammMontag") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX6_tBenutzerArbeitszeitModell_ProgrammMontag" ON "dbo"."tBenutzerArbeitszeitModell" ("ProgrammMontag");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK7_tBenutzerArbeitszeitModell_ProgrammSamstag" FOREIGN KEY ("ProgrammSamstag") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX7_tBenutzerArbeitszeitModell_ProgrammSamstag" ON "dbo"."tBenutzerArbeitszeitModell" ("ProgrammSamstag");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK8_tBenutzerArbeitszeitModell_ProgrammSonntag" FOREIGN KEY ("ProgrammSonntag") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX8_tBenutzerArbeitszeitModell_ProgrammSonntag" ON "dbo"."tBenutzerArbeitszeitModell" ("ProgrammSonntag");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK9_tBenutzerArbeitszeitModell_AZRegelFeiertagID" FOREIGN KEY ("AZRegelFeiertagID") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX9_tBenutzerArbeitszeitModell_AZRegelFeiertagID" ON "dbo"."tBenutzerArbeitszeitModell" ("AZRegelFeiertagID");
ALTER TABLE "dbo"."tOrgEinheit" ADD CONSTRAINT "FK10_tOrgEinheit_VaterOrgEinheitID" FOREIGN KEY ("VaterOrgEinheitID") REFERENCES "dbo"."tOrgEinheit" ("ID");
CREATE INDEX "IX10_tOrgEinheit_VaterOrgEinheitID" ON "dbo"."tOrgEinheit" ("VaterOrgEinheitID");
ALTER TABLE "dbo"."tBenutzer" ADD CONSTRAINT "FK11_tBenutzer_OrgEinheitID" FOREIGN KEY ("OrgEinheitID") REFERENCES "dbo"."tOrgEinheit" ("ID");
CREATE INDEX "IX11_tBenutzer_OrgEinheitID" ON "dbo"."tBenutzer" ("OrgEinheitID");
ALTER TABLE "dbo"."tPlantagStamm" ADD CONSTRAINT "FK12_tPlantagStamm_OrgEinheitID" FOREIGN KEY ("OrgEinheitID") REFERENCES "dbo"."tOrgEinheit" ("ID");
CREATE INDEX "IX12_tPlantagStamm_OrgEinheitID" ON "dbo"."tPlantagStamm" ("OrgEinheitID");
ALTER TABLE "dbo"."tPlantag" ADD CONSTRAINT "FK13_tPlantag_PlantagStammID" FOREIGN KEY ("PlantagStammID") REFERENCES "dbo"."tPlantagStamm" ("id");
CREATE INDEX "IX13_tPlantag_PlantagStammID" ON "dbo"."tPlantag" ("PlantagStammID");
ALTER TABLE "dbo"."tPlantagStamm" ADD CONSTRAINT "FK14_tPlantagStamm_TagesAZRegelID" FOREIGN KEY ("TagesAZRegelID") REFERENCES "dbo"."tTagesprogramm" ("ID");
CREATE INDEX "IX14_tPlantagStamm_TagesAZRegelID" ON "dbo"."tPlantagStamm" ("TagesAZRegelID");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK15_tBenutzerArbeitszeitModell_AZRegelMonatID" FOREIGN KEY ("AZRegelMonatID") REFERENCES "dbo"."tAZRegelMonat" ("id");
CREATE INDEX "IX15_tBenutzerArbeitszeitModell_AZRegelMonatID" ON "dbo"."tBenutzerArbeitszeitModell" ("AZRegelMonatID");
ALTER TABLE "dbo"."tFeiertag" ADD CONSTRAINT "FK16_tFeiertag_FeiertagsKalenderID" FOREIGN KEY ("FeiertagsKalenderID") REFERENCES "dbo"."tFeiertagsKalender" ("ID");
CREATE INDEX "IX16_tFeiertag_FeiertagsKalenderID" ON "dbo"."tFeiertag" ("FeiertagsKalenderID");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK17_tBenutzerArbeitszeitModell_FeiertagsKalenderID" FOREIGN KEY ("FeiertagsKalenderID") REFERENCES "dbo"."tFeiertagsKalender" ("ID");
CREATE INDEX "IX17_tBenutzerArbeitszeitModell_FeiertagsKalenderID" ON "dbo"."tBenutzerArbeitszeitModell" ("FeiertagsKalenderID");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK18_tBenutzerArbeitszeitModell_ProgrammWoche" FOREIGN KEY ("ProgrammWoche") REFERENCES "dbo"."tWochenprogramm" ("ID");
CREATE INDEX "IX18_tBenutzerArbeitszeitModell_ProgrammWoche" ON "dbo"."tBenutzerArbeitszeitModell" ("ProgrammWoche");
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ADD CONSTRAINT "FK19_tBenutzerArbeitszeitModell_BenutzerID" FOREIGN KEY ("BenutzerID") REFERENCES "dbo"."tBenutzer" ("ID");
CREATE INDEX "IX19_tBenutzerArbeitszeitModell_BenutzerID" ON "dbo"."tBenutzerArbeitszeitModell" ("BenutzerID");
ALTER TABLE "dbo"."tPlantag" ADD CONSTRAINT "FK20_tPlantag_BenutzerID" FOREIGN KEY ("BenutzerID") REFERENCES "dbo"."tBenutzer" ("ID");
CREATE INDEX "IX20_tPlantag_BenutzerID" ON "dbo"."tPlantag" ("BenutzerID");
ALTER TABLE "dbo"."tStellvertretung" ADD CONSTRAINT "FK21_tStellvertretung_StellvertretenderMitarbeiterID" FOREIGN KEY ("StellvertretenderMitarbeiterID") REFERENCES "dbo"."tBenutzer" ("ID") ON DELETE CASCADE;
CREATE INDEX "IX21_tStellvertretung_StellvertretenderMitarbeiterID" ON "dbo"."tStellvertretung" ("StellvertretenderMitarbeiterID");
ALTER TABLE "dbo"."tStellvertretung" ADD CONSTRAINT "FK22_tStellvertretung_ZuVertretenderMitarbeiterID" FOREIGN KEY ("ZuVertretenderMitarbeiterID") REFERENCES "dbo"."tBenutzer" ("ID") ON DELETE CASCADE;
CREATE INDEX "IX22_tStellvertretung_ZuVertretenderMitarbeiterID" ON "dbo"."tStellvertretung" ("ZuVertretenderMitarbeiterID");
ALTER TABLE "dbo"."tAntrag" ADD CONSTRAINT "FK23_tAntrag_MitarbeiterID" FOREIGN KEY ("MitarbeiterID") REFERENCES "dbo"."tBenutzer" ("ID");
CREATE INDEX "IX23_tAntrag_MitarbeiterID" ON "dbo"."tAntrag" ("MitarbeiterID");
ALTER TABLE "dbo"."tAntrag" ADD CONSTRAINT "FK24_tAntrag_entschiedendurchID" FOREIGN KEY ("entschiedendurchID") REFERENCES "dbo"."tBenutzer" ("ID");
CREATE INDEX "IX24_tAntrag_entschiedendurchID" ON "dbo"."tAntrag" ("entschiedendurchID");
ALTER TABLE "dbo"."tAntrag" ADD CONSTRAINT "FK25_tAntrag_StellvertretungID" FOREIGN KEY ("StellvertretungID") REFERENCES "dbo"."tBenutzer" ("ID");
CREATE INDEX "IX25_tAntrag_StellvertretungID" ON "dbo"."tAntrag" ("StellvertretungID");
ALTER TABLE "dbo"."tBenutzer" ADD CONSTRAINT "FK26_tBenutzer_BerechtigungID" FOREIGN KEY ("BerechtigungID") REFERENCES "dbo"."tBerechtigung" ("ID");
CREATE INDEX "IX26_tBenutzer_BerechtigungID" ON "dbo"."tBenutzer" ("BerechtigungID");
ALTER TABLE "dbo"."tBuchung" ADD CONSTRAINT "FK27_tBuchung_BenutzerID" FOREIGN KEY ("BenutzerID") REFERENCES "dbo"."tBenutzer" ("ID");
CREATE INDEX "IX27_tBuchung_BenutzerID" ON "dbo"."tBuchung" ("BenutzerID");
ALTER TABLE "dbo"."tBenutzer" ADD CONSTRAINT "FK28_tBenutzer_KostenstellenID" FOREIGN KEY ("KostenstellenID") REFERENCES "dbo"."tKostenstelle" ("ID");
CREATE INDEX "IX28_tBenutzer_KostenstellenID" ON "dbo"."tBenutzer" ("KostenstellenID");
ALTER TABLE "dbo"."tBuchung" ADD CONSTRAINT "FK29_tBuchung_KostenstelleID" FOREIGN KEY ("KostenstelleID") REFERENCES "dbo"."tKostenstelle" ("ID");
CREATE INDEX "IX29_tBuchung_KostenstelleID" ON "dbo"."tBuchung" ("KostenstelleID");
ALTER TABLE "dbo"."tBuchung" ADD CONSTRAINT "FK30_tBuchung_ArbeitsschrittID" FOREIGN KEY ("ArbeitsschrittID") REFERENCES "dbo"."tArbeitsschritt" ("ID");
CREATE INDEX "IX30_tBuchung_ArbeitsschrittID" ON "dbo"."tBuchung" ("ArbeitsschrittID");
ALTER TABLE "dbo"."tStempelFunktion" ADD CONSTRAINT "FK31_tStempelFunktion_ArbeitsschrittID" FOREIGN KEY ("ArbeitsschrittID") REFERENCES "dbo"."tArbeitsschritt" ("ID");
CREATE INDEX "IX31_tStempelFunktion_ArbeitsschrittID" ON "dbo"."tStempelFunktion" ("ArbeitsschrittID");
ALTER TABLE "dbo"."tZeiteintrag" ADD CONSTRAINT "FK32_tZeiteintrag_ArbeitsschrittID" FOREIGN KEY ("ArbeitsschrittID") REFERENCES "dbo"."tArbeitsschritt" ("ID");
CREATE INDEX "IX32_tZeiteintrag_ArbeitsschrittID" ON "dbo"."tZeiteintrag" ("ArbeitsschrittID");
ALTER TABLE "dbo"."tBuchung" ADD CONSTRAINT "FK33_tBuchung_AuftragID" FOREIGN KEY ("AuftragID") REFERENCES "dbo"."tAuftrag" ("ID");
CREATE INDEX "IX33_tBuchung_AuftragID" ON "dbo"."tBuchung" ("AuftragID");
ALTER TABLE "dbo"."tStempelFunktion" ADD CONSTRAINT "FK34_tStempelFunktion_AuftragID" FOREIGN KEY ("AuftragID") REFERENCES "dbo"."tAuftrag" ("ID");
CREATE INDEX "IX34_tStempelFunktion_AuftragID" ON "dbo"."tStempelFunktion" ("AuftragID");
ALTER TABLE "dbo"."tZeiteintrag" ADD CONSTRAINT "FK35_tZeiteintrag_AuftragID" FOREIGN KEY ("AuftragID") REFERENCES "dbo"."tAuftrag" ("ID");
CREATE INDEX "IX35_tZeiteintrag_AuftragID" ON "dbo"."tZeiteintrag" ("AuftragID");
ALTER TABLE "dbo"."tAntrag" ADD CONSTRAINT "FK36_tAntrag_ArtID" FOREIGN KEY ("ArtID") REFERENCES "dbo"."tAntragsArt" ("id");
CREATE INDEX "IX36_tAntrag_ArtID" ON "dbo"."tAntrag" ("ArtID");
ALTER TABLE "dbo"."tAntragsArt" ADD CONSTRAINT "FK37_tAntragsArt_buchungsartID" FOREIGN KEY ("buchungsartID") REFERENCES "dbo"."tBuchungsArt" ("ID");
CREATE INDEX "IX37_tAntragsArt_buchungsartID" ON "dbo"."tAntragsArt" ("buchungsartID");
ALTER TABLE "dbo"."tBuchung" ADD CONSTRAINT "FK38_tBuchung_BuchungsArtID" FOREIGN KEY ("BuchungsArtID") REFERENCES "dbo"."tBuchungsArt" ("ID");
CREATE INDEX "IX38_tBuchung_BuchungsArtID" ON "dbo"."tBuchung" ("BuchungsArtID");
ALTER TABLE "dbo"."tBuchungsArt" ADD CONSTRAINT "FK39_tBuchungsArt_LohnartID" FOREIGN KEY ("LohnartID") REFERENCES "dbo"."tLohnart" ("ID");
CREATE INDEX "IX39_tBuchungsArt_LohnartID" ON "dbo"."tBuchungsArt" ("LohnartID");
ALTER TABLE "dbo"."tStempelFunktion" ADD CONSTRAINT "FK40_tStempelFunktion_buchungsartID" FOREIGN KEY ("buchungsartID") REFERENCES "dbo"."tBuchungsArt" ("ID");
CREATE INDEX "IX40_tStempelFunktion_buchungsartID" ON "dbo"."tStempelFunktion" ("buchungsartID");
ALTER TABLE "dbo"."tZeiteintrag" ADD CONSTRAINT "FK41_tZeiteintrag_Funktion" FOREIGN KEY ("Funktion") REFERENCES "dbo"."tStempelFunktion" ("funktionsnummer");
CREATE INDEX "IX41_tZeiteintrag_Funktion" ON "dbo"."tZeiteintrag" ("Funktion");
ALTER TABLE "dbo"."tZeiteintrag" ADD CONSTRAINT "FK42_tZeiteintrag_GerätID" FOREIGN KEY ("GerätID") REFERENCES "dbo"."tGerät" ("ID");
CREATE INDEX "IX42_tZeiteintrag_GerätID" ON "dbo"."tZeiteintrag" ("GerätID");
ALTER TABLE "dbo"."tGerät" ADD CONSTRAINT "FK43_tGerät_kostenstelleID" FOREIGN KEY ("kostenstelleID") REFERENCES "dbo"."tKostenstelle" ("ID");
CREATE INDEX "IX43_tGerät_kostenstelleID" ON "dbo"."tGerät" ("kostenstelleID");
ALTER TABLE "dbo"."tStempelFunktion" ADD CONSTRAINT "FK44_tStempelFunktion_KostenstelleID" FOREIGN KEY ("KostenstelleID") REFERENCES "dbo"."tKostenstelle" ("ID");
CREATE INDEX "IX44_tStempelFunktion_KostenstelleID" ON "dbo"."tStempelFunktion" ("KostenstelleID");
ALTER TABLE "dbo"."tZeiteintrag" ADD CONSTRAINT "FK45_tZeiteintrag_KostenstelleID" FOREIGN KEY ("KostenstelleID") REFERENCES "dbo"."tKostenstelle" ("ID");
CREATE INDEX "IX45_tZeiteintrag_KostenstelleID" ON "dbo"."tZeiteintrag" ("KostenstelleID");
ALTER TABLE "dbo"."tZeiteintrag" ADD CONSTRAINT "FK46_tZeiteintrag_BenutzerID" FOREIGN KEY ("BenutzerID") REFERENCES "dbo"."tBenutzer" ("ID");
CREATE INDEX "IX46_tZeiteintrag_BenutzerID" ON "dbo"."tZeiteintrag" ("BenutzerID");
ALTER TABLE "dbo"."BenutzerOrgEinheit" ADD CONSTRAINT "FK47_BenutzerOrgEinheit_BenutzerID" FOREIGN KEY ("BenutzerID") REFERENCES "dbo"."tBenutzer" ("ID") ON DELETE CASCADE;
CREATE INDEX "IX47_BenutzerOrgEinheit_BenutzerID" ON "dbo"."BenutzerOrgEinheit" ("BenutzerID");
ALTER TABLE "dbo"."BenutzerOrgEinheit" ADD CONSTRAINT "FK48_BenutzerOrgEinheit_OrgEinheitID" FOREIGN KEY ("OrgEinheitID") REFERENCES "dbo"."tOrgEinheit" ("ID") ON DELETE CASCADE;
CREATE INDEX "IX48_BenutzerOrgEinheit_OrgEinheitID" ON "dbo"."BenutzerOrgEinheit" ("OrgEinheitID");
ALTER TABLE "dbo"."tBuchung" ADD CONSTRAINT "FK49_tBuchung_AntragsID" FOREIGN KEY ("AntragsID") REFERENCES "dbo"."tAntrag" ("id");
CREATE INDEX "IX49_tBuchung_AntragsID" ON "dbo"."tBuchung" ("AntragsID");
ALTER TABLE "dbo"."tBuchung" ADD CONSTRAINT "FK50_tBuchung_FehlerArtID" FOREIGN KEY ("FehlerArtID") REFERENCES "dbo"."tFehlerArt" ("ID");
CREATE INDEX "IX50_tBuchung_FehlerArtID" ON "dbo"."tBuchung" ("FehlerArtID");
ALTER TABLE "dbo"."tZeiteintrag" ADD CONSTRAINT "FK51_tZeiteintrag_BuchungsID" FOREIGN KEY ("BuchungsID") REFERENCES "dbo"."tBuchung" ("ID");
CREATE INDEX "IX51_tZeiteintrag_BuchungsID" ON "dbo"."tZeiteintrag" ("BuchungsID");
ALTER TABLE "dbo"."tBuchung" ADD CONSTRAINT "FK52_tBuchung_AbschlussID" FOREIGN KEY ("AbschlussID") REFERENCES "dbo"."tAbschluss" ("ID");
CREATE INDEX "IX52_tBuchung_AbschlussID" ON "dbo"."tBuchung" ("AbschlussID");
-- Two nullable keys the model maps as required take NULL, as the programs leave them empty: working-time
-- models without a holiday rule (BcMitarbeiter.NeuesMitarbeiterAZModell) and booking types without a
-- wage type (BcBuchungsarten.NeueBuchungsArt; the payroll export skips them).
ALTER TABLE "dbo"."tBenutzerArbeitszeitModell" ALTER COLUMN "AZRegelFeiertagID" DROP NOT NULL;
ALTER TABLE "dbo"."tBuchungsArt" ALTER COLUMN "LohnartID" DROP NOT NULL;

-- Stored procedure LiefereZeitOffset (TSZDBEx.LiefereZeitOffset: exec LiefereZeitOffset 'yyyyMMdd HH:mm:ss'):
-- seconds from the given time to the database server's time, counted as DateDiff(ss, …, GETDATE()).
CREATE OR REPLACE FUNCTION "dbo"."LiefereZeitOffset"("pZeitpunkt" timestamp) RETURNS int LANGUAGE sql AS
'SELECT CAST(EXTRACT(EPOCH FROM date_trunc(''second'', LOCALTIMESTAMP)) - EXTRACT(EPOCH FROM date_trunc(''second'', "pZeitpunkt")) AS int)';

-- Database user of the programs (BcDBUpdates creates the login TimeSafeZeiterfassung).
DO $$
BEGIN
  IF EXISTS (SELECT FROM pg_roles WHERE rolname = 'TimeSafeZeiterfassung') THEN
    GRANT USAGE ON SCHEMA "dbo" TO "TimeSafeZeiterfassung";
    GRANT SELECT, INSERT, UPDATE, DELETE ON ALL TABLES IN SCHEMA "dbo" TO "TimeSafeZeiterfassung";
    GRANT USAGE, SELECT ON ALL SEQUENCES IN SCHEMA "dbo" TO "TimeSafeZeiterfassung";
    GRANT EXECUTE ON ALL FUNCTIONS IN SCHEMA "dbo" TO "TimeSafeZeiterfassung";
    -- TSZDBEx.BackupDB: the provider stand-in keeps the backup history in a schema of the database.
    EXECUTE format('GRANT CREATE ON DATABASE %I TO "TimeSafeZeiterfassung"', current_database());
  END IF;
END
$$;
