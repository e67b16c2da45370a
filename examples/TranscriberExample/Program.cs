using System;

// Runs one real-time transcription through Module1: create, set app key, token and format,
// start, send a few audio bytes, stop and release, printing each return code.
unsafe
{
    fixed (sbyte* sdkName = Text("cpp"), appKey = Text("example-app-key"), token = Text("example-token"), format = Text("pcm"))
    {
        var request = Module1.NlsCreateTranscriberRequest(sdkName, false);
        Console.WriteLine("STsetAppKey: " + Module1.STsetAppKey(request, appKey));
        Console.WriteLine("STsetToken: " + Module1.STsetToken(request, token));
        Console.WriteLine("STsetFormat: " + Module1.STsetFormat(request, format));
        Console.WriteLine("STstart: " + Module1.STstart(request));
        byte[] audio = new byte[640];
        fixed (byte* data = audio)
            Console.WriteLine("STsendAudio: " + Module1.STsendAudio(request, data, (ulong)audio.Length, 0));
        Console.WriteLine("STstop: " + Module1.STstop(request));
        Module1.NlsReleaseTranscriberRequest(request);
        Console.WriteLine("released");
    }
}

static sbyte[] Text(string value) => Array.ConvertAll(System.Text.Encoding.UTF8.GetBytes(value + "\0"), b => (sbyte)b);
