/*
 * Entry point of the service executable: hands a single TSZService instance to the service control
 * manager.
 */
using System.ServiceProcess;

namespace Cytanex.TimeSafeZeiterfassung.Client.Service
{
    internal static class Program
    {
        /// <summary>
        /// Der Haupteinsprungpunkt für die Anwendung.
        /// </summary>
        private static void Main()
        {
            ServiceBase.Run(new ServiceBase[]
            {
                new TSZService()
            });
        }
    }
}
