using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Parser for the arguments of setcontext. No argument of it is defined, so each one is logged
	/// and skipped.
	/// </summary>
	public class SetContextArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public SetContextArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// No argument is defined for this command: every one is logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			foreach (Argument arg in a_arraylistArgs)
			{
				Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
			}
		}
	}
}
