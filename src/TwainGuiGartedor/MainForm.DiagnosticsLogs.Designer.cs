using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    /// <summary>
    /// Main form class, implements event handlers.
    /// </summary>
    public partial class MainForm : Velneto.LorsaTix.UI.DriverForms.DriverFormMain
    {

        private void InitializeComponentPart10()
        {
			
			//
			// m_drivertrackbarRetention
			//
			this.m_drivertrackbarRetention.TickStyle = TickStyle.TopLeft;
			this.m_drivertrackbarRetention.UseGroupAccess = false;
			this.m_drivertrackbarRetention.SettingChanged += new SettingChangedEventHandler(this.MainForm_SettingChanged);
			//
			// m_labelRetentionMax
			//
			this.m_labelRetentionMax.Location = new System.Drawing.Point(168, 72);
			this.m_labelRetentionMax.Name = "m_labelRetentionMax";
			this.m_labelRetentionMax.Size = new System.Drawing.Size(32, 16);
			this.m_labelRetentionMax.TabIndex = 3;
			this.m_labelRetentionMax.Text = "16";
			this.m_labelRetentionMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			//
			// m_drivernumericupdownRetention
			//
			this.m_drivernumericupdownRetention.Access = null;
			this.m_drivernumericupdownRetention.CheckBoxDisabled = null;
			this.m_drivernumericupdownRetention.DisplayFactor = 1;
			this.m_drivernumericupdownRetention.Location = new System.Drawing.Point(204, 94);
			this.m_drivernumericupdownRetention.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
			this.m_drivernumericupdownRetention.Name = "m_drivernumericupdownRetention";
			this.m_drivernumericupdownRetention.SettingName = "imagedump2retention";
			this.m_drivernumericupdownRetention.Size = new System.Drawing.Size(40, 20);
			this.m_drivernumericupdownRetention.SkipDisableValue = false;
			this.m_drivernumericupdownRetention.TabIndex = 5;
			this.m_drivernumericupdownRetention.UseDriverIncrement = true;
			this.m_drivernumericupdownRetention.UseGroupAccess = false;
			this.m_drivernumericupdownRetention.SettingChanged += new SettingChangedEventHandler(this.MainForm_SettingChanged);
			//
			// m_drivercheckboxSaveAppImage
			//
			this.m_drivercheckboxSaveAppImage.Access = null;
			this.m_drivercheckboxSaveAppImage.Checked = true;
			this.m_drivercheckboxSaveAppImage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_drivercheckboxSaveAppImage.LabelName = "imagedump";
			this.m_drivercheckboxSaveAppImage.Location = new System.Drawing.Point(8, 136);
			this.m_drivercheckboxSaveAppImage.Name = "m_drivercheckboxSaveAppImage";
			this.m_drivercheckboxSaveAppImage.SettingName = "imagedump";
			this.m_drivercheckboxSaveAppImage.Size = new System.Drawing.Size(290, 16);
			this.m_drivercheckboxSaveAppImage.TabIndex = 7;
			this.m_drivercheckboxSaveAppImage.Text = "Sent to application";
			this.m_drivercheckboxSaveAppImage.UseVisualStyleBackColor = true;
			this.m_drivercheckboxSaveAppImage.ValueForChecked = "true";
			this.m_drivercheckboxSaveAppImage.ValueForIndeterminate = null;
			this.m_drivercheckboxSaveAppImage.ValueForUnchecked = "false";
			this.m_drivercheckboxSaveAppImage.SettingChanged += new SettingChangedEventHandler(this.MainForm_SettingChanged);
			//
			// m_driverlabelRetentionMin
			//
			this.m_driverlabelRetentionMin.Access = null;
			this.m_driverlabelRetentionMin.LabelName = "imagedump2retention_none";
			this.m_driverlabelRetentionMin.Location = new System.Drawing.Point(42, 74);
			this.m_driverlabelRetentionMin.Name = "m_driverlabelRetentionMin";
			this.m_driverlabelRetentionMin.SettingName = "";
			this.m_driverlabelRetentionMin.Size = new System.Drawing.Size(32, 16);
			this.m_driverlabelRetentionMin.TabIndex = 2;
			this.m_driverlabelRetentionMin.Text = "none";
			this.m_driverlabelRetentionMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			//
			// m_drivercheckboxSaveScannerImage
			//
			this.m_drivercheckboxSaveScannerImage.Access = null;
			this.m_drivercheckboxSaveScannerImage.Checked = true;
			this.m_drivercheckboxSaveScannerImage.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_drivercheckboxSaveScannerImage.LabelName = "imagedump2";
			this.m_drivercheckboxSaveScannerImage.Location = new System.Drawing.Point(8, 20);
			this.m_drivercheckboxSaveScannerImage.Name = "m_drivercheckboxSaveScannerImage";
			this.m_drivercheckboxSaveScannerImage.SettingName = "imagedump2";
			this.m_drivercheckboxSaveScannerImage.Size = new System.Drawing.Size(290, 16);
			this.m_drivercheckboxSaveScannerImage.TabIndex = 0;
			this.m_drivercheckboxSaveScannerImage.Text = "Received from scanner";
			this.m_drivercheckboxSaveScannerImage.UseVisualStyleBackColor = true;
			this.m_drivercheckboxSaveScannerImage.ValueForChecked = "true";
			this.m_drivercheckboxSaveScannerImage.ValueForIndeterminate = null;
			this.m_drivercheckboxSaveScannerImage.ValueForUnchecked = "false";
			this.m_drivercheckboxSaveScannerImage.SettingChanged += new SettingChangedEventHandler(this.MainForm_SettingChanged);
			this.m_drivercheckboxSaveScannerImage.CheckedChanged += new System.EventHandler(this.m_drivercheckboxSaveScannerImage_CheckedChanged);
			//
			// m_driverlabelRetentionImages
			//
			this.m_driverlabelRetentionImages.Access = null;
			this.m_driverlabelRetentionImages.LabelName = "debug_imagesunit";
			this.m_driverlabelRetentionImages.Location = new System.Drawing.Point(250, 97);
			this.m_driverlabelRetentionImages.Name = "m_driverlabelRetentionImages";
			this.m_driverlabelRetentionImages.SettingName = "";
			this.m_driverlabelRetentionImages.Size = new System.Drawing.Size(80, 16);
			this.m_driverlabelRetentionImages.TabIndex = 6;
			this.m_driverlabelRetentionImages.Text = "images";
			//
			// m_driverlabelRetention
			//
			this.m_driverlabelRetention.Access = null;
			this.m_driverlabelRetention.LabelName = "imagedump2retention";
			this.m_driverlabelRetention.Location = new System.Drawing.Point(26, 40);
			this.m_driverlabelRetention.Name = "m_driverlabelRetention";
			this.m_driverlabelRetention.SettingName = "";
			this.m_driverlabelRetention.Size = new System.Drawing.Size(302, 30);
			this.m_driverlabelRetention.TabIndex = 1;
			this.m_driverlabelRetention.Text = "Held In Memory (saved at scan end):";
			this.m_driverlabelRetention.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// m_drivergroupboxDebug
			//
			this.m_drivergroupboxDebug.Access = null;
			this.m_drivergroupboxDebug.Controls.Add(this.m_textboxDebugFilter);
			this.m_drivergroupboxDebug.Controls.Add(this.m_textboxDebugFlag);
			this.m_drivergroupboxDebug.Controls.Add(this.m_comboboxDebug);
			this.m_drivergroupboxDebug.Controls.Add(this.m_driverlabelDebugFilter);
			this.m_drivergroupboxDebug.Controls.Add(this.m_driverlabelDebugFlag);
			this.m_drivergroupboxDebug.LabelName = "logging";
			this.m_drivergroupboxDebug.Location = new System.Drawing.Point(8, 8);
			this.m_drivergroupboxDebug.Name = "m_drivergroupboxDebug";
			this.m_drivergroupboxDebug.SettingName = null;
			this.m_drivergroupboxDebug.Size = new System.Drawing.Size(332, 106);
			this.m_drivergroupboxDebug.TabIndex = 0;
			this.m_drivergroupboxDebug.TabStop = false;
			this.m_drivergroupboxDebug.Text = "Logging";
			//
			// m_textboxDebugFilter
			//
			this.m_textboxDebugFilter.Location = new System.Drawing.Point(70, 78);
			this.m_textboxDebugFilter.Name = "m_textboxDebugFilter";
			this.m_textboxDebugFilter.Size = new System.Drawing.Size(254, 20);
			this.m_textboxDebugFilter.TabIndex = 4;
			this.m_textboxDebugFilter.TextChanged += new System.EventHandler(this.m_textboxDebugFilter_TextChanged);
			//
			// m_textboxDebugFlag
			//
			this.m_textboxDebugFlag.Location = new System.Drawing.Point(70, 50);
			this.m_textboxDebugFlag.MaxLength = 3;
			this.m_textboxDebugFlag.Name = "m_textboxDebugFlag";
			this.m_textboxDebugFlag.Size = new System.Drawing.Size(94, 20);
			this.m_textboxDebugFlag.TabIndex = 2;
			this.m_textboxDebugFlag.TextChanged += new System.EventHandler(this.m_textboxDebugFlag_TextChanged);
			//
			// m_comboboxDebug
			//
			this.m_comboboxDebug.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxDebug.Location = new System.Drawing.Point(8, 20);
			this.m_comboboxDebug.Name = "m_comboboxDebug";
			this.m_comboboxDebug.Size = new System.Drawing.Size(156, 21);
			this.m_comboboxDebug.TabIndex = 0;
			this.m_comboboxDebug.SelectedIndexChanged += new System.EventHandler(this.m_comboboxDebug_SelectedIndexChanged);
			//
			// m_driverlabelDebugFilter
			//
			this.m_driverlabelDebugFilter.Access = null;
			this.m_driverlabelDebugFilter.LabelName = "debug_filter";
			this.m_driverlabelDebugFilter.Location = new System.Drawing.Point(6, 80);
			this.m_driverlabelDebugFilter.Name = "m_driverlabelDebugFilter";
			this.m_driverlabelDebugFilter.SettingName = null;
			this.m_driverlabelDebugFilter.Size = new System.Drawing.Size(60, 16);
			this.m_driverlabelDebugFilter.TabIndex = 3;
			this.m_driverlabelDebugFilter.Text = "Filter:";
			//
			// m_driverlabelDebugFlag
			//
			this.m_driverlabelDebugFlag.Access = null;
			this.m_driverlabelDebugFlag.LabelName = "debug_flag";
			this.m_driverlabelDebugFlag.Location = new System.Drawing.Point(6, 52);
			this.m_driverlabelDebugFlag.Name = "m_driverlabelDebugFlag";
			this.m_driverlabelDebugFlag.SettingName = null;
			this.m_driverlabelDebugFlag.Size = new System.Drawing.Size(60, 16);
			this.m_driverlabelDebugFlag.TabIndex = 1;
			this.m_driverlabelDebugFlag.Text = "Flag:";
			//
			// m_drivertabpageDiagnosticsLog
			//
			this.m_drivertabpageDiagnosticsLog.Access = null;
			this.m_drivertabpageDiagnosticsLog.Controls.Add(this.m_toolstripLogs);
			this.m_drivertabpageDiagnosticsLog.Controls.Add(this.m_driverdroplistLog);
			this.m_drivertabpageDiagnosticsLog.Controls.Add(this.m_textboxLogs);
			this.m_drivertabpageDiagnosticsLog.HelpContext = "Diagnostics_Logs.htm";
			this.m_drivertabpageDiagnosticsLog.LabelName = "tab_diagnosticslogs";
			this.m_drivertabpageDiagnosticsLog.Location = new System.Drawing.Point(4, 22);
			this.m_drivertabpageDiagnosticsLog.Name = "m_drivertabpageDiagnosticsLog";
			this.m_drivertabpageDiagnosticsLog.SettingName = null;
			this.m_drivertabpageDiagnosticsLog.Size = new System.Drawing.Size(632, 438);
			this.m_drivertabpageDiagnosticsLog.TabIndex = 2;
			this.m_drivertabpageDiagnosticsLog.Text = "Logs";
			this.m_drivertabpageDiagnosticsLog.UseVisualStyleBackColor = true;
			//
			// m_toolstripLogs
			//
			this.m_toolstripLogs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_toolstripLogs.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolstripLogs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolstripLogs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonLogsClear,
            this.m_drivertoolstripbuttonLogsSave,
            this.m_drivertoolstripbuttonLogsRefresh});
			this.m_toolstripLogs.Location = new System.Drawing.Point(552, 8);
			this.m_toolstripLogs.Name = "m_toolstripLogs";
			this.m_toolstripLogs.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.m_toolstripLogs.Size = new System.Drawing.Size(72, 25);
			this.m_toolstripLogs.TabIndex = 1;
			this.m_toolstripLogs.TabStop = true;
			this.m_toolstripLogs.Text = "2";
			//
			// m_drivertoolstripbuttonLogsClear
			//
			this.m_drivertoolstripbuttonLogsClear.Access = null;
			this.m_drivertoolstripbuttonLogsClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonLogsClear.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Clear;
			this.m_drivertoolstripbuttonLogsClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonLogsClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonLogsClear.LabelName = null;
			this.m_drivertoolstripbuttonLogsClear.Name = "m_drivertoolstripbuttonLogsClear";
			this.m_drivertoolstripbuttonLogsClear.SettingName = null;
			this.m_drivertoolstripbuttonLogsClear.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonLogsClear.Text = "Clear";
			this.m_drivertoolstripbuttonLogsClear.ToolTipName = "tooltip_logsclear";
			this.m_drivertoolstripbuttonLogsClear.Click += new System.EventHandler(this.m_drivertoolstripbuttonLogsClear_Click);
			//
			// m_drivertoolstripbuttonLogsSave
			//
			this.m_drivertoolstripbuttonLogsSave.Access = null;
			this.m_drivertoolstripbuttonLogsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonLogsSave.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.SaveAs;
			this.m_drivertoolstripbuttonLogsSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonLogsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonLogsSave.LabelName = null;
			this.m_drivertoolstripbuttonLogsSave.Name = "m_drivertoolstripbuttonLogsSave";
			this.m_drivertoolstripbuttonLogsSave.SettingName = null;
			this.m_drivertoolstripbuttonLogsSave.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonLogsSave.Text = "Save As";
			this.m_drivertoolstripbuttonLogsSave.ToolTipName = "tooltip_logssave";
			this.m_drivertoolstripbuttonLogsSave.Click += new System.EventHandler(this.m_drivertoolstripbuttonLogsSave_Click);
			//
			// m_drivertoolstripbuttonLogsRefresh
			//
			this.m_drivertoolstripbuttonLogsRefresh.Access = null;
			this.m_drivertoolstripbuttonLogsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonLogsRefresh.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Refresh;
			this.m_drivertoolstripbuttonLogsRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonLogsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonLogsRefresh.LabelName = null;
			this.m_drivertoolstripbuttonLogsRefresh.Name = "m_drivertoolstripbuttonLogsRefresh";
			this.m_drivertoolstripbuttonLogsRefresh.SettingName = null;
			this.m_drivertoolstripbuttonLogsRefresh.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonLogsRefresh.Text = "Refresh";
			this.m_drivertoolstripbuttonLogsRefresh.ToolTipName = "tooltip_logsrefresh";
			this.m_drivertoolstripbuttonLogsRefresh.Click += new System.EventHandler(this.m_drivertoolstripbuttonLogsRefresh_Click);
			//
			// m_driverdroplistLog
			//
			this.m_driverdroplistLog.Access = null;
			this.m_driverdroplistLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_driverdroplistLog.FormattingEnabled = true;
			this.m_driverdroplistLog.Location = new System.Drawing.Point(8, 8);
			this.m_driverdroplistLog.Name = "m_driverdroplistLog";
			this.m_driverdroplistLog.SettingName = "logtype";
			this.m_driverdroplistLog.Size = new System.Drawing.Size(288, 21);
			this.m_driverdroplistLog.TabIndex = 0;
			this.m_driverdroplistLog.SettingChanged += new SettingChangedEventHandler(this.MainForm_SettingChanged);
			//
			// m_textboxLogs
			//
			this.m_textboxLogs.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_textboxLogs.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_textboxLogs.Location = new System.Drawing.Point(8, 38);
			this.m_textboxLogs.Multiline = true;
			this.m_textboxLogs.Name = "m_textboxLogs";
			this.m_textboxLogs.ReadOnly = true;
			this.m_textboxLogs.ScrollBars = ScrollBars.Both;
			this.m_textboxLogs.Size = new System.Drawing.Size(616, 394);
			this.m_textboxLogs.TabIndex = 1;
			this.m_textboxLogs.WordWrap = false;
			//
			// m_drivertabpageDiagnosticsEol
			//
			this.m_drivertabpageDiagnosticsEol.Access = null;
			this.m_drivertabpageDiagnosticsEol.Controls.Add(this.m_listboxEolLog);
			this.m_drivertabpageDiagnosticsEol.Controls.Add(this.m_groupboxFirmware);
			this.m_drivertabpageDiagnosticsEol.Controls.Add(this.m_drivergroupboxCalibration);
			this.m_drivertabpageDiagnosticsEol.Controls.Add(this.m_driverbuttonResetScanner);
			this.m_drivertabpageDiagnosticsEol.Controls.Add(this.m_textboxEOL);
			this.m_drivertabpageDiagnosticsEol.Controls.Add(this.m_driverbuttonCalibrationMagnification);
			this.m_drivertabpageDiagnosticsEol.Controls.Add(this.m_driverbuttonHomeCamera);
			this.m_drivertabpageDiagnosticsEol.HelpContext = "Diagnostics_Eol.htm";
			this.m_drivertabpageDiagnosticsEol.LabelName = "tab_diagnosticseol";
			this.m_drivertabpageDiagnosticsEol.Location = new System.Drawing.Point(4, 22);
			this.m_drivertabpageDiagnosticsEol.Name = "m_drivertabpageDiagnosticsEol";
			this.m_drivertabpageDiagnosticsEol.SettingName = null;
			this.m_drivertabpageDiagnosticsEol.Size = new System.Drawing.Size(632, 438);
			this.m_drivertabpageDiagnosticsEol.TabIndex = 4;
			this.m_drivertabpageDiagnosticsEol.Text = "EOL";
			this.m_drivertabpageDiagnosticsEol.UseVisualStyleBackColor = true;
			//
			// m_listboxEolLog
			//
			this.m_listboxEolLog.FormattingEnabled = true;
			this.m_listboxEolLog.Items.AddRange(new object[] {
            "Display Scanner Information"});
			this.m_listboxEolLog.Location = new System.Drawing.Point(8, 6);
			this.m_listboxEolLog.Name = "m_listboxEolLog";
			this.m_listboxEolLog.Size = new System.Drawing.Size(294, 82);
			this.m_listboxEolLog.TabIndex = 0;
			this.m_listboxEolLog.SelectedIndexChanged += new System.EventHandler(this.m_listboxEolLog_SelectedIndexChanged);
			this.m_listboxEolLog.LostFocus += new System.EventHandler(this.m_listboxEolLog_LostFocus);
			this.m_listboxEolLog.GotFocus += new System.EventHandler(this.m_listboxEolLog_GotFocus);
			//
			// m_groupboxFirmware
			//
			this.m_groupboxFirmware.Controls.Add(this.m_driverlabelFirmwareFile);
			this.m_groupboxFirmware.Controls.Add(this.m_textboxFirmware);
			this.m_groupboxFirmware.Controls.Add(this.m_driverbuttonEolSerialNumber);
			this.m_groupboxFirmware.Controls.Add(this.m_driverlabelEolSerialNumber);
			this.m_groupboxFirmware.Controls.Add(this.m_drivertextboxEolSerialNumber);
			this.m_groupboxFirmware.Location = new System.Drawing.Point(8, 88);
			this.m_groupboxFirmware.Name = "m_groupboxFirmware";
			this.m_groupboxFirmware.Size = new System.Drawing.Size(294, 62);
			this.m_groupboxFirmware.TabIndex = 1;
			this.m_groupboxFirmware.TabStop = false;
			//
			// m_driverlabelFirmwareFile
			//
			this.m_driverlabelFirmwareFile.Access = null;
			this.m_driverlabelFirmwareFile.LabelName = "about_firmware";
			this.m_driverlabelFirmwareFile.Location = new System.Drawing.Point(4, 13);
			this.m_driverlabelFirmwareFile.Name = "m_driverlabelFirmwareFile";
			this.m_driverlabelFirmwareFile.SettingName = null;
			this.m_driverlabelFirmwareFile.Size = new System.Drawing.Size(92, 18);
			this.m_driverlabelFirmwareFile.TabIndex = 0;
			this.m_driverlabelFirmwareFile.Text = "Firmware:";
			//
			// m_textboxFirmware
			//
			this.m_textboxFirmware.Location = new System.Drawing.Point(98, 12);
			this.m_textboxFirmware.Name = "m_textboxFirmware";
			this.m_textboxFirmware.ReadOnly = true;
			this.m_textboxFirmware.Size = new System.Drawing.Size(188, 20);
			this.m_textboxFirmware.TabIndex = 1;
			//
			// m_driverbuttonEolSerialNumber
			//
			this.m_driverbuttonEolSerialNumber.Access = null;
			this.m_driverbuttonEolSerialNumber.LabelName = "eolset";
			this.m_driverbuttonEolSerialNumber.Location = new System.Drawing.Point(213, 35);
			this.m_driverbuttonEolSerialNumber.Name = "m_driverbuttonEolSerialNumber";
			this.m_driverbuttonEolSerialNumber.SettingName = "";
			this.m_driverbuttonEolSerialNumber.Size = new System.Drawing.Size(75, 23);
			this.m_driverbuttonEolSerialNumber.TabIndex = 4;
			this.m_driverbuttonEolSerialNumber.Text = "Set";
			this.m_driverbuttonEolSerialNumber.ToolTipName = null;
			this.m_driverbuttonEolSerialNumber.UseVisualStyleBackColor = true;
			this.m_driverbuttonEolSerialNumber.Click += new System.EventHandler(this.m_driverbuttonEolSerialNumber_Click);
			//
			// m_driverlabelEolSerialNumber
			//
			this.m_driverlabelEolSerialNumber.Access = null;
			this.m_driverlabelEolSerialNumber.LabelName = "eol_serialnumber";
			this.m_driverlabelEolSerialNumber.Location = new System.Drawing.Point(4, 37);
			this.m_driverlabelEolSerialNumber.Name = "m_driverlabelEolSerialNumber";
			this.m_driverlabelEolSerialNumber.SettingName = "serialnumber";
			this.m_driverlabelEolSerialNumber.Size = new System.Drawing.Size(92, 18);
			this.m_driverlabelEolSerialNumber.TabIndex = 2;
			this.m_driverlabelEolSerialNumber.Text = "Serial #:";
			//
			// m_drivertextboxEolSerialNumber
			//
			this.m_drivertextboxEolSerialNumber.Access = null;
			this.m_drivertextboxEolSerialNumber.Location = new System.Drawing.Point(98, 36);
			this.m_drivertextboxEolSerialNumber.Name = "m_drivertextboxEolSerialNumber";
			this.m_drivertextboxEolSerialNumber.SettingName = "serialnumber";
			this.m_drivertextboxEolSerialNumber.Size = new System.Drawing.Size(100, 20);
			this.m_drivertextboxEolSerialNumber.TabIndex = 3;
			this.m_drivertextboxEolSerialNumber.Text = "01234567890";
			this.m_drivertextboxEolSerialNumber.Enter += new System.EventHandler(this.m_drivertextboxSerialNumber_Enter);
			this.m_drivertextboxEolSerialNumber.TextChanged += new System.EventHandler(this.m_drivertextboxEolSerialNumber_TextChanged);
			//
			// m_drivergroupboxCalibration
			//
			this.m_drivergroupboxCalibration.Access = null;
			this.m_drivergroupboxCalibration.Controls.Add(this.m_driverbuttonCalibrationUdds);
			this.m_drivergroupboxCalibration.Controls.Add(this.m_driverbuttonCalibrationImage);
			this.m_drivergroupboxCalibration.Controls.Add(this.m_driverbuttonCalibrationMechanical);
			this.m_drivergroupboxCalibration.LabelName = "calibration";
			this.m_drivergroupboxCalibration.Location = new System.Drawing.Point(310, 4);
			this.m_drivergroupboxCalibration.Name = "m_drivergroupboxCalibration";
			this.m_drivergroupboxCalibration.SettingName = null;
			this.m_drivergroupboxCalibration.Size = new System.Drawing.Size(146, 106);
			this.m_drivergroupboxCalibration.TabIndex = 2;
			this.m_drivergroupboxCalibration.TabStop = false;
			this.m_drivergroupboxCalibration.Text = "Calibration";
			//
			// m_driverbuttonCalibrationUdds
			//
			this.m_driverbuttonCalibrationUdds.Access = null;
			this.m_driverbuttonCalibrationUdds.LabelName = "button_calibrateudds";
			this.m_driverbuttonCalibrationUdds.Location = new System.Drawing.Point(8, 20);
			this.m_driverbuttonCalibrationUdds.Name = "m_driverbuttonCalibrationUdds";
			this.m_driverbuttonCalibrationUdds.SettingName = "";
			this.m_driverbuttonCalibrationUdds.Size = new System.Drawing.Size(130, 23);
			this.m_driverbuttonCalibrationUdds.TabIndex = 0;
			this.m_driverbuttonCalibrationUdds.Text = "UDDS";
			this.m_driverbuttonCalibrationUdds.ToolTipName = null;
			this.m_driverbuttonCalibrationUdds.UseVisualStyleBackColor = true;
			this.m_driverbuttonCalibrationUdds.Click += new System.EventHandler(this.m_driverbuttonCalibrationUdds_Click);
			//
			// m_driverbuttonCalibrationImage
			//
			this.m_driverbuttonCalibrationImage.Access = null;
			this.m_driverbuttonCalibrationImage.LabelName = "button_calibrateimage";
			this.m_driverbuttonCalibrationImage.Location = new System.Drawing.Point(8, 48);
			this.m_driverbuttonCalibrationImage.Name = "m_driverbuttonCalibrationImage";
			this.m_driverbuttonCalibrationImage.SettingName = "";
			this.m_driverbuttonCalibrationImage.Size = new System.Drawing.Size(130, 23);
			this.m_driverbuttonCalibrationImage.TabIndex = 1;
			this.m_driverbuttonCalibrationImage.Text = "Image";
			this.m_driverbuttonCalibrationImage.ToolTipName = null;
			this.m_driverbuttonCalibrationImage.UseVisualStyleBackColor = true;
			this.m_driverbuttonCalibrationImage.Click += new System.EventHandler(this.m_driverbuttonCalibrationImage_Click);
			//
			// m_driverbuttonCalibrationMechanical
			//
			this.m_driverbuttonCalibrationMechanical.Access = null;
			this.m_driverbuttonCalibrationMechanical.LabelName = "button_calibratemechanical";
			this.m_driverbuttonCalibrationMechanical.Location = new System.Drawing.Point(8, 76);
			this.m_driverbuttonCalibrationMechanical.Name = "m_driverbuttonCalibrationMechanical";
			this.m_driverbuttonCalibrationMechanical.SettingName = "";
			this.m_driverbuttonCalibrationMechanical.Size = new System.Drawing.Size(130, 23);
			this.m_driverbuttonCalibrationMechanical.TabIndex = 2;
			this.m_driverbuttonCalibrationMechanical.Text = "Mechanical";
			this.m_driverbuttonCalibrationMechanical.ToolTipName = null;
			this.m_driverbuttonCalibrationMechanical.UseVisualStyleBackColor = true;
			this.m_driverbuttonCalibrationMechanical.Click += new System.EventHandler(this.m_driverbuttonCalibrationMechanical_Click);
			//
			// m_driverbuttonResetScanner
			//
			this.m_driverbuttonResetScanner.Access = null;
			this.m_driverbuttonResetScanner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.m_driverbuttonResetScanner.LabelName = "eol_resetscanner";
			this.m_driverbuttonResetScanner.Location = new System.Drawing.Point(464, 10);
			this.m_driverbuttonResetScanner.Name = "m_driverbuttonResetScanner";
			this.m_driverbuttonResetScanner.SettingName = "";
			this.m_driverbuttonResetScanner.Size = new System.Drawing.Size(160, 42);
			this.m_driverbuttonResetScanner.TabIndex = 4;
			this.m_driverbuttonResetScanner.Text = "Save Log and Reset Scanner";
			this.m_driverbuttonResetScanner.ToolTipName = null;
			this.m_driverbuttonResetScanner.UseVisualStyleBackColor = true;
			this.m_driverbuttonResetScanner.Click += new System.EventHandler(this.m_driverbuttonResetScanner_Click);
			//
			// m_textboxEOL
			//
			this.m_textboxEOL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textboxEOL.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_textboxEOL.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_textboxEOL.Location = new System.Drawing.Point(8, 156);
			this.m_textboxEOL.Multiline = true;
			this.m_textboxEOL.Name = "m_textboxEOL";
			this.m_textboxEOL.ReadOnly = true;
			this.m_textboxEOL.ScrollBars = ScrollBars.Both;
			this.m_textboxEOL.Size = new System.Drawing.Size(616, 277);
			this.m_textboxEOL.TabIndex = 5;
			this.m_textboxEOL.WordWrap = false;
			//
			// m_driverbuttonCalibrationMagnification
			//
			this.m_driverbuttonCalibrationMagnification.Access = null;
			this.m_driverbuttonCalibrationMagnification.LabelName = "button_calibratemagnification";
			this.m_driverbuttonCalibrationMagnification.Location = new System.Drawing.Point(311, 127);
			this.m_driverbuttonCalibrationMagnification.Name = "m_driverbuttonCalibrationMagnification";
			this.m_driverbuttonCalibrationMagnification.SettingName = "";
			this.m_driverbuttonCalibrationMagnification.Size = new System.Drawing.Size(146, 23);
			this.m_driverbuttonCalibrationMagnification.TabIndex = 3;
			this.m_driverbuttonCalibrationMagnification.Text = "Magnification";
			this.m_driverbuttonCalibrationMagnification.ToolTipName = null;
			this.m_driverbuttonCalibrationMagnification.UseVisualStyleBackColor = true;
			this.m_driverbuttonCalibrationMagnification.Click += new System.EventHandler(this.m_driverbuttonCalibrationMagnification_Click);
			//
			// m_driverbuttonHomeCamera
			//
			this.m_driverbuttonHomeCamera.Access = null;
			this.m_driverbuttonHomeCamera.LabelName = "eol_homecamera";
			this.m_driverbuttonHomeCamera.Location = new System.Drawing.Point(310, 127);
			this.m_driverbuttonHomeCamera.Name = "m_driverbuttonHomeCamera";
			this.m_driverbuttonHomeCamera.SettingName = "";
			this.m_driverbuttonHomeCamera.Size = new System.Drawing.Size(146, 23);
			this.m_driverbuttonHomeCamera.TabIndex = 3;
			this.m_driverbuttonHomeCamera.Text = "Home Camera";
			this.m_driverbuttonHomeCamera.ToolTipName = null;
			this.m_driverbuttonHomeCamera.UseVisualStyleBackColor = true;
			this.m_driverbuttonHomeCamera.Click += new System.EventHandler(this.m_driverbuttonHomeCamera_Click);
			//
			// m_driverbuttonDone
			//
			this.m_driverbuttonDone.Access = null;
			this.m_driverbuttonDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_driverbuttonDone.LabelName = "button_done";
			this.m_driverbuttonDone.Location = new System.Drawing.Point(536, 506);
			this.m_driverbuttonDone.Name = "m_driverbuttonDone";
			this.m_driverbuttonDone.SettingName = null;
			this.m_driverbuttonDone.Size = new System.Drawing.Size(112, 23);
			this.m_driverbuttonDone.TabIndex = 17;
			this.m_driverbuttonDone.Text = "Done";
			this.m_driverbuttonDone.ToolTipName = null;
			this.m_driverbuttonDone.UseVisualStyleBackColor = true;
			this.m_driverbuttonDone.Click += new System.EventHandler(this.m_driverbuttonDone_Click);
			//
			// m_toolstripbuttonImage
			//
			this.m_toolstripbuttonImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolstripbuttonImage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolstripbuttonImage.Name = "m_toolstripbuttonImage";
			this.m_toolstripbuttonImage.Size = new System.Drawing.Size(23, 22);
			this.m_toolstripbuttonImage.Text = "toolStripButton1";
			//
			// m_panelClient
			//
			this.m_panelClient.Controls.Add(this.m_labelSeparatorMain);
			this.m_panelClient.Controls.Add(this.m_driverbuttonBack);
			this.m_panelClient.Controls.Add(this.m_driverbuttonPreview);
			this.m_panelClient.Controls.Add(this.m_driverbuttonScan);
			this.m_panelClient.Controls.Add(this.m_driverbuttonCancel);
			this.m_panelClient.Controls.Add(this.m_driverimagebuttonAbout);
			this.m_panelClient.Controls.Add(this.m_driverimagebuttonHelp);
			this.m_panelClient.Controls.Add(this.m_driverbuttonDevice);
			this.m_panelClient.Controls.Add(this.m_driverbuttonSettings);
			this.m_panelClient.Controls.Add(this.m_driverbuttonImage);
			this.m_panelClient.Controls.Add(this.m_driverbuttonOk);
			this.m_panelClient.Controls.Add(this.m_driverbuttonDone);
			this.m_panelClient.Controls.Add(this.m_panelAdvanced);
			this.m_panelClient.Controls.Add(this.m_panelDevice);
			this.m_panelClient.Controls.Add(this.m_panelMain);
			this.m_panelClient.Controls.Add(this.m_panelDiagnostics);
			this.m_panelClient.Controls.Add(this.m_panelEcdo);
			this.m_panelClient.Controls.Add(this.m_panelImage);
			this.m_panelClient.Location = new System.Drawing.Point(0, 0);
			this.m_panelClient.Name = "m_panelClient";
			this.m_panelClient.Size = new System.Drawing.Size(656, 533);
			this.m_panelClient.TabIndex = 18;
			//
			// m_driverimagebuttonAbout
			//
			this.m_driverimagebuttonAbout.Access = null;
			this.m_driverimagebuttonAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_driverimagebuttonAbout.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.About;
			this.m_driverimagebuttonAbout.ImageDisabled = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.About;
			this.m_driverimagebuttonAbout.ImageDown = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.About;
			this.m_driverimagebuttonAbout.ImageOver = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.About;
			this.m_driverimagebuttonAbout.ImageUp = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.About;
			this.m_driverimagebuttonAbout.Location = new System.Drawing.Point(596, 4);
			this.m_driverimagebuttonAbout.Name = "m_driverimagebuttonAbout";
			this.m_driverimagebuttonAbout.SettingName = null;
			this.m_driverimagebuttonAbout.Size = new System.Drawing.Size(25, 24);
			this.m_driverimagebuttonAbout.TabIndex = 3;
			this.m_driverimagebuttonAbout.ToolTipName = "tooltip_about";
			this.m_driverimagebuttonAbout.UseVisualStyleBackColor = true;
			this.m_driverimagebuttonAbout.Click += new System.EventHandler(this.m_driverimagebuttonAbout_Click);
			//
			// m_driverimagebuttonHelp
			//
			this.m_driverimagebuttonHelp.Access = null;
			this.m_driverimagebuttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_driverimagebuttonHelp.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Help;
			this.m_driverimagebuttonHelp.ImageDisabled = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Help;
			this.m_driverimagebuttonHelp.ImageDown = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Help;
			this.m_driverimagebuttonHelp.ImageOver = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Help;
			this.m_driverimagebuttonHelp.ImageUp = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Help;
			this.m_driverimagebuttonHelp.Location = new System.Drawing.Point(620, 4);
			this.m_driverimagebuttonHelp.Name = "m_driverimagebuttonHelp";
			this.m_driverimagebuttonHelp.SettingName = null;
			this.m_driverimagebuttonHelp.Size = new System.Drawing.Size(25, 24);
			this.m_driverimagebuttonHelp.TabIndex = 4;
			this.m_driverimagebuttonHelp.ToolTipName = "tooltip_help";
			this.m_driverimagebuttonHelp.UseVisualStyleBackColor = true;
			this.m_driverimagebuttonHelp.Click += new System.EventHandler(this.m_driverimagebuttonHelp_Click);
			//
			// m_panelEcdo
			//
			this.m_panelEcdo.Controls.Add(this.m_toolstripEcdo);
			this.m_panelEcdo.Controls.Add(this.m_driverdroplistEcdoFirmware);
			this.m_panelEcdo.Controls.Add(this.m_driverlabelEcdoFirmware);
			this.m_panelEcdo.Controls.Add(this.m_driverpreviewcontrolEcdo);
			this.m_panelEcdo.Controls.Add(this.m_tabcontrolEcdo);
			this.m_panelEcdo.Location = new System.Drawing.Point(8, 0);
			this.m_panelEcdo.Name = "m_panelEcdo";
			this.m_panelEcdo.Size = new System.Drawing.Size(640, 496);
			this.m_panelEcdo.TabIndex = 6;
			//
			// m_toolstripEcdo
			//
			this.m_toolstripEcdo.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolstripEcdo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolstripEcdo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonEcdoZoomIn,
            this.m_drivertoolstripbuttonEcdoZoomOut,
            this.m_toolstripseparatorEcdo1,
            this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality,
            this.m_toolstripseparatorEcdo2,
            this.m_drivertoolstripdropdownbuttonEcdoUnits});
			this.m_toolstripEcdo.Location = new System.Drawing.Point(359, 4);
			this.m_toolstripEcdo.Name = "m_toolstripEcdo";
			this.m_toolstripEcdo.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.m_toolstripEcdo.Size = new System.Drawing.Size(119, 25);
			this.m_toolstripEcdo.TabIndex = 2;
			this.m_toolstripEcdo.TabStop = true;
			this.m_toolstripEcdo.Text = "toolStrip1";
			//
			// m_drivertoolstripbuttonEcdoZoomIn
			//
			this.m_drivertoolstripbuttonEcdoZoomIn.Access = null;
			this.m_drivertoolstripbuttonEcdoZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonEcdoZoomIn.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.ZoomIn;
			this.m_drivertoolstripbuttonEcdoZoomIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonEcdoZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonEcdoZoomIn.LabelName = null;
			this.m_drivertoolstripbuttonEcdoZoomIn.Name = "m_drivertoolstripbuttonEcdoZoomIn";
			this.m_drivertoolstripbuttonEcdoZoomIn.SettingName = null;
			this.m_drivertoolstripbuttonEcdoZoomIn.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonEcdoZoomIn.ToolTipName = "tooltip_zoomin";
			this.m_drivertoolstripbuttonEcdoZoomIn.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoZoomIn_Click);
			//
			// m_drivertoolstripbuttonEcdoZoomOut
			//
			this.m_drivertoolstripbuttonEcdoZoomOut.Access = null;
			this.m_drivertoolstripbuttonEcdoZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonEcdoZoomOut.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.ZoomOut;
			this.m_drivertoolstripbuttonEcdoZoomOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonEcdoZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonEcdoZoomOut.LabelName = null;
			this.m_drivertoolstripbuttonEcdoZoomOut.Name = "m_drivertoolstripbuttonEcdoZoomOut";
			this.m_drivertoolstripbuttonEcdoZoomOut.SettingName = null;
			this.m_drivertoolstripbuttonEcdoZoomOut.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonEcdoZoomOut.ToolTipName = "tooltip_zoomout";
			this.m_drivertoolstripbuttonEcdoZoomOut.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoZoomOut_Click);
			//
			// m_toolstripseparatorEcdo1
			//
			this.m_toolstripseparatorEcdo1.Name = "m_toolstripseparatorEcdo1";
			this.m_toolstripseparatorEcdo1.Size = new System.Drawing.Size(6, 25);
			//
			// m_drivertoolstripdropdownbuttonEcdoPreviewQuality
			//
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.Access = null;
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Preview;
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.Name = "m_drivertoolstripdropdownbuttonEcdoPreviewQuality";
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.SettingName = "previewquality";
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.Size = new System.Drawing.Size(29, 22);
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.ToolTipName = "tooltip_previewquality";
			this.m_drivertoolstripdropdownbuttonEcdoPreviewQuality.SettingChanged += new SettingChangedEventHandler(this.MainForm_SettingChanged);
			//
			// m_toolstripseparatorEcdo2
			//
			this.m_toolstripseparatorEcdo2.Name = "m_toolstripseparatorEcdo2";
			this.m_toolstripseparatorEcdo2.Size = new System.Drawing.Size(6, 25);
			//
			// m_drivertoolstripdropdownbuttonEcdoUnits
			//
			this.m_drivertoolstripdropdownbuttonEcdoUnits.Access = null;
			this.m_drivertoolstripdropdownbuttonEcdoUnits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripdropdownbuttonEcdoUnits.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Ruler;
			this.m_drivertoolstripdropdownbuttonEcdoUnits.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripdropdownbuttonEcdoUnits.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripdropdownbuttonEcdoUnits.Name = "m_drivertoolstripdropdownbuttonEcdoUnits";
			this.m_drivertoolstripdropdownbuttonEcdoUnits.SettingName = "units";
			this.m_drivertoolstripdropdownbuttonEcdoUnits.Size = new System.Drawing.Size(29, 22);
			this.m_drivertoolstripdropdownbuttonEcdoUnits.ToolTipName = "tooltip_units";
			this.m_drivertoolstripdropdownbuttonEcdoUnits.SettingChanged += new SettingChangedEventHandler(this.MainForm_SettingChanged);
			//
			// m_driverdroplistEcdoFirmware
			//
			this.m_driverdroplistEcdoFirmware.Access = null;
			this.m_driverdroplistEcdoFirmware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_driverdroplistEcdoFirmware.FormattingEnabled = true;
			this.m_driverdroplistEcdoFirmware.Location = new System.Drawing.Point(92, 5);
			this.m_driverdroplistEcdoFirmware.Name = "m_driverdroplistEcdoFirmware";
			this.m_driverdroplistEcdoFirmware.SettingName = "firmware";
			this.m_driverdroplistEcdoFirmware.Size = new System.Drawing.Size(226, 21);
			this.m_driverdroplistEcdoFirmware.TabIndex = 1;
			this.m_driverdroplistEcdoFirmware.SelectedIndexChanged += new System.EventHandler(this.m_driverdroplistEcdoFirmware_SelectedIndexChanged);
			//
			// m_driverlabelEcdoFirmware
			//
			this.m_driverlabelEcdoFirmware.Access = null;
			this.m_driverlabelEcdoFirmware.LabelName = "firmware";
			this.m_driverlabelEcdoFirmware.Location = new System.Drawing.Point(0, 8);
			this.m_driverlabelEcdoFirmware.Name = "m_driverlabelEcdoFirmware";
			this.m_driverlabelEcdoFirmware.SettingName = "firmware";
			this.m_driverlabelEcdoFirmware.Size = new System.Drawing.Size(90, 16);
			this.m_driverlabelEcdoFirmware.TabIndex = 0;
			this.m_driverlabelEcdoFirmware.Text = "Device:";
			//
			// m_driverpreviewcontrolEcdo
			//
			this.m_driverpreviewcontrolEcdo.ActiveSelectionBorderColor = System.Drawing.Color.Black;
			this.m_driverpreviewcontrolEcdo.ActiveSelectionGripRotateColor = System.Drawing.Color.LightGreen;
			this.m_driverpreviewcontrolEcdo.ActiveSelectionGripRotateOutlineColor = System.Drawing.Color.LightGreen;
			this.m_driverpreviewcontrolEcdo.ActiveSelectionGripSizeColor = System.Drawing.Color.White;
			this.m_driverpreviewcontrolEcdo.ActiveSelectionGripSizeOutlineColor = System.Drawing.Color.White;
			this.m_driverpreviewcontrolEcdo.AllowUserInput = true;
			this.m_driverpreviewcontrolEcdo.AllowUserRotate = true;
			this.m_driverpreviewcontrolEcdo.CurrentSelection = null;
			this.m_driverpreviewcontrolEcdo.CurrentSelectionFrame = null;
			this.m_driverpreviewcontrolEcdo.Image = null;
			this.m_driverpreviewcontrolEcdo.InactiveSelectionBorderColor = System.Drawing.SystemColors.GrayText;
			this.m_driverpreviewcontrolEcdo.InactiveSelectionGripRotateColor = System.Drawing.SystemColors.GrayText;
			this.m_driverpreviewcontrolEcdo.InactiveSelectionGripRotateOutlineColor = System.Drawing.SystemColors.GrayText;
			this.m_driverpreviewcontrolEcdo.InactiveSelectionGripSizeColor = System.Drawing.SystemColors.GrayText;
			this.m_driverpreviewcontrolEcdo.InactiveSelectionGripSizeOutlineColor = System.Drawing.SystemColors.GrayText;
			this.m_driverpreviewcontrolEcdo.Location = new System.Drawing.Point(352, 36);
			this.m_driverpreviewcontrolEcdo.Name = "m_driverpreviewcontrolEcdo";
			this.m_driverpreviewcontrolEcdo.OutlinePhysicalArea = true;
			this.m_driverpreviewcontrolEcdo.PhysicalHeight = 17700D;
			this.m_driverpreviewcontrolEcdo.PhysicalWidth = 10200D;
			this.m_driverpreviewcontrolEcdo.Resolution = 200;
			this.m_driverpreviewcontrolEcdo.RulerBackColor = System.Drawing.Color.White;
			this.m_driverpreviewcontrolEcdo.RulerBackColorDisabled = System.Drawing.SystemColors.Control;
			this.m_driverpreviewcontrolEcdo.RulerFont = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_driverpreviewcontrolEcdo.RulerTextColor = System.Drawing.Color.Black;
			this.m_driverpreviewcontrolEcdo.RulerTextColorDisabled = System.Drawing.SystemColors.GrayText;
			this.m_driverpreviewcontrolEcdo.SelectionGripSize = 6;
			this.m_driverpreviewcontrolEcdo.SelectionMinHeight = 0;
			this.m_driverpreviewcontrolEcdo.SelectionMinWidth = 0;
			this.m_driverpreviewcontrolEcdo.ShowSelections = true;
			this.m_driverpreviewcontrolEcdo.Size = new System.Drawing.Size(288, 460);
			this.m_driverpreviewcontrolEcdo.TabIndex = 6;
			this.m_driverpreviewcontrolEcdo.Unit = Velneto.LorsaTix.OS.Units.Unit.Inches;
			this.m_driverpreviewcontrolEcdo.UpdatingFromDriver = false;
			this.m_driverpreviewcontrolEcdo.ZoomLevel = 1D;
			this.m_driverpreviewcontrolEcdo.SettingChanged += new SettingChangedEventHandler(this.MainForm_SettingChanged);
			this.m_driverpreviewcontrolEcdo.SelectionChanged += new Velneto.LorsaTix.UI.SelectionChangedEventHandler(this.m_driverpreviewcontrolEcdo_SelectionChanged);
			//
			// m_tabcontrolEcdo
			//
			this.m_tabcontrolEcdo.Controls.Add(this.m_drivertabpageEcdoCustomSingle);
			this.m_tabcontrolEcdo.Controls.Add(this.m_drivertabpageEcdoCustomMultiple);
			this.m_tabcontrolEcdo.Controls.Add(this.m_drivertabpageEcdoCustomAdvanced);
			this.m_tabcontrolEcdo.Location = new System.Drawing.Point(0, 32);
			this.m_tabcontrolEcdo.Name = "m_tabcontrolEcdo";
			this.m_tabcontrolEcdo.SelectedIndex = 0;
			this.m_tabcontrolEcdo.Size = new System.Drawing.Size(344, 464);
			this.m_tabcontrolEcdo.TabIndex = 3;
			this.m_tabcontrolEcdo.Selecting += new TabControlCancelEventHandler(this.m_tabcontrolEcdo_Selecting);
			//
			// m_drivertabpageEcdoCustomSingle
			//
			this.m_drivertabpageEcdoCustomSingle.Access = null;
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_driverbuttonEcdoCustomSingleSave);
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_driverbuttonEcdoCustomSinglePreview);
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_toolstripEcdoCustomSingleColor);
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_drivergroupboxEcdoCustomSingleOutline);
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_driverlabelEcdoCustomSingleColor);
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_driverbuttonEcdoCustomSinglePreviewImageColor);
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_textboxEcdoCustomSingleColorMessage);
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_treeviewEcdoCustomSingleColor);
			this.m_drivertabpageEcdoCustomSingle.Controls.Add(this.m_driverbuttonEcdoCustomSinglePreviewImageDropped);
			this.m_drivertabpageEcdoCustomSingle.HelpContext = "Ecdo_Single.htm";
			this.m_drivertabpageEcdoCustomSingle.LabelName = "tab_ecdocustomsingle";
			this.m_drivertabpageEcdoCustomSingle.Location = new System.Drawing.Point(4, 22);
			this.m_drivertabpageEcdoCustomSingle.Name = "m_drivertabpageEcdoCustomSingle";
			this.m_drivertabpageEcdoCustomSingle.Padding = new System.Windows.Forms.Padding(3);
			this.m_drivertabpageEcdoCustomSingle.SettingName = null;
			this.m_drivertabpageEcdoCustomSingle.Size = new System.Drawing.Size(336, 438);
			this.m_drivertabpageEcdoCustomSingle.TabIndex = 0;
			this.m_drivertabpageEcdoCustomSingle.Text = "Single";
			this.m_drivertabpageEcdoCustomSingle.UseVisualStyleBackColor = true;
			//
			// m_driverbuttonEcdoCustomSingleSave
			//
			this.m_driverbuttonEcdoCustomSingleSave.Access = null;
			this.m_driverbuttonEcdoCustomSingleSave.LabelName = "button_ecdocustomsave";
			this.m_driverbuttonEcdoCustomSingleSave.Location = new System.Drawing.Point(216, 346);
			this.m_driverbuttonEcdoCustomSingleSave.Name = "m_driverbuttonEcdoCustomSingleSave";
			this.m_driverbuttonEcdoCustomSingleSave.SettingName = null;
			this.m_driverbuttonEcdoCustomSingleSave.Size = new System.Drawing.Size(112, 23);
			this.m_driverbuttonEcdoCustomSingleSave.TabIndex = 5;
			this.m_driverbuttonEcdoCustomSingleSave.Text = "Sa&ve";
			this.m_driverbuttonEcdoCustomSingleSave.ToolTipName = null;
			this.m_driverbuttonEcdoCustomSingleSave.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomSingleSave_Click);
			//
			// m_driverbuttonEcdoCustomSinglePreview
			//
			this.m_driverbuttonEcdoCustomSinglePreview.Access = null;
			this.m_driverbuttonEcdoCustomSinglePreview.LabelName = "button_preview";
			this.m_driverbuttonEcdoCustomSinglePreview.Location = new System.Drawing.Point(8, 406);
			this.m_driverbuttonEcdoCustomSinglePreview.Name = "m_driverbuttonEcdoCustomSinglePreview";
			this.m_driverbuttonEcdoCustomSinglePreview.SettingName = null;
			this.m_driverbuttonEcdoCustomSinglePreview.Size = new System.Drawing.Size(112, 23);
			this.m_driverbuttonEcdoCustomSinglePreview.TabIndex = 6;
			this.m_driverbuttonEcdoCustomSinglePreview.Text = "&Preview";
			this.m_driverbuttonEcdoCustomSinglePreview.ToolTipName = null;
			this.m_driverbuttonEcdoCustomSinglePreview.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomSinglePreview_Click);
			//
			// m_toolstripEcdoCustomSingleColor
			//
			this.m_toolstripEcdoCustomSingleColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_toolstripEcdoCustomSingleColor.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolstripEcdoCustomSingleColor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolstripEcdoCustomSingleColor.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolstripEcdoCustomSingleColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonEcdoCustomSingleAdd,
            this.m_drivertoolstripbuttonEcdoCustomSingleRename,
            this.m_drivertoolstripbuttonEcdoCustomSingleDelete,
            this.m_drivertoolstripbuttonEcdoCustomSingleReset});
			this.m_toolstripEcdoCustomSingleColor.Location = new System.Drawing.Point(233, 8);
			this.m_toolstripEcdoCustomSingleColor.Name = "m_toolstripEcdoCustomSingleColor";
			this.m_toolstripEcdoCustomSingleColor.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.m_toolstripEcdoCustomSingleColor.Size = new System.Drawing.Size(95, 25);
			this.m_toolstripEcdoCustomSingleColor.TabIndex = 1;
			this.m_toolstripEcdoCustomSingleColor.TabStop = true;
			//
			// m_drivertoolstripbuttonEcdoCustomSingleAdd
			//
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.Access = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Add;
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.LabelName = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.Name = "m_drivertoolstripbuttonEcdoCustomSingleAdd";
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.SettingName = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.Text = "Add";
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.ToolTipName = "tooltip_ecdocustomadd";
			this.m_drivertoolstripbuttonEcdoCustomSingleAdd.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomSingleAdd_Click);
			//
			// m_drivertoolstripbuttonEcdoCustomSingleRename
			//
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.Access = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Rename;
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.LabelName = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.Name = "m_drivertoolstripbuttonEcdoCustomSingleRename";
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.SettingName = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.Text = "Rename";
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.ToolTipName = "tooltip_ecdocustomrename";
			this.m_drivertoolstripbuttonEcdoCustomSingleRename.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomSingleRename_Click);
			//
			// m_drivertoolstripbuttonEcdoCustomSingleDelete
			//
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.Access = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Delete;
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.LabelName = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.Name = "m_drivertoolstripbuttonEcdoCustomSingleDelete";
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.SettingName = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.Text = "Delete";
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.ToolTipName = "tooltip_ecdocustomdelete";
			this.m_drivertoolstripbuttonEcdoCustomSingleDelete.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomSingleDelete_Click);
			//
			// m_drivertoolstripbuttonEcdoCustomSingleReset
			//
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.Access = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Clear;
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.LabelName = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.Name = "m_drivertoolstripbuttonEcdoCustomSingleReset";
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.SettingName = null;
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.Text = "Clear Learned Information";
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.ToolTipName = "tooltip_ecdocustomsinglereset";
			this.m_drivertoolstripbuttonEcdoCustomSingleReset.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomSingleReset_Click);
			//
			// m_drivergroupboxEcdoCustomSingleOutline
			//
			this.m_drivergroupboxEcdoCustomSingleOutline.Access = null;
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_toolstripEcdoCustomSingleOutline);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_labelEcdoCustomSingleOutlineUnitsOrigin);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_drivercheckboxEcdoCustomSingleOutlineBackground);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_labelEcdoCustomSingleOutlineUnitsSize);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_numericupdownEcdoCustomSingleOutlineWidth);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_numericupdownEcdoCustomSingleOutlineHeight);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_numericupdownEcdoCustomSingleOutlineOffsetY);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_numericupdownEcdoCustomSingleOutlineOffsetX);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_labelEcdoCustomSingleOutlineX);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_driverlabelEcdoCustomSingleOutlineSize);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_driverlabelEcdoCustomSingleOutlineOrigin);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_labelEcdoCustomSingleOutlineComma);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_textboxEcdoCustomSingleOutlineMessage);
			this.m_drivergroupboxEcdoCustomSingleOutline.Controls.Add(this.m_treeviewEcdoCustomSingleOutline);
			this.m_drivergroupboxEcdoCustomSingleOutline.LabelName = "outline";
			this.m_drivergroupboxEcdoCustomSingleOutline.Location = new System.Drawing.Point(8, 126);
			this.m_drivergroupboxEcdoCustomSingleOutline.Name = "m_drivergroupboxEcdoCustomSingleOutline";
			this.m_drivergroupboxEcdoCustomSingleOutline.SettingName = null;
			this.m_drivergroupboxEcdoCustomSingleOutline.Size = new System.Drawing.Size(320, 212);
			this.m_drivergroupboxEcdoCustomSingleOutline.TabIndex = 4;
			this.m_drivergroupboxEcdoCustomSingleOutline.TabStop = false;
			this.m_drivergroupboxEcdoCustomSingleOutline.Text = "&Outlines";
			//
			// m_toolstripEcdoCustomSingleOutline
			//
			this.m_toolstripEcdoCustomSingleOutline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_toolstripEcdoCustomSingleOutline.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolstripEcdoCustomSingleOutline.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolstripEcdoCustomSingleOutline.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolstripEcdoCustomSingleOutline.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd,
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete});
			this.m_toolstripEcdoCustomSingleOutline.Location = new System.Drawing.Point(256, 16);
			this.m_toolstripEcdoCustomSingleOutline.Name = "m_toolstripEcdoCustomSingleOutline";
			this.m_toolstripEcdoCustomSingleOutline.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.m_toolstripEcdoCustomSingleOutline.Size = new System.Drawing.Size(55, 25);
			this.m_toolstripEcdoCustomSingleOutline.TabIndex = 0;
			this.m_toolstripEcdoCustomSingleOutline.TabStop = true;
			//
			// m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd
			//
			this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.Access = null;
		}
    }
}
