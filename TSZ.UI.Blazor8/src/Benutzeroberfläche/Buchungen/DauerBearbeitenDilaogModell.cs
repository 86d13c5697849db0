/*
 * Holds the editable state of a dialog that changes a duration in minutes. The duration is exposed
 * as a string that KonvertierFunktionen converts to and from minutes, and as a day count relative
 * to the minutes of one vacation day. The vacation-day length starts from the day summary's
 * working-time model, and changing it rescales the duration so the day count stays the same. Two
 * info texts fill localized templates with target, actual and overtime minutes from the day
 * summary. Focus-lost handlers write the stored minutes back into the bound text fields, so what
 * was typed is shown again as reformatted from the stored value.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using TSZ.UI.Blazor8.Logik;
using MudBlazor;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.JSInterop;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungen
{
    public class DauerBearbeitenDilaogModell
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings Strings;
        private TTagessumme mTagessumme;

        private int mDauer;
        private int mDauerEinesUrlaubstages;
        /// <summary>
        /// Last non-zero vacation-day length, kept so a day count can still be recovered after the
        /// length has been set to zero.
        /// </summary>
        private int mLetzteDauerEinesUrlaubstages;

        //------------------------------------------------------------------------------
        public System.Action? Geändert { get; set; } = null;
        public DauerBearbeitenDilaogModell(TSZKontext pKontext, TSZStrings pStrings, int pDauer, TTagessumme pTagessumme)
        {
            mKontext = pKontext;
            Strings = pStrings;

            mDauer = pDauer;
            mTagessumme = pTagessumme;
            // With a null day summary the vacation-day length is 0, so AnzahlTage reads 0 and
            // setting it zeroes the duration.
            mDauerEinesUrlaubstages = pTagessumme?.TBenutzerAZModell.AnzMinutenProUrlaubstag ?? 0;
        }
        //------------------------------------------------------------------------------
        public MudTextField<string>? DauerTextfeld { get; set; } = null;
        public MudTextField<string>? DauerEinesUrlaubstagesTextfeld { get; set; } = null;
        //------------------------------------------------------------------------------
        public string Dauer 
        {
            get => KonvertierFunktionen.MinutenToString(mDauer);                          
            set => mDauer = KonvertierFunktionen.MinutenFromString(value);
        }
        //------------------------------------------------------------------------------
        public string DauerEinesUrlaubstages
        {
            get => KonvertierFunktionen.MinutenToString(this.mDauerEinesUrlaubstages);
            set
            {
                // The day count is taken before the length changes. If the current length is zero,
                // the last non-zero length is used instead: for example, mDauer 960 and a last
                // length of 480 give 2 days. Otherwise AnzahlTage supplies it.
                var tmpAnzahlTage = mDauerEinesUrlaubstages == 0 && mLetzteDauerEinesUrlaubstages != 0
                    ? ((double)mDauer) / ((double)mLetzteDauerEinesUrlaubstages)
                    : AnzahlTage;
                if (mDauerEinesUrlaubstages != 0)
                {
                    mLetzteDauerEinesUrlaubstages = mDauerEinesUrlaubstages;
                }

                mDauerEinesUrlaubstages = KonvertierFunktionen.MinutenFromString(value);
                // A new length of zero leaves mDauer as it was. Otherwise the duration becomes
                // days times the new length, for example 2 × 450 = 900, with the cast truncating
                // toward zero.
                if (mDauerEinesUrlaubstages != 0)
                {
                    mDauer = (int) (tmpAnzahlTage*mDauerEinesUrlaubstages);
                }
            }
        }
        //------------------------------------------------------------------------------
        public double AnzahlTage
        {
            get
            {
                if(mDauerEinesUrlaubstages == 0)
                {
                    return 0;
                }

                return ((double)mDauer) / ((double)mDauerEinesUrlaubstages);
            }
            set
            {
                // The cast drops any fraction of a minute: 1.5 days at 480 minutes gives 720. With
                // a length of 0 the duration becomes 0.
                mDauer = (int) (value * mDauerEinesUrlaubstages);
            }
        }
        //------------------------------------------------------------------------------
        public string TextInfo1 
        {
            get
            {              
                if (mTagessumme == null)
                {
                    return string.Empty;
                }
                var tmpSoll = KonvertierFunktionen.MinutenToString(mTagessumme.SollZeit);
                var tmpIst = KonvertierFunktionen.MinutenToString(mTagessumme.IstZeit);
                // Overtime is actual minus target, so it is negative when less time was worked
                // than required.
                var tmpUeberstunden = KonvertierFunktionen.MinutenToString(mTagessumme.IstZeit - mTagessumme.SollZeit);

                return string.Format(Strings["DauerBearbeitenInfo1"], tmpSoll, tmpIst, tmpUeberstunden);
            }
        }
        //------------------------------------------------------------------------------
        public bool Info2Sichtbar
        {
            get => mTagessumme?.Plantag != null; 
        }
        //------------------------------------------------------------------------------
        public string TextInfo2
        {
            get
            {
                // Plantag is read here without a null check, and Info2Sichtbar reports whether it
                // is present.
                var tmpPlan = KonvertierFunktionen.MinutenToString(mTagessumme.Plantag.PlanSollzeit);
                var tmpIst = KonvertierFunktionen.MinutenToString(mTagessumme.IstZeit);
                var tmpUeberstunden = KonvertierFunktionen.MinutenToString(mTagessumme.IstZeit - mTagessumme.Plantag.PlanSollzeit);

                return string.Format(Strings["DauerBearbeitenInfo2"], tmpPlan, tmpIst, tmpUeberstunden);
            }
        }
        //------------------------------------------------------------------------------
        public System.Action? Bestätigt { get; set; } = null;
        //------------------------------------------------------------------------------
        public void TextfeldDauerFokusVerloren()
        {
            // Rewrites the field from the stored minutes, so the text shows the value as it was
            // converted, not as it was typed.
            DauerTextfeld?.SetText(KonvertierFunktionen.MinutenToString(mDauer));
        }
        //------------------------------------------------------------------------------
        public void TextfeldDauerEinesUrlaubstagesFokusVerloren()
        {
            DauerEinesUrlaubstagesTextfeld?.SetText(KonvertierFunktionen.MinutenToString(mDauerEinesUrlaubstages));
        }
        //------------------------------------------------------------------------------
        public bool ValidierungIstOk()
        {
            return true;
        }
        //------------------------------------------------------------------------------
    }
}
