using System;
using System.Windows.Forms;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A TrackBar mapped to a ranged driver setting; its Value is in driver units. It keeps its
    /// companion controls in step: the NumericUpDown showing the same setting, the labels under
    /// its ends (range shown with the NumericUpDown's DisplayFactor), a TextBox showing the value
    /// and the on/off check box of a setting with a Disable value.
    /// </summary>
    public class DriverTrackBar : TrackBar, IDriverControl
    {
        private RangeItem m_rangeitem = null;
        private DriverNumericUpDown m_drivernumericupdown = null;
        private DriverCheckBox m_drivercheckboxDisabled = null;
        private Label m_labelMin = null;
        private Label m_labelMax = null;
        private TextBox m_textbox = null;
        private bool m_blUseGroupAccess = false;

        /// <summary>
        /// True while this track bar sets the companion NumericUpDown, so that change is not
        /// followed back.
        /// </summary>
        private bool m_blSettingNumericUpDown = false;

        #region Events

        /// <summary>
        /// Raised with the new value when the user moves the slider, or clicks CheckBoxDisabled
        /// while there is no companion NumericUpDown to report it. Setting Value in code does not
        /// raise it.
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
        /// Implements IDriverControl::Access. Unless UseGroupAccess is set, a new access is
        /// mapped to Visible and Enabled (see DriverNumericUpDown.Access).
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
                UpdateEnabled();
            }
        }

        /// <summary>
        /// The NumericUpDown showing the same setting, or null.
        /// </summary>
        public DriverNumericUpDown NumericUpDown
        {
            get { return m_drivernumericupdown; }
            set
            {
                if (m_drivernumericupdown != null)
                    m_drivernumericupdown.ValueChanged -= NumericUpDown_ValueChanged;
                m_drivernumericupdown = value;
                if (m_drivernumericupdown != null)
                    m_drivernumericupdown.ValueChanged += NumericUpDown_ValueChanged;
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
        /// The label showing the range's minimum, or null.
        /// </summary>
        public Label MinLabel
        {
            get { return m_labelMin; }
            set { m_labelMin = value; }
        }

        /// <summary>
        /// The label showing the range's maximum, or null.
        /// </summary>
        public Label MaxLabel
        {
            get { return m_labelMax; }
            set { m_labelMax = value; }
        }

        /// <summary>
        /// A text box showing the value, or null.
        /// </summary>
        public TextBox TextBox
        {
            get { return m_textbox; }
            set { m_textbox = value; }
        }

        /// <summary>
        /// True when Enabled and Visible are left to the containing group.
        /// </summary>
        public bool UseGroupAccess
        {
            get { return m_blUseGroupAccess; }
            set { m_blUseGroupAccess = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the setting's range from the driver and shows it in MinLabel and MaxLabel.
        /// </summary>
        /// <param name="a_rangeitem">the range the driver reported</param>
        public void SetRange(RangeItem a_rangeitem)
        {
            m_rangeitem = a_rangeitem;
            int iMinimum = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, a_rangeitem.Min));
            int iMaximum = (int)Math.Max(iMinimum, Math.Min(int.MaxValue, a_rangeitem.Max));
            SetRange(iMinimum, iMaximum);
            if (a_rangeitem.Step > 0)
                SmallChange = (int)Math.Min(int.MaxValue, a_rangeitem.Step);
            if (m_labelMin != null)
                m_labelMin.Text = DisplayText(a_rangeitem.Min);
            if (m_labelMax != null)
                m_labelMax.Text = DisplayText(a_rangeitem.Max);
        }

        /// <summary>
        /// Shows a value from the driver (an integer in driver units); the Disable value unchecks
        /// CheckBoxDisabled and leaves the slider where it is. Does not raise SettingChanged.
        /// </summary>
        /// <param name="a_valueitem">the value the driver reported</param>
        public void SetValue(ValueItem a_valueitem)
        {
            long lValue = Convert.ToInt64(a_valueitem.Value);
            bool blUsesDisable = (m_drivercheckboxDisabled != null) && (m_rangeitem != null);
            bool blOff = blUsesDisable && (lValue == m_rangeitem.Disable);
            if (!blOff)
            {
                Value = (int)Math.Min(Maximum, Math.Max(Minimum, lValue));
                if (m_textbox != null)
                    m_textbox.Text = DisplayText(Value);
            }
            if (blUsesDisable)
            {
                m_drivercheckboxDisabled.Checked = !blOff;
                UpdateEnabled();
            }
        }

        private string DisplayText(long a_lDriverValue)
        {
            double dFactor = (m_drivernumericupdown == null) ? 1.0 : m_drivernumericupdown.DisplayFactor;
            return Math.Round(a_lDriverValue * dFactor, 2).ToString();
        }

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

        /// <summary>
        /// With a companion NumericUpDown, that control reports the click; otherwise this one
        /// sends its value (on) or the Disable value (off).
        /// </summary>
        private void CheckBoxDisabled_Click(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_drivernumericupdown != null)
                return;
            if (m_drivercheckboxDisabled.Checked)
                RaiseSettingChanged(Value.ToString());
            else if (m_rangeitem != null)
                RaiseSettingChanged(m_rangeitem.Disable.ToString());
        }

        /// <summary>
        /// The user's change of the companion NumericUpDown moves the slider too.
        /// </summary>
        private void NumericUpDown_ValueChanged(object a_objectSender, EventArgs a_eventargs)
        {
            if (m_blSettingNumericUpDown)
                return;
            double dValue = Convert.ToDouble(m_drivernumericupdown.Value) / m_drivernumericupdown.DisplayFactor;
            Value = (int)Math.Min(Maximum, Math.Max(Minimum, Math.Round(dValue)));
        }

        /// <summary>
        /// Scroll is raised only for the user's moves of the slider (mouse or keys): the companion
        /// NumericUpDown and TextBox follow, and the value is sent.
        /// </summary>
        /// <param name="a_eventargs">the event arguments</param>
        protected override void OnScroll(EventArgs a_eventargs)
        {
            base.OnScroll(a_eventargs);
            if (m_drivernumericupdown != null)
            {
                decimal decValue = (decimal)(Value * m_drivernumericupdown.DisplayFactor);
                m_blSettingNumericUpDown = true;
                m_drivernumericupdown.Value = Math.Min(m_drivernumericupdown.Maximum, Math.Max(m_drivernumericupdown.Minimum, decValue));
                m_blSettingNumericUpDown = false;
            }
            if (m_textbox != null)
                m_textbox.Text = DisplayText(Value);
            RaiseSettingChanged(Value.ToString());
        }

        #endregion
    }
}
