namespace Velneto.LorsaTix.UI
{
    /// <summary>
    /// Handler of the SelectionChanged event of SelectionFrame and DriverPreviewControl.
    /// </summary>
    /// <param name="sender">the frame or the preview control</param>
    /// <param name="e">the frame's id and geometry</param>
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
