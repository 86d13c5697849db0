// Stand-in for the style-sheet part (DDCssLib) of the section-report library: a named rule holding
// CSS-like declarations ("font-size: 9pt; font-weight: bold"), optionally based on another rule.
using System;
using System.Collections.Generic;

namespace DDCssLib
{
    public class StyleSheetRule
    {
        public StyleSheetRule(string pDeklarationen, string pName) : this(pDeklarationen, pName, null) { }

        public StyleSheetRule(string pDeklarationen, string pName, string pBasis)
        {
            Text = pDeklarationen ?? "";
            Name = pName;
            BaseName = pBasis;
        }

        public string Name { get; set; }
        public string BaseName { get; set; }
        public string Text { get; set; }

        /// <summary>The declarations as name/value pairs.</summary>
        public static Dictionary<string, string> Zerlege(string pText)
        {
            var lWerte = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string lTeil in (pText ?? "").Split(';'))
            {
                int i = lTeil.IndexOf(':');
                if (i > 0)
                {
                    lWerte[lTeil.Substring(0, i).Trim()] = lTeil.Substring(i + 1).Trim();
                }
            }
            return lWerte;
        }
    }
}
