using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportecdocustommultiple: the custom multiple dropout colours.
	/// </summary>
	public class ReportEcdoCustomMultipleArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportEcdoCustomMultipleArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Arguments form groups, each opened by "ecdo" and needing "text" once; "ecdosingle" (the
		/// id of a single colour in the group) may appear any number of times. Every argument
		/// needs a value. A second "ecdo" closes the current group, the last one is closed after
		/// the loop, and a group without "text" throws. No group is required. Other names are
		/// logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_arraylistEcdoCustomMultiple = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnEcdo = false;
			bool blnText = false;
			EcdoCustomMultiple ecdocustommultiple = new EcdoCustomMultiple();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "ecdo":
						if (blnEcdo)
						{
							if (!blnText)
							{
								Log.WriteMessage("Missing arguments");
								throw new ArgumentException();
							}
							m_arraylistEcdoCustomMultiple.Add(ecdocustommultiple);
							blnText = false;
							ecdocustommultiple = new EcdoCustomMultiple();
						}
						ecdocustommultiple.Ecdo = CheckedValue(arg, false);
						blnEcdo = true;
						break;
					case "text":
						ecdocustommultiple.Text = CheckedValue(arg, blnText);
						blnText = true;
						break;
					case "ecdosingle":
						ecdocustommultiple.EcdoSingleArray.Add(CheckedValue(arg, false));
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (blnEcdo && blnText)
			{
				m_arraylistEcdoCustomMultiple.Add(ecdocustommultiple);
			}
			else if (blnEcdo || blnText || (ecdocustommultiple.EcdoSingleArray.Count != 0))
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
		/// The custom multiple colours (EcdoCustomMultiple), in the order received
		/// </summary>
		public ArrayList EcdoCustomMultipleArray
		{
			get { return m_arraylistEcdoCustomMultiple; }
		}

		#region Private Variables
		private ArrayList m_arraylistEcdoCustomMultiple;
		#endregion
	}
}
