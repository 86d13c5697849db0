/*
 * Windows service that sets up log4net from Logging.config and delegates its lifetime to
 * FacService. OnStart stops FacService and then starts it; if that throws, it logs a warning,
 * waits 30 seconds and starts once more without a further catch. Starte runs the same start path
 * without the service control manager.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex4.Common.Logging;
using log4net.Config;
using Path = System.IO.Path;

namespace Cytanex.TimeSafeZeiterfassung.Client.Service
{
    public class TSZService : System.ServiceProcess.ServiceBase
    {
        #region Felder

        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

        private IContainer components;
        
        #endregion

        #region Construktoren

        public TSZService()
        {
            InitializeComponent();
            // The config path is built from the assembly's folder, so it does not depend on the
            // process working directory.
            XmlConfigurator.Configure(new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Logging.config")));
            mLogger.Log(Level.Information, "Service instanziert");
        }

        #endregion Construktoren

        protected override void OnStart(string[] args)
        {
            try
            {
                mLogger.Log(Level.Information, "OnStart");
                FacService.Stoppe();
                FacService.Starte(false);
            }
            catch (Exception ex)
            {
                mLogger.Log(Level.Warning, "Start des Ablgiechdienstes missglückt" + Environment.NewLine + "Erneuter Versuch in 30 Sekunden!", ex);
                // The wait blocks OnStart, so the service remains start-pending for those 30
                // seconds.
                Thread.Sleep(30000);
                FacService.Starte(false);
            }
        }

        protected override void OnStop()
        {
            mLogger.Log(Level.Information, "OnStop");
            FacService.Stoppe();
        }

        public void Starte()
        {
            // OnStart ignores its arguments, so null is passed.
            string[] args = null;
            OnStart(args);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ServiceName = "TSZService";
        }
    }
}
