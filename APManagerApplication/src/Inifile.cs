/*
 * Reads and writes values in an INI file through the Windows private profile functions, with the
 * file path fixed when the object is built. Reads pass a default to the API, so a missing section
 * or key yields an empty string or 0 instead of an error. Integer writes are turned into text and
 * go through the same string write, so GetValueInt can read them back. The path is the only state,
 * and each call goes to the file through Windows with nothing cached in between.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace APManagerApplication
{
    public class Inifile
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
        public static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileInt")]
        public static extern uint GetPrivateProfileInt(
            string lpAppName,
            string lpKeyName,
            int nDefault,
            string lpFileName);

        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string lpApplicationName,
                                                            string lpKeyName,
                                                            string lpstring,
                                                            string lpFileName);

        private string filePath { get; set; }

        public Inifile()
        {
            // The default file sits in the application's base directory, so its location does not
            // depend on the current working directory.
            filePath = AppDomain.CurrentDomain.BaseDirectory
                       + "hogehoge.ini";
        }

        //iniファイルのパスを指定してインスタンスを作る。
        public Inifile(string filePath)
        {
            this.filePath = filePath;
        }

        public string GetValueString(string section, string key)
        {
            // The API cuts any value longer than this 1024-character buffer, less its terminator,
            // and the empty-string default is returned when the section or key is absent.
            var sb = new StringBuilder(1024);

            GetPrivateProfileString(section,
                                    key,
                                    "",
                                    sb,
                                    Convert.ToUInt32(sb.Capacity),
                                    this.filePath);

            return sb.ToString();
        }

        public int GetValueInt(string section, string key)
        {
            // An absent key yields the default 0, and the unsigned API result is cast back to int.
            return (int)GetPrivateProfileInt(section,
                                             key,
                                             0,
                                             this.filePath);
        }

        public void SetValue(string section, string key, int val)
        {
            // The integer is stored as its decimal text.
            SetValue(section, key, val.ToString());
        }

        public void SetValue(string section, string key, string val)
        {
            // The int result of the API is discarded, so this method reports nothing back to its
            // caller.
            WritePrivateProfileString(section, key, val, this.filePath);
        }
    }
}
