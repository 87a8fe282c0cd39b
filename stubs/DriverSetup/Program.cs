// Stand-in for the two driver setups that the installer hooks start
// (FTDI232Driver\CDM20828_Setup.exe and Driver\DriverInstaller.exe): it installs nothing and only
// records that it ran, appending its own file name to setup-runs.log in the folder above its own.
using System;
using System.IO;
using System.Reflection;

internal static class Program
{
    private static void Main()
    {
        string self = Assembly.GetEntryAssembly().Location;
        string log = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(self)), "setup-runs.log");
        File.AppendAllText(log, Path.GetFileName(self) + Environment.NewLine);
    }
}
