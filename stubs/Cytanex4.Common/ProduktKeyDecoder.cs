// Stand-in for Cytanex4.Common.ProduktKeyDecoder of the maker's framework.
using System;

namespace Cytanex4.Common
{
    /// <summary>
    /// Decodes a product key. The key format of the original is not known, so this stand-in accepts
    /// no key: every key is rejected as invalid and the licence check of the callers stays in force.
    /// </summary>
    public class ProduktKeyDecoder
    {
        public ProduktKeyDecoder(string pKey)
        {
            throw new ArgumentException("Ungültiger Produktschlüssel", nameof(pKey));
        }

        public int AnzahlUser { get; private set; }
        public DateTime GültigBis { get; private set; }
        public string KundenName { get; private set; }
        public int ProduktNummer { get; private set; }
        public bool UnlimitiertGültig { get; private set; }
    }
}
