using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using Xunit;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// The driver controls as the forms use them: values in through SetValue/SetEnum/Access (the
	/// driver's side), changes out through SettingChanged (the user's side). Needs a display.
	/// </summary>
	public class ControlTests : IDisposable
	{
		// The user's input reaches these controls only through protected overrides.
		private class UserCheckBox : DriverCheckBox { public void UserClick() { OnClick(EventArgs.Empty); } }
		private class UserDropList : DriverDropList { public void UserPick(int a_i) { SelectedIndex = a_i; OnSelectionChangeCommitted(EventArgs.Empty); } }
		private class UserTrackBar : DriverTrackBar { public void UserScroll(int a_i) { Value = a_i; OnScroll(EventArgs.Empty); } }

		private readonly Form m_form = new Form();
		private readonly List<string> m_listEvents = new List<string>();

		public void Dispose()
		{
			m_form.Dispose();
		}

		private void Record(object a_objectSender, SettingChangedEventArgs a_settingchangedeventargs)
		{
			m_listEvents.Add(a_settingchangedeventargs.SettingName + "=" + a_settingchangedeventargs.NewValue);
		}

		private static ValueItem Driver(string a_strValue)
		{
			return new ValueItem("id", a_strValue, null);
		}

		private static RangeItem Range(long a_lMin, long a_lMax, long a_lStep)
		{
			RangeItem rangeitem = new RangeItem();
			rangeitem.Min = a_lMin;
			rangeitem.Max = a_lMax;
			rangeitem.Step = a_lStep;
			return rangeitem;
		}

		[Fact]
		public void UserChangesRaiseDriverValuesAndDriverUpdatesDoNot()
		{
			UserDropList droplist = new UserDropList { SettingName = "pixeltype" };
			DriverNumericUpDown numericupdown = new DriverNumericUpDown { SettingName = "imagewidth", DecimalPlaces = 2, DisplayFactor = 1.0 / 1200 };
			UserTrackBar trackbar = new UserTrackBar { SettingName = "brightness", NumericUpDown = new DriverNumericUpDown() };
			DriverToolStripDropDownButton dropdownbutton = new DriverToolStripDropDownButton { SettingName = "rotation" };
			ToolStrip toolstrip = new ToolStrip();
			toolstrip.Items.Add(dropdownbutton);
			m_form.Controls.AddRange(new Control[] { droplist, numericupdown, trackbar, trackbar.NumericUpDown, toolstrip });
			droplist.SettingChanged += Record;
			numericupdown.SettingChanged += Record;
			trackbar.SettingChanged += Record;
			trackbar.NumericUpDown.SettingChanged += Record;
			dropdownbutton.SettingChanged += Record;

			// The driver's reports: choices, ranges and values.
			ArrayList arraylistChoices = new ArrayList { new ValueItem("a", "gray", "Gray"), new ValueItem("b", "color", "Color") };
			droplist.SetEnum(arraylistChoices);
			droplist.SetValue(Driver("color"));
			numericupdown.SetRange(Range(0, 14400, 12));
			numericupdown.SetValue(Driver("1200"));
			trackbar.SetRange(Range(-100, 100, 1));
			trackbar.NumericUpDown.SetRange(Range(-100, 100, 1));
			trackbar.SetValue(Driver("10"));
			dropdownbutton.SetEnum(new ArrayList { new ValueItem("r", "0", "None"), new ValueItem("r", "90", "90") });
			dropdownbutton.SetValue(Driver("90"));
			Assert.Equal(1, droplist.SelectedIndex);
			Assert.Equal(1.00m, numericupdown.Value);
			Assert.Equal(10, trackbar.Value);
			Assert.True(((ToolStripMenuItem)dropdownbutton.DropDownItems[1]).Checked);
			Assert.Empty(m_listEvents);

			// The user's changes, each reported once, in driver units.
			droplist.UserPick(0);
			numericupdown.UpButton();
			trackbar.UserScroll(-20);
			dropdownbutton.DropDownItems[0].PerformClick();
			Assert.Equal(new[] { "pixeltype=gray", "imagewidth=1212", "brightness=-20", "rotation=0" }, m_listEvents);
			Assert.Equal(1.01m, numericupdown.Value);
			Assert.Equal(-20m, trackbar.NumericUpDown.Value);
		}

		[Fact]
		public void CheckBoxRoundTripsItsThreeValueStrings()
		{
			UserCheckBox checkbox = new UserCheckBox { SettingName = "ecdo", ThreeState = true, ValueForChecked = "on", ValueForUnchecked = "off", ValueForIndeterminate = "auto" };
			m_form.Controls.Add(checkbox);
			checkbox.SettingChanged += Record;

			// Driver to state: each string shows its state and raises nothing.
			checkbox.SetValue(Driver("on"));
			Assert.Equal(CheckState.Checked, checkbox.CheckState);
			checkbox.SetValue(Driver("auto"));
			Assert.Equal(CheckState.Indeterminate, checkbox.CheckState);
			checkbox.SetValue(Driver("off"));
			Assert.Equal(CheckState.Unchecked, checkbox.CheckState);
			Assert.Empty(m_listEvents);

			// State to driver: the user's clicks step through all three states (in the order of
			// the runtime's CheckBox) and back, each reported with the new state's string.
			string[] astrValueOfState = { "off", "on", "auto" };
			for (int ii = 0; ii < 3; ii++)
			{
				checkbox.UserClick();
				Assert.Equal("ecdo=" + astrValueOfState[(int)checkbox.CheckState], m_listEvents[ii]);
			}
			Assert.Equal(new[] { "ecdo=auto", "ecdo=off", "ecdo=on" }, m_listEvents.OrderBy(a_str => a_str));
			Assert.Equal(CheckState.Unchecked, checkbox.CheckState);
		}

		[Fact]
		public void AccessStringsMapToEnabledAndVisible()
		{
			DriverCheckBox checkboxDisabled = new DriverCheckBox { Checked = true };
			IDriverControl[] aidrivercontrol = { new DriverCheckBox(), new DriverNumericUpDown { CheckBoxDisabled = checkboxDisabled } };
			// Each line: access, Enabled, Visible.
			string[] astrExpected = { "readwrite True True", "readonly False True", "disabled False True", "undefined False False" };
			foreach (IDriverControl idrivercontrol in aidrivercontrol)
			{
				foreach (string strExpected in astrExpected)
				{
					idrivercontrol.Access = strExpected.Split(' ')[0];
					Assert.Equal(strExpected, idrivercontrol.Access + " " + ((Control)idrivercontrol).Enabled + " " + ((Control)idrivercontrol).Visible);
				}
			}
			// The numeric box's on/off check box follows the access; unchecked, the box is off.
			Assert.False(checkboxDisabled.Visible);
			aidrivercontrol[1].Access = "readwrite";
			Assert.True(checkboxDisabled.Enabled && checkboxDisabled.Visible);
			checkboxDisabled.Checked = false;
			Assert.False(((Control)aidrivercontrol[1]).Enabled);
		}

		private static void Mouse(Control a_control, string a_strEvent, int a_iX, int a_iY)
		{
			// The page is the preview control's own child; its mouse events have no public raiser.
			typeof(Control).GetMethod("OnMouse" + a_strEvent, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(a_control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, a_iX, a_iY, 0) });
		}

		private static void Drag(Control a_control, int a_iFromX, int a_iFromY, int a_iToX, int a_iToY)
		{
			Mouse(a_control, "Down", a_iFromX, a_iFromY);
			Mouse(a_control, "Move", a_iToX, a_iToY);
			Mouse(a_control, "Up", a_iToX, a_iToY);
		}

		[Fact]
		public void PreviewDragBecomesOffsetsAndSizesInTwelveHundredthsKeptOnThePage()
		{
			// A 10200 x 17700 page (8.5 x 14.75 inch) at zoom 0.5 on a 96 dpi screen is 408 x 708
			// page pixels; one page pixel is 25/1200 inch whatever the preview image's resolution.
			DriverPreviewControl preview = new DriverPreviewControl { Size = new Size(300, 300), PhysicalWidth = 10200, PhysicalHeight = 17700, Resolution = 300, ZoomLevel = 0.5 };
			m_form.Controls.Add(preview);
			using (Graphics graphics = preview.CreateGraphics())
				Assert.Equal(96f, graphics.DpiX);
			Control page = preview.Controls[0].Controls[0];
			Assert.Equal(new Size(408, 708), page.Size);
			preview.SettingChanged += Record;
			preview.Init(new ArrayList {
				new Window { Id = "0", OffsetX = 1200, OffsetY = 1200, Width = 2400, Height = 2400 },
				new Window { Id = "1", OffsetX = 0, OffsetY = 0, Width = 600, Height = 600 } });
			Assert.Equal("0", preview.CurrentSelection);

			// Frame 0 is at page pixels (48, 48) to (96, 96): moving it by (24, 12) reports the
			// offsets only.
			Drag(page, 96, 96, 120, 108);
			Assert.Equal(new[] { "imageoffsetx=1800", "imageoffsety=1500" }, m_listEvents);
			m_listEvents.Clear();

			// Its bottom-right grip, now at (168, 156), dragged far past the page's corner stops
			// at the page's edges.
			Drag(page, 168, 156, 2000, 2000);
			Assert.Equal(new[] { "imagewidth=8400", "imageheight=16200" }, m_listEvents);
			Assert.Equal(new[] { 0, 8400, 0, 16200 }, new[] { preview.GetMinWidth(), preview.GetMaxWidth(), preview.GetMinYOffset(), preview.GetMaxHeight() });
			m_listEvents.Clear();

			// A press on the other frame picks it; while the driver's values are applied, a drag
			// reports nothing.
			Mouse(page, "Down", 12, 12);
			Assert.Equal(new[] { "window=1" }, m_listEvents);
			Assert.Equal("1", preview.CurrentSelection);
			preview.UpdatingFromDriver = true;
			Drag(page, 12, 12, 30, 30);
			Assert.Equal(new[] { "window=1" }, m_listEvents);
			Assert.Equal(18 * 2, preview.CurrentSelectionFrame.X);
		}
	}
}
