-- PostgreSQL
-- Resource Datenbank_ErzeugeSystemeinstellungDBVersion (BcTSZDB.PrüfeDBVerbindung runs it before the
-- first EF query): the system settings table carries the column DBVersion that BcDBUpdates compares
-- with the program version. Adds it where an older database lacks it; leaves every other case as it is
-- (so the programs' login, which does not own the table, passes it too).
DO $$
BEGIN
  IF EXISTS (SELECT FROM information_schema.tables WHERE table_schema = 'dbo' AND table_name = 'tSystemeinstellungen')
    AND NOT EXISTS (SELECT FROM information_schema.columns WHERE table_schema = 'dbo' AND table_name = 'tSystemeinstellungen' AND column_name = 'DBVersion') THEN
    ALTER TABLE "dbo"."tSystemeinstellungen" ADD COLUMN "DBVersion" text;
  END IF;
END
$$;
