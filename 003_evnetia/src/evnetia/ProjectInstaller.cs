/*
 * Registers the service at install time through RunInstaller(true). It runs the service under the
 * LocalSystem account with automatic, delayed start, using the same name that GTStarterService
 * sets.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace evnetia
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private System.ComponentModel.IContainer               components = null;
        private ServiceProcessInstaller                        serviceProcessInstaller1;
        private ServiceInstaller                               GTStarterServiceInstaller;

        public ProjectInstaller()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Username and Password stay null because the LocalSystem account takes no credentials.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.GTStarterServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account  = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // GTStarterServiceInstaller
            // 
            this.GTStarterServiceInstaller.DelayedAutoStart = true;
            this.GTStarterServiceInstaller.Description      = "Service for GENIUS TOOLS Starter";
            this.GTStarterServiceInstaller.DisplayName      = "GENIUS TOOLS Starter Service";
            this.GTStarterServiceInstaller.ServiceName      = "GENIUS TOOLS Starter Service";
            this.GTStarterServiceInstaller.StartType        = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new Installer[] {
            this.serviceProcessInstaller1,
            this.GTStarterServiceInstaller});
        }
    }
}
