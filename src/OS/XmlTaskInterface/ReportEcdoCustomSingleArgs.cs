/*
 * Turns a flat, ordered list of name/value arguments into a list of EcdoCustomSingle records. Each
 * record collects an ecdo, a text and a containsbackground value, plus one or more outline items.
 * An outline item is complete once imageoffsetx, imageoffsety, imagewidth and imageheight have all
 * been seen. Each ecdo after the first closes the record in progress and starts the next, and the
 * last record is closed after the loop. Incomplete records, repeats and null values throw
 * ArgumentException.
 */
using System;
using System.Collections;

using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
/// <summary>
/// Class to hold the arguments for one instance of report.ecdocustomsingle
/// </summary>
	public class ReportEcdoCustomSingleArgs
	{
		/// <summary>
		/// One complete constructor (no defaults)
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs that defines one instance of report.ecdocustomsingle</param>
		public ReportEcdoCustomSingleArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		private void Parse(ArrayList a_arraylistArgs)
		{
			EcdoCustomSingleArray = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: " + "a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnEcdo = false;
			bool blnText = false;
			bool blnContainsBackground = false;
			bool blnImageOffsetX = false;
			bool blnImageOffsetY = false;
			bool blnImageWidth = false;
			bool blnImageHeight = false;
			// This is set once the current record has at least one complete outline item, and it
			// is needed along with text and containsbackground before the record can be closed.
			bool blnGoneThroughWhile = false;
			EcdoCustomSingle ecdocustomsingle = new EcdoCustomSingle();
			OutlineItem outlineitem = new OutlineItem();

			foreach (Argument arg in a_arraylistArgs)
			{
				// Every argument must carry a value, unrecognised ones included.
				if (arg.Value == null)
				{
					Log.WriteMessage("Missing argument value: " + arg.Name);
					throw new ArgumentException();
				}

				switch (arg.Name)
				{
					case "ecdo":
						// Example: ecdo, text, containsbackground and the four image values,
						// followed by another ecdo, adds the first record and starts a second one.
						// Two ecdo arguments in a row throw, because text is missing.
						if (blnEcdo == true)
						{
							if ((blnText == true) && (blnContainsBackground == true) && (blnGoneThroughWhile == true))
							{
								EcdoCustomSingleArray.Add(ecdocustomsingle);
								blnEcdo = false;
								blnText = false;
								blnContainsBackground = false;
								blnGoneThroughWhile = false;
								ecdocustomsingle = new EcdoCustomSingle();
							}
							else
							{
								Log.WriteMessage("Missing arguments");
								throw new ArgumentException();
							}
						}

						ecdocustomsingle.Ecdo = arg.Value;
						blnEcdo = true;
						break;
					case "text":
						// Duplicates are counted per record, since an ecdo that closes a record
						// clears this flag.
						if (blnText == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						ecdocustomsingle.Text = arg.Value;
						blnText = true;
						break;
					case "containsbackground":
						if (blnContainsBackground == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						switch (arg.Value)
						{
							case "true":
								ecdocustomsingle.ContainsBackground = false;
								break;
							case "false":
								ecdocustomsingle.ContainsBackground = true;
								break;
							default:
								Log.WriteMessage("readonly must be true or false");
								throw new ArgumentException();
						}
						blnContainsBackground = true;
						break;
					case "imageoffsetx":
						if (blnImageOffsetX == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						// Convert.ToInt32 throws FormatException or OverflowException for
						// non-numeric or out-of-range text, not ArgumentException.
						outlineitem.ImageOffsetX = Convert.ToInt32(arg.Value);
						blnImageOffsetX = true;
						break;
					case "imageoffsety":
						if (blnImageOffsetY == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						outlineitem.ImageOffsetY = Convert.ToInt32(arg.Value);
						blnImageOffsetY = true;
						break;
					case "imagewidth":
						if (blnImageWidth == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						outlineitem.ImageWidth = Convert.ToInt32(arg.Value);
						blnImageWidth = true;
						break;
					case "imageheight":
						if (blnImageHeight == true)
						{
							Log.WriteMessage("Argument repeated: " + arg.Name);
							throw new ArgumentException();
						}

						outlineitem.ImageHeight = Convert.ToInt32(arg.Value);
						blnImageHeight = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						// continue skips the outline completion check below, since no flag
						// changed.
						continue;
				}

				// The four image values may come in any order and may be mixed with other
				// arguments. When the fourth arrives, the item is added to the current record and
				// a new one is started.
				if ((blnImageOffsetX == true) && (blnImageOffsetY == true) && (blnImageWidth == true) && (blnImageHeight == true))
				{
					ecdocustomsingle.OutlineItemArray.Add(outlineitem);
					blnGoneThroughWhile = true;
					blnImageOffsetX = false;
					blnImageOffsetY = false;
					blnImageWidth = false;
					blnImageHeight = false;

					outlineitem = new OutlineItem();
				}
			}

			// The final record is added only here, so if it lacks any required part the whole
			// parse fails, even when earlier records were complete.
			if ((blnEcdo == true) && (blnText == true) && (blnContainsBackground == true) && (blnGoneThroughWhile == true))
			{
				EcdoCustomSingleArray.Add(ecdocustomsingle);
			}
			else
			{
				Log.WriteMessage("Missing arguments");
				throw new ArgumentException();
			}
		}

		/// <summary>
		/// Associated ecdo value for this instance of report.ecdocustomsingle
		/// </summary>
		public ArrayList EcdoCustomSingleArray
		{
			get { return (m_arraylistEcdoCustomSingle); }
			set { m_arraylistEcdoCustomSingle = value; }
		}

		#region Private Variables
		private ArrayList m_arraylistEcdoCustomSingle;
		#endregion
	}
}
