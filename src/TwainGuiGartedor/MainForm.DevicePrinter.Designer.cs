using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.TwainGuiGartedor.Properties;
using Velneto.LorsaTix.UI;
using Velneto.LorsaTix.UI.DriverForms;
namespace Velneto.LorsaTix.TwainGuiGartedor
{
   /// <summary>
    /// The main driver UI window
    /// </summary>
   public partial class MainForm : DriverFormMain
    {
 #region tab_deviceprinter
      /// <summary>
      /// Lays out the device and printer tabs. Each linked trackbar and up-down pair shares one
      /// setting name and one range.
      /// </summary>
      private void InitializeComponentPart5()
       {
         m_driverpreviewcontrol.RulerFont = new System.Drawing.Font("Microsoft Sans Serif",
6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         m_driverpreviewcontrol.RulerTextColor = System.Drawing.Color.Black;
         m_driverpreviewcontrol.RulerTextColorDisabled = System.Drawing.SystemColors.GrayText;
         m_driverpreviewcontrol.SelectionGripSize = 6;
         m_driverpreviewcontrol.SelectionMinHeight = 0;
         m_driverpreviewcontrol.SelectionMinWidth = 0;
         m_driverpreviewcontrol.ShowSelections = true;
         m_driverpreviewcontrol.Size = new System.Drawing.Size(288, 460);
         m_driverpreviewcontrol.TabIndex = 5;
         m_driverpreviewcontrol.Unit = Velneto.LorsaTix.OS.Units.Unit.Inches;
         m_driverpreviewcontrol.UpdatingFromDriver = false;
         m_driverpreviewcontrol.ZoomLevel = 1;
         m_driverpreviewcontrol.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         m_driverpreviewcontrol.SelectionChanged += new Velneto.LorsaTix.UI.SelectionChangedEventHandler(
this.m_driverpreviewcontrol_SelectionChanged);
         // 
         // tab_device
         // 
         m_panelDevice.Controls.Add(this.m_tabcontrolDevice);
         m_panelDevice.Location = new System.Drawing.Point(8, 0);
         m_panelDevice.Name = "m_panelDevice";
         m_panelDevice.Size = new System.Drawing.Size(640, 496);
         m_panelDevice.TabIndex = 7;
         // 
         // tabControlDevice
         // 
         this.m_tabcontrolDevice.Controls.Add(this.m_drivertabpageDeviceGeneral);
         this.m_tabcontrolDevice.Controls.Add(this.m_drivertabpageDevicePrinter);
         this.m_tabcontrolDevice.Controls.Add(this.m_drivertabpageDeviceMultifeed);
         this.m_tabcontrolDevice.Controls.Add(this.m_drivertabpageDeviceImageAddress);
         this.m_tabcontrolDevice.Controls.Add(this.m_drivertabpageDeviceBatch);
         this.m_tabcontrolDevice.Controls.Add(this.m_drivertabpageDevicePatch);
         this.m_tabcontrolDevice.Controls.Add(this.m_drivertabpageDeviceOcp);
         this.m_tabcontrolDevice.Location = new System.Drawing.Point(0, 32);
         this.m_tabcontrolDevice.Name = "m_tabcontrolDevice";
         this.m_tabcontrolDevice.SelectedIndex = 0;
         this.m_tabcontrolDevice.Size = new System.Drawing.Size(640, 464);
         this.m_tabcontrolDevice.TabIndex = 0;
         // 
         // driverTabPageDeviceGeneral
         // 
         this.m_drivertabpageDeviceGeneral.Access = null;
         this.m_drivertabpageDeviceGeneral.Controls.Add(this.m_drivergroupboxPrinterIndex2);
         this.m_drivertabpageDeviceGeneral.Controls.Add(this.m_driverbuttonDiagnostics);
         this.m_drivertabpageDeviceGeneral.Controls.Add(this.m_drivergroupboxDocumentFeeder);
         this.m_drivertabpageDeviceGeneral.Controls.Add(this.m_drivergroupboxLowPowerModeTimeout);
         this.m_drivertabpageDeviceGeneral.Controls.Add(this.m_driverdroplistPaperSource);
         this.m_drivertabpageDeviceGeneral.Controls.Add(this.m_driverlabelPaperSource);
         this.m_drivertabpageDeviceGeneral.HelpContext = "Device_General.htm";
         this.m_drivertabpageDeviceGeneral.LabelName = "tab_devicegeneral";
         this.m_drivertabpageDeviceGeneral.Location = new System.Drawing.Point(4, 22);
         this.m_drivertabpageDeviceGeneral.Name = "m_drivertabpageDeviceGeneral";
         this.m_drivertabpageDeviceGeneral.Padding = new System.Windows.Forms.Padding(3);
         this.m_drivertabpageDeviceGeneral.SettingName = null;
         this.m_drivertabpageDeviceGeneral.Size = new System.Drawing.Size(632, 438);
         this.m_drivertabpageDeviceGeneral.TabIndex = 0;
         this.m_drivertabpageDeviceGeneral.Text = "General";
         this.m_drivertabpageDeviceGeneral.UseVisualStyleBackColor = true;
         // 
         // driverGroupboxPrinterIndex2
         // 
         this.m_drivergroupboxPrinterIndex2.Access = null;
         this.m_drivergroupboxPrinterIndex2.Controls.Add(this.m_drivertextboxPrinterIndex2);
         this.m_drivergroupboxPrinterIndex2.Controls.Add(this.m_driverlabelPrinterIndex2);
         this.m_drivergroupboxPrinterIndex2.LabelName = "sheetcounter";
         this.m_drivergroupboxPrinterIndex2.Location = new System.Drawing.Point(364, 60);
         this.m_drivergroupboxPrinterIndex2.Name = "m_drivergroupboxPrinterIndex2";
         this.m_drivergroupboxPrinterIndex2.SettingName = "printerindex";
         this.m_drivergroupboxPrinterIndex2.Size = new System.Drawing.Size(260, 48);
         this.m_drivergroupboxPrinterIndex2.TabIndex = 7;
         this.m_drivergroupboxPrinterIndex2.TabStop = false;
         this.m_drivergroupboxPrinterIndex2.Text = "Sheet Counter";
         // 
         // driverTextboxPrinterIndex2
         // 
         this.m_drivertextboxPrinterIndex2.Access = null;
         this.m_drivertextboxPrinterIndex2.Location = new System.Drawing.Point(174, 20);
         this.m_drivertextboxPrinterIndex2.Name = "m_drivertextboxPrinterIndex2";
         this.m_drivertextboxPrinterIndex2.SettingName = "printerindex";
         this.m_drivertextboxPrinterIndex2.Size = new System.Drawing.Size(78, 20);
         this.m_drivertextboxPrinterIndex2.TabIndex = 1;
         this.m_drivertextboxPrinterIndex2.Text = "0123456789";
         this.m_drivertextboxPrinterIndex2.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverLabelPrinterIndex2
         // 
         this.m_driverlabelPrinterIndex2.Access = null;
         this.m_driverlabelPrinterIndex2.LabelName = "printerindex";
         this.m_driverlabelPrinterIndex2.Location = new System.Drawing.Point(6, 23);
         this.m_driverlabelPrinterIndex2.Name = "m_driverlabelPrinterIndex2";
         this.m_driverlabelPrinterIndex2.SettingName = "printerindex";
         this.m_driverlabelPrinterIndex2.Size = new System.Drawing.Size(166, 16);
         this.m_driverlabelPrinterIndex2.TabIndex = 0;
         this.m_driverlabelPrinterIndex2.Text = "Starting value:";
         // 
         // driverButtonDiagnostics
         // 
         this.m_driverbuttonDiagnostics.Access = null;
         this.m_driverbuttonDiagnostics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom |
System.Windows.Forms.AnchorStyles.Right)));
         this.m_driverbuttonDiagnostics.LabelName = "button_diagnostics";
         this.m_driverbuttonDiagnostics.Location = new System.Drawing.Point(480, 409);
         this.m_driverbuttonDiagnostics.Name = "m_driverbuttonDiagnostics";
         this.m_driverbuttonDiagnostics.SettingName = null;
         this.m_driverbuttonDiagnostics.Size = new System.Drawing.Size(144, 23);
         this.m_driverbuttonDiagnostics.TabIndex = 4;
         this.m_driverbuttonDiagnostics.Text = "Diagnostics...";
         this.m_driverbuttonDiagnostics.ToolTipName = null;
         this.m_driverbuttonDiagnostics.UseVisualStyleBackColor = true;
         this.m_driverbuttonDiagnostics.Click += new System.EventHandler(this.m_driverbuttonDiagnostics_Click);
         // 
         // driverGroupboxDocumentFeeder
         // 
         this.m_drivergroupboxDocumentFeeder.Access = null;
         this.m_drivergroupboxDocumentFeeder.Controls.Add(this.m_drivergroupboxAdfTimeout);
         this.m_drivergroupboxDocumentFeeder.Controls.Add(this.m_drivercheckboxEasyStacking);
         this.m_drivergroupboxDocumentFeeder.Controls.Add(this.m_drivercheckboxAdfHandling);
         this.m_drivergroupboxDocumentFeeder.Controls.Add(this.m_drivercheckboxAdfAutoStart);
         this.m_drivergroupboxDocumentFeeder.LabelName = "documentfeeder";
         this.m_drivergroupboxDocumentFeeder.Location = new System.Drawing.Point(8, 170);
         this.m_drivergroupboxDocumentFeeder.Name = "m_drivergroupboxDocumentFeeder";
         this.m_drivergroupboxDocumentFeeder.SettingName = null;
         this.m_drivergroupboxDocumentFeeder.Size = new System.Drawing.Size(348, 236);
         this.m_drivergroupboxDocumentFeeder.TabIndex = 3;
         this.m_drivergroupboxDocumentFeeder.TabStop = false;
         this.m_drivergroupboxDocumentFeeder.Text = "Document Feeder";
         // 
         // driverGroupboxAdfTimeout
         // 
         this.m_drivergroupboxAdfTimeout.Access = null;
         this.m_drivergroupboxAdfTimeout.Controls.Add(this.m_drivertrackbarAdfTimeout);
         this.m_drivergroupboxAdfTimeout.Controls.Add(this.m_drivercheckboxAdfTimeout);
         this.m_drivergroupboxAdfTimeout.Controls.Add(this.m_driverdroplistAdfTimeoutResponse);
         this.m_drivergroupboxAdfTimeout.Controls.Add(this.m_driverlabelAdfTimeoutMax);
         this.m_drivergroupboxAdfTimeout.Controls.Add(this.m_driverlabelAdfTimeoutResponse);
         this.m_drivergroupboxAdfTimeout.Controls.Add(this.m_driverlabelAdfTimeoutMin);
         this.m_drivergroupboxAdfTimeout.Controls.Add(this.m_driverlabelSeconds);
         this.m_drivergroupboxAdfTimeout.Controls.Add(this.m_drivernumericupdownAdfTimeout);
         this.m_drivergroupboxAdfTimeout.LabelName = "adftimeout";
         this.m_drivergroupboxAdfTimeout.Location = new System.Drawing.Point(8, 20);
         this.m_drivergroupboxAdfTimeout.Name = "m_drivergroupboxAdfTimeout";
         this.m_drivergroupboxAdfTimeout.SettingName = null;
         this.m_drivergroupboxAdfTimeout.Size = new System.Drawing.Size(330, 158);
         this.m_drivergroupboxAdfTimeout.TabIndex = 0;
         this.m_drivergroupboxAdfTimeout.TabStop = false;
         this.m_drivergroupboxAdfTimeout.Text = "Timeout";
         // 
         // driverTrackbarAdfTimeout
         // 
         this.m_drivertrackbarAdfTimeout.Access = null;
         this.m_drivertrackbarAdfTimeout.AutoSize = false;
         this.m_drivertrackbarAdfTimeout.CheckBoxDisabled = this.m_drivercheckboxAdfTimeout;
         this.m_drivertrackbarAdfTimeout.LargeChange = 1;
         this.m_drivertrackbarAdfTimeout.Location = new System.Drawing.Point(26, 62);
         this.m_drivertrackbarAdfTimeout.Maximum = 30;
         this.m_drivertrackbarAdfTimeout.MaxLabel = this.m_driverlabelAdfTimeoutMax;
         this.m_drivertrackbarAdfTimeout.Minimum = 3;
         this.m_drivertrackbarAdfTimeout.MinLabel = this.m_driverlabelAdfTimeoutMin;
         this.m_drivertrackbarAdfTimeout.Name = "m_drivertrackbarAdfTimeout";
         this.m_drivertrackbarAdfTimeout.NumericUpDown = this.m_drivernumericupdownAdfTimeout;
         this.m_drivertrackbarAdfTimeout.SettingName = "adftimeout";
         this.m_drivertrackbarAdfTimeout.Size = new System.Drawing.Size(152, 32);
         this.m_drivertrackbarAdfTimeout.TabIndex = 3;
         this.m_drivertrackbarAdfTimeout.TextBox = null;
         this.m_drivertrackbarAdfTimeout.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
         this.m_drivertrackbarAdfTimeout.UseGroupAccess = false;
         this.m_drivertrackbarAdfTimeout.Value = 8;
         this.m_drivertrackbarAdfTimeout.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverCheckboxAdfTimeout
         // 
         this.m_drivercheckboxAdfTimeout.Access = null;
         this.m_drivercheckboxAdfTimeout.LabelName = "adftimeout_on";
         this.m_drivercheckboxAdfTimeout.Location = new System.Drawing.Point(10, 20);
         this.m_drivercheckboxAdfTimeout.Name = "m_drivercheckboxAdfTimeout";
         this.m_drivercheckboxAdfTimeout.SettingName = null;
         this.m_drivercheckboxAdfTimeout.Size = new System.Drawing.Size(104, 18);
         this.m_drivercheckboxAdfTimeout.TabIndex = 0;
         this.m_drivercheckboxAdfTimeout.Text = "On";
         this.m_drivercheckboxAdfTimeout.UseVisualStyleBackColor = true;
         this.m_drivercheckboxAdfTimeout.ValueForChecked = null;
         this.m_drivercheckboxAdfTimeout.ValueForIndeterminate = null;
         this.m_drivercheckboxAdfTimeout.ValueForUnchecked = null;
         // 
         // driverLabelAdfTimeoutMax
         // 
         this.m_driverlabelAdfTimeoutMax.Access = null;
         this.m_driverlabelAdfTimeoutMax.LabelName = null;
         this.m_driverlabelAdfTimeoutMax.Location = new System.Drawing.Point(138, 42);
         this.m_driverlabelAdfTimeoutMax.Name = "m_driverlabelAdfTimeoutMax";
         this.m_driverlabelAdfTimeoutMax.SettingName = "adftimeout";
         this.m_driverlabelAdfTimeoutMax.Size = new System.Drawing.Size(52, 16);
         this.m_driverlabelAdfTimeoutMax.TabIndex = 2;
         this.m_driverlabelAdfTimeoutMax.Text = "300";
         this.m_driverlabelAdfTimeoutMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         // 
         // driverLabelAdfTimeoutMin
         // 
         this.m_driverlabelAdfTimeoutMin.Access = null;
         this.m_driverlabelAdfTimeoutMin.LabelName = null;
         this.m_driverlabelAdfTimeoutMin.Location = new System.Drawing.Point(12, 42);
         this.m_driverlabelAdfTimeoutMin.Name = "m_driverlabelAdfTimeoutMin";
         this.m_driverlabelAdfTimeoutMin.SettingName = "adftimeout";
         this.m_driverlabelAdfTimeoutMin.Size = new System.Drawing.Size(52, 16);
         this.m_driverlabelAdfTimeoutMin.TabIndex = 1;
         this.m_driverlabelAdfTimeoutMin.Text = "1";
         this.m_driverlabelAdfTimeoutMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         // 
         // driverNumericupdownAdfTimeout
         // 
         this.m_drivernumericupdownAdfTimeout.Access = null;
         this.m_drivernumericupdownAdfTimeout.CheckBoxDisabled = this.m_drivercheckboxAdfTimeout;
         this.m_drivernumericupdownAdfTimeout.DisplayFactor = 1F;
         this.m_drivernumericupdownAdfTimeout.Location = new System.Drawing.Point(184, 64);
         this.m_drivernumericupdownAdfTimeout.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
         this.m_drivernumericupdownAdfTimeout.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
         this.m_drivernumericupdownAdfTimeout.Name = "m_drivernumericupdownAdfTimeout";
         this.m_drivernumericupdownAdfTimeout.SettingName = "adftimeout";
         this.m_drivernumericupdownAdfTimeout.Size = new System.Drawing.Size(54, 20);
         this.m_drivernumericupdownAdfTimeout.SkipDisableValue = false;
         this.m_drivernumericupdownAdfTimeout.TabIndex = 4;
         this.m_drivernumericupdownAdfTimeout.UseDriverIncrement = true;
         this.m_drivernumericupdownAdfTimeout.UseGroupAccess = false;
         this.m_drivernumericupdownAdfTimeout.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
         this.m_drivernumericupdownAdfTimeout.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverDroplistAdfTimeoutResponse
         // 
         this.m_driverdroplistAdfTimeoutResponse.Access = null;
         this.m_driverdroplistAdfTimeoutResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_driverdroplistAdfTimeoutResponse.FormattingEnabled = true;
         this.m_driverdroplistAdfTimeoutResponse.Location = new System.Drawing.Point(26, 128);
         this.m_driverdroplistAdfTimeoutResponse.Name = "m_driverdroplistAdfTimeoutResponse";
         this.m_driverdroplistAdfTimeoutResponse.SettingName = "adftimeoutresponse";
         this.m_driverdroplistAdfTimeoutResponse.Size = new System.Drawing.Size(230, 21);
         this.m_driverdroplistAdfTimeoutResponse.TabIndex = 7;
         this.m_driverdroplistAdfTimeoutResponse.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverLabelAdfTimeoutResponse
         // 
         this.m_driverlabelAdfTimeoutResponse.Access = null;
         this.m_driverlabelAdfTimeoutResponse.LabelName = "adftimeoutresponse";
         this.m_driverlabelAdfTimeoutResponse.Location = new System.Drawing.Point(24, 108);
         this.m_driverlabelAdfTimeoutResponse.Name = "m_driverlabelAdfTimeoutResponse";
         this.m_driverlabelAdfTimeoutResponse.SettingName = "adftimeoutresponse";
         this.m_driverlabelAdfTimeoutResponse.Size = new System.Drawing.Size(300, 16);
         this.m_driverlabelAdfTimeoutResponse.TabIndex = 6;
         this.m_driverlabelAdfTimeoutResponse.Text = "Action when timeout occurs:";
         this.m_driverlabelAdfTimeoutResponse.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
         // 
         // driverLabelSeconds
         // 
         this.m_driverlabelSeconds.Access = null;
         this.m_driverlabelSeconds.LabelName = "seconds";
         this.m_driverlabelSeconds.Location = new System.Drawing.Point(240, 66);
         this.m_driverlabelSeconds.Name = "m_driverlabelSeconds";
         this.m_driverlabelSeconds.SettingName = null;
         this.m_driverlabelSeconds.Size = new System.Drawing.Size(86, 16);
         this.m_driverlabelSeconds.TabIndex = 5;
         this.m_driverlabelSeconds.Text = "seconds";
         // 
         // driverCheckboxEasyStacking
         // 
         this.m_drivercheckboxEasyStacking.Access = null;
         this.m_drivercheckboxEasyStacking.LabelName = "easystacking";
         this.m_drivercheckboxEasyStacking.Location = new System.Drawing.Point(8, 212);
         this.m_drivercheckboxEasyStacking.Name = "m_drivercheckboxEasyStacking";
         this.m_drivercheckboxEasyStacking.SettingName = "easystacking";
         this.m_drivercheckboxEasyStacking.Size = new System.Drawing.Size(330, 18);
         this.m_drivercheckboxEasyStacking.TabIndex = 2;
         this.m_drivercheckboxEasyStacking.Text = "Lightweight paper";
         this.m_drivercheckboxEasyStacking.UseVisualStyleBackColor = true;
         this.m_drivercheckboxEasyStacking.ValueForChecked = "true";
         this.m_drivercheckboxEasyStacking.ValueForIndeterminate = null;
         this.m_drivercheckboxEasyStacking.ValueForUnchecked = "false";
         this.m_drivercheckboxEasyStacking.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverCheckboxAdfHandling
         // 
         this.m_drivercheckboxAdfHandling.Access = null;
         this.m_drivercheckboxAdfHandling.LabelName = "adfhandling";
         this.m_drivercheckboxAdfHandling.Location = new System.Drawing.Point(8, 188);
         this.m_drivercheckboxAdfHandling.Name = "m_drivercheckboxAdfHandling";
         this.m_drivercheckboxAdfHandling.SettingName = "adfhandling";
         this.m_drivercheckboxAdfHandling.Size = new System.Drawing.Size(330, 18);
         this.m_drivercheckboxAdfHandling.TabIndex = 2;
         this.m_drivercheckboxAdfHandling.Text = "Special document handling";
         this.m_drivercheckboxAdfHandling.UseVisualStyleBackColor = true;
         this.m_drivercheckboxAdfHandling.ValueForChecked = "special";
         this.m_drivercheckboxAdfHandling.ValueForIndeterminate = null;
         this.m_drivercheckboxAdfHandling.ValueForUnchecked = "normal";
         this.m_drivercheckboxAdfHandling.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverCheckboxAdfAutoStart
         // 
         this.m_drivercheckboxAdfAutoStart.Access = null;
         this.m_drivercheckboxAdfAutoStart.LabelName = "adfautostart";
         this.m_drivercheckboxAdfAutoStart.Location = new System.Drawing.Point(8, 188);
         this.m_drivercheckboxAdfAutoStart.Name = "m_drivercheckboxAdfAutoStart";
         this.m_drivercheckboxAdfAutoStart.SettingName = "adfautostart";
         this.m_drivercheckboxAdfAutoStart.Size = new System.Drawing.Size(330, 18);
         this.m_drivercheckboxAdfAutoStart.TabIndex = 1;
         this.m_drivercheckboxAdfAutoStart.Text = "Automatically start scanning";
         this.m_drivercheckboxAdfAutoStart.UseVisualStyleBackColor = true;
         this.m_drivercheckboxAdfAutoStart.ValueForChecked = "true";
         this.m_drivercheckboxAdfAutoStart.ValueForIndeterminate = null;
         this.m_drivercheckboxAdfAutoStart.ValueForUnchecked = "false";
         this.m_drivercheckboxAdfAutoStart.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverGroupboxLowPowerModeTimeout
         // 
         this.m_drivergroupboxLowPowerModeTimeout.Access = null;
         this.m_drivergroupboxLowPowerModeTimeout.Controls.Add(this.m_drivertrackbarLowPowerModeTimeout);
         this.m_drivergroupboxLowPowerModeTimeout.Controls.Add(this.m_driverlabelLowPowerModeTimeoutMax);
         this.m_drivergroupboxLowPowerModeTimeout.Controls.Add(this.m_driverlabelLowPowerModeTimeoutMin);
         this.m_drivergroupboxLowPowerModeTimeout.Controls.Add(this.m_driverlabelMinutes);
         this.m_drivergroupboxLowPowerModeTimeout.Controls.Add(this.m_drivernumericupdownLowPowerModeTimeout);
         this.m_drivergroupboxLowPowerModeTimeout.Controls.Add(this.m_drivercheckboxLowPowerModeTimeout);
         this.m_drivergroupboxLowPowerModeTimeout.LabelName = "lowpowermodetimeout";
         this.m_drivergroupboxLowPowerModeTimeout.Location = new System.Drawing.Point(8, 60);
         this.m_drivergroupboxLowPowerModeTimeout.Name = "m_drivergroupboxLowPowerModeTimeout";
         this.m_drivergroupboxLowPowerModeTimeout.SettingName = "lowpowermodetimeout";
         this.m_drivergroupboxLowPowerModeTimeout.Size = new System.Drawing.Size(348, 102);
         this.m_drivergroupboxLowPowerModeTimeout.TabIndex = 2;
         this.m_drivergroupboxLowPowerModeTimeout.TabStop = false;
         this.m_drivergroupboxLowPowerModeTimeout.Text = "Power Saver";
         // 
         // driverTrackbarLowPowerModeTimeout
         // 
         this.m_drivertrackbarLowPowerModeTimeout.Access = null;
         this.m_drivertrackbarLowPowerModeTimeout.AutoSize = false;
         this.m_drivertrackbarLowPowerModeTimeout.CheckBoxDisabled = this.m_drivercheckboxLowPowerModeTimeout;
         this.m_drivertrackbarLowPowerModeTimeout.LargeChange = 1;
         this.m_drivertrackbarLowPowerModeTimeout.Location = new System.Drawing.Point(26, 62);
         this.m_drivertrackbarLowPowerModeTimeout.Maximum = 60;
         this.m_drivertrackbarLowPowerModeTimeout.MaxLabel = this.m_driverlabelLowPowerModeTimeoutMax;
         this.m_drivertrackbarLowPowerModeTimeout.Minimum = 3;
         this.m_drivertrackbarLowPowerModeTimeout.MinLabel = this.m_driverlabelLowPowerModeTimeoutMin;
         this.m_drivertrackbarLowPowerModeTimeout.Name = "m_drivertrackbarLowPowerModeTimeout";
         this.m_drivertrackbarLowPowerModeTimeout.NumericUpDown = this.m_drivernumericupdownLowPowerModeTimeout;
         this.m_drivertrackbarLowPowerModeTimeout.SettingName = "lowpowermodetimeout";
         this.m_drivertrackbarLowPowerModeTimeout.Size = new System.Drawing.Size(152, 32);
         this.m_drivertrackbarLowPowerModeTimeout.TabIndex = 3;
         this.m_drivertrackbarLowPowerModeTimeout.TextBox = null;
         this.m_drivertrackbarLowPowerModeTimeout.TickFrequency = 2;
         this.m_drivertrackbarLowPowerModeTimeout.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
         this.m_drivertrackbarLowPowerModeTimeout.UseGroupAccess = false;
         this.m_drivertrackbarLowPowerModeTimeout.Value = 5;
         this.m_drivertrackbarLowPowerModeTimeout.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverCheckboxLowPowerModeTimeout
         // 
         this.m_drivercheckboxLowPowerModeTimeout.Access = null;
         this.m_drivercheckboxLowPowerModeTimeout.LabelName = "lowpowermodetimeout_on";
         this.m_drivercheckboxLowPowerModeTimeout.Location = new System.Drawing.Point(8, 20);
         this.m_drivercheckboxLowPowerModeTimeout.Name = "m_drivercheckboxLowPowerModeTimeout";
         this.m_drivercheckboxLowPowerModeTimeout.SettingName = null;
         this.m_drivercheckboxLowPowerModeTimeout.Size = new System.Drawing.Size(104, 18);
         this.m_drivercheckboxLowPowerModeTimeout.TabIndex = 0;
         this.m_drivercheckboxLowPowerModeTimeout.Text = "On";
         this.m_drivercheckboxLowPowerModeTimeout.UseVisualStyleBackColor = true;
         this.m_drivercheckboxLowPowerModeTimeout.ValueForChecked = null;
         this.m_drivercheckboxLowPowerModeTimeout.ValueForIndeterminate = null;
         this.m_drivercheckboxLowPowerModeTimeout.ValueForUnchecked = null;
         // 
         // driverLabelLowPowerModeTimeoutMax
         // 
         this.m_driverlabelLowPowerModeTimeoutMax.Access = null;
         this.m_driverlabelLowPowerModeTimeoutMax.LabelName = null;
         this.m_driverlabelLowPowerModeTimeoutMax.Location = new System.Drawing.Point(138, 42);
         this.m_driverlabelLowPowerModeTimeoutMax.Name = "m_driverlabelLowPowerModeTimeoutMax";
         this.m_driverlabelLowPowerModeTimeoutMax.SettingName = "lowpowermodetimeout";
         this.m_driverlabelLowPowerModeTimeoutMax.Size = new System.Drawing.Size(52, 16);
         this.m_driverlabelLowPowerModeTimeoutMax.TabIndex = 2;
         this.m_driverlabelLowPowerModeTimeoutMax.Text = "60";
         this.m_driverlabelLowPowerModeTimeoutMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         // 
         // driverLabelLowPowerModeTimeoutMin
         // 
         this.m_driverlabelLowPowerModeTimeoutMin.Access = null;
         this.m_driverlabelLowPowerModeTimeoutMin.LabelName = null;
         this.m_driverlabelLowPowerModeTimeoutMin.Location = new System.Drawing.Point(12, 42);
         this.m_driverlabelLowPowerModeTimeoutMin.Name = "m_driverlabelLowPowerModeTimeoutMin";
         this.m_driverlabelLowPowerModeTimeoutMin.SettingName = "lowpowermodetimeout";
         this.m_driverlabelLowPowerModeTimeoutMin.Size = new System.Drawing.Size(52, 16);
         this.m_driverlabelLowPowerModeTimeoutMin.TabIndex = 1;
         this.m_driverlabelLowPowerModeTimeoutMin.Text = "3";
         this.m_driverlabelLowPowerModeTimeoutMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         // 
         // driverNumericupdownLowPowerModeTimeout
         // 
         this.m_drivernumericupdownLowPowerModeTimeout.Access = null;
         this.m_drivernumericupdownLowPowerModeTimeout.CheckBoxDisabled = this.m_drivercheckboxLowPowerModeTimeout;
         this.m_drivernumericupdownLowPowerModeTimeout.DisplayFactor = 1F;
         this.m_drivernumericupdownLowPowerModeTimeout.Location = new System.Drawing.Point(184, 64);
         this.m_drivernumericupdownLowPowerModeTimeout.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
         this.m_drivernumericupdownLowPowerModeTimeout.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
         this.m_drivernumericupdownLowPowerModeTimeout.Name = "m_drivernumericupdownLowPowerModeTimeout";
         this.m_drivernumericupdownLowPowerModeTimeout.SettingName = "lowpowermodetimeout";
         this.m_drivernumericupdownLowPowerModeTimeout.Size = new System.Drawing.Size(54, 20);
         this.m_drivernumericupdownLowPowerModeTimeout.SkipDisableValue = false;
         this.m_drivernumericupdownLowPowerModeTimeout.TabIndex = 4;
         this.m_drivernumericupdownLowPowerModeTimeout.UseDriverIncrement = true;
         this.m_drivernumericupdownLowPowerModeTimeout.UseGroupAccess = false;
         this.m_drivernumericupdownLowPowerModeTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.m_drivernumericupdownLowPowerModeTimeout.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverLabelMinutes
         // 
         this.m_driverlabelMinutes.Access = null;
         this.m_driverlabelMinutes.LabelName = "minutes";
         this.m_driverlabelMinutes.Location = new System.Drawing.Point(244, 66);
         this.m_driverlabelMinutes.Name = "m_driverlabelMinutes";
         this.m_driverlabelMinutes.SettingName = null;
         this.m_driverlabelMinutes.Size = new System.Drawing.Size(80, 16);
         this.m_driverlabelMinutes.TabIndex = 5;
         this.m_driverlabelMinutes.Text = "minutes";
         // 
         // driverDroplistPaperSource
         // 
         this.m_driverdroplistPaperSource.Access = null;
         this.m_driverdroplistPaperSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_driverdroplistPaperSource.FormattingEnabled = true;
         this.m_driverdroplistPaperSource.Location = new System.Drawing.Point(8, 30);
         this.m_driverdroplistPaperSource.Name = "m_driverdroplistPaperSource";
         this.m_driverdroplistPaperSource.SettingName = "papersource";
         this.m_driverdroplistPaperSource.Size = new System.Drawing.Size(186, 21);
         this.m_driverdroplistPaperSource.TabIndex = 1;
         this.m_driverdroplistPaperSource.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverLabelPaperSource
         // 
         this.m_driverlabelPaperSource.Access = null;
         this.m_driverlabelPaperSource.LabelName = "papersource";
         this.m_driverlabelPaperSource.Location = new System.Drawing.Point(6, 10);
         this.m_driverlabelPaperSource.Name = "m_driverlabelPaperSource";
         this.m_driverlabelPaperSource.SettingName = "papersource";
         this.m_driverlabelPaperSource.Size = new System.Drawing.Size(190, 16);
         this.m_driverlabelPaperSource.TabIndex = 0;
         this.m_driverlabelPaperSource.Text = "Paper source:";
         this.m_driverlabelPaperSource.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
         // 
         // driverTabPageDevicePrinter
         // 
         this.m_drivertabpageDevicePrinter.Access = null;
         this.m_drivertabpageDevicePrinter.Controls.Add(this.m_groupboxHiddenDevicePrinter);
         this.m_drivertabpageDevicePrinter.Controls.Add(this.m_panelPrinterNonIA);
         this.m_drivertabpageDevicePrinter.Controls.Add(this.m_drivergroupboxPrinterLevelToConfigure);
         this.m_drivertabpageDevicePrinter.Controls.Add(this.m_drivercheckboxPrinterEnabled);
         this.m_drivertabpageDevicePrinter.HelpContext = "Device_Printer.htm";
         this.m_drivertabpageDevicePrinter.LabelName = "tab_deviceprinter";
         this.m_drivertabpageDevicePrinter.Location = new System.Drawing.Point(4, 22);
         this.m_drivertabpageDevicePrinter.Name = "m_drivertabpageDevicePrinter";
         this.m_drivertabpageDevicePrinter.Padding = new System.Windows.Forms.Padding(3);
         this.m_drivertabpageDevicePrinter.SettingName = null;
         this.m_drivertabpageDevicePrinter.Size = new System.Drawing.Size(632, 438);
         this.m_drivertabpageDevicePrinter.TabIndex = 1;
         this.m_drivertabpageDevicePrinter.Text = "Printer";
         this.m_drivertabpageDevicePrinter.UseVisualStyleBackColor = true;
         // 
         // m_groupboxHiddenDevicePrinter
         // 
         this.m_groupboxHiddenDevicePrinter.Controls.Add(this.m_drivertextboxPrinterWriteSequenceString);
         this.m_groupboxHiddenDevicePrinter.Controls.Add(this.m_driverdroplistPrinterWriteSequence);
         this.m_groupboxHiddenDevicePrinter.Controls.Add(this.m_driverdroplistPrinterFont);
         this.m_groupboxHiddenDevicePrinter.Controls.Add(this.m_driverdroplistPrinterDateFormat);
         this.m_groupboxHiddenDevicePrinter.Controls.Add(this.m_driverdroplistPrinterDateDelimiter);
         this.m_groupboxHiddenDevicePrinter.Location = new System.Drawing.Point(320, 36);
         this.m_groupboxHiddenDevicePrinter.Name = "m_groupboxHiddenDevicePrinter";
         this.m_groupboxHiddenDevicePrinter.Size = new System.Drawing.Size(304, 70);
         this.m_groupboxHiddenDevicePrinter.TabIndex = 3;
         this.m_groupboxHiddenDevicePrinter.TabStop = false;
         this.m_groupboxHiddenDevicePrinter.Text = "Hidden, only for easy access to values";
         this.m_groupboxHiddenDevicePrinter.Visible = false;
         // 
         // driverTextboxPrinterWriteSequenceString
         // 
         this.m_drivertextboxPrinterWriteSequenceString.Access = null;
         this.m_drivertextboxPrinterWriteSequenceString.Location = new System.Drawing.Point(7, 41);
         this.m_drivertextboxPrinterWriteSequenceString.Name = "m_drivertextboxPrinterWriteSequenceString";
         this.m_drivertextboxPrinterWriteSequenceString.SettingName = "printerwritesequencestring";
         this.m_drivertextboxPrinterWriteSequenceString.Size = new System.Drawing.Size(291, 20);
         this.m_drivertextboxPrinterWriteSequenceString.TabIndex = 2;
         // 
         // driverDroplistPrinterWriteSequence
         // 
         this.m_driverdroplistPrinterWriteSequence.Access = null;
         this.m_driverdroplistPrinterWriteSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_driverdroplistPrinterWriteSequence.FormattingEnabled = true;
         this.m_driverdroplistPrinterWriteSequence.Location = new System.Drawing.Point(82, 15);
         this.m_driverdroplistPrinterWriteSequence.Name = "m_driverdroplistPrinterWriteSequence";
         this.m_driverdroplistPrinterWriteSequence.SettingName = "printerwritesequence";
         this.m_driverdroplistPrinterWriteSequence.Size = new System.Drawing.Size(62, 21);
         this.m_driverdroplistPrinterWriteSequence.TabIndex = 1;
         this.m_driverdroplistPrinterWriteSequence.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverDroplistPrinterFont
         // 
         this.m_driverdroplistPrinterFont.Access = null;
         this.m_driverdroplistPrinterFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_driverdroplistPrinterFont.FormattingEnabled = true;
         this.m_driverdroplistPrinterFont.Location = new System.Drawing.Point(7, 15);
         this.m_driverdroplistPrinterFont.Name = "m_driverdroplistPrinterFont";
         this.m_driverdroplistPrinterFont.SettingName = "printerfont";
         this.m_driverdroplistPrinterFont.Size = new System.Drawing.Size(69, 21);
         this.m_driverdroplistPrinterFont.TabIndex = 0;
         this.m_driverdroplistPrinterFont.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverDroplistPrinterDateFormat
         // 
         this.m_driverdroplistPrinterDateFormat.Access = null;
         this.m_driverdroplistPrinterDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_driverdroplistPrinterDateFormat.FormattingEnabled = true;
         this.m_driverdroplistPrinterDateFormat.Location = new System.Drawing.Point(150, 15);
         this.m_driverdroplistPrinterDateFormat.Name = "m_driverdroplistPrinterDateFormat";
         this.m_driverdroplistPrinterDateFormat.SettingName = "printerdateformat";
         this.m_driverdroplistPrinterDateFormat.Size = new System.Drawing.Size(66, 21);
         this.m_driverdroplistPrinterDateFormat.TabIndex = 1;
         this.m_driverdroplistPrinterDateFormat.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverDroplistPrinterDateDelimiter
         // 
         this.m_driverdroplistPrinterDateDelimiter.Access = null;
         this.m_driverdroplistPrinterDateDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_driverdroplistPrinterDateDelimiter.FormattingEnabled = true;
         this.m_driverdroplistPrinterDateDelimiter.Location = new System.Drawing.Point(222, 15);
         this.m_driverdroplistPrinterDateDelimiter.Name = "m_driverdroplistPrinterDateDelimiter";
         this.m_driverdroplistPrinterDateDelimiter.SettingName = "printerdatedelimiter";
         this.m_driverdroplistPrinterDateDelimiter.Size = new System.Drawing.Size(62, 21);
         this.m_driverdroplistPrinterDateDelimiter.TabIndex = 1;
         this.m_driverdroplistPrinterDateDelimiter.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // m_panelPrinterNonIA
         // 
         this.m_panelPrinterNonIA.Controls.Add(this.m_drivergroupboxPrinterPosition);
         this.m_panelPrinterNonIA.Controls.Add(this.m_drivergroupboxPrinterFont);
         this.m_panelPrinterNonIA.Controls.Add(this.m_drivergroupboxPrinterTemplate);
         this.m_panelPrinterNonIA.Location = new System.Drawing.Point(8, 114);
         this.m_panelPrinterNonIA.Name = "m_panelPrinterNonIA";
         this.m_panelPrinterNonIA.Size = new System.Drawing.Size(616, 320);
         this.m_panelPrinterNonIA.TabIndex = 2;
         // 
         // driverGroupboxPrinterPosition
         // 
         this.m_drivergroupboxPrinterPosition.Access = null;
         this.m_drivergroupboxPrinterPosition.Controls.Add(this.m_labelPrinterPositionUnit);
         this.m_drivergroupboxPrinterPosition.Controls.Add(this.m_drivernumericupdownPrinterPosition);
         this.m_drivergroupboxPrinterPosition.Controls.Add(this.m_drivertrackbarPrinterPosition);
         this.m_drivergroupboxPrinterPosition.Controls.Add(this.m_labelPrinterPositionMax);
         this.m_drivergroupboxPrinterPosition.Controls.Add(this.m_labelPrinterPositionMin);
         this.m_drivergroupboxPrinterPosition.LabelName = "printerposition";
         this.m_drivergroupboxPrinterPosition.Location = new System.Drawing.Point(312, 212);
         this.m_drivergroupboxPrinterPosition.Name = "m_drivergroupboxPrinterPosition";
         this.m_drivergroupboxPrinterPosition.SettingName = "printerposition";
         this.m_drivergroupboxPrinterPosition.Size = new System.Drawing.Size(304, 80);
         this.m_drivergroupboxPrinterPosition.TabIndex = 2;
         this.m_drivergroupboxPrinterPosition.TabStop = false;
         this.m_drivergroupboxPrinterPosition.Text = "Offset From Lead Edge";
         // 
         // m_labelPrinterPositionUnit
         // 
         this.m_labelPrinterPositionUnit.Location = new System.Drawing.Point(230, 44);
         this.m_labelPrinterPositionUnit.Name = "m_labelPrinterPositionUnit";
         this.m_labelPrinterPositionUnit.Size = new System.Drawing.Size(54, 16);
         this.m_labelPrinterPositionUnit.TabIndex = 4;
         this.m_labelPrinterPositionUnit.Text = "in";
         // 
         // driverNumericupdownPrinterPosition
         // 
         this.m_drivernumericupdownPrinterPosition.Access = null;
         this.m_drivernumericupdownPrinterPosition.CheckBoxDisabled = null;
         this.m_drivernumericupdownPrinterPosition.DecimalPlaces = 2;
         this.m_drivernumericupdownPrinterPosition.DisplayFactor = 1F;
         this.m_drivernumericupdownPrinterPosition.Location = new System.Drawing.Point(172, 42);
         this.m_drivernumericupdownPrinterPosition.Name = "m_drivernumericupdownPrinterPosition";
         this.m_drivernumericupdownPrinterPosition.SettingName = "printerposition";
         this.m_drivernumericupdownPrinterPosition.Size = new System.Drawing.Size(54, 20);
         this.m_drivernumericupdownPrinterPosition.SkipDisableValue = false;
         this.m_drivernumericupdownPrinterPosition.TabIndex = 3;
         this.m_drivernumericupdownPrinterPosition.UseDriverIncrement = true;
         this.m_drivernumericupdownPrinterPosition.UseGroupAccess = false;
         this.m_drivernumericupdownPrinterPosition.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // driverTrackbarPrinterPosition
         // 
         this.m_drivertrackbarPrinterPosition.Access = null;
         this.m_drivertrackbarPrinterPosition.AutoSize = false;
         this.m_drivertrackbarPrinterPosition.CheckBoxDisabled = null;
         this.m_drivertrackbarPrinterPosition.LargeChange = 1;
         this.m_drivertrackbarPrinterPosition.Location = new System.Drawing.Point(14, 40);
         this.m_drivertrackbarPrinterPosition.MaxLabel = this.m_labelPrinterPositionMax;
         this.m_drivertrackbarPrinterPosition.MinLabel = this.m_labelPrinterPositionMin;
         this.m_drivertrackbarPrinterPosition.Name = "m_drivertrackbarPrinterPosition";
         this.m_drivertrackbarPrinterPosition.NumericUpDown = this.m_drivernumericupdownPrinterPosition;
         this.m_drivertrackbarPrinterPosition.SettingName = "printerposition";
         this.m_drivertrackbarPrinterPosition.Size = new System.Drawing.Size(152, 32);
         this.m_drivertrackbarPrinterPosition.TabIndex = 2;
         this.m_drivertrackbarPrinterPosition.TextBox = null;
         this.m_drivertrackbarPrinterPosition.UseGroupAccess = false;
         this.m_drivertrackbarPrinterPosition.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // m_labelPrinterPositionMax
         // 
         this.m_labelPrinterPositionMax.Location = new System.Drawing.Point(126, 20);
         this.m_labelPrinterPositionMax.Name = "m_labelPrinterPositionMax";
         this.m_labelPrinterPositionMax.Size = new System.Drawing.Size(52, 16);
         this.m_labelPrinterPositionMax.TabIndex = 1;
         this.m_labelPrinterPositionMax.Text = "33.5";
         this.m_labelPrinterPositionMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         // 
         // m_labelPrinterPositionMin
         // 
         this.m_labelPrinterPositionMin.Location = new System.Drawing.Point(2, 20);
         this.m_labelPrinterPositionMin.Name = "m_labelPrinterPositionMin";
         this.m_labelPrinterPositionMin.Size = new System.Drawing.Size(50, 16);
         this.m_labelPrinterPositionMin.TabIndex = 0;
         this.m_labelPrinterPositionMin.Text = "0.5";
         this.m_labelPrinterPositionMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
         // 
         // driverGroupboxPrinterFont
         // 
         this.m_drivergroupboxPrinterFont.Access = null;
         this.m_drivergroupboxPrinterFont.Controls.Add(this.m_driverlabelPrinterFontFormat);
         this.m_drivergroupboxPrinterFont.Controls.Add(this.m_driverdroplistPrinterFontFormat);
         this.m_drivergroupboxPrinterFont.Controls.Add(this.m_pictureboxPrinterFont);
         this.m_drivergroupboxPrinterFont.Controls.Add(this.m_panelPrinterFontNonHighRes);
         this.m_drivergroupboxPrinterFont.LabelName = "printerfont";
         this.m_drivergroupboxPrinterFont.Location = new System.Drawing.Point(0, 212);
         this.m_drivergroupboxPrinterFont.Name = "m_drivergroupboxPrinterFont";
         this.m_drivergroupboxPrinterFont.SettingName = "printerfont";
         this.m_drivergroupboxPrinterFont.Size = new System.Drawing.Size(304, 108);
         this.m_drivergroupboxPrinterFont.TabIndex = 1;
         this.m_drivergroupboxPrinterFont.TabStop = false;
         this.m_drivergroupboxPrinterFont.Text = "Font";
         // 
         // driverLabelPrinterFontFormat
         // 
         this.m_driverlabelPrinterFontFormat.Access = null;
         this.m_driverlabelPrinterFontFormat.LabelName = "printerfontformat";
         this.m_driverlabelPrinterFontFormat.Location = new System.Drawing.Point(46, 24);
         this.m_driverlabelPrinterFontFormat.Name = "m_driverlabelPrinterFontFormat";
         this.m_driverlabelPrinterFontFormat.SettingName = "printerfontformat";
         this.m_driverlabelPrinterFontFormat.Size = new System.Drawing.Size(86, 13);
         this.m_driverlabelPrinterFontFormat.TabIndex = 3;
         this.m_driverlabelPrinterFontFormat.Text = "Format:";
         // 
         // driverDroplistPrinterFontFormat
         // 
         this.m_driverdroplistPrinterFontFormat.Access = null;
         this.m_driverdroplistPrinterFontFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_driverdroplistPrinterFontFormat.FormattingEnabled = true;
         this.m_driverdroplistPrinterFontFormat.Location = new System.Drawing.Point(162, 21);
         this.m_driverdroplistPrinterFontFormat.Name = "m_driverdroplistPrinterFontFormat";
         this.m_driverdroplistPrinterFontFormat.SettingName = "printerfontformat";
         this.m_driverdroplistPrinterFontFormat.Size = new System.Drawing.Size(134, 21);
         this.m_driverdroplistPrinterFontFormat.TabIndex = 2;
         this.m_driverdroplistPrinterFontFormat.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(
this.MainForm_SettingChanged);
         // 
         // m_pictureboxPrinterFont
         // 
         this.m_pictureboxPrinterFont.Location = new System.Drawing.Point(6, 18);
         this.m_pictureboxPrinterFont.Name = "m_pictureboxPrinterFont";
         this.m_pictureboxPrinterFont.Size = new System.Drawing.Size(34, 34);
         this.m_pictureboxPrinterFont.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
         this.m_pictureboxPrinterFont.TabIndex = 1;
         this.m_pictureboxPrinterFont.TabStop = false;
         // 
         // m_panelPrinterFontNonHighRes
         // 
         this.m_panelPrinterFontNonHighRes.Controls.Add(this.m_driverlablePrinterFontOrientation);
         this.m_panelPrinterFontNonHighRes.Controls.Add(this.m_driverlabelPrinterFontDegrees);
         this.m_panelPrinterFontNonHighRes.Controls.Add(this.m_driverlabelPrinterFontStyle);
         this.m_panelPrinterFontNonHighRes.Controls.Add(this.m_comboboxPrinterFontOrientation);
         this.m_panelPrinterFontNonHighRes.Controls.Add(this.m_comboboxPrinterFontStyle);
         this.m_panelPrinterFontNonHighRes.Location = new System.Drawing.Point(46, 49);
         this.m_panelPrinterFontNonHighRes.Name = "m_panelPrinterFontNonHighRes";
         this.m_panelPrinterFontNonHighRes.Size = new System.Drawing.Size(254, 53);
         this.m_panelPrinterFontNonHighRes.TabIndex = 0;
         // 
         // driverLablePrinterFontOrientation
         // 
         this.m_driverlablePrinterFontOrientation.Access = null;
         this.m_driverlablePrinterFontOrientation.LabelName = "printerfontorientation";
         this.m_driverlablePrinterFontOrientation.Location = new System.Drawing.Point(0, 34);
         this.m_driverlablePrinterFontOrientation.Name = "m_driverlablePrinterFontOrientation";
         this.m_driverlablePrinterFontOrientation.SettingName = "";
         this.m_driverlablePrinterFontOrientation.Size = new System.Drawing.Size(114, 16);
         this.m_driverlablePrinterFontOrientation.TabIndex = 3;
         this.m_driverlablePrinterFontOrientation.Text = "Orientation:";
         // 
         // driverLabelPrinterFontDegrees
         // 
         this.m_driverlabelPrinterFontDegrees.Access = null;
         this.m_driverlabelPrinterFontDegrees.LabelName = "degrees";
         this.m_driverlabelPrinterFontDegrees.Location = new System.Drawing.Point(170, 34);
         this.m_driverlabelPrinterFontDegrees.Name = "m_driverlabelPrinterFontDegrees";
         this.m_driverlabelPrinterFontDegrees.SettingName = "degrees";
         this.m_driverlabelPrinterFontDegrees.Size = new System.Drawing.Size(84, 16);
         this.m_driverlabelPrinterFontDegrees.TabIndex = 3;
         this.m_driverlabelPrinterFontDegrees.Text = "degrees";
         // 
         // driverLabelPrinterFontStyle
         // 
         this.m_driverlabelPrinterFontStyle.Access = null;
         this.m_driverlabelPrinterFontStyle.LabelName = "printerfontstyle";
         this.m_driverlabelPrinterFontStyle.Location = new System.Drawing.Point(0, 4);
         this.m_driverlabelPrinterFontStyle.Name = "m_driverlabelPrinterFontStyle";
         this.m_driverlabelPrinterFontStyle.SettingName = "";
         this.m_driverlabelPrinterFontStyle.Size = new System.Drawing.Size(86, 16);
         this.m_driverlabelPrinterFontStyle.TabIndex = 3;
         this.m_driverlabelPrinterFontStyle.Text = "Style:";
         // 
         // comboboxPrinterFontOrientation
         // 
         this.m_comboboxPrinterFontOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_comboboxPrinterFontOrientation.FormattingEnabled = true;
         this.m_comboboxPrinterFontOrientation.Location = new System.Drawing.Point(116, 31);
         this.m_comboboxPrinterFontOrientation.Name = "m_comboboxPrinterFontOrientation";
         this.m_comboboxPrinterFontOrientation.Size = new System.Drawing.Size(50, 21);
         this.m_comboboxPrinterFontOrientation.TabIndex = 0;
         this.m_comboboxPrinterFontOrientation.SelectedIndexChanged += new System.EventHandler(this.m_comboboxPrinterFontOrientation_SelectedIndexChanged);
         // 
         // comboboxPrinterFontStyle
         // 
         this.m_comboboxPrinterFontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_comboboxPrinterFontStyle.FormattingEnabled = true;
         this.m_comboboxPrinterFontStyle.Location = new System.Drawing.Point(116, 1);
         this.m_comboboxPrinterFontStyle.Name = "m_comboboxPrinterFontStyle";
         this.m_comboboxPrinterFontStyle.Size = new System.Drawing.Size(134, 21);
         this.m_comboboxPrinterFontStyle.TabIndex = 0;
         this.m_comboboxPrinterFontStyle.SelectedIndexChanged += new System.EventHandler(this.m_comboboxPrinterFontStyle_SelectedIndexChanged);
         // 
         // driverGroupboxPrinterTemplate
         // 
         this.m_drivergroupboxPrinterTemplate.Access = null;
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_textboxPrinterTemplateEmpty);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_textboxPrinterString);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_driverlabelPrinterString);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_toolstripPrinterWriteSequenceMove);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_toolstripPrinterWriteSequenceString);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_driverlabelPrinterWriteSequenceString);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_listboxPrinterWriteSequence);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterTime);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterIndex);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterDate);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterWriteSequenceMessage6);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterWriteSequenceMessage5);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterWriteSequenceMessage3);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterWriteSequenceMessage4);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterWriteSequenceMessage2);
         this.m_drivergroupboxPrinterTemplate.Controls.Add(this.m_drivergroupboxPrinterWriteSequenceMessage1);
         this.m_drivergroupboxPrinterTemplate.LabelName = "printertemplate";
         this.m_drivergroupboxPrinterTemplate.Location = new System.Drawing.Point(0, 0);
         this.m_drivergroupboxPrinterTemplate.Name = "m_drivergroupboxPrinterTemplate";
         this.m_drivergroupboxPrinterTemplate.SettingName = "printerwritesequencestring";
         this.m_drivergroupboxPrinterTemplate.Size = new System.Drawing.Size(616, 204);
         this.m_drivergroupboxPrinterTemplate.TabIndex = 0;
         this.m_drivergroupboxPrinterTemplate.TabStop = false;
         this.m_drivergroupboxPrinterTemplate.Text = "Template";
         // 
         // driverTextboxPrinterTemplateEmpty
         // 
         this.m_textboxPrinterTemplateEmpty.Font = new System.Drawing.Font("Microsoft Sans Serif",
8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))),
System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.m_textboxPrinterTemplateEmpty.Location = new System.Drawing.Point(8, 46);
         this.m_textboxPrinterTemplateEmpty.Multiline = true;
         this.m_textboxPrinterTemplateEmpty.Name = "m_textboxPrinterTemplateEmpty";
         this.m_textboxPrinterTemplateEmpty.ReadOnly = true;
         this.m_textboxPrinterTemplateEmpty.Size = new System.Drawing.Size(268, 122);
         this.m_textboxPrinterTemplateEmpty.TabIndex = 16;
         this.m_textboxPrinterTemplateEmpty.Text = @"To create the template for the print string, add items to this list by using the 'Add' button found above";
         // 
         // driverTextboxPrinterString
         // 
         this.m_textboxPrinterString.HideSelection = false;
         this.m_textboxPrinterString.Location = new System.Drawing.Point(108, 178);
         this.m_textboxPrinterString.Name = "m_textboxPrinterString";
         this.m_textboxPrinterString.ReadOnly = true;
         this.m_textboxPrinterString.Size = new System.Drawing.Size(502, 20);
         this.m_textboxPrinterString.TabIndex = 15;
         // 
         // driverLabelPrinterString
         // 
         this.m_driverlabelPrinterString.Access = null;
         this.m_driverlabelPrinterString.LabelName = "printerstring";
         this.m_driverlabelPrinterString.Location = new System.Drawing.Point(6, 180);
         this.m_driverlabelPrinterString.Name = "m_driverlabelPrinterString";
         this.m_driverlabelPrinterString.SettingName = "";
         this.m_driverlabelPrinterString.Size = new System.Drawing.Size(100, 16);
         this.m_driverlabelPrinterString.TabIndex = 14;
         this.m_driverlabelPrinterString.Text = "Example:";
         // 
         // driverToolstripPrinterWriteSequenceMove
         // 
         this.m_toolstripPrinterWriteSequenceMove.Dock = System.Windows.Forms.DockStyle.None;
         this.m_toolstripPrinterWriteSequenceMove.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.m_toolstripPrinterWriteSequenceMove.ImageScalingSize = new System.Drawing.Size(24, 24);
         this.m_toolstripPrinterWriteSequenceMove.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp,
            this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown});
         this.m_toolstripPrinterWriteSequenceMove.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
         this.m_toolstripPrinterWriteSequenceMove.Location = new System.Drawing.Point(280, 46);
         this.m_toolstripPrinterWriteSequenceMove.Name = "m_toolstripPrinterWriteSequenceMove";
         this.m_toolstripPrinterWriteSequenceMove.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.m_toolstripPrinterWriteSequenceMove.Size = new System.Drawing.Size(24, 48);
         this.m_toolstripPrinterWriteSequenceMove.TabIndex = 12;
         this.m_toolstripPrinterWriteSequenceMove.TabStop = true;
         // 
         // driverToolstripbuttonPrinterWriteSequenceMoveUp
         // 
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.Access = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.Image = ((System.Drawing.Image)(Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Up));
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.LabelName = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.Name = "m_drivertoolstripbuttonPrinterWriteSequenceMoveUp";
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.SettingName = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.Size = new System.Drawing.Size(22, 20);
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.Text = "Move up";
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.ToolTipName = "tooltip_imagesmoveup";
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp.Click += new System.EventHandler(this.m_drivertoolstripbuttonPrinterWriteSequenceMoveUp_Click);
         // 
         // driverToolstripbuttonPrinterWriteSequenceMoveDown
         // 
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.Access = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.Image = ((System.Drawing.Image)(Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Down));
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.LabelName = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.Name = "m_drivertoolstripbuttonPrinterWriteSequenceMoveDown";
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.SettingName = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.Size = new System.Drawing.Size(22, 20);
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.Text = "Move Down";
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.ToolTipName = "tooltip_imagesmovedown";
         this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown.Click += new System.EventHandler(this.m_drivertoolstripbuttonPrinterWriteSequenceMoveDown_Click);
         // 
         // driverToolstripPrinterWriteSequenceString
         // 
         this.m_toolstripPrinterWriteSequenceString.Dock = System.Windows.Forms.DockStyle.None;
         this.m_toolstripPrinterWriteSequenceString.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.m_toolstripPrinterWriteSequenceString.ImageScalingSize = new System.Drawing.Size(24, 24);
         this.m_toolstripPrinterWriteSequenceString.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd,
            this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify,
            this.m_drivertoolstripbuttonPrinterWriteSequenceDelete});
         this.m_toolstripPrinterWriteSequenceString.Location = new System.Drawing.Point(192, 19);
         this.m_toolstripPrinterWriteSequenceString.Name = "m_toolstripPrinterWriteSequenceString";
         this.m_toolstripPrinterWriteSequenceString.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
         this.m_toolstripPrinterWriteSequenceString.Size = new System.Drawing.Size(84, 25);
         this.m_toolstripPrinterWriteSequenceString.TabIndex = 11;
         this.m_toolstripPrinterWriteSequenceString.TabStop = true;
         // 
         // driverToolstripDropdownbuttonPrinterWriteSequenceAdd
         // 
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.Access = null;
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.Image = ((System.Drawing.Image)(Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Add));
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.Name = "m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd";
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.SettingName = "";
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.Size = new System.Drawing.Size(29, 22);
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.Text = "Add";
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.ToolTipName = "tooltip_imagesadd";
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceAdd_DropDownItemClicked);
         // 
         // driverToolstripDropdownbuttonPrinterWriteSequenceModify
         // 
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.Access = null;
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.Image = ((System.Drawing.Image)(Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Rename));
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.Name = "m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify";
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.SettingName = "";
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.Size = new System.Drawing.Size(29, 22);
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.Text = "Modify";
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.ToolTipName = "tooltip_imagesmodify";
         this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_drivertoolstripdropdownbuttonPrinterWriteSequenceModify_DropDownItemClicked);
         // 
         // driverToolstripbuttonPrinterWriteSequenceDelete
         // 
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.Access = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.Image = ((System.Drawing.Image)(Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Delete));
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.LabelName = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.Name = "m_drivertoolstripbuttonPrinterWriteSequenceDelete";
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.SettingName = null;
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.Size = new System.Drawing.Size(23, 22);
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.Text = "Delete";
         this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.ToolTipName = "tooltip_imagesdelete";
       }
 #endregion
   }
}
