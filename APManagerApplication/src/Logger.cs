/*
 * A single shared instance writes application and SNMP trap entries to SQLite through SQLiteIF and
 * keeps an in-memory list for display. Database writes and reads are serialized on syncObject, and
 * each write clears the reused logList and inserts one entry. StartImportLatestLog starts a thread
 * that, once per second, selects today's entries with IDs past the last displayed one, appends
 * them to displayLog and notifies the ILogger. StopImportLatestLog only clears the flag, and a
 * thread also exits once a newer import thread replaces it. ImportOldLog, GetLogLastID and
 * GetCsvLog read the database on demand, and LogItem adds display strings to DBLog.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using APManagerDatabase;
using APManagerApElecom;
using APManagerApSytemex;

namespace APManagerApplication
{
    public class Logger
    {
        private static Logger instance = new Logger();
        private bool running;
        private Thread thread;

        /// <summary>
        /// Caps the rows taken per select and the size that displayLog is trimmed back under.
        /// </summary>
        public const int LOG_SELECT_MAX = 10000;
        private List<LogItem> displayLog = new List<LogItem>();
        private object syncObject = new object();
        /// <summary>
        /// Reused insert buffer, touched only under syncObject.
        /// </summary>
        private List<DBLog> logList = new List<DBLog>();

        ILogger notify;

        private Logger()
        {
        }

        public static Logger GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Stores one APP entry stamped with the current time, an empty MAC and facility LOCAL0;
        /// the overloads below differ only in supplying the date or the MAC.
        /// </summary>
        public void WriteApplicationLog(SyslogPriority level, string message)
        {
            lock (syncObject)
            {
                logList.Clear();
                logList.Add(new DBLog(LOG_TYPE.LOG_TYPE_APP, DateTime.Now, "", (int)SYSLOG_FACILITY.LOG_LOCAL0, (int)level, message));
                SQLiteIF.InsertLog(DBParameter.ConnectionString, logList);
            }
        }

        public void WriteApplicationLog(SyslogPriority level, string message, DateTime dateTime)
        {
            lock (syncObject)
            {
                logList.Clear();
                logList.Add(new DBLog(LOG_TYPE.LOG_TYPE_APP, dateTime, "", (int)SYSLOG_FACILITY.LOG_LOCAL0, (int)level, message));
                SQLiteIF.InsertLog(DBParameter.ConnectionString, logList);
            }
        }

        public void WriteApplicationLog(SyslogPriority level, string message, string macAddr)
        {
            lock (syncObject)
            {
                logList.Clear();
                logList.Add(new DBLog(LOG_TYPE.LOG_TYPE_APP, DateTime.Now, macAddr, (int)SYSLOG_FACILITY.LOG_LOCAL0, (int)level, message));
                SQLiteIF.InsertLog(DBParameter.ConnectionString, logList);
            }
        }

        public void WriteSnmpTrapLog(TrapData trapData, string macAddr)
        {
            lock (syncObject)
            {
                // Produces, for example, "SNMP Trap: IP=…, TrapType=…", with ", Status=…" appended
                // only for link up and link down; the entry is stored as a SYSLOG type at NOTICE.
                string logMessage = "SNMP Trap: " +
                                    "IP=" + trapData.ip.ToString() + ", " +
                                    "TrapType=" + trapData.trapType.ToText();
                if (trapData.trapType == TRAP_TYPE.LINK_UP || trapData.trapType == TRAP_TYPE.LINK_DOWN)
                {
                    logMessage += ", Status=" + trapData.status.ToString();
                }

                logList.Clear();
                logList.Add(new DBLog(LOG_TYPE.LOG_TYPE_SYSLOG, DateTime.Now, macAddr, (int)SYSLOG_FACILITY.LOG_LOCAL0, (int)SyslogPriority.LOG_NOTICE, logMessage));
                SQLiteIF.InsertLog(DBParameter.ConnectionString, logList);
            }
        }

        /// <summary>
        /// Each call replaces the thread reference, and an older import thread ends once it sees
        /// that it is no longer the current one.
        /// </summary>
        public void StartImportLatestLog(bool isCurrentLogClear, ILogger notify)
        {
            this.notify = notify;
            if (isCurrentLogClear)
            {
                displayLog.Clear();
            }
            running = true;
            thread = new Thread(new ThreadStart(this.doImportLatestLog));
            thread.Name = "Logger Import Thread";
            thread.IsBackground = true;
            thread.Start();
        }
        public void StopImportLatestLog()
        {
            // Only clears the flag; the thread ends at its next check, which can be after the
            // one-second sleep.
            running = false;
            GC.Collect();
        }
        private void doImportLatestLog()
        {
            try
            {
                DateTime dateTimeToday = DateTime.Now.Date;
                while (running && thread == Thread.CurrentThread)
                {
                    //Select
                    int lastID = (displayLog.Count > 0) ? displayLog[displayLog.Count - 1].ID : 0;
                    List<DBLog> list = null;
                    lock (syncObject)
                    {
                        list = SQLiteIF.SelectLatestLog(DBParameter.ConnectionString, dateTimeToday, lastID + 1, LOG_SELECT_MAX);
                    }

                    if (list != null && list.Count > 0)
                    {
                        lock (displayLog)
                        {
                            // Appends rows in reverse of the order SelectLatestLog returned them,
                            // and stops part way through if the import is stopped or replaced.
                            for (int i = (list.Count - 1); i >= 0; i--)
                            {
                                if (!running || thread != Thread.CurrentThread)
                                {
                                    break;
                                }
                                LogItem item = new LogItem(list[i]);
                                displayLog.Add(item);
                            }
                            // Trims from the front by the number of new rows. For example, 9,990
                            // held plus 30 new gives 10,020, which is over the cap, so the first
                            // 30 are removed, leaving 9,990.
                            if (displayLog.Count > LOG_SELECT_MAX)
                            {
                                displayLog.RemoveRange(0, list.Count);
                            }
                        }

                        if (notify != null)
                        {
                            notify.NotifyLogUpdate();
                        }
                    }

                    Thread.Sleep(1000);

                    // On a change of day, the next select targets the new date; lastID carries
                    // over, since it comes from displayLog.
                    DateTime nowDate = DateTime.Now.Date;
                    if (dateTimeToday.Day != nowDate.Day)
                    {
                        dateTimeToday = nowDate;
                    }
                }
            }
            catch (System.Exception e)
            {
                if (notify != null)
                {
                    // Any exception ends the import thread and is passed to the notifier.
                    notify.NotifyException(e);
                }
            }
        }
        /// <summary>
        /// Replaces the display list with up to LOG_SELECT_MAX entries for the given date, in
        /// ascending order from ID 0. The list is filled only when a notifier is set and rows were
        /// returned.
        /// </summary>
        public void ImportOldLog(DateTime dateTime)
        {
            displayLog.Clear();
            List<DBLog> tempList = null;
            lock (syncObject)
            {
                tempList = SQLiteIF.SelectLog(DBParameter.ConnectionString, dateTime, 0, LOG_SELECT_MAX, SQLiteIF.ORDER.ASC);
            }
            if (notify != null && tempList != null && tempList.Count > 0)
            {
                LogItem[] titleList = new LogItem[tempList.Count];
                for (int i = 0; i < titleList.Length; i++)
                {
                    titleList[i] = new LogItem(tempList[i]);
                    displayLog.Add(titleList[i]);
                }
            }
        }
        public int GetLogLastID(DateTime dateTime)
        {
            int lastID = 0;
            lock (syncObject)
            {
                lastID = SQLiteIF.SelectLogLastID(DBParameter.ConnectionString, dateTime);
            }
            return lastID;
        }
        public List<LogItem> GetCsvLog(List<SyslogPriority> priorityFilter, DateTime dateTime, int id, int count)
        {
            List<DBLog> tempList = null;

            lock (syncObject)
            {
                // An empty priority filter is passed as null; otherwise each priority is passed as
                // an int. Rows come in descending order starting from id.
                tempList = SQLiteIF.SelectLog(DBParameter.ConnectionString, null, (priorityFilter.Count > 0) ? priorityFilter.Cast<int>().ToArray() : null, dateTime, id, count, SQLiteIF.ORDER.DESC);
            }
            List<LogItem> csvLog = new List<LogItem>();
            if (tempList != null && tempList.Count > 0)
            {
                foreach (DBLog dbLog in tempList)
                {
                    csvLog.Add(new LogItem(dbLog));
                }
            }
            return csvLog;
        }
        /// <summary>
        /// Returns the same list instance that the import thread appends to; the lock is held only
        /// while the reference is returned.
        /// </summary>
        public List<LogItem> GetDisplayLog()
        {
            lock (displayLog)
            {
                return displayLog;
            }
        }
    }

    /// <summary>
    /// A DBLog with its priority kept as a SyslogPriority and formatted strings for display.
    /// </summary>
    public class LogItem : DBLog
    {
        public SyslogPriority Level;

        public string TypeForDisplay
        {
            get 
            {
                switch (base.Type)
                {
                    case LOG_TYPE.LOG_TYPE_APP: return "APP";
                    case LOG_TYPE.LOG_TYPE_SYSLOG: return "Syslog";
                    default: return "???";
                }
            }
        }
        public string EventDateForDisplay
        {
            get { return base.EventDate.ToString("yyyy/MM/dd HH:mm:ss"); }
        }
        public string MacAddressForDisplay
        {
            get
            {
                // An empty MAC shows as dashes.
                return (base.MacAddress.Length > 0) ? base.MacAddress : "-----";
            }
        }
        public string LevelForDisplay
        {
            get
            {
                // Maps each priority to a Japanese label; values outside the enum show as "???".
                switch (Level)
                {
                    case SyslogPriority.LOG_EMERG: return "緊急";
                    case SyslogPriority.LOG_ALERT: return "警戒";
                    case SyslogPriority.LOG_CRIT: return "注意";
                    case SyslogPriority.LOG_ERR: return "エラー";
                    case SyslogPriority.LOG_WARNING: return "警告";
                    case SyslogPriority.LOG_NOTICE: return "通知";
                    case SyslogPriority.LOG_INFO: return "情報";
                    case SyslogPriority.LOG_DEBUG: return "デバッグ";
                    default: return "???";
                }
            }
        }
        public LogItem(LOG_TYPE logType, DateTime eventDate, string macAddress, int facility, SyslogPriority level, string message)
            : base(logType, eventDate, macAddress, facility, (int)level, message)
        {
            Level = level;
        }
        /// <summary>
        /// Keeps the database ID, which doImportLatestLog reads to choose where the next select
        /// starts.
        /// </summary>
        public LogItem(DBLog dbLog)
            : base(dbLog.ID, dbLog.Type, dbLog.EventDate, dbLog.MacAddress, dbLog.Facility, dbLog.Priority, dbLog.Message)
        {
            Level = (SyslogPriority)dbLog.Priority;
        }
    }
}
