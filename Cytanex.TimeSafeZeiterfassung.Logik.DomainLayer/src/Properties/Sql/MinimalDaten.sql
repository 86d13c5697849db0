-- PostgreSQL
-- Resource MinimalDaten (run by BcDBUpdates.ErzeugeNeueDB after LeereDatenbankErstellen): the rows a
-- new database needs to start.
-- * the one row of system settings with the database version of this program (BcDBUpdates compares
--   it with the program version; it is the last version the update steps lead to). The settings text
--   is the stored form of SystemEinstellungen; an empty element gives its default values.
-- * the master data an employee and a booking point at: root org unit, permission set, holiday
--   calendar, day/week/month working-time rules, wage type, booking type and the two stamp functions
--   of the terminals (arrive/leave), and the error types the rules set on bookings.
-- * a second permission set "Vollzugriff" that grants every right at its highest level and every
--   detail (its text is that Berechtigung as TBerechtigung stores it), so the first employee can be
--   given the rights every page and panel needs.
-- * the booking type of the bookings the rules create for errors (settings BuchungsArtIDAutoFehler).
-- Booking type colours (FarbCode) are Color.ToArgb values, opaque: light green, light coral.
-- Serialised settings texts are XML (SerialisierFunktionen); an empty root element means defaults.

INSERT INTO "dbo"."tSystemeinstellungen" ("ID", "SystemEinstellungen", "LetzteÄnderung", "DBVersion")
VALUES ('00000000-0000-0000-0000-000000000001', '<SystemEinstellungen><BuchungsArtIDAutoFehler>00000000-0000-0000-0000-000000000002</BuchungsArtIDAutoFehler></SystemEinstellungen>', '(System)', '25.5.0');

INSERT INTO "dbo"."tOrgEinheit" ("ID", "Name", "VaterOrgEinheitID", "LetzteÄnderung")
VALUES ('00000000-0000-0000-0000-000000000001', 'Firma', NULL, '(System)');

INSERT INTO "dbo"."tBerechtigung" ("ID", "Name", "Zugriffsrechte", "LetzteÄnderung")
VALUES ('00000000-0000-0000-0000-000000000001', 'Standard', '<Berechtigung />', '(System)');

INSERT INTO "dbo"."tBerechtigung" ("ID", "Name", "Zugriffsrechte", "LetzteÄnderung")
VALUES ('00000000-0000-0000-0000-000000000002', 'Vollzugriff', '<?xml version="1.0" encoding="utf-16"?>
<Berechtigung xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <Auftragszeiten>Vollzugriff</Auftragszeiten>
  <Zeitkontrolle>Vollzugriff</Zeitkontrolle>
  <Einsatzplanung>Vollzugriff</Einsatzplanung>
  <Personal>Vollzugriff</Personal>
  <Arbeitsmodell>Vollzugriff</Arbeitsmodell>
  <System>Vollzugriff</System>
  <Plugins>Vollzugriff</Plugins>
  <WebStempeln>Vollzugriff</WebStempeln>
  <WebKSTAnzeigen>true</WebKSTAnzeigen>
  <WebZeiteinträge>Vollzugriff</WebZeiteinträge>
  <WebBuchungenBearbeiten>Vollzugriff</WebBuchungenBearbeiten>
  <WebFremdeBuchungenBearbeiten>Vollzugriff</WebFremdeBuchungenBearbeiten>
  <WebRapportieren>Vollzugriff</WebRapportieren>
  <WebEigeneRapportieren>Vollzugriff</WebEigeneRapportieren>
  <WebFremdeRapportieren>Vollzugriff</WebFremdeRapportieren>
  <WebTagessummen>Vollzugriff</WebTagessummen>
  <WebJahresübersicht>Vollzugriff</WebJahresübersicht>
  <WebAnträge>Vollzugriff</WebAnträge>
  <WebAnträgeStellen>AntragStellenFürAlle</WebAnträgeStellen>
  <WebAnwesenheitsübersicht>NurLesen</WebAnwesenheitsübersicht>
  <WebBuchungsübersicht>NurLesen</WebBuchungsübersicht>
  <WebPlanungsansicht>NurLesen</WebPlanungsansicht>
  <WebÜbersichtenOrgeinheiten>Ignorieren</WebÜbersichtenOrgeinheiten>
  <DetailsAnwesenheitAnzeigen>true</DetailsAnwesenheitAnzeigen>
  <DetailsAnwesenheit>
    <DetailsAnwesenheitsübersichtWert>Buchungsfarbe</DetailsAnwesenheitsübersichtWert>
    <DetailsAnwesenheitsübersichtWert>Text</DetailsAnwesenheitsübersichtWert>
    <DetailsAnwesenheitsübersichtWert>Abteilungswechsel</DetailsAnwesenheitsübersichtWert>
    <DetailsAnwesenheitsübersichtWert>Arbeitszeit</DetailsAnwesenheitsübersichtWert>
  </DetailsAnwesenheit>
  <DetailsBuchungsübersichtAnzeigen>true</DetailsBuchungsübersichtAnzeigen>
  <DetailsBuchungsübersicht>
    <DetailsBuchungsübersichtWert>Buchung</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>Feiertage</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>Modell</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>Status</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>Tagessumme</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>Detailtexte</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>Abschluss</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>AutomatischErzeugt</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>DifferenzGueltigkeitsAuswertung</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>GAZRegeln</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>Haltepunkte</DetailsBuchungsübersichtWert>
    <DetailsBuchungsübersichtWert>NochmalMitVerkürzungenAnzeigen</DetailsBuchungsübersichtWert>
  </DetailsBuchungsübersicht>
  <DetailsPlanungsansichtWebAnzeigen>true</DetailsPlanungsansichtWebAnzeigen>
  <DetailsPlanungsübersicht>
    <DetailsPlanungsübersichtWert>Saldo</DetailsPlanungsübersichtWert>
    <DetailsPlanungsübersichtWert>Buchung</DetailsPlanungsübersichtWert>
    <DetailsPlanungsübersichtWert>LiefereArbeitsschritt</DetailsPlanungsübersichtWert>
    <DetailsPlanungsübersichtWert>LiefereAuftrag</DetailsPlanungsübersichtWert>
    <DetailsPlanungsübersichtWert>ToolTipEinblenden</DetailsPlanungsübersichtWert>
  </DetailsPlanungsübersicht>
  <MailVersandAktiviert>false</MailVersandAktiviert>
  <MailVersandAktiviertAdminTool>false</MailVersandAktiviertAdminTool>
  <MailVersandAktiviertWebclient>false</MailVersandAktiviertWebclient>
  <VollzugriffOrgeinheiten />
  <OrgeinheitenWeb />
  <OrgeinheitenWebUebersichten />
</Berechtigung>', '(System)');

INSERT INTO "dbo"."tFeiertagsKalender" ("ID", "Name", "LetzteÄnderung")
VALUES ('00000000-0000-0000-0000-000000000001', 'Standard', '(System)');

INSERT INTO "dbo"."tTagesprogramm" ("ID", "Name", "TPParameter", "LetzteÄnderung", "aktiv")
VALUES ('00000000-0000-0000-0000-000000000001', 'Frei', '<TPParameter />', '(System)', 1);

INSERT INTO "dbo"."tWochenprogramm" ("ID", "Name", "WPParameter", "LetzteÄnderung")
VALUES ('00000000-0000-0000-0000-000000000001', 'Standard', '<WPParameter />', '(System)');

INSERT INTO "dbo"."tAZRegelMonat" ("id", "LetzteÄnderung", "nme", "parameter")
VALUES ('00000000-0000-0000-0000-000000000001', '(System)', 'Standard', '<AZRegelMonatParameter />');

INSERT INTO "dbo"."tLohnart" ("ID", "Beschreibung", "Nummer", "Aktiv", "LetzteÄnderung")
VALUES ('00000000-0000-0000-0000-000000000001', 'Lohn', '1', TRUE, '(System)');

INSERT INTO "dbo"."tBuchungsArt" ("ID", "Name", "AnteilProz", "SystemEintrag", "LetzteÄnderung", "GleitzeitFaktor",
  "ZK3Faktor", "ZK4Faktor", "ZK5Faktor", "ZK6Faktor", "ZK7Faktor", "FerienFaktor", "kuerzel", "sichtbarimweb",
  "OrgeinheitenIDSerialisiert", "IstZeit", "InAnwesenheitUebersichtAnzeigen", "FarbCode", "aktiv", "LohnartID", "alsanwesendanzeigen")
VALUES ('00000000-0000-0000-0000-000000000001', 'Arbeitszeit', 100, 1, '(System)', 1,
  0, 0, 0, 0, 0, 0, 'A', 1,
  NULL, 1, 1, -7278960, 1, '00000000-0000-0000-0000-000000000001', 1),
       ('00000000-0000-0000-0000-000000000002', 'Fehler', 100, 1, '(System)', 0,
  0, 0, 0, 0, 0, 0, 'F', 0,
  NULL, 0, 0, -1015680, 1, NULL, 0);

INSERT INTO "dbo"."tStempelFunktion" ("funktionsnummer", "bezeichnung", "buchungsartID", "letzteaenderung", "verhalten", "aktiv", "AuftragZwingend", "ArbeitsschrittZwingend")
VALUES (1, 'Kommen', '00000000-0000-0000-0000-000000000001', '(System)', 1, TRUE, FALSE, FALSE),
       (2, 'Gehen', NULL, '(System)', 2, TRUE, FALSE, FALSE);

-- error types: one row per ID in Konstanten.FehlerArt (part 004)
INSERT INTO "dbo"."tFehlerArt" ("ID", "Beschreibung", "letzte_änderung")
VALUES ('f0000000-0000-0000-0000-000000000001', 'Automatische Korrektur', '(System)'),
       ('f0000000-0000-0000-0000-000000000002', 'Kommt-Eintrag fehlt', '(System)'),
       ('f0000000-0000-0000-0000-000000000003', 'Geht-Eintrag fehlt', '(System)'),
       ('f0000000-0000-0000-0000-000000000004', 'Stempel-Eintrag überfällig', '(System)'),
       ('f0000000-0000-0000-0000-000000000005', 'Fehlender Absenz-Eintrag', '(System)'),
       ('f0000000-0000-0000-0000-000000000006', 'Automatische Absenz', '(System)'),
       ('f0000000-0000-0000-0000-000000000007', 'Ruhezeit verletzt', '(System)'),
       ('f0000000-0000-0000-0000-000000000008', 'Überschneidung von Zeiteinträgen', '(System)'),
       ('f0000000-0000-0000-0000-000000000009', 'Blockzeit verletzt', '(System)'),
       ('f0000000-0000-0000-0000-00000000000a', 'Sperrzeit verletzt', '(System)'),
       ('f0000000-0000-0000-0000-00000000000b', 'Automatischer Zuschlag', '(System)'),
       ('f0000000-0000-0000-0000-00000000000c', 'Gleitzeitsaldo verletzt', '(System)'),
       ('f0000000-0000-0000-0000-00000000000d', 'Maximale Arbeitszeit überschritten', '(System)'),
       ('f0000000-0000-0000-0000-00000000000e', 'Maximale Arbeitszeit pro Woche überschritten', '(System)'),
       ('f0000000-0000-0000-0000-00000000000f', 'Bezahlte Pause überschritten', '(System)'),
       ('f0000000-0000-0000-0000-000000000010', 'Pausenregelung verletzt', '(System)'),
       ('f0000000-0000-0000-0000-000000000011', 'Vorholzeit', '(System)');
