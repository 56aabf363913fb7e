/*
 * Handles the driver's callbacks for the main form: task completion, showing and clearing progress
 * dialogs, access reports, per-camera value reports and debug settings. Report handlers such as
 * ReportAccesses only set m_blUpdate* flags. TaskComplete later runs the matching refresh for each
 * set flag, clears it, and then acts on the id of the finished task. Task ids are stored in fields
 * when tasks start, and each branch resets its field to Task.INVALID_TASK_ID once handled.
 * m_blUpdatingFromDriver stays true while the driver-driven refreshes run.
 */
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;
using MessageBox = Velneto.LorsaTix.UI.DriverForms.MessageBox;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    public partial class MainForm : DriverFormMain
    {
        /// <summary>
        /// Called when the driver finishes a task. It first runs base processing, then flushes
        /// every pending refresh flag, then handles the specific task id. A completion with an id
        /// that no branch matches still flushes the pending refreshes. Statuses such as "success",
        /// "fail", "fileinvalid" and "filecreatefailed" are compared as exact, case-sensitive
        /// strings.
        /// </summary>
        protected override void TaskComplete(long a_lTaskId, String a_strStatus)
        {
            // Stays set through the base call and all refresh calls, and is cleared before the
            // per-task branches, so those branches run with it false.
            m_blUpdatingFromDriver = true;

            // The base handler runs before any flag is read, so any flag it leaves set is flushed
            // in this same call.
            base.TaskComplete(a_lTaskId, a_strStatus);

            // Driver might queue additional reports of some settings.
            if (a_lTaskId == m_lTaskUpdateImages)
            {
            	// The images-update task forces an images refresh even if no report set the flag,
            	// and lifts the skip flag.
            	m_blSkipUpdateImages = false;
            	m_blUpdateImages = true;
            	// The id is reset so a later completion does not match this branch again.
            	m_lTaskUpdateImages = Task.INVALID_TASK_ID;
            }
            // Each block follows the same pattern of refreshing and then clearing its flag, so a
            // refresh runs at most once per completion however many reports set its flag.
            if (m_blUpdateImages)
            {
            	UpdateImages();
            	m_blUpdateImages = false;
            }
            if (m_blUpdateBatch)
            {
            	UpdateBatch();
            	m_blUpdateBatch = false;
            }
            if (m_blUpdateFormat)
            {
            	UpdateFormat();
            	m_blUpdateFormat = false;
            }
            if (m_blUpdateIALevelToFollow)
            {
            	UpdateIALevelToFollow();
            	m_blUpdateIALevelToFollow = false;
            }
            if (m_blUpdateLogs)
            {
            	UpdateLogs();
            	m_blUpdateLogs = false;
            }
            if (m_blUpdateIATemplate)
            {
            	UpdateIATemplate();
            	m_blUpdateIATemplate = false;
            }
            // The write sequence and the printer string share the add and modify option refreshes.
            // Those run once when either flag is set, and only after the specific refreshes, so
            // the option lists are built from the updated values.
            if (m_blUpdatePrinterString || m_blUpdateWriteSequence)
            {
                if (m_blUpdateWriteSequence)
                {
                    UpdatePrinterWriteSequence();
                    m_blUpdateWriteSequence = false;
                }
                if (m_blUpdatePrinterString)
                {
                    UpdatePrinterString();
                    // Date options are refreshed together with the printer string, never on their
                    // own.
                    UpdatePrinterDateOptions();
                    m_blUpdatePrinterString = false;
                }
                
                UpdatePrinterWriteSequenceAddOptions();
                UpdatePrinterWriteSequenceModifyOptions();

            }
            if (m_blUpdateCompression)
            {
                UpdateCompressionFromDriver();
                m_blUpdateCompression = false;
            }
            if (m_blUpdateCropping)
            {
                UpdateCroppingFromDriver();
                m_blUpdateCropping = false;
            }
            if (m_blUpdateDisplayFactors)
            {
                UpdateDisplayFactors();
                m_blUpdateDisplayFactors = false;
            }
            if (m_blUpdatePrinterFont)
            {
                UpdatePrinterFontFromDriver();
                m_blUpdatePrinterFont = false;
            }
            if (m_blUpdateTransport)
            {
                UpdateTransport();
                m_blUpdateTransport = false;
            }
            if (m_blUpdateImageGeneral)
            {
                UpdateImageGeneral();
                m_blUpdateImageGeneral = false;
            }
            if (m_blUpdateImageAdjustments)
            {
                UpdateImageAdjustments();
                m_blUpdateImageAdjustments = false;
            }
            if (m_blUpdateImageEnhancements)
            {
                UpdateImageEnhancements();
                m_blUpdateImageEnhancements = false;
            }
            // The profile task needs no UI work here beyond the refreshes above; only its id is
            // reset.
            if (a_lTaskId == m_lTaskUpdateProfile)
            {
            	m_lTaskUpdateProfile = Task.INVALID_TASK_ID;
            }

            // The flag is cleared here, so dialogs, stage changes and list edits below are not
            // treated as driver updates.
            m_blUpdatingFromDriver = false;
            
            // This is an else-if chain, so at most one branch handles a given id. The exit-EOL
            // check at the end is a separate if and is evaluated after the chain.
            if ((a_lTaskId == m_lTaskShowPreview) && (a_strStatus == "success"))
            {
                ShowPanel(Panel.Image);
                SetStage(Stage.Preview);
            }
            else if ((a_lTaskId == m_lTaskDiagnostic) && (a_strStatus == "success"))
            {
                SetStage(Stage.Diagnostic);
            }
            else if ((a_lTaskId == m_lTaskClearPreview) && (a_strStatus == "success"))
            {
                m_driverpreviewcontrol.ClearImage();
            }
            else if ((a_lTaskId == m_lTaskScan) && (a_strStatus == "success"))
            {
                SetStage(Stage.Scanning);
            }
            else if (a_lTaskId == m_lTaskDiagnosticRunScannerTest)
            {
                // Any status other than "fail" takes the success path.
                if (a_strStatus == "fail")
                {
                    MessageBox.Show(m_strScannerTestMessageFail, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (m_blScannerTestDisplaySuccessMessage)
                    {
                        MessageBox.Show(m_strScannerTestMessageSuccess, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Without a success message, the EOL log list advances one entry and stays
                        // on the last one. With 5 items, index 3 becomes 4, and index 4 stays 4.
                        if (m_listboxEolLog.SelectedIndex < (m_listboxEolLog.Items.Count - 1))
                            m_listboxEolLog.SelectedIndex++;
                    }
                }
                // The cursor is restored whatever the outcome.
                Cursor = Cursors.Default;
            }
            else if (a_lTaskId == m_lTaskDiagnosticRunGetRasters)
            {
                if (a_strStatus == "fail")
                {
                    // On failure the list is moved to the activity log entry before the error is
                    // shown.
                    m_listboxEolLog.SelectedValue = m_valueitemActivityLog.Value;
                    MessageBox.Show(m_strGetRastersMessageFail, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Cursor = Cursors.Default;
            }
            else if (a_lTaskId == m_lTaskSetSerialNumber)
            {
                // Any status other than "success" counts as a failure here, not only "fail".
                if (a_strStatus != "success")
                {
                    MessageBox.Show(m_strSerialNumberMessageFail, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (a_lTaskId == m_lTaskDiagnosticRunShipScanner)
            {
                if (a_strStatus == "fail")
                {
                    MessageBox.Show(m_strShipScannerMessageFail, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Success is silent unless the success message flag is set.
                    if (m_blShipScannerDisplaySuccessMessage)
                    {
                        MessageBox.Show(m_strShipScannerMessageSuccess, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else if ((a_lTaskId == m_lTaskEcdoCustomSingleRename) && (a_strStatus == "success"))
            {
                m_lTaskEcdoCustomSingleRename = Task.INVALID_TASK_ID;
                // The skip flag stays true while the list and tree are rebuilt, and is cleared
                // only after the new node is selected and refreshed.
                m_blSkipUpdateEcdoCustomSingleColor = true;
                // Requires a selected tree node. The array list and the tree's nodes are kept at
                // matching indices, so one index removes the entry from both.
                int index = m_treeviewEcdoCustomSingleColor.SelectedNode.Index;
                m_arraylistEcdoCustomSingle.RemoveAt(index);
                m_treeviewEcdoCustomSingleColor.Nodes.RemoveAt(index);
                m_ecdocustomsingleCurrent.Text = m_ecdoformsinglerename.EcdoText;
                
                // Determine where to place in the sorted list.
                index = 0;
                // A linear scan finds the first entry whose text sorts after the new name, using
                // culture-sensitive, case-sensitive String.Compare. Equal names land after
                // existing ones, and an empty list gives index 0. For Blue, Red with new name
                // Green: Blue sorts before Green so index becomes 1, then Red sorts after Green
                // and the loop breaks, giving Blue, Green, Red.
                foreach (EcdoCustomSingle ecdoCustomItem in m_arraylistEcdoCustomSingle)
                {
                    if (String.Compare(ecdoCustomItem.Text, m_ecdocustomsingleCurrent.Text) > 0)
                        break;
                    ++index;
                }

                // Insert at the sorted position and reselect
                m_arraylistEcdoCustomSingle.Insert(index, m_ecdocustomsingleCurrent);
                {
                    TreeNode treenodeSelected;
                    // Nodes.Insert returns the created node, which is selected so the detail
                    // refresh that follows reads the renamed entry.
                    treenodeSelected = m_treeviewEcdoCustomSingleColor.Nodes.Insert(index, m_ecdocustomsingleCurrent.Text);
                    m_treeviewEcdoCustomSingleColor.SelectedNode = treenodeSelected;
                    UpdateEcdoCustomSingleColorSelected();
                    m_blSkipUpdateEcdoCustomSingleColor = false;
                }
            }
            else if ((a_lTaskId == m_lTaskEcdoCustomSingleDelete) && (a_strStatus == "success"))
            {
                // Delete mirrors rename: the selected index is removed from both the array list
                // and the tree while the skip flag is held.
                m_lTaskEcdoCustomSingleDelete = Task.INVALID_TASK_ID;
                m_blSkipUpdateEcdoCustomSingleColor = true;
                // Compare with save flag for not saved state check
                m_blEcdoCustomNotSave = false;
                
                int index = m_treeviewEcdoCustomSingleColor.SelectedNode.Index;
                m_arraylistEcdoCustomSingle.RemoveAt(index);
                m_treeviewEcdoCustomSingleColor.Nodes.RemoveAt(index);
                UpdateEcdoCustomSingleColorSelected();
                // The preview is refreshed only when entries remain and the dropped-image button
                // is hidden. Otherwise the area is cleared and the dropped button replaces the
                // color button.
                if ((m_arraylistEcdoCustomSingle.Count > 0) && !m_driverbuttonEcdoCustomSinglePreviewImageDropped.Visible)
                {
                    EcdoCustomSingleUpdatePreviewImage(false, false);
                }
                else
                {
                    // Clear preview image area
                    EcdoCustomSingleUpdatePreviewImage(false, true);
                    m_driverbuttonEcdoCustomSinglePreviewImageDropped.Visible = true;
                    m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible = false;
                }
                m_blSkipUpdateEcdoCustomSingleColor = false;                    
            }
            else if ((a_lTaskId == m_lTaskGetEcdoCustom) && (a_strStatus == "success"))
            {
                // Reached both after a direct request and after a successful import, which stores
                // its new get task id in this field.
                m_lTaskGetEcdoCustom = Task.INVALID_TASK_ID;
                // Update drop list content
                UpdateEcdoCustomSingleColor();
                UpdateEcdoCustomMultipleColor();
                // One value sets both the minimum width and the minimum height, so an outline
                // selection cannot be smaller than that in either direction.
                m_driverpreviewcontrolEcdo.SelectionMinWidth = m_iEcdoCustomOutlineMinWidthHeight;
                m_driverpreviewcontrolEcdo.SelectionMinHeight = m_iEcdoCustomOutlineMinWidthHeight;
                // Enter New Setting Mode will excute sending preview request if needed
                // Since the reloaded resolution and effect preview resolution factor may not the same
                // if not send request in New Setting Mode will behave sending request only when mouse button up
                // This will lead the preview image and outline mising fail
                m_tabcontrolEcdo_Selecting(null, null);
            }
            else if (a_lTaskId == m_lTaskRequestPreview)
            {
                m_lTaskRequestPreview = Task.INVALID_TASK_ID;
                if(a_strStatus == "success")
                {
                    // The has-previewed flag is set on any success, even when
                    // m_iEcdoCustomPreviewPressed is neither 1 nor 2 and no image refresh follows.
                    m_blEcdoCustomHasPreviewed = true;
                    if (m_iEcdoCustomPreviewPressed == 1)
                    {
                        // standard single
                        m_iEcdoCustomPreviewPressed = 0;
                        // A second argument of true clears the area, as in the delete branch. That
                        // happens here when the color preview button is hidden.
                        EcdoCustomSingleUpdatePreviewImage(false, !m_driverbuttonEcdoCustomSinglePreviewImageColor.Visible);
                    }
                    else if (m_iEcdoCustomPreviewPressed == 2)
                    {
                        // standard multiple
                        m_iEcdoCustomPreviewPressed = 0;
                        EcdoCustomMultipleUpdatePreviewImage(false, !m_driverbuttonEcdoCustomMultiplePreviewImageColor.Visible);
                    }
                }
                else
                {
                    m_blEcdoCustomHasPreviewed = false;
                    m_driverpreviewcontrolEcdo.ClearImage();   
                }
                // Access states for all four single and multiple sections are recomputed whatever
                // the status.
                SetAccessEcdoCustomSingleColor();
                SetAccessEcdoCustomSingleOutline();
                SetAccessEcdoCustomMultipleColor();
                SetAccessEcdoCustomMultipleSingleColor();
            }
            else if ((a_lTaskId == m_lTaskEcdoCustomMultipleRename) && (a_strStatus == "success"))
            {
                m_lTaskEcdoCustomMultipleRename = Task.INVALID_TASK_ID;
                m_blSkipUpdateEcdoCustomMultipleColor = true;
                int index = m_treeviewEcdoCustomMultipleColor.SelectedNode.Index;
                m_arraylistEcdoCustomMultiple.RemoveAt(index);
                // The multiple section keeps three parallel collections at matching indices:
                // entries, save markers and tree nodes. Each is removed and reinserted together.
                m_arraylistEcdoCustomMultipleSave.RemoveAt(index);
                m_treeviewEcdoCustomMultipleColor.Nodes.RemoveAt(index);
                m_ecdocustommultipleCurrent.Text = m_ecdoformmultiplerename.EcdoText;
                
                // Determine where to place in the sorted list.
                index = 0;
                foreach (EcdoCustomMultiple ecdoCustomItem in m_arraylistEcdoCustomMultiple)
                {
                    // Same sorted placement as the single rename, with ties placed after existing
                    // names.
                    if (String.Compare(ecdoCustomItem.Text, m_ecdocustommultipleCurrent.Text) > 0)
                        break;
                    ++index;
                }
                
                // Insert at the sorted position and reselect
                m_arraylistEcdoCustomMultiple.Insert(index, m_ecdocustommultipleCurrent);
                // The renamed entry is reinserted with the "true" marker at the same index, so the
                // save list stays aligned with the entries.
                m_arraylistEcdoCustomMultipleSave.Insert(index, "true");
                {
                    TreeNode treenodeSelected;
                    treenodeSelected = m_treeviewEcdoCustomMultipleColor.Nodes.Insert(index, m_ecdocustommultipleCurrent.Text);
                    m_treeviewEcdoCustomMultipleColor.SelectedNode = treenodeSelected;
                    UpdateEcdoCustomMultipleColorSelected();
                    m_blSkipUpdateEcdoCustomMultipleColor = false;
                }
            }
            else if ((a_lTaskId == m_lTaskEcdoCustomMultipleDelete) && (a_strStatus == "success"))
            {
                m_lTaskEcdoCustomMultipleDelete = Task.INVALID_TASK_ID;
                m_blSkipUpdateEcdoCustomMultipleColor = true;
                // Compare with save flag for not saved state check
                m_blEcdoCustomNotSave = false;

                // Requires a selected node. Its index is used for all three collections.
                int index = m_treeviewEcdoCustomMultipleColor.SelectedNode.Index;
                m_arraylistEcdoCustomMultiple.RemoveAt(index);
                m_arraylistEcdoCustomMultipleSave.RemoveAt(index);
                m_treeviewEcdoCustomMultipleColor.Nodes.RemoveAt(index);
                UpdateEcdoCustomMultipleColorSelected();
                m_blSkipUpdateEcdoCustomMultipleColor = false;
                // The preview area is cleared when no multiple entries remain (Count is 0).
                EcdoCustomSingleUpdatePreviewImage(false, m_arraylistEcdoCustomMultiple.Count <= 0); // Clear preview image
            }
            else if (a_lTaskId == m_lTaskEcdoCustomAdvancedImport)
            {
                // The cursor is reset and the id cleared before the status is examined, so every
                // outcome restores them.
                Cursor = Cursors.Default;
                m_lTaskEcdoCustomAdvancedImport = Task.INVALID_TASK_ID;
                if (a_strStatus == "success")
                {
                    CleanUp();
                    GetEcdo("default");
                    // Storing the new task id chains the reload: when that task completes, the get
                    // branch above refreshes both lists.
                    m_lTaskGetEcdoCustom = GetEcdoCustom(null);
                    SetAccessEcdoCustomSingleColor();
                    SetAccessEcdoCustomSingleOutline();
                }
                else if (a_strStatus == "fileinvalid")
                {
                    // An invalid file names the file in the message. Every other non-success
                    // status gets the generic import error.
                    string strTemp = String.Format(m_strEcdoCustomImportFileInvalid, m_strEcdoCustomFilename);
                    MessageBox.Show(strTemp, m_strEcdoCustomMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    MessageBox.Show(m_strEcdoCustomImportFailed, m_strEcdoCustomMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            // Export customer settings to a XML file
            else if (a_lTaskId == m_lTaskEcdoCustomAdvancedExport)
            {
                Cursor = Cursors.Default;
                m_lTaskEcdoCustomAdvancedExport = Task.INVALID_TASK_ID;
                // A create failure names the file. Any other non-success status shows the generic
                // export error, and success is silent.
                if (a_strStatus == "filecreatefailed")
                {
                    string strTemp = String.Format(m_strEcdoCustomExportFileCreateFailed, m_strEcdoCustomFilename);
                    MessageBox.Show(strTemp, m_strEcdoCustomMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else if (a_strStatus != "success")
                {
                    MessageBox.Show(m_strEcdoCustomExportFailed, m_strEcdoCustomMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else if ((a_lTaskId == m_lTaskEcdoCustomLearnVariability) && (a_strStatus == "success"))
            {
                m_lTaskEcdoCustomLearnVariability = Task.INVALID_TASK_ID;
                // dependent scan has been kicked off in the template learning mode, re-learn color after scan completed
                EcdoCustomSave(m_comboboxEcdoCustomAdvancedDocumentColor.SelectedValue.ToString(), m_comboboxEcdoCustomAdvancedDocumentColor.Text);
            }
            else if (a_lTaskId == m_lTaskEcdoCustomSingleSave)
            {
                m_lTaskEcdoCustomSingleSave = Task.INVALID_TASK_ID;
                if (a_strStatus == "success")
                {
                    // Save Settings successfully, then, change corresponding node to Regular
                    m_blEcdoCustomNotSave = false;
                    // On success the node's font and text show the saved state, and the unsaved
                    // flag is cleared. On failure the node is left unchanged.
                    m_treeviewEcdoCustomSingleColor.SelectedNode.NodeFont = m_fontRegular;
                    m_treeviewEcdoCustomSingleColor.SelectedNode.Text = m_ecdocustomsingleCurrent.Text;
                    SetAccessEcdoCustomSingleColor();
                    SetAccessEcdoCustomSingleOutline();
                }
                else 
                {
                    MessageBox.Show(m_strEcdoCustomMessageError, m_strEcdoCustomMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else if (a_lTaskId == m_lTaskEcdoCustomMultipleSave)
            {
                m_lTaskEcdoCustomMultipleSave = Task.INVALID_TASK_ID;
                if (a_strStatus == "success")
                {
                    m_treeviewEcdoCustomMultipleColor.SelectedNode.NodeFont = m_fontRegular;
                    m_treeviewEcdoCustomMultipleColor.SelectedNode.Text = m_ecdocustommultipleCurrent.Text;
                    // The save marker at the selected node's index is set to "true", keeping it
                    // aligned with the tree.
                    m_arraylistEcdoCustomMultipleSave[m_treeviewEcdoCustomMultipleColor.SelectedNode.Index] = "true";
                    m_blEcdoCustomNotSave = false;
                    SetAccessEcdoCustomMultipleColor();
                    SetAccessEcdoCustomMultipleSingleColor();
                }
                else 
                {
                    MessageBox.Show(m_strEcdoCustomMessageError, m_strEcdoCustomMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            else if (a_lTaskId == m_lTaskEcdoCustomSingleUpdatePreviewImage)
            {
                m_lTaskEcdoCustomSingleUpdatePreviewImage = Task.INVALID_TASK_ID;
                // User learn color image processing complete
                if (m_blEcdoCustomRelearning) 
                {
                    if (a_strStatus == "success")
                    {
                        m_blEcdoCustomLearnSuccess = true;
                    }
                    else
                    {
                        m_blEcdoCustomLearnSuccess = false;
                    }
                }
                // Standard Outline add or reset completed
                SetAccessEcdoCustomSingleOutline();
            }
            // Used to send version information containing the UIVersion to the driver
            // Will be called when the driver is told it's safe to do so.
            else if (a_lTaskId == UiReady)
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;
                int iMajor = version.Major;
                string strVersion = iMajor.ToString();
                strVersion += "." + version.Minor.ToString();
                if (version.Revision != 0)
                {
                    strVersion += "." + version.Build.ToString();
                    strVersion += "." + version.Revision.ToString();
                }
                else if (version.Build != 0)
                {
                    strVersion += "." + version.Build.ToString();
                }

                ReportVersionUser(strVersion);
            }
            else if (a_lTaskId == m_lTaskDownloadBegin)
            {
                // The id is cleared first, then the download runs and is ended in sequence within
                // this callback.
                m_lTaskDownloadBegin = Task.INVALID_TASK_ID;
                DownloadRun();
                DownloadEnd();
            }

            if ((a_lTaskId == m_lTaskExitEOL) && (a_strStatus == "success"))
            {
                // Checked after the chain, so a successful exit-EOL task completes the dialog as
                // OK.
                RequestOK();
            }
        }

        /// <summary>
        /// The base teardown runs first, then both preview controls drop their images and
        /// selections.
        /// </summary>
        protected override void UIDestroy()
        {
            base.UIDestroy();
            m_driverpreviewcontrol.ClearImage();
            m_driverpreviewcontrol.ClearSelections();
            m_driverpreviewcontrolEcdo.ClearImage();
            m_driverpreviewcontrolEcdo.ClearSelections();
        }

        /// <summary>
        /// Logs and throws on a null argument. The five listed dialog types all hide whichever
        /// scanning form is current. Other types are ignored and never reach the base handler.
        /// </summary>
        public override void DialogClear(DialogClearArgs a_dialogclearargs)
        {
            if (null == a_dialogclearargs)
            {
                Log.WriteMessage("Null argument: a_dialogclearargs");
                throw new ArgumentNullException();
            }
            switch (a_dialogclearargs.DialogType)
            {

                case "diagnostic":
                case "firmwaredownload":
                case "scanning":
                case "calibrate":
                case "powerup":
                    m_scanningform.Hide();
                    break;
            }
        }

        /// <summary>
        /// Chooses one of two scanning forms depending on whether this form is shown as a child.
        /// When the choice changes, it copies settings from the previously current form with
        /// UpdateSettings, so the newly chosen one carries the same state. It then shows the
        /// dialog, or passes unhandled types to the base handler.
        /// </summary>
        public override void DialogShow(DialogShowArgs a_dialogshowargs)
        {
            if (null == a_dialogshowargs)
            {
                Log.WriteMessage("Null argument: a_dialogshowargs");
                throw new ArgumentNullException();
            }
           
            if (FormShownAsChild(this))
            {
                // Settings are copied only on a switch. If the current form is already the right
                // one, nothing is copied.
                if (m_scanningform == m_scanningformInTaskbar)
                    m_scanningformNotInTaskbar.UpdateSettings(m_scanningformInTaskbar);
                m_scanningform = m_scanningformNotInTaskbar;
            }
            else
            {
                if (m_scanningform == m_scanningformNotInTaskbar)
                    m_scanningformInTaskbar.UpdateSettings(m_scanningformNotInTaskbar);
                m_scanningform = m_scanningformInTaskbar;
            }

            switch (a_dialogshowargs.DialogType)
            {
                // Show
                case "calibrate":
                    // Calibrate is shown only for message type "none". Other message types for
                    // this dialog do nothing and do not reach the base handler.
                    if (a_dialogshowargs.MessageType == "none")
                    {
	                    m_scanningform.Calibrate = true;
	                    m_scanningform.ShowForm(this, a_dialogshowargs.DialogType);
                    }
                    break;
                case "firmwaredownload":
                    // Firmware download is shown for any message type, and CloseUi follows
                    // m_blExitAfterFWDownload.
                    m_scanningform.CloseUi = m_blExitAfterFWDownload;
                    m_scanningform.ShowForm(this, a_dialogshowargs.DialogType);
                    break;
                case "scanning":
                case "powerup":
                case "diagnostic":
                    if (a_dialogshowargs.MessageType == "none")
                    {
                        // CloseUi is forced false for these dialogs, overriding a value left by an
                        // earlier firmware download.
                        m_scanningform.CloseUi = false;
	                    m_scanningform.ShowForm(this, a_dialogshowargs.DialogType);
	                }
	                break;
                default:
                    base.DialogShow(a_dialogshowargs);
                    break;
            }
        }

        /// <summary>
        /// Validates the argument and its item list, throwing after logging. Each access item is
        /// mapped to refresh flags or direct control changes. The base handler and the derived
        /// updates run after the loop. Flags set here are consumed by the next TaskComplete.
        /// </summary>
        protected override void ReportAccesses(ReportAccessesArgs a_reportaccessesargs)
        {
            if (null == a_reportaccessesargs)
            {
                Log.WriteMessage("Null argument: a_reportaccessesargs");
                throw new ArgumentNullException();
            }
            if (null == a_reportaccessesargs.AccessItems)
            {
                Log.WriteMessage("a_reportaccessesargs.AccessItems is null");
                throw new ArgumentException();
            }
            foreach (AccessItem accessitem in a_reportaccessesargs.AccessItems)
            {
                switch (accessitem.ID)
                {

                    case "batchlevel":
                        m_comboboxBatchLevel.Enabled = DriverControlManager.GetEnabled(accessitem.Access);
                        m_comboboxBatchLevel.Visible = DriverControlManager.GetVisible(accessitem.Access);
                        break;
                    case "printerfontformat":
                    case "printerfont":
                        m_blUpdatePrinterFont = true;
                        break;
                    // Ecdo Category
                    case "ecdo":
                        // The ecdo flags are only ever set to true here. An access other than
                        // "readwrite" or "disabled" leaves them as they were.
                        if (("readwrite" == accessitem.Access) || ("disabled" == accessitem.Access))
                            m_blEcdo = true;
                        break;
                    case "ecdotreatascolor":
                        if (("readwrite" == accessitem.Access) || ("disabled" == accessitem.Access))
                            m_blEcdoTreatAsColor = true;
                        break;
                    // Cropping category
                    case "imagecroppingmode":
                    case "imagedeskew":
                    case "addborder":
                        m_blUpdateCropping = true;
                        break;
                    case "compressionmode":
                    case "forcecompression":
                        m_blUpdateCompression = true;
                        break;
                    // Transport category
                    case "adfautostart":
                    case "adfhandling":
                    case "adftimeoutresponse":
                    case "easystacking":
                        m_blUpdateTransport = true;
                        break;
                    // Image category
                    case "documenttype":
                    case "mediatype":
                    case "colortable":
                        m_blUpdateImageGeneral = true;
                        break;
                    // Version category
                    case "serialnumber":
                        // Serial number access is rewritten to "undefined" unless it is
                        // "readwrite" or the license is "level999". The base handler runs after
                        // the loop, so it receives the rewritten value.
                        if ((accessitem.Access != "readwrite") && (m_strLicense != "level999"))
                            accessitem.Access = "undefined";
                        break;
                    // Enhancements
                    case "edgefill":
                        m_blUpdateImageEnhancements = true;
                        break;
                }
                // Runs for every access item. A match on any IDriverControl's SettingName in the
                // color adjustments panel flags an adjustments refresh, and the first match ends
                // the search.
                foreach (Control control in m_panelImageAdjustmentsColor.Controls)
                {
                    if ((control is IDriverControl) && (accessitem.ID == ((IDriverControl)control).SettingName))
                    {
                        m_blUpdateImageAdjustments = true;
                        break;
                    }
                }
            }
            // The base handler runs only after all items are examined, so it sees any modified
            // accesses.
            base.ReportAccesses(a_reportaccessesargs);
            UpdateDeviceAccesses();
            UpdateBlankPage();
            UpdateSidesDifferentAccess();
            UpdateEcdo();
            // The timeout droplist stays enabled only if it already was and has more than one
            // choice. With a single item it is disabled.
            m_driverdroplistAdfTimeoutResponse.Enabled = m_driverdroplistAdfTimeoutResponse.Enabled &&
                                                         (m_driverdroplistAdfTimeoutResponse.Items.Count > 1);
            // The sound text box and button follow the checkbox and are enabled only when it is
            // both enabled and checked.
            m_textboxMultifeedSound.Enabled = m_drivercheckboxMultifeedSound.Enabled && m_drivercheckboxMultifeedSound.Checked;
            m_driverbuttonMultifeedSound.Enabled = m_drivercheckboxMultifeedSound.Enabled && m_drivercheckboxMultifeedSound.Checked;
            m_driverpreviewcontrolEcdo.AllowUserRotate = false;
        }

        /// <summary>
        /// Stores per-camera values after base processing. blFirst is one flag for the whole
        /// report, so only the first value item reached resets state for its own id. Later items,
        /// of any id, append to their lists or set flags.
        /// </summary>
        protected override void ReportAllCameraWindowValues(ReportAllCameraWindowValuesArgs a_reportallcamerawindowvaluesargs)
        {
            bool blFirst = true;
            if (null == a_reportallcamerawindowvaluesargs)
            {
                Log.WriteMessage("Null argument: a_reportallcamerawindowvaluesargs");
                throw new ArgumentNullException();
            }
            base.ReportAllCameraWindowValues(a_reportallcamerawindowvaluesargs);
            foreach (ValueItem valueitem in a_reportallcamerawindowvaluesargs.ValueItems)
            {
                switch (valueitem.ID)
                {
                    case "windowenabled":
                        if (blFirst)
                        {
                            m_arraylistWindowEnabled.Clear();
                            blFirst = false;
                        }
                        m_arraylistWindowEnabled.Add(valueitem);
                        break;
                    case "autocolorcontent":
                        if (blFirst)
                        {
                            m_blACDFront = false;
                            m_blACDRear = false;
                            blFirst = false;
                        }
                        // A camera's auto-color flag becomes true if any of its values in the
                        // report is something other than "none".
                        if ((valueitem.Camera == "front") && (valueitem.Value != "none"))
                            m_blACDFront = true;
                        if ((valueitem.Camera == "rear") && (valueitem.Value != "none"))
                            m_blACDRear = true;
                        break;
                    case "grayscale":
                        if (blFirst)
                        {
                            m_arraylistGrayScale.Clear();
                            blFirst = false;
                        }
                        m_arraylistGrayScale.Add(valueitem);
                        break;
                }
            }
        }

        /// <summary>
        /// Stores the debug level and filter before UpdateDebug runs, so the refresh reads the new
        /// values.
        /// </summary>
        protected override void ReportDebug(DebugArgs a_debugargs)
        {
            if (null == a_debugargs)
            {
                Log.WriteMessage("Null argument: a_debugargs");
                throw new ArgumentNullException();
            }

            m_strDebugLevel = a_debugargs.DebugLevel;
            m_strDebugFilter = a_debugargs.DebugFilter;
            UpdateDebug();
        }
    }
}
