using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Velneto.LorsaTix.OS.Logging;
using Velneto.LorsaTix.OS.XmlTaskInterface;

namespace DriverStandIn
{
	/// <summary>
	/// The three sockets the UI opens to the stand-in. The UI connects as a client; TaskIn and
	/// DataIn name themselves with a first task holding getsocket (sockettype taskin / datain),
	/// TaskOut sends requests from its first task on. Tasks the stand-in writes go to TaskIn,
	/// image and log bytes to DataIn.
	/// </summary>
	internal class Connections
	{
		#region public methods

		/// <summary>Starts listening on 127.0.0.1 at a_iPort (0 = any free port); returns the port</summary>
		public int Listen(int a_iPort)
		{
			m_tcplistener = new TcpListener(IPAddress.Loopback, a_iPort);
			m_tcplistener.Start();
			return ((IPEndPoint)m_tcplistener.LocalEndpoint).Port;
		}

		/// <summary>Accepts the three connections, each served on its own thread, then stops listening</summary>
		public void AcceptAll()
		{
			for (int ii = 0; ii < 3; ii++)
			{
				Socket socket = m_tcplistener.AcceptSocket();
				new Thread(() => Serve(socket)) { IsBackground = true, Name = "connection" + ii }.Start();
			}
			m_tcplistener.Stop();
		}

		/// <summary>A new task answering request a_lReplyId, or with reply id 0 for a task of the stand-in's own</summary>
		public Task NewTask(long a_lReplyId) { return new Task(Interlocked.Increment(ref m_lNextTaskId), a_lReplyId); }

		/// <summary>
		/// Writes a task to TaskIn and then its bytes, if any, to DataIn (waiting until both are
		/// connected); the lock keeps tasks and their bytes in the same order
		/// </summary>
		public void Send(Task a_task, byte[] a_abData)
		{
			string strXml = XmlInterface.ConstructXmlTask(a_task);
			lock (m_objectLock)
			{
				while (m_streamTaskIn == null || (a_abData != null && m_streamDataIn == null))
				{
					Monitor.Wait(m_objectLock);
				}
				Log.WriteMessage("out: " + strXml);
				Console.WriteLine("stand-in -> ui  #" + a_task.Id + " reply " + a_task.ReplyId + ": " + Names(a_task) +
					((a_abData == null) ? "" : " (+" + a_abData.Length + " bytes on DataIn)"));
				try
				{
					byte[] ab = Encoding.UTF8.GetBytes(strXml);
					m_streamTaskIn.Write(ab, 0, ab.Length);
					if (a_abData != null)
					{
						m_streamDataIn.Write(a_abData, 0, a_abData.Length);
					}
				}
				catch (IOException exception)
				{
					Log.WriteMessage("Send failed: " + exception.Message);
				}
			}
		}
		#endregion public methods

		#region public data
		/// <summary>Called on the TaskOut thread for each request</summary>
		public Action<Task> TaskArrived;

		/// <summary>Set when TaskOut has closed</summary>
		public readonly ManualResetEvent Closed = new ManualResetEvent(false);
		#endregion public data

		#region private methods
		private void Serve(Socket a_socket)
		{
			Reader reader = new Reader(a_socket);
			Task task = reader.Read();
			string strSocketType = null;
			if (task != null && task.Commands.Count > 0 && ((Command)task.Commands[0]).Name == "getsocket")
			{
				foreach (Argument argument in ((Command)task.Commands[0]).Arguments)
				{
					if (argument.Name == "sockettype") strSocketType = argument.Value;
				}
			}
			if (strSocketType == "taskin" || strSocketType == "datain")
			{
				Console.WriteLine("stand-in: " + strSocketType + " connected");
				lock (m_objectLock)
				{
					if (strSocketType == "taskin") m_streamTaskIn = new NetworkStream(a_socket);
					else m_streamDataIn = new NetworkStream(a_socket);
					Monitor.PulseAll(m_objectLock);
				}
				return;
			}
			Console.WriteLine("stand-in: taskout connected");
			for (; task != null; task = reader.Read())
			{
				Console.WriteLine("ui -> stand-in  #" + task.Id + ": " + Names(task));
				TaskArrived(task);
			}
			Console.WriteLine("stand-in: taskout closed");
			Closed.Set();
		}

		private static string Names(Task a_task) { return string.Join(", ", a_task.Commands.Cast<Command>().Select(command => command.Name)); }
		#endregion private methods

		#region private types
		/// <summary>Reads the tasks of one socket: UTF-8 text decoded across reads, split after each task</summary>
		private class Reader
		{
			public Reader(Socket a_socket) { m_socket = a_socket; }

			/// <returns>the next task, or null when the socket has closed</returns>
			public Task Read()
			{
				while (true)
				{
					string strXml = XmlInterface.ExtractXmlTask(m_stringbuilder);
					if (strXml != null)
					{
						Log.WriteMessage("in: " + strXml);
						return XmlInterface.ParseXmlTask(strXml);
					}
					int iRead;
					try { iRead = m_socket.Receive(m_abBuffer); }
					catch (SocketException) { iRead = 0; }
					if (iRead == 0)
					{
						return null;
					}
					int iChars = m_decoder.GetChars(m_abBuffer, 0, iRead, m_acBuffer, 0);
					m_stringbuilder.Append(m_acBuffer, 0, iChars);
				}
			}

			private readonly Socket m_socket;
			private readonly Decoder m_decoder = Encoding.UTF8.GetDecoder();
			private readonly StringBuilder m_stringbuilder = new StringBuilder();
			private readonly byte[] m_abBuffer = new byte[65536];
			private readonly char[] m_acBuffer = new char[Encoding.UTF8.GetMaxCharCount(65536)];
		}
		#endregion private types

		#region private data
		private TcpListener m_tcplistener;
		private NetworkStream m_streamTaskIn;
		private NetworkStream m_streamDataIn;
		private long m_lNextTaskId;
		private readonly object m_objectLock = new object();
		#endregion private data
	}
}
