using System;
using System.Runtime.InteropServices;

namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// Summary description for OSThread.
	/// </summary>
	public class OsThread
	{
		/// <summary>
		/// Windows System Call to get the current process pid
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		private static extern uint GetCurrentProcessId();

		/// <summary>
		/// Windows System Call to get the current thread id
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		private static extern uint GetCurrentThreadId();

		/// <summary>
		/// Linux System Call to get the current process pid
		/// </summary>
		[DllImport ("libc", SetLastError=true)]
		private static extern int getpid ();

		/// <summary>
		/// Linux System Call to get the current thread id
		/// </summary>
		[DllImport ("libc", SetLastError=true)]
		private static extern int syscall (int number);

		/// <summary>
		/// Define any Linux System Call identifiers here
		/// </summary>
		[Flags]
		private enum SysCallOption : int
		{
			// Defined in File: /usr/include/bits/syscall.h by value: SYS_gettid (i386, and x86_64 below)
			SYS_gettid	= 224,
			SYS_gettid_x64	= 186,
		}

		/// <summary>
		/// Retrieves the current process id
		/// </summary>
		/// <returns>an integer process pid</returns>
		public static int GetProcessId()
		{
			// OsCfg.IsWindows selects the Windows call; elsewhere the libc call is used.
			if (OsCfg.IsWindows())
				return (int)GetCurrentProcessId();
			else
				return getpid();
		}

		/// <summary>
		/// Retrieves the current thread id
		/// </summary>
		/// <returns>an integer thread id</returns>
		public static int GetThreadId()
		{
			// On non-Windows systems the thread id comes from the gettid system call by number,
			// as given in SysCallOption for the running process's architecture.
			if (OsCfg.IsWindows())
				return (int)GetCurrentThreadId();
			else
				return syscall((int)(RuntimeInformation.ProcessArchitecture == Architecture.X64 ? SysCallOption.SYS_gettid_x64 : SysCallOption.SYS_gettid));
		}
	}
}
