namespace Velneto.LorsaTix.UI.DriverForms
{
    partial class MessageBoxForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureboxIcon = new System.Windows.Forms.PictureBox();
            this.tablelayoutpanelBase = new System.Windows.Forms.TableLayoutPanel();
            this.labelText = new System.Windows.Forms.Label();
            this.tablelayoutpanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.driverbutton1 = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.driverbutton2 = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.driverbutton3 = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxIcon)).BeginInit();
            this.tablelayoutpanelBase.SuspendLayout();
            this.tablelayoutpanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureboxIcon
            // 
            this.pictureboxIcon.Location = new System.Drawing.Point(12, 10);
            this.pictureboxIcon.Margin = new System.Windows.Forms.Padding(12, 10, 0, 8);
            this.pictureboxIcon.Name = "pictureboxIcon";
            this.pictureboxIcon.Size = new System.Drawing.Size(2, 2);
            this.pictureboxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureboxIcon.TabIndex = 0;
            this.pictureboxIcon.TabStop = false;
            // 
            // tablelayoutpanelBase
            // 
            this.tablelayoutpanelBase.AutoSize = true;
            this.tablelayoutpanelBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablelayoutpanelBase.ColumnCount = 2;
            this.tablelayoutpanelBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablelayoutpanelBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablelayoutpanelBase.Controls.Add(this.pictureboxIcon, 0, 0);
            this.tablelayoutpanelBase.Controls.Add(this.labelText, 1, 0);
            this.tablelayoutpanelBase.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tablelayoutpanelBase.Location = new System.Drawing.Point(0, 0);
            this.tablelayoutpanelBase.Margin = new System.Windows.Forms.Padding(0);
            this.tablelayoutpanelBase.Name = "tablelayoutpanelBase";
            this.tablelayoutpanelBase.RowCount = 1;
            this.tablelayoutpanelBase.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablelayoutpanelBase.Size = new System.Drawing.Size(36, 31);
            this.tablelayoutpanelBase.TabIndex = 1;
            // 
            // labelText
            // 
            this.labelText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(28, 10);
            this.labelText.Margin = new System.Windows.Forms.Padding(14, 10, 8, 8);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(0, 13);
            this.labelText.TabIndex = 1;
            this.labelText.UseMnemonic = false;
            // 
            // tablelayoutpanelButtons
            // 
            this.tablelayoutpanelButtons.AutoSize = true;
            this.tablelayoutpanelButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablelayoutpanelButtons.ColumnCount = 3;
            this.tablelayoutpanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablelayoutpanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablelayoutpanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablelayoutpanelButtons.Controls.Add(this.driverbutton1, 0, 0);
            this.tablelayoutpanelButtons.Controls.Add(this.driverbutton2, 1, 0);
            this.tablelayoutpanelButtons.Controls.Add(this.driverbutton3, 2, 0);
            this.tablelayoutpanelButtons.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tablelayoutpanelButtons.Location = new System.Drawing.Point(0, 102);
            this.tablelayoutpanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tablelayoutpanelButtons.Name = "tablelayoutpanelButtons";
            this.tablelayoutpanelButtons.RowCount = 1;
            this.tablelayoutpanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablelayoutpanelButtons.Size = new System.Drawing.Size(268, 39);
            this.tablelayoutpanelButtons.TabIndex = 2;
            // 
            // driverbutton1
            // 
            this.driverbutton1.Access = null;
            this.driverbutton1.AutoSize = true;
            this.driverbutton1.LabelName = null;
            this.driverbutton1.Location = new System.Drawing.Point(8, 8);
            this.driverbutton1.Margin = new System.Windows.Forms.Padding(8, 8, 3, 8);
            this.driverbutton1.MaximumSize = new System.Drawing.Size(110, 23);
            this.driverbutton1.Name = "driverbutton1";
            this.driverbutton1.SettingName = null;
            this.driverbutton1.Size = new System.Drawing.Size(80, 23);
            this.driverbutton1.TabIndex = 3;
            this.driverbutton1.Text = "driverbutton1";
            this.driverbutton1.ToolTipName = null;
            this.driverbutton1.UseVisualStyleBackColor = true;
            // 
            // driverbutton2
            // 
            this.driverbutton2.Access = null;
            this.driverbutton2.AutoSize = true;
            this.driverbutton2.LabelName = null;
            this.driverbutton2.Location = new System.Drawing.Point(94, 8);
            this.driverbutton2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.driverbutton2.MaximumSize = new System.Drawing.Size(110, 23);
            this.driverbutton2.Name = "driverbutton2";
            this.driverbutton2.SettingName = null;
            this.driverbutton2.Size = new System.Drawing.Size(80, 23);
            this.driverbutton2.TabIndex = 3;
            this.driverbutton2.Text = "driverbutton2";
            this.driverbutton2.ToolTipName = null;
            this.driverbutton2.UseVisualStyleBackColor = true;
            // 
            // driverbutton3
            // 
            this.driverbutton3.Access = null;
            this.driverbutton3.AutoSize = true;
            this.driverbutton3.LabelName = null;
            this.driverbutton3.Location = new System.Drawing.Point(180, 8);
            this.driverbutton3.Margin = new System.Windows.Forms.Padding(3, 8, 8, 8);
            this.driverbutton3.MaximumSize = new System.Drawing.Size(110, 23);
            this.driverbutton3.Name = "driverbutton3";
            this.driverbutton3.SettingName = null;
            this.driverbutton3.Size = new System.Drawing.Size(80, 23);
            this.driverbutton3.TabIndex = 5;
            this.driverbutton3.Text = "driverbutton3";
            this.driverbutton3.ToolTipName = null;
            this.driverbutton3.UseVisualStyleBackColor = true;
            // 
            // MessageBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(273, 160);
            this.Controls.Add(this.tablelayoutpanelButtons);
            this.Controls.Add(this.tablelayoutpanelBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBox";
            this.Load += new System.EventHandler(this.MessageBoxForm_Load);
            this.Shown += new System.EventHandler(this.MessageBoxForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MessageBoxForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxIcon)).EndInit();
            this.tablelayoutpanelBase.ResumeLayout(false);
            this.tablelayoutpanelBase.PerformLayout();
            this.tablelayoutpanelButtons.ResumeLayout(false);
            this.tablelayoutpanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureboxIcon;
        private System.Windows.Forms.TableLayoutPanel tablelayoutpanelBase;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TableLayoutPanel tablelayoutpanelButtons;
        private DriverButton driverbutton1;
        private DriverButton driverbutton2;
        private DriverButton driverbutton3;
    }
}
