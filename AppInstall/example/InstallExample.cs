// Plays the installer's part for the install hook: creates AppInstall, gives it an InstallContext whose
// parameters hold selectvalue, and installs. Mono's Installer.Install is empty, so the before/after hooks
// are called the way Mono's installutil calls them.
// usage: mono InstallExample.exe <selectvalue>
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;

public static class InstallExample
{
    public static void Install(Installer installer, string selectvalue)
    {
        installer.Context = new InstallContext();
        installer.Context.Parameters["selectvalue"] = selectvalue;
        var state = new Hashtable();
        Call(installer, "OnBeforeInstall", state);
        installer.Install(state);
        Call(installer, "OnAfterInstall", state);
    }

    private static void Call(Installer installer, string hook, IDictionary state)
    {
        typeof(Installer).GetMethod(hook, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { state });
    }

    private static void Main(string[] args)
    {
        Install(new AppInstall.AppInstall(), args.Length > 0 ? args[0] : "");
        Console.WriteLine("installed");
    }
}
