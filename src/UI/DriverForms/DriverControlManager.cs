namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// Maps the access strings the driver reports to a control's Enabled and Visible state.
    /// </summary>
    /// <remarks>
    /// "readwrite" is shown and usable; "readonly" and "disabled" are shown but greyed;
    /// "undefined" (the setting does not exist on this device) is hidden. A null access means
    /// the driver reported none for the control, which counts as neither shown nor usable, so a
    /// container holding only such controls has nothing to show.
    /// </remarks>
    public static class DriverControlManager
    {
        /// <summary>
        /// True when the user may change a setting with this access.
        /// </summary>
        /// <param name="a_strAccess">the access string from the driver</param>
        /// <returns>the Enabled state</returns>
        public static bool GetEnabled(string a_strAccess)
        {
            return (a_strAccess == "readwrite");
        }

        /// <summary>
        /// True when a control for a setting with this access is shown.
        /// </summary>
        /// <param name="a_strAccess">the access string from the driver</param>
        /// <returns>the Visible state</returns>
        public static bool GetVisible(string a_strAccess)
        {
            return (a_strAccess == "readwrite") || (a_strAccess == "readonly") || (a_strAccess == "disabled");
        }
    }
}
