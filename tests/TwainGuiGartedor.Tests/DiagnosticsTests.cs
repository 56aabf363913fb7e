/*
 * Runs the driver's real forms through StandInHarness in two UI modes, service diagnostics
 * (setupservice) and the end-of-line station (setupeol). It checks both what the forms show and
 * which commands and values reach the scanner side. Each test creates a harness with a uimode
 * string, clicks controls looked up by field name, answers message boxes, and waits on UI state or
 * on the harness's record of sent commands and set values. MessageBoxForm's private static strings
 * are captured in the constructor and written back in Dispose; xUnit creates and disposes an
 * instance for each test, so every test starts from the same texts.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.TwainGuiGartedor;
using Velneto.LorsaTix.UI.DriverForms;
using Xunit;
using static Velneto.LorsaTix.Tests.StandInHarness;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// The service diagnostics (uimode setupservice) and the end-of-line station (setupeol) against
	/// the stand-in. Stand-in options (--fail, --table LINE) follow the uimode in the harness's
	/// uimode argument, which ends the stand-in's command line.
	/// </summary>
	public class DiagnosticsTests : IDisposable
	{
		/// <summary>
		/// The driver's button labels stay in MessageBoxForm's static fields after a harness run;
		/// they are put back as found, for the tests that expect the built-in texts
		/// </summary>
		public void Dispose()
		{
			// Restoring by index works because both arrays are built in the same order from the
			// same field list.
			for (int ii = 0; ii < m_afieldinfoLabels.Length; ii++) m_afieldinfoLabels[ii].SetValue(null, m_aobjectLabels[ii]);
		}

		/// <summary>
		/// Only static non-public string fields are captured. Field initializers run before the
		/// constructor body, so this array is ready when the constructor reads the values.
		/// </summary>
		private readonly FieldInfo[] m_afieldinfoLabels = typeof(MessageBoxForm).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(fieldinfo => fieldinfo.FieldType == typeof(string)).ToArray();
		/// <summary>
		/// Holds the values as they were at construction, paired by index with m_afieldinfoLabels.
		/// </summary>
		private readonly object[] m_aobjectLabels;

		public DiagnosticsTests() { m_aobjectLabels = m_afieldinfoLabels.Select(fieldinfo => fieldinfo.GetValue(null)).ToArray(); }

		#region service diagnostics

		/// <summary>
		/// Choosing the flatbed firmware makes Ship Scanner visible and sends firmware=flatbed.
		/// Ship Scanner then asks for confirmation, reports its result, and runs diaglockcamera
		/// once.
		/// </summary>
		[Fact]
		public void DiagnosticsOpensFromDeviceAndTheFlatbedShipsTheScanner()
		{
			using (StandInHarness h = new StandInHarness("setupservice"))
			{
				OpenDiagnostics(h);
				// Field reads a private field of the form; Invoke reads the TabPages on the UI
				// thread.
				Assert.Equal(new[] { "General", "Debug", "Logs" }, h.Invoke(() => h.Field<TabControl>("m_tabcontrolDiagnostics").TabPages.Cast<TabPage>().Select(tabpage => tabpage.Text).ToArray()));
				Assert.False(Visible(h, "m_driverbuttonShipScanner"));
				Pick(h, h.Field<ComboBox>("m_driverdroplistFirmware"), "flatbed");
				// WaitFor polls because the button becomes visible only after the selection has
				// been handled.
				h.WaitFor(() => h.Field<Button>("m_driverbuttonShipScanner").Visible, 10000, "Ship Scanner shown");
				Assert.Contains("firmware=flatbed", h.SetValues());

				h.Click("m_driverbuttonShipScanner");
				// The first assertion checks the text of the prompt answered with Yes, and the
				// second checks the result message answered with OK.
				Assert.Equal("Lock the flatbed camera for shipping?", h.Answer(DialogResult.Yes));
				Assert.Equal("The flatbed camera is locked. The scanner can be shipped.", h.Answer(DialogResult.OK));
				// Exactly one diagnosticrun is allowed, and its first argument names the routine
				// that was run.
				Assert.Equal("diaglockcamera", h.Sent("diagnosticrun").Single().Arguments.Cast<Argument>().First().Value);

				// Done leaves diagnostics and must bring back the device panel.
				h.Click("m_driverbuttonDone");
				Assert.True(h.Invoke(() => h.Field<Panel>("m_panelDevice").Visible));
			}
		}

		[Fact]
		public void SerialNumberIsSetFromSevenCharacters()
		{
			using (StandInHarness h = new StandInHarness("setupservice"))
			{
				OpenDiagnostics(h);
				Assert.True(Visible(h, "m_drivertextboxSerialNumber"));
				h.Invoke(() => h.Field<TextBox>("m_drivertextboxSerialNumber").Text = "123456");
				Assert.False(h.Invoke(() => h.Field<Button>("m_driverbuttonSerialNumber").Enabled));
				h.Invoke(() => h.Field<TextBox>("m_drivertextboxSerialNumber").Text = "1234567");
				h.Click("m_driverbuttonSerialNumber");
				h.WaitFor(() => h.SetValues().Contains("serialnumber=1234567"), 10000, "serialnumber set");
			}
		}

		[Fact]
		public void MetersAreSetClearedAndRefreshedAndTheClockShowsLocalAndGmt()
		{
			using (StandInHarness h = new StandInHarness("setupservice"))
			{
				OpenDiagnostics(h);
				// A value of 95.3 in the numeric box arrives as meterpower=953, ten times the
				// value shown.
				h.Invoke(() => h.Field<NumericUpDown>("m_drivernumericupdownMeterPower").Value = 95.3m);
				h.Click("m_driverbuttonMeterPower");
				h.WaitFor(() => h.SetValues().Contains("meterpower=953"), 10000, "meterpower set");
				// Set All sends what each meter's own Set sends, and the date as the driver writes it.
				h.Invoke(() => new[] { "Transport", "LampRear", "LampFront" }.ToList().ForEach(str => h.Field<NumericUpDown>("m_drivernumericupdownMeter" + str).Value = 95.3m));
				h.Click("m_driverbuttonMeterSetAll");
				h.WaitFor(() => h.SetValues().Any(str => str.StartsWith("meterfirstscan=")), 10000, "Set All");
				// meterpower appears twice, once from its own Set and once from Set All; the other
				// meters follow in a fixed order.
				Assert.Equal(new[] { "meterpower=953", "meterpower=953", "metertransport=953", "meterlamprear=953", "meterlampfront=953", "meterpagecount=4321", "meterfirstscan=2024/01/15 09:30:00:000" },
					h.SetValues().Where(str => str.StartsWith("meter")));

				// Clear All sends an empty meterfirstscan=, which the wait uses as the sign that
				// the clear has gone out.
				ToolStripButton(h, "m_drivertoolstripbuttonMeterClear");
				h.WaitFor(() => h.SetValues().Contains("meterfirstscan="), 10000, "Clear All");
				// The page count is changed locally to 99 so that Refresh can be seen replacing it
				// with the scanner's value, 0.
				h.Invoke(() => h.Field<NumericUpDown>("m_drivernumericupdownMeterPageCount").Value = 99);
				ToolStripButton(h, "m_drivertoolstripbuttonMeterRefresh");
				h.WaitFor(() => h.Field<NumericUpDown>("m_drivernumericupdownMeterPageCount").Value == 0, 10000, "page count refreshed to 0");

				ToolStripButton(h, "m_drivertoolstripbuttonRefreshTime");
				h.WaitFor(() => h.Field<TextBox>("m_drivertextboxTimeDateUtc").Text != "", 10000, "scanner time shown");
				// Parsing with CurrentCulture means the tt designator must match that culture's
				// AM/PM strings. The range of -5 to 60 seconds allows for the time between the
				// refresh and the read, plus small clock differences.
				DateTime datetimeLocal = DateTime.ParseExact(h.Invoke(() => h.Field<TextBox>("m_drivertextboxTimeDate").Text), "M/d/yyyy h:mm:ss tt", CultureInfo.CurrentCulture);
				DateTime datetimeUtc = DateTime.ParseExact(h.Invoke(() => h.Field<TextBox>("m_drivertextboxTimeDateUtc").Text), "M/d/yyyy h:mm:ss tt", CultureInfo.CurrentCulture);
				Assert.InRange((DateTime.Now - datetimeLocal).TotalSeconds, -5, 60);
				Assert.InRange((DateTime.UtcNow - datetimeUtc).TotalSeconds, -5, 60);
			}
		}

		[Fact]
		public void UndefinedMetersAreNotWrittenBySetAllOrClear()
		{
			// Each --table option passes one line to the scanner side; here two meters are
			// reported undefined.
			using (StandInHarness h = new StandInHarness("setupservice --table \"undefined metertransport\" --table \"undefined meterlamprear\""))
			{
				OpenDiagnostics(h);
				h.Click("m_driverbuttonMeterSetAll");
				ToolStripButton(h, "m_drivertoolstripbuttonMeterClear");
				h.WaitFor(() => h.SetValues().Contains("meterfirstscan="), 10000, "Clear All");
				// Split('=')[0] keeps only the names, so the list expects just these three meters,
				// once for Set All and once for Clear All.
				Assert.Equal(new[] { "meterlampfront", "meterpagecount", "meterfirstscan", "meterlampfront", "meterpagecount", "meterfirstscan" }, h.SetValues().Select(str => str.Split('=')[0]));
			}
		}

		[Fact]
		public void ScannerTestShowsItsSuccessOrItsFailure()
		{
			// Each option set gets a fresh harness. Both runs send one diagimagetest; only the
			// message differs.
			foreach (string strOptions in new[] { "", " --fail" })
			{
				using (StandInHarness h = new StandInHarness("setupservice" + strOptions))
				{
					OpenDiagnostics(h);
					h.Click("m_driverbuttonImageTest");
					Assert.Equal(strOptions == "" ? "The scanner test passed." : "The scanner test failed.", h.Answer(DialogResult.OK));
					Assert.Equal("diagimagetest", h.Sent("diagnosticrun").Single().Arguments.Cast<Argument>().First().Value);
					// Waiting for the default cursor shows that the busy state ends on failure as
					// well as on success.
					h.WaitFor(() => h.Form.Cursor == Cursors.Default, 10000, "the wait cursor gone");
				}
			}
		}

		[Fact]
		public void CalibrationPromptsThenWalksTheProgressDialogAndEnds()
		{
			using (StandInHarness h = new StandInHarness("setupservice"))
			{
				OpenDiagnostics(h);
				h.Click("m_driverbuttonCalibrate");
				// Controls inside the calibration and scanning forms are reached with the static
				// Field helper on those form objects.
				CalibrationForm calibrationform = h.Field<CalibrationForm>("m_calibrationform");
				h.WaitFor(() => calibrationform.Visible, 10000, "calibration form shown");
				Assert.Equal("Put a white calibration target in the feeder, then click OK.", h.Invoke(() => Field<Label>(calibrationform, "m_labelCalibrationPrompt").Text));
				Pick(h, Field<ComboBox>(calibrationform, "m_driverdroplistCalibration"), "mechanical");
				// Choosing mechanical replaces the default white-target prompt; the wait checks
				// only the start of the new text.
				h.WaitFor(() => Field<Label>(calibrationform, "m_labelCalibrationPrompt").Text.StartsWith("Put a sheet of A4"), 10000, "mechanical prompt");

				h.Invoke(() => Field<Button>(calibrationform, "m_driverbuttonOk").PerformClick());
				// The scanning form is read from the calibration form after OK, once calibration
				// has started.
				ScanningForm scanningform = Field<ScanningForm>(calibrationform, "m_scanningform");
				h.WaitFor(() => Field<Label>(scanningform, "m_labelStatus").Text.StartsWith("Calibration (mechanical) complete"), 10000, "success countdown");
				h.Invoke(() => Field<Button>(scanningform, "m_driverbuttonOk").PerformClick());
				// The scanning form's OK closes both forms and sends exactly one calibrateend,
				// together with calibrationtype=mechanical.
				h.WaitFor(() => !calibrationform.Visible && !scanningform.Visible, 10000, "calibration closed");
				Assert.Single(h.Sent("calibrateend"));
				Assert.Contains("calibrationtype=mechanical", h.SetValues());
			}
		}

		[Fact]
		public void ComponentTabRunsADiagnosticSessionWithItsResults()
		{
			using (StandInHarness h = new StandInHarness("setupservice --table \"inquiry modelname i1320\""))
			{
				OpenDiagnostics(h);
				TabControl tabcontrol = h.Field<TabControl>("m_tabcontrolDiagnostics");
				// Selecting the component tab begins a diagnostic session, whose result appears in
				// m_textboxInput.
				h.Invoke(() => tabcontrol.SelectedTab = h.Field<TabPage>("m_drivertabpageDiagnosticsComponent"));
				h.WaitFor(() => h.Field<TextBox>("m_textboxInput").Text.StartsWith("Component diagnostics started"), 10000, "session result");
				Pick(h, h.Field<ComboBox>("m_driverdroplistFeederMotor"), "on");
				h.WaitFor(() => h.Field<TextBox>("m_textboxInput").Text.StartsWith("diagadfmotor2 set to On"), 10000, "component result");
				// Leaving the tab ends the session, so exactly one diagnosticbegin and one
				// diagnosticend are sent.
				h.Invoke(() => tabcontrol.SelectedIndex = 0);
				h.WaitFor(() => h.Sent("diagnosticend").Count == 1, 10000, "diagnosticend");
				Assert.Single(h.Sent("diagnosticbegin"));
			}
		}

		[Fact]
		public void SimulationSendsModelFlatbedAndFlags()
		{
			using (StandInHarness h = new StandInHarness("setupservice"))
			{
				OpenDiagnostics(h);
				h.Invoke(() => h.Field<TabControl>("m_tabcontrolDiagnostics").SelectedTab = h.Field<TabPage>("m_drivertabpageDiagnosticsDebug"));
				// The model box stays disabled until simulation is checked.
				Assert.False(h.Invoke(() => h.Field<ComboBox>("m_comboboxSimulationModel").Enabled));
				// Each change waits for the driver's reportsimulation, as the user sees it before the next change.
				Action[] aaction = {
					() => h.Field<CheckBox>("m_drivercheckboxSimulation").Checked = true,
					() => h.Field<ComboBox>("m_comboboxSimulationModel").SelectedItem = "i1320",
					() => h.Field<ComboBox>("m_comboboxSimulationFlatbed").SelectedItem = "a3",
					() => h.Field<CheckedListBox>("m_checkedlistboxSimulationFlag").SetItemChecked(0, true),
					() => h.Field<CheckedListBox>("m_checkedlistboxSimulationFlag").SetItemChecked(1, true) };
				for (int ii = 0; ii < aaction.Length; ii++)
				{
					h.Invoke(aaction[ii]);
					// Splitting the log on this text gives one more piece than there are matches,
					// so ii+3 pieces means ii+2 reports: one already present before the first
					// change, plus one for each change so far.
					h.WaitFor(() => h.UiLog().Split(new[] { "Processing command: reportsimulation " }, StringSplitOptions.None).Length == ii + 3, 10000, "simulation reported");
				}
				Assert.True(h.Invoke(() => h.Field<ComboBox>("m_comboboxSimulationModel").Enabled));
				// Two flags ticked in a row both reach the driver and stay ticked.
				Assert.Equal("simulation=true simmodel=i1320 simjam=true simmultifeed=true simflatbed=a3",
					string.Join(" ", Pairs(h.Sent("setsimulation").Last())));
				Assert.Equal(new[] { 0, 1 }, h.Invoke(() => h.Field<CheckedListBox>("m_checkedlistboxSimulationFlag").CheckedIndices.Cast<int>().ToArray()));
				Assert.DoesNotContain("Error executing command", h.UiLog());
				Assert.True(h.Invoke(() => h.Field<ComboBox>("m_comboboxSimulationFlatbed").Visible));
			}
		}

		[Fact]
		public void LicenceLevel0KeepsFirmwareDownloadClearFlashAndComponentsHidden()
		{
			// The table lines set the model and a disabled serialnumber access. The license then
			// comes out as level0, which hides firmware download, clear flash, the component tab
			// and the serial number box.
			using (StandInHarness h = new StandInHarness("setupservice --table \"inquiry modelname i1860\" --table \"access serialnumber disabled\""))
			{
				OpenDiagnostics(h);
				Assert.False(Visible(h, "m_driverbuttonFWDownload"));
				Assert.False(Visible(h, "m_driverbuttonClearFlash"));
				// The component page must be removed from TabPages, not merely hidden.
				Assert.DoesNotContain(h.Field<TabPage>("m_drivertabpageDiagnosticsComponent"), h.Invoke(() => h.Field<TabControl>("m_tabcontrolDiagnostics").TabPages.Cast<TabPage>().ToArray()));
				Assert.False(Visible(h, "m_drivertextboxSerialNumber"));
				// m_strLicense is read straight from the field, without Invoke.
				Assert.Equal("level0", h.Field<string>("m_strLicense"));
			}
		}
		#endregion

		#region end-of-line station

		[Fact]
		public void EolChecklistRunsEachStepAndAPassedTestMovesOn()
		{
			using (StandInHarness h = new StandInHarness("setupeol"))
			{
				ListBox listbox = h.Field<ListBox>("m_listboxEolLog");
				// The station lists five steps, and selecting a step runs it.
				h.WaitFor(() => listbox.Items.Count == 5, 10000, "the five checklist steps");
				h.Invoke(() => listbox.SelectedValue = "enum_eol_activitylog");
				h.Invoke(() => listbox.SelectedValue = "enum_eol_scannerinfo");
				h.WaitFor(() => h.Field<TextBox>("m_textboxEOL").Text.Contains("modelname: i1420"), 10000, "scanner info");
				h.Invoke(() => listbox.SelectedValue = "enum_eol_scannertest");
				// No selection is made here; the move to component input comes from the passed
				// scanner test itself.
				h.WaitFor(() => (string)listbox.SelectedValue == "enum_eol_componentinput", 10000, "moved on to component input");
				h.WaitFor(() => h.Field<TextBox>("m_textboxEOL").Text.StartsWith("Component diagnostics started"), 10000, "component input result");
				h.Invoke(() => listbox.SelectedValue = "enum_eol_getrasters");
				h.WaitFor(() => h.Sent("diagnosticrun").Count == 2, 10000, "get rasters");
				// Across the whole checklist only two routines run, in this order, and the first
				// two values set are the activity and eol log types.
				Assert.Equal(new[] { "diagimagetest", "diaggetrasters" }, h.Sent("diagnosticrun").Select(command => command.Arguments.Cast<Argument>().First().Value));
				Assert.Single(h.Sent("diagnosticend"));
				Assert.Equal(new[] { "logtype=activity", "logtype=eol" }, h.SetValues().Take(2));
			}
		}

		[Fact]
		public void EolSerialNumberFinishesTheUnitWithOrWithoutFirmware()
		{
			// A temporary 1234-byte file with a unique name serves as the firmware path for the
			// second run.
			string strFirmware = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N") + ".ekpgfw");
			File.WriteAllBytes(strFirmware, new byte[1234]);
			try
			{
				// The first run leaves GARTEDOR_FIRMWARE unset and sends no download. The second
				// points it at the file, so one downloadbegin names the file and one downloadend
				// follows. Both runs end the unit with requestok.
				foreach (string str in new[] { null, strFirmware })
				{
					// The variable is set before the harness is built, so it is already in place
					// when the station starts.
					Environment.SetEnvironmentVariable("GARTEDOR_FIRMWARE", str);
					using (StandInHarness h = new StandInHarness("setupeol"))
					{
						h.Invoke(() => h.Field<TextBox>("m_drivertextboxEolSerialNumber").Text = "7654321");
						h.Click("m_driverbuttonEolSerialNumber");
						WaitSent(h, "requestok");
						Assert.Contains("serialnumber=7654321", h.SetValues());
						Assert.Equal(str == null ? 0 : 1, h.Sent("downloadend").Count);
						// SingleOrDefault gives null when there is no downloadbegin, and both
						// sides fall back to "" so the two runs compare the same way.
						Assert.Equal(str ?? "", h.Sent("downloadbegin").Select(command => command.Arguments.Cast<Argument>().First().Value).SingleOrDefault() ?? "");
					}
				}
			}
			finally
			{
				// Clearing the variable and deleting the file in finally keeps later tests free of
				// firmware, even when an assertion fails.
				Environment.SetEnvironmentVariable("GARTEDOR_FIRMWARE", null);
				File.Delete(strFirmware);
			}
		}

		[Fact]
		public void EolCalibrationsFollowTheEnumAndEndByThemselves()
		{
			using (StandInHarness h = new StandInHarness("setupeol"))
			{
				// All four calibration buttons must be visible.
				Assert.True(new[] { "Udds", "Image", "Mechanical", "Magnification" }.All(str => Visible(h, "m_driverbuttonCalibration" + str)));
				h.Click("m_driverbuttonCalibrationImage");
				// Image calibration ends with one calibrateend and no countdown, then returns to
				// the activity log without sending requestok.
				h.WaitFor(() => h.Sent("calibrateend").Count == 1, 10000, "calibrateend without a countdown");
				h.WaitFor(() => h.SetValues().Last() == "logtype=activity", 10000, "activity log selected");
				Assert.Empty(h.Sent("requestok"));
				h.Click("m_driverbuttonCalibrationUdds");
				// UDDS calibration, unlike image calibration, finishes the unit with requestok.
				WaitSent(h, "requestok");
				Assert.Equal(new[] { "calibrationtype=image", "calibrationtype=udds" }, h.SetValues().Where(str => str.StartsWith("calibrationtype")));
			}
		}

		[Fact]
		public void SaveLogAndResetScannerResetsThenFinishes()
		{
			using (StandInHarness h = new StandInHarness("setupeol"))
			{
				h.Click("m_driverbuttonResetScanner");
				WaitSent(h, "requestok");
				// Flattening every request's commands keeps their order, so the filter checks that
				// resetscanner comes before requestok.
				Assert.Equal(new[] { "resetscanner", "requestok" }, h.Requests().SelectMany(task => task.Commands.Cast<Command>()).Select(command => command.Name)
					.Where(str => str == "resetscanner" || str == "requestok"));
			}
		}
		#endregion

		#region helpers
		/// <summary>Settings > , Device > , Diagnostics... as the user goes there</summary>
		private static void OpenDiagnostics(StandInHarness h)
		{
			h.Click("m_driverbuttonSettings");
			h.Click("m_driverbuttonDevice");
			h.Click("m_driverbuttonDiagnostics");
			// Waiting for the panel makes later field reads see the diagnostics controls.
			h.WaitFor(() => h.Field<Panel>("m_panelDiagnostics").Visible, 10000, "Diagnostics panel");
		}

		/// <summary>Picks a_strValue in a driver drop list as the user does (the selection is committed)</summary>
		private static void Pick(StandInHarness h, ComboBox a_combobox, string a_strValue)
		{
			h.Invoke(() =>
			{
				// Setting SelectedValue does not raise SelectionChangeCommitted, which WinForms
				// raises only for a user's change, so the protected OnSelectionChangeCommitted is
				// called by reflection to run the form's handler.
				a_combobox.SelectedValue = a_strValue;
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a_combobox, new object[] { EventArgs.Empty });
			});
		}

		/// <summary>Waits, on the test's thread (the UI may be closing), until a command a_strName has reached the stand-in</summary>
		private static void WaitSent(StandInHarness h, string a_strName)
		{
			// Polls every 50 ms and gives up after 15 seconds. The exception names the work
			// directory so its logs can be found.
			for (System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew(); h.Sent(a_strName).Count == 0; System.Threading.Thread.Sleep(50))
			{
				if (stopwatch.ElapsedMilliseconds > 15000) throw new TimeoutException("waited in vain for " + a_strName + " in " + h.WorkDirectory);
			}
		}

		/// <summary>
		/// Reads Visible on the UI thread. In WinForms, Visible is false whenever a parent is
		/// hidden, not only when the control itself is.
		/// </summary>
		private static bool Visible(StandInHarness h, string a_strField) { return h.Invoke(() => h.Field<Control>(a_strField).Visible); }

		/// <summary>
		/// PerformClick runs the item's Click handlers on the UI thread.
		/// </summary>
		private static void ToolStripButton(StandInHarness h, string a_strField) { h.Invoke(() => h.Field<ToolStripItem>(a_strField).PerformClick()); }

		#endregion
	}
}
