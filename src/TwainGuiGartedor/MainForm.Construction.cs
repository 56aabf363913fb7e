/*
 * Declares the main driver window's state and builds the window: task ids, choice lists, flags,
 * size margins and text fields, then a constructor that sizes the layout, sets up each panel and
 * creates the child dialogs. Control flows from button clicks through ShowPanel, which picks the
 * visible panel and may begin a diagnostic or Ecdo session, and SetStage, which ends the session
 * being left and records the new stage. ShowPanel runs first in each handler that calls both, so
 * its stage checks see the stage from before the click. OnLayout reapplies the margins taken in
 * the constructor, MainForm_SettingChanged filters driver setting changes by stage, and the Help
 * button maps the visible panel and tab to a help topic.
 */
namespace Velneto.LorsaTix.TwainGuiGartedor
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using Velneto.LorsaTix.OS.Logging;
    using Unit = Velneto.LorsaTix.OS.Units.Unit;
    using Velneto.LorsaTix.OS.XmlTaskInterface;
    using Velneto.LorsaTix.UI.DriverForms;
    
    public partial class MainForm : DriverFormMain
    {
        ///////////////////////////////////////////////////////////////////////////////
        /// tasks
        ///////////////////////////////////////////////////////////////////////////////
        long m_lTaskClearPreview = Task.INVALID_TASK_ID;
        /// <summary>
        /// Each task id field starts at Task.INVALID_TASK_ID and is overwritten with the id a
        /// request returns; this one takes the id from DiagnosticBegin when ShowPanel opens the
        /// component diagnostics tab.
        /// </summary>
        long m_lTaskDiagnostic = Task.INVALID_TASK_ID;
        long m_lTaskSetSerialNumber = Task.INVALID_TASK_ID;
        long m_lTaskDiagnosticRunShipScanner = Task.INVALID_TASK_ID;
        bool m_blShipScannerDisplaySuccessMessage = true;
        long m_lTaskDiagnosticRunScannerTest = Task.INVALID_TASK_ID;
        long m_lTaskDiagnosticRunGetRasters = Task.INVALID_TASK_ID;
        bool m_blScannerTestDisplaySuccessMessage = true;
        long m_lTaskFWDownload = Task.INVALID_TASK_ID;
        long m_lTaskExitEOL = Task.INVALID_TASK_ID;
        long m_lTaskDownloadBegin = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomSingleRename = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomSingleDelete = Task.INVALID_TASK_ID;
        long m_lTaskGetEcdoCustom = Task.INVALID_TASK_ID;
        long m_lTaskRequestPreview = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomMultipleRename = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomMultipleDelete = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomAdvancedImport = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomAdvancedExport = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomLearnVariability = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomSingleSave = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomMultipleSave = Task.INVALID_TASK_ID;
        long m_lTaskEcdoCustomSingleUpdatePreviewImage = Task.INVALID_TASK_ID;

        ///////////////////////////////////////////////////////////////////////////////
        /// attributes
        ///////////////////////////////////////////////////////////////////////////////
        bool m_blEcdoCustomCurrentSeletedTabSingle = true;
        /// <summary>
        /// Starting limits for the Ecdo colour, outline and single-entry lists, and the smallest
        /// outline width and height.
        /// </summary>
        int m_iEcdoColorMaxCount = 60;
        int m_iEcdoOutlineMaxCount = 8;
        int m_iEcdoCustomSingleMaxCount = 3;
        int m_iEcdoCustomOutlineMinWidthHeight = 300;
        /// <summary>
        /// Uses the WinForms filter format "description|pattern", so file dialogs given this filter
        /// list only .hipecdopg files.
        /// </summary>
        string m_strFileDialogFilter = "Dropout files (*.hipecdopg)|*.hipecdopg";
        /// <summary>
        /// UpdateDisplayFactors converts from twelve-hundredths of an inch to this unit, so with
        /// this starting value both ends of that conversion are the same unit.
        /// </summary>
        Unit m_unitCurrent = Unit.TwelveHundredthsOfAnInch;
        bool m_blForceCompressionDefined = true;
        string m_strLicense = "level0";
        bool m_blTogglePatchSupported = true;
        bool m_blAutoColorSupported = true;
        /// <summary>
        /// Written by ShowPanel with the id from EcdoCustomBegin and by SetStage with the id from
        /// EcdoCustomEnd; both writes are preceded by setting m_blSkipUpdateImages.
        /// </summary>
        long m_lTaskUpdateImages = Task.INVALID_TASK_ID;
        /// <summary>
        /// In this file only SetStage writes this, and only as its last step; ShowPanel reads it to
        /// avoid beginning a second diagnostic or Ecdo session.
        /// </summary>
        Stage m_stageCurrent = Stage.Normal;
        /// <summary>
        /// Takes the id returned by RequestPreview when the Preview button is clicked.
        /// </summary>
        long m_lTaskShowPreview = Task.INVALID_TASK_ID;
        /// <summary>
        /// Takes the id returned by RequestScan, which is only requested after the profile save
        /// succeeds.
        /// </summary>
        long m_lTaskScan = Task.INVALID_TASK_ID;
        long m_lTaskUpdateProfile = Task.INVALID_TASK_ID;

        ///////////////////////////////////////////////////////////////////////////////
        /// child forms and objects
        ///////////////////////////////////////////////////////////////////////////////
        AboutForm m_aboutform;
        /// <summary>
        /// Every child dialog below is created once in the constructor, added to ChildForms and
        /// then reused for the life of the window.
        /// </summary>
        CalibrationForm m_calibrationform;
        EcdoCustomMultiple m_ecdocustommultipleCurrent;
        EcdoCustomSingle m_ecdocustomsingleCurrent;
        EcdoFormMultipleAdd m_ecdoformmultipleadd;
        EcdoFormMultipleRename m_ecdoformmultiplerename;
        EcdoFormSingleAdd m_ecdoformsingleadd;
        EcdoFormSingleRename m_ecdoformsinglerename;
        Font m_fontItalic;
        Font m_fontRegular;
        MessageBoxForm m_messageboxform;
        Printer m_printer;
        Profile m_profileLastKnown;
        ProfileFormModify m_profileformmodify;
        ProfileFormRename m_profileformrename;
        ProfileFormSave m_profileformsave;
        ProfileOrder m_profileorder;
        ProfileSettings m_profilesettingsUnknown;
        SaveLogsForm m_savelogsform;
        ScanningForm m_scanningform;
        /// <summary>
        /// m_scanningform is not a third form: the constructor points it at one of these two
        /// instances, the not-in-taskbar one by default.
        /// </summary>
        ScanningForm m_scanningformInTaskbar;
        ScanningForm m_scanningformNotInTaskbar;

        ///////////////////////////////////////////////////////////////////////////////
        /// lists and items
        ///////////////////////////////////////////////////////////////////////////////
        ArrayList m_arraylistAlarmVolumes;
        ArrayList m_arraylistAutoColorContent;
        ArrayList m_arraylistBatchLevels;
        // Starts empty: a "firmware" value report may read it before the "calibrationtype" enum.
        ArrayList m_arraylistCalibrationType = new ArrayList();
        ArrayList m_arraylistCroppingBorder;
        ArrayList m_arraylistCroppingDocument;
        ArrayList m_arraylistCroppingImage;
        ArrayList m_arraylistDebugOptions;
        ArrayList m_arraylistEcdo;
        ArrayList m_arraylistEcdoCustomMultiple;
        ArrayList m_arraylistEcdoCustomMultipleSave;
        ArrayList m_arraylistEcdoCustomMultipleSingleColorAdd;
        ArrayList m_arraylistEcdoCustomSingle;
        ArrayList m_arraylistEcdoCustomSingleOutline;
        ArrayList m_arraylistEcdoCustomSingleOutlinePreviewFrame;
        ArrayList m_arraylistEolLogOptions;
        ArrayList m_arraylistGrayScale;
        ArrayList m_arraylistImagesPerSide;
        ArrayList m_arraylistPixelType;
        ArrayList m_arraylistPrinterFontOrientations;
        ArrayList m_arraylistPrinterFontStyles;
        ArrayList m_arraylistProfileSettings;
        ArrayList m_arraylistProfiles;
        ArrayList m_arraylistSimulationOptions;
        ArrayList m_arraylistWindowEnabled;
        string[] m_astrUnitsAbbreviated;
        LabelItem m_labelitemImagesBack;
        LabelItem m_labelitemImagesBackBitonal;
        LabelItem m_labelitemImagesBackColor;
        LabelItem m_labelitemImagesBackGray;
        LabelItem m_labelitemImagesBoth;
        LabelItem m_labelitemImagesBothBitonal;
        LabelItem m_labelitemImagesBothColor;
        LabelItem m_labelitemImagesBothGray;
        LabelItem m_labelitemImagesFront;
        LabelItem m_labelitemImagesFrontBitonal;
        LabelItem m_labelitemImagesFrontColor;
        LabelItem m_labelitemImagesFrontGray;
        ValueItem m_valueitemActivityLog;
        ValueItem m_valueitemAlarmVolumeHigh;
        ValueItem m_valueitemAlarmVolumeLow;
        ValueItem m_valueitemAlarmVolumeMedium;
        ValueItem m_valueitemComponentInput;
        ValueItem m_valueitemCroppingBorderAdd;
        ValueItem m_valueitemCroppingBorderNone;
        ValueItem m_valueitemCroppingBorderRemove;
        ValueItem m_valueitemCroppingDocumentAutoDetect;
        ValueItem m_valueitemCroppingDocumentAutoDetectPhotos;
        ValueItem m_valueitemCroppingDocumentAutoDetectStraighten;
        ValueItem m_valueitemCroppingDocumentContinuous;
        ValueItem m_valueitemCroppingDocumentManuallySelect;
        ValueItem m_valueitemCroppingDocumentPhotograph;
        ValueItem m_valueitemCroppingImageEntireDocument;
        ValueItem m_valueitemCroppingImagePartialDocument;
        ValueItem m_valueitemDebugCustom;
        ValueItem m_valueitemDebugOff;
        ValueItem m_valueitemDebugOn;
        ValueItem m_valueitemForceCompression;
        ValueItem m_valueitemGetRasters;
        ValueItem m_valueitemIATemplateLastKnown;
        ValueItem m_valueitemImagesMultiple;
        ValueItem m_valueitemImagesMultipleAutoColor;
        ValueItem m_valueitemImagesMultipleTogglePatch;
        ValueItem m_valueitemImagesOne;
        ValueItem m_valueitemImagesOneAutoColor;
        ValueItem m_valueitemImagesOneTogglePatch;
        ValueItem m_valueitemPrinterFontOrientation0;
        ValueItem m_valueitemPrinterFontOrientation180;
        ValueItem m_valueitemPrinterFontOrientation270;
        ValueItem m_valueitemPrinterFontOrientation90;
        ValueItem m_valueitemPrinterFontStyleBold;
        ValueItem m_valueitemPrinterFontStyleNormal;
        ValueItem m_valueitemScannerInfo;
        ValueItem m_valueitemScannerTest;

        ///////////////////////////////////////////////////////////////////////////////
        /// flags
        ///////////////////////////////////////////////////////////////////////////////
        bool m_blACDFront;
        bool m_blACDRear;
        bool m_blAddingWriteSequence;
        bool m_blAutoColorDetectOnlySupported;
        bool m_blCriticalError;
        bool m_blCroppingAllowsSelection;
        bool m_blEcdo;
        bool m_blEcdoCustomHasPreviewed;
        bool m_blEcdoCustomLearnSuccess;
        bool m_blEcdoCustomNewMultiple;
        /// <summary>
        /// When set, pressing Done on the Ecdo stage asks for confirmation before leaving the
        /// panel.
        /// </summary>
        bool m_blEcdoCustomNotSave;
        bool m_blEcdoCustomPreviewImageRestore;
        bool m_blEcdoCustomRelearning;
        bool m_blEcdoCustomReset;
        bool m_blEcdoTreatAsColor;
        bool m_blEndRotate;
        bool m_blExitAfterFWDownload;
        bool m_blForceDebugCustom;
        bool m_blForceUpdate;
        bool m_blGotPreviewImage;
        bool m_blHaveActivityLog;
        bool m_blHaveDebugLogs;
        bool m_blHaveDetectPatch;
        bool m_blHaveFrontSidePatch;
        bool m_blMeterLampRearUndefined;
        bool m_blMeterTransportUndefined;
        bool m_blNotAskAgain;
        /// <summary>
        /// Set by the Preview button just before the preview is requested.
        /// </summary>
        bool m_blPreviewClicked;
        bool m_blProfilePromptSave;
        bool m_blReorderingProfiles;
        bool m_blSetBlankPageCompSizeBwValue;
        bool m_blSetBlankPageCompSizeGrayValue;
        bool m_blSetBlankPageCompSizeRgbValue;
        bool m_blSkipFrameValueChanged;
        bool m_blSkipUpdateEcdoCustomMultipleColor;
        bool m_blSkipUpdateEcdoCustomSingleColor;
        bool m_blSkipUpdateEcdoCustomSingleOutlineBackground;
        bool m_blSkipUpdateEcdoCustomSingleOutlineOrigin;
        /// <summary>
        /// ShowPanel and SetStage set this just before beginning or ending an Ecdo session, so the
        /// image refresh that follows is not treated as a user change.
        /// </summary>
        bool m_blSkipUpdateImages;
        bool m_blSupportComponent;
        bool m_blSupportIA;
        bool m_blSupportPrinter;
        bool m_blUpdateBatch;
        bool m_blUpdateBlankPageValue;
        bool m_blUpdateCompression;
        bool m_blUpdateCropping;
        bool m_blUpdateDisplayFactors;
        bool m_blUpdateEcdo;
        bool m_blUpdateFormat;
        bool m_blUpdateIALevelToFollow;
        bool m_blUpdateIATemplate;
        bool m_blUpdateImageAdjustments;
        bool m_blUpdateImageEnhancements;
        bool m_blUpdateImageGeneral;
        bool m_blUpdateImages;
        bool m_blUpdateLogs;
        bool m_blUpdatePrinterFont;
        bool m_blUpdatePrinterString;
        bool m_blUpdateTransport;
        bool m_blUpdateWriteSequence;
        /// <summary>
        /// While set, MainForm_SettingChanged ignores every change, the same as when the base form
        /// reports UpdatingFromDriver.
        /// </summary>
        bool m_blUpdatingFromDriver;

        ///////////////////////////////////////////////////////////////////////////////
        /// numbers and layout
        ///////////////////////////////////////////////////////////////////////////////
        double m_dResolution;
        double m_dZoomLevel;
        int m_iBlankImageContent;
        int m_iCurrentProfileIndex;
        int m_iEcdoCustomPreviewPressed;
        int m_iEcdoCustomSingleOutlineItem;
        int m_iFirmwareLastSelectedIndex;
        int m_iSelectedImageIndexBack;
        int m_iSelectedImageIndexFront;
        int m_iSeparatorWidthDelta;
        int m_iTabImageHeightDelta;
        long m_lDisableAdfTimeout;
        long m_lDisableBatchCount;
        long m_lDisableLowPowerModeTimeout;
        long m_lDisableMultifeedLength;
        /// <summary>
        /// The last panel other than Main that ShowPanel displayed; the Settings button reopens it.
        /// Until a non-Main panel has been shown it keeps its default value.
        /// </summary>
        Panel m_panelLastSettings;
        /// <summary>
        /// Each delta is window size minus control size at design time. For example, a 700x500
        /// window with a 680x420 panel stores 20x80, and at 1000x700 OnLayout sizes the panel to
        /// 980x620.
        /// </summary>
        Size m_sizePanelDelta;
        Size m_sizePreviewDelta;
        Size m_sizeProfilesDelta;
        Size m_sizeTabAdvancedDelta;
        Size m_sizeTabDeviceDelta;
        Size m_sizeTabDiagnosticsDelta;
        Size m_sizeTabInputDelta;
        Size m_sizeTabLogDelta;

        ///////////////////////////////////////////////////////////////////////////////
        /// strings
        ///////////////////////////////////////////////////////////////////////////////
        string m_strAdvancedImageConfig;
        string m_strAdvancedImageNoteCreate;
        string m_strAdvancedImageNoteCreateOrder;
        string m_strAdvancedImageNoteCreateOrderBothMatch;
        string m_strAdvancedImageNoteCreateToggle;
        string m_strAutoColorContent;
        string m_strBatchCountSheets;
        string m_strClearDebugLogPrompt;
        string m_strClearFlashMessage;
        string m_strClearScannerLogPrompt;
        string m_strCroppingModePrevious;
        string m_strCurrentSelectedCamera;
        string m_strDebugFilter;
        string m_strDebugLevel;
        string m_strDeleteDirectoryFail;
        string m_strDeleteDirectoryPrompt;
        string m_strDeleteTitle;
        string m_strEOLMode;
        string m_strEcdoCustomChangeConfirmMultiple;
        string m_strEcdoCustomChangeConfirmSingle;
        string m_strEcdoCustomDeleteConfirm;
        string m_strEcdoCustomExportFailed;
        string m_strEcdoCustomExportFileCreateFailed;
        string m_strEcdoCustomFilename;
        string m_strEcdoCustomImportConfirm;
        string m_strEcdoCustomImportFailed;
        string m_strEcdoCustomImportFileInvalid;
        string m_strEcdoCustomLearnConfirm;
        string m_strEcdoCustomLearnConfirmInUseByMultiple;
        /// <summary>
        /// Used as a format string in the Done handler with one argument, the EcdoText of the add
        /// form matching the selected Ecdo tab.
        /// </summary>
        string m_strEcdoCustomLeaveConfirm;
        string m_strEcdoCustomMessageError;
        /// <summary>
        /// Title for the Ecdo confirmation prompts shown from the Done handler.
        /// </summary>
        string m_strEcdoCustomMessageTitle;
        string m_strEcdoCustomPreviewImage;
        string m_strEcdoCustomResetConfirm;
        string m_strFrontSide;
        string m_strFrontSideFaceDown;
        string m_strFrontSideFaceUp;
        string m_strGetRastersMessageFail;
        string m_strIASequenceFixed;
        string m_strIASequenceLevel1;
        string m_strIASequenceLevel2;
        string m_strIASequenceLevel3;
        string m_strIATemplateFixed;
        string m_strIATemplateLevel1;
        string m_strIATemplateLevel2;
        string m_strIATemplateLevel3;
        string m_strImageBack;
        string m_strImageBoth;
        string m_strImageFront;
        string m_strImagesDirectory;
        string m_strMessageSave;
        string m_strMessageSaveNew;
        string m_strMessageSelectionChangedSave;
        string m_strMessageSelectionChangedSaveNew;
        string m_strModelName;
        string m_strModifiedText;
        string m_strMyText;
        string m_strPreviewUpdateValue;
        string m_strProfileDeleteConfirm;
        string m_strProfileWeAreSaving;
        string m_strProfilesDirectory;
        string m_strScannerTestMessageFail;
        string m_strScannerTestMessageSuccess;
        string m_strSerialNumberMessageFail;
        string m_strShipScannerMessage;
        string m_strShipScannerMessageFail;
        string m_strShipScannerMessageSuccess;
        string m_strSidesDifferent;
        
        /// <summary>
        /// Order matters here: designer controls must exist before their sizes are read, the
        /// margins must be taken before any resize, and the panels are set up before the child
        /// forms and the first ShowPanel call. Because m_stageCurrent already starts as Normal, the
        /// closing SetStage call ends no session.
        /// </summary>
        public MainForm() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        
            // The flags are combined with a bitwise OR, so the form asks for all three connection
            // kinds at once.
            RequiredDriverConnections = DriverConnection.TaskOut | DriverConnection.TaskIn | DriverConnection.DataIn;

            // The delta fields record how much smaller each control is than the window at design
            // size; OnLayout subtracts them from the live size so every control grows and shrinks
            // with the window. They must be taken here, before any resize, or the stored margins
            // would be wrong.
            this.MinimumSize = this.Size;
            // MinimumSize equals the design size, so the window can never be smaller than that,
            // and no control sized from these deltas drops below its design size.
            m_sizePanelDelta = Size.Subtract(this.Size, m_panelAdvanced.Size);
            m_sizeProfilesDelta = Size.Subtract(this.Size, m_treeviewProfiles.Size);
            m_sizeTabAdvancedDelta = Size.Subtract(this.Size, m_tabcontrolAdvanced.Size);
            m_sizeTabDeviceDelta = Size.Subtract(this.Size, m_tabcontrolDevice.Size);
            m_sizeTabDiagnosticsDelta = Size.Subtract(this.Size, m_tabcontrolDiagnostics.Size);
            m_sizeTabLogDelta = Size.Subtract(this.Size, m_textboxLogs.Size);
            m_sizeTabInputDelta = Size.Subtract(this.Size, m_textboxInput.Size);
            m_sizePreviewDelta = Size.Subtract(this.Size, m_driverpreviewcontrol.Size);
            // Only one dimension is kept for these two: the image tab control follows the window
            // height and the separator follows the window width.
            m_iTabImageHeightDelta = this.Height - m_tabcontrolImage.Height;
            m_iSeparatorWidthDelta = this.Width - m_labelSeparatorMain.Width;

            // Each call prepares one panel. They run after the margins are taken and before the
            // child forms exist, so they cannot use those forms.
            this.MainFormPanelAdvanced();
            this.MainFormPanelDevice();
            this.MainFormPanelDiagnostics();
            this.MainFormPanelImage();
            this.MainFormPanelMain();
            this.MainFormPanelEcdo();
            
            // The profile dialogs, calibration form and Ecdo add and rename dialogs are each built
            // once and registered with the base form's ChildForms collection.
            m_profileformmodify = new ProfileFormModify();
            this.ChildForms.Add(m_profileformmodify);
            m_profileformrename = new ProfileFormRename();
            this.ChildForms.Add(m_profileformrename);
            m_profileformsave = new ProfileFormSave();
            this.ChildForms.Add(m_profileformsave);
            m_calibrationform = new CalibrationForm();
            this.ChildForms.Add(m_calibrationform);
            m_ecdoformmultipleadd = new EcdoFormMultipleAdd();
            this.ChildForms.Add(m_ecdoformmultipleadd);
            m_ecdoformmultiplerename = new EcdoFormMultipleRename();
            this.ChildForms.Add(m_ecdoformmultiplerename);
            m_ecdoformsingleadd = new EcdoFormSingleAdd();
            this.ChildForms.Add(m_ecdoformsingleadd);
            m_ecdoformsinglerename = new EcdoFormSingleRename();
            this.ChildForms.Add(m_ecdoformsinglerename);

            // Two scanning forms exist, one shown in the taskbar and one not. The not-in-taskbar
            // form is used by default.
            m_scanningformNotInTaskbar = new ScanningForm(false);
            this.ChildForms.Add(m_scanningformNotInTaskbar);
            m_scanningformInTaskbar = new ScanningForm(true);
            this.ChildForms.Add(m_scanningformInTaskbar);
            // Code that shows scan progress goes through m_scanningform, so switching it between
            // the two instances changes which window is used.
            m_scanningform = m_scanningformNotInTaskbar;

            // The About and message box forms are registered in the same way as the other dialogs.
            m_aboutform = new AboutForm();
            this.ChildForms.Add(m_aboutform);
            m_messageboxform = new MessageBoxForm();
            this.ChildForms.Add(m_messageboxform);
            
            // Showing Main hides every other panel and leaves m_panelLastSettings untouched;
            // SetStage(Normal) then records Normal again without ending any session.
            this.ShowPanel(Panel.Main);
            this.SetStage(Stage.Normal);
            
            // Created only after the panel setup calls above, so those calls still see this field
            // as null.
            m_arraylistProfiles = new ArrayList();

            // Adds "modelname" to the settings this form registers with the base form.
            this.RegisteredSettings.Add("modelname");

            if (DriverFormBase.BitmapScannerSmall != null)
            {
                // The form icon comes from the shared small scanner bitmap when that is set, and
                // otherwise from this assembly's resources.
                this.Icon = System.Drawing.Icon.FromHandle(DriverFormBase.BitmapScannerSmall.GetHicon());
            }
            else
            {
                this.Icon = System.Drawing.Icon.FromHandle(global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.ScannerSmall.GetHicon());
            }
        }
        
        /// <summary>
        /// Sets the button row, makes exactly one panel visible, remembers the panel for the
        /// Settings button and may begin a diagnostic or Ecdo session. It never changes
        /// m_stageCurrent itself; the Back and Settings handlers call SetStage after it.
        /// </summary>
        void ShowPanel(Panel a_panel)
        {
            // Main, Diagnostics and Ecdo show only Done. Every other panel shows the navigation
            // and action buttons instead. Back and the panel-switch buttons are then narrowed
            // again below.
            bool blButtonsVisible = (a_panel != Panel.Diagnostics && a_panel != Panel.Main && a_panel != Panel.Ecdo);

            m_driverbuttonBack.Visible = blButtonsVisible;
            m_driverbuttonSettings.Visible = blButtonsVisible;
            m_driverbuttonImage.Visible = blButtonsVisible;
            m_driverbuttonDevice.Visible = blButtonsVisible;
            m_driverbuttonPreview.Visible = blButtonsVisible;
            m_driverbuttonCancel.Visible = blButtonsVisible;
            // Done is always the inverse of the navigation buttons: it shows only on Main,
            // Diagnostics and Ecdo.
            m_driverbuttonDone.Visible = !blButtonsVisible;
            // Scan and OK are alternatives. Only the one that fits the UI mode is touched, so the
            // other keeps whatever visibility it already had.
            if (this.UIMode == "scan" || this.UIMode == "scanadvanced")
            {
                m_driverbuttonScan.Visible = blButtonsVisible;
            }
            else
            {
                m_driverbuttonOk.Visible = blButtonsVisible;
            }

            // Each panel's visibility is a direct comparison with a_panel, so exactly one of the
            // six panels ends up visible.
            m_panelAdvanced.Visible = a_panel == Panel.Advanced;
            m_panelDevice.Visible = a_panel == Panel.Device;
            m_panelDiagnostics.Visible = a_panel == Panel.Diagnostics;
            m_panelImage.Visible = a_panel == Panel.Image;
            m_panelMain.Visible = a_panel == Panel.Main;
            m_panelEcdo.Visible = a_panel == Panel.Ecdo;
            // These lines override the first pass. For Image: Back and Device show, Settings and
            // Image hide. For Device: Back and Image show. For Main: Back hides and Settings
            // shows, even though blButtonsVisible is false.
            m_driverbuttonBack.Visible = a_panel == Panel.Main ? false : blButtonsVisible;
            m_driverbuttonSettings.Visible = a_panel == Panel.Main;            
            m_driverbuttonImage.Visible = a_panel == Panel.Device;            
            m_driverbuttonDevice.Visible = a_panel == Panel.Image;

            // After the panel switch, Help and About are raised to the top of their container's
            // z-order.
            m_driverimagebuttonHelp.BringToFront();
            m_driverimagebuttonAbout.BringToFront();

            //Save the Panel for future use.
            if (a_panel != Panel.Main)
            {
                // Main is never stored, so Settings always returns to a settings panel.
                // Diagnostics and Ecdo are stored too, so Settings can reopen them.
                m_panelLastSettings = a_panel;
            }

            // Diagnostics only starts a driver session when the component tab is the one selected
            // and no diagnostic stage is running yet.
            if (a_panel == Panel.Diagnostics &&
                m_tabcontrolDiagnostics.SelectedTab == m_drivertabpageDiagnosticsComponent &&
                m_stageCurrent != Stage.Diagnostic)
            {
                // ShowPanel does not set the stage to Diagnostic, so the stage check above only
                // blocks a second begin once the stage has been set to Diagnostic.
                m_lTaskDiagnostic = DiagnosticBegin();
            }

            // Entering the colour-dropout panel starts an Ecdo session once. The stage check stops
            // a second begin when the panel is shown again while the session is still open.
            if (a_panel == Panel.Ecdo && m_stageCurrent != Stage.Ecdo)
            {
                // The skip flag is raised before the begin request so that the images sent back
                // for the session are not taken as user edits.
                m_blSkipUpdateImages = true;
                m_lTaskUpdateImages = EcdoCustomBegin();
            }
        }

        #region Event Handlers

        /// <summary>
        /// Routes a setting change either to the Ecdo outline controls or to the general
        /// SettingChanged handler. Nothing is routed while disconnected or while the UI is being
        /// filled from the driver.
        /// </summary>
        void MainForm_SettingChanged(object a_objectSender, SettingChangedEventArgs a_settingchangedeventargs)
        {
            // if not yet connected to the driver or currently in the process of updating the UI, then do nothing.
            if (!DriverFormBase.ConnectedToDriver || m_blUpdatingFromDriver || this.UpdatingFromDriver)
            {
                return;
            }

            // if settings were sent from the driver, then update the ECDO variability test UI controls
            if (m_stageCurrent == Stage.Ecdo)
            {
                switch (a_settingchangedeventargs.SettingName)
                {
                    // On the Ecdo stage the four frame settings update the single-entry outline
                    // instead of reaching SettingChanged, so the normal frame controls do not see
                    // them.
                    case "imageoffsetx":
                    case "imageoffsety":
                    case "imagewidth":
                    case "imageheight":
                        this.UpdateEcdoCustomSingleOutlineFromPreviewFrame(a_settingchangedeventargs);
                        break;
                    case "window":
                        // This relies on the window value being a valid index into the outline
                        // nodes. An index outside that range throws.
                        m_treeviewEcdoCustomSingleOutline.SelectedNode = m_treeviewEcdoCustomSingleOutline.Nodes[System.Convert.ToInt32(a_settingchangedeventargs.NewValue)];
                        break;
                    // The skew angle is dropped on the Ecdo stage and reaches no handler.
                    case "imageskewangle":
                        break;
                    default:
                        // Every other setting still goes to the general handler on the Ecdo stage.
                        this.SettingChanged(a_objectSender, a_settingchangedeventargs);
                        break;
                }
            }
            else
            {
                // Outside the Ecdo stage every change goes to the general handler, including the
                // frame and window settings.
                this.SettingChanged(a_objectSender, a_settingchangedeventargs);
            }
        }

        /// <summary>
        /// Returns to Main. SetStage then ends any diagnostic or Ecdo session that was open.
        /// </summary>
        private void m_driverbuttonBack_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            ShowPanel(Panel.Main);
            SetStage(Stage.Normal);
        }

        /// <summary>
        /// ShowPanel runs before SetStage, so if the stored panel is Ecdo or Diagnostics, its begin
        /// check sees the stage from before this click.
        /// </summary>
        private void m_driverbuttonSettings_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            ShowPanel(m_panelLastSettings);
            SetStage(Stage.Normal);
        }
        /// <summary>
        /// Switches to the Image panel and leaves the stage as it is.
        /// </summary>
        private void m_driverbuttonImage_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            ShowPanel(Panel.Image);
        }
        /// <summary>
        /// Switches to the Device panel and leaves the stage as it is.
        /// </summary>
        private void m_driverbuttonDevice_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            ShowPanel(Panel.Device);
        }
        private void m_driverbuttonPreview_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            // The flag is raised before the request is sent, and the returned task id is kept in
            // m_lTaskShowPreview.
            m_blPreviewClicked = true;
            m_lTaskShowPreview = this.RequestPreview(true, "(none)");
        }
        private void m_driverbuttonScan_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            // A zero result from saving the profile means the save was refused or cancelled, so
            // the scan is not requested.
            if (SaveSettingsAsProfile(true, false) == 0)
            {
                return;
            }
            // The id is stored so the scan task can be matched later.
            m_lTaskScan = this.RequestScan();
        }

        /// <summary>
        /// The stage is reset before the cancel request, so any open diagnostic or Ecdo session is
        /// ended first.
        /// </summary>
        private void m_driverbuttonCancel_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            SetStage(Stage.Normal);
            RequestCancel();
        }
        /// <summary>
        /// Done returns to the panel that led to the current stage: Image after a preview or an
        /// Ecdo session, Device otherwise. It resets the stage to Normal in every case except a No
        /// answer to the unsaved-dropout prompt.
        /// </summary>
        private void m_driverbuttonDone_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            switch (m_stageCurrent)
            {
                case Stage.Preview:
                    ShowPanel(Panel.Image);
                    break;
                case Stage.Ecdo:
                    // Leaving with unsaved dropout data asks first. The default button is No, and
                    // answering No keeps the user on the Ecdo panel with the stage unchanged.
                    if (m_blEcdoCustomNotSave)
                    {
                        DialogResult dialogresult;
                        // The prompt names the entry from the add dialog that matches the selected
                        // tab: the multiple-entry dialog for the multiple tab and the single-entry
                        // dialog otherwise.
                        if(m_tabcontrolEcdo.SelectedTab == m_drivertabpageEcdoCustomMultiple)
                        {
                            dialogresult = Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(string.Format(m_strEcdoCustomLeaveConfirm, m_ecdoformmultipleadd.EcdoText), m_strEcdoCustomMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        }
                        else
                        {
                            dialogresult = Velneto.LorsaTix.UI.DriverForms.MessageBox.Show(string.Format(m_strEcdoCustomLeaveConfirm, m_ecdoformsingleadd.EcdoText), m_strEcdoCustomMessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                        }
                        // Button2 of a YesNo box is No, so pressing Enter also keeps the user on
                        // the Ecdo panel.
                        if (dialogresult == DialogResult.No)
                        {
                            return;
                        }
                    }
                    ShowPanel(Panel.Image);
                    break;
                // Every other stage, Normal and Diagnostic included, returns to the Device panel.
                default:
                    ShowPanel(Panel.Device);
                    break;
            }
            // Ending the Ecdo or diagnostic session happens here, after the panel switch, through
            // SetStage.
            SetStage(Stage.Normal);
        }
        
        /// <summary>
        /// Turns a window close into Done or Cancel while the driver is connected. Done may itself
        /// return early on a No answer, and the window then stays open and on its panel.
        /// </summary>
        protected override void OnClosing(CancelEventArgs a_canceleventargs)
        {
            // Once the driver connection is gone, the base close is allowed to run unchanged.
            if (!DriverFormBase.ConnectedToDriver)
            {
                Velneto.LorsaTix.OS.Logging.Log.WriteDebugMessage("no longer connected, which is OK");
                return;
            }
            
            // While connected the window never closes itself. Close acts as Done when Done is
            // showing and as Cancel otherwise, and it does nothing while the form is disabled.
            a_canceleventargs.Cancel = true;
            // Cancel is already set at this point, so a disabled form stays open and nothing else
            // happens.
            if (IsFormDisabled())
            {
                return;
            }

            if (this.m_driverbuttonDone.Visible)
            {
                // Passes a placeholder sender and empty arguments; the Done handler reads neither.
                m_driverbuttonDone_Click(new object(), new System.EventArgs());
                return;
            }
            this.m_driverbuttonCancel_Click(new object(), new System.EventArgs());
        }

        /// <summary>
        /// Re-sizes the panels and controls from the margins stored in the constructor. The base
        /// layout runs first, and then every size is taken from the current outer window size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs a_layouteventargs)
        {
            base.OnLayout(a_layouteventargs);

            // Only the client panel uses ClientSize; the others subtract their margin from the
            // outer Size, so the window border is part of each stored delta.
            m_panelClient.Size = this.ClientSize;

            // All six panels share one size, computed once from the advanced panel's margin.
            Size sizeTemp = Size.Subtract(this.Size, m_sizePanelDelta);
            m_panelAdvanced.Size = sizeTemp;
            m_panelDevice.Size = sizeTemp;
            m_panelDiagnostics.Size = sizeTemp;
            m_panelImage.Size = sizeTemp;
            m_panelMain.Size = sizeTemp;
            m_panelEcdo.Size = sizeTemp;

            // The tab controls, log and input text boxes and profile tree each keep their own
            // margin, so each one grows by exactly as much as the window.
            m_tabcontrolAdvanced.Size = Size.Subtract(this.Size, m_sizeTabAdvancedDelta);
            m_tabcontrolDevice.Size = Size.Subtract(this.Size, m_sizeTabDeviceDelta);
            m_tabcontrolDiagnostics.Size = Size.Subtract(this.Size, m_sizeTabDiagnosticsDelta);

            m_textboxLogs.Size = Size.Subtract(this.Size, m_sizeTabLogDelta);
            m_textboxInput.Size = Size.Subtract(this.Size, m_sizeTabInputDelta);
            m_treeviewProfiles.Size = Size.Subtract(this.Size, m_sizeProfilesDelta);

            // The image tab control follows only the window height; its width stays at design
            // size.
            m_tabcontrolImage.Height = this.Height - m_iTabImageHeightDelta;
            
            m_driverpreviewcontrol.Size = Size.Subtract(this.Size, m_sizePreviewDelta);
            // The dropout preview reuses the main preview's delta, which assumes both previews
            // share the same design margins.
            m_driverpreviewcontrolEcdo.Size = Size.Subtract(this.Size, m_sizePreviewDelta);
            
            // The separator follows only the window width, matching the delta taken in the
            // constructor.
            m_labelSeparatorMain.Width = this.Width - m_iSeparatorWidthDelta;
        }
        
        /// <summary>
        /// Like Scan, OK stops when the profile save returns zero. Otherwise the stage is reset
        /// before the OK request, which ends any open session first.
        /// </summary>
        private void m_driverbuttonOk_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            if (SaveSettingsAsProfile(false, false) == 0)
            {
                return;
            }
            SetStage(Stage.Normal);
            this.RequestOK();
        }

        /// <summary>
        /// A cancel raised by the scanning form is passed on to the driver as a scan cancel.
        /// </summary>
        private void m_scanningform_CancelEvent()
        {
            this.RequestScanCancel();
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Ends the session for the stage being left, refreshes the preview toolbar when entering
        /// Preview and then records the new stage. Calling it with the current stage ends nothing.
        /// </summary>
        private void SetStage(Stage a_stage)
        {
            // any time you make a change, ALWAYS change things that may have
            // been updated from the driver before clearing or else they may
            // be sent back to the driver when you don't want them to be

            if (m_stageCurrent == Stage.Diagnostic && a_stage != Stage.Diagnostic)
            {
                // The diagnostic session is ended only when leaving Diagnostic; moving from
                // Diagnostic to Diagnostic keeps it open.
                this.DiagnosticEnd();
            }

            // Leaving the Ecdo stage ends the colour-dropout session. Image updates are skipped so
            // that the images refreshed by ending the session are not pushed back as user changes.
            if (m_stageCurrent == Stage.Ecdo && a_stage != Stage.Ecdo)
            {
                m_blSkipUpdateImages = true;
                m_lTaskUpdateImages = this.EcdoCustomEnd();
            }

            switch (a_stage)
            {
                // The zoom and rotate buttons take their state from the preview control at this
                // moment; no other stage touches them here.
                case Stage.Preview:
                    m_drivertoolstripbuttonPreviewZoomIn.Enabled = m_driverpreviewcontrol.CanZoomIn;
                    m_drivertoolstripbuttonPreviewZoomOut.Enabled = m_driverpreviewcontrol.CanZoomOut;
                    m_drivertoolstripbuttonPreviewWindowRotate.Enabled = m_driverpreviewcontrol.CurrentSelectionCanFlip;
                    break;
            }

            // Recorded last because both exit checks above compare against the old stage.
            m_stageCurrent = a_stage;
        }
        private void m_driverimagebuttonAbout_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            // The About dialog opens modally, owned by this window.
            m_aboutform.ShowDialog(this);
        }

        private void m_driverimagebuttonHelp_Click(object a_objectSender, System.EventArgs a_eventargs)
        {
            string strLanguage = DriverFormBase.Language;
                       
            // Help files sit in a help folder beside the assembly and are named by language. When
            // the language file is missing, en_usa.chm is tried instead.
            string strPath = Assembly.GetExecutingAssembly().Location;
            strPath = Path.GetDirectoryName(strPath);
            // The trailing separator lets the file name be appended directly; an assembly in
            // C:\App gives C:\App\help\ followed by the language and .chm.
            strPath = Path.Combine(strPath, "help") + Path.DirectorySeparatorChar;
            string strHelpFile = strPath + strLanguage + ".chm";

            if (!File.Exists(strHelpFile))
            {
                Log.WriteMessage("Cannot locate help file: " + strHelpFile);
                // Other languages fall back to en_usa.chm; a missing en_usa.chm leaves nothing to show.
                if (strLanguage != "en_usa")
                {
                    strHelpFile = strPath + "en_usa.chm";
                    if (!File.Exists(strHelpFile))
                    {
                        Log.WriteMessage("Cannot locate help file: " + strHelpFile);
                        return;
                    }
                }
                else
                    return;
            }

            string strHtmFile;
            // The Main panel always uses the same topic, without looking at any tab.
            if (m_panelMain.Visible == true)
            {
                strHtmFile = "Setting_Shortcuts.htm";
            }
            else
            {
                // The panels are tested in a fixed order, and the first visible one supplies the
                // tab control.
                TabControl tabcontrol;
                if (m_panelImage.Visible == true)
                {
                    tabcontrol = m_tabcontrolImage;
                }
                else if (m_panelDevice.Visible == true)
                {
                    tabcontrol = m_tabcontrolDevice;
                }
                else if (m_panelDiagnostics.Visible == true)
                {
                    tabcontrol = m_tabcontrolDiagnostics;
                }
                else if (m_panelAdvanced.Visible == true)
                {
                    tabcontrol = m_tabcontrolAdvanced;
                }
                else if (m_panelEcdo.Visible == true)
                {
                    tabcontrol = m_tabcontrolEcdo;
                }
                else
                {
                    Log.WriteMessage("Could not get help, can't determine the active panel.");
                    return;
                }

                // The page topic comes from the selected DriverTabPage's HelpContext. Adjustments
                // is the exception: it picks the bitonal or colour page by which sub-panel is
                // visible.
                DriverTabPage drivertabpage = tabcontrol.SelectedTab as DriverTabPage;
                // A selected tab that is not a DriverTabPage, including no selection at all, has
                // no HelpContext, so help is not shown.
                if (drivertabpage == null)
                {
                    Log.WriteMessage("Could not get help for non DriverTabPage: " + tabcontrol.SelectedTab);
                    return;
                }

                if (tabcontrol.SelectedTab == m_drivertabpageImageAdjustments)
                {
                    if (m_panelImageAdjustmentsBitonal.Visible == true)
                    {
                        strHtmFile = "Settings_Adjustments_Black_and_White.htm";
                    }
                    else
                    {
                        strHtmFile = "Settings_Adjustments_Color.htm";
                    }
                }
                else
                {
                    strHtmFile = drivertabpage.HelpContext;
                }
            }
           
            // Opens the chosen help file at the topic picked above, with this window as the
            // parent.
            Help.ShowHelp(this, strHelpFile, strHtmFile);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A container counts as showing something as soon as one direct child driver control is
        /// visible under its access setting. Nested children are not searched.
        /// </summary>
        bool HasVisibleDriverControls(Control a_controlContainer)
        {
            // An empty container, or one holding only non-driver controls, returns false.
            bool blHasVisibleControl = false;
            foreach (Control control in a_controlContainer.Controls)
            {
                if (control is IDriverControl && DriverControlManager.GetVisible(((IDriverControl)control).Access))
                {
                    blHasVisibleControl = true;
                    break;
                }
            }
            return blHasVisibleControl;
        }

        void UpdateDisplayFactors()
        {
            // Until the resolution list has a selected item, the factors are left as they are.
            ValueItem valueitem =  m_driverdroplistResolution.SelectedItem as ValueItem;
            // SelectedItem is null when nothing is selected, and the as cast also gives null for
            // an item that is not a ValueItem.
            if (valueitem == null)
            {
                Log.WriteMessage("Failed to update display factors because the resolution isn't fully initialized.");
                return;
            }

            // The display factor converts between twelve-hundredths of an inch and the current
            // unit at the selected resolution. It is computed once and shared by every frame,
            // edge-fill, multifeed and printer field.
            double dDisplayFactor = Velneto.LorsaTix.OS.Units.ConvertFactor(Unit.TwelveHundredthsOfAnInch, m_unitCurrent, Convert.ToDouble(valueitem.Text));
            m_drivernumericupdownFrameOffsetX.DisplayFactor = dDisplayFactor;
            m_drivernumericupdownFrameOffsetY.DisplayFactor = dDisplayFactor;
            m_drivernumericupdownFrameWidth.DisplayFactor = dDisplayFactor;
            m_drivernumericupdownFrameHeight.DisplayFactor = dDisplayFactor;
            m_drivernumericupdownEdgeFillLeft.DisplayFactor = dDisplayFactor;
            m_drivernumericupdownEdgeFillRight.DisplayFactor = dDisplayFactor;
            m_drivernumericupdownEdgeFillTop.DisplayFactor = dDisplayFactor;
            m_drivernumericupdownEdgeFillBottom.DisplayFactor = dDisplayFactor;
            m_drivernumericupdownMultifeedLength.DisplayFactor = dDisplayFactor;

            // The multifeed limits are rounded to two decimals for their labels. The printer
            // position limits are shown as they are.
            double dvalue = System.Math.Round(Convert.ToDouble(m_drivernumericupdownMultifeedLength.Minimum), 2);
            m_driverlabelMultifeedLengthMin.Text = dvalue.ToString();
            dvalue = System.Math.Round(Convert.ToDouble(m_drivernumericupdownMultifeedLength.Maximum), 2);
            m_driverlabelMultifeedLengthMax.Text = dvalue.ToString();

            m_drivernumericupdownPrinterPosition.DisplayFactor = dDisplayFactor;
            m_labelPrinterPositionMin.Text = m_drivernumericupdownPrinterPosition.Minimum.ToString();
            m_labelPrinterPositionMax.Text = m_drivernumericupdownPrinterPosition.Maximum.ToString();
        }
        #endregion

        #region Main Panel Initialization Methods

        /// <summary>
        /// Prepares the Device panel: forces its controls to exist, hides the optional group boxes,
        /// creates the printer object, registers localisation keys and builds the printer font and
        /// alarm volume choice lists.
        /// </summary>
        private void MainFormPanelDevice()
        {
            // Reading Handle forces the tab control and its children to be created now, so the
            // hidden group boxes and lists set below exist before the driver first sends settings.
            IntPtr pDummy = this.m_tabcontrolDevice.Handle; // Force controls to be created
            // The printer, multifeed, IA and patch group boxes all start hidden.
            this.m_groupboxHiddenDevicePrinter.Visible = false;
            this.m_groupboxHiddenDeviceMultifeed.Visible = false;
            this.m_groubboxHiddenDeviceIA.Visible = false;
            this.m_groupboxHiddenDevicePatch.Visible = false;

            // The printer object is created here, so it does not exist until the constructor has
            // run this method.
            m_printer = new Printer();

            // Registers the IA template, write-sequence, empty-template and batch-count keys as
            // labels, the same way as the list item keys below.
            RegisteredLabels.Add("iatemplate_fixed");
            RegisteredLabels.Add("iatemplate_level1");
            RegisteredLabels.Add("iatemplate_level2");
            RegisteredLabels.Add("iatemplate_level3");
            RegisteredLabels.Add("enum_printerwritesequence_ialevel1");
            RegisteredLabels.Add("enum_printerwritesequence_ialevel2");
            RegisteredLabels.Add("enum_printerwritesequence_ialevel3");
            RegisteredLabels.Add("enum_printerwritesequence_iafixed");
            RegisteredLabels.Add("printer_templateempty");
            RegisteredLabels.Add("batchcount_sheets");

            // Each choice list carries localisation keys as its Value. Every key is registered as
            // a label so that its display text gets filled in.
            m_arraylistPrinterFontStyles = new ArrayList();
            // Every item in a list shares the same ID, the name of the setting it belongs to, and
            // has its own localisation key as Value.
            m_valueitemPrinterFontStyleNormal = new ValueItem();
            m_valueitemPrinterFontStyleNormal.ID = "printerfontstyle";
            m_valueitemPrinterFontStyleNormal.Value = "enum_printerfontstyle_normal";
            RegisteredLabels.Add(m_valueitemPrinterFontStyleNormal.Value);
            m_arraylistPrinterFontStyles.Add(m_valueitemPrinterFontStyleNormal);
            m_valueitemPrinterFontStyleBold = new ValueItem();
            m_valueitemPrinterFontStyleBold.ID = "printerfontstyle";
            m_valueitemPrinterFontStyleBold.Value = "enum_printerfontstyle_bold";
            RegisteredLabels.Add(m_valueitemPrinterFontStyleBold.Value);
            m_arraylistPrinterFontStyles.Add(m_valueitemPrinterFontStyleBold);

            m_arraylistPrinterFontOrientations = new ArrayList();
            // Orientations are added in the order 0, 90, 180, 270, and the list keeps that order.
            m_valueitemPrinterFontOrientation0 = new ValueItem();
            m_valueitemPrinterFontOrientation0.ID = "printerfontorientation";
            m_valueitemPrinterFontOrientation0.Value = "enum_printerfontorientation_0";
            RegisteredLabels.Add(m_valueitemPrinterFontOrientation0.Value);
            m_arraylistPrinterFontOrientations.Add(m_valueitemPrinterFontOrientation0);
            m_valueitemPrinterFontOrientation90 = new ValueItem();
            m_valueitemPrinterFontOrientation90.ID = "printerfontorientation";
            m_valueitemPrinterFontOrientation90.Value = "enum_printerfontorientation_90";
            RegisteredLabels.Add(m_valueitemPrinterFontOrientation90.Value);
            m_arraylistPrinterFontOrientations.Add(m_valueitemPrinterFontOrientation90);
            m_valueitemPrinterFontOrientation180 = new ValueItem();
            m_valueitemPrinterFontOrientation180.ID = "printerfontorientation";
            m_valueitemPrinterFontOrientation180.Value = "enum_printerfontorientation_180";
            RegisteredLabels.Add(m_valueitemPrinterFontOrientation180.Value);
            m_arraylistPrinterFontOrientations.Add(m_valueitemPrinterFontOrientation180);
            m_valueitemPrinterFontOrientation270 = new ValueItem();
            m_valueitemPrinterFontOrientation270.ID = "printerfontorientation";
            m_valueitemPrinterFontOrientation270.Value = "enum_printerfontorientation_270";
            RegisteredLabels.Add(m_valueitemPrinterFontOrientation270.Value);
            m_arraylistPrinterFontOrientations.Add(m_valueitemPrinterFontOrientation270);

            m_arraylistAlarmVolumes = new ArrayList();
            // Volumes are added low, medium, high, so the combo lists them in that order.
            m_valueitemAlarmVolumeLow = new ValueItem();
            m_valueitemAlarmVolumeLow.ID = "alarmvolume";
            m_valueitemAlarmVolumeLow.Value = "enum_alarmvolume_low";
            RegisteredLabels.Add(m_valueitemAlarmVolumeLow.Value);
            m_arraylistAlarmVolumes.Add(m_valueitemAlarmVolumeLow);
            m_valueitemAlarmVolumeMedium = new ValueItem();
            m_valueitemAlarmVolumeMedium.ID = "alarmvolume";
            m_valueitemAlarmVolumeMedium.Value = "enum_alarmvolume_medium";
            RegisteredLabels.Add(m_valueitemAlarmVolumeMedium.Value);
            m_arraylistAlarmVolumes.Add(m_valueitemAlarmVolumeMedium);
            m_valueitemAlarmVolumeHigh = new ValueItem();
            m_valueitemAlarmVolumeHigh.ID = "alarmvolume";
            m_valueitemAlarmVolumeHigh.Value = "enum_alarmvolume_high";
            RegisteredLabels.Add(m_valueitemAlarmVolumeHigh.Value);
            m_arraylistAlarmVolumes.Add(m_valueitemAlarmVolumeHigh);
            // Only the alarm volume combo is bound here. The font style and orientation lists are
            // built but not assigned to any control in this method.
            m_comboboxAlarmVolume.DataSource = m_arraylistAlarmVolumes;
            m_comboboxAlarmVolume.DisplayMember = "Text";
            m_comboboxAlarmVolume.ValueMember = "Value";

        }

        #endregion
    }
}
