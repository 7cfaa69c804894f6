/*
 * Fixed per-user locations under the local application data folder.
 */
using System;
using System.IO;

namespace Torribex.Launcher.Services
{
    public static class Paths
    {
        /// <summary>
        /// Field initializers run in textual order, so Root must stay first for the other paths to
        /// build on it.
        /// </summary>
        public static readonly string
            Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Torribex"),
            Exe = Path.Combine(Root, "Torribex.Launcher.exe"),
            LogFile = Path.Combine(Root, "launcher.log"),
            Pending = Path.Combine(Root, "pending"),
            Legacy = Path.Combine(Root, "legacy"),
            Lazer = Path.Combine(Root, "lazer");
    }
}
