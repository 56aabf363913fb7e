namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A control that is mapped to a driver setting: the form finds it by SettingName and hands
    /// it the access the driver reports for that setting.
    /// </summary>
    public interface IDriverControl
    {
        /// <summary>
        /// The id of the driver setting this control is mapped to, or null.
        /// </summary>
        string SettingName { get; set; }

        /// <summary>
        /// The access string the driver reported for SettingName (see DriverControlManager).
        /// </summary>
        string Access { get; set; }
    }
}
