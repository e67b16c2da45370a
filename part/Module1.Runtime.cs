using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// The module's start and the state that its load and unload sequence keeps.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Native blocks that NlsReleaseInstance frees when they are set.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* bp;

    [FixedAddressValueType]
    internal static unsafe void* bd;

    [FixedAddressValueType]
    internal static unsafe void* au;

    /// <summary>
    /// Set once gd has initialized the default appdomain; gc reports it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool cw;

    /// <summary>
    /// Per-process part initialized; gt clears it on unload.
    /// </summary>
    [FixedAddressValueType]
    internal static bool cy;

    /// <summary>
    /// Loads not yet unloaded: gz counts up, gv and gw count down.
    /// </summary>
    [FixedAddressValueType]
    internal static int cz;

    /// <summary>
    /// Native startup was run by this module, so gt ends it with _cexit.
    /// </summary>
    [FixedAddressValueType]
    internal static bool dc;

    /// <summary>
    /// Native part initialized; gt clears it on unload.
    /// </summary>
    [FixedAddressValueType]
    internal static bool df;

    /// <summary>
    /// The process exit list that _initatexit_m sets up: encoded begin and end, and its size in
    /// slots. They are void* because Mono cannot compile a method that reads a static field typed
    /// as a pointer to function pointers.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* dq;

    [FixedAddressValueType]
    internal static unsafe void* du;

    [FixedAddressValueType]
    internal static uint dr;

    /// <summary>
    /// The reason of a native DllMain call under way; no call is under way when it is above 1.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    /// <summary>
    /// Runs the load sequence once, before the first wrapper call.
    /// </summary>
    static unsafe Module1()
    {
        CrtImplementationDetails.LanguageSupport languageSupport = default;
        gx(&languageSupport);
        try
        {
            gz(&languageSupport);
        }
        finally
        {
            gy(&languageSupport);
        }
    }

    /// <summary>
    /// The per-process part is initialized in the default appdomain.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool fz()
    {
        return AppDomain.CurrentDomain.IsDefaultAppDomain();
    }

    /// <summary>
    /// Native startup may run only while no native DllMain call is under way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ga()
    {
        return __scrt_is_safe_for_managed_code();
    }

    /// <summary>
    /// The default appdomain's step of the load (gm): marks it initialized, and the per-process
    /// part with it when this is the default domain.
    /// </summary>
    internal static void gd()
    {
        cw = true;
        cy = fz();
    }

    /// <summary>
    /// The steps of the load sequence gz. Once they have run, da marks the module loaded, so that
    /// gv does its unload work.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void gr(CrtImplementationDetails.LanguageSupport* value)
    {
        gm(value);
        gq(value);
        da = 1;
    }

    [SecurityCritical]
    internal static unsafe void gu()
    {
        gt(null);
    }

    /// <summary>
    /// Stores value in ds through a new GCHandle.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void hh(object value)
    {
        ds = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    [SecurityCritical]
    internal static object hi()
    {
        ValueType handle = hf();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    [SecurityCritical]
    internal static unsafe void hj()
    {
        ValueType handle = hf();
        if (handle != null)
        {
            ((GCHandle)handle).Free();
            ds = null;
        }
    }

    /// <summary>
    /// Runs the app domain's exit list once _initatexit_app_domain has set it up. Its ends are
    /// typed as pointers to function pointers, which Mono cannot compile a read of, so they are
    /// read only in AppDomainExitList, for a list that exists.
    /// </summary>
    [SecurityCritical]
    internal static void _app_exit_callback()
    {
        if (__exit_list_size_app_domain != 0u)
        {
            AppDomainExitList();
        }
    }

    static unsafe void AppDomainExitList()
    {
        RunExitList(__onexitbegin_app_domain, __onexitend_app_domain);
        __onexitbegin_app_domain = null;
        __onexitend_app_domain = null;
        __exit_list_size_app_domain = 0u;
    }

    /// <summary>
    /// Runs the process exit list once _initatexit_m has set it up.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void _exit_callback()
    {
        if (dr != 0u)
        {
            RunExitList(dq, du);
            dq = null;
            du = null;
            dr = 0u;
        }
    }

    /// <summary>
    /// Calls the functions of an encoded exit list, the last registered first, then frees the list.
    /// </summary>
    static unsafe void RunExitList(void* begin, void* end)
    {
        void** first = (void**)DecodePointer(begin);
        for (void** last = (void**)DecodePointer(end); last > first; )
        {
            ((delegate*<void>)(*--last))();
        }
        Marshal.FreeHGlobal((IntPtr)first);
    }
}
