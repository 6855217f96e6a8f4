/*
 * Sends log lines over UDP to a local log service through one shared socket. GetLogger creates the
 * single instance on first use under s_lock. Each level method formats a timestamped line, and
 * Send writes it as one datagram, silently dropping it if sending fails.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace EZPrinterCE
{
	/// <summary>
	/// Client of the log service (LogServer): each line goes as one datagram to 127.1.1.1:61453,
	/// byte 0 the log command (LC_None), then the text in the service's line format, one byte a
	/// character.
	/// </summary>
	public class Logger
	{
		#region Fields
		const int Port = 61453;
		const int MaxSize = 1024;
		const byte LC_None = 0;

		private static Logger s_logger;
		private static readonly object s_lock = new object();

		private Socket m_socket;
		private IPEndPoint m_endpoint;
		#endregion

		#region Constructors
		private Logger()
		{
			m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			m_endpoint = new IPEndPoint(new IPAddress(0x0101017F), Port);
		}

		public static Logger GetLogger()
		{
			lock (s_lock)
			{
				if (s_logger == null)
					s_logger = new Logger();
				return s_logger;
			}
		}
		#endregion

		#region Logging
		public void Debug(string msg) { Send("Debug", msg); }

		public void Info(string msg) { Send("Info", msg); }

		public void Warn(string msg) { Send("Warn", msg); }

		public void Error(string msg) { Send("Error", msg); }

		private void Send(string level, string msg)
		{
			DateTime now = System.DateTime.Now;
			// The level is right-aligned in five characters, so "Info" becomes " Info" and the
			// message columns line up.
			string text = String.Format("{0}/{1}/{2} {3}:{4}:{5} {6,5:G} {7}",
				now.Year.ToString("0000"),
				now.Month.ToString("00"),
				now.Day.ToString("00"),
				now.Hour.ToString("00"),
				now.Minute.ToString("00"),
				now.Second.ToString("00"),
				level,
				msg);

			// One byte goes to the command, so a longer line is cut to its first 1023 characters.
			// Each char is cast to a byte, which keeps only its low 8 bits.
			int size = Math.Min(text.Length + 1, MaxSize);
			byte[] buffer = new byte[size];
			buffer[0] = LC_None;
			for (int i = 1; i < size; i++)
				buffer[i] = (byte)text[i - 1];
			try
			{
				// The lock that guards creation also serializes sends from several threads on the
				// one socket.
				lock (s_lock)
					m_socket.SendTo(buffer, size, SocketFlags.None, m_endpoint);
			}
			catch (Exception e)
			{
				string message = e.Message;
			}
		}
		#endregion
	}
}
