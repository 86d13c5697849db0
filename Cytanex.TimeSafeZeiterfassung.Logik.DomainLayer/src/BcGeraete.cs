using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Geschäftslogik für <linkto chapter="1_Einträge_in_TimeSafe/Datenbank/Tabellen/_tGerät.html">tGerät</linkto>.
    /// </summary>
    public class BcGeräte : IBcKomponente
    {
        /// <summary>
        /// Gibt Auskunft darüber, ob die Synchronisation der Geräte in einem kritischen Zustand ist.
        /// </summary>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pGlobaleDaten">Globale Daten.</param>
        /// <returns>Gibt true, wenn sich ein Terminal zu lange nicht hat synchronisieren können.</returns>
        public static bool SindGeräteÜberfällig(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            Int32 lSekunden = pGlobaleDaten.SystemEinstellungen.GeräteAbgleichFehlerMeldenNach;
            DateTime lKritisch = pGlobaleDaten.Uhr.AktuelleZeit;
            // Worked example: with a threshold of 3600 seconds and a current time of 12:00, the
            // critical limit is 11:00. Any terminal whose last sync is before 11:00 counts as
            // overdue.
            lKritisch = lKritisch.AddSeconds(-1 * lSekunden);
            // The first argument is passed as false, and the loop stops at the first overdue
            // terminal. So the result is true as soon as one terminal qualifies, and false when no
            // terminals are found at all.
            foreach( TGerät lGerät in TSZDBEx.SucheGeräte(pDB, false, null, null, null) )
            {
                // Only terminals that have a LetzterAbgleich value take part in the check. The
                // comparison itself uses LetzterAbgleichDB.
                if( lGerät.LetzterAbgleich.HasValue )
                {
                    if( lGerät.LetzterAbgleichDB < lKritisch )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Initialisiert ein TGerät mit den Standardwerten.
        /// </summary>
        /// <param name="pGerät"><linkto chapter="1_Einträge_in_TimeSafe/Datenbank/Tabellen/_tGerät.html">tGerät</linkto>.</param>
        public static void Initialisiere(TGerät pGerät)
        {
            pGerät.LetzterAbgleich = Konstanten.DatumInitialisierung;
        }

        /// <summary>
        /// Legt ein Gerät gemäß dem Parameterobjekt an.
        /// </summary>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pGerät"><linkto type="class" topic="T:Cytanex.TimeSafeZeiterfassung.Service.Preflight.PreflightGeraet">Gerätedefinition</linkto>.</param>
        /// <returns>Neu erzeugtes Gerätedatensatz.</returns>
        internal static TGerät NeuesGerät(TSZDB pDB, IGerät pGerät)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            TGerät lDatenZeile = pDB.tGerät.Add(pDB.tGerät.Create());
            lDatenZeile.Id = Guid.NewGuid();
            lDatenZeile.GeraeteTyp = pGerät.GeräteTyp;
            lDatenZeile.Identifikation = pGerät.Identifikation;
            lDatenZeile.Beschreibung = pGerät.Standardbeschreibung;
            lDatenZeile.AdminPasswort = pGerät.AdminPasswort;
            lDatenZeile.FirmwareVersion = pGerät.FirmwareVersion;
            lDatenZeile.Serienummer = pGerät.Serienummer;
            lDatenZeile.Lautstaerke = pGerät.Lautstärke;
            lDatenZeile.Schliesszeit = pGerät.Schliesszeit;
            lDatenZeile.LetzterAbgleich = Konstanten.DatumInitialisierung;
            // The modification time is set one day after the initial sync value, so a new terminal
            // starts out with a modification newer than its last sync.
            lDatenZeile.LetzteModifikation = lDatenZeile.LetzterAbgleichDB.AddDays(1);
            lDatenZeile.StandardFunktion = 0;
            lDatenZeile.TCPAdresse = pGerät.TCPAdresse;
            lDatenZeile.TCPPort = pGerät.TCPPort;
            lDatenZeile.WiegandModus = 1;
            lDatenZeile.WillkommensText = pGerät.WillkommensText;
            return lDatenZeile;
        }

        /// <summary>
        /// Every time a terminal is saved, it is stamped with the save time. Comparisons against
        /// LetzterAbgleich rely on this stamp.
        /// </summary>
        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
            ((TGerät)pObjekt).LetzteModifikation = pZeitpunkt;
        }

        /// <summary>
        /// Liefert den TGerät-Datensatz für diesen Windows-Webclient und legt ihn ggf. neu an.
        /// </summary>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pClientName">Name des Webclients, der angemeldet ist, wird als Identifikation benutzt.</param>
        /// <returns>Terminal-Datensatz mit dem niedrigsten Wert für das Serverportfeld von diesem Netzwerkknoten.</returns>
        public static TGerät WebClient(TSZDB pDB, String pClientName)
        {
            return LiefereGerät(pDB, "Webclient", pClientName);
        }

        /// <summary>
        /// Filtert die übergebenen Stempelfunktionen nach denen, die für das übergebene Terminal zulässig sind.
        /// </summary>
        /// <param name="pTerminal">Terminal.</param>
        /// <param name="lStempelfunktionen">Stempelfunktionen.</param>
        /// <returns>Zulässige Stempelfunktionen.</returns>
        public static List<TStempelFunktion> FiltereStempelfunktionenNachGerät(TGerät pTerminal, List<TStempelFunktion> lStempelfunktionen) 
        {
            List<TStempelFunktion> lRet = new List<TStempelFunktion>();
            foreach(TStempelFunktion lStempelfunktion in lStempelfunktionen) 
            {
                if (lStempelfunktion.Verhalten != TStempelFunktion.EnVerhalten.Inaktiv) 
                {
                    // An entry of -1 in the terminal's list admits every active clocking function.
                    // Otherwise only the listed function numbers are admitted. Inactive functions
                    // are always left out.
                    if (pTerminal.StempelfunktionenIDs.Contains(-1) || pTerminal.StempelfunktionenIDs.Contains(lStempelfunktion.FunktionsNummer)) 
                    {
                        lRet.Add(lStempelfunktion);
                    }
                }
            }
            return lRet;
        }

        /// <summary>
        /// Liefert den TGerät-Datensatz gemäß des übergebenen Gerätetyps und legt ihn ggf. neu an.
        /// </summary>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pTyp">Gerätetyp des zu liefernden Datensatzes.</param>
        /// <param name="pClientName">Name des Webclients, der angemeldet ist, wird als Identifikation benutzt.</param>
        /// <returns>Terminal-Datensatz mit dem niedrigsten Wert für das Serverportfeld von diesem Netzwerkknoten.</returns>
        private static TGerät LiefereGerät(TSZDB pDB, String pTyp, String pClientName)
        {
            // A search hit is reused, also one added to this context but not saved yet. A new
            // record is created only when neither holds a record for this type and client name.
            TGerät lGerät = TSZDBEx.SucheGeräte(pDB, null, null, pTyp, pClientName).FirstOrDefault()
                ?? pDB.tGerät.Local.FirstOrDefault(o => o.GeraeteTyp == pTyp && o.IdentifikationDB == pClientName);
            if (lGerät == null)
            {
                // The new record is only added to the context here. The caller is responsible for
                // saving it.
                // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
                lGerät = pDB.tGerät.Add(pDB.tGerät.Create());
                lGerät.Id = Guid.NewGuid();
                lGerät.Beschreibung = pClientName;
                lGerät.Identifikation = pClientName;
                lGerät.WillkommensText = String.Empty;
                lGerät.GeraeteTyp = pTyp;
                lGerät.LetzteModifikation = Konstanten.DatumInitialisierung;
                lGerät.LetzterAbgleich = Konstanten.DatumInitialisierung;
            }
            else
            {
                // A terminal found again is unhidden, so a returning client becomes visible again.
                lGerät.ausblendenDB = 0;
            }

            return lGerät;
        }

        /// <summary>
        /// Liefert den TGerät-Datensatz für dieses Windows-Terminal und legt ihn ggf. neu an.
        /// </summary>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pClientName">Name des Netzwerkknotens, von dem angemeldet ist.</param>
        /// <returns>Terminal-Datensatz mit dem niedrigsten Wert für das Serverportfeld von diesem Netzwerkknoten.</returns>
        public static TGerät WindowsTerminal(TSZDB pDB, String pClientName)
        {
            return LiefereGerät(pDB, "Windows-Terminal", pClientName);
        }

        /// <summary>
        /// Gerät aktivieren.
        /// </summary> 
        /// <remarks>Es wird nicht gespeichert.</remarks>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pGerät">TGerät.</param>
        public static void Reaktiviere(TSZDB pDB, TGerät pGerät)
        {
            pGerät.Ausblenden = false;
        }

        /// <summary>
        /// Gerät deaktivieren.
        /// </summary> 
        /// <remarks>Es wird nicht gespeichert.</remarks>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pGerät">TGerät.</param>
        public static void Deaktiviere(TSZDB pDB, TGerät pGerät)
        {
            pGerät.Ausblenden = true;
        }

        /// <summary>
        /// Überprüft ob ein Gerät keine Zeiteinträge hat.
        /// </summary>
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pGerät">TGerät.</param>
        /// <returns>true, wenn das Gerät keine Zeiteinträge hat.</returns>
        public static Boolean HatKeineZeiteinträge(TSZDB pDB, TGerät pGerät)
        {
            return !pGerät.tZeiteintrag.Any();
        }

        /// <summary>
        /// Löscht ein Gerät.
        /// </summary> 
        /// <param name="pDB">Datenbank.</param>
        /// <param name="pGerät">TGerät.</param>
        public static void Lösche(TSZDB pDB, TGerät pGerät)
        {
            // Only marks the terminal for removal in the context. Nothing is saved here.
            pDB.tGerät.Remove(pGerät);
        }

        /// <summary>
        /// Leeren Datensatz für ein neues TCP-Gerät, das im Client Mode Server zur 
        /// Verfügung stehen soll im Arbeitsspeicher erzeugen.
        /// </summary>
        /// <param name="pDB">Datenbank.</param>
        /// <returns>TGerätObjekt.</returns>
        public static TGerät NeuesClientModeGerät(TSZDB pDB)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            TGerät lGerät = pDB.tGerät.Add(pDB.tGerät.Create());
            lGerät.GeraeteTyp = string.Empty;
            lGerät.Id = Guid.NewGuid();
            lGerät.Lautstaerke = 50;
            lGerät.WillkommensText = string.Empty;
            lGerät.LetzterAbgleich = Konstanten.DatumInitialisierung;
            // As in NeuesGerät, the modification time is set one day after the initial sync value.
            lGerät.LetzteModifikation = lGerät.LetzterAbgleichDB.AddDays(1);
            lGerät.Schliesszeit = 0;
            lGerät.TCPAdresse = "192.168.100.100";
            lGerät.TCPPort = 5010;
            lGerät.WiegandModus = 1;
            lGerät.StandardFunktion = 0;
            lGerät.Zeitschema = null;
            lGerät.TCPVerbindungStehenLassen = false;
            return lGerät;
        }

        /// <summary>
        /// Markiert alle Geräte als modifiziert, alle davon hängenden Objekte
        /// müssen dann per Preflight abgeglichen werden.
        /// </summary>
        /// <param name="pGlobaleDaten">Globale Daten.</param>
        public static void MarkiereAlleGerätAlsModifiziert(GlobaleDaten pGlobaleDaten)
        {
            // This opens its own writable context and saves at the end, independent of any context
            // the caller holds.
            using (TSZDB lDB = pGlobaleDaten.NeueTSZDBZumÄndern)
            {
                foreach (TGerät lGerät in TSZDBEx.SucheGeräte(lDB, null, null, null, null))
                {
                    lGerät.LetzteModifikation = pGlobaleDaten.Uhr.AktuelleZeit;
                }
                lDB.Speichere(true);
            }
        }

        /// <summary>
        /// Text mit den Daten des Saldos ersetzen.
        /// </summary>
        /// <param name="lSaldo">Saldis.</param>
        /// <param name="lFehlerMarke">Fehlermarke.</param>
        /// <param name="lTemp">Temp.</param>
        /// <returns>Text</returns>
        internal static string ErsetzeTextmarken(MitarbeiterSaldoInformation lSaldo, string lFehlerMarke, string lTemp)
        {
            // Every value of the enum must be handled in the switch below. A value added to the
            // enum without a matching case throws NotImplementedException, even if the text does
            // not contain that placeholder.
            foreach (Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte lEnumWert in Enum.GetValues(typeof(Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte)))
            {
                // Placeholders are written as a name of the enum value in braces, for example {Name};
                // every name of the value (alias names included) is replaced, case-sensitive.
                switch (lEnumWert)
                {
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.Name:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.Name);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.GZSaldo:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.GZSaldo);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ZK3Saldo:
                    // ZK3Saldo, ÜZSaldo (overtime is account 3, as TTagessumme.ÜberzeitSaldo) and
                    // ZK6Saldo take the ZK3Saldo value. From ZK7 onward, each placeholder takes the
                    // balance numbered three lower, so ZK7 gets ZK4Saldo, as ZK4 does.
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ÜZSaldo:
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ZK6Saldo:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.ZK3Saldo);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ZK4Saldo:
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ZK7Saldo:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.ZK4Saldo);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ZK5Saldo:
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ZK8Saldo:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.ZK5Saldo);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ZK9Saldo:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.ZK6Saldo);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.ZK10Saldo:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.ZK7Saldo);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.UrlaubSaldo:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.UrlSaldo);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.PersNr:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lSaldo.PersNr);
                        break;
                    case Common.SystemEinstellungen.SaldoAnzeige.PlatzhalteWerte.Fehler:
                        lTemp = BcAntrag.ErsetzeEinenPlatzhalter(lTemp, lEnumWert, lFehlerMarke);
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }

            return lTemp;
        }
    }
}
