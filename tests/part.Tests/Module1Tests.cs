/*
 * Drives Module1, a static unsafe interface that passes C strings as sbyte pointers, through its
 * global settings and each request kind: token, file transfer, transcriber, recognizer and
 * synthesizer. Each object comes from a create call, is set up with setters that return 0, is
 * started or applied, and is then given to the matching release call. Starting or applying returns
 * -1 until every required value is set, and token and file-transfer requests name the missing
 * value in their error message.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

/// <summary>
/// One class, so that the tests take turns on the SDK's single client instance.
/// </summary>
public unsafe class Module1Tests
{
    /// <summary>
    /// Copies the UTF-8 bytes and a terminating zero into memory from AllocHGlobal, giving the
    /// null-terminated string Module1 expects; that memory is not moved by the collector, so the
    /// pointer stays valid across calls.
    /// </summary>
    static sbyte* Text(string value)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(value + "\0");
        sbyte* text = (sbyte*)System.Runtime.InteropServices.Marshal.AllocHGlobal(bytes.Length);
        for (int i = 0; i < bytes.Length; i++)
            text[i] = (sbyte)bytes[i];
        return text;
    }

    static string Read(sbyte* text) => new string(text);

    [Fact]
    public void SettingsLogEachRequestUntilTheInstanceIsReleased()
    {
        string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
        Assert.False(string.IsNullOrEmpty(Read(Module1.NlsGetVersion())));
        // A log path under a folder that does not exist is refused with -1; the valid path then
        // returns 0.
        Assert.Equal(-1, Module1.NlsSetLogConfig(Text(Path.Combine(log, "missing", "x.log")), 4, 10, 2));
        Assert.Equal(0, Module1.NlsSetLogConfig(Text(log), 4, 10, 2));
        Module1.NlsSetAddrInFamily(Text("AF_INET"));

        var request = Module1.NlsCreateTranscriberRequest(Text("cpp"), false);
        Module1.STsetAppKey(request, Text("key"));
        Module1.STsetToken(request, Text("token"));
        Module1.STstart(request);
        Module1.STstop(request);
        // Once the instance is released, the later STstart writes nothing, so the log holds only
        // the start and stop lines.
        Module1.NlsReleaseInstance();
        Module1.STstart(request);
        Assert.Equal(new[] { "transcriber start", "transcriber stop" }, File.ReadAllLines(log));
        Assert.Equal(Read(Module1.NlsGetVersion()), Read(Module1.NlsGetVersion()));
        Module1.NlsReleaseTranscriberRequest(request);
    }

    [Fact]
    public void TokenIsAppliedOnlyWithBothKeys()
    {
        var token = Module1.NlsCreateNlsToken();
        Module1.NlsSetAccessKeyId(token, Text("LTAI-access-key-id"));
        // With only the access key id set, applying fails, the error names KeySecret and the token
        // stays empty.
        Assert.Equal(-1, Module1.NlsApplyNlsToken(token));
        Assert.Contains("KeySecret", Read(Module1.NlsGetErrorMsg(token)));
        Assert.Equal("", Read(Module1.NlsGetToken(token)));

        Module1.NlsSetKeySecret(token, Text("a key secret longer than fifteen bytes"));
        Assert.Equal(0, Module1.NlsApplyNlsToken(token));
        Assert.NotEqual("", Read(Module1.NlsGetToken(token)));
        // Expiry is compared as Unix seconds and must lie after now.
        Assert.True(Module1.NlsGetExpireTime(token) > (ulong)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        Module1.NlsReleaseNlsToken(token);
    }

    [Fact]
    public void FileTransferIsAppliedOnlyWithItsFourValues()
    {
        var request = Module1.NlsCreateFileTransferRequest();
        Module1.FTsetAccessKeyId(request, Text("id"));
        Module1.FTsetKeySecret(request, Text("secret"));
        Module1.FTsetAppKey(request, Text("appkey"));
        // Three of the four values are set, so apply fails, names FileLink and leaves an empty
        // result.
        Assert.Equal(-1, Module1.FTapplyFileTrans(request));
        Assert.Contains("FileLink", Read(Module1.FTgetErrorMsg(request)));
        Assert.Equal("", Read(Module1.FTgetResult(request)));

        // A link of over 5000 characters is accepted and comes back quoted inside the result text.
        string link = "https://example.com/" + new string('a', 5000) + ".wav";
        Module1.FTsetFileLinkUrl(request, Text(link));
        Assert.Equal(0, Module1.FTapplyFileTrans(request));
        Assert.Contains("\"" + link + "\"", Read(Module1.FTgetResult(request)));
        Module1.NlsReleaseFileTransferRequest(request);
    }

    [Fact]
    public void TranscriberTakesAudioOnlyBetweenStartAndStop()
    {
        var request = Module1.NlsCreateTranscriberRequest(Text("cpp"), false);
        byte[] audio = new byte[320];
        // fixed pins the buffer, so the pointer stays valid for every send in the block.
        fixed (byte* data = audio)
        {
            Assert.Equal(0, Module1.STsetAppKey(request, Text("key")));
            Assert.Equal(0, Module1.STsetFormat(request, Text("pcm")));
            Assert.Equal(0, Module1.STsetSampleRate(request, 16000));
            Assert.Equal(0, Module1.STsetIntermediateResult(request, true));
            Assert.Equal(0, Module1.STappendHttpHeaderParam(request, Text("X-Trace"), Text("1")));
            // Setters succeed without a token, but sending before start, starting without a token
            // and stopping before start each return -1.
            Assert.Equal(-1, Module1.STsendAudio(request, data, 320, 0));
            Assert.Equal(-1, Module1.STstart(request));
            Assert.Equal(-1, Module1.STstop(request));

            Assert.Equal(0, Module1.STsetToken(request, Text("token")));
            Assert.Equal(0, Module1.STstart(request));
            // A successful send returns the byte count; once stopped, sending fails again.
            Assert.Equal(320, Module1.STsendAudio(request, data, 320, 0));
            Assert.Equal(0, Module1.STstop(request));
            Assert.Equal(-1, Module1.STsendAudio(request, data, 320, 0));
        }
        Module1.NlsReleaseTranscriberRequest(request);
    }

    [Fact]
    public void RecognizerStartsOnlyWithAppKeyAndToken()
    {
        var request = Module1.NlsCreateRecognizerRequest(Text("cpp"), false);
        byte[] audio = new byte[160];
        fixed (byte* data = audio)
        {
            Assert.Equal(0, Module1.SRsetToken(request, Text("token")));
            Assert.Equal(0, Module1.SRsetMaxEndSilence(request, 800));
            // A token alone is not enough; start also needs the app key.
            Assert.Equal(-1, Module1.SRstart(request));
            Assert.Equal(0, Module1.SRsetAppKey(request, Text("key")));
            Assert.Equal(0, Module1.SRstart(request));
            Assert.Equal(160, Module1.SRsendAudio(request, data, 160, 0));
            Assert.Equal(0, Module1.SRstop(request));
        }
        Module1.NlsReleaseRecognizerRequest(request);
    }

    [Fact]
    public void SynthesizerStartsOnlyWithTextAndStopsOrCancelsOnlyAfterStart()
    {
        var request = Module1.NlsCreateSynthesizerRequest(0, Text("cpp"), false);
        Assert.Equal(0, Module1.SYsetAppKey(request, Text("key")));
        Assert.Equal(0, Module1.SYsetToken(request, Text("token")));
        Assert.Equal(0, Module1.SYsetVoice(request, Text("voice")));
        Assert.Equal(0, Module1.SYsetVolume(request, 50));
        // Cancel before any start fails, and start fails until text is set.
        Assert.Equal(-1, Module1.SYcancel(request));
        Assert.Equal(-1, Module1.SYstart(request));
        Assert.Equal(0, Module1.SYsetText(request, Text("Hello, world")));
        Assert.Equal(0, Module1.SYstart(request));
        // Cancel ends the run yet allows a new start; after it, stop succeeds once and a second
        // stop returns -1.
        Assert.Equal(0, Module1.SYcancel(request));
        Assert.Equal(0, Module1.SYstart(request));
        Assert.Equal(0, Module1.SYstop(request));
        Assert.Equal(-1, Module1.SYstop(request));
        Module1.NlsReleaseSynthesizerRequest(request);
    }
}
