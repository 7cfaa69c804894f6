/*
 * Writes a plain-text log at Paths.LogFile: Start creates the folder and truncates the file, and
 * each Info or Error call appends one line with a sortable local timestamp.
 */
using System;
using System.IO;

namespace Torribex.Launcher.Services
{
    public static class Log
    {
        public static void Start()
        {
            Directory.CreateDirectory(Paths.Root);
            File.WriteAllText(Paths.LogFile, "");
        }

        public static void Info(string message) =>
            File.AppendAllText(Paths.LogFile, DateTime.Now.ToString("s") + " " + message + Environment.NewLine);

        public static void Error(string message, Exception e) => Info("ERROR " + message + ": " + e);
    }
}
