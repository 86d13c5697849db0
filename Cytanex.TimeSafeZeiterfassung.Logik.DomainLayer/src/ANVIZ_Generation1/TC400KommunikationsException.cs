using System;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation1
{
    /// <summary>
    /// A TC400 library call that did not succeed: which call, its result and the device id.
    /// </summary>
    public class TC400KommunikationsException : Exception
    {
        public TC400KommunikationsException(string pFunktion, TC400DLL.CKT_Resultat pResultat, int pGeräteID)
            : base(string.Format("Kommunikation mit TS-200C-Gerät {0} fehlgeschlagen: {1} lieferte {2}", pGeräteID, pFunktion, pResultat))
        {
            Funktion = pFunktion;
            Resultat = pResultat;
            GeräteID = pGeräteID;
        }

        public string Funktion { get; }
        public TC400DLL.CKT_Resultat Resultat { get; }
        public int GeräteID { get; }
    }
}
