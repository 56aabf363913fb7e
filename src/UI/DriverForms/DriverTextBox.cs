using System;
using System.Windows.Forms;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A TextBox mapped to a text driver setting.
    /// </summary>
    public class DriverTextBox : TextBox, IDriverControl
    {
        /// <summary>
        /// True once the user has typed since the text was last sent or set.
        /// </summary>
        private bool m_blUserEdited = false;

        #region Events

        /// <summary>
        /// Raised with the text when the user has edited it and leaves the box or presses Enter.
        /// Setting Text in code does not raise it.
        /// </summary>
        public event SettingChangedEventHandler SettingChanged;

        #endregion

        #region Driver mapping

        private string m_strSettingName = null;

        /// <summary>
        /// Implements IDriverControl::SettingName: the driver setting this control is mapped to
        /// </summary>
        public string SettingName
        {
            get { return m_strSettingName; }
            set { m_strSettingName = value; }
        }

        private string m_strAccess = null;

        /// <summary>
        /// Implements IDriverControl::Access. A new access string is mapped to Enabled and
        /// Visible through DriverControlManager.
        /// </summary>
        public string Access
        {
            get { return m_strAccess; }
            set
            {
                if (m_strAccess != value)
                {
                    m_strAccess = value;
                    Enabled = DriverControlManager.GetEnabled(m_strAccess);
                    Visible = DriverControlManager.GetVisible(m_strAccess);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Puts a value into a text box, with the caret after its end so the end of a long value
        /// (a path, say) is the part in view. Text that is already there is left alone.
        /// </summary>
        /// <param name="a_textbox">the text box</param>
        /// <param name="a_strText">the text</param>
        public static void SetText(TextBox a_textbox, string a_strText)
        {
            if (a_textbox.Text == a_strText)
                return;
            a_textbox.Text = a_strText;
            a_textbox.SelectionStart = a_textbox.TextLength;
            DriverTextBox drivertextbox = a_textbox as DriverTextBox;
            if (drivertextbox != null)
                drivertextbox.m_blUserEdited = false;
        }

        /// <summary>
        /// A change while the box has the focus is the user typing.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnTextChanged(EventArgs a_eventargs)
        {
            if (Focused)
                m_blUserEdited = true;
            base.OnTextChanged(a_eventargs);
        }

        /// <summary>
        /// Leaving the box ends the user's edit.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnLeave(EventArgs a_eventargs)
        {
            base.OnLeave(a_eventargs);
            CommitUserEdit();
        }

        /// <summary>
        /// Enter ends the user's edit of a single-line box.
        /// </summary>
        /// <param name="a_keyeventargs">the key arguments</param>
        protected override void OnKeyDown(KeyEventArgs a_keyeventargs)
        {
            base.OnKeyDown(a_keyeventargs);
            if (!Multiline && (a_keyeventargs.KeyCode == Keys.Enter))
                CommitUserEdit();
        }

        private void CommitUserEdit()
        {
            if (!m_blUserEdited)
                return;
            m_blUserEdited = false;
            if ((m_strSettingName != null) && (SettingChanged != null))
                SettingChanged(this, new SettingChangedEventArgs(m_strSettingName, Text));
        }

        #endregion
    }
}
