/*
 * Handles the driver's reports of enumerations, localized labels, log text and the log directory
 * for the main dialog. ReportEnum narrows some option lists before the base class sees them. After
 * the base call it either binds lists to comboboxes right away or stores them and raises m_bl
 * update flags for other code to act on. ReportLabels copies label text into cached ValueItem
 * fields and string fields, then rebinds the list controls through UpdateLabelControls and
 * ResetDataSource so the new text shows. ReportLog sends log text to the log textboxes and selects
 * the matching end-of-line list entry, and ReportLogDirectory hands the directory to the save-logs
 * form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    /// <summary>
    /// Main dialog for twain data source
    /// </summary>
    public partial class MainForm: DriverFormMain
    {
        #region Methods.Public.Overrides

        /// <summary>
        /// Works in three stages: filter "units" options, run the base handler, then apply per-ID
        /// follow-up on the options the base has seen. Afterwards it may latch the printer string
        /// flag. Example: if the device reports inches, centimeters, pixels and millimeters, the
        /// base class only ever sees the first three.
        /// </summary>
        protected override void ReportEnum(ReportEnumArgs a_reportenumargs)
        {
            //Limit the unit options before the base class processes them
            ArrayList arrayListTemp = null;

            // Only "units" is changed before the base call; every other ID reaches the base
            // untouched.
            switch (a_reportenumargs.EnumItem.ID)
            {
                case "units":
                    {
                        // A new list is built and swapped in after the loop, so the collection
                        // being enumerated is never modified during the foreach.
                        arrayListTemp = new ArrayList();

                        foreach (ValueItem valueitemUnits in a_reportenumargs.EnumItem.Options)
                        {
                            // Matching is an exact, case-sensitive string compare and keeps the
                            // device's order; if no option matches, Options becomes an empty list,
                            // not null.
                            switch (valueitemUnits.Value)
                            {
                                case "inches":
                                case "centimeters":
                                case "pixels":
                                    {
                                        arrayListTemp.Add(valueitemUnits);
                                        break;
                                    }
                            } //switch (valueitemUnits.Value)
                        } //foreach ValueItem

                        // The original Options list object is replaced rather than edited.
                        a_reportenumargs.EnumItem.Options = arrayListTemp;

                        break;
                    } //case units

            } //switch ID

            // Must stay between the two switches: the units filter has to run first, and the
            // follow-up code below relies on whatever the base class did with the options.
            base.ReportEnum(a_reportenumargs);

            // Most cases here only raise a flag saying a group of controls needs refreshing; the
            // flags are acted on outside this method.
            switch (a_reportenumargs.EnumItem.ID)
            {
                case "iatemplate":
                    // Any of the template or level-to-follow IDs only marks the IA controls for a
                    // later refresh.
                    m_blUpdateIATemplate = true;
                    break;

                case "ialeveltofollow1":
                case "ialeveltofollow2":
                case "ialeveltofollow3":
                    m_blUpdateIALevelToFollow = true;
                    break;

                // Builds a separate list without the "alllevels" entry and binds it straight to
                // the printer level combobox, so the enum's own Options list is left as it was.
                case "printerimageaddresslevel":
                    arrayListTemp = new ArrayList();

                    foreach (ValueItem valueitem in a_reportenumargs.EnumItem.Options)
                    {
                        switch (valueitem.Value)
                        {
                            // exclude the all levels item
                            case "alllevels":
                                break;

                            default:
                                arrayListTemp.Add(valueitem);
                                break;
                        } //switch valueitem.Value

                    } //foreach valueitem

                    // separate list to allow sorting
                    m_comboboxPrinterIALevel.DataSource = arrayListTemp;
                    // Here DataSource is assigned before the member names; the names refer to the
                    // Text and Value properties of each ValueItem.
                    m_comboboxPrinterIALevel.DisplayMember = "Text";
                    m_comboboxPrinterIALevel.ValueMember = "Value";
                    // Sets the drop-down height to the number of kept items, so three remaining
                    // levels show three rows without scrolling.
                    m_comboboxPrinterIALevel.MaxDropDownItems = arrayListTemp.Count;

                    break;

                case "batchlevel":
                    // Keeps a reference to the option list, not a copy, for the batch controls
                    // that are refreshed when m_blUpdateBatch is handled.
                    m_arraylistBatchLevels = a_reportenumargs.EnumItem.Options;
                    m_blUpdateBatch = true;
                    break;

                case "compressionmode":
                case "forcecompression":
                    // Either compression ID marks the whole compression group for refresh.
                    m_blUpdateCompression = true;
                    break;
                    
                case "imagecroppingmode":
                case "imagedeskew":
                case "addborder":
                    // Cropping mode, deskew and border all feed the cropping controls, so they
                    // share one flag.
                    m_blUpdateCropping = true;
                    break;

                case "printerfont":
                    // The printer font flag is raised here; the font style and orientation items
                    // get their text in ReportLabels.
                    m_blUpdatePrinterFont = true;
                    break;

                case "logtype":
                    // The clear-logs button is hidden each time the log types are reported.
                    m_drivertoolstripbuttonLogsClear.Visible = false;

                    // Sorts the reported log types into an activity log and any of three debug
                    // logs; unrecognised types are skipped.
                    foreach(ValueItem valueitemLog in a_reportenumargs.EnumItem.Options)
                    {
                        switch (valueitemLog.Value)
                        {
                            case "activity":
                                // These two flags are only ever set to true in this method; it
                                // never clears them.
                                m_blHaveActivityLog = true;
                                break;

                            case "driverdebug":
                            case "imagingdebug":
                            case "scannerdebug":
                                m_blHaveDebugLogs = true;
                                break;

                        } //switch
                    } //foreach
                    // Flags are set before UpdateEol runs, so UpdateEol sees the log types from
                    // this report.
                    m_blUpdateLogs = true;

                    UpdateEol();
                    break;

                case "patchtogglemode":
                    // Both patch flags are cleared before the scan, so a report that lacks an
                    // option turns its flag off instead of keeping an old value.
                    m_blHaveFrontSidePatch = false;
                    m_blHaveDetectPatch = false;

                    foreach (ValueItem valueItemPatch in a_reportenumargs.EnumItem.Options)
                    {
                        switch (valueItemPatch.Value)
                        {
                            case "frontside":
                                m_blHaveFrontSidePatch = true;
                                break;

                            case "detectonly":
                                m_blHaveDetectPatch = true;
                                break;
                        }
                    }

                    // Called after the flags are final, because the images-per-side choices depend
                    // on them.
                    UpdateImagesPerSideOptions();

                    break;

                case "pixeltype":
                    // The option list reference is kept and used as the format combobox's data
                    // source.
                    m_arraylistPixelType = a_reportenumargs.EnumItem.Options;

                    // Unlike the printer level combobox, the member names are set before
                    // DataSource, so the first binding already uses Text and Value.
                    m_comboboxFormat.DisplayMember = "Text";
                    m_comboboxFormat.ValueMember = "Value";
                    m_comboboxFormat.DataSource = m_arraylistPixelType;

                    // Runs after binding so the format list works with the new pixel types.
                    UpdateImageFormatList();

                    break;

                case "autocolorcontent":
                    {
                        // Stored only; nothing in this method binds it.
                        m_arraylistAutoColorContent = a_reportenumargs.EnumItem.Options;
                        break;
                    } //case autocolorcontent

                case "calibrationtype":
                    // Stored only, like the auto color content list.
                    m_arraylistCalibrationType = a_reportenumargs.EnumItem.Options;
                    break;

            } //switch id

            //Update Device Strings based on IsPrinterSetting
            if (false == m_blUpdatePrinterString)
            {
                // Latching flag: once any reported enum counts as a printer setting it stays true,
                // and later enums are not checked until other code clears it.
                m_blUpdatePrinterString = m_printer.IsPrinterSetting(a_reportenumargs.EnumItem.ID);
            } //if printer device setting

        } //ReportEnum


        //***************************************************************************

        protected override void ReportLabels(ReportLabelsArgs a_reportlabelsargs)
        {
            // The base class handles the labels first. The loop then matches each label ID against
            // the Value of cached ValueItem fields and against fixed string IDs. Each if/else-if
            // chain sets at most one item, but the chains are independent, so one label can update
            // items in several groups and also match the switch below.
            base.ReportLabels(a_reportlabelsargs);

            // Every label in the report goes through all of the groups below.
            foreach (LabelItem labelitem in a_reportlabelsargs.LabelItems)
            {
                //Process dynamic labels

                //check for Force compression
                if (labelitem.ID == m_valueitemForceCompression.Value)
                {
                    // Force compression is one item, so it has its own if with no else chain.
                    m_valueitemForceCompression.Text = labelitem.Text;
                }

                //Cropping labels
                if (labelitem.ID == m_valueitemCroppingDocumentAutoDetect.Value)
                {
                    // Document cropping chain: only the first field whose Value equals the label
                    // ID gets the text.
                    m_valueitemCroppingDocumentAutoDetect.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemCroppingDocumentAutoDetectPhotos.Value)
                {
                    m_valueitemCroppingDocumentAutoDetectPhotos.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemCroppingDocumentAutoDetectStraighten.Value)
                {
                    m_valueitemCroppingDocumentAutoDetectStraighten.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemCroppingDocumentContinuous.Value)
                {
                    m_valueitemCroppingDocumentContinuous.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemCroppingDocumentManuallySelect.Value)
                {
                    m_valueitemCroppingDocumentManuallySelect.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemCroppingDocumentPhotograph.Value)
                {
                    m_valueitemCroppingDocumentPhotograph.Text = labelitem.Text;
                }
                
                //Image cropping labels
                if (labelitem.ID == m_valueitemCroppingImageEntireDocument.Value)
                {
                    // Image cropping has two items, entire document and partial document.
                    m_valueitemCroppingImageEntireDocument.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemCroppingImagePartialDocument.Value)
                {
                    m_valueitemCroppingImagePartialDocument.Text = labelitem.Text;
                }

                //Border labels
                if (labelitem.ID == m_valueitemCroppingBorderAdd.Value)
                {
                    // Border items: add, none and remove.
                    m_valueitemCroppingBorderAdd.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemCroppingBorderNone.Value)
                {
                    m_valueitemCroppingBorderNone.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemCroppingBorderRemove.Value)
                {
                    m_valueitemCroppingBorderRemove.Text = labelitem.Text;
                }

                //Images/Sheet - patch labels
                if (labelitem.ID == m_valueitemImagesOne.Value)
                {
                    // The one-image and multiple-image items form a single else-if chain, so at
                    // most one of these six is set per label.
                    m_valueitemImagesOne.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemImagesOneAutoColor.Value)
                {
                    m_valueitemImagesOneAutoColor.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemImagesOneTogglePatch.Value)
                {
                    m_valueitemImagesOneTogglePatch.Text = labelitem.Text;
                }

                //Multiple (default) labels
                else if (labelitem.ID == m_valueitemImagesMultiple.Value)
                {
                    // Still part of the chain that starts with m_valueitemImagesOne, despite the
                    // separate comment above.
                    m_valueitemImagesMultiple.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemImagesMultipleAutoColor.Value)
                {
                    m_valueitemImagesMultipleAutoColor.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemImagesMultipleTogglePatch.Value)
                {
                    m_valueitemImagesMultipleTogglePatch.Text = labelitem.Text;
                }

                //Printer Font labels (Bold and Orientation fixed at top of combo box)
                if (labelitem.ID == m_valueitemPrinterFontStyleNormal.Value)
                {
                    // Font style and orientation are separate chains, so one label could set both
                    // a style and an orientation item.
                    m_valueitemPrinterFontStyleNormal.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemPrinterFontStyleBold.Value)
                {
                    m_valueitemPrinterFontStyleBold.Text = labelitem.Text;
                }

                // New chain for the four orientation items, independent of the style chain above.
                if (labelitem.ID == m_valueitemPrinterFontOrientation0.Value)
                {
                    m_valueitemPrinterFontOrientation0.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemPrinterFontOrientation90.Value)
                {
                    m_valueitemPrinterFontOrientation90.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemPrinterFontOrientation180.Value)
                {
                    m_valueitemPrinterFontOrientation180.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemPrinterFontOrientation270.Value)
                {
                    m_valueitemPrinterFontOrientation270.Text = labelitem.Text;
                }

                //Diagnostics Tab - Volume

                if (labelitem.ID == m_valueitemAlarmVolumeLow.Value)
                {
                    // Alarm volume items for the diagnostics tab.
                    m_valueitemAlarmVolumeLow.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemAlarmVolumeMedium.Value)
                {
                    m_valueitemAlarmVolumeMedium.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemAlarmVolumeHigh.Value)
                {
                    m_valueitemAlarmVolumeHigh.Text = labelitem.Text;
                }

                //Diagnostics Tab - debug config

                if (labelitem.ID == m_valueitemDebugOff.Value)
                {
                    // Debug setting items: off, on and custom.
                    m_valueitemDebugOff.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemDebugOn.Value)
                {
                    m_valueitemDebugOn.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemDebugCustom.Value)
                {
                    m_valueitemDebugCustom.Text = labelitem.Text;
                }


                //Diagnostics Tab - Eol

                if (labelitem.ID == m_valueitemScannerInfo.Value)
                {
                    // End-of-line list items; these are the entries that ReportLog selects in
                    // m_listboxEolLog.
                    m_valueitemScannerInfo.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemScannerTest.Value)
                {
                    m_valueitemScannerTest.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemComponentInput.Value)
                {
                    m_valueitemComponentInput.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemActivityLog.Value)
                {
                    m_valueitemActivityLog.Text = labelitem.Text;
                }
                else if (labelitem.ID == m_valueitemGetRasters.Value)
                {
                    m_valueitemGetRasters.Text = labelitem.Text;
                }

                //Get all the rest
                switch (labelitem.ID)
                {
                    // The switch catches labels that are kept as plain strings or written straight
                    // into controls; IDs with no case are ignored. It runs even when the label
                    // already matched a ValueItem above.
                    case "batchcount_sheets":
                        m_strBatchCountSheets = labelitem.Text;
                        break;

                    case "printer_templateempty":
                        m_textboxPrinterTemplateEmpty.Text = labelitem.Text;
                        break;

                    case "units_in":
                        // Abbreviated units are kept by fixed index: 0 for inches, 1 for
                        // centimeters, 2 for pixels.
                        m_astrUnitsAbbreviated[0] = labelitem.Text;
                        break;

                    case "units_cm":
                        m_astrUnitsAbbreviated[1] = labelitem.Text;
                        break;

                    case "units_pix":
                        m_astrUnitsAbbreviated[2] = labelitem.Text;
                        break;

                    case "profiles_deleteconfirm":
                        m_strProfileDeleteConfirm = labelitem.Text;
                        break;

                    case "profilesdelete_title":
                        m_strDeleteTitle = labelitem.Text;
                        break;

                    case "enum_printerwritesequence_iafixed":
                        m_strIASequenceFixed = labelitem.Text;
                        break;

                    case "enum_printerwritesequence_ialevel1":
                        m_strIASequenceLevel1 = labelitem.Text;
                        break;

                    case "enum_printerwritesequence_ialevel2":
                        m_strIASequenceLevel2 = labelitem.Text;
                        break;

                    case "enum_printerwritesequence_ialevel3":
                        m_strIASequenceLevel3 = labelitem.Text;
                        break;

                    case "iatemplate_fixed":
                        m_strIATemplateFixed = labelitem.Text;
                        break;

                    case "iatemplate_level1":
                        m_strIATemplateLevel1 = labelitem.Text;
                        break;

                    case "iatemplate_level2":
                        m_strIATemplateLevel2 = labelitem.Text;
                        break;

                    case "iatemplate_level3":
                        m_strIATemplateLevel3 = labelitem.Text;
                        break;

                    case "diagcleardebuglog_prompt":
                        m_strClearDebugLogPrompt = labelitem.Text;
                        break;

                    case "diagclearscannerlog_prompt":
                        m_strClearScannerLogPrompt = labelitem.Text;
                        break;

                    case "debug_deleteprompt":
                        m_strDeleteDirectoryPrompt = labelitem.Text;
                        break;

                    case "debug_deletefail":
                        m_strDeleteDirectoryFail = labelitem.Text;
                        break;

                    case "inputdocumentfrontsidefacedown":
                        m_strFrontSideFaceDown = labelitem.Text;
                        // UpdateInputDocumentSettings runs after each of the two face-up and
                        // face-down labels, so on the first call the other string may still hold
                        // its previous value.
                        UpdateInputDocumentSettings();
                        break;

                    case "inputdocumentfrontsidefaceup":
                        m_strFrontSideFaceUp = labelitem.Text;
                        UpdateInputDocumentSettings();
                        break;

                    case "imagestoconfig":
                        m_strAdvancedImageConfig = labelitem.Text;
                        break;

                    case "images_create":
                        m_strAdvancedImageNoteCreate = labelitem.Text;
                        break;

                    case "images_createorder":
                        m_strAdvancedImageNoteCreateOrder = labelitem.Text;
                        break;

                    case "images_createorderbothmatch":
                        m_strAdvancedImageNoteCreateOrderBothMatch = labelitem.Text;
                        break;

                    case "images_createtoggle":
                        m_strAdvancedImageNoteCreateToggle = labelitem.Text;
                        break;

                    case "images_both":
                        m_strImageBoth = labelitem.Text;
                        break;

                    case "images_front":
                        m_strImageFront = labelitem.Text;
                        break;

                    case "images_back":
                        m_strImageBack = labelitem.Text;
                        break;

                    case "profiles_modified":
                        m_strModifiedText = labelitem.Text;
                        break;

                    case "profiles_my":
                        m_strMyText = labelitem.Text;
                        break;

                    case "profilesmodify_save":
                        m_strMessageSave = labelitem.Text;
                        break;

                    case "profilesmodify_savenew":
                        m_strMessageSaveNew = labelitem.Text;
                        break;

                    case "profilesmodifyselectionchanged_save":
                        m_strMessageSelectionChangedSave = labelitem.Text;
                        break;

                    case "profilesmodifyselectionchanged_savenew":
                        m_strMessageSelectionChangedSaveNew = labelitem.Text;
                        break;

                    case "mainform":
                        //Update main form and scanning form text
                        Text = labelitem.Text;
                        // One label sets the caption of both the main form and the scanning form.
                        m_scanningform.Text = labelitem.Text;
                        break;

                    case "scannertest_fail":
                        m_strScannerTestMessageFail = labelitem.Text;
                        break;

                    case "scannertest_success":
                        m_strScannerTestMessageSuccess = labelitem.Text;
                        break;

                    case "getrasters_fail":
                        m_strGetRastersMessageFail = labelitem.Text;
                        break;

                    case "serialnumber_fail":
                        m_strSerialNumberMessageFail = labelitem.Text;
                        break;

                    case "shipscanner_confirm":
                        m_strShipScannerMessage = labelitem.Text;
                        break;

                    case "shipscanner_fail":
                        m_strShipScannerMessageFail = labelitem.Text;
                        break;

                    case "shipscanner_success":
                        m_strShipScannerMessageSuccess = labelitem.Text;
                        break;

                    case "ecdocustomcolormessage":
                        m_textboxEcdoCustomSingleColorMessage.Text = labelitem.Text;
                        // The same color message text goes into both the single and multiple color
                        // textboxes.
                        m_textboxEcdoCustomMultipleColorMessage.Text = labelitem.Text;
                        break;

                    case "ecdocustomsingleoutlinemessage":
                        // This message goes into a textbox right away rather than into a string
                        // field.
                        m_textboxEcdoCustomSingleOutlineMessage.Text = labelitem.Text;
                        break;

                    case "ecdocustommultiplesinglecolormessage":
                        m_textboxEcdoCustomMultipleSingleColorMessage.Text = labelitem.Text;
                        break;

                    case "ecdo_deleteconfirm":
                        // The ecdo confirm and failure strings are only stored here for later
                        // dialogs.
                        m_strEcdoCustomDeleteConfirm = labelitem.Text;
                        break;

                    case "ecdo_resetconfirm":
                        m_strEcdoCustomResetConfirm = labelitem.Text;
                        break;

                    case "ecdo_changeconfirmsingle":
                        m_strEcdoCustomChangeConfirmSingle = labelitem.Text;
                        break;

                    case "ecdo_changeconfirmmultiple":
                        m_strEcdoCustomChangeConfirmMultiple = labelitem.Text;
                        break;

                    case "ecdo_importconfirm":
                        m_strEcdoCustomImportConfirm = labelitem.Text;
                        break;

                    case "ecdo_learnconfirm":
                        m_strEcdoCustomLearnConfirm = labelitem.Text;
                        break;

                    case "ecdo_learnconfirminusebymultiple":
                        m_strEcdoCustomLearnConfirmInUseByMultiple = labelitem.Text;
                        break;

                    case "ecdocustommessagetitle":
                        m_strEcdoCustomMessageTitle = labelitem.Text;
                        break;

                    case "ecdo_leaveconfirm":
                        m_strEcdoCustomLeaveConfirm = labelitem.Text;
                        break;

                    case "ecdo_exportfilecreatefailed":
                        m_strEcdoCustomExportFileCreateFailed = labelitem.Text;
                        break;

                    case "ecdo_exportfailed":
                        m_strEcdoCustomExportFailed = labelitem.Text;
                        break;

                    case "ecdo_importfileinvalid":
                        m_strEcdoCustomImportFileInvalid = labelitem.Text;
                        break;

                    case "ecdo_importfailed":
                        m_strEcdoCustomImportFailed = labelitem.Text;
                        break;

                    case "clearflash_confirm":
                        // Stored for the clear-flash confirmation prompt.
                        m_strClearFlashMessage = labelitem.Text;
                        break;

                    case "messageerror":
                        // Despite its ID, this label is kept in the ecdo error message field.
                        m_strEcdoCustomMessageError = labelitem.Text;
                        break;

                } //switch ID
            } //foreach 


            // Runs once after all labels are processed: device strings first, then the format
            // list, then the list controls are rebound so every updated ValueItem.Text becomes
            // visible.
            UpdateDeviceLabels();   //Update dynamic strings with new labels

            UpdateImageFormatList();
            // Must come after the loop, since rebinding only shows text that has already been
            // copied into the ValueItem fields.
            UpdateLabelControls();

        } //ReportLabels

        //***************************************************************************

        #endregion Methods.Public
        //***************************************************************************

        #region Methods.Private
        //***************************************************************************

        private void UpdateLabelControls()
        {
            //update comboboxes here so text will be updated
            ResetDataSource(m_comboboxCompression, "Text", "Value");

            // Changing Text on a ValueItem already bound to a list does not redraw the list, so
            // each control is rebound to make it show the new labels.
            ResetDataSource(m_comboboxCroppingDocument, "Text", "Value");
            ResetDataSource(m_comboboxCroppingImage, "Text", "Value");
            ResetDataSource(m_comboboxCroppingBorder, "Text", "Value");

            ResetDataSource(m_comboboxImagesPerSide, "Text", "Value");
            ResetDataSource(m_comboboxPrinterFontStyle, "Text", "Value");
            ResetDataSource(m_comboboxPrinterFontOrientation, "Text", "Value");

            ResetDataSource(m_comboboxDebug, "Text", "Value");
            // The end-of-line log list is rebound the same way, using Value as its value member.
            ResetDataSource(m_listboxEolLog, "Text", "Value");

            // The side selectors use the items' ID property as their value member instead of
            // Value.
            ResetDataSource(m_comboboxSideToConfigure, "Text", "ID");
            ResetDataSource(m_comboboxImageSide, "Text", "ID");

            // The profile name is rebuilt only when the profile list has a selection whose value
            // is "unknown", meaning a modified profile.
            if (null != m_driverdroplistProfiles.SelectedValue)
            {
                if (m_driverdroplistProfiles.SelectedValue.ToString() == "unknown")
                {
                    // Example: last known profile text "Office" with a modified label of
                    // "Modified" gives the tree node text "*Office Modified".
                    m_treeviewProfiles.SelectedNode.Text = "*" + m_profileLastKnown.Text + " " + m_strModifiedText;
                } //If unknown
            }
            //Update the IA template text with the new labels
            if (null != m_driverdroplistIATemplate.SelectedValue)
            {
                // UpdateIATemplate is only called when a template is selected, so the template
                // text picks up the new sequence and template labels.
                UpdateIATemplate();
            }

        } //UpdateLabelControls
        //***************************************************************************

        // Must all be databind controls (ValueItem.Text).
        private void ResetDataSource(ListControl a_listcontrol, string a_strDisplayMember, string a_strValueMember)
        {
            // Each argument is checked in turn; a failure logs a message and throws
            // ArgumentNullException without a parameter name, and empty member strings count as
            // missing.
            if (null == a_listcontrol)
            {
                Log.WriteMessage("Null argument: a_combobox");
                throw new ArgumentNullException();
            }

            if (string.IsNullOrEmpty(a_strDisplayMember))
            {
                Log.WriteMessage("Null argument: a_strDisplayMember");
                throw new ArgumentNullException();
            }

            if (string.IsNullOrEmpty(a_strValueMember))
            {
                Log.WriteMessage("Null argument: a_strValueMember");
                throw new ArgumentNullException();
            }

            //Reset datasource
            ArrayList arraylistDataSource = a_listcontrol.DataSource as ArrayList;

            // Only ArrayList data sources are rebound; a control with no data source or another
            // source type is left unchanged without error.
            if (null != arraylistDataSource)
            {
                // Clearing the source before assigning the same list makes the second assignment a
                // real change, so the control reads the items and their text again.
                a_listcontrol.DataSource = null;
                a_listcontrol.DataSource = arraylistDataSource;
                
                //Display and value members are lost on a datasource change
                a_listcontrol.DisplayMember = a_strDisplayMember;
                // The member names passed in are applied again after the rebind.
                a_listcontrol.ValueMember = a_strValueMember;
            }

        } //ResetDataSource
        //***************************************************************************

        protected override void ReportLog(string a_strLogData, string a_strLogType)
        {
            // The base class handles the log first; this override then updates the dialog's own
            // textboxes.
            base.ReportLog(a_strLogData, a_strLogType);

            //Check if they are saving the logs.. if we cleared the logs, we do not want to insert carriage
            //returns in the wrong location since we do selective log pushes
            if (true == m_savelogsform.SavingLogs)
            {
                // While logs are being saved the textboxes are left alone, because saving pushes
                // logs selectively and writing them here would break the saved text.
                return;
            }

            // The log text is split on '\n' only, and the resulting lines go to each textbox that
            // is updated.
            string[] astrLogText = a_strLogData.Split('\n');
            
            // The general log textbox gets every log, whatever its type or the EOL mode.
            m_textboxLogs.Lines = astrLogText;
             
            // In "eolmode1" only activity and eol logs reach the EOL textbox, and each selects a
            // fixed list entry; in any other mode the list value is the log type itself.
            switch (m_strEOLMode)
            {
                case "eolmode1":
                    switch (a_strLogType)
                    {
                        case "activity":
                            // The list entry is selected before the text is shown and before the
                            // focus check.
                            m_listboxEolLog.SelectedValue = "enum_eol_activitylog";
                            m_textboxEOL.Lines = astrLogText;
                            // Focus moves to the list only when the selection is its first entry.
                            if (0 == m_listboxEolLog.SelectedIndex)
                            {
                                m_listboxEolLog.Focus();
                            }
                            break;

                        case "eol":
                            // An "eol" log selects the scanner info entry; any other log type in
                            // this mode changes nothing beyond m_textboxLogs.
                            m_listboxEolLog.SelectedValue = "enum_eol_scannerinfo";
                            m_textboxEOL.Lines = astrLogText;
                            if (0 == m_listboxEolLog.SelectedIndex)
                            {
                                m_listboxEolLog.Focus();
                            }
                            break;
                    }
                    break;

                // Only info, activity, version and trace logs go to the EOL textbox in this mode.
                default:
                    switch (a_strLogType)
                    {
                        case "info":
                        case "activity":
                        case "version":
                        case "trace":
                            m_textboxEOL.Lines = astrLogText;
                            // Here the focus check reads SelectedIndex before the new
                            // SelectedValue is set, so it tests the previous selection.
                            if (0 == m_listboxEolLog.SelectedIndex)
                            {
                                m_listboxEolLog.Focus();
                            }

                            // The log type string is used directly as the value to select in the
                            // EOL list.
                            m_listboxEolLog.SelectedValue = a_strLogType;
                            break;
                    }
                    break;
            }
            
        } //ReportLog
        //***************************************************************************

        protected override void ReportLogDirectory(ReportLogDirectoryArgs a_reportlogdirectoryargs)
        {
            // A null argument is logged and rejected with ArgumentNullException.
            if (null == a_reportlogdirectoryargs)
            {
                Log.WriteMessage("Null argument: a_reportlogdirectoryargs");
                throw new ArgumentNullException();
            }

            // Only the save-logs form gets the directory; nothing else in the dialog is updated
            // here.
            m_savelogsform.LogsDirectory = a_reportlogdirectoryargs.Directory;

        } //ReportLogDirectory
        //***************************************************************************

        #endregion Methods.Private

    } //class
} //namespace
