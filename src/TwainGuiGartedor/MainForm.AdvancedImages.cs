/*
 * Drives the Advanced panel's image settings. It builds the "images per side" choices and label
 * items once, then keeps that combo box, the image-config group boxes, the advanced content tab
 * and the front/back Add and Modify menus in step with the driver's stream state. Reading runs
 * through UpdateImages, which works out the combo choice from the enabled windows, the AutoColor
 * flags and the toggle-patch mode, then refreshes the groups. Writing runs the other way through
 * m_comboboxImages_SelectedIndexChanged, which turns a user choice into a batch of SetValue calls
 * between UpdateSuspend and UpdateResume. Many SetValue calls come in pairs: a "camera" value
 * selects the stream that the next setting applies to, so their order matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.TwainGuiGartedor.Properties;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    public partial class MainForm : Velneto.LorsaTix.UI.DriverForms.DriverFormMain
    {
        /// <summary>
        /// Focus changes on the log list box are handled here but do nothing.
        /// </summary>
        private void m_listboxEolLog_GotFocus(object sender, EventArgs e)
        {
        }

        private void m_listboxEolLog_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One-time setup of the images-per-side data and the tree icons. It must run before
        /// UpdateImagesPerSideOptions, which copies m_arraylistImagesPerSide and removes entries by
        /// the references stored here.
        /// </summary>
        private void MainFormPanelAdvanced()
        {
            //Need to force something for the "AdvanceForm_Layout" to kick off.
            IntPtr ptrAdvanceForm1 = m_tabcontrolAdvanced.Handle;

            m_groupboxHiddenAdvanced.Visible = false;

            //Add needed labels. Can't use the resources object since it is method level and these need to
            //  stay around for a while. Set member variable for them when needed.

            RegisteredLabels.Add("imagestoconfig");
            RegisteredLabels.Add("images_create");
            RegisteredLabels.Add("images_createorder");
            RegisteredLabels.Add("images_createorderbothmatch");
            RegisteredLabels.Add("images_createtoggle");
            RegisteredLabels.Add("images_both");
            RegisteredLabels.Add("images_front");
            RegisteredLabels.Add("images_back");

            // The master list holds all six modes in a fixed order and is never filtered itself,
            // so the combo can be rebuilt from it whenever the support flags change.
            m_arraylistImagesPerSide = new ArrayList();

            // Each mode is a ValueItem whose Value is both its registered label key and the string
            // that the switch statements in this file compare against, so renaming one means
            // changing every such case. Keeping the object in a field lets it be removed by
            // reference later.
            ValueItem valueitem = new ValueItem();
            valueitem.ID = "images";
            valueitem.Value = "enum_images_one";
            RegisteredLabels.Add(valueitem.Value);
            m_arraylistImagesPerSide.Add(valueitem);
            m_valueitemImagesOne = valueitem; // holds imges_one

            valueitem = new ValueItem();
            valueitem.ID = "images";
            valueitem.Value = "enum_images_oneautocolor";
            RegisteredLabels.Add(valueitem.Value);
            m_arraylistImagesPerSide.Add(valueitem);
            m_valueitemImagesOneAutoColor = valueitem; // holds images_oneautocolor

            valueitem = new ValueItem();
            valueitem.ID = "images";
            valueitem.Value = "enum_images_onetogglepatch";
            RegisteredLabels.Add(valueitem.Value);
            m_arraylistImagesPerSide.Add(valueitem);
            m_valueitemImagesOneTogglePatch = valueitem; // holds imges_onetogglepatch

            valueitem = new ValueItem();
            valueitem.ID = "images";
            valueitem.Value = "enum_images_multiple";
            RegisteredLabels.Add(valueitem.Value);
            m_arraylistImagesPerSide.Add(valueitem);
            m_valueitemImagesMultiple = valueitem; // holds imges_multiple

            valueitem = new ValueItem();
            valueitem.ID = "images";
            valueitem.Value = "enum_images_multipleautocolor";
            RegisteredLabels.Add(valueitem.Value);
            m_arraylistImagesPerSide.Add(valueitem);
            m_valueitemImagesMultipleAutoColor = valueitem; // holds images_multipleautocolor

            valueitem = new ValueItem();
            valueitem.ID = "images";
            valueitem.Value = "enum_images_multipletogglepatch";
            RegisteredLabels.Add(valueitem.Value);
            m_arraylistImagesPerSide.Add(valueitem);
            m_valueitemImagesMultipleTogglePatch = valueitem; // holds imges_multipletogglepatch

            // These lists start empty here. EnableOtherStreams, UpdateImagesPerSide and
            // UpdateImagesToConfigureAddModifyOptions read them, so while they are empty no
            // enabled windows and no pixel types are found.
            m_arraylistWindowEnabled = new ArrayList();
            m_arraylistGrayScale = new ArrayList();
            m_arraylistPixelType = new ArrayList();

            // Label items for both sides, for each side alone, and for each side with each pixel
            // format; only their IDs are set at this point.
            m_labelitemImagesBoth = new LabelItem();
            m_labelitemImagesBoth.ID = "images_both";

            m_labelitemImagesFront = new LabelItem();
            m_labelitemImagesFront.ID = "images_front";

            m_labelitemImagesBack = new LabelItem();
            m_labelitemImagesBack.ID = "images_back";

            m_labelitemImagesBothColor = new LabelItem();
            m_labelitemImagesBothColor.ID = "images_bothcolor";

            m_labelitemImagesBothGray = new LabelItem();
            m_labelitemImagesBothGray.ID = "images_bothgrayscale";

            m_labelitemImagesBothBitonal = new LabelItem();
            m_labelitemImagesBothBitonal.ID = "images_bothbitonal";

            m_labelitemImagesFrontColor = new LabelItem();
            m_labelitemImagesFrontColor.ID = "images_frontcolor";

            m_labelitemImagesFrontGray = new LabelItem();
            m_labelitemImagesFrontGray.ID = "images_frontgrayscale";

            m_labelitemImagesFrontBitonal = new LabelItem();
            m_labelitemImagesFrontBitonal.ID = "images_frontbitonal";

            m_labelitemImagesBackColor = new LabelItem();
            m_labelitemImagesBackColor.ID = "images_backcolor";

            m_labelitemImagesBackGray = new LabelItem();
            m_labelitemImagesBackGray.ID = "images_backgrayscale";

            m_labelitemImagesBackBitonal = new LabelItem();
            m_labelitemImagesBackBitonal.ID = "images_backbitonal";

            // The binding shows each item's Text and returns its Value string as SelectedValue,
            // which is what the switches in this file read.
            m_comboboxImagesPerSide.DataSource = m_arraylistImagesPerSide;
            m_comboboxImagesPerSide.DisplayMember = "Text";
            m_comboboxImagesPerSide.ValueMember = "Value";

            // Aurora 58 - Set up tree node images
            m_treeviewImageFront.ImageList = new ImageList();
            // Both trees get the same 32x32 icons in the order Color, Grayscale, Bitonal. A node's
            // ImageIndex points into this list, and UpdateImagesToConfigureAddModifyOptions casts
            // that index to ImageFormat, so this order and that enum must stay in step.
            m_treeviewImageFront.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_treeviewImageFront.ImageList.ImageSize = new Size(32, 32);
            m_treeviewImageFront.ImageList.Images.Add(Resources.Color);
            m_treeviewImageFront.ImageList.Images.Add(Resources.Grayscale);
            m_treeviewImageFront.ImageList.Images.Add(Resources.Bitonal);
            m_treeviewImageBack.ImageList = new ImageList();
            m_treeviewImageBack.ImageList.ColorDepth = ColorDepth.Depth32Bit;
            m_treeviewImageBack.ImageList.ImageSize = new Size(32, 32);
            m_treeviewImageBack.ImageList.Images.Add(Resources.Color);
            m_treeviewImageBack.ImageList.Images.Add(Resources.Grayscale);
            m_treeviewImageBack.ImageList.Images.Add(Resources.Bitonal);
        }

        /// <summary>
        /// Enables the sides-different checkbox only for two-sided documents. With no selection, or
        /// with any other document value, the checkbox is left as it was.
        /// </summary>
        private void UpdateSidesDifferentAccess()
        {
            if (m_driverdroplistInputDocument.SelectedValue == null)
            {
                return;
            }

            // Only allow to change if the document section allows it (dual sided)
            switch (m_driverdroplistInputDocument.SelectedValue.ToString())
            {
                case "twosided":
                    m_drivercheckboxSidesDifferent.Enabled = true;
                    break;

                case "onesidedfront":
                case "onesidedrear":
                    m_drivercheckboxSidesDifferent.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Layout pass in three steps, each able to override the one before. The sides-different
        /// checkbox sets group visibility, the document type sets the titles and may hide the back
        /// group, and the images-per-side choice may hide both groups, swap the advanced content
        /// tab in or out, and set the note text.
        /// </summary>
        private void UpdateImagesToConfigureGroups()
        {
            if (m_driverdroplistInputDocument.SelectedValue == null)
            {
                return;
            }

            // Update Front/Back visiblity based on document type and sides different
            if (m_drivercheckboxSidesDifferent.Checked)
            {
                m_groupboxImageConfigFront.Visible = true;
                m_groupboxImageConfigBack.Visible = true;
            }
            else
            {
                // When the sides match, only the front group is shown and it stands for both
                // sides.
                m_groupboxImageConfigFront.Visible = true;
                m_groupboxImageConfigBack.Visible = false;
            }

            switch (m_driverdroplistInputDocument.SelectedValue.ToString())
            {
                // For a two-sided document without different sides, the front group gets the plain
                // title. The back group's title is left as it is because that group is hidden.
                case "twosided":
                    if (m_drivercheckboxSidesDifferent.Checked)
                    {
                        m_groupboxImageConfigFront.Text = m_strAdvancedImageConfig + ": " + m_strImageFront;
                        m_groupboxImageConfigBack.Text = m_strAdvancedImageConfig + ": " + m_strImageBack;
                    }
                    else
                    {
                        m_groupboxImageConfigFront.Text = m_strAdvancedImageConfig;
                    }
                    break;

                case "onesidedfront":
                    m_groupboxImageConfigFront.Text = m_strAdvancedImageConfig + ": " + m_strImageFront;
                    m_groupboxImageConfigBack.Visible = false;
                    break;

                // A rear-only document still uses the front group box, titled with the back label.
                case "onesidedrear":
                    m_groupboxImageConfigFront.Text = m_strAdvancedImageConfig + ": " + m_strImageBack;
                    m_groupboxImageConfigBack.Visible = false;
                    break;
            }

            // Update visibility for the Advanced Settings tab and the Image Config notices
            //  based on Images per side dropdown
            switch (m_comboboxImagesPerSide.SelectedValue.ToString())
            {
                // A single plain image needs no per-stream configuration, so both groups and the
                // note are hidden and the content tab is removed.
                case "enum_images_one":
                    m_tabcontrolAdvanced.TabPages.Remove(m_drivertabpageAdvancedContent);
                    m_groupboxImageConfigFront.Visible = false;
                    m_groupboxImageConfigBack.Visible = false;
                    m_labelImageConfigNote.Visible = false;
                    m_drivercheckboxToggleBothSides.Visible = false;
                    break;

                case "enum_images_oneautocolor":
                    // The tab is added back, and its content refreshed, only when it is missing,
                    // so repeated calls do not stack pages; UpdateACDImageSide runs every time.
                    // These cases leave group visibility as the earlier steps set it.
                    if (m_tabcontrolAdvanced.TabPages.Contains(m_drivertabpageAdvancedContent) == false)
                    {
                        m_tabcontrolAdvanced.TabPages.Add(m_drivertabpageAdvancedContent);
                        UpdateAutoColorContent();
                    }
                    UpdateACDImageSide();
                    m_labelImageConfigNote.Text = m_strAdvancedImageNoteCreate;
                    m_labelImageConfigNote.Visible = true;
                    m_drivercheckboxToggleBothSides.Visible = false;
                    break;

                case "enum_images_onetogglepatch":
                    m_tabcontrolAdvanced.TabPages.Remove(m_drivertabpageAdvancedContent);
                    m_labelImageConfigNote.Text = m_strAdvancedImageNoteCreateToggle;
                    m_labelImageConfigNote.Visible = true;
                    // The toggle-both-sides checkbox is shown only when the document is two-sided.
                    m_drivercheckboxToggleBothSides.Visible = m_driverdroplistInputDocument.SelectedValue.ToString() == "twosided";
                    break;

                case "enum_images_multiple":
                    m_tabcontrolAdvanced.TabPages.Remove(m_drivertabpageAdvancedContent);
                    // With different sides, the both-match note is appended to the order note.
                    if (m_drivercheckboxSidesDifferent.Checked)
                    {
                        m_labelImageConfigNote.Text = m_strAdvancedImageNoteCreateOrder + " " + m_strAdvancedImageNoteCreateOrderBothMatch;
                    }
                    else
                    {
                        m_labelImageConfigNote.Text = m_strAdvancedImageNoteCreateOrder;
                    }
                    m_labelImageConfigNote.Visible = true;
                    m_drivercheckboxToggleBothSides.Visible = false;
                    break;

                case "enum_images_multipleautocolor":
                    if (m_tabcontrolAdvanced.TabPages.Contains(m_drivertabpageAdvancedContent) == false)
                    {
                        m_tabcontrolAdvanced.TabPages.Add(m_drivertabpageAdvancedContent);
                        UpdateAutoColorContent();
                    }
                    UpdateACDImageSide();
                    m_labelImageConfigNote.Text = m_strAdvancedImageNoteCreateOrder;
                    m_labelImageConfigNote.Visible = true;
                    m_drivercheckboxToggleBothSides.Visible = false;
                    break;

                case "enum_images_multipletogglepatch":
                    m_tabcontrolAdvanced.TabPages.Remove(m_drivertabpageAdvancedContent);
                    m_labelImageConfigNote.Text = m_strAdvancedImageNoteCreateOrder;
                    m_labelImageConfigNote.Visible = true;
                    m_drivercheckboxToggleBothSides.Visible = false;
                    break;
            }

        }

        /// <summary>
        /// Rebuilds the combo's choices from the support flags on a copy, so the master list keeps
        /// all six entries. ArrayList.Remove does nothing for an item that is already gone, so
        /// overlapping conditions do no harm. For example, with AutoColor supported but detect-only
        /// AutoColor not, oneautocolor stays and multipleautocolor goes; with toggle patch
        /// supported but no detect patch, onetogglepatch stays and multipletogglepatch goes.
        /// </summary>
        private void UpdateImagesPerSideOptions()
        {
            ArrayList arraylist = new ArrayList(m_arraylistImagesPerSide);

            if (m_blAutoColorSupported == false)
            {
                arraylist.Remove(m_valueitemImagesOneAutoColor);
                arraylist.Remove(m_valueitemImagesMultipleAutoColor);
            }

            if (m_blAutoColorDetectOnlySupported == false)
            {
                arraylist.Remove(m_valueitemImagesMultipleAutoColor);
            }

            if (m_blTogglePatchSupported == false)
            {
                arraylist.Remove(m_valueitemImagesOneTogglePatch);
                arraylist.Remove(m_valueitemImagesMultipleTogglePatch);
            }

            if (m_blHaveDetectPatch == false)
            {
                arraylist.Remove(m_valueitemImagesMultipleTogglePatch);
            }

            // Assigning a new DataSource rebinds the combo, so the display and value members are
            // set again.
            m_comboboxImagesPerSide.DataSource = arraylist;
            m_comboboxImagesPerSide.DisplayMember = "Text";
            m_comboboxImagesPerSide.ValueMember = "Value";
        }

        /// <summary>
        /// Turns the user's images-per-side choice into driver settings. While SkipSendToDriver is
        /// set, a selection change alters only the combo and nothing is sent.
        /// </summary>
        private void m_comboboxImages_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (SkipSendToDriver == true)
            {
                return;
            }

            // The SetValue calls below are batched between UpdateSuspend and UpdateResume, and the
            // result of UpdateResume is kept in m_lTaskUpdateImages.
            UpdateSuspend();

            //Since this needs to have all it's values in when it turns AutoColor back on,
            //  this update event will be called first.
            m_blSkipUpdateImages = true;

            // While m_blSkipUpdateImages is set, UpdateImages returns at once, so the combo is not
            // worked out again from half-applied stream state. This method does not clear the
            // flag.
            switch (m_comboboxImagesPerSide.SelectedValue.ToString())
            {
                // One Color Image
                case "enum_images_one":
                    // Each "camera" SetValue selects a stream and the "autocolorcontent" after it
                    // applies to that stream, so front and rear each get their own value; "none"
                    // turns AutoColor off on both.
                    if (m_blAutoColorSupported)
                    {
                        SetValue("camera", "colorfront");
                        SetValue("autocolorcontent", "none");
                        SetValue("camera", "colorrear");
                        SetValue("autocolorcontent", "none");
                    }
                    if (m_blTogglePatchSupported)
                    {
                        SetValue("patchtogglemode", "none");
                    }
                    // The single-image modes end with SetCameraOrder and SetPixelType. The
                    // multiple modes below call EnableOtherStreams and SetCameraOrder instead, and
                    // all but the detect-only toggle mode also call SetCurrentCamera.
                    SetCameraOrder();
                    SetPixelType();
                    break;
                // One Color Image AutoColor
                case "enum_images_oneautocolor":
                    // In the AutoColor modes the toggle mode is cleared before AutoColor is set to
                    // "low". The other modes turn AutoColor off first and then set the toggle
                    // mode.
                    if (m_blTogglePatchSupported)
                    {
                        SetValue("patchtogglemode", "none");
                    }
                    if (m_blAutoColorSupported)
                    {
                        SetValue("camera", "colorfront");
                        SetValue("autocolorcontent", "low");
                        SetValue("camera", "colorrear");
                        SetValue("autocolorcontent", "low");
                    }
                    SetCameraOrder();
                    SetPixelType();
                    break;
                // One Color Image ToggleMode
                case "enum_images_onetogglepatch":
                    if (m_blAutoColorSupported)
                    {
                        SetValue("camera", "colorfront");
                        SetValue("autocolorcontent", "none");
                        SetValue("camera", "colorrear");
                        SetValue("autocolorcontent", "none");
                    }
                    if (m_blTogglePatchSupported)
                    {
                        // Uses "bothsides" when the checkbox is checked; otherwise "frontside" if
                        // a front-side patch is known, else "sameside".
                        if (m_drivercheckboxToggleBothSides.Checked)
                        {
                            SetValue("patchtogglemode", "bothsides");
                        }
                        else
                        {
                            SetValue("patchtogglemode", m_blHaveFrontSidePatch ? "frontside" : "sameside" );
                        }
                    }
                    SetCameraOrder();
                    SetPixelType();
                    break;
                // Multiple Images
                case "enum_images_multiple":
                    if (m_blAutoColorSupported)
                    {
                        SetValue("camera", "colorfront");
                        SetValue("autocolorcontent", "none");
                        SetValue("camera", "colorrear");
                        SetValue("autocolorcontent", "none");
                    }
                    if (m_blTogglePatchSupported)
                    {
                        SetValue("patchtogglemode", "none");
                    }
                    // Makes sure that any side with one of its color or bitonal streams on gets
                    // the other one as well.
                    EnableOtherStreams();
                    SetCameraOrder();
                    SetCurrentCamera();
                    break;
                // Multiple Images Auto Color
                case "enum_images_multipleautocolor":
                    if (m_blTogglePatchSupported)
                    {
                        SetValue("patchtogglemode", "none");
                    }
                    if (m_blAutoColorSupported)
                    {
                        SetValue("camera", "colorfront");
                        SetValue("autocolorcontent", "low");
                        SetValue("camera", "colorrear");
                        SetValue("autocolorcontent", "low");
                    }
                    EnableOtherStreams();
                    SetCameraOrder();
                    SetCurrentCamera();
                    break;
                case "enum_images_multipletogglepatch":
                    if (m_blAutoColorSupported)
                    {
                        SetValue("camera", "colorfront");
                        SetValue("autocolorcontent", "none");
                        SetValue("camera", "colorrear");
                        SetValue("autocolorcontent", "none");
                    }
                    if (m_blTogglePatchSupported)
                    {
                        // UpdateImagesPerSide maps "detectonly" back to this same combo entry.
                        SetValue("patchtogglemode", "detectonly");
                    }
                    EnableOtherStreams();
                    SetCameraOrder();
                    break;
            }

            m_lTaskUpdateImages = UpdateResume();
        }

        /// <summary>
        /// Pairs the color and bitonal windows per side: when exactly one of a side's two windows
        /// is enabled, the other is enabled too, and a side with neither or both is left alone. For
        /// example, front color "true" with front bitonal off gives
        /// SetValue("camera","bitonalfront") and then SetValue("windowenabled","true"). Grayscale
        /// windows are not checked.
        /// </summary>
        private void EnableOtherStreams()
        {
            bool blFrontColor = false;
            bool blRearColor = false;
            bool blFrontBitonal = false;
            bool blRearBitonal = false;
            //Check what streams are currently on
            foreach (ValueItem valueitem in m_arraylistWindowEnabled)
            {
                if (valueitem.Value == "true")
                {
                    if (valueitem.Camera == "front" && valueitem.Window == "color")
                    {
                        blFrontColor = true;
                    }
                    else if (valueitem.Camera == "front" && valueitem.Window == "bitonal")
                    {
                        blFrontBitonal = true;
                    }
                    else if (valueitem.Camera == "rear" && valueitem.Window == "color")
                    {
                        blRearColor = true;
                    }

                    // This test is a separate if rather than an else-if, but its condition cannot
                    // match an item that the branches above matched, so the result is the same.
                    if (valueitem.Camera == "rear" && valueitem.Window == "bitonal")
                    {
                        blRearBitonal = true;
                    }
                }
            }

            //Turn on any not on stream if we have a stream on its side.
            if ((!blFrontBitonal) && blFrontColor)
            {
                SetValue("camera", "bitonalfront");
                SetValue("windowenabled", "true");
            }

            if ((blFrontBitonal && !blFrontColor))
            {
                SetValue("camera", "colorfront");
                SetValue("windowenabled", "true");
            }

            if ((!blRearBitonal) && blRearColor)
            {
                SetValue("camera", "bitonalrear");
                SetValue("windowenabled", "true");
            }

            if ((blRearBitonal && !blRearColor))
            {
                SetValue("camera", "colorrear");
                SetValue("windowenabled", "true");
            }
            // The camera selections above change the current stream, so the camera the user had
            // selected is restored last.
            SetValue("camera", m_strCurrentSelectedCamera);
        }

        /// <summary>
        /// Refreshes the images section from driver state. UpdateImagesPerSide must run before
        /// UpdateImagesToConfigureGroups, which reads the combo value it has just set.
        /// </summary>
        private void UpdateImages()
        {
            if (m_blSkipUpdateImages)
            {
                return;
            }

            UpdateImagesPerSide();
            UpdateImagesToConfigureTreeViews();
            UpdateImagesToConfigureGroups();
            UpdateSideToConfigure();
        }

        /// <summary>
        /// Works out the images-per-side mode from driver state. Enabled windows are counted
        /// separately for front and rear, color and bitonal only. AutoColor counts for a side only
        /// when its ACD flag is set and that side has a window on. A toggle-patch mode takes
        /// precedence over both.
        /// </summary>
        private void UpdateImagesPerSide()
        {
            //Update ImagesPerSide Combox
            int iWindowsOn = 0;
            int iWindowsOn2 = 0;
            bool blAutoColorOn = false;
            bool blAutoColorOn2 = false;
            string strTogglePatchMode = null;

            foreach (ValueItem valueItem in m_arraylistWindowEnabled)
            {
                if (valueItem.Value == "true")
                {
                    if (valueItem.Camera == "front" && valueItem.Window == "color")
                    {
                        iWindowsOn++;
                    }
                    else if (valueItem.Camera == "front" && valueItem.Window == "bitonal")
                    {
                        iWindowsOn++;
                    }
                    else if (valueItem.Camera == "rear" && valueItem.Window == "color")
                    {
                        iWindowsOn2++;
                    }

                    if (valueItem.Camera == "rear" && valueItem.Window == "bitonal")
                    {
                        iWindowsOn2++;
                    }
                }
            }

            blAutoColorOn = m_blACDFront && iWindowsOn != 0;
            blAutoColorOn2 = m_blACDRear && iWindowsOn2 != 0;

            // A missing toggle-patch selection is read as "none", which falls through to the
            // default branch.
            if (m_driverdroplistTogglePatch.SelectedValue == null)
            {
                strTogglePatchMode = "none";
            }
            else
            {
                strTogglePatchMode = m_driverdroplistTogglePatch.SelectedValue.ToString();
            }
            switch (strTogglePatchMode)
            {
                case "detectonly":
                    m_comboboxImagesPerSide.SelectedValue = "enum_images_multipletogglepatch";
                    break;
                case "bothsides":
                case "frontside":
                case "sameside":
                    m_comboboxImagesPerSide.SelectedValue = "enum_images_onetogglepatch";
                    break;
                default:
                    // Examples: ACD front with front color and bitonal both on counts 2 and gives
                    // multipleautocolor; ACD front with only color gives oneautocolor; no ACD with
                    // rear color and bitonal on gives multiple; one window per side gives one.
                    if (blAutoColorOn || blAutoColorOn2)
                    {
                        // Aurora 19, 22 - if AutoColor, then window with 2 is for other camera
                        if ((blAutoColorOn && (iWindowsOn >= 2))
                            || (blAutoColorOn2 && (iWindowsOn2 >= 2)))
                        {
                            m_comboboxImagesPerSide.SelectedValue = "enum_images_multipleautocolor";
                        }
                        else
                        {
                            m_comboboxImagesPerSide.SelectedValue = "enum_images_oneautocolor";
                        }
                    }
                    else if (iWindowsOn >= 2 || iWindowsOn2 >= 2)
                    {
                        m_comboboxImagesPerSide.SelectedValue = "enum_images_multiple";
                    }
                    else
                    {
                        m_comboboxImagesPerSide.SelectedValue = "enum_images_one";
                    }
                    break;
            }
            // The checkbox is checked only for "bothsides"; "frontside" and "sameside" leave it
            // unchecked.
            m_drivercheckboxToggleBothSides.Checked = (strTogglePatchMode == "bothsides");
        }

        /// <summary>
        /// Adds entries to a side's Add and Modify menus based on the pixel-type nodes its tree
        /// already shows. The side is "front" or "rear"; any other value is logged and nothing
        /// changes. This method only adds entries.
        /// </summary>
        private void UpdateImagesToConfigureAddModifyOptions(string a_strSide)
        {
            ValueItem valueitemBitonal = null;
            ValueItem valueitemGrayscale = null;
            ValueItem valueitemColor = null;

            TreeView treeView;
            ToolStripDropDownButton dropDownAdd;
            ToolStripDropDownButton dropDownModify;
            switch (a_strSide)
            {
                case "front":
                    treeView = m_treeviewImageFront;
                    dropDownAdd = m_drivertoolstripdropdownbuttonAddFront;
                    dropDownModify = m_drivertoolstripdropdownbuttonModifyFront;
                    break;
                case "rear":
                    treeView = m_treeviewImageBack;
                    dropDownAdd = m_drivertoolstripdropdownbuttonAddBack;
                    dropDownModify = m_drivertoolstripdropdownbuttonModifyBack;
                    break;
                default:
                    Log.WriteMessage("Unexpected side: " + a_strSide);
                    return;
            }

            // Picks the bw, gray and rgb items out of the pixel types. A type that is not in the
            // list stays null and is still passed to ToolStripAddNode below.
            foreach (ValueItem valueitem in m_arraylistPixelType)
            {
                switch (valueitem.Value)
                {
                    case "bw":
                        valueitemBitonal = valueitem;
                        break;
                    case "gray":
                        valueitemGrayscale = valueitem;
                        break;
                    case "rgb":
                        valueitemColor = valueitem;
                        break;
                }
            }

            // An empty tree gets no entries. Otherwise Modify offers color and grayscale wherever
            // each is missing, Add offers color and grayscale only when the side has neither, and
            // a missing bitonal goes to both menus. For example, a tree holding only a color node
            // adds grayscale and bitonal to Modify and only bitonal to Add.
            if (treeView.Nodes.Count > 0)
            {
                bool blHaveBitonal = false;
                bool blHaveGrayscale = false;
                bool blHaveColor = false;
                //Find out which streams we have
                for (int i = 0; i < treeView.Nodes.Count; i++)
                {
                    // Each node's ImageIndex is read as an ImageFormat, which relies on the icon
                    // order set in MainFormPanelAdvanced.
                    switch ((ImageFormat)treeView.Nodes[i].ImageIndex)
                    {
                        case ImageFormat.Bitonal:
                            blHaveBitonal = true;
                            break;
                        case ImageFormat.Color:
                            blHaveColor = true;
                            break;
                        case ImageFormat.GrayScale:
                            blHaveGrayscale = true;
                            break;
                    }
                }
                //Turn on modify color option if we don't have color
                if (blHaveColor == false)
                {
                    ToolStripAddNode(dropDownModify, valueitemColor);
                }

                //Turn on modify grayscale option if we don't have grayscale
                if (blHaveGrayscale == false)
                {
                    ToolStripAddNode(dropDownModify, valueitemGrayscale);
                }

                //Turn on both add color and add grayscale
                if ((blHaveColor == false) && (blHaveGrayscale == false))
                {
                    ToolStripAddNode(dropDownAdd, valueitemColor);
                    ToolStripAddNode(dropDownAdd, valueitemGrayscale);
                }

                //Turn on Bitonal Add/Modify
                if (blHaveBitonal == false)
                {
                    ToolStripAddNode(dropDownAdd, valueitemBitonal);
                    ToolStripAddNode(dropDownModify, valueitemBitonal);
                }
            }
        }

    }
}
