/*
 * Event handlers and helpers for the main form: serial-number entry, the EOL log list, the
 * ship-scanner button, the log and calibration buttons, and above all the Ecdo editor panel.
 * Handlers read control state and pass it on through SetValue, DiagnosticRun, DiagnosticBegin or
 * the Ecdo calls, storing the returned longs in m_lTask fields. Shared flags stop handlers from
 * acting on their own changes: SkipSendToDriver, m_blSkipUpdateEcdoCustomSingleColor and
 * m_blSkipUpdateEcdoCustomSingleOutlineOrigin make them return early. m_blEcdoCustomNotSave
 * refuses tab, tree and firmware changes while a custom edit is pending. The outline tree's nodes
 * and m_ecdocustomsingleCurrent.OutlineItemArray are used by the same index throughout, so the two
 * must stay in the same order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.UI.DriverForms;
using MessageBox = Velneto.LorsaTix.UI.DriverForms.MessageBox;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    public partial class MainForm : DriverFormMain
    {
        /// <summary>
        /// Enables the EOL serial-number button only for text of at least 7 characters, and even
        /// then only if the text box itself is enabled, so a disabled box never leaves an enabled
        /// button. For example, 6 characters always disable it, and 7 characters in a disabled box
        /// also disable it.
        /// </summary>
        private void m_drivertextboxEolSerialNumber_TextChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_drivertextboxEolSerialNumber.TextLength >= 7)
            {
                m_driverbuttonEolSerialNumber.Enabled = m_drivertextboxEolSerialNumber.Enabled;
            }
            else
            {
                m_driverbuttonEolSerialNumber.Enabled = false;
            }
        }

        /// <summary>
        /// Entering the serial-number box returns the form from the diagnostic stage, since the
        /// serial number is sent from the normal stage.
        /// </summary>
        private void m_drivertextboxSerialNumber_Enter(object a_objectSender, EventArgs a_eventargs)
        {
            SetStageNormal();
        }

        /// <summary>
        /// Routes a log-list selection. In eolmode2 the selected value is sent unchanged as
        /// "logtype". In any other mode the enum keys are mapped to a stage plus either a logtype
        /// value or a diagnostic run.
        /// </summary>
        private void m_listboxEolLog_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // Returns while SkipSendToDriver is set, so this selection change sends nothing.
            if (SkipSendToDriver == true)
            {
                return;
            }

            if (m_strEOLMode == "eolmode2")
            {
                SetValue("logtype", m_listboxEolLog.SelectedValue.ToString());
            }
            else
            {
                switch (m_listboxEolLog.SelectedValue.ToString())
                {
                    case "enum_eol_scannerinfo":
                        SetStage(Stage.Normal);
                        SetValue("logtype", "eol");
                        break;
                    case "enum_eol_scannertest":
                        SetStage(Stage.Normal);
                        // The wait cursor is not reset in this handler.
                        Cursor = Cursors.WaitCursor;
                        // The scanner test runs with its success message turned off, unlike the
                        // ship-scanner run, which turns it on.
                        m_blScannerTestDisplaySuccessMessage = false;
                        m_lTaskDiagnosticRunScannerTest = DiagnosticRun("diagimagetest", "true");
                        break;
                    case "enum_eol_componentinput":
                        // Component input is the only case here that enters the Diagnostic stage.
                        // SetStageNormal is what leaves it again.
                        SetStage(Stage.Diagnostic);
                        m_lTaskDiagnostic = DiagnosticBegin();
                        break;
                    case "enum_eol_activitylog":
                        SetStage(Stage.Normal);
                        SetValue("logtype", "activity");
                        break;
                    case "enum_eol_getrasters":
                        SetStage(Stage.Normal);
                        Cursor = Cursors.WaitCursor;
                        m_lTaskDiagnosticRunGetRasters = DiagnosticRun("diaggetrasters", "true");
                        break;
                    // Values not listed here change nothing.
                    default:
                        break;
                }
            }
        }

        /////////////////////////////////////////////////////////////////////////////
        // Standard functions defined by this class
        private void SetStageNormal()
        {
            // Acts only in the Diagnostic stage, so calls from any other stage do nothing.
            if (m_stageCurrent == Stage.Diagnostic)
            {
                // A user has selected an item drop list or entered the serial number text box.
                // When we are on the page scanner diagnostic status items and the user enters 
                // an option or serial number we need to sent a new task back to the driver.
                // This will go back to the normal logging UI page.
                SetStage(Stage.Normal);

                // Reselect enum_activitylog when needed.  Used only when we aren't showing EOL2 tabs.
                if( m_strEOLMode == "eolmode1" ) {
                    // In eolmode1 the list is moved back to m_valueitemActivityLog's value. The
                    // comparison first skips the assignment when that value is already selected.
                    if( m_listboxEolLog.SelectedValue.ToString() != m_valueitemActivityLog.Value ) {
                        m_listboxEolLog.SelectedValue = m_valueitemActivityLog.Value;
                    }
                } else {
                    // In any other mode the literal value "activity" is selected instead.
                    if( m_listboxEolLog.SelectedValue.ToString() != "activity" ) {
                        m_listboxEolLog.SelectedValue = "activity";
                    }
                }
            }
        }

        /// <summary>
        /// Asks a Yes/No question with No (Button2) as the default button, so pressing Enter does
        /// not start the run.
        /// </summary>
        private void m_driverbuttonShipScanner_Click(object a_objectSender, EventArgs a_eventargs)
        {
            System.Windows.Forms.DialogResult dialogresult = MessageBox.Show(
                                                        m_strShipScannerMessage,
                                                        Text,
                                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                                        System.Windows.Forms.MessageBoxIcon.Question,
                                                        System.Windows.Forms.MessageBoxDefaultButton.Button2
                                                        );

            if (dialogresult == System.Windows.Forms.DialogResult.Yes)
            {
                // Unlike the scanner test, this run is set to show its success message.
                m_blShipScannerDisplaySuccessMessage = true;
                m_lTaskDiagnosticRunShipScanner = DiagnosticRun("diaglockcamera", "true");
            }
        }

        /// <summary>
        /// Sends the text exactly as typed. The TextChanged handler keeps this button disabled
        /// below 7 characters.
        /// </summary>
        private void m_driverbuttonSerialNumber_Click(object a_objectSender, EventArgs a_eventargs)
        {
            SetValue("serialnumber", m_drivertextboxSerialNumber.Text);
        }

        private void m_drivertextboxSerialNumber_TextChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // Uses the same 7-character threshold as the EOL box, but here the button does not
            // follow the text box's Enabled state.
            if (m_drivertextboxSerialNumber.TextLength >= 7)
            {
                m_driverbuttonSerialNumber.Enabled = true;
            }
            else
            {
                m_driverbuttonSerialNumber.Enabled = false;
            }
        }

        private void m_drivercheckboxSaveScannerImage_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // All six retention controls follow the checkbox, so the retention count can only be
            // changed while saving scanner images is on.
            m_driverlabelRetention.Enabled = m_drivercheckboxSaveScannerImage.Checked;
            m_driverlabelRetentionMin.Enabled = m_drivercheckboxSaveScannerImage.Checked;
            m_labelRetentionMax.Enabled = m_drivercheckboxSaveScannerImage.Checked;
            m_drivertrackbarRetention.Enabled = m_drivercheckboxSaveScannerImage.Checked;
            m_drivernumericupdownRetention.Enabled = m_drivercheckboxSaveScannerImage.Checked;
            m_driverlabelRetentionImages.Enabled = m_drivercheckboxSaveScannerImage.Checked;
        }

        /// <summary>
        /// Decides whether Clear Logs is visible. With debug logs it is shown. With only the
        /// activity log it is shown for licenses level3 and level999 alone. With neither it is
        /// hidden. For example, an activity log under any other license string hides it.
        /// </summary>
        private void UpdateLogs()
        {
            // Enable/Disable the menu based on the available log files.
            if (m_blHaveDebugLogs == true)
            {
                // We always show clear logs if we find the eol logs.
                m_drivertoolstripbuttonLogsClear.Visible = true;
            }
            else if (m_blHaveActivityLog == true)
            {
                if (m_strLicense == "level3" || m_strLicense == "level999")
                {
                    m_drivertoolstripbuttonLogsClear.Visible = true;
                }
                else
                {
                    m_drivertoolstripbuttonLogsClear.Visible = false;
                }
            }
            else
            {
                m_drivertoolstripbuttonLogsClear.Visible = false;
            }
        }
        /// <summary>
        /// Hides all four calibration buttons first, then shows each one whose value appears in
        /// m_arraylistCalibrationType. A type missing from the list stays hidden. Unknown values
        /// are ignored, and duplicates only set Visible again.
        /// </summary>
        private void UpdatedEolCalibration()
        {
            m_driverbuttonCalibrationUdds.Visible = false;
            m_driverbuttonCalibrationImage.Visible = false;
            m_driverbuttonCalibrationMechanical.Visible = false;
            m_driverbuttonCalibrationMagnification.Visible = false;
            foreach (ValueItem valueitem in m_arraylistCalibrationType)
            {
                switch (valueitem.Value)
                {
                    case "image":
                        m_driverbuttonCalibrationImage.Visible = true;
                        break;
                    case "mechanical":
                        m_driverbuttonCalibrationMechanical.Visible = true;
                        break;
                    case "udds":
                        m_driverbuttonCalibrationUdds.Visible = true;
                        break;
                    case "magnification":
                        m_driverbuttonCalibrationMagnification.Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Registers the label keys used by the Ecdo panel and replaces every Ecdo list and both
        /// current custom objects with new, empty ones. Any earlier content is dropped, and
        /// m_blUpdateEcdo starts out false.
        /// </summary>
        private void MainFormPanelEcdo()
        {
            RegisteredLabels.Add("ecdocustomcolormessage");
            RegisteredLabels.Add("ecdocustomsingleoutlinemessage");
            RegisteredLabels.Add("ecdocustommultiplesinglecolormessage");
            RegisteredLabels.Add("ecdocustomadvancedmanagecolor_message");
            RegisteredLabels.Add("ecdo_deleteconfirm");
            RegisteredLabels.Add("ecdo_resetconfirm");
            RegisteredLabels.Add("ecdo_changeconfirmsingle");
            RegisteredLabels.Add("ecdo_changeconfirmmultiple");
            RegisteredLabels.Add("ecdo_importconfirm");
            RegisteredLabels.Add("ecdo_learnconfirm");
            RegisteredLabels.Add("ecdo_learnconfirminusebymultiple");
            RegisteredLabels.Add("ecdocustommessagetitle");
            RegisteredLabels.Add("ecdo_leaveconfirm");
            RegisteredLabels.Add("ecdo_exportfilecreatefailed");
            RegisteredLabels.Add("ecdo_exportfailed");
            RegisteredLabels.Add("ecdo_importfileinvalid");
            RegisteredLabels.Add("ecdo_importfailed");
            RegisteredLabels.Add("messageerror");

            m_arraylistEcdoCustomSingle = new ArrayList();
            m_arraylistEcdoCustomMultiple = new ArrayList();
            m_arraylistEcdo = new ArrayList();

            m_arraylistEcdoCustomSingleOutline = new ArrayList();
            m_arraylistEcdoCustomMultipleSingleColorAdd = new ArrayList();
            m_arraylistEcdoCustomSingleOutlinePreviewFrame = new ArrayList();
            m_arraylistEcdoCustomMultipleSave = new ArrayList();

            m_ecdocustommultipleCurrent = new EcdoCustomMultiple();
            m_ecdocustomsingleCurrent = new EcdoCustomSingle();

            m_blUpdateEcdo = false;

        }

        /// <summary>
        /// Opens the Ecdo editor. Settings are first offered for saving as a profile. The panel and
        /// stage are then switched, the default and custom Ecdo lists are requested, and the
        /// display resolution is read from the resolution list.
        /// </summary>
        private void m_driverbuttonEcdoConfigure_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // A result of 0 returns without opening the editor. A result of 2 reapplies the
            // profile selected in the tree. Any other value goes straight on.
            int iSaveCheck = SaveSettingsAsProfile(false, true);
            if (iSaveCheck == 0)
            {
                return;
            }
            else if (iSaveCheck == 2)
            {
                // Preview update is switched off around the profile change and restored
                // afterwards, but only when it was "true". The profile is therefore sent while
                // preview update is "false".
                if (m_strPreviewUpdateValue == "true")
                {
                    SetValue(m_drivertoolstripdropdownbuttonPreviewUpdate.SettingName, "false");
                }

                m_blSkipUpdateImages = true;
                // The one returned value is stored in both the image-update and profile-update
                // fields, and m_blSkipUpdateImages is set just before.
                m_lTaskUpdateImages = m_lTaskUpdateProfile = SetValue("profile", m_treeviewProfiles.SelectedNode.Name);

                if (m_strPreviewUpdateValue == "true")
                {
                    SetValue(m_drivertoolstripdropdownbuttonPreviewUpdate.SettingName, "true");
                }
            }

            CleanUp();

            ShowPanel(Panel.Ecdo);
            SetStage(Stage.Ecdo);
            // Remembers the firmware index so that a change refused later can be put back.
            m_iFirmwareLastSelectedIndex = m_driverdroplistEcdoFirmware.SelectedIndex;

            // The zoom buttons start out matching what the preview control can still do.
            m_drivertoolstripbuttonEcdoZoomIn.Enabled = m_driverpreviewcontrolEcdo.CanZoomIn;
            m_drivertoolstripbuttonEcdoZoomOut.Enabled = m_driverpreviewcontrolEcdo.CanZoomOut;

            m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible = false;
            m_driverbuttonEcdoCustomSinglePreviewImageDropped.Visible = true;

            GetEcdo("default");
            // Only the custom request keeps its returned value. GetEcdo's result is not stored.
            m_lTaskGetEcdoCustom = GetEcdoCustom(null);

            ValueItem valueitem = m_driverdroplistResolution.SelectedItem as ValueItem;
            // With no ValueItem selected in the resolution list, 200 is used and a message is
            // logged. Otherwise the item's Text is parsed, for example "300" gives 300.0.
            // m_dResolution feeds every Units.Convert call in the outline handlers below.
            if (valueitem == null)
            {
                m_dResolution = 200.0d;
                Log.WriteMessage("Failed to update display factors because the resolution isn't fully initialized.");
            }
            else
            {
                m_dResolution = Convert.ToDouble(valueitem.Text);
            }

            UpdatePredefinedOutline();

            SetAccessEcdoCustomSingleColor();
            SetAccessEcdoCustomSingleOutline();
        }

        /// <summary>
        /// Refuses any tab change while a custom edit is unsaved. Otherwise it prepares the panel
        /// according to m_tabcontrolEcdo.SelectedTab: advanced, multiple, or, for anything else,
        /// single.
        /// </summary>
        private void m_tabcontrolEcdo_Selecting(object a_objectSender, TabControlCancelEventArgs a_tabcontrolcanceleventargs)
        {
            if (m_blEcdoCustomNotSave)
            {
                string confirmMessage;
                // m_blEcdoCustomCurrentSeletedTabSingle picks both the format string and which add
                // form's EcdoText fills it.
                if (m_blEcdoCustomCurrentSeletedTabSingle)
                {
                    confirmMessage = string.Format(
                            m_strEcdoCustomChangeConfirmSingle,
                            m_ecdoformsingleadd.EcdoText
                            );
                }
                else
                {
                    confirmMessage = string.Format(
                            m_strEcdoCustomChangeConfirmMultiple,
                            m_ecdoformmultipleadd.EcdoText
                            );
                }

                // Cancel is set before the message box appears, so the change is refused however
                // the box is closed.
                a_tabcontrolcanceleventargs.Cancel = true;

                MessageBox.Show(
                        confirmMessage,
                        m_strEcdoCustomMessageTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1
                        );
            }
            else
            {
                if (m_tabcontrolEcdo.SelectedTab == m_drivertabpageEcdoCustomAdvanced)
                {
                    // The advanced branch clears both the image and the selections. The multiple
                    // branch clears only the selections.
                    m_driverpreviewcontrolEcdo.ClearImage();
                    m_driverpreviewcontrolEcdo.ClearSelections();
                    m_blEcdoCustomCurrentSeletedTabSingle = false;
                    UpdateEcdoDocumentVariabilityColor();
                    SetAccessEcdoCustomAdvanced();
                }
                else if (m_tabcontrolEcdo.SelectedTab == m_drivertabpageEcdoCustomMultiple)
                {
                    m_driverpreviewcontrolEcdo.ClearSelections();
                    // The preview is rebuilt only when it is empty and a preview had already been
                    // made. The restore flag is set before the rebuild call.
                    if ((m_driverpreviewcontrolEcdo.Image == null) && (m_blEcdoCustomHasPreviewed))
                    {
                        m_blEcdoCustomPreviewImageRestore = true;
                        EcdoCustomMultipleUpdatePreviewImage(false, true);
                    }
                    // Records that the single tab is not active, which changes which confirm
                    // message later refusals show.
                    m_blEcdoCustomCurrentSeletedTabSingle = false;
                    UpdateEcdoCustomMultipleSingleColorAdd();
                    UpdateEcdoCustomMultipleSingleColor(m_ecdocustommultipleCurrent);
                    SetAccessEcdoCustomMultipleColor();
                    SetAccessEcdoCustomMultipleSingleColor();
                }
                else
                {
                    if ((m_driverpreviewcontrolEcdo.Image == null) && (m_blEcdoCustomHasPreviewed))
                    {
                        m_blEcdoCustomPreviewImageRestore = true;
                        EcdoCustomSingleUpdatePreviewImage(false, true);
                    }
                    // Records that the single tab is active, so later refusals show the single
                    // confirm message.
                    m_blEcdoCustomCurrentSeletedTabSingle = true;
                    SetAccessEcdoCustomSingleColor();
                    SetAccessEcdoCustomSingleOutline();
                    UpdateEcdoCustomSingleOutlinePreviewFrame();
                }
            }
        }

        private void m_driverdroplistEcdoFirmware_SelectedIndexChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // Ignored while sends are skipped, outside the Ecdo stage, or when no value is
            // selected.
            if ((SkipSendToDriver == true) ||
                (m_stageCurrent != Stage.Ecdo) ||
                (m_driverdroplistEcdoFirmware.SelectedValue == null)
                )
            {
                return;
            }

            if (m_blEcdoCustomNotSave)
            {
                // Recover display
                m_blUpdatingFromDriver = true;
                // Puts back the last accepted index. m_blUpdatingFromDriver stays true while the
                // index is restored and the message is shown, and is cleared afterwards.
                m_driverdroplistEcdoFirmware.SelectedIndex = m_iFirmwareLastSelectedIndex;

                string confirmMessage;
                // Unlike the tab and tree checks, this branches on the selected tab page rather
                // than on m_blEcdoCustomCurrentSeletedTabSingle. The two message boxes differ only
                // in their text.
                if (m_tabcontrolEcdo.SelectedTab == m_drivertabpageEcdoCustomMultiple)
                {
                    confirmMessage = string.Format(
                            m_strEcdoCustomChangeConfirmMultiple,
                            m_ecdoformmultipleadd.EcdoText
                            );
                    MessageBox.Show(
                            confirmMessage,
                            m_strEcdoCustomMessageTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation
                            );
                }
                else
                {
                    confirmMessage = string.Format(
                            m_strEcdoCustomChangeConfirmSingle,
                            m_ecdoformsingleadd.EcdoText
                            );
                    MessageBox.Show(
                            confirmMessage,
                            m_strEcdoCustomMessageTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation
                            );
                }
                m_blUpdatingFromDriver = false;
            }
            else
            {
                // The index is remembered when the editor opens and when a change is accepted, so
                // a refused change has a value to restore.
                m_iFirmwareLastSelectedIndex = m_driverdroplistEcdoFirmware.SelectedIndex;
                // Marks that the firmware choice has changed. The flag was cleared in
                // MainFormPanelEcdo.
                m_blUpdateEcdo = true;
            }
        }

        private void m_drivertoolstripbuttonEcdoZoomIn_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // After each step both buttons re-read CanZoomIn and CanZoomOut, so each one is
            // disabled at its limit.
            m_driverpreviewcontrolEcdo.ZoomIn();
            m_drivertoolstripbuttonEcdoZoomOut.Enabled = m_driverpreviewcontrolEcdo.CanZoomOut;
            m_drivertoolstripbuttonEcdoZoomIn.Enabled = m_driverpreviewcontrolEcdo.CanZoomIn;
        }

        private void m_drivertoolstripbuttonEcdoZoomOut_Click(object a_objectSender, EventArgs a_eventargs)
        {
            m_driverpreviewcontrolEcdo.ZoomOut();
            m_drivertoolstripbuttonEcdoZoomOut.Enabled = m_driverpreviewcontrolEcdo.CanZoomOut;
            m_drivertoolstripbuttonEcdoZoomIn.Enabled = m_driverpreviewcontrolEcdo.CanZoomIn;
        }

        private void m_drivertoolstripbuttonEcdoCustomSingleAdd_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // The add dialog gets all three lists: default, custom single and custom multiple.
            // Only OK creates a new "single" entry.
            m_ecdoformsingleadd.EcdoDefaultArray = m_arraylistEcdo;
            m_ecdoformsingleadd.EcdoCustomSingleArray = m_arraylistEcdoCustomSingle;
            m_ecdoformsingleadd.EcdoCustomMultipleArray = m_arraylistEcdoCustomMultiple;

            if (m_ecdoformsingleadd.ShowDialog(this) == DialogResult.OK)
            {
                EcdoCustomNew("single");
            }
        }

        private void m_drivertoolstripbuttonEcdoCustomSingleRename_Click(object a_objectSender, EventArgs a_eventargs)
        {
            m_ecdoformsinglerename.EcdoDefaultArray = m_arraylistEcdo;
            m_ecdoformsinglerename.EcdoCustomSingleArray = m_arraylistEcdoCustomSingle;
            m_ecdoformsinglerename.EcdoCustomMultipleArray = m_arraylistEcdoCustomMultiple;

            // The rename dialog starts with the current name. On OK the current Ecdo is sent
            // together with the dialog's new text, and the returned value is kept.
            m_ecdoformsinglerename.EcdoText = m_ecdocustomsingleCurrent.Text;

            if (m_ecdoformsinglerename.ShowDialog(this) == DialogResult.OK)
            {
                m_lTaskEcdoCustomSingleRename = EcdoCustomRename(m_ecdocustomsingleCurrent.Ecdo, m_ecdoformsinglerename.EcdoText);
            }
        }

        private void m_drivertoolstripbuttonEcdoCustomSingleDelete_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // The confirm text is built from the current item's name. Only No returns, and No is
            // the default button.
            string deleteMsg = string.Format(m_strEcdoCustomDeleteConfirm, m_ecdocustomsingleCurrent.Text);
            DialogResult dr = MessageBox.Show(
                    deleteMsg,
                    m_strEcdoCustomMessageTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2
                    );
            if (dr == DialogResult.No)
            {
                return;
            }

            m_lTaskEcdoCustomSingleDelete = EcdoCustomDelete(m_ecdocustomsingleCurrent.Ecdo);
        }

        private void m_drivertoolstripbuttonEcdoCustomSingleReset_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // Confirms the reset in the same way as delete, with No as the default button.
            string resetMsg = string.Format(m_strEcdoCustomResetConfirm, m_ecdocustomsingleCurrent.Text);
            DialogResult dr = MessageBox.Show(
                    resetMsg,
                    m_strEcdoCustomMessageTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2
                    );
            if (dr == DialogResult.No)
            {
                return;
            }

            // The reset is marked locally: the node turns italic and its text becomes "*" + name +
            // " " + m_strModifiedText. For example, the name Blue gives "*Blue " followed by that
            // text.
            m_treeviewEcdoCustomSingleColor.SelectedNode.NodeFont = m_fontItalic;
            m_treeviewEcdoCustomSingleColor.SelectedNode.Text = "*" + m_ecdocustomsingleCurrent.Text + " " + m_strModifiedText;

            // From here on, m_blEcdoCustomNotSave refuses tab, tree and firmware changes until the
            // flag is cleared elsewhere.
            m_blEcdoCustomNotSave = true;

            // Sets the add form's text so that confirm messages name this item.
            m_ecdoformsingleadd.EcdoText = m_ecdocustomsingleCurrent.Text;

            SetAccessEcdoCustomSingleColor();
            SetAccessEcdoCustomSingleOutline();

            // Re-marks the selected outline's frame in the preview, by its index, before the image
            // is rebuilt.
            if (m_treeviewEcdoCustomSingleOutline.SelectedNode != null)
            {
                m_driverpreviewcontrolEcdo.SetSelectFrame(m_treeviewEcdoCustomSingleOutline.SelectedNode.Index.ToString());
            }

            // The second argument is true when the color preview button is hidden. The same
            // expression is used at every single-preview call in this file.
            EcdoCustomSingleUpdatePreviewImage(true, !m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible);
        }

        /// <summary>
        /// Refuses a new color selection while a custom edit is unsaved, using the same message
        /// rules as the tab handler.
        /// </summary>
        private void m_treeviewEcdoCustomSingleColor_BeforeSelect(object a_objectSender, TreeViewCancelEventArgs a_treeviewcanceleventargs)
        {
            // Skipped entirely while m_blSkipUpdateEcdoCustomSingleColor is set.
            if (m_blSkipUpdateEcdoCustomSingleColor)
            {
                return;
            }

            if (m_blEcdoCustomNotSave)
            {
                string confirmMessage;
                if (m_blEcdoCustomCurrentSeletedTabSingle)
                {
                    confirmMessage = string.Format(
                            m_strEcdoCustomChangeConfirmSingle,
                            m_ecdoformsingleadd.EcdoText
                            );
                }
                else
                {
                    confirmMessage = string.Format(
                            m_strEcdoCustomChangeConfirmMultiple,
                            m_ecdoformmultipleadd.EcdoText
                            );
                }

                // As in the tab handler, Cancel is set before the message box appears.
                a_treeviewcanceleventargs.Cancel = true;

                MessageBox.Show(
                        confirmMessage,
                        m_strEcdoCustomMessageTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1
                        );
            }
        }

        /// <summary>
        /// Applies a new color selection and rebuilds the single preview, unless skipping is on or
        /// no node is selected.
        /// </summary>
        private void m_treeviewEcdoCustomSingleColor_AfterSelect(object a_objectSender, TreeViewEventArgs a_treevieweventargs)
        {
            if (m_blSkipUpdateEcdoCustomSingleColor)
            {
                return;
            }

            if (m_treeviewEcdoCustomSingleColor.SelectedNode == null)
            {
                return;
            }

            UpdateEcdoCustomSingleColorSelected();
            EcdoCustomSingleUpdatePreviewImage(false, !m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible);
        }

        /// <summary>
        /// Copies the position and size of the predefined outline at the clicked item's position.
        /// The dropdown items and m_arraylistEcdoCustomSingleOutline must therefore be in the same
        /// order. A new OutlineItem is built, so the predefined entry is not shared.
        /// </summary>
        private void m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd_DropDownItemClicked(object a_objectSender, ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
        {
            int index = m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.DropDownItems.IndexOf(a_toolstripitemclickedeventargs.ClickedItem);

            OutlineItem outlineitem = new OutlineItem();
            outlineitem.ImageOffsetX = ((OutlineItem)(m_arraylistEcdoCustomSingleOutline[index])).ImageOffsetX;
            outlineitem.ImageOffsetY = ((OutlineItem)(m_arraylistEcdoCustomSingleOutline[index])).ImageOffsetY;
            outlineitem.ImageWidth = ((OutlineItem)(m_arraylistEcdoCustomSingleOutline[index])).ImageWidth;
            outlineitem.ImageHeight = ((OutlineItem)(m_arraylistEcdoCustomSingleOutline[index])).ImageHeight;

            // If an outline with the same offsets and size is already present, nothing is added.
            foreach (OutlineItem outline in m_ecdocustomsingleCurrent.OutlineItemArray)
            {
                if ((outline.ImageOffsetX == outlineitem.ImageOffsetX) &&
                    (outline.ImageOffsetY == outlineitem.ImageOffsetY) &&
                    (outline.ImageWidth == outlineitem.ImageWidth) &&
                    (outline.ImageHeight == outlineitem.ImageHeight)
                    )
                {
                    return;
                }
            }

            m_ecdocustomsingleCurrent.OutlineItemArray.Add(outlineitem);
            // Passes the current node count, which is the new item's index as long as the tree and
            // the array hold the same number of entries.
            UpdateEcdoCustomSingleOutline(m_ecdocustomsingleCurrent, m_treeviewEcdoCustomSingleOutline.Nodes.Count);
            EcdoCustomSingleUpdatePreviewImage(true, !m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible);
        }

        private void m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // Removes the selected outline from the array and then from the tree at the same
            // index. The array goes first, while SelectedNode still refers to that node.
            m_ecdocustomsingleCurrent.OutlineItemArray.RemoveAt(m_treeviewEcdoCustomSingleOutline.SelectedNode.Index);
            m_treeviewEcdoCustomSingleOutline.Nodes.RemoveAt(m_treeviewEcdoCustomSingleOutline.SelectedNode.Index);
            if (m_treeviewEcdoCustomSingleOutline.Nodes.Count > 0)
            {
                // Mono's tree view selects no node after the selected one is removed: the last one is then taken.
                UpdateEcdoCustomSingleOutline(m_ecdocustomsingleCurrent, (m_treeviewEcdoCustomSingleOutline.SelectedNode ?? m_treeviewEcdoCustomSingleOutline.Nodes[m_treeviewEcdoCustomSingleOutline.Nodes.Count - 1]).Index);
            }
            else
            {
                // With no outlines left, only the preview frame is refreshed.
                UpdateEcdoCustomSingleOutlinePreviewFrame();
            }

            SetAccessEcdoCustomSingleOutline();

            // The preview image is rebuilt only while outlines remain.
            if (m_ecdocustomsingleCurrent.OutlineItemArray.Count > 0)
            {
                EcdoCustomSingleUpdatePreviewImage(true, !m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible);
            }
        }

        /// <summary>
        /// With no selection, only button access is updated. Otherwise the selected outline's
        /// values fill the four numeric boxes in the current unit and its frame is selected in the
        /// preview.
        /// </summary>
        private void m_treeviewEcdoCustomSingleOutline_AfterSelect(object a_objectSender, TreeViewEventArgs a_treevieweventargs)
        {
            if (m_treeviewEcdoCustomSingleOutline.SelectedNode == null)
            {
                SetAccessEcdoCustomSingleOutline();
                return;
            }

            // The skip flag stays set while the boxes are filled, so their ValueChanged handlers
            // neither clamp nor write the values back.
            m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;

            int indexSelected = m_treeviewEcdoCustomSingleOutline.SelectedNode.Index;
            OutlineItem outlineSelected = (OutlineItem)m_ecdocustomsingleCurrent.OutlineItemArray[indexSelected];

            m_numericupdownEcdoCustomSingleOutlineOffsetX.Value = Convert.ToDecimal(ConvertToCurrentUnit(outlineSelected.ImageOffsetX));
            m_numericupdownEcdoCustomSingleOutlineOffsetY.Value = Convert.ToDecimal(ConvertToCurrentUnit(outlineSelected.ImageOffsetY));
            m_numericupdownEcdoCustomSingleOutlineWidth.Value = Convert.ToDecimal(ConvertToCurrentUnit(outlineSelected.ImageWidth));
            m_numericupdownEcdoCustomSingleOutlineHeight.Value = Convert.ToDecimal(ConvertToCurrentUnit(outlineSelected.ImageHeight));

            m_driverpreviewcontrolEcdo.SetSelectFrame(indexSelected.ToString());

            SetAccessEcdoCustomSingleOutline();

            m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;
        }

        /// <summary>
        /// Keeps the outline's right edge inside the preview image, then applies the new origin.
        /// </summary>
        private void m_numericupdownEcdoCustomSingleOutlineOffsetX_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_blSkipUpdateEcdoCustomSingleOutlineOrigin)
            {
                return;
            }

            if (m_treeviewEcdoCustomSingleOutline.SelectedNode == null)
            {
                return;
            }

            // Keep the outline inside the image width
            if (m_driverpreviewcontrolEcdo.CurrentSelectionFrame != null)
            {
                // This offset is based on Image coordinates
                int offsetToA = (int)Units.Convert(
                    m_unitCurrent,
                    Units.Unit.TwelveHundredthsOfAnInch,
                    Convert.ToDouble(m_numericupdownEcdoCustomSingleOutlineOffsetX.Value),
                    m_dResolution
                    );
                // The image width is converted from pixels at m_dResolution, and the cast to int
                // drops any fraction. If the units convert as their names say, then at 200 dpi a
                // 1700 px image is 10200. An outline 2400 wide with offset 9000 reaches 11400, so
                // the offset becomes 7800.
                int maxAcodedA = (int)Units.Convert(
                    Units.Unit.Pixels,
                    Units.Unit.TwelveHundredthsOfAnInch,
                    m_driverpreviewcontrolEcdo.Image.Width,
                    m_dResolution
                    );
                // ImageWidth is added without conversion, so outline sizes are held in the same
                // twelve-hundredths unit as offsetToA.
                int offsetAB = ((OutlineItem)(m_ecdocustomsingleCurrent.OutlineItemArray[m_treeviewEcdoCustomSingleOutline.SelectedNode.Index])).ImageWidth;

                if (offsetToA + offsetAB > maxAcodedA)
                {
                    offsetToA = maxAcodedA - offsetAB;

                    // The skip flag is set while the box is corrected, so this handler does not
                    // run again for its own change.
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;
                    m_numericupdownEcdoCustomSingleOutlineOffsetX.Value = (decimal)Units.Convert(
                        Units.Unit.TwelveHundredthsOfAnInch,
                        m_unitCurrent,
                        offsetToA,
                        m_dResolution
                        );
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;
                }
            }

            // Runs both after a correction and when no selection frame exists, in which case no
            // clamping happens.
            UpdateEcdoCustomSingleOutlineFromOrigin();
        }

        /// <summary>
        /// Same as the OffsetX handler, but against the image height and the outline's ImageHeight.
        /// </summary>
        private void m_numericupdownEcdoCustomSingleOutlineOffsetY_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_blSkipUpdateEcdoCustomSingleOutlineOrigin)
            {
                return;
            }

            if (m_treeviewEcdoCustomSingleOutline.SelectedNode == null)
            {
                return;
            }

            // Keep the outline inside the image height
            if (m_driverpreviewcontrolEcdo.CurrentSelectionFrame != null)
            {
                // This offset is based on Image coordinates
                int offsetToA = (int)Units.Convert(
                    m_unitCurrent,
                    Units.Unit.TwelveHundredthsOfAnInch,
                    Convert.ToDouble(m_numericupdownEcdoCustomSingleOutlineOffsetY.Value),
                    m_dResolution
                    );

                // The image height is converted from pixels in the same way as the width in the X
                // handler.
                int maxAcodedA = (int)Units.Convert(
                    Units.Unit.Pixels,
                    Units.Unit.TwelveHundredthsOfAnInch,
                    m_driverpreviewcontrolEcdo.Image.Height,
                    m_dResolution
                    );
                // ImageHeight is used unconverted, in the same unit as offsetToA.
                int offsetAB = ((OutlineItem)(m_ecdocustomsingleCurrent.OutlineItemArray[m_treeviewEcdoCustomSingleOutline.SelectedNode.Index])).ImageHeight;

                if (offsetToA + offsetAB > maxAcodedA)
                {
                    offsetToA = maxAcodedA - offsetAB;

                    // Suppresses this handler while the corrected value is written back to the
                    // box.
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = true;
                    m_numericupdownEcdoCustomSingleOutlineOffsetY.Value = (decimal)Units.Convert(
                        Units.Unit.TwelveHundredthsOfAnInch,
                        m_unitCurrent,
                        offsetToA,
                        m_dResolution
                        );
                    m_blSkipUpdateEcdoCustomSingleOutlineOrigin = false;
                }
            }

            // Applies the new origin whether or not the value was clamped.
            UpdateEcdoCustomSingleOutlineFromOrigin();
        }
    }
}
