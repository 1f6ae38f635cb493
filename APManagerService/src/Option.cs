/*
 * Keeps the service settings as an XML-serialized Parameter object in the common application data
 * folder. One shared instance reads the file when the type is first used. ReadFile falls back to
 * defaults when the file is missing, cannot be deserialized as Parameter, or carries another
 * Version. It rewrites the file in the missing and version cases. Reload picks up edits made
 * outside the service, and Save writes File back.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;

namespace APManagerService
{
  public class Option
  {
    // xmlファイルパス
    private string xmlFilePath = GetCommonAppPath("Options.xml");
    private const string PATH_COMPANY = "SYTEMEX";

    public Parameter File;

    private static Option instance = new Option();

    /// <summary>
    /// Public fields and a parameterless constructor are what XmlSerializer needs. Any field absent
    /// from the XML keeps the default assigned here.
    /// </summary>
    public class Parameter
    {
      /// <summary>
      /// Written into the file as Version. A mismatch on load discards the whole file in favor of
      /// defaults.
      /// </summary>
      public static string OPTION_PARAMETER_VERSION = "0002";

      // デフォルト定義
      static bool DEF_TERMINAL_ENABLE = true;
      static int DEF_TERMINAL_SEARCH_INTERVAL = 60;
      static bool DEF_NOTIFY_MAIL_ENABLE = false;
      static int DEF_MAIL_SERVER_PORT = 25;
      static int DEF_LIMIT_DAYS = 60;
      static int DEF_ACTION_TIME = 0;

      //パラメータ構造体バージョン
      public string Version;

      //端末検索を有効にする
      public bool TerminalSearchEnable;

      //端末検索の実行間隔[秒]
      public int TerminalSearchInterval;

      //通信障害発生通知メールを送信する
      public bool NotifyMailEnable;

      public string MailServerAddress;

      public int MailAuthIndex;

      public int MailServerPort;

      public string MailUserName;

      public string MailPassword;

      public string MailTo;

      public string MailFrom;

      public int LogLimitDays;

      /// <summary>
      /// Worker reads this as the hour of day, 0 to 23, at which old database files are deleted.
      /// </summary>
      public int LogDeleteActionTime;

      public Parameter()
      {
        // 初期化

        Version = OPTION_PARAMETER_VERSION;
        TerminalSearchEnable = DEF_TERMINAL_ENABLE;
        TerminalSearchInterval = DEF_TERMINAL_SEARCH_INTERVAL;
        NotifyMailEnable = DEF_NOTIFY_MAIL_ENABLE;
        MailServerPort = DEF_MAIL_SERVER_PORT;
        MailAuthIndex = 0;
        MailFrom = string.Empty;
        MailTo = string.Empty;
        MailServerAddress = string.Empty;
        MailPassword = string.Empty;
        MailUserName = string.Empty;
        LogLimitDays = DEF_LIMIT_DAYS;
        LogDeleteActionTime = DEF_ACTION_TIME;
      }
    }

    public Option()
    {
      this.ReadFile();
    }

    public void Save()
    {
      this.WriteFile();
    }

    public void Reload()
    {
      this.ReadFile();
    }

    public static Option GetInstance()
    {
      return instance;
    }

    private void WriteFile()
    {
      XmlSerializer serializer = new XmlSerializer(typeof(Parameter));

      // Overwrites the whole file using UTF-8 without a byte-order mark, the same encoding the
      // reader expects.
      StreamWriter sw = new StreamWriter(this.xmlFilePath, false, new System.Text.UTF8Encoding(false));

      serializer.Serialize(sw, File);

      sw.Close();

      // Everyoneに変更権限を付与する（ACLのあるWindowsのみ）
      if (Environment.OSVersion.Platform != PlatformID.Win32NT)
      {
        return;
      }
      // The file's ACL is read, extended with the rule and written back, which keeps entries for
      // other accounts.
      FileSecurity fs = System.IO.File.GetAccessControl(xmlFilePath);
      FileSystemAccessRule fsar = new FileSystemAccessRule(new NTAccount("everyone"), FileSystemRights.Modify, AccessControlType.Allow);
      fs.SetAccessRule(fsar);
      System.IO.File.SetAccessControl(xmlFilePath, fs);
    }

    private void ReadFile()
    {
      try
      {
        XmlSerializer serializer = new XmlSerializer(typeof(Parameter));

        StreamReader sr = new StreamReader(this.xmlFilePath, new System.Text.UTF8Encoding(false));

        try
        {
          this.File = (Parameter)serializer.Deserialize(sr);
        }
        catch (InvalidOperationException)
        {
          // Malformed XML falls back to defaults without rewriting the file. The fresh Parameter
          // already has the current version, so the check below does not trigger a write.
          this.File = new Parameter();
        }
        finally
        {
          sr.Close();
        }
      }
      catch (FileNotFoundException)
      {
        this.File = new Parameter();
        this.WriteFile();
      }

      // 構造体バージョン不一致検出
      if (this.File.Version != Parameter.OPTION_PARAMETER_VERSION)
      {
        this.File = new Parameter();
        this.WriteFile();
      }
    }

    private static string GetCommonAppPath(string fileName)
    {
      var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

      path += "\\" + PATH_COMPANY;

      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }

      return path + "\\" + fileName;
    }
  }
}
