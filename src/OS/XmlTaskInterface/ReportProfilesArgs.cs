using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportprofiles: the profiles, each with id, name, value and
	/// read-only flag.
	/// </summary>
	public class ReportProfilesArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportProfilesArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Arguments come in groups of "id", "text", "value" and "readonly" ("true" or "false"),
		/// in any order, each with a value; a group is stored as soon as all four are seen. A
		/// repeat before the group is complete, or a group left incomplete at the end, throws.
		/// No group is required. Other names are logged and ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_arraylistProfiles = new ArrayList();
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			bool blnId = false;
			bool blnText = false;
			bool blnValue = false;
			bool blnReadOnly = false;
			Profile profile = new Profile();
			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "id":
						profile.Id = CheckedValue(arg, blnId);
						blnId = true;
						break;
					case "text":
						profile.Text = CheckedValue(arg, blnText);
						blnText = true;
						break;
					case "value":
						profile.Value = CheckedValue(arg, blnValue);
						blnValue = true;
						break;
					case "readonly":
						switch (CheckedValue(arg, blnReadOnly))
						{
							case "true":
								profile.ReadOnly = true;
								break;
							case "false":
								profile.ReadOnly = false;
								break;
							default:
								Log.WriteMessage("readonly must be true or false");
								throw new ArgumentException();
						}
						blnReadOnly = true;
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						continue;
				}

				if (blnId && blnText && blnValue && blnReadOnly)
				{
					m_arraylistProfiles.Add(profile);
					blnId = false;
					blnText = false;
					blnValue = false;
					blnReadOnly = false;
					profile = new Profile();
				}
			}
			if (blnId || blnText || blnValue || blnReadOnly)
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
		/// The profiles (Profile), in the order received
		/// </summary>
		public ArrayList Profiles
		{
			get { return m_arraylistProfiles; }
		}

		#region Private Variables
		private ArrayList m_arraylistProfiles;
		#endregion
	}
}
