// Stand-in for the printer controller (a separate program on the printer, not in the
// repository): the printer's state as the controller reports it, the GUI's commands applied to
// it in the plainest way, and the status frames that report it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Controller
{
    class Printer
    {
        // Values of the GUI's EZPDatastore enums used here.
        const int LevelLow = 3, LevelOK = 4;                          // MaterialLevel_t
        const int JobNone = 1, JobReady = 6, JobRunning = 7, JobFinished = 8; // JobState_t
        const int CoverOpen = 1, CoverClose = 2;                      // CoverState_t
        const int COS_CoverIsClosed = 1, COS_CoverIsOpen = 4;         // CoverOpenState_t
        const int LED_Off = 0, LED_Blink = 1, LED_On = 2;             // LEDState_t
        const int TableAtHome = 0, TableAtTopOfFoam = 1, TableAtTopOfModel = 2, TableAtPosition = 3; // TableStatus_t
        const float TopOfFoam_inch = 2.0f, Bottom_inch = 10.0f, LayerHeight_inch = 0.002f;
        const int LayersPerJob = 200;
        const int BuildMaterial = 2, SupportMaterial = 3;             // MaterialKind_t
        const int PackMidas = 0, PackMelt = 1, PackMixed = 2;         // CreditInformation_Form.MaterialType
        const int ScanSuccess = 1, ScanTagScannerError = 3, ScanNoCreditsOfKind = 5, ScanNoCreditsLeft = 6; // RfidTagScanResult.ResultCode_t
        const int CrayonsPerPackage = 4;
        const int RegListIdle = 1, RegListBackupSucess = 3, RegListRestoreSucess = 6, RegListRestoreFail = 7; // RegListStatus_t
        const int RegListNoError = 0, RegListFileNotFound = 1;       // RegListError_t
        const int NeedSerialNumber = 0x80;                            // MaterialSN_t
        const int TableFaulted = 6;                                   // TableStatus_t
        const int PaperLow = 2, PaperOK = 3, PaperInUse = 8;          // PaperState_t
        const int CameraOK = 1, CameraFault = 3;                      // CameraState_t
        const int VacuumOK = 1, VacuumNotWorking = 3;                 // VacuumState_t
        const int MDS_OK = 1, MDS_Calibrating = 3, MDS_Fault = 4;     // MDSstate_t
        const int MDS_CalInit = 0, MDS_DoingCalChips = 1;             // MDScalSequence_t
        const int PlateInUse = 4, PlateClean = 5, PlateBarcodeFail = 8; // PlateCondition_t
        const int BarcodePlate = 2, BarcodeOK = 0, BarcodeRescan = 2; // BarcodeType, BarcodeStatusType
        static readonly string[] PaperNames = { "unknown", "empty", "low", "ok", "full", "jammed", "faulted", "sensor fault", "inuse" };
        // BuildJet, BuildLine, SupportJet, SupportLine, MaterialTanks, Chamber (ThermalDevices)
        static readonly int[] DefaultSetPoints = { 70, 70, 70, 70, 65, 30 };
        static readonly string[] PackNames = { "build", "support", "mixed" };
        static readonly string[] JobStateNames = { "Unknown", "None", "ModelLoading", "ModelLoaded", "ModelChecking",
            "IntegrityFailed", "Ready", "Running", "Finished" };

        public SystemState State = SystemState.Init;
        int m_initTicks = 6;    // started: Init, then Idle
        public int GuiConnections;
        bool m_coverOpen;
        int m_coverCloseTicks;
        bool m_tankLow;
        bool m_thermalFault;
        int m_jobState = JobNone;
        string m_jobName = "";
        int m_jobNumber;
        int m_layersPrinted;
        int m_waitingTicks = -1;
        DateTime m_jobStart = DateTime.Now, m_lastLayer = DateTime.Now;    // the last job's, or the start's
        float m_tablePosition;
        int m_tableStatus = TableAtHome;
        int m_cautionLED = LED_Off, m_interventionLED = LED_Off;
        uint m_regListTransaction;
        List<DateTime> m_backups = new List<DateTime>();    // newest first, at most three
        // Unpaid at the start: no credits and an empty scanner, until the console ("credits",
        // "package") says otherwise.
        float m_buildCredits = 0, m_supportCredits = 0;
        int m_packType = PackMixed;     // the package on the tag scanner
        uint m_packBuild = 0, m_packSupport = 0;
        bool m_scanFail;
        bool m_pressureSystem;
        bool m_buildNeedsSerial, m_supportNeedsSerial;
        bool m_tableFault;
        int[] m_setPoints = (int[])DefaultSetPoints.Clone();
        int m_smartCalHours = 72;
        int m_paper = PaperOK;
        bool m_vacuumFault, m_cameraFault, m_cableDisconnected;
        int m_mdsCalTicks;              // calibrating while above 0
        bool m_mdsFault;                // until a calibration completes
        bool m_barcodeFail, m_plateUnread;
        int m_plateScanTicks;           // a new job's plate scan, due when it reaches 0
        uint m_plateBarcode = 1001;
        List<byte[]> m_pending = new List<byte[]>();    // frames that go out with the next push

        public Printer()
        {
            DateTime today = DateTime.Today;
            m_backups.AddRange(new DateTime[] { today.AddDays(-1), today.AddDays(-7), today.AddDays(-30) });
        }

        #region GUI commands
        /// <summary>Applies one command from the GUI; returns its printed form and any answer frames.</summary>
        public string Receive(byte[] cmd, List<byte[]> answers)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(cmd));
            CommandId id = (CommandId)r.ReadByte();
            string args = "";
            lock (this)
            {
                switch (id)
                {
                    case CommandId.NoOp:
                        args = Encoding.ASCII.GetString(r.ReadBytes(cmd.Length - 1));
                        break;
                    case CommandId.StartJob:
                        args = Sub(r);
                        NewJob();
                        State = SystemState.JobWaiting;
                        m_waitingTicks = 4;
                        break;
                    case CommandId.EnterStandby:
                        State = SystemState.Standby;
                        break;
                    case CommandId.WakeSystem:
                        State = SystemState.Idle;
                        break;
                    case CommandId.PauseJob:
                        if (State == SystemState.JobRunning || State == SystemState.JobWaiting)
                            State = SystemState.JobPaused;
                        break;
                    case CommandId.ResumeJob:
                        if (State == SystemState.JobPaused)
                            State = SystemState.JobRunning;
                        break;
                    case CommandId.ClearJob:
                    case CommandId.TerminateJob:
                    case CommandId.FinishJob:
                        State = SystemState.Idle;
                        m_jobState = JobNone;
                        m_waitingTicks = -1;
                        break;
                    case CommandId.OpenCover:
                        m_coverOpen = true;
                        m_coverCloseTicks = 6;
                        break;
                    case CommandId.TableMove:
                        {
                            int sub = r.ReadByte();
                            short mils = r.ReadInt16();
                            args = sub + " " + mils;
                            MoveTable(sub, mils);
                            break;
                        }
                    case CommandId.SetLEDWarning:
                        {
                            ushort v = r.ReadUInt16();
                            args = v.ToString();
                            m_cautionLED = LedStatus(v);
                            break;
                        }
                    case CommandId.SetLEDIntervention:
                        {
                            ushort v = r.ReadUInt16();
                            args = v.ToString();
                            m_interventionLED = LedStatus(v);
                            break;
                        }
                    case CommandId.RegGetList:
                        answers.Add(RegListFrame(RegListIdle, RegListNoError, 0));
                        break;
                    case CommandId.RegBackup:
                        {
                            DateTime now = DateTime.Now;
                            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
                            m_backups.Insert(0, now);
                            if (m_backups.Count > 3)
                                m_backups.RemoveAt(3);
                            answers.Add(RegListFrame(RegListBackupSucess, RegListNoError, now.ToFileTime()));
                            break;
                        }
                    case CommandId.RegRestore:
                        {
                            long target = r.ReadInt64();
                            args = DateTime.FromFileTime(target).ToString("yyyy-MM-dd HH:mm:ss");
                            bool found = m_backups.Exists(b => b.ToFileTime() == target);
                            answers.Add(RegListFrame(found ? RegListRestoreSucess : RegListRestoreFail,
                                found ? RegListNoError : RegListFileNotFound, target));
                            break;
                        }
                    case CommandId.RegRestoreDefault:
                        answers.Add(RegListFrame(RegListRestoreSucess, RegListNoError, 0));  // file time 0: factory defaults
                        break;
                    case CommandId.PackageScanRequest:
                    case CommandId.PackageCreditRemovalRequest:
                        {
                            int kind = r.ReadByte();
                            args = kind.ToString();
                            answers.Add(ScanResultFrame(id == CommandId.PackageCreditRemovalRequest, kind));
                            break;
                        }
                    case CommandId.ManualBarcode:
                        {
                            int type = r.ReadByte(), status = r.ReadByte();
                            ulong value = r.ReadUInt64();
                            args = type + " " + status + " " + value;
                            if (status == BarcodeOK && type == 0)           // BST_OK, BT_MaterialBuild
                                m_buildNeedsSerial = false;
                            if (status == BarcodeOK && type == 1)           // BT_MaterialSupport
                                m_supportNeedsSerial = false;
                            if (type == BarcodePlate && status == BarcodeOK)
                            {
                                m_plateBarcode = (uint)value;
                                m_plateUnread = false;
                            }
                            if (type == BarcodePlate && status == BarcodeRescan)
                                ScanPlate();
                            break;
                        }
                    case CommandId.ThermalSetPoint:
                        {
                            int sub = r.ReadByte(), v = r.ReadInt16();
                            args = sub + " " + v;
                            if (sub >= 1 && sub <= m_setPoints.Length)     // BuildJetSetPt .. ChamberSetPt
                                m_setPoints[sub - 1] = v;
                            break;
                        }
                    case CommandId.SetSmartCalTime:
                        m_smartCalHours = r.ReadUInt16();
                        args = m_smartCalHours.ToString();
                        break;
                    case CommandId.MDSCalRequest:
                        {
                            int sub = r.ReadByte();
                            args = sub + " " + r.ReadInt16();
                            if (sub <= 6)                                   // MDScalAll .. MDScalSupportHighVol
                                m_mdsCalTicks = 20;
                            else if (sub >= 11)                             // MDSStop, MDSCalTerminate
                                m_mdsCalTicks = 0;
                            break;
                        }
                    case CommandId.Msg:
                        {
                            int sub = r.ReadByte(), type = r.ReadByte();
                            short seq = r.ReadInt16(), len = r.ReadInt16();
                            args = sub + " " + type + " " + seq + " \"" + Encoding.ASCII.GetString(r.ReadBytes(len)) + "\"";
                            break;
                        }
                }
                // Whatever is left is shown as bytes.
                byte[] rest = r.ReadBytes(cmd.Length);
                if (rest.Length > 0)
                    args = (args + " " + BitConverter.ToString(rest)).Trim();
            }
            return (id.ToString() + " " + args).Trim();
        }

        // A scan reports the package on the scanner; a credit removal moves one crayon's credit of
        // the kind from the package to the printer.
        byte[] ScanResultFrame(bool removal, int kind)
        {
            bool build = kind == BuildMaterial;
            int result = ScanSuccess;
            uint left = m_packBuild + m_packSupport;
            if (m_scanFail)
            {
                m_scanFail = false;
                result = ScanTagScannerError;
            }
            else if (removal)
            {
                left = build ? m_packBuild : m_packSupport;
                if (m_packType != PackMixed && m_packType != (build ? PackMidas : PackMelt))
                    result = ScanNoCreditsOfKind;
                else if (left == 0)
                    result = ScanNoCreditsLeft;
                else if (build)
                {
                    left = --m_packBuild;
                    m_buildCredits++;
                }
                else
                {
                    left = --m_packSupport;
                    m_supportCredits++;
                }
            }
            return Wire.DataFrame(SubType.RfidTagScanResult, new TlvWriter()
                .Byte(0, m_packType).Int32(1, result)
                .UInt32(2, left).UInt32(3, m_packBuild).UInt32(4, m_packSupport));
        }

        static string Sub(BinaryReader r)
        {
            int sub = r.ReadByte();
            return sub + " " + r.ReadInt16();
        }

        // The GUI sends 0 off, 1 on, 2 blinking; the status reports LEDState_t.
        static int LedStatus(int v)
        {
            return v == 1 ? LED_On : v == 2 ? LED_Blink : LED_Off;
        }

        void NewJob()
        {
            m_jobNumber++;
            m_jobName = "StandInJob" + m_jobNumber;
            m_jobState = JobReady;
            m_layersPrinted = 0;
            m_jobStart = m_lastLayer = DateTime.Now;
            m_plateScanTicks = 2;   // the plate is scanned once the job is loaded: the push after the new state's
        }

        // A plate barcode scan (a new job's, or a rescan); after "barcode fail" it fails and the
        // plate stays unread (a waiting job waits) until a number is entered or a rescan reads it.
        void ScanPlate()
        {
            m_plateUnread = m_barcodeFail;
            m_barcodeFail = false;
            m_pending.Add(Wire.DataFrame(SubType.BarcodeScanResult, new TlvWriter()
                .Byte(0, BarcodePlate).Byte(1, m_plateUnread ? 0 : 1).UInt32(2, m_plateUnread ? 0 : m_plateBarcode)));
        }

        void MoveTable(int sub, short mils)
        {
            switch (sub)
            {
                case 0: m_tablePosition = 0; m_tableStatus = TableAtHome; return;       // TableHomeOp
                case 1: m_tablePosition += mils / 1000f; break;                         // TableMoveRel
                case 2: case 3: m_tablePosition = mils / 1000f; break;                  // TableMoveAbs, TableMovePos
                case 4: m_tablePosition = TopOfFoam_inch; m_tableStatus = TableAtTopOfFoam; return;
                case 5:
                    m_tablePosition = TopOfFoam_inch + m_layersPrinted * LayerHeight_inch;
                    m_tableStatus = TableAtTopOfModel;
                    return;
                case 6: m_tablePosition = 0; break;                                     // TableTop
                case 7: m_tablePosition = Bottom_inch / 2; break;                       // TableMidway
                case 8: m_tablePosition = Bottom_inch; break;                           // TableBottom
            }
            m_tablePosition = Math.Max(0, Math.Min(Bottom_inch, m_tablePosition));
            m_tableStatus = TableAtPosition;
        }
        #endregion

        #region Console
        public string Set(string line)
        {
            string[] w = line.Trim().ToLowerInvariant().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                return null;
            lock (this)
            {
                switch (w[0])
                {
                    case "init": State = SystemState.Init; m_initTicks = 0; break;
                    case "diagnostic": State = SystemState.Diagnostic; break;
                    case "idle": State = SystemState.Idle; break;
                    case "standby": State = SystemState.Standby; break;
                    case "jobwaiting":
                        if (m_jobState == JobNone)
                            NewJob();
                        m_waitingTicks = -1;
                        State = SystemState.JobWaiting;
                        break;
                    case "jobrunning":
                    case "jobpaused":
                        if (m_jobState == JobNone)
                            NewJob();
                        m_jobState = JobRunning;
                        State = w[0] == "jobrunning" ? SystemState.JobRunning : SystemState.JobPaused;
                        break;
                    case "tank":
                        m_tankLow = w.Length > 1 && w[1] == "low";
                        break;
                    case "thermal":
                        m_thermalFault = w.Length > 1 && w[1] == "fault";
                        break;
                    case "cover":
                        m_coverOpen = w.Length > 1 && w[1] == "open";
                        m_coverCloseTicks = 0;
                        break;
                    case "scan":
                        m_scanFail = w.Length > 1 && w[1] == "fail";
                        break;
                    case "package":
                        m_packType = Math.Max(0, Array.IndexOf(PackNames, w.Length > 1 ? w[1] : ""));
                        m_packBuild = m_packType == PackMelt ? 0 : (uint)CrayonsPerPackage;
                        m_packSupport = m_packType == PackMidas ? 0 : (uint)CrayonsPerPackage;
                        break;
                    case "credits":
                        {
                            float b, sp;
                            if (w.Length > 2 && float.TryParse(w[1], out b) && float.TryParse(w[2], out sp))
                            {
                                m_buildCredits = b;
                                m_supportCredits = sp;
                            }
                            break;
                        }
                    case "pressure":
                        m_pressureSystem = w.Length > 1 && w[1] == "on";
                        break;
                    case "serial":
                        m_buildNeedsSerial = m_supportNeedsSerial = w.Length > 1 && w[1] == "on";
                        break;
                    case "table":
                        m_tableFault = w.Length > 1 && w[1] == "fault";
                        break;
                    case "paper":
                        m_paper = w.Length < 2 ? PaperOK : w[1] == "low" ? PaperLow : w[1] == "inuse" ? PaperInUse : PaperOK;
                        break;
                    case "vacuum":
                        m_vacuumFault = w.Length > 1 && w[1] == "fault";
                        break;
                    case "camera":
                        m_cameraFault = w.Length > 1 && w[1] == "fault";
                        break;
                    case "cable":
                        m_cableDisconnected = w.Length > 1 && w[1] == "disconnect";
                        break;
                    case "mds":
                        m_mdsFault = w.Length > 1 && w[1] == "fault";
                        break;
                    case "barcode":
                        m_barcodeFail = w.Length > 1 && w[1] == "fail";
                        break;
                    case "status":
                        break;
                    default:
                        return "commands: init | diagnostic | idle | standby | jobwaiting | jobrunning | jobpaused"
                            + " | tank low|ok | thermal fault|ok | cover open|closed | scan fail|ok | package build|support|mixed"
                            + " | credits BUILD SUPPORT | pressure on|off | serial on|off | table fault|ok | paper low|inuse|ok"
                            + " | vacuum fault|ok | camera fault|ok | cable disconnect|ok | mds fault|ok"
                            + " | barcode fail|ok | status | quit";
                }
                return Describe();
            }
        }

        public string Describe()
        {
            lock (this)
                return string.Format("state {0}, job {1} \"{2}\" layer {3}/{4}, cover {5}, tank {6}, thermal {7}, table {8:0.000} in{9}, GUIs {10}",
                    State, JobStateNames[m_jobState], m_jobName, m_layersPrinted, LayersPerJob, m_coverOpen ? "open" : "closed",
                    m_tankLow ? "low" : "ok", m_thermalFault ? "fault" : "ok", m_tablePosition, m_tableFault ? " (fault)" : "", GuiConnections)
                    + string.Format("\n  credits {0}/{1} build/support, package {2} {3}/{4}{5}, level sensing {6}, serial number {7}",
                    m_buildCredits, m_supportCredits, PackNames[m_packType], m_packBuild, m_packSupport, m_scanFail ? " (next scan fails)" : "",
                    m_pressureSystem ? "pressure" : "rod", m_buildNeedsSerial || m_supportNeedsSerial ? "requested" : "not requested")
                    + string.Format("\n  paper {0}, vacuum {1}, camera {2}, cables {3}, MDS {4}, plate barcode {5}{6}",
                    PaperNames[m_paper], m_vacuumFault ? "fault" : "ok", m_cameraFault ? "fault" : "ok", m_cableDisconnected ? "disconnected" : "ok",
                    m_mdsCalTicks > 0 ? "calibrating" : m_mdsFault ? "fault" : "ready", m_plateUnread ? "unread" : m_plateBarcode.ToString(),
                    m_barcodeFail ? " (next scan fails)" : "");
        }
        #endregion

        /// <summary>Called at each push: a new job's plate is scanned, a starting printer turns Idle, a waiting job starts, a running job prints a layer, an opened cover closes.</summary>
        public void Tick()
        {
            lock (this)
            {
                if (m_plateScanTicks > 0 && --m_plateScanTicks == 0)
                    ScanPlate();
                if (m_initTicks > 0 && --m_initTicks == 0 && State == SystemState.Init)
                    State = SystemState.Idle;
                if (State == SystemState.JobWaiting && m_waitingTicks > 0 && !m_plateUnread && --m_waitingTicks == 0)
                {
                    State = SystemState.JobRunning;
                    m_jobState = JobRunning;
                    m_jobStart = DateTime.Now;
                }
                if (State == SystemState.JobRunning && m_jobState == JobRunning)
                {
                    m_layersPrinted++;
                    m_lastLayer = DateTime.Now;
                    if (m_layersPrinted >= LayersPerJob)
                        m_jobState = JobFinished;
                }
                if (m_coverOpen && m_coverCloseTicks > 0 && --m_coverCloseTicks == 0)
                    m_coverOpen = false;
                if (m_mdsCalTicks > 0 && --m_mdsCalTicks == 0)
                    m_mdsFault = false;
            }
        }

        #region Status frames
        public List<byte[]> StatusFrames()
        {
            List<byte[]> f = new List<byte[]>();
            lock (this)
            {
                f.Add(Wire.DataFrame(SubType.ServerStatus, ServerStatus()));
                f.Add(Wire.DataFrame(SubType.CommandEnables, CommandEnables()));
                f.Add(Wire.DataFrame(SubType.JobStatus, JobStatus()));
                f.Add(Wire.DataFrame(SubType.LEDStatus, new TlvWriter().Byte(0, LED_On)
                    .Byte(1, State == SystemState.JobRunning ? LED_On : LED_Off)
                    .Byte(2, m_tankLow || m_thermalFault ? LED_On : m_cautionLED).Byte(3, m_interventionLED)));
                for (int d = 0; d < m_setPoints.Length; d++)
                    f.Add(Wire.DataFrame(SubType.ThermalDevice, Thermal(d, m_setPoints[d])));
                f.Add(Wire.DataFrame(SubType.TankDevices, new TlvWriter()
                    .Byte(0, m_tankLow ? LevelLow : LevelOK).Byte(1, LevelOK)
                    .Byte(2, m_tankLow ? 8 : 80).Byte(3, 75)
                    .Byte(13, 1).Byte(14, 1)                                    // TankPressureOK
                    .Byte(9, m_buildNeedsSerial ? NeedSerialNumber : 0).Byte(10, m_supportNeedsSerial ? NeedSerialNumber : 0)
                    .Byte(17, m_pressureSystem ? 2 : 1)                        // pressure differential, capacitive rod
                    .Bool(20, false).Bool(21, false).Int32(22, 400 * 3600)
                    .Float(23, m_buildCredits).Float(24, m_supportCredits)));
                f.Add(Wire.DataFrame(SubType.PlateStatus, new TlvWriter()
                    .Byte(0, PlateCondition())
                    .Byte(1, 0).Byte(2, 2).Float(3, 0.75f).Int32(4, (int)m_plateBarcode)));    // no action, PlateLevelOk
                f.Add(Wire.DataFrame(SubType.Table, new TlvWriter()
                    .Float(0, m_tablePosition).Float(1, TopOfFoam_inch).Byte(2, m_tableFault ? TableFaulted : m_tableStatus)));
                for (int jet = 0; jet < 2; jet++)
                    f.Add(Wire.DataFrame(SubType.JetStatus, new TlvWriter()
                        .Byte(0, jet).Byte(1, 1).Byte(2, 1).Byte(3, 1).Byte(4, 1).Int32(5, 0))); // JetOK, JetTestOK, JetRecoverIdle, JetConditionOK
                f.Add(Wire.DataFrame(SubType.ConnectionStatus, new TlvWriter().Int32(0, m_cableDisconnected ? 1 : 0))); // connector_XAxis
                f.Add(Wire.DataFrame(SubType.MDSStatus, new TlvWriter()
                    .Byte(1, m_mdsCalTicks > 0 ? MDS_Calibrating : m_mdsFault ? MDS_Fault : MDS_OK)
                    .Byte(2, m_mdsCalTicks > 0 ? MDS_DoingCalChips : MDS_CalInit)));
                f.AddRange(m_pending);
                m_pending.Clear();
            }
            return f;
        }

        TlvWriter ServerStatus()
        {
            return new TlvWriter()
                .Byte(0, (int)State)
                .Byte(1, PlateCondition())
                .Byte(2, m_coverOpen ? CoverOpen : CoverClose)
                .Byte(3, m_coverOpen ? COS_CoverIsOpen : COS_CoverIsClosed)
                .Byte(4, m_tankLow ? LevelLow : LevelOK).Byte(5, LevelOK)
                .Byte(6, m_tankLow ? 8 : 80).Byte(7, 75)
                .Byte(8, m_paper)
                .Byte(9, m_cameraFault ? CameraFault : CameraOK).Byte(10, 1).Byte(11, 1).Byte(12, 1) // image, focus, offset cal OK
                .Byte(13, 1)                                // CutterOK
                .Byte(14, m_vacuumFault ? VacuumNotWorking : VacuumOK)
                .Byte(15, GuiConnections)
                .Byte(16, 1)                                // CmdLockoutInactive
                .Byte(17, 0)                                // CopyAllIdle
                .Byte(18, 0)                                // carriage stopped
                .Byte(19, 0)                                // ActionAllowed
                .Byte(20, m_smartCalHours)                  // SmartCal expiry, hours
                .Byte(21, State == SystemState.Standby ? 1 : 0); // ThermalState_t Standby, Operational
        }

        int PlateCondition()
        {
            return m_plateUnread ? PlateBarcodeFail : m_jobState != JobNone ? PlateInUse : PlateClean;
        }

        TlvWriter CommandEnables()
        {
            bool idle = State == SystemState.Idle;
            bool running = State == SystemState.JobRunning || State == SystemState.JobWaiting;
            bool paused = State == SystemState.JobPaused;
            bool noJob = !running && !paused;
            bool[] e = new bool[52];
            e[0] = idle || State == SystemState.JobWaiting;     // StartJob
            e[1] = idle;                                        // EnterStandby
            e[2] = State == SystemState.Standby;                // WakeSystem
            e[3] = running;                                     // PauseJob
            e[4] = paused;                                      // ResumeJob
            e[5] = m_jobState != JobNone && !running;           // ClearJob
            e[6] = running || paused;                           // TerminateJob
            e[7] = m_jobState == JobFinished;                   // FinishJob
            e[8] = true;                                        // CrossPlateUsageConfirmed
            e[9] = noJob && !m_coverOpen;                       // CoverOpen
            e[10] = e[28] = e[29] = noJob;                      // MoveTable, TableMoveDown, TableMoveUp
            e[20] = true;                                       // StopAllAction
            e[18] = e[19] = true;                               // AddBldMat, AddSptMat
            e[21] = idle || State == SystemState.Diagnostic;    // FunctionTests
            for (int i = 11; i <= 17; i++)                      // TrimCut .. Paper
                e[i] = idle;
            for (int i = 22; i <= 27; i++)                      // Carriage .. FanPower
                e[i] = idle;
            e[30] = e[31] = idle;                               // PaperAdvance, PaperSolenoid
            for (int i = 32; i <= 50; i++)                      // jet maintenance and calibration
                e[i] = idle;
            e[51] = paused;                                     // Cutback
            TlvWriter t = new TlvWriter();
            for (int i = 0; i < e.Length; i++)
                t.Bool((byte)i, e[i]);
            return t;
        }

        TlvWriter JobStatus()
        {
            TlvWriter t = new TlvWriter().Time(0, m_jobStart).Time(2, m_lastLayer);
            if (m_jobState == JobNone)
                return t.Byte(14, JobNone).Byte(17, m_tankLow ? 1 : 0);
            int elapsed = (int)(DateTime.Now - m_jobStart).TotalSeconds;
            return t.Int32(4, elapsed).Int32(5, (LayersPerJob - m_layersPrinted) / 2)
                .Int32(6, LayersPerJob).Int32(7, m_layersPrinted)
                .Byte(14, m_jobState).String(15, m_jobName).Byte(16, 0).Byte(17, m_tankLow ? 1 : 0);
        }

        TlvWriter Thermal(int device, int setPoint)
        {
            bool fault = m_thermalFault && device == 0;
            return new TlvWriter()
                .Int32(0, setPoint).Int32(1, fault ? setPoint + 25 : setPoint)
                .Int32(2, setPoint + 3).Int32(3, setPoint - 3)
                .Int32(4, 100).Int32(5, 0).Int32(6, DefaultSetPoints[device]).Int32(7, 0).Int32(8, 1)
                .Bool(9, fault).Bool(10, false).Byte(11, device)
                .Int32(12, fault ? 1 : 0).Int32(13, 0);
        }

        public byte[] MachineSpecsFrame()
        {
            DateTime built = new DateTime(2026, 1, 15);
            return Wire.DataFrame(SubType.MachineSpecs, new TlvWriter()
                .Int32(0, 100123).Int32(1, 1234)                            // printer serial, hours
                .UInt16(2, 501).UInt16(3, 3).UInt16(4, 2024)                // control board
                .UInt16(5, 601).UInt16(6, 2024).UInt16(7, 2)                // backplane, heater micro
                .UInt16(8, built.Year).UInt16(9, built.Year).UInt16(10, 2024)
                .Byte(11, 1).Byte(12, 6).Byte(13, 1)                        // Model3ZPro, made 2024-06-01
                .Int32(14, Wire.Version[0]).Int32(15, Wire.Version[1])
                .Int32(16, Wire.Version[2]).Int32(17, Wire.Version[3])
                .Byte(18, built.Month).Byte(19, built.Day)
                .UInt16(20, 1).UInt16(21, 0).UInt16(22, 0).UInt16(23, 0)    // driver version
                .Byte(24, built.Month).Byte(25, built.Day)
                .Byte(26, 3).Byte(27, 1).Byte(28, 2).Byte(29, 3).Byte(30, 1)
                .Byte(31, 'B').Byte(32, 2).Byte(33, 1)                      // PLD revision as a letter
                .Int32(34, Wire.ProtocolVersion));
        }

        // The backup list with the outcome of the last registry command, under a new transaction id.
        byte[] RegListFrame(int status, int error, long target)
        {
            m_regListTransaction++;
            TlvWriter t = new TlvWriter()
                .UInt32(0, m_regListTransaction).Byte(1, status).Byte(2, error)
                .Int64(3, target);
            for (int i = 0; i < m_backups.Count; i++)
                t.Int64((byte)(4 + i), m_backups[i].ToFileTime());
            return Wire.DataFrame(SubType.RegList, t);
        }
        #endregion
    }
}
