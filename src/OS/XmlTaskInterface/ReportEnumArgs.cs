using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportenum: one enumerated setting and its options.
	/// </summary>
	public class ReportEnumArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportEnumArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Requires exactly one "id" with a value. Options come in groups of "value" and "text",
		/// in either order, each with a value; an option is stored as soon as both are seen. A
		/// repeat before the option is complete, or an option left incomplete at the end,
		/// throws. No option is required. Other names are logged and ignored. Each option takes the
		/// id, which may come after the options.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_enumitem = new EnumItem();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnID = false;
			bool blnValue = false;
			bool blnText = false;
			ValueItem valueitem = new ValueItem();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "id":
						m_enumitem.ID = CheckedValue(arg, blnID);
						blnID = true;
						break;
					case "value":
						valueitem.Value = CheckedValue(arg, blnValue);
						blnValue = true;
						break;
					case "text":
						valueitem.Text = CheckedValue(arg, blnText);
						blnText = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}

				if (blnValue && blnText)
				{
					m_enumitem.Options.Add(valueitem);
					blnValue = false;
					blnText = false;
					valueitem = new ValueItem();
				}
			}
			if (!blnID || blnValue || blnText)
			{
				Log.WriteMessage("Missing arguments");
				throw new ArgumentException();
			}
			foreach (ValueItem valueitemOption in m_enumitem.Options)
			{
				valueitemOption.ID = m_enumitem.ID;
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
		/// The setting (ID) and its options (ValueItem with the setting's ID, Value and Text), in the order received
		/// </summary>
		public EnumItem EnumItem
		{
			get { return m_enumitem; }
		}

		#region Private Variables
		private EnumItem m_enumitem;
		#endregion
	}
}
