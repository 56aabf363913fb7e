namespace Velneto.LorsaTix.UI.DriverForms
{
	/// <summary>
	/// Where ShowMainForm places the main driver form.
	/// </summary>
	public enum DriverWindowCenteringMode
	{
		/// <summary>
		/// The form keeps the position the system gives it
		/// </summary>
		None = 0,

		/// <summary>
		/// The form is centred on the working area of the screen it is on
		/// </summary>
		ApplicationScreen
	}
}
