using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

// Tests share fixed ports (UDP 69, 514) and the registry value of the DB folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace APManager.Tests
{
    static class TestSetup
    {
        /// <summary>
        /// Points HKLM\SOFTWARE\SYTEMEX\APManager\ConnectionParam at a new empty folder and returns it.
        /// </summary>
        public static string NewDbFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "apm-db-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SYTEMEX\APManager"))
            {
                key.SetValue("ConnectionParam", dir);
            }
            return dir;
        }
    }
}
