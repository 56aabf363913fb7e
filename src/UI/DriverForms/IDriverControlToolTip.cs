namespace Velneto.LorsaTix.UI.DriverForms
{
    /// <summary>
    /// A driver control that shows a tool tip whose text is a driver label.
    /// </summary>
    public interface IDriverControlToolTip
    {
        /// <summary>
        /// The id of the driver label used as the tool tip, or null.
        /// </summary>
        string ToolTipName { get; set; }
    }
}
