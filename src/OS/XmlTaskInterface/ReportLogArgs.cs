using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportlog: the type of a log and where its text comes from.
	/// </summary>
	public class ReportLogArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportLogArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Requires "logtype" exactly once, with a value. "totalbytes" (an integer, the size of the
		/// text that follows on the data connection; 0 when absent) and "logfilename" (a file to
		/// read the text from; "" when absent) are optional, at most once each, with a value.
		/// Other names are logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_strLogType = null;
			m_lTotalBytes = 0;
			m_strLogFilename = "";
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnLogType = false;
			bool blnTotalBytes = false;
			bool blnLogFilename = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "logtype":
						m_strLogType = CheckedValue(arg, blnLogType);
						blnLogType = true;
						break;
					// Convert.ToInt64 throws FormatException or OverflowException on bad text.
					case "totalbytes":
						m_lTotalBytes = Convert.ToInt64(CheckedValue(arg, blnTotalBytes));
						blnTotalBytes = true;
						break;
					case "logfilename":
						m_strLogFilename = CheckedValue(arg, blnLogFilename);
						blnLogFilename = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (!blnLogType)
			{
				Log.WriteMessage("Missing arguments");
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Returns the value of a_argument; logs and throws ArgumentException when the argument
		/// was already seen (a_blSeen) or has no value.
		/// </summary>
		private static String CheckedValue(Argument a_argument, bool a_blSeen)
		{
			if (a_blSeen)
			{
				Log.WriteMessage("Argument repeated: " + a_argument.Name);
				throw new ArgumentException();
			}
			if (a_argument.Value == null)
			{
				Log.WriteMessage("Missing argument value: " + a_argument.Name);
				throw new ArgumentException();
			}
			return a_argument.Value;
		}

		/// <summary>
		/// The type of the log (a value of setting logtype)
		/// </summary>
		public String LogType
		{
			get { return m_strLogType; }
		}

		/// <summary>
		/// Number of bytes of log text that follow on the data connection (0: none)
		/// </summary>
		public long TotalBytes
		{
			get { return m_lTotalBytes; }
		}

		/// <summary>
		/// The file holding the log text ("": none)
		/// </summary>
		public String LogFilename
		{
			get { return m_strLogFilename; }
		}

		#region Private Variables
		private String m_strLogType;
		private long m_lTotalBytes;
		private String m_strLogFilename;
		#endregion
	}
}
