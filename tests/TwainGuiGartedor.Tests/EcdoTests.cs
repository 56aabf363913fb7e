using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.TwainGuiGartedor;
using Velneto.LorsaTix.UI.DriverForms;
using Xunit;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// The custom colour dropout editor (jobs J35-J41) run from the main window against the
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
				Assert.Single(h.Sent("ecdocustombegin"));
				Assert.True(h.Invoke(() => h.Field<Control>("m_textboxEcdoCustomSingleColorMessage").Visible));
				h.Invoke(() => { h.Field<TabControl>("m_tabcontrolEcdo").SelectedTab = h.Field<TabPage>("m_drivertabpageEcdoCustomMultiple"); });
				Assert.Equal(new[] { "Blue", "Green", "Red" }, h.Invoke(() => Menu(h, "m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd")));
				h.Click("m_driverbuttonDone");
				h.WaitFor(() => h.Field<Control>("m_panelImage").Visible && !h.Field<Control>("m_panelEcdo").Visible, 10000, "image panel");
				Assert.Single(h.Sent("ecdocustomend"));
			}
		}

		[Fact]
		public void SingleColourIsPreviewedShownDroppedAndSaved()
		{
			using (StandInHarness h = new StandInHarness())
			{
				OpenEditor(h);
				AddSingle(h, "Form blue");
				Assert.Equal(new[] { "*Form blue Modified" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleColor")));
				Assert.True(h.Invoke(() => h.Field<TreeView>("m_treeviewEcdoCustomSingleColor").Nodes[0].NodeFont.Italic));
				Assert.False(h.Invoke(() => h.Field<Button>("m_driverbuttonEcdoCustomSingleSave").Enabled));
				AddOutline(h, 2);
				TypeOutline(h, 1200, 1500, 1200, 2400);
				h.WaitFor(() => h.Field<Button>("m_driverbuttonEcdoCustomSingleSave").Enabled, 10000, "Save enabled");
				Bitmap bitmapColour = h.Invoke(() => new Bitmap(h.Field<DriverPreviewControl>("m_driverpreviewcontrolEcdo").Image));
				h.Click("m_driverbuttonEcdoCustomSingleSave");
				h.WaitFor(() => h.Field<TreeView>("m_treeviewEcdoCustomSingleColor").Nodes[0].Text == "Form blue", 10000, "saved");
				Assert.False(h.Invoke(() => h.Field<TreeView>("m_treeviewEcdoCustomSingleColor").Nodes[0].NodeFont.Italic));
				h.Click("m_driverbuttonEcdoCustomSinglePreviewImageDropped");
				h.WaitFor(() => h.Field<Button>("m_driverbuttonEcdoCustomSinglePreviewImageColor").Visible && h.Field<long>("m_lTaskEcdoCustomSingleUpdatePreviewImage") == Task.INVALID_TASK_ID, 10000, "dropped image");
				Bitmap bitmapDropped = h.Invoke(() => new Bitmap(h.Field<DriverPreviewControl>("m_driverpreviewcontrolEcdo").Image));
				// 1.25 in down, 2 in across lies on a blue bar of the page: gone in the dropped image
				Assert.NotEqual(Color.White.ToArgb(), bitmapColour.GetPixel(400, 252).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bitmapDropped.GetPixel(400, 252).ToArgb());
				Command commandSave = h.Sent("ecdocustomsave").Single();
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
				Assert.Equal(new[] { "1: 0.0 , 0.0   0.25 x 0.25", "2: 0.0 , 0.0   6.0 x 0.25" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleOutline")));
				Item(h, "m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete");
				Relearned(h);
				TypeOutline(h, 1200, 1500, 2400, 600);
				Assert.Equal(new[] { "1: 1.0 , 1.25   2.0 x 0.5" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleOutline")));
				DriverPreviewControl driverpreviewcontrol = h.Field<DriverPreviewControl>("m_driverpreviewcontrolEcdo");
				h.Invoke(() =>
				{
					Rectangle rectangle = driverpreviewcontrol.CurrentSelectionFrame.Bounds;
					Point point = new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2);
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
				Assert.Equal(new[] { 1, 2, 1, 1, 1, 1, 1, 1, 1, 1 }, acommand.Select(c => c.Arguments.Cast<Argument>().Count(a => a.Name == "imagewidth")));
				Argument[] aargumentDragged = acommand[acommand.Length - 2].Arguments.Cast<Argument>().ToArray();
				Assert.True(int.Parse(aargumentDragged.Single(a => a.Name == "imageoffsetx").Value) > 1200 && int.Parse(aargumentDragged.Single(a => a.Name == "imageoffsety").Value) > 1500);
				Assert.Equal(new[] { "true", "false" }, acommand.Skip(acommand.Length - 2).Select(c => c.Arguments.Cast<Argument>().Single(a => a.Name == "containsbackground").Value));
				Assert.Equal(acommand.Length, h.Sent("setvalue").Count(c => c.Arguments.Cast<Argument>().Any(a => a.Value == "ecdocustomcleardata")));
				h.Click("m_driverbuttonEcdoCustomSingleSave");
				h.WaitFor(() => !h.Field<bool>("m_blEcdoCustomNotSave"), 10000, "saved");
				h.Click("m_driverbuttonDone");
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
				TypeOutline(h, 0, 0, 100, 14400);
				Assert.Equal(new[] { "1: 0.0 , 0.0   0.25 x 11.0" }, h.Invoke(() => Nodes(h, "m_treeviewEcdoCustomSingleOutline")));
			}
		}

		#region helpers

		/// <summary>Home > Settings, Enhancements tab, Configure...; waits until the colours are listed</summary>
		private static void OpenEditor(StandInHarness a_h)
		{
			a_h.Click("m_driverbuttonSettings");
			a_h.Invoke(() => { a_h.Field<TabControl>("m_tabcontrolImage").SelectedTab = a_h.Field<TabPage>("m_drivertabpageImageEnhancements"); });
			a_h.WaitFor(() => a_h.Field<Button>("m_driverbuttonEcdoConfigure").Visible, 10000, "Configure... shown");
			a_h.Click("m_driverbuttonEcdoConfigure");
			a_h.WaitFor(() => a_h.Field<Control>("m_panelEcdo").Visible && a_h.Field<long>("m_lTaskGetEcdoCustom") == Task.INVALID_TASK_ID, 10000, "colours listed");
		}

		/// <summary>Single tab Add: names the colour and presses Preview; waits for the preview</summary>
		private static void AddSingle(StandInHarness a_h, string a_strName)
		{
			Item(a_h, "m_drivertoolstripbuttonEcdoCustomSingleAdd");
			Form form = Dialog<EcdoFormSingleAdd>(a_h);
			a_h.Invoke(() => { Get<TextBox>(form, "m_drivertextboxEcdoCustomSingleAddColor").Text = a_strName; });
			Press(a_h, form, "m_driverbuttonEcdoCustomSingleAddPreview");
			a_h.WaitFor(() => a_h.Field<bool>("m_blEcdoCustomHasPreviewed") && a_h.Field<DriverPreviewControl>("m_driverpreviewcontrolEcdo").Image != null, 10000, "preview");
		}

		/// <summary>Outline Add with the a_i-th predefined size; waits for the relearn</summary>
		private static void AddOutline(StandInHarness a_h, int a_i)
		{
			ToolStripItem item = a_h.Invoke(() => a_h.Field<ToolStripDropDownButton>("m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd").DropDownItems[a_i]);
			a_h.Form.BeginInvoke((MethodInvoker)item.PerformClick);
			Relearned(a_h);
		}

		/// <summary>Types origin and size (1/1200 in; the units are inches) of the selected outline, one box after the other</summary>
		private static void TypeOutline(StandInHarness a_h, params int[] a_ai)
		{
			string[] astr = { "OffsetX", "OffsetY", "Width", "Height" };
			for (int ii = 0; ii < 4; ii++)
			{
				NumericUpDown numericupdown = a_h.Field<NumericUpDown>("m_numericupdownEcdoCustomSingleOutline" + astr[ii]);
				a_h.Invoke(() => { numericupdown.Value = a_ai[ii] / 1200m; });
				Relearned(a_h);
			}
		}

		private static void Relearned(StandInHarness a_h)
		{
			a_h.Invoke(() => { });
			a_h.WaitFor(() => a_h.Field<long>("m_lTaskEcdoCustomSingleUpdatePreviewImage") == Task.INVALID_TASK_ID, 10000, "relearn");
		}

		private static string[] Nodes(StandInHarness a_h, string a_strTree) { return a_h.Field<TreeView>(a_strTree).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray(); }
		private static string[] Menu(StandInHarness a_h, string a_strButton) { return a_h.Field<ToolStripDropDownButton>(a_strButton).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray(); }

		private static void Item(StandInHarness a_h, string a_strName)
		{
			ToolStripItem item = a_h.Field<ToolStripItem>(a_strName);
			a_h.Form.BeginInvoke((MethodInvoker)item.PerformClick);
			a_h.Invoke(() => { });
		}

		private static T Dialog<T>(StandInHarness a_h) where T : Form
		{
			T form = null;
			a_h.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, 10000, typeof(T).Name);
			return form;
		}

		private static void Press(StandInHarness a_h, Form a_form, string a_strButton)
		{
			Button button = Get<Button>(a_form, a_strButton);
			a_h.Form.BeginInvoke((MethodInvoker)button.PerformClick);
			a_h.Invoke(() => { });
		}

		/// <summary>Answers the message box shown with a_dialogresult; returns its text</summary>
		private static string Answer(StandInHarness a_h, DialogResult a_dialogresult)
		{
			MessageBoxForm form = Dialog<MessageBoxForm>(a_h);
			string str = a_h.Invoke(() => Get<Label>(form, "labelText").Text);
			Button button = a_h.Invoke(() => new[] { "driverbutton1", "driverbutton2", "driverbutton3" }.Select(s => Get<Button>(form, s)).First(b => b.Visible && b.DialogResult == a_dialogresult));
			a_h.Form.BeginInvoke((MethodInvoker)button.PerformClick);
			a_h.WaitFor(() => !form.Visible, 10000, "message box closed");
			return str;
		}

		private static T Get<T>(object a_object, string a_strField)
		{
			for (Type type = a_object.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo fieldinfo = type.GetField(a_strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (fieldinfo != null) return (T)fieldinfo.GetValue(a_object);
			}
			throw new MissingFieldException(a_object.GetType().Name, a_strField);
		}
		#endregion helpers
	}
}
