/*
 * Exposes the native nlsCppSdk speech client to managed callers as flat static functions, and
 * carries the support code that loads and unloads the C++ module. Client-level calls get their
 * NlsClient pointer from kd(true) and pass it, with the caller's arguments, to imported entry
 * points. The ST, SR, SY and FT families forward a request pointer plus one option and return the
 * native int status unchanged. Token and file-transfer objects are fixed-size blocks from @new,
 * and their matching release methods free them with the same byte counts. ConstructString and
 * DestroyString build and tear down std::string arguments around each call, using _Allocate and
 * _Deallocate. The remaining methods track load state: gz counts cz and keeps an error message in
 * a GC handle, gv and gw undo that count and run the exit callbacks, and the _initatexit methods
 * set up encoded exit lists.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Diagnostics;
using System.Security;
using System.Threading;
using AlibabaNls;
using AlibabaNlsCommon;

internal partial class Module1
{
    /// <summary>
    /// Progress value that gj resets to Progress.NotStarted. FixedAddressValueType keeps the field
    /// at one address for its whole lifetime, so a pointer taken to it stays valid.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress cs;

    /// <summary>
    /// Once-only guard for gv. gv swaps it from 0 to 1 with Interlocked.Exchange and goes on only
    /// when the old value was 0, and gf puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int cu;

    /// <summary>
    /// Progress value that gk resets to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress cv;

    /// <summary>
    /// gv does nothing while this is 0, and ge sets it to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int da;

    /// <summary>
    /// Progress value that gi resets to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress db;

    /// <summary>
    /// Flag that gg clears to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool dd;

    /// <summary>
    /// Progress value that gh resets to NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress de;

    /// <summary>
    /// End pointer of the app-domain exit list. _initatexit_app_domain sets it equal to the begin
    /// pointer, so a freshly built list counts as empty.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Holds a GCHandle as a raw pointer. hf turns a non-null value back into a GCHandle, and hg
    /// clears it to null before calling hh.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* ds;

    /// <summary>
    /// Counter raised by hl and lowered by hm, and hj runs when hm brings it to 0. hl resets it to
    /// 0 before its increment whenever hk reports false.
    /// </summary>
    [FixedAddressValueType]
    internal static int dt;

    /// <summary>
    /// Entry count of the app-domain exit list, set to 32 when its 128-byte block is allocated.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit list, stored only in the form EncodePointer returns.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Inverse of EncodePointer. A pointer that was stored encoded, such as the exit-list begin
    /// pointers, has to pass through this before it is dereferenced.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    /// <summary>
    /// _initatexit_m and _initatexit_app_domain encode each newly allocated exit-list block with
    /// this before storing it.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* hr(uint p0);

    /// <summary>
    /// With ThisCall the first argument travels as the native this pointer. So p0 in each ThisCall
    /// import below must point to a live native object of the declared type.
    /// </summary>
    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void hs(INlsRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ht(SpeechTranscriberRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int hu(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int hv(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int hw(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int hx(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int hy(SpeechTranscriberRequest* p0, int p1);

    /// <summary>
    /// MarshalAs U1 sends the bool as a single byte, 1 for true and 0 for false, rather than the
    /// four-byte Win32 BOOL used by default.
    /// </summary>
    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int hz(SpeechTranscriberRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ia(SpeechTranscriberRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ib(SpeechTranscriberRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ic(SpeechTranscriberRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int id(SpeechTranscriberRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ie(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ig(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ih(SpeechTranscriberRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ii(SpeechTranscriberRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ij(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ik(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int il(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int im(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int io(SpeechTranscriberRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ip(SpeechTranscriberRequest* p0, sbyte* p1, sbyte* p2);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int iq(SpeechTranscriberRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ir(SpeechTranscriberRequest* p0);

    /// <summary>
    /// Audio crosses as a byte pointer plus a uint length. STsendAudio narrows its ulong size to
    /// fit this parameter.
    /// </summary>
    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int it(SpeechTranscriberRequest* p0, byte* p1, uint p2, ENCODER_TYPE p3);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int jb(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* jc(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* jd(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* je(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int jf(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int jg(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int jh(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ji(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe double jj(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.vector* jk(NlsEvent* p0, std.vector* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NlsEvent.EventType jl(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* jm(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* jn(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool jo(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int jp(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int jq(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int jr(NlsEvent* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* js(NlsEvent* p0);

    /// <summary>
    /// NlsSetLogConfig fills the LogLevel and the two uint counts by casting its int arguments.
    /// </summary>
    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int jt(NlsClient* p0, sbyte* p1, LogLevel p2, uint p3, uint p4);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SpeechRecognizerRequest* ju(NlsClient* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void jv(NlsClient* p0, SpeechRecognizerRequest* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SpeechTranscriberRequest* jw(NlsClient* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void jx(NlsClient* p0, SpeechTranscriberRequest* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe SpeechSynthesizerRequest* jy(NlsClient* p0, TtsVersion p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void jz(NlsClient* p0, SpeechSynthesizerRequest* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* ka(NlsClient* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void kb(NlsClient* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void kc(NlsClient* p0, int p1);

    /// <summary>
    /// Cdecl with no this pointer, so kd and ke take no object. The client-level wrappers below
    /// call kd(true) to get the NlsClient pointer they pass on.
    /// </summary>
    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NlsClient* kd([MarshalAs(UnmanagedType.U1)] bool p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ke();

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void kf(SpeechSynthesizerRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kg(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kh(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ki(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kj(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kk(SpeechSynthesizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kl(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int km(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kn(SpeechSynthesizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ko(SpeechSynthesizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kp(SpeechSynthesizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kq(SpeechSynthesizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kr(SpeechSynthesizerRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ks(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kt(SpeechSynthesizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ku(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kv(SpeechSynthesizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kw(SpeechSynthesizerRequest* p0, sbyte* p1, sbyte* p2);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kx(SpeechSynthesizerRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ky(SpeechSynthesizerRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int kz(SpeechSynthesizerRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void lf(SpeechRecognizerRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lg(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lh(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int li(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lj(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lk(SpeechRecognizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ll(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lm(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ln(SpeechRecognizerRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lo(SpeechRecognizerRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lp(SpeechRecognizerRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lq(SpeechRecognizerRequest* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lr(SpeechRecognizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ls(SpeechRecognizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lt(SpeechRecognizerRequest* p0, int p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lu(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lv(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lw(SpeechRecognizerRequest* p0, sbyte* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lx(SpeechRecognizerRequest* p0, sbyte* p1, sbyte* p2);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ly(SpeechRecognizerRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int lz(SpeechRecognizerRequest* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ma(SpeechRecognizerRequest* p0, byte* p1, uint p2, ENCODER_TYPE p3);

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, uint p2);

    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    /// <summary>
    /// Sized overload. The release paths pass the byte counts their blocks were created with: 364
    /// for file transfer, 224 for tokens and 57672 in NlsReleaseInstance.
    /// </summary>
    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, uint p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReleaseMutex(void* p0);

    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint WaitForSingleObject(void* p0, uint p1);

    [DllImport("MSVCP140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mg(sbyte* p0);

    [DllImport("MSVCP140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mh(sbyte* p0);

    [DllImport("MSVCP140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void mi();

    /// <summary>
    /// Takes a uint byte count. _Allocate, NlsCreateFileTransferRequest and NlsCreateNlsToken get
    /// their blocks here and treat null as failure.
    /// </summary>
    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mj(NlsToken* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe NlsToken* mk(NlsToken* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ml(NlsToken* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* mm(NlsToken* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* mn(NlsToken* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint mo(NlsToken* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mp(NlsToken* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mq(NlsToken* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mr(FileTrans* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FileTrans* ms(FileTrans* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int mt(FileTrans* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* mu(FileTrans* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* mv(FileTrans* p0);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mw(FileTrans* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mx(FileTrans* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void my(FileTrans* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void mz(FileTrans* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void na(FileTrans* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void nb(FileTrans* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void nc(FileTrans* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void nd(FileTrans* p0, std.basic_string* p1);

    [DllImport("nlsCppSdk", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ne(FileTrans* p0, std.basic_string* p1);

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// ConstructString copies the text together with its terminator through this.
    /// </summary>
    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void nf(void* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void nf(void* p0);

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// gt calls this when dc is set, before it returns the native startup state to uninitialized.
    /// </summary>
    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("VCRUNTIME140.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("ucrtbase.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Allocates _Count elements of _Sz bytes each. _Sz must not be zero because it is used as a
    /// divisor. Blocks of 4096 bytes or more are aligned only when _Try_aligned_allocation is set,
    /// and they must later be freed through _Deallocate with the same _Count and _Sz.
    /// </summary>
    internal static unsafe void* _Allocate(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
    {
        // A zero count returns null before _Sz is used. So _Count 0 with _Sz 0 never reaches the
        // division below.
        if (_Count == 0u)
        {
            return null;
        }
        // Catches a product that would not fit in 32 bits. For _Sz 8 and _Count 0x20000000,
        // uint.MaxValue / 8 is 0x1FFFFFFF, which is below the count, so mi is called.
        if (uint.MaxValue / _Sz < _Count)
        {
            mi();
        }
        void* result;
        // Byte count of the request. For 10 elements of 500 bytes it is 5000, which takes the
        // aligned path below when _Try_aligned_allocation is true.
        uint num = _Count * _Sz;
        // The 4096-byte threshold must match the one in _Deallocate, which uses it to decide whether a raw
        // pointer is stored in front of the block.
        if (_Try_aligned_allocation && 4096u <= num)
        {
            // Adds 35 bytes of slack with 4-byte pointers: up to 31 bytes to reach 32-byte
            // alignment, plus room for the stored raw pointer. The num2 <= num test catches
            // wraparound. For example, num 0xFFFFFFF0 gives num2 0x13.
            uint num2 = num + 31u + (uint)sizeof(void*);
            if (num2 <= num)
            {
                mi();
            }
            // The raw block includes the slack. For num 5000 with 4-byte pointers, @new receives
            // 5035 bytes.
            void* num3 = @new(num2);
            // A null raw block must not go on to the rounding step, which would turn it into a
            // small non-null address. It is passed to _invalid_parameter_noinfo_noreturn instead.
            if (num3 == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Rounds num3 + 35 down to a multiple of 32, so the result always lies 4 to 35 bytes
            // past the raw block and leaves room for the pointer slot just before it. For example,
            // raw 0x1000 gives 0x1023 & ~0x1F = 0x1020, and the slot at 0x101C then holds 0x1000
            // for _Deallocate. With 8-byte pointers the slack is 39 and the distance 8 to 39 bytes.
            result = (void*)(((nuint)num3 + 31u + (uint)sizeof(void*)) & ~(nuint)0x1Fu);
            *(void**)((nuint)result - (uint)sizeof(void*)) = num3;
        }
        else
        {
            // Below 4096 bytes, or without _Try_aligned_allocation, the block comes straight from
            // @new with no stored raw pointer in front of it.
            result = @new(num);
            if (result == null)
            {
                _invalid_parameter_noinfo_noreturn();
            }
        }
        // On the aligned path, result is not the start of the raw block. It must therefore be
        // freed through _Deallocate with the same _Count and _Sz, not passed straight to delete.
        return result;
    }

    /// <summary>
    /// Releases a block obtained from _Allocate. _Count and _Sz must be the same values used to allocate
    /// it, so that the 4096-byte test picks the same path. Otherwise the header checks below read
    /// the wrong bytes or the wrong address reaches delete.
    /// </summary>
    internal static unsafe void _Deallocate(void* _Ptr, uint _Count, uint _Sz)
    {
        // The same overflow test as _Allocate, so that the size product below cannot wrap.
        if (_Count > uint.MaxValue / _Sz)
        {
            // Any count that passes this test gives a product that fits in 32 bits, so the 4096
            // comparison below sees the true size.
            _invalid_parameter_noinfo_noreturn();
        }
        // Must choose the same path that _Allocate took. ConstructString's 5008-byte count with
        // _Sz 1 takes the aligned branch here, as it did there.
        if (4096u <= _Count * _Sz)
        {
            // An aligned block from _Allocate always starts on a 32-byte boundary.
            if (((nint)_Ptr & 0x1F) != 0)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // The raw pointer that _Allocate stored sits just before the aligned block.
            nuint num = (nuint)(*(void**)((nuint)_Ptr - (uint)sizeof(void*)));
            // The raw block starts before the aligned pointer. A stored value at or past _Ptr
            // therefore cannot have come from _Allocate.
            if (num >= (nuint)_Ptr)
            {
                _invalid_parameter_noinfo_noreturn();
            }
            // Distance in bytes from the raw block to the aligned pointer. The two checks below
            // bound it from both sides.
            uint num2 = (uint)((nuint)_Ptr - num);
            // The distance must fall within the 4 to 35 bytes (8 to 39 with 8-byte pointers) that _Allocate
            // can produce. For example, 0x1020 - 0x1000 = 32 passes both checks.
            if ((uint)sizeof(void*) > num2)
            {
                // A distance smaller than sizeof(void*) would put the pointer slot in front of the
                // raw block's start.
                _invalid_parameter_noinfo_noreturn();
            }
            if (num2 > 31u + (uint)sizeof(void*))
            {
                // A distance above 31 + sizeof(void*) is more than _Allocate's slack can produce.
                _invalid_parameter_noinfo_noreturn();
            }
            // delete must receive the address @new returned, not the aligned address handed to the
            // caller.
            _Ptr = (void*)num;
        }
        // For blocks under 4096 bytes, _Ptr reaches delete unchanged because no header was added.
        delete(_Ptr);
    }

    /// <summary>
    /// Returns the pointer from ka with no conversion or copy in this method.
    /// </summary>
    internal static unsafe sbyte* NlsGetVersion()
    {
        return ka(kd(true));
    }

    /// <summary>
    /// logLevel becomes LogLevel with no range check. logFileSize and logFileNum are cast to uint,
    /// so an argument of -1 arrives as 4294967295.
    /// </summary>
    internal static unsafe int NlsSetLogConfig(sbyte* logFileName, int logLevel, int logFileSize, int logFileNum)
    {
        return jt(kd(true), logFileName, (LogLevel)logLevel, (uint)logFileSize, (uint)logFileNum);
    }

    /// <summary>
    /// aiFamily is passed on as the caller's raw pointer, with no null check here.
    /// </summary>
    internal static unsafe void NlsSetAddrInFamily(sbyte* aiFamily)
    {
        kb(kd(true), aiFamily);
    }

    /// <summary>
    /// kd(true) runs and its result is discarded before ke runs. Only after that are bp, bd and au
    /// each freed with a 57672-byte sized delete.
    /// </summary>
    internal static unsafe void NlsReleaseInstance()
    {
        kd(true);
        ke();
        if (bp != null)
        {
            // Each field is set to null after its delete, so a second NlsReleaseInstance call
            // skips blocks that are already freed.
            delete(bp, 57672u);
            bp = null;
        }
        if (bd != null)
        {
            delete(bd, 57672u);
            bd = null;
        }
        if (au != null)
        {
            delete(au, 57672u);
            au = null;
        }
    }

    /// <summary>
    /// The request is created by the client from kd(true) and handed back to it through
    /// NlsReleaseTranscriberRequest.
    /// </summary>
    internal static unsafe SpeechTranscriberRequest* NlsCreateTranscriberRequest(sbyte* sdkName, [MarshalAs(UnmanagedType.U1)] bool isLongConnection)
    {
        // Returns jw's pointer as is, with no null check. NlsReleaseTranscriberRequest passes it
        // back to jx together with kd(true).
        return jw(kd(true), sdkName, isLongConnection);
    }

    /// <summary>
    /// Same shape through ju. NlsReleaseRecognizerRequest hands the pointer to jv with kd(true).
    /// </summary>
    internal static unsafe SpeechRecognizerRequest* NlsCreateRecognizerRequest(sbyte* sdkName, [MarshalAs(UnmanagedType.U1)] bool isLongConnection)
    {
        return ju(kd(true), sdkName, isLongConnection);
    }

    /// <summary>
    /// version is cast to TtsVersion without a range check.
    /// </summary>
    internal static unsafe SpeechSynthesizerRequest* NlsCreateSynthesizerRequest(int version, sbyte* sdkName, [MarshalAs(UnmanagedType.U1)] bool isLongConnection)
    {
        return jy(kd(true), (TtsVersion)version, sdkName, isLongConnection);
    }

    /// <summary>
    /// The three release methods pair with the three create methods: jx with jw, jv with ju and jz
    /// with jy.
    /// </summary>
    internal static unsafe void NlsReleaseTranscriberRequest(SpeechTranscriberRequest* request)
    {
        jx(kd(true), request);
    }

    internal static unsafe void NlsReleaseRecognizerRequest(SpeechRecognizerRequest* request)
    {
        jv(kd(true), request);
    }

    internal static unsafe void NlsReleaseSynthesizerRequest(SpeechSynthesizerRequest* request)
    {
        jz(kd(true), request);
    }

    internal static unsafe AlibabaNlsCommon.FileTrans* NlsCreateFileTransferRequest()
    {
        // 364 is also the size used by the finally block and by NlsReleaseFileTransferRequest, and
        // all three must agree.
        AlibabaNlsCommon.FileTrans* result = (AlibabaNlsCommon.FileTrans*)@new(364u);
        // Set once ms has returned, or on the null branch. The finally block frees the raw block
        // only while this is still false, which happens only when ms throws.
        bool flag = false;
        AlibabaNlsCommon.FileTrans* result2;
        try
        {
            if (result != null)
            {
                // ms receives the raw block, and its return value is what the caller gets.
                result2 = ms(result);
                flag = true;
            }
            else
            {
                // A null block from @new yields null, and ms is not called.
                result2 = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                // Releases the block with the same 364-byte sized delete before the exception from
                // ms continues outward.
                delete(result, 364u);
            }
        }
        return result2;
    }

    internal static unsafe AlibabaNlsCommon.NlsToken* NlsCreateNlsToken()
    {
        // Same pattern with a 224-byte block and mk. NlsReleaseNlsToken frees the block with the
        // same 224.
        AlibabaNlsCommon.NlsToken* result = (AlibabaNlsCommon.NlsToken*)@new(224u);
        bool flag = false;
        AlibabaNlsCommon.NlsToken* result2;
        try
        {
            if (result != null)
            {
                result2 = mk(result);
                flag = true;
            }
            else
            {
                result2 = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                // Runs only when mk threw, releasing the 224-byte block before the exception
                // leaves.
                delete(result, 224u);
            }
        }
        return result2;
    }

    /// <summary>
    /// Returns ml's int status without interpreting it.
    /// </summary>
    internal static unsafe int NlsApplyNlsToken(AlibabaNlsCommon.NlsToken* token)
    {
        return ml(token);
    }

    /// <summary>
    /// Returns the pointer from mn unchanged.
    /// </summary>
    internal static unsafe sbyte* NlsGetToken(AlibabaNlsCommon.NlsToken* token)
    {
        return mn(token);
    }

    /// <summary>
    /// The error text comes from mm, while NlsGetToken uses mn. The two getters are not in
    /// alphabetical order of their imports.
    /// </summary>
    internal static unsafe sbyte* NlsGetErrorMsg(AlibabaNlsCommon.NlsToken* token)
    {
        return mm(token);
    }

    /// <summary>
    /// mo returns a uint that is widened to ulong, so the result never exceeds 4294967295.
    /// </summary>
    internal static unsafe ulong NlsGetExpireTime(AlibabaNlsCommon.NlsToken* token)
    {
        return mo(token);
    }

    /// <summary>
    /// The setters that take a std::string build it from value with ConstructString and release it
    /// with DestroyString after the call.
    /// </summary>
    internal static unsafe void NlsSetAccessKeyId(AlibabaNlsCommon.NlsToken* token, sbyte* value)
    {
        // text lives on the stack and holds either the characters in its inline buffer or a
        // pointer from _Allocate.
        std.basic_string text;
        // value must be non-null and zero-terminated, because ConstructString scans it for the
        // first zero byte.
        ConstructString(&text, value);
        mp(token, &text);
        // For texts longer than 15 bytes, this returns the heap buffer through _Deallocate. For 15
        // bytes or fewer it frees nothing.
        DestroyString(&text);
    }

    /// <summary>
    /// Same construct, call and destroy sequence as NlsSetAccessKeyId, with mq as the target.
    /// </summary>
    internal static unsafe void NlsSetKeySecret(AlibabaNlsCommon.NlsToken* token, sbyte* value)
    {
        std.basic_string text;
        ConstructString(&text, value);
        mq(token, &text);
        DestroyString(&text);
    }

    /// <summary>
    /// Runs mj, then frees the 224-byte block that NlsCreateNlsToken allocated. The token must not
    /// be used after this call.
    /// </summary>
    internal static unsafe void NlsReleaseNlsToken(AlibabaNlsCommon.NlsToken* token)
    {
        // mj runs first, while the block is still allocated. Freeing the block before this call
        // would hand mj released memory.
        mj(token);
        // 224 matches the size NlsCreateNlsToken asked @new for.
        delete(token, 224u);
    }

    /// <summary>
    /// STstart, STstop and the ST setters pass the request straight to their import and return its
    /// int result unchanged. No argument checks happen here.
    /// </summary>
    internal static unsafe int STstart(SpeechTranscriberRequest* request)
    {
        return iq(request);
    }

    internal static unsafe int STstop(SpeechTranscriberRequest* request)
    {
        return ir(request);
    }

    /// <summary>
    /// dataSize is cast to uint, so a size must stay below 4294967296 to arrive whole. type is cast
    /// to ENCODER_TYPE with no range check.
    /// </summary>
    internal static unsafe int STsendAudio(SpeechTranscriberRequest* request, byte* data, ulong dataSize, int type)
    {
        return it(request, data, (uint)dataSize, (ENCODER_TYPE)type);
    }

    internal static unsafe int STsetUrl(SpeechTranscriberRequest* request, sbyte* value)
    {
        return hu(request, value);
    }

    internal static unsafe int STsetAppKey(SpeechTranscriberRequest* request, sbyte* value)
    {
        return hv(request, value);
    }

    internal static unsafe int STsetToken(SpeechTranscriberRequest* request, sbyte* value)
    {
        return hw(request, value);
    }

    internal static unsafe int STsetFormat(SpeechTranscriberRequest* request, sbyte* value)
    {
        return hx(request, value);
    }

    /// <summary>
    /// Int options such as the sample rate are forwarded without any range check or unit
    /// conversion.
    /// </summary>
    internal static unsafe int STsetSampleRate(SpeechTranscriberRequest* request, int value)
    {
        return hy(request, value);
    }

    /// <summary>
    /// Bool options cross as one byte, because both this method and hz marshal them as U1.
    /// </summary>
    internal static unsafe int STsetIntermediateResult(SpeechTranscriberRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return hz(request, value);
    }

    internal static unsafe int STsetPunctuationPrediction(SpeechTranscriberRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return ia(request, value);
    }

    internal static unsafe int STsetInverseTextNormalization(SpeechTranscriberRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return ib(request, value);
    }

    internal static unsafe int STsetSemanticSentenceDetection(SpeechTranscriberRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return ic(request, value);
    }

    internal static unsafe int STsetMaxSentenceSilence(SpeechTranscriberRequest* request, int value)
    {
        return id(request, value);
    }

    internal static unsafe int STsetCustomizationId(SpeechTranscriberRequest* request, sbyte* value)
    {
        return ie(request, value);
    }

    internal static unsafe int STsetVocabularyId(SpeechTranscriberRequest* request, sbyte* value)
    {
        return ig(request, value);
    }

    /// <summary>
    /// The timeout goes to ih as a plain int, with no unit conversion here.
    /// </summary>
    internal static unsafe int STsetTimeout(SpeechTranscriberRequest* request, int value)
    {
        return ih(request, value);
    }

    internal static unsafe int STsetEnableNlp(SpeechTranscriberRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return ii(request, value);
    }

    internal static unsafe int STsetNlpModel(SpeechTranscriberRequest* request, sbyte* value)
    {
        return ij(request, value);
    }

    internal static unsafe int STsetSessionId(SpeechTranscriberRequest* request, sbyte* value)
    {
        return ik(request, value);
    }

    internal static unsafe int STsetOutputFormat(SpeechTranscriberRequest* request, sbyte* value)
    {
        return il(request, value);
    }

    internal static unsafe int STsetPayloadParam(SpeechTranscriberRequest* request, sbyte* value)
    {
        return im(request, value);
    }

    internal static unsafe int STsetContextParam(SpeechTranscriberRequest* request, sbyte* value)
    {
        return io(request, value);
    }

    /// <summary>
    /// Key and value are separate zero-terminated pointers, passed to ip in that order.
    /// </summary>
    internal static unsafe int STappendHttpHeaderParam(SpeechTranscriberRequest* request, sbyte* key, sbyte* value)
    {
        return ip(request, key, value);
    }

    /// <summary>
    /// Mirrors the ST group for SpeechRecognizerRequest, using ly and lz for start and stop. Each
    /// wrapper returns its import's int result unchanged.
    /// </summary>
    internal static unsafe int SRstart(SpeechRecognizerRequest* request)
    {
        return ly(request);
    }

    internal static unsafe int SRstop(SpeechRecognizerRequest* request)
    {
        return lz(request);
    }

    /// <summary>
    /// Same narrowing as STsendAudio: dataSize becomes uint, and type becomes ENCODER_TYPE without
    /// a range check.
    /// </summary>
    internal static unsafe int SRsendAudio(SpeechRecognizerRequest* request, byte* data, ulong dataSize, int type)
    {
        return ma(request, data, (uint)dataSize, (ENCODER_TYPE)type);
    }

    internal static unsafe int SRsetUrl(SpeechRecognizerRequest* request, sbyte* value)
    {
        return lg(request, value);
    }

    internal static unsafe int SRsetAppKey(SpeechRecognizerRequest* request, sbyte* value)
    {
        return lh(request, value);
    }

    internal static unsafe int SRsetToken(SpeechRecognizerRequest* request, sbyte* value)
    {
        return li(request, value);
    }

    internal static unsafe int SRsetFormat(SpeechRecognizerRequest* request, sbyte* value)
    {
        return lj(request, value);
    }

    internal static unsafe int SRsetSampleRate(SpeechRecognizerRequest* request, int value)
    {
        return lk(request, value);
    }

    internal static unsafe int SRsetIntermediateResult(SpeechRecognizerRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return ln(request, value);
    }

    internal static unsafe int SRsetPunctuationPrediction(SpeechRecognizerRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return lo(request, value);
    }

    internal static unsafe int SRsetInverseTextNormalization(SpeechRecognizerRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return lp(request, value);
    }

    /// <summary>
    /// Recognizer-only options: voice detection and the start and end silence limits go to lq, lr
    /// and ls.
    /// </summary>
    internal static unsafe int SRsetEnableVoiceDetection(SpeechRecognizerRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return lq(request, value);
    }

    internal static unsafe int SRsetMaxStartSilence(SpeechRecognizerRequest* request, int value)
    {
        return lr(request, value);
    }

    internal static unsafe int SRsetMaxEndSilence(SpeechRecognizerRequest* request, int value)
    {
        return ls(request, value);
    }

    internal static unsafe int SRsetCustomizationId(SpeechRecognizerRequest* request, sbyte* value)
    {
        return ll(request, value);
    }

    internal static unsafe int SRsetVocabularyId(SpeechRecognizerRequest* request, sbyte* value)
    {
        return lm(request, value);
    }

    internal static unsafe int SRsetTimeout(SpeechRecognizerRequest* request, int value)
    {
        return lt(request, value);
    }

    internal static unsafe int SRsetOutputFormat(SpeechRecognizerRequest* request, sbyte* value)
    {
        return lu(request, value);
    }

    internal static unsafe int SRsetPayloadParam(SpeechRecognizerRequest* request, sbyte* value)
    {
        return lv(request, value);
    }

    internal static unsafe int SRsetContextParam(SpeechRecognizerRequest* request, sbyte* value)
    {
        return lw(request, value);
    }

    /// <summary>
    /// lx receives key first and then value.
    /// </summary>
    internal static unsafe int SRappendHttpHeaderParam(SpeechRecognizerRequest* request, sbyte* key, sbyte* value)
    {
        return lx(request, key, value);
    }

    /// <summary>
    /// The synthesizer has a third control call, SYcancel, besides start and stop. All three return
    /// their import's int result.
    /// </summary>
    internal static unsafe int SYstart(SpeechSynthesizerRequest* request)
    {
        return kx(request);
    }

    internal static unsafe int SYstop(SpeechSynthesizerRequest* request)
    {
        return ky(request);
    }

    internal static unsafe int SYcancel(SpeechSynthesizerRequest* request)
    {
        return kz(request);
    }

    internal static unsafe int SYsetUrl(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return kg(request, value);
    }

    internal static unsafe int SYsetAppKey(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return kh(request, value);
    }

    internal static unsafe int SYsetToken(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return ki(request, value);
    }

    internal static unsafe int SYsetFormat(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return kj(request, value);
    }

    /// <summary>
    /// Int options for the synthesizer pass without range checks, so volume, speech rate and pitch
    /// rate reach kn, ko and kp exactly as given.
    /// </summary>
    internal static unsafe int SYsetSampleRate(SpeechSynthesizerRequest* request, int value)
    {
        return kk(request, value);
    }

    /// <summary>
    /// The text must be a zero-terminated byte string, and the caller's pointer is passed to kl as
    /// is.
    /// </summary>
    internal static unsafe int SYsetText(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return kl(request, value);
    }

    internal static unsafe int SYsetVoice(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return km(request, value);
    }

    internal static unsafe int SYsetVolume(SpeechSynthesizerRequest* request, int value)
    {
        return kn(request, value);
    }

    internal static unsafe int SYsetSpeechRate(SpeechSynthesizerRequest* request, int value)
    {
        return ko(request, value);
    }

    internal static unsafe int SYsetPitchRate(SpeechSynthesizerRequest* request, int value)
    {
        return kp(request, value);
    }

    /// <summary>
    /// method is an int code passed to kq with no enum cast in this method.
    /// </summary>
    internal static unsafe int SYsetMethod(SpeechSynthesizerRequest* request, int value)
    {
        return kq(request, value);
    }

    internal static unsafe int SYsetEnableSubtitle(SpeechSynthesizerRequest* request, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        return kr(request, value);
    }

    internal static unsafe int SYsetPayloadParam(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return ks(request, value);
    }

    internal static unsafe int SYsetTimeout(SpeechSynthesizerRequest* request, int value)
    {
        return kt(request, value);
    }

    internal static unsafe int SYsetOutputFormat(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return ku(request, value);
    }

    internal static unsafe int SYsetContextParam(SpeechSynthesizerRequest* request, sbyte* value)
    {
        return kv(request, value);
    }

    /// <summary>
    /// kw receives key first and then value.
    /// </summary>
    internal static unsafe int SYappendHttpHeaderParam(SpeechSynthesizerRequest* request, sbyte* key, sbyte* value)
    {
        return kw(request, key, value);
    }

    /// <summary>
    /// Returns mt's int status. The error text and the result text have separate getters, through
    /// mu and mv.
    /// </summary>
    internal static unsafe int FTapplyFileTrans(AlibabaNlsCommon.FileTrans* request)
    {
        return mt(request);
    }

    /// <summary>
    /// Returns mu's pointer unchanged.
    /// </summary>
    internal static unsafe sbyte* FTgetErrorMsg(AlibabaNlsCommon.FileTrans* request)
    {
        return mu(request);
    }

    internal static unsafe sbyte* FTgetResult(AlibabaNlsCommon.FileTrans* request)
    {
        return mv(request);
    }

    /// <summary>
    /// The FT string setters follow the same ConstructString and DestroyString pairing as the token
    /// setters, using mw, mx, my and mz.
    /// </summary>
    internal static unsafe void FTsetAccessKeyId(AlibabaNlsCommon.FileTrans* request, sbyte* value)
    {
        std.basic_string text;
        ConstructString(&text, value);
        mw(request, &text);
        DestroyString(&text);
    }

    internal static unsafe void FTsetKeySecret(AlibabaNlsCommon.FileTrans* request, sbyte* value)
    {
        std.basic_string text;
        ConstructString(&text, value);
        mx(request, &text);
        DestroyString(&text);
    }

    internal static unsafe void FTsetAppKey(AlibabaNlsCommon.FileTrans* request, sbyte* value)
    {
        std.basic_string text;
        ConstructString(&text, value);
        my(request, &text);
        DestroyString(&text);
    }

    /// <summary>
    /// A URL longer than 15 bytes gets a heap buffer that lasts only for the duration of the mz
    /// call.
    /// </summary>
    internal static unsafe void FTsetFileLinkUrl(AlibabaNlsCommon.FileTrans* request, sbyte* value)
    {
        std.basic_string text;
        ConstructString(&text, value);
        mz(request, &text);
        DestroyString(&text);
    }

    /// <summary>
    /// Runs mr, then frees the 364-byte block that NlsCreateFileTransferRequest allocated.
    /// </summary>
    internal static unsafe void NlsReleaseFileTransferRequest(AlibabaNlsCommon.FileTrans* request)
    {
        // mr runs on the still-allocated block, before the 364-byte sized delete that matches
        // NlsCreateFileTransferRequest.
        mr(request);
        delete(request, 364u);
    }

    /// <summary>
    /// Delegates to TidyVector, which frees the storage and leaves all three words zero.
    /// </summary>
    internal static unsafe void DestroyVector(std.vector* c)
    {
        TidyVector(c);
    }

    /// <summary>
    /// Builds in s the std::string of the null-terminated text: in the buffer of _Bx while it fits,
    /// else in a block from _Allocate whose capacity is the length with its low four bits set. s must
    /// be released through DestroyString.
    /// </summary>
    internal static unsafe void ConstructString(std.basic_string* s, sbyte* text)
    {
        // val is the part of s that holds the buffer, the size and the capacity.
        std._String_val* val = &s->_Mypair._Myval2;
        uint length = 0u;
        // Counts bytes up to the first zero. "hello" gives length 5, and an empty text gives 0.
        while (text[length] != 0)
        {
            length++;
        }
        // Starts with the inline buffer, which a length of 15 or less fills with at most 16 bytes
        // including the terminator.
        sbyte* chars = val->_Bx._Buf;
        // 15 is the inline capacity. DestroyString uses _Myres > 15 to tell a heap buffer from the
        // inline one.
        val->_Myres = 15u;
        if (length > 15u)
        {
            // Rounds the capacity to a value with its low four bits set. Length 20 gives 31, so 32
            // bytes are requested; length 5000 gives 5007 and a 5008-byte request, which takes
            // _Allocate's aligned path.
            val->_Myres = length | 15u;
            chars = (sbyte*)_Allocate(val->_Myres + 1u, 1u, true);
            // From here the characters are reached through _Bx._Ptr, which DestroyString later
            // frees.
            val->_Bx._Ptr = chars;
        }
        // Copies length + 1 bytes so the terminator comes along. "hello" copies 6 bytes.
        memmove(chars, text, length + 1u);
        // _Mysize counts the characters only, without the terminator.
        val->_Mysize = length;
    }

    /// <summary>
    /// Releases a std::string built by ConstructString: its block, if the text did not fit in _Bx, goes
    /// back through _Deallocate with the count that _Allocate was given.
    /// </summary>
    internal static unsafe void DestroyString(std.basic_string* s)
    {
        std._String_val* val = &s->_Mypair._Myval2;
        // Uses the same 15 threshold as ConstructString, so only a capacity raised above 15 there
        // owns a heap block.
        if (val->_Myres > 15u)
        {
            // Count _Myres + 1 with size 1 repeats the arguments ConstructString gave _Allocate,
            // so both sides agree on the 4096-byte test.
            _Deallocate(val->_Bx._Ptr, val->_Myres + 1u, 1u);
        }
        // DestroyBxty has an empty body, so this call changes nothing.
        DestroyBxty(&val->_Bx);
    }

    /// <summary>
    /// Empty body: calling it has no effect.
    /// </summary>
    internal static unsafe void DestroyCompressedPair(std._Compressed_pair* c)
    {
    }

    /// <summary>
    /// Treats std.vector as three 32-bit words: the start pointer at offset 0, a pointer at offset 4,
    /// and the end of storage at offset 8. The byte count passed to _Deallocate is end minus start. For
    /// example, start 0x2000 and end 0x2040 free 64 bytes with _Sz 1, which is below 4096 and so
    /// goes straight to delete.
    /// </summary>
    internal static unsafe void TidyVector(std.vector* c)
    {
        // Reads the start pointer as 32 bits. A zero start means there is no storage, and the
        // method does nothing.
        uint num = (uint)(*(int*)c);
        if (num != 0)
        {
            // The count is end of storage minus start. A vector spanning 0x3000 to 0x5000 is 8192
            // bytes, so it takes _Deallocate's aligned branch.
            _Deallocate((void*)num, (uint)(*(int*)((nuint)c + 8)) - (uint)num, 1u);
            *(int*)c = 0;
            *(int*)((nuint)c + 4) = 0;
            *(int*)((nuint)c + 8) = 0;
        }
    }

    /// <summary>
    /// Empty body. Any heap buffer has already been returned by DestroyString before this is called
    /// there.
    /// </summary>
    internal static unsafe void DestroyBxty(std._String_val._Bxty* c)
    {
    }

    /// <summary>
    /// Always throws. The exception carries both the original load error and the exception raised
    /// while cleaning up after it. gw calls this when its exit steps fail.
    /// </summary>
    internal static void fs(System.Exception innerException, System.Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    /// <summary>
    /// Always throws ModuleLoadException with the given message. gz calls it with the message read
    /// back from the GC root.
    /// </summary>
    internal static void ft(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Same as the overload above, but keeps innerException as the cause.
    /// </summary>
    internal static void ft(string errorMessage, System.Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to ModuleUninitializer._ModuleUninitializer. gq passes gv here.
    /// </summary>
    internal static void fu(EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Builds a System.Guid from the 16 bytes at guid. It reads a 32-bit field at offset 0, two
    /// 16-bit fields at offsets 4 and 6, then eight single bytes from offset 8 to 15, all in
    /// machine byte order.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe System.Guid fv(_GUID* guid)
    {
        byte* bytes = (byte*)guid;
        System.Guid result = new System.Guid((uint)(*(int*)bytes), *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), *(bytes + 8), *(bytes + 9), *(bytes + 10), *(bytes + 11), *(bytes + 12), *(bytes + 13), *(bytes + 14), *(bytes + 15));
        return result;
    }

    /// <summary>
    /// Returns true only when __scrt_native_dllmain_reason is greater than 1, so the values 0 and 1
    /// give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        int result;
        if (__scrt_native_dllmain_reason > 1u)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    /// <summary>
    /// Ignores cookie and returns 0. The GC.KeepAlive call only keeps a boxed int.MaxValue alive
    /// and touches no state.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int fy(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when fz() holds and cy is false, or when ga() holds, df is false and the native startup
    /// state is still uninitialized. The || short-circuits, so ga is not called when the first
    /// group is true.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gb()
    {
        int result;
        if ((fz() && !cy) || (ga() && !df && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result != 0;
    }

    /// <summary>
    /// Returns the current value of cw with no side effects.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool gc()
    {
        return cw;
    }

    /// <summary>
    /// ge through gk each reset one load-state field, in this order: da, cu, dd, de, db, cs and cv.
    /// </summary>
    internal static void ge()
    {
        da = 0;
    }

    /// <summary>
    /// Resetting cu to 0 lets gv pass its once-only guard again.
    /// </summary>
    internal static void gf()
    {
        cu = 0;
    }

    internal static void gg()
    {
        dd = false;
    }

    internal static void gh()
    {
        de = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void gi()
    {
        db = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void gj()
    {
        cs = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void gk()
    {
        cv = CrtImplementationDetails.Progress.NotStarted;
    }

    /// <summary>
    /// The message is stored before gd runs. If gd throws, GetGCRoot on value returns this text for
    /// the load error.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void gm(CrtImplementationDetails.LanguageSupport* value)
    {
        SetGCRoot((gcroot*)value, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        gd();
    }

    /// <summary>
    /// Stores its failure message first, then registers gv as a handler through fu.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void gq(CrtImplementationDetails.LanguageSupport* value)
    {
        SetGCRoot((gcroot*)value, "The C++ module failed to load during registration for the unload events.\n");
        fu(new EventHandler(gv));
    }

    /// <summary>
    /// Runs _app_exit_callback. Both gv and gw call this before the optional gu.
    /// </summary>
    [SecurityCritical]
    internal static void gs()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Ignores cookie and returns 0. It runs _exit_callback and clears cy, handles dc, and clears
    /// df last.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int gt(void* cookie)
    {
        _exit_callback();
        cy = false;
        // When dc is set, _cexit runs first. Only then is the native startup state returned to
        // uninitialized and dc cleared, so a repeat call skips this block.
        if (dc)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            dc = false;
        }
        df = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [PrePrepareMethod]
    internal static void gv(object A_0, EventArgs A_1)
    {
        // Runs at most once per arming: da must be nonzero and cu must have been 0.
        // Interlocked.Exchange sets cu to 1 and returns the old value, so a second or concurrent
        // call sees 1 and does nothing.
        if (da != 0 && Interlocked.Exchange(ref cu, 1) == 0)
        {
            // The count is taken before gs runs. With cz at 1 it drops to 0 and gu follows gs;
            // with cz at 2 it drops to 1 and only gs runs.
            bool flag = Interlocked.Decrement(ref cz) == 0;
            gs();
            if (flag)
            {
                gu();
            }
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void gw(CrtImplementationDetails.LanguageSupport* value, System.Exception innerException)
    {
        try
        {
            // Undoes gz's increment of cz after a failed load, following the same decrement, gs,
            // then gu order as gv.
            bool flag = Interlocked.Decrement(ref cz) == 0;
            gs();
            if (flag)
            {
                gu();
            }
        }
        catch (System.Exception nestedException)
        {
            // A failure during this cleanup is rethrown through fs together with the load error
            // that led here.
            fs(innerException, nestedException);
        }
        catch
        {
            // The untyped catch covers exceptions not derived from System.Exception, which are
            // reported with a null nested exception.
            fs(innerException, null);
        }
    }

    /// <summary>
    /// Allocates a GC handle into value through NewGCRoot and returns the same pointer. gy frees
    /// it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* gx(CrtImplementationDetails.LanguageSupport* value)
    {
        NewGCRoot((gcroot*)value);
        return value;
    }

    /// <summary>
    /// Pairs with gx on the same value, so that FreeGCRoot finds the handle gx allocated.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void gy(CrtImplementationDetails.LanguageSupport* value)
    {
        FreeGCRoot((gcroot*)value);
    }

    /// <summary>
    /// Load sequence. The error message is set before any step that can fail, and ft reports
    /// whatever message SetGCRoot stored last.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void gz(CrtImplementationDetails.LanguageSupport* value)
    {
        // True only after cz has been incremented. The catch blocks call gw to undo the increment
        // only when one took place.
        bool flag = false;
        // Marks the region as constrained, so its catch and finally blocks are prepared before the
        // try body runs.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Default message. Later steps can overwrite it with a more specific one before they
            // fail.
            SetGCRoot((gcroot*)value, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment and the flag write sit together in a finally block, where a thread
                // abort is deferred. That keeps flag and cz consistent with each other.
                Interlocked.Increment(ref cz);
                flag = true;
            }
            // gr performs the remaining load work, and any exception from it reaches the catch
            // blocks below.
            gr(value);
        }
        catch (System.Exception innerException)
        {
            if (flag)
            {
                gw(value, innerException);
            }
            // ft always throws, so this catch ends in a ModuleLoadException carrying whichever
            // message was stored last.
            ft(GetGCRoot((gcroot*)value), innerException);
        }
        catch
        {
            if (flag)
            {
                gw(value, null);
            }
            // Same handling for exceptions outside System.Exception, with a null inner exception.
            ft(GetGCRoot((gcroot*)value), null);
        }
    }

    /// <summary>
    /// The first 4 bytes of gcroot hold a GCHandle as a 32-bit value, and its target is read back as the
    /// message string. This is valid only after NewGCRoot and before FreeGCRoot.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetGCRoot(gcroot* value)
    {
        // Rebuilds the handle from the 32-bit value stored in the slot.
        nint num = new IntPtr(*(int*)value);
        GCHandle gCHandle = (GCHandle)num;
        // The target is cast to string, so a null target returns null and a non-string target
        // throws InvalidCastException.
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Replaces the handle's target, so a later GetGCRoot returns this text.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe gcroot* SetGCRoot(gcroot* value, string obj)
    {
        nint num = new IntPtr(*(int*)value);
        GCHandle gCHandle = (GCHandle)num;
        // Only the target changes. The handle in the slot stays the same, so the gcroot keeps
        // working after the call.
        gCHandle.Target = obj;
        // Returns value so that callers can use the same pointer directly.
        return value;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. After this, GetGCRoot and SetGCRoot on the same gcroot
    /// have no handle to use.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGCRoot(gcroot* value)
    {
        nint num = new IntPtr(*(int*)value);
        GCHandle gCHandle = (GCHandle)num;
        // After Free the handle value is no longer valid, so the slot is zeroed next to keep the
        // stale value out of it.
        gCHandle.Free();
        *(int*)value = 0;
    }

    /// <summary>
    /// Allocates a handle with a null target into the first 4 bytes of y. It must be paired with
    /// FreeGCRoot, or the handle stays allocated.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe gcroot* NewGCRoot(gcroot* value)
    {
        // A normal handle with a null target. SetGCRoot later gives it a message string.
        IntPtr intPtr = (nint)GCHandle.Alloc(null);
        *(int*)value = (int)intPtr;
        return value;
    }

    /// <summary>
    /// Returns null when ds is null. Otherwise it returns the GCHandle rebuilt from ds, boxed as
    /// ValueType.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType hf()
    {
        if (ds != null)
        {
            nint ptr = new IntPtr(ds);
            return (ValueType)GCHandle.FromIntPtr(ptr);
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void hg(object value)
    {
        // ds is cleared before hh receives value.
        ds = null;
        hh(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool hk()
    {
        // True exactly when hi() returns a non-null value.
        int result;
        if (hi() == null)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }
        return result != 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void hl()
    {
        // When hk is false, a new object goes to hg and dt restarts at 0. After the increment
        // below, a fresh setup therefore holds dt 1.
        if (!hk())
        {
            hg(new object());
            dt = 0;
        }
        // Each hl must be matched by one hm. Two hl calls with hk true throughout take dt from 0
        // to 2, and two hm calls are then needed before hj runs.
        dt++;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void hm()
    {
        // hj runs when dt reaches 0. A count already at 0 drops to -1, and hj does not run.
        dt--;
        if (dt == 0)
        {
            hj();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool hn()
    {
        // Calls hl and then reports hk(). The _initatexit methods allocate their exit lists only
        // when this returns true.
        hl();
        return hk();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ho()
    {
        // Undoes one hn by calling hm once.
        hm();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        // Returns 0 when hn reports false, and 1 after the list is set up.
        int result = 0;
        if (hn())
        {
            // AllocHGlobal throws OutOfMemoryException instead of returning zero, so no null check
            // follows.
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            // The block's address is kept only in encoded form and has to go through DecodePointer
            // before it is used as a list.
            dq = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            // Begin and end hold the same value, which marks the list as having no entries yet.
            du = dq;
            // dr records 32 as the entry count for the new 128-byte block.
            dr = 32u;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        // Unlike _initatexit_m, this returns 1 even when hn is false and nothing is allocated.
        if (hn())
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            // Stored encoded like dq, with the end pointer and the size set to match right after.
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle hp()
    {
        // Module handle of the module that defines CrtImplementationDetails.ThisModule. hq
        // resolves its tokens against this module.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The incoming value is treated as a metadata method token and resolved inside the module that
    /// holds CrtImplementationDetails.ThisModule. Only tokens from that module resolve to a callable address.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> hq(delegate*<void*> methodToken)
    {
        // The pointer value is cast to int and used as a metadata token. For example, 0x06000012
        // names row 0x12 of the MethodDef table.
        RuntimeMethodHandle methodHandle = hp().ResolveMethodHandle((int)methodToken);
        // GetFunctionPointer yields the entry address of the resolved method, which is returned as
        // a function pointer returning void*.
        return (delegate*<void*>)methodHandle.GetFunctionPointer().ToPointer();
    }
}
