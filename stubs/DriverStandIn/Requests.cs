using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace DriverStandIn
{
	/// <summary>
	/// Answers the UI's requests. Each request task gets one reply task whose reply id is the
	/// request's id, ending with reportstatus; the answers are computed from the settings table,
	/// the profile files and the log files. Request command names are the UI's request method
	/// names in lower case; the names of what is sent back are in Reports.
	/// </summary>
	internal class Requests
	{
		#region public methods

		/// <summary>Keeps profiles and logs under a_strWorkDirectory; a_strUiMode is the uimode of the uicreate</summary>
		public Requests(Connections a_connections, SettingsTable a_settingstable, string a_strWorkDirectory, string a_strUiMode)
		{
			m_connections = a_connections;
			m_table = a_settingstable;
			m_ecdo = new Ecdo(a_settingstable);
			m_strUiMode = a_strUiMode;
			m_strProfilesDirectory = Path.Combine(a_strWorkDirectory, "profiles");
			m_strLogDirectory = Path.Combine(a_strWorkDirectory, "logs");
			m_diagnostics = new Diagnostics(m_table, acommand => SendOwn(acommand), a_strUiMode, m_strLogDirectory);
			Directory.CreateDirectory(m_strProfilesDirectory);
			Directory.CreateDirectory(m_strLogDirectory);
			foreach (string[] astr in m_table.StartProfiles)
			{
				Dictionary<string, string> dictionary = m_table.Snapshot();
				foreach (string[] astrValue in m_table.StartProfileValues.Where(astrValue => astrValue[0] == astr[0])) dictionary[astrValue[1]] = astrValue[2];
				if (!File.Exists(ProfileFile(astr[0]))) WriteProfile(astr[0], astr[1], dictionary);
			}
			// Shortcut pictures in the profiles directory, as a driver ships them; the settings file
			// of the "unknown" profile in the UI's user directory names the first, so the shortcuts
			// the UI lists for the first time take that picture.
			string strFirstPicture = null;
			foreach (string str in new[] { "SteelBlue", "DarkOrange", "SeaGreen" })
			{
				string strPicture = Path.Combine(m_strProfilesDirectory, "shortcut" + str.ToLowerInvariant() + ".png");
				if (!File.Exists(strPicture)) File.WriteAllBytes(strPicture, PageImage.Shortcut(System.Drawing.Color.FromName(str)));
				strFirstPicture = strFirstPicture ?? strPicture;
			}
			string strUnknown = Path.Combine(a_strWorkDirectory, "user", "profiles", "unknown.xml");
			if (!File.Exists(strUnknown)) File.WriteAllText(strUnknown, "<profileid>\n\t<image>" + System.Security.SecurityElement.Escape(strFirstPicture) + "</image>\n</profileid>\n");
			// The current profile's file, kept from an earlier run, sets the starting values.
			if (File.Exists(ProfileFile(m_table.Get("profile")))) m_table.Restore(ReadProfile(m_table.Get("profile")));
			File.WriteAllText(LogFile("info"), "Stand-in driver started " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\n" +
				string.Join("\n", m_table.Inquiry.Select(astr => astr[0] + ": " + astr[1])) + "\n");
		}

		/// <summary>Handles one request task (called on the TaskOut thread)</summary>
		public void Handle(Task a_task)
		{
			Task taskReply = m_connections.NewTask(a_task.Id);
			m_abData = null;
			m_actionAfter = null;
			m_ecdo.Status = null;
			string strStatus = "success";
			foreach (Command command in a_task.Commands)
			{
				// Lines are cut at 200 characters: the UI's log boxes slow down badly on long lines.
				string strCommand = command.ToString();
				File.AppendAllText(LogFile("activity"), DateTime.Now.ToString("HH:mm:ss.fff") + " " + (strCommand.Length > 200 ? strCommand.Substring(0, 200) + "..." : strCommand) + "\n");
				try
				{
					Dispatch(command, taskReply);
				}
				catch (Exception exception)
				{
					Log.WriteMessage(command.Name + " failed: " + exception);
					Console.WriteLine("stand-in: " + command.Name + " failed: " + exception.Message);
					strStatus = "fail";
				}
			}
			taskReply.Commands.Add(Reports.Status(m_ecdo.Status ?? strStatus));
			m_connections.Send(taskReply, m_abData);
			if (m_actionAfter != null) m_actionAfter();
		}
		#endregion public methods

		#region private methods
		private void Dispatch(Command a_command, Task a_taskReply)
		{
			List<Command> list = new List<Command>();
			if (m_ecdo.Handle(a_command, list))
			{
				a_taskReply.Commands.AddRange(list);
				return;
			}
			switch (m_diagnostics.Handle(a_command, list) ? "" : a_command.Name)
			{
			case "querysupport":
				// Accesses and undefines come with getregistered, after the values: the UI's
				// refresh after a reply reads values that an access report marks for update.
				list.Add(Reports.Inquiry(Inquiry()));
				break;
			case "getvalues":
				list.Add(Reports.Values("reportvalues", Args(a_command, "id").Where(IsValue).Select(Item)));
				break;
			case "getlabels":
				list.Add(Reports.Labels(Args(a_command, "id").Select(str => new[] { str, m_table.Labels.ContainsKey(str) ? m_table.Labels[str] : str })));
				break;
			case "register":
				m_hashsetRegistered.UnionWith(Args(a_command, "id"));
				break;
			case "getregistered":
				list.Add(Reports.ProfilesDirectory(m_strProfilesDirectory));
				list.Add(Reports.Inquiry(Inquiry()));
				list.Add(Reports.Profiles(Profiles()));
				list.Add(Reports.Enum("profile", ProfileOptions()));
				list.AddRange(m_table.All.Where(setting => setting.Options != null && setting.Id != "profile").Select(setting => Reports.Enum(setting.Id, Options(setting.Id))));
				list.AddRange(m_table.All.Where(setting => setting.Range != null).Select(setting => Reports.Range(setting.Id, setting.Range)));
				list.AddRange(m_table.CameraWindowIds.Select(str => Reports.CameraWindowValues(str, m_table.CameraWindowItems(str))));
				list.Add(Reports.Accesses(m_table.All.Select(setting => new[] { setting.Id, setting.Access })));
				list.Add(Reports.Ids("reportundefines", Undefines()));
				list.Add(Reports.Values("reportvalues", m_table.All.Select(setting => Item(setting.Id))));
				list.Add(WindowsReport());
				break;
			case "getregisteredvalues":
				list.Add(Reports.Values("reportvalues", m_hashsetRegistered.Where(IsValue).Select(Item)));
				break;
			case "getallversions":
				string strDriver = "stand-in " + Assembly.GetExecutingAssembly().GetName().Version;
				list.Add(Reports.AllVersions(strDriver, Version("firmwareversionadf"), Version("firmwareversionflatbed"),
					Version("hippoversionadf"), Version("hippoversionflatbed"),
					"Driver: " + strDriver + "\n" + string.Join("\n", m_table.Versions.Select(pair => pair.Key + ": " + pair.Value)) + "\nUI: " + m_strUiVersion));
				break;
			case "getlogdirectory":
				list.Add(Reports.LogDirectory(m_strLogDirectory));
				break;
			case "querysimulation":
				list.Add(Reports.Pairs("reportsimulationinquiry", "text", m_table.SimulationInquiry));
				list.Add(Reports.Ids("reportsimulationmodels", m_table.SimulationModels));
				list.Add(Reports.Ids("reportsimulationflatbed", m_table.SimulationFlatbeds));
				list.Add(Reports.Pairs("reportsimulation", "value", m_table.Simulation.Select(pair => new[] { pair.Key, pair.Value })));
				break;
			case "setsimulation":
				List<string> listIds = Args(a_command, "id"), listValues = Args(a_command, "value");
				for (int ii = 0; ii < Math.Min(listIds.Count, listValues.Count); ii++) m_table.Simulation[listIds[ii]] = listValues[ii];
				list.Add(Reports.Pairs("reportsimulation", "value", m_table.Simulation.Select(pair => new[] { pair.Key, pair.Value })));
				break;
			case "setdebug":
				// The driver's debug log tells each change of the debug level.
				File.AppendAllText(LogFile("driverdebug"), DateTime.Now.ToString("HH:mm:ss.fff") + " debug level " + Arg(a_command, "level") + ", filter " + Arg(a_command, "filter") + "\n");
				list.Add(Reports.Debug(Arg(a_command, "level") ?? "0", Arg(a_command, "filter") ?? ""));
				break;
			case "uiready":
				// The start-up exchange is over: open the UI, once.
				if (!m_blUiCreated)
				{
					m_blUiCreated = true;
					m_actionAfter = () => SendOwn(Reports.UICreate(false, m_strUiMode));
				}
				break;
			case "reportversionuser":
				m_strUiVersion = Arg(a_command, "version");
				break;
			case "setvalue":
				SetValue(Arg(a_command, "id"), Arg(a_command, "value") ?? "", list);
				// The flatbed's calibrations come before the device's value, which shows the calibration buttons.
				if (Arg(a_command, "id") == "firmware") list.Insert(0, Reports.Enum("calibrationtype", Options("calibrationtype")));
				break;
			case "clearlog":
				if (Arg(a_command, "logtype") != "trace") File.WriteAllText(LogFile(Arg(a_command, "logtype")), "");
				break;
			case "requestpreview":
				list.Add(Preview(Arg(a_command, "ecdo")));
				break;
			case "ecdocustomlearnvariability":
				// A learning scan: the scan's progress follows the reply.
				m_ecdo.LearnVariability();
				goto case "requestscan";
			case "requestscan":
				m_eventCancel.Reset();
				m_actionAfter = () => new Thread(WalkScan) { IsBackground = true, Name = "scan" }.Start();
				break;
			case "requestscancancel":
				m_eventCancel.Set();
				break;
			case "dialogcleared":
				m_eventCleared.Set();
				break;
			case "requestok":
			case "requestcancel":
				// The session ends: hide the UI, then let it exit.
				m_actionAfter = () => { SendOwn(Reports.UIDestroy()); SendOwn(Reports.UIExit()); };
				break;
			case "profilesave":
				SaveProfile(Arg(a_command, "text"), list);
				break;
			case "profilerename":
				string strCurrent = m_table.Get("profile");
				if (strCurrent != "unknown" && File.Exists(ProfileFile(strCurrent))) WriteProfile(strCurrent, Arg(a_command, "text"), ReadProfile(strCurrent));
				ReportProfileList(list);
				list.Add(Reports.Values("reportvalues", new[] { ProfileItem() }));
				break;
			case "profiledelete":
				DeleteProfile(Arg(a_command, "text"), Arg(a_command, "select"), list);
				break;
			default:
				// Requests the stand-in has no answer for get the plain success reply.
				break;
			}
			a_taskReply.Commands.AddRange(list);
		}

		/// <summary>
		/// Changes a setting and reports what changed. A change of a scan setting turns the
		/// profile to "unknown" and reports the values before the change.
		/// </summary>
		private void SetValue(string a_strId, string a_strValue, List<Command> a_list)
		{
			if (a_strId == "profile")
			{
				SelectProfile(a_strValue, a_list);
				return;
			}
			if (!m_table.IsDefined(a_strId))
			{
				return;
			}
			string strOld = m_table.Get(a_strId);
			bool blStreams = (a_strId == "pixeltype") && OneStreamPerSide(a_strValue);
			if (strOld == a_strValue && !m_table.Context.Contains(a_strId) && !blStreams)
			{
				// A scan setting set to the value it has changes nothing and is not reported.
				return;
			}
			string[] astrPrevious = new[] { a_strId, strOld, m_table.TextOf(a_strId) };
			string[] astrProfileBefore = ProfileItem();
			m_table.Set(a_strId, a_strValue);
			List<string> listReport = new List<string> { a_strId };
			if (a_strId.Length == 11 && a_strId.StartsWith("iatemplate") && strOld != a_strValue && m_table.Get("iatemplate") != "custom")
			{
				// A changed image-address field (iatemplatea..d) makes the template a custom one.
				m_table.Set("iatemplate", "custom");
				listReport.Add("iatemplate");
			}
			if (a_strId == "iatemplate" && a_strValue == "standard")
			{
				// The standard template has the table's own fields.
				string[] astrFields = { "iatemplatea", "iatemplateb", "iatemplatec", "iatemplated" };
				foreach (string str in astrFields) m_table.Set(str, m_table[str].Start);
				listReport.AddRange(astrFields);
			}
			if (a_strId == "camera")
			{
				listReport.AddRange(m_table.CameraWindowIds.Concat(m_table.CameraIds));
			}
			string[] astrEdges = new[] { "edgefilltop", "edgefillbottom", "edgefillleft", "edgefillright" };
			if ((astrEdges.Contains(a_strId) || a_strId == "edgefillallsize") && Value("edgefillallsize") == "true")
			{
				// All sides match: every edge takes the one set (the top's when turned on).
				string strEdge = m_table.Get(astrEdges.Contains(a_strId) ? a_strId : "edgefilltop");
				foreach (string str in astrEdges.Where(str => str != a_strId)) m_table.Set(str, strEdge);
				listReport.AddRange(astrEdges.Where(str => str != a_strId));
			}
			int[] aiPage;
			if (a_strId == "windowsize" && m_table.PageSizes.TryGetValue(a_strValue, out aiPage))
			{
				// A page size preset sets the scan area to the whole page.
				string[] astrFrame = new[] { "imageoffsetx", "imageoffsety", "imagewidth", "imageheight" };
				for (int ii = 0; ii < 4; ii++) m_table.Set(astrFrame[ii], (ii < 2) ? "0" : aiPage[ii - 2].ToString());
				listReport.AddRange(astrFrame);
			}
			if (a_strId.StartsWith("imageoffset") || a_strId == "imagewidth" || a_strId == "imageheight" || a_strId == "imageskewangle" || a_strId == "windowsize")
			{
				a_list.Add(WindowsReport());
			}
			if (m_table.CameraWindowIds.Contains(a_strId) || blStreams)
			{
				a_list.Add(Reports.CameraWindowValues(blStreams ? "windowenabled" : a_strId, m_table.CameraWindowItems(blStreams ? "windowenabled" : a_strId)));
			}
			if (a_strId == "inputdocument")
			{
				// Another input document uses other cameras: their values are reported again.
				a_list.AddRange(m_table.CameraWindowIds.Select(str => Reports.CameraWindowValues(str, m_table.CameraWindowItems(str))));
			}
			bool blModified = (strOld != a_strValue || blStreams) && !m_table.Context.Contains(a_strId) && m_table.Get("profile") != "unknown";
			if (blModified)
			{
				m_table.Set("profile", "unknown");
				listReport.Add("profile");
			}
			a_list.Add(Reports.Values("reportvalues", listReport.Select(Item)));
			if (blModified) a_list.Add(Reports.Values("reportpreviousvalues", new[] { astrProfileBefore, astrPrevious }));
			if (a_strId == "logtype") a_list.Add(LogReport(a_strValue));
			// The blank-image mode decides which of its fields apply: their accesses are reported again.
			if (a_strId == "blankimagemode") a_list.Add(Reports.Accesses(new[] { "blankimagecontent", "blankpagecompsizebw", "blankpagecompsizegray", "blankpagecompsizergb" }.Select(str => new[] { str, m_table[str].Access })));
		}

		/// <summary>
		/// A pixel type means one image a side: a side with both its streams on keeps the one of
		/// that type (bitonal for bw, else color); true if a stream was turned off
		/// </summary>
		private bool OneStreamPerSide(string a_strPixelType)
		{
			string strOff = (a_strPixelType == "bw") ? "color" : "bitonal";
			List<string> listSides = m_table.CameraWindowItems("windowenabled").Where(astr => astr[2] == "true").GroupBy(astr => astr[0]).Where(group => group.Count() > 1).Select(group => group.Key).ToList();
			listSides.ForEach(str => m_table.SetCameraWindow("windowenabled", str, strOff, "false"));
			return listSides.Count > 0;
		}

		/// <summary>
		/// The options of an enum: the table's; for ecdocolor the saved custom colours as well, and
		/// for calibrationtype on the flatbed those the table has a flatbed prompt for
		/// </summary>
		private List<string[]> Options(string a_strId)
		{
			if (a_strId == "ecdocolor") return m_ecdo.ColorOptions();
			return m_table[a_strId].Options.Where(astr => a_strId != "calibrationtype" || Value("firmware") != "flatbed" || m_table.Labels.ContainsKey("calibration_prompt_flatbed" + astr[0])).ToList();
		}

		/// <summary>The scan area as reportwindows: sent at start and when its offsets, size or angle change</summary>
		private Command WindowsReport() { return Reports.Windows(new[] { "imageoffsetx", "imageoffsety", "imagewidth", "imageheight", "imageskewangle" }.Select(str => new[] { str, Value(str) })); }

		/// <summary>
		/// reportlog of one log type: the "activity" log (a line per request, still being
		/// written) is named by file; the others are text files whose bytes go over DataIn
		/// </summary>
		private Command LogReport(string a_strType)
		{
			if (a_strType == "activity")
			{
				return Reports.Log(a_strType, 0, LogFile("activity"));
			}
			string strText = "";
			if (File.Exists(LogFile(a_strType)))
			{
				using (FileStream filestream = new FileStream(LogFile(a_strType), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (StreamReader streamreader = new StreamReader(filestream, Encoding.UTF8))
				{
					strText = streamreader.ReadToEnd();
				}
			}
			// Lines are cut as the activity log's are (the trace log holds whole tasks).
			strText = string.Join("\n", strText.Split('\n').Select(str => (str.Length > 200) ? str.Substring(0, 200) + "..." : str));
			byte[] ab = Encoding.UTF8.GetBytes(strText);
			m_abData = (ab.Length > 0) ? ab : null;
			return Reports.Log(a_strType, ab.Length, "");
		}

		/// <summary>
		/// reportimage of a drawn page (page size from windowsize, scan area from the frame
		/// settings, at the 200 dpi the UI reads a preview at, without colour when the current
		/// camera is bitonal or grayscale); the content measure sent is the PNG's size in KB;
		/// a_strEcdo names the dropout colour applied (Ecdo.Drop)
		/// </summary>
		private Command Preview(string a_strEcdo)
		{
			int[] aiPage;
			if (!m_table.PageSizes.TryGetValue(Value("windowsize"), out aiPage)) aiPage = new[] { 10200, 13200 };
			int[] aiArea = new[] { "imageoffsetx", "imageoffsety", "imagewidth", "imageheight" }.Select(str => (int)Number(str, 0)).ToArray();
			if (aiArea[2] <= 0 || aiArea[3] <= 0) aiArea = new[] { 0, 0, aiPage[0], aiPage[1] };
			const int iDpi = 200;
			string strPixelType = Value("camera").StartsWith("bitonal") ? "bw" : (Value("grayscale") == "true") ? "gray" : "rgb";
			string strCaption = "Stand-in preview " + DateTime.Now.ToString("HH:mm:ss") + ", " + strPixelType + ", " + m_table.TextOf("imageresolutionx") + " dpi";
			m_abData = m_ecdo.Drop(PageImage.Draw(aiPage, aiArea, iDpi, strPixelType, strCaption), a_strEcdo, iDpi);
			return Reports.Image(m_abData.Length, m_abData.Length / 1024);
		}

		/// <summary>
		/// The scan: a scanning dialog over three sheets (two pages each when two-sided), ended
		/// early by requestscancancel, else ended by a success update the user closes with OK
		/// </summary>
		private void WalkScan()
		{
			SendOwn(Reports.Dialog("dialogshow", "scanning", "none", "", ""));
			SendOwn(Reports.Dialog("dialogupdate", "scanning", "initializing", "Initializing...", "cancel"));
			bool blCancelled = m_eventCancel.WaitOne(1000);
			int iSides = (Value("inputdocument") == "twosided") ? 2 : 1;
			int iPages = 0;
			for (int iSheet = 1; iSheet <= 3 && !blCancelled; iSheet++)
			{
				iPages += iSides;
				SendOwn(Reports.Dialog("dialogupdate", "scanning", "scanadf", "Scanning sheet " + iSheet + "...", "cancel"),
					Reports.DeviceStatus(iPages, iSheet));
				blCancelled = m_eventCancel.WaitOne(800);
			}
			if (blCancelled)
			{
				SendOwn(Reports.Dialog("dialogupdate", "scanning", "canceling", "Canceling...", ""));
				Thread.Sleep(500);
			}
			else
			{
				// The dialog counts down from 5 ({0}); it is cleared when the user presses OK or the countdown is over.
				m_eventCleared.Reset();
				SendOwn(Reports.Dialog("dialogupdate", "scanning", "success", iPages + " pages scanned ({0})", "ok"));
				m_eventCleared.WaitOne(6000);
			}
			SendOwn(Reports.DialogClear("scanning"));
			File.AppendAllText(LogFile("activity"), DateTime.Now.ToString("HH:mm:ss.fff") + " scan " + (blCancelled ? "cancelled" : "done") + ", " + iPages + " pages\n");
		}

		/// <summary>
		/// Saves the current settings as the profile named a_strText (overwriting a profile of that
		/// name) and selects it
		/// </summary>
		private void SaveProfile(string a_strText, List<Command> a_list)
		{
			string strId = Profiles().Where(astr => astr[1] == a_strText).Select(astr => astr[0]).FirstOrDefault();
			if (strId == null)
			{
				string strStem = new string(a_strText.ToLowerInvariant().Where(char.IsLetterOrDigit).ToArray());
				strStem = (strStem.Length == 0) ? "profile" : strStem;
				strId = strStem;
				for (int ii = 2; File.Exists(ProfileFile(strId)) || strId == "unknown" || strId == "profileorder"; ii++) strId = strStem + ii;
			}
			WriteProfile(strId, a_strText);
			m_table.Set("profile", strId);
			ReportProfileList(a_list);
			a_list.Add(Reports.Values("reportvalues", new[] { ProfileItem() }));
		}

		/// <summary>Deletes the profile named a_strText, then selects the one named a_strSelect</summary>
		private void DeleteProfile(string a_strText, string a_strSelect, List<Command> a_list)
		{
			string strId = FindProfile(a_strText);
			if (strId != null) File.Delete(ProfileFile(strId));
			string strSelect = FindProfile(a_strSelect);
			ReportProfileList(a_list);
			SelectProfile(strSelect ?? "unknown", a_list);
		}

		/// <summary>Makes a profile current: its settings are set and the changed ones reported</summary>
		private void SelectProfile(string a_strId, List<Command> a_list)
		{
			List<string> listChanged = new List<string>();
			if (a_strId != "unknown" && File.Exists(ProfileFile(a_strId)))
			{
				listChanged = m_table.Restore(ReadProfile(a_strId));
			}
			m_table.Set("profile", a_strId);
			foreach (string str in listChanged.Where(m_table.CameraWindowIds.Contains))
			{
				a_list.Add(Reports.CameraWindowValues(str, m_table.CameraWindowItems(str)));
			}
			listChanged.Add("profile");
			a_list.Add(Reports.Values("reportvalues", listChanged.Select(Item)));
		}

		private void ReportProfileList(List<Command> a_list) { a_list.Add(Reports.Profiles(Profiles())); a_list.Add(Reports.Enum("profile", ProfileOptions())); }

		/// <summary>
		/// The saved profiles (id, text): the *.profile files of the profiles directory. The UI
		/// keeps its own <id>.xml files in the same directory.
		/// </summary>
		private List<string[]> Profiles()
		{
			return Directory.GetFiles(m_strProfilesDirectory, "*.profile").OrderBy(str => str, StringComparer.Ordinal)
				.Select(str => new[] { Path.GetFileNameWithoutExtension(str), File.ReadAllLines(str)[0].Substring(5) }).ToList();
		}

		/// <summary>Options of the profile enum: those of the table ("unknown") and the saved profiles</summary>
		private List<string[]> ProfileOptions() { return m_table["profile"].Options.Concat(Profiles()).ToList(); }

		private string FindProfile(string a_strTextOrId) { return Profiles().Where(astr => astr[1] == a_strTextOrId || astr[0] == a_strTextOrId).Select(astr => astr[0]).FirstOrDefault(); }

		private string[] ProfileItem()
		{
			string strId = m_table.Get("profile");
			string strText = ProfileOptions().Where(astr => astr[0] == strId).Select(astr => astr[1]).FirstOrDefault() ?? strId;
			return new[] { "profile", strId, strText };
		}

		/// <summary>A profile file: "text=" and the name, then one "key=value" line per setting</summary>
		private void WriteProfile(string a_strId, string a_strText, Dictionary<string, string> a_dictionary = null)
		{
			File.WriteAllLines(ProfileFile(a_strId), new[] { "text=" + a_strText }
				.Concat((a_dictionary ?? m_table.Snapshot()).Select(pair => pair.Key + "=" + pair.Value)));
		}

		private Dictionary<string, string> ReadProfile(string a_strId)
		{
			return File.ReadAllLines(ProfileFile(a_strId)).Skip(1).Where(str => str.Contains("="))
				.ToDictionary(str => str.Substring(0, str.IndexOf('=')), str => str.Substring(str.IndexOf('=') + 1));
		}

		private List<string[]> Inquiry() { return m_table.Inquiry.Select(astr => new[] { astr[0], astr[0] == "processid" ? System.Diagnostics.Process.GetCurrentProcess().Id.ToString() : astr[1] }).ToList(); }

		/// <summary>Settings the device does not have: those the table marks, and registered ids it lacks</summary>
		private IEnumerable<string> Undefines() { return m_table.Undefined.Union(m_hashsetRegistered.Where(str => !IsValue(str))).ToList(); }

		private bool IsValue(string a_strId) { return m_table.IsDefined(a_strId) || IsClock(a_strId); }
		private static bool IsClock(string a_strId) { return a_strId == "timedate" || a_strId == "timedateutc"; }

		/// <summary>
		/// A reportvalues item; the scanner clock values are the stand-in's own clock, the text of
		/// "profile" the profile's name
		/// </summary>
		private string[] Item(string a_strId)
		{
			if (IsClock(a_strId))
			{
				string str = (a_strId == "timedate" ? DateTime.Now : DateTime.UtcNow).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
				return new[] { a_strId, str, str };
			}
			return (a_strId == "profile") ? ProfileItem() : m_table.ItemOf(a_strId);
		}

		private string Value(string a_strId) { return m_table.IsDefined(a_strId) ? m_table.Get(a_strId) : ""; }

		private long Number(string a_strId, long a_lDefault) { long l; return long.TryParse(Value(a_strId), out l) ? l : a_lDefault; }
		private string Version(string a_strName) { string str; return m_table.Versions.TryGetValue(a_strName, out str) ? str : ""; }

		private void SendOwn(params Command[] a_acommand)
		{
			Task task = m_connections.NewTask(0);
			task.Commands.AddRange(a_acommand);
			m_connections.Send(task, null);
		}

		private string ProfileFile(string a_strId) { return Path.Combine(m_strProfilesDirectory, a_strId + ".profile"); }
		private string LogFile(string a_strType) { return Path.Combine(m_strLogDirectory, a_strType + ".log"); }

		private static string Arg(Command a_command, string a_strName) { return Args(a_command, a_strName).FirstOrDefault(); }
		private static List<string> Args(Command a_command, string a_strName) { return a_command.Arguments.Cast<Argument>().Where(argument => argument.Name == a_strName).Select(argument => argument.Value).ToList(); }
		#endregion private methods

		#region private data
		private readonly Connections m_connections;
		private readonly SettingsTable m_table;
		private readonly Diagnostics m_diagnostics;
		private readonly Ecdo m_ecdo;
		private readonly string m_strUiMode;
		private readonly string m_strProfilesDirectory;
		private readonly string m_strLogDirectory;
		private readonly HashSet<string> m_hashsetRegistered = new HashSet<string>();
		private readonly ManualResetEvent m_eventCancel = new ManualResetEvent(false);
		private readonly ManualResetEvent m_eventCleared = new ManualResetEvent(false);
		private bool m_blUiCreated;
		private string m_strUiVersion = "";
		private byte[] m_abData;
		private Action m_actionAfter;
		#endregion private data
	}
}
