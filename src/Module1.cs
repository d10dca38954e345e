using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
	/// <summary>
	/// Set to 1 by the first DomainUnloadHandler call through Interlocked.Exchange, so the unload
	/// work runs at most once; ResetUnloadStarted puts it back to 0. FixedAddressValueType keeps
	/// this static at one address for its whole lifetime, so a pointer taken to it stays valid
	/// across garbage collections, and the same holds for every field below.
	/// </summary>
	[FixedAddressValueType]
	internal static int unloadStarted;

	/// <summary>
	/// Phase marker that ResetFirstPhase returns to __uninitialized; the second, third and fourth
	/// markers follow the same pattern, each with its own reset method.
	/// </summary>
	[FixedAddressValueType]
	internal static d.Progress.State firstPhaseState;

	/// <summary>
	/// Cleared by ResetDefaultDomainFlag; nothing else in this class writes it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool defaultDomainFlag;

	[FixedAddressValueType]
	internal static d.Progress.State secondPhaseState;

	/// <summary>
	/// DomainUnloadHandler does nothing while this is 0; ResetDomainInitialized sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int domainInitialized;

	[FixedAddressValueType]
	internal static d.Progress.State thirdPhaseState;

	[FixedAddressValueType]
	internal static d.Progress.State fourthPhaseState;

	/// <summary>
	/// Value of the type that FacTidyRegDestroy accepts; that method empties the facet list through
	/// TidyFacets.
	/// </summary>
	[FixedAddressValueType]
	internal static std._Fac_tidy_reg_t facetTidyRegistration;

	/// <summary>
	/// Capacity counter of the per-domain exit table. _initatexit_app_domain sets it to 32 for a
	/// 128-byte block, which is four bytes per counted slot, and _atexit_helper grows the block
	/// from this counter.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the per-domain exit table and, on the next field, its end. Both are stored only in
	/// encoded form and have to pass through DecodePointer before use, as _atexit_helper does.
	/// Right after _initatexit_app_domain they are equal, which means the table is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe void** __onexitend_app_domain;

	/// <summary>
	/// Raw GCHandle value for the monitor object behind EnterLock and ExitLock, or null when no
	/// lock exists. GetLockHandle turns it back into a GCHandle. SetLockObject and AddLockReference
	/// null it before they set a new target.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* lockHandle;

	/// <summary>
	/// Number of outstanding lock references. AddLockReference restarts it at 0 when it creates a
	/// fresh lock object, and ReleaseLockReference or DropLockReference free the handle when it
	/// falls to exactly 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockCount;

	/// <summary>
	/// EncodePointer and DecodePointer are the Windows pair that scramble and restore a pointer
	/// value. The exit tables keep only encoded pointers, so every read decodes first and every
	/// write encodes last.
	/// </summary>
	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Winapi)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	public static unsafe extern void* DecodePointer(void* Ptr);

	[DllImport("MSVCR100.dll", CallingConvention = CallingConvention.Cdecl)]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();

	[DllImport("KERNEL32.dll", CallingConvention = CallingConvention.Winapi)]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* Ptr);

	/// <summary>
	/// Declared without DllImport; MethodImplOptions.Unmanaged marks the body as native code in the
	/// same image, called directly through this signature. AllocateRaw, _getFiberPtrId and
	/// __security_init_cookie are declared the same way.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern uint _mainCRTStartup();

	/// <summary>
	/// From here on, each import runs the export named in its EntryPoint, a decorated C++ name, so
	/// that string, not the managed name, decides which routine is called. With ThisCall the first
	/// pointer argument is passed as the object.
	/// </summary>
	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??Nios_base@std@@QAE_JXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe long StreamBufCopyChars(std.ak* p0, sbyte* p1, long p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0Init@ios_base@std@@QAE@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte IosFill(std.al* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?eback@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe long IosWidth(std.ios_base* p0, long p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?egptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int StreamBufPutChar(std.ak* p0, sbyte p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?sync_with_stdio@ios_base@std@@SA_N_N@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool UncaughtException();

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?flags@ios_base@std@@QBEHXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int IosFlags(std.ios_base* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1Init@ios_base@std@@QAE@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void OstreamSuffix(std.aj* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?epptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.ak* IosRdbuf(std.al* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?setstate@ios_base@std@@QAEXH_N@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void IosSetState(std.al* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0Init@ios_base@std@@QAE@H_N@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.aj* OstreamFlush(std.aj* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?egptr@?$basic_streambuf@_WU?$char_traits@_W@std@@@std@@IBEPA_WXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.aj* IosTie(std.al* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?rdstate@ios_base@std@@QBEHXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosGood(std.ios_base* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?rdbuf@ios_base@std@@QBEPAV?$basic_streambuf@DU?$char_traits@D@std@@@2@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe long IosWidth(std.ios_base* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Debug_message@std@@YAXPBDPBD1@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ThrowLengthError(sbyte* p0);

	/// <summary>
	/// C runtime memmove, which allows source and destination to overlap; TraitsMove, wmemmove,
	/// WideTraitsMove and StringMoveAssign rely on that. The third argument is a byte count.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Debug_error@std@@YAXPBDPBD1@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ThrowOutOfRange(sbyte* p0);

	/// <summary>
	/// C++ global operator new taking a byte count; AddFacetNode requests 8 bytes per list node
	/// through it.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "??2@YAPAXI@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* @new(uint p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0exception@std@@QAE@ABQBD@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.exception* ExceptionConstruct(std.exception* p0, sbyte** p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0exception@std@@QAE@ABQBD@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ExceptionDestroy(std.exception* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0exception@std@@QAE@ABQBDH@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.exception* ExceptionConstruct(std.exception* p0, std.exception* p1);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxUnregisterExceptionObject")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxQueryExceptionSize")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxDetectRethrow")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxRegisterExceptionObject")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__CxxExceptionFilter")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "_CxxThrowException")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?get0@_Winit@std@@QAEXXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseBlock(void* p0);

	/// <summary>
	/// C++ global operator delete, used for every block this class frees: string buffers once
	/// capacity reaches 16, char buffers, list nodes, string-buffer storage and facet nodes.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void delete(void* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??Hstd@@YAAIO@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.aj* OstreamInsert(std.aj* p0, int p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??Hstd@@YAAJO@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.aj* OstreamInsert(std.aj* p0, uint p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??Hstd@@YAAIO@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.aj* OstreamInsert(std.aj* p0, double p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??H?$basic_ostream@DU?$char_traits@D@std@@@std@@QAEAAV01@P6AAAV01@AAV01@@ZP6AAAVios_base@1@0@Z@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.aj* OstreamWrite(std.aj* p0, sbyte* p1, long p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1?$basic_istream@DU?$char_traits@D@std@@@std@@QAE@I@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.cg* IstreamExtract(std.cg* p0, int* p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1?$basic_istream@DU?$char_traits@D@std@@@std@@QAE@I@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.cg* IstreamExtract(std.cg* p0, uint* p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0?$basic_istream@DU?$char_traits@D@std@@@std@@QAE@PAV?$basic_streambuf@DU?$char_traits@D@std@@@1@_N@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.cg* IstreamGetLine(std.cg* p0, sbyte* p1, long p2, sbyte p3);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1?$basic_istream@DU?$char_traits@D@std@@@std@@UAE@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.cg* IstreamRead(std.cg* p0, sbyte* p1, long p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0?$basic_istream@DU?$char_traits@D@std@@@std@@QAE@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.cg* IstreamIgnore(std.cg* p0, long p1, int p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1?$basic_ostream@DU?$char_traits@D@std@@@std@@QAE@I@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.cg* IstreamGet(std.cg* p0, sbyte* p1, long p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?tellg@?$basic_istream@DU?$char_traits@D@std@@@std@@QAE?AV?$fpos@H@2@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.cg* IstreamSeek(std.cg* p0, long p1, int p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??I?$basic_istream@DU?$char_traits@D@std@@@std@@QAEAAV01@P6AAAV01@AAV01@@ZP6AAAVIOS_BASE@1@0@Z@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.ch* IstreamTell(std.cg* p0, std.ch* p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?in@?$codecvt@_WDH@std@@QBE?AW4result@?$codecvt_base@_W@2@ABHPB_W2AAPB_WPADPAD4AAPAD@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CodecvtIn(std.cq* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?out@?$codecvt@_WDH@std@@QBE?AW4result@?$codecvt_base@_W@2@ABHPB_W2AAPB_WPADPAD4AAPAD@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CodecvtOut(std.cq* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4, sbyte* p5, sbyte* p6, sbyte** p7);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??H?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufEback(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?pptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufPbase(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?egptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufEgptr(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?setg@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXPAD00@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamBufSetg(std.ak* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?pbase@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufEpptr(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?eback@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufGndec(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?setp@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAEXPAD0@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamBufSetp(std.ak* p0, sbyte* p1, sbyte* p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?setg@?$basic_streambuf@_WU?$char_traits@_W@std@@@std@@IAEXPA_W00@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamBufSetp(std.ak* p0, sbyte* p1, sbyte* p2, sbyte* p3);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?seekoff@?$basic_streambuf@DU?$char_traits@D@std@@@std@@MAE_JJW4seekdir@ios_base@2@H@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.al* IosConstruct(std.al* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?imbue@?$basic_streambuf@DU?$char_traits@D@std@@@std@@MAEXABVlocale@2@@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.aj* OstreamConstruct(std.aj* p0, std.ak* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?pubimbue@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QAEABVlocale@2@ABV32@@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.ct* StreamConstruct(std.ct* p0, std.ak* p1, int p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?out@?$codecvt@DDH@std@@QBE?AW4result@?$codecvt_base@D@2@ABHPBD2AAPBDPAD3AAPAD@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int CodecvtUnshift(std.cq* p0, int* p1, sbyte* p2, sbyte* p3, sbyte** p4);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?getloc@?$basic_streambuf@DU?$char_traits@D@std@@@std@@QBE?AVlocale@2@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.ak* StreamBufConstruct(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?_Getgloballocale@locale@std@@CAPAV_Locimp@12@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.locale* StreamBufGetLocale(std.ak* p0, std.locale* p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAE@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamBufInit(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0?$basic_streambuf@DU?$char_traits@D@std@@@std@@IAE@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamBufInit(std.ak* p0, sbyte** p1, sbyte** p2, int* p3, sbyte** p4, sbyte** p5, int* p6);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Getcat@facet@locale@std@@SAIPAPBV123@PBV123@@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe uint FacetGetCategory(std.locale.facet** p0, std.locale* p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?always_noconv@codecvt_base@std@@QBE_NXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool CodecvtAlwaysNoconv(std.codecvt_base* p0);

	/// <summary>
	/// fclose returns 0 on success, and FileBufClose treats any other result as a failed close.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "fclose")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int fclose(_iobuf* p0);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_fsopen")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe _iobuf* OpenFileShared(sbyte* p0, int p1, int p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?clear@ios_base@std@@QAEXH@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamBufPbump(std.ak* p0, int p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?clear@ios_base@std@@QAEXH_N@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamBufGbump(std.ak* p0, int p1);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "fflush")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int fflush(_iobuf* p0);

	/// <summary>
	/// setvbuf returns 0 on success; FileBufSetBuffer rebinds the stream buffer only after that.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "setvbuf")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "fsetpos")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int fsetpos(_iobuf* p0, long* p1);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "fgetpos")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int fgetpos(_iobuf* p0, long* p1);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_fseeki64")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int _fseeki64(_iobuf* p0, long p1, int p2);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcpy_s")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int memcpy_s(void* p0, uint p1, void* p2, uint p3);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "fgetc")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int fgetc(_iobuf* p0);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ungetc")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int ungetc(int p0, _iobuf* p1);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "fwrite")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "fputc")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int fputc(int p0, _iobuf* p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?gptr@?$basic_streambuf@DU?$char_traits@D@std@@@std@@IBEPADXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufGninc(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?pbackfail@?$basic_streambuf@DU?$char_traits@D@std@@@std@@MAEHH@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufPptr(std.ak* p0);

	/// <summary>
	/// _unlock_file and _lock_file release and take the C runtime's per-stream lock. FileBufLock
	/// and FileBufUnlock skip them when no file is attached.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_unlock_file")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void _unlock_file(_iobuf* p0);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_lock_file")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void _lock_file(_iobuf* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?_Init@ios_base@std@@IAEXABVlocale@2@_N@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamBufDestroy(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0?$basic_istream@DU?$char_traits@D@std@@@std@@QAE@PAV?$basic_streambuf@DU?$char_traits@D@std@@@1@@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void OstreamDestroy(std.aj* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??_D?$basic_istream@DU?$char_traits@D@std@@@std@@UAEXXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void StreamDestroy(std.ct* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "_Getindex@id@locale@std@@QAEIXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe uint LocaleIdIndex(std.locale.id* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_Getptr@_Locimp@locale@std@@SAPAV123@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.locale._Locimp* LocaleInit();

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??0bad_cast@std@@QAE@PBD@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.bad_cast* BadCastConstruct(std.bad_cast* p0, sbyte* p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?eback@?$basic_streambuf@_WU?$char_traits@_W@std@@@std@@IBEPA_WXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufPninc(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?pptr@?$basic_streambuf@_WU?$char_traits@_W@std@@@std@@IAEPA_WXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int StreamBufPutAvailable(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?gptr@?$basic_streambuf@_WU?$char_traits@_W@std@@@std@@IBEPA_WXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe sbyte* StreamBufGptr(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?showmanyc@?$basic_streambuf@_WU?$char_traits@_W@std@@@std@@MAEHXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int StreamBufGetAvailable(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?uflow@?$basic_streambuf@_WU?$char_traits@_W@std@@@std@@MAEHXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int StreamBufSgetc(std.ak* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?_Tidy@locale@std@@CA_NXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IstreamPrefix(std.cg* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1_Impl@locale@std@@AAE@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void FacetIncref(std.locale.facet* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_Lock_shared_ptr_spin_lock")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void LockitAcquire(int p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_Unlock_shared_ptr_spin_lock")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void LockitRelease(int p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?_Incref@facet@locale@std@@UAEPAV123@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe std.locale.facet* FacetDecref(std.locale.facet* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "??1streambuf@std@@UAE@XZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void IosDestroy(std.al* p0);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "strncpy_s")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int strncpy_s(sbyte* p0, uint p1, sbyte* p2, uint p3);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?good@ios_base@std@@QBE_NXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosFail(std.ios_base* p0);

	/// <summary>
	/// GetAsyncKeyState reports a virtual key's state at the moment of the call, independent of the
	/// console input queue.
	/// </summary>
	[DllImport("USER32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "GetAsyncKeyState")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern short GetAsyncKeyState(int p0);

	/// <summary>
	/// GetConsoleWindow returns the console's window handle. LockWindowUpdate with a handle stops
	/// drawing in that window, and with null lets drawing resume.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "GetConsoleWindow")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe HWND__* GetConsoleWindow();

	[DllImport("USER32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "LockWindowUpdate")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int LockWindowUpdate(HWND__* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "bad@ios_base@std@@QBE_NXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosBad(std.ios_base* p0);

	/// <summary>
	/// system passes a zero-terminated command string to the command interpreter and returns its
	/// result.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "system")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int system(sbyte* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?setf@ios_base@std@@QAEXHH@Z")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void IosClear(std.al* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?good@ios_base@std@@QBE_NXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool IosEof(std.ios_base* p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.ThisCall, EntryPoint = "?good@ios_base@std@@QBE_NXZ")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* IosToPointer(std.ios_base* p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern unsafe void* AllocateRaw(uint p0);

	/// <summary>
	/// rand returns the next value of the C runtime's pseudo-random sequence that srand seeds.
	/// _time64 returns seconds since the epoch and also stores them when given a non-null pointer.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "rand")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int rand();

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_time64")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe long _time64(long* p0);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "srand")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void srand(uint p0);

	[DllImport("MSVCP100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__ExceptionPtrCopy")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* _getFiberPtrId();

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_amsg_exit")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _amsg_exit(int p0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Sleep suspends the calling thread for the given number of milliseconds.
	/// </summary>
	[DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall, EntryPoint = "Sleep")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint p0);

	/// <summary>
	/// _cexit runs the C runtime's exit-time cleanup without ending the process. OnProcessExit
	/// calls it only when native startup happened here.
	/// </summary>
	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "_cexit")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "terminate")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	[DllImport("MSVCR100.dll", SetLastError = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcpy")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void* memcpy(void* p0, void* p1, uint p2);

	/// <summary>
	/// Image holds its foreground color as an int at byte offset 8 and its background at offset 12.
	/// GetForeground and GetBackground read the same offsets, so all four accessors must change
	/// together if the layout moves.
	/// </summary>
	internal static unsafe void SetForeground(Image* a, ConsoleColor fg)
	{
		*(int*)((nint)a + 8) = (int)fg;
	}

	internal static unsafe void SetBackground(Image* a, ConsoleColor bg)
	{
		*(int*)((nint)a + 12) = (int)bg;
	}

	/// <summary>
	/// Returns a fixed tag whatever the pointer. GetMissileId and GetSpriteId do the same for their
	/// types, so the tag depends only on which overload the caller picks.
	/// </summary>
	internal static unsafe OurIDs GetImageId(Image* a)
	{
		return OurIDs.Image;
	}

	/// <summary>
	/// Measures a zero-terminated string by scanning for its terminator, then hands the count to
	/// the counted StringAssign overload. For "abc" the scan stops at index 3, so 3 bytes are
	/// passed; for an empty string the loop is skipped and the count is 0. _Ptr must not be null,
	/// since its first byte is read before any check.
	/// </summary>
	internal static unsafe std.@string* StringAssign(std.@string* a, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr + 1);
			}
			while (*ptr != 0);
		}
		int _Count = (int)((nint)ptr - (nint)_Ptr);
		return StringAssign(a, _Ptr, (uint)_Count);
	}

	/// <summary>
	/// Sentinel for end of input in the int-valued character routines. The put-back and underflow
	/// methods return -1 literally with the same meaning.
	/// </summary>
	internal static int TraitsEof()
	{
		return -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TraitsEqualInt(int* _Left, int* _Right)
	{
		return ((byte)((*_Left == *_Right) ? 1u : 0u) != 0) ? true : false;
	}

	internal static unsafe void BoolStructDummy(std._Bool_struct* a)
	{
	}

	/// <summary>
	/// The failure, system_error and runtime_error teardowns all pass their object to
	/// ExceptionDestroy as a plain std.exception, so the base exception part is what gets torn
	/// down.
	/// </summary>
	internal static unsafe void FailureDestroy(std.ios_base.failure* a)
	{
		ExceptionDestroy((std.exception*)a);
	}

	internal static unsafe void SystemErrorDestroy(std.system_error* a)
	{
		ExceptionDestroy((std.exception*)a);
	}

	internal static unsafe void RuntimeErrorDestroy(std.runtime_error* a)
	{
		ExceptionDestroy((std.exception*)a);
	}

	/// <summary>
	/// Tells whether _Ptr lies inside the string's current characters, the range [data, data +
	/// size). The data start is the heap pointer at offset 0 when capacity (offset 20) is 16 or
	/// more, otherwise the inline buffer at the object's own address. Example: an inline string of
	/// size 5 at address A accepts A through A+4 and rejects A+5. A null _Ptr gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringContainsPointer(std.@string* a, sbyte* _Ptr)
	{
		if (_Ptr != null)
		{
			uint _End = (uint)(*(int*)((nint)a + 20));
			sbyte* ptr;
			if (16u <= _End)
			{
				ptr = *(sbyte**)a;
			}
			else
			{
				ptr = (sbyte*)a;
			}
			if ((nuint)(nint)_Ptr >= (nuint)(nint)ptr)
			{
				sbyte* ptr2;
				if (16u <= _End)
				{
					ptr2 = *(sbyte**)a;
				}
				else
				{
					ptr2 = (sbyte*)a;
				}
				if ((nuint)(*(int*)((nint)a + 16) + (nint)ptr2) > (nuint)(nint)_Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	internal static unsafe sbyte* TraitsMove(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		return (sbyte*)memmove(_First1, _First2, _Count);
	}

	/// <summary>
	/// Fixed limit returned without looking at the allocator; StringMaxSize below returns one less
	/// than this value.
	/// </summary>
	internal static unsafe uint AllocatorMaxSize(std.ay* a)
	{
		return uint.MaxValue;
	}

	internal static unsafe uint StringMaxSize(std.@string* a)
	{
		return 4294967294u;
	}

	/// <summary>
	/// Counts bytes up to the terminator with the same scan as StringAssign; an empty string yields
	/// 0 without entering the loop.
	/// </summary>
	internal static unsafe uint TraitsLength(sbyte* _First)
	{
		sbyte* ptr = _First;
		if (*_First != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr + 1);
			}
			while (*ptr != 0);
		}
		return (uint)(int)((nint)ptr - (nint)_First);
	}

	internal static unsafe std.@string* StringCopyFrom(std.@string* a, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr + 1);
			}
			while (*ptr != 0);
		}
		int _Count = (int)((nint)ptr - (nint)_Ptr);
		return StringAssign(a, _Ptr, (uint)_Count);
	}

	/// <summary>
	/// Size is kept at offset 16 and excludes the terminator; StringLength reads the same field.
	/// </summary>
	internal static unsafe uint StringSize(std.@string* a)
	{
		return (uint)(*(int*)((nint)a + 16));
	}

	[SpecialName]
	internal static unsafe std.ay* AllocatorInit(std.ay* a, std.ay* b)
	{
		return a;
	}

	internal static unsafe std.bd* StringValConstruct(std.bd* a, std.ay* _Al)
	{
		return a;
	}

	internal static unsafe std.ay* AllocatorInit(std.ay* a)
	{
		return a;
	}

	/// <summary>
	/// Puts a string into its empty inline state: capacity 15 at offset 20, size 0 at offset 16,
	/// and a terminator in the first inline byte. Every layout check in this class tests capacity
	/// against 16, so 15 keeps offset 0 from being read as a heap pointer.
	/// </summary>
	internal static unsafe std.@string* StringConstruct(std.@string* a)
	{
		*(int*)((nint)a + 20) = 15;
		*(int*)((nint)a + 16) = 0;
		*(sbyte*)a = 0;
		return a;
	}

	internal static unsafe void StringValDestroy(std.bd* a)
	{
	}

	internal static unsafe void AllocatorDeallocate(std.ay* a, sbyte* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static unsafe void TraitsAssign(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	/// <summary>
	/// Frees the buffer only when capacity is 16 or more, since below that offset 0 holds inline
	/// characters, not a pointer. It then restores the empty inline state, so a second call sees
	/// capacity 15 and frees nothing.
	/// </summary>
	internal static unsafe void StringTidy(std.@string* a)
	{
		if (16u <= (uint)(*(int*)((nint)a + 20)))
		{
			delete(*(void**)a);
		}
		*(int*)((nint)a + 20) = 15;
		*(int*)((nint)a + 16) = 0;
		*(sbyte*)a = 0;
	}

	internal static unsafe OurIDs GetMissileId(Missile* a)
	{
		return OurIDs.Missile;
	}

	/// <summary>
	/// Zeroes the data pointer at offset 0 and the count at offset 4, then lets CharBufferAllocate
	/// obtain room for _Count bytes.
	/// </summary>
	internal static unsafe std.bi* CharBufferConstruct(std.bi* a, uint _Count)
	{
		*(int*)((nint)a + 4) = 0;
		*(int*)a = 0;
		CharBufferAllocate(a, _Count);
		return a;
	}

	/// <summary>
	/// Deletes the held buffer if there is one and zeroes both fields, which is the same state the
	/// constructor starts from.
	/// </summary>
	internal static unsafe void CharBufferTidy(std.bi* a)
	{
		void* _Ptr = *(void**)a;
		if (_Ptr != null)
		{
			delete(_Ptr);
		}
		*(int*)((nint)a + 4) = 0;
		*(int*)a = 0;
	}

	/// <summary>
	/// Indexes the held buffer with no range check, so _Off must be below the allocated count.
	/// </summary>
	internal static unsafe sbyte* CharBufferAt(std.bi* a, uint _Off)
	{
		return *(sbyte**)a + _Off;
	}

	internal static unsafe sbyte* CharBufferAtConst(std.bi* a, uint _Off)
	{
		return *(sbyte**)a + _Off;
	}

	/// <summary>
	/// Frees the buffer only when _Constructed is true. The fields are zeroed either way, so with
	/// false the pointer is dropped without a delete.
	/// </summary>
	internal static unsafe void CharBufferTidy(std.bi* a, [MarshalAs(UnmanagedType.U1)] bool _Constructed)
	{
		if (_Constructed)
		{
			void* _Ptr = *(void**)a;
			if (_Ptr != null)
			{
				delete(_Ptr);
			}
		}
		*(int*)((nint)a + 4) = 0;
		*(int*)a = 0;
	}

	/// <summary>
	/// Construction of one char at a given address: writes 0 unless the address is null.
	/// </summary>
	internal static unsafe void ConstructChar(sbyte* _Ptr)
	{
		if (_Ptr != null)
		{
			*_Ptr = 0;
		}
	}

	internal static unsafe void DestroyChar(sbyte* _Ptr)
	{
	}

	/// <summary>
	/// Placement new: returns the given address unchanged, allocates nothing and ignores the size.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Width is an unsigned 16-bit value at offset 4 and height is at offset 6. IsOutOfBounds and
	/// Collides read a Sprite at the same offsets.
	/// </summary>
	internal static unsafe ushort GetWidth(Image* a)
	{
		return *(ushort*)((nint)a + 4);
	}

	internal static unsafe ushort GetHeight(Image* a)
	{
		return *(ushort*)((nint)a + 6);
	}

	internal static unsafe ConsoleColor GetForeground(Image* a)
	{
		return (ConsoleColor)(*(int*)((nint)a + 8));
	}

	internal static unsafe ConsoleColor GetBackground(Image* a)
	{
		return (ConsoleColor)(*(int*)((nint)a + 12));
	}

	/// <summary>
	/// Sprite keeps its left column as an int at offset 72, its top row at 76 and its score as a
	/// double at 80. The getters and setters here read and write those slots with no range checks.
	/// </summary>
	internal static unsafe int GetLeft(Sprite* a)
	{
		return *(int*)((nint)a + 72);
	}

	internal static unsafe int GetTop(Sprite* a)
	{
		return *(int*)((nint)a + 76);
	}

	internal static unsafe double GetScore(Sprite* a)
	{
		return *(double*)((nint)a + 80);
	}

	internal static unsafe void SetLeft(Sprite* a, int left)
	{
		*(int*)((nint)a + 72) = left;
	}

	internal static unsafe void SetTop(Sprite* a, int top)
	{
		*(int*)((nint)a + 76) = top;
	}

	internal static unsafe void SetScore(Sprite* a, double score)
	{
		*(double*)((nint)a + 80) = score;
	}

	/// <summary>
	/// Compares names byte by byte as signed values and returns true when a sorts before b. For
	/// "AB" against "AC" the first bytes match, then 'B' &lt; 'C' ends the loop and gives true.
	/// Equal names reach the terminator and give false. A name that extends b also gives false,
	/// because b's terminator compares lower. Bytes of 128 and above are negative here and sort
	/// before plain ASCII.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NameLess(BinaryBidness* a, BinaryBidness* b)
	{
		BinaryBidness* ptr = b;
		sbyte b2 = *(sbyte*)a;
		sbyte b3 = *(sbyte*)b;
		if (b2 >= b3)
		{
			int num = (int)((nint)a - (nint)b);
			do
			{
				if (b2 > b3 || b2 == 0)
				{
					return false;
				}
				ptr = (BinaryBidness*)((nint)ptr + 1);
				b2 = *(sbyte*)(num + (nint)ptr);
				b3 = *(sbyte*)ptr;
			}
			while (b2 >= b3);
		}
		return true;
	}

	/// <summary>
	/// Mirror of NameLess under the same signed byte order: true when a sorts after b. Equal names
	/// give false because the shared terminator is reached at the same step.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool NameGreater(BinaryBidness* a, BinaryBidness* b)
	{
		BinaryBidness* ptr = b;
		sbyte b2 = *(sbyte*)a;
		sbyte b3 = *(sbyte*)b;
		if (b2 >= b3)
		{
			int num = (int)((nint)a - (nint)b);
			do
			{
				if (b2 > b3)
				{
					return true;
				}
				if (b2 == 0)
				{
					return false;
				}
				ptr = (BinaryBidness*)((nint)ptr + 1);
				b2 = *(sbyte*)(num + (nint)ptr);
				b3 = *(sbyte*)ptr;
			}
			while (b2 >= b3);
		}
		return false;
	}

	/// <summary>
	/// True when a's score, the double at offset 16, is strictly higher, so ordering with it puts
	/// higher scores first. Equal scores compare false in both directions.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SortByScore(BinaryBidness* a, BinaryBidness* b)
	{
		return (*(double*)((nint)a + 16) > *(double*)((nint)b + 16)) ? true : false;
	}

	/// <summary>
	/// Compares the 32-bit field at offset 24 as unsigned, smaller first. Read as unsigned, a value
	/// with its top bit set sorts after every value without it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SortByTime(BinaryBidness* a, BinaryBidness* b)
	{
		return ((uint)(*(int*)((nint)a + 24)) < (uint)(*(int*)((nint)b + 24))) ? true : false;
	}

	/// <summary>
	/// The buffer part of the file stream starts 80 bytes into it. FileStreamDestroyBuffer runs on
	/// that address before IosDestroy runs on the same address.
	/// </summary>
	internal static unsafe void FileStreamDestroy(std.ce* a)
	{
		std.ce* ptr = (std.ce*)((nint)a + 80);
		FileStreamDestroyBuffer(ptr);
		IosDestroy((std.al*)ptr);
	}

	/// <summary>
	/// Uses the same terminator scan as StringAssign, then the counted append overload adds that
	/// many bytes.
	/// </summary>
	internal static unsafe std.@string* StringAppend(std.@string* a, sbyte* _Ptr)
	{
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr + 1);
			}
			while (*ptr != 0);
		}
		int _Count = (int)((nint)ptr - (nint)_Ptr);
		return StringAppend(a, _Ptr, (uint)_Count);
	}

	internal static unsafe uint StringLength(std.@string* a)
	{
		return (uint)(*(int*)((nint)a + 16));
	}

	/// <summary>
	/// Adds the 64-bit value at offset 0 to the value at offset 8, which is cut to 32 bits and
	/// sign-extended. For example, 1000 and 24 give 1024.
	/// </summary>
	internal static unsafe long FposToOffset(std.ch* a)
	{
		return (int)(*(long*)((nint)a + 8)) + *(long*)a;
	}

	/// <summary>
	/// Copies the node pointer, the iterator's only field, from the const iterator into the mutable
	/// one.
	/// </summary>
	internal static unsafe std.list.iterator* IteratorFromConst(std.ci* a, std.list.iterator* b)
	{
		*(nint*)b = *(nint*)a;
		return b;
	}

	/// <summary>
	/// Open when the file pointer at offset 108 is nonzero. The std.cf overload checks offset 88
	/// and FileBufIsOpen checks 84 inside the buffer object, so each wrapper finds its buffer's
	/// file pointer at a different distance.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StreamIsOpen(std.cd* a)
	{
		return ((byte)((*(int*)((nint)a + 108) != 0) ? 1u : 0u) != 0) ? true : false;
	}

	/// <summary>
	/// FileBufLock and FileBufUnlock read the C stream pointer at offset 84 and lock or unlock it
	/// only when one is attached.
	/// </summary>
	internal static unsafe void FileBufLock(std.ck* a)
	{
		_iobuf* _File = *(_iobuf**)((nint)a + 84);
		if (_File != null)
		{
			_lock_file(_File);
		}
	}

	internal static unsafe void FileBufUnlock(std.ck* a)
	{
		_iobuf* _File = *(_iobuf**)((nint)a + 84);
		if (_File != null)
		{
			_unlock_file(_File);
		}
	}

	/// <summary>
	/// Puts _Meta back in front of the read position. The first choice applies when a get area
	/// exists and a character sits behind gptr, and _Meta is -1 or equals that character compared
	/// as an unsigned byte. Then the read position steps back one and the result is _Meta, or 0
	/// when _Meta was -1. The buffer's bytes are not changed on this path.
	/// </summary>
	internal static unsafe int FileBufPutBackFail(std.ck* a, int _Meta)
	{
		if (StreamBufGptr((std.ak*)a) != null && (nuint)(nint)StreamBufEback((std.ak*)a) < (nuint)(nint)StreamBufGptr((std.ak*)a))
		{
			if (-1 == _Meta || (byte)(*(sbyte*)((nint)StreamBufGptr((std.ak*)a) - 1)) == _Meta)
			{
				StreamBufGndec((std.ak*)a);
				int result;
				if (_Meta != -1)
				{
					result = _Meta;
				}
				else
				{
					result = 0;
				}
				return result;
			}
		}
		// Otherwise, with a file attached and a real character, and no converter at offset 68,
		// ungetc first tries to return it to the C stream. Failing that, the one-byte slot at
		// offset 72 takes the character and FileBufSetBack makes that slot the whole get area,
		// unless gptr already points at it, since the slot holds only one character. Every other
		// case returns -1.
		_iobuf* file = *(_iobuf**)((nint)a + 84);
		if (file != null && -1 != _Meta)
		{
			if (*(int*)((nint)a + 68) == 0 && ungetc((byte)_Meta, file) != -1)
			{
				return _Meta;
			}
			std.ck* ptr = (std.ck*)((nint)a + 72);
			if ((nint)StreamBufGptr((std.ak*)a) != (nint)ptr)
			{
				*(sbyte*)ptr = (sbyte)_Meta;
				FileBufSetBack(a);
				return _Meta;
			}
			return -1;
		}
		return -1;
	}

	/// <summary>
	/// A null buffer together with a zero count asks setvbuf for mode 4, which in the Microsoft C
	/// runtime means no buffering. Anything else asks for mode 0, full buffering with the caller's
	/// buffer of _Count bytes. The stream buffer is rebound to the file and returned only when
	/// setvbuf succeeds; with no file, or on failure, the result is null.
	/// </summary>
	internal static unsafe std.ak* FileBufSetBuffer(std.ck* a, sbyte* _Buffer, long _Count)
	{
		_iobuf* file = *(_iobuf**)((nint)a + 84);
		if (file != null)
		{
			int _Mode;
			if (_Buffer == null && _Count == 0L)
			{
				_Mode = 4;
			}
			else
			{
				_Mode = 0;
			}
			if (setvbuf(file, _Buffer, _Mode, (uint)_Count) == 0)
			{
				FileBufInit(a, *(_iobuf**)((nint)a + 84), std.ck._Initfl._Openfl);
				return (std.ak*)a;
			}
		}
		return null;
	}

	/// <summary>
	/// If the locale's converter never converts, offset 68 is cleared so input and output skip
	/// conversion. Otherwise the converter is stored there and the stream pointers are
	/// reinitialized. FileBufInitCvt applies the same rule to a converter passed in directly.
	/// </summary>
	internal static unsafe void FileBufImbue(std.ck* a, std.locale* _Loc)
	{
		std.cq* ptr = UseCodecvt(_Loc);
		if (CodecvtAlwaysNoconv((std.codecvt_base*)ptr))
		{
			*(int*)((nint)a + 68) = 0;
			return;
		}
		*(std.cq**)((nint)a + 68) = ptr;
		StreamBufInit((std.ak*)a);
	}

	internal static unsafe cl* PixelConstruct(cl* a)
	{
		return a;
	}

	/// <summary>
	/// A list node holds next at offset 0, previous at 8 and the stored Sprite pointer at 16.
	/// Dereferencing returns the address of that value slot, not the Sprite itself.
	/// </summary>
	internal static unsafe Sprite** IteratorDereference(std.list.iterator* a)
	{
		return (Sprite**)(*(nint*)a + 16);
	}

	/// <summary>
	/// Two iterators differ exactly when they hold different node pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorNotEqual(std.list.const_iterator* a, std.list.const_iterator* _Right)
	{
		return (byte)(((byte)((*(nint*)a == *(nint*)_Right) ? 1u : 0u) == 0) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Steps gptr back one when a character sits behind it and _Meta is -1, _Meta matches that
	/// character, or bit 2 of the mode word at offset 64 is clear. A real _Meta is then written
	/// into the freed position, so only with bit 2 clear can the content change. Returns _Meta, 0
	/// for -1, or -1 when nothing can be put back.
	/// </summary>
	internal static unsafe int StringBufPutBackFail(std.cm* a, int _Meta)
	{
		if (StreamBufGptr((std.ak*)a) != null && (nuint)(nint)StreamBufGptr((std.ak*)a) > (nuint)(nint)StreamBufEback((std.ak*)a))
		{
			if (-1 == _Meta || (sbyte)_Meta == *(sbyte*)((nint)StreamBufGptr((std.ak*)a) - 1) || (*(int*)((nint)a + 64) & 2) == 0)
			{
				StreamBufGbump((std.ak*)a, -1);
				if (-1 != _Meta)
				{
					*StreamBufGptr((std.ak*)a) = (sbyte)_Meta;
				}
				int result;
				if (_Meta != -1)
				{
					result = _Meta;
				}
				else
				{
					result = 0;
				}
				return result;
			}
		}
		return -1;
	}

	/// <summary>
	/// Returns the next character as 0 to 255 without consuming it, or -1 with no get area. When
	/// gptr has reached egptr, bit 4 of the mode word is clear and a put area exists, the
	/// high-water mark at offset 60 is first raised to pptr if pptr is further. The get end then
	/// moves to it, so text written since the last read becomes readable. Example: egptr 10, pptr
	/// 14, mark 12: the mark becomes 14 and reading continues up to 14.
	/// </summary>
	internal static unsafe int StringBufUnderflow(std.cm* a)
	{
		if (StreamBufGptr((std.ak*)a) == null)
		{
			return -1;
		}
		if ((nuint)(nint)StreamBufGptr((std.ak*)a) < (nuint)(nint)StreamBufEgptr((std.ak*)a))
		{
			return (byte)(*StreamBufGptr((std.ak*)a));
		}
		if ((*(int*)((nint)a + 64) & 4) == 0 && StreamBufPptr((std.ak*)a) != null)
		{
			sbyte** seekHigh = (sbyte**)((nint)a + 60);
			if ((nuint)(nint)StreamBufPptr((std.ak*)a) > (nuint)(nint)StreamBufGptr((std.ak*)a) || (nuint)(nint)(*seekHigh) > (nuint)(nint)StreamBufGptr((std.ak*)a))
			{
				if ((nuint)(nint)(*seekHigh) < (nuint)(nint)StreamBufPptr((std.ak*)a))
				{
					*seekHigh = StreamBufPptr((std.ak*)a);
				}
				StreamBufSetg((std.ak*)a, StreamBufEback((std.ak*)a), StreamBufGptr((std.ak*)a), *seekHigh);
				return (byte)(*StreamBufGptr((std.ak*)a));
			}
		}
		return -1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StreamIsOpen(std.cf* a)
	{
		return ((byte)((*(int*)((nint)a + 88) != 0) ? 1u : 0u) != 0) ? true : false;
	}

	internal static unsafe sbyte* StringIteratorPointer(std.cu* a)
	{
		return *(sbyte**)a;
	}

	/// <summary>
	/// Deletes the block whose pointer sits in the list object's first field.
	/// </summary>
	internal static unsafe void ListFreeHead(std.cv* a)
	{
		delete(*(void**)a);
	}

	/// <summary>
	/// next is the node's first field and prev the field at offset 8; both return the address of
	/// the link, so callers can rewrite it in place.
	/// </summary>
	internal static unsafe std.list._Node** NodeNext(std.list._Node* _Pnode)
	{
		return (std.list._Node**)_Pnode;
	}

	internal static unsafe std.list._Node** NodePrev(std.list._Node* _Pnode)
	{
		return (std.list._Node**)((nint)_Pnode + 8);
	}

	internal static unsafe std.cn* ListAllocatorInit(std.cn* a)
	{
		return a;
	}

	[SpecialName]
	internal static unsafe std.cn* ListAllocatorInit(std.cn* a, std.cn* b)
	{
		return a;
	}

	internal static unsafe void NodeDeallocate(std.cx* a, std.list._Node* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FileBufIsOpen(std.ck* a)
	{
		return ((byte)((*(int*)((nint)a + 84) != 0) ? 1u : 0u) != 0) ? true : false;
	}

	/// <summary>
	/// Returns this buffer on success, and null when no file was open, when FileBufEndWrite fails,
	/// or when fclose fails; fclose is still tried after a failed FileBufEndWrite. In every case
	/// the buffer is reset afterwards: flags at 80 and 73 cleared, stream pointers reinitialized,
	/// file pointer at 84 nulled, conversion state restored from initialConversionState and
	/// converter cleared.
	/// </summary>
	internal static unsafe std.ck* FileBufClose(std.ck* a)
	{
		std.ck* result = a;
		if (*(int*)((nint)a + 84) == 0)
		{
			result = null;
		}
		else
		{
			if (!FileBufEndWrite(a))
			{
				result = null;
			}
			if (fclose(*(_iobuf**)((nint)a + 84)) != 0)
			{
				result = null;
			}
		}
		*(sbyte*)((nint)a + 80) = 0;
		*(sbyte*)((nint)a + 73) = 0;
		StreamBufInit((std.ak*)a);
		*(int*)((nint)a + 84) = 0;
		*(int*)((nint)a + 76) = initialConversionState;
		*(int*)((nint)a + 68) = 0;
		return result;
	}

	/// <summary>
	/// Offset 80 records whether the file came from an open call (1 for _Openfl), offset 73 is
	/// cleared and the stream pointers reset. With a file, the six-pointer StreamBufInit binds both
	/// get and put sides to the fields at offsets 8, 0 and 4 of the C stream object, so the stream
	/// buffer works directly on the runtime's own buffer pointers and count. File, initial
	/// conversion state and cleared converter are stored last.
	/// </summary>
	internal static unsafe void FileBufInit(std.ck* a, _iobuf* _File, std.ck._Initfl _Which)
	{
		sbyte num = (sbyte)((_Which == std.ck._Initfl._Openfl) ? 1 : 0);
		*(sbyte*)((nint)a + 80) = num;
		*(sbyte*)((nint)a + 73) = 0;
		StreamBufInit((std.ak*)a);
		if (_File != null)
		{
			sbyte** ptr = (sbyte**)((nint)_File + 8);
			_iobuf* ptr2 = (_iobuf*)((nint)_File + 4);
			StreamBufInit((std.ak*)a, ptr, (sbyte**)_File, (int*)ptr2, ptr, (sbyte**)_File, (int*)ptr2);
		}
		*(_iobuf**)((nint)a + 84) = _File;
		*(int*)((nint)a + 76) = initialConversionState;
		*(int*)((nint)a + 68) = 0;
	}

	internal static unsafe void FileBufInitCvt(std.ck* a, std.cq* _Newpcvt)
	{
		if (CodecvtAlwaysNoconv((std.codecvt_base*)_Newpcvt))
		{
			*(int*)((nint)a + 68) = 0;
			return;
		}
		*(std.cq**)((nint)a + 68) = _Newpcvt;
		StreamBufInit((std.ak*)a);
	}

	/// <summary>
	/// Undoes FileBufSetBack. Only when the get area currently starts at the put-back slot at
	/// offset 72 does it restore the saved area, with both start and read position at the saved
	/// start (offset 60) and the end at the saved end (offset 64).
	/// </summary>
	internal static unsafe void FileBufResetBack(std.ck* a)
	{
		if ((nint)StreamBufEback((std.ak*)a) == (nint)a + 72)
		{
			sbyte* num = *(sbyte**)((nint)a + 60);
			StreamBufSetg((std.ak*)a, num, num, *(sbyte**)((nint)a + 64));
		}
	}

	/// <summary>
	/// Saves the current get start and end at offsets 60 and 64, unless the get area already is the
	/// put-back slot, so a second put-back keeps the first saved area. Then makes the one-byte
	/// range [72, 73) the whole get area.
	/// </summary>
	internal static unsafe void FileBufSetBack(std.ck* a)
	{
		std.ck* ptr = (std.ck*)((nint)a + 72);
		if ((nint)StreamBufEback((std.ak*)a) != (nint)ptr)
		{
			*(sbyte**)((nint)a + 60) = StreamBufEback((std.ak*)a);
			*(sbyte**)((nint)a + 64) = StreamBufEgptr((std.ak*)a);
		}
		StreamBufSetg((std.ak*)a, (sbyte*)ptr, (sbyte*)ptr, (sbyte*)((nint)a + 73));
	}

	internal static unsafe std.list.iterator* IteratorConstruct(std.list.iterator* a, std.list._Node* _Pnode, std.cv* _Plist)
	{
		*(std.list._Node**)a = _Pnode;
		return a;
	}

	internal static unsafe Sprite** ConstIteratorDereference(std.list.const_iterator* a)
	{
		return (Sprite**)(*(nint*)a + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ConstIteratorEqual(std.list.const_iterator* a, std.list.const_iterator* _Right)
	{
		return ((byte)((*(nint*)a == *(nint*)_Right) ? 1u : 0u) != 0) ? true : false;
	}

	internal static unsafe std.list._Node* NodeIteratorNode(std.cy* a)
	{
		return *(std.list._Node**)a;
	}

	/// <summary>
	/// Bit 1 of the mode word marks storage this object allocated, and only then is the block at
	/// eback deleted. Get and put areas are cleared, the mark at 60 zeroed and bit 1 removed (&amp;
	/// -2), so a repeated call frees nothing.
	/// </summary>
	internal static unsafe void StringBufTidy(std.cm* a)
	{
		if ((*(int*)((nint)a + 64) & 1) != 0)
		{
			if (StreamBufPptr((std.ak*)a) != null)
			{
				StreamBufEpptr((std.ak*)a);
			}
			else
			{
				StreamBufEgptr((std.ak*)a);
			}
			StreamBufEback((std.ak*)a);
			delete(StreamBufEback((std.ak*)a));
		}
		StreamBufSetg((std.ak*)a, null, null, null);
		StreamBufSetp((std.ak*)a, null, null);
		*(int*)((nint)a + 60) = 0;
		*(int*)((nint)a + 64) = *(int*)((nint)a + 64) & -2;
	}

	/// <summary>
	/// Starts from the empty inline state so that offset 0 is not read as a heap pointer, then
	/// copies _Count bytes from _Ptr.
	/// </summary>
	internal static unsafe std.@string* StringConstruct(std.@string* a, sbyte* _Ptr, uint _Count)
	{
		*(int*)((nint)a + 20) = 15;
		*(int*)((nint)a + 16) = 0;
		*(sbyte*)a = 0;
		StringAssign(a, _Ptr, _Count);
		return a;
	}

	internal static unsafe sbyte* StringIteratorPointer(std.e* a)
	{
		return *(sbyte**)a;
	}

	internal static unsafe Sprite** NodeValue(std.list._Node* _Pnode)
	{
		return (Sprite**)((nint)_Pnode + 16);
	}

	internal static unsafe std.list* ListConstruct(std.list* a, std.cn* _Al)
	{
		return a;
	}

	internal static unsafe std.list._Node* NodeAllocate(std.cx* a, uint _Count)
	{
		return NodeAllocate(_Count, 0);
	}

	internal static unsafe std.list.const_iterator* ConstIteratorConstruct(std.list.const_iterator* a, std.list._Node* _Pnode, std.cv* _Plist)
	{
		*(std.list._Node**)a = _Pnode;
		return a;
	}

	/// <summary>
	/// Maps open-mode bits to this buffer's state bits: no bit 1 gives 4 (the bit that blocks the
	/// underflow extension), no bit 2 gives 2 (the bit that limits put-back), bit 8 gives 8 and bit
	/// 4 gives 16. Examples: mode 3 gives 0, mode 1 gives 2, mode 10 gives 4 | 8 = 12, mode 7 gives
	/// 16.
	/// </summary>
	internal static unsafe int StringBufModeToState(std.cm* a, int _Mode)
	{
		int num = 0;
		if ((_Mode & 1) == 0)
		{
			num = 4;
		}
		if ((_Mode & 2) == 0)
		{
			num |= 2;
		}
		if ((_Mode & 8) != 0)
		{
			num |= 8;
		}
		if ((_Mode & 4) != 0)
		{
			num |= 16;
		}
		return num;
	}

	internal static unsafe std.cy* NodeIteratorConstruct(std.cy* a, std.list._Node* _Pnode, std.cv* _Plist)
	{
		*(std.list._Node**)a = _Pnode;
		return a;
	}

	internal static unsafe std.cg* ReadLine(std.cg* _Istr, std.@string* _Str, sbyte _Delim)
	{
		return GetLine(_Istr, _Str, _Delim);
	}

	/// <summary>
	/// Records are 32 bytes, so the byte distance shifted right by 5 is the record count passed to
	/// RecordsSort; 320 bytes apart gives 10. The _Pred overload does the same.
	/// </summary>
	internal static unsafe void SortRecords(BinaryBidness* _First, BinaryBidness* _Last)
	{
		RecordsSort(_First, _Last, (int)((nint)_Last - (nint)_First >> 5));
	}

	internal static unsafe void SortRecords(BinaryBidness* _First, BinaryBidness* _Last, std.bu _Pred)
	{
		RecordsSort(_First, _Last, (int)((nint)_Last - (nint)_First >> 5), _Pred);
	}

	/// <summary>
	/// Pixel layout: signed x offset at byte 0, y offset at byte 1, foreground int at 4, background
	/// int at 8, and the 16-bit symbol at 12. DrawPixel reads the same offsets.
	/// </summary>
	internal static unsafe cl* PixelConstruct(cl* a, sbyte oX, sbyte oY, ConsoleColor fg, ConsoleColor bg, [MarshalAs(UnmanagedType.U2)] char sym)
	{
		*(sbyte*)a = oX;
		*(sbyte*)((nint)a + 1) = oY;
		*(int*)((nint)a + 4) = (int)fg;
		*(int*)((nint)a + 8) = (int)bg;
		*(char*)((nint)a + 12) = sym;
		return a;
	}

	/// <summary>
	/// Places the cursor at the pixel's signed offsets added to the origin, writes the symbol in
	/// the pixel's colors, then restores the default colors. WriteLine also moves the cursor to the
	/// next line. SetCursorPosition throws when the sum falls outside the buffer, for example
	/// offset -2 with left 1. Otherwise the result is true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DrawPixel(cl* a, int left, int top)
	{
		Console.SetCursorPosition(*(sbyte*)a + left, *(sbyte*)((nint)a + 1) + top);
		Console.ForegroundColor = (ConsoleColor)(*(int*)((nint)a + 4));
		Console.BackgroundColor = (ConsoleColor)(*(int*)((nint)a + 8));
		Console.WriteLine((char)(*(ushort*)((nint)a + 12)));
		Console.ResetColor();
		return true;
	}

	/// <summary>
	/// Compares all of the left string with the right string's data and size through StringCompare.
	/// Any nonzero result, including a difference in length alone, means not equal. StringEqual
	/// below makes the same comparison with the opposite test.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringNotEqual(std.@string* _Left, std.@string* _Right)
	{
		uint _Size = (uint)(*(int*)((nint)_Right + 16));
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = *(sbyte**)_Right;
		}
		else
		{
			ptr = (sbyte*)_Right;
		}
		if ((byte)((StringCompare(_Left, 0u, (uint)(*(int*)((nint)_Left + 16)), ptr, _Size) != 0) ? 1u : 0u) != 0)
		{
			return true;
		}
		return false;
	}

	internal static unsafe Sprite** ForwardSprite(Sprite** _Arg)
	{
		return _Arg;
	}

	internal static unsafe void NodeDestroyAt(std.cx* _Alval, std.list._Node* _Pdest)
	{
	}

	internal static unsafe std.cx* NodeAllocatorConstruct(std.cx* a, std.cn* b)
	{
		return a;
	}

	internal static unsafe void NodeAllocatorDestroy(std.cx* a, std.list._Node* _Ptr)
	{
	}

	/// <summary>
	/// Fixed element limits returned without looking at the list or allocator.
	/// </summary>
	internal static unsafe uint ListMaxSize(std.ci* a)
	{
		return 1073741823u;
	}

	internal static unsafe uint ListAllocatorMaxSize(std.cn* a)
	{
		return 1073741823u;
	}

	internal static unsafe std.cg* IstreamForward(std.cg* _Arg)
	{
		return _Arg;
	}

	internal static unsafe BinaryBidness* RecordUnchecked(BinaryBidness* _Src)
	{
		return _Src;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEqual(std.@string* _Left, std.@string* _Right)
	{
		uint _Size = (uint)(*(int*)((nint)_Right + 16));
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = *(sbyte**)_Right;
		}
		else
		{
			ptr = (sbyte*)_Right;
		}
		return (byte)((StringCompare(_Left, 0u, (uint)(*(int*)((nint)_Left + 16)), ptr, _Size) == 0) ? 1u : 0u) != 0;
	}

	internal static unsafe void NodeDestroyValue(std.list._Node* _Ptr)
	{
	}

	/// <summary>
	/// The byte span, masked down to whole 32-byte records, must exceed 32, so the two pointers are
	/// at least two records apart. 64 bytes passes and 32 does nothing. The range then goes to
	/// RecordsMakeHeap; the _Pred overload behaves the same with the predicate.
	/// </summary>
	internal static unsafe void SortRecordsBlock(BinaryBidness* _First, BinaryBidness* _Last)
	{
		if (32 < ((nint)_Last - (nint)_First & -32))
		{
			RecordsMakeHeap(_First, _Last, 0, 0);
		}
	}

	internal static unsafe void SortRecordsPartial(BinaryBidness* _First, BinaryBidness* _Last)
	{
		RecordsSortHeap(_First, _Last);
	}

	internal static unsafe void SortRecordsRange(BinaryBidness* _First, BinaryBidness* _Last)
	{
		RecordsInsertionSort(_First, _Last, 0);
	}

	internal static unsafe void SortRecordsBlock(BinaryBidness* _First, BinaryBidness* _Last, std.bu _Pred)
	{
		if (32 < ((nint)_Last - (nint)_First & -32))
		{
			RecordsMakeHeap(_First, _Last, _Pred, 0, 0);
		}
	}

	internal static unsafe void SortRecordsPartial(BinaryBidness* _First, BinaryBidness* _Last, std.bu _Pred)
	{
		RecordsSortHeap(_First, _Last, _Pred);
	}

	internal static unsafe void SortRecordsRange(BinaryBidness* _First, BinaryBidness* _Last, std.bu _Pred)
	{
		RecordsInsertionSort(_First, _Last, _Pred, 0);
	}

	internal static unsafe Sprite** ForwardSpriteValue(Sprite** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copies one Sprite pointer into the destination slot; a null destination makes the call a
	/// no-op. The flag is set once the copy finishes, so the finally block calls the two-pointer
	/// delete only if the copy throws, and that overload has an empty body.
	/// AllocatorConstructSprite follows the same steps.
	/// </summary>
	internal static unsafe void ConstructSpriteSlot(std.cn* _Alval, Sprite** _Pdest, Sprite** _Src)
	{
		Sprite** ptr = _Pdest;
		bool flag = false;
		try
		{
			if (_Pdest == null)
			{
				flag = true;
				return;
			}
			*(nint*)_Pdest = *(nint*)_Src;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Pdest);
			}
		}
	}

	internal static unsafe void AllocatorConstructSprite(std.cn* a, Sprite** _Ptr, Sprite** _Val)
	{
		Sprite** ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
				return;
			}
			*(nint*)_Ptr = *(nint*)_Val;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Ignores the predicate object and orders by name through NameGreater, so sorting with it puts
	/// names in descending byte order.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PredicateGreater(std.bu* a, BinaryBidness* _Left, BinaryBidness* _Right)
	{
		return NameGreater(_Left, _Right);
	}

	/// <summary>
	/// Orders sample records so that _Mid ends up holding a median pivot. num is the distance from
	/// _First to _Last in records. Above 40 it takes a median of three medians with step (num + 1)
	/// / 8. Example: num 80 gives step 10, ordering records (0,10,20), (mid-10, mid, mid+10) and
	/// (60,70,80), then (10, mid, 70). At 40 or fewer only _First, _Mid and _Last are ordered.
	/// </summary>
	internal static unsafe void RecordsMedian(BinaryBidness* _First, BinaryBidness* _Mid, BinaryBidness* _Last)
	{
		int num = (int)((nint)_Last - (nint)_First >> 5);
		if (40 < num)
		{
			uint num2 = (uint)((num + 1) / 8);
			int num3 = (int)num2 * 64;
			int num4 = (int)num2 * 32;
			RecordsOrderThree(_First, (BinaryBidness*)((nint)_First + num4), (BinaryBidness*)(num3 + (nint)_First));
			RecordsOrderThree((BinaryBidness*)((nint)_Mid - num4), _Mid, (BinaryBidness*)(num4 + (nint)_Mid));
			BinaryBidness* ptr = (BinaryBidness*)((nint)_Last - num4);
			RecordsOrderThree((BinaryBidness*)((nint)_Last - num3), ptr, _Last);
			RecordsOrderThree((BinaryBidness*)((nint)_First + num4), _Mid, ptr);
		}
		else
		{
			RecordsOrderThree(_First, _Mid, _Last);
		}
	}

	/// <summary>
	/// Copies two pointer-sized values into offsets 0 and 8; the std.da overload copies 32-bit
	/// values into offsets 0 and 4.
	/// </summary>
	internal static unsafe std.cz* RecordPairConstruct(std.cz* a, BinaryBidness** _Val1, BinaryBidness** _Val2)
	{
		*(nint*)a = *(nint*)_Val1;
		*(nint*)((nint)a + 8) = *(nint*)_Val2;
		return a;
	}

	internal static unsafe int* RecordDistanceType(BinaryBidness* a)
	{
		return null;
	}

	internal static unsafe BinaryBidness* RecordValueType(BinaryBidness* a)
	{
		return null;
	}

	internal static unsafe void RecordsMedian(BinaryBidness* _First, BinaryBidness* _Mid, BinaryBidness* _Last, std.bu _Pred)
	{
		int num = (int)((nint)_Last - (nint)_First >> 5);
		if (40 < num)
		{
			uint num2 = (uint)((num + 1) / 8);
			int num3 = (int)num2 * 64;
			int num4 = (int)num2 * 32;
			RecordsOrderThree(_First, (BinaryBidness*)((nint)_First + num4), (BinaryBidness*)(num3 + (nint)_First), _Pred);
			RecordsOrderThree((BinaryBidness*)((nint)_Mid - num4), _Mid, (BinaryBidness*)(num4 + (nint)_Mid), _Pred);
			BinaryBidness* ptr = (BinaryBidness*)((nint)_Last - num4);
			RecordsOrderThree((BinaryBidness*)((nint)_Last - num3), ptr, _Last, _Pred);
			RecordsOrderThree((BinaryBidness*)((nint)_First + num4), _Mid, ptr, _Pred);
		}
		else
		{
			RecordsOrderThree(_First, _Mid, _Last, _Pred);
		}
	}

	internal static unsafe BinaryBidness** ForwardRecordPointer(BinaryBidness** _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.da* RecordPairConstruct(std.da* a, BinaryBidness** _Val1, BinaryBidness** _Val2)
	{
		*(int*)a = *(int*)_Val1;
		*(int*)((nint)a + 4) = *(int*)_Val2;
		return a;
	}

	internal static unsafe BinaryBidness* RecordMove(BinaryBidness* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag RecordPointerCategory(BinaryBidness* a, BinaryBidness* b)
	{
		std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe BinaryBidness* RecordForward(BinaryBidness* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Empty two-pointer delete: it frees nothing, and the construct helpers call it only from
	/// their failure path.
	/// </summary>
	internal static unsafe void delete(void* a, void* b)
	{
	}

	/// <summary>
	/// Compares _Count bytes as unsigned values and returns 1, 0 or -1 at the first difference; a
	/// count of 0 returns 0. Example: "abc" against "abd" with count 3: a and b match, then c &lt;
	/// d ends the loop with -1. Zero bytes are compared like any other, so a terminator does not
	/// stop the scan.
	/// </summary>
	internal static unsafe int TraitsCompare(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		uint num = _Count;
		sbyte* ptr = _First2;
		int num2 = 0;
		if (_Count != 0)
		{
			byte b = *(byte*)_First1;
			byte b2 = *(byte*)_First2;
			if (b >= b2)
			{
				int num3 = (int)((nint)_First1 - (nint)_First2);
				do
				{
					if (b > b2)
					{
						return 1;
					}
					if (num == 1)
					{
						return num2;
					}
					num--;
					ptr = (sbyte*)((nint)ptr + 1);
					b = *(byte*)(num3 + (nint)ptr);
					b2 = *(byte*)ptr;
				}
				while (b >= b2);
			}
			num2 = -1;
		}
		return num2;
	}

	/// <summary>
	/// Picks the right string's data start by the capacity test, then compares the whole left
	/// string with it through the five-argument StringCompare.
	/// </summary>
	internal static unsafe int StringCompare(std.@string* a, std.@string* _Right)
	{
		uint _Size = (uint)(*(int*)((nint)_Right + 16));
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((nint)_Right + 20)))
		{
			ptr = *(sbyte**)_Right;
		}
		else
		{
			ptr = (sbyte*)_Right;
		}
		return StringCompare(a, 0u, (uint)(*(int*)((nint)a + 16)), ptr, _Size);
	}

	/// <summary>
	/// Appends exactly one copy of _Ch through the count-and-char append overload.
	/// </summary>
	internal static unsafe std.@string* StringAppendChar(std.@string* a, sbyte _Ch)
	{
		return StringAppend(a, 1u, _Ch);
	}

	internal static unsafe std.ay* AllocatorForward(std.ay* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator is stateless, so any two compare equal and AllocatorNotEqual is false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorEqual(std.ay* a, std.ay* b)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocatorNotEqual(std.ay* _Left, std.ay* _Right)
	{
		return false;
	}

	internal static unsafe std.ay* StringGetAllocator(std.@string* a, std.ay* b)
	{
		return b;
	}

	/// <summary>
	/// Copies from position 0 of _Right with count uint.MaxValue, the largest count available;
	/// StringAssign with a string argument does the same.
	/// </summary>
	internal static unsafe std.@string* StringCopyFrom(std.@string* a, std.@string* _Right)
	{
		return StringAssign(a, _Right, 0u, uint.MaxValue);
	}

	internal static unsafe std.@string* StringAssign(std.@string* a, std.@string* _Right)
	{
		return StringAssign(a, _Right, 0u, uint.MaxValue);
	}

	/// <summary>
	/// Self-assignment is skipped. The target drops its own heap buffer and becomes empty. An
	/// inline source (capacity below 16) has size + 1 bytes copied, 6 for "hello", so the
	/// terminator comes along. A heap source hands over its pointer instead, and _Right's pointer
	/// field is zeroed. Size and capacity are copied, then _Right's size and capacity are set to 0.
	/// </summary>
	internal static unsafe std.@string* StringMoveAssign(std.@string* a, std.@string* _Right)
	{
		if ((nint)a != (nint)_Right)
		{
			if (16u <= (uint)(*(int*)((nint)a + 20)))
			{
				delete(*(void**)a);
			}
			*(int*)((nint)a + 20) = 15;
			*(int*)((nint)a + 16) = 0;
			*(sbyte*)a = 0;
			if ((uint)(*(int*)((nint)_Right + 20)) < 16u)
			{
				memmove(a, _Right, (uint)(*(int*)((nint)_Right + 16) + 1));
			}
			else
			{
				*(int*)a = *(int*)_Right;
				*(int*)_Right = 0;
			}
			*(int*)((nint)a + 16) = *(int*)((nint)_Right + 16);
			*(int*)((nint)a + 20) = *(int*)((nint)_Right + 20);
			*(int*)((nint)_Right + 16) = 0;
			*(int*)((nint)_Right + 20) = 0;
		}
		return a;
	}

	internal static unsafe std.@string* StringMove(std.@string* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The empty inline state must come first because StringMoveAssign starts by deleting the
	/// target's buffer whenever capacity is 16 or more; uninitialized memory could otherwise reach
	/// delete.
	/// </summary>
	internal static unsafe std.@string* StringConstruct(std.@string* a, std.@string* _Right)
	{
		*(int*)((nint)a + 20) = 15;
		*(int*)((nint)a + 16) = 0;
		*(sbyte*)a = 0;
		StringMoveAssign(a, _Right);
		return a;
	}

	internal static unsafe void IteratorAdopt(std._Iterator_base0* a, void* b)
	{
	}

	internal static unsafe std.e* StringIteratorConstruct(std.e* a, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(sbyte**)a = _Parg;
		return a;
	}

	internal static unsafe std.cu* StringConstIteratorConstruct(std.cu* a, sbyte* _Parg, std._Container_base0* _Pstring)
	{
		*(sbyte**)a = _Parg;
		return a;
	}

	/// <summary>
	/// Stores the data start, heap pointer or inline buffer by the capacity test, into the
	/// iterator.
	/// </summary>
	internal static unsafe std.cu* StringBegin(std.@string* a, std.cu* b)
	{
		sbyte* ptr;
		if (16u <= (uint)(*(int*)((nint)a + 20)))
		{
			ptr = *(sbyte**)a;
		}
		else
		{
			ptr = (sbyte*)a;
		}
		*(sbyte**)b = ptr;
		return b;
	}

	/// <summary>
	/// Starts empty, then fills the string with _Count copies of _Ch.
	/// </summary>
	internal static unsafe std.@string* StringConstruct(std.@string* a, uint _Count, sbyte _Ch)
	{
		*(int*)((nint)a + 20) = 15;
		*(int*)((nint)a + 16) = 0;
		*(sbyte*)a = 0;
		StringAssign(a, _Count, _Ch);
		return a;
	}

	internal static unsafe void RegisterFacet(std.locale.facet* a)
	{
		AddFacetNode(a);
	}

	internal static unsafe int TraitsToInt(sbyte* _Ch)
	{
		return (byte)(*_Ch);
	}

	internal static unsafe sbyte TraitsToChar(int* _Meta)
	{
		return (sbyte)(*_Meta);
	}

	/// <summary>
	/// The copy takes the same facet implementation pointer as _Right and passes it to FacetIncref,
	/// so both objects point at one implementation.
	/// </summary>
	[SpecialName]
	internal static unsafe std.locale* LocaleCopy(std.locale* a, std.locale* _Right)
	{
		std.locale.facet* num = *(std.locale.facet**)_Right;
		*(std.locale.facet**)a = num;
		FacetIncref(num);
		return a;
	}

	internal static unsafe long GetTime(long* _Time)
	{
		return _time64(_Time);
	}

	internal static unsafe OurIDs GetSpriteId(Sprite* a)
	{
		return OurIDs.Sprite;
	}

	/// <summary>
	/// Measures the name with the terminator scan and assigns it to the string embedded at offset
	/// 44 of the Sprite.
	/// </summary>
	internal static unsafe void SetName(Sprite* a, sbyte* name)
	{
		sbyte* ptr = name;
		if (*name != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr + 1);
			}
			while (*ptr != 0);
		}
		int _Count = (int)((nint)ptr - (nint)name);
		StringAssign((std.@string*)((nint)a + 44), name, (uint)_Count);
	}

	/// <summary>
	/// True when x or y is negative, or when the sprite would reach past the window. Example:
	/// window 80 wide, width 5: x 74 passes and x 75 is out, so column 79 stays unused. y follows
	/// the same rule with WindowHeight and height.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsOutOfBounds(Sprite* a, int x, int y)
	{
		if (x >= 0 && y >= 0)
		{
			ushort num = *(ushort*)((nint)a + 6);
			if (y < Console.WindowHeight - num)
			{
				ushort num2 = *(ushort*)((nint)a + 4);
				if (x < Console.WindowWidth - num2)
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Overlap test between the sprite's rectangle (position at 72/76, size at 4/6) and a w by h
	/// box at x, y; touching edges do not count. Example: a sprite at (10,5) sized 4x3 covers
	/// columns 10–13 and rows 5–7. A 1x1 box at (13,7) collides, one at x 14 misses, and a 2-wide
	/// box at x 8 misses since 8 + 2 ≤ 10.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Collides(Sprite* a, int x, int y, ushort w, ushort h)
	{
		int num = *(int*)((nint)a + 72);
		if (x >= *(ushort*)((nint)a + 4) + num)
		{
			return false;
		}
		int num2 = *(int*)((nint)a + 76);
		if (y >= *(ushort*)((nint)a + 6) + num2)
		{
			return false;
		}
		if (w + x <= num)
		{
			return false;
		}
		if (h + y <= num2)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Starts empty, measures _Ptr with the terminator scan and assigns that many bytes.
	/// </summary>
	internal static unsafe std.@string* StringConstruct(std.@string* a, sbyte* _Ptr)
	{
		*(int*)((nint)a + 20) = 15;
		*(int*)((nint)a + 16) = 0;
		*(sbyte*)a = 0;
		sbyte* ptr = _Ptr;
		if (*_Ptr != 0)
		{
			do
			{
				ptr = (sbyte*)((nint)ptr + 1);
			}
			while (*ptr != 0);
		}
		int _Count = (int)((nint)ptr - (nint)_Ptr);
		StringAssign(a, _Ptr, (uint)_Count);
		return a;
	}

	/// <summary>
	/// Copies the exception pointer through __ExceptionPtrCopy and returns the target.
	/// </summary>
	[SpecialName]
	internal static unsafe std._Exception_ptr* ExceptionPtrAssign(std._Exception_ptr* a, std._Exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy(a, _Rhs);
		return a;
	}

	/// <summary>
	/// _N counts 16-bit chars and is doubled into bytes, so 5 chars move 10 bytes; WideTraitsMove
	/// does the same.
	/// </summary>
	internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)memmove(_S1, _S2, _N << 1);
	}

	internal static unsafe char* WideTraitsMove(char* _First1, char* _First2, uint _Count)
	{
		return (char*)memmove(_First1, _First2, _Count << 1);
	}

	internal static unsafe void WideTraitsAssign(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	/// <summary>
	/// Copies the parent's first field into the iterator, and only when a parent is given.
	/// </summary>
	internal static unsafe void IteratorAdoptParent(std._Iterator_base12* a, std._Container_base12* _Parent)
	{
		if (_Parent != null)
		{
			*(int*)a = *(int*)_Parent;
		}
	}

	[SpecialName]
	internal static unsafe std.fc* IteratorBaseAssign(std.fc* a, std.fc* b)
	{
		return a;
	}

	/// <summary>
	/// Wide strings keep up to 7 chars plus terminator inline, so the empty state has capacity 7
	/// and wide layout checks test capacity against 8. The copy then takes all of _Right from
	/// position 0.
	/// </summary>
	[SpecialName]
	internal static unsafe std.fm* WideStringConstruct(std.fm* a, std.fm* _Right)
	{
		*(int*)((nint)a + 20) = 7;
		*(int*)((nint)a + 16) = 0;
		*(short*)a = 0;
		WideStringAssign(a, _Right, 0u, uint.MaxValue);
		return a;
	}

	/// <summary>
	/// Frees the buffer only at capacity 8 or more, then restores the empty wide state.
	/// </summary>
	internal static unsafe void WideStringTidy(std.fm* a)
	{
		if (8u <= (uint)(*(int*)((nint)a + 20)))
		{
			delete(*(void**)a);
		}
		*(int*)((nint)a + 20) = 7;
		*(int*)((nint)a + 16) = 0;
		*(short*)a = 0;
	}

	internal static unsafe uint WideStringSize(std.fm* a)
	{
		return (uint)(*(int*)((nint)a + 16));
	}

	/// <summary>
	/// Zeroes the pointer and count, then calls BufferFill with _Right's count (offset 4) and its
	/// first field.
	/// </summary>
	[SpecialName]
	internal static unsafe std.fy* BufferCopyConstruct(std.fy* a, std.fy* _Right)
	{
		*(int*)((nint)a + 4) = 0;
		*(int*)a = 0;
		BufferFill(a, (uint)(*(int*)((nint)_Right + 4)), *(int*)_Right, 1u);
		return a;
	}

	internal static unsafe uint BufferSize(std.fy* a)
	{
		return (uint)(*(int*)((nint)a + 4));
	}

	internal static unsafe std.gc* ProxyConstruct(std.gc* a, std.fz* _Al)
	{
		return a;
	}

	internal static unsafe void ProxyDestroy(std.gc* a)
	{
	}

	[SpecialName]
	internal static unsafe std.fz* WideAllocatorAssign(std.fz* a, std.fz* b)
	{
		return a;
	}

	internal static unsafe void BufferTidy(std.fy* a, [MarshalAs(UnmanagedType.U1)] bool _Constructed)
	{
		if (_Constructed)
		{
			void* _Ptr = *(void**)a;
			if (_Ptr != null)
			{
				delete(_Ptr);
			}
		}
		*(int*)((nint)a + 4) = 0;
		*(int*)a = 0;
	}

	/// <summary>
	/// Sets the size and writes a 16-bit terminator at index _Newsize of the current data, heap or
	/// inline by the capacity test. For _Newsize 3 the terminator goes at byte offset 6.
	/// </summary>
	internal static unsafe void WideStringEos(std.fm* a, uint _Newsize)
	{
		*(int*)((nint)a + 16) = (int)_Newsize;
		char* ptr;
		if (8u <= (uint)(*(int*)((nint)a + 20)))
		{
			ptr = *(char**)a;
		}
		else
		{
			ptr = (char*)a;
		}
		*(short*)((int)(_Newsize * 2) + (nint)ptr) = 0;
	}

	internal static unsafe void WideAllocatorDeallocate(std.fz* a, char* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal static unsafe uint WideStringMaxSize(std.fm* a)
	{
		return 2147483646u;
	}

	internal static unsafe char* WideAllocatorAllocate(std.fz* a, uint _Count)
	{
		return WideAllocatorAllocate(_Count, 0);
	}

	internal static unsafe uint WideAllocatorMaxSize(std.fz* a)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Same placement pattern as ConstructSpriteSlot, for one uint: a null destination does
	/// nothing, and the empty delete runs only if the copy throws.
	/// </summary>
	internal static unsafe void ConstructUint(uint* _Ptr, uint* _Val)
	{
		uint* ptr = _Ptr;
		bool flag = false;
		try
		{
			if (_Ptr == null)
			{
				flag = true;
				return;
			}
			*(int*)_Ptr = *(int*)_Val;
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				delete(_Ptr, ptr);
			}
		}
	}

	internal static unsafe void DestroyUint(uint* _Ptr)
	{
	}

	internal static unsafe uint* ForwardUint(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// uint.MaxValue marks that no loader reason was recorded; any other value counts as set.
	/// IsVcclritReasonSet uses the same marker.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDllMainReasonSet()
	{
		return (byte)((__native_dllmain_reason != uint.MaxValue) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// Reason 1 counts as process attach and reason 0, below, as process detach.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessAttachReason()
	{
		return ((__native_dllmain_reason == 1u) ? 1u : 0u) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessDetachReason()
	{
		return ((__native_dllmain_reason == 0u) ? 1u : 0u) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsVcclritReasonSet()
	{
		return (byte)((__native_vcclrit_reason != uint.MaxValue) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// True when no loader reason is recorded, when a vcclrit reason is recorded, or when the
	/// recorded reason is neither 1 nor 0. Reason 1 or 0 with no vcclrit reason is the only false
	/// case.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NotInDllMain()
	{
		if (__native_dllmain_reason == uint.MaxValue)
		{
			return true;
		}
		if (__native_vcclrit_reason != uint.MaxValue)
		{
			return true;
		}
		return ((byte)((__native_dllmain_reason != 1u) ? 1u : 0u) != 0 && (byte)((__native_dllmain_reason != 0u) ? 1u : 0u) != 0) ? true : false;
	}

	/// <summary>
	/// Reports a second failure that happened while cleaning up after the first, carrying both
	/// exceptions.
	/// </summary>
	internal static void ThrowNestedModuleLoadError(Exception innerException, Exception nestedException)
	{
		throw new d.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadError(string errorMessage)
	{
		throw new d.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadError(string errorMessage, Exception innerException)
	{
		throw new d.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the module uninitializer's list, the same place RegisterDomainUnload puts
	/// DomainUnloadHandler.
	/// </summary>
	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Reads the 16-byte native GUID as a 32-bit field at 0, 16-bit fields at 4 and 6, then eight
	/// single bytes at 8 through 15, passed to the Guid constructor in that order.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Guid ToGuid(_GUID* guid)
	{
		uint _A = (uint)(*(int*)guid);
		ushort _B = *(ushort*)((nint)guid + 4);
		ushort _C = *(ushort*)((nint)guid + 6);
		byte _D = *(byte*)((nint)guid + 8);
		byte _D2 = *(byte*)((nint)guid + 9);
		byte _D3 = *(byte*)((nint)guid + 10);
		byte _D4 = *(byte*)((nint)guid + 11);
		byte _D5 = *(byte*)((nint)guid + 12);
		byte _D6 = *(byte*)((nint)guid + 13);
		byte _D7 = *(byte*)((nint)guid + 14);
		byte _D8 = *(byte*)((nint)guid + 15);
		Guid result = new Guid(_A, _B, _C, _D, _D2, _D3, _D4, _D5, _D6, _D7, _D8);
		return result;
	}

	/// <summary>
	/// Ignores cookie and returns 0.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when per-process setup exists but has not run, or when native setup exists, has not
	/// run, and native startup is still __uninitialized. If native startup has already left
	/// __uninitialized, pending native setup alone does not make this true.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (byte)(((HasPerProcessInitialization() && !perProcessInitialized) || (HasNativeInitialization() && !nativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized)) ? 1u : 0u) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetInitializedFlag()
	{
		return defaultDomainInitialized;
	}

	internal static void ResetDomainInitialized()
	{
		domainInitialized = 0;
	}

	internal static void ResetUnloadStarted()
	{
		unloadStarted = 0;
	}

	internal static void ResetDefaultDomainFlag()
	{
		defaultDomainFlag = false;
	}

	internal static void ResetThirdPhase()
	{
		thirdPhaseState = d.Progress.State.__uninitialized;
	}

	internal static void ResetSecondPhase()
	{
		secondPhaseState = d.Progress.State.__uninitialized;
	}

	internal static void ResetFourthPhase()
	{
		fourthPhaseState = d.Progress.State.__uninitialized;
	}

	internal static void ResetFirstPhase()
	{
		firstPhaseState = d.Progress.State.__uninitialized;
	}

	/// <summary>
	/// Sets the handle's message before InitializeDefaultDomainParts runs, so a failure there
	/// surfaces through InitializeModule with this text.
	/// </summary>
	[SecurityCritical]
	internal static unsafe void InitializeDefaultDomain(d.LanguageSupport* a)
	{
		HandleSetTarget((hq*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomainParts();
	}

	/// <summary>
	/// Sets its own failure message, then registers DomainUnloadHandler with the module
	/// uninitializer.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void RegisterDomainUnload(d.LanguageSupport* a)
	{
		HandleSetTarget((hq*)a, "The C++ module failed to load during registration for the unload events.\n");
		EventHandler handler = new EventHandler(DomainUnloadHandler);
		d.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecurityCritical]
	internal static void RunAppExitCallbacks()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Process exit: runs the exit callbacks and clears perProcessInitialized. Only if
	/// nativeStartedHere does it call _cexit and return native startup to __uninitialized.
	/// nativeInitialized is cleared in every case and the result is 0.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int OnProcessExit(void* cookie)
	{
		_exit_callback();
		perProcessInitialized = false;
		if (nativeStartedHere)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			nativeStartedHere = false;
		}
		nativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// Does nothing unless domainInitialized is set, and Interlocked.Exchange lets only the first
	/// call through. That call decrements domainCount before running the per-domain exit callbacks,
	/// and runs UninitializeDefaultDomain last only if the count reached 0. Example: with two
	/// domains loaded, one unload takes the count from 2 to 1 and leaves the default domain alone.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnloadHandler(object source, EventArgs arguments)
	{
		if (domainInitialized != 0 && Interlocked.Exchange(ref unloadStarted, 1) == 0)
		{
			bool flag = Interlocked.Decrement(ref domainCount) == 0;
			_app_exit_callback();
			if (flag)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes InitializeModule's increment after a failed load: decrement, exit callbacks, then
	/// UninitializeDefaultDomain if the count hit 0. Anything thrown here is rethrown as a nested
	/// load error that keeps innerException, with null as the nested part for throws that are not
	/// Exception.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void CleanupAfterLoadFailure(d.LanguageSupport* a, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref domainCount) == 0;
			RunAppExitCallbacks();
			if (flag)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedModuleLoadError(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadError(innerException, null);
		}
	}

	/// <summary>
	/// The object's first field holds a GCHandle created by HandleAlloc; LanguageSupportDestroy
	/// frees it through HandleFree.
	/// </summary>
	[SecurityCritical]
	internal static unsafe d.LanguageSupport* LanguageSupportConstruct(d.LanguageSupport* a)
	{
		HandleAlloc((hq*)a);
		return a;
	}

	[SecurityCritical]
	internal static unsafe void LanguageSupportDestroy(d.LanguageSupport* a)
	{
		HandleFree((hq*)a);
	}

	/// <summary>
	/// The handle's message is set first, and later stages such as InitializeDefaultDomain and
	/// RegisterDomainUnload overwrite it. Whatever text is current when something throws becomes
	/// the message of the ModuleLoadException, whose inner exception is the original one, or null
	/// for a throw that is not Exception. Cleanup runs only when flag shows domainCount was raised.
	/// </summary>
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void InitializeModule(d.LanguageSupport* a)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			HandleSetTarget((hq*)a, "The C++ module failed to load.\n");
			// The increment and flag assignment sit in the finally of an empty try inside a
			// constrained region, so a thread abort cannot land between them, and flag says
			// exactly whether domainCount went up.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainCount);
				flag = true;
			}
			LanguageSupportInitialize(a);
		}
		catch (Exception innerException)
		{
			if (flag)
			{
				CleanupAfterLoadFailure(a, innerException);
			}
			throw new d.ModuleLoadException(HandleGetTarget((hq*)a), innerException);
		}
		catch
		{
			if (flag)
			{
				CleanupAfterLoadFailure(a, null);
			}
			throw new d.ModuleLoadException(HandleGetTarget((hq*)a), (Exception)null);
		}
	}

	/// <summary>
	/// Creates a GCHandle with no target and keeps its raw value in the object's first field.
	/// HandleSetTarget and HandleGetTarget rebuild the handle from that field, so neither may be
	/// used after HandleFree zeroes it.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal static unsafe hq* HandleAlloc(hq* a)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)a = intPtr.ToPointer();
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void HandleFree(hq* a)
	{
		IntPtr intPtr = new IntPtr(*(nint*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(nint*)a = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe hq* HandleSetTarget(hq* a, string t)
	{
		IntPtr intPtr = new IntPtr(*(nint*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = t;
		return a;
	}

	/// <summary>
	/// Casts the target to string; the only targets set through HandleSetTarget are message
	/// strings.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe string HandleGetTarget(hq* a)
	{
		IntPtr intPtr = new IntPtr(*(nint*)a);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Facet node layout: next node at offset 0, facet pointer at offset 4, matching the 8-byte
	/// nodes AddFacetNode allocates.
	/// </summary>
	internal static unsafe std._Fac_node* FacNodeConstruct(std._Fac_node* a, std._Fac_node* _Nextarg, std.locale.facet* _Facptrarg)
	{
		*(std._Fac_node**)a = _Nextarg;
		*(std.locale.facet**)((nint)a + 4) = _Facptrarg;
		return a;
	}

	/// <summary>
	/// Empties the facet list while holding LockitAcquire(0). Each node is unlinked from
	/// facNodeHead before FacNodeDestroy releases its facet and frees the node (flag 1). The
	/// acquire sits in a finally with flag set beside it, so the release runs only when the lock
	/// was taken, even if a destroy throws.
	/// </summary>
	internal static unsafe void TidyFacets()
	{
		bool flag = false;
		int num = 0;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				LockitAcquire(num);
				flag = true;
			}
			while (facNodeHead != null)
			{
				std._Fac_node* ptr = facNodeHead;
				facNodeHead = *(std._Fac_node**)facNodeHead;
				FacNodeDestroy(ptr, 1u);
			}
		}
		finally
		{
			if (flag)
			{
				LockitRelease(num);
			}
		}
	}

	/// <summary>
	/// Releases the node's facet, frees the node itself only when bit 1 of _Flags is set, and
	/// returns the same address either way.
	/// </summary>
	internal static unsafe void* FacNodeDestroy(std._Fac_node* a, uint _Flags)
	{
		FacNodeReleaseFacet(a);
		if ((_Flags & 1) != 0)
		{
			delete(a);
		}
		return a;
	}

	internal static unsafe void FacTidyRegDestroy(std._Fac_tidy_reg_t* a)
	{
		TidyFacets();
	}

	/// <summary>
	/// Registers FacetTidyAtExit in the per-domain exit table, so the facet list is emptied when
	/// those callbacks run.
	/// </summary>
	internal static unsafe void RegisterFacetTidy()
	{
		_atexit_m_appdomain((delegate*<void>)(&FacetTidyAtExit));
	}

	internal static void FacetTidyAtExit()
	{
		TidyFacets();
	}

	/// <summary>
	/// Pushes a new 8-byte node at the head of the list: its next field takes the current head and
	/// offset 4 takes the facet. facNodeHead changes only after the node is filled, and TidyFacets
	/// later removes the newest entries first.
	/// </summary>
	internal static unsafe void AddFacetNode(std.locale.facet* a)
	{
		std._Fac_node* ptr = (std._Fac_node*)@new(8u);
		bool flag = false;
		std._Fac_node* node;
		try
		{
			if (ptr != null)
			{
				*(std._Fac_node**)ptr = facNodeHead;
				*(std.locale.facet**)((nint)ptr + 4) = a;
				node = ptr;
				flag = true;
			}
			else
			{
				node = null;
				flag = true;
			}
		}
		finally
		{
			if (!flag)
			{
				delete(ptr);
			}
		}
		facNodeHead = node;
	}

	/// <summary>
	/// Returns the handle boxed as a ValueType, or null when lockHandle is null.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ValueType GetLockHandle()
	{
		void* ptr = lockHandle;
		if (ptr != null)
		{
			IntPtr intPtr = new IntPtr(ptr);
			return GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void SetLockObject(object value)
	{
		lockHandle = null;
		LockHandleSetTarget(value);
	}

	/// <summary>
	/// True when the lock handle has a non-null target. TryEnterLock and TryExitLock check this
	/// before using Monitor; EnterLock and ExitLock do not.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLock()
	{
		return (byte)((LockHandleGetTarget() != null) ? 1u : 0u) != 0;
	}

	/// <summary>
	/// On the first reference, or after the lock was freed, a new object becomes the monitor target
	/// and the count restarts at 0; the count then rises by one. Example: three adds and two
	/// releases leave lockCount at 1 with the lock still present.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void AddLockReference()
	{
		if (!HasLock())
		{
			lockHandle = null;
			LockHandleSetTarget(new object());
			lockCount = 0;
		}
		lockCount++;
	}

	/// <summary>
	/// Frees the lock handle only when the count reaches exactly 0. DropLockReference has the same
	/// body.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ReleaseLockReference()
	{
		lockCount--;
		if (lockCount == 0)
		{
			LockHandleFree();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		Monitor.Enter(LockHandleGetTarget());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(LockHandleGetTarget());
	}

	/// <summary>
	/// Enters the monitor only if a lock exists and reports whether it did; TryExitLock mirrors
	/// this for leaving.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (HasLock())
		{
			Monitor.Enter(LockHandleGetTarget());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (HasLock())
		{
			Monitor.Exit(LockHandleGetTarget());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference, creating the lock if needed, and reports whether a lock now exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool InitializeLock()
	{
		AddLockReference();
		return HasLock();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DropLockReference()
	{
		lockCount--;
		if (lockCount == 0)
		{
			LockHandleFree();
		}
	}

	/// <summary>
	/// Adds func to an exit table whose start and end pointers are kept encoded, while holding the
	/// module lock. It returns -1 for a null func, when no lock exists, or when memory runs out,
	/// and 0 once func is stored and both pointers are re-encoded. __pexit_list_size holds the
	/// table's capacity counter.
	/// </summary>
	[SecurityCritical]
	internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, void*** __ponexitend_e, void*** __ponexitbegin_e)
	{
		bool expected = true;
		if (func == null)
		{
			return -1;
		}
		if (TryEnterLock() == expected)
		{
			try
			{
				try
				{
					void** ptr = (void**)DecodePointer(*__ponexitbegin_e);
					void** ptr2 = (void**)DecodePointer(*__ponexitend_e);
					int num = (int)((nint)ptr2 - (nint)ptr);
					// Grows when capacity minus one is smaller than the used byte count divided by
					// four. With a fresh table of capacity 32 the used count is 0, so no growth
					// happens.
					if (*__pexit_list_size - 1 < (uint)num >> 2)
					{
						try
						{
							// The new block is the current byte size plus that size capped at 2048
							// bytes, and capacity rises by itself capped at 512. Capacity 32 gives
							// 128 + 128 = 256 bytes and capacity 64; capacity 1000 gives 4000 +
							// 2048 bytes and capacity 1512. The end pointer is rebuilt from the
							// old byte distance because ReAllocHGlobal may move the block.
							uint val = *__pexit_list_size * 4;
							uint val2 = 2048u;
							if (val < val2)
							{
								val2 = val;
							}
							nint val3 = (nint)(val + val2);
							IntPtr ptr3 = new IntPtr(ptr);
							IntPtr intPtr = Marshal.ReAllocHGlobal(ptr3, val3);
							ptr2 = (void**)((nint)intPtr.ToPointer() + num);
							ptr = (void**)intPtr.ToPointer();
							uint num3 = *__pexit_list_size;
							uint val4 = 512u;
							if (num3 < 512)
							{
								val4 = num3;
							}
							(*__pexit_list_size) += val4;
						}
						catch (OutOfMemoryException)
						{
							// If the large request fails, a smaller one is tried: capacity × 4 +
							// 16 bytes and four more slots, with the end pointer shifted by the
							// same amount as the block. If this also throws, the outer catch
							// returns -1 and the stored pointers stay unchanged.
							IntPtr ptr5 = new IntPtr(*__pexit_list_size * 4 + 16);
							IntPtr ptr6 = new IntPtr(ptr);
							IntPtr intPtr = Marshal.ReAllocHGlobal(ptr6, ptr5);
							ptr2 = (void**)((nint)intPtr.ToPointer() - (nint)ptr + (nint)ptr2);
							ptr = (void**)intPtr.ToPointer();
							(*__pexit_list_size) += 4;
						}
					}
					*ptr2 = func;
					// The entry goes at the old end and the end moves past it. Only then are both
					// pointers encoded and written back, so an earlier failure leaves the stored
					// pointers as they were.
					ptr2 = (void**)((nint)ptr2 + 8);
					*__ponexitbegin_e = (void**)EncodePointer(ptr);
					*__ponexitend_e = (void**)EncodePointer(ptr2);
					return 0;
				}
				catch (OutOfMemoryException)
				{
					return -1;
				}
			}
			finally
			{
				TryExitLock();
			}
		}
		return -1;
	}

	/// <summary>
	/// Sets up the process exit table: a 128-byte block with start equal to end, meaning empty, and
	/// capacity 32. It returns 1 only when InitializeLock reports a lock; otherwise nothing is
	/// allocated and the result is 0. Each call adds one lock reference.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_m()
	{
		bool result = true;
		int result2 = 0;
		if (InitializeLock() == result)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (void**)EncodePointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result2 = 1;
		}
		return result2;
	}

	/// <summary>
	/// Same setup for the per-domain table, but it returns 1 even when no lock was obtained, and in
	/// that case the table fields are left untouched.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool result = true;
		if (InitializeLock() == result)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (void**)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(d.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the incoming pointer value as a metadata token of this module and resolves it through
	/// the ModuleHandle of the module that contains d.ThisModule. It returns that method's native
	/// entry point as a function pointer.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
