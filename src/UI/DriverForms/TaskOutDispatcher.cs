using System;
using System.Text;

using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
	/// <summary>
	/// This class takes the TASK(s) in XML from the OS IpcService and forwards
	/// to the UI
	/// </summary>

	public class TaskOutDispatcher
	{
		/// <summary>
		/// This method is the destructor for TaskOutDispatcher, cleaning up the GUI End
		/// of the TASK communication socket.
		/// </summary>
		~TaskOutDispatcher()
		{
			Stop();
		}

		/// <summary>
		/// Connects the GUI to the TASK comunication path to the Driver/Process.
		/// </summary>
		/// <param name="a_strAddress">this is a TCP address the Driver/Process is listening to</param>
		/// <param name="a_strPort">this is a TCP port the Driver/Process is listening to</param>
		/// <returns>the successful connection state</returns>
		public bool Start(string a_strAddress, string a_strPort)
		{
			// Calling Start again while connected does nothing and returns true, even if the
			// address or port differ.
			if (m_ossocket != null)
			{
				return true;
			}
			if (string.IsNullOrEmpty(a_strAddress))
			{
				Log.WriteMessage("No address");
				return false;
			}
			if (string.IsNullOrEmpty(a_strPort))
			{
				Log.WriteMessage("No port");
				return false;
			}

			m_ossocket = new OsSocket();
			if (m_ossocket == null)
			{
				Log.WriteMessage("Failed to new OsSocket");
				return false;
			}

			if (OsResult.Failed(m_ossocket.Connect(a_strAddress, a_strPort)))
			{
				Log.WriteMessage("Can't connect to the socket " + a_strAddress + ":" + a_strPort);
				// The socket is dropped after a failed connect, so a later Start tries again from
				// scratch.
				m_ossocket = null;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Cleans up the GUI End of the TASK communication socket.
		/// </summary>
		public void Stop()
		{
			if (m_ossocket != null)
			{
				//the int return is ignored, so throwing away
				m_ossocket.Close();
				m_ossocket = null;
				return;
			}
		}

		/// <summary>
		/// This method sends a task object (as an XML String) over the TASK 
		/// communication path to the Driver/Process.
		/// </summary>
		/// <param name="a_task">the Task from the UserInterface to be sent to the driver.</param>
		public void SendTask(Task a_task)
		{
			int size = 0;

			if (a_task == null)
			{
				Log.WriteMessage("Null argument: a_task");
				throw (new ArgumentNullException());
			}
			// Without a connection the task is dropped with a log line. No exception is thrown.
			if (m_ossocket == null)
			{
				Log.WriteMessage("Cannot send task because OsSocket is null");
				return;
			}
			string message = XmlInterface.ConstructXmlTask(a_task);
			if (message == null)
			{
				Log.WriteMessage("Could not convert Task to XML");
				return;
			}
			Log.WriteDebugMessage(message);
			// The XML is sent as UTF-8 in one write; the byte count written is not checked.
			byte[] arry = Encoding.UTF8.GetBytes(message);
			m_ossocket.Write(arry, 0, arry.Length, out size);
		}

		/// <summary>
		/// This method sends a task object (as an XML String) over the TASK 
		/// communication path to the Driver/Process but contains the information
		/// required by the PassThroughHippo
		/// </summary>
		/// <param name="a_task">the Task from the UserInterface to be sent to the driver.</param>
		public void SendTaskPassThroughHippo(Task a_task)
		{
			int size = 0;

			if (a_task == null)
			{
				Log.WriteMessage("Null argument: a_task");
				throw (new ArgumentNullException());
			}
			if (m_ossocket == null)
			{
				Log.WriteMessage("Cannot send task because OsSocket is null");
				return;
			}
			// This is the same as SendTask except that it uses the pass-through XML form.
			string message = XmlInterface.ConstructXmlTaskPassThroughHippo(a_task);
			if (message == null)
			{
				Log.WriteMessage("Could not convert Task to XML");
				return;
			}
			Log.WriteDebugMessage(message);
			byte[] arry = Encoding.UTF8.GetBytes(message);
			m_ossocket.Write(arry, 0, arry.Length, out size);
		}

		// private data
		private Velneto.LorsaTix.OS.OsSocket m_ossocket;
	}
}
