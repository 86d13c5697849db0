// Stand-in for Cytanex4.Common.Utilities.AssemblyHilfsKlasse of the maker's framework.
using System;
using System.IO;

namespace Cytanex4.Common.Utilities
{
    public static class AssemblyHilfsKlasse
    {
        /// <summary>
        /// Folder of the running application (for a web site its bin folder's parent is not used:
        /// the AppDomain's base folder is taken as it is).
        /// </summary>
        public static string AnwendungsVerzeichnis
        {
            get { return Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory); }
        }
    }
}
