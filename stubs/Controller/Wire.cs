// Stand-in for the printer controller (a separate program on the printer, not in the
// repository): the frame and TLV encoding it shares with the GUI (EZPDatastore.CmdWrapper,
// PollCmd's CmdData, the GUI's TlvObject). All numbers little-endian.
using System;
using System.IO;
using System.Text;

namespace Controller
{
    /// <summary>Writes one TLV object: uint16 byte count of the entries, then tag, uint16 len, value.</summary>
    class TlvWriter
    {
        MemoryStream m_entries = new MemoryStream();

        public TlvWriter Add(byte tag, byte[] value)
        {
            m_entries.WriteByte(tag);
            m_entries.Write(BitConverter.GetBytes((ushort)value.Length), 0, 2);
            m_entries.Write(value, 0, value.Length);
            return this;
        }

        public TlvWriter Byte(byte tag, int v) { return Add(tag, new byte[] { (byte)v }); }
        public TlvWriter Bool(byte tag, bool v) { return Add(tag, new byte[] { (byte)(v ? 1 : 0) }); }
        public TlvWriter Int16(byte tag, int v) { return Add(tag, BitConverter.GetBytes((short)v)); }
        public TlvWriter UInt16(byte tag, int v) { return Add(tag, BitConverter.GetBytes((ushort)v)); }
        public TlvWriter Int32(byte tag, int v) { return Add(tag, BitConverter.GetBytes(v)); }
        public TlvWriter UInt32(byte tag, uint v) { return Add(tag, BitConverter.GetBytes(v)); }
        public TlvWriter Int64(byte tag, long v) { return Add(tag, BitConverter.GetBytes(v)); }
        public TlvWriter Float(byte tag, float v) { return Add(tag, BitConverter.GetBytes(v)); }
        public TlvWriter String(byte tag, string v) { return Add(tag, Encoding.ASCII.GetBytes(v)); }
        public TlvWriter Object(byte tag, TlvWriter o) { return Add(tag, o.ToArray()); }

        public TlvWriter Time(byte tag, DateTime t)
        {
            return Object(tag, new TlvWriter().Int16(0, t.Year).Int16(1, t.Month).Int16(2, t.Day)
                .Int16(3, t.Hour).Int16(4, t.Minute).Int16(5, t.Second));
        }

        public byte[] ToArray()
        {
            byte[] entries = m_entries.ToArray();
            byte[] o = new byte[2 + entries.Length];
            BitConverter.GetBytes((ushort)entries.Length).CopyTo(o, 0);
            entries.CopyTo(o, 2);
            return o;
        }
    }

    static class Wire
    {
        public const int Marker = 0x55AA55AA;
        public const int HeaderSize = 32;
        public const int Data = 28;
        // The control software version the controller reports in its frames and machine specs.
        public static readonly int[] Version = { 1, 202, 1, 3 };
        public const int ProtocolVersion = 1;

        /// <summary>A frame holding a Data command: opcode 28, uint16 data length, subtype, TLV object.</summary>
        public static byte[] DataFrame(SubType subType, TlvWriter tlv)
        {
            byte[] data = tlv.ToArray();
            MemoryStream s = new MemoryStream();
            Put(s, Marker);
            Put(s, HeaderSize + 4 + data.Length);
            foreach (int part in Version)
                Put(s, part);
            Put(s, 0); // result
            Put(s, 0); // phc
            s.WriteByte(Data);
            s.Write(BitConverter.GetBytes((ushort)data.Length), 0, 2);
            s.WriteByte((byte)subType);
            s.Write(data, 0, data.Length);
            if (s.Length >= 1024)
                throw new InvalidOperationException(subType + " frame too long");
            return s.ToArray();
        }

        static void Put(Stream s, int v) { s.Write(BitConverter.GetBytes(v), 0, 4); }

        /// <summary>Reads one frame and returns its command bytes (opcode first), or null at end of stream.</summary>
        public static byte[] ReadCommand(Stream s)
        {
            byte[] head = new byte[HeaderSize];
            if (!ReadFully(s, head, HeaderSize))
                return null;
            if (BitConverter.ToInt32(head, 0) != Marker)
                throw new InvalidDataException("bad frame marker");
            int length = BitConverter.ToInt32(head, 4);
            if (length <= HeaderSize || length > 1024)
                throw new InvalidDataException("bad frame length " + length);
            byte[] cmd = new byte[length - HeaderSize];
            if (!ReadFully(s, cmd, cmd.Length))
                return null;
            return cmd;
        }

        static bool ReadFully(Stream s, byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = s.Read(buf, got, count - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }
    }

    /// <summary>EZPDatastore.SubType</summary>
    enum SubType
    {
        CommandEnables, JobStatus, LEDStatus, ServerStatus, ThermalDevice, ConnectionStatus,
        FaultStatus, JetMemory, JetStatus, JetUsage, JetCal, CalJob, MachineSpecs, MDSStatus,
        MultiJetCheck, PlateStatus, Table, TankDevices, BarcodeScanResult, RegList, RfidTagScanResult
    }

    /// <summary>EZPDatastore.CommandId</summary>
    enum CommandId
    {
        NoOp, StartJob, EnterStandby, WakeSystem, PauseJob, ResumeJob, ClearJob, TerminateJob,
        FinishJob, CrossPlateUsageConfirmed, OpenCover, TableMove, PrintheadRequest, TrimCut,
        FoamCut, CameraRequest, ModelCutbackRequest, PaperRequest, CarriageRequest, CutterRequest,
        VacuumRequest, MDSCalRequest, ThermalSetPoint, ThermalOffset, TankRequest,
        CoolingFanRequest, LockoutRequest, Msg, Data, ManualBarcode, OneTouchLogRetrieval,
        AdjustTarget, TestTankPressureSystem, AbortRequest, MeasureTankLevels, RegBackup,
        RegGetList, RegRestore, RegRestoreDefault, SetLEDWarning, SetLEDIntervention,
        ResetVolCalTimes, SetSmartCalTime, TankFiltersReplaced, PackageScanRequest,
        PackageCreditRemovalRequest
    }

    /// <summary>EZPDatastore.SystemState_t</summary>
    enum SystemState
    {
        Null, Init, Diagnostic, Idle, Standby, JobWaiting, JobRunning, JobPaused, CalRunning, CalPaused
    }
}
