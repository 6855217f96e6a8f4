using System;
using System.IO;
using System.Text;

namespace EZPrinterCE
{
	/// <summary>
	/// Base of every command between the GUI and the printer: the opcode byte, then the payload.
	/// Numbers go in host byte order (BitConverter), strings one byte a character.
	/// </summary>
	public class Command
	{
		#region Fields
		public static readonly Logger Log = Logger.GetLogger();

		private Stream m_stream;
		private int m_phcID = -1;
		private int m_status;
		#endregion

		#region Constructors
		public Command()
		{
		}

		public Command(int phcId)
		{
			m_phcID = phcId;
		}

		/// <summary>
		/// Reads the rest of the command from s, the opcode already taken.
		/// </summary>
		public Command(Stream s)
		{
			m_stream = s;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Handshake counter of the frame; -1 sends RemoteIO's CurrentPHC.
		/// </summary>
		public int PhcID
		{
			get { return m_phcID; }
			set { m_phcID = value; }
		}

		/// <summary>
		/// The result field of the frame the command came in.
		/// </summary>
		public int Status
		{
			get { return m_status; }
			set { m_status = value; }
		}

		/// <summary>
		/// Bytes WriteCommand puts out, the opcode included.
		/// </summary>
		public virtual int Size
		{
			get { return 1; }
		}
		#endregion

		#region Command methods
		public virtual void WriteCommand(Stream s)
		{
			m_stream = s;
		}

		public void WriteCommand(byte[] buf, int offset)
		{
			WriteCommand(new MemoryStream(buf, offset, buf.Length - offset));
		}
		#endregion

		#region Writing
		protected void SetByte(byte value)
		{
			m_stream.WriteByte(value);
		}

		protected void SetShort(short value)
		{
			SetBytes(BitConverter.GetBytes(value));
		}

		protected void SetUShort(ushort value)
		{
			SetBytes(BitConverter.GetBytes(value));
		}

		protected void SetUInt(uint value)
		{
			SetBytes(BitConverter.GetBytes(value));
		}

		protected void SetInt64(long value)
		{
			SetBytes(BitConverter.GetBytes(value));
		}

		protected void SetUInt64(ulong value)
		{
			SetBytes(BitConverter.GetBytes(value));
		}

		protected void SetString(string value)
		{
			if (value != null)
			{
				foreach (char c in value)
					m_stream.WriteByte((byte)c);
			}
		}

		protected void SetBytes(byte[] value)
		{
			if (value != null)
				m_stream.Write(value, 0, value.Length);
		}
		#endregion

		#region Reading
		protected byte GetByte()
		{
			int b = m_stream.ReadByte();
			if (b == -1)
				throw new EndOfStreamException();
			return (byte)b;
		}

		protected short GetShort()
		{
			return BitConverter.ToInt16(GetBytes(2), 0);
		}

		protected string GetString(short length)
		{
			StringBuilder text = new StringBuilder();
			foreach (byte b in GetBytes(length))
				text.Append((char)b);
			return text.ToString();
		}

		protected byte[] GetBytes(int length)
		{
			byte[] buf = new byte[length];
			int count = 0;
			while (count < length)
			{
				int rc = m_stream.Read(buf, count, length - count);
				if (rc <= 0)
					throw new EndOfStreamException();
				count += rc;
			}
			return buf;
		}
		#endregion
	}
}
