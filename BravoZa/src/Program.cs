/*
 * Starts IIS Express from its registry install path with a local config file, unless an iisexpress
 * process already runs, then opens a localhost page. Main returns early, without opening the page,
 * when no path is found.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace BravoZa
{
    class Program
    {
        static string GetIISExpressExePath()
        {
            // Stays empty when the key, a version subkey or its InstallPath value is missing,
            // which Main treats as not installed.
            string installPath = string.Empty;

            using (var iisExpressKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default))
            using (var installedVersions = iisExpressKey.OpenSubKey(@"SOFTWARE\Microsoft\IISExpress"))
            {
                if (installedVersions != null && installedVersions.SubKeyCount > 0)
                {
                    // Takes whichever name the registry lists first, without comparing versions.
                    var latestVersion = installedVersions.GetSubKeyNames()[0];

                    using (var versionKey = installedVersions.OpenSubKey(latestVersion))
                    {
                        if (versionKey != null)
                        {
                            installPath = versionKey.GetValue("InstallPath") as string;

                            if (!string.IsNullOrWhiteSpace(installPath))
                            {
                                // Appended with no separator, so InstallPath must end in a
                                // backslash, e.g. C:\IIS Express\ gives C:\IIS
                                // Express\iisexpress.exe.
                                installPath += "iisexpress.exe";
                            }
                        }
                    }
                }
            }

            return installPath;
        }

        static void Main(string[] args)
        {
            Console.WriteLine("Launching e.control Config Server ...");
            if (Process.GetProcessesByName("iisexpress").Length == 0)
            {
                string iisExpressExePath = GetIISExpressExePath();
                // Without IIS Express no server starts and the page could not load.
                if (string.IsNullOrWhiteSpace(iisExpressExePath))
                {
                    Console.Error.WriteLine(@"IIS Express not found (no InstallPath under HKLM\SOFTWARE\Microsoft\IISExpress).");
                    return;
                }
                // The config path is relative, so it resolves against the current working
                // directory.
                Process.Start(new ProcessStartInfo(iisExpressExePath)
                {
                    Arguments = @"/config:applicationhost.config",
                    WindowStyle = ProcessWindowStyle.Minimized
                });
            }

            Console.WriteLine("Launching cylenor DL ...");
            // Also runs when an iisexpress process already existed, with no check that it serves
            // port 8080.
            Process.Start(@"http://localhost:8080/cylenorDL110.aspx");
        }
    }
}
