using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportsimulationflatbed: the flatbeds a simulation can use, the
	/// first standing for none.
	/// </summary>
	public class ReportSimulationFlatbedArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportSimulationFlatbedArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Collects every "id" value in order; none is required, and each must have a value.
		/// Other names are logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_arraylistFlatbed = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "id":
						if (arg.Value == null)
						{
							Log.WriteMessage("Missing argument value: " + arg.Name);
							throw new ArgumentException();
						}
						m_arraylistFlatbed.Add(arg.Value);
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
		}

		/// <summary>
		/// The "id" values (strings), in the order received
		/// </summary>
		public ArrayList Flatbed
		{
			get { return m_arraylistFlatbed; }
		}

		#region Private Variables
		private ArrayList m_arraylistFlatbed;
		#endregion
	}
}
