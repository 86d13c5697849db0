-- PostgreSQL
-- Resource Datenbank_ErzeugeSystemeinstellungDBVersion (BcTSZDB.PrüfeDBVerbindung runs it before the
-- first EF query): the system settings table carries the column DBVersion that BcDBUpdates compares
-- with the program version. Adds it where an older database lacks it; leaves every other case as it is.
ALTER TABLE IF EXISTS "dbo"."tSystemeinstellungen" ADD COLUMN IF NOT EXISTS "DBVersion" text;
