using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportrange: the limits of one numeric setting.
	/// </summary>
	public class ReportRangeArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportRangeArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Requires "id", "min", "max", "step" and "disable" exactly once each, with a value; the
		/// last four are integers. Other names are logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_rangeitem = new RangeItem();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnID = false;
			bool blnMin = false;
			bool blnMax = false;
			bool blnStep = false;
			bool blnDisable = false;
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "id":
						m_rangeitem.ID = CheckedValue(arg, blnID);
						blnID = true;
						break;
					// Convert.ToInt64 throws FormatException or OverflowException on bad text.
					case "min":
						m_rangeitem.Min = Convert.ToInt64(CheckedValue(arg, blnMin));
						blnMin = true;
						break;
					case "max":
						m_rangeitem.Max = Convert.ToInt64(CheckedValue(arg, blnMax));
						blnMax = true;
						break;
					case "step":
						m_rangeitem.Step = Convert.ToInt64(CheckedValue(arg, blnStep));
						blnStep = true;
						break;
					case "disable":
						m_rangeitem.Disable = Convert.ToInt64(CheckedValue(arg, blnDisable));
						blnDisable = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (!blnID || !blnMin || !blnMax || !blnStep || !blnDisable)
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
		/// The setting (ID) and its Min, Max, Step and Disable values
		/// </summary>
		public RangeItem RangeItem
		{
			get { return m_rangeitem; }
		}

		#region Private Variables
		private RangeItem m_rangeitem;
		#endregion
	}
}
