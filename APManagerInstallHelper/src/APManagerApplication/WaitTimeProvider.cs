/*
 * Keeps a per-machine INI file with one wait time per SettingType name and returns the times as an
 * array indexed by SettingType value. GetWaitTime falls back to built-in defaults for any entry
 * the file lacks.
 */
using System;
using System.IO;
using System.Linq;

namespace APManagerApplication
{
    class WaitTimeProvider
    {
        private const string VERSION = "1.0";
        private const string HEADER = "HEADER";
        private const string SECTION = "WAITTIME";
        /// <summary>
        /// Resolved once at type initialization, which also creates the shared folder.
        /// </summary>
        private static string path = Const.GetCommonAppPath(Const.WAIT_TIME_FILE_NAME);
        private const int MIN_VALUE = 1;
        private const int MAX_VALUE = 600;


        // 存在確認
        private static bool Exists()
        {
            // A file whose HEADER Version differs from VERSION counts as absent, so Check rewrites
            // it.
            if (File.Exists(path))
            {
                var inifile = new Inifile(path);
                if (inifile.GetValueString(HEADER, "Version") == VERSION)
                {
                    return true;
                }
            }
            return false;
        }


        // 待ち時間ファイル作成
        public static void Create()
        {
            try
            {
                var inifile = new Inifile(path);
                // Existing keys are overwritten and unrelated keys left in place; any exception
                // goes to the console instead of propagating.
                inifile.SetValue(HEADER, "Version", VERSION);

                var names = Enum.GetNames(typeof(SettingType)).ToList();
                for (int i = 0; i < names.Count; i++)
                {
                    // Profile section names are case-insensitive, so these keys are the ones
                    // GetWaitTime reads under SECTION.
                    inifile.SetValue("WaitTime", names[i], SettingTypeExt.DEFAULT_TIMES[i]);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }


        // 待ち時間ファイルチェック
        public static void Check()
        {
            if (Exists() == false)
            {
                Create();
            }
        }


        // 待ち時間取得
        public static int [] GetWaitTime()
        {
            var inifile = new Inifile(path);
            var names = Enum.GetNames(typeof(SettingType)).ToList();
            int[] times = new int[names.Count];

            var index = 0;
            foreach (var defaultTime in SettingTypeExt.DEFAULT_TIMES)
            {
                times[index] = defaultTime;
                index++;
            }

            // Values outside 1 to 600 keep the default, and so does the 0 returned for a missing
            // key. For example, a stored 700 is ignored and SyslogServer stays at 10.
            for (int i = 0; i < names.Count; i++)
            {
                int waitTime = inifile.GetValueInt(SECTION, names[i]);
                if (waitTime >= MIN_VALUE && waitTime <= MAX_VALUE)
                {
                    times[i] = inifile.GetValueInt(SECTION, names[i]);
                }
            }

            return times;
        }
    }
}
