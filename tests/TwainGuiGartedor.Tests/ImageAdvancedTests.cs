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
	/// The Image and Advanced panels against the stand-in: what the user changes reaches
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

		/// <summary>Waits until a_strSetValue ("id=value") reached the driver and its reply set the UI's value of id</summary>
		private static void WaitRoundTrip(StandInHarness a_h, string a_strSetValue)
		{
			string[] astr = a_strSetValue.Split('=');
			Hashtable hashtable = a_h.Field<Hashtable>("m_hashtableValues");
			a_h.WaitFor(() => a_h.SetValues().Contains(a_strSetValue) && (string)hashtable[astr[0]] == astr[1], 10000, a_strSetValue);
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

		/// <summary>Each driver control of the Image panel sends its change and shows the driver's reply</summary>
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
				{ "", "m_drivertoolstripdropdownbuttonPreviewQuality", "previewquality", "high" },
				{ "", "m_drivertoolstripdropdownbuttonPreviewUpdate", "previewupdate", "false" },
				// the bitonal adjustments, after "Scan as" black and white
				{ "bw", "m_driverdroplistBinarizationMode", "binarizationmode", "fixed" },
				{ "", "m_drivertrackbarContrast", "contrast", "5" },
				{ "", "m_drivernumericupdownBitonalContrast", "contrast", "6" },
				{ "", "m_drivertrackbarBinarizationThreshold", "binarizationthreshold", "100" },
				{ "", "m_drivernumericupdownBinarizationThreshold", "binarizationthreshold", "101" },
				{ "", "m_drivercheckboxInvertColor", "invertcolor", "true" },
				{ "", "m_driverdroplistFilterImage", "filterimage", "halftone" },
				{ "", "m_driverdroplistFilterNoise", "filternoise", "lonepixel" },
			};
			using (StandInHarness h = ImagePanel())
			{
				for (int ii = 0; ii < astrTable.GetLength(0); ii++)
				{
					if (astrTable[ii, 0] == "bw")
					{
						Pick(h, "m_comboboxFormat", "bw");
						WaitRoundTrip(h, "camera=bitonalfront");
						Tab(h, "m_tabcontrolImage", "m_drivertabpageImageAdjustments");
						h.WaitFor(() => Visible(h, "m_panelImageAdjustmentsBitonal"), 10000, "bitonal adjustments");
					}
					else if (astrTable[ii, 0] != "") Tab(h, "m_tabcontrolImage", astrTable[ii, 0]);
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

		/// <summary>The format goes out as one batch that moves the window to the other camera; the Adjustments tab follows</summary>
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

		/// <summary>Compression through the hidden lists, the forced entry offered once and shown back as the current choice</summary>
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

		/// <summary>Only the panel of the mode shows; "use preview content" needs a preview in content mode; size mode takes the minimum for the format</summary>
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

		/// <summary>Only inches, centimeters and pixels; a new unit relabels the fields and changes their display factor</summary>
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

		private static StandInHarness AdvancedPanel()
		{
			StandInHarness standinharness = ImagePanel();
			standinharness.Click("m_driverbuttonAdvanced");
			standinharness.WaitFor(() => standinharness.Field<Control>("m_tabcontrolAdvanced").Visible, 10000, "Advanced panel");
			return standinharness;
		}

		/// <summary>The front or back tree's nodes, as their icon index (0 colour, 1 grey, 2 black and white)</summary>
		private static int[] Tree(StandInHarness a_h, string a_strSide)
		{
			TreeView treeview = a_h.Field<TreeView>("m_treeviewImage" + a_strSide);
			return a_h.Invoke(() => treeview.Nodes.Cast<TreeNode>().Select(node => node.ImageIndex).ToArray());
		}

		/// <summary>Selects node a_i of a side's tree; returns which of Add, Modify, Delete, Move up, Move down are enabled</summary>
		private static string Buttons(StandInHarness a_h, string a_strSide, int a_i)
		{
			TreeView treeview = a_h.Field<TreeView>("m_treeviewImage" + a_strSide);
			return a_h.Invoke(() =>
			{
				treeview.SelectedNode = treeview.Nodes[a_i];
				return string.Concat(new[] { "dropdownbuttonAdd", "dropdownbuttonModify", "buttonDelete", "buttonMoveUp", "buttonMoveDown" }
					.Select((str, ii) => a_h.Field<ToolStripItem>("m_drivertoolstrip" + str + a_strSide).Enabled ? "AMDUN"[ii] : '-'));
			});
		}

		/// <summary>Images per side goes out as one batch; the trees show the streams; the toolbar's enable rules; back to one image sticks</summary>
		[Fact]
		public void ImagesPerSideFillTheTreesAndTheToolbarFollowsItsRules()
		{
			using (StandInHarness h = AdvancedPanel())
			{
				Pick(h, "m_comboboxImagesPerSide", "enum_images_multiple");
				h.WaitFor(() => Tree(h, "Front").Length == 2, 10000, "two front images");
				Assert.Equal(new[] { 0, 2 }, Tree(h, "Front"));
				Assert.False(Visible(h, "m_groupboxImageConfigBack"));
				// Sides equal: nothing can be added (two already) or deleted; a B&W node cannot be modified.
				Assert.Equal("-M--N", Buttons(h, "Front", 0));
				Assert.Equal("---U-", Buttons(h, "Front", 1));

				// Sides different: the back tree shows; with 2 + 2 images either side may delete one.
				h.Invoke(() => h.Field<CheckBox>("m_drivercheckboxSidesDifferent").Checked = true);
				WaitRoundTrip(h, "sidesdifferent=true");
				h.WaitFor(() => Visible(h, "m_groupboxImageConfigBack") && Tree(h, "Back").Length == 2, 10000, "back tree");
				Assert.Equal("--DU-", Buttons(h, "Back", 1));
				h.Invoke(() => h.Field<ToolStripItem>("m_drivertoolstripbuttonDeleteBack").PerformClick());
				h.WaitFor(() => Tree(h, "Back").Length == 1, 10000, "back image deleted");
				// 2 + 1 images: nothing more may be deleted; the back side may add again.
				Assert.Equal("AM---", Buttons(h, "Back", 0));
				Assert.Equal("-M--N", Buttons(h, "Front", 0));

				// Back to one image: the driver's streams read back as one image a side.
				Pick(h, "m_comboboxImagesPerSide", "enum_images_one");
				h.WaitFor(() => Tree(h, "Front").Length == 1, 10000, "one front image");
				Assert.Equal(new[] { 0 }, Tree(h, "Front"));
				Assert.Equal("enum_images_one", h.Invoke(() => h.Field<ComboBox>("m_comboboxImagesPerSide").SelectedValue));
			}
		}

		/// <summary>With different sides the Side combo offers front and back; back selects the rear camera</summary>
		[Fact]
		public void SideToConfigureSelectsTheCamera()
		{
			using (StandInHarness h = AdvancedPanel())
			{
				h.Invoke(() => h.Field<CheckBox>("m_drivercheckboxSidesDifferent").Checked = true);
				WaitRoundTrip(h, "sidesdifferent=true");
				h.Click("m_driverbuttonImage");
				h.WaitFor(() => h.Field<ComboBox>("m_comboboxSideToConfigure").Enabled, 10000, "Side combo enabled");
				Assert.Equal(new[] { "images_front", "images_back" }, Offered(h, "m_comboboxSideToConfigure"));
				Pick(h, "m_comboboxSideToConfigure", "images_back");
				WaitRoundTrip(h, "camera=colorrear");
				h.WaitFor(() => h.Field<string>("m_strCurrentSelectedCamera") == "colorrear", 10000, "rear camera current");
				Assert.True(h.Invoke(() => h.Field<ComboBox>("m_comboboxFormat").Enabled));
			}
		}

		/// <summary>With two images a side and different sides, each Side entry of an image type sends its side's camera of that type and stays picked</summary>
		[Fact]
		public void SideEntriesOfTheImageTypesSelectTheirCameras()
		{
			using (StandInHarness h = AdvancedPanel())
			{
				Pick(h, "m_comboboxImagesPerSide", "enum_images_multiple");
				h.WaitFor(() => Tree(h, "Front").Length == 2, 10000, "two front images");
				h.Invoke(() => h.Field<CheckBox>("m_drivercheckboxSidesDifferent").Checked = true);
				WaitRoundTrip(h, "sidesdifferent=true");
				h.Click("m_driverbuttonImage");
				h.WaitFor(() => h.Field<ComboBox>("m_comboboxSideToConfigure").Items.Count == 4, 10000, "four Side entries");
				Assert.Equal(new[] { "images_frontcolor", "images_frontbitonal", "images_backcolor", "images_backbitonal" }, Offered(h, "m_comboboxSideToConfigure"));
				int iSent = h.SetValues().Length;
				string[] astrCamera = { "colorrear", "bitonalfront", "bitonalrear", "colorfront" };
				foreach (string strCamera in astrCamera)
				{
					string strSide = "images_" + (strCamera.EndsWith("rear") ? "back" : "front") + (strCamera.StartsWith("color") ? "color" : "bitonal");
					Pick(h, "m_comboboxSideToConfigure", strSide);
					WaitRoundTrip(h, "camera=" + strCamera);
					Assert.Equal(strSide, h.Invoke(() => h.Field<ComboBox>("m_comboboxSideToConfigure").SelectedValue));
				}
				Assert.Equal(astrCamera.Select(str => "camera=" + str), h.SetValues().Skip(iSent).Where(str => str.StartsWith("camera=")));
			}
		}

		/// <summary>
		/// With two images a side and sides alike, the "Both" black and white entry sends the front bitonal
		/// camera (and the input document is sent after it); with a rear-only document, the typed Back entries
		/// send their own rear camera whichever node of the front tree is selected
		/// </summary>
		[Fact]
		public void BothEntriesAndTheTypedEntriesOfARearOnlyDocumentSelectTheirCameras()
		{
			using (StandInHarness h = AdvancedPanel())
			{
				Pick(h, "m_comboboxImagesPerSide", "enum_images_multiple");
				h.WaitFor(() => Tree(h, "Front").Length == 2, 10000, "two front images");
				h.Click("m_driverbuttonImage");
				h.WaitFor(() => h.Field<ComboBox>("m_comboboxSideToConfigure").Items.Count == 2, 10000, "two Side entries");
				Assert.Equal(new[] { "images_bothcolor", "images_bothbitonal" }, Offered(h, "m_comboboxSideToConfigure"));
				Pick(h, "m_comboboxSideToConfigure", "images_bothbitonal");
				WaitRoundTrip(h, "camera=bitonalfront");

				h.Click("m_driverbuttonAdvanced");
				Pick(h, "m_driverdroplistInputDocument", "onesidedrear");
				WaitRoundTrip(h, "inputdocument=onesidedrear");
				TreeView treeview = h.Field<TreeView>("m_treeviewImageFront");
				h.Invoke(() => treeview.SelectedNode = treeview.Nodes[1]);
				h.Click("m_driverbuttonImage");
				h.WaitFor(() => Offered(h, "m_comboboxSideToConfigure").Contains("images_backcolor"), 10000, "the Back entries");
				foreach (string strSide in new[] { "images_backbitonal", "images_backcolor" })
				{
					Pick(h, "m_comboboxSideToConfigure", strSide);
					h.WaitFor(() => !h.Field<bool>("m_blSkipUpdateImages"), 10000, strSide + " answered");
				}
				Assert.Equal("camera=colorrear", h.SetValues().Last(str => str.StartsWith("camera=")));
			}
		}

		/// <summary>Sides different on and off (off batched with the front camera), each side keeping its own values; the merge choice and its picture</summary>
		[Fact]
		public void SidesDifferentAndMergeReachTheDriver()
		{
			using (StandInHarness h = AdvancedPanel())
			{
				CheckBox checkbox = h.Field<CheckBox>("m_drivercheckboxSidesDifferent");
				h.Invoke(() => checkbox.Checked = true);
				WaitRoundTrip(h, "sidesdifferent=true");
				// The back's brightness and the front's: each side shows its own when chosen again.
				h.Click("m_driverbuttonImage");
				h.WaitFor(() => h.Field<ComboBox>("m_comboboxSideToConfigure").Enabled, 10000, "Side combo enabled");
				Tab(h, "m_tabcontrolImage", "m_drivertabpageImageAdjustments");
				Pick(h, "m_comboboxSideToConfigure", "images_back");
				WaitRoundTrip(h, "camera=colorrear");
				Change(h, "m_drivertrackbarColorBrightness", "9");
				WaitRoundTrip(h, "colorbrightness=9");
				Pick(h, "m_comboboxSideToConfigure", "images_front");
				WaitRoundTrip(h, "camera=colorfront");
				h.WaitFor(() => Shown(h, "m_drivertrackbarColorBrightness") == "0", 10000, "the front's brightness");
				Change(h, "m_drivertrackbarColorBrightness", "-4");
				WaitRoundTrip(h, "colorbrightness=-4");
				Pick(h, "m_comboboxSideToConfigure", "images_back");
				WaitRoundTrip(h, "camera=colorrear");
				h.WaitFor(() => Shown(h, "m_drivertrackbarColorBrightness") == "9", 10000, "the back's brightness");
				h.Click("m_driverbuttonAdvanced");
				h.WaitFor(() => h.Field<Control>("m_tabcontrolAdvanced").Visible, 10000, "Advanced panel");
				h.Invoke(() => checkbox.Checked = false);
				WaitRoundTrip(h, "sidesdifferent=false");
				Assert.Equal(new[] { "updatesuspend", "sidesdifferent=false", "camera=colorfront", "updateresume" }, Batch(h, "sidesdifferent=false"));
				Assert.True(Visible(h, "m_driverdroplistImageMerge"));
				PictureBox picturebox = h.Field<PictureBox>("m_pictureboxImageMerge");
				Pick(h, "m_driverdroplistImageMerge", "frontontop");
				WaitRoundTrip(h, "imagemerge=frontontop");
				Assert.Single(h.SetValues(), "imagemerge=frontontop");
				h.WaitFor(() => picturebox.Visible && picturebox.Image != null, 10000, "merge picture");
			}
		}

		/// <summary>The auto-colour modes bring the Content Settings tab; sensitivity, amount, threshold and Learn reach the driver</summary>
		[Fact]
		public void AutoColorContentSettingsReachTheDriver()
		{
			using (StandInHarness h = AdvancedPanel())
			{
				TabPage tabpage = h.Field<TabPage>("m_drivertabpageAdvancedContent");
				Assert.False(h.Invoke(() => h.Field<TabControl>("m_tabcontrolAdvanced").TabPages.Contains(tabpage)));
				Pick(h, "m_comboboxImagesPerSide", "enum_images_oneautocolor");
				h.WaitFor(() => h.Field<TabControl>("m_tabcontrolAdvanced").TabPages.Contains(tabpage), 10000, "Content Settings tab");
				Assert.Equal(new[] { "updatesuspend", "patchtogglemode=none", "camera=colorfront", "autocolorcontent=low", "camera=colorrear", "autocolorcontent=low" }, Batch(h, "autocolorcontent=low").Take(6));
				Tab(h, "m_tabcontrolAdvanced", "m_drivertabpageAdvancedContent");
				// Sides equal: "none" is not offered.
				h.WaitFor(() => Offered(h, "m_comboboxAutoColorContent").SequenceEqual(new[] { "low", "medium", "high", "custom" }), 10000, "sensitivities");
				Assert.False(Visible(h, "m_groupboxAutoColorLearn"));
				Pick(h, "m_comboboxAutoColorContent", "custom");
				WaitRoundTrip(h, "autocolorcontent=custom");
				h.WaitFor(() => h.Field<Control>("m_groupboxAutoColorLearn").Visible, 10000, "Learn group");
				Change(h, "m_drivernumericupdownAutoColorAmount", "51");
				WaitRoundTrip(h, "autocoloramount=51");
				Change(h, "m_drivertrackbarAutoColorThreshold", "60");
				WaitRoundTrip(h, "autocolorthreshold=60");
				h.Click("m_driverbuttonACDLearn");
				h.WaitFor(() => h.Sent("autocolorlearn").Count == 1, 10000, "autocolorlearn");
			}
		}

		/// <summary>Configure... shows exactly when the driver offers "form data is color" (ecdotreatascolor)</summary>
		[Fact]
		public void ColorDropoutConfigureFollowsTreatAsColor()
		{
			using (StandInHarness h = ImagePanel())
			{
				Tab(h, "m_tabcontrolImage", "m_drivertabpageImageEnhancements");
				Assert.True(Visible(h, "m_drivergroupboxColorDropout"));
				Assert.Equal(Visible(h, "m_drivercheckboxEcdoTreatAsColor"), Visible(h, "m_driverbuttonEcdoConfigure"));
			}
		}

		/// <summary>A number of one key typed over the box's text and left with Tab reaches the driver, and so does the next one</summary>
		[Fact]
		public void OneKeyNumbersTypedOverTheTextAndLeftWithTabReachTheDriver()
		{
			using (StandInHarness h = ImagePanel())
			{
				Tab(h, "m_tabcontrolImage", "m_drivertabpageImageAdjustments");
				foreach (string str in new[] { "5", "6" })
				{
					h.TypeInto("m_drivernumericupdownColorBrightness", str);
					h.Keys("Tab");
					WaitRoundTrip(h, "colorbrightness=" + str);
				}
			}
		}

		/// <summary>Escape on an open list closes the list only: nothing goes to the driver and the window stays</summary>
		[Fact]
		public void EscapeOnAnOpenListClosesOnlyTheList()
		{
			using (StandInHarness h = ImagePanel())
			{
				ComboBox combobox = h.Field<ComboBox>("m_driverdroplistDocumentType");
				int iRequests = h.Requests().Count;
				h.MouseClick(combobox);
				h.WaitFor(() => combobox.DroppedDown, 10000, "the list open");
				h.Keys("Escape");
				h.WaitFor(() => !combobox.DroppedDown, 10000, "the list closed");
				System.Threading.Thread.Sleep(1000);
				Assert.Equal(iRequests, h.Requests().Count);
				Assert.True(h.Invoke(() => h.Form.Visible));
			}
		}
	}
}
