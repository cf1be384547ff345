/*
 * Combines module startup and shutdown bookkeeping with LZ-style compression and decompression
 * routines (the fastlz_ functions). A GCHandle stored in the first four bytes of a caller's buffer
 * holds the current failure message. The load path rewrites that message before each stage and
 * reads it back when the stage throws. A lock object is created on demand and reference-counted
 * through __native_startup_lock__ref. The exit tables are 128-byte unmanaged blocks whose begin
 * pointer is kept encoded. data_compress always uses level 2, while data_decompress reads the
 * level from the top three bits of the first input byte and yields 0 for malformed or oversize
 * input.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;

internal partial class Module1
{
	/// <summary>
	/// Once-only gate for the app-domain exit event: _app_exit_callback_appdomain swaps it from 0
	/// to 1 and proceeds only on that first swap, and _unlock_std_files sets it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int hostMPThreadsLock;

	[FixedAddressValueType]
	internal static Progress.State cs_memmap;

	[FixedAddressValueType]
	internal static bool fIgnoringLock;

	[FixedAddressValueType]
	internal static Progress.State cs_process;

	/// <summary>
	/// Must be nonzero for _app_exit_callback_appdomain to do any work; _lockterm sets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int __native_startup_lock;

	[FixedAddressValueType]
	internal static Progress.State _Mtx_storage_locale;

	[FixedAddressValueType]
	internal static Progress.State _gSyslogMutex;

	/// <summary>
	/// Capacity recorded for the app-domain exit table, set to 32 by _initatexit_app_domain for its
	/// 128-byte block.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit table, in the encoded form returned by _encode_pointer; right
	/// after allocation it equals __onexitend_app_domain, meaning the table is empty.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// Raw handle value of the startup lock; _decode_onexit_exception turns it back into a boxed
	/// GCHandle, or returns null when this is null.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* __atexit_lock_handle;

	/// <summary>
	/// Count of holders of the startup lock: __native_startup_lock_create adds one,
	/// __native_startup_lock_destroy and _cleanup each remove one, and reaching 0 frees the lock.
	/// </summary>
	[FixedAddressValueType]
	internal static int __native_startup_lock__ref;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	[DllImport("msvcr100.dll", EntryPoint = "_amsg_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int reason);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint dwMilliseconds);

	[DllImport("msvcr100.dll", EntryPoint = "??4istream_withassign@std@@QAAAV01@PAVstreambuf@1@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string exceptionMessage, Exception InnerException);

	[DllImport("msvcr100.dll", EntryPoint = "??4istream_withassign@std@@QAEAAV01@PAVstreambuf@1@@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string exceptionMessage);

	[DllImport("msvcr100.dll", EntryPoint = "??_Fosc_2@std@@YAXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void AbortModuleLoad();

	[DllImport("msvcr100.dll", EntryPoint = "?add_handler@TempMgr_Initializer@std@@YGXP6AXPAVIMemFile@@@Z@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedModuleLoadException(Exception innerException, Exception beforeInnerException);

	[DllImport("msvcr100.dll", EntryPoint = "??_F__non_rtti_object@std@@QAEXXZ", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterModuleUninitializer(EventHandler handler);

	[DllImport("msvcr100.dll", EntryPoint = "??_G__non_rtti_object@std@@UAEXI@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();

	[DllImport("msvcr100.dll", EntryPoint = "__encode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encode_pointer(void* ptr);

	[DllImport("msvcr100.dll", EntryPoint = "__decode_pointer", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _decode_pointer(void* ptr);

	[DllImport("msvcr100.dll", EntryPoint = "__encoded_null", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();

	[DllImport("msvcr100.dll", EntryPoint = "_FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* param0);

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __isapp_dispatch()
	{
		return __native_dllmain_reason != uint.MaxValue;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __isapp_cctor()
	{
		return __native_dllmain_reason == 1;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __isapp_dtor()
	{
		return __native_dllmain_reason == 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __isvcclrit_dispatch()
	{
		return __native_vcclrit_reason != uint.MaxValue;
	}

	/// <summary>
	/// False only when the DLL-main reason is 0 or 1 and the vcclrit reason is uint.MaxValue; for
	/// example reason 1 with vcclrit MaxValue gives false, while reason 2 gives true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __isdispatch()
	{
		return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || (__native_dllmain_reason != 1 && __native_dllmain_reason != 0);
	}

	internal static unsafe int __native_cctor___experimental(void* cookie)
	{
		GC.KeepAlive(2147483647);
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool _initialize_onexit_mgr()
	{
		// True when per-process initialization exists but has not run, or when native
		// initialization exists, has not run and the startup state is still uninitialized.
		return _has_per_process_init() && !fInitializedPerProcess || _has_native_init() && !fInitializedNative && __native_startup_state == __enative_startup_state.__uninitialized;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool _app_exit_callback_m()
	{
		return fPerAppDomain;
	}

	/// <summary>
	/// Each of these reset helpers writes a single static field back to its starting value with a
	/// plain store rather than an Interlocked call.
	/// </summary>
	internal static void _lockterm()
	{
		__native_startup_lock = 0;
	}

	internal static void _unlock_std_files()
	{
		hostMPThreadsLock = 0;
	}

	internal static void _Mtx_delete_lazy()
	{
		fIgnoringLock = false;
	}

	internal static void _Mtx_delete_lz_locale()
	{
		_Mtx_storage_locale = Progress.State.NotStarted;
	}

	internal static void _Mtx_delete_lz()
	{
		cs_process = Progress.State.NotStarted;
	}

	internal static void _lock_locale_mutex()
	{
		_gSyslogMutex = Progress.State.NotStarted;
	}

	internal static void _lock_locale_mutex_1()
	{
		cs_memmap = Progress.State.NotStarted;
	}

	internal static unsafe void _initialize_onexit_table(LanguageSupport* t)
	{
		// The message is stored first so that, if default-domain initialization throws, the report
		// built from _decode_onexit_state names this stage.
		_NMSG_WRITE((GcRootString*)t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		_initialize_default_domain();
	}

	[DebuggerStepThrough]
	internal static unsafe void _register_onexit_m_event_handlers(LanguageSupport* t)
	{
		// The message recorded here is the one reported if registering the unload handler fails.
		_NMSG_WRITE((GcRootString*)t, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(_app_exit_callback_appdomain);
	}

	internal static void _uninitialize_app_domain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Tears down in a fixed order: runs the exit callbacks and clears the per-process flag. It
	/// calls _cexit and resets the native startup state only if the native CRT was brought up, then
	/// clears the native flag. Always returns 0.
	/// </summary>
	internal static unsafe int _onexit_m_appdomain(void* cookie)
	{
		_exit_callback();
		fInitializedPerProcess = false;
		if (fInitializedNativeCRT)
		{
			_cexit();
			__native_startup_state = __enative_startup_state.__uninitialized;
			fInitializedNativeCRT = false;
		}
		fInitializedNative = false;
		return 0;
	}

	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void _app_exit_callback_appdomain(object source, EventArgs arguments)
	{
		// The Exchange lets exactly one caller through even if the unload event fires more than
		// once or on several threads.
		if (__native_startup_lock != 0 && Interlocked.Exchange(ref hostMPThreadsLock, 1) == 0)
		{
			// The decrement result is captured before the callbacks run, so only the caller that
			// brings _onexit_m_appdomain_lock to 0 also runs _dllonexit_m_appdomain afterwards.
			bool flag = Interlocked.Decrement(ref _onexit_m_appdomain_lock) == 0;
			_app_exit_callback();
			if (flag)
			{
				_dllonexit_m_appdomain();
			}
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void _handle_onexit_m_event_exception(LanguageSupport* t, Exception innerException)
	{
		try
		{
			// Undoes the increment made in _NMSG_WRITE(LanguageSupport*); if this cleanup itself
			// throws, the load failure and the cleanup failure are passed on together.
			bool flag = Interlocked.Decrement(ref _onexit_m_appdomain_lock) == 0;
			_uninitialize_app_domain();
			if (flag)
			{
				_dllonexit_m_appdomain();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
	}

	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void _NMSG_WRITE(LanguageSupport* t)
	{
		// Records whether the counter increment happened, so the catch undoes it only in that
		// case.
		bool pExceptObject = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// This general message stays in the slot until a later stage overwrites it.
			_NMSG_WRITE((GcRootString*)t, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The increment and the flag assignment sit in the finally block of an empty try
			// inside a constrained region, so a thread abort cannot land between them and leave
			// the counter and the flag out of step.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref _onexit_m_appdomain_lock);
				pExceptObject = true;
			}
			_initialize_language_support(t);
		}
		catch (Exception ex)
		{
			if (pExceptObject)
			{
				_handle_onexit_m_event_exception(t, ex);
			}
			// Rethrows as a module load failure carrying whatever message the slot held when the
			// exception happened.
			ThrowModuleLoadException(_decode_onexit_state((GcRootString*)t), ex);
		}
	}

	/// <summary>
	/// Must run before any _NMSG_WRITE or _decode_onexit_state on the same buffer, since those read
	/// the handle it writes; _destruct_onexit_m releases it.
	/// </summary>
	internal static unsafe LanguageSupport* _construct_onexit_m(LanguageSupport* t)
	{
		_encode_onexit_state((GcRootString*)t);
		return t;
	}

	internal static unsafe void _destruct_onexit_m(LanguageSupport* t)
	{
		_free_onexit_state((GcRootString*)t);
	}

	[DebuggerStepThrough]
	internal static unsafe GcRootString* _encode_onexit_state(GcRootString* t)
	{
		// The handle starts with a null target and is stored as a 32-bit int in the first four
		// bytes of t.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)t = (int)intPtr;
		return t;
	}

	[DebuggerStepThrough]
	internal static unsafe void _free_onexit_state(GcRootString* t)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(int*)t);
		// After the handle is freed and the slot zeroed, the buffer must be re-encoded before the
		// GcRootString helpers read it again.
		gchandle.Free();
		*(int*)t = 0;
	}

	[DebuggerStepThrough]
	internal static unsafe GcRootString* _NMSG_WRITE(GcRootString* t, string msg)
	{
		// Replaces the target of the existing handle without allocating a new one, so repeated
		// writes keep a single handle alive.
		GCHandle gchandle = (GCHandle)new IntPtr(*(int*)t);
		gchandle.Target = msg;
		return t;
	}

	internal static unsafe string _decode_onexit_state(GcRootString* t)
	{
		GCHandle gchandle = (GCHandle)new IntPtr(*(int*)t);
		// Returns null if no message was written since the handle was created.
		return (string)gchandle.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType _decode_onexit_exception()
	{
		ValueType result;
		// A null raw handle means no lock object has been registered, and null is returned instead
		// of a GCHandle.
		if (__atexit_lock_handle != null)
		{
			IntPtr value = new IntPtr(__atexit_lock_handle);
			result = GCHandle.FromIntPtr(value);
		}
		else
		{
			result = null;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static unsafe void _encode_onexit_exception(object value)
	{
		__atexit_lock_handle = null;
		__encode_onexit_m_table(value);
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool native_startup_mutex_is_valid()
	{
		return _decode_onexit_msg() != null;
	}

	[DebuggerStepThrough]
	internal static unsafe void __native_startup_lock_create()
	{
		// The lock object is created only when none is valid, and the count is reset to 0 at that
		// point, so the first call leaves the count at 1 and later calls only add to it.
		if (!native_startup_mutex_is_valid())
		{
			object value = new object();
			__atexit_lock_handle = null;
			__encode_onexit_m_table(value);
			__native_startup_lock__ref = 0;
		}
		__native_startup_lock__ref++;
	}

	[DebuggerStepThrough]
	internal static void __native_startup_lock_destroy()
	{
		__native_startup_lock__ref--;
		if (__native_startup_lock__ref == 0)
		{
			__native_startup_lock_free();
		}
	}

	[DebuggerStepThrough]
	internal static void __native_startup_lock_try_enter()
	{
		// Unlike __native_startup_lock_enter, this skips the validity check and passes the lock
		// object straight to Monitor.Enter.
		Monitor.Enter(_decode_onexit_msg());
	}

	[DebuggerStepThrough]
	internal static void __native_startup_lock_exit()
	{
		Monitor.Exit(_decode_onexit_msg());
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __native_startup_lock_enter()
	{
		bool result = false;
		// Returns false without locking when no lock object exists; a true result needs a matching
		// __native_startup_lock_leave.
		if (native_startup_mutex_is_valid())
		{
			Monitor.Enter(_decode_onexit_msg());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __native_startup_lock_leave()
	{
		bool result = false;
		if (native_startup_mutex_is_valid())
		{
			Monitor.Exit(_decode_onexit_msg());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool _ensure_init()
	{
		// Every call adds one to __native_startup_lock__ref, so each call needs a matching
		// _cleanup or __native_startup_lock_destroy.
		__native_startup_lock_create();
		return native_startup_mutex_is_valid();
	}

	[DebuggerStepThrough]
	internal static void _cleanup()
	{
		__native_startup_lock__ref--;
		if (__native_startup_lock__ref == 0)
		{
			__native_startup_lock_free();
		}
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (_ensure_init() == flag)
		{
			// Allocates a 128-byte exit table whose begin and end both point at its start, so the
			// table starts empty, and records 32 as its capacity. Returns 1 on success, or 0 if
			// _ensure_init found no valid lock.
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (_ensure_init() == flag)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32;
		}
		// Returns 1 even when _ensure_init fails and no table was allocated.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle __decode_module_handle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> __decode_method_ptr(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = __decode_module_handle();
		// The pointer's numeric value is treated as a metadata token, resolved against the module
		// that holds ThisModule, and converted to that method's native entry point.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Always compresses at level 2 and writes the byte count through compres_len;
	/// fastlz_decompress expects a level-2 stream to have 1 in the top three bits of its first
	/// byte.
	/// </summary>
	internal static unsafe void data_compress(byte* source_data_ptr, uint suorce_len, byte* compres_data_ptr, uint* compres_len)
	{
		*(int*)compres_len = fastlz_compress_level(2, (void*)source_data_ptr, (int)suorce_len, (void*)compres_data_ptr);
	}

	/// <summary>
	/// Writes the number of bytes produced into compres_len. The count is 0 when the input is
	/// empty, has an unknown level, is malformed or would need more than maxout bytes.
	/// </summary>
	internal static unsafe void data_decompress(byte* source_data_ptr, uint suorce_len, byte* compres_data_ptr, uint* compres_len, int maxout)
	{
		*(int*)compres_len = fastlz_decompress((void*)source_data_ptr, (int)suorce_len, (void*)compres_data_ptr, maxout);
	}

	/// <summary>
	/// Decodes a sequence of instructions, each starting with a control byte. A byte below 32
	/// announces a literal run of ctrl+1 bytes. Otherwise the top three bits give a match length
	/// and the low five bits the high part of a back-reference distance. Returns the number of
	/// bytes written, or 0 on any bounds failure.
	/// </summary>
	private static unsafe int level1_decompress(void* input, int length, void* output, int maxout)
	{
		byte* ip = (byte*)input;
		byte* ipLimit = ip + length;
		byte* op = (byte*)output;
		byte* opLimit = op + maxout;
		// The top three bits of the first byte hold the level marker, so they are masked off and
		// the first instruction is always a literal run.
		uint ctrl = (uint)(*ip & 31);
		ip++;
		bool loop = true;
		do
		{
			byte* reference = op;
			uint len = ctrl >> 5;
			uint ofs = (ctrl & 31U) << 8;
			if (ctrl >= 32U)
			{
				// Match lengths count from 3: a top field of 1 to 6 gives len 0 to 5, copying 3 to
				// 8 bytes, and a field of 7 gives len 6 plus one extra length byte.
				len -= 1U;
				reference -= ofs;
				if (len == 6U)
				{
					if (ip >= ipLimit)
					{
						return 0;
					}
					len += *ip++;
				}
				if (ip >= ipLimit)
				{
					return 0;
				}
				// Example: ctrl 0x45 followed by 0x10 gives len 1 and ofs 1280, so reference
				// becomes op minus 1296. After the later decrement, the copy starts 1297 bytes
				// back and writes 4 bytes.
				reference -= *ip++;
				if (op + len + 3 > opLimit)
				{
					return 0;
				}
				// Rejects a back-reference whose copy would start before the output buffer.
				if (reference - 1 < output)
				{
					return 0;
				}
				// The next control byte is fetched before the copy; if input is exhausted, this
				// match is the last instruction.
				if (ip < ipLimit)
				{
					ctrl = *ip++;
				}
				else
				{
					loop = false;
				}
				// A zero distance means repeating the byte just written len+3 times, one byte at a
				// time.
				if (reference == op)
				{
					byte value = reference[-1];
					*op++ = value;
					*op++ = value;
					*op++ = value;
					for (; len != 0U; len--)
					{
						*op++ = value;
					}
				}
				else
				{
					reference--;
					*op++ = *reference++;
					*op++ = *reference++;
					*op++ = *reference++;
					// An odd remaining length copies one extra byte so the rest can move in 16-bit
					// units. For example, len 9 becomes 3 bytes, then 1 byte, then 4 halfwords, 12
					// bytes in all.
					if ((len & 1U) != 0U)
					{
						*op++ = *reference++;
						len--;
					}
					ushort* target = (ushort*)op;
					op += len;
					ushort* source = (ushort*)reference;
					// Copies four halfwords per pass while more than four remain, then finishes
					// the remainder one halfword at a time.
					for (len >>= 1; len > 4U; len -= 4U)
					{
						*target++ = *source++;
						*target++ = *source++;
						*target++ = *source++;
						*target++ = *source++;
					}
					for (; len != 0U; len--)
					{
						*target++ = *source++;
					}
				}
			}
			else
			{
				ctrl += 1U;
				// Both limits are checked for the whole run before any byte is copied.
				if (op + ctrl > opLimit)
				{
					return 0;
				}
				if (ip + ctrl > ipLimit)
				{
					return 0;
				}
				*op++ = *ip++;
				for (ctrl--; ctrl != 0U; ctrl--)
				{
					*op++ = *ip++;
				}
				// Decoding ends after whichever literal run or match consumes the last input byte.
				loop = ip < ipLimit;
				if (loop)
				{
					ctrl = *ip++;
				}
			}
		}
		while (loop);
		return (int)(op - (byte*)output);
	}

	/// <summary>
	/// Uses the same instruction format as level1_decompress with two extensions. Long matches add
	/// length bytes for as long as they read 255. A distance byte of 255 under the largest high
	/// part is followed by a 16-bit big-endian distance.
	/// </summary>
	private static unsafe int level2_decompress(void* input, int length, void* output, int maxout)
	{
		byte* ip = (byte*)input;
		byte* ipLimit = ip + length;
		byte* op = (byte*)output;
		byte* opLimit = op + maxout;
		uint ctrl = (uint)(*ip & 31);
		ip++;
		bool loop = true;
		do
		{
			byte* reference = op;
			uint len = ctrl >> 5;
			uint ofs = (ctrl & 31U) << 8;
			if (ctrl >= 32U)
			{
				len -= 1U;
				reference -= ofs;
				byte code;
				if (len == 6U)
				{
					do
					{
						if (ip >= ipLimit)
						{
							return 0;
						}
						code = *ip++;
						// Example: a top field of 7 followed by bytes 255 and 10 gives len
						// 6+255+10 = 271, which copies 274 bytes.
						len += code;
					}
					while (code == 255);
				}
				if (ip >= ipLimit)
				{
					return 0;
				}
				code = *ip++;
				reference -= code;
				// 7936 is 31 shifted left by 8, so this case is a low distance byte of 255
				// combined with the largest high part.
				if (code == 255 && ofs == 7936U)
				{
					if (ip + 2 > ipLimit)
					{
						return 0;
					}
					ofs = (uint)(*ip++) << 8;
					ofs += *ip++;
					// Example: the bytes 0x01 0x00 give ofs 256, so reference is op minus 8447 and
					// the copy starts 8448 bytes back.
					reference = op - ofs - 8191;
				}
				if (op + len + 3 > opLimit)
				{
					return 0;
				}
				if (reference - 1 < output)
				{
					return 0;
				}
				if (ip < ipLimit)
				{
					ctrl = *ip++;
				}
				else
				{
					loop = false;
				}
				if (reference == op)
				{
					byte value = reference[-1];
					*op++ = value;
					*op++ = value;
					*op++ = value;
					for (; len != 0U; len--)
					{
						*op++ = value;
					}
				}
				else
				{
					reference--;
					*op++ = *reference++;
					*op++ = *reference++;
					*op++ = *reference++;
					if ((len & 1U) != 0U)
					{
						*op++ = *reference++;
						len--;
					}
					ushort* target = (ushort*)op;
					op += len;
					ushort* source = (ushort*)reference;
					for (len >>= 1; len > 4U; len -= 4U)
					{
						*target++ = *source++;
						*target++ = *source++;
						*target++ = *source++;
						*target++ = *source++;
					}
					for (; len != 0U; len--)
					{
						*target++ = *source++;
					}
				}
			}
			else
			{
				ctrl += 1U;
				if (op + ctrl > opLimit)
				{
					return 0;
				}
				if (ip + ctrl > ipLimit)
				{
					return 0;
				}
				*op++ = *ip++;
				for (ctrl--; ctrl != 0U; ctrl--)
				{
					*op++ = *ip++;
				}
				loop = ip < ipLimit;
				if (loop)
				{
					ctrl = *ip++;
				}
			}
		}
		while (loop);
		return (int)(op - (byte*)output);
	}

	internal static unsafe int fastlz_compress(void* input, int length, void* output)
	{
		int result;
		// Inputs shorter than 65536 bytes use level 1, and longer ones level 2.
		if (length < 65536)
		{
			result = level1_compress(input, length, output);
		}
		else
		{
			result = level2_compress(input, length, output);
		}
		return result;
	}

	internal static unsafe int fastlz_decompress(void* input, int length, void* output, int maxout)
	{
		if (length <= 0)
		{
			return 0;
		}
		// Reads the level from the top three bits of the first byte: 0x1F gives level 1, 0x20
		// gives level 2, and anything from 0x40 upward returns 0.
		int num = (int)(*(byte*)input >> 5) + 1;
		int result;
		if (num == 1)
		{
			result = level1_decompress(input, length, output, maxout);
		}
		else if (num == 2)
		{
			result = level2_decompress(input, length, output, maxout);
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static unsafe int fastlz_compress_level(int level, void* input, int length, void* output)
	{
		int result;
		if (level == 1)
		{
			result = level1_compress(input, length, output);
		}
		else if (level == 2)
		{
			result = level2_compress(input, length, output);
		}
		else
		{
			// Any level other than 1 or 2 returns 0 without touching the output.
			result = 0;
		}
		return result;
	}

	private static unsafe void byteswap(byte* p_src, byte* p_dst, uint len)
	{
		// Copies len bytes from p_src to p_dst in the same order; because the test uses the value
		// before the decrement, a len of 0 copies nothing.
		while (true)
		{
			uint num = len;
			len = num - 1U;
			if (num == 0U)
			{
				break;
			}
			*p_dst = *p_src;
			p_dst++;
			p_src++;
		}
	}
}
