#region Using Directives

using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
#endregion

namespace LogServer
{
	/// <summary>
	/// The named mutex allows one server at a time. A later instance reports itself to the running
	/// one and exits.
	/// </summary>
	class Program
	{
		public static readonly int Port = 61453;
		private static readonly int MaxSize = 1024;

		const int ERROR_ALREADY_EXISTS = 183;

		[DllImport("CoreDll.dll", EntryPoint = "CreateMutex")]
		private static extern int CreateMutex(int security, bool initialOwner,
			  string name);

		[DllImport("CoreDll.dll", EntryPoint = "GetLastError")]
		private static extern int GetLastError();

		[DllImport("CoreDll.dll", EntryPoint = "CloseHandle")]
		private static extern bool CloseHandle(int handle);

		private static LogServer s_logServer;

		static void Main(string[] args)
		{
			int err = GetLastError();
			// The handle stays open for the process lifetime, so the name stays taken.
			int m_mutex = CreateMutex(0, false, "Global\\Click_It_LogServer_Process_Mutex");
			err = GetLastError();
			if (err == ERROR_ALREADY_EXISTS)
			{
				// clean up the mutex we just created, the application that already created it will deal with it
				CloseHandle(m_mutex);

				// need to log it properly
				Socket s_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
				// Address and port must equal those LogServer.LogHandler listens on.
				IPEndPoint m_endpoint = new IPEndPoint(new IPAddress(0x0101017F), Port);
				Byte[] m_buffer = new Byte[MaxSize];

				DateTime now = System.DateTime.Now;
				String text = String.Format("{0}/{1}/{2} {3}:{4}:{5} {6,5:G} {7}",
					now.Year.ToString("0000"),
					now.Month.ToString("00"),
					now.Day.ToString("00"),
					now.Hour.ToString("00"),
					now.Minute.ToString("00"),
					now.Second.ToString("00"),
					"Error",
					"Log Server already running... terminating this instance");

				// add the log level flag at the start of the log message
				int size = text.Length + 1;
				if (size > MaxSize)
				{
					size = MaxSize;
				}
				// Byte 0 is the command. Text follows from byte 1, cut to MaxSize - 1 characters,
				// each narrowed to its low byte.
				m_buffer[0] = (byte)LogServer.LogCommands.LC_None;
				int j = 0;
				for (int i = 1; i < size; i++)
				{
					m_buffer[i] = (byte)text[j++];
				}
				try
				{
					s_socket.SendTo(m_buffer, size, SocketFlags.None, m_endpoint);
				}
				catch (Exception e)
				{
					String message = e.Message;
				}
			}
			else
			{
				// The static field keeps the server reachable, and its foreground thread keeps the
				// process alive after Main returns.
				s_logServer = new LogServer();
			}
		}
	}
}
