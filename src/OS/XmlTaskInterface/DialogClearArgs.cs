using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of dialogclear: the type of the dialog to close.
	/// </summary>
	public class DialogClearArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public DialogClearArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Requires exactly one "dialogtype" argument with a non-null value; other names are logged and
		/// ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_strDialogType = null;
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnDialogType = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "dialogtype":
						if (blnDialogType)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}
						if (arg.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + arg.Name);
							throw new ArgumentException();
						}
						m_strDialogType = arg.Value;
						blnDialogType = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (!blnDialogType)
			{
				Log.WriteMessage("Missing arguments");
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// The value of argument "dialogtype"
		/// </summary>
		public String DialogType
		{
			get { return m_strDialogType; }
		}

		#region Private Variables
		private String m_strDialogType;
		#endregion
	}
}
