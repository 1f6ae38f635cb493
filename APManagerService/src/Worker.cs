/*
 * Runs the service's main loop. A worker thread starts a UDP SyslogListener, drains its queue,
 * converts each line with LogConverter and inserts each batch through SQLiteIF. Meanwhile a
 * one-minute timer reloads the options and deletes expired database files at the configured hour.
 * Start must come before Stop. This class is passed to InsertLog as the IDBNotify callback, and
 * TransactionError records database failures in the text log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Net.Sockets;
using System.Timers;
using System.Diagnostics;
using System.Reflection;
using APManagerDatabase;

namespace APManagerService
{
  public class Worker : IDBNotify
  {
    Thread worker;
    bool isRun;
    Logger logger = Logger.GetInstance();
    Option option = Option.GetInstance();
    System.Timers.Timer watchTimer = new System.Timers.Timer();

    static int WORKER_SLEEP_TIME = 10;

    public void Start()
    {
      // バージョン情報の取得　サービス起動時に一度だけ確認する
      Version ver = Assembly.GetExecutingAssembly().GetName().Version;
      FileInfo info = new FileInfo(Assembly.GetExecutingAssembly().Location);

      watchTimer.Interval = 1000 * 60;

      watchTimer.Elapsed += watchTimer_Elapsed;

      watchTimer.Start();

      // A zero or negative limit disables deletion, both here at startup and in the timer.
      if (option.File.LogLimitDays > 0)
      {
        ServiceAction.DeleteDBFile(option.File.LogLimitDays);
      }

      logger.WriteLine("Start APManagerService");
      logger.WriteLine("version  : " + ver);
      logger.WriteLine("build    : " + info.LastWriteTime.ToString());
      logger.WriteLine("Parameter: Limit-" + option.File.LogLimitDays.ToString() + " Time-" + option.File.LogDeleteActionTime.ToString() + ":00");

      worker = new Thread(WorkerThread);
      isRun = true;
      worker.Start();
    }

    public void Stop()
    {
      if (isRun)
      {
        isRun = false;
        // The worker thread stops the listener itself after leaving its loop, so Join also waits
        // for that.
        worker.Join();
        logger.WriteLine("Stop  APManagerService");
      }

      watchTimer.Stop();
    }

    /// <summary>
    /// Drains everything queued at this moment in one pass. Returns an empty list when nothing is
    /// waiting.
    /// </summary>
    List<SyslogData> GetSyslog(SyslogListener server)
    {
      List<SyslogData> datas = new List<SyslogData>();
      SyslogData data = new SyslogData();
      bool isSuccess;

      do
      {
        isSuccess = server.GetData(ref data);
        if (isSuccess)
        {
          datas.Add(data);
        }
      } while (isSuccess);

      return datas;
    }

    void WorkerThread()
    {
      List<SyslogData> logs;
      SyslogListener server = new SyslogListener();
      int port = 514;

      try
      {
        server.Start(SYSLOG_PROTOCOL.UDP, port);

        while (isRun)
        {
          logs = GetSyslog(server);

          if (logs.Count > 0)
          {
            List<DBLog> dbLogList = new List<DBLog>();

            for (int i = 0; i < logs.Count; i++)
            {
              // A line that LogConverter cannot parse throws and is dropped by the empty catch. By
              // then it has already been written to the text log.
              try
              {
                logger.WriteLine(logs[i].proto + ":" + logs[i].ip + ":" + logs[i].log);
                LogConverter sql = new LogConverter(logs[i].ip.ToString(), logs[i].log);
                dbLogList.Add(sql.Log);
              }
              catch
              {
              }
            }

            if (dbLogList.Count > 0)
            {
              SQLiteIF.InsertLog(DBParameter.ConnectionString, dbLogList, this);
            }
          }
          else
          {
            // Sleeps only when idle, so a burst of messages is drained batch after batch without
            // pauses.
            Thread.Sleep(WORKER_SLEEP_TIME);
          }
        }

        server.Stop();
      }
      catch (Exception ex)
      {
        // Any other exception ends the worker thread, and no new one is started.
        logger.WriteLine("Shutdown APManagerService");
        logger.WriteLine(ex.Message);
        logger.WriteLine(ex.StackTrace);
      }
    }

    private void watchTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
      // Reloading every minute applies option changes without restarting the service.
      option.Reload();

      var days = option.File.LogLimitDays;

      if (days > 0)
      {
        DateTime dt = System.DateTime.Now;
        DateTime actionDateTime = new DateTime(dt.Year, dt.Month, dt.Day, option.File.LogDeleteActionTime, 0, 0);
        TimeSpan diff = dt - actionDateTime;

        // The int cast truncates, so deletion runs while the clock is less than a minute either
        // side of the hour. With action time 3, 03:00:40 gives 0.67, truncated to 0, and deletes;
        // 03:01:40 gives 1 and does not. Hours outside 0 to 23 make the DateTime constructor
        // throw.
        if ((int)diff.TotalMinutes == 0)
        {
          ServiceAction.DeleteDBFile(days);
        }
      }
    }

    public void TransactionError(string message)
    {
      // Newlines become "**" so each error stays on a single log line.
      logger.WriteLine("SQLiteException:" + message.Replace(System.Environment.NewLine, "**"));
    }
  }
}
