/*
 * Backs a dialog that shows a time schema's functions next to the available stamp functions. The
 * constructor opens a change-tracking database, sorts the schema's cached functions by stamp
 * function number and loads all stamp functions from that database. Only numbers up to 15 are
 * offered as choices. Descriptions are looked up by number. Speichere writes the database opened
 * in the constructor, and it always gets that far because ValidierungIstOk always returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Logik;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Zeitschema;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class ZeitschemaHinterlegenDialogModell
    {
        private readonly TSZKontext mKontext;
        public System.Action Geändert { get; set; }

        private TSZStrings Strings;
        TSZDB mDB;
        public readonly IDialogService mDialogService;

        public TZeitschema Zeitschema { get; private set; }
        public List<Funktion> Funktionen { get; private set; } 
        public List<TStempelFunktion> Stempelfunktionen { get; private set; }
        public List<int> StempelfunktionsNummmern { get; private set; }

        public ZeitschemaHinterlegenDialogModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, TZeitschema pZeitschema)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;

            mDB = TSZDBFunktionen.NeueDBZumÄndern();
            Zeitschema = pZeitschema;
            // Zeitschema is the caller's object; only the stamp functions below come from mDB.
            Funktionen = Zeitschema.ZeitschemaCache.Funktionen.OrderBy(f => f.StempelfunktionNummer).ToList();

            Stempelfunktionen = BcStempelFunktion.ListeDerStempelFunktionen(mDB).Values.ToList();
            StempelfunktionsNummmern = LiefereStempelfunktionsNummern(Stempelfunktionen);
        }

        /// <summary>
        /// Keeps numbers up to 15 inclusive, in ascending order with duplicates kept; e.g. numbers
        /// 20, 3 and 15 yield 3 and 15.
        /// </summary>
        private List<int> LiefereStempelfunktionsNummern(List<TStempelFunktion> pStempelfunktionen)
        {
            var result = pStempelfunktionen
            .Where(s => s.FunktionsNummer <= 15)
            .Select(s => s.FunktionsNummer)
            .OrderBy(s => s)
            .ToList();

            return result;
        }

        /// <summary>
        /// Returns the Bezeichnung of the first function with that number, or null when none has
        /// it.
        /// </summary>
        public string LiefereBeschreibungFürStempelfunktion(int pStempelFunktionsnummer)
        {
            var function = Stempelfunktionen.FirstOrDefault(s => s.FunktionsNummer == pStempelFunktionsnummer);
            return function?.Bezeichnung;
        }

        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }

            // Saves the change database opened in the constructor, using the context's GD.
            BcTSZDB.Speichere(mDB, mKontext.GD, true);
            return true;
        }

        public bool ValidierungIstOk()
        {
            // Has no checks, so Speichere always goes on to save.
            return true;
        }
    }
}
