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

        /// <summary>
        /// Runs the Click handlers before the button's DialogResult reaches its form, and sets it
        /// there only if they left the form's result unset. Mono closes a modal form as soon as
        /// its DialogResult is set, which is before the handlers would run, and keeps the result
        /// of a close that was cancelled; a handler that keeps a dialog open (a name that exists)
        /// must come first, as it does in .NET.
        /// </summary>
        protected override void OnClick(System.EventArgs a_eventargs)
        {
            DialogResult dialogresult = DialogResult;
            Form form = FindForm();
            if (form != null)
            {
                form.DialogResult = DialogResult.None;
            }
            DialogResult = DialogResult.None;
            base.OnClick(a_eventargs);
            DialogResult = dialogresult;
            if ((form != null) && (dialogresult != DialogResult.None) && (form.DialogResult == DialogResult.None))
            {
                form.DialogResult = dialogresult;
            }
        }
    }
}
