namespace Velneto.LorsaTix.TwainGuiGartedor
{
    using Velneto.LorsaTix.UI.DriverForms;     // DriverFormMain
    using Velneto.LorsaTix.TwainGuiGartedor.Properties;

    using System;       // Array
    using System.Drawing;       // Icon
    using System.Drawing.Imaging;       // ImageFormat
    using System.Windows.Forms;     // TextBox
    using System.Xml;       // XmlNode
    using System.Diagnostics;       // Debugging
    using System.Collections;       // IEnumerable


    public partial class MainForm : DriverFormMain
    {
        #region Initialize Components

        private void InitializeComponentPart11()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Add;
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.Name = "m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd";
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.SettingName = null;
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.Size = new System.Drawing.Size(29, 22);
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.Text = "Add";
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.ToolTipName = "tooltip_ecdocustomadd";
            this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_drivertoolstripdropdownbuttonEcdoCustomSingleOutlineAdd_DropDownItemClicked);
            // 
            // m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete
            // 
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.Access = null;
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Delete;
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.LabelName = null;
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.Name = "m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete";
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.SettingName = null;
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.Text = "Delete";
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.ToolTipName = "tooltip_ecdocustomdelete";
            this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomSingleOutlineDelete_Click);
            // 
            // m_labelEcdoCustomSingleOutlineUnitsOrigin
            // 
            this.m_labelEcdoCustomSingleOutlineUnitsOrigin.Location = new System.Drawing.Point(292, 122);
            this.m_labelEcdoCustomSingleOutlineUnitsOrigin.Name = "m_labelEcdoCustomSingleOutlineUnitsOrigin";
            this.m_labelEcdoCustomSingleOutlineUnitsOrigin.Size = new System.Drawing.Size(24, 13);
            this.m_labelEcdoCustomSingleOutlineUnitsOrigin.TabIndex = 7;
            this.m_labelEcdoCustomSingleOutlineUnitsOrigin.Text = "in";
            // 
            // m_drivercheckboxEcdoCustomSingleOutlineBackground
            // 
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.Access = null;
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.LabelName = "ecdocustomsingleoutlinebackground";
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.Location = new System.Drawing.Point(8, 178);
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.Name = "m_drivercheckboxEcdoCustomSingleOutlineBackground";
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.SettingName = null;
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.Size = new System.Drawing.Size(310, 32);
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.TabIndex = 13;
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.Text = "&None of the Outlines contain document background";
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.UseVisualStyleBackColor = true;
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.ValueForChecked = null;
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.ValueForIndeterminate = null;
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.ValueForUnchecked = null;
            this.m_drivercheckboxEcdoCustomSingleOutlineBackground.CheckedChanged += new System.EventHandler(this.m_drivercheckboxEcdoCustomSingleOutlineBackground_CheckedChanged);
            // 
            // m_labelEcdoCustomSingleOutlineUnitsSize
            // 
            this.m_labelEcdoCustomSingleOutlineUnitsSize.Location = new System.Drawing.Point(292, 152);
            this.m_labelEcdoCustomSingleOutlineUnitsSize.Name = "m_labelEcdoCustomSingleOutlineUnitsSize";
            this.m_labelEcdoCustomSingleOutlineUnitsSize.Size = new System.Drawing.Size(24, 13);
            this.m_labelEcdoCustomSingleOutlineUnitsSize.TabIndex = 12;
            this.m_labelEcdoCustomSingleOutlineUnitsSize.Text = "in";
            // 
            // m_numericupdownEcdoCustomSingleOutlineWidth
            // 
            this.m_numericupdownEcdoCustomSingleOutlineWidth.DecimalPlaces = 3;
            this.m_numericupdownEcdoCustomSingleOutlineWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericupdownEcdoCustomSingleOutlineWidth.Location = new System.Drawing.Point(166, 150);
            this.m_numericupdownEcdoCustomSingleOutlineWidth.Maximum = new decimal(new int[] {
            40800,
            0,
            0,
            0});
            this.m_numericupdownEcdoCustomSingleOutlineWidth.Name = "m_numericupdownEcdoCustomSingleOutlineWidth";
            this.m_numericupdownEcdoCustomSingleOutlineWidth.Size = new System.Drawing.Size(54, 20);
            this.m_numericupdownEcdoCustomSingleOutlineWidth.TabIndex = 9;
            this.m_numericupdownEcdoCustomSingleOutlineWidth.ValueChanged += new System.EventHandler(this.m_numericupdownEcdoCustomSingleOutlineWidth_ValueChanged);
            // 
            // m_numericupdownEcdoCustomSingleOutlineHeight
            // 
            this.m_numericupdownEcdoCustomSingleOutlineHeight.DecimalPlaces = 3;
            this.m_numericupdownEcdoCustomSingleOutlineHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericupdownEcdoCustomSingleOutlineHeight.Location = new System.Drawing.Point(238, 150);
            this.m_numericupdownEcdoCustomSingleOutlineHeight.Maximum = new decimal(new int[] {
            40800,
            0,
            0,
            0});
            this.m_numericupdownEcdoCustomSingleOutlineHeight.Name = "m_numericupdownEcdoCustomSingleOutlineHeight";
            this.m_numericupdownEcdoCustomSingleOutlineHeight.Size = new System.Drawing.Size(54, 20);
            this.m_numericupdownEcdoCustomSingleOutlineHeight.TabIndex = 11;
            this.m_numericupdownEcdoCustomSingleOutlineHeight.ValueChanged += new System.EventHandler(this.m_numericupdownEcdoCustomSingleOutlineHeight_ValueChanged);
            // 
            // m_numericupdownEcdoCustomSingleOutlineOffsetY
            // 
            this.m_numericupdownEcdoCustomSingleOutlineOffsetY.DecimalPlaces = 3;
            this.m_numericupdownEcdoCustomSingleOutlineOffsetY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericupdownEcdoCustomSingleOutlineOffsetY.Location = new System.Drawing.Point(238, 120);
            this.m_numericupdownEcdoCustomSingleOutlineOffsetY.Maximum = new decimal(new int[] {
            40800,
            0,
            0,
            0});
            this.m_numericupdownEcdoCustomSingleOutlineOffsetY.Name = "m_numericupdownEcdoCustomSingleOutlineOffsetY";
            this.m_numericupdownEcdoCustomSingleOutlineOffsetY.Size = new System.Drawing.Size(54, 20);
            this.m_numericupdownEcdoCustomSingleOutlineOffsetY.TabIndex = 6;
            this.m_numericupdownEcdoCustomSingleOutlineOffsetY.ValueChanged += new System.EventHandler(this.m_numericupdownEcdoCustomSingleOutlineOffsetY_ValueChanged);
            // 
            // m_numericupdownEcdoCustomSingleOutlineOffsetX
            // 
            this.m_numericupdownEcdoCustomSingleOutlineOffsetX.DecimalPlaces = 3;
            this.m_numericupdownEcdoCustomSingleOutlineOffsetX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericupdownEcdoCustomSingleOutlineOffsetX.Location = new System.Drawing.Point(166, 120);
            this.m_numericupdownEcdoCustomSingleOutlineOffsetX.Maximum = new decimal(new int[] {
            40800,
            0,
            0,
            0});
            this.m_numericupdownEcdoCustomSingleOutlineOffsetX.Name = "m_numericupdownEcdoCustomSingleOutlineOffsetX";
            this.m_numericupdownEcdoCustomSingleOutlineOffsetX.Size = new System.Drawing.Size(54, 20);
            this.m_numericupdownEcdoCustomSingleOutlineOffsetX.TabIndex = 4;
            this.m_numericupdownEcdoCustomSingleOutlineOffsetX.ValueChanged += new System.EventHandler(this.m_numericupdownEcdoCustomSingleOutlineOffsetX_ValueChanged);
            // 
            // m_labelEcdoCustomSingleOutlineX
            // 
            this.m_labelEcdoCustomSingleOutlineX.Location = new System.Drawing.Point(222, 152);
            this.m_labelEcdoCustomSingleOutlineX.Name = "m_labelEcdoCustomSingleOutlineX";
            this.m_labelEcdoCustomSingleOutlineX.Size = new System.Drawing.Size(14, 13);
            this.m_labelEcdoCustomSingleOutlineX.TabIndex = 10;
            this.m_labelEcdoCustomSingleOutlineX.Text = "x";
            this.m_labelEcdoCustomSingleOutlineX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_driverlabelEcdoCustomSingleOutlineSize
            // 
            this.m_driverlabelEcdoCustomSingleOutlineSize.Access = null;
            this.m_driverlabelEcdoCustomSingleOutlineSize.LabelName = "framesize";
            this.m_driverlabelEcdoCustomSingleOutlineSize.Location = new System.Drawing.Point(6, 152);
            this.m_driverlabelEcdoCustomSingleOutlineSize.Name = "m_driverlabelEcdoCustomSingleOutlineSize";
            this.m_driverlabelEcdoCustomSingleOutlineSize.SettingName = null;
            this.m_driverlabelEcdoCustomSingleOutlineSize.Size = new System.Drawing.Size(156, 16);
            this.m_driverlabelEcdoCustomSingleOutlineSize.TabIndex = 8;
            this.m_driverlabelEcdoCustomSingleOutlineSize.Text = "Size (W x H):";
            // 
            // m_driverlabelEcdoCustomSingleOutlineOrigin
            // 
            this.m_driverlabelEcdoCustomSingleOutlineOrigin.Access = null;
            this.m_driverlabelEcdoCustomSingleOutlineOrigin.LabelName = "frameorigin";
            this.m_driverlabelEcdoCustomSingleOutlineOrigin.Location = new System.Drawing.Point(6, 122);
            this.m_driverlabelEcdoCustomSingleOutlineOrigin.Name = "m_driverlabelEcdoCustomSingleOutlineOrigin";
            this.m_driverlabelEcdoCustomSingleOutlineOrigin.SettingName = null;
            this.m_driverlabelEcdoCustomSingleOutlineOrigin.Size = new System.Drawing.Size(156, 16);
            this.m_driverlabelEcdoCustomSingleOutlineOrigin.TabIndex = 3;
            this.m_driverlabelEcdoCustomSingleOutlineOrigin.Text = "Origin (x , y):";
            // 
            // m_labelEcdoCustomSingleOutlineComma
            // 
            this.m_labelEcdoCustomSingleOutlineComma.Location = new System.Drawing.Point(222, 122);
            this.m_labelEcdoCustomSingleOutlineComma.Name = "m_labelEcdoCustomSingleOutlineComma";
            this.m_labelEcdoCustomSingleOutlineComma.Size = new System.Drawing.Size(14, 13);
            this.m_labelEcdoCustomSingleOutlineComma.TabIndex = 5;
            this.m_labelEcdoCustomSingleOutlineComma.Text = ",";
            this.m_labelEcdoCustomSingleOutlineComma.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_textboxEcdoCustomSingleOutlineMessage
            // 
            this.m_textboxEcdoCustomSingleOutlineMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textboxEcdoCustomSingleOutlineMessage.Location = new System.Drawing.Point(8, 46);
            this.m_textboxEcdoCustomSingleOutlineMessage.Multiline = true;
            this.m_textboxEcdoCustomSingleOutlineMessage.Name = "m_textboxEcdoCustomSingleOutlineMessage";
            this.m_textboxEcdoCustomSingleOutlineMessage.ReadOnly = true;
            this.m_textboxEcdoCustomSingleOutlineMessage.Size = new System.Drawing.Size(304, 66);
            this.m_textboxEcdoCustomSingleOutlineMessage.TabIndex = 1;
            this.m_textboxEcdoCustomSingleOutlineMessage.Text = "Add a predefined outline to this list by using the \'Add\' button found above\r\n";
            // 
            // m_treeviewEcdoCustomSingleOutline
            // 
            this.m_treeviewEcdoCustomSingleOutline.BackColor = System.Drawing.SystemColors.Window;
            this.m_treeviewEcdoCustomSingleOutline.CausesValidation = false;
            this.m_treeviewEcdoCustomSingleOutline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_treeviewEcdoCustomSingleOutline.FullRowSelect = true;
            this.m_treeviewEcdoCustomSingleOutline.HideSelection = false;
            this.m_treeviewEcdoCustomSingleOutline.Location = new System.Drawing.Point(8, 46);
            this.m_treeviewEcdoCustomSingleOutline.Name = "m_treeviewEcdoCustomSingleOutline";
            this.m_treeviewEcdoCustomSingleOutline.ShowPlusMinus = false;
            this.m_treeviewEcdoCustomSingleOutline.ShowRootLines = false;
            this.m_treeviewEcdoCustomSingleOutline.Size = new System.Drawing.Size(304, 66);
            this.m_treeviewEcdoCustomSingleOutline.TabIndex = 2;
            this.m_treeviewEcdoCustomSingleOutline.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeviewEcdoCustomSingleOutline_AfterSelect);
            // 
            // m_driverlabelEcdoCustomSingleColor
            // 
            this.m_driverlabelEcdoCustomSingleColor.Access = null;
            this.m_driverlabelEcdoCustomSingleColor.LabelName = "ecdocustomcolor";
            this.m_driverlabelEcdoCustomSingleColor.Location = new System.Drawing.Point(6, 20);
            this.m_driverlabelEcdoCustomSingleColor.Name = "m_driverlabelEcdoCustomSingleColor";
            this.m_driverlabelEcdoCustomSingleColor.SettingName = null;
            this.m_driverlabelEcdoCustomSingleColor.Size = new System.Drawing.Size(190, 16);
            this.m_driverlabelEcdoCustomSingleColor.TabIndex = 0;
            this.m_driverlabelEcdoCustomSingleColor.Text = "&Color:";
            // 
            // m_driverbuttonEcdoCustomSinglePreviewImageColor
            // 
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.Access = null;
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.LabelName = "button_ecdocustompreviewimagecolor";
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.Location = new System.Drawing.Point(128, 406);
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.Name = "m_driverbuttonEcdoCustomSinglePreviewImageColor";
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.SettingName = null;
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.Size = new System.Drawing.Size(200, 23);
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.TabIndex = 8;
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.Text = "Display Color Image";
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.ToolTipName = null;
            this.m_driverbuttonEcdoCustomSinglePreviewImageColor.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomSinglePreviewImageColor_Click);
            // 
            // m_textboxEcdoCustomSingleColorMessage
            // 
            this.m_textboxEcdoCustomSingleColorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textboxEcdoCustomSingleColorMessage.Location = new System.Drawing.Point(8, 38);
            this.m_textboxEcdoCustomSingleColorMessage.Multiline = true;
            this.m_textboxEcdoCustomSingleColorMessage.Name = "m_textboxEcdoCustomSingleColorMessage";
            this.m_textboxEcdoCustomSingleColorMessage.ReadOnly = true;
            this.m_textboxEcdoCustomSingleColorMessage.Size = new System.Drawing.Size(320, 80);
            this.m_textboxEcdoCustomSingleColorMessage.TabIndex = 2;
            this.m_textboxEcdoCustomSingleColorMessage.Text = "To create a color, add one to this list by using the \'Add\' button found above";
            // 
            // m_treeviewEcdoCustomSingleColor
            // 
            this.m_treeviewEcdoCustomSingleColor.BackColor = System.Drawing.SystemColors.Window;
            this.m_treeviewEcdoCustomSingleColor.CausesValidation = false;
            this.m_treeviewEcdoCustomSingleColor.FullRowSelect = true;
            this.m_treeviewEcdoCustomSingleColor.HideSelection = false;
            this.m_treeviewEcdoCustomSingleColor.Location = new System.Drawing.Point(8, 38);
            this.m_treeviewEcdoCustomSingleColor.Name = "m_treeviewEcdoCustomSingleColor";
            this.m_treeviewEcdoCustomSingleColor.ShowPlusMinus = false;
            this.m_treeviewEcdoCustomSingleColor.ShowRootLines = false;
            this.m_treeviewEcdoCustomSingleColor.Size = new System.Drawing.Size(320, 80);
            this.m_treeviewEcdoCustomSingleColor.TabIndex = 3;
            this.m_treeviewEcdoCustomSingleColor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeviewEcdoCustomSingleColor_AfterSelect);
            this.m_treeviewEcdoCustomSingleColor.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeviewEcdoCustomSingleColor_BeforeSelect);
            // 
            // m_driverbuttonEcdoCustomSinglePreviewImageDropped
            // 
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.Access = null;
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.LabelName = "button_ecdocustompreviewimagedropped";
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.Location = new System.Drawing.Point(128, 406);
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.Name = "m_driverbuttonEcdoCustomSinglePreviewImageDropped";
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.SettingName = null;
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.Size = new System.Drawing.Size(200, 23);
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.TabIndex = 7;
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.Text = "Display Dropped Image";
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.ToolTipName = null;
            this.m_driverbuttonEcdoCustomSinglePreviewImageDropped.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomSinglePreviewImageDropped_Click);
            // 
            // m_drivertabpageEcdoCustomMultiple
            // 
            this.m_drivertabpageEcdoCustomMultiple.Access = null;
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_toolstripEcdoCustomMultiple);
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_driverbuttonEcdoCustomMultipleSave);
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_driverbuttonEcdoCustomMultiplePreview);
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_drivergroupboxEcdoCustomMultipleSingleColor);
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_driverlabelEcdoCustomMultipleColor);
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped);
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_driverbuttonEcdoCustomMultiplePreviewImageColor);
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_textboxEcdoCustomMultipleColorMessage);
            this.m_drivertabpageEcdoCustomMultiple.Controls.Add(this.m_treeviewEcdoCustomMultipleColor);
            this.m_drivertabpageEcdoCustomMultiple.HelpContext = "Ecdo_Multiple.htm";
            this.m_drivertabpageEcdoCustomMultiple.LabelName = "tab_ecdocustommultiple";
            this.m_drivertabpageEcdoCustomMultiple.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageEcdoCustomMultiple.Name = "m_drivertabpageEcdoCustomMultiple";
            this.m_drivertabpageEcdoCustomMultiple.Padding = new System.Windows.Forms.Padding(3);
            this.m_drivertabpageEcdoCustomMultiple.SettingName = null;
            this.m_drivertabpageEcdoCustomMultiple.Size = new System.Drawing.Size(336, 438);
            this.m_drivertabpageEcdoCustomMultiple.TabIndex = 1;
            this.m_drivertabpageEcdoCustomMultiple.Text = "Multiple";
            this.m_drivertabpageEcdoCustomMultiple.UseVisualStyleBackColor = true;
            // 
            // m_toolstripEcdoCustomMultiple
            // 
            this.m_toolstripEcdoCustomMultiple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolstripEcdoCustomMultiple.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolstripEcdoCustomMultiple.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstripEcdoCustomMultiple.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstripEcdoCustomMultiple.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd,
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename,
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete,
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset});
            this.m_toolstripEcdoCustomMultiple.Location = new System.Drawing.Point(233, 8);
            this.m_toolstripEcdoCustomMultiple.Name = "m_toolstripEcdoCustomMultiple";
            this.m_toolstripEcdoCustomMultiple.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolstripEcdoCustomMultiple.Size = new System.Drawing.Size(95, 25);
            this.m_toolstripEcdoCustomMultiple.TabIndex = 1;
            this.m_toolstripEcdoCustomMultiple.TabStop = true;
            // 
            // m_drivertoolstripbuttonEcdoCustomMultipleAdd
            // 
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.Access = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Add;
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.LabelName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.Name = "m_drivertoolstripbuttonEcdoCustomMultipleAdd";
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.SettingName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.Text = "Add";
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.ToolTipName = "tooltip_ecdocustomadd";
            this.m_drivertoolstripbuttonEcdoCustomMultipleAdd.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomMultipleAdd_Click);
            // 
            // m_drivertoolstripbuttonEcdoCustomMultipleRename
            // 
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.Access = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Rename;
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.LabelName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.Name = "m_drivertoolstripbuttonEcdoCustomMultipleRename";
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.SettingName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.Text = "Rename";
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.ToolTipName = "tooltip_ecdocustomrename";
            this.m_drivertoolstripbuttonEcdoCustomMultipleRename.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomMultipleRename_Click);
            // 
            // m_drivertoolstripbuttonEcdoCustomMultipleDelete
            // 
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.Access = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Delete;
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.LabelName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.Name = "m_drivertoolstripbuttonEcdoCustomMultipleDelete";
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.SettingName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.Text = "Delete";
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.ToolTipName = "tooltip_ecdocustomdelete";
            this.m_drivertoolstripbuttonEcdoCustomMultipleDelete.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomMultipleDelete_Click);
            // 
            // m_drivertoolstripbuttonEcdoCustomMultipleReset
            // 
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.Access = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Clear;
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.LabelName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.Name = "m_drivertoolstripbuttonEcdoCustomMultipleReset";
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.SettingName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.Text = "Clear Learned Information";
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.ToolTipName = "tooltip_ecdocustomreset";
            this.m_drivertoolstripbuttonEcdoCustomMultipleReset.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomMultipleReset_Click);
            // 
            // m_driverbuttonEcdoCustomMultipleSave
            // 
            this.m_driverbuttonEcdoCustomMultipleSave.Access = null;
            this.m_driverbuttonEcdoCustomMultipleSave.LabelName = "button_ecdocustomsave";
            this.m_driverbuttonEcdoCustomMultipleSave.Location = new System.Drawing.Point(216, 240);
            this.m_driverbuttonEcdoCustomMultipleSave.Name = "m_driverbuttonEcdoCustomMultipleSave";
            this.m_driverbuttonEcdoCustomMultipleSave.SettingName = null;
            this.m_driverbuttonEcdoCustomMultipleSave.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonEcdoCustomMultipleSave.TabIndex = 5;
            this.m_driverbuttonEcdoCustomMultipleSave.Text = "Sa&ve";
            this.m_driverbuttonEcdoCustomMultipleSave.ToolTipName = null;
            this.m_driverbuttonEcdoCustomMultipleSave.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomMultipleSave_Click);
            // 
            // m_driverbuttonEcdoCustomMultiplePreview
            // 
            this.m_driverbuttonEcdoCustomMultiplePreview.Access = null;
            this.m_driverbuttonEcdoCustomMultiplePreview.LabelName = "button_preview";
            this.m_driverbuttonEcdoCustomMultiplePreview.Location = new System.Drawing.Point(8, 406);
            this.m_driverbuttonEcdoCustomMultiplePreview.Name = "m_driverbuttonEcdoCustomMultiplePreview";
            this.m_driverbuttonEcdoCustomMultiplePreview.SettingName = null;
            this.m_driverbuttonEcdoCustomMultiplePreview.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonEcdoCustomMultiplePreview.TabIndex = 6;
            this.m_driverbuttonEcdoCustomMultiplePreview.Text = "&Preview";
            this.m_driverbuttonEcdoCustomMultiplePreview.ToolTipName = null;
            this.m_driverbuttonEcdoCustomMultiplePreview.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomMultiplePreview_Click);
            // 
            // m_drivergroupboxEcdoCustomMultipleSingleColor
            // 
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Access = null;
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Controls.Add(this.m_driverlabelEcdoCustomMultipleSingleColor);
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Controls.Add(this.m_toolstripEcdoCustomMultipleSingleColor);
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Controls.Add(this.m_textboxEcdoCustomMultipleSingleColorMessage);
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Controls.Add(this.m_treeviewEcdoCustomMultipleSingleColor);
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.LabelName = "groupbox_ecdocustommultiplesinglecolor";
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Location = new System.Drawing.Point(8, 126);
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Name = "m_drivergroupboxEcdoCustomMultipleSingleColor";
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.SettingName = null;
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Size = new System.Drawing.Size(320, 106);
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.TabIndex = 4;
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.TabStop = false;
            this.m_drivergroupboxEcdoCustomMultipleSingleColor.Text = "&Single";
            // 
            // m_driverlabelEcdoCustomMultipleSingleColor
            // 
            this.m_driverlabelEcdoCustomMultipleSingleColor.Access = null;
            this.m_driverlabelEcdoCustomMultipleSingleColor.LabelName = "ecdocolor";
            this.m_driverlabelEcdoCustomMultipleSingleColor.Location = new System.Drawing.Point(6, 28);
            this.m_driverlabelEcdoCustomMultipleSingleColor.Name = "m_driverlabelEcdoCustomMultipleSingleColor";
            this.m_driverlabelEcdoCustomMultipleSingleColor.SettingName = null;
            this.m_driverlabelEcdoCustomMultipleSingleColor.Size = new System.Drawing.Size(190, 16);
            this.m_driverlabelEcdoCustomMultipleSingleColor.TabIndex = 0;
            this.m_driverlabelEcdoCustomMultipleSingleColor.Text = "Color:";
            // 
            // m_toolstripEcdoCustomMultipleSingleColor
            // 
            this.m_toolstripEcdoCustomMultipleSingleColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolstripEcdoCustomMultipleSingleColor.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolstripEcdoCustomMultipleSingleColor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstripEcdoCustomMultipleSingleColor.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstripEcdoCustomMultipleSingleColor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd,
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete});
            this.m_toolstripEcdoCustomMultipleSingleColor.Location = new System.Drawing.Point(256, 16);
            this.m_toolstripEcdoCustomMultipleSingleColor.Name = "m_toolstripEcdoCustomMultipleSingleColor";
            this.m_toolstripEcdoCustomMultipleSingleColor.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolstripEcdoCustomMultipleSingleColor.Size = new System.Drawing.Size(55, 25);
            this.m_toolstripEcdoCustomMultipleSingleColor.TabIndex = 1;
            this.m_toolstripEcdoCustomMultipleSingleColor.TabStop = true;
            // 
            // m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd
            // 
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.Access = null;
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Add;
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.Name = "m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd";
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.SettingName = null;
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.Size = new System.Drawing.Size(29, 22);
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.Text = "Add";
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.ToolTipName = "tooltip_ecdocustomadd";
            this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_drivertoolstripdropdownbuttonEcdoCustomMultipleSingleColorAdd_DropDownItemClicked);
            // 
            // m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete
            // 
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.Access = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.Image = global::Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Delete;
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.LabelName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.Name = "m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete";
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.SettingName = null;
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.Text = "Delete";
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.ToolTipName = "tooltip_ecdocustomdelete";
            this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete.Click += new System.EventHandler(this.m_drivertoolstripbuttonEcdoCustomMultipleSingleColorDelete_Click);
            // 
            // m_textboxEcdoCustomMultipleSingleColorMessage
            // 
            this.m_textboxEcdoCustomMultipleSingleColorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textboxEcdoCustomMultipleSingleColorMessage.Location = new System.Drawing.Point(8, 46);
            this.m_textboxEcdoCustomMultipleSingleColorMessage.Multiline = true;
            this.m_textboxEcdoCustomMultipleSingleColorMessage.Name = "m_textboxEcdoCustomMultipleSingleColorMessage";
            this.m_textboxEcdoCustomMultipleSingleColorMessage.ReadOnly = true;
            this.m_textboxEcdoCustomMultipleSingleColorMessage.Size = new System.Drawing.Size(304, 52);
            this.m_textboxEcdoCustomMultipleSingleColorMessage.TabIndex = 2;
            this.m_textboxEcdoCustomMultipleSingleColorMessage.Text = "Add a single color to this list by using the \'Add\' button found above";
            // 
            // m_treeviewEcdoCustomMultipleSingleColor
            // 
            this.m_treeviewEcdoCustomMultipleSingleColor.BackColor = System.Drawing.SystemColors.Window;
            this.m_treeviewEcdoCustomMultipleSingleColor.CausesValidation = false;
            this.m_treeviewEcdoCustomMultipleSingleColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_treeviewEcdoCustomMultipleSingleColor.FullRowSelect = true;
            this.m_treeviewEcdoCustomMultipleSingleColor.HideSelection = false;
            this.m_treeviewEcdoCustomMultipleSingleColor.Location = new System.Drawing.Point(8, 46);
            this.m_treeviewEcdoCustomMultipleSingleColor.Name = "m_treeviewEcdoCustomMultipleSingleColor";
            this.m_treeviewEcdoCustomMultipleSingleColor.ShowPlusMinus = false;
            this.m_treeviewEcdoCustomMultipleSingleColor.ShowRootLines = false;
            this.m_treeviewEcdoCustomMultipleSingleColor.Size = new System.Drawing.Size(304, 52);
            this.m_treeviewEcdoCustomMultipleSingleColor.TabIndex = 3;
            // 
            // m_driverlabelEcdoCustomMultipleColor
            // 
            this.m_driverlabelEcdoCustomMultipleColor.Access = null;
            this.m_driverlabelEcdoCustomMultipleColor.LabelName = "ecdocustomcolor";
            this.m_driverlabelEcdoCustomMultipleColor.Location = new System.Drawing.Point(6, 20);
            this.m_driverlabelEcdoCustomMultipleColor.Name = "m_driverlabelEcdoCustomMultipleColor";
            this.m_driverlabelEcdoCustomMultipleColor.SettingName = null;
            this.m_driverlabelEcdoCustomMultipleColor.Size = new System.Drawing.Size(190, 16);
            this.m_driverlabelEcdoCustomMultipleColor.TabIndex = 0;
            this.m_driverlabelEcdoCustomMultipleColor.Text = "&Color:";
            // 
            // m_driverbuttonEcdoCustomMultiplePreviewImageDropped
            // 
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.Access = null;
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.LabelName = "button_ecdocustompreviewimagedropped";
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.Location = new System.Drawing.Point(128, 406);
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.Name = "m_driverbuttonEcdoCustomMultiplePreviewImageDropped";
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.SettingName = null;
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.Size = new System.Drawing.Size(200, 23);
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.TabIndex = 7;
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.Text = "Display Dropped Image";
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.ToolTipName = null;
            this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomMultiplePreviewImageDropped_Click);
            // 
            // m_driverbuttonEcdoCustomMultiplePreviewImageColor
            // 
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.Access = null;
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.LabelName = "button_ecdocustompreviewimagecolor";
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.Location = new System.Drawing.Point(128, 406);
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.Name = "m_driverbuttonEcdoCustomMultiplePreviewImageColor";
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.SettingName = null;
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.Size = new System.Drawing.Size(200, 23);
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.TabIndex = 8;
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.Text = "Display Color Image";
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.ToolTipName = null;
            this.m_driverbuttonEcdoCustomMultiplePreviewImageColor.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomMultiplePreviewImageColor_Click);
            // 
            // m_textboxEcdoCustomMultipleColorMessage
            // 
            this.m_textboxEcdoCustomMultipleColorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_textboxEcdoCustomMultipleColorMessage.Location = new System.Drawing.Point(8, 38);
            this.m_textboxEcdoCustomMultipleColorMessage.Multiline = true;
            this.m_textboxEcdoCustomMultipleColorMessage.Name = "m_textboxEcdoCustomMultipleColorMessage";
            this.m_textboxEcdoCustomMultipleColorMessage.ReadOnly = true;
            this.m_textboxEcdoCustomMultipleColorMessage.Size = new System.Drawing.Size(320, 80);
            this.m_textboxEcdoCustomMultipleColorMessage.TabIndex = 2;
            this.m_textboxEcdoCustomMultipleColorMessage.Text = "To create a color, add one to this list by using the \'Add\' button found above";
            // 
            // m_treeviewEcdoCustomMultipleColor
            // 
            this.m_treeviewEcdoCustomMultipleColor.BackColor = System.Drawing.SystemColors.Window;
            this.m_treeviewEcdoCustomMultipleColor.CausesValidation = false;
            this.m_treeviewEcdoCustomMultipleColor.FullRowSelect = true;
            this.m_treeviewEcdoCustomMultipleColor.HideSelection = false;
            this.m_treeviewEcdoCustomMultipleColor.Location = new System.Drawing.Point(8, 38);
            this.m_treeviewEcdoCustomMultipleColor.Name = "m_treeviewEcdoCustomMultipleColor";
            this.m_treeviewEcdoCustomMultipleColor.ShowPlusMinus = false;
            this.m_treeviewEcdoCustomMultipleColor.ShowRootLines = false;
            this.m_treeviewEcdoCustomMultipleColor.Size = new System.Drawing.Size(320, 80);
            this.m_treeviewEcdoCustomMultipleColor.TabIndex = 3;
            this.m_treeviewEcdoCustomMultipleColor.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeviewEcdoCustomMultipleColor_AfterSelect);
            this.m_treeviewEcdoCustomMultipleColor.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeviewEcdoCustomMultipleColor_BeforeSelect);
            // 
            // m_drivertabpageEcdoCustomAdvanced
            // 
            this.m_drivertabpageEcdoCustomAdvanced.Access = null;
            this.m_drivertabpageEcdoCustomAdvanced.Controls.Add(this.m_drivergroupboxEcdoCustomAdvancedDocument);
            this.m_drivertabpageEcdoCustomAdvanced.Controls.Add(this.m_drivergroupboxEcdoCustomAdvanced);
            this.m_drivertabpageEcdoCustomAdvanced.HelpContext = "Ecdo_Advanced.htm";
            this.m_drivertabpageEcdoCustomAdvanced.LabelName = "tab_ecdocustomadvanced";
            this.m_drivertabpageEcdoCustomAdvanced.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageEcdoCustomAdvanced.Name = "m_drivertabpageEcdoCustomAdvanced";
            this.m_drivertabpageEcdoCustomAdvanced.SettingName = null;
            this.m_drivertabpageEcdoCustomAdvanced.Size = new System.Drawing.Size(336, 438);
            this.m_drivertabpageEcdoCustomAdvanced.TabIndex = 2;
            this.m_drivertabpageEcdoCustomAdvanced.Text = "Advanced";
            this.m_drivertabpageEcdoCustomAdvanced.UseVisualStyleBackColor = true;
            // 
            // m_drivergroupboxEcdoCustomAdvancedDocument
            // 
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Access = null;
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Controls.Add(this.m_comboboxEcdoCustomAdvancedDocumentColor);
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Controls.Add(this.m_driverlabelEcdoCustomAdvancedDocumentColor);
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Controls.Add(this.m_driverlabelEcdoCustomAdvancedDocumentMessage);
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Controls.Add(this.m_driverbuttonEcdoCustomAdvancedLearn);
            this.m_drivergroupboxEcdoCustomAdvancedDocument.LabelName = "groupbox_ecdocustomadvanceddocumentvariability";
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Location = new System.Drawing.Point(8, 100);
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Name = "m_drivergroupboxEcdoCustomAdvancedDocument";
            this.m_drivergroupboxEcdoCustomAdvancedDocument.SettingName = null;
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Size = new System.Drawing.Size(320, 262);
            this.m_drivergroupboxEcdoCustomAdvancedDocument.TabIndex = 3;
            this.m_drivergroupboxEcdoCustomAdvancedDocument.TabStop = false;
            this.m_drivergroupboxEcdoCustomAdvancedDocument.Text = "Document Variability";
            // 
            // m_comboboxEcdoCustomAdvancedDocumentColor
            // 
            this.m_comboboxEcdoCustomAdvancedDocumentColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxEcdoCustomAdvancedDocumentColor.FormattingEnabled = true;
            this.m_comboboxEcdoCustomAdvancedDocumentColor.Location = new System.Drawing.Point(8, 38);
            this.m_comboboxEcdoCustomAdvancedDocumentColor.Name = "m_comboboxEcdoCustomAdvancedDocumentColor";
            this.m_comboboxEcdoCustomAdvancedDocumentColor.Size = new System.Drawing.Size(304, 21);
            this.m_comboboxEcdoCustomAdvancedDocumentColor.TabIndex = 1;
            // 
            // m_driverlabelEcdoCustomAdvancedDocumentColor
            // 
            this.m_driverlabelEcdoCustomAdvancedDocumentColor.Access = null;
            this.m_driverlabelEcdoCustomAdvancedDocumentColor.LabelName = "ecdocustomcolor";
            this.m_driverlabelEcdoCustomAdvancedDocumentColor.Location = new System.Drawing.Point(6, 20);
            this.m_driverlabelEcdoCustomAdvancedDocumentColor.Name = "m_driverlabelEcdoCustomAdvancedDocumentColor";
            this.m_driverlabelEcdoCustomAdvancedDocumentColor.SettingName = null;
            this.m_driverlabelEcdoCustomAdvancedDocumentColor.Size = new System.Drawing.Size(190, 16);
            this.m_driverlabelEcdoCustomAdvancedDocumentColor.TabIndex = 0;
            this.m_driverlabelEcdoCustomAdvancedDocumentColor.Text = "&Color:";
            // 
            // m_driverlabelEcdoCustomAdvancedDocumentMessage
            // 
            this.m_driverlabelEcdoCustomAdvancedDocumentMessage.Access = null;
            this.m_driverlabelEcdoCustomAdvancedDocumentMessage.LabelName = "ecdocustomadvanceddocumentvariabilitymessage";
            this.m_driverlabelEcdoCustomAdvancedDocumentMessage.Location = new System.Drawing.Point(6, 68);
            this.m_driverlabelEcdoCustomAdvancedDocumentMessage.Name = "m_driverlabelEcdoCustomAdvancedDocumentMessage";
            this.m_driverlabelEcdoCustomAdvancedDocumentMessage.SettingName = null;
            this.m_driverlabelEcdoCustomAdvancedDocumentMessage.Size = new System.Drawing.Size(308, 160);
            this.m_driverlabelEcdoCustomAdvancedDocumentMessage.TabIndex = 2;
            this.m_driverlabelEcdoCustomAdvancedDocumentMessage.Text = resources.GetString("m_driverlabelEcdoCustomAdvancedDocumentMessage.Text");
            // 
            // m_driverbuttonEcdoCustomAdvancedLearn
            // 
            this.m_driverbuttonEcdoCustomAdvancedLearn.Access = null;
            this.m_driverbuttonEcdoCustomAdvancedLearn.LabelName = "autocolorlearn";
            this.m_driverbuttonEcdoCustomAdvancedLearn.Location = new System.Drawing.Point(200, 230);
            this.m_driverbuttonEcdoCustomAdvancedLearn.Name = "m_driverbuttonEcdoCustomAdvancedLearn";
            this.m_driverbuttonEcdoCustomAdvancedLearn.SettingName = null;
            this.m_driverbuttonEcdoCustomAdvancedLearn.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonEcdoCustomAdvancedLearn.TabIndex = 3;
            this.m_driverbuttonEcdoCustomAdvancedLearn.Text = "&Learn...";
            this.m_driverbuttonEcdoCustomAdvancedLearn.ToolTipName = null;
            this.m_driverbuttonEcdoCustomAdvancedLearn.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomAdvancedLearn_Click);
            // 
            // m_drivergroupboxEcdoCustomAdvanced
            // 
            this.m_drivergroupboxEcdoCustomAdvanced.Access = null;
            this.m_drivergroupboxEcdoCustomAdvanced.Controls.Add(this.m_driverlabelEcdoCustomAdvancedColorMessage);
            this.m_drivergroupboxEcdoCustomAdvanced.Controls.Add(this.m_driverbuttonEcdoCustomAdvancedImport);
            this.m_drivergroupboxEcdoCustomAdvanced.Controls.Add(this.m_driverbuttonEcdoCustomAdvancedExport);
            this.m_drivergroupboxEcdoCustomAdvanced.LabelName = "groupbox_ecdocustomadvancedmanagecolor";
            this.m_drivergroupboxEcdoCustomAdvanced.Location = new System.Drawing.Point(8, 8);
            this.m_drivergroupboxEcdoCustomAdvanced.Name = "m_drivergroupboxEcdoCustomAdvanced";
            this.m_drivergroupboxEcdoCustomAdvanced.SettingName = null;
            this.m_drivergroupboxEcdoCustomAdvanced.Size = new System.Drawing.Size(320, 84);
            this.m_drivergroupboxEcdoCustomAdvanced.TabIndex = 2;
            this.m_drivergroupboxEcdoCustomAdvanced.TabStop = false;
            this.m_drivergroupboxEcdoCustomAdvanced.Text = "Manage Colors";
            // 
            // m_driverlabelEcdoCustomAdvancedColorMessage
            // 
            this.m_driverlabelEcdoCustomAdvancedColorMessage.Access = null;
            this.m_driverlabelEcdoCustomAdvancedColorMessage.LabelName = "ecdocustomadvancedmanagecolormessage";
            this.m_driverlabelEcdoCustomAdvancedColorMessage.Location = new System.Drawing.Point(6, 20);
            this.m_driverlabelEcdoCustomAdvancedColorMessage.Name = "m_driverlabelEcdoCustomAdvancedColorMessage";
            this.m_driverlabelEcdoCustomAdvancedColorMessage.SettingName = null;
            this.m_driverlabelEcdoCustomAdvancedColorMessage.Size = new System.Drawing.Size(308, 30);
            this.m_driverlabelEcdoCustomAdvancedColorMessage.TabIndex = 0;
            this.m_driverlabelEcdoCustomAdvancedColorMessage.Text = "Used to transfer or backup the entire set of configured colors.";
            // 
            // m_driverbuttonEcdoCustomAdvancedImport
            // 
            this.m_driverbuttonEcdoCustomAdvancedImport.Access = null;
            this.m_driverbuttonEcdoCustomAdvancedImport.LabelName = "button_ecdocustomadvancedimport";
            this.m_driverbuttonEcdoCustomAdvancedImport.Location = new System.Drawing.Point(86, 52);
            this.m_driverbuttonEcdoCustomAdvancedImport.Name = "m_driverbuttonEcdoCustomAdvancedImport";
            this.m_driverbuttonEcdoCustomAdvancedImport.SettingName = null;
            this.m_driverbuttonEcdoCustomAdvancedImport.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonEcdoCustomAdvancedImport.TabIndex = 1;
            this.m_driverbuttonEcdoCustomAdvancedImport.Text = "&Import...";
            this.m_driverbuttonEcdoCustomAdvancedImport.ToolTipName = null;
            this.m_driverbuttonEcdoCustomAdvancedImport.UseVisualStyleBackColor = true;
            this.m_driverbuttonEcdoCustomAdvancedImport.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomAdvancedImport_Click);
            // 
            // m_driverbuttonEcdoCustomAdvancedExport
            // 
            this.m_driverbuttonEcdoCustomAdvancedExport.Access = null;
            this.m_driverbuttonEcdoCustomAdvancedExport.LabelName = "button_ecdocustomadvancedexport";
            this.m_driverbuttonEcdoCustomAdvancedExport.Location = new System.Drawing.Point(204, 52);
            this.m_driverbuttonEcdoCustomAdvancedExport.Name = "m_driverbuttonEcdoCustomAdvancedExport";
            this.m_driverbuttonEcdoCustomAdvancedExport.SettingName = null;
            this.m_driverbuttonEcdoCustomAdvancedExport.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonEcdoCustomAdvancedExport.TabIndex = 2;
            this.m_driverbuttonEcdoCustomAdvancedExport.Text = "&Export...";
            this.m_driverbuttonEcdoCustomAdvancedExport.ToolTipName = null;
            this.m_driverbuttonEcdoCustomAdvancedExport.UseVisualStyleBackColor = true;
            this.m_driverbuttonEcdoCustomAdvancedExport.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomAdvancedExport_Click);
            // 
            // MainForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new System.Drawing.Size(656, 533);
            this.Controls.Add(this.m_panelClient);
            MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Velneto xxx Scanner";
            this.m_panelMain.ResumeLayout(false);
            this.m_groupboxHiddenMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxMainInputDocument)).EndInit();
            this.m_panelImage.ResumeLayout(false);
            this.m_panelImage.PerformLayout();
            this.m_toolstripImage.ResumeLayout(false);
            this.m_toolstripImage.PerformLayout();
            this.m_tabcontrolImage.ResumeLayout(false);
            this.m_drivertabpageImageGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxMediaType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxDocumentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxPixelType)).EndInit();
            this.m_groupboxHiddenImageGeneral.ResumeLayout(false);
            this.m_drivergroupboxCompression.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxCompressionJpegQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxCompression)).EndInit();
            this.m_drivertabpageImageSize.ResumeLayout(false);
            this.m_groupboxHiddenImageSize.ResumeLayout(false);
            this.m_drivergroupboxOutline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownFrameOffsetX)).EndInit();
            this.m_drivertabpageImageAdjustments.ResumeLayout(false);
            this.m_panelImageAdjustmentsColor.ResumeLayout(false);
            this.m_drivergroupboxBackgroundSmoothing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownBackgroundAdjustAggressiveness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivertrackbarBackgroundAdjustAggressiveness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorBalanceBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorBalanceGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorBalanceRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_drivernumericupdownColorContrast)).EndInit();
        }
        #endregion Initialize Components
    }
}
