/*
 * Entry point that hands a SyslogService instance to the Windows service control manager.
 */
using System.ServiceProcess;

namespace APManagerService
{
  class Program
  {
    static void Main(string[] args)
    {
      ServiceBase.Run(new ServiceBase[] { new SyslogService() });
    }
  }
}
