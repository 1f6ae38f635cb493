/*
 * Holds one row of the AP table in memory as fixed values: a database id, MAC address, AP name,
 * product name, IP address and an integer enable flag. The fields are private with getters only,
 * so a record never changes after construction. SQLiteIF.SelectAp fills every field from a stored
 * row. InsertAp reads only the MAC, names and IP from records the caller built without an id.
 */
namespace APManagerDatabase
{
    /// <summary>
    /// AP管理テーブルのDBレコードクラス
    /// </summary>
    public class DBAP
    {
        /// <summary>
        /// ID
        /// </summary>
        private int id;

        /// <summary>
        /// MACアドレス
        /// </summary>
        private string macAddress;

        /// <summary>
        /// AP名称
        /// </summary>
        private string apName;

        /// <summary>
        /// 製品名称
        /// </summary>
        private string productName;

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// 起動
        /// </summary>
        private int enable;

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
        /// AP名称を取得する
        /// </summary>
        public string ApName
        {
            get
            {
                return apName;
            }
        }

        /// <summary>
        /// 製品名称を取得する
        /// </summary>
        public string ProductName
        {
            get
            {
                return productName;
            }
        }

        /// <summary>
        /// IPアドレスを取得する
        /// </summary>
        public string IpAddress
        {
            get
            {
                return ipAddress;
            }
        }

        /// <summary>
        /// 起動を取得する
        /// </summary>
        public int Enable
        {
            get
            {
                return enable;
            }
        }

        /// <summary>
        /// Builds a record that is not yet stored, so id is fixed at 0 and the table's
        /// AUTOINCREMENT column assigns the real id on insert. InsertAp reads neither this record's
        /// ID nor its Enable, and it stores Enable as 1 for every new row.
        /// </summary>
        public DBAP(string mac, string apName, string productName, string ip, int enable)
        {
            this.id = 0;
            this.macAddress = mac;
            this.apName = apName;
            this.productName = productName;
            this.ipAddress = ip;
            this.enable = enable;
        }

        /// <summary>
        /// Builds a record from a stored row; SelectAp passes _id and the five other AP columns in
        /// table order.
        /// </summary>
        public DBAP(int id, string mac, string apName, string productName, string ip, int enable)
        {
            this.id = id;
            this.macAddress = mac;
            this.apName = apName;
            this.productName = productName;
            this.ipAddress = ip;
            this.enable = enable;
        }
    }
}
