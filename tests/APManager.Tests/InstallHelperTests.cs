/*
 * Checks the install helper in two ways. As a separate mono process with its own
 * MONO_REGISTRY_PATH, only the exact keyword as the single argument makes it store a date once in
 * the registry, print it and write the wait-time INI. In process, WaitTimeProvider parses, keeps
 * or rewrites that INI. The extern alias loads the helper's copies of the APManagerApplication
 * types beside the main program's. IniPath is the program's real common-app path, so each test
 * deletes or overwrites that file first.
 */
extern alias InstallHelper;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;
using Const = InstallHelper::APManagerApplication.Const;
using SettingType = InstallHelper::APManagerApplication.SettingType;
using SettingTypeExt = InstallHelper::APManagerApplication.SettingTypeExt;
using WaitTimeProvider = InstallHelper::APManagerApplication.WaitTimeProvider;

namespace APManager.Tests
{
    public class InstallHelperTests
    {
        const string Keyword = "jfeiahzd880-1h883";
        /// <summary>
        /// Backslashes become '/' so the path can be used directly on Mono.
        /// </summary>
        static readonly string IniPath = Const.GetCommonAppPath(Const.WAIT_TIME_FILE_NAME).Replace('\\', '/');

        /// <summary>Runs the helper with a registry of its own; returns what it printed.</summary>
        static string RunHelper(string registry, params string[] args)
        {
            // The assembly path is quoted but args are joined with plain spaces, so no argument
            // may contain a space.
            var info = new ProcessStartInfo("mono", "\"" + typeof(Const).Assembly.Location + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // MONO_REGISTRY_PATH makes Mono's emulated registry live in the given folder, keeping
            // the helper's writes out of the user's own; MONO_IOMAP=all lets Mono resolve
            // Windows-style paths whatever their case or separators.
            info.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(info))
            {
                // All output is read before WaitForExit, so a full pipe cannot leave the child
                // blocked while the test waits for it.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        static string NewRegistry()
        {
            // Only a path: the folder does not exist yet, and the second test relies on that.
            return Path.Combine(Path.GetTempPath(), "apm-reg-" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void KeywordStoresTheDateOnceAndWritesWaitTimeIni()
        {
            string registry = NewRegistry();
            File.Delete(IniPath);

            string first = RunHelper(registry, Keyword);
            // The first run stores today's date and prints it as yyyy/MM/dd.
            Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), first);

            string valuesXml = Path.Combine(registry, "LocalMachine", "software", "sytemex", "apmanager", "values.xml");
            // Mono keeps the key in a values.xml under lower-cased key names; replacing the stored
            // date there and running again shows that the helper prints the stored value instead
            // of storing a new one.
            File.WriteAllText(valuesXml, File.ReadAllText(valuesXml).Replace(first, "2020/01/02"));
            Assert.Equal("2020/01/02", RunHelper(registry, Keyword));

            var lines = File.ReadAllLines(IniPath);
            // The INI holds a header, version 1.0, then one Name=default line per SettingType in
            // enum order, with defaults taken from DEFAULT_TIMES by the same index.
            Assert.Equal(new[] { "[HEADER]", "Version=1.0", "[WaitTime]" }, lines.Take(3));
            var names = Enum.GetNames(typeof(SettingType));
            Assert.Equal(names.Select((n, i) => n + "=" + SettingTypeExt.DEFAULT_TIMES[i]), lines.Skip(3));
        }

        [Fact]
        public void AnyOtherArgumentsDoNothing()
        {
            string registry = NewRegistry();
            File.Delete(IniPath);

            // No arguments, the keyword twice, or another word: nothing is printed, and neither
            // the INI nor the registry folder is created.
            Assert.Equal("", RunHelper(registry));
            Assert.Equal("", RunHelper(registry, Keyword, Keyword));
            Assert.Equal("", RunHelper(registry, "install"));

            Assert.False(File.Exists(IniPath));
            Assert.False(Directory.Exists(registry));
        }

        [Fact]
        public void CheckKeepsAValidFileRewritesAnotherVersionAndGetWaitTimeKeepsOnlyOneTo600()
        {
            // Section and key names differ in case from the written form, and there is a comment;
            // because the version is 1.0, Check keeps the file as it is, so the comment survives.
            File.WriteAllText(IniPath, "[header]\nversion=1.0\n; a comment\n[WAITTIME]\nApSetting2_4G=5\nApSetting5G=601\nMACFilter=0\nSyslogServer=600\n");
            WaitTimeProvider.Check();
            Assert.Contains("; a comment", File.ReadAllText(IniPath));

            // 5 and 600 are kept; 601 gives 60 and 0 gives 105, and the absent FWUpdate gives 150,
            // so only 1 to 600 is taken from the file.
            int[] times = WaitTimeProvider.GetWaitTime();
            Assert.Equal(5, times[(int)SettingType.ApSetting2_4G]);
            Assert.Equal(60, times[(int)SettingType.ApSetting5G]);
            Assert.Equal(105, times[(int)SettingType.MACFilter]);
            Assert.Equal(600, times[(int)SettingType.SyslogServer]);
            Assert.Equal(150, times[(int)SettingType.FWUpdate]);

            // Version 0.9 makes Check rewrite the file, so ApSetting2_4G=5 is lost and reads 60
            // again, and the header now says 1.0.
            File.WriteAllText(IniPath, "[HEADER]\nVersion=0.9\n[WAITTIME]\nApSetting2_4G=5\n");
            WaitTimeProvider.Check();
            Assert.Equal(60, WaitTimeProvider.GetWaitTime()[(int)SettingType.ApSetting2_4G]);
            Assert.Contains("Version=1.0", File.ReadAllText(IniPath));
        }
    }
}
