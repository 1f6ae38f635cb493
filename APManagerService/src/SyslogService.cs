/*
 * Windows service shell that starts the Worker when the service starts and stops it when the
 * service stops. The Worker is created together with the service object.
 */
using System.ComponentModel;
using System.ServiceProcess;

namespace APManagerService
{
  public class SyslogService : ServiceBase
  {
    private IContainer components;

    Worker work = new Worker();

    public SyslogService()
    {
    }

    protected override void OnStart(string[] args)
    {
      work.Start();
    }

    protected override void OnStop()
    {
      work.Stop();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.AutoLog = false;
      this.ServiceName = "SyslogListenerService";
    }
  }
}
