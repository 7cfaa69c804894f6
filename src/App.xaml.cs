/*
 * Decides at startup whether the process runs a command-line command, uninstalls, installs, or
 * opens the launcher window; the first three end the process without a window. Otherwise it
 * refreshes the recorded version, starts logging with crash handlers, allows one launcher per
 * session through a named mutex, clears leftover pending and moved-aside files, then shows the
 * main window.
 */
using Torribex.Launcher.Services;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;

namespace Torribex.Launcher
{
    public partial class App : Application
    {
        private void OnStartup(object sender, StartupEventArgs e)
        {
            if (Cli.IsCommand(e.Args))
            {
                // The command's return value becomes the process exit code.
                Shutdown(Cli.Run(e.Args));
                return;
            }

            if (e.Args.Contains("--uninstall")) { Installer.Uninstall(); Shutdown(); return; }

            if (Installer.ShouldInstall(e.Args))
            {
                Installer.Install();
                Shutdown();
                return;
            }

            Installer.RefreshVersion();

            Log.Start();
            AppDomain.CurrentDomain.UnhandledException += (_, args) => Log.Info("CRASH " + args.ExceptionObject);
            DispatcherUnhandledException += (_, args) => Log.Error("unhandled (window)", args.Exception);

            // The "Local\" prefix scopes the name to the user's session, and this instance owns
            // the mutex until OnExit disposes it.
            singleInstance = new Mutex(true, "Local\\torribex-launcher", out var created);
            if (!created)
            {
                MessageBox.Show("Torribex Launcher is already open.", "Torribex Launcher",
                    MessageBoxButton.OK, MessageBoxImage.Information);
                Shutdown();
                return;
            }

            // Deletion failures are ignored so the launcher still opens.
            try { if (Directory.Exists(Paths.Pending)) Directory.Delete(Paths.Pending, true); }
            catch { }
            Zip.CleanMovedAside(Paths.Legacy);
            Zip.CleanMovedAside(Paths.Lazer);

            new MainWindow().Show();
        }

        public static readonly Version Version = Assembly.GetExecutingAssembly().GetName().Version;

        private Mutex singleInstance;

        protected override void OnExit(ExitEventArgs e)
        {
            singleInstance?.Dispose();
            base.OnExit(e);
        }
    }
}
