using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.Reflection;
using System.IO;
using Cytanex.TimeSafeZeiterfassung.Common;
using Microsoft.Office.Interop.Excel;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Die Klasse bildet eine Abstraktionsebene über die .net-Excel-Automatisierung
    /// </summary>
    public class BcExcelAutomation : IDisposable
    {
        #region Felder

        private _Application mExcelAnwendung;
        private _Workbook mExcelDokument;

        object mDefaultParameter = Type.Missing;

        #endregion

        #region Konstruktoren und Initialisierer

        /// <summary>
        /// Privater Konstruktor
        /// </summary>
        private BcExcelAutomation(bool pSichtbar)
        {
            mExcelAnwendung = (_Application)new Application();
            mExcelAnwendung.Visible = pSichtbar;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Führt die Pivot-Auswertung aus
        /// Ruft die in der Excel-Datei definierten Pivottabellen auf und aktualisiert sie
        /// </summary>
        /// <param name="pGlobaleDaten">Die globalen Daten</param>
        /// <param name="pExceldateiname">Dateiname der Excel-Datei</param>
        public static void RufePivotAuswertungAuf(GlobaleDaten pGlobaleDaten, string pExceldateiname)
        {
            // The path is resolved before Excel starts, so a missing file throws without leaving
            // an Excel process behind.
            string lExceldateiname = BestimmeDateiname(pGlobaleDaten, pExceldateiname);

            // Excel is made visible and is not quit on Dispose; the user keeps the refreshed
            // report open.
            using (BcExcelAutomation lExcel = new BcExcelAutomation(true))
            {
                // Loading as a template creates a new, unsaved workbook, so the template file
                // itself is never overwritten.
                lExcel.LadeDatei(lExceldateiname, true);

                lExcel.AktualisiereAllePivotTabellen(new SQLServerConnString(pGlobaleDaten.Einstellungen.TimeSafeConnection));
            }
        }

        /// <summary>
        /// Search order is the given path (absolute or relative to the working directory), then the
        /// report folder from the system settings, then 'Berichte' under the application directory.
        /// The first file that exists wins; if none exists, FacException is thrown.
        /// </summary>
        private static string BestimmeDateiname(GlobaleDaten pGlobaleDaten, string pExceldateiname)
        {
            // Wenn die Datei mit dem vollständigen Pfad oder relativ vom Arbeitsverzeichnis gefunden wird, wird das verwendet.
            if (File.Exists(pExceldateiname))
            {
                return pExceldateiname;
            }

            // Wenn die Datei unter dem Ablage-Pfad zu finden ist, wird dieser verwendet.
            string lExceldateiname = Path.Combine(pGlobaleDaten.SystemEinstellungen.SpeicherortBerichtDateien, pExceldateiname);
            if (File.Exists(lExceldateiname))
            {
                return lExceldateiname;
            }

            // Wenn die Datei im Anwendungsverzeichnis unter 'Berichte' gefunden wird, wird dieser Stand verwendet (Funktion des Deployments).)
            lExceldateiname = Cytanex4.Common.Utilities.AssemblyHilfsKlasse.AnwendungsVerzeichnis;
            lExceldateiname = Path.Combine(lExceldateiname, "Berichte");
            lExceldateiname = Path.Combine(lExceldateiname, pExceldateiname);
            if (File.Exists(lExceldateiname))
            {
                return lExceldateiname;
            }

            // Wenn nichts zu finden war, ist Schicht.
            throw new FacException(FacException.ExDetail.DateiNichtGefunden, pExceldateiname, null);
        }

        /// <summary>
        /// Aktualisiert die Pivot-Tabellen mit den Inhalten der Datenbank
        /// </summary>
        public void AktualisiereAllePivotTabellen(SQLServerConnString pSQLServerVerbindung)
        {
            // Pivot tables that share one cache are refreshed by a single refresh of that cache,
            // so each cache index is refreshed only once.
            List<Int32> lSchonAktualisiert = new List<Int32>();
            foreach (PivotTableInformation lPivotInfo in LiefereAllePivotTabellen())
            {
                //  Gehe über alle Tabellen und aktualisiere sie
                lPivotInfo.ConnectionString = pSQLServerVerbindung;
                // The connection is still set on every table, even when its cache has already been
                // refreshed.
                if (!lSchonAktualisiert.Contains(lPivotInfo.PivotCacheIndex))
                {
                    lPivotInfo.AktualisiereDaten();
                    lSchonAktualisiert.Add(lPivotInfo.PivotCacheIndex);
                }
            }
        }

        /// <summary>
        /// Öffnet die Datei in Excel
        /// </summary>
        public void LadeDatei(String pDateiName, Boolean pAlsVorlage)
        {
            if (pAlsVorlage)
            {
                // Workbooks.Add with a file name opens a new workbook based on that file rather
                // than the file itself.
                mExcelDokument = mExcelAnwendung.Workbooks.Add(pDateiName);
            }
            else
            {
                mExcelDokument = mExcelAnwendung.Workbooks.Open(pDateiName,
                    mDefaultParameter, //UpdateLinks 
                    mDefaultParameter, //ReadOnly    
                    mDefaultParameter, //Format      
                    mDefaultParameter, //Password    
                    mDefaultParameter, //WriteResPassword
                    mDefaultParameter, //IgnoreReadOnlyRecommended                                
                    mDefaultParameter, //Origin      
                    mDefaultParameter, //Delimiter   
                    mDefaultParameter, //Editable    
                    mDefaultParameter, //Notify      
                    mDefaultParameter, //Converter   
                    mDefaultParameter, //AddToMru    
                    mDefaultParameter, //Local       
                    mDefaultParameter  //CorruptLoad 
                );
            }
        }

        public void LadeDatei(String pDateiName)
        {
            // als Vorlage laden (als Neu)
            LadeDatei(pDateiName, true);
        }

        /// <summary>
        /// Liefert alle in Excel enthaltenen PivotTabellen
        /// </summary>
        public PivotTableInformationListe LiefereAllePivotTabellen()
        {
            PivotTableInformationListe lErgebnis = new PivotTableInformationListe();
            // Every worksheet is scanned; sheets without pivot tables add nothing.
            foreach (_Worksheet lExcelSheet in mExcelDokument.Worksheets)
            {
                bool lWeitersuchen = true;
                Int32 lZähler = 1;
                PivotTable lGefundeneTabelle = null;

                // Ermittle von allen möglichen Indizes, ob dort eine Pivot-Tabelles existiert
                // Eine Pivot-Tabelle wird unter diesem Index angesprochen
                while (lWeitersuchen)
                {
                    try
                    {
                        // Pivot tables are numbered from 1. The first index that raises a
                        // COMException ends the scan for this sheet, so gaps in the numbering
                        // would hide later tables.
                        lGefundeneTabelle = (PivotTable)lExcelSheet.PivotTables(lZähler);
                        lErgebnis.Add(new PivotTableInformation(lGefundeneTabelle));
                        lZähler++;
                    }
                    catch (COMException)
                    {
                        // Wenn dieser Index nicht zu finden ist, ist die Ausführung der While-Schleife beendet
                        lWeitersuchen = false;
                    }
                }
            }
            return lErgebnis;
        }

        /// <summary>
        /// Beendet Excel
        /// </summary>
        public void ExcelBeenden()
        {
            mExcelAnwendung.Quit();
        }

        #endregion

        #region IDisposable-Interface

        /// <summary>
        /// Gibt die Referenz auf die Excel-Anwendung frei
        /// </summary>
        public void Dispose()
        {
            // Excel wird hier nicht beendet, das Beenden bleibt dem Benutzer überlassen.
            mExcelAnwendung = null;
        }

        #endregion

        #region Unterklassen

        /// <summary>
        /// Klasse, in der die VerbindungsInformationen gespeichert werden
        /// </summary>
        public class PivotTableInformation
        {
            #region Felder

            private PivotTable mPivotTable;

            #endregion

            #region Konstruktoren und Initialisierer

            public PivotTableInformation(PivotTable pPivotTable)
            {
                mPivotTable = pPivotTable;
            }

            #endregion

            #region Eigenschaften

            public object PivotTable
            {
                get { return mPivotTable; }
            }

            public string PivotTableName
            {
                get { return mPivotTable.Name; }
            }

            public int PivotCacheIndex
            {
                get { return mPivotTable.CacheIndex; }
            }

            public SQLServerConnString ConnectionString
            {
                get
                {
                    return new SQLServerConnString(mPivotTable.PivotCache().Connection.ToString());
                }
                set
                {
                    // Starts from the cache's current connection, so provider and other settings
                    // stay; only server, database, application name and login are replaced.
                    SQLServerConnString lKopieVerbindung = new SQLServerConnString(mPivotTable.PivotCache().Connection);

                    // Verbindungen werden überschrieben 
                    lKopieVerbindung.ApplikationsName = value.ApplikationsName;
                    lKopieVerbindung.DatenbankName = value.DatenbankName;
                    lKopieVerbindung.ServerName = value.ServerName;
                    // Failures while copying optional login values are ignored, and the old value
                    // stays in the copy.
                    try
                    {
                        lKopieVerbindung.LoginDatenSpeichern = value.LoginDatenSpeichern;
                    }
                    catch (Exception) { }
                    if (value.VertrauteVerbindung)
                    {
                        // Integrated security takes precedence; SQL login and password are then
                        // not copied.
                        lKopieVerbindung["Integrated Security"] = "SSPI";
                    }
                    else
                    {
                        // Without trusted connection the integrated-security key must go,
                        // otherwise it would override the SQL login.
                        lKopieVerbindung.Remove("Integrated Security");
                        try
                        {
                            lKopieVerbindung.SQLLogin = value.SQLLogin;
                        }
                        catch (Exception) { }
                        try
                        {
                            lKopieVerbindung.SQLPasswort = value.SQLPasswort;
                        }
                        catch (Exception) { }
                    }

                    PivotCache lCache = mPivotTable.PivotCache();
                    // A synchronous query makes RefreshTable return only after the data is there,
                    // which the following code relies on.
                    lCache.BackgroundQuery = false;
                    lCache.MissingItemsLimit = XlPivotTableMissingItems.xlMissingItemsNone;
                    lCache.RefreshOnFileOpen = false;
                    // Keeps the password in the cache so the refresh doesn't ask for it again.
                    lCache.SavePassword = true;
                    // The connection is assigned last, after the cache options are set.
                    lCache.Connection = lKopieVerbindung.ConnectionString;
                }
            }

            #endregion

            #region Methoden

            /// <summary>
            /// Die Pivot-Tabelle wird aktualisiert
            /// </summary>
            public void AktualisiereDaten()
            {
                // Refreshes the whole cache, so other pivot tables sharing it are updated as well.
                mPivotTable.RefreshTable();
            }

            #endregion
        }
        /// <summary>
        /// Liste mit Infos über alle gefundenen PivotTabellen
        /// </summary>
        public class PivotTableInformationListe : List<PivotTableInformation>
        {
        }
        #endregion
    }

}
