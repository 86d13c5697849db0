/*
 * Holds one employee's computed day: target and actual minutes, several balances, vacation
 * figures, the day's bookings, the day program, the holiday and the plan day. It carries no table
 * mapping, and whoever creates it fills every value. Each numeric value has an underscore-prefixed
 * twin that formats minutes through MinutenToString, mostly showing an empty string for zero.
 * _BuchungsStatus reduces the non-deleted bookings to one status, which Zustand turns into an
 * icon. Several display members read TBenutzer, TTagesprogramm or TBenutzerAZModell directly, so
 * those must be set first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

namespace Cytanex.TimeSafeZeiterfassung.Common.Daten
{
    [DebuggerDisplay("TTagessumme: {Datum}")]
    public class TTagessumme : IDatenObjekt
    {
        private DateTime mDatum;
        private TBenutzer mBenutzer;
        private int mSollZeit;
        private int mIstZeit;
        private int mGleitzeitSaldo;
        private string mBemerkung;
        private TTagesprogramm mTagesprogramm;
        private TFeiertag mFeiertag;
        private TBenutzerArbeitszeitModell mBenutzerAZModell;
        private int mFerienbezugAnDiesemTag;
        private int mFerienBezug;
        private int mFerienSaldo;
        private int mAuftragszeitTotal;

        /// <summary>
        /// Starts as an empty list, so status and order queries work before any bookings are
        /// assigned.
        /// </summary>
        private List<TBuchung> mBuchungen = new List<TBuchung>();

        public DateTime Datum
        {
            get { return mDatum; }
            set { mDatum = value; }
        }

        public TBenutzer TBenutzer
        {
            get { return mBenutzer; }
            set { mBenutzer = value; }
        }

        public int SollZeit
        {
            get { return mSollZeit; }
            set { mSollZeit = value; }
        }

        public string _SollZeit
        {
            get
            {
                // A zero target displays as blank, not as a formatted zero.
                if (mSollZeit == 0)
                {
                    return "";
                }

                return mSollZeit.MinutenToString(false, false);
            }
        }

        public int IstZeit
        {
            get => mIstZeit;
            set => mIstZeit = value;
        }

        public string _IstZeit
        {
            get
            {
                if (mIstZeit == 0)
                {
                    return "";
                }

                return mIstZeit.MinutenToString(false, false);
            }
        }

        public string _Differenz
        {
            get
            {
                // The difference is actual minus target, so Ist 450 and Soll 480 give -30. It is
                // the only value formatted with MinutenToString's second flag set.
                var wDifferenzMin = mIstZeit - mSollZeit;

                if (wDifferenzMin == 0)
                {
                    return "";
                }

                return wDifferenzMin.MinutenToString(false, true);
            }
        }

        public int? Ruhezeit { get; set; }

        /// <summary>
        /// Unlike most display values it has no zero check, and the nullable value goes straight to
        /// MinutenToString.
        /// </summary>
        public string _Ruhezeit => Ruhezeit.MinutenToString(false, false);

        public List<TBuchung> Buchungen
        {
            get => mBuchungen;
            set => mBuchungen = value;
        }

        /// <summary>
        /// Builds a new list on each read, keeping non-deleted bookings that have a TAuftrag.
        /// </summary>
        public List<TBuchung> AktiveAuftragsbuchungen => mBuchungen.Where(lBuchung => !lBuchung.Geloescht && lBuchung.TAuftrag != null).ToList();

        public int GleitzeitSaldo
        {
            get { return mGleitzeitSaldo; }
            set { mGleitzeitSaldo = value; }
        }

        public string _GleitzeitSaldo
        {
            get
            {
                if (mGleitzeitSaldo == 0)
                {
                    return "";
                }

                return mGleitzeitSaldo.MinutenToString(false, false);
            }
        }

        public string Bemerkung
        {
            get { return mBemerkung; }
            set { mBemerkung = value; }
        }

        public TTagesprogramm TTagesprogramm
        {
            get { return mTagesprogramm; }
            set { mTagesprogramm = value; }
        }

        public TFeiertag TFeiertag
        {
            get { return mFeiertag; }
            set { mFeiertag = value; }
        }

        public int ZK3Saldo { get; set; }

        /// <summary>
        /// This is an alias of ZK3Saldo, and _ÜberzeitSaldo likewise reuses _ZK3Saldo.
        /// </summary>
        public int ÜberzeitSaldo => ZK3Saldo;

        public string _ÜberzeitSaldo => _ZK3Saldo;

        public int ZK4Saldo { get; set; }

        public int ZK5Saldo { get; set; }

        public int ZK6Saldo { get; set; }

        public int ZK7Saldo { get; set; }

        public string _ZK3Saldo
        {
            get
            {
                // The ZK3 to ZK7 texts follow one rule: nonzero minutes are formatted and zero
                // gives an empty string.
                if (ZK3Saldo != 0)
                {
                    return ZK3Saldo.MinutenToString(false, false);
                }

                return "";
            }
        }

        public string _ZK4Saldo
        {
            get
            {
                if (ZK4Saldo != 0)
                {
                    return ZK4Saldo.MinutenToString(false, false);
                }

                return "";
            }
        }

        public string _ZK5Saldo
        {
            get
            {
                if (ZK5Saldo != 0)
                {
                    return ZK5Saldo.MinutenToString(false, false);
                }

                return "";
            }
        }

        public string _ZK6Saldo
        {
            get
            {
                if (ZK6Saldo != 0)
                {
                    return ZK6Saldo.MinutenToString(false, false);
                }

                return "";
            }
        }

        public string _ZK7Saldo
        {
            get
            {
                if (ZK7Saldo != 0)
                {
                    return ZK7Saldo.MinutenToString(false, false);
                }

                return "";
            }
        }

        /// <summary>
        /// Converts the vacation balance using the minutes per vacation day of TBenutzerAZModell,
        /// which must be set before this is read.
        /// </summary>
        public string _UrlaubsSaldo => mFerienSaldo.FormatiereUrlaubsAnspruch(mBenutzerAZModell.AnzMinutenProUrlaubstag);

        /// <summary>
        /// Uses the configured length of a full vacation day instead, or 0 when none is configured.
        /// </summary>
        public string _UrlaubsSaldo100Proz => mFerienSaldo.FormatiereUrlaubsAnspruch(Formatierung.Urlaubsanspruch.DauerEines100ProzFerientags.GetValueOrDefault());

        public TBenutzerArbeitszeitModell TBenutzerAZModell
        {
            get { return mBenutzerAZModell; }
            set { mBenutzerAZModell = value; }
        }

        public int FerienbezugAnDiesemTag
        {
            get { return mFerienbezugAnDiesemTag; }
            set { mFerienbezugAnDiesemTag = value; }
        }

        public int FerienBezug
        {
            get { return mFerienBezug; }
            set { mFerienBezug = value; }
        }

        public int FerienSaldo
        {
            get { return mFerienSaldo; }
            set { mFerienSaldo = value; }
        }

        public string _AuftragszeitTotal
        {
            get
            {
                if (mAuftragszeitTotal == 0)
                {
                    return "";
                }

                return mAuftragszeitTotal.MinutenToString(false, false);
            }
        }

        public int AuftragszeitTotal
        {
            get => mAuftragszeitTotal;
            set => mAuftragszeitTotal = value;
        }

        public Konstanten.BuchungsStatus _BuchungsStatus
        {
            get
            {
                // Starts at Original and keeps the greatest status among non-deleted bookings by
                // enum value, so with no bookings, or only deleted ones, the result is Original.
                // The outcome therefore depends on the numeric order of the
                // Konstanten.BuchungsStatus members.
                var lret = Konstanten.BuchungsStatus.Original;

                foreach (var wBuchung in Buchungen)
                {
                    if (!wBuchung.Geloescht)
                    {
                        var lNew = wBuchung._BuchungsStatus;
                        if (lNew > lret)
                        {
                            lret = lNew;
                        }
                    }
                }

                return lret;
            }
        }

        public string LetzteAenderung
        {
            // The getter always returns an empty string and the setter discards its value.
            get { return ""; }
            set { }
        }

        public TTagessumme Instanz => this;

        /// <summary>
        /// BenutzerID, cMitarbeiter and cOrgEinheit read TBenutzer directly and need it set.
        /// </summary>
        public Guid BenutzerID => TBenutzer.Id;

        public string cMitarbeiter => TBenutzer._Name;

        public string cOrgEinheit => TBenutzer._Orgeinheiten;

        public Image Zustand
        {
            get
            {
                // Without a holiday each listed status has its own icon, and any other status
                // throws NotSupportedException. On a holiday only FehlerPendent keeps its error
                // icon, and every other status shows the home icon.
                if (TFeiertag == null)
                {
                    switch (_BuchungsStatus)
                    {
                        case Konstanten.BuchungsStatus.Original:
                            return Resources.check_32;

                        case Konstanten.BuchungsStatus.Modifiziert:
                            return Resources.check_edit_32;

                        case Konstanten.BuchungsStatus.FehlerPendent:
                            return Resources.remove_32;

                        case Konstanten.BuchungsStatus.Provisorisch:
                            return Resources.executive_32;

                        case Konstanten.BuchungsStatus.AntragHängig:
                            return Resources.caution_32;

                        case Konstanten.BuchungsStatus.AntragHängigModifiziert:
                            return Resources.caution_edit_32;

                        default:
                            throw new NotSupportedException();
                    }
                }
                else
                {
                    if (_BuchungsStatus == Konstanten.BuchungsStatus.FehlerPendent)
                    {
                        return Resources.remove_32;
                    }
                    else
                    {
                        return Resources.home_32;
                    }
                }
            }
        }

        /// <summary>
        /// Needs TTagesprogramm set, since its Name is read directly.
        /// </summary>
        public string ColAZModell => TTagesprogramm.Name;

        public TPlantag Plantag { get; set; }
    }
}
