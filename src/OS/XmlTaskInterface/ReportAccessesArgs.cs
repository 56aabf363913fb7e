using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportaccesses: setting ids and their access strings.
	/// </summary>
	public class ReportAccessesArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportAccessesArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Arguments come in groups of "id" and "access", in either order, each with a value; a
		/// group is stored as soon as both are seen. A repeat before the group is complete, or
		/// a group left incomplete at the end, throws. No group is required. Other names are
		/// logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_arraylistAccessItems = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnID = false;
			bool blnAccess = false;
			AccessItem accessitem = new AccessItem();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "id":
						accessitem.ID = CheckedValue(arg, blnID);
						blnID = true;
						break;
					case "access":
						accessitem.Access = CheckedValue(arg, blnAccess);
						blnAccess = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						continue;
				}

				if (blnID && blnAccess)
				{
					m_arraylistAccessItems.Add(accessitem);
					blnID = false;
					blnAccess = false;
					accessitem = new AccessItem();
				}
			}
			if (blnID || blnAccess)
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
		/// The accesses (AccessItem), in the order received
		/// </summary>
		public ArrayList AccessItems
		{
			get { return m_arraylistAccessItems; }
		}

		#region Private Variables
		private ArrayList m_arraylistAccessItems;
		#endregion
	}
}
