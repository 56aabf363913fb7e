using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DriverStandIn
{
	/// <summary>
	/// The stand-in's settings: read from the data file (settings.txt, whose head describes the
	/// format) and changed by the UI's requests. Settings of the camera-window and per-camera kinds
	/// keep one value per camera and window and show the one of the current "camera" setting; while
	/// "sidesdifferent" is not "true", a value set reaches the other side's matching camera too.
	/// </summary>
	internal class SettingsTable
	{
		#region public types
		/// <summary>A setting: its value (and text), its value in the data file, access, and enum options or range (min, max, step, disable)</summary>
		public class Setting { public string Id, Value, Start, Text, Access = "readwrite"; public List<string[]> Options; public long[] Range; }
		#endregion public types

		#region public methods

		/// <summary>Reads the data file</summary>
		public SettingsTable(string a_strPath)
		{
			Setting settingEnum = null;
			foreach (string strRaw in File.ReadAllLines(a_strPath).Concat(ExtraLines))
			{
				string strLine = strRaw.Trim();
				if (strLine.Length == 0 || strLine.StartsWith("#"))
				{
					continue;
				}
				string strKind = strLine.Split(' ', '\t')[0];
				string[] astr = Fields(strLine, strKind == "range" ? 7 : strKind == "camerawindow" ? 5 : strKind == "pagesize" || strKind == "value" || strKind == "profilevalue" ? 4 : 3);
				switch (strKind)
				{
				case "inquiry": Inquiry.RemoveAll(astrOld => astrOld[0] == astr[1]); Inquiry.Add(new[] { astr[1], astr[2] }); break;
				case "enum": settingEnum = Define(astr[1], astr[2]); settingEnum.Options = new List<string[]>(); break;
				case "option": settingEnum.Options.Add(new[] { astr[1], astr[2] }); break;
				case "range": Define(astr[1], astr[2]).Range = new[] { long.Parse(astr[3]), long.Parse(astr[4]), long.Parse(astr[5]), long.Parse(astr[6]) }; break;
				case "value": Define(astr[1], astr[2]).Text = (astr.Length > 3) ? astr[3] : null; break;
				case "access": m_dictionarySettings[astr[1]].Access = astr[2]; break;
				case "undefined": Undefined.Add(astr[1]); break;
				case "camerawindow":
					if (!m_dictionarySettings.ContainsKey(astr[1])) Define(astr[1], astr[4]);
					if (!CameraWindowIds.Contains(astr[1])) CameraWindowIds.Add(astr[1]);
					m_dictionaryCameraWindow[astr[1] + "/" + astr[2] + "/" + astr[3]] = astr[4];
					break;
				case "pagesize": PageSizes[astr[1]] = new[] { int.Parse(astr[2]), int.Parse(astr[3]) }; break;
				case "profile": StartProfiles.Add(new[] { astr[1], astr[2] }); break;
				case "profilevalue": StartProfileValues.Add(new[] { astr[1], astr[2], astr[3] }); break;
				case "percamera": CameraIds.UnionWith(strLine.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)); break;
				case "context": Context.UnionWith(strLine.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)); break;
				case "siminquiry": SimulationInquiry.Add(new[] { astr[1], astr[2] }); break;
				case "simmodel": SimulationModels.Add(astr[1]); break;
				case "simflatbed": SimulationFlatbeds.Add(astr[1]); break;
				case "simvalue": Simulation[astr[1]] = astr[2]; break;
				case "version": Versions[astr[1]] = astr[2]; break;
				case "label": Labels[astr[1]] = astr[2].Replace("\\n", "\n"); break;
				default: throw new FormatException("Unknown line in " + a_strPath + ": " + strLine);
				}
			}
		}

		public bool IsDefined(string a_strId) { return m_dictionarySettings.ContainsKey(a_strId); }

		public Setting this[string a_strId] { get { return m_dictionarySettings[a_strId]; } }

		/// <summary>The defined settings in file order</summary>
		public IEnumerable<Setting> All { get { return m_listOrder; } }

		/// <summary>The current value of a setting (of the current camera and window for camera-window settings)</summary>
		public string Get(string a_strId)
		{
			string str;
			if (IsPerCamera(a_strId) && m_dictionaryCameraWindow.TryGetValue(CameraKey(a_strId), out str))
			{
				return str;
			}
			return m_dictionarySettings[a_strId].Value;
		}

		public void Set(string a_strId, string a_strValue)
		{
			if (IsPerCamera(a_strId))
			{
				// The cameras not set yet keep the value they had.
				foreach (string strKey in Cameras.Select(astr => a_strId + "/" + astr[0] + "/" + astr[1]).Where(str => !m_dictionaryCameraWindow.ContainsKey(str)).ToList())
				{
					m_dictionaryCameraWindow[strKey] = m_dictionarySettings[a_strId].Value;
				}
				string strKeyCurrent = CameraKey(a_strId);
				m_dictionaryCameraWindow[strKeyCurrent] = a_strValue;
				if (m_dictionarySettings.ContainsKey("sidesdifferent") && m_dictionarySettings["sidesdifferent"].Value != "true")
				{
					m_dictionaryCameraWindow[strKeyCurrent.Contains("/front/") ? strKeyCurrent.Replace("/front/", "/rear/") : strKeyCurrent.Replace("/rear/", "/front/")] = a_strValue;
				}
			}
			m_dictionarySettings[a_strId].Value = a_strValue;
		}

		/// <summary>The display text of the current value: the option text of an enum, else the value's own text</summary>
		public string TextOf(string a_strId)
		{
			Setting setting = m_dictionarySettings[a_strId];
			string strValue = Get(a_strId);
			if (setting.Options != null)
			{
				foreach (string[] astr in setting.Options)
				{
					if (astr[0] == strValue) return astr[1];
				}
			}
			return (setting.Text != null && strValue == setting.Value) ? setting.Text : strValue;
		}

		/// <summary>An item (id, value, text) of reportvalues</summary>
		public string[] ItemOf(string a_strId) { return new[] { a_strId, Get(a_strId), TextOf(a_strId) }; }

		/// <summary>The four (camera, window, value) items of a camera-window setting</summary>
		public IEnumerable<string[]> CameraWindowItems(string a_strId)
		{
			string str;
			return Cameras.Select(astr => new[] { astr[0], astr[1], m_dictionaryCameraWindow.TryGetValue(a_strId + "/" + astr[0] + "/" + astr[1], out str) ? str : m_dictionarySettings[a_strId].Value });
		}

		/// <summary>Sets the value of a camera-window setting for a_strCamera (front, rear) and a_strWindow (color, bitonal)</summary>
		public void SetCameraWindow(string a_strId, string a_strCamera, string a_strWindow, string a_strValue) { m_dictionaryCameraWindow[a_strId + "/" + a_strCamera + "/" + a_strWindow] = a_strValue; }

		/// <summary>What a profile file holds: the scan settings' values and the camera-window values, by key</summary>
		public Dictionary<string, string> Snapshot()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			foreach (Setting setting in m_listOrder)
			{
				if (setting.Id != "profile" && !Context.Contains(setting.Id) && !CameraWindowIds.Contains(setting.Id))
				{
					dictionary[setting.Id] = setting.Value;
				}
			}
			foreach (KeyValuePair<string, string> keyvaluepair in m_dictionaryCameraWindow)
			{
				dictionary[keyvaluepair.Key] = keyvaluepair.Value;
			}
			return dictionary;
		}

		/// <summary>Sets what a profile file holds; returns the ids whose value changed</summary>
		public List<string> Restore(Dictionary<string, string> a_dictionary)
		{
			List<string> listChanged = new List<string>();
			foreach (KeyValuePair<string, string> keyvaluepair in a_dictionary)
			{
				string strId = keyvaluepair.Key.Split('/')[0];
				if (!m_dictionarySettings.ContainsKey(strId)) continue;
				string strShown = Get(strId);
				if (!keyvaluepair.Key.Contains("/") && CameraIds.Contains(strId))
				{
					// The plain value of a per-camera setting is every camera's (its camera values follow it in the file).
					foreach (string strKey in m_dictionaryCameraWindow.Keys.Where(str => str.StartsWith(strId + "/")).ToList()) m_dictionaryCameraWindow.Remove(strKey);
				}
				string strOld = m_dictionarySettings[strId].Value;
				if (keyvaluepair.Key.Contains("/")) m_dictionaryCameraWindow.TryGetValue(keyvaluepair.Key, out strOld);
				if (strOld == keyvaluepair.Value && Get(strId) == strShown) continue;
				if (keyvaluepair.Key.Contains("/")) m_dictionaryCameraWindow[keyvaluepair.Key] = keyvaluepair.Value;
				else m_dictionarySettings[strId].Value = keyvaluepair.Value;
				if (!listChanged.Contains(strId)) listChanged.Add(strId);
			}
			return listChanged;
		}
		#endregion public methods

		#region public data
		/// <summary>Lines read after the data file's (option --table)</summary>
		public static readonly List<string> ExtraLines = new List<string>();
		public readonly List<string[]> Inquiry = new List<string[]>();
		public readonly List<string> Undefined = new List<string>();
		public readonly List<string> CameraWindowIds = new List<string>();
		/// <summary>Settings kept per camera and window like the camera-window ones, but not reported per camera</summary>
		public readonly HashSet<string> CameraIds = new HashSet<string>();
		public readonly HashSet<string> Context = new HashSet<string>();
		public readonly Dictionary<string, int[]> PageSizes = new Dictionary<string, int[]>();
		public readonly List<string[]> StartProfiles = new List<string[]>();
		public readonly List<string[]> StartProfileValues = new List<string[]>();
		public readonly List<string[]> SimulationInquiry = new List<string[]>();
		public readonly List<string> SimulationModels = new List<string>();
		public readonly List<string> SimulationFlatbeds = new List<string>();
		public readonly Dictionary<string, string> Simulation = new Dictionary<string, string>();
		public readonly Dictionary<string, string> Versions = new Dictionary<string, string>();
		public readonly Dictionary<string, string> Labels = new Dictionary<string, string>();
		#endregion public data

		#region private methods
		private Setting Define(string a_strId, string a_strValue)
		{
			Setting setting = new Setting { Id = a_strId, Value = a_strValue, Start = a_strValue };
			m_dictionarySettings[a_strId] = setting;
			m_listOrder.Add(setting);
			return setting;
		}

		private bool IsPerCamera(string a_strId) { return CameraWindowIds.Contains(a_strId) || CameraIds.Contains(a_strId); }

		/// <summary>Key of the current camera's entry: "camera" values are colorfront, bitonalrear, ...</summary>
		private string CameraKey(string a_strId)
		{
			string strCamera = m_dictionarySettings["camera"].Value;
			return a_strId + "/" + (strCamera.EndsWith("rear") ? "rear" : "front") + "/" + (strCamera.StartsWith("bitonal") ? "bitonal" : "color");
		}

		/// <summary>
		/// Splits a line into at most a_iMax blank-separated fields, the last taking the rest of
		/// the line; a field in double quotes may hold blanks, and "" is the empty string
		/// </summary>
		private static string[] Fields(string a_strLine, int a_iMax)
		{
			List<string> list = new List<string>();
			int iPos = 0;
			while (iPos < a_strLine.Length)
			{
				if (char.IsWhiteSpace(a_strLine[iPos])) { iPos++; continue; }
				int iEnd;
				// The last field is quoted only as a whole (a text may begin with a quoted word).
				if (a_strLine[iPos] == '"' && (iEnd = a_strLine.IndexOf('"', iPos + 1)) > 0 && (list.Count < a_iMax - 1 || iEnd == a_strLine.Length - 1))
				{
					list.Add(a_strLine.Substring(iPos + 1, iEnd - iPos - 1));
					iPos = iEnd + 1;
					continue;
				}
				iEnd = (list.Count == a_iMax - 1) ? a_strLine.Length : a_strLine.IndexOfAny(new[] { ' ', '\t' }, iPos);
				iEnd = (iEnd < 0) ? a_strLine.Length : iEnd;
				list.Add(a_strLine.Substring(iPos, iEnd - iPos).Trim());
				iPos = iEnd;
			}
			return list.ToArray();
		}
		#endregion private methods

		#region private data
		private readonly Dictionary<string, Setting> m_dictionarySettings = new Dictionary<string, Setting>();
		private readonly List<Setting> m_listOrder = new List<Setting>();
		private readonly Dictionary<string, string> m_dictionaryCameraWindow = new Dictionary<string, string>();
		/// <summary>The (camera, window) pairs of the camera values</summary>
		private static readonly string[][] Cameras = { new[] { "front", "color" }, new[] { "front", "bitonal" }, new[] { "rear", "color" }, new[] { "rear", "bitonal" } };
		#endregion private data
	}
}
