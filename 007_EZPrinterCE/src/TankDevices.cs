/*
 * Keeps the printer client's copy of build and support tank state, fills it from data store
 * packets, and answers status queries from it. SetValuesDataStore(ServerStatus) pushes the
 * server's system state into both tank descriptors. SetValuesDataStore(TankDevices) turns a tank
 * packet into levels, depths, barcodes, dates, pressure test results, filter life and credits.
 * Every update bumps a packet counter, and a caller holding its own copy of that count uses
 * GetDirtyData to learn whether anything changed since it last looked. The simulation methods
 * overwrite the same fields after SetSimMode(true) and throw if called while simulation is off.
 */
using System;

using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace EZPrinterCE
{
    /// <summary>
    /// Owns two descriptors, BuildTank and SupportTank. Queries that take a MaterialKind_t pick one
    /// of them, and several treat any kind other than build as support.
    /// </summary>
    public class TankDevices
    {

        /// <summary>
        /// Last system state taken from a ServerStatus packet. Each new packet is compared against
        /// it, so the tanks and the counter are touched only when the state changes.
        /// </summary>
        private EZPDatastore.SystemState_t m_systemState;
        /// <summary>
        /// Copied from each tank packet and returned unchanged by GetMaterialBarcodesSupported.
        /// </summary>
        private bool materialBarcodesSupported;

        /// <summary>
        /// Holds the last exception thrown while building a material-added date from packet fields;
        /// nothing in this class reads it back.
        /// </summary>
        private System.Exception m_debugException;

        /// <summary>
        /// Set for both tanks together from the packet's measurement type. Only LDM_CapacitiveRod
        /// changes behaviour, through the standby mask in the descriptor's GetMaterialLevel.
        /// </summary>
        public enum LevelDetectionMethod_t
        {
           LDM_Unknown = 0,
           LDM_CapacitiveRod = 1,
           LDM_PressureDifferential = 2
        }

        /// <summary>
        /// Brand stored in the material-added record; GetMaterialAddedBrandStr turns it into
        /// display text, and BrandUnknown becomes an empty string.
        /// </summary>
        public enum MaterialBrand_t
        {
           BrandUnknown = 0,
           BrandGenericBuild = 1,
           BrandGenericSupport = 2,
           Brand3ZModel = 3,
           Brand3ZSupport = 4,
           Brand3ZSelect = 5,
           Brand3ZDenta = 6
        }

        /// <summary>
        /// Result of the last tank pressure system test as reported by the data store; it is
        /// refilled on each tank packet.
        /// </summary>
        private TankPressureTest_s m_tankPressureTest;

        /// <summary>
        /// SetValuesDataStore resets both material depth fields to 0 on every tank packet, so they
        /// read 0 unless other code writes them.
        /// </summary>
        public struct TankPressureTest_s
        {

            internal System.DateTime timeOfTest;
            /// <summary>
            /// Seconds since midnight of the test time, recomputed only when the test year is in
            /// range.
            /// </summary>
            internal int secondsIntoDay;
            internal int materialDepthBuild_mils;
            internal int materialDepthSupport_mils;
            internal bool testResult;
        }

        /// <summary>
        /// The numeric order matters. GetMaterialLevel masks every value below LevelFault, and the
        /// simulation methods step by adding or subtracting one. SetValuesDataStore never produces
        /// values from 9 upward; ToString shows them as "Unknown" and GetTankText as an empty
        /// string.
        /// </summary>
        public enum MaterialLevel_t
        {
           LevelUnknown = 0,
           LevelEmpty = 1,
           LevelVeryLow = 2,
           LevelLow = 3,
           LevelOK = 4,
           LevelFull = 5,
           LevelFault = 6,
           PressurePumpOrValveFault = 7,
           PressureCapOrTankFault = 8,
           UserIntervention = 9,
           LevelSystemBusy = 10,
           MeasuringLevels =11
        }

        /// <summary>
        /// Record of the material last added to a tank, filled from the barcode part of each tank
        /// packet.
        /// </summary>
        public struct MaterialAdded_s
        {
          internal string Barcode;
          internal DateTime Date;
          internal MaterialBrand_t Brand;
          /// <summary>
          /// True for any nonzero nag value in the packet.
          /// </summary>
          internal bool NagForMaterialBarcode;
        }

        /// <summary>
        /// Seconds of filter life left as reported by the data store. Zero or less means
        /// replacement is due, and that includes the initial 0 before any packet arrives.
        /// </summary>
        private int m_filterLifetimeRemainingSecs;
        /// <summary>
        /// Credits are kept as floats from the packet and rounded to whole numbers only when read.
        /// </summary>
        private float m_buildCredits = 0;
        private float m_supportCredits = 0;

        /// <summary>
        /// Change counter bumped by every update path; GetDirtyData compares each caller's copy
        /// against it.
        /// </summary>
        private uint m_dataPacketCount;
        /// <summary>
        /// Full tank depth used to turn the packet's fill percentage into mils; each percent is
        /// exactly 12 mils.
        /// </summary>
        private const int c_FullTankHeight_mils = 1200;

        /// <summary>
        /// Per-tank state. The outer class writes the internal fields directly, and consumers read
        /// them through the getters.
        /// </summary>
        public class TankDeviceDescriptor
        {
            internal string m_tankDeviceName;
            /// <summary>
            /// System state pushed in by SetSytemState; it affects only how GetMaterialLevel
            /// reports levels.
            /// </summary>
            internal EZPDatastore.SystemState_t m_sysState;
            internal MaterialKind_t m_materialKind;
            internal MaterialLevel_t m_materialLevel;
            internal LevelDetectionMethod_t m_levelDetectionMethod;
            /// <summary>
            /// Depth and percentage come from the same packet percentage. SetMaterialDepth_mils_sim
            /// can change the depth alone.
            /// </summary>
            internal int m_materialDepth_mils;
            internal int m_materialDepth_pct;
            /// <summary>
            /// Copied from the packet's crayons-needed count for this tank.
            /// </summary>
            internal int m_crayonsAllowedToAdd;
            internal MaterialAdded_s m_materialAdded;
            /// <summary>
            /// Recomputed from each packet. The Last field is set only by the constructor in this
            /// class.
            /// </summary>
            internal MaterialEntry_Form.MaterialEntryReason_t materialTrackingRequestType;
            internal MaterialEntry_Form.MaterialEntryReason_t materialTrackingRequestTypeLast;
            /// <summary>
            /// Set from the packet's disable timestamp. Year 1 marks a year outside 2011 to 2059,
            /// and year 2 marks fields that DateTime rejected.
            /// </summary>
            internal DateTime materialTrackingDisableTimeStamp;
            internal bool m_materialShortage;

           /// <summary>
           /// Starts with an unknown level and detection method, and with both tracking request
           /// types at MER_SNisGood. Depth, percentage and crayon count stay 0 until the first
           /// packet.
           /// </summary>
           public TankDeviceDescriptor  (string name, MaterialKind_t kind)
           {
              m_tankDeviceName = name;
              m_materialKind = kind;
              m_materialLevel = MaterialLevel_t.LevelUnknown;
              m_materialAdded.NagForMaterialBarcode = false;
              m_levelDetectionMethod = LevelDetectionMethod_t.LDM_Unknown;
              materialTrackingRequestType = MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood;
              materialTrackingRequestTypeLast = MaterialEntry_Form.MaterialEntryReason_t.MER_SNisGood;
           }

           public string GetName()
           {
               return m_tankDeviceName;
           }

           public MaterialKind_t GetMaterialKind()
           {
              return m_materialKind;
           }



           /// <summary>
           /// Applies the standby mask. With a capacitive rod and the server in Standby_st, any
           /// stored level below LevelFault (Unknown through Full) reads as LevelUnknown, while
           /// fault and higher values pass through. For example, a stored LevelLow (3) reads as
           /// LevelUnknown in standby, but PressureCapOrTankFault (8) is returned as is.
           /// </summary>
           public MaterialLevel_t GetMaterialLevel()
           {
               // If we are using capacitive rod and EZPServer is in Standby_st, non-fault levels
               // are reported as unknown
               MaterialLevel_t level = m_materialLevel;
               if ((m_levelDetectionMethod== LevelDetectionMethod_t.LDM_CapacitiveRod) && (m_sysState== EZPDatastore.SystemState_t.Standby_st) && ((int)level<(int)MaterialLevel_t.LevelFault))
               {
                   level = MaterialLevel_t.LevelUnknown;
               }
               return level;
           }

           public LevelDetectionMethod_t GetLevelDetectionMethod()
           {
              return m_levelDetectionMethod;
           }

           /// <summary>
           /// SetValuesDataStore(ServerStatus) calls this only when the state changes.
           /// </summary>
           public void SetSytemState(EZPDatastore.SystemState_t sysState)
           {
               m_sysState = sysState;
           }

           public void SetMaterialLevel(MaterialLevel_t level)
           {
              m_materialLevel = level;
           }

           public string GetMaterialAddedBarcode()
           {
              return m_materialAdded.Barcode;
           }

           /// <summary>
           /// The fixed DateTime compared here is the sentinel SetValuesDataStore stores when the
           /// packet's timestamp could not form a valid date, so it reads as no date. Other dates
           /// print as month/day/year without padding; for example, month 3 and day 7 give "3/7/"
           /// followed by the year.
           /// </summary>
           public string GetMaterialAddedDate()
           {
              if (new DateTime(2010, 1, 1, 0, 0, 0) == m_materialAdded.Date)
              {
                  return "";
              }
              return string.Format("{0}/{1}/{2}",m_materialAdded.Date.Month,m_materialAdded.Date.Day,m_materialAdded.Date.Year);
           }

           /// <summary>
           /// Only the generic and 3Z brands have text; BrandUnknown and any other value give an
           /// empty string.
           /// </summary>
           public string GetMaterialAddedBrandStr()
           {
               switch (m_materialAdded.Brand)
               {
                   case MaterialBrand_t.BrandGenericBuild:
                       return "Build";
                   case MaterialBrand_t.BrandGenericSupport:
                       return "Support";
                   case MaterialBrand_t.Brand3ZModel:
                       return "3Z™Model";
                   case MaterialBrand_t.Brand3ZSupport:
                       return "3Z™Support";
                   case MaterialBrand_t.Brand3ZSelect:
                       return "3Z™Select";
                   case MaterialBrand_t.Brand3ZDenta:
                       return "3Z™Denta";
                   default:
                       return "";
               }
           }

           public int GetMaterialDepth_percent()
           {
               return m_materialDepth_pct;
           }

           public int GetMaterialDepth_mils()
           {
               return m_materialDepth_mils;
           }

           /// <summary>
           /// Every tank reports the same constant full height.
           /// </summary>
           public int GetTankHeightFull_mils()
           {
               return c_FullTankHeight_mils;
           }

            public int GetCrayonsAllowedToAdd()
            {
                return m_crayonsAllowedToAdd;
            }

           /// <summary>
           /// Reads the raw stored level, so unlike GetMaterialLevel it is not masked in standby.
           /// All three fault kinds print "Faulted", and values without a case fall back to
           /// "Unknown".
           /// </summary>
           public override string ToString()
           {
               switch (m_materialLevel)
               {
                 case MaterialLevel_t.LevelUnknown:
                    return "Unknown";

                 case MaterialLevel_t.LevelEmpty:
                    return "Empty";

                 case MaterialLevel_t.LevelVeryLow:
                    return "VeryLow";

                 case MaterialLevel_t.LevelLow:
                    return "Low";

                 case MaterialLevel_t.LevelOK:
                    return "OK";

                 case MaterialLevel_t.LevelFull:
                    return "Full";

                 case MaterialLevel_t.LevelFault:
                    return "Faulted";

                 case MaterialLevel_t.PressureCapOrTankFault:
                    return "Faulted";

                 case MaterialLevel_t.PressurePumpOrValveFault:
                    return "Faulted";
               }
               return "Unknown";
           }

           /// <summary>
           /// Writes the depth directly, so GetMaterialDepth_percent keeps its old value.
           /// </summary>
           public void SetMaterialDepth_mils_sim(int depth_mils)
           {
               m_materialDepth_mils = depth_mils;
           }
        }

        /// <summary>
        /// Both descriptors are created with the object, and nothing in this class replaces them.
        /// </summary>
        public TankDeviceDescriptor BuildTank = new TankDeviceDescriptor("Build Tank", MaterialKind_t.BuildMaterial);
        public TankDeviceDescriptor SupportTank = new TankDeviceDescriptor("Support Tank", MaterialKind_t.SupportMaterial);

        /// <summary>
        /// Uses the descriptor's masked getter; a kind that is neither build nor support gives
        /// LevelUnknown.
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
              return MaterialLevel_t.LevelUnknown;
        }

        /// <summary>
        /// A kind that is neither build nor support gives LDM_Unknown.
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
              return LevelDetectionMethod_t.LDM_Unknown;
        }

       /// <summary>
       /// Any kind other than BuildMaterial returns the support tank's count.
       /// </summary>
       public int GetCrayonsAllowedToAdd(MaterialKind_t kind)
       {
           if ( kind == MaterialKind_t.BuildMaterial)
           {
                return BuildTank.GetCrayonsAllowedToAdd();
           }

           return SupportTank.GetCrayonsAllowedToAdd();
       }




        /// <summary>
        /// True when either tank reads Unknown, Empty or any fault through the masked getter. With
        /// a capacitive rod in standby both tanks read Unknown, so this is then true. Low and very
        /// low still count as ready.
        /// </summary>
        public bool GetTanksNotReady()
        {
           bool ret = (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelUnknown) ||
                      (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty) ||
                      (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelFault) ||
                      (BuildTank.GetMaterialLevel() == MaterialLevel_t.PressurePumpOrValveFault) ||
                      (BuildTank.GetMaterialLevel() == MaterialLevel_t.PressureCapOrTankFault) ||
                      (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelUnknown) ||
                      (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty) ||
                      (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelFault) ||
                      (SupportTank.GetMaterialLevel() == MaterialLevel_t.PressurePumpOrValveFault) ||
                      (SupportTank.GetMaterialLevel() == MaterialLevel_t.PressureCapOrTankFault);
           return ret;
        }

        /// <summary>
        /// Any kind other than BuildMaterial reads the support tank's flag.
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

        /// <summary>
        /// Low and very low on either tank count here; Empty is covered by GetTankLevelEmpty
        /// instead.
        /// </summary>
        public bool GetTankLevelLow()
        {
           bool ret = ((BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelLow) ||
                       (BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelVeryLow) ||
                       (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelLow) ||
                       (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelVeryLow));
           return ret;
        }

        public bool GetTankLevelEmpty()
        {
           bool ret = ((BuildTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty) ||
                       (SupportTank.GetMaterialLevel() == MaterialLevel_t.LevelEmpty));
           return ret;
        }


        /// <summary>
        /// True if either tank holds one of the three fault levels.
        /// </summary>
        public bool GetTankFaultActive()
        {
           return GetTankFaultActive(MaterialKind_t.BuildMaterial) || GetTankFaultActive(MaterialKind_t.SupportMaterial);
        }


        /// <summary>
        /// Uses the masked level, so a kind that is neither build nor support reads LevelUnknown
        /// and gives false.
        /// </summary>
        public bool GetTankFaultActive(MaterialKind_t kind)
        {
           MaterialLevel_t level = GetMaterialLevel(kind);
           bool ret = (level == MaterialLevel_t.LevelFault) ||
                      (level == MaterialLevel_t.PressureCapOrTankFault) ||
                      (level == MaterialLevel_t.PressurePumpOrValveFault);
           return ret;
        }

       /// <summary>
       /// verbose changes only the two pressure fault messages. Levels with no case (9 and above)
       /// leave the result as an empty string.
       /// </summary>
       public string GetTankText(MaterialKind_t kind, bool verbose)
       {
           string ret = "";
           switch (GetMaterialLevel(kind))
           {
              case MaterialLevel_t.LevelUnknown:
                  ret = "Tank status unknown.";
                  break;

              case MaterialLevel_t.LevelEmpty:
                  ret = "Tank level empty, add material now.";
                  break;

              case MaterialLevel_t.LevelVeryLow:
                  ret = "Tank level very low, add material soon.";
                  break;

              case MaterialLevel_t.LevelLow:
                  ret = "Tank level Low, add material soon.";
                  break;

              case MaterialLevel_t.LevelOK:
                  ret = "Tank level OK.";
                  break;

              case MaterialLevel_t.LevelFull:
                  ret = "Tank level Full.";
                  break;

              case MaterialLevel_t.LevelFault:
                  ret = "Tank faulted.";
                  break;

              case MaterialLevel_t.PressurePumpOrValveFault:
                  ret = verbose ?
                     "Failure in tank pressure system, check pump, valve mechanism, and tubing for possible air leak.":
                     "Tank air pump or valve failure.";
                  break;

              case MaterialLevel_t.PressureCapOrTankFault:
                  ret = verbose ?
                     "Failure to maintain tank pressure, check tank cover, tank and tubing connections for possible air leak.":
                     "Pressure leak, check cover and tubing.";
                  break;
            }
            return ret;
        }

       /// <summary>
       /// Reflects the last tank packet and is false before any packet arrives.
       /// </summary>
       public bool GetTankPressureTestPassed()
       {
          return m_tankPressureTest.testResult;
       }

       /// <summary>
       /// Not recomputed when the test year is out of range, so it then keeps the value from an
       /// earlier packet.
       /// </summary>
       public int GetTankPressureTestSecondsIntoDay()
        {
            return m_tankPressureTest.secondsIntoDay;
        }


       /// <summary>
       /// Day, minute and second are padded to two digits while month and hour are not; for
       /// example, month 3, day 7 and 9:05:03 print as "3/07/", the year, then " 9:05:03".
       /// Out-of-range or invalid test times print year 1 or 2, the markers set in
       /// SetValuesDataStore.
       /// </summary>
       public string GetTankPressureTestDate()
       {
           return string.Format("{0}/{1:00}/{2} {3}:{4:00}:{5:00}",m_tankPressureTest.timeOfTest.Month, m_tankPressureTest.timeOfTest.Day,m_tankPressureTest.timeOfTest.Year,
                               m_tankPressureTest.timeOfTest.Hour,m_tankPressureTest.timeOfTest.Minute,m_tankPressureTest.timeOfTest.Second);
       }


       /// <summary>
       /// Any kind other than BuildMaterial reads the support value; both values are zeroed on
       /// every tank packet.
       /// </summary>
       public int GetTankPressureTestMaterialDepth_mils(MaterialKind_t kind)
        {
           int ret;

           if (kind == MaterialKind_t.BuildMaterial) {
             ret =  m_tankPressureTest.materialDepthBuild_mils;
           }
           else
             ret = m_tankPressureTest.materialDepthSupport_mils;

            return ret;
        }


       public bool GetMaterialBarcodesSupported()
       {
           return materialBarcodesSupported;
       }
       public int GetFilterLifetimeRemainingSecs()
        {
            return m_filterLifetimeRemainingSecs;
        }

        /// <summary>
        /// Zero counts as due, so this is true before the first packet.
        /// </summary>
        public bool GetFilterReplacementDue()
        {
            bool due = (m_filterLifetimeRemainingSecs <= 0);

            return due;
        }

        /// <summary>
        /// Non-positive credits read as 0. Otherwise Math.Round uses its default round-half-to-even
        /// rule, so 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        public UInt32 GetBuildCredits () { return (m_buildCredits > 0) ? (UInt32)Math.Round(m_buildCredits) : (UInt32)0; }
        public UInt32 GetSupportCredits () { return (m_supportCredits > 0) ? (UInt32)Math.Round(m_supportCredits) : (UInt32)0; }


        /// <summary>
        /// Bumps the change counter without changing any data, so every caller's next GetDirtyData
        /// reports a change.
        /// </summary>
        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// The caller keeps its own count and passes it by reference. If it differs from the
        /// current counter, the caller's copy is updated and true is returned, so each change is
        /// seen once per caller. A caller starting at 0 sees no change until the first update.
        /// </summary>
        public bool GetDirtyData(ref uint count)
        {
            if (count != m_dataPacketCount)
            {
                count = m_dataPacketCount;
                return true;
            }

            return false;
        }


        // Set values from the data store
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
           // The new state goes to both descriptors, whose GetMaterialLevel depends on it. The
           // counter also moves, so readers refresh even though no tank packet arrived.
           if ((int) m_systemState != data.m_systemState)
           {
              m_systemState = (EZPDatastore.SystemState_t) data.m_systemState;
              this.BuildTank.SetSytemState(m_systemState);
              this.SupportTank.SetSytemState(m_systemState);
              m_dataPacketCount++;
           }
        }

        public void SetValuesDataStore(EZPDatastore.TankDevices data)
        {
            // Translates the data store level into this class's enum; any value not listed becomes
            // LevelUnknown.
            switch ((EZPDatastore.MaterialLevel_t)data.buildTankLevel)
            {
                default:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelUnknown;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelEmpty:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelEmpty;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelVeryLow:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelVeryLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelLow:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelOK:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelOK;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFull:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelFull;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFault:
                    BuildTank.m_materialLevel = MaterialLevel_t.LevelFault;
                    break;
            }

            // Same mapping for the support tank, done independently of the build tank.
            switch ((EZPDatastore.MaterialLevel_t)data.supportTankLevel)
            {
                default:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelUnknown;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelEmpty:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelEmpty;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelVeryLow:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelVeryLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelLow:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelLow;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelOK:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelOK;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFull:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelFull;
                    break;
                case EZPDatastore.MaterialLevel_t.LevelFault:
                    SupportTank.m_materialLevel = MaterialLevel_t.LevelFault;
                    break;
            }


            // One measurement type applies to both tanks. An unlisted type resets both to
            // LDM_Unknown, which also turns off the standby mask.
            switch ((EZPDatastore.TankLevelMeasurementType)data.m_tankLevelMeasurementType)
            {
                default:
                   BuildTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_Unknown;
                   SupportTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_Unknown;
                   break;
                case EZPDatastore.TankLevelMeasurementType.TankLevelMeasurementType_CapRod:
                   BuildTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_CapacitiveRod;
                   SupportTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_CapacitiveRod;
                   break;
                case EZPDatastore.TankLevelMeasurementType.TankLevelMeasurementType_PressureResivoir:
                   BuildTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_PressureDifferential;
                   SupportTank.m_levelDetectionMethod = LevelDetectionMethod_t.LDM_PressureDifferential;
                  break;
            }


            // Runs after the level switches so that a pump, valve, cap or tank pressure failure
            // overrides the reported level; any other pressure state leaves the level from the
            // packet. Placing this block before the level switches would let the plain level
            // overwrite the fault.
            switch ((EZPDatastore.TankPressureState_t)data.m_buildTankPressureState)
            {
                default:
                break;

               case EZPDatastore.TankPressureState_t.TankPressurePumpOrValveFalure:
                BuildTank.m_materialLevel = MaterialLevel_t.PressurePumpOrValveFault;
                break;

               case EZPDatastore.TankPressureState_t.TankPressureCapOrTankFaulure:
                BuildTank.m_materialLevel = MaterialLevel_t.PressureCapOrTankFault;
                 break;

            }


            switch ((EZPDatastore.TankPressureState_t)data.m_supportTankPressureState)
            {
                default:
                break;

                case EZPDatastore.TankPressureState_t.TankPressurePumpOrValveFalure:
                SupportTank.m_materialLevel = MaterialLevel_t.PressurePumpOrValveFault;
                break;

                case EZPDatastore.TankPressureState_t.TankPressureCapOrTankFaulure:
                SupportTank.m_materialLevel = MaterialLevel_t.PressureCapOrTankFault;
                break;
            }


            // The percentage is scaled by 1200/100; for example, 45 percent gives 45*1200/100 =
            // 540 mils. The percentage itself is kept as well.
            BuildTank.m_materialDepth_mils = (data.buildTankPercent * c_FullTankHeight_mils) / 100;
            SupportTank.m_materialDepth_mils = (data.supportTankPercent * c_FullTankHeight_mils) / 100;

            BuildTank.m_materialDepth_pct = data.buildTankPercent;
            SupportTank.m_materialDepth_pct = data.supportTankPercent;

            // The crayons-needed counts are what GetCrayonsAllowedToAdd later returns.
            BuildTank.m_crayonsAllowedToAdd = data.m_buildCrayonsNeeded;
            SupportTank.m_crayonsAllowedToAdd = data.m_supportCrayonsNeeded;

            BuildTank.m_materialShortage = data.m_buildMaterialShortage;
            SupportTank.m_materialShortage = data.m_supportMaterialShortage;


            // A barcode of "00000" is stored as an empty string, so GetMaterialAddedBarcode
            // returns "" for it.
            BuildTank.m_materialAdded.Barcode = data.materialBarcodeBuild.barCode == "00000" ? "" : data.materialBarcodeBuild.barCode;
            SupportTank.m_materialAdded.Barcode = data.materialBarcodeSupport.barCode == "00000" ? "" : data.materialBarcodeSupport.barCode;
            BuildTank.m_materialAdded.NagForMaterialBarcode = 0 != data.buildNagForMaterialBarcode;
            SupportTank.m_materialAdded.NagForMaterialBarcode = 0 != data.supportNagForMaterialBarcode;
            materialBarcodesSupported = data.materialBarcodesSupported;


            // The DateTime constructor throws when the fields do not form a valid time. The catch
            // records the exception and stores the sentinel date that GetMaterialAddedDate shows
            // as empty.
            try
            {
                BuildTank.m_materialAdded.Date = new DateTime(data.materialBarcodeBuild.timestamp.year,
                                                             (int)data.materialBarcodeBuild.timestamp.month,
                                                             (int)data.materialBarcodeBuild.timestamp.day,
                                                             (int)data.materialBarcodeBuild.timestamp.hour,
                                                             (int)data.materialBarcodeBuild.timestamp.minute,
                                                             (int)data.materialBarcodeBuild.timestamp.second);
            }

            catch(Exception e)
            {
                this.m_debugException = e;
                BuildTank.m_materialAdded.Date = new DateTime(2010, 1, 1, 0, 0, 0);
            }

            try
            {
                SupportTank.m_materialAdded.Date = new DateTime(data.materialBarcodeSupport.timestamp.year,
                                                               (int)data.materialBarcodeSupport.timestamp.month,
                                                               (int)data.materialBarcodeSupport.timestamp.day,
                                                               (int)data.materialBarcodeSupport.timestamp.hour,
                                                               (int)data.materialBarcodeSupport.timestamp.minute,
                                                               (int)data.materialBarcodeSupport.timestamp.second);
            }

            catch(Exception ex)
            {
                this.m_debugException = ex;
                SupportTank.m_materialAdded.Date = new DateTime(2010, 1, 1, 0, 0, 0);
            }

            // The build tank accepts only build-side brands; a support brand or any other value
            // becomes BrandUnknown.
            switch (data.materialBarcodeBuild.brand)
            {
                case EZPDatastore.MaterialBrand_t.MaterialGenericBuild:
                    BuildTank.m_materialAdded.Brand = MaterialBrand_t.BrandGenericBuild;
                    break;

                case EZPDatastore.MaterialBrand_t.Material3ZModel:
                    BuildTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZModel;
                    break;

                case EZPDatastore.MaterialBrand_t.Material3ZDenta:
                    BuildTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZDenta;
                    break;

                default:
                    BuildTank.m_materialAdded.Brand = MaterialBrand_t.BrandUnknown;
                    break;
             }


            // Likewise, the support tank accepts only support-side brands, and anything else
            // becomes BrandUnknown.
            switch (data.materialBarcodeSupport.brand)
            {
                case EZPDatastore.MaterialBrand_t.MaterialGenericSupport:
                    SupportTank.m_materialAdded.Brand = MaterialBrand_t.BrandGenericSupport;
                    break;

                case EZPDatastore.MaterialBrand_t.Material3ZSelect:
                    SupportTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZSelect;
                    break;

                case EZPDatastore.MaterialBrand_t.Material3ZSupport:
                    SupportTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZSupport;
                    break;

                default:
                    SupportTank.m_materialAdded.Brand = MaterialBrand_t.BrandUnknown;
                    break;
            }

            // Only years 2011 through 2059 are converted. Any other year stores year 1, and fields
            // that DateTime rejects store year 2, so readers can tell the two cases apart.
            try
            {
                if ((data.buildDisableTimeStamp.year > 2010) && (data.buildDisableTimeStamp.year < 2060))
                {
                     BuildTank.materialTrackingDisableTimeStamp = new DateTime(data.buildDisableTimeStamp.year,
                                                                               (int)data.buildDisableTimeStamp.month,
                                                                               (int)data.buildDisableTimeStamp.day,
                                                                               (int)data.buildDisableTimeStamp.hour,
                                                                               (int)data.buildDisableTimeStamp.minute,
                                                                               (int)data.buildDisableTimeStamp.second);
                }
                else
                {
                    BuildTank.materialTrackingDisableTimeStamp = new DateTime(1, 1, 1, 0, 0, 0);
                }
            }
            catch (Exception)
            {
                BuildTank.materialTrackingDisableTimeStamp = new DateTime(2, 1, 1, 0, 0, 0);
            }


            // Same range and marker rules for the support tank's disable timestamp.
            try
            {
                if ((data.supportDisableTimeStamp.year > 2010) && (data.supportDisableTimeStamp.year < 2060))
                {
                    SupportTank.materialTrackingDisableTimeStamp = new DateTime(data.supportDisableTimeStamp.year,
                                                                                (int)data.supportDisableTimeStamp.month,
                                                                                (int)data.supportDisableTimeStamp.day,
                                                                                (int)data.supportDisableTimeStamp.hour,
                                                                                (int)data.supportDisableTimeStamp.minute,
                                                                                (int)data.supportDisableTimeStamp.second);
                }
                else
                {
                    SupportTank.materialTrackingDisableTimeStamp = new DateTime(1, 1, 1, 0, 0, 0);
                }
            }
            catch (Exception)
            {
                SupportTank.materialTrackingDisableTimeStamp = new DateTime(2, 1, 1, 0, 0, 0);
            }

            // The request type is recomputed from each packet through
            // MaterialEntry_Form.IntepretRequestType; the Last field is left as it was.
            BuildTank.materialTrackingRequestType = MaterialEntry_Form.IntepretRequestType(data.buildNeedMaterialSerialNumber);
            SupportTank.materialTrackingRequestType = MaterialEntry_Form.IntepretRequestType(data.supportNeedMaterialSerialNumber);

            // The depths inside the test record are set to 0 on every packet rather than taken
            // from the data store.
            m_tankPressureTest.testResult = data.m_tankPressureSystemTestPassed;
            m_tankPressureTest.materialDepthBuild_mils = 0;
            m_tankPressureTest.materialDepthSupport_mils = 0;
            // Here a year of 2010 is accepted along with later years below 2060. Out-of-range
            // years store year 1, invalid fields store year 2, and secondsIntoDay is recomputed
            // only on the in-range path.
            try
            {
                if ((data.m_tankPressureSystemTestTime.year >= 2010) && (data.m_tankPressureSystemTestTime.year < 2060))
                {
                    m_tankPressureTest.timeOfTest = new DateTime(data.m_tankPressureSystemTestTime.year,
                                                                  (int)data.m_tankPressureSystemTestTime.month,
                                                                  (int)data.m_tankPressureSystemTestTime.day,
                                                                  (int)data.m_tankPressureSystemTestTime.hour,
                                                                  (int)data.m_tankPressureSystemTestTime.minute,
                                                                  (int)data.m_tankPressureSystemTestTime.second);

                    // For example, hour 13, minute 5 and second 30 give 46800 + 300 + 30 = 47130.
                    m_tankPressureTest.secondsIntoDay = (data.m_tankPressureSystemTestTime.hour * 60 * 60) +
                                                        (data.m_tankPressureSystemTestTime.minute * 60) +
                                                         data.m_tankPressureSystemTestTime.second;
                }
                else
                {
                    m_tankPressureTest.timeOfTest = new DateTime(1, 1, 1, 0, 0, 0);
                }
            }
            catch (Exception)
            {
                m_tankPressureTest.timeOfTest = new DateTime(2, 1, 1, 0, 0, 0);
            }
            // Filter life and credits are copied as they are; credits are rounded only in their
            // getters.
            m_filterLifetimeRemainingSecs = data.m_filterLifetimeRemainingSecs;
            m_buildCredits = data.m_buildCredits;
            m_supportCredits = data.m_supportCredits;
            // The counter bumps on every tank packet, even one that changed nothing.
            m_dataPacketCount++;
        }


        //SIMULATION METHODS
        private bool m_simMode;

        /// <summary>
        /// Turning simulation on seeds both tanks with OK levels, fixed depths, barcodes and
        /// brands, and marks the data dirty. Turning it off only clears the flag and leaves the
        /// seeded values in place.
        /// </summary>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;

            if (m_simMode)
            {
                this.BuildTank.m_materialLevel = MaterialLevel_t.LevelOK;
                this.BuildTank.m_materialDepth_mils = 400;
                this.BuildTank.m_materialAdded.Barcode = "Bld-012";
                this.BuildTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZModel;

                this.SupportTank.m_materialLevel = MaterialLevel_t.LevelOK;
                this.SupportTank.m_materialDepth_mils = 1100;
                this.SupportTank.m_materialAdded.Barcode = "Spt-012";
                this.SupportTank.m_materialAdded.Brand = MaterialBrand_t.Brand3ZSelect;
                m_dataPacketCount++;
            }
        }

        /// <summary>
        /// Steps a tank's level down by one while it is above LevelEmpty; for example, LevelOK (4)
        /// becomes LevelLow (3), and a fault such as LevelFault (6) becomes LevelFull (5). It reads
        /// the masked level, throws when simulation is off, and bumps the counter even when nothing
        /// changed or the kind matched no tank.
        /// </summary>
        public bool MaterialLevelDec_sim(MaterialKind_t kind)
        {
            bool ret = false;

            if (m_simMode)
            {

              MaterialLevel_t level;
              switch (kind)
              {
                   case MaterialKind_t.BuildMaterial:
                   if ((int)(level = BuildTank.GetMaterialLevel()) > (int)MaterialLevel_t.LevelEmpty)
                   {
                      BuildTank.SetMaterialLevel((MaterialLevel_t)(level - 1));
                      ret = true;
                   }
                   break;

                   case MaterialKind_t.SupportMaterial:
                   if ((int)(level = SupportTank.GetMaterialLevel()) > (int)MaterialLevel_t.LevelEmpty)
                   {
                      this.SupportTank.SetMaterialLevel((MaterialLevel_t)(level - 1));
                      ret = true;
                   }
                   break;
               }

           }
           else
              throw new Exception("Simulation call, but not in simulation mode.");

            m_dataPacketCount++;

            return ret;

        }


        /// <summary>
        /// Steps a tank's level up by one while it is below LevelFull, so LevelUnknown (0) becomes
        /// LevelEmpty (1), LevelFull stays put and fault values are never raised. It follows the
        /// same throw and counter rules as MaterialLevelDec_sim.
        /// </summary>
        public bool MaterialLevelInc_sim(MaterialKind_t kind)
        {
            bool ret = false;

            if (m_simMode)
            {

              MaterialLevel_t level;
              switch (kind)
              {
                   case MaterialKind_t.BuildMaterial:
                   if ((int)(level = BuildTank.GetMaterialLevel()) < (int)MaterialLevel_t.LevelFull)
                   {
                      BuildTank.SetMaterialLevel((MaterialLevel_t)(level + 1));
                      ret = true;
                   }
                   break;

                   case MaterialKind_t.SupportMaterial:
                   if ((int)(level = SupportTank.GetMaterialLevel()) < (int)MaterialLevel_t.LevelFull)
                   {
                      this.SupportTank.SetMaterialLevel((MaterialLevel_t)(level + 1));
                      ret = true;
                   }
                   break;
               }

           }
           else
              throw new Exception("Simulation call, but not in simulation mode.");

            m_dataPacketCount++;

            return ret;

        }



    }

}
