using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Parser for the arguments of messageshow: the message the driver asks the UI to show.
	/// </summary>
	public class MessageShowArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public MessageShowArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// "messagetype" (with a value), "text" and "buttons" must each appear exactly once;
		/// "messagetimeout" may appear once. Only "messagetype" must have a value. Other names are
		/// logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnMessageType = false;
			bool blnText = false;
			bool blnButtons = false;
			bool blnMessageTimeout = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "messagetype":
						if (blnMessageType)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						if (arg.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + arg.Name);
							throw new ArgumentException();
						}
						m_strMessageType = arg.Value;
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
					case "buttons":
						if (blnButtons)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						m_strButtons = arg.Value;
						blnButtons = true;
						break;
					case "messagetimeout":
						if (blnMessageTimeout)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						blnMessageTimeout = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (!blnMessageType || !blnText || !blnButtons)
			{
				Log.WriteMessage("Missing arguments");
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// The value of argument "messagetype": the kind of message, the key of its messageclear
		/// </summary>
		public String MessageType
		{
			get { return m_strMessageType; }
		}

		/// <summary>
		/// The value of argument "text": the message
		/// </summary>
		public String Text
		{
			get { return m_strText; }
		}

		/// <summary>
		/// The value of argument "buttons": ok, okcancel, yesno, yesnocancel, retrycancel or
		/// abortretryignore
		/// </summary>
		public String Buttons
		{
			get { return m_strButtons; }
		}

		#region Private Variables
		private String m_strMessageType;
		private String m_strText;
		private String m_strButtons;
		#endregion
	}
}
