/*
 * Appends timestamped lines to a per-day log file under the common application data folder. The
 * file name is rebuilt from the current date on every write, so output rolls over at midnight
 * without extra state. Any write failure is silently dropped.
 */
using System;
using System.Text;
using System.IO;

namespace APManagerService
{
  public class Logger
  {
    const string LOG_FILE_NAME = "APManagerService_";
    const string LOG_FILE_EXT = ".log";
    const string PATH_COMPANY = "SYTEMEX";
    const string PATH_PRODUCT = "APManagerService";

    StreamWriter writer;
    string path;
    string directory;

    /// <summary>
    /// Creates the folder on first use, so later writes never meet a missing directory.
    /// </summary>
    string GetCommonAppPath()
    {
      var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

      path += "\\" + PATH_COMPANY + "\\" + PATH_PRODUCT;

      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }

      return path;
    }

    string GetPath()
    {
      DateTime date = System.DateTime.Now;

      directory = GetCommonAppPath();

      return directory + "\\" + LOG_FILE_NAME + date.ToString("yyyy-MM-dd") + LOG_FILE_EXT;
    }

    // インスタンスクリエイト
    static Logger instance = new Logger();
    public Logger()
    {
      path = GetPath();
    }

    public static Logger GetInstance()
    {
      return instance;
    }

    // ログ書き込み
    public void WriteLine(string message)
    {
      DateTime date = System.DateTime.Now;
      string msg = "[" + date.ToString("HH:mm:ss") + "] ";
      msg += message;

      // Recomputing the path on each call sends the first line after midnight into the new day's
      // file. The file is then opened, appended to in Shift-JIS and closed for every single line.
      string new_path = GetPath();

      if (new_path != path)
      {
        path = new_path;
      }

      try
      {
        writer = new StreamWriter(path, true, Encoding.GetEncoding("Shift-JIS"));

        writer.WriteLine(msg);

        writer.Close();
      }
      catch
      {
      }
    }
  }
}
