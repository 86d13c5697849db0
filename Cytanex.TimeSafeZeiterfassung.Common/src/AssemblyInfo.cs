using System.IO;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    public static class AssemblyInfo
    {
        private static string mAssemblyVerzeichnis;

        /// <summary>
        /// Das Verzeichnis in welchem der vorliegende Assembly liegt.
        /// </summary>
        public static string AnwendungsVerzeichnis
        {
            get
            {
                if (mAssemblyVerzeichnis == null)
                {
                    mAssemblyVerzeichnis = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                }
                return mAssemblyVerzeichnis;
            }
        }
    }
}
