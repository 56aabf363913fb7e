namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// Handler of the SettingChanged event of the driver controls.
    /// </summary>
    /// <param name="sender">the control the user changed</param>
    /// <param name="e">the setting and its new value</param>
    public delegate void SettingChangedEventHandler(object sender, SettingChangedEventArgs e);
}
