/*
 * Backs a dialog that edits an existing holiday or creates a new one inside a database and
 * calendar supplied by the caller. With an id, the holiday is loaded from that database. Without
 * one, a new holiday is created through BcFeiertage.NeuerFeiertag and added to the calendar's list
 * at once. Its fields are copied into editable properties. Speichere copies them back only after
 * the name and date pass validation, and it writes nothing to the database itself.
 */
using System;
using System.Linq.Expressions;
using MudBlazor;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;
using Microsoft.AspNetCore.Components.Forms;
using Swashbuckle.AspNetCore.Annotations;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class FeiertagDetailDialogModell
    {
        private readonly TSZKontext mKontext;

        public System.Action Geändert { get; set; }

        private TSZStrings Strings; 
        TSZDB mDB;
        /// <summary>
        /// True when the holiday was loaded by id, false when it was created here; set through the
        /// out parameter in the constructor.
        /// </summary>
        bool mFeiertagIstBestehend;
        private TBuchungsArt? mAusgewählteBuchungsart;

        public readonly IDialogService mDialogService;

        public TFeiertag Feiertag { get; private set; } 
        public TFeiertagsKalender FeiertagsKalender { get; private set; }
        
        /// <summary>
        /// Working copies that the dialog binds to. Feiertag receives these values only in
        /// Speichere, so closing without saving leaves its fields as loaded.
        /// </summary>
        public string Name { get; set; }
        public DateTime? Datum { get; set; }
        public bool JedesJahrAnDiesemTag { get; set; }
        public decimal ProzBezahlt { get; set; }
        public decimal ProzBezahltVortag { get; set; } 

        public bool ValidierungsfehlerAnzeigen { get; private set; } = false;

        public MudForm Form { get; set; } = new ();
        public MudNumericField<decimal> NumericProzent { get; set; }

        public FeiertagDetailDialogModell(TSZDB pDB, TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, Guid? pFeiertagId, TFeiertagsKalender pFeiertagsKalender, int? pJahr)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;

            mDB = pDB;

            // Must run before the copies below, which read every value from the returned holiday.
            Feiertag = BestimmeFeiertag(pFeiertagId, pFeiertagsKalender, pJahr, out mFeiertagIstBestehend);
            FeiertagsKalender = pFeiertagsKalender;

            Name = Feiertag.Name;
            Datum = Feiertag.Datum;
            JedesJahrAnDiesemTag = Feiertag.JedesJahrAnDiesemTag;
            ProzBezahlt = Feiertag.ProzBezahlt;
            ProzBezahltVortag = Feiertag.ProzBezahltVortag;
        }

        private TFeiertag BestimmeFeiertag(Guid? pFeiertagId, TFeiertagsKalender pFeiertagskalender, int? pJahr, out bool pFeiertagIstBestehend)
        {
            if (pFeiertagId.HasValue)
            {
                TFeiertag feiertag = mDB.tFeiertag.Find(pFeiertagId);
                pFeiertagIstBestehend = true;
                return feiertag;
            }

            else
            {
                pFeiertagIstBestehend = false;
                TFeiertag Feiertag = BcFeiertage.NeuerFeiertag(mDB, FeiertagsKalender, pJahr);
                // The new holiday joins the calendar's list and gets its back-reference now,
                // before Speichere and regardless of whether it is ever saved.
                pFeiertagskalender.Feiertage.Add(Feiertag);
                Feiertag.TFeiertagsKalender = pFeiertagskalender;
                return Feiertag;

            }
        }

        /// <summary>
        /// Copies the edited values onto Feiertag without a database save; storing is left to
        /// whoever owns the passed-in database.
        /// </summary>
        public bool Speichere()
        {
            if (!ValidierungIstOk())
            {
                return false;
            }

            Feiertag.Name = Name;
            // Datum has a value here, as validation checks the date.
            Feiertag.Datum = Datum.Value;
            Feiertag.JedesJahrAnDiesemTag = JedesJahrAnDiesemTag;
            Feiertag.ProzBezahlt = ProzBezahlt;
            Feiertag.ProzBezahltVortag = ProzBezahltVortag;

            return true;
        }

        public bool ValidierungIstOk()
        {
            // Stays true after the first attempt, so the dialog keeps showing errors from then on.
            ValidierungsfehlerAnzeigen = true;
            // Triggers the form's own field messages, but its result does not decide the outcome;
            // only the name and date checks do.
            Form.Validate();

            // E.g. name "Neujahr" with no date fails, and an empty name fails whatever the date
            // is.
            if (!IstNameDesFeiertagsGültig || !Datum.HasValue)
            {
                return false;
            }
            return true;
        }
    /// <summary>
    /// Null and empty names fail; a name of only spaces passes.
    /// </summary>
    public bool IstNameDesFeiertagsGültig => !string.IsNullOrEmpty(Name);

    }
}
