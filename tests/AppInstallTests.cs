/*
 * Tests the installer hook by reading the log that the driver setups append to, and tests
 * uninstall by running installutil under Mono and checking that the settings file is gone.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class AppInstallTests
    {
        private static readonly string Dir = Path.GetDirectoryName(typeof(AppInstall.AppInstall).Assembly.Location);
        private static readonly string Log = Path.Combine(Dir, "setup-runs.log");

        private static string[] Install(string selectvalue)
        {
            // The log is deleted first so that only this call's setup runs are read. If nothing
            // runs, the log stays absent and an empty array is returned.
            File.Delete(Log);
            InstallExample.Install(new AppInstall.AppInstall(), selectvalue);
            return File.Exists(Log) ? File.ReadAllLines(Log) : new string[0];
        }

        [Fact]
        public void InstallWithOneRunsBothDriverSetupsInOrder()
        {
            Assert.Equal(new[] { "CDM20828_Setup.exe", "DriverInstaller.exe" }, Install("1"));
        }

        [Fact]
        public void InstallWithAnotherValueRunsNoSetup()
        {
            Assert.Empty(Install("true"));
        }

        [Fact]
        public void InstallutilUninstallDeletesSystemSet()
        {
            string set = Path.Combine(Dir, "SystemSet.dat");
            File.WriteAllText(set, "x");
            // installutil /u runs the uninstall step of AppInstall.dll in the test's output
            // folder, where the settings file was just written.
            var p = Process.Start(new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe /u AppInstall.dll") { WorkingDirectory = Dir, UseShellExecute = false });
            p.WaitForExit();
            Assert.False(File.Exists(set));
        }
    }
}
