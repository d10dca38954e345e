// Stand-in for the C++/CLI start-up support that the compiler linked into the module (namespace <CrtImplementationDetails>,
// written `d` by the decompiler): the phases of a module's load, its exceptions, its uninitializer, and the
// start-up members of Module1 that Module1 calls (the load phases, the default domain's initialization, the exit
// lists, the lock handle).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace d
{
	internal class Progress
	{
		internal enum State
		{
			__uninitialized,
			Started,
			Completed
		}
	}

	internal class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message) : base(message)
		{
		}

		internal ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal Exception NestedException;

		internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	// calls the handlers it was given, last added first, when the process exits or the domain unloads
	internal class ModuleUninitializer
	{
		internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly List<EventHandler> handlers = new List<EventHandler>();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.ProcessExit += Uninitialize;
			AppDomain.CurrentDomain.DomainUnload += Uninitialize;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (handlers)
			{
				handlers.Add(handler);
			}
		}

		private void Uninitialize(object source, EventArgs arguments)
		{
			EventHandler[] run;
			lock (handlers)
			{
				run = handlers.ToArray();
				handlers.Clear();
			}
			for (int i = run.Length - 1; i >= 0; i--)
			{
				run[i](source, arguments);
			}
		}
	}

	// the module's load state: the handle that holds the message of the phase under way
	internal struct LanguageSupport
	{
		internal hq handle;
	}

	internal class ThisModule
	{
	}
}

internal partial class Module1
{
	// the default domain's flags
	internal static bool perProcessInitialized;

	internal static bool defaultDomainInitialized;

	internal static bool nativeInitialized;

	internal static bool nativeStartedHere;

	// how many domains have the module loaded
	internal static int domainCount;

	// the per-process exit list: its size, begin and end (encoded)
	internal static uint __exit_list_size;

	internal static unsafe void** __onexitbegin_m;

	internal static unsafe void** __onexitend_m;

	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	internal static __enative_startup_state __native_startup_state;

	// the phases of the module's load, each recorded in its state
	internal static unsafe void LanguageSupportInitialize(d.LanguageSupport* a)
	{
		if (NeedsInitialization())
		{
			firstPhaseState = d.Progress.State.Started;
			InitializeDefaultDomain(a);
			firstPhaseState = d.Progress.State.Completed;
		}
		secondPhaseState = d.Progress.State.Started;
		_initatexit_app_domain();
		secondPhaseState = d.Progress.State.Completed;
		thirdPhaseState = d.Progress.State.Started;
		RegisterFacetTidy();
		thirdPhaseState = d.Progress.State.Completed;
		fourthPhaseState = d.Progress.State.Started;
		RegisterDomainUnload(a);
		fourthPhaseState = d.Progress.State.Completed;
		domainInitialized = 1;
	}

	// the default domain's initialization: its exit list, then the native start-up once a process
	internal static void InitializeDefaultDomainParts()
	{
		_initatexit_m();
		perProcessInitialized = true;
		if (HasNativeInitialization() && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			__native_startup_state = __enative_startup_state.__initialized;
			nativeStartedHere = true;
		}
		nativeInitialized = true;
		defaultDomainInitialized = true;
	}

	// the module has per-process initialization
	internal static bool HasPerProcessInitialization()
	{
		return true;
	}

	// the module has native initialization
	internal static bool HasNativeInitialization()
	{
		return true;
	}

	// the default domain's uninitialization
	internal static unsafe void UninitializeDefaultDomain()
	{
		OnProcessExit(null);
	}

	internal static unsafe int _atexit_m_appdomain(delegate*<void> func)
	{
		fixed (uint* size = &__exit_list_size_app_domain)
		fixed (void*** end = &__onexitend_app_domain)
		fixed (void*** begin = &__onexitbegin_app_domain)
		{
			return _atexit_helper(func, size, end, begin);
		}
	}

	internal static unsafe void _app_exit_callback()
	{
		fixed (void*** begin = &__onexitbegin_app_domain)
		fixed (void*** end = &__onexitend_app_domain)
		{
			RunExitList(begin, end);
		}
		__exit_list_size_app_domain = 0;
	}

	internal static unsafe void _exit_callback()
	{
		fixed (void*** begin = &__onexitbegin_m)
		fixed (void*** end = &__onexitend_m)
		{
			RunExitList(begin, end);
		}
		__exit_list_size = 0;
	}

	// runs an exit list, last registered first, and frees it
	internal static unsafe void RunExitList(void*** begin, void*** end)
	{
		void** first = (void**)DecodePointer(*begin);
		if (first == null)
		{
			return;
		}
		void** last = (void**)DecodePointer(*end);
		*begin = null;
		*end = null;
		while (--last >= first)
		{
			delegate*<void> func = (delegate*<void>)DecodePointer(*last);
			if (func != null)
			{
				func();
			}
		}
		Marshal.FreeHGlobal((IntPtr)first);
	}

	internal static unsafe void LockHandleSetTarget(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal static unsafe object LockHandleGetTarget()
	{
		if (lockHandle == null)
		{
			return null;
		}
		return GCHandle.FromIntPtr((IntPtr)lockHandle).Target;
	}

	internal static unsafe void LockHandleFree()
	{
		if (lockHandle != null)
		{
			GCHandle.FromIntPtr((IntPtr)lockHandle).Free();
			lockHandle = null;
		}
	}
}
