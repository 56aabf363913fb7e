using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace DriverStandIn
{
	/// <summary>
	/// Builds every command the stand-in sends to the UI. All command and argument names of the
	/// driver-to-UI direction are in this file, so they can be changed
	/// in one place.
	/// </summary>
	internal static class Reports
	{
		#region public methods

		/// <summary>reportvalues or reportpreviousvalues of (id, value, text) items</summary>
		public static Command Values(string a_strName, IEnumerable<string[]> a_items) { return List(a_strName, new[] { "id", "value", "text" }, a_items); }

		/// <summary>reportlabels of (id, text) items</summary>
		public static Command Labels(IEnumerable<string[]> a_items) { return List("reportlabels", new[] { "id", "text" }, a_items); }

		/// <summary>reportenum: the id, then (value, text) per option</summary>
		public static Command Enum(string a_strId, IEnumerable<string[]> a_options) { return List("reportenum", new[] { "value", "text" }, a_options, "id", a_strId); }

		/// <summary>reportaccesses of (id, access) items</summary>
		public static Command Accesses(IEnumerable<string[]> a_items) { return List("reportaccesses", new[] { "id", "access" }, a_items); }

		/// <summary>reportundefines, reportsimulationmodels, reportsimulationflatbed: a repeated id</summary>
		public static Command Ids(string a_strName, IEnumerable<string> a_ids) { return List(a_strName, new[] { "id" }, a_ids.Select(str => new[] { str })); }

		/// <summary>reportsimulation of (id, value) or reportsimulationinquiry of (id, text) items</summary>
		public static Command Pairs(string a_strName, string a_strSecond, IEnumerable<string[]> a_items) { return List(a_strName, new[] { "id", a_strSecond }, a_items); }

		/// <summary>reportinquiry of (name, value) items: its eight arguments</summary>
		public static Command Inquiry(IEnumerable<string[]> a_items) { return new Command("reportinquiry", Make(a_items.SelectMany(astr => astr).ToArray())); }

		/// <summary>reportprofiles of (id, text) items; a profile's value is its id</summary>
		public static Command Profiles(IEnumerable<string[]> a_items)
		{
			return List("reportprofiles", new[] { "id", "text", "value", "readonly" }, a_items.Select(astr => new[] { astr[0], astr[1], astr[0], "false" }));
		}

		/// <summary>reportallcamerawindowvalues of one setting, of (camera, window, value) items</summary>
		public static Command CameraWindowValues(string a_strId, IEnumerable<string[]> a_items)
		{
			return List("reportallcamerawindowvalues", new[] { "id", "value", "cameratype", "windowtype" }, a_items.Select(astr => new[] { a_strId, astr[2], astr[0], astr[1] }));
		}

		public static Command Range(string a_strId, long[] a_alRange)
		{
			return new Command("reportrange", Make("id", a_strId, "min", a_alRange[0].ToString(), "max", a_alRange[1].ToString(),
				"step", a_alRange[2].ToString(), "disable", a_alRange[3].ToString()));
		}

		public static Command ProfilesDirectory(string a_strDirectory) { return new Command("reportprofilesdirectory", Make("directory", a_strDirectory)); }
		public static Command LogDirectory(string a_strDirectory) { return new Command("reportlogdirectory", Make("directory", a_strDirectory)); }
		public static Command Status(string a_strStatus) { return new Command("reportstatus", Make("status", a_strStatus)); }
		public static Command Debug(string a_strLevel, string a_strFilter) { return new Command("reportdebug", Make("level", a_strLevel, "filter", a_strFilter)); }
		public static Command UICreate(bool a_blModal, string a_strUiMode) { return new Command("uicreate", Make("modal", a_blModal ? "true" : "false", "uimode", a_strUiMode)); }
		public static Command UIDestroy() { return new Command("uidestroy", null); }
		public static Command UIExit() { return new Command("uiexit", null); }
		public static Command DialogClear(string a_strType) { return new Command("dialogclear", Make("dialogtype", a_strType)); }

		/// <summary>reportlog: the text's bytes follow on DataIn (totalbytes), or the file logfilename holds it</summary>
		public static Command Log(string a_strType, int a_iTotalBytes, string a_strFilename)
		{
			return new Command("reportlog", Make("logtype", a_strType, "totalbytes", a_iTotalBytes.ToString(), "logfilename", a_strFilename));
		}

		/// <summary>reportimage: the image's bytes follow on DataIn</summary>
		public static Command Image(int a_iTotalBytes, int a_iBlankImageContent)
		{
			return new Command("reportimage", Make("totalbytes", a_iTotalBytes.ToString(), "blankimagecontent", a_iBlankImageContent.ToString()));
		}

		/// <summary>dialogshow or dialogupdate, with the five arguments of DialogShowArgs</summary>
		public static Command Dialog(string a_strName, string a_strType, string a_strMessageType, string a_strText, string a_strButtons)
		{
			return new Command(a_strName, Make("dialogtype", a_strType, "messagetype", a_strMessageType, "text", a_strText, "buttons", a_strButtons, "messagetimeout", ""));
		}

		/// <summary>notifydevicestatus with the page and sheet counts the scanning dialog shows</summary>
		public static Command DeviceStatus(int a_iPages, int a_iSheets)
		{
			return List("notifydevicestatus", new[] { "id", "value", "text" }, new[] {
				new[] { "pagetransferred", a_iPages.ToString(), "Pages: " + a_iPages },
				new[] { "sheettransferred", a_iSheets.ToString(), "Sheets: " + a_iSheets } });
		}

		/// <summary>reportwindows: the one scan area, window "0", then (setting, value) of its frame settings</summary>
		public static Command Windows(IEnumerable<string[]> a_items) { return new Command("reportwindows", Make(new[] { "window", "0" }.Concat(a_items.SelectMany(astr => astr)).ToArray())); }

		public static Command AllVersions(string a_strDriver, string a_strFirmwareAdf, string a_strFirmwareFlatbed, string a_strHippoAdf, string a_strHippoFlatbed, string a_strAll)
		{
			return new Command("reportallversions", Make("driverversion", a_strDriver, "firmwareversionadf", a_strFirmwareAdf, "firmwareversionflatbed", a_strFirmwareFlatbed,
				"hippoversionadf", a_strHippoAdf, "hippoversionflatbed", a_strHippoFlatbed, "allversions", a_strAll));
		}
		#endregion public methods

		#region private methods

		/// <summary>
		/// A command of leading arguments (name, value pairs) followed by one group of arguments
		/// per item, named a_astrFields
		/// </summary>
		private static Command List(string a_strName, string[] a_astrFields, IEnumerable<string[]> a_items, params string[] a_astrHead)
		{
			ArrayList arraylist = Make(a_astrHead);
			foreach (string[] astr in a_items)
			{
				for (int ii = 0; ii < a_astrFields.Length; ii++)
				{
					arraylist.Add(new Argument(a_astrFields[ii], astr[ii]));
				}
			}
			return new Command(a_strName, arraylist);
		}

		private static ArrayList Make(params string[] a_astrNameValue)
		{
			ArrayList arraylist = new ArrayList();
			for (int ii = 0; ii < a_astrNameValue.Length; ii += 2)
			{
				arraylist.Add(new Argument(a_astrNameValue[ii], a_astrNameValue[ii + 1]));
			}
			return arraylist;
		}
		#endregion private methods
	}
}
