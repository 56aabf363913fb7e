using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of uicreate: whether the window is modal and which mode to show.
	/// </summary>
	public class UICreateArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public UICreateArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Requires "modal" ("true" or "false") and "uimode" exactly once each, with a value.
		/// Other names are logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_blModal = false;
			m_strUIMode = null;
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnModal = false;
			bool blnUIMode = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "modal":
						switch (CheckedValue(arg, blnModal))
						{
							case "true":
								m_blModal = true;
								break;
							case "false":
								m_blModal = false;
								break;
							default:
								Log.WriteMessage("modal must be true or false");
								throw new ArgumentException();
						}
						blnModal = true;
						break;
					case "uimode":
						m_strUIMode = CheckedValue(arg, blnUIMode);
						blnUIMode = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (!blnModal || !blnUIMode)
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
		/// Whether the main window is shown modally
		/// </summary>
		public bool Modal
		{
			get { return m_blModal; }
		}

		/// <summary>
		/// The mode of the user interface (setup, scan, about, ...)
		/// </summary>
		public String UIMode
		{
			get { return m_strUIMode; }
		}

		#region Private Variables
		private bool m_blModal;
		private String m_strUIMode;
		#endregion
	}
}
