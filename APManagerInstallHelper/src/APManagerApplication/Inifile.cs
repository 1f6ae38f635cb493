/*
 * Wraps the Win32 private profile functions so callers can read and write string and integer
 * values in one INI file chosen at construction. Each call goes straight to the file through
 * kernel32, and nothing is cached between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace APManagerApplication
{
    public class Inifile
    {
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, uint nSize, String lpFileName);

        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, Int32 nDefault, String lpFileName);

        [DllImport("kernel32.dll")]
        private static extern Int32 WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpstring, string lpFileName);

        private string filePath { get; set; }

        public Inifile()
        {
            this.filePath = AppDomain.CurrentDomain.BaseDirectory + "hogehoge.ini";
        }

        public Inifile(string filePath)
        {
            this.filePath = filePath;
        }

        public string GetValueString(string section, string key)
        {
            // A value longer than the 1024-character buffer comes back cut short, and a missing
            // section or key yields the empty default.
            StringBuilder stringBuilder = new StringBuilder(1024);

            GetPrivateProfileString(section, key, "", stringBuilder, Convert.ToUInt32(stringBuilder.Capacity), filePath);

            return stringBuilder.ToString();
        }

        public int GetValueInt(string section, string key)
        {
            // A missing key yields the default 0, so callers cannot tell it apart from a stored 0.
            return (int)GetPrivateProfileInt(section, key, 0, filePath);
        }

        public void SetValue(string section, string key, int val)
        {
            SetValue(section, key, val.ToString());
        }

        public void SetValue(string section, string key, string val)
        {
            // The native return value is discarded, so the caller gets no report of a failed
            // write.
            WritePrivateProfileString(section, key, val, filePath);
        }
    }
}
