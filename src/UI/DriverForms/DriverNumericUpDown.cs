using System;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A NumericUpDown mapped to a ranged driver setting. The driver's values are integers; the
    /// box shows them multiplied by DisplayFactor (e.g. 1/1200 inch shown in inches).
    /// </summary>
    /// <remarks>
    /// With CheckBoxDisabled set, the range's Disable value means "off": the check box is
    /// unchecked for it, and the box is usable only while the check box is checked. The user's
    /// click on the check box sends the box's value (on) or the Disable value (off).
    /// </remarks>
    public class DriverNumericUpDown : NumericUpDown, IDriverControl
    {
        private double m_dDisplayFactor = 1.0;
        private RangeItem m_rangeitem = null;
        private bool m_blHaveValue = false;
        private long m_lCurrentValueFromDriver = 0;
        private DriverCheckBox m_drivercheckboxDisabled = null;
        private bool m_blSkipDisableValue = false;
        private bool m_blUseDriverIncrement = true;
        private bool m_blUseGroupAccess = false;

        /// <summary>
        /// True while the base class handles the user's up/down step or typed text.
        /// </summary>
        private bool m_blUserChanging = false;

        #region Events

        /// <summary>
        /// Raised with the new value in driver units when the user steps or types a value, or
        /// clicks CheckBoxDisabled. Setting Value in code does not raise it.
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
        /// Implements IDriverControl::Access. Unless UseGroupAccess is set (the containing group
        /// is enabled and shown by the form), a new access is mapped to Visible and Enabled of
        /// this box and of CheckBoxDisabled.
        /// </summary>
        public string Access
        {
            get { return m_strAccess; }
            set
            {
                if (m_strAccess == value)
                    return;
                m_strAccess = value;
                if (m_blUseGroupAccess)
                    return;
                Visible = DriverControlManager.GetVisible(m_strAccess);
                if (m_drivercheckboxDisabled != null)
                {
                    m_drivercheckboxDisabled.Enabled = DriverControlManager.GetEnabled(m_strAccess);
                    m_drivercheckboxDisabled.Visible = DriverControlManager.GetVisible(m_strAccess);
                }
                UpdateEnabled();
            }
        }

        /// <summary>
        /// The factor from driver units to the shown value. Changing it reshows the range and
        /// the last value from the driver.
        /// </summary>
        public double DisplayFactor
        {
            get { return m_dDisplayFactor; }
            set
            {
                m_dDisplayFactor = value;
                if (m_rangeitem != null)
                    ApplyRange();
                if (m_blHaveValue)
                    ApplyValue();
            }
        }

        /// <summary>
        /// The on/off check box for a setting with a Disable value, or null.
        /// </summary>
        public DriverCheckBox CheckBoxDisabled
        {
            get { return m_drivercheckboxDisabled; }
            set
            {
                if (m_drivercheckboxDisabled != null)
                {
                    m_drivercheckboxDisabled.Click -= CheckBoxDisabled_Click;
                    m_drivercheckboxDisabled.CheckedChanged -= CheckBoxDisabled_CheckedChanged;
                }
                m_drivercheckboxDisabled = value;
                if (m_drivercheckboxDisabled != null)
                {
                    m_drivercheckboxDisabled.Click += CheckBoxDisabled_Click;
                    m_drivercheckboxDisabled.CheckedChanged += CheckBoxDisabled_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// True when the Disable value is not treated as "off" here (the form handles it).
        /// </summary>
        public bool SkipDisableValue
        {
            get { return m_blSkipDisableValue; }
            set { m_blSkipDisableValue = value; }
        }

        /// <summary>
        /// True when Increment is taken from the range's Step.
        /// </summary>
        public bool UseDriverIncrement
        {
            get { return m_blUseDriverIncrement; }
            set { m_blUseDriverIncrement = value; }
        }

        /// <summary>
        /// True when Enabled and Visible are left to the containing group.
        /// </summary>
        public bool UseGroupAccess
        {
            get { return m_blUseGroupAccess; }
            set { m_blUseGroupAccess = value; }
        }

        /// <summary>
        /// The last value the driver reported, in driver units.
        /// </summary>
        public long CurrentValueFromDriver
        {
            get { return m_lCurrentValueFromDriver; }
        }

        /// <summary>
        /// The range's Disable value, in driver units (0 until a range is reported).
        /// </summary>
        public long DisableValueFromDriver
        {
            get { return (m_rangeitem == null) ? 0 : m_rangeitem.Disable; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the setting's range from the driver: Minimum, Maximum and (with
        /// UseDriverIncrement) Increment, shown with DisplayFactor.
        /// </summary>
        /// <param name="a_rangeitem">the range the driver reported</param>
        public void SetRange(RangeItem a_rangeitem)
        {
            m_rangeitem = a_rangeitem;
            ApplyRange();
            if (m_blHaveValue)
                ApplyValue();
        }

        /// <summary>
        /// Shows a value from the driver (an integer in driver units). Does not raise
        /// SettingChanged.
        /// </summary>
        /// <param name="a_valueitem">the value the driver reported</param>
        public void SetValue(ValueItem a_valueitem)
        {
            m_lCurrentValueFromDriver = Convert.ToInt64(a_valueitem.Value);
            m_blHaveValue = true;
            ApplyValue();
        }

        /// <summary>
        /// The shown value in driver units.
        /// </summary>
        private long ValueInDriverUnits()
        {
            return (long)Math.Round(Convert.ToDouble(Value) / m_dDisplayFactor, MidpointRounding.AwayFromZero);
        }

        private decimal ToDisplay(long a_lDriverValue)
        {
            return (decimal)(a_lDriverValue * m_dDisplayFactor);
        }

        private void ApplyRange()
        {
            decimal decMinimum = ToDisplay(m_rangeitem.Min);
            decimal decMaximum = ToDisplay(m_rangeitem.Max);
            // NumericUpDown raises Maximum to a new Minimum above it, so the order keeps both.
            if (decMinimum > Maximum)
            {
                Maximum = decMaximum;
                Minimum = decMinimum;
            }
            else
            {
                Minimum = decMinimum;
                Maximum = decMaximum;
            }
            if (m_blUseDriverIncrement && (m_rangeitem.Step > 0))
                Increment = ToDisplay(m_rangeitem.Step);
        }

        private void ApplyValue()
        {
            bool blUsesDisable = (m_drivercheckboxDisabled != null) && !m_blSkipDisableValue && (m_rangeitem != null);
            bool blOff = blUsesDisable && (m_lCurrentValueFromDriver == m_rangeitem.Disable);
            if (!blOff)
                Value = Math.Min(Maximum, Math.Max(Minimum, ToDisplay(m_lCurrentValueFromDriver)));
            if (blUsesDisable)
            {
                m_drivercheckboxDisabled.Checked = !blOff;
                UpdateEnabled();
            }
        }

        /// <summary>
        /// Usable when the access allows it (or no access was reported) and the on/off check
        /// box, if any, is checked.
        /// </summary>
        private void UpdateEnabled()
        {
            if (m_blUseGroupAccess)
                return;
            bool blAccess = (m_strAccess == null) || DriverControlManager.GetEnabled(m_strAccess);
            Enabled = blAccess && ((m_drivercheckboxDisabled == null) || m_drivercheckboxDisabled.Checked);
        }

        private void RaiseSettingChanged(string a_strValue)
        {
            if ((m_strSettingName != null) && (SettingChanged != null))
                SettingChanged(this, new SettingChangedEventArgs(m_strSettingName, a_strValue));
        }

        private void CheckBoxDisabled_CheckedChanged(object a_objectSender, EventArgs a_eventargs)
        {
            UpdateEnabled();
        }

        private void CheckBoxDisabled_Click(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_drivercheckboxDisabled.Checked)
                RaiseSettingChanged(ValueInDriverUnits().ToString());
            else
                RaiseSettingChanged(DisableValueFromDriver.ToString());
        }

        /// <summary>
        /// The arrow buttons, arrow keys and mouse wheel step through here.
        /// </summary>
        public override void UpButton()
        {
            m_blUserChanging = true;
            base.UpButton();
            m_blUserChanging = false;
        }

        /// <summary>
        /// The arrow buttons, arrow keys and mouse wheel step through here.
        /// </summary>
        public override void DownButton()
        {
            m_blUserChanging = true;
            base.DownButton();
            m_blUserChanging = false;
        }

        /// <summary>
        /// Typed text becomes the Value here (on Enter or when the box loses the focus). Reading
        /// Value in a ValueChanged handler comes back here while the edit is still open (Mono),
        /// so the flag is restored rather than cleared.
        /// </summary>
        protected override void ValidateEditText()
        {
            bool blUserChanging = m_blUserChanging;
            m_blUserChanging = true;
            base.ValidateEditText();
            m_blUserChanging = blUserChanging;
        }

        /// <summary>
        /// Mono takes typed text as the Value here when the box loses the focus (UserEdit set),
        /// without ValidateEditText. Mono's base sets ChangingText and leaves it set when the
        /// text does not change, so the next typed key would not count as the user's edit;
        /// it is cleared here, as .NET's Text setter does.
        /// </summary>
        protected override void UpdateEditText()
        {
            bool blUserChanging = m_blUserChanging;
            m_blUserChanging = blUserChanging || UserEdit;
            base.UpdateEditText();
            ChangingText = false;
            m_blUserChanging = blUserChanging;
        }

        /// <summary>
        /// Raises SettingChanged for a change the user made.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnValueChanged(EventArgs a_eventargs)
        {
            base.OnValueChanged(a_eventargs);
            if (m_blUserChanging)
                RaiseSettingChanged(ValueInDriverUnits().ToString());
        }

        #endregion
    }
}
