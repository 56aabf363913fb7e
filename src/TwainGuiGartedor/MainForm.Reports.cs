/*
 * Turns driver reports into form state by overriding the base driver-form hooks for previous
 * values, undefined settings, windows, images, inquiry data and ECDO color lists. Most of these
 * handlers call the base implementation and then either change controls directly or set m_bl flags
 * and fields that other methods of the form read later; for example, ReportInquiry stores
 * m_blCriticalError, and ShowForm reads it when choosing the first panel. ReportPreviousValues
 * matches an "unknown" profile selection to the profile the driver actually loaded and fills the
 * empty fields of m_profilesettingsUnknown from that profile's stored settings. ShowForm sets up
 * buttons, panels and tabs for the current UIMode, and Dispose releases the subforms the form
 * owns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	public partial class MainForm : DriverFormMain
	{
        //------------------------------------------------------------------------------------
        protected override void ReportPreviousValues(ReportValuesArgs a_reportvaluesargs)
        {
            // The argument is validated first. The failure is logged and then raised as an
            // ArgumentNullException with no parameter name.
            if (a_reportvaluesargs == null)
            {
                Log.WriteMessage("Null argument: a_reportvaluesargs");
                throw new ArgumentNullException();
            }

            // A call from a non-UI thread is only logged and then dropped. Nothing is marshaled to
            // the UI thread, so values reported off-thread never reach the controls.
            if (InvokeRequired)
            {
                Log.WriteMessage("Updating UI (" + Name + ") from non-UI thread (" + 
                                                 Thread.CurrentThread.Name + ")");
                return;
            }

            // This check comes after the thread test. A null ValueItems list on a non-UI thread
            // therefore returns silently instead of throwing.
            if (a_reportvaluesargs.ValueItems == null)
            {
                Log.WriteMessage("a_reportvaluesargs.ValueItems is null");
                throw new ArgumentException();
            }

            // The base handling runs before the profile reconciliation below. That reconciliation
            // then reads m_driverdroplistProfiles.SelectedValue and the profile tree.
            base.ReportPreviousValues(a_reportvaluesargs);

            // Handle special problem for profile selection.
            // Need to check actual profile, that is reported in control
            // change event. Overridden SetValue in XmlTaskInterfaceForm
            // always returns true for that event and ignores actual
            // value. Sometimes driver is busy and hasn't actually loaded
            // the profile yet by the time SelectedIndexChanged event
            // gets called. This way we make sure the profile is really
            // loaded before performing a change.
            foreach (ValueItem valueitem in a_reportvaluesargs.ValueItems)
            {
                // Only the "profile" item gets extra handling here; every other ID falls through
                // the switch untouched.
                switch (valueitem.ID)
                {
                case "profile":
                    // Reconciliation runs only when the driver reports a concrete profile while
                    // the drop list still shows "unknown". For example, a reported "p3" with the
                    // list on "unknown" proceeds. A reported "unknown", an empty selection, or a
                    // list already showing a real profile leaves everything as it is.
                    if (valueitem.Value == "unknown" || 
                        m_driverdroplistProfiles.SelectedValue == null ||
                        m_driverdroplistProfiles.SelectedValue.ToString() != "unknown")
                        break;

                    // This is a linear search over the loaded profiles by Value, with no break
                    // after a match. If several profiles share a Value, each runs the block below,
                    // and the last one ends up in m_profileLastKnown.
                    foreach (Profile profile in m_arraylistProfiles)
                    {
                        // From here on, m_profileLastKnown is the profile the driver reports as
                        // actually loaded.
                        if (profile.Value == valueitem.Value)
                        {
                            m_profileLastKnown = profile;

                            // The position of the profile's Id in m_profileorder.Profiles is used
                            // both as the tree node index and as the index into
                            // m_arraylistProfileSettings. A result of -1 (the Id is not in the
                            // order list) skips the tree update.
                            int iIndex = m_profileorder.Profiles.IndexOf(m_profileLastKnown.Id);
                            if (iIndex != -1)
                            {
                                // Italic font plus a "*" prefix and m_strModifiedText mark the
                                // node as changed but unsaved. ReportEcdoCustomNew uses the same
                                // marker for new colors.
                                m_treeviewProfiles.Nodes[iIndex].NodeFont = m_fontItalic;
                                m_treeviewProfiles.SelectedNode = m_treeviewProfiles.Nodes[iIndex];
                                m_treeviewProfiles.SelectedNode.Text = "*" + m_profileLastKnown.Text + 
                                                                       " " + m_strModifiedText;
                            }

                            // Save is offered only for profiles that are not read-only.
                            m_driverbuttonSave.Enabled = !m_profileLastKnown.ReadOnly;

                            // Update unknown settings.

                            iIndex = m_profileorder.Profiles.IndexOf(m_profileLastKnown.Id);
                            // Each block below copies a setting from the matched profile only
                            // while the unknown profile's field still holds its empty value (0 or
                            // null). Values already filled in for the unknown profile are kept.
                            if (iIndex != -1)
                            {
                                // The settings entry is taken at the same index as the order list,
                                // and the "as" cast yields null if the entry is not a
                                // ProfileSettings.
                                ProfileSettings profilesettings = m_arraylistProfileSettings[iIndex] as ProfileSettings;

                                // An AdfTimeout of 0 means the unknown profile has no timeout yet.
                                if (m_profilesettingsUnknown.AdfTimeout == 0)
                                {
                                    m_profilesettingsUnknown.AdfTimeout = profilesettings.AdfTimeout;

                                    // If the stored timeout equals the disable value
                                    // m_lDisableAdfTimeout, the trackbar minimum is remembered
                                    // instead. For example, a stored value equal to the disable
                                    // value becomes m_drivertrackbarAdfTimeout.Minimum.
                                    if (m_profilesettingsUnknown.AdfTimeout == m_lDisableAdfTimeout)
                                    {
                                        m_profilesettingsUnknown.AdfTimeout = m_drivertrackbarAdfTimeout.Minimum;
                                    }

                                    // Each SetValue receives a ValueItem built from the control's
                                    // SettingName followed by the value string twice. The trackbar
                                    // and numeric up-down are given the same value so they stay in
                                    // step.
                                    m_drivertrackbarAdfTimeout.SetValue(new ValueItem(
                                                m_drivertrackbarAdfTimeout.SettingName,
                                                m_profilesettingsUnknown.AdfTimeout.ToString(),
                                                m_profilesettingsUnknown.AdfTimeout.ToString()));
                                    m_drivernumericupdownAdfTimeout.SetValue(new ValueItem(
                                                m_drivernumericupdownAdfTimeout.SettingName,
                                                m_profilesettingsUnknown.AdfTimeout.ToString(),
                                                m_profilesettingsUnknown.AdfTimeout.ToString()));

                                    // This second pair of SetValue calls leaves both ADF timeout
                                    // controls at m_lDisableAdfTimeout. The remembered value stays
                                    // in m_profilesettingsUnknown.AdfTimeout.
                                    m_drivertrackbarAdfTimeout.SetValue(new ValueItem(
                                                m_drivertrackbarAdfTimeout.SettingName,
                                                m_lDisableAdfTimeout.ToString(),
                                                m_lDisableAdfTimeout.ToString()));
                                    m_drivernumericupdownAdfTimeout.SetValue(new ValueItem(
                                                m_drivernumericupdownAdfTimeout.SettingName,
                                                m_lDisableAdfTimeout.ToString(),
                                                m_lDisableAdfTimeout.ToString()));
                                }

                                // Batch count follows the same steps as the ADF timeout: fill from
                                // the profile when 0, swap the disable value for the trackbar
                                // minimum, set both controls to the remembered value, then set
                                // both to m_lDisableBatchCount.
                                if (m_profilesettingsUnknown.BatchCount == 0)
                                {
                                    m_profilesettingsUnknown.BatchCount = profilesettings.BatchCount;

                                    if (m_profilesettingsUnknown.BatchCount == m_lDisableBatchCount)
                                    {
                                        m_profilesettingsUnknown.BatchCount = m_drivertrackbarBatchCount.Minimum;
                                    }

                                    m_drivertrackbarBatchCount.SetValue(new ValueItem(
                                                m_drivertrackbarBatchCount.SettingName,
                                                m_profilesettingsUnknown.BatchCount.ToString(),
                                                m_profilesettingsUnknown.BatchCount.ToString()));
                                    m_drivernumericupdownBatchCount.SetValue(new ValueItem(
                                                m_drivernumericupdownBatchCount.SettingName,
                                                m_profilesettingsUnknown.BatchCount.ToString(),
                                                m_profilesettingsUnknown.BatchCount.ToString()));

                                    m_drivertrackbarBatchCount.SetValue(new ValueItem(
                                                m_drivertrackbarBatchCount.SettingName,
                                                m_lDisableBatchCount.ToString(),
                                                m_lDisableBatchCount.ToString()));
                                    m_drivernumericupdownBatchCount.SetValue(new ValueItem(
                                                m_drivernumericupdownBatchCount.SettingName,
                                                m_lDisableBatchCount.ToString(),
                                                m_lDisableBatchCount.ToString()));
                                }

                                // The image file has no paired controls, so here only the stored
                                // path is copied when it is still null.
                                if (m_profilesettingsUnknown.ImageFile == null)
                                {
                                    m_profilesettingsUnknown.ImageFile = profilesettings.ImageFile;
                                }

                                // Low power mode timeout uses the same fill, minimum substitution
                                // and two-step SetValue sequence, with
                                // m_lDisableLowPowerModeTimeout as the disable value.
                                if (m_profilesettingsUnknown.LowPowerModeTimeout == 0)
                                {
                                    m_profilesettingsUnknown.LowPowerModeTimeout = profilesettings.LowPowerModeTimeout;

                                    if (m_profilesettingsUnknown.LowPowerModeTimeout == m_lDisableLowPowerModeTimeout)
                                    {
                                        m_profilesettingsUnknown.LowPowerModeTimeout = m_drivertrackbarLowPowerModeTimeout.Minimum;
                                    }

                                    m_drivertrackbarLowPowerModeTimeout.SetValue(new ValueItem(
                                                m_drivertrackbarLowPowerModeTimeout.SettingName,
                                                m_profilesettingsUnknown.LowPowerModeTimeout.ToString(),
                                                m_profilesettingsUnknown.LowPowerModeTimeout.ToString()));
                                    m_drivernumericupdownLowPowerModeTimeout.SetValue(new ValueItem(
                                                m_drivernumericupdownLowPowerModeTimeout.SettingName,
                                                m_profilesettingsUnknown.LowPowerModeTimeout.ToString(),
                                                m_profilesettingsUnknown.LowPowerModeTimeout.ToString()));

                                    m_drivertrackbarLowPowerModeTimeout.SetValue(new ValueItem(
                                                m_drivertrackbarLowPowerModeTimeout.SettingName,
                                                m_lDisableLowPowerModeTimeout.ToString(),
                                                m_lDisableLowPowerModeTimeout.ToString()));
                                    m_drivernumericupdownLowPowerModeTimeout.SetValue(new ValueItem(
                                                m_drivernumericupdownLowPowerModeTimeout.SettingName,
                                                m_lDisableLowPowerModeTimeout.ToString(),
                                                m_lDisableLowPowerModeTimeout.ToString()));
                                }

                                // Multifeed length repeats that sequence, with
                                // m_lDisableMultifeedLength as the disable value.
                                if (m_profilesettingsUnknown.MultifeedLength == 0)
                                {
                                    m_profilesettingsUnknown.MultifeedLength = profilesettings.MultifeedLength;

                                    if (m_profilesettingsUnknown.MultifeedLength == m_lDisableMultifeedLength)
                                    {
                                        m_profilesettingsUnknown.MultifeedLength = m_drivertrackbarMultifeedLength.Minimum;
                                    }

                                    m_drivertrackbarMultifeedLength.SetValue(new ValueItem(
                                                m_drivertrackbarMultifeedLength.SettingName,
                                                m_profilesettingsUnknown.MultifeedLength.ToString(),
                                                m_profilesettingsUnknown.MultifeedLength.ToString()));
                                    m_drivernumericupdownMultifeedLength.SetValue(new ValueItem(
                                                m_drivernumericupdownMultifeedLength.SettingName,
                                                m_profilesettingsUnknown.MultifeedLength.ToString(),
                                                m_profilesettingsUnknown.MultifeedLength.ToString()));

                                    m_drivertrackbarMultifeedLength.SetValue(new ValueItem(
                                                m_drivertrackbarMultifeedLength.SettingName,
                                                m_lDisableMultifeedLength.ToString(),
                                                m_lDisableMultifeedLength.ToString()));
                                    m_drivernumericupdownMultifeedLength.SetValue(new ValueItem(
                                                m_drivernumericupdownMultifeedLength.SettingName,
                                                m_lDisableMultifeedLength.ToString(),
                                                m_lDisableMultifeedLength.ToString()));
                                }

                                // The sound path is copied when still null. The text box is
                                // written only if the profile supplied a non-null path.
                                if (m_profilesettingsUnknown.MultifeedSound == null)
                                {
                                    m_profilesettingsUnknown.MultifeedSound = profilesettings.MultifeedSound;

                                    if (m_profilesettingsUnknown.MultifeedSound != null)
                                    {
                                        DriverTextBox.SetText(m_textboxMultifeedSound, m_profilesettingsUnknown.MultifeedSound);
                                    }
                                }

                                // Alarm volume has no disable value. A 0 is filled from the
                                // profile and pushed to the combo box through
                                // SetAlarmVolumeCombobox.
                                if (m_profilesettingsUnknown.AlarmVolume == 0)
                                {
                                    m_profilesettingsUnknown.AlarmVolume = profilesettings.AlarmVolume;

                                    SetAlarmVolumeCombobox(m_profilesettingsUnknown.AlarmVolume);
                                }
                            }
                        }
                    }

                    break;
                }
            }
        }


        //------------------------------------------------------------------------------------
        protected override void ReportUndefines(ReportUndefinesArgs a_reportundefinesargs)
        {
            // The base handler runs first. Each name in Undefines is then a setting the device
            // does not define, and it is mapped to form state below.
            base.ReportUndefines(a_reportundefinesargs);

            // Flags set to true here ask the matching settings section to refresh later. Flags set
            // to false mark a feature as unsupported.
            foreach (string strSetting in a_reportundefinesargs.Undefines)
            {
                switch (strSetting)
                {
                case "edgefill":
                    m_blUpdateImageEnhancements = true;
                    break;
                // Clearing m_blEcdo takes effect through the single UpdateEcdo call after the
                // loop.
                case "ecdo":
                    m_blEcdo = false;
                    break;
                case "ecdotreatascolor":
                    m_blEcdoTreatAsColor = false;
                    break;
                // All four ADF and stacking settings lead to the same transport refresh.
                case "adfautostart":
                case "adfhandling":
                case "adftimeoutresponse":
                case "easystacking":
                    m_blUpdateTransport = true;
                    break;
                case "documenttype":
                case "mediatype":
                case "colortable":
                    m_blUpdateImageGeneral = true;
                    break;
                case "imagecroppingmode":
                case "imagedeskew":
                case "addborder":
                    m_blUpdateCropping = true;
                    break;
                case "printerfontformat":
                case "printerfont":
                    m_blUpdatePrinterFont = true;
                    break;
                // Force compression is marked as not defined, and a compression refresh is
                // requested as well.
                case "forcecompression":
                    m_blForceCompressionDefined = false;
                    m_blUpdateCompression = true;
                    break;
                // The JPEG quality label and drop list stay visible but are disabled. They are not
                // hidden.
                case "compressionjpegquality":
                    m_driverlabelCompressionJpegqtable.Visible =
                    m_driverdroplistCompressionJpegQuality.Visible = true;
                    m_driverlabelCompressionJpegqtable.Enabled =
                    m_driverdroplistCompressionJpegQuality.Enabled = false;
                    break;
                // The UDDS sensitivity group box shrinks to a height of 68, and the multifeed
                // detection panel moves to (8, 86). If "multifeeduddssensitivity" appears later in
                // the same list, its case moves the panel to (8, 10). Whichever case comes last
                // decides the final position.
                case "multifeeduddssensorleft":
                    m_drivergroupboxMultifeedUddsSensitivity.Height = 68;
                    m_panelMultifeedDetection.Location = new Point(8, 86);
                    break;
                case "multifeeduddssensitivity":
                    m_panelMultifeedDetection.Location = new Point(8, 10);
                    break;
                // The patch toggle and auto color cases rebuild the images-per-side options at
                // once, after clearing their support flag.
                case "patchtogglemode":
                    m_blTogglePatchSupported = false;
                    UpdateImagesPerSideOptions();
                    break;
                case "autocolorcontent":
                    m_blAutoColorSupported = false;
                    UpdateImagesPerSideOptions();
                    break;
                // Transport and power meters share one flag. Both meter cases call
                // UpdateMeterLocation right away.
                case "metertransport":
                case "meterpower":
                    m_blMeterTransportUndefined = true;
                    UpdateMeterLocation();
                    break;
                case "meterlamprear":
                    m_blMeterLampRearUndefined = true;
                    UpdateMeterLocation();
                    break;
                // The batch level combo box is both disabled and hidden.
                case "batchlevel":
                    m_comboboxBatchLevel.Enabled = false;
                    m_comboboxBatchLevel.Visible = false;
                    break;
                // The advanced images panel moves up to the image merge label's Top, and the merge
                // picture is hidden, which closes the gap.
                case "imagemerge":
                    m_panelAdvancedImages.Top = m_driverlabelImageMerge.Top;
                    m_pictureboxImageMerge.Visible = false;
                    break;
                default:
                    break;
                }

                // Independently of the switch, a color image-adjustment control bound to this
                // setting name sets m_blUpdateImageAdjustments. The break stops at the first
                // matching control.
                foreach (Control control in m_panelImageAdjustmentsColor.Controls)
                {
                    if (control is IDriverControl && 
                        strSetting == ((IDriverControl)control).SettingName)
                    {
                        m_blUpdateImageAdjustments = true;
                        break;
                    }
                }
            }

            // UpdateEcdo runs once, after all names are handled, whether or not an ECDO setting
            // was among them.
            UpdateEcdo();
        }


        //------------------------------------------------------------------------------------
        protected override void ReportWindows(ReportWindowsArgs a_reportwindowsargs)
        {
            // Ignore windows while in ECDO measurement stage
            if (m_stageCurrent == Stage.Ecdo)
                return;

            // Outside the ECDO stage, window reports go straight to the base handler.
            base.ReportWindows(a_reportwindowsargs);
        }


        //------------------------------------------------------------------------------------
        protected override void ShowForm()
        {
            // Reset device tabs back to main panel
            ResetDeviceTabs();

            // Reset diagnostics tabs back to main panel
            ResetDiagnosticsTabs();

            // Each mode sets Scan/OK visibility and the cancel button before base.ShowForm. The
            // panel, the Normal stage and the initial focus are set after it.
            switch (UIMode)
            {
            case "about":
                m_driverbuttonScan.Visible = false;
                m_driverbuttonOk.Visible = true;
                CancelButton = m_driverbuttonCancel;

                base.ShowForm();

                ShowPanel(Panel.Main);

                SetStage(Stage.Normal);

                m_driverbuttonOk.Focus(); // Init ok to have focus
                break;
            case "scan":
                m_driverbuttonScan.Visible = true;
                m_driverbuttonOk.Visible = false;
                CancelButton = m_driverbuttonCancel;

                base.ShowForm();

                ShowPanel(Panel.Main);

                SetStage(Stage.Normal);

                m_driverbuttonScan.Focus(); // Init scan to have focus
                break;
            case "setup":
                m_driverbuttonScan.Visible = false;
                m_driverbuttonOk.Visible = true;
                CancelButton = m_driverbuttonCancel;

                base.ShowForm();

                ShowPanel(Panel.Main);

                SetStage(Stage.Normal);

                m_driverbuttonOk.Focus(); // Init ok to have focus
                break;
            // The IA printer setup opens on the Device panel and hides the back, image, device and
            // preview toolstrip buttons.
            case "setupiaprinter":
                m_driverbuttonScan.Visible = false;
                m_driverbuttonOk.Visible = true;
                CancelButton = m_driverbuttonCancel;

                base.ShowForm();

                ShowPanel(Panel.Device);

                SetStage(Stage.Normal);

                // Disable all buttons on toolstrip
                m_driverbuttonBack.Visible =
                m_driverbuttonImage.Visible =
                m_driverbuttonDevice.Visible =
                m_driverbuttonPreview.Visible = false;

                m_driverbuttonOk.Focus(); // Init ok to have focus
                break;
            // Both no-IA-printer modes share the main panel setup.
            case "setupnoiaprinter":
            case "setupnoiaprinterocp":
                m_driverbuttonScan.Visible = false;
                m_driverbuttonOk.Visible = true;
                CancelButton = m_driverbuttonCancel;

                base.ShowForm();

                ShowPanel(Panel.Main);

                SetStage(Stage.Normal);

                m_driverbuttonOk.Focus(); // Init ok to have focus
                break;
            // End-of-line setup opens on the Diagnostics panel and focuses the EOL log list.
            case "setupeol":
                m_driverbuttonScan.Visible = false;
                m_driverbuttonOk.Visible = true;
                CancelButton = m_driverbuttonCancel;

                base.ShowForm();

                ShowPanel(Panel.Diagnostics);

                SetStage(Stage.Normal);

                m_listboxEolLog.Focus(); // Init list box to have focus
                break;
            case "setupservice":
                m_driverbuttonScan.Visible = false;
                m_driverbuttonOk.Visible = true;
                CancelButton = m_driverbuttonCancel;

                base.ShowForm();

                ShowPanel(Panel.Main);

                SetStage(Stage.Normal);

                m_driverbuttonOk.Focus(); // Init ok to have focus
                break;
            // An unrecognized UIMode is logged and then handled as "about".
            default:
                Log.WriteMessage("Unexpected UIMode: " + UIMode);
                goto case "about" ;
            }

            // Save panel for panel movement forward/backward
            m_panelLastSettings = Panel.Image;

            // Make sure all tab controls go back to front
            m_tabcontrolImage.SelectedIndex =
            m_tabcontrolDevice.SelectedIndex =
            m_tabcontrolAdvanced.SelectedIndex = 0;

            // In "setupeol" the diagnostics tab control is put on the EOL page; every other mode
            // returns it to its first tab.
            if (UIMode == "setupeol")
            {
                m_tabcontrolDiagnostics.SelectedTab = m_drivertabpageDiagnosticsEol;
            }
            else
            {
                m_tabcontrolDiagnostics.SelectedIndex = 0;
            }

            // A critical error reported by ReportInquiry overrides the mode's panel choice,
            // because it runs after the switch. The form opens on Diagnostics, with Done hidden
            // and Cancel shown.
            if (m_blCriticalError)
            {
                ShowPanel(Panel.Diagnostics);
                m_driverbuttonDone.Visible = false;
                m_driverbuttonCancel.Visible = true;
            }

            // Don't want dialog to occur when forms opened when changing modes
            m_blProfilePromptSave = UIMode != "setupiaprinter";

            // The preview flag is reset on each show. ReportImage(ReportImageArgs) sets it again.
            m_blGotPreviewImage = false;
        }


        //------------------------------------------------------------------------------------
        protected override void ReportImage(Image a_image)
        {
            // The base handler sees the image before it is routed to one of the two preview
            // controls.
            base.ReportImage(a_image);

            // During the ECDO stage the image goes to the ECDO preview, and any image in the main
            // preview is cleared.
            if (m_stageCurrent == Stage.Ecdo) // Supersedes preview
            {
                // The saved zoom level m_dZoomLevel is applied only to the first image after a
                // preview click. Clearing the flag keeps later images from reapplying it.
                if (m_blPreviewClicked)
                {
                    m_driverpreviewcontrolEcdo.ZoomLevel = m_dZoomLevel;
                    m_blPreviewClicked = false;
                }

                if (m_driverpreviewcontrol.Image != null)
                {
                    m_driverpreviewcontrol.ClearImage();
                }

                // The old image is cleared before the new one is assigned.
                m_driverpreviewcontrolEcdo.ClearImage();
                m_driverpreviewcontrolEcdo.Image = a_image;

                // The zoom buttons are refreshed after the image is set, because CanZoomIn and
                // CanZoomOut depend on the image being shown.
                m_drivertoolstripbuttonEcdoZoomIn.Enabled = m_driverpreviewcontrolEcdo.CanZoomIn;
                m_drivertoolstripbuttonEcdoZoomOut.Enabled = m_driverpreviewcontrolEcdo.CanZoomOut;
                // A null image makes the control outline the physical area instead of showing a
                // picture.
                m_driverpreviewcontrolEcdo.OutlinePhysicalArea = a_image == null;
            }
            else
            {
                // Outside the ECDO stage the same zoom, clear, assign and button steps apply to
                // the main preview control.
                if (m_blPreviewClicked)
                {
                    m_driverpreviewcontrol.ZoomLevel = m_dZoomLevel;
                    m_blPreviewClicked = false;
                }

                m_driverpreviewcontrol.ClearImage();
                m_driverpreviewcontrol.Image = a_image;

                m_drivertoolstripbuttonPreviewZoomIn.Enabled = m_driverpreviewcontrol.CanZoomIn;
                m_drivertoolstripbuttonPreviewZoomOut.Enabled = m_driverpreviewcontrol.CanZoomOut;
                m_driverpreviewcontrol.OutlinePhysicalArea = a_image == null;
            }
        }


        //------------------------------------------------------------------------------------
        protected override void ReportImage(ReportImageArgs a_reportimageargs)
        {
            base.ReportImage(a_reportimageargs);

            // The flag is false by default. It becomes true only when blank image mode is
            // "content", and only that case enables the blank image content button.
            m_blGotPreviewImage = false;
            // The blank image content value from the report is stored each time, whatever the
            // mode.
            m_iBlankImageContent = a_reportimageargs.BlankImageContent;

            if (m_driverdroplistBlankImageMode.SelectedValue != null && 
                m_driverdroplistBlankImageMode.SelectedValue.ToString() == "content")
            {
                m_blGotPreviewImage = true;
                m_driverbuttonBlankImageContent.Enabled = m_blGotPreviewImage;
            }
        }


        //------------------------------------------------------------------------------------
        protected override void ReportInquiry(ReportInquiryArgs a_reportinquiryargs)
        {
            // The base handler runs first. The fields below then take the device's front side,
            // model, EOL mode, printer type and capabilities.
            base.ReportInquiry(a_reportinquiryargs);

            // The front side is stored before UpdateInputDocumentSettings is called.
            m_strFrontSide = a_reportinquiryargs.FrontSide;
            UpdateInputDocumentSettings();

            m_strModelName = a_reportinquiryargs.ModelName;

            // The model name is also passed to the profile save and rename forms.
            m_profileformsave.ModelName = a_reportinquiryargs.ModelName;
            m_profileformrename.ModelName = a_reportinquiryargs.ModelName;

            // UpdateEol runs only when the reported EOL mode differs from the stored one.
            if (m_strEOLMode != a_reportinquiryargs.EOLMode)
            {
                m_strEOLMode = a_reportinquiryargs.EOLMode;

                UpdateEol();
            }

            // Any printer type other than "none" counts as printer support.
            switch (a_reportinquiryargs.Printer)
            {
            case "none":
                m_blSupportPrinter = false;
                break;
            default:
                m_blSupportPrinter = true;
                break;
            }

            // The maximum string length depends on the printer type: 40 for "alien", 20 for
            // "phoenix" and "prism", and 0 for any other type, including "none".
            m_printer.WriteSequenceType = a_reportinquiryargs.Printer;
			switch (a_reportinquiryargs.Printer)
			{
				case "alien":
					m_printer.PrinterWriteSequenceStringMaxLength = 40;
					break;
				case "phoenix":
				case "prism":
					m_printer.PrinterWriteSequenceStringMaxLength = 20;
					break;
				default:
					m_printer.PrinterWriteSequenceStringMaxLength = 0;
					break;
			}
			
            // The IA and detect-only auto color flags are stored before UpdateImagesPerSideOptions
            // rebuilds the options.
            m_blSupportIA = a_reportinquiryargs.IA;
            m_blAutoColorDetectOnlySupported = a_reportinquiryargs.ACDDetectOnly;
            UpdateImagesPerSideOptions();

            // The critical error flag is read later by ShowForm to open on the Diagnostics panel.
            m_blCriticalError = a_reportinquiryargs.CriticalError;

            // The base handler runs again here, after the printer, IA and critical-error fields
            // have been updated.
            base.ReportInquiry(a_reportinquiryargs);
        }


        //------------------------------------------------------------------------------------
        protected override void ReportEcdo(ReportEcdoArgs a_reportecdoargs)
        {
            if (a_reportecdoargs == null)
            {
                Log.WriteMessage("Null argument: a_reportecdoargs");
                throw new ArgumentNullException();
            }

            // The ECDO list is replaced by the reported array and then sorted with
            // EcdoItemComparer.
            IComparer rInvertComparer = new EcdoItemComparer();

            // Convert EcdoItems to Ecdo and sort properly
            m_arraylistEcdo = a_reportecdoargs.EcdoItemArray;
            m_arraylistEcdo.Sort(rInvertComparer);
        }


        //------------------------------------------------------------------------------------
        protected override void ReportEcdoCustomNew(ReportEcdoCustomNewArgs a_reportecdocustomnewargs)
        {
            // iIndex is the insertion position for the new color in whichever list is chosen
            // below.
            int iIndex = 0;

            if (a_reportecdocustomnewargs == null)
            {
                Log.WriteMessage("Null argument: a_reportecdocustomnewargs");
                throw new ArgumentNullException();
            }

            // m_blEcdoCustomNewMultiple chooses the multiple-color list. It is cleared at once, so
            // the next new-color report goes to the single list unless the flag is set again.
            if (m_blEcdoCustomNewMultiple)
            {
                m_blEcdoCustomNewMultiple = false;

                EcdoCustomMultiple ecdocustommultipleNew = new EcdoCustomMultiple();

                // The color data comes from the driver report, and the name comes from the
                // multiple add form's text.
                ecdocustommultipleNew.Ecdo = a_reportecdocustomnewargs.Ecdo;
                ecdocustommultipleNew.Text = m_ecdoformmultipleadd.EcdoText;

                // Insert new color in list alphabetically
                foreach (EcdoCustomMultiple ecdocustommultiple in m_arraylistEcdoCustomMultiple)
                {
                    // iIndex counts the leading entries whose Text is not greater than the new
                    // name under culture-sensitive string.Compare, so the list must already be
                    // sorted. For example, with Blue and Red, a new Green stops at Red and gives
                    // index 1. An equal name goes after the existing one.
                    if (string.Compare(ecdocustommultiple.Text, ecdocustommultipleNew.Text) > 0)
                        break;

                    iIndex++;
                }

                // Protect from color change event handler
                m_blEcdoCustomNotSave = true;

                // Add to color lists
                m_blSkipUpdateEcdoCustomMultipleColor = true;

                // The color list, the save-state list and the tree nodes are parallel lists. All
                // three insert at the same iIndex so their positions stay aligned.
                m_arraylistEcdoCustomMultiple.Insert(iIndex, ecdocustommultipleNew);
                m_arraylistEcdoCustomMultipleSave.Insert(iIndex, "false");

                // Selecting the inserted node and marking it italic with "*" shows it as unsaved.
                TreeNode treenode = m_treeviewEcdoCustomMultipleColor.Nodes.Insert(iIndex, ecdocustommultipleNew.Text);

                m_treeviewEcdoCustomMultipleColor.SelectedNode = treenode;
                m_treeviewEcdoCustomMultipleColor.SelectedNode.NodeFont = m_fontItalic;
                m_treeviewEcdoCustomMultipleColor.SelectedNode.Text = "*" + ecdocustommultipleNew.Text + 
                                                                      " " + m_strModifiedText;

                // UpdateEcdoCustomMultipleColorSelected runs while
                // m_blSkipUpdateEcdoCustomMultipleColor is still true.
                UpdateEcdoCustomMultipleColorSelected();

                // Finished, allow events now
                m_blSkipUpdateEcdoCustomMultipleColor = false;

                // Send request for image, but don't grey out and avoid removing profile
                EcdoCustomMultipleUpdatePreviewImage(false, true);
            }
            else
            {
                // The single-color path adds to the list before the skip flags are set. It has no
                // save-state list and asks for a preview with EcdoCustomSingleGetPreviewImage.
                EcdoCustomSingle ecdocustomsingleNew = new EcdoCustomSingle();

                ecdocustomsingleNew.Ecdo = a_reportecdocustomnewargs.Ecdo;
                ecdocustomsingleNew.Text = m_ecdoformsingleadd.EcdoText;

                // Insert new color in list alphabetically
                foreach (EcdoCustomSingle ecdocustomsingle in m_arraylistEcdoCustomSingle)
                {
                    // The same sorted insertion as the multiple list applies: the count stops at
                    // the first existing name that compares greater.
                    if (string.Compare(ecdocustomsingle.Text, ecdocustomsingleNew.Text) > 0)
                        break;

                    iIndex++;
                }

                // Add to color list
                m_arraylistEcdoCustomSingle.Insert(iIndex, ecdocustomsingleNew);

                // Protect from color change event handler
                m_blSkipUpdateEcdoCustomSingleColor = true;
                m_blEcdoCustomNotSave = true;

                // The tree node goes in at the same index as the list entry, so node positions
                // match list positions.
                TreeNode treenode = m_treeviewEcdoCustomSingleColor.Nodes.Insert(iIndex, ecdocustomsingleNew.Text);

                m_treeviewEcdoCustomSingleColor.SelectedNode = treenode;
                m_treeviewEcdoCustomSingleColor.SelectedNode.NodeFont = m_fontItalic;
                m_treeviewEcdoCustomSingleColor.SelectedNode.Text = "*" + ecdocustomsingleNew.Text + " " + 
                                                                    m_strModifiedText;

                UpdateEcdoCustomSingleColorSelected();

                // The preview is requested before the skip flag is cleared.
                EcdoCustomSingleGetPreviewImage();

                // The preview button switches from the color view to the dropped view.
                m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible = false;
                m_driverbuttonEcdoCustomSinglePreviewImageDropped.Visible = true;

                // Finished, allow events now
                m_blSkipUpdateEcdoCustomSingleColor = false;
            }
        }


        //------------------------------------------------------------------------------------
        protected override void ReportEcdoCustomSingle(ReportEcdoCustomSingleArgs a_reportecdocustomsingleargs)
        {
            if (a_reportecdocustomsingleargs == null)
            {
                Log.WriteMessage("Null argument: a_reportecdocustomsingleargs");
                throw new ArgumentNullException();
            }

            // The single custom color list is replaced by the reported array and sorted with
            // EcdoCustomSingleComparer.
            IComparer rInvertComparer = new EcdoCustomSingleComparer();

            // Convert EcdoCustomSingleItems to EcdoCustomSingle and sort properly
            m_arraylistEcdoCustomSingle = a_reportecdocustomsingleargs.EcdoCustomSingleArray;
            m_arraylistEcdoCustomSingle.Sort(rInvertComparer);
        }


        //------------------------------------------------------------------------------------
        protected override void ReportEcdoCustomMultiple(ReportEcdoCustomMultipleArgs a_reportecdocustommultipleargs)
        {
            if (a_reportecdocustommultipleargs == null)
            {
                Log.WriteMessage("Null argument: a_reportecdocustommultipleargs");
                throw new ArgumentNullException();
            }

            // On a reset, only the selected entry is replaced, by the first element of the
            // reported array. This needs a selected node and a non-empty array.
            if (m_blEcdoCustomReset)
            {
                m_arraylistEcdoCustomMultiple[m_treeviewEcdoCustomMultipleColor.SelectedNode.Index] = a_reportecdocustommultipleargs.EcdoCustomMultipleArray[0];

                // Remove marker indicating unsaved change
                m_treeviewEcdoCustomMultipleColor.SelectedNode.NodeFont = m_fontRegular;
                // The node loses its italic "*" marker and shows the current color's plain name.
                // Both the unsaved and the reset flags are cleared.
                m_treeviewEcdoCustomMultipleColor.SelectedNode.Text = m_ecdocustommultipleCurrent.Text;
                m_blEcdoCustomNotSave = false;
                m_blEcdoCustomReset = false;

                // Remember text for next time add is performed
                m_ecdoformmultipleadd.EcdoText = m_ecdocustommultipleCurrent.Text;

                UpdateEcdoCustomMultipleColorSelected();

                // The preview update uses the arguments (true, false), which is the reverse of the
                // (false, true) used after adding a new color.
                EcdoCustomMultipleUpdatePreviewImage(true, false);
            }
            else
            {
                // Without a reset, the whole multiple-color list is replaced and sorted with
                // EcdoCustomMultipleComparer.
                IComparer rInvertComparer = new EcdoCustomMultipleComparer();

                // Convert EcdoCustomMultipleItems to EcdoCustomMultiple and sort properly
                m_arraylistEcdoCustomMultiple = a_reportecdocustommultipleargs.EcdoCustomMultipleArray;
                m_arraylistEcdoCustomMultiple.Sort(rInvertComparer);
            }
        }


        //------------------------------------------------------------------------------------
        protected bool SkipSendToDriver
        {
            get
            {
                // True when there is no driver connection, or while values are being applied from
                // the driver, whether through this form's m_blUpdatingFromDriver or through the
                // base UpdatingFromDriver.
                return !ConnectedToDriver || m_blUpdatingFromDriver || UpdatingFromDriver;
            }
        }


        //------------------------------------------------------------------------------------
        protected override void Dispose(bool a_blDisposing)
        {
            // Owned components and subforms are released only on an explicit dispose. base.Dispose
            // runs in both cases.
            if (a_blDisposing)
            {
                if (components != null)
                {
                    // Each field is set to null after disposal, so a repeated Dispose call skips
                    // objects already released.
                    components.Dispose();
                    components = null;
                }

                if (m_profileformmodify != null)
                {
                    m_profileformmodify.Dispose();
                    m_profileformmodify = null;
                }

                if (m_profileformrename != null)
                {
                    m_profileformrename.Dispose();
                    m_profileformrename = null;
                }

                if (m_profileformsave != null)
                {
                    m_profileformsave.Dispose();
                    m_profileformsave = null;

                }

                if (m_savelogsform != null)
                {
                    m_savelogsform.Dispose();
                    m_savelogsform = null;
                }

                // m_scanningform is only cleared here. The two scanning form instances are
                // disposed explicitly below.
                m_scanningform = null;
                if (m_scanningformNotInTaskbar != null)
                {
                    m_scanningformNotInTaskbar.Dispose();
                    m_scanningformNotInTaskbar = null;
                }
                if (m_scanningformInTaskbar != null)
                {
                    m_scanningformInTaskbar.Dispose();
                    m_scanningformInTaskbar = null;
                }

                if (m_calibrationform != null)
                {
                    m_calibrationform.Dispose();
                    m_calibrationform = null;
                }
            }

            // The base class finishes disposal after the form's own subforms are released.
            base.Dispose(a_blDisposing);
        }
	}
}
