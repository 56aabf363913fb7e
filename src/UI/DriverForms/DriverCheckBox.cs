using System;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A CheckBox mapped to a driver setting. Each check state stands for one driver value
    /// (ValueForChecked, ValueForUnchecked, ValueForIndeterminate).
    /// </summary>
    public class DriverCheckBox : CheckBox, IDriverControl
    {
        #region Events

        /// <summary>
        /// Raised when the user clicks the box of a mapped setting, with the value for the new
        /// state. Setting Checked or CheckState in code does not raise it.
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

        private string m_strLabelName = null;

        /// <summary>
        /// The driver label whose text this control shows
        /// </summary>
        public string LabelName
        {
            get { return m_strLabelName; }
            set { m_strLabelName = value; }
        }

        private string m_strValueForChecked = null;

        /// <summary>
        /// The driver value that means Checked
        /// </summary>
        public string ValueForChecked
        {
            get { return m_strValueForChecked; }
            set { m_strValueForChecked = value; }
        }

        private string m_strValueForUnchecked = null;

        /// <summary>
        /// The driver value that means Unchecked
        /// </summary>
        public string ValueForUnchecked
        {
            get { return m_strValueForUnchecked; }
            set { m_strValueForUnchecked = value; }
        }

        private string m_strValueForIndeterminate = null;

        /// <summary>
        /// The driver value that means Indeterminate
        /// </summary>
        public string ValueForIndeterminate
        {
            get { return m_strValueForIndeterminate; }
            set { m_strValueForIndeterminate = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows a value from the driver: the state whose ValueFor* string equals it. A value
        /// matching none of them leaves the state as it is. Does not raise SettingChanged.
        /// </summary>
        /// <param name="a_valueitem">the value the driver reported</param>
        public void SetValue(ValueItem a_valueitem)
        {
            if (a_valueitem.Value == null)
                return;
            if (a_valueitem.Value == m_strValueForChecked)
                CheckState = CheckState.Checked;
            else if (a_valueitem.Value == m_strValueForUnchecked)
                CheckState = CheckState.Unchecked;
            else if (a_valueitem.Value == m_strValueForIndeterminate)
                CheckState = CheckState.Indeterminate;
        }

        /// <summary>
        /// A click (mouse or space bar) is the user's change: the base toggles the state, then
        /// the driver value for the new state is raised.
        /// </summary>
        /// <param name="a_eventargs">the click arguments</param>
        protected override void OnClick(EventArgs a_eventargs)
        {
            base.OnClick(a_eventargs);
            if ((m_strSettingName == null) || (SettingChanged == null))
                return;

            string strValue;
            switch (CheckState)
            {
                case CheckState.Checked:
                    strValue = m_strValueForChecked;
                    break;
                case CheckState.Unchecked:
                    strValue = m_strValueForUnchecked;
                    break;
                default:
                    strValue = m_strValueForIndeterminate;
                    break;
            }
            SettingChanged(this, new SettingChangedEventArgs(m_strSettingName, strValue));
        }

        #endregion
    }
}
