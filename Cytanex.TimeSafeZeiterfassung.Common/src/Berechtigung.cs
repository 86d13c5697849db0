using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System.Xml.Serialization;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Access rights of one user. Several enums below are compared with &lt;= and ==, so their
    /// numeric values and order carry meaning. Do not renumber them.
    /// </summary>
    public class Berechtigung : SerialisierbareKlasse
    {
        /// <summary>
        /// Ignorieren is -1, so it sorts below every real level when values are compared.
        /// </summary>
        public enum RechtDetailierungsgrad
        {
            /// <summary>
            /// Es soll keine Anpassung gemacht werden. Nur für den PC-Client erlauben, weil sonst können die WebClient-Benutzer ohne Details Anwesenheit anzeigen!!!
            /// </summary>
            Ignorieren = -1,
            KeineDetails = 50,
            AlleDetails = 100
        }

        public enum DetailsAnwesenheitsübersichtWert
        {
            Buchungsfarbe,
            Text,
            // Values other parts use that have no same-meaning value above.
            Abteilungswechsel = 2,
            Arbeitszeit = 3,
            // Names other parts use for a value above (aliases, the same stored value).
            Anwesend = Buchungsfarbe,
            PAGehtBzwBemerkung = Text,
        }

        public enum DetailsBuchungsübersichtWert
        {
            Buchung,
            Feiertage,
            Modell,
            Status,
            Tagessumme,
            Detailtexte,
            // Values other parts use that have no same-meaning value above.
            Abschluss = 6,
            AnzeigenSkanv = 7,
            AutomatischErzeugt = 8,
            DifferenzGueltigkeitsAuswertung = 9,
            GAZRegeln = 10,
            Haltepunkte = 11,
            NochmalMitVerkürzungenAnzeigen = 12,
            unbekannt = 13,
            // Names other parts use for a value above (aliases, the same stored value).
            AZModell = Modell,
            AnmerkungAktuellerMonat = Detailtexte,
            Brutto = Tagessumme,
            Buchungen = Buchung,
            Buchungsstatus = Status,
            DetailTexte = Detailtexte,
            DifferenzTotal = Tagessumme,
            EAZ = Modell,
            Feiertag = Feiertage,
            Kommen_Gehen = Buchung,
            Kommen_Gehen_Status = Status,
            NettoIV = Tagessumme,
            NettoOV = Tagessumme,
            Ordnungsfehler = Status,
            Sollzeit = Modell,
            TagesSumme = Tagessumme,
            UrlaubstageTotal = Tagessumme,
        }

        public enum DetailsPlanungsübersichtWert
        {
            Saldo,
            Buchung,
            // Values other parts use that have no same-meaning value above.
            LiefereArbeitsschritt = 2,
            LiefereAuftrag = 3,
            ToolTipEinblenden = 4,
            // Names other parts use for a value above (aliases, the same stored value).
            Anwesenheit = Buchung,
            Arbeitszeit = Saldo,
            MitTageszielIstSaldo = Saldo,
            MitZeiteintraegen = Buchung,
            TeiersaldoEinblenden = Saldo,
        }

        // Für Menüeinträge in Plugins: "Meinmenu", Vollzugriff
        // Für Plugins: "Menu.meinmenu", Vollzugriff
        public enum Recht
        {
            /// <summary>
            /// Only these two levels exist. Any check for access should compare against Vollzugriff
            /// rather than test for a non-zero value.
            /// </summary>
            KeinZugriff     = 0,
            Vollzugriff     = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            ErlaubtPrivil = Vollzugriff,
            Mittel = Vollzugriff,
        }

        /// <summary>
        /// KeinZugriff is 0 and AntragStellen is 1 by implicit numbering. Only the values 70, 80
        /// and 100 count as approving in BenutzerKönnenImWebClientAnträgeBewilligen.
        /// </summary>
        public enum RechtAnträgeBewilligenImWeb
        {
            /// <summary>
            /// Gleich wie RechtFremdeBuchungen.KeinZugriff
            /// </summary>
            KeinZugriff,

            /// <summary>
            /// This implicit value of 1 is defined, so the WebAnträge setter keeps it, but it
            /// grants no approval.
            /// </summary>
            AntragStellen,

            /// <summary>
            /// Lies below BewilligenGemässListe so that a greater-or-equal test on 70 covers all
            /// three approving levels.
            /// </summary>
            BewilligenGemässListeAusserEigene   =   70,
            BewilligenGemässListe               =   80,
            Vollzugriff                         =   100,
            // Names other parts use for a value above (aliases, the same stored value).
            AblehnenUndBewilligenAdminToolRechteSetzen = Vollzugriff,
            AblehnenUndBewilligenVorgesetztenRichtig = BewilligenGemässListe,
            AblehnungenBewilligungenNurFürVorgesetzte = BewilligenGemässListeAusserEigene,
            Admin = Vollzugriff,
            AlleAntraegeBewilligen = Vollzugriff,
            AlleMitarbeiter = Vollzugriff,
            Ansehen = AntragStellen,
            Anzeigen_Dialog_Anträge_Bewilligen = AntragStellen,
            Anzeigen_EigeneOE_Editieren = BewilligenGemässListe,
            Anzeigen_EigeneOE_Genehmigen = BewilligenGemässListeAusserEigene,
            BerechtigteMitarbeiterVonAuswaehlbarenOrgEinheitenAntraegeBewilligen = BewilligenGemässListe,
            Bewilligen = Vollzugriff,
            BewilligenGemäßListe = BewilligenGemässListe,
            BewilligenGemäßListeAusserEigene = BewilligenGemässListeAusserEigene,
            Eigene = AntragStellen,
            InstellvertretungAntraegeBewilligen = BewilligenGemässListeAusserEigene,
            Ja = Vollzugriff,
            JaAberNurAnträgeEigenerUntergebener = BewilligenGemässListeAusserEigene,
            JaAberNurBestätigteAntärgeEigenerUntergebener = BewilligenGemässListe,
            KeinRecht = KeinZugriff,
            LesenAendernBewilligung = BewilligenGemässListe,
            LesenAendernZeitenAendern = BewilligenGemässListeAusserEigene,
            Nein = KeinZugriff,
            NichtBearbeiten = KeinZugriff,
            Stellvertretungsregel = BewilligenGemässListeAusserEigene,
            StellvertretungsregelEigene = BewilligenGemässListe,
            Vollzugriff_gemäss_Urlaubsanspruch = AntragStellen,
        }

        /// <summary>
        /// A field of this type defaults to KeinZugriff (0), which is why the constructor sets
        /// AntragStellen explicitly.
        /// </summary>
        public enum RechtAnträgeStellenImWeb
        {
            /// <summary>
            /// Gleich wie RechtFremdeBuchungen.KeinZugriff
            /// </summary>
            KeinZugriff,
            AntragStellen = 50,
            AntragStellenGemässListe = 80,
            AntragStellenFürAlle=100,
            // Names other parts use for a value above (aliases, the same stored value).
            AlleAntraegeStellen = AntragStellenFürAlle,
            AntragStellenAlle = AntragStellenFürAlle,
            AntragStellenGemäßListe = AntragStellenGemässListe,
            AntragStellenNurEigene = AntragStellen,
            Anzeigen_AllePersonenDerEigenenOE_Rechner_SKANV = AntragStellenGemässListe,
            BerechtigteMitarbeiterVonAuswaehlbarenOrgEinheitenAntraegeStellen = AntragStellenGemässListe,
            Erlaubt = AntragStellenFürAlle,
            Fremde = AntragStellenGemässListe,
            IstManager = AntragStellen,
            KeinRecht = KeinZugriff,
            Keine = KeinZugriff,
            Lesen = AntragStellen,
            LesenAendernUndNeu = AntragStellenGemässListe,
            NichtBerechtigt = KeinZugriff,
            NurEigeneAntraegeStellen = AntragStellen,
            UeberAlleOrgEinheiten = AntragStellenFürAlle,
        }

        /// <summary>
        /// The detail getters treat any value at or below KeinZugriff as "no overview".
        /// </summary>
        public enum RechtAnwesenheitsübersicht
        {
            /// <summary>
            /// Benutzer kann nur das Webtimeterchen (Ajax-Ansicht) anklicken.
            /// </summary>
            KeinZugriff,
            NurLesenGemässListe = 30,
            NurLesen = 50,
            // Names other parts use for a value above (aliases, the same stored value).
            AlleNonNDerEigenenOE = NurLesenGemässListe,
            Eigene = NurLesenGemässListe,
            JaZugeordneteOrgEinheit = NurLesenGemässListe,
            JaZugeordneteOrgEinheitMitUnterOE = NurLesen,
            KeinRecht = KeinZugriff,
            Lesen = NurLesenGemässListe,
            LesenGemäßListeInkEigene = NurLesenGemässListe,
            Lesen_gemäss_TZ_Rechten = NurLesen,
            Nein = KeinZugriff,
            UeberAlleOrgEinheiten = NurLesen,
        }

        public enum RechtAufAuftragszeiten
        {
            KeinZugriff = 0,
            NurLesen = 20,
            Vollzugriff = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            Administrieren = Vollzugriff,
            Bearbeiten = Vollzugriff,
            DurchgehendEroXBereich = Vollzugriff,
            Kein = KeinZugriff,
            KeinRecht = KeinZugriff,
            Kein_Zugriff = KeinZugriff,
            Lesezugriff__gemäss_Liste = NurLesen,
            Nein = KeinZugriff,
        }

        // Recht auf Personal im Allgemeinen
        // Für Anzeige einer bestimmten Gruppe von Mitarbeiter
        // Für Anzeige einer bestimmten Organisationseinheit
        // Für Anzeige der eigenen Mitarbeiter (als Vorgesetzter)
        public enum RechtAufPersonal
        {
            KeinZugriff         = 0,

            /// <summary>
            /// Zeitwirtschaft Server 2010 8.11: Benutzer kann im Admintool Mitarbeiter gemäss Liste in der Medienverwaltung sehen.
            /// 
            /// Membergruppen und Orgeinheiten scheinen in diesem Sinn keine Bedeutung zu haben.
            /// </summary>
            MitarbeiterAufListe = 50,
            Vollzugriff         = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            Bearbeiten = Vollzugriff,
            DurchgehendEroXBereich = MitarbeiterAufListe,
            EditierenVonPersonenIhrerOE_MoeglichEntfernenStempelStandort = MitarbeiterAufListe,
            Kein = KeinZugriff,
            KeinPersonal = KeinZugriff,
            KeinRecht = KeinZugriff,
            Kein_Zugriff = KeinZugriff,
            PersonalProfil = Vollzugriff,
            Personaloffline = MitarbeiterAufListe,
            VollzugriffGemäßListe = MitarbeiterAufListe,
            alleMitarbeiter = Vollzugriff,
            keineZugriff = KeinZugriff,
            nurEigeneOgrEinheiten = MitarbeiterAufListe,
            ÜberAlleOrgEinheiten = Vollzugriff,
        }

        /// <summary>
        /// Its levels match RechtAnwesenheitsübersicht (0, 30, 50), so WebÜbersichtenOrgeinheiten
        /// can set both enums to the same level.
        /// </summary>
        public enum RechtBuchungsübersicht
        {
            /// <summary>
            /// Benutzer kann die Buchungsübersicht nicht anzeigen, wenn er keine Anwesenheitsübersicht khat.
            /// </summary>
            KeinZugriff       = 0,

            /// <summary>
            /// Der Benutzer kann die Orgeinheiten von Mitarbeitern in der Liste der Orgeinheiten sehen. Standard bei vorhandener Anwesenheitsübersicht.
            /// </summary>
            NurLesenGemässListe = 30,

            /// <summary>
            /// Der Benutzer kann alle Orgeinheiten (von allen Mitarbeitern) sehen.
            /// </summary>
            NurLesen          = 50,
            // Names other parts use for a value above (aliases, the same stored value).
            Abteilung = NurLesenGemässListe,
            AlleMitarbeiter = NurLesen,
            AlleNonNDerEigenenOE = NurLesenGemässListe,
            Eigene = NurLesenGemässListe,
            KeinRecht = KeinZugriff,
            Keine = KeinZugriff,
            Lesen = NurLesenGemässListe,
            LesenGemäßListeInkEigene = NurLesenGemässListe,
            Lesen_gemäss_TZ_Rechten = NurLesen,
            Nein = KeinZugriff,
            SachbearbeiterWebMitarbeiter = NurLesenGemässListe,
            SachbearbeiterWebMitarbeiterMitEigenenDaten = NurLesen,
            UeberAlleOrgEinheiten = NurLesen,
        }

        /// <summary>
        /// Ausblenden (0) lies below KeinZugriff (20), so hiding the menu entry ranks lower than
        /// merely denying access.
        /// </summary>
        public enum RechtEigeneBuchungenImWeb
        {
            /// <summary>
            /// Anzeigen/Bearbeiten der eigenen Buchungen wird in Menü ausgeblendet
            /// Gleich wie RechtWebStempeln.Ausblenden
            /// </summary>
            Ausblenden = 0,

            /// <summary>
            /// Gleich wie RechtFremdeBuchungen.KeinZugriff
            /// </summary>
            KeinZugriff = 20,
            /// <summary>
            /// NurLesen is 21, directly above KeinZugriff. The WebBuchungenBearbeiten setter stores
            /// this value whenever KeinZugriff is assigned.
            /// </summary>
            NurLesen = 21,
            Provisorisch    = 30,
            Vollzugriff     = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            Anzeigen_SKANV_BearbeitenEigeneDieDerAnwesenheitEntsprechen = KeinZugriff,
            Automatisch = Provisorisch,
            BuchenNachEigenerUhr = Provisorisch,
            BuchenNachGebuchterZeit = Vollzugriff,
            BuchungBeantragen = KeinZugriff,
            EigeneBearbeiten = Vollzugriff,
            EigeneBuchungen = NurLesen,
            EigeneBuchungenEigenesTermOrAbtl = Provisorisch,
            EigeneLesen = Provisorisch,
            EigeneMitViewingartichelRecht = NurLesen,
            ErlaubtVollzugriff = Vollzugriff,
            KeinZugriffAufWeb = Ausblenden,
            KeinZugriff_TZ = Ausblenden,
            Keine = Ausblenden,
            KeineBuchungen = Ausblenden,
            LesendAberNachVisierungNichtMehrBearbeitbar = KeinZugriff,
            Lesezugriff_TZ = NurLesen,
            Nichts = Ausblenden,
            NichtsSehen = Ausblenden,
            NurLesenDelegierung = KeinZugriff,
            NurLesend = NurLesen,
            Schreibend = Vollzugriff,
            SchreibendeDelegierung = Provisorisch,
            SelbstdiagnoseApp = KeinZugriff,
            VisierungNachSollzeiten = Vollzugriff,
            VisierungV = NurLesen,
        }

        public enum RechtEigeneRapportierenImWeb
        {
            /// <summary>
            /// Gleich wie RechtFremdeBuchungen.KeinZugriff
            /// </summary>
            KeinZugriff,
            NurLesen = 20,
            ProvisorischRapportieren = 30,
            /// <summary>
            /// in Liste wird gleich gehandhabt wie bei RechtRapportierenImWeb.VisierenGemässListe
            /// </summary>
            VisierenGemässListeAusserEigene= 70,
            VisierenGemässListe= 80,
            Vollzugriff = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            Anzeigen_SKANV_Dialog_Kriterien = VisierenGemässListeAusserEigene,
            EigeneMonatssaldenRapportieren = VisierenGemässListe,
            ErlaubtVollzugriff = Vollzugriff,
            Ja = VisierenGemässListeAusserEigene,
            Kein = KeinZugriff,
            Lesen = NurLesen,
            Lesen80 = VisierenGemässListe,
            LesenZugriff = NurLesen,
            Nein = KeinZugriff,
            NichtsFuerKunden0 = KeinZugriff,
            NurLesen20 = NurLesen,
            NurLesen70 = VisierenGemässListeAusserEigene,
            Provisorisch = ProvisorischRapportieren,
            Provisorisch30 = ProvisorischRapportieren,
            Provisorisch_gemäss_OE_Rechten = VisierenGemässListeAusserEigene,
            SaldenundWochenrapportieren = Vollzugriff,
            Verwenden_SKANV_Dialog_Kriterien = VisierenGemässListe,
            Vollzugriff100 = Vollzugriff,
            Vollzugriff_gemäss_OE_Rechten = VisierenGemässListe,
        }

        /// <summary>
        /// Each "GemässListe" level sits just below its unrestricted counterpart, so comparisons
        /// order the restricted level first.
        /// </summary>
        public enum RechtFremdeBuchungenImWeb
        {
            KeinZugriff     = 0,
            NurLesenGemässListe = 20,
            NurLesen        = 30,
            ProvisorischGemässListe = 50,
            Provisorisch = 60,
            VollzugriffGemässListe=80,
            Vollzugriff     = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            Alle = Provisorisch,
            AlleMitarbeiter = Provisorisch,
            AlleMitarbeiterMitVerwalten = Vollzugriff,
            AlleVerschwiegen = Vollzugriff,
            AnzeigenEigeneOE_UndAendernFremdeNurFuerPersonenEigenerOEAufTaeglicheStunden = VollzugriffGemässListe,
            AnzeigenEigeneOE_UndEditierenFremdeNurFuerPersonenEigenerOEs = VollzugriffGemässListe,
            AnzeigenEigeneOE_UndEditieren_FremdeNurFuerPersonenEigenerOEs = VollzugriffGemässListe,
            Automatisch = Provisorisch,
            AutomatischVisiert = ProvisorischGemässListe,
            Bearbeiten = Provisorisch,
            BuchenFremdeBuchungenZurBearbeitung = ProvisorischGemässListe,
            BuchenMitFolgestufeOhneKontrolle = Vollzugriff,
            BuchenMitFolgestufeZurKontrolle = VollzugriffGemässListe,
            BuchenUndVisierenZurBearbeitung = Provisorisch,
            BuchungBeantragen = NurLesenGemässListe,
            BuchungenAnzeigen = NurLesenGemässListe,
            DelegierteMitarbeiter = ProvisorischGemässListe,
            DelegierteMitarbeiterMitVerwalten = VollzugriffGemässListe,
            EigeneTärifsTerminalUndAbtl = ProvisorischGemässListe,
            Feld_1_Bearbeiten = NurLesenGemässListe,
            Feld_1_Und_2_Bearbeiten = ProvisorischGemässListe,
            Feld_1_Und_2_Und_Feld_SZBenutzer_1_Bearbeiten = Provisorisch,
            Feld_2_Bearbeiten = NurLesen,
            Feld_SZBenutzer_1_BearbeitenOderAnzeigen = VollzugriffGemässListe,
            Feld_SZBenutzer_2_BearbeitenOderAnzeigen = Vollzugriff,
            FremdeBenutzer = ProvisorischGemässListe,
            FremdeNurLeseRecht = NurLesenGemässListe,
            FremdeVerschwiegen = VollzugriffGemässListe,
            KeinRecht = KeinZugriff,
            Keine = KeinZugriff,
            KeineBerechtigung = KeinZugriff,
            KeineMASuchen = KeinZugriff,
            Korrigieren = Vollzugriff,
            KorrigierenEigeneOrgEinheiten = VollzugriffGemässListe,
            Lesen = NurLesen,
            LesenAendernUndNeu = ProvisorischGemässListe,
            LesenAlle = NurLesen,
            LesenGemäßListe = NurLesenGemässListe,
            LesenUndAendern = Provisorisch,
            Lesend = NurLesen,
            Nein = KeinZugriff,
            Nichts = KeinZugriff,
            NurEigene = NurLesen,
            NurEigeneOrgEinheit = NurLesenGemässListe,
            NurInformationen = NurLesen,
            ProvisorischGemäßListe = ProvisorischGemässListe,
            Rapportieren = ProvisorischGemässListe,
            RechteGemässOrgEinheiten = NurLesenGemässListe,
            RechteGemässOrgEinheitenUndNeu = VollzugriffGemässListe,
            SicherheitsNiveau = VollzugriffGemässListe,
            Suchen = NurLesenGemässListe,
            UeberAlleOrgEinheiten = Vollzugriff,
            VisierungNichtDurchgeführt = NurLesen,
            VisierungSollzeitenDurchgeführt = Vollzugriff,
            VisierungVDurchgeführt = VollzugriffGemässListe,
            VollzugriffGemäßListe = VollzugriffGemässListe,
        }

        public enum RechtFremdeRapportierenImWeb
        {
            KeinZugriff     = 0,
            NurLesenGemässListe = 20,
            NurLesen        = 30,
            ProvisorischGemässListe = 50,
            Provisorisch    = 60,
            VollzugriffGemässListe = 90,
            Vollzugriff     = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            AnzeigenEigeneOE_UndAendernFremdeNurFuerPersonenEigenerOEAufTaeglicheStunden = VollzugriffGemässListe,
            AnzeigenEigeneOE_UndEditierenFremdeNurFuerPersonenEigenerOEs = VollzugriffGemässListe,
            AnzeigenEigeneOE_UndEditieren_FremdeNurFuerPersonenEigenerOEs = VollzugriffGemässListe,
            AuftragszeitenAlleFelder = VollzugriffGemässListe,
            AuftragszeitenMitDetails = NurLesenGemässListe,
            AuftragszeitenMitDetailsUndKommentare = ProvisorischGemässListe,
            AuftragszeitenTätigkeiten = NurLesen,
            AuftragszeitenTätigkeitenUndKommentare = Provisorisch,
            AuftragszeitenUeberAlleOrgEinheiten = Vollzugriff,
            Bearbeiten = Provisorisch,
            ErlaubtVollzugriff = Vollzugriff,
            Ja = VollzugriffGemässListe,
            Kein = KeinZugriff,
            KeinRecht = KeinZugriff,
            Korrigieren = Vollzugriff,
            KorrigierenEigeneOrgEinheiten = VollzugriffGemässListe,
            Lesen = NurLesen,
            LesenAlle = NurLesen,
            LesenGemäßListe = NurLesenGemässListe,
            MitAnmerkungen30 = NurLesen,
            Nein = KeinZugriff,
            OhneAnmerkungen20 = NurLesenGemässListe,
            ProvisorischGemäßListe = ProvisorischGemässListe,
            Rapportieren = ProvisorischGemässListe,
            RapportierenOhneBearbeitenalterEinträge = Provisorisch,
            RapportierenundVisieren = Vollzugriff,
            RapportiertAbgeschlossen90 = VollzugriffGemässListe,
            RapportiertMitAnmerkungen60 = Provisorisch,
            RapportiertOhneAnmerkungen50 = ProvisorischGemässListe,
            Suchen = NurLesenGemässListe,
            Vollzugriff100 = Vollzugriff,
            VollzugriffGemäßListe = VollzugriffGemässListe,
        }

        /// <summary>
        /// Verwaltung von den Tagessummen der eigenen Mitarbeiter im Web.
        /// WICHTIG: hierbei geht es nur darum was im Tabellensubfromular von Tagessummen angezeigt werden soll.
        /// </summary>
        public enum RechtTagessummenImWeb
        {
            /// <summary>
            /// Gleich wie RechtFremdeBuchungen.KeinZugriff
            /// </summary>
            KeinZugriff = 0,
            NurLesen = 20,
            VollzugriffGemässListe= 90,
            Vollzugriff     = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            Admin = Vollzugriff,
            AendernAnwesenheit = VollzugriffGemässListe,
            Alle = Vollzugriff,
            AlleMitarbeiterAllerOrgEinheiten = Vollzugriff,
            AlleMitarbeiterDerZugewiesenenOrgEinheitenUndUnterEinheiten = VollzugriffGemässListe,
            EigenePE_AnzeigenRechnungsrapport = VollzugriffGemässListe,
            Hr = VollzugriffGemässListe,
            KeinRecht = KeinZugriff,
            Keine = KeinZugriff,
            KorrekturDesGarantOderETMOEwennVorhanden = NurLesen,
            Lesen = NurLesen,
            LesenAlleZeiteinträgeIm_TZ = Vollzugriff,
            LesenGemäßListeInkEigene = VollzugriffGemässListe,
            LesenNurEigeneZeiteinträge = NurLesen,
            Nein = KeinZugriff,
            Selbst = NurLesen,
            WennEigenerBenutzer = NurLesen,
            WennElementInDerOe = VollzugriffGemässListe,
            niergends = KeinZugriff,
            ÜberAlleKategorien = Vollzugriff,
        }

        public enum RechtJahresübersichtImWeb
        {
            KeinZugriff = 0,
            NurLesen = 20,
            VollzugriffGemässListe=90,
            Vollzugriff = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            EigenePE_AnzeigenGesamtverzeichnis = VollzugriffGemässListe,
            KeinRecht = KeinZugriff,
            Lesen = VollzugriffGemässListe,
            LesenGemäßListeInkEigene = VollzugriffGemässListe,
            LesenGemäß_TZ_Rechten = Vollzugriff,
            LesenNurEigene = NurLesen,
            MITARBEITERFILTER = Vollzugriff,
            NEIN = KeinZugriff,
            NURSICH = NurLesen,
            STELLVERTRETUNGEN = VollzugriffGemässListe,
            UeberAlleOrgEinheiten = Vollzugriff,
            UeberPersoenlich = NurLesen,
        }

        /// <summary>
        /// Einfache Anzeige von Anwesenheit, Buchungen und Plan:
        /// 
        /// KSTübersicht: Anwesenheitsübersicht und Buchungsübersicht
        /// Planungsansicht (ShowPlanung)
        /// DetailsPlanungsansicht (DetailsShowPlanung) Link in der Spalte Tagessummen
        /// </summary>
        public enum RechtOrganisationEinheiten
        {
            /// <summary>
            /// Da in Anwesenheit- und Buchungsübersicht die einzelnen Rechte gesetzt werden können, soll der Wert auf den einzelnen
            /// Webclients nicht verändert werden. Auf PC-Clients sollte der Wert immer gesetzt sein, da ich nicht versichern kann,
            /// dass der Wert zurückgesetzt wurde!
            /// </summary>
            Ignorieren  =-1,

            Keine       = 0,

            /// <summary>
            /// Filtert wird in den einzelnen Übersichten nichts gefiltert.
            /// </summary>
            Eigene      = 10,

            /// <summary>
            /// Filtert wird in den einzelnen Übersichten gemäss Liste gefiltert.
            /// </summary>
            GemässListe = 50,

            /// <summary>
            /// Zugriff Übersichten (KSTübersicht und ShowPlanung)
            /// </summary>
            Alle        = 100
        }

        public enum RechtPlanungsansichtWeb
        {
            /// <summary>
            /// Der Benutzer kann die Planungsansicht nicht anzeigen.
            /// </summary>
            KeinZugriff            = 0,

            /// <summary>
            /// In Anlehnung an Einsatzplanung: Der Benutzer kann die Orgeinheiten von Mitarbeitern in der Liste der Orgeinheiten sehen.
            /// </summary>
            NurLesenGemässListe  = 30,

            /// <summary>
            /// In Anlehnung an Einsatzplanung: Der Benutzer kann alle Orgeinheiten von den Mitarbeitern sehen.
            /// </summary>
            NurLesen             = 50,
            // Names other parts use for a value above (aliases, the same stored value).
            AlleN_Eigen_Fremde_OE = NurLesenGemässListe,
            Alles = NurLesen,
            Eigene = NurLesenGemässListe,
            EigeneOEUndTiefereNiveaus = NurLesenGemässListe,
            EigeneStellvertretungen = NurLesenGemässListe,
            KeinRecht = KeinZugriff,
            Lesen = NurLesenGemässListe,
            LesenGemäßListeInkEigene = NurLesenGemässListe,
            Lesen_gemäss_TZ_Rechten = NurLesen,
            Nein = KeinZugriff,
            NichtErlaubt = KeinZugriff,
            NurAngemeldeteOrgEinheiten = NurLesen,
            UeberAlleOrgEinheiten = NurLesen,
        }

        /// <summary>
        /// NurLesen is 21, so the test WebStempeln &lt;= NurLesen in WebKSTAnzeigen covers
        /// Ausblenden, KeinZugriff and NurLesen.
        /// </summary>
        public enum RechtWebterminal
        {
            /// <summary>
            /// Wird gesetzt, wenn die restlichen Rechte im Admintool nicht vorhanden sind:
            /// Keine Pcclient benutzungsrechte
            /// und
            ///  WebBuchungen.Ausblenden
            ///  WebJahresübersicht.KeinZugriff
            ///  und
            ///  WebAnträge.KeinZugriff
            /// </summary>
            Ausblenden = 0,
            KeinZugriff = 20,
            NurLesen = 21,
            Vollzugriff = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            Anzeigen = NurLesen,
            Anzeigen_SKANV_DialogStempeln = KeinZugriff,
            Anzeigen_SKANV_Resatdefaulttext = NurLesen,
            Erlaubt = Vollzugriff,
            ErlaubtVollzugriff = Vollzugriff,
            GanzerZugriff = Vollzugriff,
            KeinZugriff_TZ = Ausblenden,
            Lesezugriff_TZ = NurLesen,
            Nein = Ausblenden,
            Restricted = KeinZugriff,
            Verboten = Ausblenden,
        }

        public enum RechtWebZeiteinträge
        {
            /// <summary>
            /// Zeiteinträge wird in Menü ausgeblendet
            /// </summary>
            Ausblenden = 0,
            NurLesen = 20,
            VollzugriffGemässListe= 90,
            Vollzugriff = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            Admin = Vollzugriff,
            Aendern = Vollzugriff,
            AlleMasAbTeamleiter = VollzugriffGemässListe,
            Fremde_EinträgeAnzeigenErfassenUndBearbeiten_FremdeOE = VollzugriffGemässListe,
            Kein = Ausblenden,
            KeinRecht = Ausblenden,
            KeinZugriff = Ausblenden,
            Keines = Ausblenden,
            Lesen = NurLesen,
            LesenAlleZeiteinträgeIm_TZ = Vollzugriff,
            LesenGemäßListeInkEigene = VollzugriffGemässListe,
            LesenNurEigeneZeiteinträge = NurLesen,
            LesenProjektleiterMitarbeiterBeschränkt = VollzugriffGemässListe,
            LesenProjektleiterMitarbeiterUnbeschränkt = Vollzugriff,
            LesenUndAendernBuchungen = VollzugriffGemässListe,
            LesenUndAendernTageskommentare = NurLesen,
            NurEigeneMASeinesGeräts = NurLesen,
            NurNaheMaSeinesGeräts = Vollzugriff,
        }

        // Recht auf Zeitkontrolle im Allgemeinen
        // Für Verwaltung der Tagessummen der eigenen Mitarbeiter im Admintool.
        // Für Tagesabschlussart
        public enum RechtZeitkontrolle
        {
            KeinZugriff         = 0,

            /// <summary>
            /// Gleich wie 20, aber der Benutzer kann nur für Mitarbeiter in der Mitarbeiteransicht die Tagesabschlüsse ansehen.
            /// Da NOCH kein Server jetzt die Liste verwaltet und gleich wie bei 20 handhabt, muss es halt ein paar Leute geben, wo die
            /// sich daran halten ;)
            /// </summary>
            NurLesenAufListe    = 10,
            NurLesen            = 20,

            /// <summary>
            /// Der Benutzer kann mit jedem PC-Client verändern. Nur in der Mitarbeiteransicht sehen.
            /// Über die Objektauswahl können nur die einer Gruppe zugeordneten Mitarbeiter erfasst werden.
            /// </summary>
            VollZugriffAufListe = 50,
            Vollzugriff         = 100,
            // Values other parts use that have no same-meaning value above.
            Administrieren = 101,
            // Names other parts use for a value above (aliases, the same stored value).
            Admin = Vollzugriff,
            AdminToolRapport_Gesamtverzeichnis_allerPersonenDerOE = VollZugriffAufListe,
            AdminToolRapport_SummierteVerzeichnis_DerGrundauswertungen = NurLesenAufListe,
            Anzeigen = NurLesenAufListe,
            Bearbeiten = Vollzugriff,
            BearbeitenEigeneOrgEinheiten = VollZugriffAufListe,
            KeinRecht = KeinZugriff,
            Keiner = KeinZugriff,
            Kiosk = Vollzugriff,
            Nein = KeinZugriff,
            NurLesenArbeitszeitmodelle = Vollzugriff,
            NurLesenEigeneOrgEinheiten = NurLesenAufListe,
            NurZeitenBearbeiten = NurLesenAufListe,
            Unterschreiben = VollZugriffAufListe,
            Vollkontrolle = Vollzugriff,
            Vorgesetzter = VollZugriffAufListe,
            ZeitenUndArbeitszeitmodelleBearbeiten = VollZugriffAufListe,
        }

        /// <summary>
        /// für das neue Zeitwirtschaftsplan-Tool
        /// </summary>
        public enum RechtEinsatzplanung
        {
            KeinZugriff = 0,
            PlanenGemässListe = 50,
            /// <summary>
            /// Kann den Plan sehen und ändern
            /// </summary>
            Planen            =  80,

            /// <summary>
            /// Kann den Plan sehen, ändern und freigeben
            /// </summary>
            Vollzugriff         = 100,
            // Names other parts use for a value above (aliases, the same stored value).
            AdminTool_EditierenVonPersonenIhrerOE_MoeglichEntfernenStempelStandort = PlanenGemässListe,
            DienstplanAdministrieren = Vollzugriff,
            DurchgehendEroXBereichLesen = Vollzugriff,
            KeinRecht = KeinZugriff,
            MitarbeiterplanungEinsehen = PlanenGemässListe,
            NurLesen = Planen,
            NurVoll = PlanenGemässListe,
        }

        #region Private Felder

        /// <summary>
        /// Fields without an initializer start at 0, which is KeinZugriff for every enum used here.
        /// </summary>
        private RechtAufAuftragszeiten mAuftragszeiten;
        private RechtZeitkontrolle mZeitkontrolle;
        private RechtEinsatzplanung mEinsatzplanung;
        private RechtAufPersonal mPersonal;
        private Recht mArbeitsmodell;
        private Recht mSystem;
        private Recht mPlugins;
        /// <summary>
        /// The web defaults below grant read or full access, whereas admin-tool rights start with
        /// no access.
        /// </summary>
        private RechtWebterminal mWebStempeln = RechtWebterminal.Vollzugriff;
        private bool mWebKSTAnzeigen = true;
        private RechtWebZeiteinträge mWebZeiteinträge = RechtWebZeiteinträge.NurLesen;
        private RechtEigeneBuchungenImWeb mWebBuchungenBearbeiten = RechtEigeneBuchungenImWeb.NurLesen;
        private RechtFremdeBuchungenImWeb mWebFremdeBuchungenBearbeiten;
        private RechtEigeneRapportierenImWeb mWebEigeneRapportieren;
        private RechtFremdeRapportierenImWeb mWebFremdeRapportieren;
        private RechtTagessummenImWeb mWebTagessummen= RechtTagessummenImWeb.NurLesen;
        private RechtJahresübersichtImWeb mWebJahresübersicht = RechtJahresübersichtImWeb.NurLesen;
        private RechtAnträgeBewilligenImWeb mWebAnträge;
        private RechtAnwesenheitsübersicht mWebAnwesenheitsübersicht = RechtAnwesenheitsübersicht.NurLesen;
        private RechtBuchungsübersicht mWebBuchungsübersicht = RechtBuchungsübersicht.NurLesen;
        private RechtPlanungsansichtWeb mWebPlanungsansicht = RechtPlanungsansichtWeb.NurLesen;
        private bool mDetailsAnwesenheitAnzeigen=true;
        private bool mDetailsBuchungsübersichtAnzeigen = true;
        private bool mDetailsPlanungsansichtWebAnzeigen = true;
        /// <summary>
        /// All three lists start empty instead of null, so membership checks work on a new
        /// instance.
        /// </summary>
        private List<Guid> mVollzugriffOrgeinheiten = new List<Guid>();
        private List<Guid> mOrgeinheitenWeb= new List<Guid>();
        private List<Guid> mOrgeinheitenWebUebersichten = new List<Guid>();
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Set explicitly because the auto-property would otherwise default to KeinZugriff (0).
        /// </summary>
        public Berechtigung()
        {
            WebAnträgeStellen= RechtAnträgeStellenImWeb.AntragStellen;
        }

        #endregion

        public static Berechtigung ErzeugeAusText(string pText)
        {
            // Builds the object through SerialisierbareKlasse from text. Rules such as the
            // WebStempeln remapping apply only if that path goes through the property setters.
            return (Berechtigung)SerialisierbareKlasse.ErzeugeAusText(pText, typeof(Berechtigung));
        }

        #region Properties
        public RechtAufAuftragszeiten Auftragszeiten
        {
            get
            {
                return this.mAuftragszeiten;
            }
            set
            {
                this.mAuftragszeiten = value;
            }
        }

        public RechtZeitkontrolle Zeitkontrolle
        {
            get
            {
                return this.mZeitkontrolle;
            }
            set
            {
                this.mZeitkontrolle = value;
            }
        }

        public RechtEinsatzplanung Einsatzplanung
        {
            get
            {
                return mEinsatzplanung;
            }
            set
            {
                mEinsatzplanung = value;
            }
        }

        public RechtAufPersonal Personal
        {
            get
            {
                return this.mPersonal;
            }
            set
            {
                this.mPersonal = value;
            }
        }

        public Recht Arbeitsmodell
        {
            get
            {
                return this.mArbeitsmodell;
            }
            set
            {
                this.mArbeitsmodell = value;
            }
        }

        public Recht System
        {
            get
            {
                return this.mSystem;
            }
            set
            {
                this.mSystem = value;
            }
        }

        public Recht Plugins
        {
            get
            {
                return this.mPlugins;
            }
            set
            {
                this.mPlugins = value;
            }
        }


        public RechtWebterminal WebStempeln
        {
            get
            {
                return this.mWebStempeln;
            }
            set
            {
                // KeinZugriff is never stored through this setter. It becomes NurLesen (21), so
                // after it WebKSTAnzeigen is false.
                if (value == RechtWebterminal.KeinZugriff)
                {
                    // Wenn die anderen Rechte wegfallen, darf das Webterminal zumindest lesend angezeigt werden.
                    this.mWebStempeln = RechtWebterminal.NurLesen;
                }
                else
                {
                    this.mWebStempeln = value;
                }
            }
        }

        public bool WebKSTAnzeigen
        {
            get
            {
                // For Ausblenden (0), KeinZugriff (20) or NurLesen (21) this returns false
                // whatever value was stored in mWebKSTAnzeigen.
                if (this.WebStempeln <= RechtWebterminal.NurLesen)
                {
                    return false;
                }
                else
                {
                    // The stored flag is kept and reappears once WebStempeln rises above NurLesen.
                    return this.mWebKSTAnzeigen;
                }
            }
            set
            {
                this.mWebKSTAnzeigen = value;
            }
        }

        public RechtWebZeiteinträge WebZeiteinträge
        {
            get
            {
                return this.mWebZeiteinträge;
            }
            set
            {
                this.mWebZeiteinträge = value;
            }
        }

        public RechtEigeneBuchungenImWeb WebBuchungenBearbeiten
        {
            get
            {
                return this.mWebBuchungenBearbeiten;
            }
            set
            {
                // KeinZugriff (20) is stored as NurLesen (21), so this property never returns
                // KeinZugriff through the setter. Ausblenden (0) is still stored as given.
                if (value == RechtEigeneBuchungenImWeb.KeinZugriff)
                {
                    // Wenn die anderen Rechte wegfallen, dürfen Buchungen zumindest lesend angezeigt werden.
                    this.mWebBuchungenBearbeiten = RechtEigeneBuchungenImWeb.NurLesen;
                }
                else
                {
                    this.mWebBuchungenBearbeiten = value;
                }
            }
        }

        public RechtFremdeBuchungenImWeb WebFremdeBuchungenBearbeiten
        {
            get
            {
                return this.mWebFremdeBuchungenBearbeiten;
            }
            set
            {
                this.mWebFremdeBuchungenBearbeiten = value;
            }
        }

        /// <summary>
        /// Soll zukünftig nicht mehr verwendet werden, dient nur noch als Setter für Komptabilität Version 8.9.
        /// </summary>
        /// <value>The web tagessummen rapportieren.</value>
        public RechtEigeneRapportierenImWeb WebRapportieren
        {
            get
            {
                // Always returns KeinZugriff, so reading this value and assigning it back leaves
                // both rapport rights unchanged.
                return RechtEigeneRapportierenImWeb.KeinZugriff;
            }
            set
            {
                // Version 8.9 Kompatibilität
                // Changelog:
                //      Zeitwirtschaft Server 2010 8.10
                //          Es können Benutzer für die Bewilligung von Anträgen eingerichtet werden
                // Momentan werden bei Absolute Bewilligungrechte mit Bewilligungsrechten gleich gehandhabt!
                // Falls bei einem Benutzer das einzige Recht: BetrifftAnträge.BewilligenGemässListe gesetzt ist,
                // werden für die //Mitarbeiterliste und //Admintool-Zugriff alle Rechte gesetzt, aber //Mitarbeiteranzeige kein Inhalt angegeben.
                switch (value)
                {
                    // Both list-based approval levels give provisional own reporting plus
                    // list-limited full access to other people's reports.
                    case RechtEigeneRapportierenImWeb.VisierenGemässListeAusserEigene:
                    case RechtEigeneRapportierenImWeb.VisierenGemässListe:
                        mWebEigeneRapportieren = RechtEigeneRapportierenImWeb.ProvisorischRapportieren;
                        mWebFremdeRapportieren = RechtFremdeRapportierenImWeb.VollzugriffGemässListe;
                        break;
                    case RechtEigeneRapportierenImWeb.Vollzugriff:
                        mWebEigeneRapportieren = RechtEigeneRapportierenImWeb.Vollzugriff;
                        mWebFremdeRapportieren = RechtFremdeRapportierenImWeb.Vollzugriff;
                        break;
                    // Provisional own reporting also clears the rights on other people's reports,
                    // overwriting any earlier value.
                    case RechtEigeneRapportierenImWeb.ProvisorischRapportieren:
                        mWebEigeneRapportieren = RechtEigeneRapportierenImWeb.ProvisorischRapportieren;
                        mWebFremdeRapportieren = RechtFremdeRapportierenImWeb.KeinZugriff;
                        break;
                }
            }
        }

        public RechtEigeneRapportierenImWeb WebEigeneRapportieren
        {
            get
            {
                return this.mWebEigeneRapportieren;
            }
            set
            {
                this.mWebEigeneRapportieren = value; 
            }
        }

        public RechtFremdeRapportierenImWeb WebFremdeRapportieren
        {
            get
            {
                return this.mWebFremdeRapportieren;
            }
            set
            {
                this.mWebFremdeRapportieren = value;
            }
        }

        public RechtTagessummenImWeb WebTagessummen
        {
            get
            {
                return this.mWebTagessummen;
            }
            set
            {
                this.mWebTagessummen = value;
            }
        }

        public RechtJahresübersichtImWeb WebJahresübersicht
        {
            get
            {
                return this.mWebJahresübersicht;
            }
            set
            {
                this.mWebJahresübersicht = value;
            }
        }

        public RechtAnträgeBewilligenImWeb WebAnträge
        {
            get
            {
                return this.mWebAnträge;
            }
            set
            {
                // An undefined number is stored as KeinZugriff. For example, 50 is not a member of
                // this enum and becomes 0, while 1 (AntragStellen) is kept.
                if (!Enum.IsDefined(typeof(RechtAnträgeBewilligenImWeb), value))
                {
                    value = RechtAnträgeBewilligenImWeb.KeinZugriff;
                }
                this.mWebAnträge = value;
            }
        }

        public RechtAnträgeStellenImWeb WebAnträgeStellen { get; set; }

        public RechtAnwesenheitsübersicht WebAnwesenheitsübersicht
        {
            get { return mWebAnwesenheitsübersicht; }
            set { mWebAnwesenheitsübersicht = value; }
        }

        public RechtBuchungsübersicht WebBuchungsübersicht
        {
            get { return mWebBuchungsübersicht; }
            set { mWebBuchungsübersicht = value; }
        }

        public RechtPlanungsansichtWeb WebPlanungsansicht
        {
            get { return mWebPlanungsansicht; }
            set { mWebPlanungsansicht = value; }
        }

        /// <summary>
        /// Das Setzen im PC-Client sollte immer ergebnen.
        /// </summary>
        public RechtOrganisationEinheiten WebÜbersichtenOrgeinheiten
        {
            // Sets the booking, attendance and planning overviews together. The order of the three
            // assignments does not matter because the setters are independent.
            set
            {
                switch (value)
                {
                    case RechtOrganisationEinheiten.Eigene:
                    case RechtOrganisationEinheiten.GemässListe:
                        WebBuchungsübersicht = RechtBuchungsübersicht.NurLesenGemässListe;
                        WebAnwesenheitsübersicht = RechtAnwesenheitsübersicht.NurLesenGemässListe;
                        WebPlanungsansicht = RechtPlanungsansichtWeb.NurLesenGemässListe;
                        break;
                    case RechtOrganisationEinheiten.Alle:
                        WebBuchungsübersicht = RechtBuchungsübersicht.NurLesen;
                        WebAnwesenheitsübersicht = RechtAnwesenheitsübersicht.NurLesen;
                        WebPlanungsansicht = RechtPlanungsansichtWeb.NurLesen;
                        break;
                    case RechtOrganisationEinheiten.Keine:
                        WebBuchungsübersicht = RechtBuchungsübersicht.KeinZugriff;
                        WebAnwesenheitsübersicht = RechtAnwesenheitsübersicht.KeinZugriff;
                        WebPlanungsansicht = RechtPlanungsansichtWeb.KeinZugriff;
                        break;
                    // Ignorieren (-1) and any undefined value leave all three overviews untouched.
                    default:
                        // Ignorieren: sollte auf den PC-Clients niemals gesetzt sein und somit auch nie zurückgegebn werden.
                        break;
                }
            }
            // Always returns Ignorieren. A copy that reads this value and writes it back therefore
            // does not reset the overviews.
            get { return RechtOrganisationEinheiten.Ignorieren; }
        }

        public bool ExDetailsAnwesenheitAnzeigen
        {
            get
            {
                // Without attendance-overview access no details are shown, even if
                // mDetailsAnwesenheitAnzeigen is true.
                if (WebAnwesenheitsübersicht<=RechtAnwesenheitsübersicht.KeinZugriff)
                {
                    return false;
                }
                return mDetailsAnwesenheitAnzeigen;
            }
        }

        [Obsolete("Neue Funktion verwenden: 'DetailsAnwesenheit'")]
        public bool DetailsAnwesenheitAnzeigen
        {
            get
            {
                if (WebAnwesenheitsübersicht <= RechtAnwesenheitsübersicht.KeinZugriff)
                {
                    return false;
                }
                return mDetailsAnwesenheitAnzeigen;
            }
            set 
            {
                mDetailsAnwesenheitAnzeigen = value;
            }
        }

        /// <summary>
        /// Not initialized in the constructor, so it is null until assigned. The _Bind getter then
        /// returns an empty list.
        /// </summary>
        public List<DetailsAnwesenheitsübersichtWert> DetailsAnwesenheit { get; set; }

        /// <summary>
        /// Dient nur zum Binden.
        /// </summary>
        [XmlIgnore]
        public List<Object> DetailsAnwesenheit_Bind
        {
            get
            {
                // Returns a new list. Adding to or removing from the result does not change
                // DetailsAnwesenheit.
                return (DetailsAnwesenheit ?? new List<DetailsAnwesenheitsübersichtWert>()).Cast<Object>().ToList();
            }
            set
            {
                // Replaces the list. Cast throws InvalidCastException if an element is not a
                // DetailsAnwesenheitsübersichtWert.
                DetailsAnwesenheit= value.Cast<DetailsAnwesenheitsübersichtWert>().ToList();
            }
        }


        public bool ExDetailsBuchungsübersichtAnzeigen
        {
            get
            {
                if (WebBuchungsübersicht <= RechtBuchungsübersicht.KeinZugriff)
                {
                    return false;
                }
                return mDetailsBuchungsübersichtAnzeigen;
            }
        }

        [Obsolete("Neue Funktion verwenden: 'DetailsBuchungsübersicht'")]
        public bool DetailsBuchungsübersichtAnzeigen
        {
            get
            {
                if (WebBuchungsübersicht <= RechtBuchungsübersicht.KeinZugriff)
                {
                    return false;
                }
                return mDetailsBuchungsübersichtAnzeigen;

            }
            set
            {
                mDetailsBuchungsübersichtAnzeigen = value;
            }
        }


        /// <summary>
        /// Null until assigned. The _Bind getter then returns an empty list.
        /// </summary>
        public List<DetailsBuchungsübersichtWert> DetailsBuchungsübersicht { get; set; }

        /// <summary>
        /// Dient nur zum Binden.
        /// </summary>
        [XmlIgnore]
        public List<Object> DetailsBuchungsübersicht_Bind
        {
            get
            {
                // Reading this property changes DetailsBuchungsübersicht itself. List.Remove drops
                // only the first Tagessumme, so a second copy would stay in the list.
                if (DetailsBuchungsübersicht != null && DetailsBuchungsübersicht.Contains(DetailsBuchungsübersichtWert.Tagessumme))
                {
                    DetailsBuchungsübersicht.Remove(DetailsBuchungsübersichtWert.Tagessumme);
                }
                // Returns a copy. Changes to the result reach the stored list only through the
                // setter.
                return (DetailsBuchungsübersicht ?? new List<DetailsBuchungsübersichtWert>()).Cast<Object>().ToList();
            }
            set
            {
                DetailsBuchungsübersicht = value.Cast<DetailsBuchungsübersichtWert>().ToList();
            }
        }

        public bool ExDetailsPlanungsansichtWebAnzeigen
        {
            get
            {
                if (WebPlanungsansicht <= RechtPlanungsansichtWeb.KeinZugriff)
                {
                    return false;
                }
                return mDetailsPlanungsansichtWebAnzeigen;
            }
        }

        [Obsolete("Neue Funktion verwenden: 'DetailsPlanungsansichtWeb'")]
        public bool DetailsPlanungsansichtWebAnzeigen
        {
            get
            {
                if (WebPlanungsansicht <= RechtPlanungsansichtWeb.KeinZugriff)
                {
                    return false;
                }
                return mDetailsPlanungsansichtWebAnzeigen;
            }
            set
            {
                mDetailsPlanungsansichtWebAnzeigen = value;
            }
        }

        /// <summary>
        /// Null until assigned, like the other detail lists.
        /// </summary>
        public List<DetailsPlanungsübersichtWert> DetailsPlanungsübersicht { get; set; }

        /// <summary>
        /// Dient nur zum Binden.
        /// </summary>
        [XmlIgnore]
        public List<Object> DetailsPlanungsübersicht_Bind
        {
            get
            {
                return (DetailsPlanungsübersicht ?? new List<DetailsPlanungsübersichtWert>()).Cast<Object>().ToList();
            }
            set
            {
                DetailsPlanungsübersicht = value.Cast<DetailsPlanungsübersichtWert>().ToList();
            }
        }

        /// <summary>
        /// Default for both channels. It applies wherever the channel-specific override is still
        /// null.
        /// </summary>
        public bool MailVersandAktiviert { get; set; }

        public bool MailVersandAktiviertAdminTool
        {
            get
            {
                // The override, or the default when the override is null, only takes effect if the
                // user can approve requests in the admin tool. Example: override true but
                // Zeitkontrolle NurLesen gives false.
                return (mMailVersandAktiviertAdminTool ?? MailVersandAktiviert) && BenutzerKönnenImAdminToolAnträgeBewilligen;
            }
            set 
            {
                // A value assigned while the user cannot approve is dropped, not stored for later.
                // Zeitkontrolle must therefore be set before this property, both in code and in
                // any property-by-property load.
                if (BenutzerKönnenImAdminToolAnträgeBewilligen)
                {
                    mMailVersandAktiviertAdminTool = value;
                }
            }
        }

        public bool MailVersandAktiviertWebclient
        {
            get
            {
                // Same rule as the admin tool, but gated by WebAnträge being 70, 80 or 100.
                return (mMailVersandAktiviertWebclient ?? MailVersandAktiviert) && BenutzerKönnenImWebClientAnträgeBewilligen;
            }
            set
            {
                // Dropped unless WebAnträge already allows approval, so set WebAnträge first.
                if (BenutzerKönnenImWebClientAnträgeBewilligen)
                {
                    mMailVersandAktiviertWebclient = value;
                }
            }
        }

        /// <summary>
        /// Null means "no own setting" and falls back to MailVersandAktiviert.
        /// </summary>
        private bool? mMailVersandAktiviertAdminTool;
        private bool? mMailVersandAktiviertWebclient;

        /// <summary>
        /// Orgeinheiten, welche der Benutzer auf dem PC-Client verändern darf.
        /// ACHTUNG: 
        ///  - Wenn der Wert Guid.Empty im Inhalt vorhanden ist, dann ist der Benutzer verpflichtet jeden Eintrag zu ignorieren und
        ///    die Orgeinheit vom Mitarbeiter dafür anzugeben.
        ///  - Guid.Empty darf nicht gelöscht werden, da dieser für die anderen Server als Wert seht, dass der Benutzer keine Berechtigung hat.
        /// </summary>
        public List<Guid> VollzugriffOrgeinheiten
        {
            get
            {
                // Returns the stored list itself, not a copy. Callers that modify it change this
                // object.
                return mVollzugriffOrgeinheiten;
            }
            set
            {
                mVollzugriffOrgeinheiten = value;
            }
        }


        /// <summary>
        /// Liefert die Liste mit den VollzugriffOrgeinheiten mit der Orgeinheit vom Mitarbeiter.
        /// Falls es nicht mehr eindeutig ist um welche Orgeinheit es handelt, wird mit Distinct der selbe Wert entfernt!
        /// </summary>
        /// <param name="pMitarbeiter">Nie NULL!</param>
        public List<Guid> LiefereVollzugriffOrgeinheitenIDsInklMAOrgeinheit(TBenutzer pMitarbeiter)
        {
            // !!!! Achtung !!!!
            // Wichtig, da wir Linq-Objekte geben, muss die Liste immer kopiert werden sonst will Linq DER PC die Daten direkt ändern.
            List<Guid> lListe = new List<Guid>(VollzugriffOrgeinheiten);
            // Guid.Empty is a placeholder for the employee's own org unit. It is replaced only in
            // the copy, so the stored list keeps it.
            if (lListe.Contains(Guid.Empty))
            {
                // pMitarbeiter is dereferenced only on this path. With no Guid.Empty in the list,
                // a null employee does not throw here.
                lListe.Add(pMitarbeiter.OrgEinheitID);
                // Removes one Guid.Empty. Further copies of Guid.Empty in the list would remain.
                lListe.Remove(Guid.Empty);
            }
            // Example: the stored list {Empty, A} for an employee in A becomes {A, A} and then
            // {A}.
            return lListe.Distinct().ToList();
        }


        public List<Guid> OrgeinheitenWeb
        {
            get
            {
                return mOrgeinheitenWeb;
            }
            set
            {
                mOrgeinheitenWeb = value;
            }
        }

        public List<Guid> OrgeinheitenWebUebersichten
        {
            get
            {
                return mOrgeinheitenWebUebersichten;
            }
            set
            {
                mOrgeinheitenWebUebersichten = value;
            }
        }

        /// <summary>
        /// Liefert die Liste mit den OrgeinheitenWeb mit der Orgeinheit vom Mitarbeiter.
        /// Falls es nicht mehr eindeutig ist um welche Orgeinheit es handelt, wird mit Distinct der selbe Wert entfernt!
        /// </summary>
        /// <param name="pMitarbeiter">Nie NULL!</param>
        public List<Guid> LiefereOrgEinheitenWebIDsInklMAOrgeinheit(TBenutzer pMitarbeiter)
        {
            // !!!! Achtung !!!!
            // Wichtig, da wir Linq-Objekte geben, muss die Liste immer kopiert werden sonst will Linq DER PC die Daten direkt ändern.
            List<Guid> lListe = new List<Guid>(OrgeinheitenWeb);
            // Same placeholder rule as for VollzugriffOrgeinheiten, applied to a copy of
            // OrgeinheitenWeb.
            if (lListe.Contains(Guid.Empty))
            {
                lListe.Add(pMitarbeiter.OrgEinheitID);
                lListe.Remove(Guid.Empty);
            }
            // Duplicates are removed. The order follows first occurrence, with the employee's unit
            // appended after the existing entries.
            return lListe.Distinct().ToList();
        }

        #endregion // Properties

        #region Methoden

        // Methode erstellt eine Berechtigung in welcher die Person Vollzugriff auf dem Admintool hat
        public static Berechtigung Vollzugriff()
        {
            // Starts from the constructor defaults, so the web rights keep their read-level
            // defaults and WebAnträgeStellen stays AntragStellen.
            Berechtigung lBerechtigung = new Berechtigung();
            // Zeitkontrolle Vollzugriff also makes BenutzerKönnenImAdminToolAnträgeBewilligen
            // true. Einsatzplanung and Auftragszeiten remain KeinZugriff.
            lBerechtigung.Zeitkontrolle = RechtZeitkontrolle.Vollzugriff;
            lBerechtigung.Personal = RechtAufPersonal.Vollzugriff;
            lBerechtigung.Arbeitsmodell = Recht.Vollzugriff;
            lBerechtigung.System = Recht.Vollzugriff;
            lBerechtigung.Plugins = Recht.Vollzugriff;

            return lBerechtigung;
        }

        /// <summary>
        /// Wenn im Admintool der Benutzer Anträge bewilligen kann, soll es in der Liste die Objekte wo es hier
        /// true ist makieren lassen. Andernfalls als nicht makierbar angeben! 
        /// </summary>
        [XmlIgnore]
        public bool BenutzerKönnenAnträgeBewilligen
        {
            get
            {
                // True if either channel allows approval.
                return BenutzerKönnenImAdminToolAnträgeBewilligen || BenutzerKönnenImWebClientAnträgeBewilligen;
            }
        }

        [XmlIgnore]
        public bool BenutzerKönnenImAdminToolAnträgeBewilligen
        {
            get
            {
                // Read-only levels do not count. Only the two levels that allow changes enable
                // approval.
                return Zeitkontrolle == RechtZeitkontrolle.VollZugriffAufListe
                    || Zeitkontrolle == RechtZeitkontrolle.Vollzugriff;
            }
        }
        /// <summary>
        /// Indem im Adminziehl die Personnen bestimmt werden, hat dieser Benutzer auch die Berechtigung.
        /// </summary>
        [XmlIgnore]
        public bool BenutzerKönnenImWebClientAnträgeBewilligen
        {
            get
            {
                // AntragStellen (1) and KeinZugriff (0) are excluded. An undefined value never
                // gets here because the WebAnträge setter maps it to KeinZugriff.
                return WebAnträge == RechtAnträgeBewilligenImWeb.BewilligenGemässListe
                    || WebAnträge == RechtAnträgeBewilligenImWeb.BewilligenGemässListeAusserEigene
                    || WebAnträge == RechtAnträgeBewilligenImWeb.Vollzugriff;
            }
        }


        #endregion





    }


}
