using System.Windows.Forms;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A Label mapped to a driver setting's access, with its text from a driver label
    /// </summary>
    public class DriverLabel : Label, IDriverControl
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

        #endregion
    }
}
