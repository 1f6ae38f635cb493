/*
 * Stores access point records in one SQLite file and log records in one SQLite file per calendar
 * day, all under a directory the caller passes to every public method. Helpers build the file
 * paths and create missing directories. Before a write, Initialize creates a missing file together
 * with its table schema. Reads return an empty list or 0 when the day's file does not exist. Each
 * public call opens its own connection and closes it before returning, so calls share no state.
 * The log methods catch SQLiteException, pass its message to an optional IDBNotify callback and
 * return whatever was gathered so far. Overloads without a timeout use a two-second default, and
 * overloads without notify pass null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SQLite;
using System.Security.AccessControl;
using System.Security.Principal;

namespace APManagerDatabase
{
    /// <summary>
    /// SQLiteのDB更新処理用のインターフェース
    /// </summary>
    public interface IDBNotify
    {
        /// <summary>
        /// トランザクションエラー通知
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        void TransactionError(string message);
    }

    /// <summary>
    /// SQLiteのDB操作クラス
    /// </summary>
    public class SQLiteIF
    {        
        /// <summary>
        /// ログの並び順
        /// </summary>
        public enum ORDER
        {
            /// <summary>
            /// 古い順
            /// </summary>
            ASC,

            /// <summary>
            /// 新しい順
            /// </summary>
            DESC,
        }

        // APDatabaseファイル名
        private static string DB_AP = "ap.db";

        // ログ格納ディレクトリ名
        private static string LOG_DIRECTORY_NAME = "log";

        //　テーブル作成文(AP)
        private static string SQL_CREATE_TABLE_AP 
            = "CREATE TABLE AP("
            + "_id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, "
            + "MacAddress TEXT NOT NULL, "
            + "ApName TEXT NOT NULL, "
            + "ProductName TEXT NOT NULL, "
            + "IpAddress TEXT NOT NULL, "
            + "Enable INTEGER NOT NULL)";

        //　テーブル作成文(ログ)
        private static string SQL_CREATE_TABLE_LOG
            = "CREATE TABLE LOG("
            + "_id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, "
            + "Type INTEGER NOT NULL, "
            + "EventDate TIMESTAMP DEFAULT (DATETIME('now','localtime')) NOT NULL,  "
            + "MacAddress TEXT, "
            + "Facility INTEGER NOT NULL, "
            + "Priority INTEGER NOT NULL, "
            + "Message TEXT)";

        // DBトランザクションに掛かるデフォルトタイムアウト（秒）
        private static int DEFAULT_TIMEOUT = 2;

        /// <summary>
        /// AP管理ディレクトリからApDBのパスを取得する
        /// </summary>
        /// <param name="path">AP管理ディレクトリの絶対パス</param>
        /// <returns>作成されたディレクトリ,ファイルのパス</returns>
        private static string GetAPDBPath(string path)
        {
            // CreateDirectory also builds any missing parent folders, so this works on a fresh
            // install. Even read-only callers such as SelectAp create the directory here.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // With directory P the result is P\ap.db; the database file itself is not created
            // here.
            return (path + @"\" + DB_AP);
        }

        /// <summary>
        /// AP管理ディレクトリから指定されたログを管理するデータベースのパスを取得する
        /// </summary>
        /// <param name="path">AP管理ディレクトリの絶対パス</param>
        /// <param name="date">基準日時</param>
        /// <returns>作成されたディレクトリ,ファイル名</returns>
        private static string GetLogDBPath(string path, DateTime date)
        {
            // Only the calendar date of the given time is used, so every event on the same day
            // maps to the same eight-digit yyyyMMdd file name, whatever its hour.
            string filename = date.ToString("yyyyMMdd") + ".db";

            // Log files live in a log subfolder beside ap.db, and that folder is created on demand
            // even when the caller only wants to read.
            string directory = path + @"\" + LOG_DIRECTORY_NAME;
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // With directory P this yields P\log\yyyyMMdd.db with the date digits filled in; as in
            // GetAPDBPath, the file itself is not created.
            return (path + @"\" + LOG_DIRECTORY_NAME + @"\" + filename);
        }

        /// <summary>
        /// SQLite3データベースを初期化する（ファイルが存在しなければ、ファイルを生成し、クエリに指定されたSQL文実行する）
        /// </summary>
        /// <param name="path">対象のファイルパス</param>
        /// <param name="query">実行するSQL文</param>
        private static void Initialize(string path, string query)
        {
            // DBファイルが存在しないとき、新規に作成
            if (File.Exists(path) == false)
            {
                // DBファイルを作成する
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + path))
                {
                    // Opening a connection to a path that does not exist makes System.Data.SQLite
                    // create an empty database file, which the command below fills with the
                    // schema. An existing file skips the whole block, so its schema is never
                    // checked or changed.
                    conn.Open();

                    // 指定されたフォーマットに従ってDBファイルを作成する
                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // Within this class the query is always one of the two CREATE TABLE
                        // statements, so a new file holds exactly one table, AP or LOG.
                        comm.CommandText = query;
                        comm.ExecuteNonQuery();
                    }

                    conn.Close();
                }

                // 生成したDBファイルにアクセス権限を追加する（ACLのあるWindowsのみ）
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // On any platform other than Win32NT the new file keeps default permissions;
                    // an existing file never reaches this point.
                    return;
                }
                FileSecurity fs = File.GetAccessControl(path);
                // Grants Modify rights to the group named everyone, so processes running under
                // other accounts can open and write the shared database.
                FileSystemAccessRule rule = new FileSystemAccessRule(new NTAccount("everyone"),
                    FileSystemRights.Modify, AccessControlType.Allow);
                fs.SetAccessRule(rule);
                // Writes the changed ACL back to the file; until this call the rule exists only in
                // the in-memory FileSecurity object.
                File.SetAccessControl(path, fs);
            }
        }
        
        /// <summary>
        /// APテーブルにレコードを挿入する
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="ap">挿入するレコード</param>
        public static void InsertAp(string path, List<DBAP> ap)
        {
            // An empty list returns before any directory or file is created; a null list throws
            // NullReferenceException at this check.
            if (ap.Count <= 0)
            {
                return;
            }

            // データベースのパスを取得
            string dataBasePath = GetAPDBPath(path);

            // データベースファイルを初期化する
            Initialize(dataBasePath, SQL_CREATE_TABLE_AP);            

            // Unlike the log methods, the AP methods set no timeout and catch no exception, so a
            // locked file or a SQL error reaches the caller.
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dataBasePath))
            {
                conn.Open();

                // All records of the call share one transaction. Either every upsert is committed
                // together or, if an exception leaves the block before Commit, disposing the
                // transaction rolls all of them back.
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        foreach (DBAP data in ap)
                        {
                            // One command object is reused for every record, and clearing it here
                            // starts each record with no parameters left over from the previous
                            // one.
                            comm.Parameters.Clear();
                            // The MAC comparison is exact and case-sensitive, so the same address
                            // written in another letter case counts as a different AP and becomes
                            // a new row.
                            comm.CommandText = "SELECT _id FROM AP WHERE MacAddress = @mac";
                            // The @mac parameter added here stays on the command and is reused by
                            // the UPDATE or INSERT below; a null MAC is looked up and stored as an
                            // empty string.
                            comm.Parameters.AddWithValue("@mac", data.MacAddress ?? string.Empty);

                            // クエリを実行する
                            bool existRecord = false;
                            // This using block closes the reader before the same command is
                            // executed again below.
                            using (SQLiteDataReader reader = comm.ExecuteReader())
                            {                                
                                // レコードがある場合は更新する
                                if (reader.Read())
                                {
                                    // A single Read shows whether at least one row with this exact
                                    // MAC exists, and the UPDATE below then changes every such
                                    // row.
                                    existRecord = true;

                                    int id = reader.GetInt32(0);
                                }
                                else
                                {
                                    // レコードがない場合は新規に追加する
                                    existRecord = false;
                                }
                            }

                            // Example: a list holding the same MAC twice inserts a row for the
                            // first entry. For the second entry the transaction sees its own
                            // insert, finds the row and only updates its IP.
                            if (existRecord)
                            {
                                // An existing AP only has its IP address refreshed; its stored
                                // name, product name and Enable flag stay as they were, whatever
                                // the record carries.
                                comm.CommandText = "UPDATE AP SET IpAddress = @ip WHERE MacAddress = @mac";
                                // IpAddress is NOT NULL, so a null IP is stored as an empty
                                // string.
                                comm.Parameters.AddWithValue("@ip", data.IpAddress ?? string.Empty);
                                comm.ExecuteNonQuery();
                            }
                            else
                            {
                                // レコードを挿入する
                                comm.CommandText = "INSERT INTO AP " +
                                    "(MacAddress, ApName, ProductName, IpAddress, Enable) " +
                                    "VALUES (@mac, @apName, @productName, @ip, 1)";
                                // The columns are NOT NULL, so null names are stored as empty
                                // strings. Enable is written as the literal 1, which makes every
                                // new AP active whatever data.Enable holds.
                                comm.Parameters.AddWithValue("@apName", data.ApName ?? string.Empty);
                                comm.Parameters.AddWithValue("@productName", data.ProductName ?? string.Empty);
                                comm.Parameters.AddWithValue("@ip", data.IpAddress ?? string.Empty);
                                comm.ExecuteNonQuery();
                            }
                        }
                    }

                    tran.Commit();
                }

                conn.Close();
            }
        }

        /// <summary>
        /// APテーブルから起動フラグが立っているAPをすべて取得する
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <returns>取得したレコード</returns>
        public static List<DBAP> SelectAp(string path)
        {
            List<DBAP> apList = new List<DBAP>();

            // アクセス先のファイルパスを取得
            string dataBasePath = GetAPDBPath(path);

            // データベースファイルが存在しない場合、空のリストを返す
            if (File.Exists(dataBasePath) == false)
            {
                return apList;
            }

            // SQLiteファイルにアクセスしてデータを取り出す
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dataBasePath))
            {
                conn.Open();

                // Only rows whose Enable is exactly 1 are returned, so APs set to 0 through
                // UpdateApEnable are left out.
                using (SQLiteCommand comm = conn.CreateCommand())
                {
                    // AP管理テーブルを読み込むクエリを作る
                    comm.CommandText = "SELECT * FROM AP WHERE Enable = 1";

                    // SELECT * returns columns in CREATE TABLE order: _id, MacAddress, ApName,
                    // ProductName, IpAddress, Enable. The positional reads below depend on that
                    // order.
                    using (SQLiteDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // idカラムを取得
                            int id = reader.GetInt32(0);

                            // MACアドレスを取得する
                            string mac = reader.GetString(1);

                            // AP名称を取得する
                            string name = reader.GetString(2);

                            // 製品名称を取得する
                            string product = reader.GetString(3);

                            // IPアドレスを取得する
                            string ipAddress = reader.GetString(4);

                            // 起動フラグを取得する
                            int enable = reader.GetInt32(5);

                            // レコードを作成する
                            DBAP ap = new DBAP(id, mac, name, product, ipAddress, enable);

                            // 起動リストに登録する
                            apList.Add(ap);
                        }
                    }
                }

                conn.Close();
            }

            return apList;
        }

        /// <summary>
        /// APテーブルのレコードを更新する
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="macAddress">レコードを検索するためのMACアドレス</param>
        /// <param name="enable">更新する内容</param>
        public static void UpdateApEnable(string path, string macAddress, int enable)
        {
            // 起動フラグに指定されたフラグ以外が指定されたら終了する
            if (enable != 0 && enable != 1)
            {
                // Any value other than 0 or 1 returns silently without touching the directory or
                // the file, so the caller gets no sign that nothing changed.
                return;
            }

            // アクセス先のファイルパスを取得する
            string dataBasePath = GetAPDBPath(path);

            // データベースファイルを初期化する
            Initialize(dataBasePath, SQL_CREATE_TABLE_AP);

            // SQLiteファイルにアクセスしてレコードを更新する
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dataBasePath))
            {
                // In a directory with no AP file yet, Initialize above creates an empty table, so
                // this update matches no row and ends without error.
                conn.Open();

                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    // The check above limits the concatenated enable to the text 0 or 1, while the
                    // MAC goes in as a parameter.
                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // AP管理テーブルを更新するクエリを作る
                        comm.CommandText = "UPDATE AP SET Enable = " + enable.ToString() + " WHERE MacAddress = @mac";
                        comm.Parameters.AddWithValue("@mac", macAddress ?? string.Empty);

                        // The MAC must match exactly, letter case included. When no row matches,
                        // zero rows change and no error is raised.
                        comm.ExecuteNonQuery();

                        tran.Commit();
                    }
                }

                conn.Close();
            }
        }
        
        /// <summary>
        /// ログテーブルにレコードを挿入する（DBの指定ログファイルにログレコードを挿入する）
        /// すべてのデータは直近のDBトランザクションでコミットされる
        /// デフォルトタイムアウト指定でログテーブルへの挿入を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="log">挿入するログファイル</param>
        /// <param name="notify">トランザクション通知</param>
        public static void InsertLog(string path, List<DBLog> log, IDBNotify notify)
        {
            // The timeout ends up in the connection string's default timeout, which
            // System.Data.SQLite uses as the command timeout in seconds; here it is 2.
            InsertLog(path, log, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルにレコードを挿入する（DBの指定ログファイルにログレコードを挿入する）
        /// すべてのデータは直近のDBトランザクションでコミットされる
        /// タイムアウト指定でログテーブルへの挿入を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="log">挿入するログファイル</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        public static void InsertLog(string path, List<DBLog> log, IDBNotify notify, int timeout)
        {
            // An empty batch returns before any path or file work; a null list throws here and
            // never reaches notify.
            if (log.Count <= 0)
            {
                return;
            }

            // データベースファイルのパスを取得
            string dbPath = GetLogDBPath(path, log[0].EventDate);

            // データベースファイルを初期化する
            Initialize(dbPath, SQL_CREATE_TABLE_LOG);

            // Initialize runs before this try, so a failure to create the file or its schema
            // reaches the caller rather than notify. The whole batch goes to the file of the first
            // record's day, so when a batch holds events on both sides of midnight, the later ones
            // still land in the earlier day's file.
            try
            {
                // The timeout is appended as a connection string keyword; for example, timeout 5
                // adds "; default timeout=5" after the file path.
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    // One transaction per batch makes the inserts all-or-nothing. If any insert
                    // throws, the transaction is disposed without Commit and none of the batch is
                    // stored.
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand comm = conn.CreateCommand())
                        {
                            foreach (DBLog data in log)
                            {
                                // レコードを挿入する
                                comm.Parameters.Clear();
                                // Type, facility and priority are integers concatenated into the
                                // SQL text, while MAC, time and message go in as parameters. The
                                // enum is written as its number, 0 or 1. A facility equal to
                                // FACILITY_NULL is stored as that number, not as SQL NULL.
                                comm.CommandText = "INSERT INTO LOG " +
                                    "(Type, MacAddress, EventDate, Facility, Priority, Message) " +
                                    "VALUES (" + ((int)data.Type).ToString() + ", @mac, @eventDate, " +
                                    data.Facility.ToString() + "," + data.Priority.ToString() + ", @message)";
                                // Null MAC and message are stored as empty strings, so rows
                                // written here never hold NULL in those nullable columns and the
                                // readers' GetString calls always get text.
                                comm.Parameters.AddWithValue("@mac", data.MacAddress ?? string.Empty);
                                // The event time is passed explicitly, so the column's DEFAULT of
                                // the current local time is never used. This fixed year-month-day
                                // hour:minute:second text sorts in time order, which the EventDate
                                // comparisons in SelectAssociateLog depend on.
                                comm.Parameters.AddWithValue("@eventDate", data.EventDate.ToString("yyyy-MM-dd HH:mm:ss"));
                                comm.Parameters.AddWithValue("@message", data.Message ?? string.Empty);
                                comm.ExecuteNonQuery();
                            }
                        }

                        tran.Commit();
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                // Without a notify the exception is swallowed, and the caller cannot tell whether
                // the batch was stored.
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }
        }

        /// <summary>
        /// ログテーブルからログレコードを取得する（DBの指定ログファイルからログレコードを取得する）
        /// すべてのデータは直近のDBトランザクションでコミットされる
        /// デフォルトタイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="index">読み出し開始レコードのインデックス</param>
        /// <param name="count">読み出しレコード数</param>
        /// <param name="order">読み出し順序</param>
        /// <param name="notify">トランザクション通知</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectLog(string path, DateTime date, int index, int count,
            SQLiteIF.ORDER order, IDBNotify notify)
        {
            // Forwards with DEFAULT_TIMEOUT, two seconds.
            return SelectLog(path, date, index, count, order, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルからログレコードを取得する（DBの指定ログファイルからログレコードを取得する）
        /// すべてのデータは直近のDBトランザクションでコミットされる
        /// タイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="index">読み出し開始レコードのインデックス</param>
        /// <param name="count">読み出しレコード数</param>
        /// <param name="order">読み出し順序</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectLog(string path, DateTime date, int index, int count,
            SQLiteIF.ORDER order, IDBNotify notify, int timeout)
        {
            // Every exit returns this list. It is empty when the file is missing, partly filled if
            // an SQLiteException stops the read midway, and complete otherwise.
            List<DBLog> logList = new List<DBLog>();

            // The file is chosen by the calendar day of date only; the time of day plays no part
            // in this query.
            string dbPath = GetLogDBPath(path, date);
            // A missing day file returns at once, and unlike InsertLog, reading never creates it.
            if (File.Exists(dbPath) == false)
            {
                return logList;
            }

            // Only SQLiteException is caught, so other exceptions, such as a parse failure in
            // Convert.ToDateTime, reach the caller.
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    // The query pages by offset over the ordered ids. With ids 1 to 100, DESC,
                    // index 10 and count 5 it returns 90, 89, 88, 87, 86; with ASC, index 0 and
                    // count 3 it returns 1, 2, 3. order.ToString() yields the member name ASC or
                    // DESC, which is also the SQL keyword. In SQLite a negative LIMIT means no
                    // upper bound, and 0 returns no rows.
                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // ログレコードを取得するクエリを作る
                        comm.CommandText = "SELECT * FROM LOG ORDER BY _id " + order.ToString() + " LIMIT " + count.ToString() + " OFFSET " + index.ToString();

                        // クエリを実行する
                        using (SQLiteDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // 各カラムを取得
                                int id = reader.GetInt32(0);
                                // A stored 0 or 1 maps back to APPLICATION or SYSLOG; any other
                                // integer becomes an unnamed enum value, because casting an int to
                                // an enum never throws.
                                LOG_TYPE type = (LOG_TYPE)reader.GetInt32(1);
                                // EventDate is stored as text and parsed by Convert.ToDateTime
                                // under the current culture; values written by InsertLog come back
                                // with whole seconds.
                                DateTime eventDate = Convert.ToDateTime(reader.GetString(2));
                                string macAddress = reader.GetString(3);
                                int facility = reader.GetInt32(4);
                                int priority = reader.GetInt32(5);
                                string message = reader.GetString(6);

                                // Rows are added in the order the query returns them, so the list
                                // keeps the requested ORDER.
                                DBLog log = new DBLog(id, type, eventDate, macAddress, facility, priority, message);
                                logList.Add(log);
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }

            return logList;
        }

        /// <summary>
        /// ログテーブルから指定したMACアドレスのイベントログを取得する（DBの指定ログファイルから指定MACアドレスのログレコードを取得する）
        /// デフォルトタイムアウト指定でログテーブルからの取得を行う
        /// 接続ログは18-20時の範囲を取得するときに使用する
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="macAddress">対象MACアドレス(大文字、小文字は区別されない)</param>
        /// <param name="day">ログデータ読み出し基準日時</param>
        /// <param name="isStartEdge">取得ログの開始点ならtrue、終了点ならfalseを指定する</param>
        /// <param name="notify">トランザクション通知</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectAssociateLog(string path, string macAddress, DateTime day, bool isStartEdge, IDBNotify notify)
        {
            // Forwards with the two-second default timeout.
            return SelectAssociateLog(path, macAddress, day, isStartEdge, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルから指定したMACアドレスのイベントログを取得する（DBの指定ログファイルから指定MACアドレスのログレコードを取得する）
        /// タイムアウト指定でログテーブルからの取得を行う
        /// 接続ログは18-20時の範囲を取得するときに使用する
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="macAddress">対象MACアドレス(大文字、小文字は区別されない)</param>
        /// <param name="day">ログデータ読み出し基準日時</param>
        /// <param name="isStartEdge">取得ログの開始点ならtrue、終了点ならfalseを指定する</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectAssociateLog(string path, string macAddress, DateTime day, bool isStartEdge, IDBNotify notify, int timeout)
        {
            List<DBLog> logList = new List<DBLog>();

            // The day's file is chosen from day, and the same value, to the second, is also the
            // time bound below, so only that calendar day is searched.
            string dbPath = GetLogDBPath(path, day);
            if (File.Exists(dbPath) == false)
            {
                return logList;
            }

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    // Both queries require both words in Message. SQLite's LIKE ignores ASCII
                    // case, so Associated or WIRELESS also match, as do longer words that contain
                    // them.
                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // The start edge keeps entries at or after day and the end edge keeps
                        // entries at or before it; both return the newest first. Example: with day
                        // at 18:00, true returns that day's matching entries from 18:00 to
                        // midnight, and false returns those from midnight up to 18:00, latest
                        // first in both cases.
                        if (isStartEdge)
                        {
                            // ログレコードを取得するクエリを作る(開始点)
                            comm.CommandText = 
                                "SELECT * FROM LOG WHERE Message LIKE '%associated%' AND Message LIKE '%Wireless%'" +
                                " AND EventDate >= @day" +
                                " AND MacAddress = @mac COLLATE NOCASE ORDER by EventDate DESC";
                        }
                        else
                        {
                            // ログレコードを取得するクエリを作る(終了点)
                            comm.CommandText =
                                "SELECT * FROM LOG WHERE Message LIKE '%associated%' AND Message LIKE '%Wireless%'" +
                                " AND EventDate <= @day" +
                                " AND MacAddress = @mac COLLATE NOCASE ORDER by EventDate DESC";
                        }
                        // @day uses the same yyyy-MM-dd HH:mm:ss text that InsertLog writes, so
                        // the >= and <= comparisons on EventDate are text comparisons that agree
                        // with time order.
                        comm.Parameters.AddWithValue("@day", day.ToString("yyyy-MM-dd HH:mm:ss"));
                        // COLLATE NOCASE makes aa and AA match, unlike the exact MAC match in the
                        // AP methods; a null MAC searches for the empty string.
                        comm.Parameters.AddWithValue("@mac", macAddress ?? string.Empty);

                        // クエリを実行する
                        using (SQLiteDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // 各カラムを取得
                                int id = reader.GetInt32(0);
                                LOG_TYPE type = (LOG_TYPE)reader.GetInt32(1);
                                DateTime eventDate = Convert.ToDateTime(reader.GetString(2));
                                string macAddresse = reader.GetString(3);
                                int facility = reader.GetInt32(4);
                                int priority = reader.GetInt32(5);
                                string message = reader.GetString(6);

                                DBLog log = new DBLog(id, type, eventDate, macAddresse, facility, priority, message);
                                logList.Add(log);
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }

            return logList;
        }

        /// <summary>
        /// ログテーブルから指定したMACアドレスの接続イベントログをすべて取得する（DBの指定ログファイルから指定MACアドレスのログレコードを取得する）
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="macAddress">対象MACアドレス(大文字、小文字は区別されない)</param>
        /// <param name="day">ログデータ読み出し基準日時</param>
        /// <param name="notify">トランザクション通知</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectAssociateLog(string path, string macAddress, DateTime day, IDBNotify notify)
        {
            // Forwards with DEFAULT_TIMEOUT; unlike the isStartEdge overload, the target query has
            // no time bound and no Wireless condition.
            return SelectAssociateLog(path, macAddress, day, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルから指定したMACアドレスの接続イベントログをすべて取得する（DBの指定ログファイルから指定MACアドレスのログレコードを取得する）
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="macAddress">対象MACアドレス(大文字、小文字は区別されない)</param>
        /// <param name="day">ログデータ読み出し基準日時</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectAssociateLog(string path, string macAddress, DateTime day, IDBNotify notify, int timeout)
        {
            List<DBLog> logList = new List<DBLog>();

            // Here day only chooses the file. All of that day's rows whose message contains
            // associated in any case and whose MAC matches regardless of case come back, newest
            // first.
            string dbPath = GetLogDBPath(path, day);
            if (File.Exists(dbPath) == false)
            {
                return logList;
            }

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // ログレコードを取得するクエリを作る
                        comm.CommandText = "SELECT * FROM LOG WHERE Message LIKE '%associated%' AND MacAddress = @mac COLLATE NOCASE ORDER by EventDate DESC";
                        comm.Parameters.AddWithValue("@mac", macAddress ?? string.Empty);

                        // クエリを実行する
                        using (SQLiteDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // 各カラムを取得
                                int id = reader.GetInt32(0);
                                LOG_TYPE type = (LOG_TYPE)reader.GetInt32(1);
                                DateTime eventDate = Convert.ToDateTime(reader.GetString(2));
                                string macAddresse = reader.GetString(3);
                                int facility = reader.GetInt32(4);
                                int priority = reader.GetInt32(5);
                                string message = reader.GetString(6);

                                DBLog log = new DBLog(id, type, eventDate, macAddresse, facility, priority, message);
                                logList.Add(log);
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }

            return logList;
        }

        /// <summary>
        /// ログテーブルからログレコードを取得する（DBの指定ログファイルからログレコードを取得する）
        /// すべてのデータは直近のDBトランザクションでコミットされる
        /// デフォルトタイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="index">読み出し開始レコードのインデックス</param>
        /// <param name="count">読み出しレコード数</param>
        /// <param name="notify">トランザクション通知</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectLog(string path, DateTime date, int index, int count, IDBNotify notify)
        {
            // Forwards with the default timeout; unlike the ORDER overload, the target query has
            // no ORDER BY.
            return SelectLog(path, date, index, count, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルからログレコードを取得する（DBの指定ログファイルからログレコードを取得する）
        /// すべてのデータは直近のDBトランザクションでコミットされる
        /// タイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="index">読み出し開始レコードのインデックス</param>
        /// <param name="count">読み出しレコード数</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectLog(string path, DateTime date, int index, int count, IDBNotify notify, int timeout)
        {
            List<DBLog> logList = new List<DBLog>();

            string dbPath = GetLogDBPath(path, date);
            if (File.Exists(dbPath) == false)
            {
                return logList;
            }

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    // Without ORDER BY, the row order, and so which rows OFFSET index skips, is
                    // whatever SQLite's scan produces rather than an order the query fixes.
                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // ログレコードを取得するクエリを作る
                        comm.CommandText = "SELECT * FROM LOG LIMIT " + count.ToString() + " OFFSET " + index.ToString();

                        // クエリを実行する
                        using (SQLiteDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // 各カラムを取得
                                int id = reader.GetInt32(0);
                                LOG_TYPE type = (LOG_TYPE)reader.GetInt32(1);
                                DateTime eventDate = Convert.ToDateTime(reader.GetString(2));
                                string macAddress = reader.GetString(3);
                                int facility = reader.GetInt32(4);
                                int priority = reader.GetInt32(5);
                                string message = reader.GetString(6);

                                DBLog log = new DBLog(id, type, eventDate, macAddress, facility, priority, message);
                                logList.Add(log);
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }

            return logList;
        }

        /// <summary>
        /// WHERE文を作成する
        /// </summary>
        /// <param name="comm">抽出条件の値を登録するコマンド</param>
        /// <param name="macFilter">MACアドレスの抽出リスト</param>
        /// <param name="priorityFilter">優先度の抽出リスト</param>
        /// <param name="id">抽出を行う起点となるID</param>
        /// <param name="order">ログの並び順（古い順もしくは新しい順）</param>
        /// <returns>WHERE文</returns>
        private static string CreateWhere(SQLiteCommand comm, string[] macFilter, int[] priorityFilter, int id, SQLiteIF.ORDER order)
        {
            // Collects conditions to join with AND. Each group is parenthesised so its inner ORs
            // bind before the ANDs. Example: MACs {"aa%", "bb"}, priorities {3, 6}, id 120 and
            // DESC give " WHERE (MacAddress LIKE @mac0 OR MacAddress LIKE @mac1) AND (Priority = 3
            // OR Priority = 6) AND (_id <= 120)".
            var where = new List<string>();

            // MACアドレスのフィルタが有効の場合は、フィルタ条件を追加する
            if (macFilter != null && macFilter.Length > 0)
            {
                var macCondition = new List<string>();
                foreach (var mac in macFilter)
                {
                    // The name comes from the number of conditions so far, giving @mac0, @mac1 and
                    // so on. The command must not already hold such parameters, which holds for
                    // the fresh command SelectLog passes in.
                    string parameterName = "@mac" + macCondition.Count.ToString();
                    comm.Parameters.AddWithValue(parameterName, mac ?? string.Empty);
                    // LIKE makes each entry a pattern: % and _ act as wildcards and ASCII case is
                    // ignored, so an entry without wildcards matches that MAC in any letter case.
                    macCondition.Add("MacAddress LIKE " + parameterName);
                }

                where.Add("(" + string.Join(" OR ", macCondition) + ")");
            }

            // 優先度のフィルタが有効の場合は、フィルタ条件を追加する
            if (priorityFilter != null && priorityFilter.Length > 0)
            {
                // As with the MAC filter, a null or empty array adds no condition and leaves
                // priority unrestricted.
                var priorityCondition = new List<string>();
                foreach (var priority in priorityFilter)
                {
                    // Priorities are ints written straight into the text, for example Priority =
                    // 3; a duplicate only repeats an OR term.
                    priorityCondition.Add(string.Format("Priority = {0}", priority));
                }

                where.Add("(" + string.Join(" OR ", priorityCondition) + ")");
            }

            // 現在時刻もしくは古い参照位置に対して新しいログを取得する
            if (order == ORDER.ASC)
            {
                where.Add(string.Format("(_id >= {0})", id));
            }
            // 現在の時刻もしくは新しい参照位置に対して古いログを取得する
            else if (order == ORDER.DESC)
            {
                where.Add(string.Format("(_id <= {0})", id));
            }

            // For both ORDER members the _id bound is always added, so the text starts with "
            // WHERE ". The leading space lets the caller append it directly after FROM LOG.
            string ret = string.Empty;
            if (where.Count > 0)
            {
                ret = " WHERE " + string.Join(" AND ", where);
            }

            return ret;
        }

        /// <summary>
        /// ログテーブルからログレコードを取得する（DBの指定ログファイルからログレコードを取得する）
        /// すべてのデータは直近のDBトランザクションでコミットされる
        /// デフォルトタイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="macFilter">MACアドレスの抽出リスト</param>
        /// <param name="priorityFilter">優先度の抽出リスト</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="id">抽出を行う起点となるID</param>
        /// <param name="count">読み出しレコード数</param>
        /// <param name="order">ログの並び順（古い順もしくは新しい順）</param>
        /// <param name="notify">トランザクション通知</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectLog(string path, string[] macFilter, int[] priorityFilter, DateTime date,
            int id, int count, SQLiteIF.ORDER order, IDBNotify notify)
        {
            // Forwards with the two-second default timeout.
            return SelectLog(path, macFilter, priorityFilter, date, id, count, order, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルからログレコードを取得する（DBの指定ログファイルからログレコードを取得する）
        /// すべてのデータは直近のDBトランザクションでコミットされる
        /// タイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="macFilter">MACアドレスの抽出リスト</param>
        /// <param name="priorityFilter">優先度の抽出リスト</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="id">抽出を行う起点となるID</param>
        /// <param name="count">読み出しレコード数</param>
        /// <param name="order">ログの並び順（古い順もしくは新しい順）</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectLog(string path, string[] macFilter, int[] priorityFilter, DateTime date,
            int id, int count, SQLiteIF.ORDER order, IDBNotify notify, int timeout)
        {
            List<DBLog> logList = new List<DBLog>();

            // date only chooses the file; rows are filtered by MAC, priority and the inclusive _id
            // start, not by time.
            string dbPath = GetLogDBPath(path, date);
            if (File.Exists(dbPath) == false)
            {
                return logList;
            }

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // CreateWhere both returns the condition text and adds the @macN
                        // parameters to this command, so this same command must be the one
                        // executed. With the CreateWhere example and count 50, the text ends "AND
                        // (_id <= 120) ORDER BY _id DESC LIMIT 50" and returns up to 50 matching
                        // rows at id 120 and below, newest first. The start id is inclusive, so a
                        // row at exactly that id comes back again if its id is reused as the next
                        // start.
                        string whereClause = CreateWhere(comm, macFilter, priorityFilter, id, order);

                        // ログレコードを取得するクエリを作る
                        comm.CommandText = "SELECT * FROM LOG"
                            + whereClause
                            + " ORDER BY _id "
                            + order.ToString()
                            + " LIMIT "
                            + count.ToString();

                        // クエリを実行する
                        using (SQLiteDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // 各カラムを取得
                                int resultId = reader.GetInt32(0);
                                LOG_TYPE logType = (LOG_TYPE)reader.GetInt32(1);
                                DateTime eventTime = Convert.ToDateTime(reader.GetString(2));
                                string macAddress = reader.GetString(3);
                                int facility = reader.GetInt32(4);
                                int priority = reader.GetInt32(5);
                                string msg = reader.GetString(6);

                                DBLog log = new DBLog(resultId, logType, eventTime, macAddress, facility, priority, msg);
                                logList.Add(log);
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }

            return logList;
        }

        /// <summary>
        /// ログテーブルから古い順序の最新ログレコードを取得する
        /// 取得したログはDBトランザクションでコミットされる。デフォルトタイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="id">抽出を行う起点となるID</param>
        /// <param name="count">読み出しレコード数</param>
        /// <param name="notify">トランザクション通知</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectLatestLog(string path, DateTime date, int id, int count, IDBNotify notify)
        {
            // Forwards with the default timeout.
            return SelectLatestLog(path, date, id, count, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルから古い順序の最新ログレコードを取得する
        /// ログはDBトランザクションでコミットされる。タイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="id">抽出を行う起点となるID</param>
        /// <param name="count">読み出しレコード数</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        /// <returns>取得したログデータ（設定によっては取得できない場合がある）</returns>
        public static List<DBLog> SelectLatestLog(string path, DateTime date, int id, int count, IDBNotify notify, int timeout)
        {
            List<DBLog> logList = new List<DBLog>();

            string dbPath = GetLogDBPath(path, date);
            if (File.Exists(dbPath) == false)
            {
                return logList;
            }

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    // The query keeps ids at or above id and takes the highest count of them,
                    // newest first. With ids 1 to 100, id 90 and count 5 it returns 100, 99, 98,
                    // 97, 96; with id 98 it returns only 100, 99, 98. When more than count rows
                    // are at or above id, the lowest of them are left out.
                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // ログレコードを取得するクエリを作る
                        comm.CommandText = "SELECT * FROM LOG WHERE _id >= " + id.ToString() + " ORDER BY _id DESC LIMIT " + count.ToString();

                        // クエリを実行する
                        using (SQLiteDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // 各カラムを取得
                                int resultId = reader.GetInt32(0);
                                LOG_TYPE logType = (LOG_TYPE)reader.GetInt32(1);
                                DateTime eventTime = Convert.ToDateTime(reader.GetString(2));
                                string macAddress = reader.GetString(3);
                                int facility = reader.GetInt32(4);
                                int priority = reader.GetInt32(5);
                                string msg = reader.GetString(6);

                                var log = new DBLog(resultId, logType, eventTime, macAddress, facility, priority, msg);
                                logList.Add(log);
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }

            return logList;
        }

        /// <summary>
        /// ログテーブルから最後のログレコードのID番号を取得する
        /// デフォルトタイムアウト指定でログテーブルの参照を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="notify">トランザクション通知</param>
        /// <returns>取得したID（設定によっては取得できない場合がある）</returns>
        public static int SelectLogLastID(string path, DateTime date, IDBNotify notify)
        {
            return SelectLogLastID(path, date, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルから最後のログレコードのID番号を取得する
        /// ログはDBトランザクションでコミットされる。タイムアウト指定でログテーブルからの取得を行う
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">ログデータ読み出し基準日時</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        /// <returns>取得したid（設定によっては取得できない場合がある）</returns>
        public static int SelectLogLastID(string path, DateTime date, IDBNotify notify, int timeout)
        {
            // 0 comes back for a missing file, an empty table (through IFNULL) and a caught
            // SQLiteException alike, so the value alone cannot tell these cases apart.
            int id = 0;

            string dbPath = GetLogDBPath(path, date);
            if (File.Exists(dbPath) == false)
            {
                return id;
            }

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // ログレコードを取得するクエリを作る
                        comm.CommandText = "SELECT IFNULL(MAX(_id), 0) FROM LOG";

                        // クエリを実行する
                        using (SQLiteDataReader reader = comm.ExecuteReader())
                        {
                            // MAX always yields exactly one row, so this loop runs once.
                            while (reader.Read())
                            {
                                // データベースに記録されている一番新しいログのidを取得する
                                id = reader.GetInt32(0);
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }

            return id;
        }

        // トランザクション通知を使わない呼び出し
        public static void InsertLog(string path, List<DBLog> log)
        {
            // These overloads pass a null notify, so a caught SQLiteException leaves no trace
            // beyond an empty or partial result or a 0.
            InsertLog(path, log, null);
        }

        public static List<DBLog> SelectLatestLog(string path, DateTime date, int id, int count)
        {
            return SelectLatestLog(path, date, id, count, null);
        }

        public static List<DBLog> SelectLog(string path, DateTime date, int index, int count, SQLiteIF.ORDER order)
        {
            return SelectLog(path, date, index, count, order, null);
        }

        public static List<DBLog> SelectLog(string path, string[] macFilter, int[] priorityFilter, DateTime date,
            int id, int count, SQLiteIF.ORDER order)
        {
            return SelectLog(path, macFilter, priorityFilter, date, id, count, order, null);
        }

        public static int SelectLogLastID(string path, DateTime date)
        {
            return SelectLogLastID(path, date, null);
        }

        public static List<DBLog> SelectAssociateLog(string path, string macAddress, DateTime day, bool isStartEdge)
        {
            return SelectAssociateLog(path, macAddress, day, isStartEdge, null);
        }

        public static List<DBLog> SelectAssociateLog(string path, string macAddress, DateTime day)
        {
            return SelectAssociateLog(path, macAddress, day, null);
        }

        /// <summary>
        /// ログテーブルから指定したログファイルのログレコード件数を取得する
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">レコード件数の読み出し先のログファイルのDB基準日時</param>
        /// <param name="notify">トランザクション通知</param>
        /// <returns>取得したレコード件数</returns>
        public static int CountLog(string path, DateTime date, IDBNotify notify)
        {
            // Forwards with the default two-second timeout.
            return CountLog(path, date, notify, DEFAULT_TIMEOUT);
        }

        /// <summary>
        /// ログテーブルから指定したログファイルのログレコード件数を取得する
        /// </summary>
        /// <param name="path">ディレクトリの絶対パス</param>
        /// <param name="date">レコード件数の読み出し先のログファイルのDB基準日時</param>
        /// <param name="notify">トランザクション通知</param>
        /// <param name="timeout">トランザクションのタイムアウト時間（秒）</param>
        /// <returns>取得したレコード件数</returns>
        public static int CountLog(string path, DateTime date, IDBNotify notify, int timeout)
        {
            // As with SelectLogLastID, 0 means a missing file, an empty table or a caught
            // SQLiteException; COUNT(*) returns a single row, read once below.
            int recodeNo = 0;

            string dbPath = GetLogDBPath(path, date);
            if (File.Exists(dbPath) == false)
            {
                return recodeNo;
            }

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + "; default timeout=" + timeout))
                {
                    conn.Open();

                    using (SQLiteCommand comm = conn.CreateCommand())
                    {
                        // ログレコードを取得するクエリを作る
                        comm.CommandText = "SELECT COUNT(*) FROM LOG";

                        // クエリを実行する
                        using (SQLiteDataReader reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // データベースに記録されている件数を取得する
                                recodeNo = reader.GetInt32(0);
                            }
                        }
                    }

                    conn.Close();
                }
            }
            catch (SQLiteException ex)
            {
                if (notify != null)
                {
                    notify.TransactionError(ex.Message);
                }
            }

            return recodeNo;
        }
    }
}
