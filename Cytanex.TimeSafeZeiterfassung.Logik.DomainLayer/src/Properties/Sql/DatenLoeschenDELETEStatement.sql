-- PostgreSQL
-- Resource DatenLoeschenDELETEStatement (BcDatenLöschen.LöscheDatenViaSQL): deletes the data of one
-- employee dated before the cut-off day.
--   @pMitarbeiterID  the employee (tBenutzer.ID)
--   @pStichtag       cut-off day; data dated before it goes. For a complete deletion the caller passes
--                    1 January 9999, so that all dated data of the employee goes and the employee row
--                    itself can be removed afterwards.
-- Order follows the foreign keys: clock entries before bookings, bookings before closings and requests.
-- The working-time model valid on the cut-off day was moved to start on it by the caller and stays.

DELETE FROM "dbo"."tZeiteintrag"
 WHERE "BenutzerID" = @pMitarbeiterID
   AND ("Zeitpunkt" < @pStichtag
        OR "BuchungsID" IN (SELECT "ID" FROM "dbo"."tBuchung" WHERE "BenutzerID" = @pMitarbeiterID AND "Datum" < @pStichtag));

DELETE FROM "dbo"."tBuchungSync"
 WHERE "MitarbeiterID" = @pMitarbeiterID AND "Buchungsdatum" < @pStichtag;

DELETE FROM "dbo"."tBuchung"
 WHERE "BenutzerID" = @pMitarbeiterID AND "Datum" < @pStichtag;

-- closings before the cut-off day: the caller writes one correction closing in their place
UPDATE "dbo"."tBuchung" SET "AbschlussID" = NULL
 WHERE "AbschlussID" IN (SELECT "ID" FROM "dbo"."tAbschluss" WHERE "BenutzerID" = @pMitarbeiterID AND "Datum" < @pStichtag);
DELETE FROM "dbo"."tAbschluss"
 WHERE "BenutzerID" = @pMitarbeiterID AND "Datum" < @pStichtag;

-- requests ended before the cut-off day
UPDATE "dbo"."tBuchung" SET "AntragsID" = NULL
 WHERE "AntragsID" IN (SELECT "id" FROM "dbo"."tAntrag" WHERE "MitarbeiterID" = @pMitarbeiterID AND "bis" < @pStichtag);
DELETE FROM "dbo"."tAntrag"
 WHERE "MitarbeiterID" = @pMitarbeiterID AND "bis" < @pStichtag;

DELETE FROM "dbo"."tPlantag"
 WHERE "BenutzerID" = @pMitarbeiterID AND "Datum" < @pStichtag;

DELETE FROM "dbo"."tStellvertretung"
 WHERE ("ZuVertretenderMitarbeiterID" = @pMitarbeiterID OR "StellvertretenderMitarbeiterID" = @pMitarbeiterID) AND "Bis" < @pStichtag;

-- working-time models that started before the cut-off day (the one valid on it starts on it now)
DELETE FROM "dbo"."tBenutzerArbeitszeitModell"
 WHERE "BenutzerID" = @pMitarbeiterID AND "GültigAb" < @pStichtag;
