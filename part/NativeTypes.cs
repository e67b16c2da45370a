using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// The native types that Module1 reaches only through pointers. They are opaque here, sized only
// where Module1's own code reads into them.

namespace AlibabaNls
{
    internal struct SpeechTranscriberRequest { }

    internal struct SpeechRecognizerRequest { }

    internal struct SpeechSynthesizerRequest { }

    internal struct NlsClient { }

    internal struct INlsRequest { }

    internal struct NlsEvent
    {
        internal enum EventType { }
    }

    internal enum LogLevel { }

    internal enum TtsVersion { }

    internal enum ENCODER_TYPE { }
}

namespace AlibabaNlsCommon
{
    internal struct FileTrans { }

    internal struct NlsToken { }
}

namespace std
{
    /// <summary>
    /// A std::string, as Module1.ConstructString builds it and Module1.DestroyString releases it.
    /// </summary>
    internal struct basic_string
    {
        internal _Compressed_pair _Mypair;
    }

    /// <summary>
    /// Three 4-byte words: start, current end and end of storage (see Module1.TidyVector).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct vector { }

    internal struct _Compressed_pair
    {
        internal _String_val _Myval2;
    }

    /// <summary>
    /// Up to 15 bytes of text and its terminator in _Buf, longer text in a block at _Ptr; _Myres is
    /// the capacity, 15 while the text is in _Buf.
    /// </summary>
    internal unsafe struct _String_val
    {
        internal _Bxty _Bx;
        internal uint _Mysize;
        internal uint _Myres;

        [StructLayout(LayoutKind.Explicit)]
        internal struct _Bxty
        {
            [FieldOffset(0)] internal fixed sbyte _Buf[16];
            [FieldOffset(0)] internal sbyte* _Ptr;
        }
    }
}

namespace CrtImplementationDetails
{
    internal enum Progress
    {
        NotStarted
    }

    /// <summary>
    /// Its first 4 bytes hold the GCHandle of the load's failure message (see Module1.NewGCRoot).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct LanguageSupport { }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// A load failure during whose cleanup a second exception was raised.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    /// <summary>
    /// Keeps the handlers given to it and runs them, the last added first, when the domain or the
    /// process unloads.
    /// </summary>
    internal class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

        ModuleUninitializer()
        {
            AppDomain.CurrentDomain.DomainUnload += Unload;
            AppDomain.CurrentDomain.ProcessExit += Unload;
        }

        internal void AddHandler(EventHandler handler)
        {
            lock (handlers)
                handlers.Push(handler);
        }

        void Unload(object sender, EventArgs e)
        {
            lock (handlers)
                while (handlers.Count > 0)
                    handlers.Pop()(sender, e);
        }
    }

    /// <summary>
    /// Marks the module whose method tokens Module1.hq resolves.
    /// </summary>
    internal class ThisModule { }
}

/// <summary>
/// Its first 4 bytes hold a GCHandle (see Module1.GetGCRoot).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct gcroot { }

internal struct _s__ThrowInfo { }

internal struct __std_exception_data { }

internal struct _EXCEPTION_POINTERS { }

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID { }

internal enum __scrt_native_startup_state
{
    uninitialized
}
