// Stand-in for the Win32 and C-runtime types that Module1 names (windows.h, stdio.h, the CRT's start-up):
// only their sizes matter here, as a decompiler writes native types.
using System.Runtime.InteropServices;

// a GC handle slot (gcroot<String^>): the GCHandle as a pointer
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct hq
{
}

internal struct HWND__
{
}

internal struct _iobuf
{
}

internal struct _GUID
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _s__ThrowInfo
{
}

internal enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized
}
