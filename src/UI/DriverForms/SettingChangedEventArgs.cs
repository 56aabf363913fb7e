using System;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// Says which driver setting the user changed and its new value, in the driver's terms.
    /// </summary>
    public class SettingChangedEventArgs : EventArgs
    {
        private string m_strSettingName;
        private string m_strNewValue;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_strSettingName">the setting id</param>
        /// <param name="a_strNewValue">the value to send to the driver</param>
        public SettingChangedEventArgs(string a_strSettingName, string a_strNewValue)
        {
            m_strSettingName = a_strSettingName;
            m_strNewValue = a_strNewValue;
        }

        /// <summary>
        /// The setting id
        /// </summary>
        public string SettingName
        {
            get { return m_strSettingName; }
        }

        /// <summary>
        /// The new value, as the driver takes it
        /// </summary>
        public string NewValue
        {
            get { return m_strNewValue; }
        }
    }
}
