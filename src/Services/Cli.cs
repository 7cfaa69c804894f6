/*
 * Detects a --version argument anywhere in args; Run then prints App.Version and returns exit code
 * 0.
 */
using System;
using System.Linq;

namespace Torribex.Launcher.Services
{
    public static class Cli
    {
        public static bool IsCommand(string[] args) => args.Contains("--version");

        public static int Run(string[] args)
        {
            Console.WriteLine(App.Version);
            return 0;
        }
    }
}
