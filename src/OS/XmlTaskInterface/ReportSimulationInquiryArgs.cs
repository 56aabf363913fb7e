using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportsimulationinquiry: the simulation settings offered, id
	/// and text.
	/// </summary>
	public class ReportSimulationInquiryArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportSimulationInquiryArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Arguments come in groups of "id" and "text", in either order, each with a value; a
		/// group is stored as soon as both are seen. A repeat before the group is complete, or
		/// a group left incomplete at the end, throws. No group is required. Other names are
		/// logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_arraylistInquiryItems = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnID = false;
			bool blnText = false;
			ValueItem valueitem = new ValueItem();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "id":
						valueitem.ID = CheckedValue(arg, blnID);
						blnID = true;
						break;
					case "text":
						valueitem.Text = CheckedValue(arg, blnText);
						blnText = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						continue;
				}

				if (blnID && blnText)
				{
					m_arraylistInquiryItems.Add(valueitem);
					blnID = false;
					blnText = false;
					valueitem = new ValueItem();
				}
			}
			if (blnID || blnText)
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
		/// The simulation settings offered (ValueItem with ID and Text), in the order received
		/// </summary>
		public ArrayList InquiryItems
		{
			get { return m_arraylistInquiryItems; }
		}

		#region Private Variables
		private ArrayList m_arraylistInquiryItems;
		#endregion
	}
}
