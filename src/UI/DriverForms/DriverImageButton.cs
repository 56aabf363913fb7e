/*
 * Adds driver-mapping properties to the image button. The setting name and tool tip name are
 * stored exactly as assigned, while assigning the access string also sets the button's Enabled and
 * Visible state through DriverControlManager.
 */
using System.ComponentModel;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A driver Button that is really an ImageButton
    /// </summary>
    public class DriverImageButton : ImageButton, IDriverControl, IDriverControlToolTip
    {
        /// <summary>
        /// Null until assigned; the setter stores any value, null included, without checks.
        /// </summary>
        private string m_strSettingName = null;

        /// <summary>
        /// Implements IDriverControl::SettingName
        /// </summary>
        [CategoryAttribute("Driver")]
        [DescriptionAttribute("The control's access will be mapped to this setting in the driver")]
        public string SettingName
        {
            get
            {
                return m_strSettingName;
            }
            set
            {
                m_strSettingName = value;
            }
        }

        private string m_strAccess = null;

        /// <summary>
        /// Implements IDriverControl::Access
        /// </summary>
        [CategoryAttribute("Driver")]
        [DescriptionAttribute("This is the access the driver reported for the setting this control is mapped to.")]
        [BrowsableAttribute(false)]
        public string Access
        {
            get
            {
                return m_strAccess;
            }
            set
            {
                // Only a changed string re-evaluates Enabled and Visible, so assigning the same
                // access again keeps any Enabled or Visible value set elsewhere in the meantime.
                if (m_strAccess != value)
                {
                    m_strAccess = value;
                    // A change to Enabled runs ImageButton.OnEnabledChanged, which switches to
                    // ImageDisabled when the button becomes disabled.
                    Enabled = DriverControlManager.GetEnabled(m_strAccess);
                    Visible = DriverControlManager.GetVisible(m_strAccess);
                }
            }
        }

        private string m_strToolTipName = null;

        [CategoryAttribute("Driver")]
        [DescriptionAttribute("The control will get this tool tip from the driver")]
        public string ToolTipName
        {
            get
            {
                return m_strToolTipName;
            }
            set
            {
                m_strToolTipName = value;
            }
        }
    }
}
