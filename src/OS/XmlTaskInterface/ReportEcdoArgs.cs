using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportecdo: the predefined dropout colours, id and name.
	/// </summary>
	public class ReportEcdoArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportEcdoArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Arguments come in groups of "ecdo" and "text", in either order, each with a value; a
		/// group is stored as soon as both are seen. A repeat before the group is complete, or
		/// a group left incomplete at the end, throws. No group is required. Other names are
		/// logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_arraylistEcdoItemArray = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnEcdo = false;
			bool blnText = false;
			EcdoItem ecdoitem = new EcdoItem();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "ecdo":
						ecdoitem.Ecdo = CheckedValue(arg, blnEcdo);
						blnEcdo = true;
						break;
					case "text":
						ecdoitem.Text = CheckedValue(arg, blnText);
						blnText = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						continue;
				}

				if (blnEcdo && blnText)
				{
					m_arraylistEcdoItemArray.Add(ecdoitem);
					blnEcdo = false;
					blnText = false;
					ecdoitem = new EcdoItem();
				}
			}
			if (blnEcdo || blnText)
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
		/// The dropout colours (EcdoItem), in the order received
		/// </summary>
		public ArrayList EcdoItemArray
		{
			get { return m_arraylistEcdoItemArray; }
		}

		#region Private Variables
		private ArrayList m_arraylistEcdoItemArray;
		#endregion
	}
}
