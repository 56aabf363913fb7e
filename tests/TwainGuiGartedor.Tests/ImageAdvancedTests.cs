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

		/// <summary>The commands of the last task that reached the driver holding a_strSetValue, as "name" or "id=value"</summary>
		private static string[] Batch(StandInHarness a_h, string a_strSetValue)
		{
			return a_h.Requests().Select(task => task.Commands.Cast<Command>().Select(command => command.Name == "setvalue"
				? string.Join("=", command.Arguments.Cast<Argument>().Select(argument => argument.Value)) : command.Name).ToArray())
				.LastOrDefault(astr => astr.Contains(a_strSetValue));
		}

		private static string[] Offered(StandInHarness a_h, string a_strField)
		{
			ComboBox combobox = a_h.Field<ComboBox>(a_strField);
			return a_h.Invoke(() => combobox.Items.Cast<object>().Select(Value).ToArray());
		}

		/// <summary>J18: the format goes out as one batch that moves the window to the other camera; the Adjustments tab follows</summary>
		[Fact]
		public void ScanAsFormatSwitchesCameraInOneBatchAndAdjustmentsFollow()
		{
			using (StandInHarness h = ImagePanel())
			{
				Assert.Equal(new[] { "bw", "gray", "rgb" }, Offered(h, "m_comboboxFormat"));
				Pick(h, "m_comboboxFormat", "bw");
				h.WaitFor(() => Batch(h, "camera=bitonalfront") != null && h.Field<Hashtable>("m_hashtableValues")["camera"] as string == "bitonalfront", 10000, "bw batch");
				Assert.Equal(new[] { "updatesuspend", "camera=bitonalfront", "windowenabled=true", "camera=colorfront", "windowenabled=false", "camera=bitonalfront", "updateresume" }, Batch(h, "camera=bitonalfront"));
				Tab(h, "m_tabcontrolImage", "m_drivertabpageImageAdjustments");
				h.WaitFor(() => Visible(h, "m_panelImageAdjustmentsBitonal") && !Visible(h, "m_panelImageAdjustmentsColor"), 10000, "bitonal adjustments");

				Pick(h, "m_comboboxFormat", "gray");
				h.WaitFor(() => Batch(h, "grayscale=true") != null, 10000, "gray batch");
				Assert.Equal(new[] { "updatesuspend", "camera=colorfront", "windowenabled=true", "camera=bitonalfront", "windowenabled=false", "camera=colorfront", "grayscale=true", "updateresume" }, Batch(h, "grayscale=true"));
				Tab(h, "m_tabcontrolImage", "m_drivertabpageImageAdjustments");
				h.WaitFor(() => Visible(h, "m_panelImageAdjustmentsColor") && (string)h.Invoke(() => h.Field<ComboBox>("m_comboboxFormat").SelectedValue) == "gray", 10000, "colour adjustments for gray");
			}
		}

		/// <summary>J19: compression through the hidden lists, the forced entry offered once and shown back as the current choice</summary>
		[Fact]
		public void CompressionGoesThroughTheHiddenListsWithTheForcedEntry()
		{
			using (StandInHarness h = ImagePanel())
			{
				Pick(h, "m_comboboxCompression", "group4");
				WaitRoundTrip(h, "compressionmode=group4");
				Assert.Equal(new[] { "none", "group4", "jpeg", "enum_compressionmode_forcecompression" }, Offered(h, "m_comboboxCompression"));
				Pick(h, "m_comboboxCompression", "enum_compressionmode_forcecompression");
				WaitRoundTrip(h, "forcecompression=group4");
				WaitRoundTrip(h, "compressionmode=none");
				Assert.Equal(new[] { "none", "group4", "jpeg", "enum_compressionmode_forcecompression" }, Offered(h, "m_comboboxCompression"));
				h.WaitFor(() => (string)h.Field<ComboBox>("m_comboboxCompression").SelectedValue == "enum_compressionmode_forcecompression", 10000, "forced entry shown");
			}
		}

		/// <summary>J22: only the panel of the mode shows; "use preview content" needs a preview in content mode; size mode takes the minimum for the format</summary>
		[Fact]
		public void BlankPageDetectionShowsTheModesPanelAndUsesThePreviewContent()
		{
			using (StandInHarness h = ImagePanel())
			{
				Tab(h, "m_tabcontrolImage", "m_drivertabpageImageEnhancements");
				Change(h, "m_driverdroplistBlankImageMode", "content");
				WaitRoundTrip(h, "blankimagemode=content");
				h.WaitFor(() => Visible(h, "m_panelBlankImageContent") && !Visible(h, "m_panelBlankImageCompSize"), 10000, "content panel");
				Assert.False(h.Invoke(() => h.Field<Button>("m_driverbuttonBlankImageContent").Enabled));
				h.Click("m_driverbuttonPreview");
				h.WaitFor(() => h.Field<Button>("m_driverbuttonBlankImageContent").Enabled, 20000, "content button after the preview");
				h.Click("m_driverbuttonBlankImageContent");
				WaitRoundTrip(h, "blankimagecontent=" + h.Field<int>("m_iBlankImageContent"));

				Tab(h, "m_tabcontrolImage", "m_drivertabpageImageEnhancements");
				Change(h, "m_driverdroplistBlankImageMode", "size");
				WaitRoundTrip(h, "blankimagemode=size");
				WaitRoundTrip(h, "blankpagecompsizergb=1024");
				h.WaitFor(() => Visible(h, "m_panelBlankImageCompSize") && !Visible(h, "m_panelBlankImageContent"), 10000, "size panel");
				Assert.True(Visible(h, "m_drivernumericupdownBlankPageCompSizeRgb") && !Visible(h, "m_drivernumericupdownBlankPageCompSizeBw"));
				Assert.Equal(1m, h.Invoke(() => h.Field<NumericUpDown>("m_drivernumericupdownBlankPageCompSizeRgb").Value));
			}
		}

		/// <summary>J24: only inches, centimeters and pixels; a new unit relabels the fields and changes their display factor</summary>
		[Fact]
		public void UnitsRelabelTheFieldsAndTheirDisplayFactor()
		{
			using (StandInHarness h = ImagePanel())
			{
				Change(h, "m_drivertoolstripdropdownbuttonPreviewUnits", "centimeters");
				WaitRoundTrip(h, "units=centimeters");
				h.WaitFor(() => h.Field<Label>("m_driverlabelImageEdgeFillUnits").Text == "cm" && h.Field<Label>("m_driverlabelFrameUnits").Text == "cm", 10000, "cm labels");
				Assert.Equal(2.54 / 1200, h.Invoke(() => h.Field<DriverNumericUpDown>("m_drivernumericupdownEdgeFillTop").DisplayFactor), 6);
				Change(h, "m_drivertoolstripdropdownbuttonPreviewUnits", "pixels");
				WaitRoundTrip(h, "units=pixels");
				h.WaitFor(() => h.Field<Label>("m_driverlabelImageEdgeFillUnits").Text == "pixels", 10000, "pixel labels");
				Assert.Equal(200.0 / 1200, h.Invoke(() => h.Field<DriverNumericUpDown>("m_drivernumericupdownEdgeFillTop").DisplayFactor), 6);
			}
		}
	}
}
