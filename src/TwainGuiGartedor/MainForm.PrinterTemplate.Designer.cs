namespace Velneto.LorsaTix.TwainGuiGartedor
{
    public partial class MainForm : Velneto.LorsaTix.UI.DriverForms.DriverFormMain
    {
        private void InitializeComponentPart6()
        {
            this.m_drivertoolstripbuttonPrinterWriteSequenceDelete.Click += new System.EventHandler(this.m_drivertoolstripbuttonPrinterWriteSequenceDelete_Click);
            // 
            // m_driverlabelPrinterWriteSequenceString
            // 
            this.m_driverlabelPrinterWriteSequenceString.Access = null;
            this.m_driverlabelPrinterWriteSequenceString.LabelName = "printerwritesequencestring";
            this.m_driverlabelPrinterWriteSequenceString.Location = new System.Drawing.Point(6, 28);
            this.m_driverlabelPrinterWriteSequenceString.Name = "m_driverlabelPrinterWriteSequenceString";
            this.m_driverlabelPrinterWriteSequenceString.SettingName = "";
            this.m_driverlabelPrinterWriteSequenceString.Size = new System.Drawing.Size(110, 16);
            this.m_driverlabelPrinterWriteSequenceString.TabIndex = 10;
            this.m_driverlabelPrinterWriteSequenceString.Text = "Format:";
            this.m_driverlabelPrinterWriteSequenceString.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_listboxPrinterWriteSequence
            // 
            this.m_listboxPrinterWriteSequence.FormattingEnabled = true;
            this.m_listboxPrinterWriteSequence.IntegralHeight = false;
            this.m_listboxPrinterWriteSequence.Location = new System.Drawing.Point(8, 46);
            this.m_listboxPrinterWriteSequence.Name = "m_listboxPrinterWriteSequence";
            this.m_listboxPrinterWriteSequence.Size = new System.Drawing.Size(268, 122);
            this.m_listboxPrinterWriteSequence.TabIndex = 9;
            this.m_listboxPrinterWriteSequence.SelectedValueChanged += new System.EventHandler(this.m_listboxPrinterWriteSequence_SelectedValueChanged);
            // 
            // m_drivergroupboxPrinterTime
            // 
            this.m_drivergroupboxPrinterTime.Access = null;
            this.m_drivergroupboxPrinterTime.Controls.Add(this.m_drivercheckboxPrinterTime);
            this.m_drivergroupboxPrinterTime.Controls.Add(this.m_datetimepickerPrinterTime);
            this.m_drivergroupboxPrinterTime.LabelName = "enum_printerwritesequence_time";
            this.m_drivergroupboxPrinterTime.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterTime.Name = "m_drivergroupboxPrinterTime";
            this.m_drivergroupboxPrinterTime.SettingName = "";
            this.m_drivergroupboxPrinterTime.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterTime.TabIndex = 5;
            this.m_drivergroupboxPrinterTime.TabStop = false;
            this.m_drivergroupboxPrinterTime.Text = "Time";
            // 
            // m_drivercheckboxPrinterTime
            // 
            this.m_drivercheckboxPrinterTime.Access = null;
            this.m_drivercheckboxPrinterTime.Checked = true;
            this.m_drivercheckboxPrinterTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_drivercheckboxPrinterTime.LabelName = "printertime";
            this.m_drivercheckboxPrinterTime.Location = new System.Drawing.Point(8, 22);
            this.m_drivercheckboxPrinterTime.Name = "m_drivercheckboxPrinterTime";
            this.m_drivercheckboxPrinterTime.SettingName = "printertime";
            this.m_drivercheckboxPrinterTime.Size = new System.Drawing.Size(165, 18);
            this.m_drivercheckboxPrinterTime.TabIndex = 4;
            this.m_drivercheckboxPrinterTime.Text = "Specific time:";
            this.m_drivercheckboxPrinterTime.UseVisualStyleBackColor = true;
            this.m_drivercheckboxPrinterTime.ValueForChecked = null;
            this.m_drivercheckboxPrinterTime.ValueForIndeterminate = null;
            this.m_drivercheckboxPrinterTime.ValueForUnchecked = "";
            this.m_drivercheckboxPrinterTime.CheckedChanged += new System.EventHandler(this.m_drivercheckboxPrinterTime_CheckedChanged);
            // 
            // m_datetimepickerPrinterTime
            // 
            this.m_datetimepickerPrinterTime.CustomFormat = "HH:mm";
            this.m_datetimepickerPrinterTime.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.m_datetimepickerPrinterTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datetimepickerPrinterTime.Location = new System.Drawing.Point(178, 20);
            this.m_datetimepickerPrinterTime.Name = "m_datetimepickerPrinterTime";
            this.m_datetimepickerPrinterTime.ShowUpDown = true;
            this.m_datetimepickerPrinterTime.Size = new System.Drawing.Size(110, 20);
            this.m_datetimepickerPrinterTime.TabIndex = 3;
            this.m_datetimepickerPrinterTime.Value = new System.DateTime(2006, 7, 21, 14, 37, 0, 0);
            this.m_datetimepickerPrinterTime.ValueChanged += new System.EventHandler(this.m_datetimepickerPrinterTime_ValueChanged);
            // 
            // m_drivergroupboxPrinterIndex
            // 
            this.m_drivergroupboxPrinterIndex.Access = null;
            this.m_drivergroupboxPrinterIndex.Controls.Add(this.m_driverlabelPrinterIndexUnit);
            this.m_drivergroupboxPrinterIndex.Controls.Add(this.m_driverdroplistPrinterIndexFormat);
            this.m_drivergroupboxPrinterIndex.Controls.Add(this.m_drivernumericupdownPrinterIndexDigits);
            this.m_drivergroupboxPrinterIndex.Controls.Add(this.m_drivertextboxPrinterIndex);
            this.m_drivergroupboxPrinterIndex.Controls.Add(this.m_driverlabelPrinterIndexFormat);
            this.m_drivergroupboxPrinterIndex.Controls.Add(this.m_driverlabelPrinterIndexDigits);
            this.m_drivergroupboxPrinterIndex.Controls.Add(this.m_driverlabelPrinterIndex);
            this.m_drivergroupboxPrinterIndex.LabelName = "enum_printerwritesequence_index";
            this.m_drivergroupboxPrinterIndex.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterIndex.Name = "m_drivergroupboxPrinterIndex";
            this.m_drivergroupboxPrinterIndex.SettingName = "";
            this.m_drivergroupboxPrinterIndex.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterIndex.TabIndex = 6;
            this.m_drivergroupboxPrinterIndex.TabStop = false;
            this.m_drivergroupboxPrinterIndex.Text = "Counter";
            // 
            // m_driverlabelPrinterIndexUnit
            // 
            this.m_driverlabelPrinterIndexUnit.Access = null;
            this.m_driverlabelPrinterIndexUnit.LabelName = "digits";
            this.m_driverlabelPrinterIndexUnit.Location = new System.Drawing.Point(230, 50);
            this.m_driverlabelPrinterIndexUnit.Name = "m_driverlabelPrinterIndexUnit";
            this.m_driverlabelPrinterIndexUnit.SettingName = "printerindexdigits";
            this.m_driverlabelPrinterIndexUnit.Size = new System.Drawing.Size(62, 16);
            this.m_driverlabelPrinterIndexUnit.TabIndex = 4;
            this.m_driverlabelPrinterIndexUnit.Text = "digits";
            // 
            // m_driverdroplistPrinterIndexFormat
            // 
            this.m_driverdroplistPrinterIndexFormat.Access = null;
            this.m_driverdroplistPrinterIndexFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistPrinterIndexFormat.FormattingEnabled = true;
            this.m_driverdroplistPrinterIndexFormat.Location = new System.Drawing.Point(8, 96);
            this.m_driverdroplistPrinterIndexFormat.Name = "m_driverdroplistPrinterIndexFormat";
            this.m_driverdroplistPrinterIndexFormat.SettingName = "printerindexformat";
            this.m_driverdroplistPrinterIndexFormat.Size = new System.Drawing.Size(218, 21);
            this.m_driverdroplistPrinterIndexFormat.TabIndex = 3;
            this.m_driverdroplistPrinterIndexFormat.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivernumericupdownPrinterIndexDigits
            // 
            this.m_drivernumericupdownPrinterIndexDigits.Access = null;
            this.m_drivernumericupdownPrinterIndexDigits.CheckBoxDisabled = null;
            this.m_drivernumericupdownPrinterIndexDigits.DisplayFactor = 1;
            this.m_drivernumericupdownPrinterIndexDigits.Location = new System.Drawing.Point(178, 48);
            this.m_drivernumericupdownPrinterIndexDigits.Name = "m_drivernumericupdownPrinterIndexDigits";
            this.m_drivernumericupdownPrinterIndexDigits.SettingName = "printerindexdigits";
            this.m_drivernumericupdownPrinterIndexDigits.Size = new System.Drawing.Size(48, 20);
            this.m_drivernumericupdownPrinterIndexDigits.SkipDisableValue = false;
            this.m_drivernumericupdownPrinterIndexDigits.TabIndex = 2;
            this.m_drivernumericupdownPrinterIndexDigits.UseDriverIncrement = true;
            this.m_drivernumericupdownPrinterIndexDigits.UseGroupAccess = false;
            this.m_drivernumericupdownPrinterIndexDigits.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivertextboxPrinterIndex
            // 
            this.m_drivertextboxPrinterIndex.Access = null;
            this.m_drivertextboxPrinterIndex.Location = new System.Drawing.Point(178, 20);
            this.m_drivertextboxPrinterIndex.Name = "m_drivertextboxPrinterIndex";
            this.m_drivertextboxPrinterIndex.SettingName = "printerindex";
            this.m_drivertextboxPrinterIndex.Size = new System.Drawing.Size(110, 20);
            this.m_drivertextboxPrinterIndex.TabIndex = 1;
            this.m_drivertextboxPrinterIndex.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverlabelPrinterIndexFormat
            // 
            this.m_driverlabelPrinterIndexFormat.Access = null;
            this.m_driverlabelPrinterIndexFormat.LabelName = "printerindexformat";
            this.m_driverlabelPrinterIndexFormat.Location = new System.Drawing.Point(6, 76);
            this.m_driverlabelPrinterIndexFormat.Name = "m_driverlabelPrinterIndexFormat";
            this.m_driverlabelPrinterIndexFormat.SettingName = "printerindexformat";
            this.m_driverlabelPrinterIndexFormat.Size = new System.Drawing.Size(176, 16);
            this.m_driverlabelPrinterIndexFormat.TabIndex = 0;
            this.m_driverlabelPrinterIndexFormat.Text = "Leading zeroes:";
            this.m_driverlabelPrinterIndexFormat.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_driverlabelPrinterIndexDigits
            // 
            this.m_driverlabelPrinterIndexDigits.Access = null;
            this.m_driverlabelPrinterIndexDigits.LabelName = "printerindexdigits";
            this.m_driverlabelPrinterIndexDigits.Location = new System.Drawing.Point(6, 51);
            this.m_driverlabelPrinterIndexDigits.Name = "m_driverlabelPrinterIndexDigits";
            this.m_driverlabelPrinterIndexDigits.SettingName = "printerindexdigits";
            this.m_driverlabelPrinterIndexDigits.Size = new System.Drawing.Size(166, 16);
            this.m_driverlabelPrinterIndexDigits.TabIndex = 0;
            this.m_driverlabelPrinterIndexDigits.Text = "Field width:";
            // 
            // m_driverlabelPrinterIndex
            // 
            this.m_driverlabelPrinterIndex.Access = null;
            this.m_driverlabelPrinterIndex.LabelName = "printerindex";
            this.m_driverlabelPrinterIndex.Location = new System.Drawing.Point(6, 23);
            this.m_driverlabelPrinterIndex.Name = "m_driverlabelPrinterIndex";
            this.m_driverlabelPrinterIndex.SettingName = "printerindex";
            this.m_driverlabelPrinterIndex.Size = new System.Drawing.Size(166, 16);
            this.m_driverlabelPrinterIndex.TabIndex = 0;
            this.m_driverlabelPrinterIndex.Text = "Starting value:";
            // 
            // m_drivergroupboxPrinterDate
            // 
            this.m_drivergroupboxPrinterDate.Access = null;
            this.m_drivergroupboxPrinterDate.Controls.Add(this.m_comboboxPrinterDateDelimiter);
            this.m_drivergroupboxPrinterDate.Controls.Add(this.m_comboboxPrinterDateFormat);
            this.m_drivergroupboxPrinterDate.Controls.Add(this.m_drivercheckboxPrinterDate);
            this.m_drivergroupboxPrinterDate.Controls.Add(this.m_datetimepickerPrinterDate);
            this.m_drivergroupboxPrinterDate.Controls.Add(this.m_driverlabelPrinterDateDelimiter);
            this.m_drivergroupboxPrinterDate.Controls.Add(this.m_driverlabelPrinterDateFormat);
            this.m_drivergroupboxPrinterDate.LabelName = "enum_printerwritesequence_date";
            this.m_drivergroupboxPrinterDate.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterDate.Name = "m_drivergroupboxPrinterDate";
            this.m_drivergroupboxPrinterDate.SettingName = "";
            this.m_drivergroupboxPrinterDate.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterDate.TabIndex = 0;
            this.m_drivergroupboxPrinterDate.TabStop = false;
            this.m_drivergroupboxPrinterDate.Text = "Date";
            // 
            // m_comboboxPrinterDateDelimiter
            // 
            this.m_comboboxPrinterDateDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxPrinterDateDelimiter.FormattingEnabled = true;
            this.m_comboboxPrinterDateDelimiter.Location = new System.Drawing.Point(178, 48);
            this.m_comboboxPrinterDateDelimiter.Name = "m_comboboxPrinterDateDelimiter";
            this.m_comboboxPrinterDateDelimiter.Size = new System.Drawing.Size(110, 21);
            this.m_comboboxPrinterDateDelimiter.TabIndex = 6;
            this.m_comboboxPrinterDateDelimiter.SelectedValueChanged += new System.EventHandler(this.m_comboboxPrinterDateDelimiter_SelectedValueChanged);
            // 
            // m_comboboxPrinterDateFormat
            // 
            this.m_comboboxPrinterDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxPrinterDateFormat.FormattingEnabled = true;
            this.m_comboboxPrinterDateFormat.Location = new System.Drawing.Point(178, 20);
            this.m_comboboxPrinterDateFormat.Name = "m_comboboxPrinterDateFormat";
            this.m_comboboxPrinterDateFormat.Size = new System.Drawing.Size(110, 21);
            this.m_comboboxPrinterDateFormat.TabIndex = 5;
            this.m_comboboxPrinterDateFormat.SelectedValueChanged += new System.EventHandler(this.m_comboboxPrinterDateFormat_SelectedValueChanged);
            // 
            // m_drivercheckboxPrinterDate
            // 
            this.m_drivercheckboxPrinterDate.Access = null;
            this.m_drivercheckboxPrinterDate.Checked = true;
            this.m_drivercheckboxPrinterDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_drivercheckboxPrinterDate.LabelName = "printerdate";
            this.m_drivercheckboxPrinterDate.Location = new System.Drawing.Point(8, 78);
            this.m_drivercheckboxPrinterDate.Name = "m_drivercheckboxPrinterDate";
            this.m_drivercheckboxPrinterDate.SettingName = "printerdate";
            this.m_drivercheckboxPrinterDate.Size = new System.Drawing.Size(166, 18);
            this.m_drivercheckboxPrinterDate.TabIndex = 4;
            this.m_drivercheckboxPrinterDate.Text = "Specific Date:";
            this.m_drivercheckboxPrinterDate.UseVisualStyleBackColor = true;
            this.m_drivercheckboxPrinterDate.ValueForChecked = null;
            this.m_drivercheckboxPrinterDate.ValueForIndeterminate = null;
            this.m_drivercheckboxPrinterDate.ValueForUnchecked = null;
            this.m_drivercheckboxPrinterDate.CheckedChanged += new System.EventHandler(this.m_drivercheckboxPrinterDate_CheckedChanged);
            // 
            // m_datetimepickerPrinterDate
            // 
            this.m_datetimepickerPrinterDate.CustomFormat = "MM/dd/yyyy";
            this.m_datetimepickerPrinterDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.m_datetimepickerPrinterDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_datetimepickerPrinterDate.Location = new System.Drawing.Point(178, 76);
            this.m_datetimepickerPrinterDate.Name = "m_datetimepickerPrinterDate";
            this.m_datetimepickerPrinterDate.Size = new System.Drawing.Size(110, 20);
            this.m_datetimepickerPrinterDate.TabIndex = 3;
            this.m_datetimepickerPrinterDate.ValueChanged += new System.EventHandler(this.m_datetimepickerPrinterDate_ValueChanged);
            // 
            // m_driverlabelPrinterDateDelimiter
            // 
            this.m_driverlabelPrinterDateDelimiter.Access = null;
            this.m_driverlabelPrinterDateDelimiter.LabelName = "printerdatedelimiter";
            this.m_driverlabelPrinterDateDelimiter.Location = new System.Drawing.Point(6, 51);
            this.m_driverlabelPrinterDateDelimiter.Name = "m_driverlabelPrinterDateDelimiter";
            this.m_driverlabelPrinterDateDelimiter.SettingName = "printerdatedelimiter";
            this.m_driverlabelPrinterDateDelimiter.Size = new System.Drawing.Size(166, 16);
            this.m_driverlabelPrinterDateDelimiter.TabIndex = 0;
            this.m_driverlabelPrinterDateDelimiter.Text = "Separator:";
            // 
            // m_driverlabelPrinterDateFormat
            // 
            this.m_driverlabelPrinterDateFormat.Access = null;
            this.m_driverlabelPrinterDateFormat.LabelName = "printerdateformat";
            this.m_driverlabelPrinterDateFormat.Location = new System.Drawing.Point(6, 23);
            this.m_driverlabelPrinterDateFormat.Name = "m_driverlabelPrinterDateFormat";
            this.m_driverlabelPrinterDateFormat.SettingName = "printerdateformat";
            this.m_driverlabelPrinterDateFormat.Size = new System.Drawing.Size(166, 16);
            this.m_driverlabelPrinterDateFormat.TabIndex = 0;
            this.m_driverlabelPrinterDateFormat.Text = "Format:";
            // 
            // m_drivergroupboxPrinterWriteSequenceMessage6
            // 
            this.m_drivergroupboxPrinterWriteSequenceMessage6.Access = null;
            this.m_drivergroupboxPrinterWriteSequenceMessage6.Controls.Add(this.m_drivertextboxPrinterWriteSequenceMessage6);
            this.m_drivergroupboxPrinterWriteSequenceMessage6.LabelName = "enum_printerwritesequence_message6";
            this.m_drivergroupboxPrinterWriteSequenceMessage6.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterWriteSequenceMessage6.Name = "m_drivergroupboxPrinterWriteSequenceMessage6";
            this.m_drivergroupboxPrinterWriteSequenceMessage6.SettingName = "";
            this.m_drivergroupboxPrinterWriteSequenceMessage6.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterWriteSequenceMessage6.TabIndex = 8;
            this.m_drivergroupboxPrinterWriteSequenceMessage6.TabStop = false;
            this.m_drivergroupboxPrinterWriteSequenceMessage6.Text = "Message 6";
            // 
            // m_drivertextboxPrinterWriteSequenceMessage6
            // 
            this.m_drivertextboxPrinterWriteSequenceMessage6.Access = null;
            this.m_drivertextboxPrinterWriteSequenceMessage6.Location = new System.Drawing.Point(8, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage6.Name = "m_drivertextboxPrinterWriteSequenceMessage6";
            this.m_drivertextboxPrinterWriteSequenceMessage6.SettingName = "printerwritesequencemessage6";
            this.m_drivertextboxPrinterWriteSequenceMessage6.Size = new System.Drawing.Size(280, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage6.TabIndex = 0;
            this.m_drivertextboxPrinterWriteSequenceMessage6.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivergroupboxPrinterWriteSequenceMessage5
            // 
            this.m_drivergroupboxPrinterWriteSequenceMessage5.Access = null;
            this.m_drivergroupboxPrinterWriteSequenceMessage5.Controls.Add(this.m_drivertextboxPrinterWriteSequenceMessage5);
            this.m_drivergroupboxPrinterWriteSequenceMessage5.LabelName = "enum_printerwritesequence_message5";
            this.m_drivergroupboxPrinterWriteSequenceMessage5.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterWriteSequenceMessage5.Name = "m_drivergroupboxPrinterWriteSequenceMessage5";
            this.m_drivergroupboxPrinterWriteSequenceMessage5.SettingName = "";
            this.m_drivergroupboxPrinterWriteSequenceMessage5.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterWriteSequenceMessage5.TabIndex = 8;
            this.m_drivergroupboxPrinterWriteSequenceMessage5.TabStop = false;
            this.m_drivergroupboxPrinterWriteSequenceMessage5.Text = "Message 5";
            // 
            // m_drivertextboxPrinterWriteSequenceMessage5
            // 
            this.m_drivertextboxPrinterWriteSequenceMessage5.Access = null;
            this.m_drivertextboxPrinterWriteSequenceMessage5.Location = new System.Drawing.Point(8, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage5.Name = "m_drivertextboxPrinterWriteSequenceMessage5";
            this.m_drivertextboxPrinterWriteSequenceMessage5.SettingName = "printerwritesequencemessage5";
            this.m_drivertextboxPrinterWriteSequenceMessage5.Size = new System.Drawing.Size(280, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage5.TabIndex = 0;
            this.m_drivertextboxPrinterWriteSequenceMessage5.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivergroupboxPrinterWriteSequenceMessage3
            // 
            this.m_drivergroupboxPrinterWriteSequenceMessage3.Access = null;
            this.m_drivergroupboxPrinterWriteSequenceMessage3.Controls.Add(this.m_drivertextboxPrinterWriteSequenceMessage3);
            this.m_drivergroupboxPrinterWriteSequenceMessage3.LabelName = "enum_printerwritesequence_message3";
            this.m_drivergroupboxPrinterWriteSequenceMessage3.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterWriteSequenceMessage3.Name = "m_drivergroupboxPrinterWriteSequenceMessage3";
            this.m_drivergroupboxPrinterWriteSequenceMessage3.SettingName = "";
            this.m_drivergroupboxPrinterWriteSequenceMessage3.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterWriteSequenceMessage3.TabIndex = 8;
            this.m_drivergroupboxPrinterWriteSequenceMessage3.TabStop = false;
            this.m_drivergroupboxPrinterWriteSequenceMessage3.Text = "Message 3";
            // 
            // m_drivertextboxPrinterWriteSequenceMessage3
            // 
            this.m_drivertextboxPrinterWriteSequenceMessage3.Access = null;
            this.m_drivertextboxPrinterWriteSequenceMessage3.Location = new System.Drawing.Point(8, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage3.Name = "m_drivertextboxPrinterWriteSequenceMessage3";
            this.m_drivertextboxPrinterWriteSequenceMessage3.SettingName = "printerwritesequencemessage3";
            this.m_drivertextboxPrinterWriteSequenceMessage3.Size = new System.Drawing.Size(280, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage3.TabIndex = 0;
            this.m_drivertextboxPrinterWriteSequenceMessage3.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivergroupboxPrinterWriteSequenceMessage4
            // 
            this.m_drivergroupboxPrinterWriteSequenceMessage4.Access = null;
            this.m_drivergroupboxPrinterWriteSequenceMessage4.Controls.Add(this.m_drivertextboxPrinterWriteSequenceMessage4);
            this.m_drivergroupboxPrinterWriteSequenceMessage4.LabelName = "enum_printerwritesequence_message4";
            this.m_drivergroupboxPrinterWriteSequenceMessage4.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterWriteSequenceMessage4.Name = "m_drivergroupboxPrinterWriteSequenceMessage4";
            this.m_drivergroupboxPrinterWriteSequenceMessage4.SettingName = "";
            this.m_drivergroupboxPrinterWriteSequenceMessage4.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterWriteSequenceMessage4.TabIndex = 8;
            this.m_drivergroupboxPrinterWriteSequenceMessage4.TabStop = false;
            this.m_drivergroupboxPrinterWriteSequenceMessage4.Text = "Message 4";
            // 
            // m_drivertextboxPrinterWriteSequenceMessage4
            // 
            this.m_drivertextboxPrinterWriteSequenceMessage4.Access = null;
            this.m_drivertextboxPrinterWriteSequenceMessage4.Location = new System.Drawing.Point(8, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage4.Name = "m_drivertextboxPrinterWriteSequenceMessage4";
            this.m_drivertextboxPrinterWriteSequenceMessage4.SettingName = "printerwritesequencemessage4";
            this.m_drivertextboxPrinterWriteSequenceMessage4.Size = new System.Drawing.Size(280, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage4.TabIndex = 0;
            this.m_drivertextboxPrinterWriteSequenceMessage4.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivergroupboxPrinterWriteSequenceMessage2
            // 
            this.m_drivergroupboxPrinterWriteSequenceMessage2.Access = null;
            this.m_drivergroupboxPrinterWriteSequenceMessage2.Controls.Add(this.m_drivertextboxPrinterWriteSequenceMessage2);
            this.m_drivergroupboxPrinterWriteSequenceMessage2.LabelName = "enum_printerwritesequence_message2";
            this.m_drivergroupboxPrinterWriteSequenceMessage2.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterWriteSequenceMessage2.Name = "m_drivergroupboxPrinterWriteSequenceMessage2";
            this.m_drivergroupboxPrinterWriteSequenceMessage2.SettingName = "";
            this.m_drivergroupboxPrinterWriteSequenceMessage2.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterWriteSequenceMessage2.TabIndex = 8;
            this.m_drivergroupboxPrinterWriteSequenceMessage2.TabStop = false;
            this.m_drivergroupboxPrinterWriteSequenceMessage2.Text = "Message 2";
            // 
            // m_drivertextboxPrinterWriteSequenceMessage2
            // 
            this.m_drivertextboxPrinterWriteSequenceMessage2.Access = null;
            this.m_drivertextboxPrinterWriteSequenceMessage2.Location = new System.Drawing.Point(8, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage2.Name = "m_drivertextboxPrinterWriteSequenceMessage2";
            this.m_drivertextboxPrinterWriteSequenceMessage2.SettingName = "printerwritesequencemessage2";
            this.m_drivertextboxPrinterWriteSequenceMessage2.Size = new System.Drawing.Size(280, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage2.TabIndex = 0;
            this.m_drivertextboxPrinterWriteSequenceMessage2.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivergroupboxPrinterWriteSequenceMessage1
            // 
            this.m_drivergroupboxPrinterWriteSequenceMessage1.Access = null;
            this.m_drivergroupboxPrinterWriteSequenceMessage1.Controls.Add(this.m_drivertextboxPrinterWriteSequenceMessage1);
            this.m_drivergroupboxPrinterWriteSequenceMessage1.LabelName = "enum_printerwritesequence_message1";
            this.m_drivergroupboxPrinterWriteSequenceMessage1.Location = new System.Drawing.Point(312, 42);
            this.m_drivergroupboxPrinterWriteSequenceMessage1.Name = "m_drivergroupboxPrinterWriteSequenceMessage1";
            this.m_drivergroupboxPrinterWriteSequenceMessage1.SettingName = "";
            this.m_drivergroupboxPrinterWriteSequenceMessage1.Size = new System.Drawing.Size(296, 126);
            this.m_drivergroupboxPrinterWriteSequenceMessage1.TabIndex = 7;
            this.m_drivergroupboxPrinterWriteSequenceMessage1.TabStop = false;
            this.m_drivergroupboxPrinterWriteSequenceMessage1.Text = "Message 1";
            // 
            // m_drivertextboxPrinterWriteSequenceMessage1
            // 
            this.m_drivertextboxPrinterWriteSequenceMessage1.Access = null;
            this.m_drivertextboxPrinterWriteSequenceMessage1.Location = new System.Drawing.Point(8, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage1.Name = "m_drivertextboxPrinterWriteSequenceMessage1";
            this.m_drivertextboxPrinterWriteSequenceMessage1.SettingName = "printerwritesequencemessage1";
            this.m_drivertextboxPrinterWriteSequenceMessage1.Size = new System.Drawing.Size(280, 20);
            this.m_drivertextboxPrinterWriteSequenceMessage1.TabIndex = 0;
            this.m_drivertextboxPrinterWriteSequenceMessage1.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivergroupboxPrinterLevelToConfigure
            // 
            this.m_drivergroupboxPrinterLevelToConfigure.Access = null;
            this.m_drivergroupboxPrinterLevelToConfigure.Controls.Add(this.m_comboboxPrinterIALevel);
            this.m_drivergroupboxPrinterLevelToConfigure.Controls.Add(this.m_drivercheckboxPrinterIALevelAll);
            this.m_drivergroupboxPrinterLevelToConfigure.LabelName = "printerimageaddresslevel";
            this.m_drivergroupboxPrinterLevelToConfigure.Location = new System.Drawing.Point(8, 36);
            this.m_drivergroupboxPrinterLevelToConfigure.Name = "m_drivergroupboxPrinterLevelToConfigure";
            this.m_drivergroupboxPrinterLevelToConfigure.SettingName = "printerimageaddresslevel";
            this.m_drivergroupboxPrinterLevelToConfigure.Size = new System.Drawing.Size(304, 70);
            this.m_drivergroupboxPrinterLevelToConfigure.TabIndex = 1;
            this.m_drivergroupboxPrinterLevelToConfigure.TabStop = false;
            this.m_drivergroupboxPrinterLevelToConfigure.Text = "Level To Configure";
            // 
            // m_comboboxPrinterIALevel
            // 
            this.m_comboboxPrinterIALevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxPrinterIALevel.FormattingEnabled = true;
            this.m_comboboxPrinterIALevel.Location = new System.Drawing.Point(28, 42);
            this.m_comboboxPrinterIALevel.Name = "m_comboboxPrinterIALevel";
            this.m_comboboxPrinterIALevel.Size = new System.Drawing.Size(120, 21);
            this.m_comboboxPrinterIALevel.TabIndex = 1;
            this.m_comboboxPrinterIALevel.SelectedValueChanged += new System.EventHandler(this.m_comboboxPrinterIALevel_SelectedValueChanged);
            // 
            // m_drivercheckboxPrinterIALevelAll
            // 
            this.m_drivercheckboxPrinterIALevelAll.Access = null;
            this.m_drivercheckboxPrinterIALevelAll.LabelName = "enum_printerimageaddresslevel_alllevels";
            this.m_drivercheckboxPrinterIALevelAll.Location = new System.Drawing.Point(8, 20);
            this.m_drivercheckboxPrinterIALevelAll.Name = "m_drivercheckboxPrinterIALevelAll";
            this.m_drivercheckboxPrinterIALevelAll.SettingName = null;
            this.m_drivercheckboxPrinterIALevelAll.Size = new System.Drawing.Size(200, 18);
            this.m_drivercheckboxPrinterIALevelAll.TabIndex = 0;
            this.m_drivercheckboxPrinterIALevelAll.Text = "All levels match";
            this.m_drivercheckboxPrinterIALevelAll.UseVisualStyleBackColor = true;
            this.m_drivercheckboxPrinterIALevelAll.ValueForChecked = null;
            this.m_drivercheckboxPrinterIALevelAll.ValueForIndeterminate = null;
            this.m_drivercheckboxPrinterIALevelAll.ValueForUnchecked = null;
            this.m_drivercheckboxPrinterIALevelAll.CheckedChanged += new System.EventHandler(this.m_drivercheckboxPrinterIALevelAll_CheckedChanged);
            // 
            // m_drivercheckboxPrinterEnabled
            // 
            this.m_drivercheckboxPrinterEnabled.Access = null;
            this.m_drivercheckboxPrinterEnabled.LabelName = "printerenabled";
            this.m_drivercheckboxPrinterEnabled.Location = new System.Drawing.Point(8, 10);
            this.m_drivercheckboxPrinterEnabled.Name = "m_drivercheckboxPrinterEnabled";
            this.m_drivercheckboxPrinterEnabled.SettingName = "printerenabled";
            this.m_drivercheckboxPrinterEnabled.Size = new System.Drawing.Size(104, 18);
            this.m_drivercheckboxPrinterEnabled.TabIndex = 0;
            this.m_drivercheckboxPrinterEnabled.Text = "On";
            this.m_drivercheckboxPrinterEnabled.UseVisualStyleBackColor = true;
            this.m_drivercheckboxPrinterEnabled.ValueForChecked = "true";
            this.m_drivercheckboxPrinterEnabled.ValueForIndeterminate = null;
            this.m_drivercheckboxPrinterEnabled.ValueForUnchecked = "false";
            this.m_drivercheckboxPrinterEnabled.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivertabpageDeviceMultifeed
            // 
            this.m_drivertabpageDeviceMultifeed.Access = null;
            this.m_drivertabpageDeviceMultifeed.Controls.Add(this.m_panelMultifeedDetection);
            this.m_drivertabpageDeviceMultifeed.Controls.Add(this.m_groupboxHiddenDeviceMultifeed);
            this.m_drivertabpageDeviceMultifeed.Controls.Add(this.m_drivergroupboxMultifeedUddsSensitivity);
            this.m_drivertabpageDeviceMultifeed.HelpContext = "Device_Multifeed.htm";
            this.m_drivertabpageDeviceMultifeed.LabelName = "tab_devicemultifeed";
            this.m_drivertabpageDeviceMultifeed.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageDeviceMultifeed.Name = "m_drivertabpageDeviceMultifeed";
            this.m_drivertabpageDeviceMultifeed.SettingName = null;
            this.m_drivertabpageDeviceMultifeed.Size = new System.Drawing.Size(632, 438);
            this.m_drivertabpageDeviceMultifeed.TabIndex = 3;
            this.m_drivertabpageDeviceMultifeed.Text = "Multifeed";
            this.m_drivertabpageDeviceMultifeed.UseVisualStyleBackColor = true;
            // 
            // m_panelMultifeedDetection
            // 
            this.m_panelMultifeedDetection.Controls.Add(this.m_drivergroupboxMultifeedLength);
            this.m_panelMultifeedDetection.Controls.Add(this.m_drivergroupboxMultifeedResponse);
            this.m_panelMultifeedDetection.Location = new System.Drawing.Point(8, 142);
            this.m_panelMultifeedDetection.Name = "m_panelMultifeedDetection";
            this.m_panelMultifeedDetection.Size = new System.Drawing.Size(372, 288);
            this.m_panelMultifeedDetection.TabIndex = 4;
            // 
            // m_drivergroupboxMultifeedLength
            // 
            this.m_drivergroupboxMultifeedLength.Access = null;
            this.m_drivergroupboxMultifeedLength.Controls.Add(this.m_drivernumericupdownMultifeedLength);
            this.m_drivergroupboxMultifeedLength.Controls.Add(this.m_drivertrackbarMultifeedLength);
            this.m_drivergroupboxMultifeedLength.Controls.Add(this.m_drivercheckboxMultifeedLength);
            this.m_drivergroupboxMultifeedLength.Controls.Add(this.m_driverlabelMultifeedLengthMax);
            this.m_drivergroupboxMultifeedLength.Controls.Add(this.m_driverlabelMultifeedLengthMin);
            this.m_drivergroupboxMultifeedLength.Controls.Add(this.m_labelMulitfeedlLengthUnit);
            this.m_drivergroupboxMultifeedLength.LabelName = "multifeedlength";
            this.m_drivergroupboxMultifeedLength.Location = new System.Drawing.Point(0, 0);
            this.m_drivergroupboxMultifeedLength.Name = "m_drivergroupboxMultifeedLength";
            this.m_drivergroupboxMultifeedLength.SettingName = "multifeedlength";
            this.m_drivergroupboxMultifeedLength.Size = new System.Drawing.Size(372, 104);
            this.m_drivergroupboxMultifeedLength.TabIndex = 1;
            this.m_drivergroupboxMultifeedLength.TabStop = false;
            this.m_drivergroupboxMultifeedLength.Text = "Length Detection";
            // 
            // m_drivernumericupdownMultifeedLength
            // 
            this.m_drivernumericupdownMultifeedLength.Access = null;
            this.m_drivernumericupdownMultifeedLength.CheckBoxDisabled = this.m_drivercheckboxMultifeedLength;
            this.m_drivernumericupdownMultifeedLength.DecimalPlaces = 2;
            this.m_drivernumericupdownMultifeedLength.DisplayFactor = 1;
            this.m_drivernumericupdownMultifeedLength.Location = new System.Drawing.Point(184, 66);
            this.m_drivernumericupdownMultifeedLength.Name = "m_drivernumericupdownMultifeedLength";
            this.m_drivernumericupdownMultifeedLength.SettingName = "multifeedlength";
            this.m_drivernumericupdownMultifeedLength.Size = new System.Drawing.Size(62, 20);
            this.m_drivernumericupdownMultifeedLength.SkipDisableValue = false;
            this.m_drivernumericupdownMultifeedLength.TabIndex = 4;
            this.m_drivernumericupdownMultifeedLength.UseDriverIncrement = true;
            this.m_drivernumericupdownMultifeedLength.UseGroupAccess = false;
            this.m_drivernumericupdownMultifeedLength.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivercheckboxMultifeedLength
            // 
            this.m_drivercheckboxMultifeedLength.Access = null;
            this.m_drivercheckboxMultifeedLength.LabelName = "multifeedlength_on";
            this.m_drivercheckboxMultifeedLength.Location = new System.Drawing.Point(8, 20);
            this.m_drivercheckboxMultifeedLength.Name = "m_drivercheckboxMultifeedLength";
            this.m_drivercheckboxMultifeedLength.SettingName = null;
            this.m_drivercheckboxMultifeedLength.Size = new System.Drawing.Size(104, 18);
            this.m_drivercheckboxMultifeedLength.TabIndex = 0;
            this.m_drivercheckboxMultifeedLength.Text = "On";
            this.m_drivercheckboxMultifeedLength.UseVisualStyleBackColor = true;
            this.m_drivercheckboxMultifeedLength.ValueForChecked = null;
            this.m_drivercheckboxMultifeedLength.ValueForIndeterminate = null;
            this.m_drivercheckboxMultifeedLength.ValueForUnchecked = null;
            // 
            // m_drivertrackbarMultifeedLength
            // 
            this.m_drivertrackbarMultifeedLength.Access = null;
            this.m_drivertrackbarMultifeedLength.AutoSize = false;
            this.m_drivertrackbarMultifeedLength.CheckBoxDisabled = this.m_drivercheckboxMultifeedLength;
            this.m_drivertrackbarMultifeedLength.LargeChange = 1;
            this.m_drivertrackbarMultifeedLength.Location = new System.Drawing.Point(26, 64);
            this.m_drivertrackbarMultifeedLength.MaxLabel = this.m_driverlabelMultifeedLengthMax;
            this.m_drivertrackbarMultifeedLength.MinLabel = this.m_driverlabelMultifeedLengthMin;
            this.m_drivertrackbarMultifeedLength.Name = "m_drivertrackbarMultifeedLength";
            this.m_drivertrackbarMultifeedLength.NumericUpDown = this.m_drivernumericupdownMultifeedLength;
            this.m_drivertrackbarMultifeedLength.SettingName = "multifeedlength";
            this.m_drivertrackbarMultifeedLength.Size = new System.Drawing.Size(152, 32);
            this.m_drivertrackbarMultifeedLength.TabIndex = 3;
            this.m_drivertrackbarMultifeedLength.TextBox = null;
            this.m_drivertrackbarMultifeedLength.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.m_drivertrackbarMultifeedLength.UseGroupAccess = false;
            this.m_drivertrackbarMultifeedLength.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverlabelMultifeedLengthMax
            // 
            this.m_driverlabelMultifeedLengthMax.Access = null;
            this.m_driverlabelMultifeedLengthMax.LabelName = null;
            this.m_driverlabelMultifeedLengthMax.Location = new System.Drawing.Point(138, 44);
            this.m_driverlabelMultifeedLengthMax.Name = "m_driverlabelMultifeedLengthMax";
            this.m_driverlabelMultifeedLengthMax.SettingName = "multifeedlength";
            this.m_driverlabelMultifeedLengthMax.Size = new System.Drawing.Size(52, 16);
            this.m_driverlabelMultifeedLengthMax.TabIndex = 2;
            this.m_driverlabelMultifeedLengthMax.Text = "17.5";
            this.m_driverlabelMultifeedLengthMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_driverlabelMultifeedLengthMin
            // 
            this.m_driverlabelMultifeedLengthMin.Access = null;
            this.m_driverlabelMultifeedLengthMin.LabelName = null;
            this.m_driverlabelMultifeedLengthMin.Location = new System.Drawing.Point(13, 44);
            this.m_driverlabelMultifeedLengthMin.Name = "m_driverlabelMultifeedLengthMin";
            this.m_driverlabelMultifeedLengthMin.SettingName = "multifeedlength";
            this.m_driverlabelMultifeedLengthMin.Size = new System.Drawing.Size(52, 16);
            this.m_driverlabelMultifeedLengthMin.TabIndex = 1;
            this.m_driverlabelMultifeedLengthMin.Text = "0";
            this.m_driverlabelMultifeedLengthMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_labelMulitfeedlLengthUnit
            // 
            this.m_labelMulitfeedlLengthUnit.Location = new System.Drawing.Point(250, 69);
            this.m_labelMulitfeedlLengthUnit.Name = "m_labelMulitfeedlLengthUnit";
            this.m_labelMulitfeedlLengthUnit.Size = new System.Drawing.Size(104, 16);
            this.m_labelMulitfeedlLengthUnit.TabIndex = 5;
            this.m_labelMulitfeedlLengthUnit.Text = "inches";
            // 
            // m_drivergroupboxMultifeedResponse
            // 
            this.m_drivergroupboxMultifeedResponse.Access = null;
            this.m_drivergroupboxMultifeedResponse.Controls.Add(this.m_textboxMultifeedSound);
            this.m_drivergroupboxMultifeedResponse.Controls.Add(this.m_driverbuttonMultifeedSound);
            this.m_drivergroupboxMultifeedResponse.Controls.Add(this.m_drivercheckboxMultifeedSound);
            this.m_drivergroupboxMultifeedResponse.Controls.Add(this.m_driverdroplistMultifeedResponse);
            this.m_drivergroupboxMultifeedResponse.LabelName = "multifeedresponse";
            this.m_drivergroupboxMultifeedResponse.Location = new System.Drawing.Point(0, 112);
            this.m_drivergroupboxMultifeedResponse.Name = "m_drivergroupboxMultifeedResponse";
            this.m_drivergroupboxMultifeedResponse.SettingName = "multifeedresponse";
            this.m_drivergroupboxMultifeedResponse.Size = new System.Drawing.Size(372, 132);
            this.m_drivergroupboxMultifeedResponse.TabIndex = 2;
            this.m_drivergroupboxMultifeedResponse.TabStop = false;
            this.m_drivergroupboxMultifeedResponse.Text = "Action When Detected";
            // 
            // m_textboxMultifeedSound
            // 
            this.m_textboxMultifeedSound.Location = new System.Drawing.Point(28, 72);
            this.m_textboxMultifeedSound.Name = "m_textboxMultifeedSound";
            this.m_textboxMultifeedSound.Size = new System.Drawing.Size(336, 20);
            this.m_textboxMultifeedSound.TabIndex = 2;
            this.m_textboxMultifeedSound.TextChanged += new System.EventHandler(this.m_textboxMultifeedSound_TextChanged);
            // 
            // m_driverbuttonMultifeedSound
            // 
            this.m_driverbuttonMultifeedSound.Access = null;
            this.m_driverbuttonMultifeedSound.LabelName = "multifeedsound_browse";
            this.m_driverbuttonMultifeedSound.Location = new System.Drawing.Point(252, 100);
            this.m_driverbuttonMultifeedSound.Name = "m_driverbuttonMultifeedSound";
            this.m_driverbuttonMultifeedSound.SettingName = "multifeedsound";
            this.m_driverbuttonMultifeedSound.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonMultifeedSound.TabIndex = 3;
            this.m_driverbuttonMultifeedSound.Text = "Browse...";
            this.m_driverbuttonMultifeedSound.ToolTipName = null;
            this.m_driverbuttonMultifeedSound.UseVisualStyleBackColor = true;
            this.m_driverbuttonMultifeedSound.Click += new System.EventHandler(this.m_driverbuttonMultifeedSound_Click);
            // 
            // m_drivercheckboxMultifeedSound
            // 
            this.m_drivercheckboxMultifeedSound.Access = null;
            this.m_drivercheckboxMultifeedSound.LabelName = "multifeedsoundenabled";
            this.m_drivercheckboxMultifeedSound.Location = new System.Drawing.Point(9, 50);
            this.m_drivercheckboxMultifeedSound.Name = "m_drivercheckboxMultifeedSound";
            this.m_drivercheckboxMultifeedSound.SettingName = null;
            this.m_drivercheckboxMultifeedSound.Size = new System.Drawing.Size(338, 18);
            this.m_drivercheckboxMultifeedSound.TabIndex = 1;
            this.m_drivercheckboxMultifeedSound.Text = "Play sound on PC";
            this.m_drivercheckboxMultifeedSound.UseVisualStyleBackColor = true;
            this.m_drivercheckboxMultifeedSound.ValueForChecked = null;
            this.m_drivercheckboxMultifeedSound.ValueForIndeterminate = null;
            this.m_drivercheckboxMultifeedSound.ValueForUnchecked = null;
            this.m_drivercheckboxMultifeedSound.CheckedChanged += new System.EventHandler(this.m_drivercheckboxMultifeedSound_CheckedChanged);
            // 
            // m_driverdroplistMultifeedResponse
            // 
            this.m_driverdroplistMultifeedResponse.Access = null;
            this.m_driverdroplistMultifeedResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistMultifeedResponse.FormattingEnabled = true;
            this.m_driverdroplistMultifeedResponse.Location = new System.Drawing.Point(8, 20);
            this.m_driverdroplistMultifeedResponse.Name = "m_driverdroplistMultifeedResponse";
            this.m_driverdroplistMultifeedResponse.SettingName = "multifeedresponse";
            this.m_driverdroplistMultifeedResponse.Size = new System.Drawing.Size(356, 21);
            this.m_driverdroplistMultifeedResponse.TabIndex = 0;
            this.m_driverdroplistMultifeedResponse.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_groupboxHiddenDeviceMultifeed
            // 
            this.m_groupboxHiddenDeviceMultifeed.Controls.Add(this.m_drivertextboxMultifeedSound);
            this.m_groupboxHiddenDeviceMultifeed.Location = new System.Drawing.Point(452, 366);
            this.m_groupboxHiddenDeviceMultifeed.Name = "m_groupboxHiddenDeviceMultifeed";
            this.m_groupboxHiddenDeviceMultifeed.Size = new System.Drawing.Size(171, 60);
            this.m_groupboxHiddenDeviceMultifeed.TabIndex = 3;
            this.m_groupboxHiddenDeviceMultifeed.TabStop = false;
            this.m_groupboxHiddenDeviceMultifeed.Text = "Hidden controls";
            this.m_groupboxHiddenDeviceMultifeed.Visible = false;
            // 
            // m_drivertextboxMultifeedSound
            // 
            this.m_drivertextboxMultifeedSound.Access = null;
            this.m_drivertextboxMultifeedSound.Location = new System.Drawing.Point(6, 23);
            this.m_drivertextboxMultifeedSound.Name = "m_drivertextboxMultifeedSound";
            this.m_drivertextboxMultifeedSound.SettingName = "multifeedsound";
            this.m_drivertextboxMultifeedSound.Size = new System.Drawing.Size(39, 20);
            this.m_drivertextboxMultifeedSound.TabIndex = 2;
            this.m_drivertextboxMultifeedSound.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivergroupboxMultifeedUddsSensitivity
            // 
            this.m_drivergroupboxMultifeedUddsSensitivity.Access = null;
            this.m_drivergroupboxMultifeedUddsSensitivity.Controls.Add(this.m_drivergroupboxSenors);
            this.m_drivergroupboxMultifeedUddsSensitivity.Controls.Add(this.m_driverdroplistMultifeedUddsSensitivity);
            this.m_drivergroupboxMultifeedUddsSensitivity.Controls.Add(this.m_driverlabelMultifeedUddsSensitivity);
            this.m_drivergroupboxMultifeedUddsSensitivity.LabelName = "multifeedudds";
            this.m_drivergroupboxMultifeedUddsSensitivity.Location = new System.Drawing.Point(8, 10);
            this.m_drivergroupboxMultifeedUddsSensitivity.Name = "m_drivergroupboxMultifeedUddsSensitivity";
            this.m_drivergroupboxMultifeedUddsSensitivity.SettingName = "multifeeduddssensitivity";
            this.m_drivergroupboxMultifeedUddsSensitivity.Size = new System.Drawing.Size(372, 124);
            this.m_drivergroupboxMultifeedUddsSensitivity.TabIndex = 0;
            this.m_drivergroupboxMultifeedUddsSensitivity.TabStop = false;
            this.m_drivergroupboxMultifeedUddsSensitivity.Text = "Ultrasonic Detection";
            // 
            // m_drivergroupboxSenors
            // 
            this.m_drivergroupboxSenors.Access = null;
            this.m_drivergroupboxSenors.Controls.Add(this.m_drivercheckboxMultifeedUddsSensorLeft);
            this.m_drivergroupboxSenors.Controls.Add(this.m_drivercheckboxMultifeedUddsSensorRight);
            this.m_drivergroupboxSenors.Controls.Add(this.m_drivercheckboxMultifeedUddsSensorCenter);
            this.m_drivergroupboxSenors.LabelName = "multifeeduddssensor";
            this.m_drivergroupboxSenors.Location = new System.Drawing.Point(8, 70);
            this.m_drivergroupboxSenors.Name = "m_drivergroupboxSenors";
            this.m_drivergroupboxSenors.SettingName = "multifeeduddssensorleft";
            this.m_drivergroupboxSenors.Size = new System.Drawing.Size(356, 46);
            this.m_drivergroupboxSenors.TabIndex = 2;
            this.m_drivergroupboxSenors.TabStop = false;
            this.m_drivergroupboxSenors.Text = "Sensors";
            // 
            // m_drivercheckboxMultifeedUddsSensorLeft
            // 
            this.m_drivercheckboxMultifeedUddsSensorLeft.Access = null;
            this.m_drivercheckboxMultifeedUddsSensorLeft.LabelName = "multifeeduddssensorleft";
            this.m_drivercheckboxMultifeedUddsSensorLeft.Location = new System.Drawing.Point(8, 20);
            this.m_drivercheckboxMultifeedUddsSensorLeft.Name = "m_drivercheckboxMultifeedUddsSensorLeft";
            this.m_drivercheckboxMultifeedUddsSensorLeft.SettingName = "multifeeduddssensorleft";
            this.m_drivercheckboxMultifeedUddsSensorLeft.Size = new System.Drawing.Size(114, 18);
            this.m_drivercheckboxMultifeedUddsSensorLeft.TabIndex = 0;
            this.m_drivercheckboxMultifeedUddsSensorLeft.Text = "Left";
            this.m_drivercheckboxMultifeedUddsSensorLeft.UseVisualStyleBackColor = true;
            this.m_drivercheckboxMultifeedUddsSensorLeft.ValueForChecked = "true";
            this.m_drivercheckboxMultifeedUddsSensorLeft.ValueForIndeterminate = null;
            this.m_drivercheckboxMultifeedUddsSensorLeft.ValueForUnchecked = "false";
            this.m_drivercheckboxMultifeedUddsSensorLeft.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivercheckboxMultifeedUddsSensorRight
            // 
            this.m_drivercheckboxMultifeedUddsSensorRight.Access = null;
            this.m_drivercheckboxMultifeedUddsSensorRight.LabelName = "multifeeduddssensorright";
            this.m_drivercheckboxMultifeedUddsSensorRight.Location = new System.Drawing.Point(240, 20);
            this.m_drivercheckboxMultifeedUddsSensorRight.Name = "m_drivercheckboxMultifeedUddsSensorRight";
            this.m_drivercheckboxMultifeedUddsSensorRight.SettingName = "multifeeduddssensorright";
            this.m_drivercheckboxMultifeedUddsSensorRight.Size = new System.Drawing.Size(114, 18);
            this.m_drivercheckboxMultifeedUddsSensorRight.TabIndex = 2;
            this.m_drivercheckboxMultifeedUddsSensorRight.Text = "Right";
            this.m_drivercheckboxMultifeedUddsSensorRight.UseVisualStyleBackColor = true;
            this.m_drivercheckboxMultifeedUddsSensorRight.ValueForChecked = "true";
            this.m_drivercheckboxMultifeedUddsSensorRight.ValueForIndeterminate = null;
            this.m_drivercheckboxMultifeedUddsSensorRight.ValueForUnchecked = "false";
            this.m_drivercheckboxMultifeedUddsSensorRight.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivercheckboxMultifeedUddsSensorCenter
            // 
            this.m_drivercheckboxMultifeedUddsSensorCenter.Access = null;
            this.m_drivercheckboxMultifeedUddsSensorCenter.LabelName = "multifeeduddssensorcenter";
            this.m_drivercheckboxMultifeedUddsSensorCenter.Location = new System.Drawing.Point(124, 20);
            this.m_drivercheckboxMultifeedUddsSensorCenter.Name = "m_drivercheckboxMultifeedUddsSensorCenter";
            this.m_drivercheckboxMultifeedUddsSensorCenter.SettingName = "multifeeduddssensorcenter";
            this.m_drivercheckboxMultifeedUddsSensorCenter.Size = new System.Drawing.Size(114, 18);
            this.m_drivercheckboxMultifeedUddsSensorCenter.TabIndex = 1;
            this.m_drivercheckboxMultifeedUddsSensorCenter.Text = "Middle";
            this.m_drivercheckboxMultifeedUddsSensorCenter.UseVisualStyleBackColor = true;
            this.m_drivercheckboxMultifeedUddsSensorCenter.ValueForChecked = "true";
            this.m_drivercheckboxMultifeedUddsSensorCenter.ValueForIndeterminate = null;
            this.m_drivercheckboxMultifeedUddsSensorCenter.ValueForUnchecked = "false";
            this.m_drivercheckboxMultifeedUddsSensorCenter.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverdroplistMultifeedUddsSensitivity
            // 
            this.m_driverdroplistMultifeedUddsSensitivity.Access = null;
            this.m_driverdroplistMultifeedUddsSensitivity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistMultifeedUddsSensitivity.FormattingEnabled = true;
            this.m_driverdroplistMultifeedUddsSensitivity.Location = new System.Drawing.Point(8, 40);
            this.m_driverdroplistMultifeedUddsSensitivity.Name = "m_driverdroplistMultifeedUddsSensitivity";
            this.m_driverdroplistMultifeedUddsSensitivity.SettingName = "multifeeduddssensitivity";
            this.m_driverdroplistMultifeedUddsSensitivity.Size = new System.Drawing.Size(208, 21);
            this.m_driverdroplistMultifeedUddsSensitivity.TabIndex = 1;
            this.m_driverdroplistMultifeedUddsSensitivity.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverlabelMultifeedUddsSensitivity
            // 
            this.m_driverlabelMultifeedUddsSensitivity.Access = null;
            this.m_driverlabelMultifeedUddsSensitivity.LabelName = "multifeeduddssensitivity";
            this.m_driverlabelMultifeedUddsSensitivity.Location = new System.Drawing.Point(6, 20);
            this.m_driverlabelMultifeedUddsSensitivity.Name = "m_driverlabelMultifeedUddsSensitivity";
            this.m_driverlabelMultifeedUddsSensitivity.SettingName = "multifeeduddssensitivity";
            this.m_driverlabelMultifeedUddsSensitivity.Size = new System.Drawing.Size(90, 16);
            this.m_driverlabelMultifeedUddsSensitivity.TabIndex = 0;
            this.m_driverlabelMultifeedUddsSensitivity.Text = "Sensitivity:";
            this.m_driverlabelMultifeedUddsSensitivity.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_drivertabpageDeviceImageAddress
            // 
            this.m_drivertabpageDeviceImageAddress.Access = null;
            this.m_drivertabpageDeviceImageAddress.Controls.Add(this.m_labelIACurrent);
            this.m_drivertabpageDeviceImageAddress.Controls.Add(this.m_driverdroplistIAPrinterFormat);
            this.m_drivertabpageDeviceImageAddress.Controls.Add(this.m_groubboxHiddenDeviceIA);
            this.m_drivertabpageDeviceImageAddress.Controls.Add(this.m_drivercheckboxCheckDigit);
            this.m_drivertabpageDeviceImageAddress.Controls.Add(this.m_drivergroupboxIATemplate);
            this.m_drivertabpageDeviceImageAddress.Controls.Add(this.m_drivergroupboxIAStart);
            this.m_drivertabpageDeviceImageAddress.Controls.Add(this.m_driverlabelIACurrent);
            this.m_drivertabpageDeviceImageAddress.Controls.Add(this.m_driverlabelIAPrinterFormat);
            this.m_drivertabpageDeviceImageAddress.HelpContext = "Device_ImageAddress.htm";
            this.m_drivertabpageDeviceImageAddress.LabelName = "tab_deviceimageaddress";
            this.m_drivertabpageDeviceImageAddress.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageDeviceImageAddress.Name = "m_drivertabpageDeviceImageAddress";
            this.m_drivertabpageDeviceImageAddress.SettingName = null;
            this.m_drivertabpageDeviceImageAddress.Size = new System.Drawing.Size(632, 438);
            this.m_drivertabpageDeviceImageAddress.TabIndex = 2;
            this.m_drivertabpageDeviceImageAddress.Text = "Image Address";
            this.m_drivertabpageDeviceImageAddress.UseVisualStyleBackColor = true;
            // 
            // m_labelIACurrent
            // 
            this.m_labelIACurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_labelIACurrent.Location = new System.Drawing.Point(186, 10);
            this.m_labelIACurrent.Name = "m_labelIACurrent";
            this.m_labelIACurrent.Size = new System.Drawing.Size(306, 21);
            this.m_labelIACurrent.TabIndex = 1;
            this.m_labelIACurrent.Text = "abc.1.0.0";
            this.m_labelIACurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_driverdroplistIAPrinterFormat
            // 
            this.m_driverdroplistIAPrinterFormat.Access = null;
            this.m_driverdroplistIAPrinterFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistIAPrinterFormat.FormattingEnabled = true;
            this.m_driverdroplistIAPrinterFormat.Location = new System.Drawing.Point(188, 340);
            this.m_driverdroplistIAPrinterFormat.Name = "m_driverdroplistIAPrinterFormat";
            this.m_driverdroplistIAPrinterFormat.SettingName = "printerimageaddressformat";
            this.m_driverdroplistIAPrinterFormat.Size = new System.Drawing.Size(208, 21);
            this.m_driverdroplistIAPrinterFormat.TabIndex = 5;
            this.m_driverdroplistIAPrinterFormat.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_groubboxHiddenDeviceIA
            // 
            this.m_groubboxHiddenDeviceIA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_drivertextboxIAStarting);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_drivertextboxIATemplateB);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_drivertextboxIATemplateD);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_driverdroplistIALevelToFollow1);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_driverdroplistIALevelToFollow2);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_driverdroplistIALevelToFollow3);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_drivertextboxIACurrent);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_drivertextboxIATemplateA);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_drivertextboxIATemplateC);
            this.m_groubboxHiddenDeviceIA.Controls.Add(this.m_driverdroplistIATemplate);
            this.m_groubboxHiddenDeviceIA.Location = new System.Drawing.Point(129, 375);
            this.m_groubboxHiddenDeviceIA.Name = "m_groubboxHiddenDeviceIA";
            this.m_groubboxHiddenDeviceIA.Size = new System.Drawing.Size(500, 60);
            this.m_groubboxHiddenDeviceIA.TabIndex = 8;
            this.m_groubboxHiddenDeviceIA.TabStop = false;
            this.m_groubboxHiddenDeviceIA.Text = "Hidden, only for easy access to values";
            // 
            // m_drivertextboxIAStarting
            // 
            this.m_drivertextboxIAStarting.Access = null;
            this.m_drivertextboxIAStarting.Location = new System.Drawing.Point(334, 13);
            this.m_drivertextboxIAStarting.Name = "m_drivertextboxIAStarting";
            this.m_drivertextboxIAStarting.SettingName = "iastarting";
            this.m_drivertextboxIAStarting.Size = new System.Drawing.Size(83, 20);
            this.m_drivertextboxIAStarting.TabIndex = 7;
            this.m_drivertextboxIAStarting.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivertextboxIATemplateB
            // 
            this.m_drivertextboxIATemplateB.Access = null;
            this.m_drivertextboxIATemplateB.Location = new System.Drawing.Point(85, 13);
            this.m_drivertextboxIATemplateB.Name = "m_drivertextboxIATemplateB";
            this.m_drivertextboxIATemplateB.SettingName = "iatemplateb";
            this.m_drivertextboxIATemplateB.Size = new System.Drawing.Size(83, 20);
            this.m_drivertextboxIATemplateB.TabIndex = 7;
            this.m_drivertextboxIATemplateB.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivertextboxIATemplateD
            // 
            this.m_drivertextboxIATemplateD.Access = null;
            this.m_drivertextboxIATemplateD.Location = new System.Drawing.Point(251, 13);
            this.m_drivertextboxIATemplateD.Name = "m_drivertextboxIATemplateD";
            this.m_drivertextboxIATemplateD.SettingName = "iatemplated";
            this.m_drivertextboxIATemplateD.Size = new System.Drawing.Size(83, 20);
            this.m_drivertextboxIATemplateD.TabIndex = 7;
            this.m_drivertextboxIATemplateD.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverdroplistIALevelToFollow1
            // 
            this.m_driverdroplistIALevelToFollow1.Access = null;
            this.m_driverdroplistIALevelToFollow1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistIALevelToFollow1.FormattingEnabled = true;
            this.m_driverdroplistIALevelToFollow1.Location = new System.Drawing.Point(363, 32);
            this.m_driverdroplistIALevelToFollow1.Name = "m_driverdroplistIALevelToFollow1";
            this.m_driverdroplistIALevelToFollow1.SettingName = "ialeveltofollow1";
            this.m_driverdroplistIALevelToFollow1.Size = new System.Drawing.Size(72, 21);
            this.m_driverdroplistIALevelToFollow1.TabIndex = 5;
            this.m_driverdroplistIALevelToFollow1.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverdroplistIALevelToFollow2
            // 
            this.m_driverdroplistIALevelToFollow2.Access = null;
            this.m_driverdroplistIALevelToFollow2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistIALevelToFollow2.FormattingEnabled = true;
            this.m_driverdroplistIALevelToFollow2.Location = new System.Drawing.Point(283, 32);
            this.m_driverdroplistIALevelToFollow2.Name = "m_driverdroplistIALevelToFollow2";
            this.m_driverdroplistIALevelToFollow2.SettingName = "ialeveltofollow2";
            this.m_driverdroplistIALevelToFollow2.Size = new System.Drawing.Size(80, 21);
            this.m_driverdroplistIALevelToFollow2.TabIndex = 3;
            this.m_driverdroplistIALevelToFollow2.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverdroplistIALevelToFollow3
            // 
            this.m_driverdroplistIALevelToFollow3.Access = null;
            this.m_driverdroplistIALevelToFollow3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistIALevelToFollow3.FormattingEnabled = true;
            this.m_driverdroplistIALevelToFollow3.Location = new System.Drawing.Point(212, 32);
            this.m_driverdroplistIALevelToFollow3.Name = "m_driverdroplistIALevelToFollow3";
            this.m_driverdroplistIALevelToFollow3.SettingName = "ialeveltofollow3";
            this.m_driverdroplistIALevelToFollow3.Size = new System.Drawing.Size(72, 21);
            this.m_driverdroplistIALevelToFollow3.TabIndex = 1;
            this.m_driverdroplistIALevelToFollow3.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivertextboxIACurrent
            // 
            this.m_drivertextboxIACurrent.Access = null;
            this.m_drivertextboxIACurrent.Location = new System.Drawing.Point(417, 13);
            this.m_drivertextboxIACurrent.Name = "m_drivertextboxIACurrent";
            this.m_drivertextboxIACurrent.SettingName = "iascanner";
            this.m_drivertextboxIACurrent.Size = new System.Drawing.Size(85, 20);
            this.m_drivertextboxIACurrent.TabIndex = 1;
            // 
            // m_drivertextboxIATemplateA
            // 
            this.m_drivertextboxIATemplateA.Access = null;
            this.m_drivertextboxIATemplateA.Location = new System.Drawing.Point(2, 13);
            this.m_drivertextboxIATemplateA.Name = "m_drivertextboxIATemplateA";
            this.m_drivertextboxIATemplateA.SettingName = "iatemplatea";
            this.m_drivertextboxIATemplateA.Size = new System.Drawing.Size(83, 20);
            this.m_drivertextboxIATemplateA.TabIndex = 7;
            this.m_drivertextboxIATemplateA.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivertextboxIATemplateC
            // 
            this.m_drivertextboxIATemplateC.Access = null;
            this.m_drivertextboxIATemplateC.Location = new System.Drawing.Point(168, 13);
            this.m_drivertextboxIATemplateC.Name = "m_drivertextboxIATemplateC";
            this.m_drivertextboxIATemplateC.SettingName = "iatemplatec";
            this.m_drivertextboxIATemplateC.Size = new System.Drawing.Size(83, 20);
            this.m_drivertextboxIATemplateC.TabIndex = 7;
        }
    }
}
