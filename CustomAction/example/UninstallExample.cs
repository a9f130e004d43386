using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

/// <summary>
/// The installer host's part of the uninstall, and no more: Windows Installer does this on Windows,
/// and Mono's installutil /u calls Install instead. It makes each [RunInstaller(true)] installer that
/// CustomAction.dll holds, gives it a Context and calls Uninstall.
/// </summary>
class UninstallExample
{
    static void Main(string[] args)
    {
        Assembly assembly = Assembly.LoadFrom(args.Length > 0 ? args[0] : AppDomain.CurrentDomain.BaseDirectory + "CustomAction.dll");
        foreach (Type type in assembly.GetTypes())
        {
            RunInstallerAttribute attribute = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
            if (attribute != null && attribute.RunInstaller)
            {
                Installer installer = (Installer)Activator.CreateInstance(type);
                installer.Context = new InstallContext();
                installer.Uninstall(null);
                Console.WriteLine(type.FullName + ": Uninstall");
            }
        }
    }
}
