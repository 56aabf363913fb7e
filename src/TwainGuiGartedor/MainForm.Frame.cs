/*
 * Keeps the driver window's simulation panel and its selection-frame fields in step with the
 * driver and the preview control. ReportSimulationInquiry rebuilds the flag list and enables only
 * the option groups the profile offers. ReportSimulationModels and ReportSimulationFlatbed fill
 * the two combo boxes, and ReportSimulation then sets checked states and selections by matching
 * against those filled lists, so it relies on the other reports having run first. Frame edits flow
 * both ways: the four ValueChanged handlers convert typed values, clamp them and move the
 * selection frame, while SelectionChanged writes frame geometry back into the boxes.
 * SelectionChanged sets m_blSkipFrameValueChanged while it writes, so those handlers return early
 * instead of pushing the values back into the frame.
 */
namespace Velneto.LorsaTix.TwainGuiGartedor
{
    #region using directives

    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.Collections;
    using System.Drawing;

    using Velneto.LorsaTix.OS.XmlTaskInterface;
    using Velneto.LorsaTix.OS;
    using Velneto.LorsaTix.OS.Logging;
    using Velneto.LorsaTix.UI;
    using Velneto.LorsaTix.UI.DriverForms;

    #endregion

    public partial class MainForm : DriverFormMain
    {
        /// <summary>
        /// Overridden ReportSimulation event handler, it report data back to driver ui for current simulation
        /// Model 
        /// </summary>
        /// <param name="a_reportsimulationargs"></param>
        protected override void ReportSimulation(ReportSimulationArgs a_reportsimulationargs)
        {
            // The base handler runs first, before any of this form's controls are touched.
            base.ReportSimulation(a_reportsimulationargs);

            // CheckedIndices is copied into an ArrayList first, because unchecking an item changes
            // the live collection and would break enumeration over it. Every flag is cleared so
            // that flags absent from this report end up unchecked.
            foreach (int index in new ArrayList(m_checkedlistboxSimulationFlag.CheckedIndices))
                m_checkedlistboxSimulationFlag.SetItemChecked(index, false);

            // Each reported item is routed by its ID; any ID other than the three named ones is
            // treated as a flag in the checked list.
            foreach (ValueItem v in a_reportsimulationargs.SimulationItems)
            {
                switch (v.ID)
                {
                    case "simulation":
                        {
                            // Only the exact lowercase text "true" checks the box; "True", "1" or
                            // anything else leaves it unchecked.
                            m_drivercheckboxSimulation.Checked = (v.Value == "true");
                        }
                        break;
                    case "simmodel":
                        {
                            // The reported string is matched against the models that
                            // ReportSimulationModels placed in the combo box.
                            m_comboboxSimulationModel.SelectedItem = v.Value;
                        }
                        break;
                    case "simflatbed":
                        {
                            // The reported string is matched against the entries that
                            // ReportSimulationFlatbed placed in the combo box.
                            m_comboboxSimulationFlatbed.SelectedItem = v.Value;
                        }
                        break;
                    default:
                        {
                            // The checked list holds display texts, not IDs, so the ID is first
                            // turned into the text that ReportSimulationInquiry added for it.
                            string str = GetSimTextFromId(v.ID);

                            // FindStringExact matches the whole item text without regard to case,
                            // so the lookup relies on the inquiry having added an item with this
                            // text.
                            int index = m_checkedlistboxSimulationFlag.FindStringExact(str);

                            // As with the main checkbox, only the exact string "true" checks the
                            // flag.
                            bool blCheck = (v.Value == "true");

                            m_checkedlistboxSimulationFlag.SetItemChecked(index, blCheck);
                        }
                        break;
                }
            }

            // These run after the loop, so they follow the final state of the simulation checkbox,
            // which the same report may just have changed.
            m_driverlabelModel.Enabled = m_drivercheckboxSimulation.Checked;
            m_comboboxSimulationModel.Enabled = m_drivercheckboxSimulation.Checked;
            m_driverlabelSimulationFlatbed.Enabled = m_drivercheckboxSimulation.Checked;
            m_comboboxSimulationFlatbed.Enabled = m_drivercheckboxSimulation.Checked;
            m_driverlabelSimulationFlag.Enabled = m_drivercheckboxSimulation.Checked;
            m_checkedlistboxSimulationFlag.Enabled = m_drivercheckboxSimulation.Checked;

            // The flatbed label and combo box are shown only when there is a real choice. With one
            // entry or none, Count > 1 is false and both are hidden.
            m_driverlabelSimulationFlatbed.Visible = m_comboboxSimulationFlatbed.Visible = (m_comboboxSimulationFlatbed.Items.Count > 1);
        }

        /// <summary>
        /// Overridden ReportSimulationInquiry event handler, it process the simulatio  inquiry data for
        /// the active profile(source).
        /// </summary>
        /// <param name="a_reportsimulationinquiryargs"></param>
        protected override void ReportSimulationInquiry(ReportSimulationInquiryArgs a_reportsimulationinquiryargs)
        {
            // Each flag records whether the inquiry offered a kind of option. A kind that never
            // appears leaves its flag false, and its controls are disabled below.
            bool blSetCheckedList = false;
            bool blSetModels = false;
            bool blSetCheckedListControls = false;

            base.ReportSimulationInquiry(a_reportsimulationinquiryargs);

            // The inquiry items are kept in the shared field and replace any earlier list.
            m_arraylistSimulationOptions = a_reportsimulationinquiryargs.InquiryItems;

            // The flag list is emptied so that a repeated inquiry does not stack old entries on
            // top of new ones.
            m_checkedlistboxSimulationFlag.Items.Clear();

            foreach (ValueItem ent in m_arraylistSimulationOptions)
            {
                switch (ent.ID)
                {
                    case "simulation":
                        blSetCheckedList = true;
                        break;
                    case "simmodel":
                        blSetModels = true;
                        break;
                    default:
                        blSetCheckedListControls = true;
                        // Only the Text is added. ReportSimulation later finds these entries again
                        // by text, through GetSimTextFromId and FindStringExact.
                        m_checkedlistboxSimulationFlag.Items.Add(ent.Text);
                        break;
                }
            }

            // The simulation checkbox can be used only if the inquiry contained a "simulation"
            // item.
            m_drivercheckboxSimulation.Enabled = blSetCheckedList;

            // The model label and combo box are enabled only if a "simmodel" item was offered.
            m_driverlabelModel.Enabled = blSetModels;
            m_comboboxSimulationModel.Enabled = blSetModels;

            // The flag list is enabled only if at least one item fell into the default case and
            // was added to it.
            m_driverlabelSimulationFlag.Enabled = blSetCheckedListControls;
            m_checkedlistboxSimulationFlag.Enabled = blSetCheckedListControls;
        }

        /// <summary>
        /// Overridden ReportSimulationModels event handler, it process the simulated models for
        /// the active profile(source).
        /// </summary>
        /// <param name="a_reportsimulationmodelsargs"></param>
        protected override void ReportSimulationModels(ReportSimulationModelsArgs a_reportsimulationmodelsargs)
        {
            base.ReportSimulationModels(a_reportsimulationmodelsargs);

            // Clearing first makes the combo box hold exactly the latest reported models, with no
            // duplicates from earlier reports.
            m_comboboxSimulationModel.Items.Clear();
            m_comboboxSimulationModel.Items.AddRange(a_reportsimulationmodelsargs.Models.ToArray());
        }

        /// <summary>
        /// Overridden ReportSimulationFlatbed event handler, it process the simulatio flatbed for
        /// the active profile(source).
        /// </summary>
        /// <param name="a_reportsimulationflatbedargs"></param>
        protected override void ReportSimulationFlatbed(ReportSimulationFlatbedArgs a_reportsimulationflatbedargs)
        {
            base.ReportSimulationFlatbed(a_reportsimulationflatbedargs);

            // The entry count left here decides whether ReportSimulation shows the flatbed
            // controls.
            m_comboboxSimulationFlatbed.Items.Clear();
            m_comboboxSimulationFlatbed.Items.AddRange(a_reportsimulationflatbedargs.Flatbed.ToArray());
        }

        #region Controls Event Handler

        private void m_drivernumericupdownFrameWidth_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {

            // The handler returns early while sending to the driver is suppressed, or while
            // SelectionChanged is writing frame values into the boxes; otherwise those writes
            // would be pushed straight back into the frame.
            if (SkipSendToDriver || m_blSkipFrameValueChanged)
                return;

            // With no selection frame there is nothing to resize, and the typed value is left
            // unclamped.
            if (m_driverpreviewcontrol.CurrentSelectionFrame != null)
            {
                // Both the preview control and the form are flagged as updating from the driver
                // while the frame is changed, and both flags are cleared together once the change
                // is done.
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = true;
                // The limits are compared with th, so they are in twelve-hundredths of an inch,
                // the same unit as the converted value.
                int min = m_driverpreviewcontrol.GetMinWidth();
                int max = m_driverpreviewcontrol.GetMaxWidth();
                // The Graphics object is created only to read the screen DPI, and the using block
                // disposes it.
                using (Graphics g = this.m_driverpreviewcontrol.CreateGraphics())
                {
                    // In pixel units the number means pixels at the scan resolution m_dResolution.
                    // In every other unit the screen's horizontal DPI is passed instead.
                    int th = (int)Units.Convert(m_unitCurrent, Units.Unit.TwelveHundredthsOfAnInch, (double)m_drivernumericupdownFrameWidth.Value, (m_unitCurrent == Units.Unit.Pixels) ? m_dResolution : g.DpiX);

                    // The value is clamped to the control's range; for example, with min 100 and
                    // max 10200, 50 becomes 100 and 12000 becomes 10200.
                    if (th < min) th = min;
                    if (th > max) th = max;

                    // The frame itself is stored in screen pixels, so the clamped value is
                    // converted with the screen DPI, not the scan resolution.
                    m_driverpreviewcontrol.CurrentSelectionFrame.Width = (int)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, th, g.DpiX);

                    // The clamped value is written back so an out-of-range entry snaps to the
                    // limit. Neither skip flag is set here, so a changed Value runs this handler
                    // again, starting from the clamped number.
                    m_drivernumericupdownFrameWidth.Value = (decimal)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, m_unitCurrent, th, (m_unitCurrent == Units.Unit.Pixels) ? m_dResolution : g.DpiX);
                }
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = false;
            }
        }

        /// <summary>
        /// This handler follows the width handler, using the X-offset limits and the horizontal
        /// DPI.
        /// </summary>
        private void m_drivernumericupdownFrameOffsetX_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (SkipSendToDriver || m_blSkipFrameValueChanged)
                return;

            if (m_driverpreviewcontrol.CurrentSelectionFrame != null)
            {
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = true;
                // The X-offset limits come from the preview control, in the same unit as th.
                int min = m_driverpreviewcontrol.GetMinXOffset();
                int max = m_driverpreviewcontrol.GetMaxXOffset();
                using (Graphics g = this.m_driverpreviewcontrol.CreateGraphics())
                {
                    int th = (int)Units.Convert(m_unitCurrent, Units.Unit.TwelveHundredthsOfAnInch, (double)m_drivernumericupdownFrameOffsetX.Value, (m_unitCurrent == Units.Unit.Pixels) ? m_dResolution : g.DpiX);

                    if (th < min) th = min;
                    if (th > max) th = max;

                    // The clamped offset is converted to screen pixels and becomes the frame's
                    // left edge.
                    m_driverpreviewcontrol.CurrentSelectionFrame.X = (int)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, th, g.DpiX);

                    m_drivernumericupdownFrameOffsetX.Value = (decimal)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, m_unitCurrent, th, (m_unitCurrent == Units.Unit.Pixels) ? m_dResolution : g.DpiX);
                }
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = false;
            }
        }

        /// <summary>
        /// This handler follows the width handler, but vertical values use DpiY throughout.
        /// </summary>
        private void m_drivernumericupdownFrameOffsetY_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (SkipSendToDriver || m_blSkipFrameValueChanged)
                return;

            if (m_driverpreviewcontrol.CurrentSelectionFrame != null)
            {
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = true;
                // The Y-offset limits come from the preview control, in the same unit as th.
                int min = m_driverpreviewcontrol.GetMinYOffset();
                int max = m_driverpreviewcontrol.GetMaxYOffset();
                using (Graphics g = this.m_driverpreviewcontrol.CreateGraphics())
                {
                    int th = (int)Units.Convert(m_unitCurrent, Units.Unit.TwelveHundredthsOfAnInch, (double)m_drivernumericupdownFrameOffsetY.Value, (m_unitCurrent == Units.Unit.Pixels) ? m_dResolution : g.DpiY);

                    if (th < min) th = min;
                    if (th > max) th = max;

                    // The clamped offset is converted to screen pixels with the vertical DPI and
                    // becomes the frame's top edge.
                    m_driverpreviewcontrol.CurrentSelectionFrame.Y = (int)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, th, g.DpiY);

                    m_drivernumericupdownFrameOffsetY.Value = (decimal)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, m_unitCurrent, th, (m_unitCurrent == Units.Unit.Pixels) ? m_dResolution : g.DpiY);
                }
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = false;
            }
        }

        /// <summary>
        /// This handler follows the width handler, using the height limits and DpiY.
        /// </summary>
        private void m_drivernumericupdownFrameHeight_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (SkipSendToDriver || m_blSkipFrameValueChanged)
                return;

            if (m_driverpreviewcontrol.CurrentSelectionFrame != null)
            {
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = true;
                int min = m_driverpreviewcontrol.GetMinHeight();
                int max = m_driverpreviewcontrol.GetMaxHeight();
                using (Graphics g = this.m_driverpreviewcontrol.CreateGraphics())
                {
                    int th = (int)Units.Convert(m_unitCurrent, Units.Unit.TwelveHundredthsOfAnInch, (double)m_drivernumericupdownFrameHeight.Value, (m_unitCurrent == Units.Unit.Pixels) ? m_dResolution : g.DpiY);

                    if (th < min) th = min;
                    if (th > max) th = max;

                    // The clamped height is stored in screen pixels, converted with the vertical
                    // DPI.
                    m_driverpreviewcontrol.CurrentSelectionFrame.Height = (int)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, th, g.DpiY);

                    m_drivernumericupdownFrameHeight.Value = (decimal)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, m_unitCurrent, th, (m_unitCurrent == Units.Unit.Pixels) ? m_dResolution : g.DpiY);
                }
                m_driverpreviewcontrol.UpdatingFromDriver = m_blUpdatingFromDriver = false;
            }
        }

        private void m_driverpreviewcontrol_SelectionChanged(object a_objectSender, SelectionChangedEventArgs a_selectionchangedeventargs)
        {
            // A null argument is logged before the exception is thrown, so the failure also
            // appears in the log.
            if (a_selectionchangedeventargs == null)
            {
                Log.WriteMessage("Null argument: a_selectionchangedeventargs");
                throw new System.ArgumentNullException();
            }
            // Events for any selection other than the current one are ignored, so the boxes always
            // describe the current frame.
            if (m_driverpreviewcontrol.CurrentSelection != a_selectionchangedeventargs.SelectionID)
                return;

            // The rotate button follows whether the current selection can flip, whether or not the
            // user is changing it.
            m_drivertoolstripbuttonPreviewWindowRotate.Enabled = m_driverpreviewcontrol.CurrentSelectionCanFlip;

            // The boxes are refreshed only while the user is changing the frame in the preview.
            if (m_driverpreviewcontrol.CurrentSelectionFrame.IsUserChanging)
            {
                // This flag makes the four ValueChanged handlers return at once while the boxes
                // are written below.
                m_blSkipFrameValueChanged = true;
                using (Graphics g = this.m_driverpreviewcontrol.CreateGraphics())
                {
                    decimal value;

                    // The angle box is skipped when its Access is "undefined".
                    if (m_drivernumericupdownFrameAngle.Access != "undefined")
                    {
                        value = (decimal)m_driverpreviewcontrol.CurrentSelectionFrame.Angle;
                        // Each value is clamped to the box's Minimum and Maximum before it is
                        // assigned, because a NumericUpDown throws ArgumentOutOfRangeException for
                        // a Value outside that range.
                        value = Math.Max(value, this.m_drivernumericupdownFrameAngle.Minimum);
                        value = Math.Min(value, this.m_drivernumericupdownFrameAngle.Maximum);
                        m_drivernumericupdownFrameAngle.Value = value;
                    }

                    // In pixel units, screen pixels are first converted to twelve-hundredths of an
                    // inch with the screen DPI and then to pixels at m_dResolution. This reverses
                    // the conversion in the ValueChanged handlers, so the box shows scan pixels.
                    if (m_unitCurrent == Units.Unit.Pixels)
                    {
                        value = (decimal)Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch, m_driverpreviewcontrol.CurrentSelectionFrame.Width, g.DpiX);
                        value = (decimal)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, (double)value, m_dResolution);
                    }
                    else
                        value = (decimal)Units.Convert(Units.Unit.Pixels, m_unitCurrent, m_driverpreviewcontrol.CurrentSelectionFrame.Width, g.DpiX);

                    value = Math.Max(value, this.m_drivernumericupdownFrameWidth.Minimum);
                    value = Math.Min(value, this.m_drivernumericupdownFrameWidth.Maximum);
                    m_drivernumericupdownFrameWidth.Value = value;

                    // The height goes through the same two-step conversion in pixel units, or a
                    // single conversion otherwise.
                    if (m_unitCurrent == Units.Unit.Pixels)
                    {
                        value = (decimal)Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch, m_driverpreviewcontrol.CurrentSelectionFrame.Height, g.DpiX);
                        value = (decimal)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, (double)value, m_dResolution);
                    }
                    else
                        value = (decimal)Units.Convert(Units.Unit.Pixels, m_unitCurrent, m_driverpreviewcontrol.CurrentSelectionFrame.Height, g.DpiY);

                    value = Math.Max(value, this.m_drivernumericupdownFrameHeight.Minimum);
                    value = Math.Min(value, this.m_drivernumericupdownFrameHeight.Maximum);
                    m_drivernumericupdownFrameHeight.Value = value;

                    // The X offset is converted the same way as the width, then clamped and
                    // written.
                    if (m_unitCurrent == Units.Unit.Pixels)
                    {
                        value = (decimal)Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch, m_driverpreviewcontrol.CurrentSelectionFrame.X, g.DpiX);
                        value = (decimal)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, (double)value, m_dResolution);
                    }
                    else
                        value = (decimal)Units.Convert(Units.Unit.Pixels, m_unitCurrent, m_driverpreviewcontrol.CurrentSelectionFrame.X, g.DpiX);

                    value = Math.Max(value, this.m_drivernumericupdownFrameOffsetX.Minimum);
                    value = Math.Min(value, this.m_drivernumericupdownFrameOffsetX.Maximum);
                    m_drivernumericupdownFrameOffsetX.Value = value;

                    // The Y offset is converted the same way, then clamped and written.
                    if (m_unitCurrent == Units.Unit.Pixels)
                    {
                        value = (decimal)Units.Convert(Units.Unit.Pixels, Units.Unit.TwelveHundredthsOfAnInch, m_driverpreviewcontrol.CurrentSelectionFrame.Y, g.DpiX);
                        value = (decimal)Units.Convert(Units.Unit.TwelveHundredthsOfAnInch, Units.Unit.Pixels, (double)value, m_dResolution);
                    }
                    else
                        value = (decimal)Units.Convert(Units.Unit.Pixels, m_unitCurrent, m_driverpreviewcontrol.CurrentSelectionFrame.Y, g.DpiY);

                    value = Math.Max(value, this.m_drivernumericupdownFrameOffsetY.Minimum);
                    value = Math.Min(value, this.m_drivernumericupdownFrameOffsetY.Maximum);
                    m_drivernumericupdownFrameOffsetY.Value = value;
                }

                // The guard is lowered only after all the boxes are written, so none of those
                // writes moves the frame.
                m_blSkipFrameValueChanged = false;
            }
        }

        /// <summary>
        /// check all controls impacted by profile settings.
        /// </summary>
        /// <param name="a_profilesettings"></param>
        private void UpdateProfileSettings(ProfileSettings a_profilesettings)
        {
            // Files - Multifeed Sound

            if (a_profilesettings.MultifeedSound != null)
            {
                // A null sound leaves the text box as it was instead of clearing it.
                m_textboxMultifeedSound.Text = a_profilesettings.MultifeedSound;
            }

            // ADF Timeout
            if (a_profilesettings.AdfTimeout == m_lDisableAdfTimeout)
            {
                // The value that marks the timeout as disabled is replaced by the trackbar's
                // minimum. This changes the caller's ProfileSettings object, not just what is
                // displayed.
                a_profilesettings.AdfTimeout = m_drivertrackbarAdfTimeout.Minimum;
            }
            // The trackbar and the numeric box get the same value, as both value and text, so the
            // pair stays in step.
            m_drivertrackbarAdfTimeout.SetValue(new ValueItem(m_drivertrackbarAdfTimeout.SettingName, a_profilesettings.AdfTimeout.ToString(), a_profilesettings.AdfTimeout.ToString()));
            m_drivernumericupdownAdfTimeout.SetValue(new ValueItem(m_drivernumericupdownAdfTimeout.SettingName, a_profilesettings.AdfTimeout.ToString(), a_profilesettings.AdfTimeout.ToString()));

            // Multifeed length
            if (a_profilesettings.MultifeedLength == m_lDisableMultifeedLength)
            {
                // The disabled marker for multifeed length is replaced by the trackbar minimum,
                // again changing the passed settings.
                a_profilesettings.MultifeedLength = m_drivertrackbarMultifeedLength.Minimum;
            }
            m_drivertrackbarMultifeedLength.SetValue(new ValueItem(m_drivertrackbarMultifeedLength.SettingName, a_profilesettings.MultifeedLength.ToString(), a_profilesettings.MultifeedLength.ToString()));
            // The numeric box mirrors the trackbar value set just above.
            m_drivernumericupdownMultifeedLength.SetValue(new ValueItem(m_drivernumericupdownMultifeedLength.SettingName, a_profilesettings.MultifeedLength.ToString(), a_profilesettings.MultifeedLength.ToString()));

            // Batch Count
            if (a_profilesettings.BatchCount == this.m_lDisableBatchCount)
            {
                // The disabled batch count becomes the trackbar minimum before both controls are
                // set.
                a_profilesettings.BatchCount = m_drivertrackbarBatchCount.Minimum;
            }
            m_drivertrackbarBatchCount.SetValue(new ValueItem(m_drivertrackbarBatchCount.SettingName, a_profilesettings.BatchCount.ToString(), a_profilesettings.BatchCount.ToString()));
            m_drivernumericupdownBatchCount.SetValue(new ValueItem(m_drivernumericupdownBatchCount.SettingName, a_profilesettings.BatchCount.ToString(), a_profilesettings.BatchCount.ToString()));

            // Low Power Mode Timeout
            if (a_profilesettings.LowPowerModeTimeout == m_lDisableLowPowerModeTimeout)
            {
                // The disabled low-power timeout becomes the trackbar minimum, the same way as the
                // other three settings.
                a_profilesettings.LowPowerModeTimeout = m_drivertrackbarLowPowerModeTimeout.Minimum;
            }
            m_drivertrackbarLowPowerModeTimeout.SetValue(new ValueItem(m_drivertrackbarLowPowerModeTimeout.SettingName, a_profilesettings.LowPowerModeTimeout.ToString(), a_profilesettings.LowPowerModeTimeout.ToString()));
            m_drivernumericupdownLowPowerModeTimeout.SetValue(new ValueItem(m_drivernumericupdownLowPowerModeTimeout.SettingName, a_profilesettings.LowPowerModeTimeout.ToString(), a_profilesettings.LowPowerModeTimeout.ToString()));
        }

        private void m_driverbuttonblankimagecontent_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // The stored m_iBlankImageContent is sent as text under the numeric box's setting
            // name, not the number currently shown in the box.
            SetValue(m_drivernumericupdownBlankImageContent.SettingName, m_iBlankImageContent.ToString());
        }

        private void m_driverdroplistBlankImageMode_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // Mode changes that come from the driver itself are ignored.
            if (SkipSendToDriver)
                return;

            // Nothing is sent at this point; the flag only records that the blank-page value must
            // be updated.
            m_blUpdateBlankPageValue = true;
        }
        #endregion

        #region protected method overrides

        protected override void UICreate(UICreateArgs a_uicreateargs)
        {
            // Image updates are suppressed while the window is being created.
            m_blSkipUpdateImages = true;
            // A fresh, empty profile list is in place before base creation runs.
            this.m_arraylistProfiles = new System.Collections.ArrayList();

            // After base creation, the log directory is fetched and simulation data is requested,
            // in that order.
            base.UICreate(a_uicreateargs);
            GetLogDirectory();
            QuerySimulation();

            // Once creation is complete, the image-update task is set to MakeVisibleTask.
            m_lTaskUpdateImages = MakeVisibleTask;
        }
        #endregion
    }
}
