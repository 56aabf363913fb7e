using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Velneto.LorsaTix.OS.Logging
{
	/// <summary>
	/// The process log. Nothing is written until Setup names a file. Each line carries the time,
	/// the thread and the class that wrote it.
	/// </summary>
	public static class Log
	{
		#region public methods

		/// <summary>
		/// Starts logging to a file
		/// </summary>
		/// <param name="a_strPath">the log file</param>
		/// <param name="a_blOverwrite">true to start the file anew, false to append to it</param>
		/// <param name="a_arraylistFilter">full class names (or their beginnings) whose messages are kept; null or empty keeps all</param>
		/// <param name="a_blDebug">true to write debug messages too</param>
		/// <param name="a_blFlush">true to flush the file after each message</param>
		public static void Setup(string a_strPath, bool a_blOverwrite, ArrayList a_arraylistFilter, bool a_blDebug, bool a_blFlush)
		{
			lock (ms_objectLock)
			{
				if (ms_streamwriter != null)
				{
					ms_streamwriter.Close();
					ms_streamwriter = null;
				}
				try
				{
					string strDirectory = Path.GetDirectoryName(Path.GetFullPath(a_strPath));
					Directory.CreateDirectory(strDirectory);
					ms_streamwriter = new StreamWriter(a_strPath, !a_blOverwrite);
				}
				catch (Exception)
				{
					// A log that cannot be opened leaves logging off; the program goes on.
					ms_streamwriter = null;
					return;
				}
				ms_arraylistFilter = (a_arraylistFilter == null) ? new ArrayList() : new ArrayList(a_arraylistFilter);
				ms_blDebug = a_blDebug;
				ms_blFlush = a_blFlush;
			}
		}

		/// <summary>
		/// Writes a message
		/// </summary>
		/// <param name="a_strMessage">the message</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteMessage(string a_strMessage)
		{
			Write(a_strMessage, false);
		}

		/// <summary>
		/// Writes a message only when debug messages are on
		/// </summary>
		/// <param name="a_strMessage">the message</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteDebugMessage(string a_strMessage)
		{
			Write(a_strMessage, true);
		}
		#endregion public methods

		#region private methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Write(string a_strMessage, bool a_blDebug)
		{
			if ((ms_streamwriter == null) || (a_blDebug && !ms_blDebug))
			{
				return;
			}
			// The caller is two frames up: the caller's call of WriteMessage or WriteDebugMessage.
			Type typeCaller = new StackFrame(2, false).GetMethod().DeclaringType;
			string strCaller = (typeCaller == null) ? "" : typeCaller.FullName;
			lock (ms_objectLock)
			{
				if (ms_streamwriter == null)
				{
					return;
				}
				if (ms_arraylistFilter.Count != 0)
				{
					bool blKeep = false;
					foreach (string strFilter in ms_arraylistFilter)
					{
						if (strCaller.StartsWith(strFilter, StringComparison.Ordinal))
						{
							blKeep = true;
							break;
						}
					}
					if (!blKeep)
					{
						return;
					}
				}
				ms_streamwriter.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" +
					System.Threading.Thread.CurrentThread.ManagedThreadId + "] " +
					(a_blDebug ? "DEBUG " : "") + strCaller + ": " + a_strMessage);
				if (ms_blFlush)
				{
					ms_streamwriter.Flush();
				}
			}
		}
		#endregion private methods

		#region private data
		private static readonly object ms_objectLock = new object();
		private static StreamWriter ms_streamwriter;
		private static ArrayList ms_arraylistFilter = new ArrayList();
		private static bool ms_blDebug;
		private static bool ms_blFlush;
		#endregion private data
	}
}
