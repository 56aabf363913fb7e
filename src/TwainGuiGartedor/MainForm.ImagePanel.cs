/*
 * Keeps the form's own image-panel combo boxes in step with the driver's drop lists, and sends
 * user choices in those boxes back to the driver. The "FromDriver" methods read each driver list's
 * DataSource, SelectedValue and Enabled state, build filtered copies and bind them to the combo
 * boxes. The "FromUser" handlers go the other way and write driver settings through SetValue.
 * SkipSendToDriver stops handlers from writing to the driver. m_blSkipUpdateImages and
 * UpdateSuspend/UpdateResume bracket runs of SetValue calls, and the result is kept in
 * m_lTaskUpdateImages. Camera strings such as "colorfront" and "bitonalrear" are how a side and
 * format are chosen.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	public partial class MainForm : DriverFormMain
	{
		#region Event bubbling
		
		// Consolidate all the compression values and then populate the combo box
		// For forced compression, add a forced option if it is not currently specified
		private void UpdateCompressionFromDriver()
		{
			// The 'as' cast gives null when the driver list has no DataSource or it is not an
			// ArrayList. In that case the combo box is unbound and disabled, and the picture box
			// updates at the end are skipped.
			ArrayList compressionItems = m_driverdroplistCompressionMode.DataSource as ArrayList;
			if (compressionItems == null)
			{
				Log.WriteMessage("No compression options");
				m_comboboxCompression.DataSource = null;
				m_comboboxCompression.Enabled = false;
				return;
			}

			// Add forced compression
			if (m_blForceCompressionDefined && m_driverdroplistForceCompression.Items.Count > 1)
			{
				// This adds to a copy, so the driver drop list's own DataSource ArrayList is left as is.
				compressionItems = new ArrayList(compressionItems);
				// The forced entry is added only when the force drop list offers more than one
				// item. It then shows as one more choice after the driver's own compression modes.
				compressionItems.Add(m_valueitemForceCompression);
			}

			// Populate combobox
			m_comboboxCompression.DataSource = compressionItems;
			// The member names come from the driver list so that SelectedValue below compares the
			// same kind of value the driver list holds.
			m_comboboxCompression.DisplayMember = m_driverdroplistCompressionMode.DisplayMember;
			m_comboboxCompression.ValueMember = m_driverdroplistCompressionMode.ValueMember;

			// When the driver's compression is "none" but force compression is anything other than
			// "none", the forced entry is shown as selected. Otherwise the combo mirrors the
			// driver's selection, and nothing is selected when that is null.
			if (m_blForceCompressionDefined && m_driverdroplistCompressionMode.SelectedValue.ToString() == "none" 
				&& m_driverdroplistForceCompression.SelectedValue.ToString() != "none")
			{
				m_comboboxCompression.SelectedValue = m_valueitemForceCompression.Value;
			}
			else if (m_driverdroplistCompressionMode.SelectedValue != null)
			{
				m_comboboxCompression.SelectedValue = m_driverdroplistCompressionMode.SelectedValue;
			}

			// Limit to enabled until we have a reason to be otherwise
			m_comboboxCompression.Enabled = m_driverdroplistCompressionMode.Enabled;

			// Both refreshes run only on the populated path, after the selection and enabled state
			// are set.
			UpdatePictureBoxCompression();
			UpdatePictureBoxCompressionJpegQuality();
		}

		// User selected compression
		private void m_comboboxCompressionSelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// Send all the individual settings
			UpdateCompressionFromUser();
		}

		// User selected an image tab
		private void m_tabcontrolImage_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// Some cropping options override manual cropping
			UpdateUserSelectionInteraction();
		}

		// Some cropping options override manual cropping
		private void UpdateUserSelectionInteraction()
		{
			// One flag drives selection drawing, user input on the preview and the center button
			// together. This method only copies the current flag value, so it must run again after
			// that flag changes, as the tab-change handler does.
			m_driverpreviewcontrol.ShowSelections = m_blCroppingAllowsSelection;
			m_driverpreviewcontrol.AllowUserInput = m_blCroppingAllowsSelection;
			m_drivertoolstripbuttonPreviewWindowCenter.Enabled = m_blCroppingAllowsSelection;
		}

		// Cropping document selection has special handling
		private void m_comboboxCroppingDocument_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// When SkipSendToDriver is set, the whole handler is skipped, including the record of
			// m_strCroppingModePrevious at the end.
			if (SkipSendToDriver)
				return;

			if (m_comboboxCroppingDocument.SelectedValue == null)
				return;

			// Continuous mode needs to set more options
			switch (m_comboboxCroppingDocument.SelectedValue.ToString())
			{
				// Continuous document mode forces the partial-document image choice, and every
				// other document mode forces entire-document. Border goes to none in both cases.
				// Setting these values can fire their own SelectedValueChanged handlers, which
				// also call UpdateCroppingFromUser, so the explicit call below is what sends the
				// final combination.
				case "enum_croppingdocument_continuous":
					m_comboboxCroppingImage.SelectedValue = "enum_croppingimage_partialdocument";
					m_comboboxCroppingBorder.SelectedValue = "enum_croppingborder_none";
					break;
				default:
					m_comboboxCroppingImage.SelectedValue = "enum_croppingimage_entiredocument";
					m_comboboxCroppingBorder.SelectedValue = "enum_croppingborder_none";
					break;
			}

			// Pass to the driver
			UpdateCroppingFromUser();

			// Continuous doc back to Auto Image cropping mode, ensure no loose ends 
			if (!String.IsNullOrEmpty(m_strCroppingModePrevious)
				&& m_strCroppingModePrevious == "enum_croppingdocument_continuous"
				&& m_comboboxCroppingDocument.SelectedValue.ToString() == "enum_croppingdocument_automatic")
			{
				// Suspend updates
				UpdateSuspend();

				// Remember original camera selection
				String strOriginalCamera = CameraFromSideToConfigure();

				// Check each entry
				string strCameraToUse = null;
				// Runs only when leaving continuous for automatic, with updates suspended and the
				// original camera saved. It walks every other entry in the side-to-configure list,
				// selects the camera that entry implies and turns image deskew off for it. For
				// example, with images_front selected and images_bothbitonal also listed,
				// images_front is skipped and images_bothbitonal selects bitonalfront and sends
				// imagedeskew false.
				foreach (LabelItem labelitem in (ArrayList)m_comboboxSideToConfigure.DataSource)
				{
					// Reset on each pass so that an entry that maps to no camera, such as
					// images_both, does not reuse the camera of the entry before it.
					strCameraToUse = "";
					// The side that is currently selected is compared by ID and skipped.
					if (labelitem.ID == m_comboboxSideToConfigure.SelectedValue.ToString())
						continue;
						
					switch (labelitem.ID)
					{
						case "images_both":
							// No change needed
							break;
						case "images_front":
							// Choose side based on current tab selection
							if (m_treeviewImageFront.SelectedNode == null)
								break;

							// The code treats tree node image index 2 as the bitonal choice and
							// any other index as color.
							if (m_treeviewImageFront.SelectedNode.ImageIndex == 2)
								strCameraToUse = "bitonalfront";
							else
								strCameraToUse = "colorfront";
							break;
						case "images_back":
							// Choose side based on current tab selection
							if (m_driverdroplistInputDocument.SelectedValue != null && m_driverdroplistInputDocument.SelectedValue.ToString() == "onesidedrear")
							{
								// When the input document is "onesidedrear", the back side takes
								// its format from the front tree's selection rather than the back
								// tree.
								if (m_treeviewImageFront.SelectedNode == null)
									break;

								if (m_treeviewImageFront.SelectedNode.ImageIndex == 2)
									strCameraToUse = "bitonalrear";
								else
									strCameraToUse = "colorrear";
							}
							else
							{
								if (m_treeviewImageBack.SelectedNode == null)
									break;

								if (m_treeviewImageBack.SelectedNode.ImageIndex == 2)
									strCameraToUse = "bitonalrear";
								else
									strCameraToUse = "colorrear";
							}
							break;
						case "images_bothcolor":
							strCameraToUse = "colorfront";
							break;
						// Grayscale entries map to the color cameras, because this mapping has no
						// separate gray camera.
						case "images_bothgrayscale":
							strCameraToUse = "colorfront";
							break;
						case "images_bothbitonal":
							strCameraToUse = "bitonalfront";
							break;
						case "images_frontcolor":
							strCameraToUse = "colorfront";
							break;
						case "images_frontgrayscale":
							strCameraToUse = "colorfront";
							break;
						case "images_frontbitonal":
							strCameraToUse = "bitonalfront";
							break;
						case "images_backcolor":
							strCameraToUse = "colorrear";
							break;
						case "images_backgrayscale":
							strCameraToUse = "colorrear";
							break;
						case "images_backbitonal":
							strCameraToUse = "bitonalrear";
							break;
						default:
							// Should never happen, but no change needed
							break;
					}

					// Got a camera?
					if (!String.IsNullOrEmpty(strCameraToUse))
					{
						// The camera is set before deskew is written, so each imagedeskew write
						// follows that camera's selection. The original camera is restored after
						// the loop.
						SetValue("camera", strCameraToUse);
						SetValue("imagedeskew", "false");
					}
				}

				// Restore original camera selection
				if (!String.IsNullOrEmpty(strOriginalCamera))
					SetValue("camera", strOriginalCamera);

				// The UpdateResume result is kept as the pending image update task. The document
				// mode is then recorded so the next change can detect a move out of continuous.
				m_lTaskUpdateImages = UpdateResume();
			}

			// Remember for when Auto Image Cropping returns to this mode
			m_strCroppingModePrevious = m_comboboxCroppingDocument.SelectedValue.ToString();
		}

		// Cropping image modifies other fields
		private void m_comboboxCroppingImage_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// Pass to driver
			UpdateCroppingFromUser();
		}

		// Cropping border modifies other fields
		private void m_comboboxCroppingBorder_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// Pass to driver
			UpdateCroppingFromUser();
		}

		// Rotate the image selection
		private void m_toolstripbuttonPreviewWindowRotate_Click(object a_objectSender, EventArgs a_eventargs)
		{
			m_driverpreviewcontrol.RotateSelection();
		}

		// Zoom the preview image in
		private void m_toolstripbuttonPreviewZoomIn_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Both zoom buttons are re-evaluated, because zooming in can make zoom-out possible
			// again, and the other way round.
			m_driverpreviewcontrol.ZoomIn();

			// Update enable statuses
			m_drivertoolstripbuttonPreviewZoomIn.Enabled = m_driverpreviewcontrol.CanZoomIn;
			m_drivertoolstripbuttonPreviewZoomOut.Enabled = m_driverpreviewcontrol.CanZoomOut;
		}

		// Zoom the preview image out
		private void m_toolstripbuttonPreviewZoomOut_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Same re-evaluation as zoom in, so a button disabled at one end becomes usable again.
			m_driverpreviewcontrol.ZoomOut();

			// Update enable statuses
			m_drivertoolstripbuttonPreviewZoomOut.Enabled = m_driverpreviewcontrol.CanZoomOut;
			m_drivertoolstripbuttonPreviewZoomIn.Enabled = m_driverpreviewcontrol.CanZoomIn;
		}

		// Consolidate all the cropping values and then send
		private void UpdateCroppingFromUser()
		{
			if (SkipSendToDriver)
				return;

			// Expects all three cropping combo boxes to have a selection. The map turns the form's
			// document, image and border choice into the driver's three settings. A null map is
			// logged and nothing is sent.
			CroppingMap map = CroppingMap.FromOurSettings(m_comboboxCroppingDocument.SelectedValue.ToString()
				, m_comboboxCroppingImage.SelectedValue.ToString()
				, m_comboboxCroppingBorder.SelectedValue.ToString());
			if (map == null)
			{
				Log.WriteMessage("Unable to determine proper cropping map");
				return;
			}

			// The three driver settings are always written together and in this order: cropping
			// mode, deskew, then add border.
			SetValue("imagecroppingmode", map.DriverImageCroppingMode);
			SetValue("imagedeskew", map.DriverImageDeskew);
			SetValue("addborder", map.DriverAddBorder);
		}

		// Consolidate all the cropping values and then send
		private void UpdateCroppingFromDriver()
		{
			// Flags to help map values
			bool blSizeCalculation = false;
			// blSizeCalculation becomes true if the driver's deskew list offers a "true" entry at
			// all, whatever value is currently selected. This flag gates several choices below.
			ArrayList arraylistImageDeskew = m_driverdroplistImageDeskew.DataSource as ArrayList;
			if (arraylistImageDeskew != null)
			{
				foreach (ValueItem valueitemdeskew in arraylistImageDeskew)
				{
					switch (valueitemdeskew.Value)
					{
						case "true":
							blSizeCalculation = true;
							break;
					}
				}
			}

			bool blDriverAddBorder = false;
			// Likewise, blDriverAddBorder records whether add border can be turned on, not whether
			// it is on.
			ArrayList arraylistAddBorder = m_driverdroplistAddBorder.DataSource as ArrayList;
			if (arraylistAddBorder != null)
			{
				foreach (ValueItem valueitemborder in arraylistAddBorder)
				{
					switch (valueitemborder.Value)
					{
						case "true":
							blDriverAddBorder = true;
							break;
					}
				}
			}

			// Get the options available
			ArrayList arraylistImageCroppingMode = m_driverdroplistImageCroppingMode.DataSource as ArrayList;
			// Without a cropping-mode list, all three cropping combo boxes are unbound and
			// disabled, and the method stops.
			if (arraylistImageCroppingMode == null)
			{
				Log.WriteMessage("No cropping options");
				m_comboboxCroppingDocument.DataSource = null;
				m_comboboxCroppingDocument.Enabled = false;
				m_comboboxCroppingImage.DataSource = null;
				m_comboboxCroppingImage.Enabled = false;
				m_comboboxCroppingBorder.DataSource = null;
				m_comboboxCroppingBorder.Enabled = false;
				return;
			}

			// Limit selections offered
			bool blMethodAutoImageCropping = false;
			bool blMethodAutoImageCroppingAggressive = false;
			bool blMethodManualSelection = false;
			bool blMethodPatchCode = false;
			bool blMethodAutoImageCroppingMultiple = false;
			bool blMethodScaleRelativeToCamera = false;
			bool blMethodAutoPhotoCropping = false;
			bool blMethodPhotoAutoFill = false;
			// Each offered driver cropping mode sets one flag. Duplicate entries are harmless, and
			// unknown values are logged and otherwise ignored.
			foreach (ValueItem valueitem in arraylistImageCroppingMode)
			{
				switch (valueitem.Value)
				{
                    case "aggressive":
						blMethodAutoImageCroppingAggressive = true;
						break;
                    case "automatic":
						blMethodAutoImageCropping = true;
						break;
                    case "fixed":
						blMethodManualSelection = true;
						break;
                    case "longpaper":
						blMethodPatchCode = true;
						break;
                    case "multipleaggressive":
						blMethodAutoImageCroppingMultiple = true;
						break;
                    case "relative":
						blMethodScaleRelativeToCamera = true;
						break;
                    case "photo":
						blMethodAutoPhotoCropping = true;
						break;
                    case "photoinroi":
						blMethodPhotoAutoFill = true;
						break;
                    
                    default:
						Log.WriteMessage("Unexpected cropping: " + valueitem.Value);
						break;
				}
			}

			// We want to display the following options:
			//  Automatic Image Cropping, Straighten, Add Border, Auto Image Cropping Single
			//  Automatic Image Cropping, Straighten
			//  Automatic Image Cropping, Image Selection, Add Border, Auto Image Cropping Single
			//  Automatic Image Cropping, Image Selection
			//  Image Selection, Add Border, Standard
			//  Image Selection
			//  Cropping Off, Add Border, Continuous
			//  Cropping Off
			string strCroppingModeDriver = m_driverdroplistImageCroppingMode.SelectedValue.ToString();
			// Deskew and add border fall back to "false" when the driver has no selection. The
			// cropping mode has no fallback, so it must have a selection.
			string strImageDeskewDriver;
			if (m_driverdroplistImageDeskew.SelectedValue != null)
				strImageDeskewDriver = m_driverdroplistImageDeskew.SelectedValue.ToString();
			else
				strImageDeskewDriver = "false";

			string strAddBorderDriver;
			if (m_driverdroplistAddBorder.SelectedValue != null)
				strAddBorderDriver = m_driverdroplistAddBorder.SelectedValue.ToString();
			else
				strAddBorderDriver = "false";

			// The driver's three values and their enabled states are mapped to the form's
			// document, image and border choice and their enabled flags. If no mapping fits, the
			// cropping combo boxes are disabled just as for an empty list.
			CroppingMap map = CroppingMap.FromDriverSettings(strCroppingModeDriver, strImageDeskewDriver, strAddBorderDriver, m_driverdroplistImageCroppingMode.Enabled, m_driverdroplistImageDeskew.Enabled, m_driverdroplistAddBorder.Enabled);
			if (map == null)
			{
				Log.WriteMessage("Unable to determine proper cropping map");
				m_comboboxCroppingDocument.DataSource = null;
				m_comboboxCroppingDocument.Enabled = false;
				m_comboboxCroppingImage.DataSource = null;
				m_comboboxCroppingImage.Enabled = false;
				m_comboboxCroppingBorder.DataSource = null;
				m_comboboxCroppingBorder.Enabled = false;
				return;
			}
			
			// Initialize with all
			ArrayList arraylistCroppingDocumentAvailable = new ArrayList(m_arraylistCroppingDocument);
			ArrayList arraylistCroppingImageAvailable = new ArrayList(m_arraylistCroppingImage);
			ArrayList arraylistCroppingBorderAvailable = new ArrayList(m_arraylistCroppingBorder);
			
			// Limit if add border unavailable
			if (!m_driverdroplistAddBorder.Enabled)
			{
				// Disable when the value for this is not defined to add border
				if (strAddBorderDriver == "false"
					&& map.OurDocument != "enum_croppingdocument_automaticstraighten")
					blDriverAddBorder = false;
			}

			// Limit camera options
			if (!blMethodAutoImageCropping || !blSizeCalculation)
			{
				// The auto-detect-and-straighten document entry is kept if automatic, aggressive
				// or relative cropping is offered together with deskew "true", and removed only
				// when none of these holds. For example, with aggressive and deskew "true" but no
				// automatic, the outer test passes, the inner test fails, and the entry stays.
				if (!blMethodAutoImageCroppingAggressive || !blSizeCalculation)
				{
					if (!blMethodScaleRelativeToCamera || !blSizeCalculation)
						arraylistCroppingDocumentAvailable.Remove(m_valueitemCroppingDocumentAutoDetectStraighten);
				}
			}
			// Each remaining document entry depends on one driver mode. The photograph entry
			// survives if either "photo" or "photoinroi" is offered.
			if (!blMethodAutoImageCropping)
				arraylistCroppingDocumentAvailable.Remove(m_valueitemCroppingDocumentAutoDetect);
			if (!blMethodManualSelection)
				arraylistCroppingDocumentAvailable.Remove(m_valueitemCroppingDocumentManuallySelect);
			if (!blMethodPatchCode)
				arraylistCroppingDocumentAvailable.Remove(m_valueitemCroppingDocumentContinuous);
			if (!blMethodAutoImageCroppingMultiple)
				arraylistCroppingDocumentAvailable.Remove(m_valueitemCroppingDocumentAutoDetectPhotos);
			if (!blMethodAutoPhotoCropping && !blMethodPhotoAutoFill)
				arraylistCroppingDocumentAvailable.Remove(m_valueitemCroppingDocumentPhotograph);
			// Continuous mode can only use Partial Document
			if (!blMethodPatchCode && !blMethodPhotoAutoFill)
			{
				// The partial-document image entry stays if longpaper or photoinroi is offered, or
				// relative cropping with deskew "true".
				if (!blMethodScaleRelativeToCamera || !blSizeCalculation)
					arraylistCroppingImageAvailable.Remove(m_valueitemCroppingImagePartialDocument);
			}
			// The entire-document image entry is dropped only when none of these five document
			// entries is still offered.
			if (!arraylistCroppingDocumentAvailable.Contains(m_valueitemCroppingDocumentAutoDetectStraighten)
				&& !arraylistCroppingDocumentAvailable.Contains(m_valueitemCroppingDocumentAutoDetect)
				&& !arraylistCroppingDocumentAvailable.Contains(m_valueitemCroppingDocumentManuallySelect)
				&& !arraylistCroppingDocumentAvailable.Contains(m_valueitemCroppingDocumentAutoDetectPhotos)
				&& !arraylistCroppingDocumentAvailable.Contains(m_valueitemCroppingDocumentPhotograph))
					arraylistCroppingImageAvailable.Remove(m_valueitemCroppingImageEntireDocument);

			// Limit border options
			if (!blDriverAddBorder)
				arraylistCroppingBorderAvailable.Remove(m_valueitemCroppingBorderAdd);
			// The remove-border entry needs aggressive cropping with deskew "true", and the mapped
			// document must be neither automatic nor manuallyselect. The add-border entry depends
			// only on blDriverAddBorder, which may have been cleared just above.
			if (!blMethodAutoImageCroppingAggressive || !blSizeCalculation
				|| map.OurDocument == "enum_croppingdocument_automatic"
				|| map.OurDocument == "enum_croppingdocument_manuallyselect")
					arraylistCroppingBorderAvailable.Remove(m_valueitemCroppingBorderRemove);

			// Rebind data
			m_comboboxCroppingDocument.DataSource = arraylistCroppingDocumentAvailable;
			// The filtered copies become the new data sources, and every list shows "Text" and
			// uses "Value".
			m_comboboxCroppingImage.DataSource = arraylistCroppingImageAvailable;
			m_comboboxCroppingBorder.DataSource = arraylistCroppingBorderAvailable;
			m_comboboxCroppingDocument.DisplayMember = "Text";
			m_comboboxCroppingImage.DisplayMember = "Text";
			m_comboboxCroppingBorder.DisplayMember = "Text";
			m_comboboxCroppingDocument.ValueMember = "Value";
			m_comboboxCroppingImage.ValueMember = "Value";
			m_comboboxCroppingBorder.ValueMember = "Value";

			// Tweak current value(s)
			m_comboboxCroppingDocument.SelectedValue = map.OurDocument;
			// The mapped values are selected after the rebind so that they are looked up in the
			// filtered lists.
			m_comboboxCroppingImage.SelectedValue = map.OurImage;
			m_comboboxCroppingBorder.SelectedValue = map.OurBorder;

			// Verify enabled
			m_comboboxCroppingDocument.Enabled = map.OurDocumentEnabled && m_driverdroplistImageCroppingMode.Enabled && m_comboboxCroppingDocument.Items.Count > 1;
			// A combo box with one choice or fewer is disabled, even when the map allows it. The
			// border box is gated by add border or aggressive cropping being offered, instead of
			// by the cropping-mode list being enabled.
			m_comboboxCroppingImage.Enabled = map.OurImageEnabled && m_driverdroplistImageCroppingMode.Enabled && m_comboboxCroppingImage.Items.Count > 1;
			m_comboboxCroppingBorder.Enabled = map.OurBorderEnabled && (blDriverAddBorder || blMethodAutoImageCroppingAggressive) && m_comboboxCroppingBorder.Items.Count > 1;
		}

		// Quick center the crop frame
		private void m_drivertoolstripbuttonPreviewWindowCenter_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// Subtract the window select window size from the max size
			double dDifference = Convert.ToDouble(m_drivernumericupdownFrameWidth.Value);
			// The offset is half the space left beside the frame. For example, Maximum 8.5 and
			// Value 6.5 give (8.5 - 6.5) / 2 = 1.0.
			dDifference = Convert.ToDouble(m_drivernumericupdownFrameWidth.Maximum) - dDifference;
			dDifference /= 2;

			// Adjust for divisible by value and round up
			long lValue = (long)System.Math.Round(dDifference / m_drivernumericupdownFrameOffsetX.DisplayFactor, System.MidpointRounding.AwayFromZero);
			// The value is converted to driver units and then lowered to a multiple of the
			// increment. For example, 1.1 with DisplayFactor 0.01 gives 110, and an increment of
			// 0.25 gives 25. Then 110 - 110 % 25 = 100 is sent.
			lValue -= lValue % (long)System.Math.Round(Convert.ToDouble(m_drivernumericupdownFrameOffsetX.Increment) / m_drivernumericupdownFrameOffsetX.DisplayFactor);
			SetValue(m_drivernumericupdownFrameOffsetX.SettingName, lValue.ToString());
		}

		// Show/hide ECDO controls as relevant
		private void UpdateEcdo()
		{
			// With ECDO on, the threshold and background controls are hidden. The configure button
			// is hidden first and shown again only when ECDO is treated as color, which also makes
			// the group box 110 high. ECDO alone shrinks it to 50, and with neither flag set the
			// height is left as it is.
			if (m_blEcdo)
			{
				m_driverlabelEcdoThreshold.Visible = false;
				m_drivernumericupdownEcdoThreshold.Visible = false;
				m_driverlabelEcdoBackground.Visible = false;
				m_drivernumericupdownEcdoBackground.Visible = false;
			}
			m_driverbuttonEcdoConfigure.Visible = false;

			if (m_blEcdoTreatAsColor)
			{
				// Expand to show configure button
				m_drivergroupboxColorDropout.Height = 110;
				m_driverbuttonEcdoConfigure.Visible = true;
			}
			else if (m_blEcdo)
			{
				// Shrink down
				m_drivergroupboxColorDropout.Height = 50;
			}
		}

		// Limit which controls to show based on which is selected
		private void UpdateBlankPage()
		{
			// Show only the needed options
			if (m_driverdroplistBlankImageMode.SelectedValue != null)
			{
				// The content button is disabled first and re-enabled only in content mode with a
				// preview image. A mode other than content or size leaves both panels' visibility
				// unchanged.
				m_driverbuttonBlankImageContent.Enabled = false;
				if (m_driverdroplistBlankImageMode.SelectedValue.ToString() == "content")
				{
					m_panelBlankImageContent.Visible = true;
					m_panelBlankImageCompSize.Visible = false;
					// Enable Preview same content as blank button
					m_driverbuttonBlankImageContent.Enabled = m_blGotPreviewImage;
				}
				else if (m_driverdroplistBlankImageMode.SelectedValue.ToString() == "size")
				{
					m_panelBlankImageContent.Visible = false;
					m_panelBlankImageCompSize.Visible = true;
				}

				// Show only the needed resolutions
				switch (m_comboboxFormat.SelectedValue.ToString())
				{
					// Exactly one compressed-size control is shown for the current format. A
					// format other than bw, gray or rgb leaves all three as they were. The format
					// combo must have a selection here.
					case "bw":
						m_drivernumericupdownBlankPageCompSizeBw.Visible = true;
						m_drivernumericupdownBlankPageCompSizeGray.Visible = false;
						m_drivernumericupdownBlankPageCompSizeRgb.Visible = false;
						break;
					case "gray":
						m_drivernumericupdownBlankPageCompSizeBw.Visible = false;
						m_drivernumericupdownBlankPageCompSizeGray.Visible = true;
						m_drivernumericupdownBlankPageCompSizeRgb.Visible = false;
						break;
					case "rgb":
						m_drivernumericupdownBlankPageCompSizeBw.Visible = false;
						m_drivernumericupdownBlankPageCompSizeGray.Visible = false;
						m_drivernumericupdownBlankPageCompSizeRgb.Visible = true;
						break;
				}
			}
		}

		// Set the correct control to its disable value if already on the minimum value
		private void UpdateBlankPageValue()
		{
			// Skip this until needed
			if (!m_blUpdateBlankPageValue)
				return;

			// Normal check for updating?
			if ((m_comboboxFormat.SelectedValue == null) || (m_driverdroplistBlankImageMode.SelectedValue == null))
				return;

			// One time check at startup
			m_blUpdateBlankPageValue = false;

			// Runs once after m_blUpdateBlankPageValue is set, and only when both format and blank
			// mode have a selection. For the current format it either sends the disable value,
			// when the mode is "none" and the control sits at its minimum, or sends the minimum,
			// when the mode is "size" and the driver holds the disable value. The per-format flag
			// records which of these was done last.
			long lValue;
			switch (m_comboboxFormat.SelectedValue.ToString())
			{
				case "bw":
					if ((m_driverdroplistBlankImageMode.SelectedValue.ToString() == "none"
						&& m_blSetBlankPageCompSizeBwValue)
						&& m_drivernumericupdownBlankPageCompSizeBw.Value == m_drivernumericupdownBlankPageCompSizeBw.Minimum)
					{
						// Values are divided by DisplayFactor to get driver units, and the cast to
						// long truncates. For example, Minimum 1 with DisplayFactor 0.1 gives 10.
						lValue = (long)(Convert.ToDouble(m_drivernumericupdownBlankPageCompSizeBw.DisableValueFromDriver) / m_drivernumericupdownBlankPageCompSizeBw.DisplayFactor);
						SetValue(m_drivernumericupdownBlankPageCompSizeBw.SettingName, lValue.ToString());
						m_blSetBlankPageCompSizeBwValue = false;
					}
					else if ((m_driverdroplistBlankImageMode.SelectedValue.ToString() == "size"
						&& m_drivernumericupdownBlankPageCompSizeBw.CurrentValueFromDriver == m_drivernumericupdownBlankPageCompSizeBw.DisableValueFromDriver))
					{
						// Leaving the disable value for size mode sends the minimum instead, so
						// the control starts from a usable value, and sets the flag so that a
						// later return to "none" can restore the disable value.
						lValue = (long)(Convert.ToDouble(m_drivernumericupdownBlankPageCompSizeBw.Minimum) / m_drivernumericupdownBlankPageCompSizeBw.DisplayFactor);
						SetValue(m_drivernumericupdownBlankPageCompSizeBw.SettingName, lValue.ToString());
						m_blSetBlankPageCompSizeBwValue = true;
					}
					break;
				case "gray":
					if ((m_driverdroplistBlankImageMode.SelectedValue.ToString() == "none"
						&& m_blSetBlankPageCompSizeGrayValue)
						&& m_drivernumericupdownBlankPageCompSizeGray.Value == m_drivernumericupdownBlankPageCompSizeGray.Minimum)
					{
						lValue = (long)(Convert.ToDouble(m_drivernumericupdownBlankPageCompSizeGray.DisableValueFromDriver) / m_drivernumericupdownBlankPageCompSizeGray.DisplayFactor);
						SetValue(m_drivernumericupdownBlankPageCompSizeGray.SettingName, lValue.ToString());
						m_blSetBlankPageCompSizeGrayValue = false;
					}
					else if ((m_driverdroplistBlankImageMode.SelectedValue.ToString() == "size"
						&& m_drivernumericupdownBlankPageCompSizeGray.CurrentValueFromDriver == m_drivernumericupdownBlankPageCompSizeGray.DisableValueFromDriver))
					{
						lValue = (long)(Convert.ToDouble(m_drivernumericupdownBlankPageCompSizeGray.Minimum) / m_drivernumericupdownBlankPageCompSizeGray.DisplayFactor);
						SetValue(m_drivernumericupdownBlankPageCompSizeGray.SettingName, lValue.ToString());
						m_blSetBlankPageCompSizeGrayValue = true;
					}
					break;
				case "rgb":
					if ((m_driverdroplistBlankImageMode.SelectedValue.ToString() == "none"
						&& m_blSetBlankPageCompSizeRgbValue)
						&& m_drivernumericupdownBlankPageCompSizeRgb.Value == m_drivernumericupdownBlankPageCompSizeRgb.Minimum)
					{
						lValue = (long)(Convert.ToDouble(m_drivernumericupdownBlankPageCompSizeRgb.DisableValueFromDriver) / m_drivernumericupdownBlankPageCompSizeRgb.DisplayFactor);
						SetValue(m_drivernumericupdownBlankPageCompSizeRgb.SettingName, lValue.ToString());
						m_blSetBlankPageCompSizeRgbValue = false;
					}
					else if ((m_driverdroplistBlankImageMode.SelectedValue.ToString() == "size"
						&& m_drivernumericupdownBlankPageCompSizeRgb.CurrentValueFromDriver == m_drivernumericupdownBlankPageCompSizeRgb.DisableValueFromDriver))
					{
						lValue = (long)(Convert.ToDouble(m_drivernumericupdownBlankPageCompSizeRgb.Minimum) / m_drivernumericupdownBlankPageCompSizeRgb.DisplayFactor);
						SetValue(m_drivernumericupdownBlankPageCompSizeRgb.SettingName, lValue.ToString());
						m_blSetBlankPageCompSizeRgbValue = true;
					}
					break;
			}
		}
		#endregion
		#region Panel handling

		// Open the advanced settings
		private void m_driverbuttonAdvanced_Click(object a_objectSender, EventArgs a_eventargs)
		{
			// The panel is shown before the stage is set.
			ShowPanel(Panel.Advanced);
			SetStage(Stage.Advanced);
		}

		#endregion
		#region Camera and sides to config handling
		
		// Flip the current camera
		private string GetCameraOtherSide(String a_strCamera)
		{
			// Default to the same
			string strReturn = a_strCamera;
			
			// Swaps front and rear but keeps the format. Any other string is returned unchanged.
			switch (a_strCamera)
			{
				case "bitonalfront":
					strReturn = "bitonalrear";
					break;
				case "bitonalrear":
					strReturn = "bitonalfront";
					break;
				case "colorfront":
					strReturn = "colorrear";
					break;
				case "colorrear":
					strReturn = "colorfront";
					break;
			}

			return strReturn;
		}

		// Change to the other format
		private string GetCameraOtherFormat(String a_strCamera)
		{
			// Default to the same
			string strReturn = a_strCamera;

			// Swaps bitonal and color but keeps the side. Any other string is returned unchanged.
			switch (a_strCamera)
			{
				case "bitonalfront":
					strReturn = "colorfront";
					break;
				case "bitonalrear":
					strReturn = "colorrear";
					break;
				case "colorfront":
					strReturn = "bitonalfront";
					break;
				case "colorrear":
					strReturn = "bitonalrear";
					break;
			}

			return strReturn;
		}

		// Plugin doesn't support this well, handle here
		private void m_comboboxFormat_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// Empty list check
			if (SkipSendToDriver)
				return;

			// Set flag to skip sending updates until all conditions are estabished
			m_blSkipUpdateImages = true;
			// Image updates are held back so that the several camera and grayscale writes below go
			// out as one batch when UpdateResume runs.
			UpdateSuspend();

			// Evaluate change
			string strNew = m_comboboxFormat.SelectedValue.ToString();
			string strToSend;

			// The side of the current camera is kept and only the format changes. For example,
			// current "colorrear" with new "bw" gives "bitonalrear". An unknown camera or pixel
			// type is logged and keeps the current camera.
			switch (strNew)
			{
				case "bw":
					switch (m_strCurrentSelectedCamera)
					{
						case "bitonalfront":
						case "colorfront":
							strToSend = "bitonalfront";
							break;
						case "bitonalrear":
						case "colorrear":
							strToSend = "bitonalrear";
							break;
						default:
							Log.WriteMessage("Unexpected current camera: " + m_strCurrentSelectedCamera);
							strToSend = m_strCurrentSelectedCamera;
							break;
					}					
					break;
				case "gray":
				case "rgb":
					switch (m_strCurrentSelectedCamera)
					{
						case "bitonalfront":
						case "colorfront":
							strToSend = "colorfront";
							break;
						case "bitonalrear":
						case "colorrear":
							strToSend = "colorrear";
							break;
						default:
							Log.WriteMessage("Unexpected current camera: " + m_strCurrentSelectedCamera);
							strToSend = m_strCurrentSelectedCamera;
							break;
					}
					break;
				default:
					// Unexpected value
					Log.WriteMessage("Unexpected pixeltype: " + strNew);
					strToSend = m_strCurrentSelectedCamera;
					break;
			}

			// If this is different than the current one, we need to check for gray and need to toggle
			if (strToSend != m_strCurrentSelectedCamera)
			{
				// Set and check windowing state
				SetValue("camera", strToSend);
				// windowenabled is written as "true" while the new camera is selected and as
				// "false" while the old one is selected. The sequence ends with the new camera
				// selected, so the grayscale write that follows goes out after the new camera is
				// set.
				SetValue("windowenabled", "true");

				// Switch back
				SetValue("camera", m_strCurrentSelectedCamera);
				SetValue("windowenabled", "false");

				// Set to correct one again
				SetValue("camera", strToSend);
			}

			// We've got correct camera, now set appropriate grayscale
			switch (strNew)
			{
				// bw sends no grayscale setting, rgb sends "false" and gray sends "true". Other
				// values send nothing.
				case "bw":
					break;
				case "rgb":
					SetValue("grayscale", "false");
					break;
				case "gray":
					SetValue("grayscale", "true");
					break;
			}

			// Send update now
			m_lTaskUpdateImages = UpdateResume();
		}

		// Sides to configure changed.
		private void m_comboboxSideToConfigure_SelectedValueChanged(object a_objectSender, EventArgs a_eventargs)
		{
			// Only the three generic side entries let the user pick a format. Entries that already
			// name a format, such as images_frontcolor, disable the format combo. This runs before
			// the skip check, so the enabled state is updated even when nothing is sent.
			if (m_comboboxSideToConfigure.SelectedValue != null)
			{
				switch (m_comboboxSideToConfigure.SelectedValue.ToString())
				{
					case "images_both":
					case "images_front":
					case "images_back":
						m_comboboxFormat.Enabled = true;
						break;
					default:
						m_comboboxFormat.Enabled = false;
						break;
				}
			}

			// m_blForceUpdate lets this handler send even while SkipSendToDriver is set.
			if (SkipSendToDriver && !m_blForceUpdate)
				return;

			if (m_comboboxSideToConfigure.SelectedValue == null)
				return;

			// Suspend updates so that we don't send data too frequently
			m_blSkipUpdateImages = true;

			// Determine effective camera
			String strEffectiveCamera = CameraFromSideToConfigure();
			// An empty or null effective camera sends nothing. Otherwise the SetValue result is
			// kept as the pending image update task.
			if (!String.IsNullOrEmpty(strEffectiveCamera))
				m_lTaskUpdateImages = SetValue("camera", strEffectiveCamera);
		}
		#endregion
	}
}
