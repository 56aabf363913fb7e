using System;
using System.Collections;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A ComboBox mapped to an enumerated driver setting. Its items are the setting's ValueItems
    /// (Text shown, Value held), so SelectedValue is the driver value.
    /// </summary>
    public class DriverDropList : ComboBox, IDriverControl
    {
        #region Events

        /// <summary>
        /// Raised when the selection changes (the user's pick, or the form setting a hidden list
        /// in code), with the item's driver value. Showing the driver's choices and value does
        /// not raise it.
        /// </summary>
        public event SettingChangedEventHandler SettingChanged;

        #endregion

        #region Driver mapping

        private string m_strSettingName = null;
        private bool m_blFromDriver = false;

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
        /// Fills the list with the setting's choices, an ArrayList of ValueItem.
        /// </summary>
        /// <param name="a_arraylistValueItems">the choices the driver reported</param>
        public void SetEnum(ArrayList a_arraylistValueItems)
        {
            m_blFromDriver = true;
            DataSource = null;
            DisplayMember = "Text";
            ValueMember = "Value";
            DataSource = a_arraylistValueItems;
            m_blFromDriver = false;
        }

        /// <summary>
        /// Selects the item holding the driver's value. Does not raise SettingChanged.
        /// </summary>
        /// <param name="a_valueitem">the value the driver reported</param>
        public void SetValue(ValueItem a_valueitem)
        {
            for (int ii = 0; ii < Items.Count; ii++)
            {
                ValueItem valueitem = Items[ii] as ValueItem;
                if ((valueitem != null) && (valueitem.Value == a_valueitem.Value))
                {
                    m_blFromDriver = true;
                    SelectedIndex = ii;
                    m_blFromDriver = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Any new selection but the driver's own is raised as a change.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnSelectedIndexChanged(EventArgs a_eventargs)
        {
            base.OnSelectedIndexChanged(a_eventargs);
            if (m_blFromDriver)
                return;
            ValueItem valueitem = SelectedItem as ValueItem;
            if ((m_strSettingName != null) && (valueitem != null) && (SettingChanged != null))
                SettingChanged(this, new SettingChangedEventArgs(m_strSettingName, valueitem.Value));
        }

        #endregion
    }
}
