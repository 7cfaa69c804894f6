/*
 * Installs the launcher as a per-user copy at Paths.Exe and registers an uninstall entry under the
 * current user's registry hive. ShouldInstall is true whenever the running file is not that copy;
 * Install then copies itself there, overwriting any earlier copy, writes the entry and starts the
 * copy. Uninstall removes the entry and then the whole folder.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Torribex.Launcher.Services
{
    public static class Installer
    {
        private const string Key = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\Torribex";

        public static bool ShouldInstall(string[] args) =>
            !string.Equals(Assembly.GetExecutingAssembly().Location, Paths.Exe, StringComparison.OrdinalIgnoreCase);

        public static void Install()
        {
            Directory.CreateDirectory(Paths.Root);
            File.Copy(Assembly.GetExecutingAssembly().Location, Paths.Exe, true);
            RefreshVersion();
            Process.Start(Paths.Exe);
        }

        public static void RefreshVersion()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(Key))
            {
                key.SetValue("DisplayName", "Torribex Launcher");
                key.SetValue("DisplayVersion", App.Version.ToString());
                // The path is quoted so that a path with spaces stays one argument.
                key.SetValue("UninstallString", "\"" + Paths.Exe + "\" --uninstall");
            }
        }

        public static void Uninstall()
        {
            Registry.CurrentUser.DeleteSubKeyTree(Key, false);
            // Windows lets a running program be moved but not deleted.
            File.Move(Paths.Exe, Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".exe"));
            // The recursive delete can succeed only because the running exe was moved out of the
            // folder first.
            Directory.Delete(Paths.Root, true);
        }
    }
}
