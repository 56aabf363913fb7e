/*
 * Drives MainForm on its UI thread through StandInHarness: controls are reached by their private
 * field names, every read and click goes through harness.Invoke, and each check waits with a
 * timeout for its effect. Those effects are the commands the driver has received (harness.Sent),
 * the replies in the UI log, or the state of a control. The driver exchange is asynchronous, so
 * every action is followed by WaitAnswered, WaitSent or WaitFor before anything is asserted. The
 * helpers at the end chain into one another: Preview opens the preview, EditableFrame adds manual
 * cropping on top of it, and Type and Document end by waiting for the driver's answer. Execute
 * hands driver commands straight to the form's ITaskExecutor, as if the driver had sent them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.TwainGuiGartedor;
using Velneto.LorsaTix.UI.DriverForms;
using Xunit;
using static Velneto.LorsaTix.Tests.StandInHarness;
using Task = Velneto.LorsaTix.OS.XmlTaskInterface.Task;

namespace Velneto.LorsaTix.Tests
{
	/// <summary>
	/// Preview and scan and the driver's prompts, through MainForm against the stand-in driver:
	/// preview, the crop frame, the cropping combos, scan with its progress dialog, OK and Cancel.
	/// </summary>
	public class PreviewScanTests : IDisposable
	{
		/// <summary>
		/// The stand-in's labels stay in MessageBoxForm's static button texts; they are set back to
		/// their defaults (ms_strOk = "ok", ...) for the test classes that run later in the process
		/// </summary>
		public void Dispose()
		{
			// Dropping the six characters of "ms_str" and lowercasing turns ms_strCancel into
			// "cancel".
			foreach (FieldInfo fieldinfo in typeof(MessageBoxForm).GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => f.Name.StartsWith("ms_str")))
			{
				fieldinfo.SetValue(null, fieldinfo.Name.Substring(6).ToLowerInvariant());
			}
		}

		[Fact]
		public void PreviewShowsTheDrawnPageAtTheStoredZoomAndZoomStopsAtItsLimits()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				DriverPreviewControl preview = Preview(harness);
				// 1700 x 2200 pixels is an 8.5 x 11 inch page at 200 pixels per inch.
				Assert.Equal(new Size(1700, 2200), harness.Invoke(() => preview.Image.Size));
				Assert.Equal(harness.Field<double>("m_dZoomLevel"), harness.Invoke(() => preview.ZoomLevel));
				Assert.Equal("Preview", harness.Field<object>("m_stageCurrent").ToString());
				// The image panel is shown without the outline of the physical area.
				Assert.True(harness.Invoke(() => harness.Field<Panel>("m_panelImage").Visible && !preview.OutlinePhysicalArea));
				foreach (string str in new[] { "ZoomIn", "ZoomOut" })
				{
					ToolStripButton toolstripbutton = harness.Field<ToolStripButton>("m_drivertoolstripbuttonPreview" + str);
					// At most ten clicks; if the button is still enabled after that, the
					// Assert.False below fails.
					for (int ii = 0; ii < 10 && harness.Invoke(() => toolstripbutton.Enabled); ii++) harness.Invoke(toolstripbutton.PerformClick);
					Assert.False(harness.Invoke(() => toolstripbutton.Enabled));
					double d = harness.Invoke(() => preview.ZoomLevel);
					// Each limit allows any level within one doubling of it: ZoomIn passes at 8
					// but fails at 4, since 4 * 2 is not above 8; ZoomOut passes at 0.125 but not
					// at 0.25.
					Assert.True((str == "ZoomIn") ? d <= 8.0 && d * 2 > 8.0 : d >= 0.125 && d / 2 < 0.125, str + " stopped at " + d);
				}
			}
		}

		[Fact]
		public void CropFrameFollowsTheCroppingModeAndItsEditsReachTheDriver()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				DriverPreviewControl preview = Preview(harness);
				// Automatic cropping: no frame editing, no centring.
				Assert.False(harness.Invoke(() => preview.AllowUserInput || harness.Field<ToolStripButton>("m_drivertoolstripbuttonPreviewWindowCenter").Enabled));
				Document(harness, CroppingMap.ManuallySelect);
				harness.WaitFor(() => preview.AllowUserInput && preview.CurrentSelectionFrame != null, 10000, "an editable frame");

				// The driver's values are in 1/1200 inch: 3 inches become 3600 and 4 inches 4800.
				Type(harness, "m_drivernumericupdownFrameWidth", 3m);
				Type(harness, "m_drivernumericupdownFrameHeight", 4m);
				WaitSent(harness, "imagewidth", "3600");
				WaitSent(harness, "imageheight", "4800");
				// Rotate swaps width and height, so the driver gets 4800 wide and 3600 high.
				harness.Invoke(harness.Field<ToolStripButton>("m_drivertoolstripbuttonPreviewWindowRotate").PerformClick);
				WaitSent(harness, "imagewidth", "4800");
				WaitSent(harness, "imageheight", "3600");
				WaitAnswered(harness);
				harness.Invoke(harness.Field<ToolStripButton>("m_drivertoolstripbuttonPreviewWindowCenter").PerformClick);
				// On a Letter page 10200 units wide, centring a frame 4800 wide gives (10200 -
				// 4800) / 2 = 2700.
				WaitSent(harness, "imageoffsetx", "2700");
				// The frame's X changes only once the driver reports the window back, not when the
				// offset is sent.
				harness.WaitFor(() => preview.CurrentSelectionFrame.Rectangle.X > 0, 10000, "the frame centred by the driver's reportwindows");

				// A drag of the frame's inside by 20 screen pixels moves it; the offsets go to the driver.
				Rectangle rectangle = harness.Invoke(() => preview.CurrentSelectionFrame.Rectangle);
				double dZoom = harness.Invoke(() => preview.ZoomLevel);
				// The frame rectangle is in image pixels; multiplying by the zoom gives the point
				// in the picture box, here the frame's centre.
				Point point = new Point((int)((rectangle.X + rectangle.Width / 2) * dZoom), (int)((rectangle.Y + rectangle.Height / 2) * dZoom));
				// A move with no button comes first, so the press happens with the pointer already
				// over the frame, as with a real mouse.
				Mouse(harness, preview, "OnMouseMove", MouseButtons.None, point);
				Mouse(harness, preview, "OnMouseDown", MouseButtons.Left, point);
				Mouse(harness, preview, "OnMouseMove", MouseButtons.Left, new Point(point.X + 20, point.Y + 20));
				Mouse(harness, preview, "OnMouseUp", MouseButtons.Left, new Point(point.X + 20, point.Y + 20));
				// The frame takes the driver's answers to the new offsets one after the other.
				Point pointMoved = Point.Empty;
				// The assignment inside the condition keeps the location seen when Y changed; the
				// wait is on Y because the answers for X and Y arrive one after the other.
				harness.WaitFor(() => (pointMoved = preview.CurrentSelectionFrame.Rectangle.Location).Y != rectangle.Y, 10000, "the frame moved");
				Assert.True(pointMoved.X > rectangle.X && pointMoved.Y > rectangle.Y, rectangle + " moved to " + pointMoved);
				harness.WaitFor(() => harness.Sent("setvalue").Any(command => Arg(command, "id") == "imageoffsety" && Arg(command, "value") != "0"), 10000, "the dragged offset sent");

				// The angle typed in turns the frame and goes to the driver in 1/10000 degree.
				Type(harness, "m_drivernumericupdownFrameAngle", 5m);
				// The angle is checked to three decimals.
				Assert.Equal(5.0, harness.Invoke(() => (double)preview.CurrentSelectionFrame.Angle), 3);
				// 5 degrees times 10000 is 50000.
				WaitSent(harness, "imageskewangle", "50000");
			}
		}

		[Fact]
		public void TypedAngleGoesToTheDriverAsTheFrameTakesIt()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				DriverPreviewControl preview = EditableFrame(harness);
				// A 3 x 5 inch frame 2.75 inches from the left edge turns about its top left corner no further than about 33.3 degrees.
				Type(harness, "m_drivernumericupdownFrameWidth", 3m);
				Type(harness, "m_drivernumericupdownFrameHeight", 5m);
				Type(harness, "m_drivernumericupdownFrameOffsetX", 2.75m);
				Type(harness, "m_drivernumericupdownFrameAngle", 20m);
				// 20 degrees is within the limit; 40 degrees is beyond it, so the frame stops at
				// the largest angle it can take.
				Type(harness, "m_drivernumericupdownFrameAngle", 40m);
				float fAngle = harness.Invoke(() => preview.CurrentSelectionFrame.Angle);
				Assert.InRange(fAngle, 30f, 34f);
				// What is sent is the frame's clamped angle times 10000, not the 40 degrees typed.
				WaitSent(harness, "imageskewangle", ((long)Math.Round(fAngle * 10000.0)).ToString());
				Type(harness, "m_drivernumericupdownFrameAngle", 45m);
				// 45 degrees is beyond the limit as well, so the frame keeps the angle it already
				// had.
				Assert.Equal(fAngle, harness.Invoke(() => preview.CurrentSelectionFrame.Angle));
				// Neither 40 nor 45 degrees is ever sent.
				Assert.DoesNotContain(harness.Sent("setvalue"), command => Arg(command, "id") == "imageskewangle" && new[] { "400000", "450000" }.Contains(Arg(command, "value")));
			}
		}

		/// <summary>A drag of the rotate grip of a typed frame turns it; after the driver's answers the frame, the Angle box and the last angle sent agree</summary>
		[Fact]
		public void RotateDragEndsAtTheAngleTheDriverHolds()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				DriverPreviewControl preview = EditableFrame(harness);
				Type(harness, "m_drivernumericupdownFrameWidth", 5m);
				Type(harness, "m_drivernumericupdownFrameHeight", 3m);
				Type(harness, "m_drivernumericupdownFrameOffsetX", 1.5m);
				Type(harness, "m_drivernumericupdownFrameOffsetY", 2m);
				// The rotate grip's position is read from the frame's private field and rounded to
				// a whole point for the mouse events.
				Point point = Point.Round(harness.Invoke(() => Field<PointF>(preview.CurrentSelectionFrame, "m_pointfGripRotate")));
				Mouse(harness, preview, "OnMouseMove", MouseButtons.None, point);
				Mouse(harness, preview, "OnMouseDown", MouseButtons.Left, point);
				// The drag goes 2 pixels left and 12 down from the grip.
				Mouse(harness, preview, "OnMouseMove", MouseButtons.Left, new Point(point.X - 2, point.Y + 12));
				Mouse(harness, preview, "OnMouseUp", MouseButtons.Left, new Point(point.X - 2, point.Y + 12));
				WaitAnswered(harness);
				float fAngle = harness.Invoke(() => preview.CurrentSelectionFrame.Angle);
				Assert.NotEqual(0f, fAngle);
				// The last imageskewangle sent is the frame's final angle in 1/10000 degree.
				Assert.Equal(((long)Math.Round(fAngle * 10000.0)).ToString(), Arg(harness.Sent("setvalue").Last(command => Arg(command, "id") == "imageskewangle"), "value"));
				// The Angle box shows the same angle, rounded to four decimals.
				Assert.Equal(Math.Round((decimal)fAngle, 4), Value(harness, "m_drivernumericupdownFrameAngle"));
			}
		}

		[Fact]
		public void FrameTakesTheAngleTheDriverReports()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				DriverPreviewControl preview = Preview(harness);
				// A skew angle of 450000 in 1/10000 degree is 45 degrees; 6000 x 7200 is a 5 x 6
				// inch frame.
				Execute(harness, Report("reportwindows", "window", "0", "imageoffsetx", "0", "imageoffsety", "0", "imagewidth", "6000", "imageheight", "7200", "imageskewangle", "450000"));
				harness.WaitFor(() => preview.CurrentSelectionFrame != null && preview.CurrentSelectionFrame.Rectangle.Width > 0, 10000, "the reported frame");
				Assert.Equal(45f, harness.Invoke(() => preview.CurrentSelectionFrame.Angle));
			}
		}

		[Fact]
		public void TypedFrameValuesAreClampedToThePage()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				DriverPreviewControl preview = EditableFrame(harness);
				// Letter page, 8.5 x 11 inches: a frame 6 inches wide cannot start beyond 2.5 inches, nor one starting at 2.5 be wider than 6.
				Type(harness, "m_drivernumericupdownFrameWidth", 6m);
				Type(harness, "m_drivernumericupdownFrameOffsetX", 8m);
				Assert.Equal(2.5m, Value(harness, "m_drivernumericupdownFrameOffsetX"));
				// 2.5 inches times 1200 is 3000.
				WaitSent(harness, "imageoffsetx", "3000");
				Type(harness, "m_drivernumericupdownFrameWidth", 8m);
				// 8 inches is cut back to 8.5 - 2.5 = 6.
				Assert.Equal(6m, Value(harness, "m_drivernumericupdownFrameWidth"));
				Type(harness, "m_drivernumericupdownFrameHeight", 4m);
				Type(harness, "m_drivernumericupdownFrameOffsetY", 20m);
				// The physical area is 14.75 inches high (PhysicalHeight 17700).
				Assert.Equal(10.75m, Value(harness, "m_drivernumericupdownFrameOffsetY"));
				// 10.75 inches (14.75 - 4) times 1200 is 12900.
				WaitSent(harness, "imageoffsety", "12900");
				Type(harness, "m_drivernumericupdownFrameHeight", 20m);
				// 20 is cut back to 14.75 - 10.75 = 4.
				Assert.Equal(4m, Value(harness, "m_drivernumericupdownFrameHeight"));
				// In pixels the boxes count the scan's pixels (200 dpi): 500 x 700 pixels are 2.5 x 3.5 inches.
				harness.Invoke(() => harness.Field<DriverToolStripDropDownButton>("m_drivertoolstripdropdownbuttonPreviewUnits").DropDownItems.Cast<ToolStripItem>().First(item => ((ValueItem)item.Tag).Value == "pixels").PerformClick());
				WaitSent(harness, "units", "pixels");
				WaitAnswered(harness);
				Type(harness, "m_drivernumericupdownFrameWidth", 500m);
				Type(harness, "m_drivernumericupdownFrameHeight", 700m);
				// 500 pixels at 200 per inch are 2.5 inches, 3000 units; 700 pixels are 3.5
				// inches, 4200 units.
				WaitSent(harness, "imagewidth", "3000");
				WaitSent(harness, "imageheight", "4200");
				// The box keeps counting in pixels after the driver's answer.
				Assert.Equal(500m, Value(harness, "m_drivernumericupdownFrameWidth"));
			}
		}

		[Fact]
		public void CroppingChoicesGoToTheDriverThroughTheMapAndComeBackLimitedToItsOptions()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				harness.Click("m_driverbuttonSettings");
				// Columns of each row: document choice, then the imagecroppingmode, imagedeskew
				// and addborder values sent, then the image choice expected back.
				ComboBox comboboxImage = harness.Field<ComboBox>("m_comboboxCroppingImage"), comboboxBorder = harness.Field<ComboBox>("m_comboboxCroppingBorder");
				// Document choice -> (imagecroppingmode, imagedeskew, addborder) sent, and the image and border shown after the driver's answer.
				string[][] aastr = new[]
				{
					new[] { CroppingMap.Continuous, "longpaper", "false", "false", CroppingMap.PartialDocument },
					new[] { CroppingMap.AutoDetect, "automatic", "false", "false", CroppingMap.EntireDocument },
					new[] { CroppingMap.ManuallySelect, "fixed", "false", "false", CroppingMap.EntireDocument },
					new[] { CroppingMap.AutoDetectStraighten, "automatic", "true", "false", CroppingMap.EntireDocument },
					new[] { CroppingMap.Photograph, "photo", "true", "false", CroppingMap.EntireDocument },
					new[] { CroppingMap.AutoDetectPhotos, "multipleaggressive", "false", "false", CroppingMap.EntireDocument },
				};
				foreach (string[] astr in aastr)
				{
					Document(harness, astr[0]);
					string strSent = "imagecroppingmode=" + astr[1] + " imagedeskew=" + astr[2] + " addborder=" + astr[3];
					// Keeps the last three setvalue commands for these ids in the order they were
					// sent, so the row matches only if the three arrive in exactly this order with
					// these values.
					harness.WaitFor(() => string.Join(" ", harness.Sent("setvalue").Where(command => new[] { "imagecroppingmode", "imagedeskew", "addborder" }.Contains(Arg(command, "id")))
						.Select(command => Arg(command, "id") + "=" + Arg(command, "value")).Reverse().Take(3).Reverse()) == strSent, 10000, strSent);
					// Besides the document and image choices, the border combo must read NoBorder
					// and the driver's own drop list must hold the mode that was sent.
					harness.WaitFor(() => (string)harness.Field<ComboBox>("m_comboboxCroppingDocument").SelectedValue == astr[0]
						&& (string)comboboxImage.SelectedValue == astr[4] && (string)comboboxBorder.SelectedValue == CroppingMap.NoBorder
						&& harness.Field<DriverDropList>("m_driverdroplistImageCroppingMode").SelectedValue as string == astr[1], 10000, astr[0] + " shown");
				}
				// Image and border choices with Straighten: partial document is "relative", add border turns addborder on.
				Document(harness, CroppingMap.AutoDetectStraighten);
				// Add border can be chosen only once the border combo is enabled and lists it.
				harness.WaitFor(() => comboboxBorder.Enabled && comboboxBorder.Items.Cast<ValueItem>().Any(valueitem => valueitem.Value == CroppingMap.AddBorder), 10000, "add border offered");
				harness.Invoke(() => comboboxBorder.SelectedValue = CroppingMap.AddBorder);
				WaitSent(harness, "addborder", "true");
				harness.Invoke(() => comboboxBorder.SelectedValue = CroppingMap.RemoveBorder);
				// With Straighten, Remove border is sent as imagecroppingmode "aggressive".
				WaitSent(harness, "imagecroppingmode", "aggressive");

				// A device reporting only automatic cropping without deskew offers one document choice, so the combos are off.
				Execute(harness, Report("reportenum", "id", "imagecroppingmode", "value", "automatic", "text", "Automatic"),
					Report("reportenum", "id", "imagedeskew", "value", "false", "text", "Off"),
					Report("reportvalues", "id", "imagecroppingmode", "value", "automatic", "text", "Automatic", "id", "imagedeskew", "value", "false", "text", "Off"));
				// The document choices shrink to one entry, AutoDetect.
				harness.WaitFor(() => ((IList)harness.Field<ComboBox>("m_comboboxCroppingDocument").DataSource).Count == 1, 10000, "one document choice");
				Assert.False(harness.Invoke(() => harness.Field<ComboBox>("m_comboboxCroppingDocument").Enabled || comboboxImage.Enabled));
				Assert.Equal(CroppingMap.AutoDetect, harness.Invoke(() => harness.Field<ComboBox>("m_comboboxCroppingDocument").SelectedValue));
				// A device without add border (disabled, no value) still gets its cropping choices: deskew on shows Straighten.
				Execute(harness, Report("reportenum", "id", "addborder"), Report("reportaccesses", "id", "addborder", "access", "disabled"),
					Report("reportenum", "id", "imagedeskew", "value", "false", "text", "Off", "value", "true", "text", "On"),
					Report("reportvalues", "id", "imagedeskew", "value", "true", "text", "On"));
				harness.WaitFor(() => (string)harness.Field<ComboBox>("m_comboboxCroppingDocument").SelectedValue == CroppingMap.AutoDetectStraighten, 10000, "Straighten shown");
			}
		}

		[Fact]
		public void ScanShowsProgressWithCountersAndClosesOrIsCancelled()
		{
			using (StandInHarness harness = new StandInHarness("scan"))
			{
				harness.Click("m_driverbuttonSettings");
				// Here the Scan button is shown and OK is hidden.
				Assert.True(harness.Invoke(() => harness.Field<Button>("m_driverbuttonScan").Visible && !harness.Field<Button>("m_driverbuttonOk").Visible));
				harness.Click("m_driverbuttonScan");
				harness.WaitFor(() => harness.Field<ScanningForm>("m_scanningform").Visible, 10000, "scanning dialog");
				ScanningForm scanningform = harness.Field<ScanningForm>("m_scanningform");
				// The scan runs for three sheets and six pages, two pages per sheet, so it gets 15
				// seconds.
				harness.WaitFor(() => Field<Label>(scanningform, "m_labelSheetCount").Text == "Sheets: 3", 15000, "three sheets");
				Assert.Equal("Pages: 6", harness.Invoke(() => Field<Label>(scanningform, "m_labelPageCount").Text));
				harness.WaitFor(() => Field<Label>(scanningform, "m_labelStatus").Text.StartsWith("6 pages scanned") && Field<Button>(scanningform, "m_driverbuttonOk").Visible, 10000, "success");
				Assert.Equal("Scanning", harness.Field<object>("m_stageCurrent").ToString());
				harness.Invoke(Field<Button>(scanningform, "m_driverbuttonOk").PerformClick);
				// Waits until the one dialogcleared that answers the scanning dialog has been
				// sent.
				harness.WaitFor(() => !scanningform.Visible && harness.Sent("dialogcleared").Count == 1, 10000, "dialog closed");
				Assert.Equal("scanning/ok", harness.Sent("dialogcleared").Select(command => Arg(command, "dialogtype") + "/" + Arg(command, "button")).Single());

				// Cancel during the next scan: requestscancancel, the stand-in stops before the third sheet.
				harness.Click("m_driverbuttonScan");
				harness.WaitFor(() => scanningform.Visible && Field<Button>(scanningform, "m_driverbuttonCancel").Visible, 10000, "second scan");
				harness.Invoke(Field<Button>(scanningform, "m_driverbuttonCancel").PerformClick);
				harness.WaitFor(() => !scanningform.Visible, 10000, "dialog cleared after cancel");
				Assert.Single(harness.Sent("requestscancancel"));
				// The sheet count never reaches 3, since the scan was stopped before the third
				// sheet.
				Assert.NotEqual("Sheets: 3", harness.Invoke(() => Field<Label>(scanningform, "m_labelSheetCount").Text));
			}
		}

		[Fact]
		public void ScanningFormShowsDeviceErrorsWithTheErrorIconAndOk()
		{
			using (StandInHarness harness = new StandInHarness("scan"))
			{
				// A dialogshow of type scanning opens the scanning form with no message.
				Execute(harness, Report("dialogshow", "dialogtype", "scanning", "messagetype", "none", "text", "", "buttons", "", "messagetimeout", ""));
				harness.WaitFor(() => harness.Field<ScanningForm>("m_scanningform").Visible, 10000, "scanning dialog");
				ScanningForm scanningform = harness.Field<ScanningForm>("m_scanningform");
				// The error icon is read by reflection from the program's Resources class, whether
				// that property is public or not.
				Image imageError = (Image)typeof(MainForm).Assembly.GetType("Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources")
					.GetProperty("StatusError", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
				// While the scan starts, the form has no control box and no OK.
				Assert.False(harness.Invoke(() => scanningform.ControlBox || Field<Button>(scanningform, "m_driverbuttonOk").Visible));
				foreach (string str in new[] { "jam", "multifeed", "nopaper" })
				{
					// Each error follows a plain "Scanning" update, so every pass checks a switch
					// from a normal state into an error.
					Execute(harness, Report("dialogupdate", "dialogtype", "scanning", "messagetype", "initializing", "text", "Scanning", "buttons", "cancel", "messagetimeout", ""));
					harness.WaitFor(() => Field<Label>(scanningform, "m_labelStatus").Text == "Scanning");
					Execute(harness, Report("dialogupdate", "dialogtype", "scanning", "messagetype", str, "text", "Device: " + str, "buttons", "ok", "messagetimeout", ""));
					harness.WaitFor(() => Field<Label>(scanningform, "m_labelStatus").Text == "Device: " + str, 10000, str);
					// Images are compared pixel by pixel, not by reference.
					Assert.True(harness.Invoke(() => ImageEquals(Field<PictureBox>(scanningform, "m_pictureboxIcon").Image, imageError)), str + " icon");
					// An error shows OK, hides Cancel and gives the form its control box back.
					Assert.True(harness.Invoke(() => Field<Button>(scanningform, "m_driverbuttonOk").Visible && !Field<Button>(scanningform, "m_driverbuttonCancel").Visible && scanningform.ControlBox), str + " buttons");
				}
				harness.Invoke(Field<Button>(scanningform, "m_driverbuttonOk").PerformClick);
				harness.WaitFor(() => !scanningform.Visible && harness.Sent("dialogcleared").Count == 1, 10000, "OK answered");
				Assert.Equal("ok", Arg(harness.Sent("dialogcleared")[0], "button"));
			}
		}

		[Fact]
		public void OkAsksAboutUnsavedChangesFirstThenTheDriverEndsTheUi()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				harness.Click("m_driverbuttonSettings");
				Document(harness, CroppingMap.ManuallySelect);
				harness.WaitFor(() => (string)harness.Field<DriverDropList>("m_driverdroplistProfiles").SelectedValue == "unknown", 10000, "profile modified");
				// Cancel at the prompt keeps the window open and sends nothing.
				harness.Click("m_driverbuttonOk");
				Answer(harness, "m_driverbuttonCancel");
				Thread.Sleep(300);
				Assert.True(harness.Invoke(() => harness.Form.Visible));
				Assert.Empty(harness.Sent("requestok"));
				// No: OK goes to the driver, which hides the UI and lets it exit.
				harness.Click("m_driverbuttonOk");
				Answer(harness, "m_driverbuttonNo");
				WaitEnded(harness);
				Assert.Single(harness.Sent("requestok"));
			}
		}

		[Fact]
		public void CancelGoesToTheDriverWhichEndsTheUi()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				harness.Click("m_driverbuttonSettings");
				harness.Click("m_driverbuttonCancel");
				WaitEnded(harness);
				Assert.Single(harness.Sent("requestcancel"));
				Assert.Empty(harness.Sent("requestok"));
			}
		}

		[Fact]
		public void DriverMessagesOpenTheMessageBoxAndOtherDialogsGoToTheBase()
		{
			using (StandInHarness harness = new StandInHarness())
			{
				Execute(harness, Report("messageshow", "messagetype", "question", "text", "Feeder is empty. Keep scanning?", "buttons", "yesno", "messagetimeout", ""));
				Form form = harness.Dialog<MessageBoxForm>();
				// The box takes the main window's title.
				Assert.Equal(harness.Invoke(() => harness.Form.Text), harness.Invoke(() => form.Text));
				Assert.Equal("Feeder is empty. Keep scanning?", harness.Invoke(() => Field<Label>(form, "labelText").Text));
				// The No button is found among the three generic buttons by its DialogResult,
				// since the box reuses them for any set of answers.
				Button button = harness.Invoke(() => new[] { "driverbutton1", "driverbutton2", "driverbutton3" }.Select(str => Field<Button>(form, str)).First(b => b.Visible && b.DialogResult == DialogResult.No));
				// The click is posted rather than invoked, so the test thread does not wait for it
				// to return.
				harness.Form.BeginInvoke((MethodInvoker)button.PerformClick);
				harness.WaitFor(() => harness.Sent("dialogcleared").Count == 1, 10000, "the answer sent");
				// The answer goes back as dialog type "question" with button "no".
				Assert.Equal("question/no", Arg(harness.Sent("dialogcleared")[0], "dialogtype") + "/" + Arg(harness.Sent("dialogcleared")[0], "button"));

				// messageclear closes the box, with no answer sent.
				Execute(harness, Report("messageshow", "messagetype", "warning", "text", "Lamp warming up", "buttons", "ok", "messagetimeout", ""));
				harness.Dialog<MessageBoxForm>();
				Execute(harness, Report("messageclear", "messagetype", "warning"));
				harness.WaitFor(() => !Application.OpenForms.OfType<MessageBoxForm>().Any(f => f.Visible), 10000, "the box closed");
				// Leaves time for a late answer; the count still has to be the one from the
				// question.
				Thread.Sleep(300);
				Assert.Single(harness.Sent("dialogcleared"));

				Execute(harness, Report("dialogshow", "dialogtype", "ecdolearn", "messagetype", "none", "text", "", "buttons", "", "messagetimeout", ""));
				// MainForm does not show ecdolearn; its base logs "Dialog not shown by" with the
				// form's name.
				harness.WaitFor(() => harness.UiLog().Contains("Dialog not shown by " + harness.Form.Name + ": ecdolearn"), 10000, "base dialog handling");
			}
		}

		#region helpers
		/// <summary>Image panel, Preview, until the image is shown</summary>
		private static DriverPreviewControl Preview(StandInHarness a_harness)
		{
			DriverPreviewControl preview = a_harness.Field<DriverPreviewControl>("m_driverpreviewcontrol");
			// Preview is reached from the Settings view, so Settings is clicked first.
			a_harness.Click("m_driverbuttonSettings");
			a_harness.Click("m_driverbuttonPreview");
			// Waits until the image is set and the stage is Preview, allowing 15 seconds for the
			// driver to draw the page.
			a_harness.WaitFor(() => preview.Image != null && a_harness.Field<object>("m_stageCurrent").ToString() == "Preview", 15000, "the preview image");
			return preview;
		}

		/// <summary>Preview, then Document "Manually select", until the frame can be edited</summary>
		private static DriverPreviewControl EditableFrame(StandInHarness a_harness)
		{
			DriverPreviewControl preview = Preview(a_harness);
			Document(a_harness, CroppingMap.ManuallySelect);
			a_harness.WaitFor(() => preview.AllowUserInput && preview.CurrentSelectionFrame != null, 10000, "an editable frame");
			return preview;
		}

		private static void Document(StandInHarness a_harness, string a_strChoice)
		{
			ComboBox combobox = a_harness.Field<ComboBox>("m_comboboxCroppingDocument");
			// Choosing the document cropping makes the form send the driver its values, and
			// WaitAnswered waits for the reply.
			a_harness.Invoke(() => combobox.SelectedValue = a_strChoice);
			WaitAnswered(a_harness);
		}

		/// <summary>The user types a_d into the box of the Size tab and leaves it with Tab</summary>
		private static void Type(StandInHarness a_harness, string a_strField, decimal a_d)
		{
			// The Size tab is selected first so that the box can be typed into.
			a_harness.Invoke(() => a_harness.Field<TabControl>("m_tabcontrolImage").SelectedTab = a_harness.Field<TabPage>("m_drivertabpageImageSize"));
			// Formatted in the current culture so that the decimal separator is the one the box
			// parses.
			a_harness.TypeInto(a_strField, a_d.ToString(System.Globalization.CultureInfo.CurrentCulture));
			a_harness.Keys("Tab");
			// Tab leaves the box and commits the value; the wait makes sure focus has actually
			// moved before the answer is awaited.
			a_harness.WaitFor(() => !a_harness.Field<Control>(a_strField).ContainsFocus, 10000, a_strField + " left");
			WaitAnswered(a_harness);
		}

		/// <summary>Waits until the driver's answer (values and the frame) to the UI's last request is applied</summary>
		private static void WaitAnswered(StandInHarness a_harness)
		{
			// NextTaskId minus one is the id of the last task the UI sent.
			long lTask = a_harness.Invoke(() => (long)typeof(DriverFormBase).GetProperty("NextTaskId", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_harness.Form)) - 1;
			// The UI log shows the driver's reply to that task with its replyid.
			a_harness.WaitFor(() => a_harness.UiLog().Contains("replyid=\"" + lTask + "\""), 10000, "the answer to task " + lTask);
			Thread.Sleep(100);
			// An empty Invoke returns only after the UI thread has handled what was queued before
			// it, so the reply has been applied.
			a_harness.Invoke(() => { });
		}

		private static decimal Value(StandInHarness a_harness, string a_strField) { NumericUpDown numericupdown = a_harness.Field<NumericUpDown>(a_strField); return a_harness.Invoke(() => numericupdown.Value); }

		private static void WaitSent(StandInHarness a_harness, string a_strId, string a_strValue)
		{
			// Any setvalue ever sent counts, so a value sent earlier in the test satisfies the
			// wait at once.
			a_harness.WaitFor(() => a_harness.Sent("setvalue").Any(command => Arg(command, "id") == a_strId && Arg(command, "value") == a_strValue), 10000, "setvalue " + a_strId + "=" + a_strValue);
		}

		private static void Mouse(StandInHarness a_harness, DriverPreviewControl a_preview, string a_strMethod, MouseButtons a_mousebuttons, Point a_point)
		{
			a_harness.Invoke(() =>
			{
				PictureBox picturebox = Field<PictureBox>(a_preview, "m_pictureboxPage");
				// Calls the picture box's protected mouse handler by reflection with one click and
				// no wheel delta; the point is in picture box coordinates.
				typeof(Control).GetMethod(a_strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picturebox, new object[] { new MouseEventArgs(a_mousebuttons, 1, a_point.X, a_point.Y, 0) });
			});
		}

		/// <summary>Presses a button of the "save changes?" prompt once it is shown</summary>
		private static void Answer(StandInHarness a_harness, string a_strButton)
		{
			// Dialog<ProfileFormModify>() gets the prompt once it is shown; the click is then
			// posted to the form's thread.
			a_harness.Form.BeginInvoke((MethodInvoker)Field<Button>(a_harness.Dialog<ProfileFormModify>(), a_strButton).PerformClick);
		}

		/// <summary>Waits until the driver's uidestroy/uiexit have closed the main window and ended its loop</summary>
		private static void WaitEnded(StandInHarness a_harness)
		{
			// Polls every 50 ms until the form is disposed and gives up after 10 seconds.
			for (Stopwatch stopwatch = Stopwatch.StartNew(); !a_harness.Form.IsDisposed; Thread.Sleep(50))
			{
				if (stopwatch.ElapsedMilliseconds > 10000) throw new TimeoutException("the UI did not end");
			}
			string strTrace = System.IO.File.ReadAllText(System.IO.Path.Combine(a_harness.WorkDirectory, "logs", "trace.log"));
			// The trace log must show uidestroy, and show it before uiexit.
			Assert.True(strTrace.IndexOf("name=\"uidestroy\"") >= 0 && strTrace.IndexOf("name=\"uidestroy\"") < strTrace.IndexOf("name=\"uiexit\""));
		}

		/// <summary>A driver task of its own (reply id 0) handed to the UI as its TaskIn reader does</summary>
		private static void Execute(StandInHarness a_harness, params Command[] a_acommand)
		{
			// The counter is static and starts at 0, so ids run 9001, 9002 and so on across the
			// whole test class; Interlocked keeps them distinct.
			Task task = new Task(9000 + Interlocked.Increment(ref ms_iTask), 0);
			task.Commands.AddRange(a_acommand);
			((ITaskExecutor)a_harness.Form).ExecuteTask(task);
		}

		private static Command Report(string a_strName, params string[] a_astr)
		{
			ArrayList arraylist = new ArrayList();
			// Arguments come in name/value pairs, in order, so names such as "value" and "text"
			// can repeat; Report("reportenum", "id", "addborder") gives the single argument
			// id=addborder, and an odd count throws at a_astr[ii + 1].
			for (int ii = 0; ii < a_astr.Length; ii += 2) arraylist.Add(new Argument(a_astr[ii], a_astr[ii + 1]));
			return new Command(a_strName, arraylist);
		}

		private static bool ImageEquals(Image a_image1, Image a_image2)
		{
			// Both images are copied to bitmaps so that GetPixel can be used; different sizes end
			// the comparison early.
			Bitmap bitmap1 = new Bitmap(a_image1), bitmap2 = new Bitmap(a_image2);
			if (bitmap1.Size != bitmap2.Size) return false;
			for (int x = 0; x < bitmap1.Width; x++) for (int y = 0; y < bitmap1.Height; y++) if (bitmap1.GetPixel(x, y) != bitmap2.GetPixel(x, y)) return false;
			return true;
		}

		private static int ms_iTask;
		#endregion helpers
	}
}
