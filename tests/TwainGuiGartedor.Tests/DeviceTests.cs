using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Xunit;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// The Device panel through MainForm against the stand-in: what the user changes on
	/// each tab reaches the driver as setvalue, and what comes back is what the user sees.
	/// </summary>
	public class DeviceTests
	{
		[Fact]
		public void DeviceTabChangesReachTheDriver()
		{
			// Each line: tab page, control, what the user picks (lists) or types, the setvalue
			// expected. Check boxes are clicked, numeric boxes stepped up once.
			string[][] aastrRows =
			{
				// General: feeder, timeout (the On box sends the range's Disable value), power saver, counter
				new[] { "General", "m_driverdroplistPaperSource", "automatic", "papersource=automatic" },
				new[] { "General", "m_driverdroplistAdfTimeoutResponse", "pausescanning", "adftimeoutresponse=pausescanning" },
				new[] { "General", "m_drivercheckboxAdfAutoStart", "", "adfautostart=true" },
				new[] { "General", "m_drivercheckboxEasyStacking", "", "easystacking=true" },
				new[] { "General", "m_drivernumericupdownAdfTimeout", "", "adftimeout=11" },
				new[] { "General", "m_drivercheckboxAdfTimeout", "", "adftimeout=0" },
				new[] { "General", "m_drivernumericupdownLowPowerModeTimeout", "", "lowpowermodetimeout=16" },
				new[] { "General", "m_drivercheckboxLowPowerModeTimeout", "", "lowpowermodetimeout=0" },
				new[] { "General", "m_drivertextboxPrinterIndex2", "500", "printerindex=500" },
				// Multifeed: length On (sends the slider's value), ultrasonic sensitivity and sensors, action
				new[] { "Multifeed", "m_drivercheckboxMultifeedLength", "", "multifeedlength=600" },
				new[] { "Multifeed", "m_driverdroplistMultifeedUddsSensitivity", "high", "multifeeduddssensitivity=high" },
				new[] { "Multifeed", "m_drivercheckboxMultifeedUddsSensorLeft", "", "multifeeduddssensorleft=false" },
				new[] { "Multifeed", "m_drivercheckboxMultifeedUddsSensorCenter", "", "multifeeduddssensorcenter=false" },
				new[] { "Multifeed", "m_drivercheckboxMultifeedUddsSensorRight", "", "multifeeduddssensorright=false" },
				new[] { "Multifeed", "m_driverdroplistMultifeedResponse", "continuescanning", "multifeedresponse=continuescanning" },
				// Patch: types, transfer (the combo sets a hidden check box), heads, tone
				new[] { "Patch", "m_drivercheckboxPatchType1", "", "patchtype1=true" },
				new[] { "Patch", "m_drivercheckboxPatchType2", "", "patchtype2=true" },
				new[] { "Patch", "m_drivercheckboxPatchType3", "", "patchtype3=true" },
				new[] { "Patch", "m_drivercheckboxPatchType4", "", "patchtype4=true" },
				new[] { "Patch", "m_drivercheckboxPatchType6", "", "patchtype6=true" },
				new[] { "Patch", "m_comboboxPatchTransfer", "patchtransfer2", "patchtransfer2=true" },
				new[] { "Patch", "m_comboboxPatchTransfer", "patchtransfer3", "patchtransfer3=true" },
				new[] { "Patch", "m_drivercheckboxPatchHead1", "", "patchhead1=true" },
				new[] { "Patch", "m_drivercheckboxPatchHead4", "", "patchhead4=true" },
				new[] { "Patch", "m_drivercheckboxPatchAlarm", "", "patchalarm=true" },
				// OCP: function keys
				new[] { "Ocp", "m_driverdroplistFunctionKey1", "scan", "functionkey1=scan" },
				new[] { "Ocp", "m_driverdroplistFunctionKey3", "scan", "functionkey3=scan" },
			};
			using (StandInHarness standinharness = OpenDevice("General"))
			{
				foreach (string[] astrRow in aastrRows)
				{
					SelectTab(standinharness, astrRow[0]);
					Assert.True(standinharness.Invoke(() => standinharness.Field<Control>(astrRow[1]).Enabled), astrRow[1] + " is greyed");
					User(standinharness, astrRow[1], astrRow[2]);
					WaitSent(standinharness, astrRow[3]);
				}
				// Transfer as level 3 picked after level 2 switches level 2 off.
				WaitSent(standinharness, "patchtransfer2=false");
				// The feeder timeout is off: its box greys once the driver reports the Disable value.
				standinharness.WaitFor(() => !standinharness.Field<Control>("m_drivernumericupdownAdfTimeout").Enabled, 10000, "timeout box greyed");
			}
		}

		[Fact]
		public void TypedNumbersReachTheDriverWhenTheBoxIsLeftWithTabOrAClick()
		{
			using (StandInHarness standinharness = OpenDevice("General"))
			{
				standinharness.TypeInto("m_drivernumericupdownLowPowerModeTimeout", "20");
				standinharness.MouseClick(standinharness.Field<Control>("m_drivernumericupdownAdfTimeout"));
				WaitSent(standinharness, "lowpowermodetimeout=20");
				standinharness.TypeInto("m_drivernumericupdownAdfTimeout", "30");
				standinharness.Keys("Tab");
				WaitSent(standinharness, "adftimeout=30");
				Assert.Single(standinharness.SetValues(), "lowpowermodetimeout=20");
			}
		}

		[Fact]
		public void OnBoxesOfNumericSettingsShowOnceThePanelIsShownAndSwitchTheSetting()
		{
			using (StandInHarness standinharness = OpenDevice("General"))
			{
				CheckBox checkbox = standinharness.Field<CheckBox>("m_drivercheckboxLowPowerModeTimeout");
				Assert.True(standinharness.Invoke(() => checkbox.Visible && checkbox.Checked));
				standinharness.MouseClick(checkbox);
				WaitSent(standinharness, "lowpowermodetimeout=0");
				standinharness.WaitFor(() => !standinharness.Field<Control>("m_drivernumericupdownLowPowerModeTimeout").Enabled, 10000, "power saver time greyed");
				standinharness.MouseClick(checkbox);
				WaitSent(standinharness, "lowpowermodetimeout=15");
				SelectTab(standinharness, "Multifeed");
				Assert.True(standinharness.Invoke(() => standinharness.Field<Control>("m_drivercheckboxMultifeedLength").Visible));
			}
		}

		[Fact]
		public void PrinterTemplateIsEditedAndSentAsTheWriteSequence()
		{
			using (StandInHarness standinharness = OpenDevice("Printer"))
			{
				User(standinharness, "m_drivercheckboxPrinterEnabled", "");
				WaitSent(standinharness, "printerenabled=true");
				// Counter + date + message (alien codes C, D, S in a block of 40 free slots Z).
				AddItems(standinharness, "index", "date", "message1");
				WaitSent(standinharness, "printerwritesequencestring=CDS" + new string('Z', 37));
				User(standinharness, "m_drivertextboxPrinterWriteSequenceMessage1", "BATCH");
				WaitExample(standinharness, "000001MM/DD/YYYYBATCH");

				Click(standinharness, "m_drivertoolstripbuttonPrinterWriteSequenceMoveUp");
				WaitExample(standinharness, "000001BATCHMM/DD/YYYY");
				standinharness.Invoke(() => standinharness.Field<ListBox>("m_listboxPrinterWriteSequence").SelectedIndex = 0);
				Click(standinharness, "m_drivertoolstripbuttonPrinterWriteSequenceDelete");
				WaitExample(standinharness, "BATCHMM/DD/YYYY");
				standinharness.Invoke(() => standinharness.Field<ListBox>("m_listboxPrinterWriteSequence").SelectedIndex = 0);
				Menu(standinharness, "m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify", "time");
				WaitSent(standinharness, "printerwritesequencestring=TD" + new string('Z', 38));
				WaitExample(standinharness, "HH:MMMM/DD/YYYY");

				// The date: a specific date (sent yyyy/MM/dd) and its format; time; level; font.
				standinharness.Invoke(() => standinharness.Field<DateTimePicker>("m_datetimepickerPrinterDate").Value = new DateTime(2024, 3, 7));
				User(standinharness, "m_drivercheckboxPrinterDate", "");
				WaitSent(standinharness, "printerdate=2024/03/07");
				User(standinharness, "m_comboboxPrinterDateFormat", "yyyymmdd");
				WaitExample(standinharness, "HH:MM2024/03/07");
				User(standinharness, "m_drivercheckboxPrinterIALevelAll", "");
				WaitSent(standinharness, "printerimageaddresslevel=level1");
				User(standinharness, "m_comboboxPrinterFontStyle", "enum_printerfontstyle_bold");
				WaitSent(standinharness, "printerfont=largecine");
				User(standinharness, "m_comboboxPrinterFontOrientation", "enum_printerfontorientation_180");
				WaitSent(standinharness, "printerfont=largecine180");
			}
		}

		[Fact]
		public void PrinterOffersOnlyWhatKeepsThePrintStringWithinFortyCharacters()
		{
			// A printer with the normal fonts alone offers the normal style alone.
			using (StandInHarness standinharness = OpenDevice("Printer", "setup --table \"enum printerfont smallcine\" --table \"option smallcine smallcine\" --table \"option smallcine180 smallcine180\""))
			{
				Assert.Equal(new[] { "enum_printerfontstyle_normal" }, standinharness.Invoke(() => standinharness.Field<ComboBox>("m_comboboxPrinterFontStyle").Items.Cast<ValueItem>().Select(valueitem => valueitem.Value).ToArray()));
				AddItems(standinharness, "index", "date");
				WaitExample(standinharness, "000001MM/DD/YYYY");
				User(standinharness, "m_comboboxPrinterDateFormat", "ddd");
				WaitExample(standinharness, "000001DDD");
				AddItems(standinharness, "message1");
				string strMessage = new string('M', 31);
				User(standinharness, "m_drivertextboxPrinterWriteSequenceMessage1", strMessage);
				WaitExample(standinharness, "000001DDD" + strMessage);

				// At 40 characters Add offers only what prints nothing (the empty messages); the
				// other date formats would overflow, so the format list holds DDD alone, greyed.
				Assert.Equal(new[] { "message2", "message3", "message4", "message5", "message6" }, MenuItems(standinharness, "m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd"));
				Assert.Equal("ddd False", standinharness.Invoke(() =>
				{
					ComboBox combobox = standinharness.Field<ComboBox>("m_comboboxPrinterDateFormat");
					return string.Join(",", combobox.Items.Cast<ValueItem>().Select(valueitem => valueitem.Value)) + " " + combobox.Enabled;
				}));
				// Modify replaces the selected item: for the counter (6 characters) anything up
				// to 6 fits, the 31-character message does not.
				standinharness.Invoke(() => standinharness.Field<ListBox>("m_listboxPrinterWriteSequence").SelectedIndex = 0);
				Assert.Equal(new[] { "space", "index", "date", "time", "message2", "message3", "message4", "message5", "message6" },
					MenuItems(standinharness, "m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify"));
			}
		}

		[Fact]
		public void MultifeedSoundSendsTheChosenWavPath()
		{
			using (StandInHarness standinharness = OpenDevice("Multifeed"))
			{
				Assert.False(standinharness.Invoke(() => standinharness.Field<Control>("m_textboxMultifeedSound").Enabled || standinharness.Field<Control>("m_driverbuttonMultifeedSound").Enabled));
				User(standinharness, "m_drivercheckboxMultifeedSound", "");
				WaitSent(standinharness, "multifeedsound=");
				// Once a later change has come back, the box is still on and the path can be chosen.
				User(standinharness, "m_driverdroplistMultifeedResponse", "continuescanning");
				standinharness.WaitFor(() => standinharness.Field<ComboBox>("m_driverdroplistMultifeedResponse").Text == "Continue scanning", 10000, "response reported");
				Assert.True(standinharness.Invoke(() => standinharness.Field<CheckBox>("m_drivercheckboxMultifeedSound").Checked
					&& standinharness.Field<Control>("m_textboxMultifeedSound").Enabled && standinharness.Field<Control>("m_driverbuttonMultifeedSound").Enabled));
				standinharness.Invoke(() => standinharness.Field<TextBox>("m_textboxMultifeedSound").Text = "/tmp/alarm.wav");
				WaitSent(standinharness, "multifeedsound=/tmp/alarm.wav");
				User(standinharness, "m_drivercheckboxMultifeedSound", "");
				standinharness.WaitFor(() => standinharness.Sent("setvalue").Count(command => command.Arguments.Cast<Argument>().Any(argument => argument.Value == "multifeedsound")) == 3, 10000, "sound off sent");
			}
		}

		[Fact]
		public void ImageAddressChangesMakeTheTemplateModified()
		{
			using (StandInHarness standinharness = OpenDevice("ImageAddress"))
			{
				Assert.Equal("Standard", standinharness.Invoke(() => standinharness.Field<ComboBox>("m_comboboxIATemplate").Text));
				User(standinharness, "m_numericupdownIAWidthB", "");
				WaitSent(standinharness, "iatemplateb=1111");
				standinharness.WaitFor(() => standinharness.Field<ComboBox>("m_comboboxIATemplate").Text == "*Standard Modified", 10000, "modified template shown");
				standinharness.Invoke(() => standinharness.Field<TextBox>("m_textboxIAStartingB").Text = "0042");
				WaitSent(standinharness, "iastarting=001.0042");
				User(standinharness, "m_comboboxIALevelToFollow1", "level1");
				WaitSent(standinharness, "ialeveltofollow1=level1");
				User(standinharness, "m_drivercheckboxCheckDigit", "");
				WaitSent(standinharness, "checkdigit=true");
				// A field typed to width 0 goes: its template is emptied and its part leaves the starting address.
				standinharness.TypeInto("m_numericupdownIAWidthB", "0");
				standinharness.Keys("Tab");
				WaitSent(standinharness, "iatemplateb=");
				WaitSent(standinharness, "iastarting=001");
				standinharness.WaitFor(() => standinharness.Field<NumericUpDown>("m_numericupdownIAWidthB").Value == 0 && !standinharness.Field<Control>("m_numericupdownIAWidthB").Enabled, 10000, "field B gone");
			}
		}

		/// <summary>Reset of a changed template sends the template's own setting back; the widths are the template's again</summary>
		[Fact]
		public void ResetOfAChangedTemplateSendsTheTemplate()
		{
			using (StandInHarness standinharness = OpenDevice("ImageAddress"))
			{
				User(standinharness, "m_numericupdownIAWidthB", "");
				standinharness.WaitFor(() => standinharness.Field<ComboBox>("m_comboboxIATemplate").Text == "*Standard Modified", 10000, "modified template shown");
				Click(standinharness, "m_drivertoolstripbuttonIATemplateReset");
				WaitSent(standinharness, "iatemplate=standard");
				standinharness.WaitFor(() => standinharness.Field<ComboBox>("m_comboboxIATemplate").Text == "Standard", 10000, "the template reset");
				standinharness.WaitFor(() => new[] { "A", "B", "C", "D" }.Select(str => standinharness.Field<NumericUpDown>("m_numericupdownIAWidth" + str).Value).SequenceEqual(new[] { 3m, 3m, 0m, 0m }), 10000, "the standard widths");
			}
		}

		[Fact]
		public void BatchCountingIsSwitchedOnAndSetUp()
		{
			using (StandInHarness standinharness = OpenDevice("Batch"))
			{
				// batchcount is the range's Disable value: off, the count and action groups are greyed.
				Assert.False(standinharness.Invoke(() => standinharness.Field<CheckBox>("m_drivercheckboxBatch").Checked || standinharness.Field<Control>("m_drivergroupboxBatchCount").Enabled));
				User(standinharness, "m_drivercheckboxBatch", "");
				WaitSent(standinharness, "batchcount=1");
				standinharness.WaitFor(() => standinharness.Field<Control>("m_drivergroupboxBatchCount").Enabled && standinharness.Field<Control>("m_drivergroupboxBatchFunction").Enabled, 10000, "batch groups enabled");
				User(standinharness, "m_comboboxBatchLevel", "level1");
				WaitSent(standinharness, "batchlevel=level1");
				User(standinharness, "m_comboboxBatchFunctionStart", "level1");
				WaitSent(standinharness, "batchstartfunction=level1");
				User(standinharness, "m_driverdroplistBatchFunctionStop", "stopscanning");
				WaitSent(standinharness, "batchendfunction=stopscanning");
				Assert.Equal("Level 1 sheets", standinharness.Invoke(() => standinharness.Field<Label>("m_labelBatch").Text));
			}
		}

		[Fact]
		public void AlarmVolumeIsSwitchedOffAndSetToALevel()
		{
			using (StandInHarness standinharness = OpenDevice("Ocp"))
			{
				Assert.Equal("True Medium", standinharness.Invoke(() => standinharness.Field<CheckBox>("m_checkboxAlarmVolumeOn").Checked + " " + standinharness.Field<ComboBox>("m_comboboxAlarmVolume").Text));
				User(standinharness, "m_checkboxAlarmVolumeOn", "");
				WaitSent(standinharness, "alarmvolume=0");
				// Off keeps the last volume in the (greyed) list; On sends it again, a new level its number.
				Assert.Equal("False Medium", standinharness.Invoke(() => standinharness.Field<ComboBox>("m_comboboxAlarmVolume").Enabled + " " + standinharness.Field<ComboBox>("m_comboboxAlarmVolume").Text));
				User(standinharness, "m_checkboxAlarmVolumeOn", "");
				WaitSent(standinharness, "alarmvolume=2");
				User(standinharness, "m_comboboxAlarmVolume", "enum_alarmvolume_high");
				WaitSent(standinharness, "alarmvolume=3");
			}
		}

		/// <summary>Starts the program, goes Settings > Device > and selects the tab m_drivertabpageDevice&lt;a_strTab&gt;</summary>
		private static StandInHarness OpenDevice(string a_strTab, string a_strUiMode = "setup")
		{
			StandInHarness standinharness = new StandInHarness(a_strUiMode);
			standinharness.Click("m_driverbuttonSettings");
			standinharness.Click("m_driverbuttonDevice");
			SelectTab(standinharness, a_strTab);
			return standinharness;
		}

		private static void SelectTab(StandInHarness a_standinharness, string a_strTab)
		{
			a_standinharness.Invoke(() => a_standinharness.Field<TabControl>("m_tabcontrolDevice").SelectedTab = a_standinharness.Field<TabPage>("m_drivertabpageDevice" + a_strTab));
		}

		/// <summary>
		/// The user's change of a control: a check box is clicked, a numeric box stepped up, a
		/// list set to the item of value a_strValue, a text box typed into and left
		/// </summary>
		private static void User(StandInHarness a_standinharness, string a_strField, string a_strValue)
		{
			a_standinharness.Invoke(() =>
			{
				Control control = a_standinharness.Field<Control>(a_strField);
				if (control is CheckBox) Raise(control, "OnClick", EventArgs.Empty);
				else if (control is NumericUpDown) ((NumericUpDown)control).UpButton();
				else if (control is ComboBox) ((ComboBox)control).SelectedValue = a_strValue;
				else
				{
					control.Focus();
					control.Text = a_strValue;
					Raise(control, "OnLeave", EventArgs.Empty);
				}
			});
		}

		private static void Click(StandInHarness a_standinharness, string a_strField)
		{
			a_standinharness.Invoke(() => a_standinharness.Field<ToolStripItem>(a_strField).PerformClick());
		}

		/// <summary>Picks the item named a_strItem of the drop-down button a_strField</summary>
		private static void Menu(StandInHarness a_standinharness, string a_strField, string a_strItem)
		{
			a_standinharness.Invoke(() =>
			{
				ToolStripDropDownItem toolstripdropdownitem = a_standinharness.Field<ToolStripDropDownItem>(a_strField);
				typeof(ToolStripDropDownItem).GetMethod("OnDropDownItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(toolstripdropdownitem, new object[] { new ToolStripItemClickedEventArgs(toolstripdropdownitem.DropDownItems[a_strItem]) });
			});
		}

		/// <summary>Adds the items to the printer template, each once the list shows the one before (and selects it)</summary>
		private static void AddItems(StandInHarness a_standinharness, params string[] a_astrItem)
		{
			foreach (string str in a_astrItem)
			{
				int iCount = a_standinharness.Invoke(() => a_standinharness.Field<ListBox>("m_listboxPrinterWriteSequence").Items.Count);
				Menu(a_standinharness, "m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd", str);
				a_standinharness.WaitFor(() => a_standinharness.Field<ListBox>("m_listboxPrinterWriteSequence").SelectedIndex == iCount, 10000, str + " added");
			}
		}

		private static string[] MenuItems(StandInHarness a_standinharness, string a_strField)
		{
			return a_standinharness.Invoke(() => a_standinharness.Field<ToolStripDropDownItem>(a_strField).DropDownItems.Cast<ToolStripItem>().Select(toolstripitem => toolstripitem.Name).ToArray());
		}

		private static void Raise(Control a_control, string a_strMethod, EventArgs a_eventargs)
		{
			typeof(Control).GetMethod(a_strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a_control, new object[] { a_eventargs });
		}

		private static void WaitExample(StandInHarness a_standinharness, string a_strExample)
		{
			a_standinharness.WaitFor(() => a_standinharness.Field<TextBox>("m_textboxPrinterString").Text == a_strExample, 10000, "example " + a_strExample);
		}

		/// <summary>Waits until a setvalue "id=value" reached the stand-in</summary>
		private static void WaitSent(StandInHarness a_standinharness, string a_strSetValue)
		{
			List<string> list = null;
			for (Stopwatch stopwatch = Stopwatch.StartNew(); stopwatch.ElapsedMilliseconds < 10000; Thread.Sleep(50))
			{
				list = a_standinharness.SetValues().ToList();
				if (list.Contains(a_strSetValue)) return;
			}
			Assert.Contains(a_strSetValue, list);
		}
	}
}
