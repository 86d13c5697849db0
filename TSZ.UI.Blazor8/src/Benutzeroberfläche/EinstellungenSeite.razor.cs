using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using System;
using System.Collections.Generic;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Modell für die SystemEinstellungen Seite.
    /// </summary>
    public class EinstellungenSeiteModell : IDisposable
    {
        #region Felder

        readonly TSZKontext mKontext;
        TSZStrings Strings;
        IDialogService mDialogService;

        /// <summary>
        /// Die serialisierten Systemeinstellungen zum Vergleich beim Speichern.
        /// </summary>
        string mEinstellungenSer;

        /// <summary>
        /// Wird nachdem etwas geändert worden ist.
        /// </summary>
        public event System.Action Geändert;

        /// <summary>
        /// Die noch nicht gespeicherten Systemeinstellungen.
        /// </summary>
        public SystemEinstellungen SystemEinstellungen { get; private set; }

        /// <summary>
        /// Textfeld für Wohensollzeit.
        /// </summary>
        public MudTextField<string> TextfeldWochenSollZeit {  get; set; }

        /// <summary>
        /// Textfeld für die Tägliche Soll Zeit.
        /// </summary>
        public MudTextField<string> TextfeldTäglicheSollZeit { get; set; }

        /// <summary>
        /// ViewModell für Anzeigeeinstellungen.
        /// </summary>
        public AnzeigeEinstellungenModell AnzeigeeinstellungenModell { get; private set; }

        /// <summary>
        /// Viewmodell für Buchungseinstellungen.
        /// </summary>
        public BuchungenEinstellungenModell BuchungeneinstellungenModell { get; private set; }
        
        /// <summary>
        /// Viewmodell für Hardwareterminalseinstellungen
        /// </summary>
        public HWTerminalsEinstellungenModell HWTerminalsEinstellungenModell { get; private set; }
        
        /// <summary>
        /// Viewmodell für Softwareterminalseinstellungen
        /// </summary>
        public SWTerminalsEinstellungenModell SWTerminalsEinstellungenModell {  get; private set; }

        /// <summary>
        /// Viewmodell für Webserver-Einstellungen
        /// </summary>
        public WebserverEinstellungenModell WebserverEinstellungenModell { get; private set; }
        
        /// <summary>
        /// ViewModell für Lizenzierung
        /// </summary>
        public LizenzierungEinstellungenModell LizenzierungModell { get; private set; }

        /// <summary>
        /// Die Feiertagskalender.
        /// </summary>
        public List<TFeiertagsKalender> Feiertagskalender { get; private set; } = new List<TFeiertagsKalender>();
        #endregion

        TSZDB mDB;

        /// <summary>
        /// Wird auf True gestells wenn der Block Sollzeiten erweitert dargestellt werden soll
        /// </summary>
        public bool PanelSollzeitReferenzExpanded { get; set; } = true;

        /// <summary>
        /// Ob die lokal vorhandenen System-Einstellungen speicherbar sind. Erlaubt optimiertes Speichern.
        /// </summary>
        bool mLokaleEinstellungenSpeicherbar = true;

        #region Konstruktoren
        /// <summary>
        /// Konstruktor
        /// </summary>
        public EinstellungenSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService)
        {
            // A separate database context that this model owns and releases in Dispose.
            mDB = TSZDBFunktionen.NeueDBZumÄndern();

            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;

            // Der Kontext hat die Systemeinstellungen. Um  Impulse zu bekommen müssen die aktualisiert werden.
            // Die aktuelle SystemEinstellungen werden als das Modell verwendet.
            BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);
            // This is the context's own object, not a copy: edits act directly on
            // mKontext.GD.SystemEinstellungen.
            SystemEinstellungen = mKontext.GD.SystemEinstellungen;

            // Subviewmodelle erstellen
            AnzeigeeinstellungenModell = new AnzeigeEinstellungenModell(pKontext, pStrings);
            // Each sub model needs the settings before the page renders, since their property
            // getters read Einstellungen without null checks.
            AnzeigeeinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);
            
            BuchungeneinstellungenModell = new BuchungenEinstellungenModell(pKontext, pStrings);
            BuchungeneinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);

            HWTerminalsEinstellungenModell = new HWTerminalsEinstellungenModell(pKontext, pStrings, pDialogService);
            HWTerminalsEinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);

            SWTerminalsEinstellungenModell = new SWTerminalsEinstellungenModell(pKontext, pStrings, pDialogService);
            SWTerminalsEinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);

            WebserverEinstellungenModell = new WebserverEinstellungenModell(pKontext, pStrings, pDialogService);
            WebserverEinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);

            // The license model reads its data from the context directly and therefore gets no
            // SetzeSystemEinstellungen call.
            LizenzierungModell = new LizenzierungEinstellungenModell(pKontext, pStrings, pDialogService);
        }
        #endregion // Konstruktoren

        #region Eventbehandlung

        /// <summary>
        /// Die Wochensollzeit hat den Fokus verloren.
        /// Führt die erforderliche Interpretation der Eingabedaten aus und speichert die Einstellungen.
        /// </summary>
        public void TextfeldWochenSollzeitFokusVerloren()
        {
            // Save first, because saving and refreshing can normalise the entered time; the field
            // then shows the stored form.
            SpeichereEinstellungen();

            // Die Datenbank hat die Anzeige interpretiert und vielleicht einen einern Zeit-Normal-Form angepasst.
            // Diese muss im Textfeld als Text gesetzt werden.
            TextfeldWochenSollZeit?.SetText(SystemEinstellungen._WochenSollZeit);
        }

        /// <summary>
        /// Die Tägliche Sollzeit hat den Fokus verloren.
        /// Führt die erforderliche Interpretation der Eingabedaten aus und speichert die Einstellungen.
        /// </summary>
        public void TextfeldTäglicheSollzeitFokusVerloren()
        {
            SpeichereEinstellungen();

            // Die Datenbank hat die Anzeige interpretiert und vielleicht einen einern Zeit-Normal-Form angepasst.
            // Diese muss im Textfeld als Text gesetzt werden.
            TextfeldTäglicheSollZeit?.SetText(SystemEinstellungen._TaeglicheSollZeit);
        }
        #endregion // Eventbehandlung

        #region Methoden

        /// <summary>
        /// Speichert die Systemeinstellungen und aktualisiert die Untermodelle.
        /// </summary>
        public void SpeichereEinstellungen()
        {
            // Serializing gives a cheap way to detect any change across all settings without
            // comparing fields one by one.
            string lSer = SerialisierFunktionen.Serialisiere(SystemEinstellungen);
            
            if (mEinstellungenSer != lSer)
            {
                // Etwas hat sich verändert
                BcSystemeinstellungen.SpeichereSystemeinstellungen(mKontext.GD);
            }

            // Systemeinstellungen komplett aktualisieren.
            // Besonders, ob eine Ersetzung durch Webserverservice benötigt wird.
            BcSystemeinstellungen.AktualisiereSystemEinstellungen(mKontext.GD);
            // After refresh and reset the context may hold a new settings object, so it is read
            // again below.
            mKontext.SetzeGDZurück();

            SystemEinstellungen = mKontext.GD.SystemEinstellungen;
            // Every sub model must get the new instance; one left on the old object would edit
            // settings that are no longer saved.
            AnzeigeeinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);
            BuchungeneinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);
            HWTerminalsEinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);
            SWTerminalsEinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);
            WebserverEinstellungenModell.SetzeSystemEinstellungen(SystemEinstellungen);
        }

        public void Dispose()
        {
            mDB?.Dispose();
        }
        #endregion
    }
}
