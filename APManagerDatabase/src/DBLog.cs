/*
 * Defines the log kind enum and a fixed record for one row of the LOG table, which SQLiteIF writes
 * to and reads back from per-day SQLite files. A record carries a type, event time, MAC address,
 * facility, priority and message. The type is stored as its integer value and cast back on read.
 * The event time is written as text to whole seconds, so fractional seconds are lost on a round
 * trip. InsertLog uses the first record's event date to choose the file for its whole batch.
 */
using System;

namespace APManagerDatabase
{
    /// <summary>
    /// ログタイプ
    /// </summary>
    public enum LOG_TYPE
    {
        /// <summary>
        /// アプリケーションログ
        /// </summary>
        APPLICATION,

        /// <summary>
        /// プロトコルログ
        /// </summary>
        SYSLOG,

        /// <summary>
        /// Each alias shares the numeric value of the member it names, so the enum has only two
        /// distinct values, 0 and 1. LOG_TYPE_APP and APPUTIL are stored exactly like APPLICATION,
        /// and LOG_TYPE_SYSLOG and Internal exactly like SYSLOG.
        /// </summary>
        LOG_TYPE_APP = APPLICATION,
        APPUTIL = APPLICATION,
        LOG_TYPE_SYSLOG = SYSLOG,
        Internal = SYSLOG,
    }

    /// <summary>
    /// ログテーブルのDBレコードクラス
    /// </summary>
    public class DBLog
    {
        /// <summary>
        /// ファシリティを指定しない場合に使用される値
        /// </summary>
        public const int FACILITY_NULL = 100;

        /// <summary>
        /// ID
        /// </summary>
        private int id;

        /// <summary>
        /// ログタイプ
        /// </summary>
        private LOG_TYPE type;

        /// <summary>
        /// イベント発生日時
        /// </summary>
        private DateTime eventDate;

        /// <summary>
        /// MACアドレス
        /// </summary>
        private string macAddress;

        /// <summary>
        /// ファシリティ
        /// </summary>
        private int facility;

        /// <summary>
        /// プロライオリティ
        /// </summary>
        private int priority;

        /// <summary>
        /// メッセージ
        /// </summary>
        private string message;

        /// <summary>
        /// IDを取得する
        /// </summary>
        public int ID
        {
            get
            {
                return id;
            }
        }

        /// <summary>
        /// ログタイプを取得する
        /// </summary>
        public LOG_TYPE Type
        {
            get
            {
                return type;
            }
        }

        /// <summary>
        /// イベント発生日時を取得する
        /// </summary>
        public DateTime EventDate
        {
            get
            {
                return eventDate;
            }
        }

        /// <summary>
        /// MACアドレスを取得する
        /// </summary>
        public string MacAddress
        {
            get
            {
                return macAddress;
            }
        }

        /// <summary>
        /// ファシリティを取得する
        /// </summary>
        public int Facility
        {
            get
            {
                return facility;
            }
        }

        /// <summary>
        /// プロライオリティを取得する
        /// </summary>
        public int Priority
        {
            get
            {
                return priority;
            }
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        public string Message
        {
            get
            {
                return message;
            }
        }

        /// <summary>
        /// Builds a record for insertion with id 0. InsertLog never reads ID, and the AUTOINCREMENT
        /// _id column supplies the stored value.
        /// </summary>
        public DBLog(LOG_TYPE type, DateTime eventDate, string macAddress, int facility, 
            int priority, string message)
        {
            this.id = 0;
            this.type = type;
            this.eventDate = eventDate;
            this.macAddress = macAddress;
            this.facility = facility;
            this.priority = priority;
            this.message = message;
        }

        /// <summary>
        /// Builds a record from a stored row; each SelectLog-style reader passes _id and the six
        /// other columns in table order.
        /// </summary>
        public DBLog(int id, LOG_TYPE type, DateTime eventDate, string macAddress, int facility, int priority, string message)
        {
            this.id = id;
            this.type = type;
            this.eventDate = eventDate;
            this.macAddress = macAddress;
            this.facility = facility;
            this.priority = priority;
            this.message = message;
        }
    }
}
