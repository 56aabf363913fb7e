/*
 * Sets layout, setting names and event handlers for the function-key, advanced-image,
 * content-settings and diagnostics controls.
 */
namespace Velneto.LorsaTix.TwainGuiGartedor
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using Velneto.LorsaTix.UI.DriverForms;
    using System.Drawing.Drawing2D;

    public partial class MainForm : Velneto.LorsaTix.UI.DriverForms.DriverFormMain
    {
        /// <summary>
        /// Each trackbar is tied to its numeric box and min/max labels through the same setting
        /// name.
        /// </summary>
        private void InitializeComponentPart8()
        {
            // 
            // m_drivergroupboxOCPFunctionKeys
            // 
            this.m_drivergroupboxOCPFunctionKeys.TabIndex = 0;
            this.m_drivergroupboxOCPFunctionKeys.TabStop = false;
            this.m_drivergroupboxOCPFunctionKeys.Text = "Function Keys";
            // 
            // m_driverdroplistFunctionKey3
            // 
            this.m_driverdroplistFunctionKey3.Access = null;
            this.m_driverdroplistFunctionKey3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistFunctionKey3.FormattingEnabled = true;
            this.m_driverdroplistFunctionKey3.Location = new System.Drawing.Point(38, 80);
            this.m_driverdroplistFunctionKey3.Name = "m_driverdroplistFunctionKey3";
            this.m_driverdroplistFunctionKey3.SettingName = "functionkey3";
            this.m_driverdroplistFunctionKey3.Size = new System.Drawing.Size(256, 21);
            this.m_driverdroplistFunctionKey3.TabIndex = 5;
            this.m_driverdroplistFunctionKey3.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverlabelFunctionKey3
            // 
            this.m_driverlabelFunctionKey3.Access = null;
            this.m_driverlabelFunctionKey3.LabelName = "functionkey3";
            this.m_driverlabelFunctionKey3.Location = new System.Drawing.Point(6, 82);
            this.m_driverlabelFunctionKey3.Name = "m_driverlabelFunctionKey3";
            this.m_driverlabelFunctionKey3.SettingName = "functionkey3";
            this.m_driverlabelFunctionKey3.Size = new System.Drawing.Size(30, 16);
            this.m_driverlabelFunctionKey3.TabIndex = 4;
            this.m_driverlabelFunctionKey3.Text = "3:";
            // 
            // m_driverdroplistFunctionKey2
            // 
            this.m_driverdroplistFunctionKey2.Access = null;
            this.m_driverdroplistFunctionKey2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistFunctionKey2.FormattingEnabled = true;
            this.m_driverdroplistFunctionKey2.Location = new System.Drawing.Point(38, 50);
            this.m_driverdroplistFunctionKey2.Name = "m_driverdroplistFunctionKey2";
            this.m_driverdroplistFunctionKey2.SettingName = "functionkey2";
            this.m_driverdroplistFunctionKey2.Size = new System.Drawing.Size(256, 21);
            this.m_driverdroplistFunctionKey2.TabIndex = 3;
            this.m_driverdroplistFunctionKey2.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverlabelFunctionKey2
            // 
            this.m_driverlabelFunctionKey2.Access = null;
            this.m_driverlabelFunctionKey2.LabelName = "functionkey2";
            this.m_driverlabelFunctionKey2.Location = new System.Drawing.Point(6, 52);
            this.m_driverlabelFunctionKey2.Name = "m_driverlabelFunctionKey2";
            this.m_driverlabelFunctionKey2.SettingName = "functionkey2";
            this.m_driverlabelFunctionKey2.Size = new System.Drawing.Size(30, 16);
            this.m_driverlabelFunctionKey2.TabIndex = 2;
            this.m_driverlabelFunctionKey2.Text = "2:";
            // 
            // m_driverdroplistFunctionKey1
            // 
            this.m_driverdroplistFunctionKey1.Access = null;
            this.m_driverdroplistFunctionKey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistFunctionKey1.FormattingEnabled = true;
            this.m_driverdroplistFunctionKey1.Location = new System.Drawing.Point(38, 20);
            this.m_driverdroplistFunctionKey1.Name = "m_driverdroplistFunctionKey1";
            this.m_driverdroplistFunctionKey1.SettingName = "functionkey1";
            this.m_driverdroplistFunctionKey1.Size = new System.Drawing.Size(256, 21);
            this.m_driverdroplistFunctionKey1.TabIndex = 1;
            this.m_driverdroplistFunctionKey1.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverlabelFunctionKey1
            // 
            this.m_driverlabelFunctionKey1.Access = null;
            this.m_driverlabelFunctionKey1.LabelName = "functionkey1";
            this.m_driverlabelFunctionKey1.Location = new System.Drawing.Point(6, 22);
            this.m_driverlabelFunctionKey1.Name = "m_driverlabelFunctionKey1";
            this.m_driverlabelFunctionKey1.SettingName = "functionkey1";
            this.m_driverlabelFunctionKey1.Size = new System.Drawing.Size(30, 16);
            this.m_driverlabelFunctionKey1.TabIndex = 0;
            this.m_driverlabelFunctionKey1.Text = "1:";
            // 
            // m_panelAdvanced
            // 
            this.m_panelAdvanced.Controls.Add(this.m_tabcontrolAdvanced);
            this.m_panelAdvanced.Location = new System.Drawing.Point(8, 0);
            this.m_panelAdvanced.Name = "m_panelAdvanced";
            this.m_panelAdvanced.Size = new System.Drawing.Size(640, 496);
            this.m_panelAdvanced.TabIndex = 2;
            // 
            // m_tabcontrolAdvanced
            // 
            this.m_tabcontrolAdvanced.Controls.Add(this.m_drivertabpageAdvancedImages);
            this.m_tabcontrolAdvanced.Controls.Add(this.m_drivertabpageAdvancedContent);
            this.m_tabcontrolAdvanced.Location = new System.Drawing.Point(0, 32);
            this.m_tabcontrolAdvanced.Name = "m_tabcontrolAdvanced";
            this.m_tabcontrolAdvanced.SelectedIndex = 0;
            this.m_tabcontrolAdvanced.Size = new System.Drawing.Size(640, 464);
            this.m_tabcontrolAdvanced.TabIndex = 0;
            // 
            // m_drivertabpageAdvancedImages
            // 
            this.m_drivertabpageAdvancedImages.Access = null;
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_panelAdvancedImages);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_groupboxHiddenAdvanced);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_driverdroplistImageMerge);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_driverlabelImageMerge);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_pictureboxImageMerge);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_drivercheckboxSidesDifferent);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_labelAdvancedFrontSide);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_driverdroplistInputDocument);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_driverlabelInputDocument);
            this.m_drivertabpageAdvancedImages.Controls.Add(this.m_pictureboxAdvancedInputDocument);
            this.m_drivertabpageAdvancedImages.HelpContext = "Advanced_tab.htm";
            this.m_drivertabpageAdvancedImages.LabelName = "tab_advancedimages";
            this.m_drivertabpageAdvancedImages.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageAdvancedImages.Name = "m_drivertabpageAdvancedImages";
            this.m_drivertabpageAdvancedImages.Padding = new System.Windows.Forms.Padding(3);
            this.m_drivertabpageAdvancedImages.SettingName = null;
            this.m_drivertabpageAdvancedImages.Size = new System.Drawing.Size(632, 438);
            this.m_drivertabpageAdvancedImages.TabIndex = 1;
            this.m_drivertabpageAdvancedImages.Text = "Advanced";
            this.m_drivertabpageAdvancedImages.UseVisualStyleBackColor = true;
            // 
            // m_driverdroplistImageMerge
            // 
            this.m_driverdroplistImageMerge.Access = null;
            this.m_driverdroplistImageMerge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistImageMerge.FormattingEnabled = true;
            this.m_driverdroplistImageMerge.Location = new System.Drawing.Point(48, 108);
            this.m_driverdroplistImageMerge.Name = "m_driverdroplistImageMerge";
            this.m_driverdroplistImageMerge.SettingName = "imagemerge";
            this.m_driverdroplistImageMerge.Size = new System.Drawing.Size(258, 21);
            this.m_driverdroplistImageMerge.TabIndex = 18;
            this.m_driverdroplistImageMerge.SelectedIndexChanged += new System.EventHandler(this.m_driverdroplistImageMerge_SelectedIndexChanged);
            // 
            // m_driverlabelImageMerge
            // 
            this.m_driverlabelImageMerge.Access = null;
            this.m_driverlabelImageMerge.LabelName = "imagemerge";
            this.m_driverlabelImageMerge.Location = new System.Drawing.Point(46, 88);
            this.m_driverlabelImageMerge.Name = "m_driverlabelImageMerge";
            this.m_driverlabelImageMerge.SettingName = "imagemerge";
            this.m_driverlabelImageMerge.Size = new System.Drawing.Size(322, 16);
            this.m_driverlabelImageMerge.TabIndex = 17;
            this.m_driverlabelImageMerge.Text = "Combine front and back images:";
            this.m_driverlabelImageMerge.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_pictureboxImageMerge
            // 
            this.m_pictureboxImageMerge.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.ImageMerge_None;
            this.m_pictureboxImageMerge.Location = new System.Drawing.Point(6, 96);
            this.m_pictureboxImageMerge.Name = "m_pictureboxImageMerge";
            this.m_pictureboxImageMerge.Size = new System.Drawing.Size(34, 34);
            this.m_pictureboxImageMerge.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pictureboxImageMerge.TabIndex = 19;
            this.m_pictureboxImageMerge.TabStop = false;
            // 
            // m_panelAdvancedImages
            // 
            this.m_panelAdvancedImages.Controls.Add(this.m_driverlabelImagesPerSide);
            this.m_panelAdvancedImages.Controls.Add(this.m_comboboxImagesPerSide);
            this.m_panelAdvancedImages.Controls.Add(this.m_drivercheckboxToggleBothSides);
            this.m_panelAdvancedImages.Controls.Add(this.m_groupboxImageConfigFront);
            this.m_panelAdvancedImages.Controls.Add(this.m_labelImageConfigNote);
            this.m_panelAdvancedImages.Controls.Add(this.m_groupboxImageConfigBack);
            this.m_panelAdvancedImages.Location = new System.Drawing.Point(0, 142);
            this.m_panelAdvancedImages.Name = "m_panelAdvancedImages";
            this.m_panelAdvancedImages.Size = new System.Drawing.Size(632, 268);
            this.m_panelAdvancedImages.TabIndex = 16;
            // 
            // m_driverlabelImagesPerSide
            // 
            this.m_driverlabelImagesPerSide.Access = null;
            this.m_driverlabelImagesPerSide.LabelName = "imagesperside";
            this.m_driverlabelImagesPerSide.Location = new System.Drawing.Point(6, 6);
            this.m_driverlabelImagesPerSide.Name = "m_driverlabelImagesPerSide";
            this.m_driverlabelImagesPerSide.SettingName = null;
            this.m_driverlabelImagesPerSide.Size = new System.Drawing.Size(288, 18);
            this.m_driverlabelImagesPerSide.TabIndex = 4;
            this.m_driverlabelImagesPerSide.Text = "Images per side:";
            this.m_driverlabelImagesPerSide.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_comboboxImagesPerSide
            // 
            this.m_comboboxImagesPerSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxImagesPerSide.FormattingEnabled = true;
            this.m_comboboxImagesPerSide.Location = new System.Drawing.Point(9, 28);
            this.m_comboboxImagesPerSide.Name = "m_comboboxImagesPerSide";
            this.m_comboboxImagesPerSide.Size = new System.Drawing.Size(362, 21);
            this.m_comboboxImagesPerSide.TabIndex = 5;
            this.m_comboboxImagesPerSide.SelectedIndexChanged += new System.EventHandler(this.m_comboboxImages_SelectedIndexChanged);
            // 
            // m_drivercheckboxToggleBothSides
            // 
            this.m_drivercheckboxToggleBothSides.Access = null;
            this.m_drivercheckboxToggleBothSides.LabelName = "images_toggle";
            this.m_drivercheckboxToggleBothSides.Location = new System.Drawing.Point(11, 244);
            this.m_drivercheckboxToggleBothSides.Name = "m_drivercheckboxToggleBothSides";
            this.m_drivercheckboxToggleBothSides.SettingName = null;
            this.m_drivercheckboxToggleBothSides.Size = new System.Drawing.Size(616, 18);
            this.m_drivercheckboxToggleBothSides.TabIndex = 9;
            this.m_drivercheckboxToggleBothSides.Text = "Toggle image creation for both sides when patch detected";
            this.m_drivercheckboxToggleBothSides.UseVisualStyleBackColor = true;
            this.m_drivercheckboxToggleBothSides.ValueForChecked = null;
            this.m_drivercheckboxToggleBothSides.ValueForIndeterminate = null;
            this.m_drivercheckboxToggleBothSides.ValueForUnchecked = null;
            this.m_drivercheckboxToggleBothSides.CheckedChanged += new System.EventHandler(this.m_drivercheckboxToggleBothSides_CheckedChanged);
            // 
            // m_groupboxImageConfigFront
            // 
            this.m_groupboxImageConfigFront.Controls.Add(this.m_toolstripImageOrderFront);
            this.m_groupboxImageConfigFront.Controls.Add(this.m_toolstripAdvanceImagesFront);
            this.m_groupboxImageConfigFront.Controls.Add(this.m_treeviewImageFront);
            this.m_groupboxImageConfigFront.Location = new System.Drawing.Point(9, 64);
            this.m_groupboxImageConfigFront.Name = "m_groupboxImageConfigFront";
            this.m_groupboxImageConfigFront.Size = new System.Drawing.Size(306, 136);
            this.m_groupboxImageConfigFront.TabIndex = 6;
            this.m_groupboxImageConfigFront.TabStop = false;
            this.m_groupboxImageConfigFront.Text = "Images to configure: Front";
            // 
            // m_toolstripImageOrderFront
            // 
            this.m_toolstripImageOrderFront.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolstripImageOrderFront.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstripImageOrderFront.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstripImageOrderFront.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonMoveUpFront,
            this.m_drivertoolstripbuttonMoveDownFront});
            this.m_toolstripImageOrderFront.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.m_toolstripImageOrderFront.Location = new System.Drawing.Point(274, 50);
            this.m_toolstripImageOrderFront.Name = "m_toolstripImageOrderFront";
            this.m_toolstripImageOrderFront.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolstripImageOrderFront.Size = new System.Drawing.Size(24, 48);
            this.m_toolstripImageOrderFront.TabIndex = 2;
            this.m_toolstripImageOrderFront.TabStop = true;
            // 
            // m_drivertoolstripbuttonMoveUpFront
            // 
            this.m_drivertoolstripbuttonMoveUpFront.Access = null;
            this.m_drivertoolstripbuttonMoveUpFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonMoveUpFront.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Up;
            this.m_drivertoolstripbuttonMoveUpFront.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonMoveUpFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonMoveUpFront.LabelName = null;
            this.m_drivertoolstripbuttonMoveUpFront.Name = "m_drivertoolstripbuttonMoveUpFront";
            this.m_drivertoolstripbuttonMoveUpFront.SettingName = null;
            this.m_drivertoolstripbuttonMoveUpFront.Size = new System.Drawing.Size(22, 20);
            this.m_drivertoolstripbuttonMoveUpFront.Text = "Move up";
            this.m_drivertoolstripbuttonMoveUpFront.ToolTipName = "tooltip_imagesmoveup";
            this.m_drivertoolstripbuttonMoveUpFront.Click += new System.EventHandler(this.m_toolstripbuttonMoveUpFront_Click);
            // 
            // m_drivertoolstripbuttonMoveDownFront
            // 
            this.m_drivertoolstripbuttonMoveDownFront.Access = null;
            this.m_drivertoolstripbuttonMoveDownFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonMoveDownFront.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Down;
            this.m_drivertoolstripbuttonMoveDownFront.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonMoveDownFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonMoveDownFront.LabelName = null;
            this.m_drivertoolstripbuttonMoveDownFront.Name = "m_drivertoolstripbuttonMoveDownFront";
            this.m_drivertoolstripbuttonMoveDownFront.SettingName = null;
            this.m_drivertoolstripbuttonMoveDownFront.Size = new System.Drawing.Size(22, 20);
            this.m_drivertoolstripbuttonMoveDownFront.Text = "Move Down";
            this.m_drivertoolstripbuttonMoveDownFront.ToolTipName = "tooltip_imagesmovedown";
            this.m_drivertoolstripbuttonMoveDownFront.Click += new System.EventHandler(this.m_toolstripbuttonMoveDownFront_Click);
            // 
            // m_toolstripAdvanceImagesFront
            // 
            this.m_toolstripAdvanceImagesFront.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolstripAdvanceImagesFront.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstripAdvanceImagesFront.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstripAdvanceImagesFront.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripdropdownbuttonAddFront,
            this.m_drivertoolstripdropdownbuttonModifyFront,
            this.m_drivertoolstripbuttonDeleteFront});
            this.m_toolstripAdvanceImagesFront.Location = new System.Drawing.Point(173, 20);
            this.m_toolstripAdvanceImagesFront.Name = "m_toolstripAdvanceImagesFront";
            this.m_toolstripAdvanceImagesFront.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolstripAdvanceImagesFront.Size = new System.Drawing.Size(84, 25);
            this.m_toolstripAdvanceImagesFront.TabIndex = 1;
            this.m_toolstripAdvanceImagesFront.TabStop = true;
            // 
            // m_drivertoolstripdropdownbuttonAddFront
            // 
            this.m_drivertoolstripdropdownbuttonAddFront.Access = null;
            this.m_drivertoolstripdropdownbuttonAddFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripdropdownbuttonAddFront.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Add;
            this.m_drivertoolstripdropdownbuttonAddFront.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripdropdownbuttonAddFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripdropdownbuttonAddFront.Name = "m_drivertoolstripdropdownbuttonAddFront";
            this.m_drivertoolstripdropdownbuttonAddFront.SettingName = null;
            this.m_drivertoolstripdropdownbuttonAddFront.Size = new System.Drawing.Size(29, 22);
            this.m_drivertoolstripdropdownbuttonAddFront.Text = "Add";
            this.m_drivertoolstripdropdownbuttonAddFront.ToolTipName = "tooltip_imagesadd";
            this.m_drivertoolstripdropdownbuttonAddFront.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_toolstripdropdownbuttonAddFront_DropDownItemClicked);
            // 
            // m_drivertoolstripdropdownbuttonModifyFront
            // 
            this.m_drivertoolstripdropdownbuttonModifyFront.Access = null;
            this.m_drivertoolstripdropdownbuttonModifyFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripdropdownbuttonModifyFront.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Rename;
            this.m_drivertoolstripdropdownbuttonModifyFront.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripdropdownbuttonModifyFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripdropdownbuttonModifyFront.Name = "m_drivertoolstripdropdownbuttonModifyFront";
            this.m_drivertoolstripdropdownbuttonModifyFront.SettingName = null;
            this.m_drivertoolstripdropdownbuttonModifyFront.Size = new System.Drawing.Size(29, 22);
            this.m_drivertoolstripdropdownbuttonModifyFront.Text = "Modify";
            this.m_drivertoolstripdropdownbuttonModifyFront.ToolTipName = "tooltip_imagesmodify";
            this.m_drivertoolstripdropdownbuttonModifyFront.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_toolstripdropdownbuttonModifyFront_DropDownItemClicked);
            // 
            // m_drivertoolstripbuttonDeleteFront
            // 
            this.m_drivertoolstripbuttonDeleteFront.Access = null;
            this.m_drivertoolstripbuttonDeleteFront.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonDeleteFront.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Delete;
            this.m_drivertoolstripbuttonDeleteFront.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonDeleteFront.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonDeleteFront.LabelName = null;
            this.m_drivertoolstripbuttonDeleteFront.Name = "m_drivertoolstripbuttonDeleteFront";
            this.m_drivertoolstripbuttonDeleteFront.SettingName = null;
            this.m_drivertoolstripbuttonDeleteFront.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonDeleteFront.Text = "Delete";
            this.m_drivertoolstripbuttonDeleteFront.ToolTipName = "tooltip_imagesdelete";
            this.m_drivertoolstripbuttonDeleteFront.Click += new System.EventHandler(this.m_toolstripbuttonDeleteFront_Click);
            // 
            // m_treeviewImageFront
            // 
            this.m_treeviewImageFront.CausesValidation = false;
            this.m_treeviewImageFront.HideSelection = false;
            this.m_treeviewImageFront.ItemHeight = 32;
            this.m_treeviewImageFront.Location = new System.Drawing.Point(8, 50);
            this.m_treeviewImageFront.Name = "m_treeviewImageFront";
            this.m_treeviewImageFront.ShowPlusMinus = false;
            this.m_treeviewImageFront.ShowRootLines = false;
            this.m_treeviewImageFront.Size = new System.Drawing.Size(258, 76);
            this.m_treeviewImageFront.TabIndex = 0;
            this.m_treeviewImageFront.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeviewImageFront_AfterSelect);
            // 
            // m_labelImageConfigNote
            // 
            this.m_labelImageConfigNote.Location = new System.Drawing.Point(9, 206);
            this.m_labelImageConfigNote.Name = "m_labelImageConfigNote";
            this.m_labelImageConfigNote.Size = new System.Drawing.Size(618, 32);
            this.m_labelImageConfigNote.TabIndex = 8;
            this.m_labelImageConfigNote.Text = "Note:";
            // 
            // m_groupboxImageConfigBack
            // 
            this.m_groupboxImageConfigBack.Controls.Add(this.m_toolstripImageOrderBack);
            this.m_groupboxImageConfigBack.Controls.Add(this.m_toolstripAdvanceImagesBack);
            this.m_groupboxImageConfigBack.Controls.Add(this.m_treeviewImageBack);
            this.m_groupboxImageConfigBack.Location = new System.Drawing.Point(321, 64);
            this.m_groupboxImageConfigBack.Name = "m_groupboxImageConfigBack";
            this.m_groupboxImageConfigBack.Size = new System.Drawing.Size(306, 136);
            this.m_groupboxImageConfigBack.TabIndex = 7;
            this.m_groupboxImageConfigBack.TabStop = false;
            this.m_groupboxImageConfigBack.Text = "Images to configure: Back";
            // 
            // m_toolstripImageOrderBack
            // 
            this.m_toolstripImageOrderBack.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolstripImageOrderBack.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstripImageOrderBack.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstripImageOrderBack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripbuttonMoveUpBack,
            this.m_drivertoolstripbuttonMoveDownBack});
            this.m_toolstripImageOrderBack.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.m_toolstripImageOrderBack.Location = new System.Drawing.Point(274, 50);
            this.m_toolstripImageOrderBack.Name = "m_toolstripImageOrderBack";
            this.m_toolstripImageOrderBack.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolstripImageOrderBack.Size = new System.Drawing.Size(24, 48);
            this.m_toolstripImageOrderBack.TabIndex = 2;
            this.m_toolstripImageOrderBack.TabStop = true;
            // 
            // m_drivertoolstripbuttonMoveUpBack
            // 
            this.m_drivertoolstripbuttonMoveUpBack.Access = null;
            this.m_drivertoolstripbuttonMoveUpBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonMoveUpBack.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Up;
            this.m_drivertoolstripbuttonMoveUpBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonMoveUpBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonMoveUpBack.LabelName = null;
            this.m_drivertoolstripbuttonMoveUpBack.Name = "m_drivertoolstripbuttonMoveUpBack";
            this.m_drivertoolstripbuttonMoveUpBack.SettingName = null;
            this.m_drivertoolstripbuttonMoveUpBack.Size = new System.Drawing.Size(22, 20);
            this.m_drivertoolstripbuttonMoveUpBack.Text = "Move up";
            this.m_drivertoolstripbuttonMoveUpBack.ToolTipName = "tooltip_imagesmoveup";
            this.m_drivertoolstripbuttonMoveUpBack.Click += new System.EventHandler(this.m_toolstripbuttonMoveUpBack_Click);
            // 
            // m_drivertoolstripbuttonMoveDownBack
            // 
            this.m_drivertoolstripbuttonMoveDownBack.Access = null;
            this.m_drivertoolstripbuttonMoveDownBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonMoveDownBack.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Down;
            this.m_drivertoolstripbuttonMoveDownBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonMoveDownBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonMoveDownBack.LabelName = null;
            this.m_drivertoolstripbuttonMoveDownBack.Name = "m_drivertoolstripbuttonMoveDownBack";
            this.m_drivertoolstripbuttonMoveDownBack.SettingName = null;
            this.m_drivertoolstripbuttonMoveDownBack.Size = new System.Drawing.Size(22, 20);
            this.m_drivertoolstripbuttonMoveDownBack.Text = "Move Down";
            this.m_drivertoolstripbuttonMoveDownBack.ToolTipName = "tooltip_imagesmovedown";
            this.m_drivertoolstripbuttonMoveDownBack.Click += new System.EventHandler(this.m_toolstripbuttonMoveDownBack_Click);
            // 
            // m_toolstripAdvanceImagesBack
            // 
            this.m_toolstripAdvanceImagesBack.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolstripAdvanceImagesBack.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstripAdvanceImagesBack.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstripAdvanceImagesBack.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_drivertoolstripdropdownbuttonAddBack,
            this.m_drivertoolstripdropdownbuttonModifyBack,
            this.m_drivertoolstripbuttonDeleteBack});
            this.m_toolstripAdvanceImagesBack.Location = new System.Drawing.Point(173, 20);
            this.m_toolstripAdvanceImagesBack.Name = "m_toolstripAdvanceImagesBack";
            this.m_toolstripAdvanceImagesBack.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.m_toolstripAdvanceImagesBack.Size = new System.Drawing.Size(84, 25);
            this.m_toolstripAdvanceImagesBack.TabIndex = 1;
            this.m_toolstripAdvanceImagesBack.TabStop = true;
            // 
            // m_drivertoolstripdropdownbuttonAddBack
            // 
            this.m_drivertoolstripdropdownbuttonAddBack.Access = null;
            this.m_drivertoolstripdropdownbuttonAddBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripdropdownbuttonAddBack.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Add;
            this.m_drivertoolstripdropdownbuttonAddBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripdropdownbuttonAddBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripdropdownbuttonAddBack.Name = "m_drivertoolstripdropdownbuttonAddBack";
            this.m_drivertoolstripdropdownbuttonAddBack.SettingName = null;
            this.m_drivertoolstripdropdownbuttonAddBack.Size = new System.Drawing.Size(29, 22);
            this.m_drivertoolstripdropdownbuttonAddBack.Text = "Add";
            this.m_drivertoolstripdropdownbuttonAddBack.ToolTipName = "tooltip_imagesadd";
            this.m_drivertoolstripdropdownbuttonAddBack.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_toolstripdropdownbuttonAddBack_DropDownItemClicked);
            // 
            // m_drivertoolstripdropdownbuttonModifyBack
            // 
            this.m_drivertoolstripdropdownbuttonModifyBack.Access = null;
            this.m_drivertoolstripdropdownbuttonModifyBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripdropdownbuttonModifyBack.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Rename;
            this.m_drivertoolstripdropdownbuttonModifyBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripdropdownbuttonModifyBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripdropdownbuttonModifyBack.Name = "m_drivertoolstripdropdownbuttonModifyBack";
            this.m_drivertoolstripdropdownbuttonModifyBack.SettingName = null;
            this.m_drivertoolstripdropdownbuttonModifyBack.Size = new System.Drawing.Size(29, 22);
            this.m_drivertoolstripdropdownbuttonModifyBack.Text = "Modify";
            this.m_drivertoolstripdropdownbuttonModifyBack.ToolTipName = "tooltip_imagesmodify";
            this.m_drivertoolstripdropdownbuttonModifyBack.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_toolstripdropdownbuttonModifyBack_DropDownItemClicked);
            // 
            // m_drivertoolstripbuttonDeleteBack
            // 
            this.m_drivertoolstripbuttonDeleteBack.Access = null;
            this.m_drivertoolstripbuttonDeleteBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_drivertoolstripbuttonDeleteBack.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.Delete;
            this.m_drivertoolstripbuttonDeleteBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.m_drivertoolstripbuttonDeleteBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_drivertoolstripbuttonDeleteBack.LabelName = null;
            this.m_drivertoolstripbuttonDeleteBack.Name = "m_drivertoolstripbuttonDeleteBack";
            this.m_drivertoolstripbuttonDeleteBack.SettingName = null;
            this.m_drivertoolstripbuttonDeleteBack.Size = new System.Drawing.Size(23, 22);
            this.m_drivertoolstripbuttonDeleteBack.Text = "Delete";
            this.m_drivertoolstripbuttonDeleteBack.ToolTipName = "tooltip_imagesdelete";
            this.m_drivertoolstripbuttonDeleteBack.Click += new System.EventHandler(this.m_toolstripbuttonDeleteBack_Click);
            // 
            // m_treeviewImageBack
            // 
            this.m_treeviewImageBack.CausesValidation = false;
            this.m_treeviewImageBack.HideSelection = false;
            this.m_treeviewImageBack.ItemHeight = 32;
            this.m_treeviewImageBack.Location = new System.Drawing.Point(8, 50);
            this.m_treeviewImageBack.Name = "m_treeviewImageBack";
            this.m_treeviewImageBack.ShowPlusMinus = false;
            this.m_treeviewImageBack.ShowRootLines = false;
            this.m_treeviewImageBack.Size = new System.Drawing.Size(258, 76);
            this.m_treeviewImageBack.TabIndex = 0;
            this.m_treeviewImageBack.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeviewImageBack_AfterSelect);
            // 
            // m_groupboxHiddenAdvanced
            // 
            this.m_groupboxHiddenAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupboxHiddenAdvanced.Controls.Add(this.m_driverdroplistCameraOrder);
            this.m_groupboxHiddenAdvanced.Controls.Add(this.m_drivercheckboxGrayscale);
            this.m_groupboxHiddenAdvanced.Controls.Add(this.m_driverdroplistCamera);
            this.m_groupboxHiddenAdvanced.Controls.Add(this.m_driverdroplistAutoColorContent);
            this.m_groupboxHiddenAdvanced.Controls.Add(this.m_drivercheckboxCameraEnabled);
            this.m_groupboxHiddenAdvanced.Controls.Add(this.m_driverdroplistTogglePatch);
            this.m_groupboxHiddenAdvanced.Location = new System.Drawing.Point(9, 367);
            this.m_groupboxHiddenAdvanced.Name = "m_groupboxHiddenAdvanced";
            this.m_groupboxHiddenAdvanced.Size = new System.Drawing.Size(539, 68);
            this.m_groupboxHiddenAdvanced.TabIndex = 15;
            this.m_groupboxHiddenAdvanced.TabStop = false;
            this.m_groupboxHiddenAdvanced.Text = "Hidden, only for easy access to values";
            this.m_groupboxHiddenAdvanced.Visible = false;
            // 
            // m_driverdroplistCameraOrder
            // 
            this.m_driverdroplistCameraOrder.Access = null;
            this.m_driverdroplistCameraOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistCameraOrder.FormattingEnabled = true;
            this.m_driverdroplistCameraOrder.Location = new System.Drawing.Point(408, 18);
            this.m_driverdroplistCameraOrder.Name = "m_driverdroplistCameraOrder";
            this.m_driverdroplistCameraOrder.SettingName = "cameraorder";
            this.m_driverdroplistCameraOrder.Size = new System.Drawing.Size(121, 21);
            this.m_driverdroplistCameraOrder.TabIndex = 16;
            this.m_driverdroplistCameraOrder.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivercheckboxGrayscale
            // 
            this.m_drivercheckboxGrayscale.Access = null;
            this.m_drivercheckboxGrayscale.AutoSize = true;
            this.m_drivercheckboxGrayscale.LabelName = null;
            this.m_drivercheckboxGrayscale.Location = new System.Drawing.Point(138, 48);
            this.m_drivercheckboxGrayscale.Name = "m_drivercheckboxGrayscale";
            this.m_drivercheckboxGrayscale.SettingName = "grayscale";
            this.m_drivercheckboxGrayscale.Size = new System.Drawing.Size(73, 17);
            this.m_drivercheckboxGrayscale.TabIndex = 15;
            this.m_drivercheckboxGrayscale.Text = "Grayscale";
            this.m_drivercheckboxGrayscale.UseVisualStyleBackColor = true;
            this.m_drivercheckboxGrayscale.ValueForChecked = "true";
            this.m_drivercheckboxGrayscale.ValueForIndeterminate = null;
            this.m_drivercheckboxGrayscale.ValueForUnchecked = "false";
            this.m_drivercheckboxGrayscale.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverdroplistCamera
            // 
            this.m_driverdroplistCamera.Access = null;
            this.m_driverdroplistCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistCamera.FormattingEnabled = true;
            this.m_driverdroplistCamera.Location = new System.Drawing.Point(9, 25);
            this.m_driverdroplistCamera.Name = "m_driverdroplistCamera";
            this.m_driverdroplistCamera.SettingName = "camera";
            this.m_driverdroplistCamera.Size = new System.Drawing.Size(121, 21);
            this.m_driverdroplistCamera.TabIndex = 14;
            this.m_driverdroplistCamera.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverdroplistAutoColorContent
            // 
            this.m_driverdroplistAutoColorContent.Access = null;
            this.m_driverdroplistAutoColorContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistAutoColorContent.FormattingEnabled = true;
            this.m_driverdroplistAutoColorContent.Location = new System.Drawing.Point(267, 44);
            this.m_driverdroplistAutoColorContent.Name = "m_driverdroplistAutoColorContent";
            this.m_driverdroplistAutoColorContent.SettingName = "autocolorcontent";
            this.m_driverdroplistAutoColorContent.Size = new System.Drawing.Size(121, 21);
            this.m_driverdroplistAutoColorContent.TabIndex = 13;
            this.m_driverdroplistAutoColorContent.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivercheckboxCameraEnabled
            // 
            this.m_drivercheckboxCameraEnabled.Access = null;
            this.m_drivercheckboxCameraEnabled.AutoSize = true;
            this.m_drivercheckboxCameraEnabled.LabelName = null;
            this.m_drivercheckboxCameraEnabled.Location = new System.Drawing.Point(140, 28);
            this.m_drivercheckboxCameraEnabled.Name = "m_drivercheckboxCameraEnabled";
            this.m_drivercheckboxCameraEnabled.SettingName = "windowenabled";
            this.m_drivercheckboxCameraEnabled.Size = new System.Drawing.Size(98, 17);
            this.m_drivercheckboxCameraEnabled.TabIndex = 12;
            this.m_drivercheckboxCameraEnabled.Text = "Camera Enable";
            this.m_drivercheckboxCameraEnabled.UseVisualStyleBackColor = true;
            this.m_drivercheckboxCameraEnabled.ValueForChecked = "true";
            this.m_drivercheckboxCameraEnabled.ValueForIndeterminate = null;
            this.m_drivercheckboxCameraEnabled.ValueForUnchecked = "false";
            this.m_drivercheckboxCameraEnabled.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverdroplistTogglePatch
            // 
            this.m_driverdroplistTogglePatch.Access = null;
            this.m_driverdroplistTogglePatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistTogglePatch.FormattingEnabled = true;
            this.m_driverdroplistTogglePatch.Location = new System.Drawing.Point(267, 18);
            this.m_driverdroplistTogglePatch.Name = "m_driverdroplistTogglePatch";
            this.m_driverdroplistTogglePatch.SettingName = "patchtogglemode";
            this.m_driverdroplistTogglePatch.Size = new System.Drawing.Size(121, 21);
            this.m_driverdroplistTogglePatch.TabIndex = 11;
            this.m_driverdroplistTogglePatch.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_drivercheckboxSidesDifferent
            // 
            this.m_drivercheckboxSidesDifferent.Access = null;
            this.m_drivercheckboxSidesDifferent.LabelName = "sidesdifferent";
            this.m_drivercheckboxSidesDifferent.Location = new System.Drawing.Point(48, 60);
            this.m_drivercheckboxSidesDifferent.Name = "m_drivercheckboxSidesDifferent";
            this.m_drivercheckboxSidesDifferent.SettingName = "sidesdifferent";
            this.m_drivercheckboxSidesDifferent.Size = new System.Drawing.Size(322, 18);
            this.m_drivercheckboxSidesDifferent.TabIndex = 3;
            this.m_drivercheckboxSidesDifferent.Text = "Different settings per side";
            this.m_drivercheckboxSidesDifferent.UseVisualStyleBackColor = true;
            this.m_drivercheckboxSidesDifferent.ValueForChecked = "true";
            this.m_drivercheckboxSidesDifferent.ValueForIndeterminate = null;
            this.m_drivercheckboxSidesDifferent.ValueForUnchecked = "false";
            this.m_drivercheckboxSidesDifferent.CheckedChanged += new System.EventHandler(this.m_drivercheckboxSidesDifferent_CheckedChanged);
            // 
            // m_labelAdvancedFrontSide
            // 
            this.m_labelAdvancedFrontSide.Location = new System.Drawing.Point(308, 31);
            this.m_labelAdvancedFrontSide.Name = "m_labelAdvancedFrontSide";
            this.m_labelAdvancedFrontSide.Size = new System.Drawing.Size(321, 16);
            this.m_labelAdvancedFrontSide.TabIndex = 2;
            this.m_labelAdvancedFrontSide.Text = "Place documents face down";
            this.m_labelAdvancedFrontSide.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_driverdroplistInputDocument
            // 
            this.m_driverdroplistInputDocument.Access = null;
            this.m_driverdroplistInputDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistInputDocument.FormattingEnabled = true;
            this.m_driverdroplistInputDocument.Location = new System.Drawing.Point(48, 30);
            this.m_driverdroplistInputDocument.Name = "m_driverdroplistInputDocument";
            this.m_driverdroplistInputDocument.SettingName = "inputdocument";
            this.m_driverdroplistInputDocument.Size = new System.Drawing.Size(258, 21);
            this.m_driverdroplistInputDocument.TabIndex = 1;
            this.m_driverdroplistInputDocument.SelectedIndexChanged += new System.EventHandler(this.m_driverdroplistInputDocument_SelectedIndexChanged);
            // 
            // m_driverlabelInputDocument
            // 
            this.m_driverlabelInputDocument.Access = null;
            this.m_driverlabelInputDocument.LabelName = "inputdocument";
            this.m_driverlabelInputDocument.Location = new System.Drawing.Point(46, 10);
            this.m_driverlabelInputDocument.Name = "m_driverlabelInputDocument";
            this.m_driverlabelInputDocument.SettingName = null;
            this.m_driverlabelInputDocument.Size = new System.Drawing.Size(322, 16);
            this.m_driverlabelInputDocument.TabIndex = 0;
            this.m_driverlabelInputDocument.Text = "Input document is:";
            this.m_driverlabelInputDocument.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_pictureboxAdvancedInputDocument
            // 
            this.m_pictureboxAdvancedInputDocument.Image = Velneto.LorsaTix.TwainGuiGartedor.Properties.Resources.InputTwoSided;
            this.m_pictureboxAdvancedInputDocument.Location = new System.Drawing.Point(6, 18);
            this.m_pictureboxAdvancedInputDocument.Name = "m_pictureboxAdvancedInputDocument";
            this.m_pictureboxAdvancedInputDocument.Size = new System.Drawing.Size(34, 34);
            this.m_pictureboxAdvancedInputDocument.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pictureboxAdvancedInputDocument.TabIndex = 9;
            this.m_pictureboxAdvancedInputDocument.TabStop = false;
            // 
            // m_drivertabpageAdvancedContent
            // 
            this.m_drivertabpageAdvancedContent.Access = null;
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_labelAutoColorThresholdMax);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_comboboxImageSide);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_drivernumericupdownAutoColorThreshold);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_labelAutoColorThresholdMin);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_drivertrackbarAutoColorThreshold);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_driverlabelSide);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_labelAutoColorAmountMax);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_labelAutoColorAmountMin);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_groupboxAutoColorLearn);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_driverlabelAutoColorThreshold);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_driverlabelAutoColorContent);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_drivernumericupdownAutoColorAmount);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_comboboxAutoColorContent);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_driverlabelAutoColorAmount);
            this.m_drivertabpageAdvancedContent.Controls.Add(this.m_drivertrackbarAutoColorAmount);
            this.m_drivertabpageAdvancedContent.HelpContext = "Content_Settings_tab.htm";
            this.m_drivertabpageAdvancedContent.LabelName = "tab_advancedcontent";
            this.m_drivertabpageAdvancedContent.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageAdvancedContent.Name = "m_drivertabpageAdvancedContent";
            this.m_drivertabpageAdvancedContent.Padding = new System.Windows.Forms.Padding(3);
            this.m_drivertabpageAdvancedContent.SettingName = null;
            this.m_drivertabpageAdvancedContent.Size = new System.Drawing.Size(632, 438);
            this.m_drivertabpageAdvancedContent.TabIndex = 0;
            this.m_drivertabpageAdvancedContent.Text = "Content Settings";
            this.m_drivertabpageAdvancedContent.UseVisualStyleBackColor = true;
            // 
            // m_labelAutoColorThresholdMax
            // 
            this.m_labelAutoColorThresholdMax.Location = new System.Drawing.Point(294, 136);
            this.m_labelAutoColorThresholdMax.Name = "m_labelAutoColorThresholdMax";
            this.m_labelAutoColorThresholdMax.Size = new System.Drawing.Size(32, 16);
            this.m_labelAutoColorThresholdMax.TabIndex = 11;
            this.m_labelAutoColorThresholdMax.Text = "100";
            this.m_labelAutoColorThresholdMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_comboboxImageSide
            // 
            this.m_comboboxImageSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxImageSide.FormattingEnabled = true;
            this.m_comboboxImageSide.Location = new System.Drawing.Point(172, 10);
            this.m_comboboxImageSide.Name = "m_comboboxImageSide";
            this.m_comboboxImageSide.Size = new System.Drawing.Size(204, 21);
            this.m_comboboxImageSide.TabIndex = 1;
            this.m_comboboxImageSide.SelectedIndexChanged += new System.EventHandler(this.m_comboboxImageSide_SelectedIndexChanged);
            // 
            // m_drivernumericupdownAutoColorThreshold
            // 
            this.m_drivernumericupdownAutoColorThreshold.Access = null;
            this.m_drivernumericupdownAutoColorThreshold.CheckBoxDisabled = null;
            this.m_drivernumericupdownAutoColorThreshold.DisplayFactor = 1;
            this.m_drivernumericupdownAutoColorThreshold.Location = new System.Drawing.Point(330, 162);
            this.m_drivernumericupdownAutoColorThreshold.Name = "m_drivernumericupdownAutoColorThreshold";
            this.m_drivernumericupdownAutoColorThreshold.SettingName = "autocolorthreshold";
            this.m_drivernumericupdownAutoColorThreshold.Size = new System.Drawing.Size(46, 20);
            this.m_drivernumericupdownAutoColorThreshold.SkipDisableValue = false;
            this.m_drivernumericupdownAutoColorThreshold.TabIndex = 13;
            this.m_drivernumericupdownAutoColorThreshold.UseDriverIncrement = true;
            this.m_drivernumericupdownAutoColorThreshold.UseGroupAccess = false;
            this.m_drivernumericupdownAutoColorThreshold.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_labelAutoColorThresholdMin
            // 
            this.m_labelAutoColorThresholdMin.Location = new System.Drawing.Point(168, 136);
            this.m_labelAutoColorThresholdMin.Name = "m_labelAutoColorThresholdMin";
            this.m_labelAutoColorThresholdMin.Size = new System.Drawing.Size(32, 16);
            this.m_labelAutoColorThresholdMin.TabIndex = 10;
            this.m_labelAutoColorThresholdMin.Text = "0";
            this.m_labelAutoColorThresholdMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_drivertrackbarAutoColorThreshold
            // 
            this.m_drivertrackbarAutoColorThreshold.Access = null;
            this.m_drivertrackbarAutoColorThreshold.AutoSize = false;
            this.m_drivertrackbarAutoColorThreshold.CheckBoxDisabled = null;
            this.m_drivertrackbarAutoColorThreshold.LargeChange = 1;
            this.m_drivertrackbarAutoColorThreshold.Location = new System.Drawing.Point(172, 156);
            this.m_drivertrackbarAutoColorThreshold.MaxLabel = this.m_labelAutoColorThresholdMax;
            this.m_drivertrackbarAutoColorThreshold.MinLabel = this.m_labelAutoColorThresholdMin;
            this.m_drivertrackbarAutoColorThreshold.Name = "m_drivertrackbarAutoColorThreshold";
            this.m_drivertrackbarAutoColorThreshold.NumericUpDown = this.m_drivernumericupdownAutoColorThreshold;
            this.m_drivertrackbarAutoColorThreshold.SettingName = "autocolorthreshold";
            this.m_drivertrackbarAutoColorThreshold.Size = new System.Drawing.Size(152, 32);
            this.m_drivertrackbarAutoColorThreshold.TabIndex = 12;
            this.m_drivertrackbarAutoColorThreshold.TextBox = null;
            this.m_drivertrackbarAutoColorThreshold.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.m_drivertrackbarAutoColorThreshold.UseGroupAccess = false;
            this.m_drivertrackbarAutoColorThreshold.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverlabelSide
            // 
            this.m_driverlabelSide.Access = null;
            this.m_driverlabelSide.LabelName = "imageside";
            this.m_driverlabelSide.Location = new System.Drawing.Point(8, 13);
            this.m_driverlabelSide.Name = "m_driverlabelSide";
            this.m_driverlabelSide.SettingName = null;
            this.m_driverlabelSide.Size = new System.Drawing.Size(160, 16);
            this.m_driverlabelSide.TabIndex = 0;
            this.m_driverlabelSide.Text = "Side:";
            // 
            // m_labelAutoColorAmountMax
            // 
            this.m_labelAutoColorAmountMax.Location = new System.Drawing.Point(294, 76);
            this.m_labelAutoColorAmountMax.Name = "m_labelAutoColorAmountMax";
            this.m_labelAutoColorAmountMax.Size = new System.Drawing.Size(32, 16);
            this.m_labelAutoColorAmountMax.TabIndex = 6;
            this.m_labelAutoColorAmountMax.Text = "200";
            this.m_labelAutoColorAmountMax.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_labelAutoColorAmountMin
            // 
            this.m_labelAutoColorAmountMin.Location = new System.Drawing.Point(168, 76);
            this.m_labelAutoColorAmountMin.Name = "m_labelAutoColorAmountMin";
            this.m_labelAutoColorAmountMin.Size = new System.Drawing.Size(32, 16);
            this.m_labelAutoColorAmountMin.TabIndex = 5;
            this.m_labelAutoColorAmountMin.Text = "1";
            this.m_labelAutoColorAmountMin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // m_groupboxAutoColorLearn
            // 
            this.m_groupboxAutoColorLearn.Controls.Add(this.m_driverlabelAutoColorLearn);
            this.m_groupboxAutoColorLearn.Controls.Add(this.m_driverbuttonACDLearn);
            this.m_groupboxAutoColorLearn.Location = new System.Drawing.Point(8, 202);
            this.m_groupboxAutoColorLearn.Name = "m_groupboxAutoColorLearn";
            this.m_groupboxAutoColorLearn.Size = new System.Drawing.Size(366, 180);
            this.m_groupboxAutoColorLearn.TabIndex = 14;
            this.m_groupboxAutoColorLearn.TabStop = false;
            // 
            // m_driverlabelAutoColorLearn
            // 
            this.m_driverlabelAutoColorLearn.Access = null;
            this.m_driverlabelAutoColorLearn.LabelName = "autocolorlearn_message";
            this.m_driverlabelAutoColorLearn.Location = new System.Drawing.Point(6, 12);
            this.m_driverlabelAutoColorLearn.Name = "m_driverlabelAutoColorLearn";
            this.m_driverlabelAutoColorLearn.SettingName = null;
            this.m_driverlabelAutoColorLearn.Size = new System.Drawing.Size(354, 134);
            this.m_driverlabelAutoColorLearn.TabIndex = 0;
            // 
            // m_driverbuttonACDLearn
            // 
            this.m_driverbuttonACDLearn.Access = null;
            this.m_driverbuttonACDLearn.LabelName = "autocolorlearn";
            this.m_driverbuttonACDLearn.Location = new System.Drawing.Point(246, 149);
            this.m_driverbuttonACDLearn.Name = "m_driverbuttonACDLearn";
            this.m_driverbuttonACDLearn.SettingName = null;
            this.m_driverbuttonACDLearn.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonACDLearn.TabIndex = 1;
            this.m_driverbuttonACDLearn.Text = "Learn...";
            this.m_driverbuttonACDLearn.ToolTipName = null;
            this.m_driverbuttonACDLearn.UseVisualStyleBackColor = true;
            this.m_driverbuttonACDLearn.Click += new System.EventHandler(this.m_driverbuttonACDLearn_Click);
            // 
            // m_driverlabelAutoColorThreshold
            // 
            this.m_driverlabelAutoColorThreshold.Access = null;
            this.m_driverlabelAutoColorThreshold.LabelName = "autocolorthreshold";
            this.m_driverlabelAutoColorThreshold.Location = new System.Drawing.Point(8, 160);
            this.m_driverlabelAutoColorThreshold.Name = "m_driverlabelAutoColorThreshold";
            this.m_driverlabelAutoColorThreshold.SettingName = "autocolorthreshold";
            this.m_driverlabelAutoColorThreshold.Size = new System.Drawing.Size(160, 16);
            this.m_driverlabelAutoColorThreshold.TabIndex = 9;
            this.m_driverlabelAutoColorThreshold.Text = "Color threshold:";
            // 
            // m_driverlabelAutoColorContent
            // 
            this.m_driverlabelAutoColorContent.Access = null;
            this.m_driverlabelAutoColorContent.LabelName = "autocolorcontent";
            this.m_driverlabelAutoColorContent.Location = new System.Drawing.Point(8, 52);
            this.m_driverlabelAutoColorContent.Name = "m_driverlabelAutoColorContent";
            this.m_driverlabelAutoColorContent.SettingName = "autocolorcontent";
            this.m_driverlabelAutoColorContent.Size = new System.Drawing.Size(160, 16);
            this.m_driverlabelAutoColorContent.TabIndex = 2;
            this.m_driverlabelAutoColorContent.Text = "Sensitivity:";
            // 
            // m_drivernumericupdownAutoColorAmount
            // 
            this.m_drivernumericupdownAutoColorAmount.Access = null;
            this.m_drivernumericupdownAutoColorAmount.CheckBoxDisabled = null;
            this.m_drivernumericupdownAutoColorAmount.DisplayFactor = 1;
            this.m_drivernumericupdownAutoColorAmount.Location = new System.Drawing.Point(330, 100);
            this.m_drivernumericupdownAutoColorAmount.Name = "m_drivernumericupdownAutoColorAmount";
            this.m_drivernumericupdownAutoColorAmount.SettingName = "autocoloramount";
            this.m_drivernumericupdownAutoColorAmount.Size = new System.Drawing.Size(46, 20);
            this.m_drivernumericupdownAutoColorAmount.SkipDisableValue = false;
            this.m_drivernumericupdownAutoColorAmount.TabIndex = 8;
            this.m_drivernumericupdownAutoColorAmount.UseDriverIncrement = true;
            this.m_drivernumericupdownAutoColorAmount.UseGroupAccess = false;
            this.m_drivernumericupdownAutoColorAmount.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_comboboxAutoColorContent
            // 
            this.m_comboboxAutoColorContent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboboxAutoColorContent.FormattingEnabled = true;
            this.m_comboboxAutoColorContent.Location = new System.Drawing.Point(172, 50);
            this.m_comboboxAutoColorContent.Name = "m_comboboxAutoColorContent";
            this.m_comboboxAutoColorContent.Size = new System.Drawing.Size(204, 21);
            this.m_comboboxAutoColorContent.TabIndex = 3;
            this.m_comboboxAutoColorContent.SelectedIndexChanged += new System.EventHandler(this.m_comboboxAutoColorContent_SelectedIndexChanged);
            // 
            // m_driverlabelAutoColorAmount
            // 
            this.m_driverlabelAutoColorAmount.Access = null;
            this.m_driverlabelAutoColorAmount.LabelName = "autocoloramount";
            this.m_driverlabelAutoColorAmount.Location = new System.Drawing.Point(8, 100);
            this.m_driverlabelAutoColorAmount.Name = "m_driverlabelAutoColorAmount";
            this.m_driverlabelAutoColorAmount.SettingName = "autocoloramount";
            this.m_driverlabelAutoColorAmount.Size = new System.Drawing.Size(160, 16);
            this.m_driverlabelAutoColorAmount.TabIndex = 4;
            this.m_driverlabelAutoColorAmount.Text = "Color amount:";
            // 
            // m_drivertrackbarAutoColorAmount
            // 
            this.m_drivertrackbarAutoColorAmount.Access = null;
            this.m_drivertrackbarAutoColorAmount.AutoSize = false;
            this.m_drivertrackbarAutoColorAmount.CheckBoxDisabled = null;
            this.m_drivertrackbarAutoColorAmount.LargeChange = 1;
            this.m_drivertrackbarAutoColorAmount.Location = new System.Drawing.Point(172, 96);
            this.m_drivertrackbarAutoColorAmount.MaxLabel = this.m_labelAutoColorAmountMax;
            this.m_drivertrackbarAutoColorAmount.MinLabel = this.m_labelAutoColorAmountMin;
            this.m_drivertrackbarAutoColorAmount.Name = "m_drivertrackbarAutoColorAmount";
            this.m_drivertrackbarAutoColorAmount.NumericUpDown = this.m_drivernumericupdownAutoColorAmount;
            this.m_drivertrackbarAutoColorAmount.SettingName = "autocoloramount";
            this.m_drivertrackbarAutoColorAmount.Size = new System.Drawing.Size(152, 32);
            this.m_drivertrackbarAutoColorAmount.TabIndex = 7;
            this.m_drivertrackbarAutoColorAmount.TextBox = null;
            this.m_drivertrackbarAutoColorAmount.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.m_drivertrackbarAutoColorAmount.UseGroupAccess = false;
            this.m_drivertrackbarAutoColorAmount.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_panelDiagnostics
            // 
            this.m_panelDiagnostics.Controls.Add(this.m_driverdroplistFirmware);
            this.m_panelDiagnostics.Controls.Add(this.m_driverlabelFirmware);
            this.m_panelDiagnostics.Controls.Add(this.m_tabcontrolDiagnostics);
            this.m_panelDiagnostics.Location = new System.Drawing.Point(8, 0);
            this.m_panelDiagnostics.Name = "m_panelDiagnostics";
            this.m_panelDiagnostics.Size = new System.Drawing.Size(640, 496);
            this.m_panelDiagnostics.TabIndex = 4;
            // 
            // m_driverdroplistFirmware
            // 
            this.m_driverdroplistFirmware.Access = null;
            this.m_driverdroplistFirmware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_driverdroplistFirmware.FormattingEnabled = true;
            this.m_driverdroplistFirmware.Location = new System.Drawing.Point(92, 5);
            this.m_driverdroplistFirmware.Name = "m_driverdroplistFirmware";
            this.m_driverdroplistFirmware.SettingName = "firmware";
            this.m_driverdroplistFirmware.Size = new System.Drawing.Size(226, 21);
            this.m_driverdroplistFirmware.TabIndex = 1;
            this.m_driverdroplistFirmware.SettingChanged += new Velneto.LorsaTix.UI.DriverForms.SettingChangedEventHandler(this.MainForm_SettingChanged);
            // 
            // m_driverlabelFirmware
            // 
            this.m_driverlabelFirmware.Access = null;
            this.m_driverlabelFirmware.LabelName = "firmware";
            this.m_driverlabelFirmware.Location = new System.Drawing.Point(0, 8);
            this.m_driverlabelFirmware.Name = "m_driverlabelFirmware";
            this.m_driverlabelFirmware.SettingName = "firmware";
            this.m_driverlabelFirmware.Size = new System.Drawing.Size(90, 16);
            this.m_driverlabelFirmware.TabIndex = 0;
            this.m_driverlabelFirmware.Text = "Device:";
            // 
            // m_tabcontrolDiagnostics
            // 
            this.m_tabcontrolDiagnostics.Controls.Add(this.m_drivertabpageDiagnosticsGeneral);
            this.m_tabcontrolDiagnostics.Controls.Add(this.m_drivertabpageDiagnosticsComponent);
            this.m_tabcontrolDiagnostics.Controls.Add(this.m_drivertabpageDiagnosticsDebug);
            this.m_tabcontrolDiagnostics.Controls.Add(this.m_drivertabpageDiagnosticsLog);
            this.m_tabcontrolDiagnostics.Controls.Add(this.m_drivertabpageDiagnosticsEol);
            this.m_tabcontrolDiagnostics.Location = new System.Drawing.Point(0, 32);
            this.m_tabcontrolDiagnostics.Name = "m_tabcontrolDiagnostics";
            this.m_tabcontrolDiagnostics.SelectedIndex = 0;
            this.m_tabcontrolDiagnostics.Size = new System.Drawing.Size(640, 464);
            this.m_tabcontrolDiagnostics.TabIndex = 2;
            this.m_tabcontrolDiagnostics.SelectedIndexChanged += new System.EventHandler(this.m_tabcontrolDiagnostics_SelectedIndexChanged);
            // 
            // m_drivertabpageDiagnosticsGeneral
            // 
            this.m_drivertabpageDiagnosticsGeneral.Access = null;
            this.m_drivertabpageDiagnosticsGeneral.Controls.Add(this.m_driverbuttonFWDownload);
            this.m_drivertabpageDiagnosticsGeneral.Controls.Add(this.m_drivergroupboxConfigure);
            this.m_drivertabpageDiagnosticsGeneral.Controls.Add(this.m_drivergroupboxMeter);
            this.m_drivertabpageDiagnosticsGeneral.Controls.Add(this.m_drivergroupboxScannerTime);
            this.m_drivertabpageDiagnosticsGeneral.Controls.Add(this.m_drivergroupboxTest);
            this.m_drivertabpageDiagnosticsGeneral.Controls.Add(this.m_driverbuttonCalibrate);
            this.m_drivertabpageDiagnosticsGeneral.Controls.Add(this.m_driverbuttonShipScanner);
            this.m_drivertabpageDiagnosticsGeneral.Controls.Add(this.m_driverbuttonClearFlash);
            this.m_drivertabpageDiagnosticsGeneral.HelpContext = "Diagnostics_General.htm";
            this.m_drivertabpageDiagnosticsGeneral.LabelName = "tab_diagnosticsgeneral";
            this.m_drivertabpageDiagnosticsGeneral.Location = new System.Drawing.Point(4, 22);
            this.m_drivertabpageDiagnosticsGeneral.Name = "m_drivertabpageDiagnosticsGeneral";
            this.m_drivertabpageDiagnosticsGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.m_drivertabpageDiagnosticsGeneral.SettingName = null;
            this.m_drivertabpageDiagnosticsGeneral.Size = new System.Drawing.Size(632, 438);
            this.m_drivertabpageDiagnosticsGeneral.TabIndex = 0;
            this.m_drivertabpageDiagnosticsGeneral.Text = "General";
            this.m_drivertabpageDiagnosticsGeneral.UseVisualStyleBackColor = true;
            // 
            // m_driverbuttonFWDownload
            // 
            this.m_driverbuttonFWDownload.Access = null;
            this.m_driverbuttonFWDownload.LabelName = "firmwaredownload";
            this.m_driverbuttonFWDownload.Location = new System.Drawing.Point(8, 310);
            this.m_driverbuttonFWDownload.Name = "m_driverbuttonFWDownload";
            this.m_driverbuttonFWDownload.SettingName = null;
            this.m_driverbuttonFWDownload.Size = new System.Drawing.Size(146, 24);
            this.m_driverbuttonFWDownload.TabIndex = 7;
            this.m_driverbuttonFWDownload.Text = "Download Firmware...";
            this.m_driverbuttonFWDownload.ToolTipName = null;
            this.m_driverbuttonFWDownload.UseVisualStyleBackColor = true;
            this.m_driverbuttonFWDownload.Click += new System.EventHandler(this.m_driverbuttonFWDownload_Click);
            // 
            // m_drivergroupboxConfigure
            // 
            this.m_drivergroupboxConfigure.Access = null;
            this.m_drivergroupboxConfigure.Controls.Add(this.m_driverlabelSerialNumber);
        }
    }
}
