/*
 * Keeps the printer-side view of the build and support material tanks: it is filled from datastore
 * packets and read through getters. The two SetValuesDataStore overloads copy server status and
 * tank records into the two TankDeviceDescriptor instances and the private fields. Every accepted
 * change increments m_dataPacketCount, and callers poll GetDirtyData with their own counter to
 * learn that new data has arrived. A tank's reported level is not always its stored value, because
 * a descriptor hides capacitive-rod readings while the system is in standby, so the system state
 * from the status overload affects every level query. Sim mode lets a simulator set levels
 * directly and step them up or down.
 */
using System;

namespace EZPrinterCE
{
    /// <summary>
    /// This class encapsulates settings and states relating to tank manager.
    /// </summary>
    public class TankDevices
    {
        /// <summary>
        /// Member order matters: the sim step methods move one member at a time between LevelEmpty
        /// and LevelFull, and a descriptor treats every member declared before LevelFault as an
        /// ordinary level reading that may be hidden in standby.
        /// </summary>
        public enum MaterialLevel_t
        {
            LevelUnknown,
            LevelEmpty,
            LevelVeryLow,
            LevelLow,
            LevelOK,
            LevelFull,
            LevelFault, //Should only occur when trying to get a measurement with no material in tank.
            PressurePumpOrValveFault,
            PressureCapOrTankFault,
            UserIntervention, //May only occur if tank pressure fails (Opto22 turns off pump for 10 mins at a time.)
            LevelSystemBusy,
            MeasuringLevels
        }
        public enum MaterialBrand_t
        {
            BrandUnknown,
            BrandGenericBuild,
            BrandGenericSupport,
            Brand3ZModel,
            Brand3ZSupport,
            Brand3ZSelect,
            Brand3ZDenta
        }
        /// <summary>
        /// Set for both tanks from the measurement type in each tank packet; only LDM_CapacitiveRod
        /// changes how a level is reported.
        /// </summary>
        public enum LevelDetectionMethod_t
        {
            LDM_Unknown,
            LDM_CapacitiveRod,
            LDM_PressureDifferential
        }
        /// <summary>
        /// Scales the reported fill percent to mils, e.g. 25 percent gives 25 * 1200 / 100 = 300
        /// mils; descriptors also hand this value out as the full tank height.
        /// </summary>
        private const int c_FullTankHeight_mils = 1200;
        /// <summary>
        /// Both descriptors start with level and detection method unknown; this class writes their
        /// internal fields in place on each packet.
        /// </summary>
        public TankDeviceDescriptor BuildTank = new TankDeviceDescriptor("Build Tank", MaterialKind_t.BuildMaterial);
        public TankDeviceDescriptor SupportTank = new TankDeviceDescriptor("Support Tank", MaterialKind_t.SupportMaterial);

        /// <summary>
        /// Last system state seen; incoming status is compared with it so descriptors and the
        /// counter change only when the state really changes.
        /// </summary>
        private EZPDatastore.SystemState_t m_systemState = EZPDatastore.SystemState_t.Unknown_st;
        /// <summary>
        /// As a struct it starts zeroed: testResult is false and timeOfTest is DateTime.MinValue
        /// until the first tank packet.
        /// </summary>
        private TankPressureTest_s m_tankPressureTest;
        /// <summary>
        /// Starts at 0, so GetFilterReplacementDue reports true until a tank packet gives a
        /// positive value.
        /// </summary>
        private int m_filterLifetimeRemainingSecs = 0;
        /// <summary>
        /// Stored as received and only rounded when read.
        /// </summary>
        private float m_buildCredits = 0;
        private float m_supportCredits = 0;
        private bool m_buildCreditShortage = false;
        private bool m_supportCreditShortage = false;
        /// <summary>
        /// Change counter compared by inequality in GetDirtyData, so even a wrap past
        /// UInt32.MaxValue still reads as a change.
        /// </summary>
        private UInt32 m_dataPacketCount = 0;
        /// <summary>
        /// Guards the _sim methods, which throw unless this is true.
        /// </summary>
        bool m_simMode = false;
        #region Public Getters

        /// <summary>
        /// Goes through the descriptor getter so standby masking applies; any kind other than build
        /// or support gives LevelUnknown.
        /// </summary>
        public MaterialLevel_t GetMaterialLevel(MaterialKind_t kind)
        {
            if (kind == MaterialKind_t.BuildMaterial)
            {
                return BuildTank.GetMaterialLevel();
            }
            else if (kind == MaterialKind_t.SupportMaterial)
            {
                return SupportTank.GetMaterialLevel();
            }
            else
            {
                return MaterialLevel_t.LevelUnknown;
            }
        }

        /// <summary>
        /// Returns the tank level detection method. 
        /// </summary>
        public LevelDetectionMethod_t GetLevelDetectionMethod(MaterialKind_t kind)
        {
            if (kind == MaterialKind_t.BuildMaterial)
            {
                return BuildTank.GetLevelDetectionMethod();
            }
            else if (kind == MaterialKind_t.SupportMaterial)
            {
                return SupportTank.GetLevelDetectionMethod();
            }
            else
            {
                return LevelDetectionMethod_t.LDM_Unknown;
            }
        }
        /// <summary>
        /// Returns the build or support crayons allowed to add.
        /// </summary>
        public int GetCrayonsAllowedToAdd(MaterialKind_t kind)
        {
            // Any kind that is not build material reads the support tank here, unlike
            // GetMaterialLevel, which answers LevelUnknown.
            if (kind == MaterialKind_t.BuildMaterial)
            {
                return BuildTank.GetCrayonsAllowedToAdd();
            }
            else
            {
                return SupportTank.GetCrayonsAllowedToAdd();
            }
        }
        /// <summary>
        /// Have any tanks fault or empty.
        /// </summary>
        public bool GetTanksNotReady()
        {
            // True if either tank reads unknown, empty or one of the three fault levels; low, OK,
            // full and the later states count as ready. Because the masked getter is used, a
            // capacitive-rod tank in standby reads LevelUnknown and makes this true.
            return (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelUnknown
                 || BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty
                 || BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelFault
                 || BuildTank.GetMaterialLevel() == MaterialLevel_t.PressurePumpOrValveFault
                 || BuildTank.GetMaterialLevel() == MaterialLevel_t.PressureCapOrTankFault
                 || SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelUnknown
                 || SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty
                 || SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelFault
                 || SupportTank.GetMaterialLevel() == MaterialLevel_t.PressurePumpOrValveFault
                 || SupportTank.GetMaterialLevel() == MaterialLevel_t.PressureCapOrTankFault);
        }

        /// <summary>
        /// Returns the raw shortage flag from the last tank packet; any kind that is not build
        /// material reads the support tank.
        /// </summary>
        public bool GetMaterialShortage(MaterialKind_t kind)
        {
            if (kind == MaterialKind_t.BuildMaterial)
            {
                return BuildTank.m_materialShortage;
            }
            else
            {
                return SupportTank.m_materialShortage;
            }
        }

        public bool GetTankLevelLow()
        {
            // Only low and very low count here; empty tanks are reported separately by
            // GetTankLevelEmpty.
            bool empty = ((BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelLow
                || BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelVeryLow)
                || SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelLow
                || SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelVeryLow);
            return empty;
        }

        public bool GetTankLevelEmpty()
        {
            bool empty = (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty
                || SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty);
            return empty;
        }

        public bool GetTankFaultActive()
        {
            return GetTankFaultActive(MaterialKind_t.BuildMaterial) || GetTankFaultActive(MaterialKind_t.SupportMaterial);
        }

        public bool GetTankFaultActive(MaterialKind_t kind)
        {
            // Only these three levels count as faults; UserIntervention, LevelSystemBusy and
            // MeasuringLevels do not.
            bool fault = (GetMaterialLevel(kind) == MaterialLevel_t.LevelFault
                || GetMaterialLevel(kind) == MaterialLevel_t.PressureCapOrTankFault
                || GetMaterialLevel(kind) == MaterialLevel_t.PressurePumpOrValveFault);

            return fault;
        }

        public string GetTankText(MaterialKind_t kind, bool verbose)
        {
            string output = "";
            // Uses the masked level, and LevelUnknown shares the default branch, so
            // UserIntervention, LevelSystemBusy and MeasuringLevels also print the unknown text.
            // The verbose flag only changes the two pressure fault messages.
            switch (GetMaterialLevel(kind))
            {
                case MaterialLevel_t.LevelUnknown:
                default: output = "Tank status unknown."; break;
                case MaterialLevel_t.LevelEmpty: output = "Tank level empty, add material now."; break;
                case MaterialLevel_t.LevelVeryLow: output = "Tank level very low, add material soon."; break;
                case MaterialLevel_t.LevelLow: output = "Tank level Low, add material soon."; break;
                case MaterialLevel_t.LevelOK: output = "Tank level OK."; break;
                case MaterialLevel_t.LevelFull: output = "Tank level Full."; break;
                case MaterialLevel_t.LevelFault: output = "Tank faulted."; break;
                case MaterialLevel_t.PressurePumpOrValveFault:
                    output = verbose ?
                        "Failure in tank pressure system, check pump, valve mechanism, and tubing for possible air leak."
                        : "Tank air pump or valve failure.";
                    break;
                case MaterialLevel_t.PressureCapOrTankFault:
                    output = verbose ?
                        "Failure to maintain tank pressure, check tank cover, tank and tubing connections for possible air leak."
                        : "Pressure leak, check cover and tubing.";
                    break;
            }
            return output;
        }

        /// <summary>
        /// False until a tank packet reports a passed test.
        /// </summary>
        public bool GetTankPressureTestPassed() { return m_tankPressureTest.testResult; }

        /// <summary>
        /// Set only when the packet carried a year in the accepted window; otherwise the previous
        /// value stays.
        /// </summary>
        public int GetTankPressureTestSecondsIntoDay() { return m_tankPressureTest.secondsIntoDay; }

        /// <summary>
        /// Month and year are unpadded, while day, minute and second use two digits; the marker
        /// values set on bad timestamps show up here as year 1 or year 2.
        /// </summary>
        public string GetTankPressureTestDate()
        {
            return String.Format("{0}/{1:00}/{2} {3}:{4:00}:{5:00}",
                m_tankPressureTest.timeOfTest.Month,
                m_tankPressureTest.timeOfTest.Day,
                m_tankPressureTest.timeOfTest.Year,
                m_tankPressureTest.timeOfTest.Hour,
                m_tankPressureTest.timeOfTest.Minute,
                m_tankPressureTest.timeOfTest.Second);
        }

        public int GetTankPressureTestMaterialDepth_mils(MaterialKind_t kind)
        {
            if (kind == MaterialKind_t.BuildMaterial)
                return m_tankPressureTest.materialDepthBuild_mils;
            else
                return m_tankPressureTest.materialDepthSupport_mils;
        }

        public int GetFilterLifetimeRemainingSecs() { return m_filterLifetimeRemainingSecs; }
        /// <summary>
        /// Exactly zero remaining seconds already counts as due.
        /// </summary>
        public Boolean GetFilterReplacementDue() { return (m_filterLifetimeRemainingSecs <= 0); }
        /// <summary>
        /// Zero or negative credits read as 0, so the cast never sees a negative value; Math.Round
        /// uses banker's rounding, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public UInt32 GetBuildCredits () { return (m_buildCredits > 0) ? (UInt32)Math.Round(m_buildCredits) : (UInt32)0; }
        public UInt32 GetSupportCredits () { return (m_supportCredits > 0) ? (UInt32)Math.Round(m_supportCredits) : (UInt32)0; }
        public Boolean BuildCreditShortage () { return m_buildCreditShortage; }
        public Boolean SupportCreditShortage () { return m_supportCreditShortage; }        
        #endregion

        /// <summary>
        /// This should be used when the EZP sim is updated OOB, since we normally rely on Corba unsolicited calls to change data state.
        /// </summary>
        public void ForceDirtyData()
        {
            // Any poller holding the old count now sees a change on its next GetDirtyData call.
            m_dataPacketCount++;
        }

        /// <summary>
        /// Each caller keeps its own count and passes it by ref, so each change is reported once
        /// per caller. Example: a caller holds 4 while the counter is 6; count becomes 6 and the
        /// call returns true, and the next call returns false until another increment.
        /// </summary>
        public bool GetDirtyData(ref UInt32 count)
        {
            if (count != m_dataPacketCount)
            {
                count = m_dataPacketCount;
                return true;
            }
            return false;
        }

       
        #region update Data Store functions
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // Repeated packets with the same state neither touch the descriptors nor bump the
            // counter.
            if (m_systemState != (EZPDatastore.SystemState_t)data.m_systemState)
            {
                m_systemState = (EZPDatastore.SystemState_t)data.m_systemState;
                // Both descriptors need the state because their GetMaterialLevel hides
                // capacitive-rod levels in standby.
                BuildTank.SetSytemState(m_systemState);
                SupportTank.SetSytemState(m_systemState);
                m_dataPacketCount++;
            }
        }

        public void SetValuesDataStore(EZPDatastore.TankDevices data)
        {
            //Set tank state whether we know it or not (it is often unknown after startup)
            switch ((EZPDatastore.MaterialLevel_t)data.buildTankLevel)
            {
                // Only the six listed datastore values map across; any other value becomes
                // LevelUnknown, so this step never sets UserIntervention, LevelSystemBusy or
                // MeasuringLevels.
                default: BuildTank.m_materialLevel = MaterialLevel_t.LevelUnknown; break;
                case EZPDatastore.MaterialLevel_t.LevelEmpty:BuildTank.m_materialLevel = MaterialLevel_t.LevelEmpty; break;
                case EZPDatastore.MaterialLevel_t.LevelVeryLow:BuildTank.m_materialLevel = MaterialLevel_t.LevelVeryLow; break;
                case EZPDatastore.MaterialLevel_t.LevelLow:BuildTank.m_materialLevel = MaterialLevel_t.LevelLow; break;
                case EZPDatastore.MaterialLevel_t.LevelOK:BuildTank.m_materialLevel = MaterialLevel_t.LevelOK; break;
                case EZPDatastore.MaterialLevel_t.LevelFull:BuildTank.m_materialLevel = MaterialLevel_t.LevelFull; break;
                case EZPDatastore.MaterialLevel_t.LevelFault:BuildTank.m_materialLevel = MaterialLevel_t.LevelFault; break;
            }
            switch ((EZPDatastore.MaterialLevel_t)data.supportTankLevel)
            {
                default: SupportTank.m_materialLevel = MaterialLevel_t.LevelUnknown; break;
                case EZPDatastore.MaterialLevel_t.LevelEmpty: SupportTank.m_materialLevel = MaterialLevel_t.LevelEmpty; break;
                case EZPDatastore.MaterialLevel_t.LevelVeryLow: SupportTank.m_materialLevel = MaterialLevel_t.LevelVeryLow; break;
                case EZPDatastore.MaterialLevel_t.LevelLow: SupportTank.m_materialLevel = MaterialLevel_t.LevelLow; break;
                case EZPDatastore.MaterialLevel_t.LevelOK: SupportTank.m_materialLevel = MaterialLevel_t.LevelOK; break;
                case EZPDatastore.MaterialLevel_t.LevelFull: SupportTank.m_materialLevel = MaterialLevel_t.LevelFull; break;
                case EZPDatastore.MaterialLevel_t.LevelFault: SupportTank.m_materialLevel = MaterialLevel_t.LevelFault; break;
            }

            //Data above supercedes pressure state below in overriding tank level. If level subsystem is functional.
            switch (data.m_tankLevelMeasurementType)
            {
                // Both tanks always get the same method; an unrecognised type sets both to
                // LDM_Unknown, which turns off standby masking.
                case (int)EZPDatastore.TankLevelMeasurementTypes_t.TankLevelMeasurementTypeCapacitiveRod:
                    BuildTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_CapacitiveRod;
                    SupportTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_CapacitiveRod;
                    break;

                case (int)EZPDatastore.TankLevelMeasurementTypes_t.TankLevelMeasurementTypePressureDifferential:
                    BuildTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_PressureDifferential;
                    SupportTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_PressureDifferential;
                    break;

                default:
                    BuildTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_Unknown;
                    SupportTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_Unknown;
                    break;
            }

            //We must have a broken level subsystem, in which case we just look at the tank pressure states
            switch ((EZPDatastore.TankPressureState_t)data.m_buildTankPressureState)
            {
                // This step must run after the level switch because it overwrites that result: a
                // LevelOK build tank with a cap or tank fault ends up as PressureCapOrTankFault.
                // Unknown or OK pressure keeps the level from the first step.
                case EZPDatastore.TankPressureState_t.TankPressurePumpOrValveFalure:
                    BuildTank.m_materialLevel = MaterialLevel_t.PressurePumpOrValveFault;
                    break;
                case EZPDatastore.TankPressureState_t.TankPressureCapOrTankFaulure:
                    BuildTank.m_materialLevel = MaterialLevel_t.PressureCapOrTankFault;
                    break;
                case EZPDatastore.TankPressureState_t.TankPressureUnknown:
                    break;
                case EZPDatastore.TankPressureState_t.TankPressureOK:
                    break;
            }
            switch ((EZPDatastore.TankPressureState_t)data.m_supportTankPressureState)
            {
                case EZPDatastore.TankPressureState_t.TankPressurePumpOrValveFalure:
                    SupportTank.m_materialLevel = MaterialLevel_t.PressurePumpOrValveFault;
                    break;
                case EZPDatastore.TankPressureState_t.TankPressureCapOrTankFaulure:
                    SupportTank.m_materialLevel = MaterialLevel_t.PressureCapOrTankFault;
                    break;
                case EZPDatastore.TankPressureState_t.TankPressureUnknown:
                    break;
                case EZPDatastore.TankPressureState_t.TankPressureOK:
                    break;
            }

            //We don't know the depth in mils, only percent anymore
            BuildTank.m_materialDepth_mils = data.buildTankPercent * c_FullTankHeight_mils / 100;
            // The percent is multiplied before dividing, e.g. 25 percent gives 25 * 1200 / 100 =
            // 300 mils, and both tanks share one full height.
            SupportTank.m_materialDepth_mils = data.supportTankPercent * c_FullTankHeight_mils / 100;
            
            BuildTank.m_materialDepth_pct = (int)data.buildTankPercent;
            SupportTank.m_materialDepth_pct = (int)data.supportTankPercent;

            // The datastore's crayons-needed count is stored as the number of crayons allowed to
            // add.
            BuildTank.m_crayonsAllowedToAdd = data.m_buildCrayonsNeeded;
            SupportTank.m_crayonsAllowedToAdd = data.m_supportCrayonsNeeded;

            BuildTank.m_materialShortage = data.m_buildMaterialShortage;
            SupportTank.m_materialShortage = data.m_supportMaterialShortage;
            
            // The result is copied on every packet, and both test depths are cleared to 0 each
            // time.
            m_tankPressureTest.testResult 
                = data.m_tankPressureSystemTestPassed;
            m_tankPressureTest.materialDepthBuild_mils = 0;
            m_tankPressureTest.materialDepthSupport_mils = 0;
            try
            {
                // The year window rejects zero or garbage timestamps. Inside it, a bad month, day
                // or time makes the DateTime constructor throw, which the catch handles.
                // secondsIntoDay is computed, e.g. 13:45:30 gives 13*3600 + 45*60 + 30 = 49530.
                if (data.m_tankPressureSystemTestTime.year >= 2010 && data.m_tankPressureSystemTestTime.year < 2060)
                {
                    m_tankPressureTest.timeOfTest = new DateTime((int)data.m_tankPressureSystemTestTime.year,
                                                                 (int)data.m_tankPressureSystemTestTime.month,
                                                                 (int)data.m_tankPressureSystemTestTime.day,
                                                                 (int)data.m_tankPressureSystemTestTime.hour,
                                                                 (int)data.m_tankPressureSystemTestTime.minute,
                                                                 (int)data.m_tankPressureSystemTestTime.second);
                    m_tankPressureTest.secondsIntoDay = data.m_tankPressureSystemTestTime.hour * 60 * 60 +
                                                        data.m_tankPressureSystemTestTime.minute * 60 + 
                                                        data.m_tankPressureSystemTestTime.second;
                }
                else // replace with silly numbers so we know it messed up.
                {
                    // Year 1 marks a year outside the window; secondsIntoDay keeps its previous
                    // value on this path.
                    m_tankPressureTest.timeOfTest = new DateTime(1, 1, 1, 0, 0, 0);
                }
            }
            catch (Exception)
            { // replace with silly numbers so we know it really messed up.
                // Year 2 marks fields the DateTime constructor rejected, so this path can be told
                // apart from the year-window path.
                m_tankPressureTest.timeOfTest = new DateTime(2, 1, 1, 0, 0, 0);
            }

            m_filterLifetimeRemainingSecs = data.m_filterLifetimeRemainingSecs;
            m_buildCredits = data.m_buildCredits;
            m_supportCredits = data.m_supportCredits;
            m_buildCreditShortage = data.m_buildCreditShortage;
            m_supportCreditShortage = data.m_supportCreditShortage;
            // Unlike the status overload, every tank packet bumps the counter, whether or not
            // anything changed.
            m_dataPacketCount++;
        }
        /// <summary>
        /// This fakes tank level manipulation used in the EZP Simulator.
        /// </summary>
        public void SetSimMode(bool mode)
        {
            // Turning the mode off only clears the flag and leaves the levels as they are. Turning
            // it on forces both tanks to LevelOK, with 400 and 1100 of 1200 mils; the percent
            // fields are left as they were.
            m_simMode = mode;
            if (m_simMode)
            {
                BuildTank.m_materialLevel = MaterialLevel_t.LevelOK;
                BuildTank.m_materialDepth_mils = 400;
                SupportTank.m_materialLevel = MaterialLevel_t.LevelOK;
                SupportTank.m_materialDepth_mils = 1100;
                m_dataPacketCount++;
            }
        }

        public bool MaterialLevelDec_sim(MaterialKind_t kind)
        {
            bool changed = false;
            // Throws before anything is changed or counted.
            if (!m_simMode)
            {
                throw new Exception("Simulation call, but not in simulation mode.");
            }
            MaterialLevel_t level;
            // A kind other than build or support changes nothing, but the counter is still bumped
            // below.
            switch (kind)
            {
                default: break; 
                case MaterialKind_t.BuildMaterial:
                    // Steps one member down the enum, e.g. LevelOK to LevelLow. The value comes
                    // from the masked getter, so LevelUnknown, which sits below LevelEmpty, stays
                    // unchanged; levels declared after LevelFull also pass the test and step down.
                    if ((level = BuildTank.GetMaterialLevel()) > MaterialLevel_t.LevelEmpty)
                    {
                        BuildTank.SetMaterialLevel(--level);
                        changed = true;
                    }
                    break;

                case MaterialKind_t.SupportMaterial:
                    if ((level=SupportTank.GetMaterialLevel()) > MaterialLevel_t.LevelEmpty)
                    {
                        SupportTank.SetMaterialLevel(--level);
                        changed = true;
                    }
                    break;
            }
            // Bumped even when no level changed, so pollers see a change on every call.
            m_dataPacketCount++;
            return changed;
        }

        public bool MaterialLevelInc_sim(MaterialKind_t kind)
        {
            bool changed = false;
            if (!m_simMode)
            {
                throw new Exception("Simulation call, but not in simulation mode.");
            }
            MaterialLevel_t level;
            switch (kind)
            {
                default: break;
                case MaterialKind_t.BuildMaterial:
                    // Steps one member up, e.g. LevelUnknown to LevelEmpty or LevelOK to
                    // LevelFull, and stops at LevelFull.
                    if ((level=BuildTank.GetMaterialLevel()) < MaterialLevel_t.LevelFull)
                    {
                        BuildTank.SetMaterialLevel(++level);
                        changed = true;
                    }
                    break;

                case MaterialKind_t.SupportMaterial:
                    if ((level=SupportTank.GetMaterialLevel()) < MaterialLevel_t.LevelFull)
                    {
                        SupportTank.SetMaterialLevel(++level);
                        changed = true;
                    }
                    break;
            }
            m_dataPacketCount++;
            return changed;
        }

        #endregion

        #region Utility Classes
        /// <summary>
        /// Per-tank record whose internal fields are written directly by TankDevices and read back
        /// through the getters below.
        /// </summary>
        public class TankDeviceDescriptor
        {
            internal String m_tankDeviceName;
            internal EZPDatastore.SystemState_t m_sysState;
            internal MaterialKind_t m_materialKind;
            internal MaterialLevel_t m_materialLevel;
            internal LevelDetectionMethod_t m_levelDetectionMethod;
            internal int m_materialDepth_mils;
            internal int m_materialDepth_pct;
            internal int m_crayonsAllowedToAdd;
            internal bool m_materialShortage;
            
            public TankDeviceDescriptor(string name, MaterialKind_t kind)
            {                
                m_tankDeviceName = name;
                m_materialKind = kind;
                m_materialLevel = MaterialLevel_t.LevelUnknown;
                m_levelDetectionMethod = LevelDetectionMethod_t.LDM_Unknown;
            }

            #region Public Getters
            public String GetName() { return (m_tankDeviceName); }

            public MaterialKind_t GetMaterialKind() { return (m_materialKind); }
            /// <summary>
            /// since we don't measure the level when the tank is not in standby. we need to translate the value here.
            /// </summary>
            public MaterialLevel_t GetMaterialLevel()
            {
                
                // The stored value is left unchanged, so it shows again once the state leaves
                // standby. Example: LevelOK with a capacitive rod in standby reads LevelUnknown,
                // while the same level measured by pressure differential still reads LevelOK;
                // fault levels always pass through.
                MaterialLevel_t level = m_materialLevel;
                // this occurs after modular task updates status, but before it has a chance to measure or fail pressure test
                if (m_levelDetectionMethod == LevelDetectionMethod_t.LDM_CapacitiveRod 
                    && m_sysState == EZPDatastore.SystemState_t.Standby_st 
                    && level < MaterialLevel_t.LevelFault)
                {
                    level = MaterialLevel_t.LevelUnknown; // don't display old stale data.
                    
                }
                return level;
            }

            public LevelDetectionMethod_t GetLevelDetectionMethod() { return (m_levelDetectionMethod); }
            
            public void SetSytemState(EZPDatastore.SystemState_t sysState) { m_sysState = sysState; }

            public void SetMaterialLevel(MaterialLevel_t level) { m_materialLevel = level; }

            public int GetMaterialDepth_percent() { return m_materialDepth_pct; }

            public int GetMaterialDepth_mils() { return (m_materialDepth_mils); }

            /// <summary>
            /// Returns the shared constant, the same value for both tanks.
            /// </summary>
            public int GetTankHeightFull_mils() { return (c_FullTankHeight_mils); }

            public int GetCrayonsAllowedToAdd() { return m_crayonsAllowedToAdd; }

            public override String ToString()
            {                
                // Uses the raw stored level rather than the masked getter, so a capacitive-rod
                // tank in standby can print OK here. The three fault levels all print Faulted, and
                // the later states fall to Unknown.
                switch (m_materialLevel)
                {
                    case MaterialLevel_t.LevelUnknown:
                    default: return "Unknown";
                    case MaterialLevel_t.LevelEmpty: return "Empty";
                    case MaterialLevel_t.LevelVeryLow: return "VeryLow";
                    case MaterialLevel_t.LevelLow: return "Low";
                    case MaterialLevel_t.LevelOK: return "OK";
                    case MaterialLevel_t.LevelFull: return "Full";
                    case MaterialLevel_t.LevelFault: return "Faulted";
                    case MaterialLevel_t.PressurePumpOrValveFault: return "Faulted";
                    case MaterialLevel_t.PressureCapOrTankFault: return "Faulted";
                }
            }
            #endregion

            #region Private & internal functions
            /// <summary>
            /// Sets the mils depth directly; the percent field is not updated to match.
            /// </summary>
            public void SetMaterialDepth_mils_sim(int depth_mils) { m_materialDepth_mils = depth_mils; }
            #endregion
        }
        /// <summary>
        /// A value type held in a field, so the tank-packet handler updates its members in place
        /// through that field.
        /// </summary>
        public struct TankPressureTest_s
        {
            internal DateTime timeOfTest;
            internal int secondsIntoDay;
            internal int materialDepthBuild_mils;
            internal int materialDepthSupport_mils;
            internal Boolean testResult;
        }

        #endregion
    }
}
