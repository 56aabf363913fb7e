namespace Velneto.LorsaTix.TwainGuiGartedor
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Velneto.LorsaTix.TwainGuiGartedor.Properties;
	using Velneto.LorsaTix.UI.DriverForms;
	public partial class MainForm :
		DriverFormMain
	{
		/// <summary>
		/// Continues the layout; hidden group boxes keep setting-bound controls reachable but never
		/// shown.
		/// </summary>
		void InitializeComponentPart7()
		{
			this.m_drivertextboxIATemplateC.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_driverdroplistIATemplate
			// 
			this.m_driverdroplistIATemplate.Access = null;
			this.m_driverdroplistIATemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_driverdroplistIATemplate.FormattingEnabled = true;
			this.m_driverdroplistIATemplate.Location = new System.Drawing.Point(2, 32);
			this.m_driverdroplistIATemplate.Name = "m_driverdroplistIATemplate";
			this.m_driverdroplistIATemplate.SettingName = "iatemplate";
			this.m_driverdroplistIATemplate.Size = new System.Drawing.Size(210, 21);
			this.m_driverdroplistIATemplate.TabIndex = 1;
			this.m_driverdroplistIATemplate.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxCheckDigit
			// 
			this.m_drivercheckboxCheckDigit.Access = null;
			this.m_drivercheckboxCheckDigit.LabelName = "checkdigit";
			this.m_drivercheckboxCheckDigit.Location = new System.Drawing.Point(8, 370);
			this.m_drivercheckboxCheckDigit.Name = "m_drivercheckboxCheckDigit";
			this.m_drivercheckboxCheckDigit.SettingName = "checkdigit";
			this.m_drivercheckboxCheckDigit.Size = new System.Drawing.Size(180, 18);
			this.m_drivercheckboxCheckDigit.TabIndex = 6;
			this.m_drivercheckboxCheckDigit.Text = "Check Digit";
			this.m_drivercheckboxCheckDigit.UseVisualStyleBackColor = true;
			this.m_drivercheckboxCheckDigit.ValueForChecked = "true";
			this.m_drivercheckboxCheckDigit.ValueForIndeterminate = null;
			this.m_drivercheckboxCheckDigit.ValueForUnchecked = "false";
			this.m_drivercheckboxCheckDigit.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivergroupboxIATemplate
			// 
			this.m_drivergroupboxIATemplate.Access = null;
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_toolstripIATemplate);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_comboboxIATemplate);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_drivergroupboxIALevelToFollow);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_numericupdownIAWidthD);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_numericupdownIAWidthC);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_numericupdownIAWidthB);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_numericupdownIAWidthA);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_labelIAFieldA);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_labelIAFieldD);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_labelIAFieldC);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_labelIAFieldB);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_driverlabelIAWidth);
			this.m_drivergroupboxIATemplate.Controls.Add(this.m_driverlabelIAFormat);
			this.m_drivergroupboxIATemplate.LabelName = "iatemplate_group";
			this.m_drivergroupboxIATemplate.Location = new System.Drawing.Point(8, 110);
			this.m_drivergroupboxIATemplate.Name = "m_drivergroupboxIATemplate";
			this.m_drivergroupboxIATemplate.SettingName = "iatemplate";
			this.m_drivergroupboxIATemplate.Size = new System.Drawing.Size(616, 220);
			this.m_drivergroupboxIATemplate.TabIndex = 3;
			this.m_drivergroupboxIATemplate.TabStop = false;
			this.m_drivergroupboxIATemplate.Text = "Template";
			// 
			// m_toolstripIATemplate
			// 
			this.m_toolstripIATemplate.AutoSize = false;
			this.m_toolstripIATemplate.Dock = System.Windows.Forms.DockStyle.None;
			this.m_toolstripIATemplate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolstripIATemplate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonIATemplateReset});
			this.m_toolstripIATemplate.Location = new System.Drawing.Point(396, 18);
			this.m_toolstripIATemplate.Name = "m_toolstripIATemplate";
			this.m_toolstripIATemplate.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.m_toolstripIATemplate.Size = new System.Drawing.Size(24, 25);
			this.m_toolstripIATemplate.TabIndex = 13;
			this.m_toolstripIATemplate.TabStop = true;
			this.m_toolstripIATemplate.Text = "Refresh";
			// 
			// m_drivertoolstripbuttonIATemplateReset
			// 
			this.m_drivertoolstripbuttonIATemplateReset.Access = null;
			this.m_drivertoolstripbuttonIATemplateReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_drivertoolstripbuttonIATemplateReset.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Clear;
			this.m_drivertoolstripbuttonIATemplateReset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.m_drivertoolstripbuttonIATemplateReset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_drivertoolstripbuttonIATemplateReset.LabelName = "";
			this.m_drivertoolstripbuttonIATemplateReset.Name = "m_drivertoolstripbuttonIATemplateReset";
			this.m_drivertoolstripbuttonIATemplateReset.SettingName = null;
			this.m_drivertoolstripbuttonIATemplateReset.Size = new System.Drawing.Size(23, 22);
			this.m_drivertoolstripbuttonIATemplateReset.Text = "Refresh";
			this.m_drivertoolstripbuttonIATemplateReset.ToolTipName = "reset";
			this.m_drivertoolstripbuttonIATemplateReset.Click += new System.EventHandler(this.m_drivertoolstripbuttonIATemplateReset_Click);
			// 
			// m_comboboxIATemplate
			// 
			this.m_comboboxIATemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_comboboxIATemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxIATemplate.FormattingEnabled = true;
			this.m_comboboxIATemplate.Location = new System.Drawing.Point(178, 20);
			this.m_comboboxIATemplate.Name = "m_comboboxIATemplate";
			this.m_comboboxIATemplate.Size = new System.Drawing.Size(210, 21);
			this.m_comboboxIATemplate.TabIndex = 12;
			this.m_comboboxIATemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_comboboxIATemplate_DrawItem);
			this.m_comboboxIATemplate.SelectedValueChanged += new System.EventHandler(this.m_comboboxIATemplate_SelectedValueChanged);
			// 
			// m_drivergroupboxIALevelToFollow
			// 
			this.m_drivergroupboxIALevelToFollow.Access = null;
			this.m_drivergroupboxIALevelToFollow.Controls.Add(this.m_comboboxIALevelToFollow1);
			this.m_drivergroupboxIALevelToFollow.Controls.Add(this.m_comboboxIALevelToFollow2);
			this.m_drivergroupboxIALevelToFollow.Controls.Add(this.m_comboboxIALevelToFollow3);
			this.m_drivergroupboxIALevelToFollow.Controls.Add(this.m_driverlabelIALevelToFollow1);
			this.m_drivergroupboxIALevelToFollow.Controls.Add(this.m_driverlabelIALevelToFollow2);
			this.m_drivergroupboxIALevelToFollow.Controls.Add(this.m_driverlabelIALevelToFollow3);
			this.m_drivergroupboxIALevelToFollow.LabelName = "ialeveltofollow";
			this.m_drivergroupboxIALevelToFollow.Location = new System.Drawing.Point(10, 102);
			this.m_drivergroupboxIALevelToFollow.Name = "m_drivergroupboxIALevelToFollow";
			this.m_drivergroupboxIALevelToFollow.SettingName = "ialeveltofollow1";
			this.m_drivergroupboxIALevelToFollow.Size = new System.Drawing.Size(385, 108);
			this.m_drivergroupboxIALevelToFollow.TabIndex = 11;
			this.m_drivergroupboxIALevelToFollow.TabStop = false;
			this.m_drivergroupboxIALevelToFollow.Text = "Next Level";
			// 
			// m_comboboxIALevelToFollow1
			// 
			this.m_comboboxIALevelToFollow1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxIALevelToFollow1.FormattingEnabled = true;
			this.m_comboboxIALevelToFollow1.Location = new System.Drawing.Point(170, 80);
			this.m_comboboxIALevelToFollow1.Name = "m_comboboxIALevelToFollow1";
			this.m_comboboxIALevelToFollow1.Size = new System.Drawing.Size(208, 21);
			this.m_comboboxIALevelToFollow1.TabIndex = 5;
			this.m_comboboxIALevelToFollow1.SelectedValueChanged += new System.EventHandler(this.m_comboboxIALevelToFollow1_SelectedValueChanged);
			// 
			// m_comboboxIALevelToFollow2
			// 
			this.m_comboboxIALevelToFollow2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxIALevelToFollow2.FormattingEnabled = true;
			this.m_comboboxIALevelToFollow2.Location = new System.Drawing.Point(170, 50);
			this.m_comboboxIALevelToFollow2.Name = "m_comboboxIALevelToFollow2";
			this.m_comboboxIALevelToFollow2.Size = new System.Drawing.Size(208, 21);
			this.m_comboboxIALevelToFollow2.TabIndex = 3;
			this.m_comboboxIALevelToFollow2.SelectedValueChanged += new System.EventHandler(this.m_comboboxIALevelToFollow2_SelectedValueChanged);
			// 
			// m_comboboxIALevelToFollow3
			// 
			this.m_comboboxIALevelToFollow3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxIALevelToFollow3.FormattingEnabled = true;
			this.m_comboboxIALevelToFollow3.Location = new System.Drawing.Point(170, 20);
			this.m_comboboxIALevelToFollow3.Name = "m_comboboxIALevelToFollow3";
			this.m_comboboxIALevelToFollow3.Size = new System.Drawing.Size(208, 21);
			this.m_comboboxIALevelToFollow3.TabIndex = 1;
			this.m_comboboxIALevelToFollow3.SelectedValueChanged += new System.EventHandler(this.m_comboboxIALevelToFollow3_SelectedValueChanged);
			// 
			// m_driverlabelIALevelToFollow1
			// 
			this.m_driverlabelIALevelToFollow1.Access = null;
			this.m_driverlabelIALevelToFollow1.LabelName = "ialeveltofollow1";
			this.m_driverlabelIALevelToFollow1.Location = new System.Drawing.Point(6, 82);
			this.m_driverlabelIALevelToFollow1.Name = "m_driverlabelIALevelToFollow1";
			this.m_driverlabelIALevelToFollow1.SettingName = "ialeveltofollow1";
			this.m_driverlabelIALevelToFollow1.Size = new System.Drawing.Size(160, 16);
			this.m_driverlabelIALevelToFollow1.TabIndex = 4;
			this.m_driverlabelIALevelToFollow1.Text = "After Level 1:";
			// 
			// m_driverlabelIALevelToFollow2
			// 
			this.m_driverlabelIALevelToFollow2.Access = null;
			this.m_driverlabelIALevelToFollow2.LabelName = "ialeveltofollow2";
			this.m_driverlabelIALevelToFollow2.Location = new System.Drawing.Point(6, 52);
			this.m_driverlabelIALevelToFollow2.Name = "m_driverlabelIALevelToFollow2";
			this.m_driverlabelIALevelToFollow2.SettingName = "ialeveltofollow2";
			this.m_driverlabelIALevelToFollow2.Size = new System.Drawing.Size(160, 16);
			this.m_driverlabelIALevelToFollow2.TabIndex = 2;
			this.m_driverlabelIALevelToFollow2.Text = "After Level 2:";
			// 
			// m_driverlabelIALevelToFollow3
			// 
			this.m_driverlabelIALevelToFollow3.Access = null;
			this.m_driverlabelIALevelToFollow3.LabelName = "ialeveltofollow3";
			this.m_driverlabelIALevelToFollow3.Location = new System.Drawing.Point(6, 22);
			this.m_driverlabelIALevelToFollow3.Name = "m_driverlabelIALevelToFollow3";
			this.m_driverlabelIALevelToFollow3.SettingName = "ialeveltofollow3";
			this.m_driverlabelIALevelToFollow3.Size = new System.Drawing.Size(160, 16);
			this.m_driverlabelIALevelToFollow3.TabIndex = 0;
			this.m_driverlabelIALevelToFollow3.Text = "After Level 3:";
			// 
			// m_numericupdownIAWidthD
			// 
			this.m_numericupdownIAWidthD.Location = new System.Drawing.Point(508, 72);
			this.m_numericupdownIAWidthD.Name = "m_numericupdownIAWidthD";
			this.m_numericupdownIAWidthD.Size = new System.Drawing.Size(45, 20);
			this.m_numericupdownIAWidthD.TabIndex = 10;
			this.m_numericupdownIAWidthD.ValueChanged += new System.EventHandler(this.m_numericupdownIAWidth_ValueChanged);
			// 
			// m_numericupdownIAWidthC
			// 
			this.m_numericupdownIAWidthC.Location = new System.Drawing.Point(398, 72);
			this.m_numericupdownIAWidthC.Name = "m_numericupdownIAWidthC";
			this.m_numericupdownIAWidthC.Size = new System.Drawing.Size(45, 20);
			this.m_numericupdownIAWidthC.TabIndex = 8;
			this.m_numericupdownIAWidthC.ValueChanged += new System.EventHandler(this.m_numericupdownIAWidth_ValueChanged);
			// 
			// m_numericupdownIAWidthB
			// 
			this.m_numericupdownIAWidthB.Location = new System.Drawing.Point(288, 72);
			this.m_numericupdownIAWidthB.Name = "m_numericupdownIAWidthB";
			this.m_numericupdownIAWidthB.Size = new System.Drawing.Size(45, 20);
			this.m_numericupdownIAWidthB.TabIndex = 6;
			this.m_numericupdownIAWidthB.ValueChanged += new System.EventHandler(this.m_numericupdownIAWidth_ValueChanged);
			// 
			// m_numericupdownIAWidthA
			// 
			this.m_numericupdownIAWidthA.Location = new System.Drawing.Point(178, 72);
			this.m_numericupdownIAWidthA.Name = "m_numericupdownIAWidthA";
			this.m_numericupdownIAWidthA.Size = new System.Drawing.Size(45, 20);
			this.m_numericupdownIAWidthA.TabIndex = 4;
			this.m_numericupdownIAWidthA.ValueChanged += new System.EventHandler(this.m_numericupdownIAWidth_ValueChanged);
			// 
			// m_labelIAFieldA
			// 
			this.m_labelIAFieldA.Location = new System.Drawing.Point(176, 52);
			this.m_labelIAFieldA.Name = "m_labelIAFieldA";
			this.m_labelIAFieldA.Size = new System.Drawing.Size(100, 16);
			this.m_labelIAFieldA.TabIndex = 3;
			this.m_labelIAFieldA.Text = "Fixed";
			this.m_labelIAFieldA.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_labelIAFieldD
			// 
			this.m_labelIAFieldD.Location = new System.Drawing.Point(506, 52);
			this.m_labelIAFieldD.Name = "m_labelIAFieldD";
			this.m_labelIAFieldD.Size = new System.Drawing.Size(100, 16);
			this.m_labelIAFieldD.TabIndex = 9;
			this.m_labelIAFieldD.Text = "Level 1";
			this.m_labelIAFieldD.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_labelIAFieldC
			// 
			this.m_labelIAFieldC.Location = new System.Drawing.Point(396, 52);
			this.m_labelIAFieldC.Name = "m_labelIAFieldC";
			this.m_labelIAFieldC.Size = new System.Drawing.Size(101, 16);
			this.m_labelIAFieldC.TabIndex = 7;
			this.m_labelIAFieldC.Text = "Level 2 ";
			this.m_labelIAFieldC.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_labelIAFieldB
			// 
			this.m_labelIAFieldB.Location = new System.Drawing.Point(286, 52);
			this.m_labelIAFieldB.Name = "m_labelIAFieldB";
			this.m_labelIAFieldB.Size = new System.Drawing.Size(100, 16);
			this.m_labelIAFieldB.TabIndex = 5;
			this.m_labelIAFieldB.Text = "Level 3";
			this.m_labelIAFieldB.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_driverlabelIAWidth
			// 
			this.m_driverlabelIAWidth.Access = null;
			this.m_driverlabelIAWidth.LabelName = "iatemplate_width";
			this.m_driverlabelIAWidth.Location = new System.Drawing.Point(6, 74);
			this.m_driverlabelIAWidth.Name = "m_driverlabelIAWidth";
			this.m_driverlabelIAWidth.SettingName = "iatemplate";
			this.m_driverlabelIAWidth.Size = new System.Drawing.Size(168, 16);
			this.m_driverlabelIAWidth.TabIndex = 2;
			this.m_driverlabelIAWidth.Text = "Field width:";
			// 
			// m_driverlabelIAFormat
			// 
			this.m_driverlabelIAFormat.Access = null;
			this.m_driverlabelIAFormat.LabelName = "iatemplate";
			this.m_driverlabelIAFormat.Location = new System.Drawing.Point(6, 22);
			this.m_driverlabelIAFormat.Name = "m_driverlabelIAFormat";
			this.m_driverlabelIAFormat.SettingName = "iatemplate";
			this.m_driverlabelIAFormat.Size = new System.Drawing.Size(168, 16);
			this.m_driverlabelIAFormat.TabIndex = 0;
			this.m_driverlabelIAFormat.Text = "Format:";
			// 
			// m_drivergroupboxIAStart
			// 
			this.m_drivergroupboxIAStart.Access = null;
			this.m_drivergroupboxIAStart.Controls.Add(this.m_lableIAPeriodC);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_lableIAPeriodB);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_lableIAPeriodA);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_textboxIAStartingD);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_labelIAValueD);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_textboxIAStartingC);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_labelIAValueC);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_textboxIAStartingB);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_labelIAValueB);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_textboxIAStartingA);
			this.m_drivergroupboxIAStart.Controls.Add(this.m_labelIAValueA);
			this.m_drivergroupboxIAStart.LabelName = "iastarting";
			this.m_drivergroupboxIAStart.Location = new System.Drawing.Point(8, 40);
			this.m_drivergroupboxIAStart.Name = "m_drivergroupboxIAStart";
			this.m_drivergroupboxIAStart.SettingName = "iastarting";
			this.m_drivergroupboxIAStart.Size = new System.Drawing.Size(616, 62);
			this.m_drivergroupboxIAStart.TabIndex = 2;
			this.m_drivergroupboxIAStart.TabStop = false;
			this.m_drivergroupboxIAStart.Text = "Starting Address";
			// 
			// m_lableIAPeriodC
			// 
			this.m_lableIAPeriodC.Location = new System.Drawing.Point(498, 37);
			this.m_lableIAPeriodC.Name = "m_lableIAPeriodC";
			this.m_lableIAPeriodC.Size = new System.Drawing.Size(10, 16);
			this.m_lableIAPeriodC.TabIndex = 8;
			this.m_lableIAPeriodC.Text = ".";
			// 
			// m_lableIAPeriodB
			// 
			this.m_lableIAPeriodB.Location = new System.Drawing.Point(388, 37);
			this.m_lableIAPeriodB.Name = "m_lableIAPeriodB";
			this.m_lableIAPeriodB.Size = new System.Drawing.Size(10, 16);
			this.m_lableIAPeriodB.TabIndex = 5;
			this.m_lableIAPeriodB.Text = ".";
			// 
			// m_lableIAPeriodA
			// 
			this.m_lableIAPeriodA.Location = new System.Drawing.Point(278, 37);
			this.m_lableIAPeriodA.Name = "m_lableIAPeriodA";
			this.m_lableIAPeriodA.Size = new System.Drawing.Size(10, 16);
			this.m_lableIAPeriodA.TabIndex = 2;
			this.m_lableIAPeriodA.Text = ".";
			// 
			// m_textboxIAStartingD
			// 
			this.m_textboxIAStartingD.Location = new System.Drawing.Point(508, 34);
			this.m_textboxIAStartingD.Name = "m_textboxIAStartingD";
			this.m_textboxIAStartingD.Size = new System.Drawing.Size(100, 20);
			this.m_textboxIAStartingD.TabIndex = 10;
			this.m_textboxIAStartingD.TextChanged += new System.EventHandler(this.m_textboxIAStarting_TextChanged);
			// 
			// m_labelIAValueD
			// 
			this.m_labelIAValueD.Location = new System.Drawing.Point(506, 14);
			this.m_labelIAValueD.Name = "m_labelIAValueD";
			this.m_labelIAValueD.Size = new System.Drawing.Size(100, 16);
			this.m_labelIAValueD.TabIndex = 9;
			this.m_labelIAValueD.Text = "Level 1";
			this.m_labelIAValueD.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_textboxIAStartingC
			// 
			this.m_textboxIAStartingC.Location = new System.Drawing.Point(398, 34);
			this.m_textboxIAStartingC.Name = "m_textboxIAStartingC";
			this.m_textboxIAStartingC.Size = new System.Drawing.Size(100, 20);
			this.m_textboxIAStartingC.TabIndex = 7;
			this.m_textboxIAStartingC.TextChanged += new System.EventHandler(this.m_textboxIAStarting_TextChanged);
			// 
			// m_labelIAValueC
			// 
			this.m_labelIAValueC.Location = new System.Drawing.Point(396, 14);
			this.m_labelIAValueC.Name = "m_labelIAValueC";
			this.m_labelIAValueC.Size = new System.Drawing.Size(100, 16);
			this.m_labelIAValueC.TabIndex = 6;
			this.m_labelIAValueC.Text = "Level 2";
			this.m_labelIAValueC.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_textboxIAStartingB
			// 
			this.m_textboxIAStartingB.Location = new System.Drawing.Point(288, 34);
			this.m_textboxIAStartingB.Name = "m_textboxIAStartingB";
			this.m_textboxIAStartingB.Size = new System.Drawing.Size(100, 20);
			this.m_textboxIAStartingB.TabIndex = 4;
			this.m_textboxIAStartingB.TextChanged += new System.EventHandler(this.m_textboxIAStarting_TextChanged);
			// 
			// m_labelIAValueB
			// 
			this.m_labelIAValueB.Location = new System.Drawing.Point(286, 14);
			this.m_labelIAValueB.Name = "m_labelIAValueB";
			this.m_labelIAValueB.Size = new System.Drawing.Size(100, 16);
			this.m_labelIAValueB.TabIndex = 3;
			this.m_labelIAValueB.Text = "Level 3";
			this.m_labelIAValueB.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_textboxIAStartingA
			// 
			this.m_textboxIAStartingA.Location = new System.Drawing.Point(178, 34);
			this.m_textboxIAStartingA.Name = "m_textboxIAStartingA";
			this.m_textboxIAStartingA.Size = new System.Drawing.Size(100, 20);
			this.m_textboxIAStartingA.TabIndex = 1;
			this.m_textboxIAStartingA.Text = "FFFFFFFFF";
			this.m_textboxIAStartingA.TextChanged += new System.EventHandler(this.m_textboxIAStarting_TextChanged);
			// 
			// m_labelIAValueA
			// 
			this.m_labelIAValueA.Location = new System.Drawing.Point(176, 14);
			this.m_labelIAValueA.Name = "m_labelIAValueA";
			this.m_labelIAValueA.Size = new System.Drawing.Size(100, 16);
			this.m_labelIAValueA.TabIndex = 0;
			this.m_labelIAValueA.Text = "Fixed";
			this.m_labelIAValueA.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_driverlabelIACurrent
			// 
			this.m_driverlabelIACurrent.Access = null;
			this.m_driverlabelIACurrent.LabelName = "iascanner";
			this.m_driverlabelIACurrent.Location = new System.Drawing.Point(6, 12);
			this.m_driverlabelIACurrent.Name = "m_driverlabelIACurrent";
			this.m_driverlabelIACurrent.SettingName = "iascanner";
			this.m_driverlabelIACurrent.Size = new System.Drawing.Size(148, 16);
			this.m_driverlabelIACurrent.TabIndex = 0;
			this.m_driverlabelIACurrent.Text = "Current value:";
			// 
			// m_driverlabelIAPrinterFormat
			// 
			this.m_driverlabelIAPrinterFormat.Access = null;
			this.m_driverlabelIAPrinterFormat.LabelName = "printerimageaddressformat";
			this.m_driverlabelIAPrinterFormat.Location = new System.Drawing.Point(6, 342);
			this.m_driverlabelIAPrinterFormat.Name = "m_driverlabelIAPrinterFormat";
			this.m_driverlabelIAPrinterFormat.SettingName = "printerimageaddressformat";
			this.m_driverlabelIAPrinterFormat.Size = new System.Drawing.Size(176, 16);
			this.m_driverlabelIAPrinterFormat.TabIndex = 4;
			this.m_driverlabelIAPrinterFormat.Text = "Leading zeroes:";
			// 
			// m_drivertabpageDeviceBatch
			// 
			this.m_drivertabpageDeviceBatch.Access = null;
			this.m_drivertabpageDeviceBatch.Controls.Add(this.m_groupboxHiddenDeviceBatch);
			this.m_drivertabpageDeviceBatch.Controls.Add(this.m_comboboxBatchLevel);
			this.m_drivertabpageDeviceBatch.Controls.Add(this.m_drivergroupboxBatchFunction);
			this.m_drivertabpageDeviceBatch.Controls.Add(this.m_drivergroupboxBatchCount);
			this.m_drivertabpageDeviceBatch.Controls.Add(this.m_driverlabelBatchLevel);
			this.m_drivertabpageDeviceBatch.Controls.Add(this.m_drivercheckboxBatch);
			this.m_drivertabpageDeviceBatch.HelpContext = "Device_Batch.htm";
			this.m_drivertabpageDeviceBatch.LabelName = "tab_devicebatch";
			this.m_drivertabpageDeviceBatch.Location = new System.Drawing.Point(4, 22);
			this.m_drivertabpageDeviceBatch.Name = "m_drivertabpageDeviceBatch";
			this.m_drivertabpageDeviceBatch.SettingName = null;
			this.m_drivertabpageDeviceBatch.Size = new System.Drawing.Size(632, 438);
			this.m_drivertabpageDeviceBatch.TabIndex = 4;
			this.m_drivertabpageDeviceBatch.Text = "Batch";
			this.m_drivertabpageDeviceBatch.UseVisualStyleBackColor = true;
			// 
			// m_groupboxHiddenDeviceBatch
			// 
			this.m_groupboxHiddenDeviceBatch.Controls.Add(this.m_driverdroplistBatchLevel);
			this.m_groupboxHiddenDeviceBatch.Controls.Add(this.m_driverdroplistBatchFunctionStart);
			this.m_groupboxHiddenDeviceBatch.Location = new System.Drawing.Point(8, 297);
			this.m_groupboxHiddenDeviceBatch.Name = "m_groupboxHiddenDeviceBatch";
			this.m_groupboxHiddenDeviceBatch.Size = new System.Drawing.Size(378, 76);
			this.m_groupboxHiddenDeviceBatch.TabIndex = 6;
			this.m_groupboxHiddenDeviceBatch.TabStop = false;
			this.m_groupboxHiddenDeviceBatch.Text = "Hidden, only for easy access to values";
			this.m_groupboxHiddenDeviceBatch.Visible = false;
			// 
			// m_driverdroplistBatchLevel
			// 
			this.m_driverdroplistBatchLevel.Access = null;
			this.m_driverdroplistBatchLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_driverdroplistBatchLevel.FormattingEnabled = true;
			this.m_driverdroplistBatchLevel.Location = new System.Drawing.Point(6, 19);
			this.m_driverdroplistBatchLevel.Name = "m_driverdroplistBatchLevel";
			this.m_driverdroplistBatchLevel.SettingName = "batchlevel";
			this.m_driverdroplistBatchLevel.Size = new System.Drawing.Size(100, 21);
			this.m_driverdroplistBatchLevel.TabIndex = 2;
			this.m_driverdroplistBatchLevel.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_driverdroplistBatchFunctionStart
			// 
			this.m_driverdroplistBatchFunctionStart.Access = null;
			this.m_driverdroplistBatchFunctionStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_driverdroplistBatchFunctionStart.FormattingEnabled = true;
			this.m_driverdroplistBatchFunctionStart.Location = new System.Drawing.Point(6, 43);
			this.m_driverdroplistBatchFunctionStart.Name = "m_driverdroplistBatchFunctionStart";
			this.m_driverdroplistBatchFunctionStart.SettingName = "batchstartfunction";
			this.m_driverdroplistBatchFunctionStart.Size = new System.Drawing.Size(100, 21);
			this.m_driverdroplistBatchFunctionStart.TabIndex = 1;
			this.m_driverdroplistBatchFunctionStart.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_comboboxBatchLevel
			// 
			this.m_comboboxBatchLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxBatchLevel.FormattingEnabled = true;
			this.m_comboboxBatchLevel.Location = new System.Drawing.Point(8, 54);
			this.m_comboboxBatchLevel.Name = "m_comboboxBatchLevel";
			this.m_comboboxBatchLevel.Size = new System.Drawing.Size(100, 21);
			this.m_comboboxBatchLevel.TabIndex = 5;
			this.m_comboboxBatchLevel.SelectedValueChanged += new System.EventHandler(this.m_comboboxBatchLevel_SelectedValueChanged);
			// 
			// m_drivergroupboxBatchFunction
			// 
			this.m_drivergroupboxBatchFunction.Access = null;
			this.m_drivergroupboxBatchFunction.Controls.Add(this.m_comboboxBatchFunctionStart);
			this.m_drivergroupboxBatchFunction.Controls.Add(this.m_driverdroplistBatchFunctionStop);
			this.m_drivergroupboxBatchFunction.Controls.Add(this.m_driverlabelBatchFunctionStop);
			this.m_drivergroupboxBatchFunction.Controls.Add(this.m_driverlabelBatchFunctionStart);
			this.m_drivergroupboxBatchFunction.LabelName = "batchfunction";
			this.m_drivergroupboxBatchFunction.Location = new System.Drawing.Point(8, 172);
			this.m_drivergroupboxBatchFunction.Name = "m_drivergroupboxBatchFunction";
			this.m_drivergroupboxBatchFunction.SettingName = "batchstartfunction";
			this.m_drivergroupboxBatchFunction.Size = new System.Drawing.Size(380, 118);
			this.m_drivergroupboxBatchFunction.TabIndex = 4;
			this.m_drivergroupboxBatchFunction.TabStop = false;
			this.m_drivergroupboxBatchFunction.Text = "When Count Reached";
			// 
			// m_comboboxBatchFunctionStart
			// 
			this.m_comboboxBatchFunctionStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxBatchFunctionStart.FormattingEnabled = true;
			this.m_comboboxBatchFunctionStart.Location = new System.Drawing.Point(8, 40);
			this.m_comboboxBatchFunctionStart.Name = "m_comboboxBatchFunctionStart";
			this.m_comboboxBatchFunctionStart.Size = new System.Drawing.Size(100, 21);
			this.m_comboboxBatchFunctionStart.TabIndex = 4;
			this.m_comboboxBatchFunctionStart.SelectedValueChanged += new System.EventHandler(this.m_comboboxBatchFunctionStart_SelectedValueChanged);
			// 
			// m_driverdroplistBatchFunctionStop
			// 
			this.m_driverdroplistBatchFunctionStop.Access = null;
			this.m_driverdroplistBatchFunctionStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_driverdroplistBatchFunctionStop.FormattingEnabled = true;
			this.m_driverdroplistBatchFunctionStop.Location = new System.Drawing.Point(8, 90);
			this.m_driverdroplistBatchFunctionStop.Name = "m_driverdroplistBatchFunctionStop";
			this.m_driverdroplistBatchFunctionStop.SettingName = "batchendfunction";
			this.m_driverdroplistBatchFunctionStop.Size = new System.Drawing.Size(366, 21);
			this.m_driverdroplistBatchFunctionStop.TabIndex = 3;
			this.m_driverdroplistBatchFunctionStop.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_driverlabelBatchFunctionStop
			// 
			this.m_driverlabelBatchFunctionStop.Access = null;
			this.m_driverlabelBatchFunctionStop.LabelName = "batchendfunction";
			this.m_driverlabelBatchFunctionStop.Location = new System.Drawing.Point(6, 70);
			this.m_driverlabelBatchFunctionStop.Name = "m_driverlabelBatchFunctionStop";
			this.m_driverlabelBatchFunctionStop.SettingName = "batchendfunction";
			this.m_driverlabelBatchFunctionStop.Size = new System.Drawing.Size(368, 16);
			this.m_driverlabelBatchFunctionStop.TabIndex = 2;
			this.m_driverlabelBatchFunctionStop.Text = "Action to take:";
			this.m_driverlabelBatchFunctionStop.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_driverlabelBatchFunctionStart
			// 
			this.m_driverlabelBatchFunctionStart.Access = null;
			this.m_driverlabelBatchFunctionStart.LabelName = "batchstartfunction";
			this.m_driverlabelBatchFunctionStart.Location = new System.Drawing.Point(6, 20);
			this.m_driverlabelBatchFunctionStart.Name = "m_driverlabelBatchFunctionStart";
			this.m_driverlabelBatchFunctionStart.SettingName = null;
			this.m_driverlabelBatchFunctionStart.Size = new System.Drawing.Size(368, 16);
			this.m_driverlabelBatchFunctionStart.TabIndex = 0;
			this.m_driverlabelBatchFunctionStart.Text = "Next level:";
			this.m_driverlabelBatchFunctionStart.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_drivergroupboxBatchCount
			// 
			this.m_drivergroupboxBatchCount.Access = null;
			this.m_drivergroupboxBatchCount.Controls.Add(this.m_labelBatch);
			this.m_drivergroupboxBatchCount.Controls.Add(this.m_drivernumericupdownBatchCount);
			this.m_drivergroupboxBatchCount.Controls.Add(this.m_drivertrackbarBatchCount);
			this.m_drivergroupboxBatchCount.Controls.Add(this.m_labelBatchCountMax);
			this.m_drivergroupboxBatchCount.Controls.Add(this.m_labelBatchCountMin);
			this.m_drivergroupboxBatchCount.LabelName = "batchcount";
			this.m_drivergroupboxBatchCount.Location = new System.Drawing.Point(8, 84);
			this.m_drivergroupboxBatchCount.Name = "m_drivergroupboxBatchCount";
			this.m_drivergroupboxBatchCount.SettingName = null;
			this.m_drivergroupboxBatchCount.Size = new System.Drawing.Size(380, 80);
			this.m_drivergroupboxBatchCount.TabIndex = 3;
			this.m_drivergroupboxBatchCount.TabStop = false;
			this.m_drivergroupboxBatchCount.Text = "How Many to Count";
			// 
			// m_labelBatch
			// 
			this.m_labelBatch.Location = new System.Drawing.Point(232, 44);
			this.m_labelBatch.Name = "m_labelBatch";
			this.m_labelBatch.Size = new System.Drawing.Size(144, 18);
			this.m_labelBatch.TabIndex = 4;
			this.m_labelBatch.Text = "Level 1 sheets";
			// 
			// m_drivernumericupdownBatchCount
			// 
			this.m_drivernumericupdownBatchCount.Access = null;
			this.m_drivernumericupdownBatchCount.CheckBoxDisabled = this.m_drivercheckboxBatch;
			this.m_drivernumericupdownBatchCount.DisplayFactor = 1D;
			this.m_drivernumericupdownBatchCount.Location = new System.Drawing.Point(172, 42);
			this.m_drivernumericupdownBatchCount.Name = "m_drivernumericupdownBatchCount";
			this.m_drivernumericupdownBatchCount.SettingName = "batchcount";
			this.m_drivernumericupdownBatchCount.Size = new System.Drawing.Size(54, 20);
			this.m_drivernumericupdownBatchCount.SkipDisableValue = false;
			this.m_drivernumericupdownBatchCount.TabIndex = 3;
			this.m_drivernumericupdownBatchCount.UseDriverIncrement = true;
			this.m_drivernumericupdownBatchCount.UseGroupAccess = true;
			this.m_drivernumericupdownBatchCount.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxBatch
			// 
			this.m_drivercheckboxBatch.Access = null;
			this.m_drivercheckboxBatch.LabelName = "batchcount_on";
			this.m_drivercheckboxBatch.Location = new System.Drawing.Point(8, 10);
			this.m_drivercheckboxBatch.Name = "m_drivercheckboxBatch";
			this.m_drivercheckboxBatch.SettingName = null;
			this.m_drivercheckboxBatch.Size = new System.Drawing.Size(104, 18);
			this.m_drivercheckboxBatch.TabIndex = 0;
			this.m_drivercheckboxBatch.Text = "On";
			this.m_drivercheckboxBatch.UseVisualStyleBackColor = true;
			this.m_drivercheckboxBatch.ValueForChecked = null;
			this.m_drivercheckboxBatch.ValueForIndeterminate = null;
			this.m_drivercheckboxBatch.ValueForUnchecked = null;
			// 
			// m_drivertrackbarBatchCount
			// 
			this.m_drivertrackbarBatchCount.Access = null;
			this.m_drivertrackbarBatchCount.AutoSize = false;
			this.m_drivertrackbarBatchCount.CheckBoxDisabled = this.m_drivercheckboxBatch;
			this.m_drivertrackbarBatchCount.LargeChange = 10;
			this.m_drivertrackbarBatchCount.Location = new System.Drawing.Point(14, 40);
			this.m_drivertrackbarBatchCount.Maximum = 32767;
			this.m_drivertrackbarBatchCount.MaxLabel = this.m_labelBatchCountMax;
			this.m_drivertrackbarBatchCount.Minimum = 1;
			this.m_drivertrackbarBatchCount.MinLabel = this.m_labelBatchCountMin;
			this.m_drivertrackbarBatchCount.Name = "m_drivertrackbarBatchCount";
			this.m_drivertrackbarBatchCount.NumericUpDown = this.m_drivernumericupdownBatchCount;
			this.m_drivertrackbarBatchCount.SettingName = "batchcount";
			this.m_drivertrackbarBatchCount.Size = new System.Drawing.Size(152, 32);
			this.m_drivertrackbarBatchCount.TabIndex = 2;
			this.m_drivertrackbarBatchCount.TextBox = null;
			this.m_drivertrackbarBatchCount.TickFrequency = 1000;
			this.m_drivertrackbarBatchCount.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.m_drivertrackbarBatchCount.UseGroupAccess = true;
			this.m_drivertrackbarBatchCount.Value = 1;
			this.m_drivertrackbarBatchCount.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_labelBatchCountMax
			// 
			this.m_labelBatchCountMax.Location = new System.Drawing.Point(126, 20);
			this.m_labelBatchCountMax.Name = "m_labelBatchCountMax";
			this.m_labelBatchCountMax.Size = new System.Drawing.Size(52, 16);
			this.m_labelBatchCountMax.TabIndex = 1;
			this.m_labelBatchCountMax.Text = "32767";
			this.m_labelBatchCountMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_labelBatchCountMin
			// 
			this.m_labelBatchCountMin.Location = new System.Drawing.Point(1, 20);
			this.m_labelBatchCountMin.Name = "m_labelBatchCountMin";
			this.m_labelBatchCountMin.Size = new System.Drawing.Size(50, 16);
			this.m_labelBatchCountMin.TabIndex = 0;
			this.m_labelBatchCountMin.Text = "1";
			this.m_labelBatchCountMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// m_driverlabelBatchLevel
			// 
			this.m_driverlabelBatchLevel.Access = null;
			this.m_driverlabelBatchLevel.LabelName = "batchlevel";
			this.m_driverlabelBatchLevel.Location = new System.Drawing.Point(6, 34);
			this.m_driverlabelBatchLevel.Name = "m_driverlabelBatchLevel";
			this.m_driverlabelBatchLevel.SettingName = "batchlevel";
			this.m_driverlabelBatchLevel.Size = new System.Drawing.Size(220, 16);
			this.m_driverlabelBatchLevel.TabIndex = 1;
			this.m_driverlabelBatchLevel.Text = "Level to count:";
			this.m_driverlabelBatchLevel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_drivertabpageDevicePatch
			// 
			this.m_drivertabpageDevicePatch.Access = null;
			this.m_drivertabpageDevicePatch.Controls.Add(this.m_drivergroupboxPatchRecognize);
			this.m_drivertabpageDevicePatch.Controls.Add(this.m_groupboxHiddenDevicePatch);
			this.m_drivertabpageDevicePatch.Controls.Add(this.m_drivercheckboxPatchAlarm);
			this.m_drivertabpageDevicePatch.Controls.Add(this.m_drivergroupboxPatchHeads);
			this.m_drivertabpageDevicePatch.HelpContext = "Device_Patch.htm";
			this.m_drivertabpageDevicePatch.LabelName = "tab_devicepatch";
			this.m_drivertabpageDevicePatch.Location = new System.Drawing.Point(4, 22);
			this.m_drivertabpageDevicePatch.Name = "m_drivertabpageDevicePatch";
			this.m_drivertabpageDevicePatch.SettingName = null;
			this.m_drivertabpageDevicePatch.Size = new System.Drawing.Size(632, 438);
			this.m_drivertabpageDevicePatch.TabIndex = 5;
			this.m_drivertabpageDevicePatch.Text = "Patch";
			this.m_drivertabpageDevicePatch.UseVisualStyleBackColor = true;
			// 
			// m_drivergroupboxPatchRecognize
			// 
			this.m_drivergroupboxPatchRecognize.Access = null;
			this.m_drivergroupboxPatchRecognize.Controls.Add(this.m_drivergroupboxPatchFeature);
			this.m_drivergroupboxPatchRecognize.Controls.Add(this.m_comboboxPatchTransfer);
			this.m_drivergroupboxPatchRecognize.Controls.Add(this.m_driverlabelPatchTransfer);
			this.m_drivergroupboxPatchRecognize.Controls.Add(this.m_drivercheckboxPatchType3);
			this.m_drivergroupboxPatchRecognize.Controls.Add(this.m_drivercheckboxPatchType2);
			this.m_drivergroupboxPatchRecognize.LabelName = "patchrecognize";
			this.m_drivergroupboxPatchRecognize.Location = new System.Drawing.Point(8, 34);
			this.m_drivergroupboxPatchRecognize.Name = "m_drivergroupboxPatchRecognize";
			this.m_drivergroupboxPatchRecognize.SettingName = "patchtype2";
			this.m_drivergroupboxPatchRecognize.Size = new System.Drawing.Size(210, 214);
			this.m_drivergroupboxPatchRecognize.TabIndex = 1;
			this.m_drivergroupboxPatchRecognize.TabStop = false;
			this.m_drivergroupboxPatchRecognize.Text = "Recognize";
			// 
			// m_drivergroupboxPatchFeature
			// 
			this.m_drivergroupboxPatchFeature.Access = null;
			this.m_drivergroupboxPatchFeature.Controls.Add(this.m_drivercheckboxPatchType6);
			this.m_drivergroupboxPatchFeature.Controls.Add(this.m_drivercheckboxPatchType1);
			this.m_drivergroupboxPatchFeature.Controls.Add(this.m_drivercheckboxPatchType4);
			this.m_drivergroupboxPatchFeature.LabelName = "patchfeature";
			this.m_drivergroupboxPatchFeature.Location = new System.Drawing.Point(8, 118);
			this.m_drivergroupboxPatchFeature.Name = "m_drivergroupboxPatchFeature";
			this.m_drivergroupboxPatchFeature.SettingName = "patchtype1";
			this.m_drivergroupboxPatchFeature.Size = new System.Drawing.Size(116, 88);
			this.m_drivergroupboxPatchFeature.TabIndex = 4;
			this.m_drivergroupboxPatchFeature.TabStop = false;
			this.m_drivergroupboxPatchFeature.Text = "Feature";
			// 
			// m_drivercheckboxPatchType6
			// 
			this.m_drivercheckboxPatchType6.Access = null;
			this.m_drivercheckboxPatchType6.LabelName = "patchtype6";
			this.m_drivercheckboxPatchType6.Location = new System.Drawing.Point(8, 64);
			this.m_drivercheckboxPatchType6.Name = "m_drivercheckboxPatchType6";
			this.m_drivercheckboxPatchType6.SettingName = "patchtype6";
			this.m_drivercheckboxPatchType6.Size = new System.Drawing.Size(100, 18);
			this.m_drivercheckboxPatchType6.TabIndex = 2;
			this.m_drivercheckboxPatchType6.Text = "Type 6";
			this.m_drivercheckboxPatchType6.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchType6.ValueForChecked = "true";
			this.m_drivercheckboxPatchType6.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchType6.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchType6.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxPatchType1
			// 
			this.m_drivercheckboxPatchType1.Access = null;
			this.m_drivercheckboxPatchType1.LabelName = "patchtype1";
			this.m_drivercheckboxPatchType1.Location = new System.Drawing.Point(8, 18);
			this.m_drivercheckboxPatchType1.Name = "m_drivercheckboxPatchType1";
			this.m_drivercheckboxPatchType1.SettingName = "patchtype1";
			this.m_drivercheckboxPatchType1.Size = new System.Drawing.Size(100, 18);
			this.m_drivercheckboxPatchType1.TabIndex = 0;
			this.m_drivercheckboxPatchType1.Text = "Type 1";
			this.m_drivercheckboxPatchType1.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchType1.ValueForChecked = "true";
			this.m_drivercheckboxPatchType1.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchType1.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchType1.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxPatchType4
			// 
			this.m_drivercheckboxPatchType4.Access = null;
			this.m_drivercheckboxPatchType4.LabelName = "patchtype4";
			this.m_drivercheckboxPatchType4.Location = new System.Drawing.Point(8, 42);
			this.m_drivercheckboxPatchType4.Name = "m_drivercheckboxPatchType4";
			this.m_drivercheckboxPatchType4.SettingName = "patchtype4";
			this.m_drivercheckboxPatchType4.Size = new System.Drawing.Size(100, 18);
			this.m_drivercheckboxPatchType4.TabIndex = 1;
			this.m_drivercheckboxPatchType4.Text = "Type 4";
			this.m_drivercheckboxPatchType4.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchType4.ValueForChecked = "true";
			this.m_drivercheckboxPatchType4.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchType4.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchType4.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_comboboxPatchTransfer
			// 
			this.m_comboboxPatchTransfer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxPatchTransfer.FormattingEnabled = true;
			this.m_comboboxPatchTransfer.Location = new System.Drawing.Point(8, 88);
			this.m_comboboxPatchTransfer.Name = "m_comboboxPatchTransfer";
			this.m_comboboxPatchTransfer.Size = new System.Drawing.Size(194, 21);
			this.m_comboboxPatchTransfer.TabIndex = 3;
			this.m_comboboxPatchTransfer.SelectedValueChanged += new System.EventHandler(this.m_comboboxPatchTransfer_SelectedValueChanged);
			// 
			// m_driverlabelPatchTransfer
			// 
			this.m_driverlabelPatchTransfer.Access = null;
			this.m_driverlabelPatchTransfer.LabelName = "patchtransfer";
			this.m_driverlabelPatchTransfer.Location = new System.Drawing.Point(8, 68);
			this.m_driverlabelPatchTransfer.Name = "m_driverlabelPatchTransfer";
			this.m_driverlabelPatchTransfer.SettingName = "patchtransfer2";
			this.m_driverlabelPatchTransfer.Size = new System.Drawing.Size(194, 16);
			this.m_driverlabelPatchTransfer.TabIndex = 2;
			this.m_driverlabelPatchTransfer.Text = "Transfer:";
			this.m_driverlabelPatchTransfer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// m_drivercheckboxPatchType3
			// 
			this.m_drivercheckboxPatchType3.Access = null;
			this.m_drivercheckboxPatchType3.LabelName = "patchtype3";
			this.m_drivercheckboxPatchType3.Location = new System.Drawing.Point(8, 40);
			this.m_drivercheckboxPatchType3.Name = "m_drivercheckboxPatchType3";
			this.m_drivercheckboxPatchType3.SettingName = "patchtype3";
			this.m_drivercheckboxPatchType3.Size = new System.Drawing.Size(120, 18);
			this.m_drivercheckboxPatchType3.TabIndex = 1;
			this.m_drivercheckboxPatchType3.Text = "Level 3";
			this.m_drivercheckboxPatchType3.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchType3.ValueForChecked = "true";
			this.m_drivercheckboxPatchType3.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchType3.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchType3.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxPatchType2
			// 
			this.m_drivercheckboxPatchType2.Access = null;
			this.m_drivercheckboxPatchType2.LabelName = "patchtype2";
			this.m_drivercheckboxPatchType2.Location = new System.Drawing.Point(8, 20);
			this.m_drivercheckboxPatchType2.Name = "m_drivercheckboxPatchType2";
			this.m_drivercheckboxPatchType2.SettingName = "patchtype2";
			this.m_drivercheckboxPatchType2.Size = new System.Drawing.Size(110, 18);
			this.m_drivercheckboxPatchType2.TabIndex = 0;
			this.m_drivercheckboxPatchType2.Text = "Level 2";
			this.m_drivercheckboxPatchType2.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchType2.ValueForChecked = "true";
			this.m_drivercheckboxPatchType2.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchType2.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchType2.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_groupboxHiddenDevicePatch
			// 
			this.m_groupboxHiddenDevicePatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_groupboxHiddenDevicePatch.Controls.Add(this.m_driverlabelPatchTransferNone);
			this.m_groupboxHiddenDevicePatch.Controls.Add(this.m_drivercheckboxPatchTransfer3);
			this.m_groupboxHiddenDevicePatch.Controls.Add(this.m_drivercheckboxPatchTransfer2);
			this.m_groupboxHiddenDevicePatch.Location = new System.Drawing.Point(8, 324);
			this.m_groupboxHiddenDevicePatch.Name = "m_groupboxHiddenDevicePatch";
			this.m_groupboxHiddenDevicePatch.Size = new System.Drawing.Size(210, 74);
			this.m_groupboxHiddenDevicePatch.TabIndex = 9;
			this.m_groupboxHiddenDevicePatch.TabStop = false;
			this.m_groupboxHiddenDevicePatch.Text = "Hidden, only for easy access to values";
			this.m_groupboxHiddenDevicePatch.Visible = false;
			// 
			// m_driverlabelPatchTransferNone
			// 
			this.m_driverlabelPatchTransferNone.Access = null;
			this.m_driverlabelPatchTransferNone.AutoSize = true;
			this.m_driverlabelPatchTransferNone.LabelName = "patchtransfernone";
			this.m_driverlabelPatchTransferNone.Location = new System.Drawing.Point(6, 13);
			this.m_driverlabelPatchTransferNone.Name = "m_driverlabelPatchTransferNone";
			this.m_driverlabelPatchTransferNone.SettingName = "";
			this.m_driverlabelPatchTransferNone.Size = new System.Drawing.Size(37, 13);
			this.m_driverlabelPatchTransferNone.TabIndex = 1;
			this.m_driverlabelPatchTransferNone.Text = "(none)";
			// 
			// m_drivercheckboxPatchTransfer3
			// 
			this.m_drivercheckboxPatchTransfer3.Access = null;
			this.m_drivercheckboxPatchTransfer3.LabelName = "patchtransfer3";
			this.m_drivercheckboxPatchTransfer3.Location = new System.Drawing.Point(8, 45);
			this.m_drivercheckboxPatchTransfer3.Name = "m_drivercheckboxPatchTransfer3";
			this.m_drivercheckboxPatchTransfer3.SettingName = "patchtransfer3";
			this.m_drivercheckboxPatchTransfer3.Size = new System.Drawing.Size(104, 24);
			this.m_drivercheckboxPatchTransfer3.TabIndex = 0;
			this.m_drivercheckboxPatchTransfer3.Text = "As Level 3";
			this.m_drivercheckboxPatchTransfer3.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchTransfer3.ValueForChecked = "true";
			this.m_drivercheckboxPatchTransfer3.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchTransfer3.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchTransfer3.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxPatchTransfer2
			// 
			this.m_drivercheckboxPatchTransfer2.Access = null;
			this.m_drivercheckboxPatchTransfer2.LabelName = "patchtransfer2";
			this.m_drivercheckboxPatchTransfer2.Location = new System.Drawing.Point(8, 25);
			this.m_drivercheckboxPatchTransfer2.Name = "m_drivercheckboxPatchTransfer2";
			this.m_drivercheckboxPatchTransfer2.SettingName = "patchtransfer2";
			this.m_drivercheckboxPatchTransfer2.Size = new System.Drawing.Size(104, 24);
			this.m_drivercheckboxPatchTransfer2.TabIndex = 0;
			this.m_drivercheckboxPatchTransfer2.Text = "As Level 2";
			this.m_drivercheckboxPatchTransfer2.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchTransfer2.ValueForChecked = "true";
			this.m_drivercheckboxPatchTransfer2.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchTransfer2.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchTransfer2.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxPatchAlarm
			// 
			this.m_drivercheckboxPatchAlarm.Access = null;
			this.m_drivercheckboxPatchAlarm.LabelName = "patchalarm";
			this.m_drivercheckboxPatchAlarm.Location = new System.Drawing.Point(8, 10);
			this.m_drivercheckboxPatchAlarm.Name = "m_drivercheckboxPatchAlarm";
			this.m_drivercheckboxPatchAlarm.SettingName = "patchalarm";
			this.m_drivercheckboxPatchAlarm.Size = new System.Drawing.Size(288, 18);
			this.m_drivercheckboxPatchAlarm.TabIndex = 0;
			this.m_drivercheckboxPatchAlarm.Text = "Patch Confirmation Tone";
			this.m_drivercheckboxPatchAlarm.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchAlarm.ValueForChecked = "true";
			this.m_drivercheckboxPatchAlarm.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchAlarm.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchAlarm.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivergroupboxPatchHeads
			// 
			this.m_drivergroupboxPatchHeads.Access = null;
			this.m_drivergroupboxPatchHeads.Controls.Add(this.m_drivercheckboxPatchHead4);
			this.m_drivergroupboxPatchHeads.Controls.Add(this.m_drivercheckboxPatchHead3);
			this.m_drivergroupboxPatchHeads.Controls.Add(this.m_drivercheckboxPatchHead2);
			this.m_drivergroupboxPatchHeads.Controls.Add(this.m_drivercheckboxPatchHead1);
			this.m_drivergroupboxPatchHeads.LabelName = "patchheads";
			this.m_drivergroupboxPatchHeads.Location = new System.Drawing.Point(8, 256);
			this.m_drivergroupboxPatchHeads.Name = "m_drivergroupboxPatchHeads";
			this.m_drivergroupboxPatchHeads.SettingName = "patchhead1";
			this.m_drivergroupboxPatchHeads.Size = new System.Drawing.Size(210, 47);
			this.m_drivergroupboxPatchHeads.TabIndex = 2;
			this.m_drivergroupboxPatchHeads.TabStop = false;
			this.m_drivergroupboxPatchHeads.Text = "Use Heads";
			// 
			// m_drivercheckboxPatchHead4
			// 
			this.m_drivercheckboxPatchHead4.Access = null;
			this.m_drivercheckboxPatchHead4.LabelName = "patchhead4";
			this.m_drivercheckboxPatchHead4.Location = new System.Drawing.Point(162, 20);
			this.m_drivercheckboxPatchHead4.Name = "m_drivercheckboxPatchHead4";
			this.m_drivercheckboxPatchHead4.SettingName = "patchhead4";
			this.m_drivercheckboxPatchHead4.Size = new System.Drawing.Size(40, 18);
			this.m_drivercheckboxPatchHead4.TabIndex = 3;
			this.m_drivercheckboxPatchHead4.Text = "4";
			this.m_drivercheckboxPatchHead4.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchHead4.ValueForChecked = "true";
			this.m_drivercheckboxPatchHead4.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchHead4.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchHead4.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxPatchHead3
			// 
			this.m_drivercheckboxPatchHead3.Access = null;
			this.m_drivercheckboxPatchHead3.LabelName = "patchhead3";
			this.m_drivercheckboxPatchHead3.Location = new System.Drawing.Point(114, 20);
			this.m_drivercheckboxPatchHead3.Name = "m_drivercheckboxPatchHead3";
			this.m_drivercheckboxPatchHead3.SettingName = "patchhead3";
			this.m_drivercheckboxPatchHead3.Size = new System.Drawing.Size(40, 18);
			this.m_drivercheckboxPatchHead3.TabIndex = 2;
			this.m_drivercheckboxPatchHead3.Text = "3";
			this.m_drivercheckboxPatchHead3.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchHead3.ValueForChecked = "true";
			this.m_drivercheckboxPatchHead3.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchHead3.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchHead3.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxPatchHead2
			// 
			this.m_drivercheckboxPatchHead2.Access = null;
			this.m_drivercheckboxPatchHead2.LabelName = "patchhead2";
			this.m_drivercheckboxPatchHead2.Location = new System.Drawing.Point(56, 20);
			this.m_drivercheckboxPatchHead2.Name = "m_drivercheckboxPatchHead2";
			this.m_drivercheckboxPatchHead2.SettingName = "patchhead2";
			this.m_drivercheckboxPatchHead2.Size = new System.Drawing.Size(40, 18);
			this.m_drivercheckboxPatchHead2.TabIndex = 1;
			this.m_drivercheckboxPatchHead2.Text = "2";
			this.m_drivercheckboxPatchHead2.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchHead2.ValueForChecked = "true";
			this.m_drivercheckboxPatchHead2.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchHead2.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchHead2.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivercheckboxPatchHead1
			// 
			this.m_drivercheckboxPatchHead1.Access = null;
			this.m_drivercheckboxPatchHead1.LabelName = "patchhead1";
			this.m_drivercheckboxPatchHead1.Location = new System.Drawing.Point(8, 20);
			this.m_drivercheckboxPatchHead1.Name = "m_drivercheckboxPatchHead1";
			this.m_drivercheckboxPatchHead1.SettingName = "patchhead1";
			this.m_drivercheckboxPatchHead1.Size = new System.Drawing.Size(40, 18);
			this.m_drivercheckboxPatchHead1.TabIndex = 0;
			this.m_drivercheckboxPatchHead1.Text = "1";
			this.m_drivercheckboxPatchHead1.UseVisualStyleBackColor = true;
			this.m_drivercheckboxPatchHead1.ValueForChecked = "true";
			this.m_drivercheckboxPatchHead1.ValueForIndeterminate = null;
			this.m_drivercheckboxPatchHead1.ValueForUnchecked = "false";
			this.m_drivercheckboxPatchHead1.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivertabpageDeviceOcp
			// 
			this.m_drivertabpageDeviceOcp.Access = null;
			this.m_drivertabpageDeviceOcp.Controls.Add(this.m_groupboxDeviceOCPHidden);
			this.m_drivertabpageDeviceOcp.Controls.Add(this.m_drivergroupboxAlarmVolume);
			this.m_drivertabpageDeviceOcp.Controls.Add(this.m_drivergroupboxOCPFunctionKeys);
			this.m_drivertabpageDeviceOcp.HelpContext = "Device_OCP.htm";
			this.m_drivertabpageDeviceOcp.LabelName = "tab_deviceocp";
			this.m_drivertabpageDeviceOcp.Location = new System.Drawing.Point(4, 22);
			this.m_drivertabpageDeviceOcp.Name = "m_drivertabpageDeviceOcp";
			this.m_drivertabpageDeviceOcp.SettingName = null;
			this.m_drivertabpageDeviceOcp.Size = new System.Drawing.Size(632, 438);
			this.m_drivertabpageDeviceOcp.TabIndex = 6;
			this.m_drivertabpageDeviceOcp.Text = "OCP";
			this.m_drivertabpageDeviceOcp.UseVisualStyleBackColor = true;
			// 
			// m_groupboxDeviceOCPHidden
			// 
			this.m_groupboxDeviceOCPHidden.Controls.Add(this.m_drivernumericupdownAlarmVolume);
			this.m_groupboxDeviceOCPHidden.Location = new System.Drawing.Point(417, 10);
			this.m_groupboxDeviceOCPHidden.Name = "m_groupboxDeviceOCPHidden";
			this.m_groupboxDeviceOCPHidden.Size = new System.Drawing.Size(204, 45);
			this.m_groupboxDeviceOCPHidden.TabIndex = 3;
			this.m_groupboxDeviceOCPHidden.TabStop = false;
			this.m_groupboxDeviceOCPHidden.Text = "Hidden, only for easy access to values";
			this.m_groupboxDeviceOCPHidden.Visible = false;
			// 
			// m_drivernumericupdownAlarmVolume
			// 
			this.m_drivernumericupdownAlarmVolume.Access = null;
			this.m_drivernumericupdownAlarmVolume.CheckBoxDisabled = null;
			this.m_drivernumericupdownAlarmVolume.DisplayFactor = 1D;
			this.m_drivernumericupdownAlarmVolume.Location = new System.Drawing.Point(9, 18);
			this.m_drivernumericupdownAlarmVolume.Name = "m_drivernumericupdownAlarmVolume";
			this.m_drivernumericupdownAlarmVolume.SettingName = "alarmvolume";
			this.m_drivernumericupdownAlarmVolume.Size = new System.Drawing.Size(33, 20);
			this.m_drivernumericupdownAlarmVolume.SkipDisableValue = false;
			this.m_drivernumericupdownAlarmVolume.TabIndex = 6;
			this.m_drivernumericupdownAlarmVolume.UseDriverIncrement = true;
			this.m_drivernumericupdownAlarmVolume.UseGroupAccess = false;
			this.m_drivernumericupdownAlarmVolume.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// m_drivergroupboxAlarmVolume
			// 
			this.m_drivergroupboxAlarmVolume.Access = null;
			this.m_drivergroupboxAlarmVolume.Controls.Add(this.m_checkboxAlarmVolumeOn);
			this.m_drivergroupboxAlarmVolume.Controls.Add(this.m_comboboxAlarmVolume);
			this.m_drivergroupboxAlarmVolume.LabelName = "alarmvolume";
			this.m_drivergroupboxAlarmVolume.Location = new System.Drawing.Point(8, 130);
			this.m_drivergroupboxAlarmVolume.Name = "m_drivergroupboxAlarmVolume";
			this.m_drivergroupboxAlarmVolume.SettingName = "alarmvolume";
			this.m_drivergroupboxAlarmVolume.Size = new System.Drawing.Size(302, 72);
			this.m_drivergroupboxAlarmVolume.TabIndex = 2;
			this.m_drivergroupboxAlarmVolume.TabStop = false;
			this.m_drivergroupboxAlarmVolume.Text = "Alarm Volume";
			// 
			// m_checkboxAlarmVolumeOn
			// 
			this.m_checkboxAlarmVolumeOn.Location = new System.Drawing.Point(8, 20);
			this.m_checkboxAlarmVolumeOn.Name = "m_checkboxAlarmVolumeOn";
			this.m_checkboxAlarmVolumeOn.Size = new System.Drawing.Size(140, 18);
			this.m_checkboxAlarmVolumeOn.TabIndex = 6;
			this.m_checkboxAlarmVolumeOn.Text = "On";
			this.m_checkboxAlarmVolumeOn.UseVisualStyleBackColor = true;
			this.m_checkboxAlarmVolumeOn.CheckedChanged += new System.EventHandler(this.m_checkboxAlarmVolumeOn_CheckedChanged);
			// 
			// m_comboboxAlarmVolume
			// 
			this.m_comboboxAlarmVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboboxAlarmVolume.FormattingEnabled = true;
			this.m_comboboxAlarmVolume.Location = new System.Drawing.Point(28, 42);
			this.m_comboboxAlarmVolume.Name = "m_comboboxAlarmVolume";
			this.m_comboboxAlarmVolume.Size = new System.Drawing.Size(130, 21);
			this.m_comboboxAlarmVolume.TabIndex = 1;
			this.m_comboboxAlarmVolume.SelectedValueChanged += new System.EventHandler(this.m_comboboxAlarmVolume_SelectionChanged);
			// 
			// m_drivergroupboxOCPFunctionKeys
			// 
			this.m_drivergroupboxOCPFunctionKeys.Access = null;
			this.m_drivergroupboxOCPFunctionKeys.Controls.Add(this.m_driverdroplistFunctionKey3);
			this.m_drivergroupboxOCPFunctionKeys.Controls.Add(this.m_driverlabelFunctionKey3);
			this.m_drivergroupboxOCPFunctionKeys.Controls.Add(this.m_driverdroplistFunctionKey2);
			this.m_drivergroupboxOCPFunctionKeys.Controls.Add(this.m_driverlabelFunctionKey2);
			this.m_drivergroupboxOCPFunctionKeys.Controls.Add(this.m_driverdroplistFunctionKey1);
			this.m_drivergroupboxOCPFunctionKeys.Controls.Add(this.m_driverlabelFunctionKey1);
			this.m_drivergroupboxOCPFunctionKeys.LabelName = "functionkeys";
			this.m_drivergroupboxOCPFunctionKeys.Location = new System.Drawing.Point(8, 10);
			this.m_drivergroupboxOCPFunctionKeys.Name = "m_drivergroupboxOCPFunctionKeys";
			this.m_drivergroupboxOCPFunctionKeys.SettingName = "functionkey1";
			this.m_drivergroupboxOCPFunctionKeys.Size = new System.Drawing.Size(302, 112);
		}
	}
}
