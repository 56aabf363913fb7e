using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Parser for the arguments of reportwindows: the frames of the preview, kept as Windows.
	/// </summary>
	public class ReportWindowsArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportWindowsArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Arguments form groups, each opened by "window" and needing "imageoffsetx",
		/// "imageoffsety", "imagewidth" and "imageheight" once; "imageskewangle" is optional,
		/// at most once. Every argument needs a value. A second "window" closes the current group,
		/// the last one is closed after the loop, and an incomplete group throws. No group is
		/// required. Other names are logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnWindow = false;
			bool blnOffsetX = false;
			bool blnOffsetY = false;
			bool blnWidth = false;
			bool blnHeight = false;
			bool blnSkewAngle = false;
			// Values given before the first "window" land on this unlisted Window and are lost.
			Window window = new Window();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "window":
						if (blnWindow)
						{
							if (!blnOffsetX || !blnOffsetY || !blnWidth || !blnHeight)
							{
								Log.WriteMessage("Missing arguments");
								throw new ArgumentException();
							}
							blnOffsetX = false;
							blnOffsetY = false;
							blnWidth = false;
							blnHeight = false;
							blnSkewAngle = false;
						}
						window = new Window();
						window.Id = CheckedValue(arg, false);
						m_arraylistWindows.Add(window);
						blnWindow = true;
						break;
					case "imageoffsetx":
						window.OffsetX = Convert.ToInt32(CheckedValue(arg, blnOffsetX));
						blnOffsetX = true;
						break;
					case "imageoffsety":
						window.OffsetY = Convert.ToInt32(CheckedValue(arg, blnOffsetY));
						blnOffsetY = true;
						break;
					case "imagewidth":
						window.Width = Convert.ToInt32(CheckedValue(arg, blnWidth));
						blnWidth = true;
						break;
					case "imageheight":
						window.Height = Convert.ToInt32(CheckedValue(arg, blnHeight));
						blnHeight = true;
						break;
					case "imageskewangle":
						window.SkewAngle = Convert.ToInt32(CheckedValue(arg, blnSkewAngle));
						blnSkewAngle = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			if ((blnWindow || blnOffsetX || blnOffsetY || blnWidth || blnHeight || blnSkewAngle) &&
				(!blnWindow || !blnOffsetX || !blnOffsetY || !blnWidth || !blnHeight))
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
		/// The reported windows, in their order (an ArrayList of Window)
		/// </summary>
		public ArrayList Windows
		{
			get { return m_arraylistWindows; }
		}

		#region Private Variables
		private ArrayList m_arraylistWindows = new ArrayList();
		#endregion
	}
}
