/*
 * Unit tests for Zip, Log and Cli; the log test writes the real Paths.LogFile.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System.IO;
using Torribex.Launcher.Services;

[TestClass]
public class ServicesTests
{
    [TestMethod]
    public void CleanMovedAsideDeletesOnlyOldFiles()
    {
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // The folder does not exist yet, so this call must return without throwing.
        Zip.CleanMovedAside(folder);
        var kept = Directory.CreateDirectory(folder + "/sub").FullName + "/a";
        File.WriteAllText(kept + ".old", "");
        File.WriteAllText(kept, "");
        Zip.CleanMovedAside(folder);
        Assert.IsTrue(File.Exists(kept) && !File.Exists(kept + ".old"));
    }

    [TestMethod]
    public void StartBeginsANewLog()
    {
        Log.Start();
        Log.Info("old");
        // The second Start empties the file, so the earlier "old" line is gone and only the Error
        // line remains.
        Log.Start();
        Log.Error("x", new IOException("y"));
        var lines = File.ReadAllLines(Paths.LogFile);
        Assert.IsTrue(lines.Length == 1 && lines[0].EndsWith(" ERROR x: System.IO.IOException: y"));
    }

    [TestMethod]
    public void OnlyVersionIsACommand()
    {
        Assert.IsTrue(Cli.IsCommand(new[] { "--version" }) && !Cli.IsCommand(new[] { "--uninstall" }));
    }
}
