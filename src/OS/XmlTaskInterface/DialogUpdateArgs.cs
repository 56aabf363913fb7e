using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of dialogupdate: what the open dialog shows next.
	/// </summary>
	public class DialogUpdateArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public DialogUpdateArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Like dialogshow: "buttons", "dialogtype", "messagetimeout", "messagetype" and "text"
		/// must each appear exactly once; only "dialogtype" and "messagetype" must have a value.
		/// Other names are logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_strButtons = null;
			m_strDialogType = null;
			m_strMessageTimeout = null;
			m_strMessageType = null;
			m_strText = null;
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnButtons = false;
			bool blnDialogType = false;
			bool blnMessageTimeout = false;
			bool blnMessageType = false;
			bool blnText = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "buttons":
						if (blnButtons)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						m_strButtons = arg.Value;
						blnButtons = true;
						break;
					case "dialogtype":
						m_strDialogType = CheckedValue(arg, blnDialogType);
						blnDialogType = true;
						break;
					case "messagetimeout":
						if (blnMessageTimeout)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						m_strMessageTimeout = arg.Value;
						blnMessageTimeout = true;
						break;
					case "messagetype":
						m_strMessageType = CheckedValue(arg, blnMessageType);
						blnMessageType = true;
						break;
					case "text":
						if (blnText)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						m_strText = arg.Value;
						blnText = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (!blnButtons || !blnDialogType || !blnMessageTimeout || !blnMessageType || !blnText)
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
		/// The buttons to show (ok, cancel; null or "" for none)
		/// </summary>
		public String Buttons
		{
			get { return m_strButtons; }
		}

		/// <summary>
		/// The type of the dialog being updated
		/// </summary>
		public String DialogType
		{
			get { return m_strDialogType; }
		}

		/// <summary>
		/// The message timeout (in seconds)
		/// </summary>
		public String MessageTimeout
		{
			get { return m_strMessageTimeout; }
		}

		/// <summary>
		/// The type of the message shown
		/// </summary>
		public String MessageType
		{
			get { return m_strMessageType; }
		}

		/// <summary>
		/// The text to show
		/// </summary>
		public String Text
		{
			get { return m_strText; }
		}

		#region Private Variables
		private String m_strButtons;
		private String m_strDialogType;
		private String m_strMessageTimeout;
		private String m_strMessageType;
		private String m_strText;
		#endregion
	}
}
