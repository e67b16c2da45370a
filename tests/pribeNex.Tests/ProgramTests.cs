/*
 * Runs the built pribeNex under Mono in a fresh temporary folder, with stubs on PATH and the two
 * default-device variables set, then reads what the stub AudioSwitch recorded. The expected
 * records switch playback before the microphone, each as a kind and the cable name joined by '#',
 * and hold nothing when neither default is on the cable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

/// <summary>
/// Runs the built pribeNex the way the README does: under Mono, with stubs/ first on PATH, from a
/// working directory that holds VirMic/AudioSwitch.exe, and the default devices set.
/// </summary>
public class ProgramTests
{
    const string Cable = "Hi-Fi Cable";

    static string Stubs()
    {
        var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        // Walks up from the test output folder to the nearest ancestor holding stubs.
        while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
            folder = folder.Parent;
        return Path.Combine(folder.FullName, "stubs");
    }

    /// <summary>
    /// Returns what AudioSwitch recorded, or null when nothing was started.
    /// </summary>
    static string Run(string playback, string capture)
    {
        string directory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(directory, "VirMic"));
        File.Copy(Path.Combine(Stubs(), "VirMic", "AudioSwitch.exe"), Path.Combine(directory, "VirMic", "AudioSwitch.exe"));
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pribeNex.exe") + "\"")
        {
            WorkingDirectory = directory,
            UseShellExecute = false
        };
        // Stubs go first on PATH, so they are found before any real command of the same name.
        start.EnvironmentVariables["PATH"] = Stubs() + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH");
        start.EnvironmentVariables["DEFAULT_PLAYBACK_DEVICE"] = playback;
        start.EnvironmentVariables["DEFAULT_CAPTURE_DEVICE"] = capture;
        using (var process = Process.Start(start))
        {
            process.WaitForExit();
            Assert.Equal(0, process.ExitCode);
        }
        string record = Path.Combine(directory, "VirMic", "switched.txt");
        // Polls up to 50 × 100 ms, about five seconds, so the record may still appear after
        // pribeNex has exited.
        for (int i = 0; i < 50 && !File.Exists(record); i++)
            Thread.Sleep(100);
        return File.Exists(record) ? File.ReadAllText(record).Trim() : null;
    }

    [Fact]
    public void BothDefaultsOnTheCableSwitchPlaybackThenMicrophone()
    {
        Assert.Equal("RandomSound#Hi-Fi Cable#RandomMic#Hi-Fi Cable", Run("Speakers (" + Cable + " Output)", "Mic (" + Cable + " Input)"));
    }

    [Fact]
    public void OnlyTheCaptureDefaultOnTheCableSwitchesTheMicrophone()
    {
        Assert.Equal("RandomMic#Hi-Fi Cable", Run("Speakers (Realtek)", "Mic (" + Cable + " Input)"));
    }

    [Fact]
    public void WithNoMicrophoneThePlaybackDefaultOnTheCableIsStillSwitched()
    {
        // With the capture variable null, only the playback switch is recorded.
        Assert.Equal("RandomSound#Hi-Fi Cable", Run("Speakers (" + Cable + " Output)", null));
    }

    [Fact]
    public void NeitherDefaultOnTheCableStartsNothing()
    {
        Assert.Null(Run("Speakers (Realtek)", "Mic (Realtek)"));
    }
}
