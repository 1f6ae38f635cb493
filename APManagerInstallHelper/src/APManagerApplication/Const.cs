/*
 * Holds the application's shared constants (file names, URLs, limits and display labels) and one
 * helper that turns a bare file name into a path inside a per-machine folder. Calling
 * GetCommonAppPath creates that folder when it is missing, so the call has a side effect even if
 * the file itself is never written.
 */
using System;
using System.IO;

namespace APManagerApplication
{
    public class Const
    {
        public const string PATH_COMPANY = "SYTEMEX";
        /// <summary>
        /// Each entry is the first three octets of a MAC address, written as upper-case hex pairs
        /// joined by colons.
        /// </summary>
        public static readonly string[] MAC_VENDORS = {
            "00:90:FE",
            "BC:5C:4C", 
            "04:AB:18",
            "38:97:A4"
        };
        public const string AUTH_SERVER_URL = "https://www.apm-service.example/product/product_api_socket/notify/";
        public const string VERSION_FILE_URL = "https://www.apm-service.example/product/version/APManagerVersion.xml";
        public const string DOWNLOAD_URL = @"http://www.vendor-support.example/support/download/network/wireless_lan/ap/wab-mat/";
        public const int FREE_USE_DAYS = 30;
        public const int AUTH_PERIOD = 7;
        public const int MAIL_TIMEOUT = 2000;
        public const string VERSION_FILE_NAME = "APManagerVersion.xml";
        public const string STATIC_AP_LIST = "StaticAps.list";
        public const string MACFILTER_LIST = "MacFilter.list";
        public const string IGNORE_GROUP = "非表示グループ";
        public const string ALL_SELECT_ITEM = "全選択";
        public const string AP_DICT_FILE_NAME = "ApDictionary.xml";
        public const string OPTION_FILE_NAME = "Options.xml";
        public const string OPTION_FILE_PARTNAME = "Options";
        public const string GROUP_FILE_NAME = "ApGroup.xml";
        public const string RESTORE_DIRECTORY = "restore";
        public const int DB_TIMEOUT = 1;
        public const string PASSWORD_FILE_NAME = "Password.enc";
        /// <summary>
        /// Created under the shared folder through GetCommonAppPath, for example
        /// "&lt;CommonApplicationData&gt;\SYTEMEX\WaitTime.ini".
        /// </summary>
        public const string WAIT_TIME_FILE_NAME = "WaitTime.ini";
        public const string TEST_FILE_NAME = "test";

        /// <summary>
        /// Joins the parts with literal backslashes, so the path is Windows-style:
        /// CommonApplicationData, then PATH_COMPANY, then fileName. The company folder is created
        /// first if it does not exist.
        /// </summary>
        static public string GetCommonAppPath(string fileName)
        {
            string CommonAppPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            CommonAppPath += @"\" + PATH_COMPANY;
            if (!Directory.Exists(CommonAppPath))
            {
                Directory.CreateDirectory(CommonAppPath);
            }
            CommonAppPath = CommonAppPath + @"\" + fileName;

            return CommonAppPath;
        }

    }
}
