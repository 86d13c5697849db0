using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Geschäftslogik für Plugins.
    /// </summary>
    public class BcPlugins
    {
        /// <summary>
        /// Sucht alle in den Ordnern Plugins vorhandenen Plugins heraus
        /// </summary>
        /// <returns>IPlugin-Liste, Liste der gefundenen Plugin-Objekte</returns>
        public static List<IPlugin> SuchePlugins() 
        {
            // Plugins are searched for relative to the folder of this assembly, not the working
            // directory.
            string lAppPath = Assembly.GetAssembly(typeof(BcPlugins)).Location;
            lAppPath = Path.GetDirectoryName(lAppPath);
            
            // In the subfolders, "*.dll" already matches the "*Plugin.dll" files, so each subfolder
            // is searched with "*.dll" alone.
            List<IPlugin> lRueckgabe = PluginFactory.BesorgeIndividualFunktionen(lAppPath, "IndividualFunktion*.dll");
            lRueckgabe.AddRange(PluginFactory.BesorgeIndividualFunktionen(lAppPath, "*Plugin.dll"));
            lRueckgabe.AddRange(PluginFactory.BesorgeIndividualFunktionen(Path.Combine(lAppPath, "IndividualFunktionen"), "*.dll"));
            lRueckgabe.AddRange(PluginFactory.BesorgeIndividualFunktionen(Path.Combine(lAppPath, "Plugins"), "*.dll"));
            
            return lRueckgabe;
        }
    }
}
