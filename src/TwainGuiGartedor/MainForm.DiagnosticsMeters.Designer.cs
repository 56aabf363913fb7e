namespace Velneto.LorsaTix.TwainGuiGartedor
{
    partial class MainForm
    {
        #region Tools
        private void InitializeComponentPart9()
        {

            //
            // m_drivergroupboxConfigure
            //
            this.m_drivergroupboxConfigure.Controls.Add(this.m_driverbuttonSerialNumber);
            this.m_drivergroupboxConfigure.Controls.Add(this.m_drivertextboxSerialNumber);
            this.m_drivergroupboxConfigure.LabelName = "configure";
            this.m_drivergroupboxConfigure.Location = new System.Drawing.Point(250, 292);
            this.m_drivergroupboxConfigure.Name = "m_drivergroupboxConfigure";
            this.m_drivergroupboxConfigure.SettingName = "serialnumber";
            this.m_drivergroupboxConfigure.Size = new System.Drawing.Size(374, 48);
            this.m_drivergroupboxConfigure.TabIndex = 6;
            this.m_drivergroupboxConfigure.TabStop = false;
            this.m_drivergroupboxConfigure.Text = "Configure";
            //
            // m_driverlabelSerialNumber
            //
            this.m_driverlabelSerialNumber.Access = null;
            this.m_driverlabelSerialNumber.LabelName = "serialnumber";
            this.m_driverlabelSerialNumber.Location = new System.Drawing.Point(10, 23);
            this.m_driverlabelSerialNumber.Name = "m_driverlabelSerialNumber";
            this.m_driverlabelSerialNumber.SettingName = "serialnumber";
            this.m_driverlabelSerialNumber.Size = new System.Drawing.Size(150, 18);
            this.m_driverlabelSerialNumber.TabIndex = 0;
            this.m_driverlabelSerialNumber.Text = "Serial number:";
            //
            // m_driverbuttonSerialNumber
            //
            this.m_driverbuttonSerialNumber.Access = null;
            this.m_driverbuttonSerialNumber.LabelName = "eolset";
            this.m_driverbuttonSerialNumber.Location = new System.Drawing.Point(292, 19);
            this.m_driverbuttonSerialNumber.Name = "m_driverbuttonSerialNumber";
            this.m_driverbuttonSerialNumber.SettingName = null;
            this.m_driverbuttonSerialNumber.Size = new System.Drawing.Size(75, 23);
            this.m_driverbuttonSerialNumber.TabIndex = 2;
            this.m_driverbuttonSerialNumber.Text = "Set";
            this.m_driverbuttonSerialNumber.ToolTipName = null;
            this.m_driverbuttonSerialNumber.UseVisualStyleBackColor = true;
            this.m_driverbuttonSerialNumber.Click += new System.EventHandler(this.m_driverbuttonSerialNumber_Click);
            //
            // m_drivertextboxSerialNumber
            //
            this.m_drivertextboxSerialNumber.Access = null;
            this.m_drivertextboxSerialNumber.Location = new System.Drawing.Point(168, 20);
            this.m_drivertextboxSerialNumber.Name = "m_drivertextboxSerialNumber";
            this.m_drivertextboxSerialNumber.SettingName = "serialnumber";
            this.m_drivertextboxSerialNumber.Size = new System.Drawing.Size(98, 20);
            this.m_drivertextboxSerialNumber.TabIndex = 1;
            this.m_drivertextboxSerialNumber.TextChanged += new System.EventHandler(this.m_drivertextboxSerialNumber_TextChanged);

            //
            // m_drivergroupboxMeter
            //
            this.m_drivergroupboxMeter.Access = null;
            this.m_drivergroupboxMeter.Controls.Add(this.m_toolstripMeter);
            this.m_drivergroupboxMeter.Controls.Add(this.m_panelMeterPagesScanned);
            this.m_drivergroupboxMeter.Controls.Add(this.m_panelMeterLampRear);
            this.m_drivergroupboxMeter.Controls.Add(this.m_panelMeterLampFront);
            this.m_drivergroupboxMeter.Controls.Add(this.m_panelMeterPower);
            this.m_drivergroupboxMeter.LabelName = "meters";
            this.m_drivergroupboxMeter.Location = new System.Drawing.Point(250, 10);
            this.m_drivergroupboxMeter.Name = "m_drivergroupboxMeter";
            this.m_drivergroupboxMeter.SettingName = "meterpagecount";
            this.m_drivergroupboxMeter.Size = new System.Drawing.Size(374, 274);
            this.m_drivergroupboxMeter.TabIndex = 5;
            this.m_drivergroupboxMeter.TabStop = false;
            this.m_drivergroupboxMeter.Text = "Meters";
            //
            // m_toolstripMeter
            //
            this.m_toolstripMeter.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolstripMeter.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstripMeter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonMeterClear,
            this.m_drivertoolstripbuttonMeterRefresh});
            this.m_toolstripMeter.Location = new System.Drawing.Point(316, 17);
            this.m_toolstripMeter.Name = "m_toolstripMeter";
            this.m_toolstripMeter.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolstripMeter.Size = new System.Drawing.Size(49, 25);
            this.m_toolstripMeter.TabIndex = 4;
            this.m_toolstripMeter.TabStop = true;
            this.m_toolstripMeter.Text = "Meters";
            //
            // m_drivertoolstripbuttonMeterClear
            //
            this.m_drivertoolstripbuttonMeterClear.Access = null;
            this.m_drivertoolstripbuttonMeterClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonMeterClear.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Clear;
            this.m_drivertoolstripbuttonMeterClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonMeterClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonMeterClear.LabelName = null;
            this.m_drivertoolstripbuttonMeterClear.Name = "m_drivertoolstripbuttonMeterClear";
            this.m_drivertoolstripbuttonMeterClear.SettingName = null;
            this.m_drivertoolstripbuttonMeterClear.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonMeterClear.Text = "Clear All";
            this.m_drivertoolstripbuttonMeterClear.ToolTipName = "tooltip_metersclear";
            this.m_drivertoolstripbuttonMeterClear.Click += new System.EventHandler(this.m_drivertoolstripbuttonMeterClear_Click);
            //
            // m_drivertoolstripbuttonMeterRefresh
            //
            this.m_drivertoolstripbuttonMeterRefresh.Access = null;
            this.m_drivertoolstripbuttonMeterRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonMeterRefresh.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Refresh;
            this.m_drivertoolstripbuttonMeterRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonMeterRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonMeterRefresh.LabelName = null;
            this.m_drivertoolstripbuttonMeterRefresh.Name = "m_drivertoolstripbuttonMeterRefresh";
            this.m_drivertoolstripbuttonMeterRefresh.SettingName = null;
            this.m_drivertoolstripbuttonMeterRefresh.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonMeterRefresh.Text = "Refresh";
            this.m_drivertoolstripbuttonMeterRefresh.ToolTipName = "tooltip_metersrefresh";
            this.m_drivertoolstripbuttonMeterRefresh.Click += new System.EventHandler(this.m_drivertoolstripbuttonMeterRefresh_Click);
            //
            // m_panelMeterPagesScanned
            //
            this.m_panelMeterPagesScanned.Controls.Add(this.m_drivernumericupdownMeterPageCount);
            this.m_panelMeterPagesScanned.Controls.Add(this.m_driverdatetimepicker);
            this.m_panelMeterPagesScanned.Controls.Add(this.m_driverlabelFirstScanDate);
            this.m_panelMeterPagesScanned.Controls.Add(this.m_driverbuttonMeterSetAll);
            this.m_panelMeterPagesScanned.Controls.Add(this.m_driverbuttonMeterFirstScanDate);
            this.m_panelMeterPagesScanned.Controls.Add(this.m_driverlabelPagesScanned);
            this.m_panelMeterPagesScanned.Controls.Add(this.m_driverbuttonMeterPagesScanned);
            this.m_panelMeterPagesScanned.Location = new System.Drawing.Point(10, 178);
            this.m_panelMeterPagesScanned.Name = "m_panelMeterPagesScanned";
            this.m_panelMeterPagesScanned.Size = new System.Drawing.Size(356, 88);
            this.m_panelMeterPagesScanned.TabIndex = 3;
            //
            // m_drivernumericupdownMeterPageCount
            //
            this.m_drivernumericupdownMeterPageCount.Access = null;
            this.m_drivernumericupdownMeterPageCount.CheckBoxDisabled = null;
            this.m_drivernumericupdownMeterPageCount.DisplayFactor = 1D;
            this.m_drivernumericupdownMeterPageCount.Location = new System.Drawing.Point(192, 1);
            this.m_drivernumericupdownMeterPageCount.Name = "m_drivernumericupdownMeterPageCount";
            this.m_drivernumericupdownMeterPageCount.SettingName = "meterpagecount";
            this.m_drivernumericupdownMeterPageCount.Size = new System.Drawing.Size(64, 20);
            this.m_drivernumericupdownMeterPageCount.SkipDisableValue = false;
            this.m_drivernumericupdownMeterPageCount.TabIndex = 1;
            this.m_drivernumericupdownMeterPageCount.UseDriverIncrement = true;
            this.m_drivernumericupdownMeterPageCount.UseGroupAccess = false;
            //
            // m_driverdatetimepicker
            //
            this.m_driverdatetimepicker.Access = null;
            this.m_driverdatetimepicker.CustomFormat = "MM/dd/yyyy hh:mm tt";
            this.m_driverdatetimepicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_driverdatetimepicker.Location = new System.Drawing.Point(158, 34);
            this.m_driverdatetimepicker.Name = "m_driverdatetimepicker";
            this.m_driverdatetimepicker.SettingName = "meterfirstscan";
            this.m_driverdatetimepicker.Size = new System.Drawing.Size(98, 20);
            this.m_driverdatetimepicker.TabIndex = 4;
            this.m_driverdatetimepicker.Value = new System.DateTime(2006, 7, 21, 0, 0, 0, 0);
            //
            // m_driverlabelFirstScanDate
            //
            this.m_driverlabelFirstScanDate.Access = null;
            this.m_driverlabelFirstScanDate.LabelName = "meterfirstscan";
            this.m_driverlabelFirstScanDate.Location = new System.Drawing.Point(0, 37);
            this.m_driverlabelFirstScanDate.Name = "m_driverlabelFirstScanDate";
            this.m_driverlabelFirstScanDate.SettingName = "meterfirstscan";
            this.m_driverlabelFirstScanDate.Size = new System.Drawing.Size(150, 18);
            this.m_driverlabelFirstScanDate.TabIndex = 3;
            this.m_driverlabelFirstScanDate.Text = "First scan date:";
            //
            // m_driverbuttonMeterSetAll
            //
            this.m_driverbuttonMeterSetAll.Access = null;
            this.m_driverbuttonMeterSetAll.LabelName = "metersetall";
            this.m_driverbuttonMeterSetAll.Location = new System.Drawing.Point(282, 64);
            this.m_driverbuttonMeterSetAll.Name = "m_driverbuttonMeterSetAll";
            this.m_driverbuttonMeterSetAll.SettingName = null;
            this.m_driverbuttonMeterSetAll.Size = new System.Drawing.Size(75, 23);
            this.m_driverbuttonMeterSetAll.TabIndex = 6;
            this.m_driverbuttonMeterSetAll.Text = "Set All";
            this.m_driverbuttonMeterSetAll.ToolTipName = null;
            this.m_driverbuttonMeterSetAll.UseVisualStyleBackColor = true;
            this.m_driverbuttonMeterSetAll.Click += new System.EventHandler(this.m_driverbuttonMeterSetAll_Click);
            //
            // m_driverbuttonMeterFirstScanDate
            //
            this.m_driverbuttonMeterFirstScanDate.Access = null;
            this.m_driverbuttonMeterFirstScanDate.LabelName = "meterset";
            this.m_driverbuttonMeterFirstScanDate.Location = new System.Drawing.Point(282, 32);
            this.m_driverbuttonMeterFirstScanDate.Name = "m_driverbuttonMeterFirstScanDate";
            this.m_driverbuttonMeterFirstScanDate.SettingName = "meterfirstscan";
            this.m_driverbuttonMeterFirstScanDate.Size = new System.Drawing.Size(75, 23);
            this.m_driverbuttonMeterFirstScanDate.TabIndex = 5;
            this.m_driverbuttonMeterFirstScanDate.Text = "Set";
            this.m_driverbuttonMeterFirstScanDate.ToolTipName = null;
            this.m_driverbuttonMeterFirstScanDate.UseVisualStyleBackColor = true;
            this.m_driverbuttonMeterFirstScanDate.Click += new System.EventHandler(this.m_driverbuttonMeterFirstScanDate_Click);
            //
            // m_driverlabelPagesScanned
            //
            this.m_driverlabelPagesScanned.Access = null;
            this.m_driverlabelPagesScanned.LabelName = "meterpagecount";
            this.m_driverlabelPagesScanned.Location = new System.Drawing.Point(0, 4);
            this.m_driverlabelPagesScanned.Name = "m_driverlabelPagesScanned";
            this.m_driverlabelPagesScanned.SettingName = "meterpagecount";
            this.m_driverlabelPagesScanned.Size = new System.Drawing.Size(190, 18);
            this.m_driverlabelPagesScanned.TabIndex = 0;
            this.m_driverlabelPagesScanned.Text = "Pages scanned:";
            //
            // m_driverbuttonMeterPagesScanned
            //
            this.m_driverbuttonMeterPagesScanned.Access = null;
            this.m_driverbuttonMeterPagesScanned.LabelName = "meterset";
            this.m_driverbuttonMeterPagesScanned.Location = new System.Drawing.Point(282, 0);
            this.m_driverbuttonMeterPagesScanned.Name = "m_driverbuttonMeterPagesScanned";
            this.m_driverbuttonMeterPagesScanned.SettingName = "meterpagecount";
            this.m_driverbuttonMeterPagesScanned.Size = new System.Drawing.Size(75, 23);
            this.m_driverbuttonMeterPagesScanned.TabIndex = 2;
            this.m_driverbuttonMeterPagesScanned.Text = "Set";
            this.m_driverbuttonMeterPagesScanned.ToolTipName = null;
            this.m_driverbuttonMeterPagesScanned.UseVisualStyleBackColor = true;
            this.m_driverbuttonMeterPagesScanned.Click += new System.EventHandler(this.m_driverbuttonMeterPagesScanned_Click);
            //
            // m_panelMeterLampRear
            //
            this.m_panelMeterLampRear.Controls.Add(this.m_drivernumericupdownMeterLampRear);
            this.m_panelMeterLampRear.Controls.Add(this.m_driverlabelMeterLampRear);
            this.m_panelMeterLampRear.Controls.Add(this.m_driverbuttonMeterLampRear);
            this.m_panelMeterLampRear.Location = new System.Drawing.Point(10, 146);
            this.m_panelMeterLampRear.Name = "m_panelMeterLampRear";
            this.m_panelMeterLampRear.Size = new System.Drawing.Size(356, 24);
            this.m_panelMeterLampRear.TabIndex = 2;
            //
            // m_drivernumericupdownMeterLampRear
            //
            this.m_drivernumericupdownMeterLampRear.Access = null;
            this.m_drivernumericupdownMeterLampRear.CheckBoxDisabled = null;
            this.m_drivernumericupdownMeterLampRear.DecimalPlaces = 1;
            this.m_drivernumericupdownMeterLampRear.DisplayFactor = 0.1D;
            this.m_drivernumericupdownMeterLampRear.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_drivernumericupdownMeterLampRear.Location = new System.Drawing.Point(192, 1);
            this.m_drivernumericupdownMeterLampRear.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_drivernumericupdownMeterLampRear.Name = "m_drivernumericupdownMeterLampRear";
            this.m_drivernumericupdownMeterLampRear.SettingName = "meterlamprear";
            this.m_drivernumericupdownMeterLampRear.Size = new System.Drawing.Size(64, 20);
            this.m_drivernumericupdownMeterLampRear.SkipDisableValue = false;
            this.m_drivernumericupdownMeterLampRear.TabIndex = 1;
            this.m_drivernumericupdownMeterLampRear.UseDriverIncrement = true;
            this.m_drivernumericupdownMeterLampRear.UseGroupAccess = false;
            //
            // m_driverlabelMeterLampRear
            //
            this.m_driverlabelMeterLampRear.Access = null;
            this.m_driverlabelMeterLampRear.LabelName = "meterlamprear";
            this.m_driverlabelMeterLampRear.Location = new System.Drawing.Point(0, 4);
            this.m_driverlabelMeterLampRear.Name = "m_driverlabelMeterLampRear";
            this.m_driverlabelMeterLampRear.SettingName = "meterlamprear";
            this.m_driverlabelMeterLampRear.Size = new System.Drawing.Size(190, 18);
            this.m_driverlabelMeterLampRear.TabIndex = 0;
            this.m_driverlabelMeterLampRear.Text = "Rear lamp hours:";
            //
            // m_driverbuttonMeterLampRear
            //
            this.m_driverbuttonMeterLampRear.Access = null;
            this.m_driverbuttonMeterLampRear.LabelName = "meterset";
            this.m_driverbuttonMeterLampRear.Location = new System.Drawing.Point(282, 0);
            this.m_driverbuttonMeterLampRear.Name = "m_driverbuttonMeterLampRear";
            this.m_driverbuttonMeterLampRear.SettingName = "meterlamprear";
            this.m_driverbuttonMeterLampRear.Size = new System.Drawing.Size(75, 23);
            this.m_driverbuttonMeterLampRear.TabIndex = 2;
            this.m_driverbuttonMeterLampRear.Text = "Set";
            this.m_driverbuttonMeterLampRear.ToolTipName = null;
            this.m_driverbuttonMeterLampRear.UseVisualStyleBackColor = true;
            this.m_driverbuttonMeterLampRear.Click += new System.EventHandler(this.m_driverbuttonMeterLampRear_Click);
            //
            // m_panelMeterLampFront
            //
            this.m_panelMeterLampFront.Controls.Add(this.m_driverlabelMeterLampFront);
            this.m_panelMeterLampFront.Controls.Add(this.m_drivernumericupdownMeterLampFront);
            this.m_panelMeterLampFront.Controls.Add(this.m_driverbuttonMeterLampFront);
            this.m_panelMeterLampFront.Location = new System.Drawing.Point(10, 114);
            this.m_panelMeterLampFront.Name = "m_panelMeterLampFront";
            this.m_panelMeterLampFront.Size = new System.Drawing.Size(356, 24);
            this.m_panelMeterLampFront.TabIndex = 1;
            //
            // m_driverlabelMeterLampFront
            //
            this.m_driverlabelMeterLampFront.Access = null;
            this.m_driverlabelMeterLampFront.LabelName = "meterlampfront";
            this.m_driverlabelMeterLampFront.Location = new System.Drawing.Point(0, 4);
            this.m_driverlabelMeterLampFront.Name = "m_driverlabelMeterLampFront";
            this.m_driverlabelMeterLampFront.SettingName = "meterlampfront";
            this.m_driverlabelMeterLampFront.Size = new System.Drawing.Size(190, 18);
            this.m_driverlabelMeterLampFront.TabIndex = 0;
            this.m_driverlabelMeterLampFront.Text = "Front lamp hours:";
            //
            // m_drivernumericupdownMeterLampFront
            //
            this.m_drivernumericupdownMeterLampFront.Access = null;
            this.m_drivernumericupdownMeterLampFront.CheckBoxDisabled = null;
            this.m_drivernumericupdownMeterLampFront.DecimalPlaces = 1;
            this.m_drivernumericupdownMeterLampFront.DisplayFactor = 0.1D;
            this.m_drivernumericupdownMeterLampFront.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_drivernumericupdownMeterLampFront.Location = new System.Drawing.Point(192, 1);
            this.m_drivernumericupdownMeterLampFront.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_drivernumericupdownMeterLampFront.Name = "m_drivernumericupdownMeterLampFront";
            this.m_drivernumericupdownMeterLampFront.SettingName = "meterlampfront";
            this.m_drivernumericupdownMeterLampFront.Size = new System.Drawing.Size(64, 20);
            this.m_drivernumericupdownMeterLampFront.SkipDisableValue = false;
            this.m_drivernumericupdownMeterLampFront.TabIndex = 1;
            this.m_drivernumericupdownMeterLampFront.UseDriverIncrement = true;
            this.m_drivernumericupdownMeterLampFront.UseGroupAccess = false;
            //
            // m_driverbuttonMeterLampFront
            //
            this.m_driverbuttonMeterLampFront.Access = null;
            this.m_driverbuttonMeterLampFront.LabelName = "meterset";
            this.m_driverbuttonMeterLampFront.Location = new System.Drawing.Point(282, 0);
            this.m_driverbuttonMeterLampFront.Name = "m_driverbuttonMeterLampFront";
            this.m_driverbuttonMeterLampFront.SettingName = "meterlampfront";
            this.m_driverbuttonMeterLampFront.Size = new System.Drawing.Size(75, 23);
            this.m_driverbuttonMeterLampFront.TabIndex = 2;
            this.m_driverbuttonMeterLampFront.Text = "Set";
            this.m_driverbuttonMeterLampFront.ToolTipName = null;
            this.m_driverbuttonMeterLampFront.UseVisualStyleBackColor = true;
            this.m_driverbuttonMeterLampFront.Click += new System.EventHandler(this.m_driverbuttonMeterLampFront_Click);
            //
            // m_panelMeterPower
            //
            this.m_panelMeterPower.Controls.Add(this.m_drivernumericupdownMeterPower);
            this.m_panelMeterPower.Controls.Add(this.m_drivernumericupdownMeterTransport);
            this.m_panelMeterPower.Controls.Add(this.m_driverlabelMeterTransport);
            this.m_panelMeterPower.Controls.Add(this.m_driverbuttonMeterTransport);
            this.m_panelMeterPower.Controls.Add(this.m_driverlabelMeterPower);
            this.m_panelMeterPower.Controls.Add(this.m_driverbuttonMeterPower);
            this.m_panelMeterPower.Location = new System.Drawing.Point(10, 50);
            this.m_panelMeterPower.Name = "m_panelMeterPower";
            this.m_panelMeterPower.Size = new System.Drawing.Size(356, 56);
            this.m_panelMeterPower.TabIndex = 0;
            //
            // m_drivernumericupdownMeterPower
            //
            this.m_drivernumericupdownMeterPower.Access = null;
            this.m_drivernumericupdownMeterPower.CheckBoxDisabled = null;
            this.m_drivernumericupdownMeterPower.DecimalPlaces = 1;
            this.m_drivernumericupdownMeterPower.DisplayFactor = 0.1D;
            this.m_drivernumericupdownMeterPower.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_drivernumericupdownMeterPower.Location = new System.Drawing.Point(192, 1);
            this.m_drivernumericupdownMeterPower.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_drivernumericupdownMeterPower.Name = "m_drivernumericupdownMeterPower";
            this.m_drivernumericupdownMeterPower.SettingName = "meterpower";
            this.m_drivernumericupdownMeterPower.Size = new System.Drawing.Size(64, 20);
            this.m_drivernumericupdownMeterPower.SkipDisableValue = false;
            this.m_drivernumericupdownMeterPower.TabIndex = 1;
            this.m_drivernumericupdownMeterPower.UseDriverIncrement = true;
            this.m_drivernumericupdownMeterPower.UseGroupAccess = false;
            //
            // m_drivernumericupdownMeterTransport
            //
            this.m_drivernumericupdownMeterTransport.Access = null;
            this.m_drivernumericupdownMeterTransport.CheckBoxDisabled = null;
            this.m_drivernumericupdownMeterTransport.DecimalPlaces = 1;
            this.m_drivernumericupdownMeterTransport.DisplayFactor = 0.1D;
            this.m_drivernumericupdownMeterTransport.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_drivernumericupdownMeterTransport.Location = new System.Drawing.Point(192, 34);
            this.m_drivernumericupdownMeterTransport.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_drivernumericupdownMeterTransport.Name = "m_drivernumericupdownMeterTransport";
            this.m_drivernumericupdownMeterTransport.SettingName = "metertransport";
            this.m_drivernumericupdownMeterTransport.Size = new System.Drawing.Size(64, 20);
            this.m_drivernumericupdownMeterTransport.SkipDisableValue = false;
            this.m_drivernumericupdownMeterTransport.TabIndex = 4;
            this.m_drivernumericupdownMeterTransport.UseDriverIncrement = true;
            this.m_drivernumericupdownMeterTransport.UseGroupAccess = false;
            //
            // m_driverlabelMeterTransport
            //
            this.m_driverlabelMeterTransport.Access = null;
            this.m_driverlabelMeterTransport.LabelName = "metertransport";
            this.m_driverlabelMeterTransport.Location = new System.Drawing.Point(0, 37);
            this.m_driverlabelMeterTransport.Name = "m_driverlabelMeterTransport";
            this.m_driverlabelMeterTransport.SettingName = "metertransport";
            this.m_driverlabelMeterTransport.Size = new System.Drawing.Size(190, 18);
            this.m_driverlabelMeterTransport.TabIndex = 3;
            this.m_driverlabelMeterTransport.Text = "Transport on hours:";
            //
            // m_driverbuttonMeterTransport
            //
            this.m_driverbuttonMeterTransport.Access = null;
            this.m_driverbuttonMeterTransport.LabelName = "meterset";
            this.m_driverbuttonMeterTransport.Location = new System.Drawing.Point(282, 32);
            this.m_driverbuttonMeterTransport.Name = "m_driverbuttonMeterTransport";
            this.m_driverbuttonMeterTransport.SettingName = "metertransport";
            this.m_driverbuttonMeterTransport.Size = new System.Drawing.Size(75, 23);
            this.m_driverbuttonMeterTransport.TabIndex = 5;
            this.m_driverbuttonMeterTransport.Text = "Set";
            this.m_driverbuttonMeterTransport.ToolTipName = null;
            this.m_driverbuttonMeterTransport.UseVisualStyleBackColor = true;
            this.m_driverbuttonMeterTransport.Click += new System.EventHandler(this.m_driverbuttonMeterTransport_Click);
            //
            // m_driverlabelMeterPower
            //
            this.m_driverlabelMeterPower.Access = null;
            this.m_driverlabelMeterPower.LabelName = "meterpower";
            this.m_driverlabelMeterPower.Location = new System.Drawing.Point(0, 4);
            this.m_driverlabelMeterPower.Name = "m_driverlabelMeterPower";
            this.m_driverlabelMeterPower.SettingName = "meterpower";
            this.m_driverlabelMeterPower.Size = new System.Drawing.Size(190, 18);
            this.m_driverlabelMeterPower.TabIndex = 0;
            this.m_driverlabelMeterPower.Text = "Power on hours:";
            //
            // m_driverbuttonMeterPower
            //
            this.m_driverbuttonMeterPower.Access = null;
            this.m_driverbuttonMeterPower.LabelName = "meterset";
            this.m_driverbuttonMeterPower.Location = new System.Drawing.Point(282, 0);
            this.m_driverbuttonMeterPower.Name = "m_driverbuttonMeterPower";
            this.m_driverbuttonMeterPower.SettingName = "meterpower";
            this.m_driverbuttonMeterPower.Size = new System.Drawing.Size(75, 23);
            this.m_driverbuttonMeterPower.TabIndex = 2;
            this.m_driverbuttonMeterPower.Text = "Set";
            this.m_driverbuttonMeterPower.ToolTipName = null;
            this.m_driverbuttonMeterPower.UseVisualStyleBackColor = true;
            this.m_driverbuttonMeterPower.Click += new System.EventHandler(this.m_driverbuttonMeterPower_Click);

            //
            // m_drivergroupboxScannerTime
            //
            this.m_drivergroupboxScannerTime.Access = null;
            this.m_drivergroupboxScannerTime.Controls.Add(this.m_toolstripRefreshTime);
            this.m_drivergroupboxScannerTime.Controls.Add(this.m_drivertextboxTimeDate);
            this.m_drivergroupboxScannerTime.Controls.Add(this.m_drivertextboxTimeDateUtc);
            this.m_drivergroupboxScannerTime.Controls.Add(this.m_driverlabelLocalTime2);
            this.m_drivergroupboxScannerTime.Controls.Add(this.m_driverlabelGMT2);
            this.m_drivergroupboxScannerTime.LabelName = "scannertime";
            this.m_drivergroupboxScannerTime.Location = new System.Drawing.Point(8, 120);
            this.m_drivergroupboxScannerTime.Name = "m_drivergroupboxScannerTime";
            this.m_drivergroupboxScannerTime.SettingName = null;
            this.m_drivergroupboxScannerTime.Size = new System.Drawing.Size(234, 116);
            this.m_drivergroupboxScannerTime.TabIndex = 1;
            this.m_drivergroupboxScannerTime.TabStop = false;
            this.m_drivergroupboxScannerTime.Text = "Scanner Time";
            //
            // m_toolstripRefreshTime
            //
            this.m_toolstripRefreshTime.AutoSize = false;
            this.m_toolstripRefreshTime.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolstripRefreshTime.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstripRefreshTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonRefreshTime});
            this.m_toolstripRefreshTime.Location = new System.Drawing.Point(204, 16);
            this.m_toolstripRefreshTime.Name = "m_toolstripRefreshTime";
            this.m_toolstripRefreshTime.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolstripRefreshTime.Size = new System.Drawing.Size(24, 25);
            this.m_toolstripRefreshTime.TabIndex = 5;
            this.m_toolstripRefreshTime.TabStop = true;
            this.m_toolstripRefreshTime.Text = "Refresh";
            //
            // m_drivertoolstripbuttonRefreshTime
            //
            this.m_drivertoolstripbuttonRefreshTime.Access = null;
            this.m_drivertoolstripbuttonRefreshTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonRefreshTime.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Refresh;
            this.m_drivertoolstripbuttonRefreshTime.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonRefreshTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonRefreshTime.LabelName = "tooltip_scannertimerefresh";
            this.m_drivertoolstripbuttonRefreshTime.Name = "m_drivertoolstripbuttonRefreshTime";
            this.m_drivertoolstripbuttonRefreshTime.SettingName = null;
            this.m_drivertoolstripbuttonRefreshTime.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonRefreshTime.Text = "Refresh";
            this.m_drivertoolstripbuttonRefreshTime.ToolTipName = null;
            this.m_drivertoolstripbuttonRefreshTime.Click += new System.EventHandler(this.m_toolstripbuttonRefreshTime_Click);
            //
            // m_drivertextboxTimeDate
            //
            this.m_drivertextboxTimeDate.Access = null;
            this.m_drivertextboxTimeDate.Location = new System.Drawing.Point(8, 88);
            this.m_drivertextboxTimeDate.Name = "m_drivertextboxTimeDate";
            this.m_drivertextboxTimeDate.SettingName = "timedate";
            this.m_drivertextboxTimeDate.Size = new System.Drawing.Size(140, 20);
            this.m_drivertextboxTimeDate.TabIndex = 6;
            //
            // m_drivertextboxTimeDateUtc
            //
            this.m_drivertextboxTimeDateUtc.Access = null;
            this.m_drivertextboxTimeDateUtc.Location = new System.Drawing.Point(8, 40);
            this.m_drivertextboxTimeDateUtc.Name = "m_drivertextboxTimeDateUtc";
            this.m_drivertextboxTimeDateUtc.SettingName = "timedateutc";
            this.m_drivertextboxTimeDateUtc.Size = new System.Drawing.Size(140, 20);
            this.m_drivertextboxTimeDateUtc.TabIndex = 5;
            //
            // m_driverlabelLocalTime2
            //
            this.m_driverlabelLocalTime2.Access = null;
            this.m_driverlabelLocalTime2.LabelName = "localtime";
            this.m_driverlabelLocalTime2.Location = new System.Drawing.Point(6, 68);
            this.m_driverlabelLocalTime2.Name = "m_driverlabelLocalTime2";
            this.m_driverlabelLocalTime2.SettingName = null;
            this.m_driverlabelLocalTime2.Size = new System.Drawing.Size(220, 16);
            this.m_driverlabelLocalTime2.TabIndex = 2;
            this.m_driverlabelLocalTime2.Text = "Corresponding local time:";
            this.m_driverlabelLocalTime2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // m_driverlabelGMT2
            //
            this.m_driverlabelGMT2.Access = null;
            this.m_driverlabelGMT2.LabelName = "utctime";
            this.m_driverlabelGMT2.Location = new System.Drawing.Point(6, 20);
            this.m_driverlabelGMT2.Name = "m_driverlabelGMT2";
            this.m_driverlabelGMT2.SettingName = null;
            this.m_driverlabelGMT2.Size = new System.Drawing.Size(186, 16);
            this.m_driverlabelGMT2.TabIndex = 0;
            this.m_driverlabelGMT2.Text = "Actual (GMT):";
            this.m_driverlabelGMT2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // m_drivergroupboxTest
            //
            this.m_drivergroupboxTest.Access = null;
            this.m_drivergroupboxTest.Controls.Add(this.m_drivercheckboxCountOnlyMode);
            this.m_drivergroupboxTest.Controls.Add(this.m_drivercheckboxPrinter);
            this.m_drivergroupboxTest.Controls.Add(this.m_driverbuttonImageTest);
            this.m_drivergroupboxTest.LabelName = "diagnostictests";
            this.m_drivergroupboxTest.Location = new System.Drawing.Point(8, 10);
            this.m_drivergroupboxTest.Name = "m_drivergroupboxTest";
            this.m_drivergroupboxTest.SettingName = null;
            this.m_drivergroupboxTest.Size = new System.Drawing.Size(234, 100);
            this.m_drivergroupboxTest.TabIndex = 0;
            this.m_drivergroupboxTest.TabStop = false;
            this.m_drivergroupboxTest.Text = "Tests";
            //
            // m_drivercheckboxCountOnlyMode
            //
            this.m_drivercheckboxCountOnlyMode.Access = null;
            this.m_drivercheckboxCountOnlyMode.LabelName = "countonlymode";
            this.m_drivercheckboxCountOnlyMode.Location = new System.Drawing.Point(8, 52);
            this.m_drivercheckboxCountOnlyMode.Name = "m_drivercheckboxCountOnlyMode";
            this.m_drivercheckboxCountOnlyMode.SettingName = "countonlymode";
            this.m_drivercheckboxCountOnlyMode.Size = new System.Drawing.Size(104, 18);
            this.m_drivercheckboxCountOnlyMode.TabIndex = 2;
            this.m_drivercheckboxCountOnlyMode.Text = "Count Only";
            this.m_drivercheckboxCountOnlyMode.UseVisualStyleBackColor = true;
            this.m_drivercheckboxCountOnlyMode.ValueForChecked = "true";
            this.m_drivercheckboxCountOnlyMode.ValueForIndeterminate = null;
            this.m_drivercheckboxCountOnlyMode.ValueForUnchecked = "false";
            this.m_drivercheckboxCountOnlyMode.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            //
            // m_drivercheckboxPrinter
            //
            this.m_drivercheckboxPrinter.Access = null;
            this.m_drivercheckboxPrinter.LabelName = "printertest";
            this.m_drivercheckboxPrinter.Location = new System.Drawing.Point(8, 76);
            this.m_drivercheckboxPrinter.Name = "m_drivercheckboxPrinter";
            this.m_drivercheckboxPrinter.SettingName = "printertest";
            this.m_drivercheckboxPrinter.Size = new System.Drawing.Size(104, 18);
            this.m_drivercheckboxPrinter.TabIndex = 1;
            this.m_drivercheckboxPrinter.Text = "Printer";
            this.m_drivercheckboxPrinter.UseVisualStyleBackColor = true;
            this.m_drivercheckboxPrinter.ValueForChecked = "true";
            this.m_drivercheckboxPrinter.ValueForIndeterminate = null;
            this.m_drivercheckboxPrinter.ValueForUnchecked = "false";
            this.m_drivercheckboxPrinter.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            //
            // m_driverbuttonImageTest
            //
            this.m_driverbuttonImageTest.Access = null;
            this.m_driverbuttonImageTest.LabelName = "imagetest";
            this.m_driverbuttonImageTest.Location = new System.Drawing.Point(8, 20);
            this.m_driverbuttonImageTest.Name = "m_driverbuttonImageTest";
            this.m_driverbuttonImageTest.SettingName = null;
            this.m_driverbuttonImageTest.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonImageTest.TabIndex = 0;
            this.m_driverbuttonImageTest.Text = "Scanner Test";
            this.m_driverbuttonImageTest.ToolTipName = null;
            this.m_driverbuttonImageTest.UseVisualStyleBackColor = true;
            this.m_driverbuttonImageTest.Click += new System.EventHandler(this.m_driverbuttonImageTest_Click);
            //
            // m_driverbuttonCalibrate
            //
            this.m_driverbuttonCalibrate.Access = null;
            this.m_driverbuttonCalibrate.LabelName = "calibrate";
            this.m_driverbuttonCalibrate.Location = new System.Drawing.Point(8, 246);
            this.m_driverbuttonCalibrate.Name = "m_driverbuttonCalibrate";
            this.m_driverbuttonCalibrate.SettingName = "calibrationtype";
            this.m_driverbuttonCalibrate.Size = new System.Drawing.Size(146, 23);
            this.m_driverbuttonCalibrate.TabIndex = 2;
            this.m_driverbuttonCalibrate.Text = "Calibrate...";
            this.m_driverbuttonCalibrate.ToolTipName = null;
            this.m_driverbuttonCalibrate.UseVisualStyleBackColor = true;
            this.m_driverbuttonCalibrate.Click += new System.EventHandler(this.m_driverbuttonCalibrate_Click);
            //
            // m_driverbuttonShipScanner
            //
            this.m_driverbuttonShipScanner.Access = null;
            this.m_driverbuttonShipScanner.LabelName = "shipscanner";
            this.m_driverbuttonShipScanner.Location = new System.Drawing.Point(8, 278);
            this.m_driverbuttonShipScanner.Name = "m_driverbuttonShipScanner";
            this.m_driverbuttonShipScanner.SettingName = null;
            this.m_driverbuttonShipScanner.Size = new System.Drawing.Size(146, 24);
            this.m_driverbuttonShipScanner.TabIndex = 3;
            this.m_driverbuttonShipScanner.Text = "Ship Scanner...";
            this.m_driverbuttonShipScanner.ToolTipName = null;
            this.m_driverbuttonShipScanner.UseVisualStyleBackColor = true;
            this.m_driverbuttonShipScanner.Visible = false;
            this.m_driverbuttonShipScanner.Click += new System.EventHandler(this.m_driverbuttonShipScanner_Click);
            //
            // m_driverbuttonClearFlash
            //
            this.m_driverbuttonClearFlash.Access = null;
            this.m_driverbuttonClearFlash.LabelName = "clearflash";
            this.m_driverbuttonClearFlash.Location = new System.Drawing.Point(8, 278);
            this.m_driverbuttonClearFlash.Name = "m_driverbuttonClearFlash";
            this.m_driverbuttonClearFlash.SettingName = null;
            this.m_driverbuttonClearFlash.Size = new System.Drawing.Size(146, 24);
            this.m_driverbuttonClearFlash.TabIndex = 4;
            this.m_driverbuttonClearFlash.Text = "Clear Flash...";
            this.m_driverbuttonClearFlash.ToolTipName = null;
            this.m_driverbuttonClearFlash.UseVisualStyleBackColor = true;
            this.m_driverbuttonClearFlash.Visible = false;
            this.m_driverbuttonClearFlash.Click += new System.EventHandler(this.m_driverbuttonClearFlash_Click);

            //
            // m_drivertabpageDiagnosticsComponent
            //
            this.m_drivertabpageDiagnosticsComponent.HelpContext = "Diagnostics_Component.htm";
            this.m_drivertabpageDiagnosticsComponent.Access = null;
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_textboxInput);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverlabelFeederMotor);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverlabelFeederClutch);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverlabelRearLamps);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverlabelFrontLamps);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverlabelCoolingFan);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverlabelFlatbed);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverlabelElevator);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverdroplistFeederClutch);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverdroplistFlatbed);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverdroplistElevator);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverdroplistFeederMotor);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverdroplistFrontLamps);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverdroplistRearLamps);
            this.m_drivertabpageDiagnosticsComponent.Controls.Add(this.m_driverdroplistCoolingFan);
            this.m_drivertabpageDiagnosticsComponent.LabelName = "tab_diagnosticscomponent";
            this.m_drivertabpageDiagnosticsComponent.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageDiagnosticsComponent.Name = "m_drivertabpageDiagnosticsComponent";
            this.m_drivertabpageDiagnosticsComponent.Padding = new System.Windows.Forms.Padding(3);
            this.m_drivertabpageDiagnosticsComponent.SettingName = null;
            this.m_drivertabpageDiagnosticsComponent.Size = new System.Drawing.Size(632, 438);
            this.m_drivertabpageDiagnosticsComponent.TabIndex = 1;
            this.m_drivertabpageDiagnosticsComponent.Text = "Component";
            this.m_drivertabpageDiagnosticsComponent.UseVisualStyleBackColor = true;
            //
            // m_textboxInput
            //
            this.m_textboxInput.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_textboxInput.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textboxInput.Location = new System.Drawing.Point(8, 8);
            this.m_textboxInput.Multiline = true;
            this.m_textboxInput.Name = "m_textboxInput";
            this.m_textboxInput.ReadOnly = true;
            this.m_textboxInput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_textboxInput.Size = new System.Drawing.Size(616, 281);
            this.m_textboxInput.TabIndex = 0;
            this.m_textboxInput.WordWrap = false;
            //
            // m_driverlabelFeederMotor
            //
            this.m_driverlabelFeederMotor.Access = null;
            this.m_driverlabelFeederMotor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverlabelFeederMotor.LabelName = "diagadfmotor2";
            this.m_driverlabelFeederMotor.Location = new System.Drawing.Point(314, 344);
            this.m_driverlabelFeederMotor.Name = "m_driverlabelFeederMotor";
            this.m_driverlabelFeederMotor.SettingName = "diagadfmotor2";
            this.m_driverlabelFeederMotor.Size = new System.Drawing.Size(240, 16);
            this.m_driverlabelFeederMotor.TabIndex = 9;
            this.m_driverlabelFeederMotor.Text = "Transport/Feeder Motor:";
            //
            // m_driverlabelFeederClutch
            //
            this.m_driverlabelFeederClutch.Access = null;
            this.m_driverlabelFeederClutch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverlabelFeederClutch.LabelName = "diagfeederclutch2";
            this.m_driverlabelFeederClutch.Location = new System.Drawing.Point(314, 296);
            this.m_driverlabelFeederClutch.Name = "m_driverlabelFeederClutch";
            this.m_driverlabelFeederClutch.SettingName = "diagfeederclutch2";
            this.m_driverlabelFeederClutch.Size = new System.Drawing.Size(240, 16);
            this.m_driverlabelFeederClutch.TabIndex = 7;
            this.m_driverlabelFeederClutch.Text = "Feeder Clutch:";
            //
            // m_driverlabelRearLamps
            //
            this.m_driverlabelRearLamps.Access = null;
            this.m_driverlabelRearLamps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverlabelRearLamps.LabelName = "diaglamprear2";
            this.m_driverlabelRearLamps.Location = new System.Drawing.Point(6, 344);
            this.m_driverlabelRearLamps.Name = "m_driverlabelRearLamps";
            this.m_driverlabelRearLamps.SettingName = "diaglamprear2";
            this.m_driverlabelRearLamps.Size = new System.Drawing.Size(240, 16);
            this.m_driverlabelRearLamps.TabIndex = 3;
            this.m_driverlabelRearLamps.Text = "Rear Lamps:";
            //
            // m_driverlabelFrontLamps
            //
            this.m_driverlabelFrontLamps.Access = null;
            this.m_driverlabelFrontLamps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverlabelFrontLamps.LabelName = "diaglampfront2";
            this.m_driverlabelFrontLamps.Location = new System.Drawing.Point(6, 296);
            this.m_driverlabelFrontLamps.Name = "m_driverlabelFrontLamps";
            this.m_driverlabelFrontLamps.SettingName = "diaglampfront2";
            this.m_driverlabelFrontLamps.Size = new System.Drawing.Size(240, 16);
            this.m_driverlabelFrontLamps.TabIndex = 1;
            this.m_driverlabelFrontLamps.Text = "Front Lamps:";
            //
            // m_driverlabelCoolingFan
            //
            this.m_driverlabelCoolingFan.Access = null;
            this.m_driverlabelCoolingFan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverlabelCoolingFan.LabelName = "diagcoolingfan2";
            this.m_driverlabelCoolingFan.Location = new System.Drawing.Point(6, 392);
            this.m_driverlabelCoolingFan.Name = "m_driverlabelCoolingFan";
            this.m_driverlabelCoolingFan.SettingName = "diagcoolingfan2";
            this.m_driverlabelCoolingFan.Size = new System.Drawing.Size(240, 16);
            this.m_driverlabelCoolingFan.TabIndex = 5;
            this.m_driverlabelCoolingFan.Text = "Cooling Fan:";
            //
            // m_driverlabelFlatbed
            //
            this.m_driverlabelFlatbed.Access = null;
            this.m_driverlabelFlatbed.LabelName = "diagflatbed2";
            this.m_driverlabelFlatbed.Location = new System.Drawing.Point(314, 296);
            this.m_driverlabelFlatbed.Name = "m_driverlabelFlatbed";
            this.m_driverlabelFlatbed.SettingName = "diagflatbed2";
            this.m_driverlabelFlatbed.Size = new System.Drawing.Size(240, 16);
            this.m_driverlabelFlatbed.TabIndex = 13;
            this.m_driverlabelFlatbed.Text = "Flatbed Camera:";
            //
            // m_driverlabelElevator
            //
            this.m_driverlabelElevator.Access = null;
            this.m_driverlabelElevator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverlabelElevator.LabelName = "diagelevator2";
            this.m_driverlabelElevator.Location = new System.Drawing.Point(314, 392);
            this.m_driverlabelElevator.Name = "m_driverlabelElevator";
            this.m_driverlabelElevator.SettingName = "diagelevator2";
            this.m_driverlabelElevator.Size = new System.Drawing.Size(240, 16);
            this.m_driverlabelElevator.TabIndex = 11;
            this.m_driverlabelElevator.Text = "Elevator:";
            //
            // m_driverdroplistFeederClutch
            //
            this.m_driverdroplistFeederClutch.Access = null;
            this.m_driverdroplistFeederClutch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverdroplistFeederClutch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistFeederClutch.FormattingEnabled = true;
            this.m_driverdroplistFeederClutch.Location = new System.Drawing.Point(316, 314);
            this.m_driverdroplistFeederClutch.Name = "m_driverdroplistFeederClutch";
            this.m_driverdroplistFeederClutch.SettingName = "diagfeederclutch2";
            this.m_driverdroplistFeederClutch.Size = new System.Drawing.Size(170, 21);
            this.m_driverdroplistFeederClutch.TabIndex = 8;
            this.m_driverdroplistFeederClutch.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            //
            // m_driverdroplistFlatbed
            //
            this.m_driverdroplistFlatbed.Access = null;
            this.m_driverdroplistFlatbed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistFlatbed.FormattingEnabled = true;
            this.m_driverdroplistFlatbed.Location = new System.Drawing.Point(316, 314);
            this.m_driverdroplistFlatbed.Name = "m_driverdroplistFlatbed";
            this.m_driverdroplistFlatbed.SettingName = "diagflatbed2";
            this.m_driverdroplistFlatbed.Size = new System.Drawing.Size(170, 21);
            this.m_driverdroplistFlatbed.TabIndex = 14;
            this.m_driverdroplistFlatbed.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            //
            // m_driverdroplistElevator
            //
            this.m_driverdroplistElevator.Access = null;
            this.m_driverdroplistElevator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverdroplistElevator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistElevator.FormattingEnabled = true;
            this.m_driverdroplistElevator.Location = new System.Drawing.Point(316, 410);
            this.m_driverdroplistElevator.Name = "m_driverdroplistElevator";
            this.m_driverdroplistElevator.SettingName = "diagelevator2";
            this.m_driverdroplistElevator.Size = new System.Drawing.Size(170, 21);
            this.m_driverdroplistElevator.TabIndex = 12;
            this.m_driverdroplistElevator.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            //
            // m_driverdroplistFeederMotor
            //
            this.m_driverdroplistFeederMotor.Access = null;
            this.m_driverdroplistFeederMotor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverdroplistFeederMotor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistFeederMotor.FormattingEnabled = true;
            this.m_driverdroplistFeederMotor.Location = new System.Drawing.Point(316, 362);
            this.m_driverdroplistFeederMotor.Name = "m_driverdroplistFeederMotor";
            this.m_driverdroplistFeederMotor.SettingName = "diagadfmotor2";
            this.m_driverdroplistFeederMotor.Size = new System.Drawing.Size(170, 21);
            this.m_driverdroplistFeederMotor.TabIndex = 10;
            this.m_driverdroplistFeederMotor.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            //
            // m_driverdroplistFrontLamps
            //
            this.m_driverdroplistFrontLamps.Access = null;
            this.m_driverdroplistFrontLamps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverdroplistFrontLamps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistFrontLamps.FormattingEnabled = true;
            this.m_driverdroplistFrontLamps.Location = new System.Drawing.Point(8, 314);
            this.m_driverdroplistFrontLamps.Name = "m_driverdroplistFrontLamps";
            this.m_driverdroplistFrontLamps.SettingName = "diaglampfront2";
            this.m_driverdroplistFrontLamps.Size = new System.Drawing.Size(170, 21);
            this.m_driverdroplistFrontLamps.TabIndex = 2;
            this.m_driverdroplistFrontLamps.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            //
            // m_driverdroplistRearLamps
            //
            this.m_driverdroplistRearLamps.Access = null;
            this.m_driverdroplistRearLamps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverdroplistRearLamps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistRearLamps.FormattingEnabled = true;
            this.m_driverdroplistRearLamps.Location = new System.Drawing.Point(8, 362);
            this.m_driverdroplistRearLamps.Name = "m_driverdroplistRearLamps";
            this.m_driverdroplistRearLamps.SettingName = "diaglamprear2";
            this.m_driverdroplistRearLamps.Size = new System.Drawing.Size(170, 21);
            this.m_driverdroplistRearLamps.TabIndex = 4;
            this.m_driverdroplistRearLamps.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            //
            // m_driverdroplistCoolingFan
            //
            this.m_driverdroplistCoolingFan.Access = null;
            this.m_driverdroplistCoolingFan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_driverdroplistCoolingFan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistCoolingFan.FormattingEnabled = true;
            this.m_driverdroplistCoolingFan.Location = new System.Drawing.Point(8, 410);
            this.m_driverdroplistCoolingFan.Name = "m_driverdroplistCoolingFan";
            this.m_driverdroplistCoolingFan.SettingName = "diagcoolingfan2";
            this.m_driverdroplistCoolingFan.Size = new System.Drawing.Size(170, 21);
            this.m_driverdroplistCoolingFan.TabIndex = 6;
            this.m_driverdroplistCoolingFan.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);

            //
            // m_drivertabpageDiagnosticsDebug
            //
            this.m_drivertabpageDiagnosticsDebug.HelpContext = "Diagnostics_Debug.htm";
            this.m_drivertabpageDiagnosticsDebug.Access = null;
            this.m_drivertabpageDiagnosticsDebug.Controls.Add(this.m_drivergroupboxSimulation);
            this.m_drivertabpageDiagnosticsDebug.Controls.Add(this.m_driverlabelDebugLogging);
            this.m_drivertabpageDiagnosticsDebug.Controls.Add(this.m_drivergroupboxDebugImages);
            this.m_drivertabpageDiagnosticsDebug.Controls.Add(this.m_drivergroupboxDebug);
            this.m_drivertabpageDiagnosticsDebug.LabelName = "tab_diagnosticsdebug";
            this.m_drivertabpageDiagnosticsDebug.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageDiagnosticsDebug.Name = "m_drivertabpageDiagnosticsDebug";
            this.m_drivertabpageDiagnosticsDebug.SettingName = null;
            this.m_drivertabpageDiagnosticsDebug.Size = new System.Drawing.Size(632, 438);
            this.m_drivertabpageDiagnosticsDebug.TabIndex = 3;
            this.m_drivertabpageDiagnosticsDebug.Text = "Debug";
            this.m_drivertabpageDiagnosticsDebug.UseVisualStyleBackColor = true;
            //
            // m_drivergroupboxSimulation
            //
            this.m_drivergroupboxSimulation.Access = null;
            this.m_drivergroupboxSimulation.Controls.Add(this.m_comboboxSimulationFlatbed);
            this.m_drivergroupboxSimulation.Controls.Add(this.m_checkedlistboxSimulationFlag);
            this.m_drivergroupboxSimulation.Controls.Add(this.m_driverlabelSimulationFlatbed);
            this.m_drivergroupboxSimulation.Controls.Add(this.m_driverlabelSimulationFlag);
            this.m_drivergroupboxSimulation.Controls.Add(this.m_comboboxSimulationModel);
            this.m_drivergroupboxSimulation.Controls.Add(this.m_driverlabelModel);
            this.m_drivergroupboxSimulation.Controls.Add(this.m_drivercheckboxSimulation);
            this.m_drivergroupboxSimulation.LabelName = "debug_simulation";
            this.m_drivergroupboxSimulation.Location = new System.Drawing.Point(8, 290);
            this.m_drivergroupboxSimulation.Name = "m_drivergroupboxSimulation";
            this.m_drivergroupboxSimulation.SettingName = null;
            this.m_drivergroupboxSimulation.Size = new System.Drawing.Size(332, 140);
            this.m_drivergroupboxSimulation.TabIndex = 2;
            this.m_drivergroupboxSimulation.TabStop = false;
            this.m_drivergroupboxSimulation.Text = "Simulation";
            //
            // m_comboboxSimulationFlatbed
            //
            this.m_comboboxSimulationFlatbed.Access = null;
            this.m_comboboxSimulationFlatbed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxSimulationFlatbed.FormattingEnabled = true;
            this.m_comboboxSimulationFlatbed.Location = new System.Drawing.Point(8, 110);
            this.m_comboboxSimulationFlatbed.Name = "m_comboboxSimulationFlatbed";
            this.m_comboboxSimulationFlatbed.SettingName = null;
            this.m_comboboxSimulationFlatbed.Size = new System.Drawing.Size(120, 21);
            this.m_comboboxSimulationFlatbed.TabIndex = 5;
            this.m_comboboxSimulationFlatbed.SelectedIndexChanged += new System.EventHandler(this.m_comboboxSimulationFlatbed_SelectedIndexChanged);
            //
            // m_checkedlistboxSimulationFlag
            //
            this.m_checkedlistboxSimulationFlag.FormattingEnabled = true;
            this.m_checkedlistboxSimulationFlag.IntegralHeight = false;
            this.m_checkedlistboxSimulationFlag.Location = new System.Drawing.Point(140, 62);
            this.m_checkedlistboxSimulationFlag.Name = "m_checkedlistboxSimulationFlag";
            this.m_checkedlistboxSimulationFlag.Size = new System.Drawing.Size(184, 70);
            this.m_checkedlistboxSimulationFlag.TabIndex = 4;
            this.m_checkedlistboxSimulationFlag.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_checkedlistboxSimulationFlag_ItemCheck);
            //
            // m_driverlabelSimulationFlatbed
            //
            this.m_driverlabelSimulationFlatbed.Access = null;
            this.m_driverlabelSimulationFlatbed.LabelName = "debug_simulation_flatbed";
            this.m_driverlabelSimulationFlatbed.Location = new System.Drawing.Point(6, 92);
            this.m_driverlabelSimulationFlatbed.Name = "m_driverlabelSimulationFlatbed";
            this.m_driverlabelSimulationFlatbed.SettingName = null;
            this.m_driverlabelSimulationFlatbed.Size = new System.Drawing.Size(120, 16);
            this.m_driverlabelSimulationFlatbed.TabIndex = 4;
            this.m_driverlabelSimulationFlatbed.Text = "Flatbed:";
            this.m_driverlabelSimulationFlatbed.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // m_driverlabelSimulationFlag
            //
            this.m_driverlabelSimulationFlag.Access = null;
            this.m_driverlabelSimulationFlag.LabelName = "debug_simulation_flag";
            this.m_driverlabelSimulationFlag.Location = new System.Drawing.Point(138, 44);
            this.m_driverlabelSimulationFlag.Name = "m_driverlabelSimulationFlag";
            this.m_driverlabelSimulationFlag.SettingName = null;
            this.m_driverlabelSimulationFlag.Size = new System.Drawing.Size(184, 16);
            this.m_driverlabelSimulationFlag.TabIndex = 3;
            this.m_driverlabelSimulationFlag.Text = "Flags:";
            this.m_driverlabelSimulationFlag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // m_comboboxSimulationModel
            //
            this.m_comboboxSimulationModel.Access = null;
            this.m_comboboxSimulationModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxSimulationModel.FormattingEnabled = true;
            this.m_comboboxSimulationModel.Location = new System.Drawing.Point(8, 62);
            this.m_comboboxSimulationModel.Name = "m_comboboxSimulationModel";
            this.m_comboboxSimulationModel.SettingName = null;
            this.m_comboboxSimulationModel.Size = new System.Drawing.Size(120, 21);
            this.m_comboboxSimulationModel.TabIndex = 2;
            this.m_comboboxSimulationModel.SelectedValueChanged += new System.EventHandler(this.m_comboboxSimulationModel_SelectedValueChanged);
            //
            // m_driverlabelModel
            //
            this.m_driverlabelModel.Access = null;
            this.m_driverlabelModel.LabelName = "debug_simulation_model";
            this.m_driverlabelModel.Location = new System.Drawing.Point(6, 44);
            this.m_driverlabelModel.Name = "m_driverlabelModel";
            this.m_driverlabelModel.SettingName = null;
            this.m_driverlabelModel.Size = new System.Drawing.Size(120, 16);
            this.m_driverlabelModel.TabIndex = 1;
            this.m_driverlabelModel.Text = "Model:";
            this.m_driverlabelModel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // m_drivercheckboxSimulation
            //
            this.m_drivercheckboxSimulation.Access = null;
            this.m_drivercheckboxSimulation.LabelName = "debug_simulation_on";
            this.m_drivercheckboxSimulation.Location = new System.Drawing.Point(8, 20);
            this.m_drivercheckboxSimulation.Name = "m_drivercheckboxSimulation";
            this.m_drivercheckboxSimulation.SettingName = null;
            this.m_drivercheckboxSimulation.Size = new System.Drawing.Size(104, 16);
            this.m_drivercheckboxSimulation.TabIndex = 0;
            this.m_drivercheckboxSimulation.Text = "On";
            this.m_drivercheckboxSimulation.UseVisualStyleBackColor = true;
            this.m_drivercheckboxSimulation.ValueForChecked = null;
            this.m_drivercheckboxSimulation.ValueForIndeterminate = null;
            this.m_drivercheckboxSimulation.ValueForUnchecked = null;
            this.m_drivercheckboxSimulation.CheckedChanged += new System.EventHandler(this.m_drivercheckboxSimulation_CheckedChanged);
            //
            // m_driverlabelDebugLogging
            //
            this.m_driverlabelDebugLogging.Access = null;
            this.m_driverlabelDebugLogging.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_driverlabelDebugLogging.LabelName = "debug_loggingnote";
            this.m_driverlabelDebugLogging.Location = new System.Drawing.Point(348, 14);
            this.m_driverlabelDebugLogging.Name = "m_driverlabelDebugLogging";
            this.m_driverlabelDebugLogging.SettingName = null;
            this.m_driverlabelDebugLogging.Size = new System.Drawing.Size(276, 100);
            this.m_driverlabelDebugLogging.TabIndex = 3;
            //
            // m_drivergroupboxDebugImages
            //
            this.m_drivergroupboxDebugImages.Access = null;
            this.m_drivergroupboxDebugImages.Controls.Add(this.m_drivertrackbarRetention);
            this.m_drivergroupboxDebugImages.Controls.Add(this.m_drivercheckboxSaveAppImage);
            this.m_drivergroupboxDebugImages.Controls.Add(this.m_drivernumericupdownRetention);
            this.m_drivergroupboxDebugImages.Controls.Add(this.m_labelRetentionMax);
            this.m_drivergroupboxDebugImages.Controls.Add(this.m_driverlabelRetentionMin);
            this.m_drivergroupboxDebugImages.Controls.Add(this.m_drivercheckboxSaveScannerImage);
            this.m_drivergroupboxDebugImages.Controls.Add(this.m_driverlabelRetentionImages);
            this.m_drivergroupboxDebugImages.Controls.Add(this.m_driverlabelRetention);
            this.m_drivergroupboxDebugImages.LabelName = "debug_images";
            this.m_drivergroupboxDebugImages.Location = new System.Drawing.Point(8, 122);
            this.m_drivergroupboxDebugImages.Name = "m_drivergroupboxDebugImages";
            this.m_drivergroupboxDebugImages.SettingName = null;
            this.m_drivergroupboxDebugImages.Size = new System.Drawing.Size(332, 160);
            this.m_drivergroupboxDebugImages.TabIndex = 1;
            this.m_drivergroupboxDebugImages.TabStop = false;
            this.m_drivergroupboxDebugImages.Text = "Images";
            //
            // m_drivertrackbarRetention
            //
            this.m_drivertrackbarRetention.Access = null;
            this.m_drivertrackbarRetention.AutoSize = false;
            this.m_drivertrackbarRetention.CheckBoxDisabled = null;
            this.m_drivertrackbarRetention.LargeChange = 1;
            this.m_drivertrackbarRetention.Location = new System.Drawing.Point(46, 92);
            this.m_drivertrackbarRetention.Maximum = 16;
            this.m_drivertrackbarRetention.MaxLabel = this.m_labelRetentionMax;
            this.m_drivertrackbarRetention.MinLabel = null;
            this.m_drivertrackbarRetention.Name = "m_drivertrackbarRetention";
            this.m_drivertrackbarRetention.NumericUpDown = this.m_drivernumericupdownRetention;
            this.m_drivertrackbarRetention.SettingName = "imagedump2retention";
            this.m_drivertrackbarRetention.Size = new System.Drawing.Size(152, 32);
            this.m_drivertrackbarRetention.TabIndex = 4;
            this.m_drivertrackbarRetention.TextBox = null;
        }
        #endregion
    }
}
