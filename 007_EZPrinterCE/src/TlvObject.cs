using System;
using System.Collections;
using System.Text;

namespace EZPrinterCE
{
	/// <summary>
	/// The TLV data of a Data command. At the object's offset a uint16 gives the byte count of the
	/// entries that follow; each entry is a tag byte, a uint16 value length and the value. Numbers
	/// are in host byte order (BitConverter), a bool is one byte (0 false), a string one byte a
	/// character without terminator, an embedded object a complete TLV object of its own.
	/// A getter whose tag is absent returns the given default.
	/// </summary>
	public class TlvObject
	{
		#region Fields
		private byte[] m_buffer;
		// tag -> offset of the value in m_buffer; m_lengths holds its byte count
		private Hashtable m_offsets = new Hashtable();
		private Hashtable m_lengths = new Hashtable();
		#endregion

		#region Constructors
		public TlvObject(byte[] buf, int offset)
		{
			m_buffer = buf;
			if ((buf == null) || (offset < 0) || (offset + 2 > buf.Length))
				return;

			int end = offset + 2 + BitConverter.ToUInt16(buf, offset);
			if (end > buf.Length)
				end = buf.Length;

			int pos = offset + 2;
			while (pos + 3 <= end)
			{
				int tag = buf[pos];
				int len = BitConverter.ToUInt16(buf, pos + 1);
				pos += 3;
				if (pos + len > end)
					break;
				// the first entry of a tag counts
				if (!m_offsets.ContainsKey(tag))
				{
					m_offsets[tag] = pos;
					m_lengths[tag] = len;
				}
				pos += len;
			}
		}
		#endregion

		#region Getters
		/// <summary>
		/// Offset of the tag's value when it holds at least size bytes, else -1.
		/// </summary>
		private int Find(int tag, int size)
		{
			if (!m_offsets.ContainsKey(tag) || ((int)m_lengths[tag] < size))
				return -1;
			return (int)m_offsets[tag];
		}

		public bool getBool(int tag, bool defaultValue)
		{
			int pos = Find(tag, 1);
			return (pos < 0) ? defaultValue : (m_buffer[pos] != 0);
		}

		public byte getByte(int tag, byte defaultValue)
		{
			int pos = Find(tag, 1);
			return (pos < 0) ? defaultValue : m_buffer[pos];
		}

		public Int16 getInt16(int tag, Int16 defaultValue)
		{
			int pos = Find(tag, 2);
			return (pos < 0) ? defaultValue : BitConverter.ToInt16(m_buffer, pos);
		}

		public UInt16 getUInt16(int tag, UInt16 defaultValue)
		{
			int pos = Find(tag, 2);
			return (pos < 0) ? defaultValue : BitConverter.ToUInt16(m_buffer, pos);
		}

		public Int32 getInt32(int tag, Int32 defaultValue)
		{
			int pos = Find(tag, 4);
			return (pos < 0) ? defaultValue : BitConverter.ToInt32(m_buffer, pos);
		}

		public UInt32 getUInt32(int tag, UInt32 defaultValue)
		{
			int pos = Find(tag, 4);
			return (pos < 0) ? defaultValue : BitConverter.ToUInt32(m_buffer, pos);
		}

		public Int64 getInt64(int tag, Int64 defaultValue)
		{
			int pos = Find(tag, 8);
			return (pos < 0) ? defaultValue : BitConverter.ToInt64(m_buffer, pos);
		}

		public float getFloat(int tag, float defaultValue)
		{
			int pos = Find(tag, 4);
			return (pos < 0) ? defaultValue : BitConverter.ToSingle(m_buffer, pos);
		}

		public string getString(int tag, string defaultValue)
		{
			int pos = Find(tag, 0);
			if (pos < 0)
				return defaultValue;
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < (int)m_lengths[tag]; i++)
				text.Append((char)m_buffer[pos + i]);
			return text.ToString();
		}

		/// <summary>
		/// The object held under tag, or null when the tag is absent.
		/// </summary>
		public TlvObject getEmbeddedTlvObject(int tag)
		{
			int pos = Find(tag, 2);
			return (pos < 0) ? null : new TlvObject(m_buffer, pos);
		}
		#endregion
	}
}
