/*
 * Deletes daily database files older than a retention limit from the log subfolder of the database
 * location.
 */
using System;
using System.IO;
using APManagerDatabase;

namespace APManagerService
{
  public class ServiceAction
  {
    public static void DeleteDBFile(int limitDays)
    {
      string path = DBParameter.ConnectionString + "\\" + "log";

      string[] files;

      // フォルダーが存在していない場合例外が発生する
      try
      {
        files = Directory.GetFiles(path, "*.db", SearchOption.TopDirectoryOnly);
      }
      catch (DirectoryNotFoundException)
      {
        // 何もせず終了する
        return;
      }

      // 削除基準日を取得する
      DateTime thisDay = DateTime.Now.AddDays(-limitDays);

      // Names must be eight digits: YYYYMMDD becomes YYYY/MM/DD for parsing. Any other name makes
      // Parse throw to the caller.
      for (int i = 0; i < files.Length; i++)
      {
        // ファイル名から日付を算出 
        var diff = DateTime.Parse(System.IO.Path.GetFileNameWithoutExtension(files[i]).Insert(4, "/").Insert(7, "/")) - thisDay;
        Logger logger = Logger.GetInstance();

        // With limitDays 60, a file dated 60 days back is deleted and one dated 59 days back is
        // kept. This is because the cutoff keeps the current time of day.
        if (diff.TotalDays < 0)
        {
          System.IO.File.Delete(files[i]);
          logger.WriteLine("Delete log file - " + files[i]);
        }
      }
    }
  }
}
