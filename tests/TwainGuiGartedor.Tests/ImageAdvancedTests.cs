using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;
using Xunit;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// The Image and Advanced panels (J17-J27) against the stand-in: what the user changes reaches
	/// the driver, and what the driver reports back is what the user sees.
	/// </summary>
	public class ImageAdvancedTests
	{
		#region user actions and checks
		private static void Call(object a_object, string a_strMethod, params object[] a_aobject)
		{
			a_object.GetType().GetMethod(a_strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, a_aobject.Select(o => o.GetType()).ToArray(), null).Invoke(a_object, a_aobject);
		}

		/// <summary>Picks the item holding a_strValue in a combo box as the user does</summary>
		private static void Pick(StandInHarness a_h, string a_strField, string a_strValue)
		{
			ComboBox combobox = a_h.Field<ComboBox>(a_strField);
			a_h.Invoke(() =>
			{
				int ii = combobox.Items.Cast<object>().ToList().FindIndex(o => Value(o) == a_strValue);
				Assert.True(ii >= 0, a_strField + " offers no " + a_strValue);
				combobox.SelectedIndex = ii;
				Call(combobox, "OnSelectionChangeCommitted", EventArgs.Empty);
			});
		}

		private static string Value(object a_object)
		{
			return (a_object is ValueItem) ? ((ValueItem)a_object).Value : (a_object is LabelItem) ? ((LabelItem)a_object).ID : null;
		}

		/// <summary>The user's change of a driver control: a pick, an up-arrow step, a slider move, a click</summary>
		private static void Change(StandInHarness a_h, string a_strField, string a_strValue)
		{
			object objectControl = a_h.Field<object>(a_strField);
			if (objectControl is DriverDropList) { Pick(a_h, a_strField, a_strValue); return; }
			a_h.Invoke(() =>
			{
				if (objectControl is DriverNumericUpDown) ((DriverNumericUpDown)objectControl).UpButton();
				else if (objectControl is DriverTrackBar) { ((DriverTrackBar)objectControl).Value = int.Parse(a_strValue); Call(objectControl, "OnScroll", EventArgs.Empty); }
				else if (objectControl is DriverCheckBox) Call(objectControl, "OnClick", EventArgs.Empty);
				else ((DriverToolStripDropDownButton)objectControl).DropDownItems.Cast<ToolStripItem>().First(item => ((ValueItem)item.Tag).Value == a_strValue).PerformClick();
			});
		}

		/// <summary>What a driver control shows of the driver's value</summary>
		private static string Shown(StandInHarness a_h, string a_strField)
		{
			object objectControl = a_h.Field<object>(a_strField);
			return a_h.Invoke(() =>
			{
				if (objectControl is DriverDropList) return (string)((DriverDropList)objectControl).SelectedValue;
				if (objectControl is DriverNumericUpDown) return ((DriverNumericUpDown)objectControl).CurrentValueFromDriver.ToString();
				if (objectControl is DriverTrackBar) return ((DriverTrackBar)objectControl).Value.ToString();
				if (objectControl is DriverCheckBox) return ((DriverCheckBox)objectControl).Checked ? ((DriverCheckBox)objectControl).ValueForChecked : ((DriverCheckBox)objectControl).ValueForUnchecked;
				return ((DriverToolStripDropDownButton)objectControl).DropDownItems.OfType<ToolStripMenuItem>().Where(item => item.Checked).Select(item => ((ValueItem)item.Tag).Value).FirstOrDefault();
			});
		}

		/// <summary>The setvalue commands of the tasks that reached the driver, as "id=value"</summary>
		private static string[] SetValues(StandInHarness a_h)
		{
			return a_h.Sent("setvalue").Select(command => string.Join("=", command.Arguments.Cast<Argument>().Select(argument => argument.Value))).ToArray();
		}

		/// <summary>Waits until a_strSetValue ("id=value") reached the driver and its reply set the UI's value of id</summary>
		private static void WaitRoundTrip(StandInHarness a_h, string a_strSetValue)
		{
			string[] astr = a_strSetValue.Split('=');
			Hashtable hashtable = a_h.Field<Hashtable>("m_hashtableValues");
			a_h.WaitFor(() => SetValues(a_h).Contains(a_strSetValue) && (string)hashtable[astr[0]] == astr[1], 10000, a_strSetValue);
		}

		private static StandInHarness ImagePanel()
		{
			StandInHarness standinharness = new StandInHarness();
			standinharness.Click("m_driverbuttonSettings");
			standinharness.WaitFor(() => standinharness.Field<Control>("m_tabcontrolImage").Visible, 10000, "Image panel");
			return standinharness;
		}

		private static void Tab(StandInHarness a_h, string a_strTabControl, string a_strTabPage)
		{
			a_h.Invoke(() => a_h.Field<TabControl>(a_strTabControl).SelectedTab = a_h.Field<TabPage>(a_strTabPage));
		}

		private static bool Visible(StandInHarness a_h, string a_strField) { return a_h.Invoke(() => a_h.Field<Control>(a_strField).Visible); }
		#endregion

		/// <summary>J19-J24: each driver control of the Image panel sends its change and shows the driver's reply</summary>
		[Fact]
		public void ImageControlsSendTheirChangeAndShowTheDriversReply()
		{
			string[,] astrTable =
			{
				{ "m_drivertabpageImageGeneral", "m_driverdroplistResolution", "imageresolutionx", "300_dpi" },
				{ "", "m_driverdroplistDocumentType", "documenttype", "photo" },
				{ "", "m_driverdroplistMediaType", "mediatype", "cardstock" },
				{ "", "m_driverdroplistCompressionJpegQuality", "compressionjpegquality", "best" },
				{ "m_drivertabpageImageAdjustments", "m_drivertrackbarColorBrightness", "colorbrightness", "7" },
				{ "", "m_drivernumericupdownColorContrast", "contrast", "1" },
				{ "", "m_drivertrackbarColorBalanceRed", "colorbalancered", "-5" },
				{ "", "m_drivernumericupdownColorBalanceGreen", "colorbalancegreen", "1" },
				{ "", "m_drivertrackbarColorBalanceBlue", "colorbalanceblue", "3" },
				{ "", "m_driverdroplistBackgroundAdjustMode", "backgroundadjustmode", "automatic" },
				{ "", "m_driverdroplistBackgroundAdjustApplyTo", "backgroundadjustapplyto", "neutral" },
				{ "", "m_drivertrackbarBackgroundAdjustAggressiveness", "backgroundadjustaggressiveness", "4" },
				{ "m_drivertabpageImageEnhancements", "m_driverdroplistEdgeFill", "edgefill", "white" },
				{ "", "m_drivercheckboxAllSidesMatch", "edgefillallsize", "false" },
				{ "", "m_drivernumericupdownEdgeFillTop", "edgefilltop", "1" },
				{ "", "m_drivernumericupdownEdgeFillLeft", "edgefillleft", "1" },
				{ "", "m_drivernumericupdownEdgeFillRight", "edgefillright", "1" },
				{ "", "m_drivernumericupdownEdgeFillBottom", "edgefillbottom", "1" },
				{ "", "m_driverdroplistBlankImageMode", "blankimagemode", "content" },
				{ "", "m_drivernumericupdownBlankImageContent", "blankimagecontent", "1" },
				{ "", "m_driverdroplistEcdoColor", "ecdocolor", "red" },
				{ "", "m_drivernumericupdownEcdoThreshold", "ecdothreshold", "129" },
				{ "", "m_drivernumericupdownEcdoBackground", "ecdobackground", "129" },
				{ "", "m_drivertoolstripdropdownbuttonPreviewQuality", "previewquality", "high" },
				{ "", "m_drivertoolstripdropdownbuttonPreviewUpdate", "previewupdate", "false" },
			};
			using (StandInHarness h = ImagePanel())
			{
				for (int ii = 0; ii < astrTable.GetLength(0); ii++)
				{
					if (astrTable[ii, 0] != "") Tab(h, "m_tabcontrolImage", astrTable[ii, 0]);
					Change(h, astrTable[ii, 1], astrTable[ii, 3]);
					WaitRoundTrip(h, astrTable[ii, 2] + "=" + astrTable[ii, 3]);
					Assert.Equal(astrTable[ii, 3], Shown(h, astrTable[ii, 1]));
				}
				// The changes made the shortcut "modified"
				Assert.Equal("unknown", h.Field<Hashtable>("m_hashtableValues")["profile"]);
			}
		}
	}
}
