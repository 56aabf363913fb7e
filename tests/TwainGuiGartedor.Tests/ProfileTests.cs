using System;
using System.Collections;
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
	/// The setting shortcuts (profiles) of the Main panel, used through MainForm against the
	/// stand-in driver (its shortcuts: Default, Black and white text)
	/// as the user uses them; modal dialogs are answered from the test thread.
	/// </summary>
	public class ProfileTests
	{
		/// <summary>
		/// At start-up the two shortcuts are listed in order. Every node's picture index points
		/// inside the tree's image list. The three dialogs already carry their titles. Save and
		/// Move Up start disabled, because the first shortcut, Default, is selected and unchanged.
		/// </summary>
		[Fact]
		public void StartUpShowsTheShortcutsWithPicturesAndTheMainPanelTexts()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				// Tree reads node texts in display order, so this also checks the order of the
				// shortcuts.
				Assert.Equal(new[] { "Default", "Black and white text" }, Tree(standinharness));
				TreeView treeview = standinharness.Field<TreeView>("m_treeviewProfiles");
				Assert.True(standinharness.Invoke(() => treeview.Nodes.Cast<TreeNode>().All(treenode => treenode.ImageIndex < treeview.ImageList.Images.Count)));
				Assert.Equal("Place documents face up", standinharness.Invoke(() => standinharness.Field<Control>("m_labelMainFrontSide").Text));
				Assert.Equal(new[] { "Save Setting Shortcut As", "Rename Setting Shortcut", "Setting Shortcuts" },
					standinharness.Invoke(() => new[] { "m_profileformsave", "m_profileformrename", "m_profileformmodify" }.Select(str => standinharness.Field<Form>(str).Text).ToArray()));
				Assert.Equal("twosided", standinharness.Invoke(() => standinharness.Field<ComboBox>("m_driverdroplistInputDocumentMain").SelectedValue.ToString()));
				Assert.Equal(300, standinharness.Invoke(() => standinharness.Field<TrackBar>("m_drivertrackbarAdfTimeout").Maximum));
				Assert.False(standinharness.Invoke(() => standinharness.Field<Control>("m_driverbuttonSave").Enabled || standinharness.Field<Control>("m_driverbuttonProfileMoveUp").Enabled));
			}
		}

		/// <summary>
		/// Picking a shortcut sends its id in a setvalue and loads its values into the controls.
		/// The first later change renames the node to "*&lt;name&gt; Modified" in italics, enables
		/// Save and Reset, and disables Delete.
		/// </summary>
		[Fact]
		public void PickingAShortcutLoadsItsValuesAndAChangeMarksItModified()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				Pick(standinharness, "Black and white text");
				standinharness.WaitFor(() => Value(standinharness, "m_driverdroplistPixelType") == "bw", 10000, "the shortcut's pixel type");
				// The shortcut shown as "Black and white text" has the id text; its files are
				// text.profile and text.xml.
				Assert.Contains(standinharness.Sent("setvalue"), command => Text(command) == "id=profile value=text");
				Assert.True(standinharness.Invoke(() => standinharness.Field<Control>("m_driverbuttonDelete").Enabled));

				Choose(standinharness, "m_driverdroplistDocumentType", "photo");
				standinharness.WaitFor(() => Selected(standinharness).Text == "*Black and white text Modified", 10000, "the modified mark");
				Assert.True(standinharness.Invoke(() => Selected(standinharness).NodeFont.Italic && standinharness.Field<Control>("m_driverbuttonSave").Enabled &&
					standinharness.Field<Control>("m_driverbuttonProfileReset").Enabled && !standinharness.Field<Control>("m_driverbuttonDelete").Enabled));
			}
		}

		/// <summary>
		/// Leaving a modified shortcut opens ProfileFormModify. Cancel keeps the old selection and
		/// sends nothing. No drops the changes and leaves the file as it was. Yes saves the
		/// shortcut being left before the picked one is loaded.
		/// </summary>
		[Fact]
		public void LeavingAModifiedShortcutAsksToSave_CancelStaysNoDropsYesSaves()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				// Default starts with the document type textwithgraphics, so Modify switches it to
				// photo.
				Modify(standinharness, "*Default Modified");
				Pick(standinharness, "Black and white text");
				Answer(standinharness, standinharness.Dialog<ProfileFormModify>(), DialogResult.Cancel);
				// Waits until the prompt is hidden and the selection is back on the modified node.
				// Only then is the absence of a setvalue meaningful.
				standinharness.WaitFor(() => !Application.OpenForms.OfType<ProfileFormModify>().Any(form => form.Visible) && Selected(standinharness).Text == "*Default Modified", 10000, "the old selection");
				Assert.DoesNotContain(standinharness.Sent("setvalue"), command => Text(command) == "id=profile value=text");

				Pick(standinharness, "Black and white text");
				Answer(standinharness, standinharness.Dialog<ProfileFormModify>(), DialogResult.No);
				standinharness.WaitFor(() => Value(standinharness, "m_driverdroplistPixelType") == "bw", 10000, "the picked shortcut");
				// After No, the photo change was never written, so default.profile still holds the
				// original document type.
				Assert.Contains("documenttype=textwithgraphics", File.ReadAllLines(ProfileFile(standinharness, "default.profile")));

				Modify(standinharness, "*Black and white text Modified");
				Pick(standinharness, "Default");
				Answer(standinharness, standinharness.Dialog<ProfileFormModify>(), DialogResult.Yes);
				standinharness.WaitFor(() => Selected(standinharness).Text == "Default" && Value(standinharness, "m_driverdroplistPixelType") == "rgb", 10000, "the picked shortcut");
				// The profilesave names the shortcut that was left, not the one that was picked.
				Assert.Contains(standinharness.Sent("profilesave"), command => Text(command) == "text=Black and white text");
				Assert.Contains("documenttype=photo", File.ReadAllLines(ProfileFile(standinharness, "text.profile")));
			}
		}

		/// <summary>
		/// Save writes into the selected shortcut. It sends exactly one profilesave, writes the new
		/// value into its .profile file, and clears the modified mark. Afterwards Save and Reset
		/// are disabled again.
		/// </summary>
		[Fact]
		public void SaveWritesTheChangesIntoTheCurrentShortcut()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				Modify(standinharness, "*Default Modified");
				standinharness.Click("m_driverbuttonSave");
				standinharness.WaitFor(() => Selected(standinharness).Text == "Default" && !Selected(standinharness).NodeFont.Italic, 10000, "the saved shortcut");
				Assert.Equal("text=Default", Text(standinharness.Sent("profilesave").Single()));
				Assert.Contains("documenttype=photo", File.ReadAllLines(ProfileFile(standinharness, "default.profile")));
				Assert.False(standinharness.Invoke(() => standinharness.Field<Control>("m_driverbuttonSave").Enabled || standinharness.Field<Control>("m_driverbuttonProfileReset").Enabled));
			}
		}

		/// <summary>
		/// Save As adds a node at the end of the tree. It writes an xml file holding the chosen
		/// picture's full path, and adds the new id (myscans for "My scans") to profileorder.xml.
		/// </summary>
		[Fact]
		public void SaveAsMakesANewShortcutWithTheChosenPicture()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				// A file that is no picture among the pictures is left out of the list.
				File.WriteAllText(ProfileFile(standinharness, "broken.png"), "not a picture");
				// SaveAs returns the full path that the picture list holds. That path, not the
				// bare file name, is what appears inside the image element.
				string strPicture = SaveAs(standinharness, "My scans", "shortcutseagreen.png");
				Assert.Equal(new[] { "Default", "Black and white text", "My scans" }, Tree(standinharness));
				Assert.Contains("<image>" + strPicture + "</image>", File.ReadAllText(ProfileFile(standinharness, "myscans.xml")));
				Assert.Contains("<id>myscans</id>", File.ReadAllText(ProfileFile(standinharness, "profileorder.xml")));
			}
		}

		/// <summary>
		/// Both dialogs check names. A name of spaces only disables OK. Names are compared
		/// case-insensitively. Save As offers to replace a clash, and No keeps the dialog open.
		/// Rename refuses a clash outright, even with the selected shortcut's own name in other
		/// case.
		/// </summary>
		[Fact]
		public void SaveAsAndRenameCheckTheName()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				standinharness.Click("m_driverbuttonSaveAs");
				ProfileFormSave profileformsave = standinharness.Dialog<ProfileFormSave>();
				Assert.False(SetName(standinharness, profileformsave, "   "));
				// The text box accepts the name, so OK is enabled. The clash is found only after
				// OK is clicked.
				Assert.True(SetName(standinharness, profileformsave, "black AND white TEXT"), "save enabled");
				Answer(standinharness, profileformsave, DialogResult.OK);
				// Answer returns the message box text before clicking, so the prompt's wording can
				// be checked here.
				Assert.Equal("A setting shortcut named \"black AND white TEXT\" already exists. Replace it?", Answer(standinharness, standinharness.Dialog<MessageBoxForm>(), DialogResult.No));
				Assert.True(standinharness.Invoke(() => profileformsave.Visible), "save dialog stays");
				Answer(standinharness, profileformsave, DialogResult.Cancel);

				standinharness.Click("m_driverbuttonRename");
				ProfileFormRename profileformrename = standinharness.Dialog<ProfileFormRename>();
				Assert.False(SetName(standinharness, profileformrename, ""));
				// The returned enabled state is not checked here; the clash is again found only on
				// OK.
				SetName(standinharness, profileformrename, "DEFAULT");
				Answer(standinharness, profileformrename, DialogResult.OK);
				Assert.Equal("A setting shortcut named \"DEFAULT\" already exists. Choose another name.", Answer(standinharness, standinharness.Dialog<MessageBoxForm>(), DialogResult.OK));
				Assert.True(standinharness.Invoke(() => profileformrename.Visible), "rename dialog stays");
				Answer(standinharness, profileformrename, DialogResult.Cancel);
				// Cancelling both dialogs must leave no save or rename command behind.
				Assert.Empty(standinharness.Sent("profilesave").Concat(standinharness.Sent("profilerename")));
			}
		}

		/// <summary>
		/// Renaming sends one profilerename and changes the node text in place, keeping its
		/// position. The first line of the .profile file becomes the new name. The picture goes
		/// into the xml file, which keeps the old id's file name.
		/// </summary>
		[Fact]
		public void RenameWithANewPictureStoresTheNameAndThePicture()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				// The broken picture is in place before the dialog builds its list, so that list
				// is made with a non-picture file present.
				File.WriteAllText(ProfileFile(standinharness, "broken.png"), "not a picture");
				string strPicture = Rename(standinharness, "Everyday", "shortcutdarkorange.png");
				standinharness.WaitFor(() => Selected(standinharness).Text == "Everyday", 10000, "the renamed shortcut");
				Assert.Equal("text=Everyday", Text(standinharness.Sent("profilerename").Single()));
				Assert.Equal(new[] { "Everyday", "Black and white text" }, Tree(standinharness));
				Assert.Equal("text=Everyday", File.ReadAllLines(ProfileFile(standinharness, "default.profile"))[0]);
				Assert.Contains("<image>" + strPicture + "</image>", File.ReadAllText(ProfileFile(standinharness, "default.xml")));
			}
		}

		/// <summary>
		/// Keeping the name and changing only the picture writes the picture into the xml file. It
		/// sends no profilerename and no new profile setvalue, so the selection is not reloaded.
		/// </summary>
		[Fact]
		public void ChangingThePictureAloneStoresItAndKeepsTheShortcutSelected()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				string strPicture = Rename(standinharness, "Default", "shortcutdarkorange.png");
				standinharness.WaitFor(() => File.ReadAllText(ProfileFile(standinharness, "default.xml")).Contains("<image>" + strPicture + "</image>"), 10000, "the new picture");
				Assert.Equal("Default", standinharness.Invoke(() => Selected(standinharness).Text));
				Assert.Empty(standinharness.Sent("profilerename"));
				Assert.DoesNotContain(standinharness.SetValues(), str => str.StartsWith("profile="));
			}
		}

		/// <summary>
		/// Delete asks with the shortcut's name, and No leaves everything as it was. After Yes, a
		/// profiledelete carries the deleted name and the neighbour to select. The xml file goes,
		/// and so does the id's entry in profileorder.xml.
		/// </summary>
		[Fact]
		public void DeleteAsksThenRemovesTheShortcutAndSelectsItsNeighbour()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				Pick(standinharness, "Black and white text");
				standinharness.WaitFor(() => Value(standinharness, "m_driverdroplistPixelType") == "bw", 10000, "the picked shortcut");
				standinharness.Click("m_driverbuttonDelete");
				// Clicking Delete again proves that No kept the shortcut.
				Assert.Equal("Delete the setting shortcut \"Black and white text\"?", Answer(standinharness, standinharness.Dialog<MessageBoxForm>(), DialogResult.No));
				standinharness.Click("m_driverbuttonDelete");
				Answer(standinharness, standinharness.Dialog<MessageBoxForm>(), DialogResult.Yes);
				standinharness.WaitFor(() => Tree(standinharness).Length == 1 && Selected(standinharness).Text == "Default", 10000, "the shortcut gone");
				Assert.Equal("text=Black and white text select=Default", Text(standinharness.Sent("profiledelete").Single()));
				Assert.False(File.Exists(ProfileFile(standinharness, "text.xml")));
				Assert.DoesNotContain("<id>text</id>", File.ReadAllText(ProfileFile(standinharness, "profileorder.xml")));
			}
		}

		/// <summary>
		/// Deleting Default, the first shortcut, selects the one after it. Deleting the last
		/// shortcut sends an empty select. Once every shortcut is gone, no xml files and no id
		/// entries remain.
		/// </summary>
		[Fact]
		public void DeletingEveryShortcutDownToTheLastLeavesNone()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				standinharness.Click("m_driverbuttonDelete");
				Answer(standinharness, standinharness.Dialog<MessageBoxForm>(), DialogResult.Yes);
				// Uses ?. because the tree can briefly have no selected node while the deletion is
				// applied.
				standinharness.WaitFor(() => Tree(standinharness).Length == 1 && Selected(standinharness)?.Text == "Black and white text", 10000, "the first shortcut gone");
				standinharness.Click("m_driverbuttonDelete");
				Answer(standinharness, standinharness.Dialog<MessageBoxForm>(), DialogResult.Yes);
				standinharness.WaitFor(() => Tree(standinharness).Length == 0, 10000, "the last shortcut gone");
				Assert.Equal(new[] { "text=Default select=Black and white text", "text=Black and white text select=" }, standinharness.Sent("profiledelete").Select(Text));
				Assert.False(File.Exists(ProfileFile(standinharness, "default.xml")) || File.Exists(ProfileFile(standinharness, "text.xml")));
				Assert.DoesNotContain("<id>", File.ReadAllText(ProfileFile(standinharness, "profileorder.xml")));
			}
		}

		/// <summary>With no shortcut left, Save opens Save As and Reset sends no shortcut</summary>
		[Fact]
		public void AfterTheLastShortcutIsDeletedSaveOpensSaveAsAndResetSendsNone()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				// The tree has two shortcuts, so it holds 1 node after the first pass and 0 after
				// the second.
				foreach (int iLeft in new[] { 1, 0 })
				{
					standinharness.Click("m_driverbuttonDelete");
					Answer(standinharness, standinharness.Dialog<MessageBoxForm>(), DialogResult.Yes);
					standinharness.WaitFor(() => Tree(standinharness).Length == iLeft, 10000, "a shortcut gone");
				}
				// With no shortcut left, Save still becomes enabled; clicking it opens Save As
				// instead of writing.
				standinharness.WaitFor(() => standinharness.Field<Control>("m_driverbuttonSave").Enabled, 10000, "Save enabled");
				// Counts the setvalues sent so far, so that only the ones sent later are compared
				// below.
				int iSent = standinharness.Sent("setvalue").Count;
				standinharness.Click("m_driverbuttonSave");
				Answer(standinharness, standinharness.Dialog<ProfileFormSave>(), DialogResult.Cancel);
				// With no shortcut to return to, Reset sends no profile setvalue. The only new
				// setvalue is therefore the document type chosen after it.
				standinharness.Click("m_driverbuttonProfileReset");
				Choose(standinharness, "m_driverdroplistDocumentType", "photo");
				standinharness.WaitFor(() => standinharness.Sent("setvalue").Count > iSent, 10000, "the document type sent");
				Assert.Empty(standinharness.Sent("profilesave"));
				Assert.Equal(new[] { "id=documenttype value=photo" }, standinharness.Sent("setvalue").Skip(iSent).Select(Text));
			}
		}

		/// <summary>
		/// Move Down and Move Up reorder only the tree and profileorder.xml. The harness's request
		/// count stays unchanged, so nothing is sent. The selection follows the moved node, and
		/// Move Down is disabled once the node is last.
		/// </summary>
		[Fact]
		public void MoveDownAndUpReorderTheShortcutsLocally()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				int iRequests = standinharness.Requests().Count;
				standinharness.Click("m_driverbuttonProfileMoveDown");
				Assert.Equal(new[] { "Black and white text", "Default" }, Tree(standinharness));
				Assert.Equal("Default", standinharness.Invoke(() => Selected(standinharness).Text));
				// Line breaks are removed because . in the pattern does not match a newline, and
				// the two ids are on different lines.
				Assert.Matches("text.*default", File.ReadAllText(ProfileFile(standinharness, "profileorder.xml")).Replace("\n", ""));
				Assert.False(standinharness.Invoke(() => standinharness.Field<Control>("m_driverbuttonProfileMoveDown").Enabled));
				standinharness.Click("m_driverbuttonProfileMoveUp");
				Assert.Equal(new[] { "Default", "Black and white text" }, Tree(standinharness));
				Assert.Matches("default.*text", File.ReadAllText(ProfileFile(standinharness, "profileorder.xml")).Replace("\n", ""));
				Assert.Equal(iRequests, standinharness.Requests().Count);
			}
		}

		/// <summary>
		/// After Save As puts My scans at the end, Move Up places it between the other two. A later
		/// Save must write My scans' own file, not text.xml, the file of the shortcut that was last
		/// before it.
		/// </summary>
		[Fact]
		public void MoveUpThenSaveWritesTheMovedShortcutsOwnFile()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				string strPicture = SaveAs(standinharness, "My scans", "shortcutseagreen.png");
				standinharness.Click("m_driverbuttonProfileMoveUp");
				Modify(standinharness, "*My scans Modified");
				standinharness.Click("m_driverbuttonSave");
				standinharness.WaitFor(() => Selected(standinharness).Text == "My scans" && !Selected(standinharness).NodeFont.Italic, 10000, "the saved shortcut");
				Assert.Equal(new[] { "Default", "My scans", "Black and white text" }, Tree(standinharness));
				Assert.Contains("<image>" + strPicture + "</image>", File.ReadAllText(ProfileFile(standinharness, "myscans.xml")));
				Assert.DoesNotContain(strPicture, File.ReadAllText(ProfileFile(standinharness, "text.xml")));
			}
		}

		/// <summary>
		/// Reset reloads the selected shortcut's stored values: it sends its profile id again and
		/// clears the mark.
		/// </summary>
		[Fact]
		public void ResetGoesBackToTheShortcutsValues()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				Modify(standinharness, "*Default Modified");
				standinharness.Click("m_driverbuttonProfileReset");
				standinharness.WaitFor(() => Selected(standinharness).Text == "Default" && Value(standinharness, "m_driverdroplistDocumentType") == "textwithgraphics", 10000, "the reset");
				Assert.Equal("id=profile value=default", Text(standinharness.Sent("setvalue").Last()));
			}
		}

		/// <summary>
		/// The Main panel's input document list is kept in step with m_driverdroplistInputDocument
		/// and sends a setvalue. It also swaps the panel's picture. One-sided front still reads
		/// face up, and the sides-differ box is disabled.
		/// </summary>
		[Fact]
		public void InputDocumentSendsTheSidesAndChangesThePicture()
		{
			using (StandInHarness standinharness = new StandInHarness())
			{
				PictureBox picturebox = standinharness.Field<PictureBox>("m_pictureboxMainInputDocument");
				// The old image object is kept so that a new picture is detected by reference, not
				// by its content.
				object objectPicture = standinharness.Invoke(() => picturebox.Image);
				Choose(standinharness, "m_driverdroplistInputDocumentMain", "onesidedfront");
				standinharness.WaitFor(() => Value(standinharness, "m_driverdroplistInputDocument") == "onesidedfront" && picturebox.Image != objectPicture, 10000, "the new sides");
				Assert.Contains(standinharness.Sent("setvalue"), command => Text(command) == "id=inputdocument value=onesidedfront");
				Assert.Equal("Place documents face up", standinharness.Invoke(() => standinharness.Field<Control>("m_labelMainFrontSide").Text));
				Assert.False(standinharness.Invoke(() => standinharness.Field<Control>("m_drivercheckboxSidesDifferent").Enabled));
			}
		}

		#region helpers
		private static string[] Tree(StandInHarness a_standinharness)
		{
			// Node texts are read on the form's thread, top to bottom.
			return a_standinharness.Invoke(() => a_standinharness.Field<TreeView>("m_treeviewProfiles").Nodes.Cast<TreeNode>().Select(treenode => treenode.Text).ToArray());
		}

		/// <summary>
		/// TreeView gives null when no node is selected.
		/// </summary>
		private static TreeNode Selected(StandInHarness a_standinharness) { return a_standinharness.Field<TreeView>("m_treeviewProfiles").SelectedNode; }

		/// <summary>Selects the node a_strText as a click in the tree does (posted: a prompt may open)</summary>
		private static void Pick(StandInHarness a_standinharness, string a_strText)
		{
			TreeView treeview = a_standinharness.Field<TreeView>("m_treeviewProfiles");
			// First throws when no node has that text, so a misspelt name fails inside the posted
			// call.
			a_standinharness.Form.BeginInvoke((MethodInvoker)delegate { treeview.SelectedNode = treeview.Nodes.Cast<TreeNode>().First(treenode => treenode.Text == a_strText); });
		}

		/// <summary>
		/// A drop list with nothing selected gives null, not an empty string.
		/// </summary>
		private static string Value(StandInHarness a_standinharness, string a_strField) { return a_standinharness.Field<ComboBox>(a_strField).SelectedValue?.ToString(); }

		/// <summary>Picks a_strValue in the drop list a_strField as the user does</summary>
		private static void Choose(StandInHarness a_standinharness, string a_strField, string a_strValue)
		{
			ComboBox combobox = a_standinharness.Field<ComboBox>(a_strField);
			a_standinharness.Invoke(() =>
			{
				// Setting SelectedValue from code does not raise SelectionChangeCommitted. The
				// protected OnSelectionChangeCommitted is therefore called through reflection, so
				// the form reacts as it would to a user's pick.
				combobox.SelectedValue = a_strValue;
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combobox, new object[] { EventArgs.Empty });
			});
		}

		/// <summary>Changes the document type of the selected shortcut; waits for the node text a_strModified</summary>
		private static void Modify(StandInHarness a_standinharness, string a_strModified)
		{
			// Always picks a value different from the current one, so a change is certain: photo
			// becomes text, and anything else becomes photo.
			Choose(a_standinharness, "m_driverdroplistDocumentType", Value(a_standinharness, "m_driverdroplistDocumentType") == "photo" ? "text" : "photo");
			a_standinharness.WaitFor(() => Selected(a_standinharness).Text == a_strModified, 10000, a_strModified);
		}

		/// <summary>Clicks the visible button of a_form that answers a_dialogresult; returns the form's message text</summary>
		private static string Answer(StandInHarness a_standinharness, Form a_form, DialogResult a_dialogresult)
		{
			// For a message box, the first label longer than three characters is taken as the
			// message, so short labels are passed over. Other dialogs give their title.
			string strText = a_standinharness.Invoke(() => (a_form is MessageBoxForm) ? All(a_form).OfType<Label>().Select(label => label.Text).FirstOrDefault(str => str.Length > 3) : a_form.Text);
			Button button = a_standinharness.Invoke(() => All(a_form).OfType<Button>().First(buttonEach => buttonEach.Visible && buttonEach.DialogResult == a_dialogresult));
			// The click is posted, not invoked, because it may close a modal loop or open another
			// prompt that would block Invoke.
			a_standinharness.Form.BeginInvoke((MethodInvoker)button.PerformClick);
			// Save and rename dialogs can stay open after OK when a name clashes, so for them the
			// wait ends at once rather than waiting for the dialog to be hidden.
			a_standinharness.WaitFor(() => !a_form.Visible || a_form is ProfileFormSave || a_form is ProfileFormRename, 10000, "the answer");
			return strText;
		}

		/// <summary>Types a_strName into the name box of a save or rename dialog; returns whether its OK button is enabled</summary>
		private static bool SetName(StandInHarness a_standinharness, Form a_form, string a_strName)
		{
			return a_standinharness.Invoke(() =>
			{
				// Setting Text raises the box's change event, so the OK button's state is already
				// updated when it is read on the next line.
				Field<TextBox>(a_form, "m_textboxProfileName").Text = a_strName;
				return All(a_form).OfType<Button>().First(button => button.DialogResult == DialogResult.OK).Enabled;
			});
		}

		/// <summary>Saves the settings as the new shortcut a_strName with the picture a_strPicture of the profiles directory; waits for it; returns the picture's path</summary>
		private static string SaveAs(StandInHarness a_standinharness, string a_strName, string a_strPicture)
		{
			a_standinharness.Click("m_driverbuttonSaveAs");
			ProfileFormSave profileformsave = a_standinharness.Dialog<ProfileFormSave>();
			string strPicture = ProfileFile(a_standinharness, a_strPicture);
			a_standinharness.Invoke(() =>
			{
				Field<TextBox>(profileformsave, "m_textboxProfileName").Text = a_strName;
				// The dialog's picture list holds full paths in the same order as the drop list,
				// so the index of the path from ProfileFile selects that picture.
				Field<ComboBox>(profileformsave, "m_imagedroplist").SelectedIndex = Field<ArrayList>(profileformsave, "m_arraylistImageFiles").IndexOf(strPicture);
			});
			Answer(a_standinharness, profileformsave, DialogResult.OK);
			// Returns only when the new node is selected, so callers can act on it straight away.
			a_standinharness.WaitFor(() => Selected(a_standinharness).Text == a_strName, 10000, "the new shortcut");
			return strPicture;
		}

		/// <summary>
		/// Renames the selected shortcut to a_strName with the picture a_strPicture of the profiles
		/// directory; the dialog notes the picture it shows once it is shown, so the new one is picked
		/// after that. Returns the picture's path.
		/// </summary>
		private static string Rename(StandInHarness a_standinharness, string a_strName, string a_strPicture)
		{
			ProfileFormRename profileformrename = a_standinharness.Field<ProfileFormRename>("m_profileformrename");
			bool blShown = false;
			// The handler is added before the click, so a Shown that fires quickly is not missed.
			a_standinharness.Invoke(() => profileformrename.Shown += (sender, args) => blShown = true);
			a_standinharness.Click("m_driverbuttonRename");
			a_standinharness.WaitFor(() => blShown, 10000, "the dialog shown");
			string strPicture = ProfileFile(a_standinharness, a_strPicture);
			SetName(a_standinharness, profileformrename, a_strName);
			// Picked after the dialog is shown, so the picture it noted on showing is not the one
			// written back.
			a_standinharness.Invoke(() => Field<ComboBox>(profileformrename, "m_imagedroplist").SelectedIndex = Field<ArrayList>(profileformrename, "m_arraylistImageFiles").IndexOf(strPicture));
			Answer(a_standinharness, profileformrename, DialogResult.OK);
			return strPicture;
		}

		/// <summary>
		/// Shortcut files and pictures live in the profiles folder of the harness's work directory.
		/// </summary>
		private static string ProfileFile(StandInHarness a_standinharness, string a_strName) { return Path.Combine(a_standinharness.WorkDirectory, "profiles", a_strName); }

		/// <summary>
		/// Joins a command's arguments as name=value pairs separated by spaces, in argument order.
		/// For example, a setvalue with id profile and value text gives "id=profile value=text".
		/// </summary>
		private static string Text(Command a_command) { return string.Join(" ", a_command.Arguments.Cast<Argument>().Select(argument => argument.Name + "=" + argument.Value)); }
		#endregion helpers
	}
}
