using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportimage: the size of the image that follows on the data
	/// connection, and its blank image content.
	/// </summary>
	public class ReportImageArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportImageArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Requires "totalbytes" and "blankimagecontent" exactly once each, with an integer value.
		/// Other names are logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_lTotalBytes = 0;
			m_iBlankImageContent = 0;
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnTotalBytes = false;
			bool blnBlankImageContent = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					// Convert throws FormatException or OverflowException on bad text.
					case "totalbytes":
						m_lTotalBytes = Convert.ToInt64(CheckedValue(arg, blnTotalBytes));
						blnTotalBytes = true;
						break;
					case "blankimagecontent":
						m_iBlankImageContent = Convert.ToInt32(CheckedValue(arg, blnBlankImageContent));
						blnBlankImageContent = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (!blnTotalBytes || !blnBlankImageContent)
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
		/// Number of image bytes that follow on the data connection (0: no image)
		/// </summary>
		public long TotalBytes
		{
			get { return m_lTotalBytes; }
		}

		/// <summary>
		/// The blank image content the driver measured for this image
		/// </summary>
		public int BlankImageContent
		{
			get { return m_iBlankImageContent; }
		}

		#region Private Variables
		private long m_lTotalBytes;
		private int m_iBlankImageContent;
		#endregion
	}
}
