using System;
using System.Collections;

using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
/// <summary>
/// Class to hold the arguments for one instance of dialog.show
/// </summary>
	public class DialogShowArgs
	{
		/// <summary>
		/// One complete constructor (no defaults)
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs that defines one instance of dialog.show</param>
		public DialogShowArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Every argument (buttons, dialogtype, messagetimeout, messagetype, text) must appear
		/// exactly once, in any order; a repeat or any absent name throws ArgumentException after
		/// logging.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			// Properties are cleared before the null check so a rejected list leaves no values
			// from an earlier parse.
			MessageTimeout = null;
			DialogType = null;
			Text = null;
			Buttons = null;
			MessageType = null;
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: " + "a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnMessageTimeout = false;
			bool blnMessageType = false;
			bool blnText = false;
			bool blnButtons = false;
			bool blnDialogType = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					// buttons, messagetimeout and text accept a null value; only dialogtype and
					// messagetype reject null.
					case "buttons":
						if (blnButtons == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						Buttons = arg.Value;
						blnButtons = true;
						break;
					case "dialogtype":
						if (blnDialogType == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						if (arg.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + arg.Name);
							throw new ArgumentException();
						}

						DialogType = arg.Value;
						blnDialogType = true;
						break;
					case "messagetimeout":
						if (blnMessageTimeout == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						MessageTimeout = arg.Value;
						blnMessageTimeout = true;
						break;
					case "messagetype":
						if (blnMessageType == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						if (arg.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + arg.Name);
							throw new ArgumentException();
						}

						MessageType = arg.Value;
						blnMessageType = true;
						break;
					case "text":
						if (blnText == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						Text = arg.Value;
						blnText = true;
						break;
					// Unknown names are logged at debug level and skipped rather than rejected.
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			// Presence is checked only after the loop, so a list that is empty or holds only
			// unknown names fails here.
			if ((blnMessageTimeout == false) ||
				(blnMessageType == false) ||
				(blnText == false) ||
					(blnButtons == false) ||
					(blnDialogType == false)
				)
			{
				Log.WriteMessage("Missing arguments");
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Associated message timeout value (in seconds)
		/// </summary>
		public string MessageTimeout
		{
			get { return (m_strMessageTimeout); }
			set { m_strMessageTimeout = value; }
		}

		/// <summary>
		/// Associated message type value
		/// </summary>
		public string MessageType
		{
			get { return (m_strMessageType); }
			set { m_strMessageType = value; }
		}

		/// <summary>
		/// Associated text to display for this instance of dialog.show
		/// </summary>
		public string Text
		{
			get { return (m_strText); }
			set { m_strText = value; }
		}

		/// <summary>
		/// Associated buttons to display for this instance of dialog.show
		/// </summary>
		public string Buttons
		{
			get { return (m_strButtons); }
			set { m_strButtons = value; }
		}

		/// <summary>
		/// Associated dialog type for this instance of dialog.show
		/// </summary>
		public string DialogType
		{
			get { return (m_strDialogType); }
			set { m_strDialogType = value; }
		}

		#region Private Variables
		private String m_strMessageTimeout;
		private String m_strMessageType;
		private String m_strText;
		private String m_strButtons;
		private String m_strDialogType;
		#endregion
	}
}
