using System.Collections.Generic;
using System.Management.Automation;

namespace WinPrivacyFixLibrary
{
    /// <summary>
    /// The PowerShell query for the installed store packages, run in process.
    /// </summary>
    public static class Pshell
    {
        private static PowerShell PowerShellInstance;

        /// <summary>
        /// The installed store packages: each package's Name, with its PackageFullName.
        /// </summary>
        public static Dictionary<string, string> Packages;

        /// <summary>
        /// Prepares a PowerShell instance and an empty Packages for GetInstalledPackages.
        /// </summary>
        public static void InitClass()
        {
            PowerShellInstance = PowerShell.Create();
            Packages = new Dictionary<string, string>();
        }

        /// <summary>
        /// Runs Get-AppxPackage and fills Packages from what it returns.
        /// </summary>
        public static void GetInstalledPackages()
        {
            foreach (PSObject package in PowerShellInstance.AddCommand("Get-AppxPackage").Invoke())
            {
                Packages[package.Properties["Name"].Value.ToString()] = package.Properties["PackageFullName"].Value.ToString();
            }
        }
    }
}
