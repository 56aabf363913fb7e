/*
 * Collects a name for a new custom ECDO item and closes with OK only if that name is not already
 * used. The caller hands in the three existing item lists through the array properties before
 * showing the dialog. OnShown clears the text box and disables Preview. The two key handlers hold
 * the text under 1024 UTF-8 bytes and enable Preview only while it is non-empty. When Preview is
 * clicked, its handler looks for a duplicate name. If it finds one, it sets m_blCancelClose, which
 * OnClosing reads once to keep the dialog open.
 */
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
    /// Dialog that adds an Ecdo item to the list of custom ECDO items.
    /// </summary>
    public class EcdoFormSingleAdd : DriverFormBase
    {
        /// <summary>
        /// Designer Container
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Enhanced color drop out Custom groupbox
        /// </summary>
        private DriverGroupBox m_drivergroupboxEcdoCustomSingleAdd;
        /// <summary>
        /// Enhanced color drop out Custom label for Add message
        /// </summary>
        private DriverLabel m_driverlabelEcdoCustomSingleAddMessage;
        /// <summary>
        /// Enhanced color drop out cancel button
        /// </summary>
        private DriverButton m_driverbuttonEcdoCustomSingleAddCancel;
        /// <summary>
        /// Enhanced color drop out preview button
        /// </summary>
        private DriverButton m_driverbuttonEcdoCustomSingleAddPreview;
        /// <summary>
        /// Enhanced color drop out Custom label for add color
        /// </summary>
        private DriverLabel m_driverlabelEcdoCustomSingleAddColor;
        /// <summary>
        /// Enhanced color drop out Custom TextBox for add color
        /// </summary>
        private DriverTextBox m_drivertextboxEcdoCustomSingleAddColor;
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
        /// Clean up resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not when reached
            // from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required initialization for Windows Form Designer
        /// </summary>
        void InitializeComponent()
        {
            this.m_drivergroupboxEcdoCustomSingleAdd = new Velneto.LorsaTix.UI.DriverForms.DriverGroupBox();
            this.m_driverlabelEcdoCustomSingleAddMessage = new Velneto.LorsaTix.UI.DriverForms.DriverLabel();
            this.m_driverbuttonEcdoCustomSingleAddCancel = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_driverbuttonEcdoCustomSingleAddPreview = new Velneto.LorsaTix.UI.DriverForms.DriverButton();
            this.m_driverlabelEcdoCustomSingleAddColor = new Velneto.LorsaTix.UI.DriverForms.DriverLabel();
            this.m_drivertextboxEcdoCustomSingleAddColor = new Velneto.LorsaTix.UI.DriverForms.DriverTextBox();
            this.m_drivergroupboxEcdoCustomSingleAdd.SuspendLayout();
            this.SuspendLayout();
            // m_drivergroupboxEcdoCustomSingleAdd
            // 
            this.m_drivergroupboxEcdoCustomSingleAdd.Access = null;
            this.m_drivergroupboxEcdoCustomSingleAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_drivergroupboxEcdoCustomSingleAdd.Controls.Add(this.m_driverlabelEcdoCustomSingleAddMessage);
            this.m_drivergroupboxEcdoCustomSingleAdd.LabelName = null;
            this.m_drivergroupboxEcdoCustomSingleAdd.Location = new System.Drawing.Point(8, 50);
            this.m_drivergroupboxEcdoCustomSingleAdd.Name = "m_drivergroupboxEcdoCustomSingleAdd";
            this.m_drivergroupboxEcdoCustomSingleAdd.SettingName = null;
            this.m_drivergroupboxEcdoCustomSingleAdd.Size = new System.Drawing.Size(346, 112);
            this.m_drivergroupboxEcdoCustomSingleAdd.TabIndex = 2;
            this.m_drivergroupboxEcdoCustomSingleAdd.TabStop = false;
            // 
            // m_driverlabelEcdoCustomSingleAddMessage
            // 
            this.m_driverlabelEcdoCustomSingleAddMessage.Access = null;
            this.m_driverlabelEcdoCustomSingleAddMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_driverlabelEcdoCustomSingleAddMessage.LabelName = "ecdocustomsingleaddcolormessage";
            this.m_driverlabelEcdoCustomSingleAddMessage.Location = new System.Drawing.Point(6, 14);
            this.m_driverlabelEcdoCustomSingleAddMessage.Name = "m_driverlabelEcdoCustomSingleAddMessage";
            this.m_driverlabelEcdoCustomSingleAddMessage.SettingName = null;
            this.m_driverlabelEcdoCustomSingleAddMessage.Size = new System.Drawing.Size(336, 96);
            this.m_driverlabelEcdoCustomSingleAddMessage.TabIndex = 3;
            this.m_driverlabelEcdoCustomSingleAddMessage.Text = "To assist with the placement of the Outlines, a preview scan of a representative" +
                " document is required.\r\n\r\n\r\nPlace a representative document in the input tray, " +
                "then click Preview.";
            // 
            // m_driverbuttonEcdoCustomSingleAddCancel
            // 
            this.m_driverbuttonEcdoCustomSingleAddCancel.Access = null;
            this.m_driverbuttonEcdoCustomSingleAddCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_driverbuttonEcdoCustomSingleAddCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_driverbuttonEcdoCustomSingleAddCancel.LabelName = "button_cancel";
            this.m_driverbuttonEcdoCustomSingleAddCancel.Location = new System.Drawing.Point(242, 170);
            this.m_driverbuttonEcdoCustomSingleAddCancel.Name = "m_driverbuttonEcdoCustomSingleAddCancel";
            this.m_driverbuttonEcdoCustomSingleAddCancel.SettingName = null;
            this.m_driverbuttonEcdoCustomSingleAddCancel.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonEcdoCustomSingleAddCancel.TabIndex = 5;
            this.m_driverbuttonEcdoCustomSingleAddCancel.Text = "Cancel";
            this.m_driverbuttonEcdoCustomSingleAddCancel.ToolTipName = null;
            this.m_driverbuttonEcdoCustomSingleAddCancel.UseVisualStyleBackColor = true;
            // 
            // m_driverbuttonEcdoCustomSingleAddPreview
            // 
            this.m_driverbuttonEcdoCustomSingleAddPreview.Access = null;
            this.m_driverbuttonEcdoCustomSingleAddPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_driverbuttonEcdoCustomSingleAddPreview.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_driverbuttonEcdoCustomSingleAddPreview.LabelName = "button_preview";
            this.m_driverbuttonEcdoCustomSingleAddPreview.Location = new System.Drawing.Point(122, 170);
            this.m_driverbuttonEcdoCustomSingleAddPreview.Name = "m_driverbuttonEcdoCustomSingleAddPreview";
            this.m_driverbuttonEcdoCustomSingleAddPreview.SettingName = null;
            this.m_driverbuttonEcdoCustomSingleAddPreview.Size = new System.Drawing.Size(112, 23);
            this.m_driverbuttonEcdoCustomSingleAddPreview.TabIndex = 4;
            this.m_driverbuttonEcdoCustomSingleAddPreview.Text = "Preview";
            this.m_driverbuttonEcdoCustomSingleAddPreview.ToolTipName = null;
            this.m_driverbuttonEcdoCustomSingleAddPreview.UseVisualStyleBackColor = true;
            this.m_driverbuttonEcdoCustomSingleAddPreview.Click += new System.EventHandler(m_driverbuttonEcdoCustomSingleAddPreview_Click);
            // 
            // m_driverlabelEcdoCustomSingleAddColor
            // 
            this.m_driverlabelEcdoCustomSingleAddColor.Access = null;
            this.m_driverlabelEcdoCustomSingleAddColor.LabelName = "ecdocolor";
            this.m_driverlabelEcdoCustomSingleAddColor.Location = new System.Drawing.Point(6, 8);
            this.m_driverlabelEcdoCustomSingleAddColor.Name = "m_driverlabelEcdoCustomSingleAddColor";
            this.m_driverlabelEcdoCustomSingleAddColor.SettingName = null;
            this.m_driverlabelEcdoCustomSingleAddColor.Size = new System.Drawing.Size(234, 16);
            this.m_driverlabelEcdoCustomSingleAddColor.TabIndex = 0;
            this.m_driverlabelEcdoCustomSingleAddColor.Text = "Color:";
            // 
            // m_drivertextboxEcdoCustomSingleAddColor
            // 
            this.m_drivertextboxEcdoCustomSingleAddColor.Access = null;
            this.m_drivertextboxEcdoCustomSingleAddColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_drivertextboxEcdoCustomSingleAddColor.Location = new System.Drawing.Point(8, 26);
            this.m_drivertextboxEcdoCustomSingleAddColor.Name = "m_drivertextboxEcdoCustomSingleAddColor";
            this.m_drivertextboxEcdoCustomSingleAddColor.SettingName = null;
            this.m_drivertextboxEcdoCustomSingleAddColor.Size = new System.Drawing.Size(346, 20);
            this.m_drivertextboxEcdoCustomSingleAddColor.TabIndex = 1;
            this.m_drivertextboxEcdoCustomSingleAddColor.TextChanged += new System.EventHandler(m_drivertextboxEcdoCustomSingleAddColor_TextChanged);
            this.m_drivertextboxEcdoCustomSingleAddColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(m_drivertextboxEcdoCustomSingleAddColor_KeyPress);
            // 
            // EcdoFormSingleAdd
            // 
            this.AcceptButton = this.m_driverbuttonEcdoCustomSingleAddPreview;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.m_driverbuttonEcdoCustomSingleAddCancel;
            this.ClientSize = new System.Drawing.Size(362, 200);
            this.Controls.Add(this.m_drivergroupboxEcdoCustomSingleAdd);
            this.Controls.Add(this.m_driverbuttonEcdoCustomSingleAddCancel);
            this.Controls.Add(this.m_driverbuttonEcdoCustomSingleAddPreview);
            this.Controls.Add(this.m_driverlabelEcdoCustomSingleAddColor);
            this.Controls.Add(this.m_drivertextboxEcdoCustomSingleAddColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EcdoFormSingleAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Add";
            this.m_drivergroupboxEcdoCustomSingleAdd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the dialog class.
        /// </summary>
        public EcdoFormSingleAdd()
        {
            // Builds the controls and wires the TextChanged, KeyPress and Preview Click handlers
            // before the labels are registered.
            InitializeComponent();

            // These IDs match the cases in ReportLabels, which fills the caption and the two
            // duplicate-name message formats from the reported text.
            RegisteredLabels.Add("tooltip_ecdocustomadd");
            RegisteredLabels.Add("ecdo_alreadyexistssingle");
            RegisteredLabels.Add("ecdo_alreadyexistsmultiple");
        }

        /// <summary>
        /// Shown event for the dialog form.
        /// </summary>
        /// <param name="a_eventargs">Event arguments.</param>
        protected override void OnShown(EventArgs a_eventargs)
        {
            // The focus and reset run on every showing, so a value set through EcdoText before the
            // dialog is shown is replaced by an empty box.
            base.OnShown(a_eventargs);

            // Ecdo Text Box
            m_drivertextboxEcdoCustomSingleAddColor.Focus();
            // Clearing raises TextChanged, which would already disable Preview, but only if the
            // text actually changed.
            m_drivertextboxEcdoCustomSingleAddColor.Text = "";

	        // preview button disabled initially
	        m_driverbuttonEcdoCustomSingleAddPreview.Enabled = false;
        }

        /// <summary>
        /// Closing event for the dialog form.
        /// </summary>
        /// <param name="a_canceleventargs">Event arguments.</param>
        protected override void OnClosing(CancelEventArgs a_canceleventarg)
        {
            //Check m_blCancelClose to prevent dialog from closing.
            a_canceleventarg.Cancel = m_blCancelClose;
            // Resetting the flag means only one close attempt is blocked, so a later Cancel or a
            // corrected Preview can close the dialog.
            m_blCancelClose = false;

            base.OnClosing(a_canceleventarg);
        }

        /// <summary>
        /// Sets the reported labels on the dialog box
        /// </summary>
        /// <param name="a_reportlabelsargs">Report labels arguments.</param>
        protected override void ReportLabels(ReportLabelsArgs a_reportlabelsargs)
        {
            // Unknown IDs fall to the default case, so labels registered by the base class pass
            // through untouched.
            base.ReportLabels(a_reportlabelsargs);

            foreach (LabelItem label in a_reportlabelsargs.LabelItems)
            {
                switch (label.ID)
                {
                    case "tooltip_ecdocustomadd":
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
        /// Textbox TextChanged event to disable Preview button if the text is empty.
        /// </summary>
        /// <param name="a_objectsender">Sender object - This parameter is not used.</param>
        /// <param name="a_eventargs">Event arguments.</param>
        private void m_drivertextboxEcdoCustomSingleAddColor_TextChanged(object a_objectSender, EventArgs a_eventargs)
        {
            // Enforce the maximum data size - character count is smaller than the byte count
            if (System.Text.Encoding.UTF8.GetByteCount(m_drivertextboxEcdoCustomSingleAddColor.Text) > 1024)
            {
                // TextChanged fires after the edit, so the text saved by KeyPress before the
                // keystroke is restored. For example, at 1023 bytes, typing a two-byte UTF-8
                // character gives 1025 bytes and is rolled back. Setting Text here raises
                // TextChanged again, this time with the restored text.
                m_drivertextboxEcdoCustomSingleAddColor.Text = m_strEcdoTextSave;       //  reset the Edco text to the last save
                m_drivertextboxEcdoCustomSingleAddColor.SelectionStart = m_iSelectionStart;
            }

            // An empty name cannot be submitted because Preview, also the AcceptButton, stays
            // disabled until at least one character is present.
            m_driverbuttonEcdoCustomSingleAddPreview.Enabled = (m_drivertextboxEcdoCustomSingleAddColor.Text.Length > 0);
        }

        /// <summary>
        /// Textbox KeyPress event - Save 
        /// </summary>
        /// <param name="a_objectsender">Sender object - This parameter is not used.</param>
        /// <param name="a_eventargs">Event arguments.</param>
        private void m_drivertextboxEcdoCustomSingleAddColor_KeyPress(object a_objectSender, KeyPressEventArgs a_keypresseventargs)
        {
            // Captures the text and caret before the keystroke is applied; TextChanged uses them
            // to roll back an edit that passes the limit.
            m_strEcdoTextSave = m_drivertextboxEcdoCustomSingleAddColor.Text;
            m_iSelectionStart = m_drivertextboxEcdoCustomSingleAddColor.SelectionStart;
            // Blocks the keystroke outright when the text before it already exceeds 1024 bytes.
            if (System.Text.Encoding.UTF8.GetByteCount(m_drivertextboxEcdoCustomSingleAddColor.Text) > 1024)
            {
                a_keypresseventargs.Handled = true;
            }
        }

        /// <summary>
        /// Button Preview clicked event
        /// </summary>
        /// <param name="a_objectsender">Sender object - This parameter is not used.</param>
        /// <param name="a_eventargs">Event arguments.</param>
        private void m_driverbuttonEcdoCustomSingleAddPreview_Click(object a_objectSender, EventArgs a_eventargs)
        {
            // Preview's designer DialogResult of OK already asks the dialog to close when it is
            // clicked. This handler only decides, through m_blCancelClose, whether OnClosing lets
            // that close go through.
            string strMsgBox;
            // Each list must be set through its property before the click, because enumerating a
            // null ArrayList throws. Each element must cast to the loop's type, or the cast
            // throws.
            foreach (EcdoCustomSingle item in m_arraylistEcdoCustomSingle)
            {
                // The last argument makes the comparison ignore case, so "Red" typed against an
                // existing "red" counts as a duplicate.
                if (String.Compare(item.Text, m_drivertextboxEcdoCustomSingleAddColor.Text, true) == 0)
                {
                    // Item already exists, cancel add and notify
                    strMsgBox = String.Format(m_strAlreadyExistsSingle, m_drivertextboxEcdoCustomSingleAddColor.Text);
                    // The typed name is the first format argument of the reported message, and the
                    // dialog caption is used as the box title.
                    UI.DriverForms.MessageBox.Show(strMsgBox, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    // Keeps the dialog open so the user can edit the name; the return skips the
                    // remaining lists.
                    m_blCancelClose = true;
                    return;
                }
            }

            // Only reached when no single item matched, so at most one message box appears per
            // click.
            foreach (EcdoCustomMultiple item in m_arraylistEcdoCustomMultiple)
            {
                if (String.Compare(item.Text, m_drivertextboxEcdoCustomSingleAddColor.Text, true) == 0)
                {
                    // Item already exists, cancel add and notify
                    strMsgBox = String.Format(m_strAlreadyExistsMultiple, m_drivertextboxEcdoCustomSingleAddColor.Text);
                    UI.DriverForms.MessageBox.Show(strMsgBox, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    m_blCancelClose = true;
                    return;
                }
            }

            // Matches against the default list report with the single-list message, since no
            // separate label exists for defaults.
            foreach (EcdoItem item in m_arraylistEcdoDefault)
            {
                if (String.Compare(item.Text, m_drivertextboxEcdoCustomSingleAddColor.Text, true) == 0)
                {
                    // Item already exists, cancel add and notify
                    strMsgBox = String.Format(m_strAlreadyExistsSingle, m_drivertextboxEcdoCustomSingleAddColor.Text);
                    UI.DriverForms.MessageBox.Show(strMsgBox, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                    m_blCancelClose = true;
                    return;
                }
            }
            // Reached only when none of the three lists holds the name.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The getter reads the live text box, so after an OK close it returns the accepted name.
        /// </summary>
        public string EcdoText
        {
            get
            {
                return m_drivertextboxEcdoCustomSingleAddColor.Text;
            }
            set
            {
                // Raises TextChanged, so the limit check and the Preview enabled state follow the
                // new value.
                m_drivertextboxEcdoCustomSingleAddColor.Text = value;       // Set Text
            }
        }


        /// <summary>
        /// Gets and sets the ECDO Single array. 
        /// </summary>
        public ArrayList EcdoCustomSingleArray
        {
            // Returns the caller's list itself, not a copy; the dialog only reads it during the
            // Preview check.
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
            // Holds the multiple-item list searched second in the Preview check; a match there
            // uses the multiple-list message.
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
            // Holds the default items searched last; each element must cast to EcdoItem when
            // enumerated.
            get
            {
                return m_arraylistEcdoDefault;
            }
            set
            {
                m_arraylistEcdoDefault = value;
            }
        }
    }
}
