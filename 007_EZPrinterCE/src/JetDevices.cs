/*
 * Keeps the host's view of the printer's two jets, Build and Support, and turns raw status packets
 * into display states and UI text. Each SetValuesDataStore overload uses the packet's jet id to
 * pick a JetDeviceDescriptor and copies fields into it. Status, calibration, fault and usage
 * packets then rerun CalcJetState, so the derived m_jetState always reflects the latest mix of
 * inputs. Readers query by JetKind_t, and each query has its own rule for combining both jets
 * under JetBldSpt. Most updates bump a shared packet counter that pollers compare through
 * GetDirtyData. In simulation mode the _sim methods write states directly, and a timer driven by
 * the caller returns simulated actions to JetOK.
 */
using System;
using System.Linq;

namespace EZPrinterCE
{
    /// <summary>
    /// One instance owns both descriptors plus the state shared between jets: fire-fault flags,
    /// thermal stabilizing flags, change counters and simulation timers. Descriptor fields are
    /// internal so that the handlers here can write them directly.
    /// </summary>
    public class JetDevices
    {
        #region Public Enumerations

        /// <summary>
        /// Calibration outcome for one phase or for a whole jet. CalJobStatus_t_to_JetCalState_t
        /// maps packet codes to these values, and SetValuesDataStore(CalJob) reduces the three
        /// phase values to one overall value using a fixed priority order.
        /// </summary>
        public enum JetCalState_t
        {
            JCS_Unknown = 0,
            JCS_Inprogress = 1,
            JCS_Passed = 2,
            JCS_Failed = 3,
            JCS_Expired = 4,
            JCS_Skipped = 5,
            JCS_NotRequired = 6,
            JCS_Terminated = 7,
            JCS_Aborted = 8
        }
        #endregion

        /// <summary>
        /// Both fault flags apply to both jets and are written only by
        /// SetValuesDataStore(FaultStatus). CalcJetState reads m_jetFireFault to turn a failed test
        /// into JetFaulted. GetJetText reads both flags to choose its fault wording.
        /// </summary>
        private bool m_jetFireFault = false;
        private bool m_jetFireAmpFault = false;

        /* controls that jet is selected in the UI and to be acted upon */
        private JetKind_t m_userSelectedJet = JetKind_t.JetNone;

        /// <summary>
        /// m_buildTempStabilizing and m_supportTempStabilizing are aggregates.
        /// SetValuesDataStore(ThermalDevice) recomputes them from the five per-device flags below,
        /// and the material-tank flag feeds both. GetJetText reads only the two aggregates.
        /// </summary>
        private bool m_buildTempStabilizing;
        private bool m_supportTempStabilizing;
        private bool m_buildJetTempStabilizing;
        private bool m_buildLineTempStabilizing;
        private bool m_supportJetTempStabilizing;
        private bool m_supportLineTempStabilizing;
        private bool m_materailTankTempStabilizing;

        // Packets of EasyPrinter data
        private uint m_dataPacketCount = 0;
        /// <summary>
        /// This second change counter moves only for JetMemory and JetCal packets that name a known
        /// jet, and when simulation starts. Views of voltages and offsets can poll it and ignore
        /// the frequent status packets, which bump only m_dataPacketCount.
        /// </summary>
        private uint m_dataPacketCountJetCalJetMemory = 0;

        /// <summary>
        /// Gates the _sim methods below. Every Simulate... method throws when it is false.
        /// </summary>
        private bool m_simMode;
        /// <summary>
        /// Remaining time of a simulated action, in milliseconds, one timer per jet.
        /// SimulateJetAction_sim arms it and SimulateJetActionUpdate_sim counts it down. A value at
        /// or below zero means no simulated action is running.
        /// </summary>
        private int m_jetBusyTimerBld_mSec = 0;
        private int m_jetBusyTimerSpt_mSec = 0;
        public enum JetAxis_t
        {
            Xaxis = 0,
            Yaxis = 1
        }



        /// <summary>
        /// Compatibility of the installed jet, mapped one to one from the condition byte of a
        /// JetStatus packet. CalcJetState relies on this order. On the setup-complete path, only
        /// values above JetConditionOK count as a mismatch, so JetConditionUnknown (0) does not
        /// override JetOK there.
        /// </summary>
        public enum JetConditionState_t
        {
            JetConditionUnknown = 0,
            JetConditionOK = 1,
            JetConditionWrongLocation = 2,
            JetConditionWrongType = 3,
            JetConditionWrongFormat = 4
        }



        /// <summary>
        /// GetPiezoTypeJet counts Unknown and InkJet as piezo, and Spray, Contact and EPP as not
        /// piezo. GetContactTypeJet is true only for Contact.
        /// </summary>
        public enum JetDeliveryType_t
        {
            DeliveryTypeUnknown = 0,
            DeliveryTypeInkJet = 1,
            DeliveryTypeSpray = 2,
            DeliveryTypeContact = 3,
            DeliveryTypeEPP = 4
        }

        /// <summary>
        /// Quick and Full mean a recovery is in progress, and GetJetText shows that before any
        /// state text. The two Failed values make CalcJetState map a raw JetFailure state to
        /// JetRecoverFailed. For JetBldSpt queries, Idle is the neutral value that lets the other
        /// jet's state through.
        /// </summary>
        public enum JetRecoverState_t
        {
            JetRecoverUnknown = 0,
            JetRecoverIdle = 1,
            JetRecoverQuick = 2,
            JetRecoverFull = 3,
            JetRecoverQuickFailed = 4,
            JetRecoverFullFailed = 5
        }

        /// <summary>
        /// The Range_ members are sentinels around two bands that are tested with strict
        /// comparisons. Prep or busy states run from 3 to 17 (GetJetPrepActive) and fault states
        /// from 20 to 32 (GetJetFaulted). A new state must sit inside the right band, and a
        /// sentinel never counts as a member of either band. These numbers are separate from
        /// EZPDatastore.JetState_t; CalcJetState translates between the two enums by name, not by
        /// value.
        /// </summary>
        public enum JetState_t
        {
            JetUnknown = 0,
            JetOK = 1,

            Range_JetPrep_Lower = 2,
            JetFire = 3,
            JetPurge = 4,
            JetFirePurge = 5,
            JetWipe = 6,
            JetTest = 7,
            JetMultiTest = 8,
            JetInCalibration = 9,
            JetCalLowVol = 10,
            JetCalHighVol = 11,
            JetCalOffset = 12,
            JetCalManualChipLow = 13,
            JetCalManualChipHigh = 14,
            JetCalManualE5 = 15,
            JetQuickRecovery = 16,
            JetFullRecovery = 17,
            Range_JetPrep_Upper = 18,

            Range_JetFault_Lower = 19,
            JetCapDislodged = 20,
            JetCapStuck = 21,
            JetTestFailed = 22,
            JetCalFailed = 23,
            JetAborted = 24,
            JetFaulted = 25,
            JetMultiFailRecover = 26,
            JetUserReplace = 27,
            JetWrongLocation = 28,
            JetWrongType = 29,
            JetWrongFormat = 30,
            JetSetupNeeded = 31,          // no con-ed jets detected, need to run setup to load jet & cal data
            JetRecoverFailed = 32,
            Range_JetFault_Upper = 33
        }
        /// <summary>
        /// Only m_jetTestLowVol follows packets. GetJetTest on a descriptor ranks Fail above
        /// Unknown above OK.
        /// </summary>
        public enum JetTestResult_t
        {
            JetTestUnknown = 0,
            JetTestOK = 1,
            JetTestFail = 2
        }

        /// <summary>
        ///     This is up in the air, not sure how we are going to present
        /// </summary>
        public struct JetOffset_s
        {
            public float Xaxis;
            public float Yaxis;
        }

        /// <summary>
        /// Copied whole from a MultiJetCheck packet. GetJetText reports passes out of passes plus
        /// failures, so JetCheckCount does not enter that text.
        /// </summary>
        public struct JetMultiTest_t
        {
            public Int32 JetCheckCount;
            public Int32 JetCheckPasses;
            public Int32 JetCheckFailures;
            public bool MultiJetCheckActive;
        }

        /// <summary>
        ///     Voltages are in millivolts
        /// </summary>
        public struct JetVoltage_s
        {
            public float lowVolHoldVoltage;
            public float highVolHoldVoltage;
            public float lowVolFireVoltage;
            public float highVolFireVoltage;
        }

        /// <summary>
        ///     This class contains any information about the Usage of the jet.  Most likely this will need to 
        ///     keep track of operating time, and maybe be controlled from Device Menu;
        /// </summary>
        public class JetDeviceDescriptor
        {
            
            /// <summary>
            /// Set by the constructor to the display name given for each of the two descriptors.
            /// </summary>
            private string m_name = "undefined";
            private bool m_simMode;

            // latest data from PC over EasyPrinter comm link
            internal EZPDatastore.JetUsage m_dataJetUsage;
            /// <summary>
            /// Last raw JetStatus packet for this jet. The CalJob, FaultStatus and JetUsage
            /// handlers rerun CalcJetState with its m_jetState and m_jetTest bytes. That way the
            /// derived state is rebuilt from the latest status instead of being lost when another
            /// kind of packet arrives.
            /// </summary>
            internal EZPDatastore.JetStatus m_dataJetStatus;
            /// <summary>
            /// Derived display state. CalcJetState writes it, and in simulation the _sim setters
            /// and SetSimMode write it. Every JetKind_t state query, the fault and prep checks, and
            /// GetJetText read it.
            /// </summary>
            internal JetState_t m_jetState = JetState_t.JetUnknown;
            /// <summary>
            /// Seconds left in the current timed state, copied from each JetStatus packet. When it
            /// is above zero, GetJetText shows it as m:ss during JetFirePurge.
            /// </summary>
            internal int m_jetStateTime_sec = 0;
            internal JetRecoverState_t m_jetRecoverState = JetRecoverState_t.JetRecoverUnknown;
            internal JetConditionState_t m_jetConditionState = JetConditionState_t.JetConditionUnknown;
            /// <summary>
            /// m_jetTestHighVol starts as OK, and apart from the constructor only SetSimMode writes
            /// it in this file. Checks that include it therefore depend in practice on
            /// m_jetTestLowVol, which each JetStatus packet overwrites.
            /// </summary>
            internal JetTestResult_t m_jetTestHighVol = JetTestResult_t.JetTestOK;
            internal JetTestResult_t m_jetTestLowVol = JetTestResult_t.JetTestUnknown;
            /// <summary>
            /// Counters and active flag of a multi-test, replaced whole by each MultiJetCheck
            /// packet for this jet.
            /// </summary>
            internal JetMultiTest_t m_jetMultiTest;

            /// <summary>
            /// Three voltage sets. Last-calibration and factory values come from JetMemory packets,
            /// and current values come from JetCal packets. Each set is a struct held by value.
            /// </summary>
            internal JetVoltage_s m_lastCalVoltages;
            internal JetOffset_s m_offsets;
            internal JetVoltage_s m_currentVoltages;
            internal JetVoltage_s m_factoryVoltages;

            /// <summary>
            /// Identity and usage counters, replaced by each JetMemory packet. Until the first such
            /// packet the strings are null and the counts are zero.
            /// </summary>
            internal string m_serialNumber;
            internal string m_modelType;
            internal string m_startDate;
            internal int m_numberOfHours;
            internal int m_numberOfRecoveries;
            internal int m_numberOfFailures;
            internal JetDeliveryType_t m_JetDeliveryType;
            /// <summary>
            /// When this is false, CalcJetState ignores the packet's normal state and reports a
            /// condition mismatch, a cap problem or JetSetupNeeded. Each JetUsage packet overwrites
            /// it from NewJetSetupHasBeenRun.
            /// </summary>
            internal bool m_JetSetupComplete = true;  // changed default to true. add false to the enum class if CalcJetState needs to be changed.

            /// <summary>
            /// The three phase states come straight from CalJob packets. m_jetCalState is their
            /// reduction, and CalcJetState, GetJetFaulted and GetJetText read it.
            /// </summary>
            internal JetCalState_t m_jetCalState = JetCalState_t.JCS_Unknown;
            internal JetCalState_t m_jetHighVolCalState = JetCalState_t.JCS_Unknown;
            internal JetCalState_t m_jetLowVolCalState = JetCalState_t.JCS_Unknown;
            internal JetCalState_t m_jetOffsetCalState = JetCalState_t.JCS_Unknown;
            /// <summary>
            /// Iteration counts from the latest CalJob packet. JetBldSpt queries add the two jets'
            /// counts.
            /// </summary>
            internal int m_jetHighVolCalAttempts = 0;
            internal int m_jetLowVolCalAttempts = 0;

            /// <summary>
            /// Indices copied from JetCal packets and returned as they are. This code does not
            /// interpret them.
            /// </summary>
            internal int m_nominalLoVolChipWeightAdjustIndex = 0;
            internal int m_nominalHiVolChipWeightAdjustIndex = 0;

            /// <summary>
            /// Repeats the initial values of the field initializers. Everything else keeps its
            /// default until the first packet for this jet arrives.
            /// </summary>
            public JetDeviceDescriptor(string name)
            {
                m_name = name;
                m_jetState = JetState_t.JetUnknown;
                m_jetStateTime_sec = 0;
                m_jetTestHighVol = JetTestResult_t.JetTestOK;
                m_jetTestLowVol = JetTestResult_t.JetTestUnknown;
            }
            /// <summary>
            /// These getters return what the last JetMemory packet stored. Before one arrives the
            /// strings are null and the counts are zero.
            /// </summary>
            public string GetJetSerialNumber()
            {
                return m_serialNumber;
            }
            public string GetJetModelType()
            {
                return m_modelType;
            }
            public string GetJetFirstUseData()
            {
                return m_startDate;
            }
            public Int32 GetJetOperatingHours()
            {
                return m_numberOfHours;
            }
            public Int32 GetJetRecoveryCount()
            {
                return m_numberOfRecoveries;
            }
            public Int32 GetJetFailureCount()
            {
                return m_numberOfFailures;
            }
            /// <summary>
            ///     This gets what we call open-loop offset.  It is a different number than that provided for closed-loop
            ///     camera based calibration.
            /// </summary>
            public JetOffset_s GetJetOffset_mil()
            {
                return m_offsets;
            }
            public JetState_t GetJetState()
            {
                return m_jetState;
            }
            /// <summary>
            ///     This returns the amount of time in seconds until the end of the timing cycle associated with this state
            /// </summary>
            public int GetJetStateTiming_sec()
            {
                return m_jetStateTime_sec;
            }
            /// <summary>
            /// Fail outranks Unknown, and Unknown outranks OK. Example: low OK and high Fail gives
            /// JetTestFail; low Unknown and high OK gives JetTestUnknown; both OK gives JetTestOK.
            /// </summary>
            public JetTestResult_t GetJetTest()
            {
                /* go fail if either test fails */
                return ((m_jetTestLowVol == JetTestResult_t.JetTestFail) || (m_jetTestHighVol == JetTestResult_t.JetTestFail)) ? (JetTestResult_t.JetTestFail) :
                   /* next option: return unknown if either test is unknown */
                                      (((m_jetTestLowVol == JetTestResult_t.JetTestUnknown) || (m_jetTestHighVol == JetTestResult_t.JetTestUnknown)) ? (JetTestResult_t.JetTestUnknown) : (JetTestResult_t.JetTestOK));
            }
            /// <summary>
            ///     If either test failed
            /// </summary>
            public bool GetJetTestFailed()
            {
                if ((m_jetTestHighVol == JetTestResult_t.JetTestFail) || (m_jetTestLowVol == JetTestResult_t.JetTestFail) )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            ///     If our state is a fault state
            /// </summary>
            public bool GetJetFaulted()
            {
                if (((m_jetState > JetState_t.Range_JetFault_Lower) && (m_jetState < JetState_t.Range_JetFault_Upper))
                    || ((m_jetCalState == JetCalState_t.JCS_Failed) ))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            /// All four conditions must hold. Any Unknown test result, any state other than JetOK
            /// (a busy prep state included) or an incomplete setup gives false.
            /// </summary>
            public bool GetJetReady()
            {
                if ((m_jetState == JetState_t.JetOK) && 
                    (m_jetTestHighVol == JetTestResult_t.JetTestOK) && 
                    (m_jetTestLowVol == JetTestResult_t.JetTestOK) && 
                    (m_JetSetupComplete == true))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            /// <summary>
            ///     Returns the current reading of the pressure
            /// </summary>
            public float GetCurrentPressure_PSI()
            {
                return (m_currentVoltages.highVolHoldVoltage / 1000.0F);
            }
            /// <summary>
            /// Takes the current high-volume fire value from the last JetCal packet and divides it
            /// by 1000. Example: 1500 returns 1.5.
            /// </summary>
            public float GetTableHeightDelta()
            {
                return (m_currentVoltages.highVolFireVoltage / 1000.0F);
            }
            public JetVoltage_s GetCalibratedVoltages()
            {
                return m_lastCalVoltages;
            }
            public JetVoltage_s GetCurrentVoltages()
            {
                return m_currentVoltages;
            }
            public JetVoltage_s GetFactoryVoltages()
            {
                return m_factoryVoltages;
            }
            public JetCalState_t GetCalState()
            {
                return m_jetCalState;
            }
            public JetCalState_t GetCalStateHighVol()
            {
                return m_jetHighVolCalState;
            }
            public JetCalState_t GetCalStateLowVol()
            {
                return m_jetLowVolCalState;
            }
            /// <summary>
            /// Only JetConditionOK passes. JetConditionUnknown, which holds before any JetStatus
            /// packet arrives, counts as incompatible.
            /// </summary>
            public bool GetCompatibility()
            {
                if (m_jetConditionState != JetConditionState_t.JetConditionOK)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            public int GetCalAttemptsHighVol()
            {
                return m_jetHighVolCalAttempts;
            }
            public int GetCalAttemptsLowVol()
            {
                return m_jetLowVolCalAttempts;
            }
            public int GetnominalLoVolChipWeightAdjustIndex()
            {
                return m_nominalLoVolChipWeightAdjustIndex;
            }
            public int GetnominalHiVolChipWeightAdjustIndex()
            {
                return m_nominalHiVolChipWeightAdjustIndex;
            }
            public JetDeliveryType_t GetJetDeliveryType()
            {
                return m_JetDeliveryType;
            }
            public bool GetJetSetupComplete()
            {
                return m_JetSetupComplete;
            }
            /// <summary>
            /// The default branch covers InkJet and Unknown. A type that has not been reported,
            /// including before any JetUsage packet arrives, therefore reads as piezo.
            /// </summary>
            public bool GetPiezoTypeJet()
            {
                bool piezo;

                switch(m_JetDeliveryType)
                {
                     case JetDeliveryType_t.DeliveryTypeSpray:
                     case JetDeliveryType_t.DeliveryTypeContact:
                     case JetDeliveryType_t.DeliveryTypeEPP:
                         piezo = false;
                         break;
                     default:
                         piezo = true;
                         break;
                }
                return piezo;
            }
            public bool GetContactTypeJet()
            {
                 return (m_JetDeliveryType == JetDeliveryType_t.DeliveryTypeContact);
            }




            // Simulation Mode support
            public void SetSimMode(bool mode)
            {
                // The _sim setters below do nothing unless this flag is set. JetDevices.SetSimMode
                // sets it on both descriptors at the same time.
                m_simMode = mode;
            }
            /// <summary>
            /// The state is written directly without CalcJetState, so the next real packet handler
            /// that reruns CalcJetState will overwrite it.
            /// </summary>
            public void SetJetState_sim(JetState_t state)
            {
                if (m_simMode) m_jetState = state;
            }
            /// <summary>
            /// Only GetJetText and the JetBldSpt recover query read this, so the setter lets a
            /// simulated recovery show as in progress.
            /// </summary>
            public void SetJetRecoverState_sim(JetRecoverState_t state)
            {
                if (m_simMode) m_jetRecoverState = state;
            }
            /// <summary>
            /// Writes only the low-volume result. That is the field read by GetJetTest(JetKind_t),
            /// GetJetsReady and GetJetText.
            /// </summary>
            public void SetJetTest_sim(JetTestResult_t test)
            {
                if (m_simMode) m_jetTestLowVol = test;
            }
        }




        /// <summary>
        /// Every query and packet handler works on these two descriptors. JetKind_t.JetBld and
        /// EZPDatastore.JetDevices.JD_BuildJet both select BuildJet. They are public fields, so
        /// callers can also use the descriptor methods directly.
        /// </summary>
        public JetDeviceDescriptor BuildJet = new JetDeviceDescriptor("Build Jet");
        public JetDeviceDescriptor SupportJet = new JetDeviceDescriptor("Support Jet");




        /// <summary>
        /// For JetBldSpt, the result is JetOK only when both jets are OK. Otherwise the build jet's
        /// state is reported if it is not OK, and the support jet's state if it is. Example: build
        /// JetPurge and support JetFaulted gives JetPurge. JetNone and other kinds give JetUnknown.
        /// </summary>
        public JetState_t GetJetState(JetKind_t whichJet)
        {
           JetState_t status;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    status = BuildJet.GetJetState();
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.GetJetState();
                    break;
                case JetKind_t.JetBldSpt:
                    /*  if either jet failed, this returns failure */
                    if ((BuildJet.GetJetState() == JetState_t.JetOK))
                    {
                        if (SupportJet.GetJetState() == JetState_t.JetOK)
                        {
                            status = JetState_t.JetOK;
                        }
                        else
                        {
                            status = SupportJet.GetJetState();
                        }
                    }
                    else
                    {
                        status = BuildJet.GetJetState();
                    }
                    break;
                default:
                    status = JetState_t.JetUnknown;
                    break;
            }

            return status;
        }
        /// <summary>
        /// There is no combined case, so JetBldSpt returns 0 like any other unlisted kind.
        /// </summary>
        public int GetJetStateTiming(JetKind_t whichJet)
        {
            int timing;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    timing = BuildJet.m_jetStateTime_sec;
                    break;
                case JetKind_t.JetSpt:
                    timing = SupportJet.m_jetStateTime_sec;
                    break;
                default:
                    timing = 0;
                    break;
            }
            return timing;
        }
        /// <summary>
        /// For JetBldSpt, Idle is neutral. The build jet's value is returned if it is not Idle,
        /// otherwise the support jet's value. Example: build Idle and support JetRecoverQuick gives
        /// JetRecoverQuick. Unknown on either side is also passed through.
        /// </summary>
        public JetRecoverState_t GetJetRecoverState(JetKind_t whichJet)
        {
            JetRecoverState_t status;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    status = BuildJet.m_jetRecoverState;
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.m_jetRecoverState;
                    break;
                case JetKind_t.JetBldSpt:
                    /*  if either jet returned recovery state, this returns */
                    if ((BuildJet.m_jetRecoverState == JetRecoverState_t.JetRecoverIdle))
                    {
                        if (SupportJet.m_jetRecoverState == JetRecoverState_t.JetRecoverIdle)
                        {
                            status = JetRecoverState_t.JetRecoverIdle;
                        }
                        else
                        {
                            status = SupportJet.m_jetRecoverState;
                        }
                    }
                    else
                    {
                        status = BuildJet.m_jetRecoverState;
                    }
                    break;
                default:
                    status = JetRecoverState_t.JetRecoverUnknown;
                    break;
            }

            return status;
        }
        /// <summary>
        /// The default label shares the JetBld case, so JetNone and any unlisted kind return the
        /// build jet's value, never JCS_Unknown from the initializer. For JetBldSpt the first value
        /// that is not Passed wins, build before support. Example: build Passed and support
        /// Inprogress gives JCS_Inprogress.
        /// </summary>
        public JetCalState_t GetJetCalState(JetKind_t whichJet)
        {
            JetCalState_t status = JetCalState_t.JCS_Unknown;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                default:
                    status = BuildJet.m_jetCalState;
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.m_jetCalState;
                    break;
                case JetKind_t.JetBldSpt:
                    status = (BuildJet.m_jetCalState != JetCalState_t.JCS_Passed) ? BuildJet.m_jetCalState : 
                                                                                    ((SupportJet.m_jetCalState != JetCalState_t.JCS_Passed) ? SupportJet.m_jetCalState : JetCalState_t.JCS_Passed);
                    break;
            }

            return status;
        }
        /// <summary>
        /// There is no combined case. JetBldSpt and other kinds return JetConditionUnknown.
        /// </summary>
        public JetConditionState_t GetJetCondition(JetKind_t whichJet)
        {
            JetConditionState_t status;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    status = BuildJet.m_jetConditionState;
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.m_jetConditionState;
                    break;
                default:
                    status = JetConditionState_t.JetConditionUnknown;
                    break;
            }

            return status;
        }
        /// <summary>
        /// There is no combined case. JetBldSpt and other kinds return DeliveryTypeUnknown.
        /// </summary>
        public JetDeliveryType_t GetJetDeliveryType(JetKind_t whichJet)
        {
            JetDeliveryType_t status;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    status = BuildJet.m_JetDeliveryType;
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.m_JetDeliveryType;
                    break;
                default:
                    status = JetDeliveryType_t.DeliveryTypeUnknown;
                    break;
            }
            return status;
        }
        /// <summary>
        /// For JetBldSpt, both jets must have completed setup. Unlisted kinds return false.
        /// </summary>
        public bool GetJetSetupComplete(JetKind_t whichJet)
        {
            bool status;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    status = BuildJet.GetJetSetupComplete();
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.GetJetSetupComplete();
                    break;
                case JetKind_t.JetBldSpt:
                    status = BuildJet.GetJetSetupComplete() && SupportJet.GetJetSetupComplete();
                    break;
                default:
                    status = false;
                    break;
            }
            return status;
        }
        /// <summary>
        /// Unlike the descriptor's GetJetTest, this reads only m_jetTestLowVol. For JetBldSpt it
        /// returns the build result if that is not OK, else the support result if that is not OK,
        /// else OK. So build Unknown with support Fail returns JetTestUnknown.
        /// </summary>
        public JetTestResult_t GetJetTest(JetKind_t whichJet)
        {
            JetTestResult_t status;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    status = BuildJet.m_jetTestLowVol;
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.m_jetTestLowVol;
                    break;
                case JetKind_t.JetBldSpt:
                    /*  test status, unknown/fail/ok if either test is unknown, go fail 
                        if either fails, else go ok */
                    if ((BuildJet.m_jetTestLowVol != JetTestResult_t.JetTestOK))
                    {
                        status = BuildJet.m_jetTestLowVol;
                    }
                    else
                    {
                        if (SupportJet.m_jetTestLowVol != JetTestResult_t.JetTestOK)
                        {
                            status = SupportJet.m_jetTestLowVol;
                        }
                        else
                        {
                            status = JetTestResult_t.JetTestOK;
                        }
                    }
                    break;
                default:
                    status = JetTestResult_t.JetTestUnknown;
                    break;
            }
            return status;
        }
        /// <summary>
        /// Each side uses the descriptor rule, where only an explicit Fail on either volume counts.
        /// Unlisted kinds return false.
        /// </summary>
        public bool GetJetTestFailed(JetKind_t whichJet)
        {
            bool status;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    status = BuildJet.GetJetTestFailed();
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.GetJetTestFailed();
                    break;
                case JetKind_t.JetBldSpt:
                    status = BuildJet.GetJetTestFailed() || SupportJet.GetJetTestFailed();   /* faulted if either device faulted */
                    break;
                default:
                    status = false;
                    break;
            }
            return status;
        }
        /// <summary>
        /// Each side counts a state in the fault band or a failed overall calibration. Unlisted
        /// kinds return false.
        /// </summary>
        public bool GetJetFaulted(JetKind_t whichJet)
        {
            bool status;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    status = BuildJet.GetJetFaulted();
                    break;
                case JetKind_t.JetSpt:
                    status = SupportJet.GetJetFaulted();
                    break;
                case JetKind_t.JetBldSpt:
                    status = BuildJet.GetJetFaulted() || SupportJet.GetJetFaulted();   /* faulted if either device faulted */
                    break;
                default:
                    status = false;
                    break;
            }
            return status;
        }
        /// <summary>
        /// JetBldSpt joins the two serials with one space. String concatenation treats null as
        /// empty, so before any JetMemory packet the result is a single space. Unlisted kinds give
        /// "unknown".
        /// </summary>
        public string GetJetSerialNumber(JetKind_t whichJet)
        {
            string sn;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    sn = BuildJet.GetJetSerialNumber();
                    break;
                case JetKind_t.JetSpt:
                    sn = SupportJet.GetJetSerialNumber();
                    break;
                case JetKind_t.JetBldSpt:
                    sn = BuildJet.GetJetSerialNumber() + " " + SupportJet.GetJetSerialNumber();
                    break;
                default:
                    sn = "unknown";
                    break;
            }
            return sn;
        }
        public string GetJetModelType(JetKind_t whichJet)
        {
            string mt;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    mt = BuildJet.GetJetModelType();
                    break;
                case JetKind_t.JetSpt:
                    mt = SupportJet.GetJetModelType();
                    break;
                case JetKind_t.JetBldSpt:
                    mt = BuildJet.GetJetModelType() + " " + SupportJet.GetJetModelType();
                    break;
                default:
                    mt = "unknown";
                    break;
            }
            return mt;
        }
        public string GetJetFirstUseData(JetKind_t whichJet)
        {
            string fu;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    fu = BuildJet.GetJetFirstUseData();
                    break;
                case JetKind_t.JetSpt:
                    fu = SupportJet.GetJetFirstUseData();
                    break;
                case JetKind_t.JetBldSpt:
                    fu = BuildJet.GetJetFirstUseData() + " " + SupportJet.GetJetFirstUseData();
                    break;
                default:
                    fu = "unknown";
                    break;
            }
            return fu;
        }
        /// <summary>
        /// JetBldSpt adds the two jets' hours. Unlisted kinds return -1, which a caller can tell
        /// apart from a real zero.
        /// </summary>
        public Int32 GetJetOperatingHours(JetKind_t whichJet)
        {
            int oh;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    oh = BuildJet.GetJetOperatingHours();
                    break;
                case JetKind_t.JetSpt:
                    oh = SupportJet.GetJetOperatingHours();
                    break;
                case JetKind_t.JetBldSpt:
                    oh = BuildJet.GetJetOperatingHours() + SupportJet.GetJetOperatingHours();
                    break;
                default:
                    oh = -1;
                    break;
            }
            return oh;
        }

        /// <summary>
        /// JetBldSpt adds both jets' attempts. Unlike the usage counters, unlisted kinds return 0,
        /// not -1.
        /// </summary>
        public Int32 GetCalAttemptsHighVol(JetKind_t whichJet)
        {
            int oh;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    oh = BuildJet.GetCalAttemptsHighVol();
                        break;
                case JetKind_t.JetSpt:
                    oh = SupportJet.GetCalAttemptsHighVol();
                    break;
                case JetKind_t.JetBldSpt:
                    oh = BuildJet.GetCalAttemptsHighVol() + SupportJet.GetCalAttemptsHighVol();
                    break;
                default:
                    oh = 0;
                    break;
            }
            return oh;
        }
        public Int32 GetCalAttemptsLowVol(JetKind_t whichJet)
        {
            int oh;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    oh = BuildJet.GetCalAttemptsLowVol();
                        break;
                case JetKind_t.JetSpt:
                    oh = SupportJet.GetCalAttemptsLowVol();
                    break;
                case JetKind_t.JetBldSpt:
                    oh = BuildJet.GetCalAttemptsLowVol() + SupportJet.GetCalAttemptsLowVol();
                    break;
                default:
                    oh = 0;
                    break;
            }
            return oh;
        }

        /// <summary>
        /// Same pattern as operating hours: JetBldSpt adds the two jets' values and unlisted kinds
        /// give -1.
        /// </summary>
        public Int32 GetJetRecoveryCount(JetKind_t whichJet)
        {
            int oh;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    oh = BuildJet.GetJetRecoveryCount();
                    break;
                case JetKind_t.JetSpt:
                    oh = SupportJet.GetJetRecoveryCount();
                    break;
                case JetKind_t.JetBldSpt:
                    oh = BuildJet.GetJetRecoveryCount() + SupportJet.GetJetRecoveryCount();
                    break;
                default:
                    oh = -1;
                    break;
            }
            return oh;
        }
        /// <summary>
        /// Same pattern: JetBldSpt adds the two jets' failure counts and unlisted kinds give -1.
        /// </summary>
        public Int32 GetJetFailureCount(JetKind_t whichJet)
        {
            int oh;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    oh = BuildJet.GetJetFailureCount();
                    break;
                case JetKind_t.JetSpt:
                    oh = SupportJet.GetJetFailureCount();
                    break;
                case JetKind_t.JetBldSpt:
                    oh = BuildJet.GetJetFailureCount() + SupportJet.GetJetFailureCount();
                    break;
                default:
                    oh = -1;
                    break;
            }
            return oh;
        }
        /// <summary>
        /// Unlisted kinds, JetNone included, return false.
        /// </summary>
        public bool GetJetCompatibility(JetKind_t whichJet)
        {
            bool pass;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    pass = BuildJet.GetCompatibility();
                    break;
                case JetKind_t.JetSpt:
                    pass = SupportJet.GetCompatibility();
                    break;
                case JetKind_t.JetBldSpt:    /* pass only if both jets are compatible */
                    pass = BuildJet.GetCompatibility() && SupportJet.GetCompatibility();
                    break;
                default:
                    pass = false;
                    break;
            }

            return pass;
        }
        /// <summary>
        /// The multi-check readers have no combined case. JetBldSpt and other kinds return 0 or
        /// false.
        /// </summary>
        public Int32 GetJetMultiCheckCount(JetKind_t whichJet)
        {
            int no;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    no = BuildJet.m_jetMultiTest.JetCheckCount;
                    break;
                case JetKind_t.JetSpt:
                    no = SupportJet.m_jetMultiTest.JetCheckCount;
                    break;
                default:
                    no = 0;
                    break;
            }
            return no;
        }
        public Int32 GetJetMultiCheckPasses(JetKind_t whichJet)
        {
            int no;
            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    no = BuildJet.m_jetMultiTest.JetCheckPasses;
                    break;
                case JetKind_t.JetSpt:
                    no = SupportJet.m_jetMultiTest.JetCheckPasses;
                    break;
                default:
                    no = 0;
                    break;
            }
            return no;
        }
        public Int32 GetJetMultiCheckFailures(JetKind_t whichJet)
        {
            int no;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    no = BuildJet.m_jetMultiTest.JetCheckFailures;
                    break;
                case JetKind_t.JetSpt:
                    no = SupportJet.m_jetMultiTest.JetCheckFailures;
                    break;
                default:
                    no = 0;
                    break;
            }
            return no;
        }
        public bool GetJetMultiCheckActive(JetKind_t whichJet)
        {
            bool active;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    active = BuildJet.m_jetMultiTest.MultiJetCheckActive;
                    break;
                case JetKind_t.JetSpt:
                    active = SupportJet.m_jetMultiTest.MultiJetCheckActive;
                    break;
                default:
                    active = false;
                    break;
            }
            return active;
        }
        /// <summary>
        ///     Ok, this is really weird, but we will let the VB figure it out
        /// </summary>
        public JetKind_t GetJetMultiCheckActive()
        {
            JetKind_t active = JetKind_t.JetNone;

            if (BuildJet.m_jetMultiTest.MultiJetCheckActive)
            {
                active = JetKind_t.JetBld;
            }
            else if (SupportJet.m_jetMultiTest.MultiJetCheckActive)
            {
                active = JetKind_t.JetSpt;
            }

            return active;
        }
        /// <summary>
        ///     This is used by the "screen-locker" to prevent changes in the code while IO is busy doing 
        ///     jet prep activities
        /// </summary>
        public bool GetJetPrepActive(JetKind_t whichJet)
        {
            bool prep;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    prep = ((BuildJet.m_jetState > JetState_t.Range_JetPrep_Lower) && (BuildJet.m_jetState < JetState_t.Range_JetPrep_Upper));
                    break;
                case JetKind_t.JetSpt:
                    prep = ((SupportJet.m_jetState > JetState_t.Range_JetPrep_Lower) && (SupportJet.m_jetState < JetState_t.Range_JetPrep_Upper));
                    break;
                case JetKind_t.JetBldSpt:
                    prep = ((BuildJet.m_jetState > JetState_t.Range_JetPrep_Lower) && (BuildJet.m_jetState < JetState_t.Range_JetPrep_Upper)) || 
                        ((SupportJet.m_jetState > JetState_t.Range_JetPrep_Lower) && (SupportJet.m_jetState < JetState_t.Range_JetPrep_Upper)); 
                    break;
                default:
                    prep = false;
                    break;
            }

            return prep;
        }
        /// <summary>
        /// Looks only at each jet's state and low-volume test. Unlike
        /// JetDeviceDescriptor.GetJetReady, it ignores m_jetTestHighVol and m_JetSetupComplete.
        /// </summary>
        public bool GetJetsReady()
        {
            if ((BuildJet.GetJetState() == JetState_t.JetOK) &&
                (BuildJet.m_jetTestLowVol == JetTestResult_t.JetTestOK) &&
                (SupportJet.GetJetState() == JetState_t.JetOK) &&
                (SupportJet.m_jetTestLowVol == JetTestResult_t.JetTestOK))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Only JetBld and JetSpt produce text; JetBldSpt and other kinds return the empty string.
        /// The checks run in order: setup needed, then recovery in progress by recover state, then
        /// an active multi-test, then a message per state. A state with no case below, such as
        /// JetCalOffset, also returns the empty string.
        /// </summary>
        public string GetJetText(JetKind_t whichJet, bool verbose)
        {
            string text = "";
            JetDeviceDescriptor thisJet = null;

            switch (whichJet)
            {
                case JetKind_t.JetBld:
                    thisJet = BuildJet;
                    break;
                case JetKind_t.JetSpt:
                    thisJet = SupportJet;
                    break;
                default:
                    thisJet = null;
                    break;
            }

            if (thisJet != null)
            {
                // Because this runs first, the setup message replaces recovery and multi-test text
                // whenever the state is JetSetupNeeded.
                if (thisJet.m_jetState == JetState_t.JetSetupNeeded)  // JetSetupNeeded implies Calibration needed
                {
                    text = verbose ? "New " + (whichJet == JetKind_t.JetBld ? "Build" : "Support") + " printhead found, run the Setup process to bring the printhead online." :
                                    "New " + (whichJet == JetKind_t.JetBld ? "Build" : "Support") + " printhead found, run the Setup process.";
                }
                else if ((GetJetRecoverState(whichJet) == JetRecoverState_t.JetRecoverQuick) || (GetJetRecoverState(whichJet) == JetRecoverState_t.JetRecoverFull))
                {
                    // The recover state comes from the recover byte of the JetStatus packet, so
                    // this text can appear while m_jetState holds any value.
                    text = "Printhead recovery in progress.";
                }
                else if (thisJet.m_jetMultiTest.MultiJetCheckActive)
                {
                    // The denominator is passes plus failures, not JetCheckCount. Example: 3
                    // passes and 1 failure shows "passed 3 of 4".
                    text = string.Format(verbose ? "Multi-test in progress - passed {0} of {1}" : 
                                                   "Multi-test - passed {0} of {1}", 
                                                   thisJet.m_jetMultiTest.JetCheckPasses, 
                                                   thisJet.m_jetMultiTest.JetCheckPasses + thisJet.m_jetMultiTest.JetCheckFailures);
                }
                else
                {
                    switch (thisJet.m_jetState)
                    {
                        case JetState_t.JetUnknown:
                            text = verbose ? "Status of the printhead is currently unknown." : "Printhead status unknown.";
                            break;
                        case JetState_t.JetOK:
                            // The build aggregate includes the build jet, the build line and the
                            // material tanks. A tank that is still stabilizing therefore shows
                            // this message for both jets, even when the low-volume test is OK.
                            if ((whichJet == JetKind_t.JetBld && m_buildTempStabilizing == true) ||
                                (whichJet == JetKind_t.JetSpt && m_supportTempStabilizing == true))
                            {
                                // Thermal devices may be stabilizing during a major state change
                                text = "Thermal devices stabilizing...";
                            }
                            else
                            {
                                switch (thisJet.m_jetTestLowVol)
                                {
                                    case JetTestResult_t.JetTestUnknown:
                                        text = verbose ? "Printhead ready, test-status is currently unknown." : "Printhead ready, test-status unknown.";
                                        break;
                                    case JetTestResult_t.JetTestOK:
                                        text = "Printhead ready for use.";
                                        break;
                                    case JetTestResult_t.JetTestFail:
                                        text = "Printhead failed last test.";
                                        break;
                                }
                            }
                            break;

                        case JetState_t.JetFire:
                            text = verbose ? "Printhead fire in progress." : "Printhead Fire...";
                            break;
                        case JetState_t.JetPurge:
                            text = verbose ? "Printhead purge in progress." : "Printhead Purge....";
                            break;
                        case JetState_t.JetFirePurge:
                            // Splits the remaining seconds into minutes and seconds, with the
                            // seconds padded to two digits. Example: 125 gives min 2 and sec 5,
                            // shown as 2:05.
                            if (thisJet.m_jetStateTime_sec > 0)
                            {
                                Int32 min = thisJet.m_jetStateTime_sec / 60;
                                Int32 sec = thisJet.m_jetStateTime_sec - min * 60; 
                                text = string.Format("Printhead stabilization in progress, please wait: {0}:{1:00}", min, sec);
                            }
                            else
                            {
                                // When the countdown has reached zero, the shared fault flags only
                                // change the verbose wording. The short text is the same in all
                                // three branches.
                                if (m_jetFireFault)
                                {
                                    text = verbose ? "Printhead fire and purge (jet-fire circuit fault detected)." : "Printhead fire and purge...";
                                }
                                else if (m_jetFireAmpFault)
                                {
                                    text = verbose ? "Printhead fire and purge (over-current protection fault detected)." : "Printhead fire and purge...";
                                }
                                else
                                {
                                    text = "Printhead fire and purge...";
                                }
                            }
                            break;
                        case JetState_t.JetWipe:
                            text = verbose ? "Printhead wipe in progress." : "Printhead Wipe...";
                            break;
                        case JetState_t.JetTest:
                            text = verbose ? "Printhead test in progress." : "Printhead in test...";
                            break;
                        case JetState_t.JetMultiTest:
                            text = verbose ? "Printhead multi-test in progress." : "Printhead in multi-test...";
                            break;
                        case JetState_t.JetInCalibration:
                        case JetState_t.JetCalLowVol:
                        case JetState_t.JetCalHighVol:
                        case JetState_t.JetCalManualChipLow:
                        case JetState_t.JetCalManualChipHigh:
                        case JetState_t.JetCalManualE5:
                            text = verbose ? "Performing printhead calibration, please wait..." : "Printhead in calibration, please wait.";
                            break;
                        case JetState_t.JetQuickRecovery:
                            text = verbose ? "Printhead failure, performing a series of actions to recover printhead, please wait..." : "Printhead recover in progress.";
                            break;
                        case JetState_t.JetFullRecovery:
                            text = verbose ? "Printhead failure, performing extended series of actions to recover printhead, please wait..." : "Printhead recover in progress.";
                            break;
                        case JetState_t.JetCapDislodged:
                            text = verbose ? "Printhead purge cap dislodged, reinstall purge cap." : "Replace purge cap.";
                            break;
                        case JetState_t.JetCapStuck:
                            text = verbose ? "Printhead purge cap stuck to spout, can't remove." : "Purge cap stuck.";
                            break;
                        case JetState_t.JetTestFailed:
                            text = verbose ? "Printhead is repeatedly failing printhead testing." : "Printhead test multiple failures.";
                            break;
                        case JetState_t.JetCalFailed:
                            // CalcJetState sends Terminated, Aborted and Failed calibrations to
                            // JetCalFailed, so the overall calibration state decides which reason
                            // is shown.
                            if (thisJet.m_jetCalState == JetCalState_t.JCS_Terminated)
                            {
                                text = verbose ? "Printhead calibration process terminated by user." : "Printhead calibration terminated.";
                            }
                            else if (thisJet.m_jetCalState == JetCalState_t.JCS_Aborted)
                            {
                                text = verbose ? "Printhead calibration aborted because of hardware error. \nCheck printhead, purge cap, paper tape, or MDS..." : "Printhead calibration Aborted.";
                            }
                            else
                            {
                                text = verbose ? "Printhead calibration reached maximum attempts." : "Printhead calibration failed.";
                            }
                            break;
                        case JetState_t.JetAborted:
                            text = verbose ? "Printhead setup, calibration, or recovery process aborted." : "Printhead maintenance process aborted.";
                            break;
                        case JetState_t.JetFaulted:
                            if(m_jetFireFault)
                            {
                                text = verbose ? "Printhead fault detected (jet-fire sense circuit), please call for service." : "Printhead fault detected, please call for service.";
                            }
                            else if (m_jetFireAmpFault)
                            {
                                text = verbose ? "Printhead fault detected (over-current protection circuit), please call for service." : "Printhead fault detected, please call for service.";
                            }
                            else
                            {
                                text = "Printhead fault detected, please call for service.";
                            }
                            break;
                        case JetState_t.JetMultiFailRecover:
                            text = verbose ? "Printhead fault, too many failures/recoveries, please call for service." : "Printhead fault, too many failures/recoveries.";
                            break;
                        case JetState_t.JetUserReplace:
                            // The verbose flag is ignored here, and the jet name comes from
                            // whichJet.
                            text = whichJet == JetKind_t.JetBld ? "Replace Build printhead." : "Replace Support printhead.";
                            break;
                        case JetState_t.JetWrongType:
                            text = verbose ? "Printhead not supported on this machine, please replace." : "Printhead not supported, please replace.";
                            break;
                        case JetState_t.JetWrongLocation:
                            text = "Printhead in wrong location.";
                            break;
                        case JetState_t.JetWrongFormat:
                            text = "Compatible printhead not found.";
                            break;
                        case JetState_t.JetSetupNeeded:
                            text = verbose ? "New " + (whichJet == JetKind_t.JetBld ? "Build" : "Support") + " printhead found, run the Setup process to bring the printhead online." :
                                                "New " + (whichJet == JetKind_t.JetBld ? "Build" : "Support") + " printhead found, run the Setup process.";
                            break;
                        case JetState_t.JetRecoverFailed:
                            text = verbose ? "Printhead recovery process unsuccessful, replacement printhead may be needed." : "Printhead failed recover process.";
                            break;
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// This selection is stored for callers only. No query in this class reads it.
        /// </summary>
        public JetKind_t GetUserSelectedJet()
        {
            return m_userSelectedJet;
        }
        public void SetUserSelectedJet(JetKind_t jet)
        {
            m_userSelectedJet = jet;
        }

        /// <summary>
        ///     Used to force the UI to update one more time as thermal devices need to stabilize before allowing 
        ///     an action to start.  This allows the UI to see thermal device temp approaching target before action
        ///     starts.
        /// </summary>
        public void ForceDirtyData()
        {
            // Increments without any data change, so every poller whose saved count differs sees
            // true on its next GetDirtyData call. The ThermalDevice handler does not bump the
            // counter, so a stabilizing change alone needs this call to be noticed.
            m_dataPacketCount++;
        }
        /// <summary>
        ///     False if we didn't detect that anything has changed since the given count.
        /// </summary>
        public bool GetDirtyData(ref uint count)
        {
            if (count == m_dataPacketCount)
            {
                return false;
            }
            else
            {
                count = m_dataPacketCount;
                return true;
            }
        }
        /// <summary>
        /// Same contract as GetDirtyData, but on the counter that moves only for JetMemory and
        /// JetCal packets and when simulation starts.
        /// </summary>
        public bool GetDirtyDataJetCalJetMemory(ref uint count)
        {
            if (count == m_dataPacketCountJetCalJetMemory)
            {
                return false;
            }
            else
            {
                count = m_dataPacketCountJetCalJetMemory;
                return true;
            }
        }

        /// <summary>
        /// Uncalibrated and any unlisted code both become JCS_Unknown. Every other code maps by
        /// name.
        /// </summary>
        public JetCalState_t CalJobStatus_t_to_JetCalState_t(EZPDatastore.CalJobStatus_t calJobStatus)
        {
            JetCalState_t jetCalState;

            switch (calJobStatus)
            {
                case EZPDatastore.CalJobStatus_t.CALJOB_UNCALIBRATED:
                    jetCalState = JetCalState_t.JCS_Unknown;
                    break;
                case EZPDatastore.CalJobStatus_t.CALJOB_CALIBRATING:
                    jetCalState = JetCalState_t.JCS_Inprogress;
                    break;
                case EZPDatastore.CalJobStatus_t.CALJOB_SKIPPED:
                    jetCalState = JetCalState_t.JCS_Skipped;
                    break;
                case EZPDatastore.CalJobStatus_t.CALJOB_NOTREQUIRED:
                    jetCalState = JetCalState_t.JCS_NotRequired;
                    break;
                case EZPDatastore.CalJobStatus_t.CALJOB_PASSED:
                    jetCalState = JetCalState_t.JCS_Passed;
                    break;
                case EZPDatastore.CalJobStatus_t.CALJOB_FAILED:
                    jetCalState = JetCalState_t.JCS_Failed;
                    break;
                case EZPDatastore.CalJobStatus_t.CALJOB_TERMINATED:
                    jetCalState = JetCalState_t.JCS_Terminated;
                    break;
                case EZPDatastore.CalJobStatus_t.CALJOB_ABORTED:
                    jetCalState = JetCalState_t.JCS_Aborted;
                    break;
                default:
                    jetCalState = JetCalState_t.JCS_Unknown;
                    break;
            }

            return jetCalState;
        }

        /// <summary>
        /// Derives m_jetState from the raw state and test bytes and from fields already on the
        /// descriptor: the setup flag, the condition, the calibration and recover states, and the
        /// shared m_jetFireFault flag. Every caller stores its packet's values before calling.
        /// Every path writes m_jetState, so a previous or simulated state never survives a call.
        /// </summary>
        private void CalcJetState(JetDeviceDescriptor whichJetDesc, byte EZPdataJetState, byte EZPdataJetTest)
        {
            /* calculate jet state */
            if (!whichJetDesc.m_JetSetupComplete)
            {
                // While setup is incomplete, a condition mismatch outranks everything else.
                // JetConditionUnknown also lands here and gives JetUnknown.
                if (whichJetDesc.m_jetConditionState != JetConditionState_t.JetConditionOK)
                {
                    switch (whichJetDesc.m_jetConditionState)
                    {
                        case JetConditionState_t.JetConditionWrongLocation:
                            whichJetDesc.m_jetState = JetState_t.JetWrongLocation;
                            break;
                        case JetConditionState_t.JetConditionWrongType:
                            whichJetDesc.m_jetState = JetState_t.JetWrongType;
                            break;
                        case JetConditionState_t.JetConditionWrongFormat:
                            whichJetDesc.m_jetState = JetState_t.JetWrongFormat;
                            break;
                        default:
                            whichJetDesc.m_jetState = JetState_t.JetUnknown;
                            break;
                    }
                }
                else
                {
                    // With a good condition, only the two cap problems pass through. Every other
                    // raw state, busy states included, shows as JetSetupNeeded.
                    if (EZPdataJetState == (byte)EZPDatastore.JetState_t.JetCapDislodged)
                    {
                        whichJetDesc.m_jetState = JetState_t.JetCapDislodged;
                    }
                    else if (EZPdataJetState == (byte)EZPDatastore.JetState_t.JetCapStuck)
                    {
                        whichJetDesc.m_jetState = JetState_t.JetCapStuck;
                    }
                    else
                    {
                        whichJetDesc.m_jetState = JetState_t.JetSetupNeeded;
                    }
                }
            }
            else  /* NOTE: if desc.JetSetupComplete, then CalJobStatus_t was specified */
            {
                // The raw byte is cast to the packet enum. Any value that matches no case below
                // ends in JetUnknown.
                switch ((EZPDatastore.JetState_t)EZPdataJetState)
                {
                    case EZPDatastore.JetState_t.JetOK:
                        whichJetDesc.m_jetState = JetState_t.JetOK;
                        
                        // Only conditions above OK override the state here. JetConditionUnknown
                        // (0) keeps JetOK, unlike on the setup-incomplete path.
                        if (whichJetDesc.m_jetConditionState > JetConditionState_t.JetConditionOK)
                        {
                            switch (whichJetDesc.m_jetConditionState)
                            {
                                case JetConditionState_t.JetConditionWrongLocation:
                                    whichJetDesc.m_jetState = JetState_t.JetWrongLocation;
                                    break;
                                case JetConditionState_t.JetConditionWrongType:
                                    whichJetDesc.m_jetState = JetState_t.JetWrongType;
                                    break;
                                case JetConditionState_t.JetConditionWrongFormat:
                                    whichJetDesc.m_jetState = JetState_t.JetWrongFormat;
                                    break;
                            }
                        }

                        if (whichJetDesc.m_jetState == JetState_t.JetOK)
                        {
                            switch ((EZPDatastore.JetTest_t)EZPdataJetTest)
                            {
                                case EZPDatastore.JetTest_t.JetTestOK:
                                    whichJetDesc.m_jetState = JetState_t.JetOK;
                                    break;

                                // A failed test alone still shows JetOK, and the failure appears
                                // through m_jetTestLowVol and GetJetText. It becomes JetFaulted
                                // only while the shared m_jetFireFault flag is set, which a fault
                                // packet for either jet can raise.
                                case EZPDatastore.JetTest_t.JetTestFail:
                                    if (m_jetFireFault == true)
                                    {
                                        whichJetDesc.m_jetState = JetState_t.JetFaulted;
                                    }
                                    else
                                    {
                                        whichJetDesc.m_jetState = JetState_t.JetOK;
                                    }
                                    break;

                                case EZPDatastore.JetTest_t.JetFireFault:
                                    whichJetDesc.m_jetState = JetState_t.JetFaulted;
                                    break;

                                // Any other test code, unknown included, turns JetOK into
                                // JetUnknown. The calibration check below then does not apply.
                                default:
                                    whichJetDesc.m_jetState = JetState_t.JetUnknown;
                                    break;
                            }
                        }


                        /* check for calibration failure */
                        if ((whichJetDesc.m_jetState == JetState_t.JetOK) && 
                            ((whichJetDesc.m_jetHighVolCalState == JetCalState_t.JCS_Failed) ||
                             (whichJetDesc.m_jetLowVolCalState == JetCalState_t.JCS_Failed) ||
                             (whichJetDesc.m_jetCalState == JetCalState_t.JCS_Terminated) ||
                             (whichJetDesc.m_jetCalState == JetCalState_t.JCS_Aborted)))
                        {
                            // This check runs last, so it applies only when the condition and test
                            // checks have left JetOK. Example: raw JetOK, test OK, high-volume
                            // Passed and low-volume Failed gives JetCalFailed.
                            whichJetDesc.m_jetState = JetState_t.JetCalFailed;
                        }
                        break;

                    case EZPDatastore.JetState_t.JetFire:
                        whichJetDesc.m_jetState = JetState_t.JetFire;
                        break;

                    case EZPDatastore.JetState_t.JetPurge:
                        whichJetDesc.m_jetState = JetState_t.JetPurge;
                        break;

                    case EZPDatastore.JetState_t.JetFirePurge:
                        whichJetDesc.m_jetState = JetState_t.JetFirePurge;
                        break;

                    case EZPDatastore.JetState_t.JetWipe:
                        whichJetDesc.m_jetState = JetState_t.JetWipe;
                        break;

                    case EZPDatastore.JetState_t.JetTest:
                        whichJetDesc.m_jetState = JetState_t.JetTest;
                        break;

                    case EZPDatastore.JetState_t.JetMultiTest:
                        whichJetDesc.m_jetState = JetState_t.JetMultiTest;
                        break;

                    case EZPDatastore.JetState_t.JetCalibration:
                        whichJetDesc.m_jetState = JetState_t.JetInCalibration;
                        break;

                    case EZPDatastore.JetState_t.JetQuickRecovery:
                        whichJetDesc.m_jetState = JetState_t.JetQuickRecovery;
                        break;

                    case EZPDatastore.JetState_t.JetFullRecovery:
                        whichJetDesc.m_jetState = JetState_t.JetFullRecovery;
                        break;

                    case EZPDatastore.JetState_t.JetCalFailed:
                        whichJetDesc.m_jetState = JetState_t.JetCalFailed;
                        break;

                    case EZPDatastore.JetState_t.JetAborted:
                        /* Calibrate action puts us here on Terminate or Abort without pass or failed status */
                        if ((whichJetDesc.m_jetCalState == JetCalState_t.JCS_Terminated) ||
                            (whichJetDesc.m_jetCalState == JetCalState_t.JCS_Aborted))
                        {
                            // Example: raw JetAborted with overall calibration Terminated gives
                            // JetCalFailed, and GetJetText then says the user terminated it. With
                            // calibration Passed, the result is JetAborted.
                            whichJetDesc.m_jetState = JetState_t.JetCalFailed;
                        }
                        else
                        {
                            whichJetDesc.m_jetState = JetState_t.JetAborted;
                        }
                        break;

                    case EZPDatastore.JetState_t.JetCapDislodged:
                        whichJetDesc.m_jetState = JetState_t.JetCapDislodged;
                        break;

                    case EZPDatastore.JetState_t.JetCapStuck:
                        whichJetDesc.m_jetState = JetState_t.JetCapStuck;
                        break;

                    case EZPDatastore.JetState_t.JetFailure:
                        // A failed recovery outranks a failed calibration. Example: recover
                        // QuickFailed with calibration Failed gives JetRecoverFailed; recover Idle
                        // with calibration Failed gives JetCalFailed; otherwise the result is
                        // JetAborted.
                        if ((whichJetDesc.m_jetRecoverState == JetRecoverState_t.JetRecoverFullFailed) ||
                            (whichJetDesc.m_jetRecoverState == JetRecoverState_t.JetRecoverQuickFailed))
                        {
                            whichJetDesc.m_jetState = JetState_t.JetRecoverFailed;
                        }
                        else if (whichJetDesc.m_jetCalState == JetCalState_t.JCS_Failed)
                        {
                            whichJetDesc.m_jetState = JetState_t.JetCalFailed;
                        }
                        else
                        {
                            whichJetDesc.m_jetState = JetState_t.JetAborted;
                        }
                        break;

                    case EZPDatastore.JetState_t.JetMultiFailRecover:
                        whichJetDesc.m_jetState = JetState_t.JetMultiFailRecover;
                        break;

                    case EZPDatastore.JetState_t.JetUserReplace:
                        whichJetDesc.m_jetState = JetState_t.JetUserReplace;
                        break;

                    case EZPDatastore.JetState_t.JetRecoveryFailure:
                        whichJetDesc.m_jetState = JetState_t.JetRecoverFailed;
                        break;

                    default:
                        whichJetDesc.m_jetState = JetState_t.JetUnknown;
                        break;
                }
            }
        }

        /// <summary>
        ///     This will set the internal values of the class using the EZP memory dump file.  This is a 
        ///     bundle of data tied to the actual jet serial number.
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.JetMemory data)
        {
            // Packets for an unknown jet id are ignored, and neither counter moves. CalcJetState
            // is not rerun because none of these fields feed it.
            JetDeviceDescriptor deviceDesc = null;

            switch ((EZPDatastore.JetDevices)data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    deviceDesc = BuildJet;
                    break;
                case EZPDatastore.JetDevices.JD_SupportJet:
                    deviceDesc = SupportJet;
                    break;
                default:
                    break;
            }

            if (deviceDesc != null)
            {
                deviceDesc.m_serialNumber = data.serialNumber;
                deviceDesc.m_modelType = data.modelType;
                deviceDesc.m_startDate = data.startDate;
                deviceDesc.m_numberOfHours = data.numberOfHours;
                deviceDesc.m_numberOfRecoveries = data.numberOfRecoveries;
                deviceDesc.m_numberOfFailures = data.numberOfFailures;

                // Fields named Resonance fill the high-volume slots and fields named Normal fill
                // the low-volume slots, for both the factory and the last-calibration sets.
                deviceDesc.m_factoryVoltages.highVolHoldVoltage = data.factoryResonanceHoldVoltage;
                deviceDesc.m_factoryVoltages.highVolFireVoltage = data.factoryResonanceFireVoltage;
                deviceDesc.m_factoryVoltages.lowVolHoldVoltage = data.factoryNormalHoldVoltage;
                deviceDesc.m_factoryVoltages.lowVolFireVoltage = data.factoryNormalFireVoltage;

                deviceDesc.m_lastCalVoltages.highVolHoldVoltage = data.lastResonanceHoldVoltage;
                deviceDesc.m_lastCalVoltages.highVolFireVoltage = data.lastResonanceFireVoltage;
                deviceDesc.m_lastCalVoltages.lowVolHoldVoltage = data.lastNormalHoldVoltage;
                deviceDesc.m_lastCalVoltages.lowVolFireVoltage = data.lastNormalFireVoltage;
                m_dataPacketCountJetCalJetMemory++;
                m_dataPacketCount++;
            }
        }
        /// <summary>
        ///     This will set the internal values of the class using the EZP Xra.374, this controls calibration
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.CalJob data)
        {
            // Stores the attempts and the three phase states, reduces them to m_jetCalState, then
            // reruns CalcJetState with the cached status bytes, because calibration results change
            // the derived state. Packets for an unknown jet id return early without bumping the
            // counter.
            JetDeviceDescriptor deviceDesc = null;

            switch ((EZPDatastore.JetDevices)data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    deviceDesc = BuildJet;
                    break;
                case EZPDatastore.JetDevices.JD_SupportJet:
                    deviceDesc = SupportJet;
                    break;
                default:
                    break;
            }

            if (deviceDesc == null)
            {
                return;
            }

            deviceDesc.m_jetHighVolCalAttempts = data.IterationsHighVol;
            deviceDesc.m_jetLowVolCalAttempts = data.IterationsLowVol;
            deviceDesc.m_jetHighVolCalState = CalJobStatus_t_to_JetCalState_t((EZPDatastore.CalJobStatus_t)data.StatusHighVol);
            deviceDesc.m_jetLowVolCalState = CalJobStatus_t_to_JetCalState_t((EZPDatastore.CalJobStatus_t)data.StatusLowVol);

            deviceDesc.m_jetOffsetCalState = CalJobStatus_t_to_JetCalState_t((EZPDatastore.CalJobStatus_t)data.StatusOffset);

            // Priority order: all three Passed, then any Failed, Inprogress, Terminated, Aborted,
            // Expired, Skipped, NotRequired, and otherwise Unknown. Example: Passed, Inprogress
            // and Failed gives JCS_Failed; Passed, Passed and Skipped gives JCS_Skipped; three
            // Unknowns give JCS_Unknown.
            if ((deviceDesc.m_jetHighVolCalState == JetCalState_t.JCS_Passed) &&
                (deviceDesc.m_jetLowVolCalState == JetCalState_t.JCS_Passed) &&
                (deviceDesc.m_jetOffsetCalState == JetCalState_t.JCS_Passed))
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_Passed;
            }
            else if ((deviceDesc.m_jetHighVolCalState == JetCalState_t.JCS_Failed) ||
                     (deviceDesc.m_jetLowVolCalState == JetCalState_t.JCS_Failed) ||
                     (deviceDesc.m_jetOffsetCalState == JetCalState_t.JCS_Failed))
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_Failed;
            }
            else if ((deviceDesc.m_jetHighVolCalState == JetCalState_t.JCS_Inprogress) ||
                     (deviceDesc.m_jetLowVolCalState == JetCalState_t.JCS_Inprogress) ||
                     (deviceDesc.m_jetOffsetCalState == JetCalState_t.JCS_Inprogress))
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_Inprogress;
            }
            else if ((deviceDesc.m_jetHighVolCalState == JetCalState_t.JCS_Terminated) ||
                     (deviceDesc.m_jetLowVolCalState == JetCalState_t.JCS_Terminated) ||
                     (deviceDesc.m_jetOffsetCalState == JetCalState_t.JCS_Terminated))
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_Terminated;
            }
            else if ((deviceDesc.m_jetHighVolCalState == JetCalState_t.JCS_Aborted) ||
                     (deviceDesc.m_jetLowVolCalState == JetCalState_t.JCS_Aborted) ||
                     (deviceDesc.m_jetOffsetCalState == JetCalState_t.JCS_Aborted))
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_Aborted;
            }
            else if ((deviceDesc.m_jetHighVolCalState == JetCalState_t.JCS_Expired) ||
                     (deviceDesc.m_jetLowVolCalState == JetCalState_t.JCS_Expired) ||
                     (deviceDesc.m_jetOffsetCalState == JetCalState_t.JCS_Expired))
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_Expired;
            }
            else if ((deviceDesc.m_jetHighVolCalState == JetCalState_t.JCS_Skipped) ||
                     (deviceDesc.m_jetLowVolCalState == JetCalState_t.JCS_Skipped) ||
                     (deviceDesc.m_jetOffsetCalState == JetCalState_t.JCS_Skipped))
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_Skipped;
            }
            else if ((deviceDesc.m_jetHighVolCalState == JetCalState_t.JCS_NotRequired) ||
                     (deviceDesc.m_jetLowVolCalState == JetCalState_t.JCS_NotRequired) ||
                     (deviceDesc.m_jetOffsetCalState == JetCalState_t.JCS_NotRequired))
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_NotRequired;
            }
            else
            {
                deviceDesc.m_jetCalState = JetCalState_t.JCS_Unknown;
            }

            // This must follow the reduction, because CalcJetState reads m_jetCalState and the
            // phase states set just above.
            CalcJetState(deviceDesc, deviceDesc.m_dataJetStatus.m_jetState, deviceDesc.m_dataJetStatus.m_jetTest);

            m_dataPacketCount++;
        }
        /// <summary>
        ///     This will set the internal values of the class using the EZP Xra.370, this controls calibration
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.JetCal data)
        {
            // Copies the current voltages, the chip-weight indices and the offsets. Unlike the
            // JetMemory handler, the main counter is bumped even for an unknown jet id, while the
            // voltage counter moves only when a jet matched.
            JetDeviceDescriptor deviceDesc = null;

            switch ((EZPDatastore.JetDevices)data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    deviceDesc = BuildJet;
                    break;
                case EZPDatastore.JetDevices.JD_SupportJet:
                    deviceDesc = SupportJet;
                    break;
                default:
                    break;
            }
            if (deviceDesc != null)
            {
                deviceDesc.m_currentVoltages.highVolHoldVoltage = data.HighVolumeHoldVoltage;
                deviceDesc.m_currentVoltages.highVolFireVoltage = data.HighVolumeFireVoltage;
                deviceDesc.m_currentVoltages.lowVolHoldVoltage = data.LowVolumeHoldVoltage;
                deviceDesc.m_currentVoltages.lowVolFireVoltage = data.LowVolumeFireVoltage;
                deviceDesc.m_nominalLoVolChipWeightAdjustIndex = data.NominalLoVolChipWeightAdjustIndex;
                deviceDesc.m_nominalHiVolChipWeightAdjustIndex = data.NominalHiVolChipWeightAdjustIndex;

                deviceDesc.m_offsets.Xaxis = data.CurrentOffsetX;
                deviceDesc.m_offsets.Yaxis = data.CurrentOffsetY;
                m_dataPacketCountJetCalJetMemory++;
            }
            m_dataPacketCount++;
        }
        /// <summary>
        ///     This will set the internal values of the class using the EZP Xra.900, response to SCMD_GET_FAULT_STATUS
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.FaultStatus data)
        {
            // Each fault packet replaces both flags, so a cleared bit clears the matching fault on
            // its next arrival.
            m_jetFireFault = ((data.m_status1 & (int)EZPDatastore.fault_Status1.fault_JetFireCircuitUL) != 0);   /* JetFireFault is bit a12 (0x1000) */
            m_jetFireAmpFault = ((data.m_status1 & (int)EZPDatastore.fault_Status1.fault_JetFireAmpUL) != 0);/* JetFireAmpFault is bit a14 (0x4000) */

            // Both jets are re-derived because the fire-fault flag applies to both and can switch
            // either between JetOK and JetFaulted.
            CalcJetState(BuildJet, BuildJet.m_dataJetStatus.m_jetState, BuildJet.m_dataJetStatus.m_jetTest);
            CalcJetState(SupportJet, SupportJet.m_dataJetStatus.m_jetState, SupportJet.m_dataJetStatus.m_jetTest);
            
            m_dataPacketCount++;
        }
        /// <summary>
        ///     This will set the internal values of the class using the EZP Xra.920, this controls jets
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.JetStatus data)
        {
            // Caches the packet, maps the condition and recover bytes, then calls CalcJetState,
            // which reads both. The test byte is mapped only afterwards, which is safe because
            // CalcJetState takes the raw test byte as a parameter. Packets for an unknown jet
            // change nothing but still bump the counter.
            JetDeviceDescriptor deviceDesc = null;

            switch ((EZPDatastore.JetDevices)data.m_whichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    deviceDesc = BuildJet;
                    break;
                case EZPDatastore.JetDevices.JD_SupportJet:
                    deviceDesc = SupportJet;
                    break;
                default:
                    break;
            }

            if (deviceDesc != null)
            {

                // Stored before anything else, so the reruns made by other packet handlers use
                // this packet's bytes.
                deviceDesc.m_dataJetStatus = data;
                // Unlisted condition bytes fall into the shared default with Unknown, which
                // GetCompatibility treats as incompatible.
                switch ((EZPDatastore.JetCondition_t)data.m_jetCondition)
                {
                    case EZPDatastore.JetCondition_t.JetConditionUnknown:
                    default:
                        deviceDesc.m_jetConditionState = JetConditionState_t.JetConditionUnknown;
                        break;
                    case EZPDatastore.JetCondition_t.JetConditionOK:
                        deviceDesc.m_jetConditionState = JetConditionState_t.JetConditionOK;
                        break;
                    case EZPDatastore.JetCondition_t.JetConditionWrongLocation:
                        deviceDesc.m_jetConditionState = JetConditionState_t.JetConditionWrongLocation;
                        break;
                    case EZPDatastore.JetCondition_t.JetConditionWrongType:
                        deviceDesc.m_jetConditionState = JetConditionState_t.JetConditionWrongType;
                        break;
                    case EZPDatastore.JetCondition_t.JetConditionWrongFormat:
                        deviceDesc.m_jetConditionState = JetConditionState_t.JetConditionWrongFormat;
                        break;
                }

                // Unlisted recover bytes become Unknown. For JetBldSpt, Unknown is not neutral, so
                // it is passed through by GetJetRecoverState.
                switch ((EZPDatastore.JetRecover_t)data.m_jetRecover)
                {
                    case EZPDatastore.JetRecover_t.JetRecoverUnknown:
                    default:
                        deviceDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverUnknown;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverIdle:
                        deviceDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverIdle;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverQuick:
                        deviceDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverQuick;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverFull:
                        deviceDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverFull;
                        break;
                        
                    case EZPDatastore.JetRecover_t.JetRecoverQuickFailed:
                        deviceDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverQuickFailed;
                        break;

                    case EZPDatastore.JetRecover_t.JetRecoverFullFailed:
                        deviceDesc.m_jetRecoverState = JetRecoverState_t.JetRecoverFullFailed;
                        break;
                }

                  CalcJetState(deviceDesc, data.m_jetState, data.m_jetTest);

                switch ((EZPDatastore.JetTest_t)data.m_jetTest)
                {
                    case EZPDatastore.JetTest_t.JetTestUnknown:
                    default:
                        deviceDesc.m_jetTestLowVol = JetTestResult_t.JetTestUnknown;
                        break;

                    case EZPDatastore.JetTest_t.JetTestOK:
                        deviceDesc.m_jetTestLowVol = JetTestResult_t.JetTestOK;
                        break;

                    case EZPDatastore.JetTest_t.JetTestFail:
                        deviceDesc.m_jetTestLowVol = JetTestResult_t.JetTestFail;
                        break;

                    // A fire-fault code leaves the previous m_jetTestLowVol unchanged.
                    // CalcJetState has already turned the state into JetFaulted.
                    case EZPDatastore.JetTest_t.JetFireFault:
                        break;
                }
                // The countdown is copied from each packet, so GetJetText shows the printer's
                // value and not a local timer.
                deviceDesc.m_jetStateTime_sec = data.m_jetStateTime_sec;
            }
            m_dataPacketCount++;
        }
        /// <summary>
        ///     This will set the internal values of the class using the EZP Xra.931
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.MultiJetCheck data)
        {
            // Copied as it arrives, without rerunning CalcJetState, because GetJetText reads these
            // fields directly. The counter moves only for a known jet.
            JetDeviceDescriptor deviceDesc = null;

            switch ((EZPDatastore.JetDevices)data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    deviceDesc = BuildJet;
                    break;
                case EZPDatastore.JetDevices.JD_SupportJet:
                    deviceDesc = SupportJet;
                    break;
                default:
                    break;
            }

            if (deviceDesc != null)
            {
                deviceDesc.m_jetMultiTest.JetCheckCount = data.JetCheckCount;
                deviceDesc.m_jetMultiTest.JetCheckPasses = data.JetCheckPasses;
                deviceDesc.m_jetMultiTest.JetCheckFailures = data.JetCheckFailures;
                deviceDesc.m_jetMultiTest.MultiJetCheckActive = data.MultiJetCheckActive;
                m_dataPacketCount++;
            }
        }
        /// <summary>
        /// This will set the internal values of the class using the EZP Xra.350
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.JetUsage data)
        {
            // Maps the delivery type, with Unknown as the default. NewJetSetupHasBeenRun then
            // replaces m_JetSetupComplete, which switches CalcJetState between its
            // setup-incomplete and normal paths, so the state is re-derived at once with the
            // cached status bytes.
            JetDeviceDescriptor deviceDesc = null;

            switch ((EZPDatastore.JetDevices)data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    deviceDesc = BuildJet;
                    break;
                case EZPDatastore.JetDevices.JD_SupportJet:
                    deviceDesc = SupportJet;
                    break;
                default:
                    break;
            }
            if (deviceDesc != null)
            {
                deviceDesc.m_dataJetUsage = data;
                switch ((EZPDatastore.JetDeliveryType_t)data.JetDeliveryType)
                {
                    case EZPDatastore.JetDeliveryType_t.JetDeliveryTypeUnknown:
                    default:
                        deviceDesc.m_JetDeliveryType = JetDeliveryType_t.DeliveryTypeUnknown;
                        break;
                    case EZPDatastore.JetDeliveryType_t.JetDeliveryTypeInkjet:
                        deviceDesc.m_JetDeliveryType = JetDeliveryType_t.DeliveryTypeInkJet;
                        break;
                    case EZPDatastore.JetDeliveryType_t.JetDeliveryTypeSpray:
                        deviceDesc.m_JetDeliveryType = JetDeliveryType_t.DeliveryTypeSpray;
                        break;
                    case EZPDatastore.JetDeliveryType_t.JetDeliveryTypeContact:
                        deviceDesc.m_JetDeliveryType = JetDeliveryType_t.DeliveryTypeContact;
                        break;
                    case EZPDatastore.JetDeliveryType_t.JetDeliveryTypeEPP:
                        deviceDesc.m_JetDeliveryType = JetDeliveryType_t.DeliveryTypeEPP;
                        break;
                }
                deviceDesc.m_JetSetupComplete = data.NewJetSetupHasBeenRun;
                CalcJetState(deviceDesc, deviceDesc.m_dataJetStatus.m_jetState, deviceDesc.m_dataJetStatus.m_jetTest);
                m_dataPacketCount++;
            }
        }
        /// <summary>
        ///     This will set the internal values of the class using the EZP Xra.910, this controls factory only
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.ThermalDevice data)
        {
            // Updates one per-device flag, then recomputes both aggregates. An unlisted device id
            // changes no flag, but the aggregates are still recomputed. This handler does not bump
            // m_dataPacketCount.
            EZPDatastore.ThermalDevices td = (EZPDatastore.ThermalDevices)data.whichDevice;

            switch (td)
            {
                case EZPDatastore.ThermalDevices.BuildJet:
                    m_buildJetTempStabilizing = data.stabilizing;
                    break;
                case EZPDatastore.ThermalDevices.BuildLine:
                    m_buildLineTempStabilizing = data.stabilizing;
                    break;
                case EZPDatastore.ThermalDevices.SupportJet:
                    m_supportJetTempStabilizing = data.stabilizing;
                    break;
                case EZPDatastore.ThermalDevices.SupportLine:
                    m_supportLineTempStabilizing = data.stabilizing;
                    break;
                case EZPDatastore.ThermalDevices.MaterialTanks:
                    m_materailTankTempStabilizing = data.stabilizing;
                    break;
            }
            // Example: build jet false, build line false and material tanks true makes both
            // aggregates true, so both jets show the stabilizing text while they are JetOK.
            m_buildTempStabilizing = m_buildJetTempStabilizing || m_buildLineTempStabilizing || m_materailTankTempStabilizing;
            m_supportTempStabilizing = m_supportJetTempStabilizing || m_supportLineTempStabilizing || m_materailTankTempStabilizing;
        }

        /// <summary>
        ///     This function forces all the necesisary stuff to run when we sim, an easy switch to get from Hardware to simulation mode
        /// </summary>
        public void SetSimMode(bool mode)
        {
            // Turning simulation on forces both jets to OK with passing tests and loads fixed
            // serials and voltages, bumping both counters. Turning it off only clears the flags
            // and leaves these values in place until real packets overwrite them.
            m_simMode = mode;

            BuildJet.SetSimMode(mode);
            SupportJet.SetSimMode(mode);


            /* blindly setup for jet sim */
            if (m_simMode)
            {
                BuildJet.m_jetState = JetState_t.JetOK;
                BuildJet.m_jetTestHighVol = JetTestResult_t.JetTestOK;
                BuildJet.m_jetTestLowVol = JetTestResult_t.JetTestOK;
                BuildJet.m_serialNumber = "E100013P";

                SupportJet.m_jetState = JetState_t.JetOK;
                SupportJet.m_jetTestHighVol = JetTestResult_t.JetTestOK;
                SupportJet.m_jetTestLowVol = JetTestResult_t.JetTestOK;
                SupportJet.m_serialNumber = "E200004P";
                m_dataPacketCount++;

                // These sim values go straight into the voltage structs, and the JetMemory and
                // JetCal views read them as they would packet data.
                BuildJet.m_lastCalVoltages.highVolHoldVoltage = 65.0F;
                BuildJet.m_lastCalVoltages.highVolFireVoltage = 35.2F;
                BuildJet.m_lastCalVoltages.lowVolHoldVoltage = 65.0F;
                BuildJet.m_lastCalVoltages.lowVolFireVoltage = 30.3F;

                SupportJet.m_lastCalVoltages.highVolHoldVoltage = 65.0F;
                SupportJet.m_lastCalVoltages.highVolFireVoltage = 38.9F;
                SupportJet.m_lastCalVoltages.lowVolHoldVoltage = 65.0F;
                SupportJet.m_lastCalVoltages.lowVolFireVoltage = 31.5F;

                BuildJet.m_factoryVoltages.highVolHoldVoltage = 65.0F;
                BuildJet.m_factoryVoltages.highVolFireVoltage = 30.0F;
                BuildJet.m_factoryVoltages.lowVolHoldVoltage = 65.0F;
                BuildJet.m_factoryVoltages.lowVolFireVoltage = 35.0F;

                SupportJet.m_factoryVoltages.highVolHoldVoltage = 65.0F;
                SupportJet.m_factoryVoltages.highVolFireVoltage = 30.0F;
                SupportJet.m_factoryVoltages.lowVolHoldVoltage = 65.0F;
                SupportJet.m_factoryVoltages.lowVolFireVoltage = 35.0F;

                // Current voltages start equal to the factory values, so the derived pressure and
                // height readings take them from the high-volume slots.
                BuildJet.m_currentVoltages.highVolHoldVoltage = BuildJet.m_factoryVoltages.highVolHoldVoltage;
                BuildJet.m_currentVoltages.highVolFireVoltage = BuildJet.m_factoryVoltages.highVolFireVoltage;
                BuildJet.m_currentVoltages.lowVolHoldVoltage = BuildJet.m_factoryVoltages.lowVolHoldVoltage;
                BuildJet.m_currentVoltages.lowVolFireVoltage = BuildJet.m_factoryVoltages.lowVolFireVoltage;

                SupportJet.m_currentVoltages.highVolHoldVoltage = SupportJet.m_factoryVoltages.highVolHoldVoltage;
                SupportJet.m_currentVoltages.highVolFireVoltage = SupportJet.m_factoryVoltages.highVolFireVoltage;
                SupportJet.m_currentVoltages.lowVolHoldVoltage = SupportJet.m_factoryVoltages.lowVolHoldVoltage;
                SupportJet.m_currentVoltages.lowVolFireVoltage = SupportJet.m_factoryVoltages.lowVolFireVoltage;
                m_dataPacketCountJetCalJetMemory++;
            }
        }
        /// <summary>
        /// Sets the low-volume test to Fail without changing the state, so a JetOK jet reads
        /// "failed last test" in GetJetText. Unlisted kinds change nothing but still bump the
        /// counter. Throws when simulation is off.
        /// </summary>
        public void SimulateJetFailure_sim(JetKind_t whichJet)
        {
            if (m_simMode)
            {
                switch (whichJet)
                {
                    case JetKind_t.JetBld:
                        BuildJet.SetJetTest_sim(JetTestResult_t.JetTestFail);
                        break;
                    case JetKind_t.JetSpt:
                        SupportJet.SetJetTest_sim(JetTestResult_t.JetTestFail);
                        break;
                    case JetKind_t.JetBldSpt:
                        BuildJet.SetJetTest_sim(JetTestResult_t.JetTestFail);
                        SupportJet.SetJetTest_sim(JetTestResult_t.JetTestFail);
                        break;
                }
                m_dataPacketCount++;
            }
            else
            {
                throw (new Exception("SimulateJetFailure_sim(), but not in simulation mode."));
            }
        }

        /// <summary>
        /// Levels 1 to 6 each set one fixed jet's state, and level 0 resets both jets. Other levels
        /// return false but still bump the counter. A later level does not clear an earlier one:
        /// level 1 then level 2 leaves the build jet dislodged and the support jet stuck.
        /// </summary>
        public bool SimulateJetFault_sim(int faultLevel)
        {
            bool operationIsPossible = true;

            if (m_simMode)
            {
                switch (faultLevel)
                {
                    case 0:  // now OK
                        BuildJet.SetJetState_sim(JetState_t.JetOK);
                        SupportJet.SetJetState_sim(JetState_t.JetOK);
                        BuildJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                        SupportJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                        break;

                    case 1:  // Cap Dislodged
                        BuildJet.SetJetState_sim(JetState_t.JetCapDislodged);
                        break;
                    case 2:  // Cap Stuck
                        SupportJet.SetJetState_sim(JetState_t.JetCapStuck);
                        break;
                    case 3:  // Multiple Test Errors
                        SupportJet.SetJetState_sim(JetState_t.JetTestFailed);
                        break;
                    case 4:  // Cal Failed
                        BuildJet.SetJetState_sim(JetState_t.JetCalFailed);
                        break;
                    case 5:  // Faulted
                        SupportJet.SetJetState_sim(JetState_t.JetFaulted);
                        break;
                    case 6:  // User Replace
                        SupportJet.SetJetState_sim(JetState_t.JetUserReplace);
                        break;
                    default:
                        operationIsPossible = false;
                        break;
                }
                m_dataPacketCount++;
            }
            else
            {
                throw (new Exception("SimulateJetFault_sim(), but not in simulation mode."));
            }

            return operationIsPossible;
        }

        /// <summary>
        /// Resets both jets' states and low-volume tests to OK, but not the recover states or the
        /// busy timers. An armed timer can still later set the jet to OK and the recover state to
        /// Idle.
        /// </summary>
        public void SimulateClrJetProblems_sim()
        {
            if (m_simMode)
            {
                BuildJet.SetJetState_sim(JetState_t.JetOK);
                SupportJet.SetJetState_sim(JetState_t.JetOK);
                BuildJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                SupportJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                m_dataPacketCount++;
            }
            else
            {
                throw (new Exception("SimulateClrJetProblems_sim(), but not in simulation mode."));
            }
        }
        /// <summary>
        /// Sets the chosen jet's state to the action and, for recovery actions, the matching
        /// recover state, so GetJetText shows recovery in progress. It then arms that jet's timer:
        /// simTime_sec of 0 or less gives 8000 ms, and 5 gives 5000. JetBldSpt and other kinds
        /// change nothing and do not bump the counter.
        /// </summary>
        public void SimulateJetAction_sim(JetKind_t whichJet, JetState_t whichAction, int simTime_sec) 
        {
            if (m_simMode)
            {
                switch (whichJet)
                {
                    case JetKind_t.JetBld:
                        BuildJet.SetJetState_sim(whichAction);
                        if (whichAction == JetState_t.JetFullRecovery)
                        {
                            BuildJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverFull);
                        }
                        if (whichAction == JetState_t.JetQuickRecovery)
                        {
                            BuildJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverQuick);
                        }
                        m_jetBusyTimerBld_mSec = (simTime_sec > 0 ? simTime_sec : 8) * 1000;   // run action for 8 seconds by default
                        BuildJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                        m_dataPacketCount++;
                        break;
                    case JetKind_t.JetSpt:
                        SupportJet.SetJetState_sim(whichAction);
                        if (whichAction == JetState_t.JetFullRecovery)
                        {
                            SupportJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverFull);
                        }
                        if (whichAction == JetState_t.JetQuickRecovery)
                        {
                            SupportJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverQuick);
                        }
                        m_jetBusyTimerSpt_mSec = (simTime_sec > 0 ? simTime_sec : 8) * 1000;   // run action for 8 seconds by default
                        SupportJet.SetJetTest_sim(JetTestResult_t.JetTestOK);
                        m_dataPacketCount++;
                        break;
                    default:
                       break;
                }
            }
            else
            {
                throw (new Exception("SimulateJetAction_sim(), but not in simulation mode."));
            }
        }
        /// <summary>
        /// Call this periodically with the elapsed milliseconds. Example: with a timer of 8000 and
        /// 250 ms ticks, the 32nd call brings it to 0, returns the jet to JetOK with recover Idle
        /// and bumps the counter once. Later calls skip that jet because its timer is no longer
        /// positive.
        /// </summary>
        public void SimulateJetActionUpdate_sim(int clockInterval_mSec)
        {
            if (m_simMode)
            {
                if (m_jetBusyTimerBld_mSec > 0)
                {
                    m_jetBusyTimerBld_mSec -= clockInterval_mSec;
                    if (m_jetBusyTimerBld_mSec <= 0)
                    {
                        BuildJet.SetJetState_sim(JetState_t.JetOK);
                        BuildJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverIdle);
                        m_dataPacketCount++;
                    }
                }
                if (m_jetBusyTimerSpt_mSec > 0)
                {
                    m_jetBusyTimerSpt_mSec -= clockInterval_mSec;
                    if (m_jetBusyTimerSpt_mSec <= 0)
                    {
                        SupportJet.SetJetState_sim(JetState_t.JetOK);
                        SupportJet.SetJetRecoverState_sim(JetRecoverState_t.JetRecoverIdle);
                        m_dataPacketCount++;
                    }
                }
            }
            else
            {
                throw (new Exception("SimulateJetActionUpdate_sim(), but not in simulation mode."));
            }
        }
    }
}
