/*
 * Deletes every *.old file in a folder and its subfolders; a missing folder is a no-op.
 */
using System.IO;

namespace Torribex.Launcher.Services
{
    public static class Zip
    {
        public static void CleanMovedAside(string folder)
        {
            if (!Directory.Exists(folder)) return;
            foreach (var file in Directory.GetFiles(folder, "*.old", SearchOption.AllDirectories))
            {
                // A failed delete is ignored so that the remaining files are still tried.
                try { File.Delete(file); }
                catch { }
            }
        }
    }
}
