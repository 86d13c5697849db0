/*
 * Brings an existing SQL Server database schema up to the program's version, and creates new
 * databases from embedded scripts. DBUpdateDurchführen first stores the connection string in the
 * static field that SQLFileAusführen reads. It then loops: IstDBUpdateNotwendig compares
 * zero-padded version strings, the switch runs the scripts or permission rewrites for the current
 * database version and moves it one step forward, and the new version is saved before the next
 * pass. After the loop, a reindex script and a login re-link run. ErzeugeNeueDB works on its own:
 * it creates the database through master, then builds the user, schema and base data inside the
 * new database.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using System;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;

/// <summary>
/// Every member is static; the only shared state is the connection string field below.
/// </summary>
public class BcDBUpdates
{
    /// <summary>
    /// Set by DBUpdateDurchführen and read by every SQLFileAusführen call, so scripts reach the
    /// right database only after that method has assigned it; until then it is empty. Being static,
    /// it is shared by all callers.
    /// </summary>
    private static string mConnectionString = "";

    public static bool IstDBUpdateNotwendig(SystemEinstellungen pSystemEinstellungen)
    {
        // Both versions are left-padded with zeros to ten characters so that a one-digit major
        // version sorts before a two-digit one in the string comparison. Program 25.5.0 becomes
        // 000025.5.0 and database 3.2.0 becomes 000003.2.0; at the fifth character '2' is greater
        // than '0', so i is positive.
        var dbVersionProgramm = BcSystemeinstellungen.ProgrammVersion.PadLeft(10, '0');
        var dbVersionDB = pSystemEinstellungen.DBVersion.PadLeft(10, '0');

        // Negative means the database is newer, positive means it is older, and zero means the
        // versions match.
        var i = dbVersionProgramm.CompareTo(dbVersionDB);

        // Programm-DB
        if (i < 0)
        {
            // A database newer than the program throws DBIstNeuer instead of returning a value, so
            // callers never get false for that case.
            throw new FacException(FacException.ExDetail.DBIstNeuer,
                string.Format("Die Datenbankversion '{0}' ist ungültig für die aktuelle Programmversion {1} ",
                    pSystemEinstellungen.DBVersion, BcSystemeinstellungen.ProgrammVersion));
        }

        // DB-Update notwendig
        if (i > 0)
        {
            // Only a positive result asks for migration steps; equal versions fall through to
            // false.
            return true;
        }

        //DB-Update nicht notwendig
        return false;
    }

    /// <summary>
    /// Runs single migration steps until the stored version equals the program version. Each case
    /// runs the work for the current database version and assigns the next version. The loop
    /// condition re-checks after every step, so a step that lands beyond the program version ends
    /// in the DBIstNeuer exception from IstDBUpdateNotwendig. Example: 24.2.0 becomes 25.0.0
    /// without a script, then 25.0.0 runs its script and becomes 25.1.0, and so on.
    /// </summary>
    public static void DBUpdateDurchführen(GlobaleDaten pGlobaleDaten)
    {
        // Must come before the loop, because every SQLFileAusführen call inside the cases uses
        // this field.
        mConnectionString = pGlobaleDaten.Einstellungen.TimeSafeConnection;

        // Each pass moves DBVersion exactly one case forward, so reaching the program version may
        // take many passes and many scripts in a single call.
        while (IstDBUpdateNotwendig(pGlobaleDaten.SystemEinstellungen))
        {
            // Matching is on exact version text, so any value not listed here, including a
            // differently formatted one, goes to default.
            switch (pGlobaleDaten.SystemEinstellungen.DBVersion)
            {
                case "0.1":
                case "0.2":
                case "1.0":
                case "1.5":
                case "1.6":
                case "2.0":
                case "2.1":
                case "2.1.4":
                case "2.2.0":
                case "2.2.1":
                case "2.2.2":
                case "2.2.3":
                case "2.2.4":
                case "2.5.0":
                case "2.5.1":
                case "2.5.2":
                case "2.5.3":
                case "2.7.0":
                case "2.8.0":
                case "2.8.1":
                case "2.8.2":
                case "2.8.3":
                case "2.8.4":
                case "2.8.5":
                case "2.8.6":
                case "3.0.0":
                case "3.0.1":
                case "3.0.2":
                case "3.0.3":
                case "3.0.4":
                case "3.0.5":
                case "3.0.6":
                case "3.0.7":
                case "3.0.8":
                case "3.1.0":
                case "3.1.1":
                case "3.1.2":
                case "3.1.3":
                case "3.1.4":
                    // Versions up to 3.1.4 are rejected outright; as the message says, they have
                    // to be brought to 3.9.1 with that version first.
                    throw new FacException(FacException.ExDetail.DBSehrAlt,
                        "Version wird nicht mehr unterstützt. Aktualisieren Sie mit Version 3.9.1 und danach auf die aktuellste Version");
                case "3.2.0":
                    UpdateVon3_20Auf3_30();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.3.0";
                    break;
                // Cases that only assign a version carry no schema change. Several source versions
                // can collapse into one target: 3.3.0 through 3.3.2 all become 3.3.3, whose case
                // runs the next scripts on the following pass.
                case "3.3.0":
                case "3.3.1":
                case "3.3.2":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.3.3";
                    break;
                case "3.3.3":
                    UpdateVon3_33Auf3_40();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.4.0";
                    break;
                case "3.4.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.4.1";
                    break;
                case "3.4.1":
                case "3.4.2":
                case "3.4.3":
                case "3.4.4":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.4.5";
                    break;
                // 3.4.5 and 3.4.6 both end at 3.5.0, but only 3.4.5 runs a script.
                case "3.4.5":
                    UpdateVon3_45Auf3_50();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.5.0";
                    break;
                case "3.4.6":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.5.0";
                    break;
                case "3.5.0":
                    UpdateVon3_50Auf3_60();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.6.0";
                    break;
                case "3.6.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.6.1";
                    break;
                case "3.6.1":
                    UpdateVon3_61Auf3_62();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.6.2";
                    break;
                case "3.6.2":
                case "3.6.3":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.6.4";
                    break;
                case "3.6.4":
                    UpdateVon3_64Auf3_70();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.7.0";
                    break;
                case "3.7.0":
                    UpdateVon3_70Auf3_71();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.7.1";
                    break;
                case "3.7.1":
                    UpdateVon3_71Auf3_72();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.7.2";
                    break;
                case "3.7.2":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.8.0";
                    break;
                case "3.8.0":
                    UpdateVon3_80Auf3_81();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.8.1";
                    break;
                case "3.8.1":
                case "3.8.2":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.8.3";
                    break;
                case "3.8.3":
                    UpdateVon3_82Auf3_90();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.9.0";
                    break;
                case "3.9.0":
                    UpdateVon3_90Auf3_91();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "3.9.1";
                    break;
                case "3.9.1":
                    UpdateVon3_91Auf1600();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "16.0.0";
                    break;
                case "16.0.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "16.0.1";
                    break;
                case "16.0.1":
                    // From 16.0.1 on, most steps pass an embedded resource script straight to
                    // SQLFileAusführen instead of going through an UpdateVon helper.
                    SQLFileAusführen(Properties.Resources.Datenbank_16_0_1_nach_16_0_2_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "16.0.2";
                    break;
                case "16.0.2":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "16.0.3";
                    break;
                case "16.0.3":
                    UpdateVon1602Auf1700();
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "17.0.0";
                    break;
                case "17.0.0":
                case "17.0.1":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "17.0.2";
                    break;
                case "17.0.2":
                    SQLFileAusführen(Properties.Resources.Datenbank_17_0_2_nach_17_0_3_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "17.0.3";
                    break;
                case "17.0.3":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "17.0.4";
                    break;
                case "17.0.4":
                case "17.1.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "18.0.0";
                    break;
                case "18.0.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_18_0_0_nach_18_1_0_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "18.1.0";
                    break;
                // 18.1.0 goes straight to 18.2.0, the same target that 18.1.1 reaches without a
                // script.
                case "18.1.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_18_1_0_nach_18_1_1_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "18.2.0";
                    break;
                case "18.1.1":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "18.2.0";
                    break;
                case "18.2.0":
                case "18.2.1":
                    // When a step has several scripts, they run in the listed order, each on its
                    // own connection. If a later one throws, the earlier ones stay applied while
                    // DBVersion still holds the old value and is not saved, so the next run starts
                    // this case again from its first script.
                    SQLFileAusführen(Properties.Resources.Datenbank_18_2_0_nach_19_0_0_1);
                    SQLFileAusführen(Properties.Resources.Datenbank_18_2_0_nach_19_0_0_2);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "19.0.0";
                    break;
                case "19.0.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_19_0_0_nach_19_0_1_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "19.0.1";
                    break;
                case "19.0.1":
                case "19.0.2":
                case "19.1.0":
                case "19.1.1":
                case "19.2.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "19.2.1";
                    break;
                case "19.2.1":
                    SQLFileAusführen(Properties.Resources.Datenbank_19_0_1_nach_20_0_0_1);
                    SQLFileAusführen(Properties.Resources.Datenbank_19_0_1_nach_20_0_0_2);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "20.0.0";
                    break;
                case "20.0.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "20.1.0";
                    break;
                case "20.1.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "20.1.1";
                    break;
                case "20.1.1":
                    SQLFileAusführen(Properties.Resources.Datenbank_20_1_0_nach_21_0_0_1);
                    SQLFileAusführen(Properties.Resources.Datenbank_20_1_0_nach_21_0_0_2);
                    SQLFileAusführen(Properties.Resources.Datenbank_20_1_0_nach_21_0_0_3);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "21.0.0";
                    break;
                case "21.0.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_21_0_0_nach_21_1_0_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "21.1.0";
                    break;
                case "21.1.0":
                case "21.1.1":
                case "21.2.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "21.2.1";
                    break;
                case "21.2.1":
                    SQLFileAusführen(Properties.Resources.Datenbank_21_2_1_nach_21_2_2_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "21.2.2";
                    break;
                case "21.2.2":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "21.3.0";
                    break;
                case "21.3.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_21_3_0_nach_21_4_0_1);
                    SQLFileAusführen(Properties.Resources.Datenbank_21_3_0_nach_21_4_0_2);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "21.4.0";
                    break;
                case "21.4.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "21.5.0";
                    break;
                case "21.5.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_21_5_0_nach_22_0_0_1);
                    SQLFileAusführen(Properties.Resources.Datenbank_21_5_0_nach_22_0_0_2);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "22.0.0";
                    break;
                case "22.0.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_22_0_0_nach_22_0_1_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "22.0.1";
                    break;
                case "22.0.1":
                    SQLFileAusführen(Properties.Resources.Datenbank_22_0_1_nach_22_0_1_1);
                    SQLFileAusführen(Properties.Resources.Datenbank_22_0_1_nach_22_0_1_2);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "22.0.2";
                    break;
                case "22.0.2":
                    SQLFileAusführen(Properties.Resources.Datenbank_22_0_2_nach_23_0_0_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "23.0.0";
                    break;
                case "23.0.0":
                case "23.0.1":
                case "23.1.0":
                case "23.1.1":
                case "23.2.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_23_2_0_nach_24_0_0);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "24.0.0";
                    break;
                case "24.0.0":
                    // The steps for 24.0.0, 24.1.0 and 25.1.1 rewrite permission records through
                    // the data objects rather than, or before, plain SQL.
                    AktualisiereBerechtigungsdetails(pGlobaleDaten);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "24.1.0";
                    break;
                case "24.1.0":
                    AktualisiereBerechtigungsdetailWebBuchugnsübersichtV2410(pGlobaleDaten);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "24.1.1";
                    break;
                case "24.1.1":
                    SQLFileAusführen(Properties.Resources.Datenbank_24_1_1_nach_24_2_0);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "24.2.0";
                    break;
                case "24.2.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "25.0.0";
                    break;
                case "25.0.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_25_0_0_nach_25_1_0);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "25.1.0";
                    break;
                case "25.1.0":
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "25.1.1";
                    break;
                case "25.1.1":
                    AktualisiereBerechtigungsdetailWebBuchungsübersichtV2520(pGlobaleDaten);
                    SQLFileAusführen(Properties.Resources.Datenbank_25_1_1_nach_25_2_0_1);
                    SQLFileAusführen(Properties.Resources.Datenbank_25_1_1_nach_25_2_0_2);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "25.2.0";
                    break;
                case "25.2.0":
                    SQLFileAusführen(Properties.Resources.Datenbank_25_2_0_nach_25_3_0_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "25.3.0";
                    break;
                case "25.3.0":
                case "25.3.1":
                case "25.4.0":
                case "25.4.1":
                    SQLFileAusführen(Properties.Resources.Datenbank_25_3_0_nach_25_5_0_1);
                    pGlobaleDaten.SystemEinstellungen.DBVersion = "25.5.0";
                    break;
                // Reached for any version not listed, for example one lying between two listed
                // versions; it throws DBIstNeuer with that version in the message.
                default:
                    throw new FacException(FacException.ExDetail.DBIstNeuer,
                        $"Update der Datenbankversion '{pGlobaleDaten.SystemEinstellungen.DBVersion}' ist unbekannt");
            }

            // The version is handed to SpeichereDBVersion right after each completed step, so the
            // stored value names the last step that finished before any later failure.
            BcSystemeinstellungen.SpeichereDBVersion(pGlobaleDaten, pGlobaleDaten.SystemEinstellungen.DBVersion);
        }

        // Runs on every call, even when the loop made no step.
        SQLFileAusführen(Properties.Resources.Datenbank_REINDEX);

        try
        {
            // With Auto_Fix, sp_change_users_login re-links the database user of that name to the
            // server login of the same name. A SqlException from it is swallowed, so the method
            // still returns normally when the procedure fails.
            SQLFileAusführen("exec sp_change_users_login 'Auto_Fix', 'TimeSafeZeiterfassung'");
        }
        catch (System.Data.SqlClient.SqlException)
        {
        }
    }


    /// <summary>
    /// Copies OrgeinheitenWeb into OrgeinheitenWebUebersichten for every permission row and saves
    /// all rows in one Speichere(true) call. ToList loads the rows before any entity changes, so
    /// the loop walks a fixed list.
    /// </summary>
    private static void
        AktualisiereBerechtigungsdetailWebBuchungsübersichtV2520(GlobaleDaten pGlobaleDaten)
    {
        using (var db = pGlobaleDaten.NeueTSZDBZumÄndern)
        {
            foreach (var b in db.tBerechtigung.ToList())
            {
                b._Berechtigung.OrgeinheitenWebUebersichten =
                    b._Berechtigung.OrgeinheitenWeb; // Wichtig, Get/Set sehr verwirrend
                // Assigning the value back runs the setter of _Berechtigung with the object just
                // modified through the getter; the step relies on this as well as on that change.
                b._Berechtigung = b._Berechtigung;
            }

            db.Speichere(true);
        }
    }

    /// <summary>
    /// Applies SetzeWebBuchungsübersichtDetailTagessumme to each permission row and saves once at
    /// the end; if any row throws, Speichere is not reached for this step.
    /// </summary>
    private static void
        AktualisiereBerechtigungsdetailWebBuchugnsübersichtV2410(GlobaleDaten pGlobaleDaten)
    {
        using (var db = pGlobaleDaten.NeueTSZDBZumÄndern)
        {
            foreach (var b in db.tBerechtigung.ToList())
            {
                BcBerechtigungen.SetzeWebBuchungsübersichtDetailTagessumme(b);
            }

            db.Speichere(true);
        }
    }

    /// <summary>
    /// Same pattern for the 24.0.0 step: ÜbernehmeDetailRechte for each row, then a single save.
    /// </summary>
    private static void AktualisiereBerechtigungsdetails(GlobaleDaten pGlobaleDaten)
    {
        using (var db = pGlobaleDaten.NeueTSZDBZumÄndern)
        {
            foreach (var b in db.tBerechtigung.ToList())
            {
                BcBerechtigungen.ÜbernehmeDetailRechte(b);
            }

            db.Speichere(true);
        }
    }


    /// <summary>
    /// The UpdateVon helpers each group the scripts of one older step, and they run in the listed
    /// order.
    /// </summary>
    private static void UpdateVon1602Auf1700()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_16_0_3_nach_17_0_0_1);
        SQLFileAusführen(Properties.Resources.Datenbank_16_0_3_nach_17_0_0_2);
    }

    private static void UpdateVon3_91Auf1600()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_91_nach_16_0_0_1);
    }


    private static void UpdateVon3_90Auf3_91()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_90_nach_3_91_1);
    }

    private static void UpdateVon3_82Auf3_90()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_82_nach_3_90_1);
        SQLFileAusführen(Properties.Resources.Datenbank_3_82_nach_3_90_2);
    }

    private static void UpdateVon3_80Auf3_81()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_80_nach_3_81);
    }

    private static void UpdateVon3_71Auf3_72()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_71_nach_3_72);
        SQLFileAusführen(Properties.Resources.Datenbank_3_71_nach_3_72_2);
    }

    private static void UpdateVon3_70Auf3_71()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_70_nach_3_71);
    }

    private static void UpdateVon3_64Auf3_70()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_64_nach_3_70);
        SQLFileAusführen(Properties.Resources.Datenbank_3_64_nach_3_70_2);
        SQLFileAusführen(Properties.Resources.Datenbank_3_64_nach_3_70_3);
    }

    private static void UpdateVon3_61Auf3_62()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_61_nach_3_62);
    }

    private static void UpdateVon3_50Auf3_60()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_50_nach_3_60);
        SQLFileAusführen(Properties.Resources.Datenbank_3_50_nach_3_60_2);
    }

    /// <summary>
    /// Used by the 3.4.5 step; ErzeugeNeueDB also runs this same resource right after building an
    /// empty database.
    /// </summary>
    private static void UpdateVon3_45Auf3_50()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_45_nach_3_46);
    }

    private static void UpdateVon3_33Auf3_40()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_33_nach_3_40_1);
        SQLFileAusführen(Properties.Resources.Datenbank_3_33_nach_3_40_2);
    }

    private static void UpdateVon3_20Auf3_30()
    {
        SQLFileAusführen(Properties.Resources.Datenbank_3_20_nach_3_30_1);
        SQLFileAusführen(Properties.Resources.Datenbank_3_20_nach_3_30_2);
    }

    /// <summary>
    /// The argument is script text taken from resources, not a file path. It runs on the database
    /// named by mConnectionString with 300 passed as the third argument of FühreSQLAus, and the
    /// returned object is disposed at once.
    /// </summary>
    private static void SQLFileAusführen(string pBefehlstextAusRessource)
    {
        using (BcTSZDB.FühreSQLAus(mConnectionString, pBefehlstextAusRessource, 300))
        {
            // Datenbank im Hintergrund öffnen und wieder schließen.
        }
    }


    /// <summary>
    /// Creates and initialises the database named in the given connection string, then writes the
    /// resulting connection string back into the caller's object. It works on a copy so the
    /// database name can be switched to master for CREATE DATABASE and back to the new name for the
    /// schema scripts.
    /// </summary>
    public static void ErzeugeNeueDB(SQLServerConnString pConnectionString)
    {
        var csbTemp = new SQLServerConnString(pConnectionString.ConnectionString);

        string strDBBefehl;
        var strDBName = csbTemp.DatenbankName;
        // The name is escaped twice: ']' is doubled for use inside [brackets] and a single quote
        // is doubled for use inside N'...' literals, and a null name becomes empty. Example: a'b]c
        // gives a'b]]c as an identifier and a''b]c as a literal.
        var strDBNameBezeichner = (strDBName ?? "").Replace("]", "]]");
        var strDBNameLiteral = (strDBName ?? "").Replace("'", "''");
        // CREATE DATABASE has to run outside the target database, so the first connection goes to
        // master.
        csbTemp.DatenbankName = "master";

        var istAzureDB = csbTemp.Backend == SQLServerConnString.BackendTyp.AzureSQL;

        using (var schlSQL = System.Data.Entity.Database.DefaultConnectionFactory.CreateConnection(csbTemp.ConnectionString))
        {
            schlSQL.Open();
            var befehl = schlSQL.CreateCommand();
            befehl.CommandTimeout = 600; //10 Minuten
            befehl.CommandText = string.Format("CREATE DATABASE [{0}] ", strDBNameBezeichner);
            befehl.ExecuteNonQuery();

            // AUTO_CLOSE OFF keeps the database open when no connection is using it.
            befehl.CommandText = string.Format("ALTER DATABASE [{0}] SET AUTO_CLOSE OFF ", strDBNameBezeichner);
            befehl.ExecuteNonQuery();

            if (!istAzureDB)
            {
                // sys.master_files reports size in 8-KB pages, so size * 8 is kilobytes. The data
                // file (type 0) is enlarged to 32768 KB with 10240 KB growth only when it is
                // smaller; for example, 1024 pages equal 8192 KB and trigger it.
                strDBBefehl = "IF ((SELECT size * 8 FROM sys.master_files WHERE DB_NAME(database_id) = N'{0}' AND type = 0) < 32768)" +
                              Environment.NewLine +
                              "ALTER DATABASE[{1}] MODIFY FILE (NAME = N'{0}', SIZE = 32768KB, FILEGROWTH = 10240KB)";
                befehl.CommandText = string.Format(strDBBefehl, strDBNameLiteral, strDBNameBezeichner);
                befehl.ExecuteNonQuery();

                // Same for the log file (type 1): below 5120 KB it is set to 5120 KB with 5120 KB
                // growth, addressed by the database name plus _log.
                strDBBefehl = "IF ((SELECT size * 8 FROM sys.master_files WHERE DB_NAME(database_id) = N'{0}' AND type = 1) < 5120)" +
                              Environment.NewLine +
                              "ALTER DATABASE[{1}] MODIFY FILE (NAME = N'{0}_log', SIZE = 5120KB, FILEGROWTH = 5120KB)";
                befehl.CommandText = string.Format(strDBBefehl, strDBNameLiteral, strDBNameBezeichner);
                befehl.ExecuteNonQuery();
            }

            // Still connected to master here, so the login is created at server level.
            ErzeugeServerLogin(befehl, istAzureDB);

            schlSQL.Close();
        }

        // Das läuft unter einer andere User DB ab
        csbTemp.DatenbankName = strDBName;
        // The second connection opens the new database itself, so the user and schema scripts act
        // on it.
        using (var schlSQL = System.Data.Entity.Database.DefaultConnectionFactory.CreateConnection(csbTemp.ConnectionString))
        {
            schlSQL.Open();
            var befehl = schlSQL.CreateCommand();
            befehl.CommandTimeout = 600; //10 Minuten

            // Maps the application login into the new database before the schema is built.
            ErzeugeDBUser(befehl, istAzureDB);
            var strSQLBefehl = Properties.Resources.LeereDatenbankErstellen;
            // GO is a batch separator for client tools, not T-SQL, so every 'GO' text is removed
            // before the script is sent as one command. string.Format then fills {0} with the
            // database name, so any literal braces in the script would need doubling.
            strSQLBefehl = strSQLBefehl.Replace("GO", "");

            befehl.CommandText = string.Format(strSQLBefehl, strDBName);
            befehl.ExecuteNonQuery();

            strSQLBefehl = Properties.Resources.Datenbank_3_45_nach_3_46;
            strSQLBefehl = strSQLBefehl.Replace("GO", "");
            befehl.CommandText = string.Format(strSQLBefehl, strDBName);
            befehl.ExecuteNonQuery();

            strSQLBefehl = Properties.Resources.MinimalDaten;
            strSQLBefehl = strSQLBefehl.Replace("GO", "");
            // MinimalDaten is sent without string.Format, so braces in it are taken literally.
            befehl.CommandText = strSQLBefehl;
            befehl.ExecuteNonQuery();

            schlSQL.Close();
        }

        csbTemp.DatenbankName = strDBName;
        // The caller's connection string object now points at the new database.
        pConnectionString.ConnectionString = csbTemp.ConnectionString;
    }

    /// <summary>
    /// Creates the fixed application login at server level if it is missing. On Azure SQL it also
    /// creates a matching user in the current database, which is master when called from
    /// ErzeugeNeueDB; on other servers the login has password expiry and policy checks turned off.
    /// </summary>
    private static void ErzeugeServerLogin(System.Data.IDbCommand pBefehl, bool pIstSQLAzure)
    {
        string strSQLBefehl;

        //User
        if (pIstSQLAzure)
        {
            strSQLBefehl =
                "IF NOT EXISTS (SELECT * FROM sys.sql_logins WHERE name = N'TimeSafeZeiterfassung')" + Environment.NewLine +
                "CREATE LOGIN [TimeSafeZeiterfassung] WITH PASSWORD = N'<PASSWORD>'";
            pBefehl.CommandText = strSQLBefehl;
            pBefehl.ExecuteNonQuery();

            strSQLBefehl = "IF NOT EXISTS (SELECT * FROM sys.sysusers WHERE name = N'TimeSafeZeiterfassung')" + Environment.NewLine +
                           "CREATE USER [TimeSafeZeiterfassung] FOR LOGIN [TimeSafeZeiterfassung] WITH DEFAULT_SCHEMA=[dbo]";
            pBefehl.CommandText = strSQLBefehl;
            pBefehl.ExecuteNonQuery();
        }
        else
        {
            strSQLBefehl =
                "IF NOT EXISTS (SELECT * FROM master.dbo.syslogins WHERE name = N'TimeSafeZeiterfassung')" + Environment.NewLine +
                "CREATE LOGIN [TimeSafeZeiterfassung] WITH PASSWORD = N'<PASSWORD>', CHECK_EXPIRATION = OFF, CHECK_POLICY = OFF";
            pBefehl.CommandText = strSQLBefehl;
            pBefehl.ExecuteNonQuery();
        }
    }


    /// <summary>
    /// Maps the application login into the current database: Azure SQL uses CREATE USER with
    /// default schema dbo, other servers use sp_grantdbaccess.
    /// </summary>
    private static void ErzeugeDBUser(System.Data.IDbCommand pBefehl, bool pIstSQLAzure)
    {
        if (pIstSQLAzure)
        {
            pBefehl.CommandText = "CREATE USER [TimeSafeZeiterfassung] FOR LOGIN [TimeSafeZeiterfassung] WITH DEFAULT_SCHEMA=[dbo]";
        }
        else
        {
            pBefehl.CommandText = "EXEC sp_grantdbaccess @loginame = N'TimeSafeZeiterfassung', @name_in_db = N'TimeSafeZeiterfassung'";
        }

        pBefehl.ExecuteNonQuery();
    }
}
