using System;
using System.Net;
using System.Net.Sockets;
using Velneto.LorsaTix.OS.Logging;

namespace Velneto.LorsaTix.OS
{
	/// <summary>
	/// A TCP client socket. Each call returns 0 on success and -1 on failure (see OsResult).
	/// </summary>
	public class OsSocket
	{
		#region public methods

		/// <summary>
		/// Connects to an address and port
		/// </summary>
		/// <param name="a_strAddress">a host name or IP address</param>
		/// <param name="a_strPort">the TCP port</param>
		public int Connect(string a_strAddress, string a_strPort)
		{
			try
			{
				m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				m_socket.NoDelay = true;
				m_socket.Connect(a_strAddress, int.Parse(a_strPort));
				return 0;
			}
			catch (Exception exception)
			{
				Log.WriteMessage("Connect failed: " + exception.Message);
				Close();
				return -1;
			}
		}

		/// <summary>
		/// Writes all of a buffer's bytes
		/// </summary>
		/// <param name="a_abBuffer">the bytes</param>
		/// <param name="a_iOffset">where to start in the buffer</param>
		/// <param name="a_iCount">how many bytes</param>
		/// <param name="a_iWritten">how many bytes were written</param>
		public int Write(byte[] a_abBuffer, int a_iOffset, int a_iCount, out int a_iWritten)
		{
			a_iWritten = 0;
			try
			{
				while (a_iWritten < a_iCount)
				{
					a_iWritten += m_socket.Send(a_abBuffer, a_iOffset + a_iWritten, a_iCount - a_iWritten, SocketFlags.None);
				}
				return 0;
			}
			catch (Exception exception)
			{
				Log.WriteMessage("Write failed: " + exception.Message);
				return -1;
			}
		}

		/// <summary>
		/// Waits for bytes and reads those that have come, at most a_iCount
		/// </summary>
		/// <param name="a_abBuffer">where to put them</param>
		/// <param name="a_iOffset">where to start in the buffer</param>
		/// <param name="a_iCount">at most how many bytes</param>
		/// <param name="a_iRead">how many bytes were read; 0 when the other side closed</param>
		public int Read(byte[] a_abBuffer, int a_iOffset, int a_iCount, out int a_iRead)
		{
			a_iRead = 0;
			try
			{
				a_iRead = m_socket.Receive(a_abBuffer, a_iOffset, a_iCount, SocketFlags.None);
				return 0;
			}
			catch (Exception exception)
			{
				Log.WriteMessage("Read failed: " + exception.Message);
				return -1;
			}
		}

		/// <summary>
		/// Closes the socket; a blocked Read returns
		/// </summary>
		public int Close()
		{
			Socket socket = m_socket;
			m_socket = null;
			if (socket == null)
			{
				return 0;
			}
			try
			{
				if (socket.Connected)
				{
					socket.Shutdown(SocketShutdown.Both);
				}
			}
			catch (SocketException)
			{
			}
			socket.Close();
			return 0;
		}
		#endregion public methods

		#region private data
		private Socket m_socket;
		#endregion private data
	}
}
