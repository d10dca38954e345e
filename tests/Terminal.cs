using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;

// the key stand-in reads the one terminal of the process: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The tests' terminal: an 80x24 pseudo-terminal on fd 0 and 1 before the Console is first used, so that Mono's
// Console has a window, and the keys that Type writes reach GetAsyncKeyState as a player's would.
internal static unsafe class Terminal
{
	[StructLayout(LayoutKind.Sequential)]
	struct winsize
	{
		public ushort rows, cols, xpixels, ypixels;
	}

	[DllImport("libc.so.6")]
	static extern int openpty(out int master, out int slave, IntPtr name, IntPtr termp, ref winsize size);

	[DllImport("libc.so.6")]
	static extern int dup2(int from, int to);

	[DllImport("libc.so.6")]
	static extern IntPtr read(int fd, byte[] buffer, IntPtr count);

	[DllImport("libc.so.6")]
	static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

	static readonly int master;

	static Terminal()
	{
		// Fields follow struct winsize: rows before columns.
		winsize size = new winsize { rows = 24, cols = 80 };
		openpty(out master, out int slave, IntPtr.Zero, IntPtr.Zero, ref size);
		Environment.SetEnvironmentVariable("TERM", "xterm");
		// The slave becomes stdin and stdout before the Console is first touched.
		dup2(slave, 0);
		dup2(slave, 1);
		// Drains what the game writes; an unread pty fills up and blocks writes to fd 1.
		new Thread(() =>
		{
			byte[] screen = new byte[4096];
			while ((long)read(master, screen, (IntPtr)screen.Length) > 0)
			{
			}
		}) { IsBackground = true }.Start();
		// Mono's console driver starts here, before any key is typed, since it takes what input is waiting when it
		// starts; then the key stand-in turns the terminal's echo and lines off, as in the game
		Console.Clear();
		Module1.GetAsyncKeyState(0);
	}

	/// <summary>
	/// Calling it runs the static constructor before a test uses the console.
	/// </summary>
	internal static void Open()
	{
	}

	internal static void Type(string keys)
	{
		byte[] bytes = Encoding.ASCII.GetBytes(keys);
		write(master, bytes, (IntPtr)bytes.Length);
		// Gives the bytes time to reach the input side before the next step reads keys.
		Thread.Sleep(100);
	}

	/// <summary>
	/// The copy lives in unmanaged memory that only Marshal.FreeHGlobal releases.
	/// </summary>
	internal static sbyte* Ansi(string text)
	{
		return (sbyte*)Marshal.StringToHGlobalAnsi(text);
	}
}
