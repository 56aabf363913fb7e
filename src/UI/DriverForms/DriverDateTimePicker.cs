using System;
using System.Globalization;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A DateTimePicker mapped to a date-time driver setting.
    /// </summary>
    public class DriverDateTimePicker : DateTimePicker, IDriverControl
    {
        /// <summary>
        /// The forms of a driver date-time: the UI itself writes "yyyy/MM/dd HH:mm:ss:fff" and
        /// "yyyy/MM/dd HH:mm:ss.fff"; the forms without milliseconds or time are also taken.
        /// </summary>
        private static readonly string[] DRIVER_DATETIME_FORMATS = new string[]
        {
            "yyyy/MM/dd HH:mm:ss:fff",
            "yyyy/MM/dd HH:mm:ss.fff",
            "yyyy/MM/dd HH:mm:ss",
            "yyyy/MM/dd"
        };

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
        /// Parses a driver date-time (local time, one of DRIVER_DATETIME_FORMATS).
        /// </summary>
        /// <param name="a_strDriverDateTime">the driver's value</param>
        /// <returns>the date and time</returns>
        /// <exception cref="FormatException">the value is in none of the forms</exception>
        public static DateTime DateTimeFromDriverDateTime(string a_strDriverDateTime)
        {
            return DateTime.ParseExact(a_strDriverDateTime.Trim(), DRIVER_DATETIME_FORMATS, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        /// <summary>
        /// Shows a value from the driver. An empty value (no date set) leaves the picker as it is.
        /// </summary>
        /// <param name="a_valueitem">the value the driver reported</param>
        public void SetValue(ValueItem a_valueitem)
        {
            if (String.IsNullOrEmpty(a_valueitem.Value))
                return;
            Value = DateTimeFromDriverDateTime(a_valueitem.Value);
        }

        #endregion
    }
}
