-- PostgreSQL
-- Resource Datenbank_REINDEX (BcDBUpdates.DBUpdateDurchführen runs it after every update check):
-- index and statistics upkeep of the program's tables. PostgreSQL keeps its indexes balanced itself;
-- what is left to do is refreshing the planner statistics of schema dbo.
ANALYZE "dbo"."tBuchung", "dbo"."tZeiteintrag", "dbo"."tBenutzer", "dbo"."tAbschluss", "dbo"."tAntrag", "dbo"."tPlantag", "dbo"."tBenutzerArbeitszeitModell", "dbo"."tAbgleichEreignis";
