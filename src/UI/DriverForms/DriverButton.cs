using System.Windows.Forms;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A Button mapped to a driver setting's access, with its text and tool tip from driver labels
    /// </summary>
    public class DriverButton : Button, IDriverControl, IDriverControlToolTip
    {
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

        private string m_strLabelName = null;

        /// <summary>
        /// The driver label whose text this control shows
        /// </summary>
        public string LabelName
        {
            get { return m_strLabelName; }
            set { m_strLabelName = value; }
        }

        private string m_strToolTipName = null;

        /// <summary>
        /// Implements IDriverControlToolTip::ToolTipName: the driver label shown as tool tip
        /// </summary>
        public string ToolTipName
        {
            get { return m_strToolTipName; }
            set { m_strToolTipName = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Raises Click before the button's DialogResult goes to its form. Mono closes a modal form
        /// as soon as its DialogResult is set, so a Click handler that keeps the form open (by
        /// cancelling its closing) runs first here, as on .NET, where the form closes after it.
        /// A handler that sets the form's DialogResult itself keeps that result. The form's result
        /// is cleared first, because Mono keeps a form's last result into its next ShowDialog.
        /// </summary>
        protected override void OnClick(System.EventArgs a_eventargs)
        {
            DialogResult dialogresult = DialogResult;
            Form form = FindForm();
            if ((dialogresult == DialogResult.None) || (form == null))
            {
                base.OnClick(a_eventargs);
                return;
            }
            DialogResult = DialogResult.None;
            form.DialogResult = DialogResult.None;
            base.OnClick(a_eventargs);
            DialogResult = dialogresult;
            if (form.DialogResult == DialogResult.None)
            {
                form.DialogResult = dialogresult;
            }
        }

        #endregion
    }
}
