using System;
using System.Collections;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS.XmlTaskInterface
{
	/// <summary>
	/// Class to hold the arguments of reportallversions: the driver, firmware and hippo versions, and
	/// a listing of all versions.
	/// </summary>
	public class ReportAllVersionsArgs
	{
		/// <summary>
		/// Parses the arguments of the command
		/// </summary>
		/// <param name="a_arraylistArgs">the argument name and value pairs of the command</param>
		public ReportAllVersionsArgs(ArrayList a_arraylistArgs)
		{
			Parse(a_arraylistArgs);
		}

		/// <summary>
		/// Requires "driverversion", "firmwareversionadf", "firmwareversionflatbed",
		/// "hippoversionadf", "hippoversionflatbed" and "allversions" (lines separated by LF)
		/// exactly once each, with a value (an empty one is accepted). Other names are logged and
		/// ignored.
		/// </summary>
		private void Parse(ArrayList a_arraylistArgs)
		{
			m_strDriverVersion = null;
			m_strFirmwareVersionAdf = null;
			m_strFirmwareVersionFlatbed = null;
			m_strHippoVersionAdf = null;
			m_strHippoVersionFlatbed = null;
			m_strAllVersions = null;
			if (a_arraylistArgs == null)
			{
				Log.WriteMessage("Null argument: a_arraylistArgs");
				throw new ArgumentNullException();
			}

			foreach (Argument arg in a_arraylistArgs)
			{
				switch (arg.Name)
				{
					case "driverversion":
						m_strDriverVersion = CheckedValue(arg, m_strDriverVersion != null);
						break;
					case "firmwareversionadf":
						m_strFirmwareVersionAdf = CheckedValue(arg, m_strFirmwareVersionAdf != null);
						break;
					case "firmwareversionflatbed":
						m_strFirmwareVersionFlatbed = CheckedValue(arg, m_strFirmwareVersionFlatbed != null);
						break;
					case "hippoversionadf":
						m_strHippoVersionAdf = CheckedValue(arg, m_strHippoVersionAdf != null);
						break;
					case "hippoversionflatbed":
						m_strHippoVersionFlatbed = CheckedValue(arg, m_strHippoVersionFlatbed != null);
						break;
					case "allversions":
						m_strAllVersions = CheckedValue(arg, m_strAllVersions != null);
						break;
					default:
						Log.WriteDebugMessage("Unexpected argument: " + arg.Name);
						break;
				}
			}
			// A value is never null once its argument is seen, so a null field is a missing one.
			if ((m_strDriverVersion == null) || (m_strFirmwareVersionAdf == null) ||
				(m_strFirmwareVersionFlatbed == null) || (m_strHippoVersionAdf == null) ||
				(m_strHippoVersionFlatbed == null) || (m_strAllVersions == null))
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

		public String DriverVersion { get { return m_strDriverVersion; } }
		public String FirmwareVersionAdf { get { return m_strFirmwareVersionAdf; } }
		public String FirmwareVersionFlatbed { get { return m_strFirmwareVersionFlatbed; } }
		public String HippoVersionAdf { get { return m_strHippoVersionAdf; } }
		public String HippoVersionFlatbed { get { return m_strHippoVersionFlatbed; } }
		public String AllVersions { get { return m_strAllVersions; } }

		#region Private Variables
		private String m_strDriverVersion;
		private String m_strFirmwareVersionAdf;
		private String m_strFirmwareVersionFlatbed;
		private String m_strHippoVersionAdf;
		private String m_strHippoVersionFlatbed;
		private String m_strAllVersions;
		#endregion
	}
}
