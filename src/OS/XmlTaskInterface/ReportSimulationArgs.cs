using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportsimulation: the simulation settings, id and value.
	/// </summary>
	public class ReportSimulationArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportSimulationArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Arguments come in groups of "id" and "value", in either order, each with a value; a
		/// group is stored as soon as both are seen. A repeat before the group is complete, or
		/// a group left incomplete at the end, throws. No group is required. Other names are
		/// logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_arraylistSimulationItems = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnID = false;
			bool blnValue = false;
			ValueItem valueitem = new ValueItem();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "id":
						valueitem.ID = CheckedValue(arg, blnID);
						blnID = true;
						break;
					case "value":
						valueitem.Value = CheckedValue(arg, blnValue);
						blnValue = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						continue;
				}

				if (blnID && blnValue)
				{
					m_arraylistSimulationItems.Add(valueitem);
					blnID = false;
					blnValue = false;
					valueitem = new ValueItem();
				}
			}
			if (blnID || blnValue)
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
		/// The simulation settings (ValueItem with ID and Value), in the order received
		/// </summary>
		public ArrayList SimulationItems
		{
			get { return m_arraylistSimulationItems; }
		}

		#region Private Variables
		private ArrayList m_arraylistSimulationItems;
		#endregion
	}
}
