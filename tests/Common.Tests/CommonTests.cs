/*
 * Tests SevenZipHelper against a small prepared 7z file and checks that Utility.Log writes to
 * log.txt. Each extraction test works on a copy in a fresh temp folder, so the shared file is
 * never changed or deleted.
 */
using Common;
using System;
using System.IO;
using Xunit;

public class CommonTests
{
    /// <summary>
    /// Data/update.7z holds app.txt ("version 2") and plugins/readme.txt ("plugin 2").
    /// </summary>
    static readonly string Update = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "update.7z");

    static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    [Fact]
    public void UncompressExtractsOverTheOlderVersionAndKeepsTheArchive()
    {
        string target = NewFolder();
        Directory.CreateDirectory(Path.Combine(target, "plugins"));
        // Longer than the new text, so the later exact match shows the file was replaced, not
        // written over in place.
        File.WriteAllText(Path.Combine(target, "app.txt"), "version 1, a longer line than the new one");
        File.WriteAllText(Path.Combine(target, "plugins", "settings.txt"), "mine");
        // The .upd name shows the archive is opened by its content, not its extension.
        string archive = Path.Combine(NewFolder(), "2.0.upd");
        File.Copy(Update, archive);

        SevenZipHelper.Uncompress(archive, target, false);

        Assert.Equal("version 2\n", File.ReadAllText(Path.Combine(target, "app.txt")));
        Assert.Equal("plugin 2\n", File.ReadAllText(Path.Combine(target, "plugins", "readme.txt")));
        Assert.Equal("mine", File.ReadAllText(Path.Combine(target, "plugins", "settings.txt")));
        Assert.True(File.Exists(archive));
    }

    [Fact]
    public void UncompressDeletesTheArchiveWhenAsked()
    {
        string archive = Path.Combine(NewFolder(), "2.0.upd");
        File.Copy(Update, archive);

        SevenZipHelper.Uncompress(archive, NewFolder(), true);

        Assert.False(File.Exists(archive));
    }

    [Fact]
    public void UncompressThrowsOnADamagedArchive()
    {
        string archive = Path.Combine(NewFolder(), "2.0.upd");
        byte[] bytes = File.ReadAllBytes(Update);
        // Half the bytes make a truncated archive that Uncompress must reject before any deletion.
        Array.Resize(ref bytes, bytes.Length / 2);
        File.WriteAllBytes(archive, bytes);

        Assert.ThrowsAny<Exception>(() => SevenZipHelper.Uncompress(archive, NewFolder(), true));
        Assert.True(File.Exists(archive));
    }

    [Fact]
    public void LogAppendsInfoAndFatalWithTheException()
    {
        string mark = Guid.NewGuid().ToString("N");
        Utility.Log.Info("download " + mark);
        Utility.Log.Fatal("extract " + mark, new InvalidDataException("broken " + mark));

        string log;
        // FileShare.ReadWrite lets the read succeed while the appender may still hold log.txt open
        // for writing.
        using (var stream = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            log = new StreamReader(stream).ReadToEnd();
        // The space after the level comes from the layout's five-character padding; the GUID mark
        // picks out this run's lines among earlier appends.
        Assert.Matches("INFO +download " + mark, log);
        Assert.Matches("FATAL +extract " + mark + "\\s+System.IO.InvalidDataException: broken " + mark, log);
    }
}
