/*
 * Maps one time booking row of tBuchung. A booking holds either a start and an end, stored as
 * minutes counted from Datum, or only a duration, together with keys and navigations for the user,
 * booking type, closing, request, order, work step and cost center. Wrapper properties keep each
 * key in step with its navigation and remember the date that applied before the latest change.
 * They also convert minute values to and from text. _BuchungsStatus combines the request state,
 * the approval status, error acknowledgement and LetzteÄnderung into one status, which Zustand
 * maps to an icon. The VisierungsStatus setter accepts only the two non-approved states. Visiert
 * is set through SetzeVisierung and undone through SetzeVisierungZurück. Assigning TAbschluss arms
 * a one-shot flag that discards the next LetzteAenderung write.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System.Drawing;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("{Datum} {TBenutzer.Nachname} {TBuchungsArt.Name} {_Kommt}-{_Geht} ({_Dauer}) ")]
    [Table("tBuchung")]
    public class TBuchung : IDatenObjekt, IAuftragsObjekt
    {
        /// <summary>
        /// The date held before the latest change through Datum; it stays null until Datum is
        /// changed while a real date is already set.
        /// </summary>
        private DateTime? mOriginaldatum;
        /// <summary>
        /// Explicit org unit override; while null, OrgEinheitBindung falls back to the user's org
        /// unit.
        /// </summary>
        private Guid? mOrgEinheitBindung;
        /// <summary>
        /// Only one of the three conditions that DauerÄnderbar checks; it defaults to true.
        /// </summary>
        private bool mDauerÄnderbar = true;

        /// <summary>
        /// Only three values are stored (0, 10, 20) and every other name is an alias. Comparing
        /// with Provisorisch is therefore the same as comparing with VisierungAusstehend, and
        /// ToString may print an alias instead of the main name.
        /// </summary>
        public enum VisierungsStatusWert : int
        {
            AutomatischVisiert = 0,
            VisierungAusstehend = 10,
            Visiert = 20,
            // Names other parts use for a value above (aliases, the same stored value).
            // A rejected approval is pending again; a request's bookings need no approval of their own (the request's
            // decision approves them, see VisiertDurch).
            Abgelehnt = VisierungAusstehend,
            Unbekannt = AutomatischVisiert,
            Automatisch = AutomatischVisiert,
            NichtVisiert = VisierungAusstehend,
            None = AutomatischVisiert,
            Provisorisch = VisierungAusstehend,
            Quittiert = Visiert,
            VisiertAbgelehnt10 = VisierungAusstehend,
            VisiertAlles = Visiert,
        }

        /// <summary>
        /// The names part 011 uses for approval states (cast to VisierungsStatusWert); an approval by a
        /// deputy is an approval.
        /// </summary>
        public enum VisierungsStatusKonstanten
        {
            Visiert = VisierungsStatusWert.Visiert,
            DelegiertVisiert = VisierungsStatusWert.Visiert,
        }

        public TBuchung()
        {
            // Starts with an empty set so time entries can be linked to a new booking before
            // anything is loaded.
            this.Zeiteinträge = new HashSet<TZeiteintrag>();
        }

        [Column("ID")]
        public Guid Id { get; set; }

        /// <summary>
        /// Raw date column; writing through Datum instead keeps Originaldatum up to date, while
        /// writing here skips that tracking.
        /// </summary>
        [Column("Datum")]
        public DateTime DatumDB { get; set; }

        /// <summary>
        /// Kommt and Geht are minutes after Datum, as SetzeBeginn and SetzeEnde compute them; null
        /// means not recorded.
        /// </summary>
        [Column("Kommt")]
        public int? Kommt { get; set; }

        [Column("Geht")]
        public int? Geht { get; set; }

        /// <summary>
        /// Used only when start or end is missing; otherwise BerechneteDauer takes the difference
        /// of the two.
        /// </summary>
        [Column("Dauer")]
        public int? Dauer { get; set; }

        [Column("Erstellt")]
        public DateTime Erstellt { get; set; }

        [Column("BenutzerID")]
        public Guid BenutzerID { get; set; }

        /// <summary>
        /// Referenz in Begaenderter Tabelle.
        /// </summary>
        /// <remarks>
        /// Wird bei Buchung immer gesetzt und sollte bei Änderung auch gesetzt werden.
        /// - an entspricht EINGETRETEN / HEHLER erfasst
        /// - aus enstpricht GEGANGEN
        /// Der Arbeitsrechner stützt seine Berechnungen auf diese ID ab, so dass Änderungen am
        /// Namen oder Inhalt im Backoffice keine Mehrarbeit mehr erzeugen.  
        /// </remarks>
        [Column("FehlerArtID")]
        public Guid? FehlerArtID { get; set; }

        [Column("BuchungsArtID")]
        public Guid BuchungsArtID { get; set; }

        [Column("AbschlussID")]
        public Guid? AbschlussID { get; set; }

        [Column("FehlerKommentar")]
        public string FehlerKommentar { get; set; }

        [Column("FehlerQuittiertAm")]
        public DateTime? FehlerQuittiertAm { get; set; }

        [Column("LetzteÄnderung")]
        public string LetzteÄnderung { get; set; }

        /// <summary>
        /// One-shot flag: the next LetzteAenderung assignment clears it instead of storing its
        /// value.
        /// </summary>
        [NotMapped]
        public bool LetzteÄderungUnterdrücken { get; set; }

        [Column("Gelöscht")]
        public byte GelöschtDB { get; set; }

        [NotMapped]
        public bool Geloescht { get { return KonvertierFunktionen.AlsBool(this.GelöschtDB); } set { this.GelöschtDB = KonvertierFunktionen.AlsByte(value); } }

        [Column("AntragsID")]
        public Guid? AntragsID { get; set; }

        [Column("visiert_durch")]
        public String visiert_durch { get; set; }

        /// <summary>
        /// Raw stored approval value; writing it directly skips the checks of the VisierungsStatus
        /// setter.
        /// </summary>
        [Column("visierungs_status")]
        public int visierungs_status  { get; set; }

        [Column("ArbeitsschrittID")]
        public Guid? ArbeitsschrittID { get; set; }

        [Column("AuftragID")]
        public Guid? AuftragID { get; set; }

        [Column("KostenstelleID")]
        public Guid? KostenstelleID { get; set; }

        public virtual TAbschluss TAbschlussDB { get; set; }

        public virtual TAntrag Antrag { get; set; }

        public virtual TArbeitsschritt TArbeitsschritt { get; set; }

        public virtual TAuftrag TAuftrag { get; set; }

        public virtual TBenutzer TBenutzerDB { get; set; }

        [NotMapped]
        public virtual TBenutzer TBenutzer
        {
            get { return TBenutzerDB; }
            set
            {
                TBenutzerDB = value;
                // Keeps the foreign key in step with the navigation; assigning null sets
                // BenutzerID to Guid.Empty.
                BenutzerID = value == null ? Guid.Empty : value.Id;
            }
        }

        [NotMapped, Obsolete]
        public DateTime? Eintrittsdatum
        {
            get
            {
                // Returns null when the user navigation is not loaded.
                if (this.TBenutzerDB == null)
                {
                    return null;
                }

                return this.TBenutzerDB.Startdatum;
            }
        }

        public virtual TBuchungsArt TBuchungsArtDB { get; set; }

        [NotMapped]
        public virtual TBuchungsArt TBuchungsArt
        {
            get { return TBuchungsArtDB; }
            set
            {
                TBuchungsArtDB = value;
                // Same key sync as TBenutzer: null gives Guid.Empty.
                if (value == null)
                {
                    BuchungsArtID = Guid.Empty;
                }
                else
                {
                    BuchungsArtID = value.Id;
                }
            }
        }

        public virtual TFehlerArt TFehlerArt { get; set; }

        public virtual TKostenstelle TKostenstelle { get; set; }

        public virtual ICollection<TZeiteintrag> Zeiteinträge { get; set; }

        [NotMapped]
        public DateTime Datum
        {
            get { return DatumDB; }
            set
            {
                // A new booking has DatumDB = DateTime.MinValue, so its first date is not recorded
                // as an original.
                if (DatumDB > DateTime.MinValue)
                {
                    mOriginaldatum = DatumDB;
                }
                DatumDB = value;
            }
        }

        [NotMapped]
        public DateTime? DatumBindung
        {
            get
            {
                if (DatumDB > DateTime.MinValue)
                {
                    return DatumDB;
                }
                else
                {
                    return null;
                }

            }
            // Maps null to DateTime.MinValue and back. Because it writes through Datum, clearing
            // the date still records the previous one.
            set { if (value.HasValue) { this.Datum = value.Value; } else { this.Datum = DateTime.MinValue; } }
        }

        [NotMapped]
        public DateTime Originaldatum
        {
            get
            {
                // Example: Datum set to 1 Mar and then to 2 Mar gives 1 Mar. A later change to 3
                // Mar gives 2 Mar, because only the value before the latest change is kept. With
                // no change, the current Datum is returned.
                return mOriginaldatum.GetValueOrDefault(Datum);
            }
        }

        [NotMapped]
        public String _Dauer
        {
            get { return KonvertierFunktionen.MinutenToString(this.BerechneteDauer, false, false); }
            set
            {
                if (HatStartUndStop)
                {
                    // With both start and end set, any typed duration is discarded, since the
                    // duration is then computed.
                    Dauer = null;
                }
                else
                {
                    Dauer = KonvertierFunktionen.NullableMinutenFromString(value, false);
                }
            }
        }

        [NotMapped]
        public bool HatStartUndStop
        {
            get
            {
                return this.Kommt.HasValue && this.Geht.HasValue;
            }
        }

        [NotMapped]
        public bool DauerÄnderbar
        {
            get
            {
                // Editable only without start and end, without a closing (TAbschlussDB) and while
                // the flag is still true.
                return !HatStartUndStop && TAbschlussDB == null && mDauerÄnderbar;
            }
            set
            {
                mDauerÄnderbar = value;
            }
        }

        public int? BerechneteDauer
        {
            get
            {
                if (this.HatStartUndStop)
                {
                    // Example: Kommt 480 and Geht 1020 give 540 minutes. Without both values the
                    // stored Dauer is returned, which may be null.
                    return this.Geht.Value - this.Kommt.Value;
                }
                return this.Dauer;
            }
        }

        public int? BerechneteIstzeit
        {
            get
            {
                if (this.TBuchungsArt == null)
                {
                    return null;
                }
                // Integer arithmetic: 540 minutes at AnteilProz 50 gives 540 × 50 / 100 = 270. A
                // booking type that does not count as actual time gives 0, and a null duration
                // gives null.
                return this.TBuchungsArt.IstZeit ? BerechneteDauer * this.TBuchungsArt.AnteilProz / 100 : 0;
            }
        }

        [NotMapped]
        public String _Geht
        {
            get { return KonvertierFunktionen.MinutenToString(Geht, true, false); }
            set { Geht = KonvertierFunktionen.NullableMinutenFromString(value, true); }
        }

        [NotMapped]
        public string _Kommt
        {
            get { return KonvertierFunktionen.MinutenToString(Kommt, true, false); }
            set { Kommt = KonvertierFunktionen.NullableMinutenFromString(value, true); }
        }

        [NotMapped]
        public string LetzteAenderung
        {
            get { return LetzteÄnderung; }
            set
            {
                // When the flag is armed (by the TAbschluss setter), this write is dropped and the
                // flag is reset, so only one write is skipped.
                if (LetzteÄderungUnterdrücken == true)
                {
                    LetzteÄderungUnterdrücken = false; // herstellen
                }
                else
                {
                    LetzteÄnderung = value;
                }
            }
        }

        /// <summary>
        /// Spezielle Behandlung der Abschlussbindung 
        /// </summary>
        [NotMapped]
        public TAbschluss TAbschluss
        {
            get { return TAbschlussDB; }
            // Binding to a closing arms the suppression flag, so the following LetzteAenderung
            // update does not mark the booking as modified.
            set { TAbschlussDB = value; LetzteÄderungUnterdrücken = true; }
        }

        /// <summary>
        /// Umsetzung auf BuchungsStatus  
        /// </summary>
        [NotMapped]
        public Konstanten.BuchungsStatus _BuchungsStatus
        {
            get
            {
                if (AntragsID.HasValue)
                {
                    // A request that is still open takes precedence over the approval and error
                    // states; this relies on the Antrag navigation being loaded whenever AntragsID
                    // is set.
                    if (Antrag.Status == TAntrag.AntragsStatus.Offen || Antrag.Status == TAntrag.AntragsStatus.OffenModifiziert)
                    {
                        if (string.IsNullOrEmpty(LetzteÄnderung))
                        {
                            return Konstanten.BuchungsStatus.AntragHängig;
                        }
                        else
                        {
                            if (Antrag.Status == TAntrag.AntragsStatus.Offen)
                            {
                                // Reading this property has a side effect: a modified booking
                                // moves its open request to OffenModifiziert.
                                Antrag.Status = TAntrag.AntragsStatus.OffenModifiziert;
                            }
                            return Konstanten.BuchungsStatus.AntragHängigModifiziert;
                        }
                    }
                }

                // Pending approval comes next and hides any error state.
                if (VisierungsStatus == VisierungsStatusWert.VisierungAusstehend)
                {
                    return Konstanten.BuchungsStatus.Provisorisch;
                }
                else if (!FehlerArtID.HasValue || FehlerQuittiertAm.HasValue)
                {
                    // zu VisierungsStatusWert.AutomatischVisiert oder VisierungsStatusWert.Visiert gehoert der obenstehende Zustand
                    if (string.IsNullOrEmpty(LetzteÄnderung))
                    {
                        // Without an error, or with the error acknowledged, an empty
                        // LetzteÄnderung means the booking was never edited.
                        return Konstanten.BuchungsStatus.Original;
                    }
                    else
                    {
                        return Konstanten.BuchungsStatus.Modifiziert;
                    }
                }
                // Reached only when an error type is set, it is not acknowledged and approval is
                // not pending.
                return Konstanten.BuchungsStatus.FehlerPendent;
            }
        }

        [NotMapped]
        public TTagessumme Tagessumme { get; set; }
        
        [NotMapped]
        public TBuchung.VisierungsStatusWert VisierungsStatus
        {
            get
            {
                return (TBuchung.VisierungsStatusWert)this.visierungs_status;
            }

            set
            {
                // Only AutomatischVisiert and VisierungAusstehend, or their aliases, can be set
                // here. Visiert and its aliases, such as Quittiert, throw a FacException, and any
                // other value throws NotImplementedException.
                switch(value)
                {
                    case VisierungsStatusWert.AutomatischVisiert:
                    case VisierungsStatusWert.VisierungAusstehend:
                        this.visierungs_status = (int)value;
                        break;
                    case VisierungsStatusWert.Visiert:
                        throw new FacException(FacException.ExDetail.UnerwarteterAnwendungsfehler, "Status 'Visiert' kann nur über Methode 'SetzeVisierung' erreicht werden.");
                    default:
                        throw new NotImplementedException("Status unbekannt: " + value.ToString());
                }
            }
        }

        /// <summary>
        /// Liefert den Nachweis, wie sie Visierst wurde, entweder durch eine Antragsbearbeitung oder den BZM Benutzer
        /// </summary>
        [NotMapped]
        public String VisiertDurch {
            get {
                // With no stored approver, a decided request's LetzteAenderung and type name are
                // shown. An empty string is returned when there is no request or it is undecided.
                if(string.IsNullOrEmpty(this.visiert_durch))
                    return (this.Antrag?.EntschiedenDurch == null) ? "" : this.Antrag.LetzteAenderung + " (" + this.Antrag.Art.Name + ")";
                return this.visiert_durch;
            }
        }

        public void SetzeVisierung(GlobaleDaten pGlobaleDaten)
        {
            this.visierungs_status = (int) VisierungsStatusWert.Visiert;
            // Records who approved and when: the current clock time formatted with the compact
            // date format, followed by the logged-in employee's name.
            this.visiert_durch = pGlobaleDaten.Uhr.AktuelleZeit.ToString(Konstanten.DatumsFormat.DatumKompaktMitStundenMinutenSekunden)+", "+pGlobaleDaten.AngemeldeterMitarbeiter._Name;
        }
        public void SetzeVisierungZurück()
        {
            this.visierungs_status = (int)VisierungsStatusWert.VisierungAusstehend;
            // Returns the booking to pending approval and removes the approval record.
            this.visiert_durch = null;
        }

        #region Listenanzeige
        [NotMapped]
        public string Auftrag
        {
            get
            {
                if (this.TAuftrag == null)
                {
                    return string.Empty;
                }

                return this.TAuftrag.ListenBezeichnung;
            }
        }

        [NotMapped]
        public string Kostenstelle
        {
            get
            {
                if (this.TKostenstelle == null)
                {
                    return string.Empty;
                }

                return this.TKostenstelle.ListenBezeichnung;
            }
        }

        [NotMapped]
        public string Arbeitsschritt
        {
            get
            {
                if (this.TArbeitsschritt == null)
                {
                    return string.Empty;
                }

                return this.TArbeitsschritt.ListenBezeichnung;
            }
        }

        [NotMapped]
        public string Mitarbeiter
        {
            get
            {
                if (this.TBenutzer == null)
                {
                    return string.Empty;
                }

                return this.TBenutzer._Name;
            }
        }

        [NotMapped]
        public string AufArbKst
        {
            get
            {
                var lBezeichnungsListe = new List<string>();

                if (this.TAuftrag != null)
                {
                    lBezeichnungsListe.Add(this.TAuftrag.ListenBezeichnung);
                }

                if (this.TArbeitsschritt != null)
                {
                    lBezeichnungsListe.Add(this.TArbeitsschritt.ListenBezeichnung);
                }

                if (this.TKostenstelle != null)
                {
                    lBezeichnungsListe.Add(this.TKostenstelle.ListenBezeichnung);
                }

                // Joins only the present designations in the order order, work step, cost center;
                // for example "A | K" when no work step is set, or an empty string when none is
                // set.
                return string.Join(" | ", lBezeichnungsListe);
            }
        }
        #endregion
        public void SetzeBeginn(TZeiteintrag pZeiteintrag)
        {
            // Minutes from Datum to the entry's time, truncated: with Datum at midnight, 07:45:30
            // gives 465. A timestamp on a later day gives values above 1440.
            var lSpanne = pZeiteintrag.Zeitpunkt.Subtract(this.Datum);

            this.Kommt = (int)lSpanne.TotalMinutes;
        }

        public void SetzeEnde(TZeiteintrag pZeiteintrag)
        {
            var lSpanne = pZeiteintrag.Zeitpunkt.Subtract(this.Datum);

            this.Geht = (int)lSpanne.TotalMinutes;
        }

        public void VerknüpfeZeiteintrag(TZeiteintrag pZeiteintrag)
        {
            // An entry that already carries any BuchungsID, including this booking's own Id, is
            // rejected.
            if (pZeiteintrag.BuchungsID.HasValue)
            {
                throw new NotSupportedException("Zeiteintrag ist schon verbucht!!");
            }

            pZeiteintrag.TBuchung = this;

            if (pZeiteintrag.BuchungsID == this.Id)
            {
                return; // nothing to do
            }

            pZeiteintrag.BuchungsID = this.Id;

            if (string.IsNullOrEmpty(pZeiteintrag.Kommentar))
            {
                return;
            }

            // Each linked entry's non-empty comment is added as its own line; a null
            // FehlerKommentar is treated as empty by the concatenation.
            this.FehlerKommentar += pZeiteintrag.Kommentar + Environment.NewLine;
        }

        #region GUI

        [NotMapped]
        public TBuchung Instanz
        {
            get { return this; }
        }


        
        [NotMapped]
        public Image Zustand
        {
            get
            {
                // Deleted bookings show the stop icon whatever their status is.
                if (this.Geloescht)
                {
                    return Resources.stop_32;
                }

                switch (this._BuchungsStatus)
                {
                    case Konstanten.BuchungsStatus.Original:
                        return Resources.check_32;
                    case Konstanten.BuchungsStatus.Modifiziert:
                        return Resources.check_edit_32;
                    case Konstanten.BuchungsStatus.FehlerPendent:
                        return Resources.remove_32;
                    case Konstanten.BuchungsStatus.AntragHängig:
                        return Resources.caution_32;
                    case Konstanten.BuchungsStatus.AntragHängigModifiziert:
                        return Resources.caution_edit_32;
                    case Konstanten.BuchungsStatus.Provisorisch:
                        return Resources.executive_32;
                }

                // Reached only for a status that has no icon in the switch above.
                return null;
            }
        }
        [NotMapped]
        public Image ColBlockiert
        {
            get
            {
                // A booking with a closing shows the lock icon, and all others show the edit icon.
                if (this.TAbschluss == null)
                {
                    return Resources.edit_32;
                }
                else
                {
                    return Resources.lock_32;
                }
            }
        }

        [NotMapped]
        public string cMitarbeiter
        {
            // Unlike Mitarbeiter, this property and cOrgeinheit need the user navigation to be
            // loaded, and throw otherwise.
            get { return this.TBenutzer._Name; }
        }

        [NotMapped]
        public string cOrgeinheit
        {
            get { return this.TBenutzer._Orgeinheiten; }
        }

        [NotMapped]
        public string cBuchungsart
        {
            get
            {
                if (this.TBuchungsArt == null)
                {
                    return "";
                }
                return this.TBuchungsArt._Name;
            }
        }
        [NotMapped]
        public string cFehlerart
        {
            get
            {
                if (this.TFehlerArt == null)
                {
                    return "";
                }
                return this.TFehlerArt.Beschreibung;
            }
        }

        [NotMapped]
        public Guid? OrgEinheitBindung
        {
            get
            {
                // An explicit value wins. Otherwise the loaded user's org unit is returned, or
                // null when no user is loaded.
                if (mOrgEinheitBindung.HasValue)
                {
                    return mOrgEinheitBindung;
                }

                return this.TBenutzer?.OrgEinheitID;
            }
            set
            {
                mOrgEinheitBindung = value;
                // Clears only the user navigation, not BenutzerID. After an assignment, the getter
                // therefore returns exactly the assigned value, even null, until a user is
                // assigned again.
                TBenutzerDB = null;
            }
        }

        #endregion

    }
}
