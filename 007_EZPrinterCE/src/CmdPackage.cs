using System;
using System.IO;

namespace EZPrinterCE
{
	/// <summary>
	/// Asks the printer to scan the RFID tag of a material package; the answer comes back as a
	/// CmdDataRfidTagScanResult.
	/// </summary>
	public class CmdPackageScanRequest : Command
	{
		#region Fields
		private MaterialKind_t m_kind;
		#endregion

		#region Constructors
		public CmdPackageScanRequest(MaterialKind_t kind)
		{
			m_kind = kind;
		}
		#endregion

		#region Command methods
		public override int Size
		{
			get
			{
				// Opcode and material kind byte.
				return 2;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.PackageScanRequest);
			SetByte((byte)m_kind);
		}

		public override string ToString()
		{
			return String.Format("CmdPackageScanRequest {0}", m_kind);
		}
		#endregion
	}

	/// <summary>
	/// Asks the printer to take the credits of the scanned package for one material; the answer
	/// comes back as a CmdDataRfidTagScanResult.
	/// </summary>
	public class CmdPackageCreditRemovalRequest : Command
	{
		#region Fields
		private MaterialKind_t m_kind;
		#endregion

		#region Constructors
		public CmdPackageCreditRemovalRequest(MaterialKind_t kind)
		{
			m_kind = kind;
		}
		#endregion

		#region Command methods
		public override int Size
		{
			get
			{
				return 2;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.PackageCreditRemovalRequest);
			SetByte((byte)m_kind);
		}

		public override string ToString()
		{
			return String.Format("CmdPackageCreditRemovalRequest {0}", m_kind);
		}
		#endregion
	}
}
