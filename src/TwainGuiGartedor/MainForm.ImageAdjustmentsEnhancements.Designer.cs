using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
	/// <summary>
	/// This is the Scanner UI form
	/// </summary>
	public partial class MainForm : DriverFormMain
	{
		/// <summary>
		/// Blank-image panels and size boxes share one spot; changes go to MainForm_SettingChanged.
		/// </summary>
		private void InitializeComponentPart4()
		{
			m_drivertrackbarColorBalanceGreen.AutoSize = false;
			m_drivertrackbarColorBalanceGreen.CheckBoxDisabled = null;
			m_drivertrackbarColorBalanceGreen.LargeChange = 10;
			m_drivertrackbarColorBalanceGreen.Location = new System.Drawing.Point(128, 138);
			m_drivertrackbarColorBalanceGreen.Maximum = 50;
			m_drivertrackbarColorBalanceGreen.MaxLabel = null;
			m_drivertrackbarColorBalanceGreen.Minimum = -50;
			m_drivertrackbarColorBalanceGreen.MinLabel = null;
			m_drivertrackbarColorBalanceGreen.Name = "m_drivertrackbarColorBalanceGreen";
			m_drivertrackbarColorBalanceGreen.NumericUpDown = this.m_drivernumericupdownColorBalanceGreen;
			m_drivertrackbarColorBalanceGreen.SettingName = "colorbalancegreen";
			m_drivertrackbarColorBalanceGreen.Size = new System.Drawing.Size(152, 32);
			m_drivertrackbarColorBalanceGreen.TabIndex = 12;
			m_drivertrackbarColorBalanceGreen.TextBox = null;
			m_drivertrackbarColorBalanceGreen.TickFrequency = 5;
			m_drivertrackbarColorBalanceGreen.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			m_drivertrackbarColorBalanceGreen.UseGroupAccess = false;
			m_drivertrackbarColorBalanceGreen.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// drivertrackbarColorBalanceRed
			// 
			m_drivertrackbarColorBalanceRed.Access = null;
			m_drivertrackbarColorBalanceRed.AutoSize = false;
			m_drivertrackbarColorBalanceRed.CheckBoxDisabled = null;
			m_drivertrackbarColorBalanceRed.LargeChange = 10;
			m_drivertrackbarColorBalanceRed.Location = new System.Drawing.Point(128, 102);
			m_drivertrackbarColorBalanceRed.Maximum = 50;
			m_drivertrackbarColorBalanceRed.MaxLabel = null;
			m_drivertrackbarColorBalanceRed.Minimum = -50;
			m_drivertrackbarColorBalanceRed.MinLabel = null;
			m_drivertrackbarColorBalanceRed.Name = "m_drivertrackbarColorBalanceRed";
			m_drivertrackbarColorBalanceRed.NumericUpDown = this.m_drivernumericupdownColorBalanceRed;
			m_drivertrackbarColorBalanceRed.SettingName = "colorbalancered";
			m_drivertrackbarColorBalanceRed.Size = new System.Drawing.Size(152, 32);
			m_drivertrackbarColorBalanceRed.TabIndex = 9;
			m_drivertrackbarColorBalanceRed.TextBox = null;
			m_drivertrackbarColorBalanceRed.TickFrequency = 5;
			m_drivertrackbarColorBalanceRed.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			m_drivertrackbarColorBalanceRed.UseGroupAccess = false;
			m_drivertrackbarColorBalanceRed.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// drivertrackbarColorContrast
			// 
			m_drivertrackbarColorContrast.Access = null;
			m_drivertrackbarColorContrast.AutoSize = false;
			m_drivertrackbarColorContrast.CheckBoxDisabled = null;
			m_drivertrackbarColorContrast.LargeChange = 10;
			m_drivertrackbarColorContrast.Location = new System.Drawing.Point(128, 66);
			m_drivertrackbarColorContrast.Maximum = 50;
			m_drivertrackbarColorContrast.MaxLabel = null;
			m_drivertrackbarColorContrast.Minimum = -50;
			m_drivertrackbarColorContrast.MinLabel = null;
			m_drivertrackbarColorContrast.Name = "m_drivertrackbarColorContrast";
			m_drivertrackbarColorContrast.NumericUpDown = this.m_drivernumericupdownColorContrast;
			m_drivertrackbarColorContrast.SettingName = "contrast";
			m_drivertrackbarColorContrast.Size = new System.Drawing.Size(152, 32);
			m_drivertrackbarColorContrast.TabIndex = 6;
			m_drivertrackbarColorContrast.TextBox = null;
			m_drivertrackbarColorContrast.TickFrequency = 5;
			m_drivertrackbarColorContrast.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			m_drivertrackbarColorContrast.UseGroupAccess = false;
			m_drivertrackbarColorContrast.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// drivertrackbarColorBrightness
			// 
			m_drivertrackbarColorBrightness.Access = null;
			m_drivertrackbarColorBrightness.AutoSize = false;
			m_drivertrackbarColorBrightness.CheckBoxDisabled = null;
			m_drivertrackbarColorBrightness.LargeChange = 10;
			m_drivertrackbarColorBrightness.Location = new System.Drawing.Point(128, 30);
			m_drivertrackbarColorBrightness.Maximum = 50;
			m_drivertrackbarColorBrightness.MaxLabel = this.m_labelAdjColorMax;
			m_drivertrackbarColorBrightness.Minimum = -50;
			m_drivertrackbarColorBrightness.MinLabel = this.m_labelAdjColorMin;
			m_drivertrackbarColorBrightness.Name = "m_drivertrackbarColorBrightness";
			m_drivertrackbarColorBrightness.NumericUpDown = this.m_drivernumericupdownColorBrightness;
			m_drivertrackbarColorBrightness.SettingName = "colorbrightness";
			m_drivertrackbarColorBrightness.Size = new System.Drawing.Size(152, 32);
			m_drivertrackbarColorBrightness.TabIndex = 3;
			m_drivertrackbarColorBrightness.TextBox = null;
			m_drivertrackbarColorBrightness.TickFrequency = 5;
			m_drivertrackbarColorBrightness.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			m_drivertrackbarColorBrightness.UseGroupAccess = false;
			m_drivertrackbarColorBrightness.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelColorBalanceBlue
			// 
			m_driverlabelColorBalanceBlue.Access = null;
			m_driverlabelColorBalanceBlue.LabelName = "colorbalanceblue";
			m_driverlabelColorBalanceBlue.Location = new System.Drawing.Point(6, 178);
			m_driverlabelColorBalanceBlue.Name = "m_driverlabelColorBalanceBlue";
			m_driverlabelColorBalanceBlue.SettingName = "colorbalanceblue";
			m_driverlabelColorBalanceBlue.Size = new System.Drawing.Size(120, 16);
			m_driverlabelColorBalanceBlue.TabIndex = 14;
			m_driverlabelColorBalanceBlue.Text = "Blue:";
			// 
			// driverlabelColorBalanceGreen
			// 
			m_driverlabelColorBalanceGreen.Access = null;
			m_driverlabelColorBalanceGreen.LabelName = "colorbalancegreen";
			m_driverlabelColorBalanceGreen.Location = new System.Drawing.Point(6, 142);
			m_driverlabelColorBalanceGreen.Name = "m_driverlabelColorBalanceGreen";
			m_driverlabelColorBalanceGreen.SettingName = "colorbalancegreen";
			m_driverlabelColorBalanceGreen.Size = new System.Drawing.Size(120, 16);
			m_driverlabelColorBalanceGreen.TabIndex = 11;
			m_driverlabelColorBalanceGreen.Text = "Green:";
			// 
			// driverlabelColorBalanceRed
			// 
			m_driverlabelColorBalanceRed.Access = null;
			m_driverlabelColorBalanceRed.LabelName = "colorbalancered";
			m_driverlabelColorBalanceRed.Location = new System.Drawing.Point(6, 106);
			m_driverlabelColorBalanceRed.Name = "m_driverlabelColorBalanceRed";
			m_driverlabelColorBalanceRed.SettingName = "colorbalancered";
			m_driverlabelColorBalanceRed.Size = new System.Drawing.Size(120, 16);
			m_driverlabelColorBalanceRed.TabIndex = 8;
			m_driverlabelColorBalanceRed.Text = "Red:";

			// 
			// driverlabelColorContrast
			// 
			m_driverlabelColorContrast.Access = null;
			m_driverlabelColorContrast.LabelName = "contrast";
			m_driverlabelColorContrast.Location = new System.Drawing.Point(6, 70);
			m_driverlabelColorContrast.Name = "m_driverlabelColorContrast";
			m_driverlabelColorContrast.SettingName = "contrast";
			m_driverlabelColorContrast.Size = new System.Drawing.Size(120, 16);
			m_driverlabelColorContrast.TabIndex = 5;
			m_driverlabelColorContrast.Text = "Contrast:";
			// 
			// driverlabelColorlBrightness
			// 
			m_driverlabelColorlBrightness.Access = null;
			m_driverlabelColorlBrightness.LabelName = "colorbrightness";
			m_driverlabelColorlBrightness.Location = new System.Drawing.Point(6, 34);
			m_driverlabelColorlBrightness.Name = "m_driverlabelColorlBrightness";
			m_driverlabelColorlBrightness.SettingName = "colorbrightness";
			m_driverlabelColorlBrightness.Size = new System.Drawing.Size(120, 16);
			m_driverlabelColorlBrightness.TabIndex = 2;
			m_driverlabelColorlBrightness.Text = "Brightness:";
			// 
			// panelImageAdjustmentsBitonal
			// 
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_driverdroplistBinarizationMode);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_driverlabelContrastMax);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_driverlabelContrastMin);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_driverlabelBitonalContrast);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_driverlabelThresholdMax);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_drivertrackbarContrast);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_driverlabelThresholdMin);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_drivernumericupdownBitonalContrast);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_pictureboxInvertColor);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_driverlabelBinarizationThreshold);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_drivercheckboxInvertColor);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_drivergroupboxFilters);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_drivernumericupdownBinarizationThreshold);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_labelSeparatorAdjBitonal);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_drivertrackbarBinarizationThreshold);
			m_panelImageAdjustmentsBitonal.Controls.Add(this.m_driverlabelBinarizationMode);
			m_panelImageAdjustmentsBitonal.Location = new System.Drawing.Point(0, 0);
			m_panelImageAdjustmentsBitonal.Name = "m_panelImageAdjustmentsBitonal";
			m_panelImageAdjustmentsBitonal.Size = new System.Drawing.Size(336, 438);
			m_panelImageAdjustmentsBitonal.TabIndex = 21;
			// 
			// driverdroplistBinarizationMode
			// 
			m_driverdroplistBinarizationMode.Access = null;
			m_driverdroplistBinarizationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_driverdroplistBinarizationMode.FormattingEnabled = true;
			m_driverdroplistBinarizationMode.Location = new System.Drawing.Point(8, 30);
			m_driverdroplistBinarizationMode.Name = "m_driverdroplistBinarizationMode";
			m_driverdroplistBinarizationMode.SettingName = "binarizationmode";
			m_driverdroplistBinarizationMode.Size = new System.Drawing.Size(208, 21);
			m_driverdroplistBinarizationMode.TabIndex = 1;
			m_driverdroplistBinarizationMode.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelContrastMax
			// 
			m_driverlabelContrastMax.Access = null;
			m_driverlabelContrastMax.LabelName = null;
			m_driverlabelContrastMax.Location = new System.Drawing.Point(250, 60);
			m_driverlabelContrastMax.Name = "m_driverlabelContrastMax";
			m_driverlabelContrastMax.SettingName = "contrast";
			m_driverlabelContrastMax.Size = new System.Drawing.Size(32, 16);
			m_driverlabelContrastMax.TabIndex = 4;
			m_driverlabelContrastMax.Text = "50";
			m_driverlabelContrastMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// driverlabelContrastMin
			// 
			m_driverlabelContrastMin.Access = null;
			m_driverlabelContrastMin.LabelName = null;
			m_driverlabelContrastMin.Location = new System.Drawing.Point(124, 60);
			m_driverlabelContrastMin.Name = "m_driverlabelContrastMin";
			m_driverlabelContrastMin.SettingName = "contrast";
			m_driverlabelContrastMin.Size = new System.Drawing.Size(32, 16);
			m_driverlabelContrastMin.TabIndex = 3;
			m_driverlabelContrastMin.Text = "-50";
			m_driverlabelContrastMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// driverlabelBitonalContrast
			// 
			m_driverlabelBitonalContrast.Access = null;
			m_driverlabelBitonalContrast.LabelName = "contrast";
			m_driverlabelBitonalContrast.Location = new System.Drawing.Point(6, 84);
			m_driverlabelBitonalContrast.Name = "m_driverlabelBitonalContrast";
			m_driverlabelBitonalContrast.SettingName = "contrast";
			m_driverlabelBitonalContrast.Size = new System.Drawing.Size(120, 16);
			m_driverlabelBitonalContrast.TabIndex = 2;
			m_driverlabelBitonalContrast.Text = "Contrast:";
			m_driverlabelThresholdMax.Access = null;
			m_driverlabelThresholdMax.LabelName = null;
			m_driverlabelThresholdMax.Location = new System.Drawing.Point(250, 126);
			m_driverlabelThresholdMax.Name = "m_driverlabelThresholdMax";
			m_driverlabelThresholdMax.SettingName = "binarizationthreshold";
			m_driverlabelThresholdMax.Size = new System.Drawing.Size(32, 16);
			m_driverlabelThresholdMax.TabIndex = 9;
			m_driverlabelThresholdMax.Text = "255";
			m_driverlabelThresholdMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// drivertrackbarContrast
			// 
			m_drivertrackbarContrast.Access = null;
			m_drivertrackbarContrast.AutoSize = false;
			m_drivertrackbarContrast.CheckBoxDisabled = null;
			m_drivertrackbarContrast.LargeChange = 1;
			m_drivertrackbarContrast.Location = new System.Drawing.Point(128, 80);
			m_drivertrackbarContrast.Maximum = 50;
			m_drivertrackbarContrast.MaxLabel = this.m_driverlabelContrastMax;
			m_drivertrackbarContrast.Minimum = -50;
			m_drivertrackbarContrast.MinLabel = this.m_driverlabelContrastMin;
			m_drivertrackbarContrast.Name = "m_drivertrackbarContrast";
			m_drivertrackbarContrast.NumericUpDown = this.m_drivernumericupdownBitonalContrast;
			m_drivertrackbarContrast.SettingName = "contrast";
			m_drivertrackbarContrast.Size = new System.Drawing.Size(152, 32);
			m_drivertrackbarContrast.TabIndex = 5;
			m_drivertrackbarContrast.TextBox = null;
			m_drivertrackbarContrast.TickFrequency = 5;
			m_drivertrackbarContrast.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			m_drivertrackbarContrast.UseGroupAccess = false;
			m_drivertrackbarContrast.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			m_driverlabelThresholdMin.Access = null;
			m_driverlabelThresholdMin.LabelName = null;
			m_driverlabelThresholdMin.Location = new System.Drawing.Point(124, 126);
			m_driverlabelThresholdMin.Name = "m_driverlabelThresholdMin";
			m_driverlabelThresholdMin.SettingName = "binarizationthreshold";
			m_driverlabelThresholdMin.Size = new System.Drawing.Size(32, 16);
			m_driverlabelThresholdMin.TabIndex = 8;
			m_driverlabelThresholdMin.Text = "0";
			m_driverlabelThresholdMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// drivernumericupdownBitonalContrast
			// 
			m_drivernumericupdownBitonalContrast.Access = null;
			m_drivernumericupdownBitonalContrast.CheckBoxDisabled = null;
			m_drivernumericupdownBitonalContrast.DisplayFactor = 1D;
			m_drivernumericupdownBitonalContrast.Location = new System.Drawing.Point(286, 82);
			m_drivernumericupdownBitonalContrast.Name = "m_drivernumericupdownBitonalContrast";
			m_drivernumericupdownBitonalContrast.SettingName = "contrast";
			m_drivernumericupdownBitonalContrast.Size = new System.Drawing.Size(44, 20);
			m_drivernumericupdownBitonalContrast.SkipDisableValue = false;
			m_drivernumericupdownBitonalContrast.TabIndex = 6;
			m_drivernumericupdownBitonalContrast.UseDriverIncrement = true;
			m_drivernumericupdownBitonalContrast.UseGroupAccess = false;
			m_drivernumericupdownBitonalContrast.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			m_pictureboxInvertColor.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.InvertColor;
			m_pictureboxInvertColor.Location = new System.Drawing.Point(250, 340);
			m_pictureboxInvertColor.Name = "m_pictureboxInvertColor";
			m_pictureboxInvertColor.Size = new System.Drawing.Size(76, 27);
			m_pictureboxInvertColor.TabIndex = 11;
			m_pictureboxInvertColor.TabStop = false;
			// 
			// driverlabelBinarizationThreshold
			// 
			m_driverlabelBinarizationThreshold.Access = null;
			m_driverlabelBinarizationThreshold.LabelName = "binarizationthreshold";
			m_driverlabelBinarizationThreshold.Location = new System.Drawing.Point(6, 150);
			m_driverlabelBinarizationThreshold.Name = "m_driverlabelBinarizationThreshold";
			m_driverlabelBinarizationThreshold.SettingName = "binarizationthreshold";
			m_driverlabelBinarizationThreshold.Size = new System.Drawing.Size(120, 16);
			m_driverlabelBinarizationThreshold.TabIndex = 7;
			m_driverlabelBinarizationThreshold.Text = "Threshold:";
			// 
			// drivercheckboxInvertColor
			// 
			m_drivercheckboxInvertColor.Access = null;
			m_drivercheckboxInvertColor.LabelName = "invertcolor";
			m_drivercheckboxInvertColor.Location = new System.Drawing.Point(8, 340);
			m_drivercheckboxInvertColor.Name = "m_drivercheckboxInvertColor";
			m_drivercheckboxInvertColor.SettingName = "invertcolor";
			m_drivercheckboxInvertColor.Size = new System.Drawing.Size(160, 18);
			m_drivercheckboxInvertColor.TabIndex = 14;
			m_drivercheckboxInvertColor.Text = "Invert colors";
			m_drivercheckboxInvertColor.UseVisualStyleBackColor = true;
			m_drivercheckboxInvertColor.ValueForChecked = "true";
			m_drivercheckboxInvertColor.ValueForIndeterminate = null;
			m_drivercheckboxInvertColor.ValueForUnchecked = "false";
			m_drivercheckboxInvertColor.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// drivergroupboxFilters
			// 
			m_drivergroupboxFilters.Access = null;
			m_drivergroupboxFilters.Controls.Add(this.m_driverlabelFilterImage);
			m_drivergroupboxFilters.Controls.Add(this.m_driverdroplistFilterImage);
			m_drivergroupboxFilters.Controls.Add(this.m_driverdroplistFilterNoise);
			m_drivergroupboxFilters.Controls.Add(this.m_driverlabelFilterNoise);
			m_drivergroupboxFilters.LabelName = "filters";
			m_drivergroupboxFilters.Location = new System.Drawing.Point(8, 210);
			m_drivergroupboxFilters.Name = "m_drivergroupboxFilters";
			m_drivergroupboxFilters.SettingName = "filternoise";
			m_drivergroupboxFilters.Size = new System.Drawing.Size(320, 122);
			m_drivergroupboxFilters.TabIndex = 13;
			m_drivergroupboxFilters.TabStop = false;
			m_drivergroupboxFilters.Text = "Filters";
			// 
			// driverlabelFilterImage
			// 
			m_driverlabelFilterImage.Access = null;
			m_driverlabelFilterImage.LabelName = "filterimage";
			m_driverlabelFilterImage.Location = new System.Drawing.Point(6, 70);
			m_driverlabelFilterImage.Name = "m_driverlabelFilterImage";
			m_driverlabelFilterImage.SettingName = "filterimage";
			m_driverlabelFilterImage.Size = new System.Drawing.Size(308, 16);
			m_driverlabelFilterImage.TabIndex = 2;
			m_driverlabelFilterImage.Text = "Image:";
			m_driverlabelFilterImage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// driverdroplistFilterImage
			// 
			m_driverdroplistFilterImage.Access = null;
			m_driverdroplistFilterImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_driverdroplistFilterImage.FormattingEnabled = true;
			m_driverdroplistFilterImage.Location = new System.Drawing.Point(8, 90);
			m_driverdroplistFilterImage.Name = "m_driverdroplistFilterImage";
			m_driverdroplistFilterImage.SettingName = "filterimage";
			m_driverdroplistFilterImage.Size = new System.Drawing.Size(208, 21);
			m_driverdroplistFilterImage.TabIndex = 3;
			m_driverdroplistFilterImage.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverdroplistFilterNoise
			// 
			m_driverdroplistFilterNoise.Access = null;
			m_driverdroplistFilterNoise.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_driverdroplistFilterNoise.FormattingEnabled = true;
			m_driverdroplistFilterNoise.Location = new System.Drawing.Point(8, 40);
			m_driverdroplistFilterNoise.Name = "m_driverdroplistFilterNoise";
			m_driverdroplistFilterNoise.SettingName = "filternoise";
			m_driverdroplistFilterNoise.Size = new System.Drawing.Size(208, 21);
			m_driverdroplistFilterNoise.TabIndex = 1;
			m_driverdroplistFilterNoise.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelFilterNoise
			// 
			m_driverlabelFilterNoise.Access = null;
			m_driverlabelFilterNoise.LabelName = "filternoise";
			m_driverlabelFilterNoise.Location = new System.Drawing.Point(6, 20);
			m_driverlabelFilterNoise.Name = "m_driverlabelFilterNoise";
			m_driverlabelFilterNoise.SettingName = "filternoise";
			m_driverlabelFilterNoise.Size = new System.Drawing.Size(308, 16);
			m_driverlabelFilterNoise.TabIndex = 0;
			m_driverlabelFilterNoise.Text = "Noise:";
			m_driverlabelFilterNoise.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// drivernumericupdownBinarizationThreshold
			// 
			m_drivernumericupdownBinarizationThreshold.Access = null;
			m_drivernumericupdownBinarizationThreshold.CheckBoxDisabled = null;
			m_drivernumericupdownBinarizationThreshold.DisplayFactor = 1D;
			m_drivernumericupdownBinarizationThreshold.Location = new System.Drawing.Point(286, 148);
			m_drivernumericupdownBinarizationThreshold.Name = "m_drivernumericupdownBinarizationThreshold";
			m_drivernumericupdownBinarizationThreshold.SettingName = "binarizationthreshold";
			m_drivernumericupdownBinarizationThreshold.Size = new System.Drawing.Size(44, 20);
			m_drivernumericupdownBinarizationThreshold.SkipDisableValue = false;
			m_drivernumericupdownBinarizationThreshold.TabIndex = 11;
			m_drivernumericupdownBinarizationThreshold.UseDriverIncrement = true;
			m_drivernumericupdownBinarizationThreshold.UseGroupAccess = false;
			m_drivernumericupdownBinarizationThreshold.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// labelSeparatorAdjBitonal
			// 
			m_labelSeparatorAdjBitonal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			m_labelSeparatorAdjBitonal.Location = new System.Drawing.Point(6, 200);
			m_labelSeparatorAdjBitonal.Name = "m_labelSeparatorAdjBitonal";
			m_labelSeparatorAdjBitonal.Size = new System.Drawing.Size(324, 2);
			m_labelSeparatorAdjBitonal.TabIndex = 12;
			// 
			// drivertrackbarBinarizationThreshold
			// 
			m_drivertrackbarBinarizationThreshold.Access = null;
			m_drivertrackbarBinarizationThreshold.AutoSize = false;
			m_drivertrackbarBinarizationThreshold.CheckBoxDisabled = null;
			m_drivertrackbarBinarizationThreshold.LargeChange = 1;
			m_drivertrackbarBinarizationThreshold.Location = new System.Drawing.Point(128, 146);
			m_drivertrackbarBinarizationThreshold.Maximum = 255;
			m_drivertrackbarBinarizationThreshold.MaxLabel = this.m_driverlabelThresholdMax;
			m_drivertrackbarBinarizationThreshold.MinLabel = this.m_driverlabelThresholdMin;
			m_drivertrackbarBinarizationThreshold.Name = "m_drivertrackbarBinarizationThreshold";
			m_drivertrackbarBinarizationThreshold.NumericUpDown = this.m_drivernumericupdownBinarizationThreshold;
			m_drivertrackbarBinarizationThreshold.SettingName = "binarizationthreshold";
			m_drivertrackbarBinarizationThreshold.Size = new System.Drawing.Size(152, 32);
			m_drivertrackbarBinarizationThreshold.TabIndex = 10;
			m_drivertrackbarBinarizationThreshold.TextBox = null;
			m_drivertrackbarBinarizationThreshold.TickFrequency = 10;
			m_drivertrackbarBinarizationThreshold.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			m_drivertrackbarBinarizationThreshold.UseGroupAccess = false;
			m_drivertrackbarBinarizationThreshold.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelBinarizationMode
			// 
			m_driverlabelBinarizationMode.Access = null;
			m_driverlabelBinarizationMode.LabelName = "binarizationmode";
			m_driverlabelBinarizationMode.Location = new System.Drawing.Point(6, 10);
			m_driverlabelBinarizationMode.Name = "m_driverlabelBinarizationMode";
			m_driverlabelBinarizationMode.SettingName = "binarizationmode";
			m_driverlabelBinarizationMode.Size = new System.Drawing.Size(320, 16);
			m_driverlabelBinarizationMode.TabIndex = 0;
			m_driverlabelBinarizationMode.Text = "Conversion quality:";
			m_driverlabelBinarizationMode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tabpageImageEnhancements
			// 
			m_drivertabpageImageEnhancements.Access = null;
			m_drivertabpageImageEnhancements.Controls.Add(this.m_drivergroupboxImageEdgeFill);
			m_drivertabpageImageEnhancements.Controls.Add(this.m_drivergroupboxBlankImageDetection);
			m_drivertabpageImageEnhancements.Controls.Add(this.m_drivergroupboxColorDropout);
			m_drivertabpageImageEnhancements.HelpContext = "Settings_Enhancements.htm";
			m_drivertabpageImageEnhancements.LabelName = "tab_imageenhancements";
			m_drivertabpageImageEnhancements.Location = new System.Drawing.Point(4, 22);
			m_drivertabpageImageEnhancements.Name = "m_drivertabpageImageEnhancements";
			m_drivertabpageImageEnhancements.SettingName = null;
			m_drivertabpageImageEnhancements.Size = new System.Drawing.Size(336, 438);
			m_drivertabpageImageEnhancements.TabIndex = 4;
			m_drivertabpageImageEnhancements.Text = "Enhancements";
			m_drivertabpageImageEnhancements.UseVisualStyleBackColor = true;
			// 
			// drivergroupboxImageEdgeFill
			// 
			m_drivergroupboxImageEdgeFill.Access = null;
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_drivernumericupdownEdgeFillBottom);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_drivernumericupdownEdgeFillRight);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_drivernumericupdownEdgeFillLeft);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_drivernumericupdownEdgeFillTop);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_driverlabelImageEdgeFillUnits);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_driverlabelEdgeFillBottom);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_driverlabelEdgeFillLeftRight);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_driverlabelEdgeFillTop);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_drivercheckboxAllSidesMatch);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_driverdroplistEdgeFill);
			m_drivergroupboxImageEdgeFill.Controls.Add(this.m_driverlabelEdgeFill);
			m_drivergroupboxImageEdgeFill.LabelName = "imageedgefill";
			m_drivergroupboxImageEdgeFill.Location = new System.Drawing.Point(8, 10);
			m_drivergroupboxImageEdgeFill.Name = "m_drivergroupboxImageEdgeFill";
			m_drivergroupboxImageEdgeFill.SettingName = "edgefill";
			m_drivergroupboxImageEdgeFill.Size = new System.Drawing.Size(320, 160);
			m_drivergroupboxImageEdgeFill.TabIndex = 0;
			m_drivergroupboxImageEdgeFill.TabStop = false;
			m_drivergroupboxImageEdgeFill.Text = "Image Edge Fill";
			m_drivernumericupdownEdgeFillBottom.Access = null;
			m_drivernumericupdownEdgeFillBottom.CheckBoxDisabled = null;
			m_drivernumericupdownEdgeFillBottom.DecimalPlaces = 2;
			m_drivernumericupdownEdgeFillBottom.DisplayFactor = 1D;
			m_drivernumericupdownEdgeFillBottom.Location = new System.Drawing.Point(206, 132);
			m_drivernumericupdownEdgeFillBottom.Name = "m_drivernumericupdownEdgeFillBottom";
			m_drivernumericupdownEdgeFillBottom.SettingName = "edgefillbottom";
			m_drivernumericupdownEdgeFillBottom.Size = new System.Drawing.Size(54, 20);
			m_drivernumericupdownEdgeFillBottom.SkipDisableValue = false;
			m_drivernumericupdownEdgeFillBottom.TabIndex = 10;
			m_drivernumericupdownEdgeFillBottom.UseDriverIncrement = true;
			m_drivernumericupdownEdgeFillBottom.UseGroupAccess = false;
			m_drivernumericupdownEdgeFillBottom.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			m_drivernumericupdownEdgeFillRight.Access = null;
			m_drivernumericupdownEdgeFillRight.CheckBoxDisabled = null;
			m_drivernumericupdownEdgeFillRight.DecimalPlaces = 2;
			m_drivernumericupdownEdgeFillRight.DisplayFactor = 1D;
			m_drivernumericupdownEdgeFillRight.Location = new System.Drawing.Point(260, 108);
			m_drivernumericupdownEdgeFillRight.Name = "m_drivernumericupdownEdgeFillRight";
			m_drivernumericupdownEdgeFillRight.SettingName = "edgefillright";
			m_drivernumericupdownEdgeFillRight.Size = new System.Drawing.Size(54, 20);
			m_drivernumericupdownEdgeFillRight.SkipDisableValue = false;
			m_drivernumericupdownEdgeFillRight.TabIndex = 8;
			m_drivernumericupdownEdgeFillRight.UseDriverIncrement = true;
			m_drivernumericupdownEdgeFillRight.UseGroupAccess = false;
			m_drivernumericupdownEdgeFillRight.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			m_drivernumericupdownEdgeFillLeft.Access = null;
			m_drivernumericupdownEdgeFillLeft.CheckBoxDisabled = null;
			m_drivernumericupdownEdgeFillLeft.DecimalPlaces = 2;
			m_drivernumericupdownEdgeFillLeft.DisplayFactor = 1D;
			m_drivernumericupdownEdgeFillLeft.Location = new System.Drawing.Point(152, 108);
			m_drivernumericupdownEdgeFillLeft.Name = "m_drivernumericupdownEdgeFillLeft";
			m_drivernumericupdownEdgeFillLeft.SettingName = "edgefillleft";
			m_drivernumericupdownEdgeFillLeft.Size = new System.Drawing.Size(54, 20);
			m_drivernumericupdownEdgeFillLeft.SkipDisableValue = false;
			m_drivernumericupdownEdgeFillLeft.TabIndex = 7;
			m_drivernumericupdownEdgeFillLeft.UseDriverIncrement = true;
			m_drivernumericupdownEdgeFillLeft.UseGroupAccess = false;
			m_drivernumericupdownEdgeFillLeft.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			m_drivernumericupdownEdgeFillTop.Access = null;
			m_drivernumericupdownEdgeFillTop.CheckBoxDisabled = null;
			m_drivernumericupdownEdgeFillTop.DecimalPlaces = 2;
			m_drivernumericupdownEdgeFillTop.DisplayFactor = 1D;
			m_drivernumericupdownEdgeFillTop.Location = new System.Drawing.Point(206, 84);
			m_drivernumericupdownEdgeFillTop.Name = "m_drivernumericupdownEdgeFillTop";
			m_drivernumericupdownEdgeFillTop.SettingName = "edgefilltop";
			m_drivernumericupdownEdgeFillTop.Size = new System.Drawing.Size(54, 20);
			m_drivernumericupdownEdgeFillTop.SkipDisableValue = false;
			m_drivernumericupdownEdgeFillTop.TabIndex = 4;
			m_drivernumericupdownEdgeFillTop.UseDriverIncrement = true;
			m_drivernumericupdownEdgeFillTop.UseGroupAccess = false;
			m_drivernumericupdownEdgeFillTop.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			m_driverlabelImageEdgeFillUnits.Location = new System.Drawing.Point(260, 86);
			m_driverlabelImageEdgeFillUnits.Name = "m_driverlabelImageEdgeFillUnits";
			m_driverlabelImageEdgeFillUnits.Size = new System.Drawing.Size(54, 16);
			m_driverlabelImageEdgeFillUnits.TabIndex = 5;
			m_driverlabelImageEdgeFillUnits.Text = "in";
			// 
			// driverlabelEdgeFillBottom
			// 
			m_driverlabelEdgeFillBottom.Access = null;
			m_driverlabelEdgeFillBottom.LabelName = "edgefillbottom";
			m_driverlabelEdgeFillBottom.Location = new System.Drawing.Point(6, 134);
			m_driverlabelEdgeFillBottom.Name = "m_driverlabelEdgeFillBottom";
			m_driverlabelEdgeFillBottom.SettingName = "edgefillbottom";
			m_driverlabelEdgeFillBottom.Size = new System.Drawing.Size(146, 16);
			m_driverlabelEdgeFillBottom.TabIndex = 9;
			m_driverlabelEdgeFillBottom.Text = "Bottom:";
			// 
			// driverlabelEdgeFillLeftRight
			// 
			m_driverlabelEdgeFillLeftRight.Access = null;
			m_driverlabelEdgeFillLeftRight.LabelName = "edgefillleftright";
			m_driverlabelEdgeFillLeftRight.Location = new System.Drawing.Point(6, 110);
			m_driverlabelEdgeFillLeftRight.Name = "m_driverlabelEdgeFillLeftRight";
			m_driverlabelEdgeFillLeftRight.SettingName = "edgefillleft";
			m_driverlabelEdgeFillLeftRight.Size = new System.Drawing.Size(144, 16);
			m_driverlabelEdgeFillLeftRight.TabIndex = 6;
			m_driverlabelEdgeFillLeftRight.Text = "Left/Right:";
			// 
			// driverlabelEdgeFillTop
			// 
			m_driverlabelEdgeFillTop.Access = null;
			m_driverlabelEdgeFillTop.LabelName = "edgefilltop";
			m_driverlabelEdgeFillTop.Location = new System.Drawing.Point(6, 86);
			m_driverlabelEdgeFillTop.Name = "m_driverlabelEdgeFillTop";
			m_driverlabelEdgeFillTop.SettingName = "edgefilltop";
			m_driverlabelEdgeFillTop.Size = new System.Drawing.Size(146, 16);
			m_driverlabelEdgeFillTop.TabIndex = 3;
			m_driverlabelEdgeFillTop.Text = "Top:";
			// 
			// drivercheckboxAllSidesMatch
			// 
			m_drivercheckboxAllSidesMatch.Access = null;
			m_drivercheckboxAllSidesMatch.LabelName = "edgefillallsize";
			m_drivercheckboxAllSidesMatch.Location = new System.Drawing.Point(8, 60);
			m_drivercheckboxAllSidesMatch.Name = "m_drivercheckboxAllSidesMatch";
			m_drivercheckboxAllSidesMatch.SettingName = "edgefillallsize";
			m_drivercheckboxAllSidesMatch.Size = new System.Drawing.Size(198, 18);
			m_drivercheckboxAllSidesMatch.TabIndex = 2;
			m_drivercheckboxAllSidesMatch.Text = "All sides match";
			m_drivercheckboxAllSidesMatch.UseVisualStyleBackColor = true;
			m_drivercheckboxAllSidesMatch.ValueForChecked = "true";
			m_drivercheckboxAllSidesMatch.ValueForIndeterminate = null;
			m_drivercheckboxAllSidesMatch.ValueForUnchecked = "false";
			m_drivercheckboxAllSidesMatch.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverdroplistEdgeFill
			// 
			m_driverdroplistEdgeFill.Access = null;
			m_driverdroplistEdgeFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_driverdroplistEdgeFill.FormattingEnabled = true;
			m_driverdroplistEdgeFill.Location = new System.Drawing.Point(152, 20);
			m_driverdroplistEdgeFill.Name = "m_driverdroplistEdgeFill";
			m_driverdroplistEdgeFill.SettingName = "edgefill";
			m_driverdroplistEdgeFill.Size = new System.Drawing.Size(162, 21);
			m_driverdroplistEdgeFill.TabIndex = 1;
			m_driverdroplistEdgeFill.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelEdgeFill
			// 
			m_driverlabelEdgeFill.Access = null;
			m_driverlabelEdgeFill.LabelName = "edgefill";
			m_driverlabelEdgeFill.Location = new System.Drawing.Point(6, 22);
			m_driverlabelEdgeFill.Name = "m_driverlabelEdgeFill";
			m_driverlabelEdgeFill.SettingName = "edgefill";
			m_driverlabelEdgeFill.Size = new System.Drawing.Size(144, 16);
			m_driverlabelEdgeFill.TabIndex = 0;
			m_driverlabelEdgeFill.Text = "Color:";
			// 
			// drivergroupboxBlankImageDetection
			// 
			m_drivergroupboxBlankImageDetection.Access = null;
			m_drivergroupboxBlankImageDetection.Controls.Add(this.m_driverdroplistBlankImageMode);
			m_drivergroupboxBlankImageDetection.Controls.Add(this.m_panelBlankImageCompSize);
			m_drivergroupboxBlankImageDetection.Controls.Add(this.m_panelBlankImageContent);
			m_drivergroupboxBlankImageDetection.LabelName = "blankpagedetection";
			m_drivergroupboxBlankImageDetection.Location = new System.Drawing.Point(8, 180);
			m_drivergroupboxBlankImageDetection.Name = "m_drivergroupboxBlankImageDetection";
			m_drivergroupboxBlankImageDetection.SettingName = "";
			m_drivergroupboxBlankImageDetection.Size = new System.Drawing.Size(320, 78);
			m_drivergroupboxBlankImageDetection.TabIndex = 1;
			m_drivergroupboxBlankImageDetection.TabStop = false;
			m_drivergroupboxBlankImageDetection.Text = "Blank Image Detection";
			// 
			// driverdroplistBlankImageMode
			// 
			m_driverdroplistBlankImageMode.Access = null;
			m_driverdroplistBlankImageMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_driverdroplistBlankImageMode.FormattingEnabled = true;
			m_driverdroplistBlankImageMode.Location = new System.Drawing.Point(8, 20);
			m_driverdroplistBlankImageMode.Name = "m_driverdroplistBlankImageMode";
			m_driverdroplistBlankImageMode.SettingName = "blankimagemode";
			m_driverdroplistBlankImageMode.Size = new System.Drawing.Size(306, 21);
			m_driverdroplistBlankImageMode.TabIndex = 0;
			m_driverdroplistBlankImageMode.SelectedIndexChanged += new System.EventHandler(this.m_driverdroplistBlankImageMode_SelectedIndexChanged);
			m_driverdroplistBlankImageMode.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// panelBlankImageCompSize
			// 
			m_panelBlankImageCompSize.Controls.Add(this.m_drivernumericupdownBlankPageCompSizeGray);
			m_panelBlankImageCompSize.Controls.Add(this.m_driverlabelBlankImageSize);
			m_panelBlankImageCompSize.Controls.Add(this.m_driverlabelBlankImageUnit);
			m_panelBlankImageCompSize.Controls.Add(this.m_drivernumericupdownBlankPageCompSizeRgb);
			m_panelBlankImageCompSize.Controls.Add(this.m_drivernumericupdownBlankPageCompSizeBw);
			m_panelBlankImageCompSize.Location = new System.Drawing.Point(8, 48);
			m_panelBlankImageCompSize.Name = "m_panelBlankImageCompSize";
			m_panelBlankImageCompSize.Size = new System.Drawing.Size(310, 24);
			m_panelBlankImageCompSize.TabIndex = 2;
			m_drivernumericupdownBlankPageCompSizeGray.Access = null;
			m_drivernumericupdownBlankPageCompSizeGray.CheckBoxDisabled = null;
			m_drivernumericupdownBlankPageCompSizeGray.DisplayFactor = 1D;
			m_drivernumericupdownBlankPageCompSizeGray.Location = new System.Drawing.Point(222, 2);
			m_drivernumericupdownBlankPageCompSizeGray.Name = "m_drivernumericupdownBlankPageCompSizeGray";
			m_drivernumericupdownBlankPageCompSizeGray.SettingName = "blankpagecompsizegray";
			m_drivernumericupdownBlankPageCompSizeGray.Size = new System.Drawing.Size(60, 20);
			m_drivernumericupdownBlankPageCompSizeGray.SkipDisableValue = true;
			m_drivernumericupdownBlankPageCompSizeGray.TabIndex = 1;
			m_drivernumericupdownBlankPageCompSizeGray.UseDriverIncrement = true;
			m_drivernumericupdownBlankPageCompSizeGray.UseGroupAccess = false;
			m_drivernumericupdownBlankPageCompSizeGray.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelBlankImageSize
			// 
			m_driverlabelBlankImageSize.Access = null;
			m_driverlabelBlankImageSize.LabelName = "blankpagedetectionsize";
			m_driverlabelBlankImageSize.Location = new System.Drawing.Point(0, 4);
			m_driverlabelBlankImageSize.Name = "m_driverlabelBlankImageSize";
			m_driverlabelBlankImageSize.SettingName = "blankpagecompsizergb";
			m_driverlabelBlankImageSize.Size = new System.Drawing.Size(190, 16);
			m_driverlabelBlankImageSize.TabIndex = 0;
			m_driverlabelBlankImageSize.Text = "Final image size:";
			// 
			// driverlabelBlankImageUnit
			// 
			m_driverlabelBlankImageUnit.Location = new System.Drawing.Point(284, 4);
			m_driverlabelBlankImageUnit.Name = "m_driverlabelBlankImageUnit";
			m_driverlabelBlankImageUnit.Size = new System.Drawing.Size(24, 16);
			m_driverlabelBlankImageUnit.TabIndex = 2;
			m_driverlabelBlankImageUnit.Text = "KB";
			// 
			// drivernumericupdownBlankPageCompSizeRgb
			// 
			m_drivernumericupdownBlankPageCompSizeRgb.Access = null;
			m_drivernumericupdownBlankPageCompSizeRgb.CheckBoxDisabled = null;
			m_drivernumericupdownBlankPageCompSizeRgb.DisplayFactor = 1D;
			m_drivernumericupdownBlankPageCompSizeRgb.Location = new System.Drawing.Point(222, 2);
			m_drivernumericupdownBlankPageCompSizeRgb.Name = "m_drivernumericupdownBlankPageCompSizeRgb";
			m_drivernumericupdownBlankPageCompSizeRgb.SettingName = "blankpagecompsizergb";
			m_drivernumericupdownBlankPageCompSizeRgb.Size = new System.Drawing.Size(60, 20);
			m_drivernumericupdownBlankPageCompSizeRgb.SkipDisableValue = true;
			m_drivernumericupdownBlankPageCompSizeRgb.TabIndex = 1;
			m_drivernumericupdownBlankPageCompSizeRgb.UseDriverIncrement = true;
			m_drivernumericupdownBlankPageCompSizeRgb.UseGroupAccess = false;
			m_drivernumericupdownBlankPageCompSizeRgb.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// drivernumericupdownBlankPageCompSizeBw
			// 
			m_drivernumericupdownBlankPageCompSizeBw.Access = null;
			m_drivernumericupdownBlankPageCompSizeBw.CheckBoxDisabled = null;
			m_drivernumericupdownBlankPageCompSizeBw.DisplayFactor = 1D;
			m_drivernumericupdownBlankPageCompSizeBw.Location = new System.Drawing.Point(222, 2);
			m_drivernumericupdownBlankPageCompSizeBw.Name = "m_drivernumericupdownBlankPageCompSizeBw";
			m_drivernumericupdownBlankPageCompSizeBw.SettingName = "blankpagecompsizebw";
			m_drivernumericupdownBlankPageCompSizeBw.Size = new System.Drawing.Size(60, 20);
			m_drivernumericupdownBlankPageCompSizeBw.SkipDisableValue = true;
			m_drivernumericupdownBlankPageCompSizeBw.TabIndex = 1;
			m_drivernumericupdownBlankPageCompSizeBw.UseDriverIncrement = true;
			m_drivernumericupdownBlankPageCompSizeBw.UseGroupAccess = false;
			m_drivernumericupdownBlankPageCompSizeBw.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// panelBlankImageContent
			// 
			m_panelBlankImageContent.Controls.Add(this.m_driverbuttonBlankImageContent);
			m_panelBlankImageContent.Controls.Add(this.m_labelBlankImageContentPercentage);
			m_panelBlankImageContent.Controls.Add(this.m_driverlabelBlankImageContent);
			m_panelBlankImageContent.Controls.Add(this.m_drivernumericupdownBlankImageContent);
			m_panelBlankImageContent.Location = new System.Drawing.Point(8, 48);
			m_panelBlankImageContent.Name = "m_panelBlankImageContent";
			m_panelBlankImageContent.Size = new System.Drawing.Size(310, 24);
			m_panelBlankImageContent.TabIndex = 1;
			// 
			// driverbuttonBlankImageContent
			// 
			m_driverbuttonBlankImageContent.Access = null;
			m_driverbuttonBlankImageContent.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.BlankImage_Content;
			m_driverbuttonBlankImageContent.LabelName = null;
			m_driverbuttonBlankImageContent.Location = new System.Drawing.Point(282, 0);
			m_driverbuttonBlankImageContent.Name = "m_driverbuttonBlankImageContent";
			m_driverbuttonBlankImageContent.SettingName = "";
			m_driverbuttonBlankImageContent.Size = new System.Drawing.Size(24, 24);
			m_driverbuttonBlankImageContent.TabIndex = 9;
			m_driverbuttonBlankImageContent.ToolTipName = "tooltip_blankimagecontent";
			m_driverbuttonBlankImageContent.UseVisualStyleBackColor = true;
			m_driverbuttonBlankImageContent.Click += new System.EventHandler(this.m_driverbuttonblankimagecontent_Click);
			// 
			// labelBlankImageContentPercentage
			// 
			m_labelBlankImageContentPercentage.Location = new System.Drawing.Point(262, 4);
			m_labelBlankImageContentPercentage.Name = "m_labelBlankImageContentPercentage";
			m_labelBlankImageContentPercentage.Size = new System.Drawing.Size(18, 16);
			m_labelBlankImageContentPercentage.TabIndex = 2;
			m_labelBlankImageContentPercentage.Text = "%";
			m_driverlabelBlankImageContent.Access = null;
			m_driverlabelBlankImageContent.LabelName = "blankimagecontent";
			m_driverlabelBlankImageContent.Location = new System.Drawing.Point(0, 4);
			m_driverlabelBlankImageContent.Name = "m_driverlabelBlankImageContent";
			m_driverlabelBlankImageContent.SettingName = "blankimagecontent";
			m_driverlabelBlankImageContent.Size = new System.Drawing.Size(190, 16);
			m_driverlabelBlankImageContent.TabIndex = 0;
			m_driverlabelBlankImageContent.Text = "Content amount:";
			m_drivernumericupdownBlankImageContent.Access = null;
			m_drivernumericupdownBlankImageContent.CheckBoxDisabled = null;
			m_drivernumericupdownBlankImageContent.DisplayFactor = 1D;
			m_drivernumericupdownBlankImageContent.Location = new System.Drawing.Point(220, 2);
			m_drivernumericupdownBlankImageContent.Name = "m_drivernumericupdownBlankImageContent";
			m_drivernumericupdownBlankImageContent.SettingName = "blankimagecontent";
			m_drivernumericupdownBlankImageContent.Size = new System.Drawing.Size(40, 20);
			m_drivernumericupdownBlankImageContent.SkipDisableValue = false;
			m_drivernumericupdownBlankImageContent.TabIndex = 1;
			m_drivernumericupdownBlankImageContent.UseDriverIncrement = true;
			m_drivernumericupdownBlankImageContent.UseGroupAccess = false;
			m_drivernumericupdownBlankImageContent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			m_drivernumericupdownBlankImageContent.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// drivergroupboxColorDropout
			// 
			m_drivergroupboxColorDropout.Access = null;
			m_drivergroupboxColorDropout.Controls.Add(this.m_driverbuttonEcdoConfigure);
			m_drivergroupboxColorDropout.Controls.Add(this.m_drivercheckboxEcdoTreatAsColor);
			m_drivergroupboxColorDropout.Controls.Add(this.m_drivernumericupdownEcdoBackground);
			m_drivergroupboxColorDropout.Controls.Add(this.m_drivernumericupdownEcdoThreshold);
			m_drivergroupboxColorDropout.Controls.Add(this.m_driverlabelEcdoBackground);
			m_drivergroupboxColorDropout.Controls.Add(this.m_driverdroplistEcdo);
			m_drivergroupboxColorDropout.Controls.Add(this.m_driverlabelEcdoThreshold);
			m_drivergroupboxColorDropout.Controls.Add(this.m_driverdroplistEcdoColor);
			m_drivergroupboxColorDropout.Controls.Add(this.m_driverlabelEcdoColor);
			m_drivergroupboxColorDropout.Controls.Add(this.m_driverlabelEcdo);
			m_drivergroupboxColorDropout.LabelName = "colordropout";
			m_drivergroupboxColorDropout.Location = new System.Drawing.Point(8, 268);
			m_drivergroupboxColorDropout.Name = "m_drivergroupboxColorDropout";
			m_drivergroupboxColorDropout.SettingName = "ecdocolor";
			m_drivergroupboxColorDropout.Size = new System.Drawing.Size(320, 106);
			m_drivergroupboxColorDropout.TabIndex = 2;
			m_drivergroupboxColorDropout.TabStop = false;
			m_drivergroupboxColorDropout.Text = "Color Dropout";
			// 
			// driverbuttonEcdoConfigure
			// 
			m_driverbuttonEcdoConfigure.Access = null;
			m_driverbuttonEcdoConfigure.LabelName = "button_ecdocustomconfigure";
			m_driverbuttonEcdoConfigure.Location = new System.Drawing.Point(202, 78);
			m_driverbuttonEcdoConfigure.Name = "m_driverbuttonEcdoConfigure";
			m_driverbuttonEcdoConfigure.SettingName = null;
			m_driverbuttonEcdoConfigure.Size = new System.Drawing.Size(112, 23);
			m_driverbuttonEcdoConfigure.TabIndex = 7;
			m_driverbuttonEcdoConfigure.Text = "Configure...";
			m_driverbuttonEcdoConfigure.ToolTipName = null;
			m_driverbuttonEcdoConfigure.UseVisualStyleBackColor = true;
			m_driverbuttonEcdoConfigure.Click += new System.EventHandler(this.m_driverbuttonEcdoConfigure_Click);
			// 
			// drivercheckboxEcdoTreatAsColor
			// 
			m_drivercheckboxEcdoTreatAsColor.Access = null;
			m_drivercheckboxEcdoTreatAsColor.LabelName = "ecdotreatascolor";
			m_drivercheckboxEcdoTreatAsColor.Location = new System.Drawing.Point(8, 52);
			m_drivercheckboxEcdoTreatAsColor.Name = "m_drivercheckboxEcdoTreatAsColor";
			m_drivercheckboxEcdoTreatAsColor.SettingName = "ecdotreatascolor";
			m_drivercheckboxEcdoTreatAsColor.Size = new System.Drawing.Size(306, 18);
			m_drivercheckboxEcdoTreatAsColor.TabIndex = 8;
			m_drivercheckboxEcdoTreatAsColor.Text = "Form data is color";
			m_drivercheckboxEcdoTreatAsColor.UseVisualStyleBackColor = true;
			m_drivercheckboxEcdoTreatAsColor.ValueForChecked = "true";
			m_drivercheckboxEcdoTreatAsColor.ValueForIndeterminate = null;
			m_drivercheckboxEcdoTreatAsColor.ValueForUnchecked = "false";
			m_drivercheckboxEcdoTreatAsColor.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// drivernumericupdownEcdoBackground
			// 
			m_drivernumericupdownEcdoBackground.Access = null;
			m_drivernumericupdownEcdoBackground.CheckBoxDisabled = null;
			m_drivernumericupdownEcdoBackground.DisplayFactor = 1D;
			m_drivernumericupdownEcdoBackground.Location = new System.Drawing.Point(260, 78);
			m_drivernumericupdownEcdoBackground.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			m_drivernumericupdownEcdoBackground.Name = "m_drivernumericupdownEcdoBackground";
			m_drivernumericupdownEcdoBackground.SettingName = "ecdobackground";
			m_drivernumericupdownEcdoBackground.Size = new System.Drawing.Size(54, 20);
			m_drivernumericupdownEcdoBackground.SkipDisableValue = false;
			m_drivernumericupdownEcdoBackground.TabIndex = 5;
			m_drivernumericupdownEcdoBackground.UseDriverIncrement = true;
			m_drivernumericupdownEcdoBackground.UseGroupAccess = false;
			m_drivernumericupdownEcdoBackground.Value = new decimal(new int[] {
            245,
            0,
            0,
            0});
			m_drivernumericupdownEcdoBackground.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// drivernumericupdownEcdoThreshold
			// 
			m_drivernumericupdownEcdoThreshold.Access = null;
			m_drivernumericupdownEcdoThreshold.CheckBoxDisabled = null;
			m_drivernumericupdownEcdoThreshold.DisplayFactor = 1D;
			m_drivernumericupdownEcdoThreshold.Location = new System.Drawing.Point(260, 50);
			m_drivernumericupdownEcdoThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			m_drivernumericupdownEcdoThreshold.Name = "m_drivernumericupdownEcdoThreshold";
			m_drivernumericupdownEcdoThreshold.SettingName = "ecdothreshold";
			m_drivernumericupdownEcdoThreshold.Size = new System.Drawing.Size(54, 20);
			m_drivernumericupdownEcdoThreshold.SkipDisableValue = false;
			m_drivernumericupdownEcdoThreshold.TabIndex = 3;
			m_drivernumericupdownEcdoThreshold.UseDriverIncrement = true;
			m_drivernumericupdownEcdoThreshold.UseGroupAccess = false;
			m_drivernumericupdownEcdoThreshold.Value = new decimal(new int[] {
            175,
            0,
            0,
            0});
			m_drivernumericupdownEcdoThreshold.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelEcdoBackground
			// 
			m_driverlabelEcdoBackground.Access = null;
			m_driverlabelEcdoBackground.LabelName = "ecdobackground";
			m_driverlabelEcdoBackground.Location = new System.Drawing.Point(6, 80);
			m_driverlabelEcdoBackground.Name = "m_driverlabelEcdoBackground";
			m_driverlabelEcdoBackground.SettingName = "ecdobackground";
			m_driverlabelEcdoBackground.Size = new System.Drawing.Size(180, 16);
			m_driverlabelEcdoBackground.TabIndex = 4;
			m_driverlabelEcdoBackground.Text = "Background:";
			// 
			// driverdroplistEcdo
			// 
			m_driverdroplistEcdo.Access = null;
			m_driverdroplistEcdo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_driverdroplistEcdo.FormattingEnabled = true;
			m_driverdroplistEcdo.Location = new System.Drawing.Point(152, 20);
			m_driverdroplistEcdo.Name = "m_driverdroplistEcdo";
			m_driverdroplistEcdo.SettingName = "ecdo";
			m_driverdroplistEcdo.Size = new System.Drawing.Size(162, 21);
			m_driverdroplistEcdo.TabIndex = 1;
			m_driverdroplistEcdo.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelEcdoThreshold
			// 
			m_driverlabelEcdoThreshold.Access = null;
			m_driverlabelEcdoThreshold.LabelName = "ecdothreshold";
			m_driverlabelEcdoThreshold.Location = new System.Drawing.Point(6, 52);
			m_driverlabelEcdoThreshold.Name = "m_driverlabelEcdoThreshold";
			m_driverlabelEcdoThreshold.SettingName = "ecdothreshold";
			m_driverlabelEcdoThreshold.Size = new System.Drawing.Size(180, 16);
			m_driverlabelEcdoThreshold.TabIndex = 2;
			m_driverlabelEcdoThreshold.Text = "Filter threshold:";
			// 
			// driverdroplistEcdoColor
			// 
			m_driverdroplistEcdoColor.Access = null;
			m_driverdroplistEcdoColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			m_driverdroplistEcdoColor.FormattingEnabled = true;
			m_driverdroplistEcdoColor.Location = new System.Drawing.Point(152, 20);
			m_driverdroplistEcdoColor.Name = "m_driverdroplistEcdoColor";
			m_driverdroplistEcdoColor.SettingName = "ecdocolor";
			m_driverdroplistEcdoColor.Size = new System.Drawing.Size(162, 21);
			m_driverdroplistEcdoColor.TabIndex = 3;
			m_driverdroplistEcdoColor.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
			// 
			// driverlabelEcdoColor
			// 
			m_driverlabelEcdoColor.Access = null;
			m_driverlabelEcdoColor.LabelName = "ecdocolor";
			m_driverlabelEcdoColor.Location = new System.Drawing.Point(6, 22);
			m_driverlabelEcdoColor.Name = "m_driverlabelEcdoColor";
			m_driverlabelEcdoColor.SettingName = "ecdocolor";
			m_driverlabelEcdoColor.Size = new System.Drawing.Size(144, 16);
			m_driverlabelEcdoColor.TabIndex = 0;
			m_driverlabelEcdoColor.Text = "Color:";
			// 
			// driverlabelEcdo
			// 
			m_driverlabelEcdo.Access = null;
			m_driverlabelEcdo.LabelName = "ecdocolor";
			m_driverlabelEcdo.Location = new System.Drawing.Point(6, 22);
			m_driverlabelEcdo.Name = "m_driverlabelEcdo";
			m_driverlabelEcdo.SettingName = "ecdo";
			m_driverlabelEcdo.Size = new System.Drawing.Size(144, 16);
			m_driverlabelEcdo.TabIndex = 0;
			m_driverlabelEcdo.Text = "Color:";
			// 
			// driverpreviewcontrol
			// 
			m_driverpreviewcontrol.ActiveSelectionBorderColor = System.Drawing.Color.Black;
			m_driverpreviewcontrol.ActiveSelectionGripRotateColor = System.Drawing.Color.LightGreen;
			m_driverpreviewcontrol.ActiveSelectionGripRotateOutlineColor = System.Drawing.Color.LightGreen;
			m_driverpreviewcontrol.ActiveSelectionGripSizeColor = System.Drawing.Color.White;
			m_driverpreviewcontrol.ActiveSelectionGripSizeOutlineColor = System.Drawing.Color.White;
			m_driverpreviewcontrol.AllowUserInput = true;
			m_driverpreviewcontrol.AllowUserRotate = true;
			m_driverpreviewcontrol.CurrentSelection = null;
			m_driverpreviewcontrol.CurrentSelectionFrame = null;
			m_driverpreviewcontrol.Image = null;
			m_driverpreviewcontrol.InactiveSelectionBorderColor = System.Drawing.SystemColors.GrayText;
			m_driverpreviewcontrol.InactiveSelectionGripRotateColor = System.Drawing.SystemColors.GrayText;
			m_driverpreviewcontrol.InactiveSelectionGripRotateOutlineColor = System.Drawing.SystemColors.GrayText;
			m_driverpreviewcontrol.InactiveSelectionGripSizeColor = System.Drawing.SystemColors.GrayText;
			m_driverpreviewcontrol.InactiveSelectionGripSizeOutlineColor = System.Drawing.SystemColors.GrayText;
			m_driverpreviewcontrol.Location = new System.Drawing.Point(352, 36);
			m_driverpreviewcontrol.Name = "m_driverpreviewcontrol";
			m_driverpreviewcontrol.OutlinePhysicalArea = true;
			m_driverpreviewcontrol.PhysicalHeight = 17700D;
			m_driverpreviewcontrol.PhysicalWidth = 10200D;
			m_driverpreviewcontrol.Resolution = 200;
			m_driverpreviewcontrol.RulerBackColor = System.Drawing.Color.White;
			m_driverpreviewcontrol.RulerBackColorDisabled = System.Drawing.SystemColors.Control;
		}
	}
}
