namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation0
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Text.RegularExpressions;
    using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Hilfsklassen;

    // The OA-200 commands the device class sends besides KqClr and SetOutput. Every frame is
    // "(0,befehl,parameter...)"; the device answers "(nr,befehl,werte...,ok)".

    /// <summary>
    /// Base of the commands whose answer is "(nr,befehl,...)" and whose last field is the result.
    /// </summary>
    internal abstract class BcOA200KommandoEinfach : BcOA200Kommando
    {
        private readonly string mBefehl;
        private readonly string[] mParameter;

        protected BcOA200KommandoEinfach(string pBefehl, params string[] pParameter)
        {
            mBefehl = pBefehl;
            mParameter = pParameter;
        }

        internal override string LiefereKommandoText()
        {
            var lListe = new List<string> { mBefehl };
            lListe.AddRange(mParameter);
            return base.LiefereKommandoText(lListe.ToArray());
        }

        protected override bool AntwortIstKomplett(string pAntwort) => Regex.IsMatch(pAntwort, "\\(\\d+," + mBefehl + ",.*\\)");

        /// <summary>
        /// The answer's fields after the command name, without the result; null until answered.
        /// </summary>
        protected string[] Werte { get; private set; } = new string[0];

        protected override void AntwortAnalysieren(string pAntwort)
        {
            base.AntwortAnalysieren(pAntwort);
            string[] lListe = AntwortAufteilen(ref pAntwort);
            int lStart = Array.IndexOf(lListe, mBefehl) + 1;
            Werte = new string[Math.Max(0, lListe.Length - 1 - lStart)];
            Array.Copy(lListe, lStart, Werte, 0, Werte.Length);
        }
    }

    /// <summary>Sets the welcome text shown on the display.</summary>
    internal class BcOA200KommandoSetTitle : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSetTitle(string pText) : base("settitle", pText) { }
    }

    /// <summary>Sets the volume (device scale 0..20).</summary>
    internal class BcOA200KommandoSetVol : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSetVol(int pLautstärke) : base("setvol", pLautstärke.ToString()) { }
    }

    /// <summary>Sets how long the door stays open (TS-200 models).</summary>
    internal class BcOA200KommandoSetDoor : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSetDoor(int pSchliesszeit) : base("setdoor", pSchliesszeit.ToString()) { }
    }

    /// <summary>Sets the Wiegand mode.</summary>
    internal class BcOA200KommandoSetWiegand : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSetWiegand(int pModus) : base("setwiegand", pModus.ToString()) { }
    }

    /// <summary>Sets the device date.</summary>
    internal class BcOA200KommandoSetDate : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSetDate(DateTime pDatum) : base("setdate", pDatum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)) { }
    }

    /// <summary>Sets the device time.</summary>
    internal class BcOA200KommandoSetTime : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSetTime(DateTime pZeit) : base("settime", pZeit.ToString("HH:mm:ss", CultureInfo.InvariantCulture)) { }
    }

    /// <summary>Switches the sending of records in real time on or off.</summary>
    internal class BcOA200KommandoSetReal : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSetReal(bool pEin) : base("setreal", pEin ? "1" : "0") { }
    }

    /// <summary>Resets the device to its standard settings.</summary>
    internal class BcOA200KommandoSysClr : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSysClr() : base("sysclr") { }
    }

    /// <summary>Deletes a user on the device.</summary>
    internal class BcOA200KommandoYgDel : BcOA200KommandoEinfach
    {
        public BcOA200KommandoYgDel(int pBenutzerNr) : base("ygdel", pBenutzerNr.ToString()) { }
    }

    /// <summary>Adds or changes a user on the device.</summary>
    internal class BcOA200KommandoYgMod : BcOA200KommandoEinfach
    {
        public BcOA200KommandoYgMod(int pBenutzerNr, string pName, string pPasswort, string pKartenNr, int pModus)
            : base("ygmod", pBenutzerNr.ToString(), pName, pPasswort ?? "", pKartenNr ?? "", pModus.ToString()) { }
    }

    /// <summary>Uploads a fingerprint template (finger 0 or 1) of a user, hex-coded.</summary>
    internal class BcOA200KommandoSendTemplet : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSendTemplet(int pBenutzerNr, int pFinger, byte[] pTemplate)
            : base("sendtemplet", pBenutzerNr.ToString(), pFinger.ToString(), BitConverter.ToString(pTemplate).Replace("-", ""))
        {
            // Templates are long; the device needs more time to store them.
            mVerarbeitungszeit = 500;
        }
    }

    /// <summary>
    /// Reads the stored records: answer "(nr,kqdata,anzahl,benutzer,yyyy-MM-dd HH:mm:ss,status,...,ok)".
    /// </summary>
    internal class BcOA200KommandoKqData : BcOA200KommandoEinfach
    {
        public BcOA200KommandoKqData() : base("kqdata")
        {
            mTimeout = 15000;
        }

        public List<GeräteStempeleintrag> Einträge { get; } = new List<GeräteStempeleintrag>();

        protected override void AntwortAnalysieren(string pAntwort)
        {
            base.AntwortAnalysieren(pAntwort);
            Einträge.Clear();
            int lAnzahl = Werte.Length > 0 ? int.Parse(Werte[0]) : 0;
            for (int i = 0; i < lAnzahl; i++)
            {
                Einträge.Add(new GeräteStempeleintrag
                {
                    BenutzerNr = int.Parse(Werte[1 + i * 3]),
                    Zeitstempel = DateTime.ParseExact(Werte[2 + i * 3], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                    Status = int.Parse(Werte[3 + i * 3])
                });
            }
        }
    }

    /// <summary>
    /// Reads the device data: answer "(nr,sysinfo,serienummer,adminpw,lautstärke,schliesszeit,version,ok)".
    /// </summary>
    internal class BcOA200KommandoSysInfo : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSysInfo() : base("sysinfo") { }

        public long Serienummer { get; private set; }
        public string AdminPW { get; private set; }
        public int Lautstärke { get; private set; }
        public int Schliesszeit { get; private set; }
        public string SWVersion { get; private set; }

        protected override void AntwortAnalysieren(string pAntwort)
        {
            base.AntwortAnalysieren(pAntwort);
            Serienummer = long.Parse(Werte[0]);
            AdminPW = Werte[1];
            Lautstärke = int.Parse(Werte[2]);
            Schliesszeit = int.Parse(Werte[3]);
            SWVersion = Werte[4];
        }
    }

    /// <summary>
    /// Reads the counters: answer "(nr,syscount,benutzer,fingerabdrücke,datensätze,ok)"; a TS-100
    /// has no fingerprint reader and reports -1 fingerprints.
    /// </summary>
    internal class BcOA200KommandoSysCount : BcOA200KommandoEinfach
    {
        public BcOA200KommandoSysCount() : base("syscount") { }

        public int AnzBenutzer { get; private set; }
        public int AnzFingerprints { get; private set; }
        public int AnzDatensätze { get; private set; }

        protected override void AntwortAnalysieren(string pAntwort)
        {
            base.AntwortAnalysieren(pAntwort);
            AnzBenutzer = int.Parse(Werte[0]);
            AnzFingerprints = int.Parse(Werte[1]);
            AnzDatensätze = int.Parse(Werte[2]);
        }
    }
}
