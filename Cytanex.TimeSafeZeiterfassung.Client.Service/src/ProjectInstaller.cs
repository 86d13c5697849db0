/*
 * Installs the process as an automatically started Windows service with delayed start under the
 * LocalSystem account, starts it once installation commits, and stops it before uninstall.
 * Exceptions from starting or stopping are swallowed so they do not fail the install or uninstall.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace Cytanex.TimeSafeZeiterfassung.Client.Service
{
    [System.ComponentModel.RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        /// <summary>
        /// Has to equal the ServiceName given to the installer and to TSZService, or the
        /// controllers address another service.
        /// </summary>
        private const string ServiceName = "TSZService";

        private IContainer components;
        private ServiceProcessInstaller serviceProcessInstaller;
        private ServiceInstaller ServiceInstaller;

        public ProjectInstaller()
        {
            InitializeComponent();
        }
        
        private void serviceProcessInstaller_Committed(object sender, InstallEventArgs e)
        {
            try
            {
                var controller = new ServiceController(ServiceName);
                controller.Start();
            }
            catch (Exception)
            {
            }
        }

        private void serviceProcessInstaller_BeforeUninstall(object sender, InstallEventArgs e)
        {
            try
            {
                var controller = new ServiceController(ServiceName);
                controller.Stop();
            }
            catch (Exception)
            {
            }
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
            serviceProcessInstaller = new ServiceProcessInstaller();
            ServiceInstaller = new ServiceInstaller();
            serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
            serviceProcessInstaller.Password = null;
            serviceProcessInstaller.Username = null;
            serviceProcessInstaller.Committed += serviceProcessInstaller_Committed;
            serviceProcessInstaller.BeforeUninstall += serviceProcessInstaller_BeforeUninstall;
            ServiceInstaller.DelayedAutoStart = true;
            ServiceInstaller.Description = "Synchronisiert TimeSafe Zeiterfassung Erfassungsgeräte.";
            ServiceInstaller.DisplayName = "TimeSafe Abgleichdienst";
            ServiceInstaller.ServiceName = ServiceName;
            ServiceInstaller.StartType = ServiceStartMode.Automatic;
            Installers.AddRange(new Installer[] { serviceProcessInstaller, ServiceInstaller });
        }
    }
}
