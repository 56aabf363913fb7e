using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
	/// <summary>
	/// Runs the tasks the driver sends. TaskInDispatcher calls it on its own thread.
	/// </summary>
	public interface ITaskExecutor
	{
		/// <summary>
		/// Runs one task received from the driver
		/// </summary>
		/// <param name="a_task">the task</param>
		void ExecuteTask(Task a_task);
	}
}
