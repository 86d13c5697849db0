using System;
using System.Collections.Generic;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// A plain list of dispatch records with no added rules. Duplicates and null entries are
    /// accepted as in List.
    /// </summary>
    public class MailVersandListe:List<MailVersand>
    {
        public MailVersandListe()
        {
        }
    }

    public class MailVersand
    {
        /// <summary>
        /// Von, Bis, Dateiname and Dateidaten stay at their defaults. Von and Bis are
        /// DateTime.MinValue and the others are null.
        /// </summary>
        public MailVersand(MailVersandTyp pTyp, string pErsteller)
        {
            Typ = pTyp;
            Ersteller = pErsteller;
        }
        /// <summary>
        /// A parameterless constructor leaves Typ at its default and Ersteller null.
        /// </summary>
        public MailVersand()
        {
        }

        /// <summary>
        /// Der TyptName muss das Snippet verändert werden, da bei XML ein INDEXOF bei whereclause nicht akzeptiert wird.
        /// </summary>
        public MailVersandTyp Typ { get; set; }
        public DateTime Von { get; set; }
        public DateTime Bis { get; set; }
        public string Ersteller { get; set; }
        public string Dateiname { get; set; }
        /// <summary>
        /// May be null. Readers must check it before using the file content.
        /// </summary>
        public byte[] Dateidaten { get; set; }
    }
}
