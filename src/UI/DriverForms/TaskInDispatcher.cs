using System;
using System.Text;
using System.Threading;

using Velneto.LorsaTix.OS;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace Velneto.LorsaTix.UI.DriverForms
{
	/// <summary>
	/// This class reads the TASK(s) the Driver/Process sends in XML on the task-in socket and
	/// hands each one to an ITaskExecutor, on a background thread of its own.
	/// </summary>
	public class TaskInDispatcher
	{
		#region public methods

		/// <summary>
		/// Starts the reader thread on a socket that is already connected to the driver.
		/// </summary>
		/// <param name="a_ossocket">the task-in socket</param>
		/// <param name="a_itaskexecutor">who runs the tasks</param>
		public void Start(OsSocket a_ossocket, ITaskExecutor a_itaskexecutor)
		{
			if ((a_ossocket == null) || (a_itaskexecutor == null))
			{
				Log.WriteMessage("Null argument: a_ossocket or a_itaskexecutor");
				throw (new ArgumentNullException());
			}
			m_ossocket = a_ossocket;
			m_itaskexecutor = a_itaskexecutor;

			// A background thread does not keep the process alive once the UI has exited.
			Thread thread = new Thread(new ThreadStart(ReadTasks));
			thread.Name = "TaskInDispatcher";
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Closes the socket. The blocked read then returns and the thread ends.
		/// </summary>
		public void Stop()
		{
			OsSocket ossocket = m_ossocket;
			m_ossocket = null;
			if (ossocket != null)
			{
				//the int return is ignored, so throwing away
				ossocket.Close();
			}
		}
		#endregion public methods

		#region private methods

		/// <summary>
		/// The thread: reads UTF-8 bytes until the socket closes, and runs each complete task.
		/// </summary>
		private void ReadTasks()
		{
			OsSocket ossocket = m_ossocket;
			byte[] abBuffer = new byte[8192];
			char[] acBuffer = new char[Encoding.UTF8.GetMaxCharCount(abBuffer.Length)];
			// The decoder keeps the bytes of a character split between two reads until the rest
			// arrives.
			Decoder decoder = Encoding.UTF8.GetDecoder();
			StringBuilder stringbuilder = new StringBuilder();

			while (true)
			{
				int iRead;
				if (OsResult.Failed(ossocket.Read(abBuffer, 0, abBuffer.Length, out iRead)) || (iRead == 0))
				{
					Log.WriteDebugMessage("Task-in socket closed");
					break;
				}
				int iChars = decoder.GetChars(abBuffer, 0, iRead, acBuffer, 0);
				stringbuilder.Append(acBuffer, 0, iChars);

				string strXml;
				while ((strXml = XmlInterface.ExtractXmlTask(stringbuilder)) != null)
				{
					Log.WriteDebugMessage(strXml);
					// A task that fails to parse or to run is logged and dropped; the next one is
					// still read.
					try
					{
						m_itaskexecutor.ExecuteTask(XmlInterface.ParseXmlTask(strXml));
					}
					catch (Exception exception)
					{
						Log.WriteMessage("Error executing task: " + strXml);
						Log.WriteMessage(exception.Message);
					}
				}
			}
		}
		#endregion private methods

		#region private data
		private OsSocket m_ossocket;
		private ITaskExecutor m_itaskexecutor;
		#endregion private data
	}
}
