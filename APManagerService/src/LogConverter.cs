/*
 * Parses one syslog text line into a DBLog entry and a DBAP record for the sending access point.
 * It throws when the line lacks the expected bracketed header. The caller keeps only Log.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using APManagerDatabase;

namespace APManagerService
{
  public class LogConverter
  {
    private DBAP ap;

    public DBAP AP
    {
      get
      {
        return ap;
      }
    }

    private DBLog log;

    public DBLog Log
    {
      get
      {
        return log;
      }
    }

    public LogConverter(string ipAddress, string log)
    {
      // Syslogを解釈し、SQLに変換する

      int start;
      int length;

      // Level
      start = (log.IndexOf('<')) + 1;
      length = (log.IndexOf('>')) - start;
      // The number between the first '<' and the first '>' is the syslog priority value. If '>' is
      // missing, the length is negative and Substring throws.
      int level = Convert.ToInt32(log.Substring(start, length));

      // BSSID
      start = (log.IndexOf('[')) + 1; ;
      length = (log.IndexOf(']')) - start;

      string bssid_s = log.Substring(start, length);

      // MAC-XX:XX:XX:XX:SSID-XXXXXXXX
      string[] ap_s = bssid_s.Split(' ');

      // The bracket text must split on single spaces into exactly two tokens, and the first token
      // must be 17 characters long.
      if ((ap_s.Length != 2) || (ap_s[0].Length != 17))
      {
        // AP情報なし
        throw new FormatException();
      }

      // Detail
      start = (log.IndexOf(']')) + 1;
      length = (log.Length) - start;

      string detail = log.Substring(start, length);

      // 検索文字列（''）をエスケープする
      if (detail.Contains('\''))
      {
        // Doubling each single quote keeps the detail valid inside a quoted SQL string literal.
        detail = detail.Replace("'", "''");
      }

      // 取得したデータを代入する
      int facility = level / 8;
      int priority = level % 8;
      this.ap = new DBAP(ap_s[0], "", ap_s[1], ipAddress, 1);
      this.log = new DBLog(LOG_TYPE.Internal, DateTime.Now, ap_s[0], facility, priority, detail);
    }
  }
}
