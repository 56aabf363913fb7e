using System;

namespace Velneto.LorsaTix.UI.DriverForms
{
	/// <summary>
	/// The connections a driver form opens to the driver process. They are combined with |.
	/// </summary>
	[Flags]
	public enum DriverConnection
	{
		/// <summary>
		/// No connection: the form runs on its own
		/// </summary>
		None = 0,

		/// <summary>
		/// Tasks from the form to the driver (TaskOutDispatcher)
		/// </summary>
		TaskOut = 1,

		/// <summary>
		/// Tasks from the driver to the form (TaskInDispatcher)
		/// </summary>
		TaskIn = 2,

		/// <summary>
		/// Image and log bytes from the driver to the form
		/// </summary>
		DataIn = 4
	}
}
