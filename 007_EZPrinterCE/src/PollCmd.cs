/*
 * Builds the printer command messages, each a Command subclass that serialises itself in
 * WriteCommand. Each override calls base.WriteCommand(s) first, then writes one
 * EZPDatastore.CommandId byte, then its own fields through the base class's SetByte, SetShort,
 * SetUShort, SetUInt, SetUInt64, SetInt64, SetString and SetBytes helpers. Where a class overrides
 * Size, the value equals the byte count of that id plus the fields it writes; classes without an
 * override use the base Size. Most commands share one layout: id byte, sub-type byte, then a
 * 16-bit value. CmdMsg and CmdData can also be rebuilt from a stream through the base(s)
 * constructor and the Get* readers, and CmdDataCalJob parses a CalJob from the bytes CmdData
 * reads.
 */
using System;
using System.IO;
using System.Text;

namespace EZPrinterCE
{

	/*----------------------------------------------------------------------------*/
	public class CmdNoOp : Command
	{
		#region Constructors
		/// <summary>
		/// Starts as an empty string, but the constructor always overwrites it with the caller's
		/// value.
		/// </summary>
		private string m_data = "";

		/// <summary>
		/// The caller's text becomes the whole payload after the id byte; it must not be null,
		/// because Size reads its Length.
		/// </summary>
		public CmdNoOp(string data)
		{
			m_data = data;
		}

		/// <summary>
		/// Writes the NoOp id byte and then the text, in the same order Size counts them.
		/// </summary>
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.NoOp);
			SetString(m_data);
		}

		#endregion

		#region Command methods

		/// <summary>
		/// Returns the character count plus one, so "ping" gives 5. A null m_data would throw here.
		/// </summary>
		public override int Size
		{
			get
			{
				return m_data.Length + 1;
			}
		}

		public override string ToString()
		{
			return String.Format("CmdNoOp");
		}
		#endregion
	}

	/*----------------------------------------------------------------------------*/
	/// <summary>
	/// Sent to the printer to abort any clean or job contained in the reply
	/// </summary>
	public class CmdAbortRequest : Command
	{
		#region Fields
		/// <summary>
		/// Raw sub-type byte. ToString casts it back to CommandIdSubType only to display it.
		/// </summary>
		private byte m_subType;
		/// <summary>
		/// Nothing in this class assigns this field, so it keeps the int default of 0 and the short
		/// written after the sub-type is zero.
		/// </summary>
		private int m_data;
		#endregion

		#region Constructors
		/// <summary>
		/// Only the sub-type is supplied. The trailing short is filled from m_data, which is never
		/// set here.
		/// </summary>
		public CmdAbortRequest(byte subType)
		{
			m_subType = subType;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// One id byte, one sub-type byte and a two-byte short: 1 + 1 + 2 = 4.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		/// <summary>
		/// The field order, id then sub-type then short, must match the 4 bytes reported by Size.
		/// </summary>
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
            SetByte((byte)EZPDatastore.CommandId.AbortRequest);
			SetByte(m_subType);
            SetShort((short)m_data);
		}

		public override string ToString()
		{
			// Casting the byte to the enum prints the member name when one matches. A value with
			// no named member prints as its number.
			return String.Format("CmdAbortRequest {0} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sends only the OpenCover id byte. There is no Size override, so the base class's Size
	/// applies.
	/// </summary>
	public class CmdOpenCover : Command
	{
		#region Constructors
		public CmdOpenCover()
		{
		}
		#endregion

		#region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.OpenCover);
		}

		public override string ToString()
		{
			return String.Format("CmdOpenCover");
		}
        #endregion
	}

	/// <summary>
	/// Carries a sub-type byte and a signed 16-bit value held in m_skipCal.
	/// </summary>
	public class CmdStartJob : Command
	{
		#region Fields
		private byte m_subType;
		/// <summary>
		/// Kept as a short and written with no cast, so any value from -32768 to 32767 goes out
		/// unchanged.
		/// </summary>
		private short m_skipCal;
		#endregion

		#region Constructors
		/// <summary>
		/// Both arguments are stored as given, with no range check.
		/// </summary>
		public CmdStartJob(byte subType, short skipCal)
		{
			m_subType = subType;
			m_skipCal = skipCal;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 id + 1 sub-type + 2 for m_skipCal = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			// The StartJob id comes first so the receiver can tell how to read the next three
			// bytes.
			SetByte((byte)EZPDatastore.CommandId.StartJob);
			SetByte(m_subType);
            SetShort(m_skipCal);
		}

		public override string ToString()
		{
			return String.Format("CmdStartJob {0} {1}", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_skipCal.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Same id, sub-type and short layout as the other request commands, with the
	/// ModelCutbackRequest id.
	/// </summary>
	public class CmdModelCutback : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
		#endregion

		#region Constructors
		/// <summary>
		/// The short argument widens into the int field. WriteCommand casts it back, so the value
		/// reaches the stream unchanged.
		/// </summary>
		public CmdModelCutback(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

		#region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes, matching the three Set calls below.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.ModelCutbackRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdModelCutback {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion

	}

	/// <summary>
	/// An id-only command. WriteCommand adds no payload after the EnterStandby byte.
	/// </summary>
	public class CmdEnterStandby : Command
	{
		#region Constructors
		public CmdEnterStandby()
		{
		}
		#endregion

		#region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.EnterStandby);
		}

		public override string ToString()
		{
			return String.Format("CmdEnterStandby");
		}
        #endregion
	}

	/// <summary>
	/// An id-only command, like CmdEnterStandby, but with the WakeSystem id.
	/// </summary>
	public class CmdWakeSystem : Command
	{
		#region Constructors
		public CmdWakeSystem()
		{
		}
		#endregion

		#region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.WakeSystem);
		}

		public override string ToString()
		{
			return String.Format("CmdWakeSystem");
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the OneTouchLogRetrieval id.
	/// </summary>
	public class CmdOneTouchLogRetrieval : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
		#endregion

		#region Constructors
		/// <summary>
		/// The short data is kept in an int field and narrowed back on write, which round-trips
		/// losslessly.
		/// </summary>
		public CmdOneTouchLogRetrieval(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.OneTouchLogRetrieval);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdOneTouchLogRetrieval {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion

	}

	/// <summary>
	/// An id-only command carrying the PauseJob id.
	/// </summary>
	public class CmdPauseJob : Command
	{
		#region Constructors
		public CmdPauseJob()
		{
		}
		#endregion

        #region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.PauseJob);
		}

		public override string ToString()
		{
			return String.Format("CmdPauseJob");
		}
        #endregion
	}

	/// <summary>
	/// An id-only command carrying the ResumeJob id.
	/// </summary>
	public class CmdResumeJob : Command
	{
		#region Constructors
		public CmdResumeJob()
		{
		}
		#endregion


		#region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.ResumeJob);
		}

		public override string ToString()
		{
			return String.Format("CmdResumeJob");
		}
        #endregion
	}

	/// <summary>
	/// An id-only command carrying the ClearJob id.
	/// </summary>
	public class CmdClearJob : Command
	{
		#region Constructors
		public CmdClearJob()
		{
		}
		#endregion

		#region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.ClearJob);
		}

		public override string ToString()
		{
			return String.Format("CmdClearJob");
		}
        #endregion
	}

	/// <summary>
	/// An id-only command carrying the TerminateJob id.
	/// </summary>
	public class CmdTerminateJob : Command
	{
		#region Constructors
		public CmdTerminateJob()
		{
		}
		#endregion

        #region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.TerminateJob);
		}

		public override string ToString()
		{
			return String.Format("CmdTerminateJob");
		}
        #endregion
	}

	/// <summary>
	/// An id-only command carrying the FinishJob id.
	/// </summary>
	public class CmdFinishJob : Command
	{
		#region Constructors
		public CmdFinishJob()
		{
		}
		#endregion

        #region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.FinishJob);
		}

		public override string ToString()
		{
			return String.Format("CmdFinishJob");
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the MDSCalRequest id.
	/// </summary>
	public class CmdMDSCalRequest : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
		#endregion

		#region Constructors
		public CmdMDSCalRequest(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes, the same as the other sub-type commands.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.MDSCalRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdMDSCalRequest {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the PaperRequest id.
	/// </summary>
	public class CmdPaperRequest : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
		#endregion

		#region Constructors
		public CmdPaperRequest(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.PaperRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdPaperRequest {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
    }

	/// <summary>
	/// Same layout as the other request commands, but the value is stored as a short, so no cast is
	/// needed on write.
	/// </summary>
	public class CmdTankRequest : Command
	{
		#region Fields
		private byte m_subType;
		/// <summary>
		/// Declared as a short, unlike most sibling classes that hold the value in an int.
		/// </summary>
		private short m_data;
		#endregion

		#region Constructors
		public CmdTankRequest(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.TankRequest);
			SetByte(m_subType);
			SetShort(m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdTankRequest {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
    }
	/// <summary>
	/// An id-only command carrying the FoamCut id.
	/// </summary>
	public class CmdFoamCut : Command
	{
		#region Constructors
		public CmdFoamCut()
		{
		}
		#endregion

		#region Command methods

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.FoamCut);
		}

		public override string ToString()
		{
			return String.Format("CmdFoamCut");
		}
        #endregion
	}

	/// <summary>
	/// Carries a single unsigned 32-bit trim amount and no sub-type byte.
	/// </summary>
	public class CmdTrimCut : Command
	{
        #region Fields
		private uint m_milsToTrim;
        #endregion

        #region Constructors
		/// <summary>
		/// Any uint is accepted. The special case for 10 is applied only when the command is
		/// written.
		/// </summary>
		public CmdTrimCut(uint milsToTrim)
		{
			m_milsToTrim = milsToTrim;
		}
        #endregion

		#region Command methods
		/// <summary>
		/// 1 id byte + 4 bytes for the uint = 5.
		/// </summary>
		public override int Size
		{
			get
			{
				return 5;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.TrimCut);

			// find how many mils past the standard trim we need
			if (m_milsToTrim == 10u)
			{
				// A request of exactly 10 mils goes out as 0.
				SetUInt(0);
			}
			else
			{
				// Any other amount is sent unchanged; 25 goes out as 25, not as 15.
				SetUInt(m_milsToTrim);
			}
		}

		public override string ToString()
		{
			return String.Format("CmdTrimCut");
		}
        #endregion
    }

	/// <summary>
	/// Sub-type and 16-bit data layout with the CutterRequest id.
	/// </summary>
	public class CmdCutterRequest : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
        #endregion

        #region Constructors
		public CmdCutterRequest(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
        #endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CutterRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdCutterRequest {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// The class name says Remote, but the id written is LockoutRequest. ToString reports the class
	/// name.
	/// </summary>
	public class CmdLockoutRemote : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
		#endregion

		#region Constructors
		public CmdLockoutRemote(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.LockoutRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdLockoutRemote {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the VacuumRequest id.
	/// </summary>
	public class CmdVacuumRequest : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
        #endregion

        #region Constructors
		public CmdVacuumRequest(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
        #endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.VacuumRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdVacuumRequest {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the CoolingFanRequest id.
	/// </summary>
	public class CmdCoolingFanRequest : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
		#endregion

		#region Constructors
		public CmdCoolingFanRequest(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CoolingFanRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdCoolingFanRequest {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sends a barcode as two enum bytes followed by a 64-bit value.
	/// </summary>
	public class CmdManualBarcode : Command
	{
        #region Fields
        private EZPDatastore.BarcodeType m_barcodeType;
        private EZPDatastore.BarcodeStatusType m_statusType;
        private ulong m_barcodeValue;
        #endregion

        #region Constructors
        /// <summary>
        /// The enums are stored as enums and narrowed to bytes only in WriteCommand, so their
        /// underlying values must fit in 0 to 255.
        /// </summary>
        public CmdManualBarcode(EZPDatastore.BarcodeType barcodeType, EZPDatastore.BarcodeStatusType statusType, ulong barcodeValue)
        {
            m_barcodeType = barcodeType;
            m_statusType = statusType;
            m_barcodeValue = barcodeValue;
        }
        #endregion

        #region Command methods
		/// <summary>
		/// 1 id + 1 type + 1 status + 8 for the ulong = 11 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
                return 11;
			}
		}

		/// <summary>
		/// The type byte comes before the status byte, and the 8-byte value comes last. Changing
		/// this order changes the wire layout but not Size.
		/// </summary>
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.ManualBarcode);
            SetByte((byte)m_barcodeType);
            SetByte((byte)m_statusType);
            SetUInt64(m_barcodeValue);
		}

		public override string ToString()
		{
            return String.Format("CmdManualBarcode {0} {1} ", m_barcodeType.ToString(), m_statusType.ToString(), m_barcodeValue.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the ThermalSetPoint id.
	/// </summary>
	public class CmdThermalSetPoint : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
        #endregion

        #region Constructors
		public CmdThermalSetPoint(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
        #endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.ThermalSetPoint);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
            return String.Format("CmdThermalSetPoint {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
    }

	/// <summary>
	/// Sub-type and 16-bit data layout with the ThermalOffset id.
	/// </summary>
	public class CmdThermalOffset : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
        #endregion

        #region Constructors
		public CmdThermalOffset(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
        #endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.ThermalOffset);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdThermalOffset {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sends a yes/no answer as a single byte after the id.
	/// </summary>
	public class CmdCrossPlateUsageConfirmed : Command
	{
		#region Fields
		private bool m_confirmed;
        #endregion

        #region Constructors
		public CmdCrossPlateUsageConfirmed(bool confirmed)
		{
			m_confirmed = confirmed;
		}
        #endregion

        #region Command methods
		/// <summary>
		/// 1 id byte + 1 flag byte = 2.
		/// </summary>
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
			SetByte((byte)EZPDatastore.CommandId.CrossPlateUsageConfirmed);
			// true is written as 1 and false as 0, so the receiver sees only those two byte
			// values.
			SetByte((byte)(m_confirmed ? 1 : 0));
		}

		public override string ToString()
		{
			return String.Format("CmdCrossPlateUsageConfirmed {0}", m_confirmed.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sends a sub-type byte and a signed distance in mils.
	/// </summary>
	public class CmdTableMove : Command
	{
		#region Fields
		private byte m_subType;
		/// <summary>
		/// Signed 16-bit, so one command can carry from -32768 to 32767 mils.
		/// </summary>
		private short m_amount_mils;
        #endregion

        #region Constructors
		public CmdTableMove(byte subType, short amount_mils)
		{
			m_subType = subType;
			m_amount_mils = amount_mils;
		}
        #endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.TableMove);
			SetByte(m_subType);
			SetShort(m_amount_mils);
		}

		public override string ToString()
		{
			// Unlike most siblings, ToString appends the unit after the amount, giving for example
			// "CmdTableMove <sub-type> 250 mils".
			return String.Format("CmdTableMove {0} {1} mils", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_amount_mils.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the PrintheadRequest id.
	/// </summary>
	public class CmdPrinthead : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
        #endregion

        #region Constructors
		public CmdPrinthead(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
        #endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.PrintheadRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdPrinthead {0} {1}", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the CarriageRequest id.
	/// </summary>
	public class CmdCarriage : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
		#endregion

		#region Constructors
		public CmdCarriage(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CarriageRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdCarriage {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sub-type and 16-bit data layout with the CameraRequest id.
	/// </summary>
	public class CmdCamera : Command
	{
		#region Fields
		private byte m_subType;
		private int m_data;
		#endregion

		#region Constructors
		public CmdCamera(byte subType, short data)
		{
			m_subType = subType;
			m_data = data;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 + 1 + 2 = 4 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 4;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CameraRequest);
			SetByte(m_subType);
			SetShort((short)m_data);
		}

		public override string ToString()
		{
			return String.Format("CmdCamera {0} {1} ", ((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_subType)).ToString(), m_data.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Sends two selector bytes and a signed 16-bit index.
	/// </summary>
	public class CmdAdjustTarget : Command
	{
		#region Fields
		private byte m_jet;
		private byte m_hiLo;
		private short m_index;
		#endregion

		#region Constructors
		/// <summary>
		/// Both selectors arrive as CommandIdSubType values and are narrowed to bytes straight
		/// away, so their underlying values must fit in a byte.
		/// </summary>
		public CmdAdjustTarget(EZPDatastore.CommandIdSubType jet, EZPDatastore.CommandIdSubType hiLo, short index)
		{
			m_jet = (byte)jet;
			m_hiLo = (byte)hiLo;
			m_index = index;
		}
		#endregion

        #region Command methods
		/// <summary>
		/// 1 id + 1 jet + 1 hiLo + 2 index = 5 bytes.
		/// </summary>
		public override int Size
		{
			get
			{
				return 5;
			}
		}

		/// <summary>
		/// Jet is written before hiLo, and the index goes last.
		/// </summary>
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.AdjustTarget);
			SetByte(m_jet);
			SetByte(m_hiLo);
			SetShort(m_index);
		}

		public override string ToString()
		{
			// Only the jet byte is mapped back to an enum name. hiLo prints as its raw number.
			return String.Format("CmdAdjustTarget {0} {1} {2} ",
				((EZPrinterCE.EZPDatastore.CommandIdSubType)(m_jet)).ToString(),
				m_hiLo.ToString(),
				m_index.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Description of CmdMsg.
	/// </summary>
	public class CmdMsg : Command
	{
        #region Enumerations
		/// <summary>
		/// Written to the stream as one byte. Info is pinned to 1, so Blocking, Reply and Cancel
		/// are 2, 3 and 4.
		/// </summary>
		public enum SubType
		{
            Info = 1,
			Blocking,
			Reply,
			Cancel
		}
		/// <summary>
		/// Also written as one byte. None is 0 and the rest count up to FireNPurge at 10.
		/// </summary>
		public enum MessageType
		{
			None = 0,
			Purging,
			JetTest,
			JobUpdate,
			CarriageFreeFloat,
			CarriageFreeFloatJobSetup,
			CloseCoverToContinue,
			VolumeCalibration,
			TablePosCheck,
			NewJetDetected,
			FireNPurge
		}
        #endregion

        #region Fields
        /// <summary>
        /// Protected, so subclasses can write these directly. Writing m_data that way does not
        /// update m_length the way the Data setter does.
        /// </summary>
        protected SubType m_subCommand;
		protected MessageType m_msgType;
		/// <summary>
		/// Set to -1 by both building constructors. Only the stream constructor loads a real value.
		/// </summary>
		protected short m_sequence;
		/// <summary>
		/// Kept in step with m_data by the constructors and the Data setter. WriteCommand sends it
		/// and Size adds it.
		/// </summary>
		protected short m_length;
		protected string m_data;
        #endregion

		#region Constructors
		/// <summary>
		/// Rebuilds a message from a stream. The fields are read in the same order WriteCommand
		/// writes them.
		/// </summary>
		public CmdMsg(Stream s) : base(s) 
		{
			m_subCommand = (SubType)GetByte();
			m_msgType = (MessageType)GetByte();
			m_sequence = GetShort();
			m_length = GetShort();
			try
			{
				// Reads exactly the number of characters given by the length field just read.
				m_data = GetString(m_length);
			}
			catch (Exception)
			{
				// If reading the text fails, the length is zeroed and m_data stays null, so the
				// object still holds the header fields.
				m_length = 0;
			}
		}

		/// <summary>
		/// Builds an outgoing message and passes phcID to the base constructor. A null data leaves
		/// the length at 0.
		/// </summary>
		public CmdMsg(int phcID, SubType type, MessageType msgType, string data) : base(phcID)
		{
			m_subCommand = type;
			m_msgType = msgType;
			m_sequence = -1;
			m_length = 0;
			if (data != null)
			{
				// The cast to short assumes the text is no longer than 32767 characters.
				m_length = (short)data.Length;
			}
			m_data = data;
		}

		/// <summary>
		/// The same as the phcID overload, but it uses the base class's parameterless constructor.
		/// </summary>
		public CmdMsg(SubType type, MessageType msgType, string data)
		{
			m_subCommand = type;
			m_msgType = msgType;
			m_sequence = -1;
			m_length = 0;
			if (data != null)
			{
				m_length = (short)data.Length;
			}
			m_data = data;
		}
		#endregion

		#region Functions

		/// <summary>
		/// Read/Write field
		/// </summary>
		public SubType SubCommand
		{
			get { return m_subCommand; }
			set { m_subCommand = value; }
		}


		/// <summary>
		/// Read/Write field
		/// </summary>
		public MessageType MsgType
		{
			get { return m_msgType; }
			set { m_msgType = value; }
		}

		/// <summary>
		/// Read/Write field
		/// </summary>
		public string Data
		{
			get { return m_data; }
			// Updates the length together with the text, so Size and WriteCommand agree with the
			// new value. Null gives length 0.
			set
			{
				m_data = value;
				m_length = 0;
				if (value != null)
				{
					m_length = (short)value.Length;
				}
			}
		}
		#endregion

        #region Command methods
		/// <summary>
		/// Counts 7 header bytes plus one byte per character. "abc" gives 10, and an empty or null
		/// text gives 8, because one terminator byte is added.
		/// </summary>
		public override int Size
		{
			get
			{
				int length = 0;
				// command
				length = length + 1;

				// subcommand
				length = length + 1;

				// msgType
				length = length + 1;

				// sequence
				length = length + 2;

				// length
				length = length + 2;

				// string length
				length = length + m_length;

				// if empty string add the NULL terminator
				if (m_length == 0)
					length = length + 1;

				return length;
			}
		}

		/// <summary>
		/// The header order is id, sub-command, message type, sequence, length, then the text. It
		/// must match the sums in Size.
		/// </summary>
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.Msg);
			SetByte((byte)m_subCommand);
			SetByte((byte)m_msgType);
			SetShort(m_sequence);
			SetShort(m_length);
			SetString(m_data);
		}

		public override string ToString()
		{
			// The message type name is left out when it is None, so type None with data "hi" gives
			// " hi", with a leading space.
			return string.Format("{0} {1}", (m_msgType != MessageType.None) ? m_msgType.ToString() : "", m_data);
		}
        #endregion
	}

	/// <summary>
	/// Description of CmdTestTankPressureSystem.
	/// </summary>
	public class CmdTestTankPressureSystem : Command
	{
        #region Fields
		/// <summary>
		/// Two tank values in mils, each written as an unsigned 16-bit field.
		/// </summary>
		private ushort m_BuildTankMils;
		private ushort m_SupportTankMils;
        #endregion

        #region Constructors
		/// <summary>
		/// The int arguments are narrowed to ushort, so callers must keep each value within 0 to
		/// 65535.
		/// </summary>
		public CmdTestTankPressureSystem(int BuildTankMils, int SupportTankMils)
		{
			m_BuildTankMils = (ushort)BuildTankMils;
			m_SupportTankMils = (ushort)SupportTankMils;
		}
        #endregion

        #region Command methods
		public override int Size
		{
			get
			{
				// 1 id + 2 + 2 = 5 bytes.
				return 5;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.TestTankPressureSystem);
			// The build tank value precedes the support tank value in the stream.
			SetUShort(m_BuildTankMils);
			SetUShort(m_SupportTankMils);
		}

		public override string ToString()
		{
			return String.Format("CmdTestTankPressureSystem {0} {1}", m_BuildTankMils.ToString(), m_SupportTankMils.ToString());
		}
        #endregion
	}

	/// <summary>
	/// Description of CmdMeasureTankLevels.
	/// </summary>
	public class CmdMeasureTankLevels : Command
	{
        #region Constructors
		/// <summary>
		/// An id-only command carrying the CmdMeasureTankLevels id.
		/// </summary>
		public CmdMeasureTankLevels()
		{
		}
        #endregion

        #region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CmdMeasureTankLevels);
		}

		public override string ToString()
		{
			return String.Format("CmdMeasureTankLevels");
		}
        #endregion
    }

	#region Clean Alerts

	/// <summary>
	/// Description of CmdSetLEDWarning.
	/// </summary>
	public class CmdSetLEDWarning : Command
	{
        #region Fields
		//warning LED state
		ushort m_LEDState;
        #endregion

        #region Constructors
		/// <summary>
		/// Maps the LED state to the wire code: 0 for off, 1 for on, 2 for blinking.
		/// </summary>
		public CmdSetLEDWarning(LEDDevices.LEDState_t LEDState)
		{
			switch (LEDState)
			{
				case LEDDevices.LEDState_t.LED_Off:
					m_LEDState = 0; //OFF
					break;
				case LEDDevices.LEDState_t.LED_On:
					m_LEDState = 1; //ON
					break;
				case LEDDevices.LEDState_t.LED_Blink:
					m_LEDState = 2; //BLINKING
					break;
				// Any other state leaves the field at its default of 0, which is sent the same as
				// off.
				default:
					break;
			}
		}
        #endregion

        #region Command methods
		public override int Size
		{
			get
			{
				// 1 id byte + 2 bytes for the ushort state = 3.
				return 3;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CmdSetLEDWarning);
			SetUShort(m_LEDState);
		}

		public override string ToString()
		{
			return String.Format("CmdSetLEDWarning");
		}
        #endregion
	}

	/// <summary>
	/// Description of CmdSetLEDIntervention.
	/// </summary>
	public class CmdSetLEDIntervention : Command
	{
        #region Fields
		//intervention LED state
		ushort m_LEDState;
        #endregion

        #region Constructors
		/// <summary>
		/// Uses the same 0, 1, 2 mapping as CmdSetLEDWarning, but is sent with the intervention id.
		/// </summary>
		public CmdSetLEDIntervention(LEDDevices.LEDState_t LEDState)
		{
			switch (LEDState)
			{
				case LEDDevices.LEDState_t.LED_Off:
					m_LEDState = 0; //OFF
					break;
				case LEDDevices.LEDState_t.LED_On:
					m_LEDState = 1; //ON
					break;
				case LEDDevices.LEDState_t.LED_Blink:
					m_LEDState = 2; //BLINKING
					break;
				// An unlisted state leaves 0, which is indistinguishable from off.
				default:
					break;
			}
		}
        #endregion

        #region Command methods
		public override int Size
		{
			get
			{
				// 1 + 2 = 3 bytes.
				return 3;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CmdSetLEDIntervention);
			SetUShort(m_LEDState);
		}

		public override string ToString()
		{
			return String.Format("CmdSetLEDIntervention");
		}
        #endregion
	}
		/// <summary>
		/// Description of CmdSetSmartCalTime.
		/// </summary>
		public class CmdSetSmartCalTime : Command
		{
			#region Fields
			ushort m_smartCalTime;
            #endregion

            #region Constructors
			/// <summary>
			/// Turns the interval choice into a number of hours sent as a ushort. For example,
			/// ExpireTime_72 sends 72.
			/// </summary>
			public CmdSetSmartCalTime(PrinterStatus.SmartCalTimeIntervals_t time)
		{
			switch (time)
			{
				case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_0:
					m_smartCalTime = 0; //hours
					break;
				case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_36:
					m_smartCalTime = 36; //hours
					break;
				case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_72:
					m_smartCalTime = 72; //hours
					break;
				case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_96:
					m_smartCalTime = 96; //hours
					break;
				case PrinterStatus.SmartCalTimeIntervals_t.ExpireTime_120:
					m_smartCalTime = 120; //hours
					break;
				// An unlisted interval leaves 0 hours, the same value as ExpireTime_0.
				default:
					break;
			}
		}
            #endregion

            #region Command methods
			public override int Size
		{
			get
			{
				// 1 id byte + 2 bytes for the hours = 3.
				return 3;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CmdSetSmartCalTime);
			SetUShort(m_smartCalTime);
		}

		public override string ToString()
		{
			return String.Format("CmdSetSmartCalTime");
		}
        #endregion
	}
	
	/// <summary>
	/// Description of CmdResetVolCalTimes.
	/// </summary>
	public class CmdResetVolCalTimes : Command
	{
        #region Constructors
		/// <summary>
		/// An id-only command carrying the CmdResetVolCalTimes id.
		/// </summary>
		public CmdResetVolCalTimes()
		{
		}
        #endregion

        #region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CmdResetVolCalTimes);
		}
		public override string ToString()
		{
			return String.Format("CmdResetVolCalTimes");
		}
        #endregion
	}
	
	/// <summary>
	/// Description of CmdRegBackup.
	/// </summary>
	public class CmdRegBackup : Command
	{
        #region Constructors
		/// <summary>
		/// An id-only command carrying the CmdRegBackup id.
		/// </summary>
		public CmdRegBackup()
		{
		}
        #endregion

        #region Command methods
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CmdRegBackup);
		}
		public override string ToString()
		{
			return String.Format("CmdRegBackup");
		}
        #endregion
    }

    /// <summary>
    /// An id-only command carrying the CmdRegGetList id.
    /// </summary>
    public class CmdRegGetList : Command
    {
        #region Constructors
        public CmdRegGetList()
        {
        }
        #endregion

        #region Command methods
        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);
            SetByte((byte)EZPDatastore.CommandId.CmdRegGetList);
        }
        public override string ToString()
        {
            return String.Format("CmdRegGetList");
        }
        #endregion
    }

    /// <summary>
    /// Names the backup to restore by a timestamp sent as a 64-bit value.
    /// </summary>
    public class CmdRegRestore : Command
	{
		#region Fields
        private DateTime m_dateTime;
        #endregion
        
        #region Constructors
        public CmdRegRestore(DateTime dateTime)
        {
            m_dateTime = dateTime;
        }
	    #endregion

        #region Command methods
		public override int Size
		{
			get
			{
				// 1 id byte + 8 bytes for the Int64 timestamp = 9.
				return 9;
			}
		}

		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.CmdRegRestore);
            // ToFileTime converts local time to UTC and gives a count of 100-nanosecond ticks. It
            // throws for dates earlier than the file-time epoch, so that case surfaces at write
            // time.
            SetInt64(m_dateTime.ToFileTime());
		}
		public override string ToString()
		{
			return String.Format("CmdRegRestore");
		}
        #endregion
    }

    /// <summary>
    /// An id-only command carrying the CmdRegRestoreDefault id. Unlike CmdRegRestore, it sends no
    /// timestamp.
    /// </summary>
    public class CmdRegRestoreDefault : Command
    {
        #region Constructors
        public CmdRegRestoreDefault()
        {
        }
        #endregion

        #region Command methods
        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);
            SetByte((byte)EZPDatastore.CommandId.CmdRegRestoreDefault);
        }
        public override string ToString()
        {
            return String.Format("CmdRegRestore");
        }
        #endregion
    }
    
    /// <summary>
    /// Resets the printer tank history - think new filters 
    /// </summary>
    public class CmdTankFiltersReplaced : Command
    {
        #region Constructors
        /// <summary>
        /// An id-only command carrying the TankFiltersReplaced id.
        /// </summary>
        public CmdTankFiltersReplaced()
        {
        }
        #endregion

        #region Command methods
        public override void WriteCommand(Stream s)
        {
            base.WriteCommand(s);
            SetByte((byte)EZPDatastore.CommandId.TankFiltersReplaced);
        }
        public override string ToString()
        {
            return String.Format("CmdTankFiltersReplaced");
        }
        #endregion
    }

	#endregion

	#region CmdData
	/// <summary>
	/// Description of CmdData.
	/// </summary>
	public class CmdData : Command
	{
		#region Fields
		/// <summary>
		/// For outgoing data this is the payload length plus one, or 1 when there is no payload.
		/// For incoming data it is the length read from the stream.
		/// </summary>
		protected short m_length;
		protected EZPDatastore.SubType m_subCommand;
		protected byte[] m_data;
		#endregion

		#region Constructors
		/// <summary>
		/// Protected, so that subclasses can build the object without reading a stream or setting a
		/// payload.
		/// </summary>
		protected CmdData() { }
		protected CmdData(int phcID) : base(phcID) { }

		/// <summary>
		/// Takes the length from the caller and reads that many bytes into m_data. The
		/// ushort-to-short cast expects len to be at most 32767.
		/// </summary>
		public CmdData(Stream s, EZPDatastore.SubType subType, ushort len) : base(s)
		{
			m_length = (short)len;
			m_subCommand = subType;
			m_data = GetBytes(m_length);
		}

		/// <summary>
		/// With a 10-byte array, m_length becomes 11. With null, it is 1 and m_data stays null.
		/// </summary>
		public CmdData(EZPDatastore.SubType type, byte[] data)
		{
			m_subCommand = type;
			m_length = 1;
			if (data != null)
			{
				m_length = (short)(data.Length + 1);
			}
			m_data = data;
		}

		/// <summary>
		/// The same length rule as the overload above, with phcID passed to the base constructor.
		/// </summary>
		public CmdData(int phcID, EZPDatastore.SubType type, byte[] data) : base(phcID)
		{
			m_subCommand = type;
			m_length = 1;
			if (data != null)
			{
				m_length = (short)(data.Length + 1);
			}
			m_data = data;
		}
		#endregion

		#region Functions

		/// <summary>
		/// Read/Write field
		/// </summary>
		public EZPDatastore.SubType SubCommand
		{
			get { return m_subCommand; }
			set { m_subCommand = value; }
		}

		#endregion
		#region Command methods
		/// <summary>
		/// Adds 1 for the command, 2 for the length and 1 for the sub-command to m_length. For a
		/// 10-byte payload this is 4 + 11 = 15.
		/// </summary>
		public override int Size
		{
			get
			{
				int length = 0;
				// command
				length = length + 1;
				// length
				length = length + 2;
				// subcommand
				length = length + 1;

				// data
				length = length + m_length;

				return length;
			}
		}

		/// <summary>
		/// Writes the length before the sub-command byte and the raw bytes last.
		/// </summary>
		public override void WriteCommand(Stream s)
		{
			base.WriteCommand(s);
			SetByte((byte)EZPDatastore.CommandId.Data);
			SetShort(m_length);
			SetByte((byte)m_subCommand);
			SetBytes(m_data);
		}

		/// <summary>
		/// Reads the payload as two-byte characters up to m_length - 1. With 4 data bytes, m_length
		/// is 5, i takes 0 and 2, and two characters are shown.
		/// </summary>
		public override string ToString()
		{
			string data = "";
			if (m_length > 0)
			{
				System.Text.StringBuilder newData = new System.Text.StringBuilder();
				// Each step moves two bytes, the size of a char, through m_data.
				for (int i = 0; i < m_length - 1; i += sizeof(char))
				{
					newData.Append(BitConverter.ToChar(m_data, i));
				}
				data = newData.ToString();
			}

			return string.Format("CmdData {0} {1}", m_subCommand.ToString(), data);
		}
		#endregion
	}

	/// <summary>
	/// A CmdData whose payload is decoded into a CalJob as soon as it has been read.
	/// </summary>
	public class CmdDataCalJob : CmdData
	{
		#region Fields
		protected EZPDatastore.CalJob m_CalJob;
		#endregion

		/// <summary>
		/// The base constructor runs first and fills m_data, so the CalJob can parse it from offset
		/// 0.
		/// </summary>
		public CmdDataCalJob(Stream s, ushort len) : base(s, EZPDatastore.SubType.CmdDataCalJob, len)
		{
			m_CalJob = new EZPDatastore.CalJob(m_data, 0);
		}

		/// <summary>
		/// Returns the CalJob parsed when the object was built. It is not re-read from m_data
		/// later.
		/// </summary>
		public EZPDatastore.CalJob Data
		{
			get
			{
				return m_CalJob;
			}
		}
	}
	#endregion
}
