using System.Windows.Forms;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A TabPage mapped to a driver setting's access, with its title from a driver label and a help topic
    /// </summary>
    public class DriverTabPage : TabPage, IDriverControl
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

        private string m_strHelpContext = null;

        /// <summary>
        /// The help file page (.htm) the form opens for this tab
        /// </summary>
        public string HelpContext
        {
            get { return m_strHelpContext; }
            set { m_strHelpContext = value; }
        }

        #endregion
    }
}
