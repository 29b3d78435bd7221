#pragma warning disable 1591

using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

internal partial class Module1 {
    /// <summary>
    /// Once-flag for DomainUnload, which swaps it from 0 to 1 with Interlocked.Exchange, so only
    /// the first unload call in a domain does any teardown. ResetUninitialized sets it back to 0.
    /// FixedAddressValueType keeps this static, like every field in this group, at one address for
    /// its whole lifetime.
    /// </summary>
    [FixedAddressValueType]
    internal static int uninitialized;
    /// <summary>
    /// Progress marker that ResetInitializedVtables puts back to NotStarted; the other
    /// Progress.State fields below follow the same pattern, each with its own Reset method.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initializedVtables;
    /// <summary>
    /// ResetIsDefaultDomain sets this back to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isDefaultDomain;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initializedNative;
    /// <summary>
    /// Must be nonzero for DomainUnload to do any work. After ResetInitialized sets it to 0, an
    /// unload event is ignored.
    /// </summary>
    [FixedAddressValueType]
    internal static int initialized;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initializedPerProcess;
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State initializedPerAppDomain;
    /// <summary>
    /// Capacity, in entries, of the per-domain exit list; _initatexit_app_domain sets it to 32 when
    /// it allocates the block.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Start of the per-domain exit list, stored through _encode_pointer, so it has to pass through
    /// _decode_pointer before it can be used as an address. Begin equal to end means the list holds
    /// no entries.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// End of the per-domain exit list, also encoded. _initatexit_app_domain sets it equal to the
    /// begin pointer, so a fresh list has zero entries.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Raw IntPtr value of a GCHandle to the shared lock object, or null when none is allocated.
    /// GetLockHandle rebuilds the handle from it with GCHandle.FromIntPtr.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* lockHandle;
    /// <summary>
    /// Number of outstanding AddLockReference or InitializeLock calls. The lock handle is freed
    /// when RemoveLockReference or DestroyLock brings it to exactly 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// MethodImplOptions.Unmanaged marks the body as native code inside this module rather than an
    /// import. PreserveSig exports the signature exactly as declared.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Every DllImport here sets SetLastError, so the runtime saves the thread's last Win32 error
    /// right after the call for Marshal.GetLastWin32Error to read. SuppressUnmanagedCodeSecurity
    /// skips the per-call security stack walk. Cdecl means the caller pops the arguments.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Win32 Sleep with StdCall: suspends the calling thread for the given number of milliseconds.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern void Sleep(uint p0);

    /// <summary>
    /// Two overloads share one entry name. Initialize uses this message-plus-exception form,
    /// passing the text it reads back from the GC root.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ThrowModuleLoadException(string p0, Exception p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ThrowModuleLoadException(string p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void amx();

    /// <summary>
    /// Cleanup calls this when teardown after a failed load throws, passing the original load
    /// exception first and the teardown exception second.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

    /// <summary>
    /// InitializeUninitializer passes a delegate for DomainUnload here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void RegisterUnloadHandler(EventHandler p0);

    /// <summary>
    /// _cexit runs the C runtime's exit-time cleanup without ending the process.
    /// UninitializeDefaultDomain calls it only when nativeInitializedByModule is set.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void _cexit();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void terminate();

    /// <summary>
    /// ThisCall passes the first pointer argument as the this pointer, so p0 is the object the
    /// native member function acts on. The same holds for every ThisCall import below.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe std.locale.facet* anb(std.locale.facet* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe std.basic_string* anc(std.basic_string* p0, std.basic_string* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void ane(std.basic_string* p0);

    /// <summary>
    /// Returns the character pointer held by a native basic_string. LogicErrorWhat and
    /// RuntimeErrorWhat read an error's message through it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe sbyte* StringCStr(std.basic_string* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void* @new(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void delete(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void ang(void* p0);

    /// <summary>
    /// Lock entry points keyed by an integer id. _Fac_tidy_m brackets its list walk with id 0 and
    /// releases only if the acquire completed.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void AcquireLock(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void ReleaseLock(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe std.exception* anj(std.exception* p0, std.exception* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void ank(std.exception* p0);

    /// <summary>
    /// abort ends the process abnormally. _AtModuleExit_m calls it when an exit function cannot be
    /// registered.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void abort();

    /// <summary>
    /// C runtime pointer encoding: _encode_pointer scrambles a pointer with a per-process value and
    /// _decode_pointer reverses it. The exit-list begin and end pointers are stored in encoded
    /// form.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void* _encode_pointer(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void* _decode_pointer(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void* _encoded_null();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* anl(TLSList* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe std.eu* anm(std.eu* p0, std.eu* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void OnMemoryError(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern void exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe TLSTools* GetTLSTools(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern int __CxxQueryExceptionSize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    /// <summary>
    /// Winsock host functions. gethostname fills a buffer of p1 bytes with the local host name,
    /// inet_ntoa formats an IPv4 address as dotted text in a buffer the next call reuses, and
    /// gethostbyname looks up a host by name. WSAStartup must succeed before any of them is called.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe int gethostname(sbyte* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* inet_ntoa(in_addr p0);

    /// <summary>
    /// GetModuleHandleA returns the handle of a module already loaded in the process without adding
    /// a reference. LoadLibraryA loads one and adds a reference, which a matching FreeLibrary call
    /// releases.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe HINSTANCE__* GetModuleHandleA(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe int WSAStartup(ushort p0, WSAData* p1);

    /// <summary>
    /// [return: MarshalAs(U1)] reads the native result as a single byte, matching a C++ bool rather
    /// than a four-byte Win32 BOOL. U1 on a parameter does the same for arguments.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ann(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint ano(TLSReg* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool anp(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, byte* p4, uint p5, uint p6, [MarshalAs(UnmanagedType.U1)] bool p7, uint p8);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool anq(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, byte* p4, uint p5, uint p6, uint* p7, [MarshalAs(UnmanagedType.U1)] bool p8, uint p9);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool anr(TLSReg* p0, HKEY__* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ans(TLSReg* p0, HKEY__* p1, sbyte* p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4, uint p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ant(TLSReg* p0, HKEY__* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe HINSTANCE__* LoadLibraryA(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void ClearLSError(TLSErrHandler* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe TLSList* anu(TLSList* p0, TLSOwner* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void anv(TLSList* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void* anw(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void anx(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool any(TLSList* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void* anz(TLSList* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint aoa(TLSList* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void aob(TLSList* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// C runtime memory and string routines with byte counts given as uint. memset fills a range,
    /// memcpy copies between ranges that must not overlap, and memcmp compares byte by byte.
    /// TWLANScanConstruct uses memset to clear a 16-byte field.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void* memset(void* p0, int p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint aoc(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint aod(TLSOwner* p0);

    /// <summary>
    /// MessageBoxA shows a modal ANSI message box. p3 holds the style flags, and the return value
    /// identifies the button the user pressed.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void SetDefError(TLSErrHandler* p0, [MarshalAs(UnmanagedType.U1)] bool p1, sbyte* p2, int p3, int p4, sbyte* p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe TLSReg* GetTLSReg(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aoe(TLSStringList* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* aof(TLSStringList* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    /// <summary>
    /// strcpy copies up to and including the terminating zero with no length limit.
    /// TDynInfConstruct relies on it, so the destination must be large enough for the whole source.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe sbyte* strcpy(sbyte* p0, sbyte* p1);

    /// <summary>
    /// StringFromGUID2 writes the GUID in braced text form into a wide buffer of p2 characters. It
    /// returns the count of characters written, including the terminator, or 0 when the buffer is
    /// too small.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe int StringFromGUID2(_GUID* p0, char* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aog(TLSOwner* p0, void* p1, sbyte* p2, uint p3, bool* p4, sbyte* p5, sbyte* p6, sbyte* p7, [MarshalAs(UnmanagedType.U1)] bool p8);

    /// <summary>
    /// strlen counts bytes up to the terminating zero, not including it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe uint strlen(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe hostent* gethostbyname(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aoh(TLSOwner* p0, HWND__* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3, sbyte* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int memcmp(void* p0, void* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe int FreeLibrary(HINSTANCE__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void* aoi(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe sbyte* aoj(std.exception* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint aok(TLSTools* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aol(sbyte* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aom(char* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aon(TLSOwner* p0, sbyte* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* aoo(uint p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aop(sbyte* p0, sbyte* p1, uint* p2, [MarshalAs(UnmanagedType.U1)] bool p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern void aoq(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aor(TLSTools* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2, uint p3, sbyte* p4, void** p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7);

    /// <summary>
    /// _stricmp compares two strings without regard to letter case and returns 0 when they are
    /// equal. FindNodeRecursive tests only for that 0.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int _stricmp(sbyte* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* aos(TLSStringList* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_SCAN_STOP(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_ABOUT(TLSOwner* p0);

    /// <summary>
    /// Shell drag-and-drop. DragQueryFileW and DragQueryFileA read file names from a drop handle,
    /// and DragFinish releases that handle, so it must come after the last query.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void DragFinish(HDROP__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_INFO_PROCESS_DATA(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_SCAN_START(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe TShellAPI* GetTShellAPI(TLSOwner* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint aot(TShellAPI* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aou(TShellAPI* p0, HWND__* p1, sbyte* p2, sbyte* p3, sbyte* p4, [MarshalAs(UnmanagedType.U1)] bool p5, [MarshalAs(UnmanagedType.U1)] bool p6, [MarshalAs(UnmanagedType.U1)] bool p7, bool* p8, sbyte* p9, [MarshalAs(UnmanagedType.U1)] bool p10);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_PROGRAM_INFO_URL(TLSOwner* p0, sbyte* p1);

    /// <summary>
    /// strcat_s appends p2 to p0, where p1 is the total size of the destination buffer. It fails
    /// instead of writing past that size.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int strcat_s(sbyte* p0, uint p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_TXT_FACEBOOKLINK(TLSOwner* p0);

    /// <summary>
    /// atol parses leading decimal digits into an int and returns 0 when no number is found.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe int atol(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint DragQueryFileW(HDROP__* p0, uint p1, char* p2, uint p3);

    /// <summary>
    /// GetModuleFileNameA writes the full path of a loaded module into a buffer of p2 characters. A
    /// null module handle means the executable of the current process.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint GetModuleFileNameA(HINSTANCE__* p0, sbyte* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aov(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aow(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_PROGRAM_NAME(TLSOwner* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool LS_TRACE_CLOSE(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_TXT_TWITTERLINK(TLSOwner* p0);

    /// <summary>
    /// CharUpperA converts an ANSI string to upper case in place when given a string pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* CharUpperA(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_TXT_BZN_WLANSCAN(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe TLSLog* LS_TRACE_INIT(TLSOwner* p0, void* p1, int p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_PROGRAM_ORDERNO(TLSOwner* p0, sbyte* p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* DLS_GLOBAL_COMPANY();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_CONNECT(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_UPDATEVIEW(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_TXT_AUSBLENDEN(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_ASK_EXECUTE_AS_ADMIN(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_SCHLIESSEN(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_HTTP_ANBIETER(TLSOwner* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint aox(TLSFile* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aoy(TLSOwner* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aoz(TLSFile* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aoz(TLSOwner* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool XLS_IsRegOK(TLSOwner* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_INFO_WLANSCANNER(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool XLS_IsTrialOK(TLSOwner* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe TLSStringList* apa(TLSStringList* p0, TLSOwner* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void apb(TLSStringList* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint apc(TLSStringList* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void* apd(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void ape(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void apf(TLSStringList* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe TLSFile* GetTLSFile(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe TLSOwner* GetLSOwnerHandle(sbyte* p0, TLSOwner* p1, bool* p2, [MarshalAs(UnmanagedType.U1)] bool p3, sbyte* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apg(TLSOwner* p0, void* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aph(TLSOwner* p0, void* p1, [MarshalAs(UnmanagedType.U1)] bool p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool api(TLSOwner* p0, sbyte* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_HELP(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_LIZENZ_NOW(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_TXT_MODIFY_TCPIPCONFIG(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apj(TLSOwner* p0, HWND__* p1, sbyte* p2, sbyte* p3, sbyte* p4, sbyte* p5, sbyte* p6, bool* p7, sbyte* p8, sbyte* p9, TLSErrorInf* p10);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_INFO_INIT(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool DoCloseLSNotifyThread(TLSOwner* p0, uint* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_TXT_ONLY_OPEN_WLANSCAN(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint apk(TLSOwner* p0, bool* p1, HKEY__* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apl(TLSOwner* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, HKEY__* p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apm(TLSOwner* p0, sbyte* p1, sbyte* p2, sbyte* p3, uint p4, HKEY__* p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apn(TLSOwner* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apo(TLSOwner* p0, tag_TLSLngFil* p1, uint p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool app(TLSOwner* p0, sbyte* p1, bool* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apq(TLSOwner* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apr(TLSOwner* p0, TUserConfigXML* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aps(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apt(TLSOwner* p0, sbyte* p1, uint p2, uint p3, uint p4, uint p5, uint p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apu(TLSOwner* p0, sbyte* p1, uint* p2, uint* p3, uint* p4, uint* p5, uint* p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apv(TLSOwner* p0, sbyte* p1, HKEY__* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* apw(sbyte* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apx(sbyte* p0, sbyte p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apy(HWND__* p0, uint p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool apz(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqa(tagMSG p0, void** p1, uint* p2, uint* p3, [MarshalAs(UnmanagedType.U1)] bool p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqb(byte* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint DragQueryFileA(HDROP__* p0, uint p1, sbyte* p2, uint p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* aqc(TZenritorTools* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* aqd(TZenritorDyn* p0, uint p1);

    /// <summary>
    /// Unbounded string append: the destination buffer must hold both strings and the terminator,
    /// unlike strcat_s above.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern unsafe sbyte* strcat(sbyte* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void* aqe(TLSOwner* p0, sbyte* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqf(TLSOwner* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqg(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqh(bool* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqi(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe TZenritorTools* aqj(TZenritorTools* p0, TLSOwner* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void aqk(TZenritorTools* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void* aql(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void aqm(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool DoSetLSNotifyEvent(TLSOwner* p0, uint p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint aqn(TLSList* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aoy(TLSFile* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqo(TLSFile* p0, sbyte* p1);

    /// <summary>
    /// GetWindowsDirectoryA writes the Windows directory path into a buffer of p1 characters and
    /// returns the length written.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint GetWindowsDirectoryA(sbyte* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void aqq(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqr(TLSDragSrc* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqs(TLSDragSrc* p0, TLSStringList* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqt(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqu(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aqv(TLSDragSrc* p0, HWND__* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void aqw(TLSDragSrc* p0, tagMSG* p1, bool* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void aqx(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void aqy(TLSDragSrc* p0, sbyte* p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe TLSDragResult aqz(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe TLSDragResult ara(TLSDragSrc* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe TLSDropEffect arb(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void arc(TLSDragSrc* p0, TLSDropEffect p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ard(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void are(TLSDragSrc* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe TLSList* arf(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe TLSStringList* arg(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool arh(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void ari(TLSDragSrc* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool arj(TLSDragSrc* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void ark(TLSDragSrc* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint arl(TLSStringList* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe TZenritorDyn* arm(TZenritorDyn* p0, TLSOwner* p1, sbyte* p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    public static extern unsafe void arn(TZenritorDyn* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe uint aro(TZenritorDyn* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void* arp(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void arq(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool arr(TLSOwner* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ars(TDynInf* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void* art(TZenritorDyn* p0, TLSOwner* p1, void* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool aru(TZenritorDyn* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool arv(TLSOwner* p0, tag_TLSSelFil* p1, uint p2, sbyte* p3, [MarshalAs(UnmanagedType.U1)] bool p4, [MarshalAs(UnmanagedType.U1)] bool p5, TDynInf* p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe sbyte* XLS_BTN_DISCONNECT(TLSOwner* p0);

    /// <summary>
    /// EnableWindow enables the window when p1 is nonzero and disables it when p1 is 0. It returns
    /// nonzero if the window was disabled before the call.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe int EnableWindow(HWND__* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool arw(TLSOwner* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool arx(byte* p0, uint p1, sbyte* p2, uint* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool ary(sbyte* p0, uint p1, byte* p2, uint* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool arz(sbyte* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    public static extern unsafe void asa(TLSOwner* p0, uint p1, uint p2, sbyte* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool asb(TLSTools* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool asc(TLSOwner* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("<Unknown>", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern unsafe bool asd(TLSOwner* p0);

    /// <summary>
    /// uint.MaxValue is the marker for the native entry point not having run; any other value is
    /// the reason it was called with.
    /// </summary>
    internal static bool DllMainWasCalled() {
        return __native_dllmain_reason != uint.MaxValue;
    }

    /// <summary>
    /// Reason 1 is the attach case and reason 0 the detach case tested below. IsSafeToInitialize
    /// refuses to initialize while either holds.
    /// </summary>
    internal static bool IsDllMainAttach() {
        return __native_dllmain_reason == 1u;
    }

    internal static bool IsDllMainDetach() {
        return __native_dllmain_reason == 0u;
    }

    /// <summary>
    /// Uses the same uint.MaxValue marker, applied to __native_vcclrit_reason.
    /// </summary>
    internal static bool VcclritWasCalled() {
        return __native_vcclrit_reason != uint.MaxValue;
    }

    /// <summary>
    /// Initialization is allowed if the native entry point never ran, if the vcclrit reason was
    /// recorded, or if the recorded reason is neither attach nor detach. For example, reason 1 with
    /// the vcclrit reason still at uint.MaxValue gives false, while reason 2 gives true.
    /// </summary>
    internal static bool IsSafeToInitialize() {
        if (!DllMainWasCalled()) {
            return true;
        }
        if (VcclritWasCalled()) {
            return true;
        }
        return !IsDllMainAttach() && !IsDllMainDetach();
    }

    /// <summary>
    /// Ignores the cookie and returns 0 in every case; the KeepAlive call does not affect the
    /// result.
    /// </summary>
    internal static unsafe int DoNothing(void* cookie) {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Native setup is needed for either of two cases. The first is when HasPerProcess() holds but
    /// defaultDomainInitializedPerProcess is not yet set. The second is when HasNative() holds,
    /// defaultDomainInitializedNative is not set and the startup state is still uninitialised.
    /// </summary>
    internal static bool NeedsNativeInitialization() {
        return (HasPerProcess() && !defaultDomainInitializedPerProcess) || (HasNative() && !defaultDomainInitializedNative && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    internal static bool IsProcessInitialized() {
        return processInitialized;
    }

    /// <summary>
    /// Each Reset method puts one status field back to its starting value (0, false or NotStarted),
    /// so the matching initialization step counts as not done.
    /// </summary>
    internal static void ResetInitialized() {
        initialized = 0;
    }

    internal static void ResetUninitialized() {
        uninitialized = 0;
    }

    internal static void ResetIsDefaultDomain() {
        isDefaultDomain = false;
    }

    internal static void ResetInitializedPerProcess() {
        initializedPerProcess = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedNative() {
        initializedNative = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedPerAppDomain() {
        initializedPerAppDomain = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void ResetInitializedVtables() {
        initializedVtables = CrtImplementationDetails.Progress.State.NotStarted;
    }

    /// <summary>
    /// The message is placed in the support GC root before DefaultDomainInitialize runs. A failure
    /// during that step can then be reported with this text, the way Initialize reads the root in
    /// its catch block.
    /// </summary>
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* support) {
        GcRootAssign((gcroot*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        DefaultDomainInitialize();
    }

    /// <summary>
    /// Stores its own failure text in the GC root first, then hands DomainUnload to
    /// RegisterUnloadHandler.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* support) {
        GcRootAssign((gcroot*)support, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUnloadHandler(new EventHandler(DomainUnload));
    }

    /// <summary>
    /// Runs the per-domain exit callbacks. Cleanup reaches them through this method, while
    /// DomainUnload calls _app_exit_callback directly.
    /// </summary>
    internal static void UninitializeAppDomain() {
        _app_exit_callback();
    }

    /// <summary>
    /// Tears down the default domain. _cexit runs only if nativeInitializedByModule was set, and
    /// then the startup state goes back to uninitialised so a later load can initialise again.
    /// </summary>
    internal static unsafe int UninitializeDefaultDomain(void* cookie) {
        // Process-wide exit callbacks run before the native cleanup below. The per-process flag is
        // cleared whether or not this module did the native setup, and the cookie is not used.
        _exit_callback();
        defaultDomainInitializedPerProcess = false;
        if (nativeInitializedByModule) {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            nativeInitializedByModule = false;
        }
        // With both defaultDomainInitialized flags cleared, either half of
        // NeedsNativeInitialization's test can hold again.
        defaultDomainInitializedNative = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void DomainUnload(object source, EventArgs arguments) {
        // Both conditions must hold: initialization has finished (initialized is nonzero) and this
        // is the first unload call, because Exchange returns the old value 0 only once. A second
        // DomainUnload sees 1 and does nothing, so domainCount drops at most once per domain.
        if (initialized != 0 && Interlocked.Exchange(ref uninitialized, 1) == 0) {
            // domainCount counts domains that registered in Initialize. The domain that takes it to
            // zero also runs DefaultDomainUninitialize for process-wide teardown.
            bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
            // In both DomainUnload and Cleanup, per-domain exit callbacks run before
            // DefaultDomainUninitialize.
            _app_exit_callback();
            if (lastDomain) {
                DefaultDomainUninitialize();
            }
        }
    }

    /// <summary>
    /// Undoes the domainCount increment made by Initialize and runs the same exit steps as
    /// DomainUnload. Any exception thrown here is reported together with the load failure that led
    /// here, innerException first, so neither is lost.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* support, Exception innerException) {
        try {
            bool lastDomain = Interlocked.Decrement(ref domainCount) == 0;
            UninitializeAppDomain();
            if (lastDomain) {
                DefaultDomainUninitialize();
            }
        } catch (Exception exception) {
            ThrowNestedModuleLoadException(innerException, exception);
        }
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* support) {
        // registered records whether domainCount was incremented. This lets the catch block undo
        // the count only when it was actually taken.
        bool registered = false;
        // PrepareConstrainedRegions makes the following try a constrained region. Putting the
        // increment in the finally of an empty try keeps an asynchronous thread abort from landing
        // between the increment and setting registered.
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            GcRootAssign((gcroot*)support, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                Interlocked.Increment(ref domainCount);
                registered = true;
            }
            // If LanguageSupportInitialize throws, Cleanup gives back the domain count and runs the
            // exit callbacks. ThrowModuleLoadException is then called with the message stored
            // earlier in the GC root.
            LanguageSupportInitialize(support);
        } catch (Exception exception) {
            if (registered) {
                Cleanup(support, exception);
            }
            // The message is whatever the root holds when the failure happens. That is the general
            // text set above unless a later step assigned another; InitializeDefaultAppDomain and
            // InitializeUninitializer each assign their own.
            ThrowModuleLoadException(GcRootGet((gcroot*)support), exception);
        }
    }

    /// <summary>
    /// The support object begins with a gcroot slot. Construction only allocates its handle, and
    /// LanguageSupportDestruct must run once to free it.
    /// </summary>
    internal static unsafe CrtImplementationDetails.LanguageSupport* LanguageSupportConstruct(CrtImplementationDetails.LanguageSupport* support) {
        GcRootConstruct((gcroot*)support);
        return support;
    }

    internal static unsafe void LanguageSupportDestruct(CrtImplementationDetails.LanguageSupport* support) {
        GcRootDestruct((gcroot*)support);
    }

    /// <summary>
    /// Allocates a strong GCHandle with a null target and stores its IntPtr form in the first
    /// pointer-sized bytes of root. GcRootAssign and GcRootGet need this first, because
    /// GCHandle.FromIntPtr throws InvalidOperationException on a zero value.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe gcroot* GcRootConstruct(gcroot* root) {
        *(IntPtr*)root = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        return root;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. A second destruct on the same root then throws from
    /// FromIntPtr instead of freeing a handle twice.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void GcRootDestruct(gcroot* root) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        handle.Free();
        *(IntPtr*)root = IntPtr.Zero;
    }

    /// <summary>
    /// Replaces the handle's target while the handle stays the same, so the stored IntPtr does not
    /// change. The strong handle keeps the string alive until it is replaced or the handle is
    /// freed.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe gcroot* GcRootAssign(gcroot* root, string value) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        handle.Target = value;
        return root;
    }

    /// <summary>
    /// Casts the target to string. Every assignment in this class stores a string, and a root that
    /// was never assigned yields null.
    /// </summary>
    internal static unsafe string GcRootGet(gcroot* root) {
        GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)root);
        return (string)handle.Target;
    }

    /// <summary>
    /// Returns target unchanged and ignores source; AxAssign below behaves the same way.
    /// </summary>
    internal static unsafe std._Container_base_aux* ContainerBaseAuxAssign(std._Container_base_aux* target, std._Container_base_aux* source) {
        return target;
    }

    /// <summary>
    /// The message string member sits 12 bytes into the error object, and StringCStr returns its
    /// character pointer. RuntimeErrorWhat reads the same offset.
    /// </summary>
    internal static unsafe sbyte* LogicErrorWhat(std.logic_error* error) {
        return StringCStr((std.basic_string*)((byte*)error + 12));
    }

    internal static unsafe sbyte* RuntimeErrorWhat(std.runtime_error* error) {
        return StringCStr((std.basic_string*)((byte*)error + 12));
    }

    /// <summary>
    /// Registers pf in the per-domain exit list. Any nonzero result from _atexit_m_appdomain ends
    /// the process through abort instead of continuing without the exit function.
    /// </summary>
    internal static unsafe void _AtModuleExit_m(delegate*<void> pf) {
        if (_atexit_m_appdomain(pf) != 0) {
            abort();
        }
    }

    /// <summary>
    /// Lays out a node as two pointers: the next node at offset 0 and the facet at offset
    /// sizeof(void*), which is 4 or 8 depending on process bitness. _Fac_tidy_m reads the next
    /// pointer back from offset 0.
    /// </summary>
    internal static unsafe std._Fac_node* FacNodeConstruct(std._Fac_node* node, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg) {
        *(std._Fac_node**)node = _Nextarg;
        *(std.locale.facet**)((byte*)node + sizeof(void*)) = _Facptrarg;
        return node;
    }

    /// <summary>
    /// Frees every registered facet node under lock AcquireLock/ReleaseLock(0). The lock is taken
    /// inside a finally so that locked truly reflects whether it must be released.
    /// </summary>
    internal static unsafe void _Fac_tidy_m() {
        int lockId = 0;
        bool locked = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try {
            RuntimeHelpers.PrepareConstrainedRegions();
            try {
            } finally {
                AcquireLock(lockId);
                locked = true;
            }
            // The head moves on before the node is deleted, so the next pointer is read while the
            // node's memory is still valid. Flag 1 makes FacNodeDelete free the memory as well.
            // When the loop ends, the list is empty.
            while (_Fac_head != null) {
                std._Fac_node* node = _Fac_head;
                _Fac_head = *(std._Fac_node**)_Fac_head;
                FacNodeDelete(node, 1u);
            }
        } finally {
            if (locked) {
                ReleaseLock(lockId);
            }
        }
    }

    /// <summary>
    /// Returns node even after its memory has been freed, so the result can serve only as an
    /// identity and must not be dereferenced.
    /// </summary>
    internal static unsafe void* FacNodeDelete(std._Fac_node* node, uint flags) {
        FacNodeDestruct(node);
        // Bit 1 of flags selects whether the memory itself is deleted after FacNodeDestruct runs.
        // Without that bit, only FacNodeDestruct is applied.
        if ((flags & 1u) != 0u) {
            delete(node);
        }
        return node;
    }

    /// <summary>
    /// Pushes facet onto the front of the module's list, so _Fac_tidy_m frees facets in reverse
    /// order of registration. The cleanup routine is registered only while the list is empty, which
    /// is on the first registration and again after a tidy has emptied it.
    /// </summary>
    internal static unsafe void FacRegister(std.locale.facet* facet) {
        if (_Fac_head == null) {
            _AtModuleExit_m(&_Fac_tidy_m);
        }
        // A node is two pointers: the next pointer at offset 0 and the facet pointer after it.
        // This matches FacNodeConstruct.
        std._Fac_node* memory = (std._Fac_node*)@new((uint)(2 * sizeof(void*)));
        std._Fac_node* node;
        bool constructed = false;
        // If building the node throws, constructed stays false and the finally block frees the raw
        // memory, so it is neither kept nor linked into the list.
        try {
            node = memory != null ? FacNodeConstruct(memory, _Fac_head, facet) : null;
            constructed = true;
        } finally {
            if (!constructed) {
                delete(memory);
            }
        }
        // The new node becomes the head only after construction completes, so the list never
        // points at a half-built node.
        _Fac_head = node;
    }

    internal static unsafe std.ax* AxAssign(std.ax* target, std.ax* source) {
        return target;
    }

    /// <summary>
    /// Returns the lock handle boxed as a GCHandle, or null when lockHandle is null. ValueType is
    /// the return type so that both cases fit.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle() {
        if (lockHandle != null) {
            return GCHandle.FromIntPtr(new IntPtr(lockHandle));
        }
        return null;
    }

    /// <summary>
    /// Clears lockHandle, then has AllocLockHandle create a handle for value.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value) {
        lockHandle = null;
        AllocLockHandle(value);
    }

    [DebuggerStepThrough]
    internal static bool IsLockObjectSet() {
        return GetLockObject() != null;
    }

    /// <summary>
    /// The first reference creates a fresh lock object and resets the count to 0 before the
    /// increment, so the count restarts at 1. For example, with no object the call creates one and
    /// leaves count 1; a second call leaves 2 and creates nothing.
    /// </summary>
    [DebuggerStepThrough]
    internal static void AddLockReference() {
        if (!IsLockObjectSet()) {
            SetLockObject(new object());
            lockRefCount = 0;
        }
        lockRefCount = lockRefCount + 1;
    }

    [DebuggerStepThrough]
    internal static void RemoveLockReference() {
        lockRefCount = lockRefCount - 1;
        // The lock object is released (FreeLockHandle) only when the count reaches exactly zero. An
        // unbalanced extra removal would drive the count negative.
        if (lockRefCount == 0) {
            FreeLockHandle();
        }
    }

    /// <summary>
    /// Enters the monitor with no check that a lock object exists, and Monitor.Enter throws
    /// ArgumentNullException for null. TryEnterLock is the checked form.
    /// </summary>
    [DebuggerStepThrough]
    internal static void EnterLock() {
        Monitor.Enter(GetLockObject());
    }

    [DebuggerStepThrough]
    internal static void ExitLock() {
        Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Enters only when a lock object exists and reports whether it did, so the caller knows
    /// whether a matching exit call is needed.
    /// </summary>
    [DebuggerStepThrough]
    internal static bool TryEnterLock() {
        bool entered = false;
        if (IsLockObjectSet()) {
            Monitor.Enter(GetLockObject());
            entered = true;
        }
        return entered;
    }

    [DebuggerStepThrough]
    internal static bool TryExitLock() {
        bool exited = false;
        if (IsLockObjectSet()) {
            Monitor.Exit(GetLockObject());
            exited = true;
        }
        return exited;
    }

    /// <summary>
    /// Adds a reference, creating the object on first use, and reports whether a lock object now
    /// exists. The exit-list setup methods go ahead only on true.
    /// </summary>
    [DebuggerStepThrough]
    internal static bool InitializeLock() {
        AddLockReference();
        return IsLockObjectSet();
    }

    /// <summary>
    /// Same count logic as RemoveLockReference. Each DestroyLock pairs with one earlier
    /// InitializeLock, and the handle is freed when the count returns to 0.
    /// </summary>
    [DebuggerStepThrough]
    internal static void DestroyLock() {
        lockRefCount = lockRefCount - 1;
        if (lockRefCount == 0) {
            FreeLockHandle();
        }
    }

    /// <summary>
    /// Returns 1 on success and 0 when no lock object could be set up. _initatexit_app_domain
    /// returns 1 in both cases and only skips the allocation.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m() {
        int result = 0;
        if (InitializeLock()) {
            // The block holds 32 function pointers, which is why the capacity is set to 32. The
            // start pointer is stored encoded and end is set equal to start, meaning the list is
            // empty.
            IntPtr memory = Marshal.AllocHGlobal(32 * sizeof(delegate*<void>));
            // Marshal.AllocHGlobal throws OutOfMemoryException rather than returning a null block,
            // so these fields are set only after a successful allocation. With 4-byte pointers the
            // block is 128 bytes; with 8-byte pointers it is 256.
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(memory.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Per-domain twin of _initatexit_m that writes the _app_domain fields. The 32-entry capacity
    /// and the begin-equals-end empty state are the same.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain() {
        if (InitializeLock()) {
            IntPtr memory = Marshal.AllocHGlobal(32 * sizeof(delegate*<void>));
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(memory.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() {
        // Reaches this module through the ThisModule type, so tokens are resolved against this
        // module's metadata.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's value as a metadata method token, not an address. The value is cut to
    /// 32 bits and resolved against this module, and the method's native entry point is returned as
    /// a function pointer.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken) {
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }

    /// <summary>
    /// Each row of values is a {byte offset, int value} pair, and the int is written at target plus
    /// that offset. For example, row {40, 256} writes 256 into bytes 40 to 43.
    /// </summary>
    private static unsafe void WriteInts(void* target, int[,] values) {
        byte* bytes = (byte*)target;
        for (int i = 0; i < values.GetLength(0); i++) {
            *(int*)(bytes + values[i, 0]) = values[i, 1];
        }
    }

    /// <summary>
    /// Fills a native config block in three passes: single bytes set to 0, inclusive byte ranges
    /// set to 1, then 32-bit ints through WriteInts. No offset appears in more than one of the
    /// three tables, so the order of the passes does not change the result.
    /// </summary>
    internal static unsafe TLSUserConfig* TLSUserConfigConstruct(TLSUserConfig* config) {
        byte* bytes = (byte*)config;
        int[] disabledFlags = { 0, 61, 113, 116, 121, 128, 129, 136, 137, 138, 151, 155, 411, 672, 680, 683, 704, 713, 724 };
        foreach (int offset in disabledFlags) {
            bytes[offset] = 0;
        }
        // Each row is an inclusive {first, last} pair, so {96, 112} sets 17 bytes and {52, 52}
        // sets one.
        int[,] enabledRanges = {
            { 52, 52 }, { 60, 60 }, { 96, 112 }, { 114, 115 }, { 119, 120 }, { 122, 127 }, { 130, 135 },
            { 139, 142 }, { 148, 150 }, { 152, 154 }, { 673, 679 }, { 681, 682 }, { 684, 703 }, { 705, 712 }, { 714, 723 }
        };
        for (int i = 0; i < enabledRanges.GetLength(0); i++) {
            for (int offset = enabledRanges[i, 0]; offset <= enabledRanges[i, 1]; offset++) {
                bytes[offset] = 1;
            }
        }
        // The ints fill bytes 36 to 51, 56 to 59, 64 to 95, 144 to 147 and 668 to 671, none of
        // which the byte passes above touch.
        WriteInts(config, new int[,] {
            { 36, 0 }, { 40, 256 }, { 44, 0 }, { 48, 20 }, { 56, 20 }, { 64, 5 }, { 68, 5 }, { 72, 7 },
            { 76, 1 }, { 80, 1 }, { 84, 30 }, { 88, 10 }, { 92, 1 }, { 144, 1 }, { 668, 0 }
        });
        return config;
    }

    /// <summary>
    /// Copies the first eight bytes of roBlock into block as two ints and leaves any bytes after
    /// offset 8 as they were.
    /// </summary>
    internal static unsafe SBlock* SBlockCopy(SBlock* block, SBlock* roBlock) {
        *(int*)block = *(int*)roBlock;
        *(int*)((byte*)block + 4) = *(int*)((byte*)roBlock + 4);
        return block;
    }

    /// <summary>
    /// Zeroes selected fields only: single bytes at 0, 8, 264 and 524, and ints at 4, 520, 796 and
    /// 800. memset clears the 16 bytes from 780 to 795, ending just before the int at 796. All
    /// other bytes keep whatever the memory held.
    /// </summary>
    internal static unsafe TWLANScan* TWLANScanConstruct(TWLANScan* scan) {
        byte* bytes = (byte*)scan;
        bytes[0] = 0;
        *(int*)(bytes + 4) = 0;
        bytes[8] = 0;
        bytes[264] = 0;
        *(int*)(bytes + 520) = 0;
        bytes[524] = 0;
        *(int*)(bytes + 800) = 0;
        *(int*)(bytes + 796) = 0;
        memset(bytes + 780, 0, 16u);
        return scan;
    }

    /// <summary>
    /// Skips null, so callers may pass an unset pointer. Non-null memory must come from the
    /// allocator that delete matches.
    /// </summary>
    internal static unsafe void FreeMemory(void* pMem) {
        if (pMem != null) {
            delete(pMem);
        }
    }

    /// <summary>
    /// The reference count is the int at offset 4 of the object. It is incremented and the new
    /// value returned; for example, a count of 2 becomes 3 and 3 is returned.
    /// </summary>
    internal static unsafe uint TWLANAddRef(TWLAN* wlan) {
        int* refCount = (int*)((byte*)wlan + 4);
        *refCount = *refCount + 1;
        return (uint)*refCount;
    }

    /// <summary>
    /// Writes an int to every 4-byte slot from offset 0 to 192 and sets the byte at 196 to 0.
    /// Offsets 60, 68 and 108 appear only in the second table, so the values chosen by bClassic
    /// there are not overwritten.
    /// </summary>
    internal static unsafe TLSSkin* TLSSkinConstruct(TLSSkin* skin, [MarshalAs(UnmanagedType.U1)] bool bClassic) {
        WriteInts(skin, new int[,] {
            { 0, 6684672 }, { 4, 10040064 }, { 8, 16751001 }, { 12, 13369599 }, { 16, 204 }, { 20, 6684774 },
            { 24, 39423 }, { 28, 52479 }, { 32, 6697881 }, { 36, 16751052 }, { 40, 10066176 },
            { 72, 8388608 }, { 76, 8421504 }, { 80, -16777208 }, { 84, 255 }, { 88, 32768 }, { 92, 8388736 },
            { 96, 8388608 }, { 100, 8421376 }, { 104, 8421504 },
            { 144, 0 }, { 148, 0 }, { 152, 0 }, { 156, 255 }, { 160, 32768 }, { 164, 0 }, { 168, 0 }, { 172, 8388608 },
            { 184, 200 }, { 188, 0 }, { 192, 1 },
            { 44, 16777215 }, { 48, 15790320 }, { 52, 16777215 }, { 56, 15790320 }, { 64, 8421504 },
            { 112, 16777215 }, { 116, 16777215 }, { 120, 16777215 }, { 124, 16056319 }, { 128, 0 },
            { 132, 8388608 }, { 136, 8388608 }, { 140, 8388608 }, { 176, 6684672 }, { 180, 6684672 }
        });
        *((sbyte*)skin + 196) = 0;
        // Offsets 68 and 108 share one value, picked by bClassic. Offset 60 gets 0 in the classic
        // case and a different fixed value otherwise.
        int panelColor = bClassic ? -16777201 : 15132390;
        WriteInts(skin, new int[,] { { 60, bClassic ? 0 : 8388608 }, { 68, panelColor }, { 108, panelColor } });
        return skin;
    }

    /// <summary>
    /// Clears selected fields: the int at 0, four 64-bit values covering 8 to 39, single bytes at
    /// 40, 551, 1592 and 1593, ints from 1576 to 1591, and two 64-bit values from 1600 to 1615. The
    /// int at 1584 is the exception and gets 3. Bytes between these fields, such as 4 to 7, are not
    /// touched.
    /// </summary>
    internal static unsafe TLSUpdateData* TLSUpdateDataConstruct(TLSUpdateData* data) {
        byte* bytes = (byte*)data;
        *(int*)bytes = 0;
        *(long*)(bytes + 8) = 0L;
        *(long*)(bytes + 16) = 0L;
        *(long*)(bytes + 24) = 0L;
        *(long*)(bytes + 32) = 0L;
        bytes[40] = 0;
        bytes[551] = 0;
        *(int*)(bytes + 1576) = 0;
        *(int*)(bytes + 1580) = 0;
        *(int*)(bytes + 1584) = 3;
        *(int*)(bytes + 1588) = 0;
        bytes[1592] = 0;
        bytes[1593] = 0;
        *(long*)(bytes + 1600) = 0L;
        *(long*)(bytes + 1608) = 0L;
        return data;
    }

    internal static unsafe TDynInf* TDynInfConstruct(TDynInf* info, TLSOwner* pLSOnwerP, sbyte* pDLLName) {
        byte* bytes = (byte*)info;
        // A null DLL name leaves an empty string. A non-null name is copied without a length
        // check, so it must fit the buffer that follows the owner pointer at offset 8.
        if (pDLLName != null) {
            strcpy((sbyte*)(bytes + 8 + sizeof(TLSOwner*)), pDLLName);
        } else {
            bytes[8 + sizeof(TLSOwner*)] = 0;
        }
        *(TLSOwner**)(bytes + 8) = pLSOnwerP;
        // The owner pointer sits at offset 8 and the name buffer starts right after it, at 12 or
        // 16 depending on pointer size. Bytes 0 and 1 and the int at 4 start at zero.
        bytes[0] = 0;
        bytes[1] = 0;
        *(int*)(bytes + 4) = 0;
        return info;
    }

    /// <summary>
    /// Sets the int at 0 to 0 and the int at 4 to 6, and clears the 64-bit value at 8. It zeroes
    /// the single bytes at 16, 529 and 1042, which are 513 bytes apart, and sets bytes 1555 and
    /// 1556 to 1.
    /// </summary>
    internal static unsafe TLSErrorInf* TLSErrorInfConstruct(TLSErrorInf* info) {
        byte* bytes = (byte*)info;
        *(int*)bytes = 0;
        *(int*)(bytes + 4) = 6;
        *(long*)(bytes + 8) = 0L;
        bytes[16] = 0;
        bytes[529] = 0;
        bytes[1042] = 0;
        bytes[1555] = 1;
        bytes[1556] = 1;
        return info;
    }

    /// <summary>
    /// pvParam must be the scan object and pdwEvent its event mask. When the bit with value 4 is
    /// present, the byte at offset 4835 is set and that bit is removed from the caller's mask; for
    /// example, mask 6 sets the byte and leaves 2. The result is false for a null argument or any
    /// exception, and true otherwise.
    /// </summary>
    internal static unsafe bool OnNotifyEvent(TLSOwner* pLSOwner, uint* pdwEvent, void* pvParam) {
        bool result = true;
        try {
            TWLANScanInt* scan = (TWLANScanInt*)pvParam;
            result = scan != null && pdwEvent != null;
            if (result) {
                uint events = *pdwEvent;
                if ((events & 4u) != 0u) {
                    byte* refreshPending = (byte*)scan + 4835;
                    // The byte is raised only from 0 to 1, so any nonzero value already there is
                    // kept.
                    if (*refreshPending == 0) {
                        *refreshPending = 1;
                    }
                    // XOR clears the bit here because this branch runs only when the bit is set.
                    events = events ^ 4u;
                    *pdwEvent = events;
                }
            }
        } catch {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Reads the notification's first uint as its source and the uint at offset 4 as its code. Only
    /// source 16 with code 3 or 10 leads to a refresh. A null context returns at once, and null
    /// notification data does nothing.
    /// </summary>
    internal static unsafe void OnWlanNotification(_L2_NOTIFICATION_DATA* pNotifData, void* pContext) {
        TWLANScanInt* scan = (TWLANScanInt*)pContext;
        if (scan == null) {
            return;
        }
        bool refresh = false;
        if (pNotifData != null) {
            uint source = *(uint*)pNotifData;
            if (source == 16u) {
                uint code = *(uint*)((byte*)pNotifData + 4);
                refresh = code == 3u || code == 10u;
            }
        }
        if (refresh) {
            // Main_WLAN_Refresh is tried first with false and then with true, and the second call
            // runs only if the first succeeds. The flag fallback below is used when either call
            // fails.
            if (!Main_WLAN_Refresh(scan, false) || !Main_WLAN_Refresh(scan, true)) {
                byte* bytes = (byte*)scan;
                // Raises the byte at 4835 only when both it and the byte at 4840 are 0; otherwise
                // both are left as they are.
                if (bytes[4840] == 0 && bytes[4835] == 0) {
                    bytes[4835] = 1;
                }
            }
        }
    }

    /// <summary>
    /// Disposes the TWLANItem held in each item's Tag, then removes all items. Every non-null Tag
    /// must be a TWLANItem, because the cast throws InvalidCastException otherwise. scan is not
    /// used, and the result is always true.
    /// </summary>
    internal static unsafe bool ClearListView(TWLANScanInt* scan, ListView plvImages) {
        for (int i = 0; i < plvImages.Items.Count; i++) {
            object tag = plvImages.Items[i].Tag;
            if (tag != null) {
                IDisposable item = (TWLANItem)tag;
                if (item != null) {
                    item.Dispose();
                }
            }
        }
        plvImages.Items.Clear();
        return true;
    }

    /// <summary>
    /// Works in two modes. With a tree view and no node, each top-level node is passed back in as
    /// pNodes to dispose its direct children's items, and then its own item is disposed and its Tag
    /// cleared. With a node, only that node's direct children are handled, and the result is false
    /// when the node is null.
    /// </summary>
    internal static unsafe bool ClearTreeView(TWLANScanInt* scan, TreeView ptvWLANScan, TreeNode pNodes) {
        bool result = true;
        if (ptvWLANScan != null && pNodes == null) {
            TreeNodeCollection nodes = ptvWLANScan.Nodes;
            for (int i = 0; i < nodes.Count; i++) {
                TreeNode node = nodes[i];
                ClearTreeView(scan, null, node);
                if (node.Tag != null) {
                    IDisposable item = (TWLANItem)node.Tag;
                    if (item != null) {
                        item.Dispose();
                    }
                    node.Tag = null;
                }
            }
        } else {
            result = pNodes != null;
            if (result) {
                for (int i = 0; i < pNodes.Nodes.Count; i++) {
                    TreeNode child = pNodes.Nodes[i];
                    if (child.Tag != null) {
                        IDisposable item = (TWLANItem)child.Tag;
                        if (item != null) {
                            item.Dispose();
                        }
                        child.Tag = null;
                    }
                }
            }
        }
        // Runs in both modes, so a call with both a tree view and a node still empties the whole
        // view after the node's children are cleared.
        if (ptvWLANScan != null) {
            ptvWLANScan.Nodes.Clear();
        }
        return result;
    }

    /// <summary>
    /// Removes every image from the list. scan is not used, and the result is always true.
    /// </summary>
    internal static unsafe bool ClearImageList(TWLANScanInt* scan, ImageList pImageList) {
        pImageList.Images.Clear();
        return true;
    }

    /// <summary>
    /// Scales the image to fit inside Width by Height without changing its aspect ratio, centres
    /// it, and fills the margins with grBackColor; the smaller scale factor wins. For example, a
    /// 400 by 200 photo into 100 by 100 gives factors 0.25 and 0.5, so 0.25 is used, the drawn size
    /// is 100 by 50, and destY is (100 - 50) / 2 = 25.
    /// </summary>
    internal static unsafe Image ResizeImage(TWLANScanInt* scan, Image imgPhoto, int Width, int Height, Color grBackColor) {
        int sourceWidth = imgPhoto.Width;
        int sourceHeight = imgPhoto.Height;
        int destX = 0;
        int destY = 0;
        float percent;
        float percentWidth = (float)Width / sourceWidth;
        float percentHeight = (float)Height / sourceHeight;
        if (percentHeight < percentWidth) {
            percent = percentHeight;
            // The centring offset is rounded by Convert.ToInt16, while the drawn width and height
            // below are truncated by the int casts.
            destX = Convert.ToInt16((float)((Width - (double)sourceWidth * percent) / 2d));
        } else {
            percent = percentWidth;
            destY = Convert.ToInt16((float)((Height - (double)sourceHeight * percent) / 2d));
        }
        int destWidth = (int)((double)sourceWidth * percent);
        int destHeight = (int)((double)sourceHeight * percent);
        // The result is always a new 24-bit RGB bitmap of the requested size with the source's
        // resolution. The source image is not changed, and the caller receives the new bitmap.
        Bitmap bmPhoto = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
        bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
        using (Graphics grPhoto = Graphics.FromImage(bmPhoto)) {
            grPhoto.Clear(grBackColor);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;
            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(0, 0, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);
        }
        return bmPhoto;
    }

    /// <summary>
    /// Clears *pbExist first, so it stays false unless a match is found, then searches the whole
    /// tree view. The pNodes argument is not used.
    /// </summary>
    internal static unsafe TreeNode FindTreeNode(TWLANScanInt* scan, TreeView ptvWLANScan, TreeNode pNodes, sbyte* pText, bool* pbExist) {
        if (pbExist != null) {
            *pbExist = false;
        }
        return FindNodeInTree(scan, ptvWLANScan, pText, pbExist);
    }

    /// <summary>
    /// Searches depth-first in pre-order: a node is tested before its children, and the first match
    /// wins. A null node, null text or empty text returns null at once.
    /// </summary>
    internal static unsafe TreeNode FindNodeRecursive(TWLANScanInt* scan, TreeNode treeNode, sbyte* pText, bool* pbExist) {
        if (treeNode != null && pText != null && *pText != 0) {
            bool found = false;
            TWLANItem item = (TWLANItem)treeNode.Tag;
            // When the tag holds a valid TWLANItem, the item's pName can match as well as the
            // displayed text. The node text is copied to an ANSI buffer for _stricmp and freed
            // right after, so no native copy outlives the comparison.
            if (item != null && item.bValid) {
                sbyte* itemText = (sbyte*)Marshal.StringToHGlobalAnsi(treeNode.Text).ToPointer();
                found = itemText != null && (_stricmp(pText, itemText) == 0 || _stricmp(pText, item.pName) == 0);
                Marshal.FreeHGlobal((IntPtr)itemText);
            }
            if (found) {
                if (pbExist != null) {
                    *pbExist = true;
                }
                return treeNode;
            }
            // This text comparison runs for every node not yet matched, including nodes whose tag
            // has no valid item.
            sbyte* nodeText = (sbyte*)Marshal.StringToHGlobalAnsi(treeNode.Text).ToPointer();
            found = nodeText != null && _stricmp(pText, nodeText) == 0;
            Marshal.FreeHGlobal((IntPtr)nodeText);
            if (found) {
                if (pbExist != null) {
                    *pbExist = true;
                }
                return treeNode;
            }
            foreach (TreeNode child in treeNode.Nodes) {
                TreeNode match = FindNodeRecursive(scan, child, pText, pbExist);
                if (match != null) {
                    return match;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Walks the top-level nodes in order and returns the first match found under any of them, or
    /// null.
    /// </summary>
    internal static unsafe TreeNode FindNodeInTree(TWLANScanInt* scan, TreeView treeView, sbyte* pText, bool* pbExist) {
        foreach (TreeNode node in treeView.Nodes) {
            TreeNode match = FindNodeRecursive(scan, node, pText, pbExist);
            if (match != null) {
                return match;
            }
        }
        return null;
    }

    /// <summary>
    /// Sets the node's text colour from its ImageIndex. Indexes not listed, including 0 and
    /// negative values, get red like index 4; for example, index 3 gives green and index 8 gives
    /// maroon. Returns false only for a null node.
    /// </summary>
    internal static unsafe bool SetNodeColor(TWLANScanInt* scan, TreeNode pNode) {
        bool result = pNode != null;
        if (result) {
            Color color;
            switch (pNode.ImageIndex) {
            case 1:
            case 3:
            case 5:
                color = Color.Green;
                break;
            case 2:
            case 6:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
                color = Color.Blue;
                break;
            case 4:
                color = Color.Red;
                break;
            case 7:
            case 9:
                color = Color.Black;
                break;
            case 8:
                color = Color.Maroon;
                break;
            default:
                color = Color.Red;
                break;
            }
            pNode.ForeColor = color;
        }
        return result;
    }
}
