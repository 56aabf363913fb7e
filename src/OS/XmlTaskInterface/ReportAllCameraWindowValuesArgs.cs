using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportallcamerawindowvalues: a setting's value for each camera
	/// (front, rear) and window (color, bitonal).
	/// </summary>
	public class ReportAllCameraWindowValuesArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportAllCameraWindowValuesArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Arguments form groups, each opened by "id" and needing "value" and "cameratype";
		/// "windowtype" and "text" are optional. Each may appear once per group, with a value. A
		/// second "id" closes the current group, the last one is closed after the loop, and a
		/// group that lacks a required argument throws. No group is required. Other names are
		/// logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_arraylistValueItems = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnID = false;
			bool blnValue = false;
			bool blnCamera = false;
			bool blnWindow = false;
			bool blnText = false;
			ValueItem valueitem = new ValueItem();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "id":
						if (blnID)
						{
							if (!blnValue || !blnCamera)
							{
								Log.WriteMessage("Missing arguments");
								throw new ArgumentException();
							}
							m_arraylistValueItems.Add(valueitem);
							blnValue = false;
							blnCamera = false;
							blnWindow = false;
							blnText = false;
							valueitem = new ValueItem();
						}
						valueitem.ID = CheckedValue(arg, false);
						blnID = true;
						break;
					case "value":
						valueitem.Value = CheckedValue(arg, blnValue);
						blnValue = true;
						break;
					case "cameratype":
						valueitem.Camera = CheckedValue(arg, blnCamera);
						blnCamera = true;
						break;
					case "windowtype":
						valueitem.Window = CheckedValue(arg, blnWindow);
						blnWindow = true;
						break;
					case "text":
						valueitem.Text = CheckedValue(arg, blnText);
						blnText = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if (blnID && blnValue && blnCamera)
			{
				m_arraylistValueItems.Add(valueitem);
			}
			else if (blnID || blnValue || blnCamera || blnWindow || blnText)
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
		/// The values (ValueItem with ID, Value, Camera, and Window and Text when given), in the
		/// order received
		/// </summary>
		public ArrayList ValueItems
		{
			get { return m_arraylistValueItems; }
		}

		#region Private Variables
		private ArrayList m_arraylistValueItems;
		#endregion
	}
}
