namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Infrastructure.MappingViews;
    
    [GeneratedCodeAttribute("Entity Framework 6 Power Tools", "0.9.5.0")]
    internal sealed class ViewsForBaseEntitySets46f17c96e1ca039904943ae8eacb53079ad56a2e7d43e9e2ac7a737f7cc68a7e : DbMappingViewCache
    {
        public override string MappingHashValue
        {
            get
            {
                return "46f17c96e1ca039904943ae8eacb53079ad56a2e7d43e9e2ac7a737f7cc68a7e";
            }
        }
        public override DbMappingView GetView(EntitySetBase extent)
        {
            if (extent == null)
            {
                throw new ArgumentNullException("extent");
            }
            string name = extent.EntityContainer.Name + "." + extent.Name;
            switch (name)
            {
                case "CodeFirstDatabase.TAbgleichEreignis":
                    return GetView0();
                case "TSZDB.tAbgleichEreignis":
                    return GetView1();
                case "CodeFirstDatabase.TAbschluss":
                    return GetView2();
                case "CodeFirstDatabase.TBuchung":
                    return GetView3();
                case "CodeFirstDatabase.TAntrag":
                    return GetView4();
                case "CodeFirstDatabase.TBenutzer":
                    return GetView5();
                case "CodeFirstDatabase.TBenutzerArbeitszeitModell":
                    return GetView6();
                case "CodeFirstDatabase.TTagesprogramm":
                    return GetView7();
                case "CodeFirstDatabase.TPlantagStamm":
                    return GetView8();
                case "CodeFirstDatabase.TOrgEinheit":
                    return GetView9();
                case "CodeFirstDatabase.TPlantag":
                    return GetView10();
                case "CodeFirstDatabase.TAZRegelMonat":
                    return GetView11();
                case "CodeFirstDatabase.TFeiertagsKalender":
                    return GetView12();
                case "CodeFirstDatabase.TFeiertag":
                    return GetView13();
                case "CodeFirstDatabase.TWochenprogramm":
                    return GetView14();
                case "CodeFirstDatabase.TStellvertretung":
                    return GetView15();
                case "CodeFirstDatabase.TBerechtigung":
                    return GetView16();
                case "CodeFirstDatabase.TKostenstelle":
                    return GetView17();
                case "CodeFirstDatabase.TGerät":
                    return GetView18();
                case "CodeFirstDatabase.TZeiteintrag":
                    return GetView19();
                case "CodeFirstDatabase.TStempelFunktion":
                    return GetView20();
                case "CodeFirstDatabase.TArbeitsschritt":
                    return GetView21();
                case "CodeFirstDatabase.TAuftrag":
                    return GetView22();
                case "CodeFirstDatabase.TBuchungsArt":
                    return GetView23();
                case "CodeFirstDatabase.TAntragsArt":
                    return GetView24();
                case "CodeFirstDatabase.TLohnart":
                    return GetView25();
                case "CodeFirstDatabase.TFehlerArt":
                    return GetView26();
                case "CodeFirstDatabase.TBenutzerTOrgEinheit":
                    return GetView27();
                case "TSZDB.tAbschluss":
                    return GetView28();
                case "TSZDB.tBuchung":
                    return GetView29();
                case "TSZDB.tAntrag":
                    return GetView30();
                case "TSZDB.tBenutzer":
                    return GetView31();
                case "TSZDB.TBenutzerPassbild":
                    return GetView32();
                case "TSZDB.tBenutzerArbeitszeitModell":
                    return GetView33();
                case "TSZDB.tTagesprogramm":
                    return GetView34();
                case "TSZDB.tPlantagStamm":
                    return GetView35();
                case "TSZDB.tOrgEinheit":
                    return GetView36();
                case "TSZDB.tPlantag":
                    return GetView37();
                case "TSZDB.tAZRegelMonat":
                    return GetView38();
                case "TSZDB.tFeiertagsKalender":
                    return GetView39();
                case "TSZDB.tFeiertag":
                    return GetView40();
                case "TSZDB.tWochenprogramm":
                    return GetView41();
                case "TSZDB.tStellvertretung":
                    return GetView42();
                case "TSZDB.tBerechtigung":
                    return GetView43();
                case "TSZDB.tKostenstelle":
                    return GetView44();
                case "TSZDB.tGerät":
                    return GetView45();
                case "TSZDB.tZeiteintrag":
                    return GetView46();
                case "TSZDB.tStempelFunktion":
                    return GetView47();
                case "TSZDB.tArbeitsschritt":
                    return GetView48();
                case "TSZDB.tAuftrag":
                    return GetView49();
                case "TSZDB.tBuchungsArt":
                    return GetView50();
                case "TSZDB.tAntragsArt":
                    return GetView51();
                case "TSZDB.tLohnarten":
                    return GetView52();
                case "TSZDB.tFehlerArt":
                    return GetView53();
                case "TSZDB.TBenutzer_WeitereOrgEinheiten":
                    return GetView54();
                case "CodeFirstDatabase.TBuchungSync":
                    return GetView55();
                case "TSZDB.TBuchungSync":
                    return GetView56();
                case "CodeFirstDatabase.tCookieSchluessel":
                    return GetView57();
                case "TSZDB.tCookieSchluessel":
                    return GetView58();
                case "CodeFirstDatabase.TSystemeinstellungen":
                    return GetView59();
                case "TSZDB.tSystemeinstellungen":
                    return GetView60();
                case "CodeFirstDatabase.TZeitschema":
                    return GetView61();
                case "TSZDB.tZeitschema":
                    return GetView62();
                default:
                    return null;
            }
        }
        
        //Members
        
        private static DbMappingView GetView0()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TAbgleichEreignis
        [CodeFirstDatabaseSchema.TAbgleichEreignis](T1.TAbgleichEreignis_id, T1.TAbgleichEreignis_information, T1.TAbgleichEreignis_zeitpunkt, T1.TAbgleichEreignis_geraet, T1.TAbgleichEreignis_mitarbeiter, T1.TAbgleichEreignis_server, T1.TAbgleichEreignis_art)
    FROM (
        SELECT 
            T.ID AS TAbgleichEreignis_id, 
            T.Information AS TAbgleichEreignis_information, 
            T.Zeitpunkt AS TAbgleichEreignis_zeitpunkt, 
            T.[Gerät] AS TAbgleichEreignis_geraet, 
            T.Mitarbeiter AS TAbgleichEreignis_mitarbeiter, 
            T.Server AS TAbgleichEreignis_server, 
            T.artID AS TAbgleichEreignis_art, 
            True AS _from0
        FROM TSZDB.tAbgleichEreignis AS T
    ) AS T1");
        }

        private static DbMappingView GetView1()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tAbgleichEreignis
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TAbgleichEreignis](T1.TAbgleichEreignis_ID, T1.TAbgleichEreignis_Information, T1.TAbgleichEreignis_Zeitpunkt, T1.[TAbgleichEreignis_Gerät], T1.TAbgleichEreignis_Mitarbeiter, T1.TAbgleichEreignis_Server, T1.TAbgleichEreignis_artID)
    FROM (
        SELECT 
            T.id AS TAbgleichEreignis_ID, 
            T.information AS TAbgleichEreignis_Information, 
            T.zeitpunkt AS TAbgleichEreignis_Zeitpunkt, 
            T.geraet AS [TAbgleichEreignis_Gerät], 
            T.mitarbeiter AS TAbgleichEreignis_Mitarbeiter, 
            T.server AS TAbgleichEreignis_Server, 
            T.art AS TAbgleichEreignis_artID, 
            True AS _from0
        FROM CodeFirstDatabase.TAbgleichEreignis AS T
    ) AS T1");
        }

        private static DbMappingView GetView2()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TAbschluss
        [CodeFirstDatabaseSchema.TAbschluss](T1.TAbschluss_ID, T1.TAbschluss_Name, T1.TAbschluss_Datum, T1.TAbschluss_BenutzerID, T1.TAbschluss_SaldoGleitzeit, T1.TAbschluss_SaldoZK3, T1.TAbschluss_SaldoZK4, T1.TAbschluss_SaldoZK5, T1.TAbschluss_SaldoZK6, T1.TAbschluss_SaldoZK7, T1.TAbschluss_SummeFerienbezug, T1.[TAbschluss_LetzteÄnderung])
    FROM (
        SELECT 
            T.Id AS TAbschluss_ID, 
            T.Name AS TAbschluss_Name, 
            T.Datum AS TAbschluss_Datum, 
            T.BenutzerID AS TAbschluss_BenutzerID, 
            T.SaldoGleitzeit AS TAbschluss_SaldoGleitzeit, 
            T.SaldoZK3 AS TAbschluss_SaldoZK3, 
            T.SaldoZK4 AS TAbschluss_SaldoZK4, 
            T.SaldoZK5 AS TAbschluss_SaldoZK5, 
            T.SaldoZK6 AS TAbschluss_SaldoZK6, 
            T.SaldoZK7 AS TAbschluss_SaldoZK7, 
            T.SummeFerienbezug AS TAbschluss_SummeFerienbezug, 
            T.LetzteAenderung AS [TAbschluss_LetzteÄnderung], 
            True AS _from0
        FROM TSZDB.tAbschluss AS T
    ) AS T1");
        }

        private static DbMappingView GetView3()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBuchung
        [CodeFirstDatabaseSchema.TBuchung](T1.TBuchung_ID, T1.TBuchung_Datum, T1.TBuchung_Kommt, T1.TBuchung_Geht, T1.TBuchung_Dauer, T1.TBuchung_Erstellt, T1.TBuchung_BenutzerID, T1.TBuchung_FehlerArtID, T1.TBuchung_BuchungsArtID, T1.TBuchung_AbschlussID, T1.TBuchung_FehlerKommentar, T1.TBuchung_FehlerQuittiertAm, T1.[TBuchung_LetzteÄnderung], T1.[TBuchung_Gelöscht], T1.TBuchung_AntragsID, T1.[TBuchung.visiert_durch], T1.[TBuchung.visierungs_status], T1.TBuchung_ArbeitsschrittID, T1.TBuchung_AuftragID, T1.TBuchung_KostenstelleID)
    FROM (
        SELECT 
            T.Id AS TBuchung_ID, 
            T.DatumDB AS TBuchung_Datum, 
            T.Kommt AS TBuchung_Kommt, 
            T.Geht AS TBuchung_Geht, 
            T.Dauer AS TBuchung_Dauer, 
            T.Erstellt AS TBuchung_Erstellt, 
            T.BenutzerID AS TBuchung_BenutzerID, 
            T.FehlerArtID AS TBuchung_FehlerArtID, 
            T.BuchungsArtID AS TBuchung_BuchungsArtID, 
            T.AbschlussID AS TBuchung_AbschlussID, 
            T.FehlerKommentar AS TBuchung_FehlerKommentar, 
            T.FehlerQuittiertAm AS TBuchung_FehlerQuittiertAm, 
            T.[LetzteÄnderung] AS [TBuchung_LetzteÄnderung], 
            T.[GelöschtDB] AS [TBuchung_Gelöscht], 
            T.AntragsID AS TBuchung_AntragsID, 
            T.visiert_durch AS [TBuchung.visiert_durch], 
            T.visierungs_status AS [TBuchung.visierungs_status], 
            T.ArbeitsschrittID AS TBuchung_ArbeitsschrittID, 
            T.AuftragID AS TBuchung_AuftragID, 
            T.KostenstelleID AS TBuchung_KostenstelleID, 
            True AS _from0
        FROM TSZDB.tBuchung AS T
    ) AS T1");
        }

        private static DbMappingView GetView4()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TAntrag
        [CodeFirstDatabaseSchema.TAntrag](T1.TAntrag_id, T1.TAntrag_ArtID, T1.TAntrag_MitarbeiterID, T1.TAntrag_entschiedendurchID, T1.TAntrag_beschreibung, T1.TAntrag_bis, T1.[TAntrag_begründung], T1.TAntrag_von, T1.TAntrag_status, T1.[TAntrag.letzte_änderung], T1.TAntrag_dauer, T1.TAntrag_uhrzeitbis, T1.TAntrag_uhrzeitvon, T1.TAntrag_daueroption, T1.TAntrag_antragsdatum, T1.TAntrag_mailversandantragsteller, T1.TAntrag_mailversandbewilliger, T1.TAntrag_StellvertretungID)
    FROM (
        SELECT 
            T.ID AS TAntrag_id, 
            T.ArtID AS TAntrag_ArtID, 
            T.MitarbeiterID AS TAntrag_MitarbeiterID, 
            T.entschiedendurchID AS TAntrag_entschiedendurchID, 
            T.Beschreibung AS TAntrag_beschreibung, 
            T.Bis AS TAntrag_bis, 
            T.[Begründung] AS [TAntrag_begründung], 
            T.Von AS TAntrag_von, 
            T.statusInt AS TAntrag_status, 
            T.LetzteAenderung AS [TAntrag.letzte_änderung], 
            T.Dauer AS TAntrag_dauer, 
            T.UhrzeitBis AS TAntrag_uhrzeitbis, 
            T.UhrzeitVon AS TAntrag_uhrzeitvon, 
            T.daueroptionInt AS TAntrag_daueroption, 
            T.Antragsdatum AS TAntrag_antragsdatum, 
            T.MailVersandAntragsteller AS TAntrag_mailversandantragsteller, 
            T.MailVersandBewilliger AS TAntrag_mailversandbewilliger, 
            T.StellvertretungID AS TAntrag_StellvertretungID, 
            True AS _from0
        FROM TSZDB.tAntrag AS T
    ) AS T1");
        }

        private static DbMappingView GetView5()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBenutzer
        [CodeFirstDatabaseSchema.TBenutzer](T3.TBenutzer_ID, T3.TBenutzer_mTelefonDirekt, T3.TBenutzer_mTelefonIntern, T3.TBenutzer_mTelefonPrivat, T3.TBenutzer_mTelefonMobil, T3.TBenutzer_mAdresse, T3.TBenutzer_mNotizen, T3.TBenutzer_mEMailPrivat, T3.TBenutzer_mPrivateMailVerwenden, T3.TBenutzer_mGeburtsdatum, T3.TBenutzer_mAHVNummer, T3.TBenutzer_MailVersand, T3.TBenutzer_mStartDatum, T3.TBenutzer_OrgEinheitID, T3.TBenutzer_Vorname, T3.TBenutzer_Nachname, T3.TBenutzer_PersonalNummer, T3.TBenutzer_WebBenutzerName, T3.TBenutzer_WebPasswort, T3.[TBenutzer_GeräteBenutzerNr], T3.[TBenutzer_GerätePasswort], T3.[TBenutzer_GeräteKartenNr], T3.TBenutzer_Aktiv, T3.TBenutzer_AustrittsDatum, T3.TBenutzer_Authentifizierungsmodus, T3.[TBenutzer_LetzteÄnderung], T3.TBenutzer_LetzteModifikation, T3.TBenutzer_BerechtigungID, T3.TBenutzer_Pruefpunkt, T3.TBenutzer_fingerabdruck1v2006, T3.TBenutzer_fingerabdruck2v2006, T3.TBenutzer_fingerabdruck1v2007, T3.TBenutzer_fingerabdruck2v2007, T3.TBenutzer_tempwebkey, T3.TBenutzer_KostenstellenID, T3.TBenutzer_emailadresse, T3.TBenutzer_Funktion, T3.TBenutzer_inanwesenheitsuebersichtausblenden, T3.TBenutzer_PlanAbschluss, T3.TBenutzer_ExchangeKalenderAbgleichen, T3.TBenutzer_ExchangeAllgKalenderAbgleichen, T3.TBenutzer_Sortierung, T3.TBenutzer_RowVersion, T3.TBenutzer_passbild)
    FROM (
        SELECT T1.TBenutzer_ID, T2.TBenutzer_mTelefonDirekt, T2.TBenutzer_mTelefonIntern, T2.TBenutzer_mTelefonPrivat, T2.TBenutzer_mTelefonMobil, T2.TBenutzer_mAdresse, T2.TBenutzer_mNotizen, T2.TBenutzer_mEMailPrivat, T2.TBenutzer_mPrivateMailVerwenden, T2.TBenutzer_mGeburtsdatum, T2.TBenutzer_mAHVNummer, T2.TBenutzer_MailVersand, T2.TBenutzer_mStartDatum, T2.TBenutzer_OrgEinheitID, T2.TBenutzer_Vorname, T2.TBenutzer_Nachname, T2.TBenutzer_PersonalNummer, T2.TBenutzer_WebBenutzerName, T2.TBenutzer_WebPasswort, T2.[TBenutzer_GeräteBenutzerNr], T2.[TBenutzer_GerätePasswort], T2.[TBenutzer_GeräteKartenNr], T2.TBenutzer_Aktiv, T2.TBenutzer_AustrittsDatum, T2.TBenutzer_Authentifizierungsmodus, T2.[TBenutzer_LetzteÄnderung], T2.TBenutzer_LetzteModifikation, T2.TBenutzer_BerechtigungID, T2.TBenutzer_Pruefpunkt, T2.TBenutzer_fingerabdruck1v2006, T2.TBenutzer_fingerabdruck2v2006, T2.TBenutzer_fingerabdruck1v2007, T2.TBenutzer_fingerabdruck2v2007, T2.TBenutzer_tempwebkey, T2.TBenutzer_KostenstellenID, T2.TBenutzer_emailadresse, T2.TBenutzer_Funktion, T2.TBenutzer_inanwesenheitsuebersichtausblenden, T2.TBenutzer_PlanAbschluss, T2.TBenutzer_ExchangeKalenderAbgleichen, T2.TBenutzer_ExchangeAllgKalenderAbgleichen, T2.TBenutzer_Sortierung, T2.TBenutzer_RowVersion, T1.TBenutzer_passbild, T2._from0, T1._from1
        FROM  (
            SELECT 
                T.IDDB AS TBenutzer_ID, 
                T.passbildBytes AS TBenutzer_passbild, 
                True AS _from1
            FROM TSZDB.TBenutzerPassbild AS T) AS T1
            INNER JOIN (
            SELECT 
                T.IDDB AS TBenutzer_ID, 
                T.mTelefonDirekt AS TBenutzer_mTelefonDirekt, 
                T.mTelefonIntern AS TBenutzer_mTelefonIntern, 
                T.mTelefonPrivat AS TBenutzer_mTelefonPrivat, 
                T.mTelefonMobil AS TBenutzer_mTelefonMobil, 
                T.mAdresse AS TBenutzer_mAdresse, 
                T.mNotizen AS TBenutzer_mNotizen, 
                T.mEMailPrivat AS TBenutzer_mEMailPrivat, 
                T.mPrivateMailVerwenden AS TBenutzer_mPrivateMailVerwenden, 
                T.mGeburtsdatum AS TBenutzer_mGeburtsdatum, 
                T.mAHVNummer AS TBenutzer_mAHVNummer, 
                T.mMailVersand AS TBenutzer_MailVersand, 
                T.mStartDatum AS TBenutzer_mStartDatum, 
                T.OrgEinheitID AS TBenutzer_OrgEinheitID, 
                T.VornameDB AS TBenutzer_Vorname, 
                T.NachnameDB AS TBenutzer_Nachname, 
                T.PersonalNummerDB AS TBenutzer_PersonalNummer, 
                T.WebBenutzerName AS TBenutzer_WebBenutzerName, 
                T.WebPasswort AS TBenutzer_WebPasswort, 
                T.[GeräteBenutzerNr] AS [TBenutzer_GeräteBenutzerNr], 
                T.[GerätePasswort] AS [TBenutzer_GerätePasswort], 
                T.[GeräteKartenNr] AS [TBenutzer_GeräteKartenNr], 
                T.AktivDB AS TBenutzer_Aktiv, 
                T.AustrittsDatumDB AS TBenutzer_AustrittsDatum, 
                T.AuthentifizierungsmodusDB AS TBenutzer_Authentifizierungsmodus, 
                T.[LetzteÄnderung] AS [TBenutzer_LetzteÄnderung], 
                T.LetzteModifikationDB AS TBenutzer_LetzteModifikation, 
                T.BerechtigungIDDB AS TBenutzer_BerechtigungID, 
                T.PruefpunktDB AS TBenutzer_Pruefpunkt, 
                T.fingerabdruck1v2006DB AS TBenutzer_fingerabdruck1v2006, 
                T.fingerabdruck2v2006DB AS TBenutzer_fingerabdruck2v2006, 
                T.fingerabdruck1v2007DB AS TBenutzer_fingerabdruck1v2007, 
                T.fingerabdruck2v2007DB AS TBenutzer_fingerabdruck2v2007, 
                T.tempwebkey AS TBenutzer_tempwebkey, 
                T.KostenstellenIDDB AS TBenutzer_KostenstellenID, 
                T.emailadresseDB AS TBenutzer_emailadresse, 
                T.Funktion AS TBenutzer_Funktion, 
                T.inanwesenheitsuebersichtausblendenByte AS TBenutzer_inanwesenheitsuebersichtausblenden, 
                T.PlanAbschluss AS TBenutzer_PlanAbschluss, 
                T.ExchangeKalenderAbgleichenDB AS TBenutzer_ExchangeKalenderAbgleichen, 
                T.ExchangeAllgKalenderAbgleichenDB AS TBenutzer_ExchangeAllgKalenderAbgleichen, 
                T.SortierungDB AS TBenutzer_Sortierung, 
                T.RowVersion AS TBenutzer_RowVersion, 
                True AS _from0
            FROM TSZDB.tBenutzer AS T) AS T2
            ON T1.TBenutzer_ID = T2.TBenutzer_ID
    ) AS T3");
        }

        private static DbMappingView GetView6()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBenutzerArbeitszeitModell
        [CodeFirstDatabaseSchema.TBenutzerArbeitszeitModell](T1.TBenutzerArbeitszeitModell_ID, T1.TBenutzerArbeitszeitModell_Name, T1.TBenutzerArbeitszeitModell_BenutzerID, T1.TBenutzerArbeitszeitModell_FeiertagsKalenderID, T1.[TBenutzerArbeitszeitModell_GültigAb], T1.TBenutzerArbeitszeitModell_AnzUrlaubstage, T1.TBenutzerArbeitszeitModell_AnzMinutenProUrlaubstag, T1.[TBenutzerArbeitszeitModell_LetzteÄnderung], T1.TBenutzerArbeitszeitModell_ProgrammMontag, T1.TBenutzerArbeitszeitModell_ProgrammDienstag, T1.TBenutzerArbeitszeitModell_ProgrammMittwoch, T1.TBenutzerArbeitszeitModell_ProgrammDonnerstag, T1.TBenutzerArbeitszeitModell_ProgrammFreitag, T1.TBenutzerArbeitszeitModell_ProgrammSamstag, T1.TBenutzerArbeitszeitModell_ProgrammSonntag, T1.TBenutzerArbeitszeitModell_ProgrammWoche, T1.TBenutzerArbeitszeitModell_AZRegelFeiertagID, T1.TBenutzerArbeitszeitModell_AZRegelMonatID)
    FROM (
        SELECT 
            T.Id AS TBenutzerArbeitszeitModell_ID, 
            T.Name AS TBenutzerArbeitszeitModell_Name, 
            T.BenutzerID AS TBenutzerArbeitszeitModell_BenutzerID, 
            T.FeiertagsKalenderID AS TBenutzerArbeitszeitModell_FeiertagsKalenderID, 
            T.GueltigAb AS [TBenutzerArbeitszeitModell_GültigAb], 
            T.AnzUrlaubstage AS TBenutzerArbeitszeitModell_AnzUrlaubstage, 
            T.AnzMinutenProUrlaubstag AS TBenutzerArbeitszeitModell_AnzMinutenProUrlaubstag, 
            T.LetzteAenderung AS [TBenutzerArbeitszeitModell_LetzteÄnderung], 
            T.ProgrammMontagID AS TBenutzerArbeitszeitModell_ProgrammMontag, 
            T.ProgrammDienstagID AS TBenutzerArbeitszeitModell_ProgrammDienstag, 
            T.ProgrammMittwochID AS TBenutzerArbeitszeitModell_ProgrammMittwoch, 
            T.ProgrammDonnerstagID AS TBenutzerArbeitszeitModell_ProgrammDonnerstag, 
            T.ProgrammFreitagID AS TBenutzerArbeitszeitModell_ProgrammFreitag, 
            T.ProgrammSamstagID AS TBenutzerArbeitszeitModell_ProgrammSamstag, 
            T.ProgrammSonntagID AS TBenutzerArbeitszeitModell_ProgrammSonntag, 
            T.ProgrammWoche AS TBenutzerArbeitszeitModell_ProgrammWoche, 
            T.AZRegelFeiertagID AS TBenutzerArbeitszeitModell_AZRegelFeiertagID, 
            T.AZRegelMonatID AS TBenutzerArbeitszeitModell_AZRegelMonatID, 
            True AS _from0
        FROM TSZDB.tBenutzerArbeitszeitModell AS T
    ) AS T1");
        }

        private static DbMappingView GetView7()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TTagesprogramm
        [CodeFirstDatabaseSchema.TTagesprogramm](T1.TTagesprogramm_ID, T1.TTagesprogramm_Name, T1.TTagesprogramm_TPParameter, T1.[TTagesprogramm_LetzteÄnderung], T1.TTagesprogramm_aktiv)
    FROM (
        SELECT 
            T.Id AS TTagesprogramm_ID, 
            T.Name AS TTagesprogramm_Name, 
            T.TPParameter AS TTagesprogramm_TPParameter, 
            T.LetzteAenderung AS [TTagesprogramm_LetzteÄnderung], 
            T.aktivDB AS TTagesprogramm_aktiv, 
            True AS _from0
        FROM TSZDB.tTagesprogramm AS T
    ) AS T1");
        }

        private static DbMappingView GetView8()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TPlantagStamm
        [CodeFirstDatabaseSchema.TPlantagStamm](T1.TPlantagStamm_id, T1.TPlantagStamm_Bezeichnung, T1.TPlantagStamm_Kuerzel, T1.TPlantagStamm_aktiv, T1.TPlantagStamm_FarbCode, T1.[TPlantagStamm_LetzteÄnderung], T1.TPlantagStamm_PlanSollzeitBeiMehrfachbuchungVerwenden, T1.TPlantagStamm_PlanSollzeit, T1.TPlantagStamm_OrgEinheitID, T1.TPlantagStamm_TagesAZRegelID)
    FROM (
        SELECT 
            T.id AS TPlantagStamm_id, 
            T.Bezeichnung AS TPlantagStamm_Bezeichnung, 
            T.[Kürzel] AS TPlantagStamm_Kuerzel, 
            T.aktivDB AS TPlantagStamm_aktiv, 
            T.FarbCode AS TPlantagStamm_FarbCode, 
            T.LetzteAenderung AS [TPlantagStamm_LetzteÄnderung], 
            T.PlanSollzeitBeiMehrfachbuchungVerwenden AS TPlantagStamm_PlanSollzeitBeiMehrfachbuchungVerwenden, 
            T.PlanSollzeit AS TPlantagStamm_PlanSollzeit, 
            T.OrgEinheitID AS TPlantagStamm_OrgEinheitID, 
            T.TagesAZRegelID AS TPlantagStamm_TagesAZRegelID, 
            True AS _from0
        FROM TSZDB.tPlantagStamm AS T
    ) AS T1");
        }

        private static DbMappingView GetView9()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TOrgEinheit
        [CodeFirstDatabaseSchema.TOrgEinheit](T1.TOrgEinheit_ID, T1.TOrgEinheit_Name, T1.TOrgEinheit_VaterOrgEinheitID, T1.[TOrgEinheit_LetzteÄnderung])
    FROM (
        SELECT 
            T.Id AS TOrgEinheit_ID, 
            T.Name AS TOrgEinheit_Name, 
            T.VaterOrgEinheitID AS TOrgEinheit_VaterOrgEinheitID, 
            T.LetzteAenderung AS [TOrgEinheit_LetzteÄnderung], 
            True AS _from0
        FROM TSZDB.tOrgEinheit AS T
    ) AS T1");
        }

        private static DbMappingView GetView10()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TPlantag
        [CodeFirstDatabaseSchema.TPlantag](T1.TPlantag_id, T1.TPlantag_Datum, T1.TPlantag_BenutzerID, T1.TPlantag_PlantagStammID, T1.TPlantag_Kommentar, T1.[TPlantag_LetzteÄnderung], T1.[TPlantag_PlanSollzeitÜbersteuert])
    FROM (
        SELECT 
            T.id AS TPlantag_id, 
            T.Datum AS TPlantag_Datum, 
            T.BenutzerID AS TPlantag_BenutzerID, 
            T.PlantagStammID AS TPlantag_PlantagStammID, 
            T.Kommentar AS TPlantag_Kommentar, 
            T.LetzteAenderung AS [TPlantag_LetzteÄnderung], 
            T.[PlanSollzeitÜbersteuert] AS [TPlantag_PlanSollzeitÜbersteuert], 
            True AS _from0
        FROM TSZDB.tPlantag AS T
    ) AS T1");
        }

        private static DbMappingView GetView11()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TAZRegelMonat
        [CodeFirstDatabaseSchema.TAZRegelMonat](T1.TAZRegelMonat_id, T1.[TAZRegelMonat_LetzteÄnderung], T1.TAZRegelMonat_nme, T1.TAZRegelMonat_parameter)
    FROM (
        SELECT 
            T.Id AS TAZRegelMonat_id, 
            T.LetzteAenderung AS [TAZRegelMonat_LetzteÄnderung], 
            T.Name AS TAZRegelMonat_nme, 
            T.Parameter AS TAZRegelMonat_parameter, 
            True AS _from0
        FROM TSZDB.tAZRegelMonat AS T
    ) AS T1");
        }

        private static DbMappingView GetView12()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TFeiertagsKalender
        [CodeFirstDatabaseSchema.TFeiertagsKalender](T1.TFeiertagsKalender_ID, T1.TFeiertagsKalender_Name, T1.[TFeiertagsKalender_LetzteÄnderung])
    FROM (
        SELECT 
            T.Id AS TFeiertagsKalender_ID, 
            T.Name AS TFeiertagsKalender_Name, 
            T.LetzteAenderung AS [TFeiertagsKalender_LetzteÄnderung], 
            True AS _from0
        FROM TSZDB.tFeiertagsKalender AS T
    ) AS T1");
        }

        private static DbMappingView GetView13()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TFeiertag
        [CodeFirstDatabaseSchema.TFeiertag](T1.TFeiertag_ID, T1.TFeiertag_FeiertagsKalenderID, T1.TFeiertag_Name, T1.TFeiertag_Datum, T1.TFeiertag_DatumVariabel, T1.TFeiertag_Parameter, T1.[TFeiertag_LetzteÄnderung], T1.TFeiertag_ProzBezahlt, T1.TFeiertag_ProzBezahltVortag)
    FROM (
        SELECT 
            T.Id AS TFeiertag_ID, 
            T.FeiertagsKalenderID AS TFeiertag_FeiertagsKalenderID, 
            T.Name AS TFeiertag_Name, 
            T.Datum AS TFeiertag_Datum, 
            T.DatumVariabel AS TFeiertag_DatumVariabel, 
            T.Parameter AS TFeiertag_Parameter, 
            T.LetzteAenderung AS [TFeiertag_LetzteÄnderung], 
            T.ProzBezahlt AS TFeiertag_ProzBezahlt, 
            T.ProzBezahltVortag AS TFeiertag_ProzBezahltVortag, 
            True AS _from0
        FROM TSZDB.tFeiertag AS T
    ) AS T1");
        }

        private static DbMappingView GetView14()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TWochenprogramm
        [CodeFirstDatabaseSchema.TWochenprogramm](T1.TWochenprogramm_ID, T1.TWochenprogramm_Name, T1.TWochenprogramm_WPParameter, T1.[TWochenprogramm_LetzteÄnderung])
    FROM (
        SELECT 
            T.Id AS TWochenprogramm_ID, 
            T.Name AS TWochenprogramm_Name, 
            T.WPParameter AS TWochenprogramm_WPParameter, 
            T.LetzteAenderung AS [TWochenprogramm_LetzteÄnderung], 
            True AS _from0
        FROM TSZDB.tWochenprogramm AS T
    ) AS T1");
        }

        private static DbMappingView GetView15()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TStellvertretung
        [CodeFirstDatabaseSchema.TStellvertretung](T1.TStellvertretung_ID, T1.TStellvertretung_ZuVertretenderMitarbeiterID, T1.TStellvertretung_StellvertretenderMitarbeiterID, T1.TStellvertretung_Von, T1.TStellvertretung_Bis, T1.TStellvertretung_Beschreibung, T1.TStellvertretung_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TStellvertretung_ID, 
            T.ZuVertretenderMitarbeiterID AS TStellvertretung_ZuVertretenderMitarbeiterID, 
            T.StellvertretenderMitarbeiterID AS TStellvertretung_StellvertretenderMitarbeiterID, 
            T.Von AS TStellvertretung_Von, 
            T.Bis AS TStellvertretung_Bis, 
            T.Beschreibung AS TStellvertretung_Beschreibung, 
            T.LetzteAenderung AS TStellvertretung_LetzteAenderung, 
            True AS _from0
        FROM TSZDB.tStellvertretung AS T
    ) AS T1");
        }

        private static DbMappingView GetView16()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBerechtigung
        [CodeFirstDatabaseSchema.TBerechtigung](T1.TBerechtigung_ID, T1.TBerechtigung_Name, T1.TBerechtigung_Zugriffsrechte, T1.[TBerechtigung_LetzteÄnderung])
    FROM (
        SELECT 
            T.Id AS TBerechtigung_ID, 
            T.Name AS TBerechtigung_Name, 
            T.Zugriffsrechte AS TBerechtigung_Zugriffsrechte, 
            T.LetzteAenderung AS [TBerechtigung_LetzteÄnderung], 
            True AS _from0
        FROM TSZDB.tBerechtigung AS T
    ) AS T1");
        }

        private static DbMappingView GetView17()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TKostenstelle
        [CodeFirstDatabaseSchema.TKostenstelle](T1.TKostenstelle_ID, T1.TKostenstelle_Aktiv, T1.TKostenstelle_Bezeichnung, T1.[TKostenstelle_LetzteÄnderung], T1.TKostenstelle_Nummer)
    FROM (
        SELECT 
            T.Id AS TKostenstelle_ID, 
            T.AktivDB AS TKostenstelle_Aktiv, 
            T.Bezeichnung AS TKostenstelle_Bezeichnung, 
            T.LetzteAenderung AS [TKostenstelle_LetzteÄnderung], 
            T.Nummer AS TKostenstelle_Nummer, 
            True AS _from0
        FROM TSZDB.tKostenstelle AS T
    ) AS T1");
        }

        private static DbMappingView GetView18()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TGerät
        [CodeFirstDatabaseSchema.TGerät](T1.[TGerät_ID], T1.[TGerät_GeräteTyp], T1.[TGerät_Identifikation], T1.[TGerät_Beschreibung], T1.[TGerät_LetzterAbgleich], T1.[TGerät_Lautstärke], T1.[TGerät_AdminPasswort], T1.[TGerät_LetzteÄnderung], T1.[TGerät_LetzteModifikation], T1.[TGerät_Schliesszeit], T1.[TGerät_TCPAdresse], T1.[TGerät_TCPPort], T1.[TGerät_TCPVerbindungStehenLassen], T1.[TGerät_StandardFunktion], T1.[TGerät_FirmwareVersion], T1.[TGerät_WiegandModus], T1.[TGerät_WillkommensText], T1.[TGerät_abgleichintervall], T1.[TGerät_ausblenden], T1.[TGerät_Serienummer], T1.[TGerät_FPPraezision], T1.[TGerät_kostenstelleID], T1.[TGerät_Zeitschema], T1.[TGerät_KABABCommBookingFileName], T1.[TGerät_KABABCommStammsatzFileName], T1.[TGerät_KABAKartenNummerTyp], T1.[TGerät_SaldoAnzeigeOrgeinheitenIDSerialisiert], T1.[TGerät_StempelfunktionenIDSerialisiert])
    FROM (
        SELECT 
            T.Id AS [TGerät_ID], 
            T.GeraeteTyp AS [TGerät_GeräteTyp], 
            T.IdentifikationDB AS [TGerät_Identifikation], 
            T.Beschreibung AS [TGerät_Beschreibung], 
            T.LetzterAbgleichDB AS [TGerät_LetzterAbgleich], 
            T.Lautstaerke AS [TGerät_Lautstärke], 
            T.AdminPasswort AS [TGerät_AdminPasswort], 
            T.LetzteAenderung AS [TGerät_LetzteÄnderung], 
            T.LetzteModifikation AS [TGerät_LetzteModifikation], 
            T.Schliesszeit AS [TGerät_Schliesszeit], 
            T.mTCPAdresse AS [TGerät_TCPAdresse], 
            T.TCPPort AS [TGerät_TCPPort], 
            T.TCPVerbindungStehenLassen AS [TGerät_TCPVerbindungStehenLassen], 
            T.StandardFunktion AS [TGerät_StandardFunktion], 
            T.FirmwareVersion AS [TGerät_FirmwareVersion], 
            T.WiegandModus AS [TGerät_WiegandModus], 
            T.WillkommensText AS [TGerät_WillkommensText], 
            T.AbgleichIntervall AS [TGerät_abgleichintervall], 
            T.ausblendenDB AS [TGerät_ausblenden], 
            T.Serienummer AS [TGerät_Serienummer], 
            T.FPPraezision AS [TGerät_FPPraezision], 
            T.kostenstelleID AS [TGerät_kostenstelleID], 
            T.Zeitschema AS [TGerät_Zeitschema], 
            T.KABABCommBookingFileName AS [TGerät_KABABCommBookingFileName], 
            T.KABABCommStammsatzFileName AS [TGerät_KABABCommStammsatzFileName], 
            T.KABAKartenNummerTyp AS [TGerät_KABAKartenNummerTyp], 
            T.SaldoAnzeigeOrgeinheitenIDSerialisiert AS [TGerät_SaldoAnzeigeOrgeinheitenIDSerialisiert], 
            T.StempelfunktionenIDSerialisiert AS [TGerät_StempelfunktionenIDSerialisiert], 
            True AS _from0
        FROM TSZDB.[tGerät] AS T
    ) AS T1");
        }

        private static DbMappingView GetView19()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TZeiteintrag
        [CodeFirstDatabaseSchema.TZeiteintrag](T1.TZeiteintrag_ID, T1.TZeiteintrag_Zeitpunkt, T1.TZeiteintrag_Funktion, T1.[TZeiteintrag_GerätID], T1.TZeiteintrag_BenutzerID, T1.TZeiteintrag_BuchungsID, T1.TZeiteintrag_ArbeitsschrittID, T1.TZeiteintrag_AuftragID, T1.TZeiteintrag_KostenstelleID, T1.TZeiteintrag_terminalinfo, T1.TZeiteintrag_Kommentar, T1.TZeiteintrag_Geodaten, T1.TZeiteintrag_GeoDatenAdresse)
    FROM (
        SELECT 
            T.Id AS TZeiteintrag_ID, 
            T.Zeitpunkt AS TZeiteintrag_Zeitpunkt, 
            T.FunktionDB AS TZeiteintrag_Funktion, 
            T.[GerätID] AS [TZeiteintrag_GerätID], 
            T.BenutzerID AS TZeiteintrag_BenutzerID, 
            T.BuchungsID AS TZeiteintrag_BuchungsID, 
            T.ArbeitsschrittID AS TZeiteintrag_ArbeitsschrittID, 
            T.AuftragID AS TZeiteintrag_AuftragID, 
            T.KostenstelleID AS TZeiteintrag_KostenstelleID, 
            T.TerminalInfo AS TZeiteintrag_terminalinfo, 
            T.Kommentar AS TZeiteintrag_Kommentar, 
            T.Geodaten AS TZeiteintrag_Geodaten, 
            T.GeoDatenAdresse AS TZeiteintrag_GeoDatenAdresse, 
            True AS _from0
        FROM TSZDB.tZeiteintrag AS T
    ) AS T1");
        }

        private static DbMappingView GetView20()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TStempelFunktion
        [CodeFirstDatabaseSchema.TStempelFunktion](T1.TStempelFunktion_funktionsnummer, T1.TStempelFunktion_bezeichnung, T1.TStempelFunktion_buchungsartID, T1.TStempelFunktion_letzteaenderung, T1.TStempelFunktion_verhalten, T1.TStempelFunktion_iconbytes, T1.TStempelFunktion_ArbeitsschrittID, T1.TStempelFunktion_AuftragID, T1.TStempelFunktion_KostenstelleID, T1.TStempelFunktion_IconModifiziertAm, T1.TStempelFunktion_aktiv, T1.TStempelFunktion_AuftragZwingend, T1.TStempelFunktion_ArbeitsschrittZwingend)
    FROM (
        SELECT 
            T.FunktionsNummer AS TStempelFunktion_funktionsnummer, 
            T.BezeichnungDB AS TStempelFunktion_bezeichnung, 
            T.buchungsartID AS TStempelFunktion_buchungsartID, 
            T.LetzteAenderung AS TStempelFunktion_letzteaenderung, 
            T.verhaltenDB AS TStempelFunktion_verhalten, 
            T.iconbytes AS TStempelFunktion_iconbytes, 
            T.ArbeitsschrittID AS TStempelFunktion_ArbeitsschrittID, 
            T.AuftragID AS TStempelFunktion_AuftragID, 
            T.KostenstelleID AS TStempelFunktion_KostenstelleID, 
            T.IconModifiziertAm AS TStempelFunktion_IconModifiziertAm, 
            T.aktiv AS TStempelFunktion_aktiv, 
            T.AuftragZwingend AS TStempelFunktion_AuftragZwingend, 
            T.ArbeitsschrittZwingend AS TStempelFunktion_ArbeitsschrittZwingend, 
            True AS _from0
        FROM TSZDB.tStempelFunktion AS T
    ) AS T1");
        }

        private static DbMappingView GetView21()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TArbeitsschritt
        [CodeFirstDatabaseSchema.TArbeitsschritt](T1.TArbeitsschritt_ID, T1.TArbeitsschritt_Aktiv, T1.TArbeitsschritt_Bezeichnung, T1.[TArbeitsschritt_LetzteÄnderung], T1.TArbeitsschritt_Nummer, T1.TArbeitsschritt_OrgeinheitenIDSerialisiert)
    FROM (
        SELECT 
            T.Id AS TArbeitsschritt_ID, 
            T.AktivByte AS TArbeitsschritt_Aktiv, 
            T.Bezeichnung AS TArbeitsschritt_Bezeichnung, 
            T.LetzteAenderung AS [TArbeitsschritt_LetzteÄnderung], 
            T.Nummer AS TArbeitsschritt_Nummer, 
            T.OrgeinheitenIDSerialisiert AS TArbeitsschritt_OrgeinheitenIDSerialisiert, 
            True AS _from0
        FROM TSZDB.tArbeitsschritt AS T
    ) AS T1");
        }

        private static DbMappingView GetView22()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TAuftrag
        [CodeFirstDatabaseSchema.TAuftrag](T1.TAuftrag_ID, T1.TAuftrag_Aktiv, T1.TAuftrag_Auftragsnummer, T1.TAuftrag_Bezeichnung, T1.TAuftrag_Bemerkungen, T1.[TAuftrag_LetzteÄnderung], T1.TAuftrag_Zeitvorgabe, T1.TAuftrag_OrgeinheitenIDSerialisiert)
    FROM (
        SELECT 
            T.Id AS TAuftrag_ID, 
            T.AktivByte AS TAuftrag_Aktiv, 
            T.Auftragsnummer AS TAuftrag_Auftragsnummer, 
            T.Bezeichnung AS TAuftrag_Bezeichnung, 
            T.Bemerkungen AS TAuftrag_Bemerkungen, 
            T.LetzteAenderung AS [TAuftrag_LetzteÄnderung], 
            T.Zeitvorgabe AS TAuftrag_Zeitvorgabe, 
            T.OrgeinheitenIDSerialisiert AS TAuftrag_OrgeinheitenIDSerialisiert, 
            True AS _from0
        FROM TSZDB.tAuftrag AS T
    ) AS T1");
        }

        private static DbMappingView GetView23()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBuchungsArt
        [CodeFirstDatabaseSchema.TBuchungsArt](T1.TBuchungsArt_ID, T1.TBuchungsArt_Name, T1.TBuchungsArt_AnteilProz, T1.TBuchungsArt_SystemEintrag, T1.[TBuchungsArt_LetzteÄnderung], T1.TBuchungsArt_GleitzeitFaktor, T1.TBuchungsArt_ZK3Faktor, T1.TBuchungsArt_ZK4Faktor, T1.TBuchungsArt_ZK5Faktor, T1.TBuchungsArt_ZK6Faktor, T1.TBuchungsArt_ZK7Faktor, T1.TBuchungsArt_FerienFaktor, T1.TBuchungsArt_kuerzel, T1.TBuchungsArt_sichtbarimweb, T1.TBuchungsArt_OrgeinheitenIDSerialisiert, T1.TBuchungsArt_IstZeit, T1.TBuchungsArt_InAnwesenheitUebersichtAnzeigen, T1.TBuchungsArt_FarbCode, T1.TBuchungsArt_aktiv, T1.TBuchungsArt_LohnartID, T1.TBuchungsArt_alsanwesendanzeigen)
    FROM (
        SELECT 
            T.Id AS TBuchungsArt_ID, 
            T.Name AS TBuchungsArt_Name, 
            T.AnteilProz AS TBuchungsArt_AnteilProz, 
            T.SystemEintrag AS TBuchungsArt_SystemEintrag, 
            T.LetzteAenderung AS [TBuchungsArt_LetzteÄnderung], 
            T.GleitzeitFaktor AS TBuchungsArt_GleitzeitFaktor, 
            T.ZK3Faktor AS TBuchungsArt_ZK3Faktor, 
            T.ZK4Faktor AS TBuchungsArt_ZK4Faktor, 
            T.ZK5Faktor AS TBuchungsArt_ZK5Faktor, 
            T.ZK6Faktor AS TBuchungsArt_ZK6Faktor, 
            T.ZK7Faktor AS TBuchungsArt_ZK7Faktor, 
            T.FerienFaktor AS TBuchungsArt_FerienFaktor, 
            T.kuerzel AS TBuchungsArt_kuerzel, 
            T.sichtbarimwebbyte AS TBuchungsArt_sichtbarimweb, 
            T.OrgeinheitenIDSerialisiert AS TBuchungsArt_OrgeinheitenIDSerialisiert, 
            T.istzeitbyte AS TBuchungsArt_IstZeit, 
            T.InAnwesenheitUebersichtAnzeigenByte AS TBuchungsArt_InAnwesenheitUebersichtAnzeigen, 
            T.FarbCode AS TBuchungsArt_FarbCode, 
            T.aktivbyte AS TBuchungsArt_aktiv, 
            T.LohnartID AS TBuchungsArt_LohnartID, 
            T.mAlsAnwesendAnzeigen AS TBuchungsArt_alsanwesendanzeigen, 
            True AS _from0
        FROM TSZDB.tBuchungsArt AS T
    ) AS T1");
        }

        private static DbMappingView GetView24()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TAntragsArt
        [CodeFirstDatabaseSchema.TAntragsArt](T1.TAntragsArt_id, T1.TAntragsArt_buchungsartID, T1.TAntragsArt_name, T1.[TAntragsArt.letzte_änderung], T1.TAntragsArt_aktiv, T1.TAntragsArt_vonbisdauererlaubt, T1.TAntragsArt_HalberTagErlaubt, T1.TAntragsArt_GanzerTagErlaubt, T1.TAntragsArt_IndividuelleProzentzahlErlaubt, T1.TAntragsArt_NurAnTagenMitSollzeit, T1.TAntragsArt_StellvertreterZulassen)
    FROM (
        SELECT 
            T.ID AS TAntragsArt_id, 
            T.buchungsartID AS TAntragsArt_buchungsartID, 
            T.Name AS TAntragsArt_name, 
            T.LetzteAenderung AS [TAntragsArt.letzte_änderung], 
            T.aktivbyte AS TAntragsArt_aktiv, 
            T.vonbisdauererlaubtbyte AS TAntragsArt_vonbisdauererlaubt, 
            T.HalberTagErlaubt AS TAntragsArt_HalberTagErlaubt, 
            T.GanzerTagErlaubt AS TAntragsArt_GanzerTagErlaubt, 
            T.IndividuelleProzentzahlErlaubt AS TAntragsArt_IndividuelleProzentzahlErlaubt, 
            T.NurAnTagenMitSollzeit AS TAntragsArt_NurAnTagenMitSollzeit, 
            T.StellvertreterZulassen AS TAntragsArt_StellvertreterZulassen, 
            True AS _from0
        FROM TSZDB.tAntragsArt AS T
    ) AS T1");
        }

        private static DbMappingView GetView25()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TLohnart
        [CodeFirstDatabaseSchema.TLohnart](T1.TLohnart_ID, T1.TLohnart_Beschreibung, T1.TLohnart_Nummer, T1.TLohnart_Aktiv, T1.[TLohnart_LetzteÄnderung])
    FROM (
        SELECT 
            T.Id AS TLohnart_ID, 
            T.Beschreibung AS TLohnart_Beschreibung, 
            T.Nummer AS TLohnart_Nummer, 
            T.Aktiv AS TLohnart_Aktiv, 
            T.LetzteAenderung AS [TLohnart_LetzteÄnderung], 
            True AS _from0
        FROM TSZDB.tLohnarten AS T
    ) AS T1");
        }

        private static DbMappingView GetView26()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TFehlerArt
        [CodeFirstDatabaseSchema.TFehlerArt](T1.TFehlerArt_ID, T1.TFehlerArt_Beschreibung, T1.[TFehlerArt.letzte_änderung])
    FROM (
        SELECT 
            T.Id AS TFehlerArt_ID, 
            T.Beschreibung AS TFehlerArt_Beschreibung, 
            T.LetzteAenderung AS [TFehlerArt.letzte_änderung], 
            True AS _from0
        FROM TSZDB.tFehlerArt AS T
    ) AS T1");
        }

        private static DbMappingView GetView27()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBenutzerTOrgEinheit
        [CodeFirstDatabaseSchema.TBenutzerTOrgEinheit](T1.TBenutzerTOrgEinheit_BenutzerID, T1.TBenutzerTOrgEinheit_OrgEinheitID)
    FROM (
        SELECT 
            Key(T.TBenutzer_WeitereOrgEinheiten_Source).IDDB AS TBenutzerTOrgEinheit_BenutzerID, 
            Key(T.TBenutzer_WeitereOrgEinheiten_Target).Id AS TBenutzerTOrgEinheit_OrgEinheitID, 
            True AS _from0
        FROM TSZDB.TBenutzer_WeitereOrgEinheiten AS T
    ) AS T1");
        }

        private static DbMappingView GetView28()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tAbschluss
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TAbschluss](T1.TAbschluss_Id, T1.TAbschluss_Name, T1.TAbschluss_Datum, T1.TAbschluss_BenutzerID, T1.TAbschluss_SaldoGleitzeit, T1.TAbschluss_SaldoZK3, T1.TAbschluss_SaldoZK4, T1.TAbschluss_SaldoZK5, T1.TAbschluss_SaldoZK6, T1.TAbschluss_SaldoZK7, T1.TAbschluss_SummeFerienbezug, T1.TAbschluss_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TAbschluss_Id, 
            T.Name AS TAbschluss_Name, 
            T.Datum AS TAbschluss_Datum, 
            T.BenutzerID AS TAbschluss_BenutzerID, 
            T.SaldoGleitzeit AS TAbschluss_SaldoGleitzeit, 
            T.SaldoZK3 AS TAbschluss_SaldoZK3, 
            T.SaldoZK4 AS TAbschluss_SaldoZK4, 
            T.SaldoZK5 AS TAbschluss_SaldoZK5, 
            T.SaldoZK6 AS TAbschluss_SaldoZK6, 
            T.SaldoZK7 AS TAbschluss_SaldoZK7, 
            T.SummeFerienbezug AS TAbschluss_SummeFerienbezug, 
            T.[LetzteÄnderung] AS TAbschluss_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TAbschluss AS T
    ) AS T1");
        }

        private static DbMappingView GetView29()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tBuchung
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung](T1.TBuchung_Id, T1.TBuchung_DatumDB, T1.TBuchung_Kommt, T1.TBuchung_Geht, T1.TBuchung_Dauer, T1.TBuchung_Erstellt, T1.TBuchung_BenutzerID, T1.TBuchung_FehlerArtID, T1.TBuchung_BuchungsArtID, T1.TBuchung_AbschlussID, T1.TBuchung_FehlerKommentar, T1.TBuchung_FehlerQuittiertAm, T1.[TBuchung_LetzteÄnderung], T1.[TBuchung_GelöschtDB], T1.TBuchung_AntragsID, T1.[TBuchung.visiert_durch], T1.[TBuchung.visierungs_status], T1.TBuchung_ArbeitsschrittID, T1.TBuchung_AuftragID, T1.TBuchung_KostenstelleID)
    FROM (
        SELECT 
            T.ID AS TBuchung_Id, 
            T.Datum AS TBuchung_DatumDB, 
            T.Kommt AS TBuchung_Kommt, 
            T.Geht AS TBuchung_Geht, 
            T.Dauer AS TBuchung_Dauer, 
            T.Erstellt AS TBuchung_Erstellt, 
            T.BenutzerID AS TBuchung_BenutzerID, 
            T.FehlerArtID AS TBuchung_FehlerArtID, 
            T.BuchungsArtID AS TBuchung_BuchungsArtID, 
            T.AbschlussID AS TBuchung_AbschlussID, 
            T.FehlerKommentar AS TBuchung_FehlerKommentar, 
            T.FehlerQuittiertAm AS TBuchung_FehlerQuittiertAm, 
            T.[LetzteÄnderung] AS [TBuchung_LetzteÄnderung], 
            T.[Gelöscht] AS [TBuchung_GelöschtDB], 
            T.AntragsID AS TBuchung_AntragsID, 
            T.visiert_durch AS [TBuchung.visiert_durch], 
            T.visierungs_status AS [TBuchung.visierungs_status], 
            T.ArbeitsschrittID AS TBuchung_ArbeitsschrittID, 
            T.AuftragID AS TBuchung_AuftragID, 
            T.KostenstelleID AS TBuchung_KostenstelleID, 
            True AS _from0
        FROM CodeFirstDatabase.TBuchung AS T
    ) AS T1");
        }

        private static DbMappingView GetView30()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tAntrag
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TAntrag](T1.TAntrag_ID, T1.TAntrag_ArtID, T1.TAntrag_MitarbeiterID, T1.TAntrag_entschiedendurchID, T1.TAntrag_Beschreibung, T1.TAntrag_Bis, T1.[TAntrag_Begründung], T1.TAntrag_Von, T1.TAntrag_statusInt, T1.TAntrag_LetzteAenderung, T1.TAntrag_Dauer, T1.TAntrag_UhrzeitBis, T1.TAntrag_UhrzeitVon, T1.TAntrag_daueroptionInt, T1.TAntrag_Antragsdatum, T1.TAntrag_MailVersandAntragsteller, T1.TAntrag_MailVersandBewilliger, T1.TAntrag_StellvertretungID)
    FROM (
        SELECT 
            T.id AS TAntrag_ID, 
            T.ArtID AS TAntrag_ArtID, 
            T.MitarbeiterID AS TAntrag_MitarbeiterID, 
            T.entschiedendurchID AS TAntrag_entschiedendurchID, 
            T.beschreibung AS TAntrag_Beschreibung, 
            T.bis AS TAntrag_Bis, 
            T.[begründung] AS [TAntrag_Begründung], 
            T.von AS TAntrag_Von, 
            T.status AS TAntrag_statusInt, 
            T.[letzte_änderung] AS TAntrag_LetzteAenderung, 
            T.dauer AS TAntrag_Dauer, 
            T.uhrzeitbis AS TAntrag_UhrzeitBis, 
            T.uhrzeitvon AS TAntrag_UhrzeitVon, 
            T.daueroption AS TAntrag_daueroptionInt, 
            T.antragsdatum AS TAntrag_Antragsdatum, 
            T.mailversandantragsteller AS TAntrag_MailVersandAntragsteller, 
            T.mailversandbewilliger AS TAntrag_MailVersandBewilliger, 
            T.StellvertretungID AS TAntrag_StellvertretungID, 
            True AS _from0
        FROM CodeFirstDatabase.TAntrag AS T
    ) AS T1");
        }

        private static DbMappingView GetView31()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tBenutzer
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer](T1.TBenutzer_IDDB, T1.TBenutzer_mTelefonDirekt, T1.TBenutzer_mTelefonIntern, T1.TBenutzer_mTelefonPrivat, T1.TBenutzer_mTelefonMobil, T1.TBenutzer_mAdresse, T1.TBenutzer_mNotizen, T1.TBenutzer_mEMailPrivat, T1.TBenutzer_mPrivateMailVerwenden, T1.TBenutzer_mGeburtsdatum, T1.TBenutzer_mAHVNummer, T1.TBenutzer_mMailVersand, T1.TBenutzer_mStartDatum, T1.TBenutzer_OrgEinheitID, T1.TBenutzer_VornameDB, T1.TBenutzer_NachnameDB, T1.TBenutzer_PersonalNummerDB, T1.TBenutzer_WebBenutzerName, T1.TBenutzer_WebPasswort, T1.[TBenutzer_GeräteBenutzerNr], T1.[TBenutzer_GerätePasswort], T1.[TBenutzer_GeräteKartenNr], T1.TBenutzer_AktivDB, T1.TBenutzer_AustrittsDatumDB, T1.TBenutzer_AuthentifizierungsmodusDB, T1.[TBenutzer_LetzteÄnderung], T1.TBenutzer_LetzteModifikationDB, T1.TBenutzer_BerechtigungIDDB, T1.TBenutzer_PruefpunktDB, T1.TBenutzer_fingerabdruck1v2006DB, T1.TBenutzer_fingerabdruck2v2006DB, T1.TBenutzer_fingerabdruck1v2007DB, T1.TBenutzer_fingerabdruck2v2007DB, T1.TBenutzer_tempwebkey, T1.TBenutzer_KostenstellenIDDB, T1.TBenutzer_emailadresseDB, T1.TBenutzer_Funktion, T1.TBenutzer_inanwesenheitsuebersichtausblendenByte, T1.TBenutzer_PlanAbschluss, T1.TBenutzer_ExchangeKalenderAbgleichenDB, T1.TBenutzer_ExchangeAllgKalenderAbgleichenDB, T1.TBenutzer_SortierungDB, T1.TBenutzer_RowVersion)
    FROM (
        SELECT 
            T.ID AS TBenutzer_IDDB, 
            T.mTelefonDirekt AS TBenutzer_mTelefonDirekt, 
            T.mTelefonIntern AS TBenutzer_mTelefonIntern, 
            T.mTelefonPrivat AS TBenutzer_mTelefonPrivat, 
            T.mTelefonMobil AS TBenutzer_mTelefonMobil, 
            T.mAdresse AS TBenutzer_mAdresse, 
            T.mNotizen AS TBenutzer_mNotizen, 
            T.mEMailPrivat AS TBenutzer_mEMailPrivat, 
            T.mPrivateMailVerwenden AS TBenutzer_mPrivateMailVerwenden, 
            T.mGeburtsdatum AS TBenutzer_mGeburtsdatum, 
            T.mAHVNummer AS TBenutzer_mAHVNummer, 
            T.MailVersand AS TBenutzer_mMailVersand, 
            T.mStartDatum AS TBenutzer_mStartDatum, 
            T.OrgEinheitID AS TBenutzer_OrgEinheitID, 
            T.Vorname AS TBenutzer_VornameDB, 
            T.Nachname AS TBenutzer_NachnameDB, 
            T.PersonalNummer AS TBenutzer_PersonalNummerDB, 
            T.WebBenutzerName AS TBenutzer_WebBenutzerName, 
            T.WebPasswort AS TBenutzer_WebPasswort, 
            T.[GeräteBenutzerNr] AS [TBenutzer_GeräteBenutzerNr], 
            T.[GerätePasswort] AS [TBenutzer_GerätePasswort], 
            T.[GeräteKartenNr] AS [TBenutzer_GeräteKartenNr], 
            T.Aktiv AS TBenutzer_AktivDB, 
            T.AustrittsDatum AS TBenutzer_AustrittsDatumDB, 
            T.Authentifizierungsmodus AS TBenutzer_AuthentifizierungsmodusDB, 
            T.[LetzteÄnderung] AS [TBenutzer_LetzteÄnderung], 
            T.LetzteModifikation AS TBenutzer_LetzteModifikationDB, 
            T.BerechtigungID AS TBenutzer_BerechtigungIDDB, 
            T.Pruefpunkt AS TBenutzer_PruefpunktDB, 
            T.fingerabdruck1v2006 AS TBenutzer_fingerabdruck1v2006DB, 
            T.fingerabdruck2v2006 AS TBenutzer_fingerabdruck2v2006DB, 
            T.fingerabdruck1v2007 AS TBenutzer_fingerabdruck1v2007DB, 
            T.fingerabdruck2v2007 AS TBenutzer_fingerabdruck2v2007DB, 
            T.tempwebkey AS TBenutzer_tempwebkey, 
            T.KostenstellenID AS TBenutzer_KostenstellenIDDB, 
            T.emailadresse AS TBenutzer_emailadresseDB, 
            T.Funktion AS TBenutzer_Funktion, 
            T.inanwesenheitsuebersichtausblenden AS TBenutzer_inanwesenheitsuebersichtausblendenByte, 
            T.PlanAbschluss AS TBenutzer_PlanAbschluss, 
            T.ExchangeKalenderAbgleichen AS TBenutzer_ExchangeKalenderAbgleichenDB, 
            T.ExchangeAllgKalenderAbgleichen AS TBenutzer_ExchangeAllgKalenderAbgleichenDB, 
            T.Sortierung AS TBenutzer_SortierungDB, 
            T.RowVersion AS TBenutzer_RowVersion, 
            True AS _from0
        FROM CodeFirstDatabase.TBenutzer AS T
    ) AS T1");
        }

        private static DbMappingView GetView32()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBenutzerPassbild
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzerPassbild](T1.TBenutzerPassbild_IDDB, T1.TBenutzerPassbild_passbildBytes)
    FROM (
        SELECT 
            T.ID AS TBenutzerPassbild_IDDB, 
            T.passbild AS TBenutzerPassbild_passbildBytes, 
            True AS _from0
        FROM CodeFirstDatabase.TBenutzer AS T
    ) AS T1");
        }

        private static DbMappingView GetView33()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tBenutzerArbeitszeitModell
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzerArbeitszeitModell](T1.TBenutzerArbeitszeitModell_Id, T1.TBenutzerArbeitszeitModell_Name, T1.TBenutzerArbeitszeitModell_BenutzerID, T1.TBenutzerArbeitszeitModell_FeiertagsKalenderID, T1.TBenutzerArbeitszeitModell_GueltigAb, T1.TBenutzerArbeitszeitModell_AnzUrlaubstage, T1.TBenutzerArbeitszeitModell_AnzMinutenProUrlaubstag, T1.TBenutzerArbeitszeitModell_LetzteAenderung, T1.TBenutzerArbeitszeitModell_ProgrammMontagID, T1.TBenutzerArbeitszeitModell_ProgrammDienstagID, T1.TBenutzerArbeitszeitModell_ProgrammMittwochID, T1.TBenutzerArbeitszeitModell_ProgrammDonnerstagID, T1.TBenutzerArbeitszeitModell_ProgrammFreitagID, T1.TBenutzerArbeitszeitModell_ProgrammSamstagID, T1.TBenutzerArbeitszeitModell_ProgrammSonntagID, T1.TBenutzerArbeitszeitModell_ProgrammWoche, T1.TBenutzerArbeitszeitModell_AZRegelFeiertagID, T1.TBenutzerArbeitszeitModell_AZRegelMonatID)
    FROM (
        SELECT 
            T.ID AS TBenutzerArbeitszeitModell_Id, 
            T.Name AS TBenutzerArbeitszeitModell_Name, 
            T.BenutzerID AS TBenutzerArbeitszeitModell_BenutzerID, 
            T.FeiertagsKalenderID AS TBenutzerArbeitszeitModell_FeiertagsKalenderID, 
            T.[GültigAb] AS TBenutzerArbeitszeitModell_GueltigAb, 
            T.AnzUrlaubstage AS TBenutzerArbeitszeitModell_AnzUrlaubstage, 
            T.AnzMinutenProUrlaubstag AS TBenutzerArbeitszeitModell_AnzMinutenProUrlaubstag, 
            T.[LetzteÄnderung] AS TBenutzerArbeitszeitModell_LetzteAenderung, 
            T.ProgrammMontag AS TBenutzerArbeitszeitModell_ProgrammMontagID, 
            T.ProgrammDienstag AS TBenutzerArbeitszeitModell_ProgrammDienstagID, 
            T.ProgrammMittwoch AS TBenutzerArbeitszeitModell_ProgrammMittwochID, 
            T.ProgrammDonnerstag AS TBenutzerArbeitszeitModell_ProgrammDonnerstagID, 
            T.ProgrammFreitag AS TBenutzerArbeitszeitModell_ProgrammFreitagID, 
            T.ProgrammSamstag AS TBenutzerArbeitszeitModell_ProgrammSamstagID, 
            T.ProgrammSonntag AS TBenutzerArbeitszeitModell_ProgrammSonntagID, 
            T.ProgrammWoche AS TBenutzerArbeitszeitModell_ProgrammWoche, 
            T.AZRegelFeiertagID AS TBenutzerArbeitszeitModell_AZRegelFeiertagID, 
            T.AZRegelMonatID AS TBenutzerArbeitszeitModell_AZRegelMonatID, 
            True AS _from0
        FROM CodeFirstDatabase.TBenutzerArbeitszeitModell AS T
    ) AS T1");
        }

        private static DbMappingView GetView34()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tTagesprogramm
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm](T1.TTagesprogramm_Id, T1.TTagesprogramm_Name, T1.TTagesprogramm_TPParameter, T1.TTagesprogramm_LetzteAenderung, T1.TTagesprogramm_aktivDB)
    FROM (
        SELECT 
            T.ID AS TTagesprogramm_Id, 
            T.Name AS TTagesprogramm_Name, 
            T.TPParameter AS TTagesprogramm_TPParameter, 
            T.[LetzteÄnderung] AS TTagesprogramm_LetzteAenderung, 
            T.aktiv AS TTagesprogramm_aktivDB, 
            True AS _from0
        FROM CodeFirstDatabase.TTagesprogramm AS T
    ) AS T1");
        }

        private static DbMappingView GetView35()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tPlantagStamm
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TPlantagStamm](T1.TPlantagStamm_id, T1.TPlantagStamm_Bezeichnung, T1.[TPlantagStamm_Kürzel], T1.TPlantagStamm_aktivDB, T1.TPlantagStamm_FarbCode, T1.TPlantagStamm_LetzteAenderung, T1.TPlantagStamm_PlanSollzeitBeiMehrfachbuchungVerwenden, T1.TPlantagStamm_PlanSollzeit, T1.TPlantagStamm_OrgEinheitID, T1.TPlantagStamm_TagesAZRegelID)
    FROM (
        SELECT 
            T.id AS TPlantagStamm_id, 
            T.Bezeichnung AS TPlantagStamm_Bezeichnung, 
            T.Kuerzel AS [TPlantagStamm_Kürzel], 
            T.aktiv AS TPlantagStamm_aktivDB, 
            T.FarbCode AS TPlantagStamm_FarbCode, 
            T.[LetzteÄnderung] AS TPlantagStamm_LetzteAenderung, 
            T.PlanSollzeitBeiMehrfachbuchungVerwenden AS TPlantagStamm_PlanSollzeitBeiMehrfachbuchungVerwenden, 
            T.PlanSollzeit AS TPlantagStamm_PlanSollzeit, 
            T.OrgEinheitID AS TPlantagStamm_OrgEinheitID, 
            T.TagesAZRegelID AS TPlantagStamm_TagesAZRegelID, 
            True AS _from0
        FROM CodeFirstDatabase.TPlantagStamm AS T
    ) AS T1");
        }

        private static DbMappingView GetView36()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tOrgEinheit
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit](T1.TOrgEinheit_Id, T1.TOrgEinheit_Name, T1.TOrgEinheit_VaterOrgEinheitID, T1.TOrgEinheit_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TOrgEinheit_Id, 
            T.Name AS TOrgEinheit_Name, 
            T.VaterOrgEinheitID AS TOrgEinheit_VaterOrgEinheitID, 
            T.[LetzteÄnderung] AS TOrgEinheit_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TOrgEinheit AS T
    ) AS T1");
        }

        private static DbMappingView GetView37()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tPlantag
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TPlantag](T1.TPlantag_id, T1.TPlantag_Datum, T1.TPlantag_BenutzerID, T1.TPlantag_PlantagStammID, T1.TPlantag_Kommentar, T1.TPlantag_LetzteAenderung, T1.[TPlantag_PlanSollzeitÜbersteuert])
    FROM (
        SELECT 
            T.id AS TPlantag_id, 
            T.Datum AS TPlantag_Datum, 
            T.BenutzerID AS TPlantag_BenutzerID, 
            T.PlantagStammID AS TPlantag_PlantagStammID, 
            T.Kommentar AS TPlantag_Kommentar, 
            T.[LetzteÄnderung] AS TPlantag_LetzteAenderung, 
            T.[PlanSollzeitÜbersteuert] AS [TPlantag_PlanSollzeitÜbersteuert], 
            True AS _from0
        FROM CodeFirstDatabase.TPlantag AS T
    ) AS T1");
        }

        private static DbMappingView GetView38()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tAZRegelMonat
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TAZRegelMonat](T1.TAZRegelMonat_Id, T1.TAZRegelMonat_LetzteAenderung, T1.TAZRegelMonat_Name, T1.TAZRegelMonat_Parameter)
    FROM (
        SELECT 
            T.id AS TAZRegelMonat_Id, 
            T.[LetzteÄnderung] AS TAZRegelMonat_LetzteAenderung, 
            T.nme AS TAZRegelMonat_Name, 
            T.parameter AS TAZRegelMonat_Parameter, 
            True AS _from0
        FROM CodeFirstDatabase.TAZRegelMonat AS T
    ) AS T1");
        }

        private static DbMappingView GetView39()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tFeiertagsKalender
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TFeiertagsKalender](T1.TFeiertagsKalender_Id, T1.TFeiertagsKalender_Name, T1.TFeiertagsKalender_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TFeiertagsKalender_Id, 
            T.Name AS TFeiertagsKalender_Name, 
            T.[LetzteÄnderung] AS TFeiertagsKalender_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TFeiertagsKalender AS T
    ) AS T1");
        }

        private static DbMappingView GetView40()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tFeiertag
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TFeiertag](T1.TFeiertag_Id, T1.TFeiertag_FeiertagsKalenderID, T1.TFeiertag_Name, T1.TFeiertag_Datum, T1.TFeiertag_DatumVariabel, T1.TFeiertag_Parameter, T1.TFeiertag_LetzteAenderung, T1.TFeiertag_ProzBezahlt, T1.TFeiertag_ProzBezahltVortag)
    FROM (
        SELECT 
            T.ID AS TFeiertag_Id, 
            T.FeiertagsKalenderID AS TFeiertag_FeiertagsKalenderID, 
            T.Name AS TFeiertag_Name, 
            T.Datum AS TFeiertag_Datum, 
            T.DatumVariabel AS TFeiertag_DatumVariabel, 
            T.Parameter AS TFeiertag_Parameter, 
            T.[LetzteÄnderung] AS TFeiertag_LetzteAenderung, 
            T.ProzBezahlt AS TFeiertag_ProzBezahlt, 
            T.ProzBezahltVortag AS TFeiertag_ProzBezahltVortag, 
            True AS _from0
        FROM CodeFirstDatabase.TFeiertag AS T
    ) AS T1");
        }

        private static DbMappingView GetView41()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tWochenprogramm
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TWochenprogramm](T1.TWochenprogramm_Id, T1.TWochenprogramm_Name, T1.TWochenprogramm_WPParameter, T1.TWochenprogramm_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TWochenprogramm_Id, 
            T.Name AS TWochenprogramm_Name, 
            T.WPParameter AS TWochenprogramm_WPParameter, 
            T.[LetzteÄnderung] AS TWochenprogramm_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TWochenprogramm AS T
    ) AS T1");
        }

        private static DbMappingView GetView42()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tStellvertretung
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung](T1.TStellvertretung_ID, T1.TStellvertretung_ZuVertretenderMitarbeiterID, T1.TStellvertretung_StellvertretenderMitarbeiterID, T1.TStellvertretung_Von, T1.TStellvertretung_Bis, T1.TStellvertretung_Beschreibung, T1.TStellvertretung_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TStellvertretung_ID, 
            T.ZuVertretenderMitarbeiterID AS TStellvertretung_ZuVertretenderMitarbeiterID, 
            T.StellvertretenderMitarbeiterID AS TStellvertretung_StellvertretenderMitarbeiterID, 
            T.Von AS TStellvertretung_Von, 
            T.Bis AS TStellvertretung_Bis, 
            T.Beschreibung AS TStellvertretung_Beschreibung, 
            T.LetzteAenderung AS TStellvertretung_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TStellvertretung AS T
    ) AS T1");
        }

        private static DbMappingView GetView43()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tBerechtigung
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBerechtigung](T1.TBerechtigung_Id, T1.TBerechtigung_Name, T1.TBerechtigung_Zugriffsrechte, T1.TBerechtigung_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TBerechtigung_Id, 
            T.Name AS TBerechtigung_Name, 
            T.Zugriffsrechte AS TBerechtigung_Zugriffsrechte, 
            T.[LetzteÄnderung] AS TBerechtigung_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TBerechtigung AS T
    ) AS T1");
        }

        private static DbMappingView GetView44()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tKostenstelle
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle](T1.TKostenstelle_Id, T1.TKostenstelle_AktivDB, T1.TKostenstelle_Bezeichnung, T1.TKostenstelle_LetzteAenderung, T1.TKostenstelle_Nummer)
    FROM (
        SELECT 
            T.ID AS TKostenstelle_Id, 
            T.Aktiv AS TKostenstelle_AktivDB, 
            T.Bezeichnung AS TKostenstelle_Bezeichnung, 
            T.[LetzteÄnderung] AS TKostenstelle_LetzteAenderung, 
            T.Nummer AS TKostenstelle_Nummer, 
            True AS _from0
        FROM CodeFirstDatabase.TKostenstelle AS T
    ) AS T1");
        }

        private static DbMappingView GetView45()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tGerät
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TGerät](T1.[TGerät_Id], T1.[TGerät_GeraeteTyp], T1.[TGerät_IdentifikationDB], T1.[TGerät_Beschreibung], T1.[TGerät_LetzterAbgleichDB], T1.[TGerät_Lautstaerke], T1.[TGerät_AdminPasswort], T1.[TGerät_LetzteAenderung], T1.[TGerät_LetzteModifikation], T1.[TGerät_Schliesszeit], T1.[TGerät_mTCPAdresse], T1.[TGerät_TCPPort], T1.[TGerät_TCPVerbindungStehenLassen], T1.[TGerät_StandardFunktion], T1.[TGerät_FirmwareVersion], T1.[TGerät_WiegandModus], T1.[TGerät_WillkommensText], T1.[TGerät_AbgleichIntervall], T1.[TGerät_ausblendenDB], T1.[TGerät_Serienummer], T1.[TGerät_FPPraezision], T1.[TGerät_kostenstelleID], T1.[TGerät_Zeitschema], T1.[TGerät_KABABCommBookingFileName], T1.[TGerät_KABABCommStammsatzFileName], T1.[TGerät_KABAKartenNummerTyp], T1.[TGerät_SaldoAnzeigeOrgeinheitenIDSerialisiert], T1.[TGerät_StempelfunktionenIDSerialisiert])
    FROM (
        SELECT 
            T.ID AS [TGerät_Id], 
            T.[GeräteTyp] AS [TGerät_GeraeteTyp], 
            T.Identifikation AS [TGerät_IdentifikationDB], 
            T.Beschreibung AS [TGerät_Beschreibung], 
            T.LetzterAbgleich AS [TGerät_LetzterAbgleichDB], 
            T.[Lautstärke] AS [TGerät_Lautstaerke], 
            T.AdminPasswort AS [TGerät_AdminPasswort], 
            T.[LetzteÄnderung] AS [TGerät_LetzteAenderung], 
            T.LetzteModifikation AS [TGerät_LetzteModifikation], 
            T.Schliesszeit AS [TGerät_Schliesszeit], 
            T.TCPAdresse AS [TGerät_mTCPAdresse], 
            T.TCPPort AS [TGerät_TCPPort], 
            T.TCPVerbindungStehenLassen AS [TGerät_TCPVerbindungStehenLassen], 
            T.StandardFunktion AS [TGerät_StandardFunktion], 
            T.FirmwareVersion AS [TGerät_FirmwareVersion], 
            T.WiegandModus AS [TGerät_WiegandModus], 
            T.WillkommensText AS [TGerät_WillkommensText], 
            T.abgleichintervall AS [TGerät_AbgleichIntervall], 
            T.ausblenden AS [TGerät_ausblendenDB], 
            T.Serienummer AS [TGerät_Serienummer], 
            T.FPPraezision AS [TGerät_FPPraezision], 
            T.kostenstelleID AS [TGerät_kostenstelleID], 
            T.Zeitschema AS [TGerät_Zeitschema], 
            T.KABABCommBookingFileName AS [TGerät_KABABCommBookingFileName], 
            T.KABABCommStammsatzFileName AS [TGerät_KABABCommStammsatzFileName], 
            T.KABAKartenNummerTyp AS [TGerät_KABAKartenNummerTyp], 
            T.SaldoAnzeigeOrgeinheitenIDSerialisiert AS [TGerät_SaldoAnzeigeOrgeinheitenIDSerialisiert], 
            T.StempelfunktionenIDSerialisiert AS [TGerät_StempelfunktionenIDSerialisiert], 
            True AS _from0
        FROM CodeFirstDatabase.[TGerät] AS T
    ) AS T1");
        }

        private static DbMappingView GetView46()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tZeiteintrag
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TZeiteintrag](T1.TZeiteintrag_Id, T1.TZeiteintrag_Zeitpunkt, T1.TZeiteintrag_FunktionDB, T1.[TZeiteintrag_GerätID], T1.TZeiteintrag_BenutzerID, T1.TZeiteintrag_BuchungsID, T1.TZeiteintrag_ArbeitsschrittID, T1.TZeiteintrag_AuftragID, T1.TZeiteintrag_KostenstelleID, T1.TZeiteintrag_TerminalInfo, T1.TZeiteintrag_Kommentar, T1.TZeiteintrag_Geodaten, T1.TZeiteintrag_GeoDatenAdresse)
    FROM (
        SELECT 
            T.ID AS TZeiteintrag_Id, 
            T.Zeitpunkt AS TZeiteintrag_Zeitpunkt, 
            T.Funktion AS TZeiteintrag_FunktionDB, 
            T.[GerätID] AS [TZeiteintrag_GerätID], 
            T.BenutzerID AS TZeiteintrag_BenutzerID, 
            T.BuchungsID AS TZeiteintrag_BuchungsID, 
            T.ArbeitsschrittID AS TZeiteintrag_ArbeitsschrittID, 
            T.AuftragID AS TZeiteintrag_AuftragID, 
            T.KostenstelleID AS TZeiteintrag_KostenstelleID, 
            T.terminalinfo AS TZeiteintrag_TerminalInfo, 
            T.Kommentar AS TZeiteintrag_Kommentar, 
            T.Geodaten AS TZeiteintrag_Geodaten, 
            T.GeoDatenAdresse AS TZeiteintrag_GeoDatenAdresse, 
            True AS _from0
        FROM CodeFirstDatabase.TZeiteintrag AS T
    ) AS T1");
        }

        private static DbMappingView GetView47()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tStempelFunktion
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TStempelFunktion](T1.TStempelFunktion_FunktionsNummer, T1.TStempelFunktion_BezeichnungDB, T1.TStempelFunktion_buchungsartID, T1.TStempelFunktion_LetzteAenderung, T1.TStempelFunktion_verhaltenDB, T1.TStempelFunktion_iconbytes, T1.TStempelFunktion_ArbeitsschrittID, T1.TStempelFunktion_AuftragID, T1.TStempelFunktion_KostenstelleID, T1.TStempelFunktion_IconModifiziertAm, T1.TStempelFunktion_aktiv, T1.TStempelFunktion_AuftragZwingend, T1.TStempelFunktion_ArbeitsschrittZwingend)
    FROM (
        SELECT 
            T.funktionsnummer AS TStempelFunktion_FunktionsNummer, 
            T.bezeichnung AS TStempelFunktion_BezeichnungDB, 
            T.buchungsartID AS TStempelFunktion_buchungsartID, 
            T.letzteaenderung AS TStempelFunktion_LetzteAenderung, 
            T.verhalten AS TStempelFunktion_verhaltenDB, 
            T.iconbytes AS TStempelFunktion_iconbytes, 
            T.ArbeitsschrittID AS TStempelFunktion_ArbeitsschrittID, 
            T.AuftragID AS TStempelFunktion_AuftragID, 
            T.KostenstelleID AS TStempelFunktion_KostenstelleID, 
            T.IconModifiziertAm AS TStempelFunktion_IconModifiziertAm, 
            T.aktiv AS TStempelFunktion_aktiv, 
            T.AuftragZwingend AS TStempelFunktion_AuftragZwingend, 
            T.ArbeitsschrittZwingend AS TStempelFunktion_ArbeitsschrittZwingend, 
            True AS _from0
        FROM CodeFirstDatabase.TStempelFunktion AS T
    ) AS T1");
        }

        private static DbMappingView GetView48()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tArbeitsschritt
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TArbeitsschritt](T1.TArbeitsschritt_Id, T1.TArbeitsschritt_AktivByte, T1.TArbeitsschritt_Bezeichnung, T1.TArbeitsschritt_LetzteAenderung, T1.TArbeitsschritt_Nummer, T1.TArbeitsschritt_OrgeinheitenIDSerialisiert)
    FROM (
        SELECT 
            T.ID AS TArbeitsschritt_Id, 
            T.Aktiv AS TArbeitsschritt_AktivByte, 
            T.Bezeichnung AS TArbeitsschritt_Bezeichnung, 
            T.[LetzteÄnderung] AS TArbeitsschritt_LetzteAenderung, 
            T.Nummer AS TArbeitsschritt_Nummer, 
            T.OrgeinheitenIDSerialisiert AS TArbeitsschritt_OrgeinheitenIDSerialisiert, 
            True AS _from0
        FROM CodeFirstDatabase.TArbeitsschritt AS T
    ) AS T1");
        }

        private static DbMappingView GetView49()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tAuftrag
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TAuftrag](T1.TAuftrag_Id, T1.TAuftrag_AktivByte, T1.TAuftrag_Auftragsnummer, T1.TAuftrag_Bezeichnung, T1.TAuftrag_Bemerkungen, T1.TAuftrag_LetzteAenderung, T1.TAuftrag_Zeitvorgabe, T1.TAuftrag_OrgeinheitenIDSerialisiert)
    FROM (
        SELECT 
            T.ID AS TAuftrag_Id, 
            T.Aktiv AS TAuftrag_AktivByte, 
            T.Auftragsnummer AS TAuftrag_Auftragsnummer, 
            T.Bezeichnung AS TAuftrag_Bezeichnung, 
            T.Bemerkungen AS TAuftrag_Bemerkungen, 
            T.[LetzteÄnderung] AS TAuftrag_LetzteAenderung, 
            T.Zeitvorgabe AS TAuftrag_Zeitvorgabe, 
            T.OrgeinheitenIDSerialisiert AS TAuftrag_OrgeinheitenIDSerialisiert, 
            True AS _from0
        FROM CodeFirstDatabase.TAuftrag AS T
    ) AS T1");
        }

        private static DbMappingView GetView50()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tBuchungsArt
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungsArt](T1.TBuchungsArt_Id, T1.TBuchungsArt_Name, T1.TBuchungsArt_AnteilProz, T1.TBuchungsArt_SystemEintrag, T1.TBuchungsArt_LetzteAenderung, T1.TBuchungsArt_GleitzeitFaktor, T1.TBuchungsArt_ZK3Faktor, T1.TBuchungsArt_ZK4Faktor, T1.TBuchungsArt_ZK5Faktor, T1.TBuchungsArt_ZK6Faktor, T1.TBuchungsArt_ZK7Faktor, T1.TBuchungsArt_FerienFaktor, T1.TBuchungsArt_kuerzel, T1.TBuchungsArt_sichtbarimwebbyte, T1.TBuchungsArt_OrgeinheitenIDSerialisiert, T1.TBuchungsArt_istzeitbyte, T1.TBuchungsArt_InAnwesenheitUebersichtAnzeigenByte, T1.TBuchungsArt_FarbCode, T1.TBuchungsArt_aktivbyte, T1.TBuchungsArt_LohnartID, T1.TBuchungsArt_mAlsAnwesendAnzeigen)
    FROM (
        SELECT 
            T.ID AS TBuchungsArt_Id, 
            T.Name AS TBuchungsArt_Name, 
            T.AnteilProz AS TBuchungsArt_AnteilProz, 
            T.SystemEintrag AS TBuchungsArt_SystemEintrag, 
            T.[LetzteÄnderung] AS TBuchungsArt_LetzteAenderung, 
            T.GleitzeitFaktor AS TBuchungsArt_GleitzeitFaktor, 
            T.ZK3Faktor AS TBuchungsArt_ZK3Faktor, 
            T.ZK4Faktor AS TBuchungsArt_ZK4Faktor, 
            T.ZK5Faktor AS TBuchungsArt_ZK5Faktor, 
            T.ZK6Faktor AS TBuchungsArt_ZK6Faktor, 
            T.ZK7Faktor AS TBuchungsArt_ZK7Faktor, 
            T.FerienFaktor AS TBuchungsArt_FerienFaktor, 
            T.kuerzel AS TBuchungsArt_kuerzel, 
            T.sichtbarimweb AS TBuchungsArt_sichtbarimwebbyte, 
            T.OrgeinheitenIDSerialisiert AS TBuchungsArt_OrgeinheitenIDSerialisiert, 
            T.IstZeit AS TBuchungsArt_istzeitbyte, 
            T.InAnwesenheitUebersichtAnzeigen AS TBuchungsArt_InAnwesenheitUebersichtAnzeigenByte, 
            T.FarbCode AS TBuchungsArt_FarbCode, 
            T.aktiv AS TBuchungsArt_aktivbyte, 
            T.LohnartID AS TBuchungsArt_LohnartID, 
            T.alsanwesendanzeigen AS TBuchungsArt_mAlsAnwesendAnzeigen, 
            True AS _from0
        FROM CodeFirstDatabase.TBuchungsArt AS T
    ) AS T1");
        }

        private static DbMappingView GetView51()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tAntragsArt
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TAntragsArt](T1.TAntragsArt_ID, T1.TAntragsArt_buchungsartID, T1.TAntragsArt_Name, T1.TAntragsArt_LetzteAenderung, T1.TAntragsArt_aktivbyte, T1.TAntragsArt_vonbisdauererlaubtbyte, T1.TAntragsArt_HalberTagErlaubt, T1.TAntragsArt_GanzerTagErlaubt, T1.TAntragsArt_IndividuelleProzentzahlErlaubt, T1.TAntragsArt_NurAnTagenMitSollzeit, T1.TAntragsArt_StellvertreterZulassen)
    FROM (
        SELECT 
            T.id AS TAntragsArt_ID, 
            T.buchungsartID AS TAntragsArt_buchungsartID, 
            T.name AS TAntragsArt_Name, 
            T.[letzte_änderung] AS TAntragsArt_LetzteAenderung, 
            T.aktiv AS TAntragsArt_aktivbyte, 
            T.vonbisdauererlaubt AS TAntragsArt_vonbisdauererlaubtbyte, 
            T.HalberTagErlaubt AS TAntragsArt_HalberTagErlaubt, 
            T.GanzerTagErlaubt AS TAntragsArt_GanzerTagErlaubt, 
            T.IndividuelleProzentzahlErlaubt AS TAntragsArt_IndividuelleProzentzahlErlaubt, 
            T.NurAnTagenMitSollzeit AS TAntragsArt_NurAnTagenMitSollzeit, 
            T.StellvertreterZulassen AS TAntragsArt_StellvertreterZulassen, 
            True AS _from0
        FROM CodeFirstDatabase.TAntragsArt AS T
    ) AS T1");
        }

        private static DbMappingView GetView52()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tLohnarten
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart](T1.TLohnart_Id, T1.TLohnart_Beschreibung, T1.TLohnart_Nummer, T1.TLohnart_Aktiv, T1.TLohnart_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TLohnart_Id, 
            T.Beschreibung AS TLohnart_Beschreibung, 
            T.Nummer AS TLohnart_Nummer, 
            T.Aktiv AS TLohnart_Aktiv, 
            T.[LetzteÄnderung] AS TLohnart_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TLohnart AS T
    ) AS T1");
        }

        private static DbMappingView GetView53()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tFehlerArt
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TFehlerArt](T1.TFehlerArt_Id, T1.TFehlerArt_Beschreibung, T1.TFehlerArt_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TFehlerArt_Id, 
            T.Beschreibung AS TFehlerArt_Beschreibung, 
            T.[letzte_änderung] AS TFehlerArt_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TFehlerArt AS T
    ) AS T1");
        }

        private static DbMappingView GetView54()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBenutzer_WeitereOrgEinheiten
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer_WeitereOrgEinheiten](T3.[TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Source], T3.[TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Target])
    FROM (
        SELECT -- Constructing TBenutzer_WeitereOrgEinheiten_Source
            CreateRef(TSZDB.tBenutzer, row(T2.[TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Source.IDDB]), [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer]) AS [TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Source], 
            T2.[TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Target]
        FROM (
            SELECT -- Constructing TBenutzer_WeitereOrgEinheiten_Target
                T1.[TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Source.IDDB], 
                CreateRef(TSZDB.tOrgEinheit, row(T1.[TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Target.Id]), [Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit]) AS [TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Target]
            FROM (
                SELECT 
                    T.BenutzerID AS [TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Source.IDDB], 
                    T.OrgEinheitID AS [TBenutzer_WeitereOrgEinheiten.TBenutzer_WeitereOrgEinheiten_Target.Id], 
                    True AS _from0
                FROM CodeFirstDatabase.TBenutzerTOrgEinheit AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }

        private static DbMappingView GetView55()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBuchungSync
        [CodeFirstDatabaseSchema.TBuchungSync](T1.TBuchungSync_Id, T1.TBuchungSync_BuchungsID, T1.TBuchungSync_FeiertagID, T1.TBuchungSync_MitarbeiterID, T1.TBuchungSync_OutlookID, T1.TBuchungSync_Buchungsdatum, T1.TBuchungSync_Kalender, T1.TBuchungSync_PlantagID)
    FROM (
        SELECT 
            T.Id AS TBuchungSync_Id, 
            T.BuchungsID AS TBuchungSync_BuchungsID, 
            T.FeiertagID AS TBuchungSync_FeiertagID, 
            T.MitarbeiterID AS TBuchungSync_MitarbeiterID, 
            T.OutlookID AS TBuchungSync_OutlookID, 
            T.Buchungsdatum AS TBuchungSync_Buchungsdatum, 
            T.Kalender AS TBuchungSync_Kalender, 
            T.PlantagID AS TBuchungSync_PlantagID, 
            True AS _from0
        FROM TSZDB.TBuchungSync AS T
    ) AS T1");
        }

        private static DbMappingView GetView56()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TBuchungSync
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungSync](T1.TBuchungSync_Id, T1.TBuchungSync_BuchungsID, T1.TBuchungSync_FeiertagID, T1.TBuchungSync_MitarbeiterID, T1.TBuchungSync_OutlookID, T1.TBuchungSync_Buchungsdatum, T1.TBuchungSync_Kalender, T1.TBuchungSync_PlantagID)
    FROM (
        SELECT 
            T.Id AS TBuchungSync_Id, 
            T.BuchungsID AS TBuchungSync_BuchungsID, 
            T.FeiertagID AS TBuchungSync_FeiertagID, 
            T.MitarbeiterID AS TBuchungSync_MitarbeiterID, 
            T.OutlookID AS TBuchungSync_OutlookID, 
            T.Buchungsdatum AS TBuchungSync_Buchungsdatum, 
            T.Kalender AS TBuchungSync_Kalender, 
            T.PlantagID AS TBuchungSync_PlantagID, 
            True AS _from0
        FROM CodeFirstDatabase.TBuchungSync AS T
    ) AS T1");
        }

        private static DbMappingView GetView57()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tCookieSchluessel
        [CodeFirstDatabaseSchema.tCookieSchluessel](T1.tCookieSchluessel_ID, T1.tCookieSchluessel_FriendlyName, T1.tCookieSchluessel_XML)
    FROM (
        SELECT 
            T.ID AS tCookieSchluessel_ID, 
            T.FriendlyName AS tCookieSchluessel_FriendlyName, 
            T.XML AS tCookieSchluessel_XML, 
            True AS _from0
        FROM TSZDB.tCookieSchluessel AS T
    ) AS T1");
        }

        private static DbMappingView GetView58()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tCookieSchluessel
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.tCookieSchluessel](T1.tCookieSchluessel_ID, T1.tCookieSchluessel_FriendlyName, T1.tCookieSchluessel_XML)
    FROM (
        SELECT 
            T.ID AS tCookieSchluessel_ID, 
            T.FriendlyName AS tCookieSchluessel_FriendlyName, 
            T.XML AS tCookieSchluessel_XML, 
            True AS _from0
        FROM CodeFirstDatabase.tCookieSchluessel AS T
    ) AS T1");
        }

        private static DbMappingView GetView59()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TSystemeinstellungen
        [CodeFirstDatabaseSchema.TSystemeinstellungen](T1.TSystemeinstellungen_ID, T1.TSystemeinstellungen_SystemEinstellungen, T1.[TSystemeinstellungen_LetzteÄnderung], T1.TSystemeinstellungen_DBVersion)
    FROM (
        SELECT 
            T.ID AS TSystemeinstellungen_ID, 
            T.SystemEinstellungen AS TSystemeinstellungen_SystemEinstellungen, 
            T.LetzteAenderung AS [TSystemeinstellungen_LetzteÄnderung], 
            T.DBVersion AS TSystemeinstellungen_DBVersion, 
            True AS _from0
        FROM TSZDB.tSystemeinstellungen AS T
    ) AS T1");
        }

        private static DbMappingView GetView60()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tSystemeinstellungen
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TSystemeinstellungen](T1.TSystemeinstellungen_ID, T1.TSystemeinstellungen_SystemEinstellungen, T1.TSystemeinstellungen_LetzteAenderung, T1.TSystemeinstellungen_DBVersion)
    FROM (
        SELECT 
            T.ID AS TSystemeinstellungen_ID, 
            T.SystemEinstellungen AS TSystemeinstellungen_SystemEinstellungen, 
            T.[LetzteÄnderung] AS TSystemeinstellungen_LetzteAenderung, 
            T.DBVersion AS TSystemeinstellungen_DBVersion, 
            True AS _from0
        FROM CodeFirstDatabase.TSystemeinstellungen AS T
    ) AS T1");
        }

        private static DbMappingView GetView61()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing TZeitschema
        [CodeFirstDatabaseSchema.TZeitschema](T1.TZeitschema_ID, T1.TZeitschema_Zeitschema, T1.[TZeitschema_LetzteÄnderung])
    FROM (
        SELECT 
            T.ID AS TZeitschema_ID, 
            T.Zeitschema AS TZeitschema_Zeitschema, 
            T.LetzteAenderung AS [TZeitschema_LetzteÄnderung], 
            True AS _from0
        FROM TSZDB.tZeitschema AS T
    ) AS T1");
        }

        private static DbMappingView GetView62()
        {
            return new DbMappingView(@"
    SELECT VALUE -- Constructing tZeitschema
        [Cytanex.TimeSafeZeiterfassung.Common.Daten.TZeitschema](T1.TZeitschema_ID, T1.TZeitschema_Zeitschema, T1.TZeitschema_LetzteAenderung)
    FROM (
        SELECT 
            T.ID AS TZeitschema_ID, 
            T.Zeitschema AS TZeitschema_Zeitschema, 
            T.[LetzteÄnderung] AS TZeitschema_LetzteAenderung, 
            True AS _from0
        FROM CodeFirstDatabase.TZeitschema AS T
    ) AS T1");
        }
    }
}
