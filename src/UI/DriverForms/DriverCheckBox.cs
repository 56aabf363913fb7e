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
        /// Raised when the state of a mapped setting changes, by the user's click or by the form
        /// setting Checked or CheckState (a hidden box standing for a setting), with the value
        /// for the new state. SetValue (the driver's value) does not raise it.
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
            m_blSettingFromDriver = true;
            if (a_valueitem.Value == m_strValueForChecked)
                CheckState = CheckState.Checked;
            else if (a_valueitem.Value == m_strValueForUnchecked)
                CheckState = CheckState.Unchecked;
            else if (a_valueitem.Value == m_strValueForIndeterminate)
                CheckState = CheckState.Indeterminate;
            m_blSettingFromDriver = false;
        }

        private bool m_blSettingFromDriver = false;
        private CheckState m_checkstateLast = CheckState.Unchecked;

        /// <summary>
        /// A change of state that is not the driver's value raises the driver value for the new
        /// state. The runtimes differ in which of CheckedChanged and CheckStateChanged a change
        /// raises, so both lead here and a state is reported once.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnCheckedChanged(EventArgs a_eventargs)
        {
            base.OnCheckedChanged(a_eventargs);
            RaiseSettingChanged();
        }

        /// <summary>
        /// See OnCheckedChanged.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnCheckStateChanged(EventArgs a_eventargs)
        {
            base.OnCheckStateChanged(a_eventargs);
            RaiseSettingChanged();
        }

        private void RaiseSettingChanged()
        {
            if (CheckState == m_checkstateLast)
                return;
            m_checkstateLast = CheckState;
            if ((m_strSettingName == null) || (SettingChanged == null) || m_blSettingFromDriver)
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
