using System;
using System.Collections;
using System.Xml;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// The process's configuration. OsServicesStart reads an &lt;arguments&gt; XML block, merges
	/// over it the one the driver passes in GARTEDOR_OSSERVICESARGUMENTS, and starts logging
	/// from the result. The driver's task address and port come from the same block.
	/// </summary>
	public static class OsCfg
	{
		#region public methods

		/// <summary>
		/// Starts the services: reads the arguments and starts logging
		/// </summary>
		/// <param name="a_strArguments">an &lt;arguments&gt; XML block of defaults</param>
		public static void OsServicesStart(string a_strArguments)
		{
			ms_hashtableArguments = new Hashtable();
			ReadArguments(a_strArguments);
			ReadArguments(Environment.GetEnvironmentVariable(OSSERVICESARGUMENTS));

			// Logging starts only when a log file is named. A loglevel above 0 adds debug
			// messages; logfilter is a space separated list of class name beginnings.
			string strLogPath = GetArgument("logpath");
			if (!string.IsNullOrEmpty(strLogPath))
			{
				int iLogLevel;
				int.TryParse(GetArgument("loglevel"), out iLogLevel);
				string strFilter = GetArgument("logfilter");
				ArrayList arraylistFilter = new ArrayList();
				if (!string.IsNullOrEmpty(strFilter))
				{
					arraylistFilter.AddRange(strFilter.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
				}
				Log.Setup(strLogPath, GetArgument("logoverwrite") == "1", arraylistFilter, iLogLevel > 0, GetArgument("logflush") != "2");
			}
		}

		/// <summary>
		/// Gets the value of one argument of the merged block
		/// </summary>
		/// <param name="a_strName">the element name</param>
		/// <returns>its text, or null when it is not there</returns>
		public static string GetArgument(string a_strName)
		{
			return (string)ms_hashtableArguments[a_strName];
		}

		/// <summary>
		/// The address the driver listens on for tasks
		/// </summary>
		public static string GetTaskAddress()
		{
			return GetArgument("taskaddress");
		}

		/// <summary>
		/// The port the driver listens on for tasks
		/// </summary>
		public static string GetTaskPort()
		{
			return GetArgument("taskport");
		}

		/// <summary>
		/// Tells whether the process runs on Windows
		/// </summary>
		public static bool IsWindows()
		{
			return Environment.OSVersion.Platform == PlatformID.Win32NT;
		}

		/// <summary>
		/// The user's desktop folder
		/// </summary>
		public static string GetDesktopDirectory()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
		}
		#endregion public methods

		#region private methods
		private static void ReadArguments(string a_strArguments)
		{
			if (string.IsNullOrEmpty(a_strArguments))
			{
				return;
			}
			XmlDocument xmldocument = new XmlDocument();
			xmldocument.LoadXml(a_strArguments);
			foreach (XmlNode xmlnode in xmldocument.DocumentElement.ChildNodes)
			{
				if (xmlnode.NodeType == XmlNodeType.Element)
				{
					ms_hashtableArguments[xmlnode.Name] = xmlnode.InnerText;
				}
			}
		}
		#endregion private methods

		#region private data
		private const string OSSERVICESARGUMENTS = "GARTEDOR_OSSERVICESARGUMENTS";
		private static Hashtable ms_hashtableArguments = new Hashtable();
		#endregion private data
	}
}
