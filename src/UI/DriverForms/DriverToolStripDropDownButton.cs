using System.Collections;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A ToolStripDropDownButton mapped to a driver setting. For an enumerated setting its menu
    /// items are the setting's choices, each holding its ValueItem in Tag, and the item of the
    /// current value is checked.
    /// </summary>
    public class DriverToolStripDropDownButton : ToolStripDropDownButton, IDriverControl, IDriverControlToolTip
    {
        #region Events

        /// <summary>
        /// Raised when the user picks a choice item, with its driver value.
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

        #region Methods

        /// <summary>
        /// Makes one menu item per choice (an ArrayList of ValueItem), showing its Text.
        /// </summary>
        /// <param name="a_arraylistValueItems">the choices the driver reported</param>
        public void SetEnum(ArrayList a_arraylistValueItems)
        {
            DropDownItems.Clear();
            foreach (ValueItem valueitem in a_arraylistValueItems)
            {
                ToolStripMenuItem toolstripmenuitem = new ToolStripMenuItem(valueitem.Text);
                toolstripmenuitem.Tag = valueitem;
                DropDownItems.Add(toolstripmenuitem);
            }
        }

        /// <summary>
        /// Checks the choice holding the driver's value and unchecks the others. Does not raise
        /// SettingChanged.
        /// </summary>
        /// <param name="a_valueitem">the value the driver reported</param>
        public void SetValue(ValueItem a_valueitem)
        {
            foreach (ToolStripItem toolstripitem in DropDownItems)
            {
                ToolStripMenuItem toolstripmenuitem = toolstripitem as ToolStripMenuItem;
                ValueItem valueitem = toolstripitem.Tag as ValueItem;
                if ((toolstripmenuitem != null) && (valueitem != null))
                    toolstripmenuitem.Checked = (valueitem.Value == a_valueitem.Value);
            }
        }

        /// <summary>
        /// A click on a choice item is the user's pick. Items without a ValueItem (added by the
        /// form for its own menus) raise nothing.
        /// </summary>
        /// <param name="a_toolstripitemclickedeventargs">the clicked item</param>
        protected override void OnDropDownItemClicked(ToolStripItemClickedEventArgs a_toolstripitemclickedeventargs)
        {
            base.OnDropDownItemClicked(a_toolstripitemclickedeventargs);
            ValueItem valueitem = a_toolstripitemclickedeventargs.ClickedItem.Tag as ValueItem;
            if ((m_strSettingName != null) && (valueitem != null) && (SettingChanged != null))
                SettingChanged(this, new SettingChangedEventArgs(m_strSettingName, valueitem.Value));
        }

        #endregion
    }
}
