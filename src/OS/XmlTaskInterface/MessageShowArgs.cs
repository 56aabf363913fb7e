using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Parser for the arguments of messageshow. It exposes none of them: they are checked and not
	/// kept.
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
						blnMessageType = true;
						break;
					case "text":
						if (blnText)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						blnText = true;
						break;
					case "buttons":
						if (blnButtons)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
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
	}
}
