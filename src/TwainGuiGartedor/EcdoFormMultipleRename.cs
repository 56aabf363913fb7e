using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;
using Velneto.LorsaTix.UI.DriverForms;

namespace Velneto.LorsaTix.TwainGuiGartedor
{
    /// <summary>
    /// EcdoFormMultipleRename winform object.
    /// </summary>
    public class EcdoFormMultipleRename : DriverFormBase
    {
        /// <summary>
        /// ECDO Single array
        /// </summary>
        private ArrayList m_arraylistEcdoCustomSingle;
        /// <summary>
        /// ECDO Multiple array
        /// </summary>
        private ArrayList m_arraylistEcdoCustomMultiple;
        /// <summary>
        /// ECDO Default array
        /// </summary>
        private ArrayList m_arraylistEcdoDefault;
        /// <summary>
        /// ECDO original item text
        /// </summary>
        string m_strEcdoText;
        /// <summary>
        /// Cancel closing the dialog if flagged
        /// </summary>
        bool m_blCancelClose;
        /// <summary>
        /// Duplicate item found in Single list
        /// </summary>
        string m_strAlreadyExistsSingle;
        /// <summary>
        /// Duplicate item found in multiple list
        /// </summary>
        string m_strAlreadyExistsMultiple;
        /// <summary>
        /// Save Ecdo text in case of going over the 1024 byte limit
        /// </summary>
        string m_strEcdoTextSave;
        /// <summary>
        /// Save selection start in case of going over the 1024 byte limit
        /// </summary>
        int m_iSelectionStart;

        /// <summary>
        /// Initializes a new instance of the dialog class.
        /// </summary>
        public EcdoFormMultipleRename()
        {
            InitializeComponent();

            RegisteredLabels.Add("tooltip_ecdocustomrename");
            RegisteredLabels.Add("ecdo_alreadyexistssingle");
            RegisteredLabels.Add("ecdo_alreadyexistsmultiple");
        }

        /// <summary>
        /// Shown event for the dialog form.
        /// </summary>
        /// <param name="a_eventargs">Event arguments.</param>
        protected override void OnShown(EventArgs a_eventargs)
        {
            base.OnShown(a_eventargs);

            // Ecdo Text Box
            m_drivertextboxEcdoCustomMultipleRenameColor.Focus();
            // Selecting all the text lets the user type over the current name at once.
            m_drivertextboxEcdoCustomMultipleRenameColor.SelectAll();
        }

        /// <summary>
        /// Closing event for the dialog form.
        /// </summary>
        /// <param name="a_canceleventargs">Event arguments.</param>
        protected override void OnClosing(CancelEventArgs a_canceleventarg)
        {
            //Check m_blCancelClose to prevent dialog from closing.
            a_canceleventarg.Cancel = m_blCancelClose;
            // The flag is cleared on every close attempt so that one rejected rename does not stop
            // a later Cancel from closing the dialog.
            m_blCancelClose = false;

            base.OnClosing(a_canceleventarg);
        }

        /// <summary>
        /// Sets the reported labels on the dialog box
        /// </summary>
        /// <param name="a_reportlabelsargs">Report labels arguments.</param>
        protected override void ReportLabels(ReportLabelsArgs a_reportlabelsargs)
        {
            base.ReportLabels(a_reportlabelsargs);

            foreach (LabelItem label in a_reportlabelsargs.LabelItems)
            {
                switch (label.ID)
                {
                    case "tooltip_ecdocustomrename":
                        Text = label.Text;       // Text is caption for dialog
                        break;
                    case "ecdo_alreadyexistssingle":
                        m_strAlreadyExistsSingle = label.Text;
                        break;
                    case "ecdo_alreadyexistsmultiple":
                        m_strAlreadyExistsMultiple = label.Text;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Textbox TextChanged event to disable OK button if the text is empty.
        /// </summary>
        /// <param name="a_objectsender">Sender object - This parameter is not used.</param>
        /// <param name="a_eventargs">Event arguments.</param>
        private void m_drivertextboxEcdoCustomMultipleRenameColor_TextChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // Enforce the maximum data size - character count is smaller than the byte count
            if (System.Text.Encoding.UTF8.GetByteCount(m_drivertextboxEcdoCustomMultipleRenameColor.Text) > 1024)
            {
                // The limit is 1024 UTF-8 bytes: 300 characters of three bytes each make 900 bytes
                // and are allowed, while 350 make 1050 and are rolled back to the text saved on
                // the last key press.
                m_drivertextboxEcdoCustomMultipleRenameColor.Text = m_strEcdoTextSave;       //  reset the Edco text to the last save
                m_drivertextboxEcdoCustomMultipleRenameColor.SelectionStart = m_iSelectionStart;
            }

            // An emptied name disables OK, so a blank rename cannot be confirmed.
            m_driverbuttonEcdoCustomMultipleRenameOk.Enabled = (m_drivertextboxEcdoCustomMultipleRenameColor.Text.Length > 0);
        }

        /// <summary>
        /// Textbox KeyPress event - Save 
        /// </summary>
        /// <param name="a_objectsender">Sender object - This parameter is not used.</param>
        /// <param name="a_eventargs">Event arguments.</param>
        private void m_drivertextboxEcdoCustomMultipleRenameColor_KeyPress(object a_objectSender, KeyPressEventArgs a_keypresseventargs)
        {
            // The text and caret are saved before the key is applied; TextChanged restores this
            // pair if the result goes past the byte limit.
            m_strEcdoTextSave = m_drivertextboxEcdoCustomMultipleRenameColor.Text;
            m_iSelectionStart =m_drivertextboxEcdoCustomMultipleRenameColor.SelectionStart;
            if (System.Text.Encoding.UTF8.GetByteCount(m_drivertextboxEcdoCustomMultipleRenameColor.Text) > 1024)
            {
                // Marking the key handled blocks further typed characters while the text is
                // already over the limit.
                a_keypresseventargs.Handled = true;
            }
        }

        /// <summary>
        /// Button Rename clicked event
        /// </summary>
        /// <param name="a_objectsender">Sender object - This parameter is not used.</param>
        /// <param name="a_eventargs">Event arguments.</param>
        private void m_driverbuttonEcdoCustomMultipleRenameOk_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // do not rename
            if (m_strEcdoText == m_drivertextboxEcdoCustomMultipleRenameColor.Text)
            {
                // Leaving the name unchanged returns Cancel, so the caller performs no rename.
                DialogResult = DialogResult.Cancel;
                return;
            }
            string strMsgBox;
            // Because the original name is still in one of the lists, a rename that changes only
            // the case matches that entry and is reported as a duplicate.
            foreach (EcdoCustomSingle item in m_arraylistEcdoCustomSingle)
            {
                if (String.Compare(item.Text, m_drivertextboxEcdoCustomMultipleRenameColor.Text, true) == 0)
                {
                    // Item already exists, cancel rename and notify
                    strMsgBox = String.Format(m_strAlreadyExistsSingle, m_drivertextboxEcdoCustomMultipleRenameColor.Text);
                    UI.DriverForms.MessageBox.Show(strMsgBox, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    // OK closes the dialog on its own, so this flag makes OnClosing cancel the
                    // close and lets the user edit the name again.
                    m_blCancelClose = true;
                    return;
                }
            }

            foreach (EcdoCustomMultiple item in m_arraylistEcdoCustomMultiple)
            {
                if (String.Compare(item.Text, m_drivertextboxEcdoCustomMultipleRenameColor.Text, true) == 0)
                {
                    // Item already exists, cancel rename and notify
                    strMsgBox = String.Format(m_strAlreadyExistsMultiple, m_drivertextboxEcdoCustomMultipleRenameColor.Text);
                    UI.DriverForms.MessageBox.Show(strMsgBox, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    m_blCancelClose = true;
                    return;
                }
            }

            // A match in the default list shows the single-entry message text.
            foreach (EcdoItem item in m_arraylistEcdoDefault)
            {
                if (String.Compare(item.Text, m_drivertextboxEcdoCustomMultipleRenameColor.Text, true) == 0)
                {
                    // Item already exists, cancel rename and notify
                    strMsgBox = String.Format(m_strAlreadyExistsSingle, m_drivertextboxEcdoCustomMultipleRenameColor.Text);
                    UI.DriverForms.MessageBox.Show(strMsgBox, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    m_blCancelClose = true;
                    return;
                }
            }
        }

        public string EcdoText
        {
            get
            {
                return m_drivertextboxEcdoCustomMultipleRenameColor.Text;
            }
            set
            {
                // The original name is kept so the OK handler can tell whether the user actually
                // changed it.
                m_strEcdoText = value;
                m_drivertextboxEcdoCustomMultipleRenameColor.Text = value;
                m_drivertextboxEcdoCustomMultipleRenameColor.SelectAll(); 
            }
        }

        /// <summary>
        /// Gets and sets the ECDO Single array. 
        /// </summary>
        public ArrayList EcdoCustomSingleArray
        {
            get
            {
                return m_arraylistEcdoCustomSingle;
            }
            set
            {
                m_arraylistEcdoCustomSingle = value;
            }
        }

        /// <summary>
        /// Gets and sets the ECDO Multiple array. 
        /// </summary>
        public ArrayList EcdoCustomMultipleArray
        {
            get
            {
                return m_arraylistEcdoCustomMultiple;
            }
            set
            {
                m_arraylistEcdoCustomMultiple = value;
            }
        }

        /// <summary>
        /// Gets and sets the ECDO Default array. 
        /// </summary>
        public ArrayList EcdoDefaultArray
        {
            get
            {
                return m_arraylistEcdoDefault;
            }
            set
            {
                m_arraylistEcdoDefault = value;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer container.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// OK button
        /// </summary>
        private DriverButton m_driverbuttonEcdoCustomMultipleRenameOk;
        /// <summary>
        /// Cancel button
        /// </summary>
        private DriverButton m_driverbuttonEcdoCustomMultipleRenameCancel;
        /// <summary>
        /// TextBox for the color name
        /// </summary>
        private DriverTextBox m_drivertextboxEcdoCustomMultipleRenameColor;
        /// <summary>
        /// Label for the color name
        /// </summary>
        private DriverLabel m_driverlabelEcdoCustomMultipleRenameColor;

        /// <summary>
        /// Clean up resources.
        /// </summary>
        /// <param name="disposing">Object disposal indication.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.m_driverbuttonEcdoCustomMultipleRenameOk = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_driverbuttonEcdoCustomMultipleRenameCancel = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_drivertextboxEcdoCustomMultipleRenameColor = new Velneto.LorsaTix.UI.DriverForms.DriverTextBox();
            this.m_driverlabelEcdoCustomMultipleRenameColor = new Velneto.LorsaTix.UI.DriverForms.DriverLabel();
            this.SuspendLayout();
            // 
            // m_driverbuttonEcdoCustomMultipleRenameOk
            // 
            this.m_driverbuttonEcdoCustomMultipleRenameOk.Access = null;
            this.m_driverbuttonEcdoCustomMultipleRenameOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_driverbuttonEcdoCustomMultipleRenameOk.LabelName = "button_ok";
            this.m_driverbuttonEcdoCustomMultipleRenameOk.Location = new System.Drawing.Point(60, 52);
            this.m_driverbuttonEcdoCustomMultipleRenameOk.Name = "m_driverbuttonEcdoCustomMultipleRenameOk";
            this.m_driverbuttonEcdoCustomMultipleRenameOk.SettingName = null;
            this.m_driverbuttonEcdoCustomMultipleRenameOk.Size = new System.Drawing.Size(86, 23);
            this.m_driverbuttonEcdoCustomMultipleRenameOk.TabIndex = 2;
            this.m_driverbuttonEcdoCustomMultipleRenameOk.Text = "OK";
            this.m_driverbuttonEcdoCustomMultipleRenameOk.ToolTipName = null;
            this.m_driverbuttonEcdoCustomMultipleRenameOk.UseVisualStyleBackColor = true;
            this.m_driverbuttonEcdoCustomMultipleRenameOk.Click += new System.EventHandler(this.m_driverbuttonEcdoCustomMultipleRenameOk_Click);
            // 
            // m_driverbuttonEcdoCustomMultipleRenameCancel
            // 
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.Access = null;
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.LabelName = "button_cancel";
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.Location = new System.Drawing.Point(152, 52);
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.Name = "m_driverbuttonEcdoCustomMultipleRenameCancel";
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.SettingName = null;
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.Size = new System.Drawing.Size(88, 23);
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.TabIndex = 3;
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.Text = "Cancel";
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.ToolTipName = null;
            this.m_driverbuttonEcdoCustomMultipleRenameCancel.UseVisualStyleBackColor = true;
            // 
            // m_drivertextboxEcdoCustomMultipleRenameColor
            // 
            this.m_drivertextboxEcdoCustomMultipleRenameColor.Access = null;
            this.m_drivertextboxEcdoCustomMultipleRenameColor.Location = new System.Drawing.Point(8, 26);
            this.m_drivertextboxEcdoCustomMultipleRenameColor.Name = "m_drivertextboxEcdoCustomMultipleRenameColor";
            this.m_drivertextboxEcdoCustomMultipleRenameColor.SettingName = null;
            this.m_drivertextboxEcdoCustomMultipleRenameColor.Size = new System.Drawing.Size(232, 20);
            this.m_drivertextboxEcdoCustomMultipleRenameColor.TabIndex = 1;
            this.m_drivertextboxEcdoCustomMultipleRenameColor.TextChanged += new System.EventHandler(m_drivertextboxEcdoCustomMultipleRenameColor_TextChanged);
            this.m_drivertextboxEcdoCustomMultipleRenameColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_drivertextboxEcdoCustomMultipleRenameColor_KeyPress);
            // 
            // m_driverlabelEcdoCustomMultipleRenameColor
            // 
            this.m_driverlabelEcdoCustomMultipleRenameColor.Access = null;
            this.m_driverlabelEcdoCustomMultipleRenameColor.LabelName = "ecdocolor";
            this.m_driverlabelEcdoCustomMultipleRenameColor.Location = new System.Drawing.Point(6, 8);
            this.m_driverlabelEcdoCustomMultipleRenameColor.Name = "m_driverlabelEcdoCustomMultipleRenameColor";
            this.m_driverlabelEcdoCustomMultipleRenameColor.SettingName = null;
            this.m_driverlabelEcdoCustomMultipleRenameColor.Size = new System.Drawing.Size(234, 16);
            this.m_driverlabelEcdoCustomMultipleRenameColor.TabIndex = 0;
            this.m_driverlabelEcdoCustomMultipleRenameColor.Text = "Color:";
            // 
            // EcdoFormMultipleRename
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(250, 84);
            this.Controls.Add(this.m_driverbuttonEcdoCustomMultipleRenameOk);
            this.Controls.Add(this.m_driverbuttonEcdoCustomMultipleRenameCancel);
            this.Controls.Add(this.m_driverlabelEcdoCustomMultipleRenameColor);
            this.Controls.Add(this.m_drivertextboxEcdoCustomMultipleRenameColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EcdoFormMultipleRename";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Rename";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
