using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using Xunit;
using static Velneto.LorsaTix.Tests.StandInHarness;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// Help and About, the debug settings and the logs of the Diagnostics panel, through MainForm
	/// against the stand-in driver.
	/// </summary>
	public class HelpLogsTests
	{
		/// <summary>
		/// Help hands the viewer the language's file of the help folder beside the program and the
		/// page's topic (Mono's Help.ShowHelp starts MONO_HELP_VIEWER with "file::/topic"), and logs
		/// no file missing; with the language's file and en_usa.chm both missing it logs both and
		/// opens nothing, as with en_usa.chm missing for the language en_usa.
		/// </summary>
		[Fact]
		public void HelpOpensTheLanguagesFileAtThePagesTopic()
		{
			string strRecord = Path.Combine(Path.GetTempPath(), "helpviewer-" + Guid.NewGuid().ToString("N"));
			string strViewer = strRecord + ".sh";
			string strHelp = Path.Combine(Path.GetDirectoryName(typeof(TwainGuiGartedor.MainForm).Assembly.Location), "help");
			File.WriteAllText(strViewer, "#!/bin/sh\necho \"$@\" >> '" + strRecord + "'\n");
			Process.Start("chmod", "+x " + strViewer).WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", strViewer);
			try
			{
				using (StandInHarness standinharness = new StandInHarness())
				{
					const string strMissing = "Cannot locate help file: ";
					// The language as a reportvalues of "language" would set it.
					standinharness.Invoke(() => DriverFormBase.Language = "de_deu");
					standinharness.Click("m_driverimagebuttonHelp");
					standinharness.WaitFor(() => standinharness.UiLog().Contains(strMissing + Path.Combine(strHelp, "de_deu.chm"))
						&& standinharness.UiLog().Contains(strMissing + Path.Combine(strHelp, "en_usa.chm")), 10000, "both files logged missing");
					standinharness.Invoke(() => DriverFormBase.Language = "en_usa");
					standinharness.Click("m_driverimagebuttonHelp");
					standinharness.WaitFor(() => Count(standinharness.UiLog(), strMissing + Path.Combine(strHelp, "en_usa.chm")) == 2, 10000, "en_usa.chm logged missing again");
					Directory.CreateDirectory(strHelp);
					File.WriteAllText(Path.Combine(strHelp, "de_deu.chm"), "");
					File.WriteAllText(Path.Combine(strHelp, "en_usa.chm"), "");
					standinharness.Click("m_driverimagebuttonHelp");
					standinharness.Invoke(() => DriverFormBase.Language = "de_deu");
					ShowDiagnostics(standinharness, "m_drivertabpageDiagnosticsLog");
					standinharness.Click("m_driverimagebuttonHelp");
					standinharness.WaitFor(() => File.Exists(strRecord) && File.ReadAllLines(strRecord).Length == 2, 10000, "the viewer started twice");
					Assert.Equal(new[] { Path.Combine(strHelp, "en_usa.chm") + "::/Setting_Shortcuts.htm", Path.Combine(strHelp, "de_deu.chm") + "::/Diagnostics_Logs.htm" }, File.ReadAllLines(strRecord));
					Assert.Equal(3, Count(standinharness.UiLog(), strMissing));
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
				File.Delete(strViewer);
				File.Delete(strRecord);
				if (Directory.Exists(strHelp)) Directory.Delete(strHelp, true);
			}
		}

		/// <summary>About shows model and serial number, driver and UI, firmware; no CD key in the registry leaves the CD title empty</summary>
		[Fact]
		public void AboutShowsTheVersionsModelAndSerialNumber()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				Form form = standinharness.Field<Form>("m_aboutform");
				standinharness.Form.BeginInvoke((MethodInvoker)standinharness.Field<Button>("m_driverimagebuttonAbout").PerformClick);
				standinharness.WaitFor(() => form.Visible, 10000, "About shown");
				string strUi = typeof(TwainGuiGartedor.MainForm).Assembly.GetName().Version.ToString(2);
				string strNumbers = standinharness.Invoke(() => Field<Label>(form, "m_labelVersionNumber").Text);
				Assert.Matches("^Velneto i1420 / 0012345\nstand-in [0-9.]+ / " + strUi.Replace(".", "\\.") + "[0-9.]*\n1\\.0\\.0\n$", strNumbers);
				Assert.Equal("Scanner:\nDriver / UI:\nFirmware:", standinharness.Invoke(() => Field<Label>(form, "m_labelVersionText").Text));
				Assert.StartsWith("Driver: stand-in", standinharness.Invoke(() => Field<TextBox>(form, "m_drivertextboxVersion").Lines[0]));
				Assert.Equal("", standinharness.Invoke(() => Field<Label>(form, "m_labelScanner").Text));
				Assert.DoesNotContain("Failed generate about information", standinharness.UiLog());
				standinharness.Form.BeginInvoke((MethodInvoker)Field<Button>(form, "m_driverbuttonOk").PerformClick);
				standinharness.WaitFor(() => !form.Visible, 10000, "About closed");
			}
		}

		/// <summary>Logging Off / On / Custom with flag and filter reach the driver; the flag and filter boxes are enabled only in Custom</summary>
		[Fact]
		public void DebugLoggingOffOnCustomReachesTheDriver()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				ShowDiagnostics(standinharness, "m_drivertabpageDiagnosticsDebug");
				ComboBox combobox = standinharness.Field<ComboBox>("m_comboboxDebug");
				TextBox textboxFlag = standinharness.Field<TextBox>("m_textboxDebugFlag");
				TextBox textboxFilter = standinharness.Field<TextBox>("m_textboxDebugFilter");
				standinharness.Invoke(() => combobox.SelectedValue = "enum_debug_on");
				standinharness.WaitFor(() => textboxFlag.Text == "1", 10000, "the driver's level 1");
				Assert.False(standinharness.Invoke(() => textboxFlag.Enabled || textboxFilter.Enabled));
				standinharness.Invoke(() => combobox.SelectedValue = "enum_debug_custom");
				Assert.True(standinharness.Invoke(() => textboxFlag.Enabled && textboxFilter.Enabled));
				standinharness.Invoke(() => textboxFlag.Text = "5");
				standinharness.Invoke(() => textboxFilter.Text = "scan");
				// The driver's answer to the last custom level is awaited, as a user sees it before choosing Off.
				standinharness.WaitFor(() => standinharness.Sent("setdebug").Count == 3 && standinharness.Field<string>("m_strDebugFilter") == "scan", 10000, "three setdebug answered");
				standinharness.Invoke(() => combobox.SelectedValue = "enum_debug_off");
				standinharness.WaitFor(() => textboxFlag.Text == "0" && textboxFilter.Text == "", 10000, "the driver's level 0");
				Assert.Equal("enum_debug_off", standinharness.Invoke(() => combobox.SelectedValue));
				Assert.False(standinharness.Invoke(() => textboxFlag.Enabled || textboxFilter.Enabled));
				Assert.Equal(new[] { "1/", "5/", "5/scan", "0/" }, standinharness.Sent("setdebug").Select(command => Arg(command, "level") + "/" + Arg(command, "filter")));
			}
		}

		/// <summary>The debug image settings reach the driver; the retention controls are enabled only while "Received from scanner" is checked</summary>
		[Fact]
		public void DebugImageSettingsReachTheDriver()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				ShowDiagnostics(standinharness, "m_drivertabpageDiagnosticsDebug");
				CheckBox checkboxScanner = standinharness.Field<CheckBox>("m_drivercheckboxSaveScannerImage");
				NumericUpDown numericupdown = standinharness.Field<NumericUpDown>("m_drivernumericupdownRetention");
				Assert.False(standinharness.Invoke(() => checkboxScanner.Checked || numericupdown.Enabled));
				UserClick(standinharness, checkboxScanner);
				standinharness.WaitFor(() => numericupdown.Enabled, 10000, "retention enabled");
				standinharness.Invoke(() => numericupdown.UpButton());
				UserClick(standinharness, standinharness.Field<CheckBox>("m_drivercheckboxSaveAppImage"));
				UserClick(standinharness, checkboxScanner);
				standinharness.WaitFor(() => !numericupdown.Enabled && standinharness.Sent("setvalue").Count == 4, 10000, "retention disabled");
				Assert.Equal(new[] { "imagedump2=true", "imagedump2retention=11", "imagedump=true", "imagedump2=false" },
					standinharness.SetValues());
			}
		}

		/// <summary>
		/// A log chosen in the list shows in the log box, whether the driver streams its text
		/// (info) or names its file (activity); Refresh reads it again
		/// </summary>
		[Fact]
		public void ReadingALogShowsItsText()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				ShowDiagnostics(standinharness, "m_drivertabpageDiagnosticsLog");
				TextBox textbox = standinharness.Field<TextBox>("m_textboxLogs");
				PickLog(standinharness, "info");
				standinharness.WaitFor(() => textbox.Text.StartsWith("Stand-in driver started") && textbox.Text.Contains("modelname: i1420"), 10000, "the info log");
				const string strRequest = "setvalue id=\"logtype\" value=\"activity\"";
				PickLog(standinharness, "activity");
				standinharness.WaitFor(() => Count(textbox.Text, strRequest) == 1, 10000, "the activity log");
				standinharness.Invoke(() => standinharness.Field<ToolStripButton>("m_drivertoolstripbuttonLogsRefresh").PerformClick());
				standinharness.WaitFor(() => Count(textbox.Text, strRequest) == 2, 10000, "the activity log read again");
			}
		}

		/// <summary>
		/// Save As: the folder starts at the desktop and Save is disabled while it is empty; a folder
		/// that cannot be made leaves the dialog usable; Save asks the driver for each log, refuses to
		/// close while saving, and packs the log directory with the logs it wrote into folder/logs.eklog
		/// </summary>
		[Fact]
		public void SaveLogsPacksTheLogDirectory()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				ShowDiagnostics(standinharness, "m_drivertabpageDiagnosticsLog");
				string strFolder = Path.Combine(standinharness.WorkDirectory, "saved");
				Form form = standinharness.Field<Form>("m_savelogsform");
				standinharness.Form.BeginInvoke((MethodInvoker)standinharness.Field<ToolStripButton>("m_drivertoolstripbuttonLogsSave").PerformClick);
				standinharness.WaitFor(() => form.Visible, 10000, "the save dialog shown");
				TextBox textbox = Field<TextBox>(form, "m_textboxLogsDirectory");
				Button buttonSave = Field<Button>(form, "m_driverbuttonSave");
				Assert.Equal(OsCfg.GetDesktopDirectory(), standinharness.Invoke(() => textbox.Text));
				Assert.False(standinharness.Invoke(() => { textbox.Text = ""; return buttonSave.Enabled; }));
				// A folder that cannot be made (a file stands in its place): nothing is asked for, and the dialog stays usable.
				File.WriteAllText(strFolder, "");
				Assert.True(standinharness.Invoke(() => { textbox.Text = Path.Combine(strFolder, "logs"); buttonSave.PerformClick(); return buttonSave.Enabled; }));
				File.Delete(strFolder);
				Assert.True(standinharness.Invoke(() =>
				{
					textbox.Text = strFolder;
					buttonSave.PerformClick();
					form.Close();
					return form.Visible;
				}));
				standinharness.WaitFor(() => !form.Visible, 20000, "the save dialog closed");
				Assert.Equal(new[] { "activity", "info", "trace", "activity" }, standinharness.Sent("setvalue").Select(command => Arg(command, "value")));
				using (ZipArchive ziparchive = new ZipArchive(File.OpenRead(Path.Combine(strFolder, "logs.eklog"))))
				{
					Assert.Equal(new[] { "firmware/activity.log", "firmware/trace.log", "info.log" }, ziparchive.Entries.Select(entry => entry.FullName).Where(str => str.StartsWith("firmware/") || str == "info.log").OrderBy(str => str));
					Assert.StartsWith("Stand-in driver started", Entry(ziparchive, "info.log"));
					Assert.Contains(" querysupport", Entry(ziparchive, "firmware/activity.log"));
					Assert.Contains("DriverStandIn.Connections", Entry(ziparchive, "firmware/trace.log"));
					Assert.Contains(ziparchive.Entries, entry => entry.FullName == "activity.log");
				}
			}
		}

		/// <summary>
		/// Clear: at licence level0 the scanner logs' Clear stays disabled; the debug log's is
		/// enabled, and Yes clears the log and shows it again, empty
		/// </summary>
		[Fact]
		public void ClearEmptiesTheDebugLogButNotTheScannerLogsAtLevel0()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				ShowDiagnostics(standinharness, "m_drivertabpageDiagnosticsDebug");
				standinharness.Invoke(() => standinharness.Field<ComboBox>("m_comboboxDebug").SelectedValue = "enum_debug_on");
				standinharness.WaitFor(() => standinharness.Field<TextBox>("m_textboxDebugFlag").Text == "1", 10000, "debug on");
				ShowDiagnostics(standinharness, "m_drivertabpageDiagnosticsLog");
				ToolStripButton toolstripbuttonClear = standinharness.Field<ToolStripButton>("m_drivertoolstripbuttonLogsClear");
				TextBox textbox = standinharness.Field<TextBox>("m_textboxLogs");
				// The activity log is the one selected: Refresh reads it.
				standinharness.Invoke(() => standinharness.Field<ToolStripButton>("m_drivertoolstripbuttonLogsRefresh").PerformClick());
				standinharness.WaitFor(() => textbox.Text.Contains(" querysupport"), 10000, "the activity log");
				Assert.True(standinharness.Invoke(() => toolstripbuttonClear.Visible && !toolstripbuttonClear.Enabled));
				PickLog(standinharness, "driverdebug");
				standinharness.WaitFor(() => textbox.Text.Contains("debug level 1"), 10000, "the debug log");
				Assert.True(standinharness.Invoke(() => toolstripbuttonClear.Enabled));
				standinharness.Form.BeginInvoke((MethodInvoker)toolstripbuttonClear.PerformClick);
				standinharness.WaitFor(() => Application.OpenForms.OfType<MessageBoxForm>().Any(form => form.Visible), 10000, "the prompt");
				standinharness.Invoke(() => Field<Button>(Application.OpenForms.OfType<MessageBoxForm>().First(), "driverbutton1").PerformClick());
				standinharness.WaitFor(() => textbox.Text == "", 10000, "the emptied debug log");
				Assert.Equal(new[] { "driverdebug" }, standinharness.Sent("clearlog").Select(command => Arg(command, "logtype")));
				Assert.Equal("level0", standinharness.Field<string>("m_strLicense"));
			}
		}

		#region helpers
		/// <summary>Settings > Device > Diagnostics..., then the tab page in field a_strTab</summary>
		private static void ShowDiagnostics(StandInHarness a_standinharness, string a_strTab)
		{
			if (!a_standinharness.Invoke(() => a_standinharness.Field<Panel>("m_panelDiagnostics").Visible))
			{
				a_standinharness.Click("m_driverbuttonSettings");
				a_standinharness.Click("m_driverbuttonDevice");
				a_standinharness.Click("m_driverbuttonDiagnostics");
			}
			a_standinharness.Invoke(() => a_standinharness.Field<TabControl>("m_tabcontrolDiagnostics").SelectedTab = a_standinharness.Field<TabPage>(a_strTab));
		}

		/// <summary>Picks the log type a_strType in the log list as the user does</summary>
		private static void PickLog(StandInHarness a_standinharness, string a_strType)
		{
			ComboBox combobox = a_standinharness.Field<ComboBox>("m_driverdroplistLog");
			a_standinharness.Invoke(() =>
			{
				combobox.SelectedValue = a_strType;
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combobox, new object[] { EventArgs.Empty });
			});
		}

		/// <summary>A click of the user on a_control</summary>
		private static void UserClick(StandInHarness a_standinharness, Control a_control)
		{
			a_standinharness.Invoke(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a_control, new object[] { EventArgs.Empty }));
		}

		private static int Count(string a_str, string a_strPart) { return (a_str.Length - a_str.Replace(a_strPart, "").Length) / a_strPart.Length; }

		private static string Entry(ZipArchive a_ziparchive, string a_strName)
		{
			using (StreamReader streamreader = new StreamReader(a_ziparchive.GetEntry(a_strName).Open()))
			{
				return streamreader.ReadToEnd();
			}
		}
		#endregion helpers
	}
}
