/*
 * Registers the executable as an automatically starting Windows service running under LocalSystem.
 * Installation tools discover it through RunInstaller.
 */
using System.Collections.Generic;
using System.ServiceProcess;
using System.Configuration.Install;
using System.ComponentModel;

namespace APManagerService
{
  [RunInstaller(true)] // プロジェクトインストールに必要
  public class SyslogServiceInstaller : Installer
  {
    ServiceInstaller serviceInstaller;
    ServiceProcessInstaller serviceProcessInstaller;

    public SyslogServiceInstaller()
    {
      this.InitializeComponent();
    }

    private void InitializeComponent()
    {
      this.serviceProcessInstaller = new ServiceProcessInstaller();
      this.serviceInstaller = new ServiceInstaller();

      this.serviceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
      this.serviceProcessInstaller.Password = null;
      this.serviceProcessInstaller.Username = null;

      this.serviceInstaller.ServiceName = "APManagerService";
      this.serviceInstaller.DisplayName = "APManagerService";
      this.serviceInstaller.Description = "APManager用Syslog受信サービスプログラム";
      this.serviceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;

      base.Installers.AddRange(new System.Configuration.Install.Installer[] {
			this.serviceProcessInstaller,
			this.serviceInstaller});
    }
  }
}
