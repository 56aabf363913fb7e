using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace DriverStandIn
{
	/// <summary>
	/// The service and end-of-line requests: the component diagnostic session (diagnosticbegin/end,
	/// answered with diagresulttext), diagnostic runs, calibration and firmware download. Runs walk
	/// the progress dialog and succeed, unless the stand-in was started with --fail, which makes
	/// the next run fail. Meters, clock and serial number are plain settings of the table.
	/// </summary>
	internal class Diagnostics
	{
		#region public methods

		/// <summary>
		/// a_actionSend sends a task of the stand-in's own; in uimode setupeol a station without an
		/// eolmode of its own gets the end-of-line checklist (eolmode1)
		/// </summary>
		public Diagnostics(SettingsTable a_settingstable, Action<Command[]> a_actionSend, string a_strUiMode, string a_strLogDirectory)
		{
			m_table = a_settingstable;
			m_actionSend = a_actionSend;
			m_strLogDirectory = a_strLogDirectory;
			foreach (string[] astr in m_table.Inquiry.Where(astr => astr[0] == "eolmode" && astr[1] == "none" && a_strUiMode == "setupeol")) astr[1] = "eolmode1";
		}

		/// <summary>
		/// Answers a_command into a_list if it is one of the requests above (true); a change of a
		/// component during the session adds its diagnostic result, and logtype "eol" gets the
		/// scanner's information written first (false: the change and its report are the caller's)
		/// </summary>
		public bool Handle(Command a_command, List<Command> a_list)
		{
			switch (a_command.Name)
			{
			case "diagnosticbegin":
				m_blSession = true;
				a_list.Add(Result("Component diagnostics started"));
				return true;
			case "diagnosticend":
				m_blSession = false;
				return true;
			case "diagnosticrun":
				string strId = Arg(a_command, "id");
				Walk("diagnostic", "initializing", "Running " + strId + "...", null, null);
				Finish(strId);
				return true;
			case "calibratebegin":
				string strType = m_table.Get("calibrationtype");
				Walk("calibrate", "calibrating", "Calibrating (" + strType + ")...",
					"Calibration (" + strType + ") complete. This window closes in {0} seconds.", "Calibration (" + strType + ") failed.");
				return true;
			case "calibrateend":
				a_list.Add(Reports.DialogClear("calibrate"));
				return true;
			case "downloadbegin":
				m_strFirmwareFile = Arg(a_command, "filename");
				if (!File.Exists(m_strFirmwareFile)) throw new FileNotFoundException("no firmware file", m_strFirmwareFile);
				return true;
			case "downloadrun":
				string strFile = File.Exists(m_strFirmwareFile) ? Path.GetFileName(m_strFirmwareFile) + " (" + new FileInfo(m_strFirmwareFile).Length + " bytes)" : "no file";
				Walk("firmwaredownload", "downloading", "Downloading " + strFile + "...",
					"Downloaded " + strFile + ". This window closes in {0} seconds.", "Download of " + strFile + " failed.", File.Exists(m_strFirmwareFile));
				return true;
			case "downloadend":
				a_list.Add(Reports.DialogClear("firmwaredownload"));
				return true;
			case "setvalue":
				// Service settings are not scan settings: set here, they leave the profile as it is.
				string strSetting = Arg(a_command, "id");
				if (m_table.IsDefined(strSetting) && (new[] { "diag", "meter", "calibration" }.Any(strSetting.StartsWith) || strSetting == "firmware"))
				{
					m_table.Set(strSetting, Arg(a_command, "value") ?? "");
					a_list.Add(Reports.Values("reportvalues", new[] { new[] { strSetting, m_table.Get(strSetting), m_table.TextOf(strSetting) } }));
				}
				if (m_blSession && strSetting.StartsWith("diag") && m_table.IsDefined(strSetting))
				{
					a_list.Add(Result(strSetting + " set to " + m_table.TextOf(strSetting)));
				}
				if (strSetting == "logtype" && Arg(a_command, "value") == "eol")
				{
					File.WriteAllLines(Path.Combine(m_strLogDirectory, "eol.log"), m_table.Inquiry.Where(astr => astr[0] != "processid").Select(astr => astr[0] + ": " + astr[1])
						.Concat(new[] { "serialnumber", "firmware", "meterpagecount", "meterfirstscan" }.Select(str => str + ": " + m_table.Get(str))));
				}
				return false;
			default:
				return false;
			}
		}
		#endregion public methods

		#region public data
		/// <summary>The next diagnostic run, calibration or download fails (option --fail)</summary>
		public static bool FailNext;
		#endregion public data

		#region private methods

		/// <summary>
		/// Shows the progress dialog of a_strType, shows a_strText, and then, for a run that ends in
		/// the dialog (a_strSuccess given), its success or failure text with an OK button
		/// </summary>
		private void Walk(string a_strType, string a_strMessageType, string a_strText, string a_strSuccess, string a_strFail, bool a_blCanSucceed = true)
		{
			m_actionSend(new[] { Reports.Dialog("dialogshow", a_strType, "none", "", ""), Reports.Dialog("dialogupdate", a_strType, a_strMessageType, a_strText, "") });
			Thread.Sleep(700);
			if (a_strSuccess != null)
			{
				bool blFail = FailNext || !a_blCanSucceed;
				FailNext = false;
				m_actionSend(new[] { Reports.Dialog("dialogupdate", a_strType, blFail ? "error" : "success", blFail ? a_strFail : a_strSuccess, "ok") });
			}
		}

		/// <summary>Ends a diagnostic run: its result becomes the last diagnostic result; a failed run fails its task</summary>
		private void Finish(string a_strId)
		{
			bool blFail = FailNext;
			FailNext = false;
			m_actionSend(new[] { Reports.DialogClear("diagnostic"), Result(a_strId + (blFail ? " failed" : " passed")) });
			if (blFail) throw new InvalidOperationException(a_strId + " failed (--fail)");
		}

		/// <summary>reportvalues of diagresulttext: a_strWhat and the state of each component</summary>
		private Command Result(string a_strWhat)
		{
			string strText = a_strWhat + "\r\n" + string.Join("\r\n", m_table.All.Where(setting => setting.Id.StartsWith("diag") && setting.Options != null)
				.Select(setting => setting.Id + ": " + m_table.TextOf(setting.Id)));
			return Reports.Values("reportvalues", new[] { new[] { "diagresulttext", strText, strText } });
		}

		private static string Arg(Command a_command, string a_strName) { return a_command.Arguments.Cast<Argument>().Where(argument => argument.Name == a_strName).Select(argument => argument.Value).FirstOrDefault(); }
		#endregion private methods

		#region private data
		private readonly SettingsTable m_table;
		private readonly Action<Command[]> m_actionSend;
		private readonly string m_strLogDirectory;
		private bool m_blSession;
		private string m_strFirmwareFile = "";
		#endregion private data
	}
}
