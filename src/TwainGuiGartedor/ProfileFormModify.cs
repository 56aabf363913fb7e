/*
 * Shows a fixed-size modal prompt with Yes, No and Cancel buttons, a warning icon, caller-supplied
 * message text and an optional "do not ask again" check box. The caller sets Message and
 * ShowCheckBox, shows the form, then reads the button's DialogResult and NotAskAgain. The title
 * comes from the label system: the constructor registers its ID and ReportLabels copies the
 * matching text into the caption. At load time the default button is switched from Yes to Cancel.
 */
using System;
using System.Windows.Forms;
using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
   // This class represents a form that popups a message dialog box asking the
   // user if they would like to modify the default settings of a profile.
   // It contains Yes, No and Cancel buttons.
   public class ProfileFormModify : DriverFormBase
   {
      #region Constructor

      /// <summary>
      /// The designer layout must be built before the icon and check box are touched below.
      /// </summary>
      public ProfileFormModify()
      {
         InitializeComponent();

         m_pictureboxIcon.Image = TwainGuiGartedor.Properties.Resources.StatusWarning;

         // This ID must match the one ReportLabels looks for, or the title stays at the designer's
         // "Modify".
         RegisteredLabels.Add("profilesmodify_title");



         m_drivercheckboxNotAskAgain.Checked = false;

      }

      #endregion Constructor

      #region Event Handling

      // Brings focus to the check box control when the form is loaded.
      protected override void OnShown(EventArgs a_eventargs)
      {
         base.OnShown(a_eventargs);
         // OnLoad runs first and selects Cancel; focus then moves here to the check box. Enter
         // still presses Cancel because it is the AcceptButton.
         m_drivercheckboxNotAskAgain.Focus();
      }

      // Whenever the form is called, the cancel button is preselected.
      protected override void OnLoad(EventArgs a_eventargs)
      {
         base.OnLoad(a_eventargs);

         // Replaces the designer's Yes as the Enter-key button, so pressing Enter without choosing
         // answers Cancel.
         AcceptButton = m_driverbuttonCancel;
         m_driverbuttonCancel.Select();
      }

      // Reports the values of labelsfrom the opened xml files,
      // used to dynamically set up the form.
      protected override void ReportLabels(OS.XmlTaskInterface.ReportLabelsArgs a_reportlabelsargs)
      {
         base.ReportLabels(a_reportlabelsargs);

         foreach (OS.XmlTaskInterface.LabelItem labelitem in a_reportlabelsargs.LabelItems)
         {
            // Only the first item with this ID is used; the loop stops there.
            if (labelitem.ID == "profilesmodify_title")
            {
               Text = labelitem.Text;
               break;
            }
         }
      }

      #endregion Event Handling

      #region Properties

      /// <summary>
      /// Write-only; the label has UseMnemonic off, so '&amp;' in the message shows literally.
      /// </summary>
      public string Message
      {
         set { m_labelMessage.Text = value; }
      }

      /// <summary>
      /// Hiding the box lifts all three buttons from y 136 to 124 and shrinks the outer height from
      /// 198 to 186. Showing restores both, so either value can be set any number of times.
      /// </summary>
      public bool ShowCheckBox
      {
         set
         {
            m_drivercheckboxNotAskAgain.Visible = value;

            if (!value)
            {
               m_driverbuttonYes.Location = new System.Drawing.Point(m_driverbuttonYes.Location.X, 124);
               m_driverbuttonNo.Location = new System.Drawing.Point(m_driverbuttonNo.Location.X, 124);
               m_driverbuttonCancel.Location = new System.Drawing.Point(m_driverbuttonCancel.Location.X, 124);

               Size = new System.Drawing.Size(Size.Width, 186);
            }
            else
            {
               m_driverbuttonYes.Location = new System.Drawing.Point(m_driverbuttonYes.Location.X, 136);
               m_driverbuttonNo.Location = new System.Drawing.Point(m_driverbuttonNo.Location.X, 136);
               m_driverbuttonCancel.Location = new System.Drawing.Point(m_driverbuttonCancel.Location.X, 136);

               Size = new System.Drawing.Size(Size.Width, 198);
            }
         }
      }

      /// <summary>
      /// Starts unchecked from the constructor and is read after the dialog closes.
      /// </summary>
      public bool NotAskAgain
      {
         get { return m_drivercheckboxNotAskAgain.Checked; }
         set { m_drivercheckboxNotAskAgain.Checked = value; }
      }
      #endregion Properties

      #region Disposing

      // Called when form is disposed.  Clean up all the controls.
      protected override void Dispose(bool disposing)
      {
         // Only the designer container is released here; the controls themselves go with the base
         // disposal.
         if (disposing && (components != null))
         {
            components.Dispose();
            components = null;
         }

         base.Dispose(disposing);
      }

      #endregion Disposing

      #region Windows Form Designer Generated Code

      // This method handles the initialization of all window controls.  It is filled in by
      // Visual Studio and handled by the Visual Studio designer and compiler.  
      private void InitializeComponent()
      {
         this.m_driverbuttonCancel = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
         this.m_driverbuttonYes = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
         this.m_driverbuttonNo = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
         this.m_pictureboxIcon = new System.Windows.Forms.PictureBox();
         this.m_labelMessage = new System.Windows.Forms.Label();
         this.m_drivercheckboxNotAskAgain = new Velneto.LorsaTix.UI.DriverForms.DriverCheckBox();
         ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxIcon)).BeginInit();
         this.SuspendLayout();
         // 
         // m_driverbuttonCancel
         // 
         this.m_driverbuttonCancel.Access = null;
         this.m_driverbuttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.m_driverbuttonCancel.LabelName = "button_cancel";
         this.m_driverbuttonCancel.Location = new System.Drawing.Point(316, 136);
         this.m_driverbuttonCancel.Name = "m_driverbuttonCancel";
         this.m_driverbuttonCancel.SettingName = null;
         this.m_driverbuttonCancel.Size = new System.Drawing.Size(80, 23);
         this.m_driverbuttonCancel.TabIndex = 7;
         this.m_driverbuttonCancel.Text = "Cancel";
         this.m_driverbuttonCancel.ToolTipName = null;
         // 
         // m_driverbuttonYes
         // 
         this.m_driverbuttonYes.Access = null;
         this.m_driverbuttonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
         this.m_driverbuttonYes.LabelName = "button_yes";
         this.m_driverbuttonYes.Location = new System.Drawing.Point(142, 136);
         this.m_driverbuttonYes.Name = "m_driverbuttonYes";
         this.m_driverbuttonYes.SettingName = null;
         this.m_driverbuttonYes.Size = new System.Drawing.Size(80, 23);
         this.m_driverbuttonYes.TabIndex = 6;
         this.m_driverbuttonYes.Text = "Yes";
         this.m_driverbuttonYes.ToolTipName = null;
         // 
         // m_driverbuttonNo
         // 
         this.m_driverbuttonNo.Access = null;
         this.m_driverbuttonNo.DialogResult = System.Windows.Forms.DialogResult.No;
         this.m_driverbuttonNo.LabelName = "button_no";
         this.m_driverbuttonNo.Location = new System.Drawing.Point(230, 136);
         this.m_driverbuttonNo.Name = "m_driverbuttonNo";
         this.m_driverbuttonNo.SettingName = null;
         this.m_driverbuttonNo.Size = new System.Drawing.Size(80, 23);
         this.m_driverbuttonNo.TabIndex = 8;
         this.m_driverbuttonNo.Text = "No";
         this.m_driverbuttonNo.ToolTipName = null;
         // 
         // m_pictureboxIcon
         // 
         this.m_pictureboxIcon.Location = new System.Drawing.Point(6, 10);
         this.m_pictureboxIcon.Name = "m_pictureboxIcon";
         this.m_pictureboxIcon.Size = new System.Drawing.Size(32, 32);
         this.m_pictureboxIcon.TabIndex = 42;
         this.m_pictureboxIcon.TabStop = false;
         // 
         // m_labelMessage
         // 
         this.m_labelMessage.Location = new System.Drawing.Point(44, 8);
         this.m_labelMessage.Name = "m_labelMessage";
         this.m_labelMessage.Size = new System.Drawing.Size(350, 96);
         this.m_labelMessage.TabIndex = 41;
         this.m_labelMessage.Text = "Message";
         this.m_labelMessage.UseMnemonic = false;
         // 
         // m_drivercheckboxNotAskAgain
         // 
         this.m_drivercheckboxNotAskAgain.Access = null;
         this.m_drivercheckboxNotAskAgain.LabelName = "profilesmodify_notaskagain";
         this.m_drivercheckboxNotAskAgain.Location = new System.Drawing.Point(44, 106);
         this.m_drivercheckboxNotAskAgain.Name = "m_drivercheckboxNotAskAgain";
         this.m_drivercheckboxNotAskAgain.SettingName = null;
         this.m_drivercheckboxNotAskAgain.Size = new System.Drawing.Size(350, 18);
         this.m_drivercheckboxNotAskAgain.TabIndex = 43;
         this.m_drivercheckboxNotAskAgain.Text = "Do not ask again for this shortcut";
         this.m_drivercheckboxNotAskAgain.UseVisualStyleBackColor = true;
         this.m_drivercheckboxNotAskAgain.ValueForChecked = null;
         this.m_drivercheckboxNotAskAgain.ValueForIndeterminate = null;
         this.m_drivercheckboxNotAskAgain.ValueForUnchecked = null;
         // 
         // ProfileFormModify
         // 
         this.AcceptButton = this.m_driverbuttonYes;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.CancelButton = this.m_driverbuttonCancel;
         this.ClientSize = new System.Drawing.Size(402, 166);
         this.Controls.Add(this.m_drivercheckboxNotAskAgain);
         this.Controls.Add(this.m_pictureboxIcon);
         this.Controls.Add(this.m_labelMessage);
         this.Controls.Add(this.m_driverbuttonNo);
         this.Controls.Add(this.m_driverbuttonCancel);
         this.Controls.Add(this.m_driverbuttonYes);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ProfileFormModify";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Text = "Modify";
         ((System.ComponentModel.ISupportInitialize)(this.m_pictureboxIcon)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion Windows Form Designer Generated Code

      #region Member Variables

      // Required designer variable.
      private System.ComponentModel.IContainer components;
      private DriverButton m_driverbuttonCancel;
      private DriverButton m_driverbuttonYes;
      private DriverButton m_driverbuttonNo;
      private System.Windows.Forms.PictureBox m_pictureboxIcon;
      private System.Windows.Forms.Label m_labelMessage;
      private DriverCheckBox m_drivercheckboxNotAskAgain;

      #endregion
   }
}
