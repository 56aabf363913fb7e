using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportlogdirectory: the folder the logs are saved to.
	/// </summary>
	public class ReportLogDirectoryArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportLogDirectoryArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Requires exactly one "directory" argument with a non-null value; other names are logged and
		/// ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_strDirectory = null;
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnDirectory = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "directory":
						if (blnDirectory)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						if (arg.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + arg.Name);
							throw new ArgumentException();
						}
						m_strDirectory = arg.Value;
						blnDirectory = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (!blnDirectory)
			{
				Log.WriteMessage("Missing arguments");
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// The value of argument "directory"
		/// </summary>
		public String Directory
		{
			get { return m_strDirectory; }
		}

		#region Private Variables
		private String m_strDirectory;
		#endregion
	}
}
