/*
 * Defines the record queued for each received syslog line, and the transports it can arrive on.
 */
namespace APManagerService
{
  public struct SyslogData
  {
    public SYSLOG_PROTOCOL proto;
    public System.Net.IPAddress ip;
    public string log;
  }

  public enum SYSLOG_PROTOCOL
  {
    TCP,
    UDP
  }

  public class ServiceParameter
  {
  }
}
