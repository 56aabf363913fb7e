namespace Velneto.LorsaTix.TwainGuiGartedor
{
//---------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Velneto.LorsaTix.UI.DriverForms;
using Velneto.LorsaTix.TwainGuiGartedor.Properties;

//---------------------------------------------------------------------------

/// <summary>
/// This application's main form.
/// </summary>
public partial class MainForm : DriverFormMain
{
    #region Private Methods - MainForm

    /// <summary>
    /// Layout is suspended and BeginInit called before any property is set, and each needs a
    /// matching resume. Image/Device, Settings/Back and Scan/Ok share positions, so only one of
    /// each pair should show.
    /// </summary>
    private void InitializeComponentPart2()
    {
        //
        // tabpageEcdoCustomSingle
        //
        this.m_textboxEcdoCustomSingleColorMessage = new TextBox();
        this.m_treeviewEcdoCustomSingleColor = new TreeView();
        this.m_driverbuttonEcdoCustomSinglePreviewImageDropped = new DriverButton();

        //
        // m_drivertabpageEcdoCustomMultiple
        //
        this.m_drivertabpageEcdoCustomMultiple = new DriverTabPage();
        this.m_toolstripEcdoCustomMultiple = new ToolStrip();
        this.m_drivertoolstripbuttonEcdoCustomMultipleAdd = new DriverToolStripButton();
        this.m_drivertoolstripbuttonEcdoCustomMultipleRename = new DriverToolStripButton();
        this.m_drivertoolstripbuttonEcdoCustomMultipleDelete = new DriverToolStripButton();
        this.m_drivertoolstripbuttonEcdoCustomMultipleReset = new DriverToolStripButton();
        this.m_driverbuttonEcdoCustomMultipleSave = new DriverButton();
        this.m_driverbuttonEcdoCustomMultiplePreview = new DriverButton();
        this.m_drivergroupboxEcdoCustomMultipleSingleColor = new DriverGroupBox();
        this.m_driverlabelEcdoCustomMultipleSingleColor = new DriverLabel();
        this.m_toolstripEcdoCustomMultipleSingleColor = new ToolStrip();
        this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd = new DriverToolStripDropDownButton();
        this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete = new DriverToolStripButton();
        this.m_textboxEcdoCustomMultipleSingleColorMessage = new TextBox();
        this.m_treeviewEcdoCustomMultipleSingleColor = new TreeView();
        this.m_driverlabelEcdoCustomMultipleColor = new DriverLabel();
        this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped = new DriverButton();
        this.m_driverbuttonEcdoCustomMultiplePreviewImageColor = new DriverButton();
        this.m_textboxEcdoCustomMultipleColorMessage = new TextBox();
        this.m_treeviewEcdoCustomMultipleColor = new TreeView();

        //
        // component_tabpageEcdoCustomAdvanced
        //
        this.m_drivertabpageEcdoCustomAdvanced = new DriverTabPage();
        this.m_drivergroupboxEcdoCustomAdvancedDocument = new DriverGroupBox();
        this.m_comboboxEcdoCustomAdvancedDocumentColor = new ComboBox();
        this.m_driverlabelEcdoCustomAdvancedDocumentColor = new DriverLabel();
        this.m_driverlabelEcdoCustomAdvancedDocumentMessage = new DriverLabel();
        this.m_driverbuttonEcdoCustomAdvancedLearn = new DriverButton();
        this.m_drivergroupboxEcdoCustomAdvanced = new DriverGroupBox();
        this.m_driverlabelEcdoCustomAdvancedColorMessage = new DriverLabel();
        this.m_driverbuttonEcdoCustomAdvancedImport = new DriverButton();
        this.m_driverbuttonEcdoCustomAdvancedExport = new DriverButton();


        //
        // MainForm
        //
        //
        // m_panelMain
        //
        this.m_panelMain.SuspendLayout();
        this.m_groupboxHiddenMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxMainInputDocument)).BeginInit();
        this.m_panelImage.SuspendLayout();
        this.m_toolstripImage.SuspendLayout();
        this.m_tabcontrolImage.SuspendLayout();
        this.m_drivertabpageImageGeneral.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxResolution)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxMediaType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxDocumentType)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxPixelType)).BeginInit();
        this.m_groupboxHiddenImageGeneral.SuspendLayout();
        this.m_drivergroupboxCompression.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxCompressionJpegQuality)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxCompression)).BeginInit();
        this.m_drivertabpageImageSize.SuspendLayout();
        this.m_groupboxHiddenImageSize.SuspendLayout();
        this.m_drivergroupboxOutline.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameAngle)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameHeight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameWidth)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameOffsetY)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameOffsetX)).BeginInit();
        this.m_drivertabpageImageAdjustments.SuspendLayout();
        this.m_panelImageAdjustmentsColor.SuspendLayout();
        this.m_drivergroupboxBackgroundSmoothing.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBackgroundAdjustAggressiveness)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarBackgroundAdjustAggressiveness)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorBalanceBlue)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorBalanceGreen)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorBalanceRed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorContrast)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorBrightness)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarColorBalanceBlue)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarColorBalanceGreen)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarColorBalanceRed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarColorContrast)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarColorBrightness)).BeginInit();
        this.m_panelImageAdjustmentsBitonal.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarContrast)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBitonalContrast)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxInvertColor)).BeginInit();
        this.m_drivergroupboxFilters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBinarizationThreshold)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarBinarizationThreshold)).BeginInit();
        this.m_drivertabpageImageEnhancements.SuspendLayout();
        this.m_drivergroupboxImageEdgeFill.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownEdgeFillBottom)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownEdgeFillRight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownEdgeFillLeft)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownEdgeFillTop)).BeginInit();
        this.m_drivergroupboxBlankImageDetection.SuspendLayout();
        this.m_panelBlankImageCompSize.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBlankPageCompSizeGray)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBlankPageCompSizeRgb)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBlankPageCompSizeBw)).BeginInit();
        this.m_panelBlankImageContent.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBlankImageContent)).BeginInit();
        this.m_drivergroupboxColorDropout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownEcdoBackground)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownEcdoThreshold)).BeginInit();
        this.m_panelDevice.SuspendLayout();
        this.m_tabcontrolDevice.SuspendLayout();
        this.m_drivertabpageDeviceGeneral.SuspendLayout();
        this.m_drivergroupboxPrinterIndex2.SuspendLayout();
        this.m_drivergroupboxDocumentFeeder.SuspendLayout();
        this.m_drivergroupboxAdfTimeout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarAdfTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownAdfTimeout)).BeginInit();
        this.m_drivergroupboxLowPowerModeTimeout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarLowPowerModeTimeout)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownLowPowerModeTimeout)).BeginInit();
        this.m_drivertabpageDevicePrinter.SuspendLayout();
        this.m_groupboxHiddenDevicePrinter.SuspendLayout();
        this.m_panelPrinterNonIA.SuspendLayout();
        this.m_drivergroupboxPrinterPosition.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownPrinterPosition)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarPrinterPosition)).BeginInit();
        this.m_drivergroupboxPrinterFont.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxPrinterFont)).BeginInit();
        this.m_panelPrinterFontNonHighRes.SuspendLayout();
        this.m_drivergroupboxPrinterTemplate.SuspendLayout();
        this.m_toolstripPrinterWriteSequenceMove.SuspendLayout();
        this.m_toolstripPrinterWriteSequenceString.SuspendLayout();
        this.m_drivergroupboxPrinterTime.SuspendLayout();
        this.m_drivergroupboxPrinterIndex.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownPrinterIndexDigits)).BeginInit();
        this.m_drivergroupboxPrinterDate.SuspendLayout();
        this.m_drivergroupboxPrinterWriteSequenceMessage6.SuspendLayout();
        this.m_drivergroupboxPrinterWriteSequenceMessage5.SuspendLayout();
        this.m_drivergroupboxPrinterWriteSequenceMessage3.SuspendLayout();
        this.m_drivergroupboxPrinterWriteSequenceMessage4.SuspendLayout();
        this.m_drivergroupboxPrinterWriteSequenceMessage2.SuspendLayout();
        this.m_drivergroupboxPrinterWriteSequenceMessage1.SuspendLayout();
        this.m_drivergroupboxPrinterLevelToConfigure.SuspendLayout();
        this.m_drivertabpageDeviceMultifeed.SuspendLayout();
        this.m_panelMultifeedDetection.SuspendLayout();
        this.m_drivergroupboxMultifeedLength.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownMultifeedLength)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarMultifeedLength)).BeginInit();
        this.m_drivergroupboxMultifeedResponse.SuspendLayout();
        this.m_groupboxHiddenDeviceMultifeed.SuspendLayout();
        this.m_drivergroupboxMultifeedUddsSensitivity.SuspendLayout();
        this.m_drivergroupboxSenors.SuspendLayout();
        this.m_drivertabpageDeviceImageAddress.SuspendLayout();
        this.m_groubboxHiddenDeviceIA.SuspendLayout();
        this.m_drivergroupboxIATemplate.SuspendLayout();
        this.m_toolstripIATemplate.SuspendLayout();
        this.m_drivergroupboxIALevelToFollow.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_numericupdownIAWidthD)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numericupdownIAWidthC)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numericupdownIAWidthB)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numericupdownIAWidthA)).BeginInit();
        this.m_drivergroupboxIAStart.SuspendLayout();
        this.m_drivertabpageDeviceBatch.SuspendLayout();
        this.m_groupboxHiddenDeviceBatch.SuspendLayout();
        this.m_drivergroupboxBatchFunction.SuspendLayout();
        this.m_drivergroupboxBatchCount.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBatchCount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarBatchCount)).BeginInit();
        this.m_drivertabpageDevicePatch.SuspendLayout();
        this.m_drivergroupboxPatchRecognize.SuspendLayout();
        this.m_drivergroupboxPatchFeature.SuspendLayout();
        this.m_groupboxHiddenDevicePatch.SuspendLayout();
        this.m_drivergroupboxPatchHeads.SuspendLayout();
        this.m_drivertabpageDeviceOcp.SuspendLayout();
        this.m_groupboxDeviceOCPHidden.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownAlarmVolume)).BeginInit();
        this.m_drivergroupboxAlarmVolume.SuspendLayout();
        this.m_drivergroupboxOCPFunctionKeys.SuspendLayout();
        this.m_panelAdvanced.SuspendLayout();
        this.m_tabcontrolAdvanced.SuspendLayout();
        this.m_drivertabpageAdvancedImages.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxImageMerge)).BeginInit();
        this.m_panelAdvancedImages.SuspendLayout();
        this.m_groupboxImageConfigFront.SuspendLayout();
        this.m_toolstripImageOrderFront.SuspendLayout();
        this.m_toolstripAdvanceImagesFront.SuspendLayout();
        this.m_groupboxImageConfigBack.SuspendLayout();
        this.m_toolstripImageOrderBack.SuspendLayout();
        this.m_toolstripAdvanceImagesBack.SuspendLayout();
        this.m_groupboxHiddenAdvanced.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxAdvancedInputDocument)).BeginInit();
        this.m_drivertabpageAdvancedContent.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownAutoColorThreshold)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarAutoColorThreshold)).BeginInit();
        this.m_groupboxAutoColorLearn.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownAutoColorAmount)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarAutoColorAmount)).BeginInit();
        this.m_panelDiagnostics.SuspendLayout();
        this.m_tabcontrolDiagnostics.SuspendLayout();
        this.m_drivertabpageDiagnosticsGeneral.SuspendLayout();
        this.m_drivergroupboxConfigure.SuspendLayout();
        this.m_drivergroupboxMeter.SuspendLayout();
        this.m_toolstripMeter.SuspendLayout();
        this.m_panelMeterPagesScanned.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownMeterPageCount)).BeginInit();
        this.m_panelMeterLampRear.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownMeterLampRear)).BeginInit();
        this.m_panelMeterLampFront.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownMeterLampFront)).BeginInit();
        this.m_panelMeterPower.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownMeterPower)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownMeterTransport)).BeginInit();
        this.m_drivergroupboxScannerTime.SuspendLayout();
        this.m_toolstripRefreshTime.SuspendLayout();
        this.m_drivergroupboxTest.SuspendLayout();
        this.m_drivertabpageDiagnosticsComponent.SuspendLayout();
        this.m_drivertabpageDiagnosticsDebug.SuspendLayout();
        this.m_drivergroupboxSimulation.SuspendLayout();
        this.m_drivergroupboxDebugImages.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarRetention)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownRetention)).BeginInit();
        this.m_drivergroupboxDebug.SuspendLayout();
        this.m_drivertabpageDiagnosticsLog.SuspendLayout();
        this.m_toolstripLogs.SuspendLayout();
        this.m_drivertabpageDiagnosticsEol.SuspendLayout();
        this.m_groupboxFirmware.SuspendLayout();
        this.m_drivergroupboxCalibration.SuspendLayout();
        this.m_panelClient.SuspendLayout();
        this.m_panelEcdo.SuspendLayout();
        this.m_toolstripEcdo.SuspendLayout();
        this.m_tabcontrolEcdo.SuspendLayout();
        this.m_drivertabpageEcdoCustomSingle.SuspendLayout();
        this.m_toolstripEcdoCustomSingleColor.SuspendLayout();
        this.m_drivergroupboxEcdoCustomSingleOutline.SuspendLayout();
        this.m_toolstripEcdoCustomSingleOutline.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_numericupdownEcdoCustomSingleOutlineWidth)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numericupdownEcdoCustomSingleOutlineHeight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numericupdownEcdoCustomSingleOutlineOffsetY)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numericupdownEcdoCustomSingleOutlineOffsetX)).BeginInit();
        this.m_drivertabpageEcdoCustomMultiple.SuspendLayout();
        this.m_toolstripEcdoCustomMultiple.SuspendLayout();
        this.m_drivergroupboxEcdoCustomMultipleSingleColor.SuspendLayout();
        this.m_toolstripEcdoCustomMultipleSingleColor.SuspendLayout();
        this.m_drivertabpageEcdoCustomAdvanced.SuspendLayout();
        this.m_drivergroupboxEcdoCustomAdvancedDocument.SuspendLayout();
        this.m_drivergroupboxEcdoCustomAdvanced.SuspendLayout();
        this.SuspendLayout();
        //
        // m_driverbuttonProfileReset
        //
        this.m_driverbuttonProfileReset.Access = null;
        this.m_driverbuttonProfileReset.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        this.m_driverbuttonProfileReset.Image = Resources.Clear;
        this.m_driverbuttonProfileReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonProfileReset.LabelName = "reset";
        this.m_driverbuttonProfileReset.Location = new System.Drawing.Point(490, 198);
        this.m_driverbuttonProfileReset.Name = "m_driverbuttonProfileReset";
        this.m_driverbuttonProfileReset.SettingName = null;
        this.m_driverbuttonProfileReset.Size = new System.Drawing.Size(150, 28);
        this.m_driverbuttonProfileReset.TabIndex = 11;
        this.m_driverbuttonProfileReset.Text = "Reset";
        this.m_driverbuttonProfileReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonProfileReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.m_driverbuttonProfileReset.ToolTipName = null;
        this.m_driverbuttonProfileReset.UseVisualStyleBackColor = true;
        this.m_driverbuttonProfileReset.Click += new System.EventHandler(this.m_driverbuttonProfileReset_Click);
        //
        // m_driverbuttonSave
        //
        this.m_driverbuttonSave.Access = null;
        this.m_driverbuttonSave.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        this.m_driverbuttonSave.Image = Resources.Save;
        this.m_driverbuttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonSave.LabelName = "shortcutsave";
        this.m_driverbuttonSave.Location = new System.Drawing.Point(490, 54);
        this.m_driverbuttonSave.Name = "m_driverbuttonSave";
        this.m_driverbuttonSave.SettingName = null;
        this.m_driverbuttonSave.Size = new System.Drawing.Size(150, 28);
        this.m_driverbuttonSave.TabIndex = 5;
        this.m_driverbuttonSave.Text = "Save";
        this.m_driverbuttonSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.m_driverbuttonSave.ToolTipName = null;
        this.m_driverbuttonSave.UseVisualStyleBackColor = true;
        this.m_driverbuttonSave.Click += new System.EventHandler(this.m_driverbuttonSave_Click);
        //
        // m_groupboxHiddenMain
        //
        this.m_groupboxHiddenMain.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.m_groupboxHiddenMain.Controls.Add(this.m_driverdroplistProfiles);
        this.m_groupboxHiddenMain.Location = new System.Drawing.Point(498, 435);
        this.m_groupboxHiddenMain.Name = "m_groupboxHiddenMain";
        this.m_groupboxHiddenMain.Size = new System.Drawing.Size(135, 54);
        this.m_groupboxHiddenMain.TabIndex = 10;
        this.m_groupboxHiddenMain.TabStop = false;
        this.m_groupboxHiddenMain.Text = "Hidden controls";
        this.m_groupboxHiddenMain.Visible = false;
        //
        // m_driverdroplistProfiles
        //
        this.m_driverdroplistProfiles.Access = null;
        this.m_driverdroplistProfiles.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_driverdroplistProfiles.FormattingEnabled = true;
        this.m_driverdroplistProfiles.Location = new System.Drawing.Point(6, 19);
        this.m_driverdroplistProfiles.Name = "m_driverdroplistProfiles";
        this.m_driverdroplistProfiles.SettingName = "profile";
        this.m_driverdroplistProfiles.Size = new System.Drawing.Size(121, 21);
        this.m_driverdroplistProfiles.TabIndex = 7;
        this.m_driverdroplistProfiles.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
        //
        // m_pictureboxMainInputDocument
        //
        this.m_pictureboxMainInputDocument.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.m_pictureboxMainInputDocument.Image = Resources.InputTwoSided;
        this.m_pictureboxMainInputDocument.Location = new System.Drawing.Point(0, 452);
        this.m_pictureboxMainInputDocument.Name = "m_pictureboxMainInputDocument";
        this.m_pictureboxMainInputDocument.Size = new System.Drawing.Size(34, 34);
        this.m_pictureboxMainInputDocument.SizeMode = ((PictureBoxSizeMode)((PictureBoxSizeMode.Zoom)));
        this.m_pictureboxMainInputDocument.TabIndex = 9;
        this.m_pictureboxMainInputDocument.TabStop = false;
        //
        // m_labelMainFrontSide
        //
        this.m_labelMainFrontSide.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.m_labelMainFrontSide.Location = new System.Drawing.Point(300, 465);
        this.m_labelMainFrontSide.Name = "m_labelMainFrontSide";
        this.m_labelMainFrontSide.Size = new System.Drawing.Size(322, 16);
        this.m_labelMainFrontSide.TabIndex = 4;
        this.m_labelMainFrontSide.Text = "Place documents face down";
        this.m_labelMainFrontSide.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        //
        // m_driverlabelMainInputDocument
        //
        this.m_driverlabelMainInputDocument.Access = null;
        this.m_driverlabelMainInputDocument.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.m_driverlabelMainInputDocument.LabelName = "inputdocument";
        this.m_driverlabelMainInputDocument.Location = new System.Drawing.Point(38, 444);
        this.m_driverlabelMainInputDocument.Name = "m_driverlabelMainInputDocument";
        this.m_driverlabelMainInputDocument.SettingName = null;
        this.m_driverlabelMainInputDocument.Size = new System.Drawing.Size(322, 16);
        this.m_driverlabelMainInputDocument.TabIndex = 2;
        this.m_driverlabelMainInputDocument.Text = "Input document is:";
        this.m_driverlabelMainInputDocument.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        //
        // m_driverlabelSettingShortcuts
        //
        this.m_driverlabelSettingShortcuts.Access = null;
        this.m_driverlabelSettingShortcuts.LabelName = "profile";
        this.m_driverlabelSettingShortcuts.Location = new System.Drawing.Point(-2, 32);
        this.m_driverlabelSettingShortcuts.Name = "m_driverlabelSettingShortcuts";
        this.m_driverlabelSettingShortcuts.SettingName = null;
        this.m_driverlabelSettingShortcuts.Size = new System.Drawing.Size(344, 18);
        this.m_driverlabelSettingShortcuts.TabIndex = 0;
        this.m_driverlabelSettingShortcuts.Text = "Setting Shortcuts:";
        this.m_driverlabelSettingShortcuts.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        //
        // m_driverbuttonProfileMoveDown
        //
        this.m_driverbuttonProfileMoveDown.Access = null;
        this.m_driverbuttonProfileMoveDown.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        this.m_driverbuttonProfileMoveDown.Image = Resources.Down;
        this.m_driverbuttonProfileMoveDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonProfileMoveDown.LabelName = "shortcutmovedown";
        this.m_driverbuttonProfileMoveDown.Location = new System.Drawing.Point(490, 270);
        this.m_driverbuttonProfileMoveDown.Name = "m_driverbuttonProfileMoveDown";
        this.m_driverbuttonProfileMoveDown.SettingName = null;
        this.m_driverbuttonProfileMoveDown.Size = new System.Drawing.Size(150, 28);
        this.m_driverbuttonProfileMoveDown.TabIndex = 10;
        this.m_driverbuttonProfileMoveDown.Text = "Move Down";
        this.m_driverbuttonProfileMoveDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonProfileMoveDown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.m_driverbuttonProfileMoveDown.ToolTipName = null;
        this.m_driverbuttonProfileMoveDown.UseVisualStyleBackColor = true;
        this.m_driverbuttonProfileMoveDown.Click += new System.EventHandler(this.m_driverbuttonProfileMoveDown_Click);
        //
        // m_driverbuttonRename
        //
        this.m_driverbuttonRename.Access = null;
        this.m_driverbuttonRename.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        this.m_driverbuttonRename.Image = Resources.Rename;
        this.m_driverbuttonRename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonRename.LabelName = "shortcutrename";
        this.m_driverbuttonRename.Location = new System.Drawing.Point(490, 162);
        this.m_driverbuttonRename.Name = "m_driverbuttonRename";
        this.m_driverbuttonRename.SettingName = null;
        this.m_driverbuttonRename.Size = new System.Drawing.Size(150, 28);
        this.m_driverbuttonRename.TabIndex = 8;
        this.m_driverbuttonRename.Text = "Rename";
        this.m_driverbuttonRename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonRename.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.m_driverbuttonRename.ToolTipName = null;
        this.m_driverbuttonRename.UseVisualStyleBackColor = true;
        this.m_driverbuttonRename.Click += new System.EventHandler(this.m_driverbuttonRename_Click);
        //
        // m_driverbuttonProfileMoveUp
        //
        this.m_driverbuttonProfileMoveUp.Access = null;
        this.m_driverbuttonProfileMoveUp.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        this.m_driverbuttonProfileMoveUp.Image = Resources.Up;
        this.m_driverbuttonProfileMoveUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonProfileMoveUp.LabelName = "shortcutmoveup";
        this.m_driverbuttonProfileMoveUp.Location = new System.Drawing.Point(490, 234);
        this.m_driverbuttonProfileMoveUp.Name = "m_driverbuttonProfileMoveUp";
        this.m_driverbuttonProfileMoveUp.SettingName = null;
        this.m_driverbuttonProfileMoveUp.Size = new System.Drawing.Size(150, 28);
        this.m_driverbuttonProfileMoveUp.TabIndex = 9;
        this.m_driverbuttonProfileMoveUp.Text = "Move Up";
        this.m_driverbuttonProfileMoveUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonProfileMoveUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.m_driverbuttonProfileMoveUp.ToolTipName = null;
        this.m_driverbuttonProfileMoveUp.UseVisualStyleBackColor = true;
        this.m_driverbuttonProfileMoveUp.Click += new System.EventHandler(this.m_driverbuttonProfileMoveUp_Click);
        //
        // m_driverbuttonDelete
        //
        this.m_driverbuttonDelete.Access = null;
        this.m_driverbuttonDelete.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        this.m_driverbuttonDelete.Image = Resources.Delete;
        this.m_driverbuttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonDelete.LabelName = "shortcutdelete";
        this.m_driverbuttonDelete.Location = new System.Drawing.Point(490, 126);
        this.m_driverbuttonDelete.Name = "m_driverbuttonDelete";
        this.m_driverbuttonDelete.SettingName = null;
        this.m_driverbuttonDelete.Size = new System.Drawing.Size(150, 28);
        this.m_driverbuttonDelete.TabIndex = 7;
        this.m_driverbuttonDelete.Text = "Delete";
        this.m_driverbuttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.m_driverbuttonDelete.ToolTipName = null;
        this.m_driverbuttonDelete.UseVisualStyleBackColor = true;
        this.m_driverbuttonDelete.Click += new System.EventHandler(this.m_driverbuttonDelete_Click);
        //
        // m_driverdroplistInputDocumentMain
        //
        this.m_driverdroplistInputDocumentMain.Access = null;
        this.m_driverdroplistInputDocumentMain.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
        this.m_driverdroplistInputDocumentMain.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_driverdroplistInputDocumentMain.FormattingEnabled = true;
        this.m_driverdroplistInputDocumentMain.Location = new System.Drawing.Point(40, 464);
        this.m_driverdroplistInputDocumentMain.Name = "m_driverdroplistInputDocumentMain";
        this.m_driverdroplistInputDocumentMain.SettingName = "inputdocument";
        this.m_driverdroplistInputDocumentMain.Size = new System.Drawing.Size(258, 21);
        this.m_driverdroplistInputDocumentMain.TabIndex = 3;
        this.m_driverdroplistInputDocumentMain.SelectedIndexChanged += new System.EventHandler(this.m_driverdroplistInputDocumentMain_SelectedIndexChanged);
        //
        // m_driverbuttonSaveAs
        //
        this.m_driverbuttonSaveAs.Access = null;
        this.m_driverbuttonSaveAs.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        this.m_driverbuttonSaveAs.Image = Resources.SaveAs;
        this.m_driverbuttonSaveAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonSaveAs.LabelName = "shortcutsaveas";
        this.m_driverbuttonSaveAs.Location = new System.Drawing.Point(490, 90);
        this.m_driverbuttonSaveAs.Name = "m_driverbuttonSaveAs";
        this.m_driverbuttonSaveAs.SettingName = null;
        this.m_driverbuttonSaveAs.Size = new System.Drawing.Size(150, 28);
        this.m_driverbuttonSaveAs.TabIndex = 6;
        this.m_driverbuttonSaveAs.Text = "Save As...";
        this.m_driverbuttonSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_driverbuttonSaveAs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.m_driverbuttonSaveAs.ToolTipName = null;
        this.m_driverbuttonSaveAs.UseVisualStyleBackColor = true;
        this.m_driverbuttonSaveAs.Click += new System.EventHandler(this.m_driverbuttonSaveAs_Click);
        //
        // m_treeviewProfiles
        //
        this.m_treeviewProfiles.HideSelection = false;
        this.m_treeviewProfiles.HotTracking = true;
        this.m_treeviewProfiles.ItemHeight = 28;
        this.m_treeviewProfiles.Location = new System.Drawing.Point(0, 54);
        this.m_treeviewProfiles.Name = "m_treeviewProfiles";
        this.m_treeviewProfiles.ShowLines = false;
        this.m_treeviewProfiles.ShowPlusMinus = false;
        this.m_treeviewProfiles.ShowRootLines = false;
        this.m_treeviewProfiles.Size = new System.Drawing.Size(482, 380);
        this.m_treeviewProfiles.TabIndex = 1;
        this.m_treeviewProfiles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeviewProfiles_AfterSelect);
        this.m_treeviewProfiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_treeviewProfiles_KeyPress);
        this.m_treeviewProfiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_treeviewProfiles_KeyDown);

        //
        // m_driverbuttonImage
        //
        this.m_driverbuttonImage.Access = null;
        this.m_driverbuttonImage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.m_driverbuttonImage.LabelName = "button_image";
        this.m_driverbuttonImage.Location = new System.Drawing.Point(128, 506);
        this.m_driverbuttonImage.Name = "m_driverbuttonImage";
        this.m_driverbuttonImage.SettingName = null;
        this.m_driverbuttonImage.Size = new System.Drawing.Size(112, 23);
        this.m_driverbuttonImage.TabIndex = 12;
        this.m_driverbuttonImage.Text = "Image >";
        this.m_driverbuttonImage.ToolTipName = null;
        this.m_driverbuttonImage.UseVisualStyleBackColor = true;
        this.m_driverbuttonImage.Click += new System.EventHandler(this.m_driverbuttonImage_Click);
        //
        // m_driverbuttonDevice
        //
        this.m_driverbuttonDevice.Access = null;
        this.m_driverbuttonDevice.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
        this.m_driverbuttonDevice.LabelName = "button_device";
        this.m_driverbuttonDevice.Location = new System.Drawing.Point(128, 506);
        this.m_driverbuttonDevice.Name = "m_driverbuttonDevice";
        this.m_driverbuttonDevice.SettingName = null;
        this.m_driverbuttonDevice.Size = new System.Drawing.Size(112, 23);
        this.m_driverbuttonDevice.TabIndex = 13;
        this.m_driverbuttonDevice.Text = "Device >";
        this.m_driverbuttonDevice.ToolTipName = null;
        this.m_driverbuttonDevice.UseVisualStyleBackColor = true;
        this.m_driverbuttonDevice.Click += new System.EventHandler(this.m_driverbuttonDevice_Click);
        //
        // m_driverbuttonSettings
        //
        this.m_driverbuttonSettings.Access = null;
        this.m_driverbuttonSettings.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
        this.m_driverbuttonSettings.LabelName = "button_settings";
        this.m_driverbuttonSettings.Location = new System.Drawing.Point(8, 506);
        this.m_driverbuttonSettings.Name = "m_driverbuttonSettings";
        this.m_driverbuttonSettings.SettingName = null;
        this.m_driverbuttonSettings.Size = new System.Drawing.Size(112, 23);
        this.m_driverbuttonSettings.TabIndex = 10;
        this.m_driverbuttonSettings.Text = "Settings >";
        this.m_driverbuttonSettings.ToolTipName = null;
        this.m_driverbuttonSettings.UseVisualStyleBackColor = true;
        this.m_driverbuttonSettings.Click += new System.EventHandler(this.m_driverbuttonSettings_Click);
        //
        // m_labelSeparatorMain
        //
        this.m_labelSeparatorMain.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.m_labelSeparatorMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.m_labelSeparatorMain.Location = new System.Drawing.Point(8, 500);
        this.m_labelSeparatorMain.Name = "m_labelSeparatorMain";
        this.m_labelSeparatorMain.Size = new System.Drawing.Size(640, 3);
        this.m_labelSeparatorMain.TabIndex = 9;
        //
        // m_driverbuttonBack
        //
        this.m_driverbuttonBack.Access = null;
        this.m_driverbuttonBack.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
        this.m_driverbuttonBack.LabelName = "button_back";
        this.m_driverbuttonBack.Location = new System.Drawing.Point(8, 506);
        this.m_driverbuttonBack.Name = "m_driverbuttonBack";
        this.m_driverbuttonBack.SettingName = null;
        this.m_driverbuttonBack.Size = new System.Drawing.Size(112, 23);
        this.m_driverbuttonBack.TabIndex = 11;
        this.m_driverbuttonBack.Text = "< Home";
        this.m_driverbuttonBack.ToolTipName = null;
        this.m_driverbuttonBack.UseVisualStyleBackColor = true;
        this.m_driverbuttonBack.Click += new System.EventHandler(this.m_driverbuttonBack_Click);
        //
        // m_driverbuttonPreview
        //
        this.m_driverbuttonPreview.Access = null;
        this.m_driverbuttonPreview.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.m_driverbuttonPreview.LabelName = "button_preview";
        this.m_driverbuttonPreview.Location = new System.Drawing.Point(296, 506);
        this.m_driverbuttonPreview.Name = "m_driverbuttonPreview";
        this.m_driverbuttonPreview.SettingName = null;
        this.m_driverbuttonPreview.Size = new System.Drawing.Size(112, 23);
        this.m_driverbuttonPreview.TabIndex = 14;
        this.m_driverbuttonPreview.Text = "Preview";
        this.m_driverbuttonPreview.ToolTipName = null;
        this.m_driverbuttonPreview.UseVisualStyleBackColor = true;
        this.m_driverbuttonPreview.Click += new System.EventHandler(this.m_driverbuttonPreview_Click);
        //
        // m_driverbuttonScan
        //
        this.m_driverbuttonScan.Access = null;
        this.m_driverbuttonScan.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.m_driverbuttonScan.LabelName = "button_scan";
        this.m_driverbuttonScan.Location = new System.Drawing.Point(416, 506);
        this.m_driverbuttonScan.Name = "m_driverbuttonScan";
        this.m_driverbuttonScan.SettingName = null;
        this.m_driverbuttonScan.Size = new System.Drawing.Size(112, 23);
        this.m_driverbuttonScan.TabIndex = 16;
        this.m_driverbuttonScan.Text = "Scan";
        this.m_driverbuttonScan.ToolTipName = null;
        this.m_driverbuttonScan.UseVisualStyleBackColor = true;
        this.m_driverbuttonScan.Click += new System.EventHandler(this.m_driverbuttonScan_Click);
        //
        // m_driverbuttonOk
        //
        this.m_driverbuttonOk.Access = null;
        this.m_driverbuttonOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.m_driverbuttonOk.LabelName = "ok";
        this.m_driverbuttonOk.Location = new System.Drawing.Point(416, 506);
        this.m_driverbuttonOk.Name = "m_driverbuttonOk";
        this.m_driverbuttonOk.SettingName = null;
        this.m_driverbuttonOk.Size = new System.Drawing.Size(112, 23);
        this.m_driverbuttonOk.TabIndex = 15;
        this.m_driverbuttonOk.Text = "Ok";
        this.m_driverbuttonOk.ToolTipName = null;
        this.m_driverbuttonOk.UseVisualStyleBackColor = true;
        this.m_driverbuttonOk.Click += new System.EventHandler(this.m_driverbuttonOk_Click);
        //
        // m_driverbuttonCancel
        //
        this.m_driverbuttonCancel.Access = null;
        this.m_driverbuttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.m_driverbuttonCancel.LabelName = "button_cancel";
        this.m_driverbuttonCancel.Location = new System.Drawing.Point(536, 506);
        this.m_driverbuttonCancel.Name = "m_driverbuttonCancel";
        this.m_driverbuttonCancel.SettingName = null;
        this.m_driverbuttonCancel.Size = new System.Drawing.Size(112, 23);
        this.m_driverbuttonCancel.TabIndex = 6;
        this.m_driverbuttonCancel.Text = "Cancel";
        this.m_driverbuttonCancel.ToolTipName = null;
        this.m_driverbuttonCancel.UseVisualStyleBackColor = true;
        this.m_driverbuttonCancel.Click += new System.EventHandler(this.m_driverbuttonCancel_Click);

        this.m_panelMain.Controls.Add(this.m_driverbuttonProfileReset);
        this.m_panelMain.Controls.Add(this.m_driverbuttonSave);
        this.m_panelMain.Controls.Add(this.m_groupboxHiddenMain);
        this.m_panelMain.Controls.Add(this.m_pictureboxMainInputDocument);
        this.m_panelMain.Controls.Add(this.m_labelMainFrontSide);
        this.m_panelMain.Controls.Add(this.m_driverlabelMainInputDocument);
        this.m_panelMain.Controls.Add(this.m_driverlabelSettingShortcuts);
        this.m_panelMain.Controls.Add(this.m_driverbuttonProfileMoveDown);
        this.m_panelMain.Controls.Add(this.m_driverbuttonRename);
        this.m_panelMain.Controls.Add(this.m_driverbuttonProfileMoveUp);
        this.m_panelMain.Controls.Add(this.m_driverbuttonDelete);
        this.m_panelMain.Controls.Add(this.m_driverdroplistInputDocumentMain);
        this.m_panelMain.Controls.Add(this.m_driverbuttonSaveAs);
        this.m_panelMain.Controls.Add(this.m_treeviewProfiles);
        this.m_panelMain.Location = new System.Drawing.Point(8, 0);
        this.m_panelMain.Name = "m_panelMain";
        this.m_panelMain.Size = new System.Drawing.Size(640, 496);
        this.m_panelMain.TabIndex = 0;

        //
        // m_panelImage
        //
        this.m_panelImage.Controls.Add(this.m_driverbuttonAdvanced);
        this.m_panelImage.Controls.Add(this.m_toolstripImage);
        this.m_panelImage.Controls.Add(this.m_comboboxSideToConfigure);
        this.m_panelImage.Controls.Add(this.m_driverlabelImage);
        this.m_panelImage.Controls.Add(this.m_tabcontrolImage);
        this.m_panelImage.Controls.Add(this.m_driverpreviewcontrol);
        this.m_panelImage.Location = new System.Drawing.Point(8, 0);
        this.m_panelImage.Name = "m_panelImage";
        this.m_panelImage.Size = new System.Drawing.Size(640, 496);
        this.m_panelImage.TabIndex = 3;
        //
        // m_driverbuttonAdvanced
        //
        this.m_driverbuttonAdvanced.Access = null;
        this.m_driverbuttonAdvanced.Image = Resources.Advanced;
        this.m_driverbuttonAdvanced.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.m_driverbuttonAdvanced.LabelName = null;
        this.m_driverbuttonAdvanced.Location = new System.Drawing.Point(316, 4);
        this.m_driverbuttonAdvanced.Name = "m_driverbuttonAdvanced";
        this.m_driverbuttonAdvanced.SettingName = null;
        this.m_driverbuttonAdvanced.Size = new System.Drawing.Size(26, 23);
        this.m_driverbuttonAdvanced.TabIndex = 2;
        this.m_driverbuttonAdvanced.ToolTipName = "tooltip_advanced";
        this.m_driverbuttonAdvanced.UseVisualStyleBackColor = true;
        this.m_driverbuttonAdvanced.Click += new System.EventHandler(this.m_driverbuttonAdvanced_Click);

        this.m_toolstripImage.Dock = System.Windows.Forms.DockStyle.None;
        this.m_toolstripImage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.m_toolstripImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.m_drivertoolstripbuttonPreviewZoomIn,
        this.m_drivertoolstripbuttonPreviewZoomOut,
        this.m_toolstripseparatorZoomWindow,
        this.m_drivertoolstripbuttonPreviewWindowRotate,
        this.m_drivertoolstripbuttonPreviewWindowCenter,
        this.m_toolstripseparatorWindowQuality,
        this.m_drivertoolstripdropdownbuttonPreviewQuality,
        this.m_drivertoolstripdropdownbuttonPreviewUpdate,
        this.m_toolstripseparatorQualityUnits,
        this.m_drivertoolstripdropdownbuttonPreviewUnits});
        this.m_toolstripImage.Location = new System.Drawing.Point(368, 4);
        this.m_toolstripImage.Name = "m_toolstripImage";
        this.m_toolstripImage.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.m_toolstripImage.Size = new System.Drawing.Size(200, 25);
        this.m_toolstripImage.TabIndex = 4;
        this.m_toolstripImage.TabStop = true;
        this.m_toolstripImage.Text = "toolStrip1";
        //
        // m_drivertoolstripbuttonPreviewZoomIn
        //
        this.m_drivertoolstripbuttonPreviewZoomIn.Access = null;
        this.m_drivertoolstripbuttonPreviewZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_drivertoolstripbuttonPreviewZoomIn.Image = Resources.ZoomIn;
        this.m_drivertoolstripbuttonPreviewZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.m_drivertoolstripbuttonPreviewZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_drivertoolstripbuttonPreviewZoomIn.LabelName = null;
        this.m_drivertoolstripbuttonPreviewZoomIn.Name = "m_drivertoolstripbuttonPreviewZoomIn";
        this.m_drivertoolstripbuttonPreviewZoomIn.SettingName = null;
        this.m_drivertoolstripbuttonPreviewZoomIn.Size = new System.Drawing.Size(23, 22);
        this.m_drivertoolstripbuttonPreviewZoomIn.ToolTipName = "tooltip_zoomin";
        this.m_drivertoolstripbuttonPreviewZoomIn.Click += new System.EventHandler(this.m_toolstripbuttonPreviewZoomIn_Click);
        //
        // m_drivertoolstripbuttonPreviewZoomOut
        //
        this.m_drivertoolstripbuttonPreviewZoomOut.Access = null;
        this.m_drivertoolstripbuttonPreviewZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_drivertoolstripbuttonPreviewZoomOut.Image = Resources.ZoomOut;
        this.m_drivertoolstripbuttonPreviewZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.m_drivertoolstripbuttonPreviewZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_drivertoolstripbuttonPreviewZoomOut.LabelName = null;
        this.m_drivertoolstripbuttonPreviewZoomOut.Name = "m_drivertoolstripbuttonPreviewZoomOut";
        this.m_drivertoolstripbuttonPreviewZoomOut.SettingName = null;
        this.m_drivertoolstripbuttonPreviewZoomOut.Size = new System.Drawing.Size(23, 22);
        this.m_drivertoolstripbuttonPreviewZoomOut.ToolTipName = "tooltip_zoomout";
        this.m_drivertoolstripbuttonPreviewZoomOut.Click += new System.EventHandler(this.m_toolstripbuttonPreviewZoomOut_Click);
        //
        // m_toolstripseparatorZoomWindow
        //
        this.m_toolstripseparatorZoomWindow.Name = "m_toolstripseparatorZoomWindow";
        this.m_toolstripseparatorZoomWindow.Size = new System.Drawing.Size(6, 25);
        //
        // m_drivertoolstripbuttonPreviewWindowRotate
        //
        this.m_drivertoolstripbuttonPreviewWindowRotate.Access = null;
        this.m_drivertoolstripbuttonPreviewWindowRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_drivertoolstripbuttonPreviewWindowRotate.Image = Resources.Rotate;
        this.m_drivertoolstripbuttonPreviewWindowRotate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.m_drivertoolstripbuttonPreviewWindowRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_drivertoolstripbuttonPreviewWindowRotate.LabelName = null;
        this.m_drivertoolstripbuttonPreviewWindowRotate.Name = "m_drivertoolstripbuttonPreviewWindowRotate";
        this.m_drivertoolstripbuttonPreviewWindowRotate.SettingName = null;
        this.m_drivertoolstripbuttonPreviewWindowRotate.Size = new System.Drawing.Size(23, 22);
        this.m_drivertoolstripbuttonPreviewWindowRotate.ToolTipName = "tooltip_windowrotate";
        this.m_drivertoolstripbuttonPreviewWindowRotate.Click += new System.EventHandler(this.m_toolstripbuttonPreviewWindowRotate_Click);
        //
        // m_drivertoolstripbuttonPreviewWindowCenter
        //
        this.m_drivertoolstripbuttonPreviewWindowCenter.Access = null;
        this.m_drivertoolstripbuttonPreviewWindowCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_drivertoolstripbuttonPreviewWindowCenter.Image = Resources.Center;
        this.m_drivertoolstripbuttonPreviewWindowCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.m_drivertoolstripbuttonPreviewWindowCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_drivertoolstripbuttonPreviewWindowCenter.LabelName = null;
        this.m_drivertoolstripbuttonPreviewWindowCenter.Name = "m_drivertoolstripbuttonPreviewWindowCenter";
        this.m_drivertoolstripbuttonPreviewWindowCenter.SettingName = null;
        this.m_drivertoolstripbuttonPreviewWindowCenter.Size = new System.Drawing.Size(23, 22);
        this.m_drivertoolstripbuttonPreviewWindowCenter.ToolTipName = "tooltip_windowcenter";
        this.m_drivertoolstripbuttonPreviewWindowCenter.Click += new System.EventHandler(this.m_drivertoolstripbuttonPreviewWindowCenter_Click);
        //
        // m_toolstripseparatorWindowQuality
        //
        this.m_toolstripseparatorWindowQuality.Name = "m_toolstripseparatorWindowQuality";
        this.m_toolstripseparatorWindowQuality.Size = new System.Drawing.Size(6, 25);
        //
        // m_drivertoolstripdropdownbuttonPreviewQuality
        //
        this.m_drivertoolstripdropdownbuttonPreviewQuality.Access = null;
        this.m_drivertoolstripdropdownbuttonPreviewQuality.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_drivertoolstripdropdownbuttonPreviewQuality.Image = Resources.Preview;
        this.m_drivertoolstripdropdownbuttonPreviewQuality.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.m_drivertoolstripdropdownbuttonPreviewQuality.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_drivertoolstripdropdownbuttonPreviewQuality.Name = "m_drivertoolstripdropdownbuttonPreviewQuality";
        this.m_drivertoolstripdropdownbuttonPreviewQuality.SettingName = "previewquality";
        this.m_drivertoolstripdropdownbuttonPreviewQuality.Size = new System.Drawing.Size(29, 22);
        this.m_drivertoolstripdropdownbuttonPreviewQuality.ToolTipName = "tooltip_previewquality";
        this.m_drivertoolstripdropdownbuttonPreviewQuality.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
        //
        // m_drivertoolstripdropdownbuttonPreviewUpdate
        //
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.Access = null;
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.Image = Resources.PreviewUpdate;
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.Name = "m_drivertoolstripdropdownbuttonPreviewUpdate";
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.SettingName = "previewupdate";
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.Size = new System.Drawing.Size(29, 22);
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.ToolTipName = "tooltip_previewupdate";
        this.m_drivertoolstripdropdownbuttonPreviewUpdate.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
        //
        // m_toolstripseparatorQualityUnits
        //
        this.m_toolstripseparatorQualityUnits.Name = "m_toolstripseparatorQualityUnits";
        this.m_toolstripseparatorQualityUnits.Size = new System.Drawing.Size(6, 25);
        //
        // m_drivertoolstripdropdownbuttonPreviewUnits
        //
        this.m_drivertoolstripdropdownbuttonPreviewUnits.Access = null;
        this.m_drivertoolstripdropdownbuttonPreviewUnits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.m_drivertoolstripdropdownbuttonPreviewUnits.Image = Resources.Ruler;
        this.m_drivertoolstripdropdownbuttonPreviewUnits.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.m_drivertoolstripdropdownbuttonPreviewUnits.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.m_drivertoolstripdropdownbuttonPreviewUnits.Name = "m_drivertoolstripdropdownbuttonPreviewUnits";
        this.m_drivertoolstripdropdownbuttonPreviewUnits.SettingName = "units";
        this.m_drivertoolstripdropdownbuttonPreviewUnits.Size = new System.Drawing.Size(29, 22);
        this.m_drivertoolstripdropdownbuttonPreviewUnits.ToolTipName = "tooltip_units";
        this.m_drivertoolstripdropdownbuttonPreviewUnits.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
        //
        // m_comboboxSideToConfigure
        //
        this.m_comboboxSideToConfigure.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_comboboxSideToConfigure.FormattingEnabled = true;
        this.m_comboboxSideToConfigure.Location = new System.Drawing.Point(78, 5);
        this.m_comboboxSideToConfigure.Name = "m_comboboxSideToConfigure";
        this.m_comboboxSideToConfigure.Size = new System.Drawing.Size(238, 21);
        this.m_comboboxSideToConfigure.TabIndex = 1;
        this.m_comboboxSideToConfigure.SelectedValueChanged += new System.EventHandler(this.m_comboboxSideToConfigure_SelectedValueChanged);
        //
        // m_driverlabelImage
        //
        this.m_driverlabelImage.Access = null;
        this.m_driverlabelImage.LabelName = "imageside";
        this.m_driverlabelImage.Location = new System.Drawing.Point(-2, 8);
        this.m_driverlabelImage.Name = "m_driverlabelImage";
        this.m_driverlabelImage.SettingName = null;
        this.m_driverlabelImage.Size = new System.Drawing.Size(78, 16);
        this.m_driverlabelImage.TabIndex = 0;
        this.m_driverlabelImage.Text = "Side:";
        //
        // m_tabcontrolImage
        //
        this.m_tabcontrolImage.Controls.Add(this.m_drivertabpageImageGeneral);
        this.m_tabcontrolImage.Controls.Add(this.m_drivertabpageImageSize);
        this.m_tabcontrolImage.Controls.Add(this.m_drivertabpageImageAdjustments);
        this.m_tabcontrolImage.Controls.Add(this.m_drivertabpageImageEnhancements);
        this.m_tabcontrolImage.ItemSize = new System.Drawing.Size(49, 18);
        this.m_tabcontrolImage.Location = new System.Drawing.Point(0, 32);
        this.m_tabcontrolImage.Name = "m_tabcontrolImage";
        this.m_tabcontrolImage.SelectedIndex = 0;
        this.m_tabcontrolImage.Size = new System.Drawing.Size(344, 464);
        this.m_tabcontrolImage.TabIndex = 3;
        this.m_tabcontrolImage.SelectedIndexChanged += new System.EventHandler(this.m_tabcontrolImage_SelectedIndexChanged);
        //
        // m_drivertabpageImageGeneral
        //
        this.m_drivertabpageImageGeneral.Access = null;
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_pictureboxResolution);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_pictureboxMediaType);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_pictureboxDocumentType);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_pictureboxPixelType);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_comboboxFormat);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_groupboxHiddenImageGeneral);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_drivergroupboxCompression);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverlabelDPI);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverdroplistResolution);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverlabelResolution);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverdroplistMediaType);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverlabelMediaType);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverdroplistColorTable);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverdroplistDocumentType);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverlabelPixelType);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverlabelColorTable);
        this.m_drivertabpageImageGeneral.Controls.Add(this.m_driverlabelDocumentType);
        this.m_drivertabpageImageGeneral.HelpContext = "Settings_General.htm";
        this.m_drivertabpageImageGeneral.LabelName = "tab_imagegeneral";
        this.m_drivertabpageImageGeneral.Location = new System.Drawing.Point(4, 22);
        this.m_drivertabpageImageGeneral.Name = "m_drivertabpageImageGeneral";
        this.m_drivertabpageImageGeneral.Padding = new System.Windows.Forms.Padding(3);
        this.m_drivertabpageImageGeneral.SettingName = null;
        this.m_drivertabpageImageGeneral.Size = new System.Drawing.Size(336, 438);
        this.m_drivertabpageImageGeneral.TabIndex = 0;
        this.m_drivertabpageImageGeneral.Text = "General";
        this.m_drivertabpageImageGeneral.UseVisualStyleBackColor = true;
        //
        // m_pictureboxResolution
        //
        this.m_pictureboxResolution.Image = Resources.Bitonal;
        this.m_pictureboxResolution.Location = new System.Drawing.Point(6, 160);
        this.m_pictureboxResolution.Name = "m_pictureboxResolution";
        this.m_pictureboxResolution.Size = new System.Drawing.Size(34, 34);
        this.m_pictureboxResolution.SizeMode = ((PictureBoxSizeMode)((PictureBoxSizeMode.Zoom)));
        this.m_pictureboxResolution.TabIndex = 17;
        this.m_pictureboxResolution.TabStop = false;
        //
        // m_pictureboxMediaType
        //
        this.m_pictureboxMediaType.Image = Resources.Bitonal;
        this.m_pictureboxMediaType.Location = new System.Drawing.Point(6, 112);
        this.m_pictureboxMediaType.Name = "m_pictureboxMediaType";
        this.m_pictureboxMediaType.Size = new System.Drawing.Size(34, 34);
        this.m_pictureboxMediaType.SizeMode = ((PictureBoxSizeMode)((PictureBoxSizeMode.Zoom)));
        this.m_pictureboxMediaType.TabIndex = 16;
        this.m_pictureboxMediaType.TabStop = false;
        //
        // m_pictureboxDocumentType
        //
        this.m_pictureboxDocumentType.Image = Resources.Bitonal;
        this.m_pictureboxDocumentType.Location = new System.Drawing.Point(6, 64);
        this.m_pictureboxDocumentType.Name = "m_pictureboxDocumentType";
        this.m_pictureboxDocumentType.Size = new System.Drawing.Size(34, 34);
        this.m_pictureboxDocumentType.SizeMode = ((PictureBoxSizeMode)((PictureBoxSizeMode.Zoom)));
        this.m_pictureboxDocumentType.TabIndex = 15;
        this.m_pictureboxDocumentType.TabStop = false;
        //
        // m_pictureboxPixelType
        //
        this.m_pictureboxPixelType.Image = Resources.Bitonal;
        this.m_pictureboxPixelType.Location = new System.Drawing.Point(6, 16);
        this.m_pictureboxPixelType.Name = "m_pictureboxPixelType";
        this.m_pictureboxPixelType.Size = new System.Drawing.Size(34, 34);
        this.m_pictureboxPixelType.SizeMode = ((PictureBoxSizeMode)((PictureBoxSizeMode.Zoom)));
        this.m_pictureboxPixelType.TabIndex = 14;
        this.m_pictureboxPixelType.TabStop = false;
        //
        // m_comboboxFormat
        //
        this.m_comboboxFormat.DropDownStyle = ComboBoxStyle.DropDownList;
        this.m_comboboxFormat.FormattingEnabled = true;
        this.m_comboboxFormat.Location = new System.Drawing.Point(48, 28);
        this.m_comboboxFormat.Name = "m_comboboxFormat";
        this.m_comboboxFormat.Size = new System.Drawing.Size(208, 21);
        this.m_comboboxFormat.TabIndex = 1;
        this.m_comboboxFormat.SelectedValueChanged += new System.EventHandler(this.m_comboboxFormat_SelectedValueChanged);
        //
        // m_groupboxHiddenImageGeneral
        //
        this.m_groupboxHiddenImageGeneral.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.m_groupboxHiddenImageGeneral.Controls.Add(this.m_driverdroplistForceCompression);
    }

    #endregion
}

//---------------------------------------------------------------------------
}
//---------------------------------------------------------------------------
