/*
 * Drives the colour dropout editor of the main window through StandInHarness, much as a user
 * would. It clicks buttons and menu items, fills name and file dialogs, answers message boxes and
 * types outline sizes, then checks both the form's controls and the commands sent to the driver
 * (Sent, SetValues). Every read of a control goes through h.Invoke or h.WaitFor on the form's
 * thread. Clicks that can open a modal dialog go through h.Post, and the dialog is then found with
 * h.Dialog or answered with h.Answer. The helpers at the end chain these steps: OpenEditor before
 * any editing, AddSingle before outlines, and Relearned after every outline change.
 */
using System;
using System.Drawing;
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
	/// The custom colour dropout editor run from the main window against the
	/// stand-in driver, which keeps the custom colours.
	/// </summary>
	public class EcdoTests
	{
		[Fact]
		public void ConfigureOpensTheEditorWithTheDefaultColoursAndDoneLeavesIt()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				// Opening the editor begins one editing session, and Done below ends it.
				Assert.Single(h.Sent("ecdocustombegin"));
				Assert.True(h.Invoke(() => h.Field<Control>("m_textboxEcdoCustomSingleColorMessage").Visible));
				h.Invoke(() => { h.Field<TabControl>("m_tabcontrolEcdo").SelectedTab = h.Field<TabPage>("m_drivertabpageEcdoCustomMultiple"); });
				// Before any custom colour is saved, the Multiple tab's Add menu lists only these
				// three colours.
				Assert.Equal(new[] { "Blue", "Green", "Red" }, h.Invoke(() => Menu(h, "m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd")));
				h.Click("m_driverbuttonDone");
				h.WaitFor(() => h.Field<Control>("m_panelImage").Visible && !h.Field<Control>("m_panelEcdo").Visible && h.Sent("ecdocustomend").Count == 1, 10000, "image panel, editing ended");
			}
		}

		[Fact]
		public void DeviceChangeIsRefusedWhileAColourIsUnsavedAndSentOnceItIsSaved()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				AddSingle(h, "Form blue");
				ComboBox combobox = h.Field<ComboBox>("m_driverdroplistEcdoFirmware");
				// Posted, because the refusal opens a message box that Answer below dismisses; the
				// box's text must name the unsaved colour.
				h.Post(() => combobox.SelectedValue = "flatbed");
				Assert.Contains("Form blue", h.Answer(DialogResult.OK));
				// The refused change puts the drop list back on its old value, and no firmware
				// setvalue goes out.
				Assert.Equal("adf", h.Invoke(() => combobox.SelectedValue));
				Assert.DoesNotContain(h.SetValues(), str => str.StartsWith("firmware="));
				AddOutline(h, 2);
				h.Click("m_driverbuttonEcdoCustomSingleSave");
				h.WaitFor(() => !h.Field<bool>("m_blEcdoCustomNotSave"), 10000, "saved");
				h.Post(() => combobox.SelectedValue = "flatbed");
				// Once the colour is saved, the same change goes through. The colours are then
				// fetched again, a second getecdocustom after the one sent when the editor opened.
				h.WaitFor(() => h.SetValues().Contains("firmware=flatbed") && h.Sent("getecdocustom").Count == 2, 10000, "device sent, colours reloaded");
			}
		}

		[Fact]
		public void DeviceChangeIsRefusedWhileAColourIsUnsavedWhenTheDeviceStartedOnFlatbed()
		{
			// Same refusal as above, but the device starts on flatbed through the setup tables, so
			// the refused change is back to "adf".
			using (StandInHarness h = new StandInHarness("setup --table \"enum firmware flatbed\" --table \"option adf Document feeder\" --table \"option flatbed Flatbed\""))
			{
				OpenEditor(h);
				AddSingle(h, "Form blue");
				ComboBox combobox = h.Field<ComboBox>("m_driverdroplistEcdoFirmware");
				h.Post(() => combobox.SelectedValue = "adf");
				Assert.Contains("Form blue", h.Answer(DialogResult.OK));
				// the outline's relearn is answered after anything the refusal sent
				AddOutline(h, 2);
				Assert.DoesNotContain(h.SetValues(), str => str.StartsWith("firmware="));
				Assert.Equal("flatbed", h.Invoke(() => combobox.SelectedValue));
			}
		}

		[Fact]
		public void SingleColourIsPreviewedShownDroppedAndSaved()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				AddSingle(h, "Form blue");
				// An unsaved colour is listed as "*name Modified" in italics, and Save stays off
				// until it has an outline.
				Assert.Equal(new[] { "*Form blue Modified" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleColor")));
				Assert.True(h.Invoke(() => h.Field<TreeView>("m_treeviewEcdoCustomSingleColor").Nodes[0].NodeFont.Italic));
				Assert.False(h.Invoke(() => h.Field<Button>("m_driverbuttonEcdoCustomSingleSave").Enabled));
				AddOutline(h, 2);
				TypeOutline(h, 1200, 1500, 1200, 2400);
				h.WaitFor(() => h.Field<Button>("m_driverbuttonEcdoCustomSingleSave").Enabled, 10000, "Save enabled");
				// new Bitmap copies the image, so this copy stays as it is when the preview
				// switches to the dropped image.
				Bitmap bitmapColour = h.Invoke(() => new Bitmap(h.Field<DriverPreviewControl>("m_driverpreviewcontrolEcdo").Image));
				h.Click("m_driverbuttonEcdoCustomSingleSave");
				h.WaitFor(() => h.Field<TreeView>("m_treeviewEcdoCustomSingleColor").Nodes[0].Text == "Form blue", 10000, "saved");
				Assert.False(h.Invoke(() => h.Field<TreeView>("m_treeviewEcdoCustomSingleColor").Nodes[0].NodeFont.Italic));
				h.Click("m_driverbuttonEcdoCustomSinglePreviewImageDropped");
				// The dropped image is in once the Color button is visible again and the preview
				// task id is back to INVALID_TASK_ID.
				h.WaitFor(() => h.Field<Button>("m_driverbuttonEcdoCustomSinglePreviewImageColor").Visible && h.Field<long>("m_lTaskEcdoCustomSingleUpdatePreviewImage") == Task.INVALID_TASK_ID, 10000, "dropped image");
				Bitmap bitmapDropped = h.Invoke(() => new Bitmap(h.Field<DriverPreviewControl>("m_driverpreviewcontrolEcdo").Image));
				// 1.25 in down, 2 in across lies on a blue bar of the page: gone in the dropped image
				Assert.NotEqual(Color.White.ToArgb(), bitmapColour.GetPixel(400, 252).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bitmapDropped.GetPixel(400, 252).ToArgb());
				Command commandSave = h.Sent("ecdocustomsave").Single();
				// The first custom colour saved is custom1, followed by its name.
				Assert.Equal(new[] { "custom1", "Form blue" }, commandSave.Arguments.Cast<Argument>().Select(a => a.Value));
			}
		}

		[Fact]
		public void OutlinesAreAddedDeletedTypedDraggedAndEachChangeRelearns()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				AddSingle(h, "Form blue");
				AddOutline(h, 0);
				AddOutline(h, 4);
				AddOutline(h, 0);
				// The second of the three adds used size 4, giving 6.0 x 0.25 in. Outlines are
				// shown as "index: x , y   width x height" in inches.
				Assert.Equal(new[] { "1: 0.0 , 0.0   0.25 x 0.25", "2: 0.0 , 0.0   6.0 x 0.25" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleOutline")));
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete");
				Relearned(h);
				// 1200, 1500, 2400, 600 in 1/1200 in are 1.0, 1.25, 2.0 and 0.5 in, as the node
				// below shows.
				TypeOutline(h, 1200, 1500, 2400, 600);
				Assert.Equal(new[] { "1: 1.0 , 1.25   2.0 x 0.5" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleOutline")));
				DriverPreviewControl driverpreviewcontrol = h.Field<DriverPreviewControl>("m_driverpreviewcontrolEcdo");
				h.Invoke(() =>
				{
					Rectangle rectangle = driverpreviewcontrol.CurrentSelectionFrame.Bounds;
					Point point = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
					// Calls the private mouse handlers with a null sender. The press is at the
					// frame's centre, the move 20, 30 pixels further, and the release 40, 60
					// pixels from the centre, which drags the outline right and down.
					foreach (string str in new[] { "Page_MouseDown", "Page_MouseMove", "Page_MouseUp" })
					{
						typeof(DriverPreviewControl).GetMethod(str, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(driverpreviewcontrol, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0) });
						point.Offset(20, 30);
					}
				});
				Relearned(h);
				h.Invoke(() => { h.Field<CheckBox>("m_drivercheckboxEcdoCustomSingleOutlineBackground").Checked = true; });
				Relearned(h);
				Command[] acommand = h.Sent("ecdocustomsettingssingle").ToArray();
				// Each relearn sends one ecdocustomsettingssingle with one imagewidth per outline
				// sent; of the ten sent here, only the second carries two.
				Assert.Equal(new[] { 1, 2, 1, 1, 1, 1, 1, 1, 1, 1 }, acommand.Select(c => c.Arguments.Cast<Argument>().Count(a => a.Name == "imagewidth")));
				// The second-to-last command is the drag's. Its offsets must now lie past the 1200
				// and 1500 typed before.
				Argument[] aargumentDragged = acommand[acommand.Length - 2].Arguments.Cast<Argument>().ToArray();
				Assert.True(int.Parse(aargumentDragged.Single(a => a.Name == "imageoffsetx").Value) > 1200 && int.Parse(aargumentDragged.Single(a => a.Name == "imageoffsety").Value) > 1500);
				Assert.Equal(new[] { "true", "false" }, acommand.Skip(acommand.Length - 2).Select(c => c.Arguments.Cast<Argument>().Single(a => a.Name == "containsbackground").Value));
				// Every ecdocustomsettingssingle has a matching setvalue with the value
				// ecdocustomcleardata.
				Assert.Equal(acommand.Length, h.Sent("setvalue").Count(c => c.Arguments.Cast<Argument>().Any(a => a.Value == "ecdocustomcleardata")));
				h.Click("m_driverbuttonEcdoCustomSingleSave");
				h.WaitFor(() => !h.Field<bool>("m_blEcdoCustomNotSave"), 10000, "saved");
				h.Click("m_driverbuttonDone");
				// The editor is opened again after Done, to check that the saved colour and its
				// background setting are read back.
				OpenEditor(h);
				Assert.Equal(new[] { "Form blue" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleColor")));
				Assert.True(h.Invoke(() => h.Field<CheckBox>("m_drivercheckboxEcdoCustomSingleOutlineBackground").Checked));
			}
		}

		[Fact]
		public void TypedOutlinesStayInsideTheImageAndAtLeastAQuarterInch()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				AddSingle(h, "Form blue");
				AddOutline(h, 2);
				// the 1 x 2 in outline moved to 8, 10 in ends at the page's edges (8.5 x 11 in at 200 dpi)
				TypeOutline(h, 9600, 12000, 2400, 100);
				Assert.Equal(new[] { "1: 7.5 , 9.0   1.0 x 0.25" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleOutline")));
				// Width 100/1200 in is raised to 0.25, and height 12 in is cut to the page's 11.
				TypeOutline(h, 0, 0, 100, 14400);
				Assert.Equal(new[] { "1: 0.0 , 0.0   0.25 x 11.0" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleOutline")));
			}
		}

		[Fact]
		public void SingleColourIsRenamedClearedAndDeleted()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				SaveSingle(h, "Form blue");
				SaveSingle(h, "Zebra");
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleRename");
				// Zebra, saved last, is the colour renamed: its id custom2 goes out with the new
				// name, and the list sorts Alpha before Form blue.
				Name(h, h.Dialog<EcdoFormSingleRename>(), "m_drivertextboxEcdoCustomSingleRenameColor", "Alpha", "m_driverbuttonEcdoCustomSingleRenameOk");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomSingleColor").SequenceEqual(new[] { "Alpha", "Form blue" }), 10000, "renamed and sorted");
				Assert.Equal(new[] { "custom2", "Alpha" }, h.Sent("ecdocustomrename").Single().Arguments.Cast<Argument>().Select(a => a.Value));
				int iLearned = h.Sent("ecdocustomsettingssingle").Count;
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleReset");
				// Clearing is confirmed with Yes, relearns once, and marks the colour modified
				// again.
				Assert.Equal("Clear the learned information of \"Alpha\"?", h.Answer(DialogResult.Yes));
				Relearned(h);
				Assert.Equal(new[] { "*Alpha Modified", "Form blue" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleColor")));
				Assert.Equal(iLearned + 1, h.Sent("ecdocustomsettingssingle").Count);
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleDelete");
				// The first delete is answered No and keeps the colour; only the second, answered
				// Yes, sends ecdocustomdelete.
				h.Answer(DialogResult.No);
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleDelete");
				h.Answer(DialogResult.Yes);
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomSingleColor").SequenceEqual(new[] { "Form blue" }), 10000, "deleted");
				Assert.Equal("custom2", h.Sent("ecdocustomdelete").Single().Arguments.Cast<Argument>().Single().Value);
			}
		}

		[Fact]
		public void MultipleColourTakesUpToThreeColoursIsSavedResetRenamedAndDeleted()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				SaveSingle(h, "Form blue");
				Tab(h, "m_drivertabpageEcdoCustomMultiple");
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleAdd");
				Name(h, h.Dialog<EcdoFormMultipleAdd>(), "m_drivertextboxEcdoCustomMultipleAddColor", "Set", "m_driverbuttonEcdoCustomMultipleAddOk");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").SequenceEqual(new[] { "*Set Modified" }), 10000, "new multiple");
				// Menu items 3, 0 and 2 give Form blue, Blue and Red. With three in the set, the
				// Add menu turns off.
				foreach (int i in new[] { 3, 0, 2 }) AddToSet(h, i);
				Assert.Equal(new[] { "Form blue", "Blue", "Red" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomMultipleSingleColor")));
				Assert.False(h.Invoke(() => h.Field<ToolStripItem>("m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd").Enabled));
				h.Click("m_driverbuttonEcdoCustomMultipleSave");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").SequenceEqual(new[] { "Set" }), 10000, "saved");
				// Removing one member only marks the set modified; Reset then brings back the
				// saved three.
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete");
				Assert.Equal(new[] { "*Set Modified" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor")));
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleReset");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").SequenceEqual(new[] { "Set" }), 10000, "reset");
				Assert.Equal(new[] { "Form blue", "Blue", "Red" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomMultipleSingleColor")));
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleRename");
				Name(h, h.Dialog<EcdoFormMultipleRename>(), "m_drivertextboxEcdoCustomMultipleRenameColor", "Forms", "m_driverbuttonEcdoCustomMultipleRenameOk");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").SequenceEqual(new[] { "Forms" }), 10000, "renamed");
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleDelete");
				h.Answer(DialogResult.Yes);
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").Length == 0, 10000, "deleted");
				// The third ecdocustomsettingsmultiple lists the set's members by id: custom1 for
				// Form blue, and the names for the built-in colours.
				Assert.Equal(new[] { "custom1", "blue", "red" }, h.Sent("ecdocustomsettingsmultiple")[2].Arguments.Cast<Argument>().Where(a => a.Name == "ecdosingle").Select(a => a.Value));
				// The set is custom2, since Form blue already took custom1.
				Assert.Equal(new[] { "custom2" }, h.Sent("ecdocustomdelete").Select(c => c.Arguments.Cast<Argument>().Single().Value));
			}
		}

		[Fact]
		public void LearningTheVariabilityScansAndSavesTheColourAgain()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				SaveSingle(h, "Form blue");
				Tab(h, "m_drivertabpageEcdoCustomAdvanced");
				h.Click("m_driverbuttonEcdoCustomAdvancedLearn");
				// Learning is confirmed first, then the colour is saved a second time with the
				// same id and name.
				Assert.Equal("Learn the variability of \"Form blue\"? Place the documents in the input tray.", h.Answer(DialogResult.Yes));
				h.WaitFor(() => h.Sent("ecdocustomsave").Count == 2, 10000, "saved again");
				Assert.Equal(new[] { "custom1", "Form blue" }, h.Sent("ecdocustomsave")[1].Arguments.Cast<Argument>().Select(a => a.Value));
				Assert.Contains(h.Sent("setvalue"), c => c.Arguments.Cast<Argument>().Select(a => a.Value).SequenceEqual(new[] { "ecdocustomlearn", "custom1" }));
				Assert.Single(h.Sent("ecdocustomlearnvariability"));
			}
		}

		[Fact]
		public void ColoursAreExportedAndImportedAndABadFileIsRefused()
		{
			using (StandInHarness h = new StandInHarness())
			{
				string strFile = Path.Combine(h.WorkDirectory, "colours.hipecdopg"), strBad = Path.Combine(h.WorkDirectory, "bad.hipecdopg");
				// A file that is not a colour file, used below to check that import refuses it.
				File.WriteAllText(strBad, "not a colour file");
				OpenEditor(h);
				SaveSingle(h, "Form blue");
				Tab(h, "m_drivertabpageEcdoCustomAdvanced");
				h.Click("m_driverbuttonEcdoCustomAdvancedExport");
				PickFile(h, strFile);
				h.WaitFor(() => File.Exists(strFile) && h.Field<long>("m_lTaskEcdoCustomAdvancedExport") == Task.INVALID_TASK_ID, 10000, "exported");
				Tab(h, "m_drivertabpageEcdoCustomSingle");
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleDelete");
				h.Answer(DialogResult.Yes);
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomSingleColor").Length == 0, 10000, "deleted");
				Tab(h, "m_drivertabpageEcdoCustomAdvanced");
				h.Click("m_driverbuttonEcdoCustomAdvancedImport");
				// Import asks for confirmation before the file dialog opens.
				h.Answer(DialogResult.Yes);
				PickFile(h, strBad);
				Assert.Equal("The file \"" + strBad + "\" is not a valid color file.", h.Answer(DialogResult.OK));
				h.Click("m_driverbuttonEcdoCustomAdvancedImport");
				h.Answer(DialogResult.Yes);
				PickFile(h, strFile);
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomSingleColor").SequenceEqual(new[] { "Form blue" }), 10000, "imported");
				// Export and the two imports each carry only the path, in the order they were
				// made; the refused import is sent too.
				Assert.Equal(new[] { strFile, strBad, strFile }, h.Sent("ecdocustomexport").Concat(h.Sent("ecdocustomimport")).Select(c => c.Arguments.Cast<Argument>().Single().Value));
			}
		}

		[Fact]
		public void NameDialogsRefuseEmptyTooLongExistingAndUnchangedNames()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				SaveSingle(h, "Form blue");
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleAdd");
				Form form = h.Dialog<EcdoFormSingleAdd>();
				TextBox textbox = Field<TextBox>(form, "m_drivertextboxEcdoCustomSingleAddColor");
				Assert.False(h.Invoke(() => Field<Button>(form, "m_driverbuttonEcdoCustomSingleAddPreview").Enabled));
				// 513 characters are refused as a whole, and the box stays empty.
				h.Invoke(() => { textbox.Text = new string('\u00e9', 513); });
				Assert.Equal("", h.Invoke(() => textbox.Text));
				Name(h, form, "m_drivertextboxEcdoCustomSingleAddColor", "form BLUE", "m_driverbuttonEcdoCustomSingleAddPreview");
				// Names are compared without regard to case, and the built-in colours count too,
				// so "green" clashes with Green.
				Assert.Equal("A color named \"form BLUE\" already exists.", h.Answer(DialogResult.OK));
				Name(h, form, "m_drivertextboxEcdoCustomSingleAddColor", "green", "m_driverbuttonEcdoCustomSingleAddPreview");
				Assert.Equal("A color named \"green\" already exists.", h.Answer(DialogResult.OK));
				// After a refused name the dialog stays open for another try.
				Assert.True(h.Invoke(() => form.Visible));
				Press(h, form, "m_driverbuttonEcdoCustomSingleAddCancel");
				h.WaitFor(() => !form.Visible, 10000, "cancelled");
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleRename");
				form = h.Dialog<EcdoFormSingleRename>();
				// OK with the name unchanged closes the dialog with no message and sends no
				// rename.
				Press(h, form, "m_driverbuttonEcdoCustomSingleRenameOk");
				h.WaitFor(() => !form.Visible, 10000, "unchanged name closes");
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleRename");
				Name(h, h.Dialog<EcdoFormSingleRename>(), "m_drivertextboxEcdoCustomSingleRenameColor", "RED", "m_driverbuttonEcdoCustomSingleRenameOk");
				Assert.Equal("A color named \"RED\" already exists.", h.Answer(DialogResult.OK));
				Press(h, form, "m_driverbuttonEcdoCustomSingleRenameCancel");
				h.WaitFor(() => !form.Visible, 10000, "cancelled");
				Tab(h, "m_drivertabpageEcdoCustomMultiple");
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleAdd");
				form = h.Dialog<EcdoFormMultipleAdd>();
				h.Invoke(() => { Field<TextBox>(form, "m_drivertextboxEcdoCustomMultipleAddColor").Text = ""; });
				Assert.False(h.Invoke(() => Field<Button>(form, "m_driverbuttonEcdoCustomMultipleAddOk").Enabled));
				Press(h, form, "m_driverbuttonEcdoCustomMultipleAddCancel");
				h.WaitFor(() => !form.Visible, 10000, "cancelled");
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleAdd");
				Name(h, form, "m_drivertextboxEcdoCustomMultipleAddColor", "FORM BLUE", "m_driverbuttonEcdoCustomMultipleAddOk");
				Assert.Equal("A color named \"FORM BLUE\" already exists.", h.Answer(DialogResult.OK));
				Name(h, form, "m_drivertextboxEcdoCustomMultipleAddColor", "Set", "m_driverbuttonEcdoCustomMultipleAddOk");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").Length == 1, 10000, "new multiple");
				AddToSet(h, 0);
				h.Click("m_driverbuttonEcdoCustomMultipleSave");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").SequenceEqual(new[] { "Set" }), 10000, "saved");
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleRename");
				form = h.Dialog<EcdoFormMultipleRename>();
				Press(h, form, "m_driverbuttonEcdoCustomMultipleRenameOk");
				h.WaitFor(() => !form.Visible, 10000, "unchanged name closes");
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleRename");
				Name(h, form, "m_drivertextboxEcdoCustomMultipleRenameColor", "form blue", "m_driverbuttonEcdoCustomMultipleRenameOk");
				Assert.Equal("A color named \"form blue\" already exists.", h.Answer(DialogResult.OK));
				Name(h, form, "m_drivertextboxEcdoCustomMultipleRenameColor", "SET", "m_driverbuttonEcdoCustomMultipleRenameOk");
				// A multiple colour clashing with another multiple gets its own message, unlike a
				// clash with a single colour.
				Assert.Equal("A multiple color named \"SET\" already exists.", h.Answer(DialogResult.OK));
				Press(h, form, "m_driverbuttonEcdoCustomMultipleRenameCancel");
				h.WaitFor(() => !form.Visible, 10000, "cancelled");
				// No rename was sent in the whole test, because every rename was refused,
				// cancelled or left unchanged.
				Assert.Empty(h.Sent("ecdocustomrename"));
			}
		}

		/// <summary>Outline values of one key, typed over the box's text and left with Tab, are taken one after the other</summary>
		[Fact]
		public void OneKeyOutlineValuesTypedAndLeftWithTabAreTaken()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				AddSingle(h, "Form blue");
				AddOutline(h, 2);
				foreach (string str in new[] { "1", "3" })
				{
					// Each value is a single key typed over the box's text, then Tab leaves the
					// box; the node must show the offset as "1.0" and then "3.0".
					h.TypeInto("m_numericupdownEcdoCustomSingleOutlineOffsetX", str);
					h.Keys("Tab");
					h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomSingleOutline")[0].StartsWith("1: " + str + ".0 ,"), 10000, "offset " + str);
				}
			}
		}

		/// <summary>Configure... opens the editor again after it was left with an unsaved colour listed before a saved one</summary>
		[Fact]
		public void ConfigureOpensTheEditorAgainAfterItWasLeftWithAnUnsavedColour()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				SaveSingle(h, "Bravo");
				AddSingle(h, "Alpha");
				h.Click("m_driverbuttonDone");
				// Done with an unsaved colour asks first, and Yes leaves the editor.
				h.Answer(DialogResult.Yes);
				h.WaitFor(() => h.Field<Control>("m_panelImage").Visible, 10000, "image panel");
				OpenEditor(h);
				// Reopening begins a new editing session and cancels nothing.
				Assert.Equal(2, h.Sent("ecdocustombegin").Count);
				Assert.Empty(h.Sent("requestcancel"));
			}
		}

		/// <summary>
		/// The long confirmation for a colour that a multiple colour uses shows its text and
		/// buttons inside the box; No, clicked, learns nothing. A short one-line box with two
		/// buttons and an icon shows whole too.
		/// </summary>
		[Fact]
		public void LearnConfirmationShowsWholeAndItsNoLearnsNothing()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				SaveSingle(h, "Form blue");
				Tab(h, "m_drivertabpageEcdoCustomMultiple");
				Item(h, "m_drivertoolstripbuttonEcdoCustomMultipleAdd");
				Name(h, h.Dialog<EcdoFormMultipleAdd>(), "m_drivertextboxEcdoCustomMultipleAddColor", "Set", "m_driverbuttonEcdoCustomMultipleAddOk");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").Length == 1, 10000, "new multiple");
				AddToSet(h, 3);
				h.Click("m_driverbuttonEcdoCustomMultipleSave");
				h.WaitFor(() => Nodes(h, "m_treeviewEcdoCustomMultipleColor").SequenceEqual(new[] { "Set" }), 10000, "saved");
				Tab(h, "m_drivertabpageEcdoCustomAdvanced");
				int iSaved = h.Sent("ecdocustomsave").Count;
				h.Click("m_driverbuttonEcdoCustomAdvancedLearn");
				// Form blue belongs to the set, so the confirmation is the long text. No then
				// saves nothing and sends no learn.
				Assert.Contains("used by a multiple color", AnswerNo(h));
				Assert.Equal(iSaved, h.Sent("ecdocustomsave").Count);
				Assert.Empty(h.Sent("ecdocustomlearnvariability"));
				// A short two-button box with an icon, shown on the form's thread through
				// BeginInvoke, so AnswerNo can check and close it.
				h.Form.BeginInvoke((MethodInvoker)(() => UI.DriverForms.MessageBox.Show(h.Form, "Clear the debug log?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)));
				Assert.Equal("Clear the debug log?", AnswerNo(h));
			}
		}

		#region helpers

		/// <summary>Checks that the message box shown has its text and buttons inside it, clicks No and returns the text</summary>
		private static string AnswerNo(StandInHarness a_h)
		{
			MessageBoxForm messageboxform = a_h.Dialog<MessageBoxForm>();
			// The visible buttons and labels are collected once on the form's thread; the label's
			// text is read from this same array after the box closes.
			Control[] acontrol = a_h.Invoke(() => All(messageboxform).Where(c => c.Visible && (c is Button || c is Label)).ToArray());
			foreach (Control control in acontrol)
			{
				// Each control's rectangle is mapped to screen and back into the box's client
				// area, and must lie wholly inside it.
				Assert.True(a_h.Invoke(() => messageboxform.ClientRectangle.Contains(messageboxform.RectangleToClient(control.RectangleToScreen(control.ClientRectangle)))), control.Text + " lies outside the box");
			}
			// A real mouse click on the No button, not PerformClick, so the button must actually
			// be on screen to be hit.
			a_h.MouseClick(acontrol.OfType<Button>().Single(b => b.DialogResult == DialogResult.No));
			a_h.WaitFor(() => !messageboxform.Visible, 10000, "message box closed");
			return a_h.Invoke(() => acontrol.OfType<Label>().Single().Text);
		}

		/// <summary>Home > Settings, Enhancements tab, Configure...; waits until the colours are listed</summary>
		private static void OpenEditor(StandInHarness a_h)
		{
			a_h.Click("m_driverbuttonSettings");
			a_h.Invoke(() => { a_h.Field<TabControl>("m_tabcontrolImage").SelectedTab = a_h.Field<TabPage>("m_drivertabpageImageEnhancements"); });
			a_h.WaitFor(() => a_h.Field<Button>("m_driverbuttonEcdoConfigure").Visible, 10000, "Configure... shown");
			a_h.Click("m_driverbuttonEcdoConfigure");
			// Done once the editor panel shows and the colour fetch task id is back to
			// INVALID_TASK_ID.
			a_h.WaitFor(() => a_h.Field<Control>("m_panelEcdo").Visible && a_h.Field<long>("m_lTaskGetEcdoCustom") == Task.INVALID_TASK_ID, 10000, "colours listed");
		}

		/// <summary>Single tab Add: names the colour and presses Preview; waits for the preview</summary>
		private static void AddSingle(StandInHarness a_h, string a_strName)
		{
			Item(a_h, "m_drivertoolstripbuttonEcdoCustomSingleAdd");
			Form form = a_h.Dialog<EcdoFormSingleAdd>();
			a_h.Invoke(() => { Field<TextBox>(form, "m_drivertextboxEcdoCustomSingleAddColor").Text = a_strName; });
			Press(a_h, form, "m_driverbuttonEcdoCustomSingleAddPreview");
			// The wait covers three conditions: the new colour is listed as modified, the preview
			// request is back to INVALID_TASK_ID, and the form records that a preview was taken.
			// Outlines need that preview.
			a_h.WaitFor(() => Nodes(a_h, "m_treeviewEcdoCustomSingleColor").Contains("*" + a_strName + " Modified") && a_h.Field<long>("m_lTaskRequestPreview") == Task.INVALID_TASK_ID
				&& a_h.Field<bool>("m_blEcdoCustomHasPreviewed"), 10000, "preview");
		}

		/// <summary>Adds a single colour with a 1 x 2 in outline and saves it</summary>
		private static void SaveSingle(StandInHarness a_h, string a_strName)
		{
			AddSingle(a_h, a_strName);
			AddOutline(a_h, 2);
			a_h.Click("m_driverbuttonEcdoCustomSingleSave");
			a_h.WaitFor(() => !a_h.Field<bool>("m_blEcdoCustomNotSave"), 10000, "saved");
		}

		/// <summary>Names the colour in the open name dialog a_form (text box a_strBox) and presses a_strButton</summary>
		private static void Name(StandInHarness a_h, Form a_form, string a_strBox, string a_strName, string a_strButton)
		{
			a_h.Invoke(() => { Field<TextBox>(a_form, a_strBox).Text = a_strName; });
			Press(a_h, a_form, a_strButton);
		}

		private static void Tab(StandInHarness a_h, string a_strPage) { a_h.Invoke(() => { a_h.Field<TabControl>("m_tabcontrolEcdo").SelectedTab = a_h.Field<TabPage>(a_strPage); }); }

		/// <summary>Picks a_strFile in the open or save file dialog shown</summary>
		private static void PickFile(StandInHarness a_h, string a_strFile)
		{
			// The file dialog is the open form that has an AcceptButton and is neither a message
			// box nor the driver form.
			Form form = a_h.Dialog<Form>(f => f.AcceptButton != null && !(f is MessageBoxForm) && !(f is DriverFormBase));
			// The path goes into the first editable combo box; the accept button is posted because
			// closing the dialog may open another box.
			a_h.Invoke(() => { All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = a_strFile; });
			a_h.Post(((Button)form.AcceptButton).PerformClick);
			a_h.WaitFor(() => !form.Visible, 10000, "file dialog closed");
		}

		/// <summary>Outline Add with the a_i-th predefined size; waits for the relearn</summary>
		private static void AddOutline(StandInHarness a_h, int a_i)
		{
			// The item is fetched on the form's thread and clicked through Post; index 2 is the 1
			// x 2 in size the tests use.
			a_h.Post(a_h.Invoke(() => a_h.Field<ToolStripDropDownButton>("m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd").DropDownItems[a_i]).PerformClick);
			Relearned(a_h);
		}

		/// <summary>Types origin and size (1/1200 in; the units are inches) of the selected outline, one box after the other</summary>
		private static void TypeOutline(StandInHarness a_h, params int[] a_ai)
		{
			string[] astr = { "OffsetX", "OffsetY", "Width", "Height" };
			for (int ii = 0; ii < 4; ii++)
			{
				NumericUpDown numericupdown = a_h.Field<NumericUpDown>("m_numericupdownEcdoCustomSingleOutline" + astr[ii]);
				// Decimal division keeps values exact, for example 1500 / 1200m = 1.25. Invoke
				// runs before the loop moves on, so ii is still this box's index.
				a_h.Invoke(() => { numericupdown.Value = a_ai[ii] / 1200m; });
				Relearned(a_h);
			}
		}

		private static void Relearned(StandInHarness a_h)
		{
			// An empty round trip to the form's thread first, so changes posted earlier have
			// started their relearn before the wait reads the task id.
			a_h.Invoke(() => { });
			a_h.WaitFor(() => a_h.Field<long>("m_lTaskEcdoCustomSingleUpdatePreviewImage") == Task.INVALID_TASK_ID, 10000, "relearn");
		}

		/// <summary>
		/// These read controls, so callers run them through Invoke or WaitFor.
		/// </summary>
		private static string[] Nodes(StandInHarness a_h, string a_strTree) { return a_h.Field<TreeView>(a_strTree).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); }
		private static string[] Menu(StandInHarness a_h, string a_strButton) { return a_h.Field<ToolStripDropDownButton>(a_strButton).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray(); }

		/// <summary>Adds the a_i-th colour of the Add menu of the Multiple tab to the selected set</summary>
		private static void AddToSet(StandInHarness a_h, int a_i) { a_h.Post(a_h.Invoke(() => a_h.Field<ToolStripDropDownButton>("m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd").DropDownItems[a_i]).PerformClick); }
		/// <summary>
		/// Posted and not awaited, since the click may open a modal dialog.
		/// </summary>
		private static void Item(StandInHarness a_h, string a_strName) { a_h.Post(a_h.Field<ToolStripItem>(a_strName).PerformClick); }
		private static void Press(StandInHarness a_h, Form a_form, string a_strButton) { a_h.Post(Field<Button>(a_form, a_strButton).PerformClick); }

		#endregion helpers
	}
}
