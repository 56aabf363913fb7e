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
        /// Raised when another item is selected, by the user or by the form (a hidden list
        /// standing for a setting), with the item's driver value. SetEnum and SetValue (the
        /// driver's choices and value) do not raise it.
        /// </summary>
        public event SettingChangedEventHandler SettingChanged;

        /// <summary>
        /// Raised when another item is selected, before the lists bound to the same choices follow
        /// the selection, so that a handler can put it back first.
        /// </summary>
        public new event EventHandler SelectedIndexChanged;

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
        /// Implements IDriverControl::Access. Each access the driver reports (not null) is mapped
        /// to Enabled and Visible through DriverControlManager, even when unchanged, so rules the
        /// form applies after the report (a list with one choice stays disabled) start afresh.
        /// </summary>
        public string Access
        {
            get { return m_strAccess; }
            set
            {
                if ((m_strAccess != value) || (value != null))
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
            m_blSettingFromDriver = true;
            DataSource = null;
            DisplayMember = "Text";
            ValueMember = "Value";
            DataSource = a_arraylistValueItems;
            m_blSettingFromDriver = false;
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
                    m_blSettingFromDriver = true;
                    SelectedIndex = ii;
                    m_blSettingFromDriver = false;
                    return;
                }
            }
        }

        private bool m_blSettingFromDriver = false;

        /// <summary>
        /// A selection that is not the driver's raises the selected item's value. Lists given the
        /// same choices share their position: Mono moves it (and so the other lists, which send
        /// their new value) before the SelectedIndexChanged handlers run, so they run first here,
        /// and a selection they put back moves nothing.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnSelectedIndexChanged(EventArgs a_eventargs)
        {
            int iSelectedIndex = SelectedIndex;
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, a_eventargs);
            if (SelectedIndex != iSelectedIndex)
                return;
            base.OnSelectedIndexChanged(a_eventargs);
            ValueItem valueitem = SelectedItem as ValueItem;
            if ((m_strSettingName != null) && (valueitem != null) && (SettingChanged != null) && !m_blSettingFromDriver)
                SettingChanged(this, new SettingChangedEventArgs(m_strSettingName, valueitem.Value));
        }

        #endregion
    }
}
