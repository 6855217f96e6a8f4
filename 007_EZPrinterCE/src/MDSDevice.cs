/*
 * Keeps the GUI's view of the MDS device: its state, its calibration-sequence step, which
 * printhead and volume are active, a hardware count and the calibration card weights.
 * SetValuesDataStore turns each datastore packet into this class's own enums case by case. The
 * getters derive ready, fault and caution flags, the active printhead and display text from the
 * stored values. SetMDSState, ResetMDScalSequenceStep, SetMDScalSequenceStep_sim and both
 * SetValuesDataStore overloads advance m_dataPacketCount, so a poller that keeps its own copy of
 * that count can ask GetDirtyData whether anything changed. SetSimMode and the _sim setters drive
 * the same object without a device.
 */
namespace EZPrinterCE
{
    public class MDSDevice
    {
        public MDSDevice(string name)
        {
            m_name = name;
        }

        public JetVolume_t GetJetVolumeKind()
        {
            return m_whichJetVol;
        }

        /// <summary>
        /// Gives display text for the stored printhead and volume; JetVolUnknown and any value
        /// without a case fall out of the switch to the unknown text.
        /// </summary>
        public string GetJetVolumeKindText()
        {
            switch(m_whichJetVol)
            {
            case JetVolume_t.JetVolHighBld:
                return "Build printhead high-volume.";
            case JetVolume_t.JetVolLowBld:
                return "Build printhead low-volume";
            case JetVolume_t.JetVolHighSpt:
                return "Support printhead high-volume";
            case JetVolume_t.JetVolLowSpt:
                return "Support printhead low-volume";
            default:
                break;
            }
            return "Printhead/volume type unknown";
         } 
        //MDS device state
        public MDSState_t GetMDSState()
        {
            return m_MDSState;
        }

        public MDScalSequence_t GetMDScalSequenceStep()
        {
            return m_MDScalSequenceStep;
        }


        /// <summary>
        /// Also advances the change counter, so every GetDirtyData poller sees the new state on its
        /// next call; SetMDSState_sim goes through here too.
        /// </summary>
        public void SetMDSState(MDSState_t state)
        {
            m_MDSState = state;
            m_dataPacketCount++;
        }


        /// <summary>
        /// Reduces the four printhead/volume kinds to a printhead only: both build volumes give
        /// JetBld, both support volumes give JetSpt, and JetVolUnknown gives JetNone.
        /// </summary>
        public JetKind_t GetActiveJet()
        {
            switch (m_whichJetVol)
            {
                case JetVolume_t.JetVolHighBld:
                case JetVolume_t.JetVolLowBld:
                    return JetKind_t.JetBld;
                case JetVolume_t.JetVolHighSpt:
                case JetVolume_t.JetVolLowSpt:
                    return JetKind_t.JetSpt;
                default:
                    break;
            }
            return JetKind_t.JetNone;
        }


        /// <summary>
        /// Ready unless the state is Unknown, Faulted or CalibrationFailed, so OK, InUse,
        /// Calibrating and NotCalibrated all count as ready; NotCalibrated is therefore both ready
        /// and a caution.
        /// </summary>
        public bool GetMDSReady()
        {
            bool retval = true;

            if(m_MDSState == MDSState_t.MDSDeviceUnknown || 
               m_MDSState == MDSState_t.MDSDeviceFaulted ||
               m_MDSState == MDSState_t.MDSDeviceCalibrationFailed) retval = false;

            return retval;
        }


        /// <summary>
        /// True for the same two states that make GetMDSReady false apart from Unknown, which
        /// GetMDSCautionActive reports instead.
        /// </summary>
        public bool GetMDSFaultActive()
        {
            bool retval = false;

            if(m_MDSState == MDSState_t.MDSDeviceFaulted ||
               m_MDSState == MDSState_t.MDSDeviceCalibrationFailed) retval = true;

            return retval;
        }

        public bool GetMDSCautionActive()
        {
            bool retval = false;

            if( m_MDSState == MDSState_t.MDSDeviceNotCalibrated ||
                m_MDSState == MDSState_t.MDSDeviceUnknown )
                retval = true;

            return retval;
        }

        /// <summary>
        /// A state value with no case returns the empty string set at the start.
        /// </summary>
        public string GetMDSText(bool verbose)
        {
            string retStr = "";

            switch(m_MDSState)
            {
            case MDSState_t.MDSDeviceUnknown:
                retStr = "Sorry, MDS status currently unknown.";
                break;
            case MDSState_t.MDSDeviceOK:
                retStr = "MDS mechanism ready for use.";
                break;
            case MDSState_t.MDSDeviceInUse:
                retStr = "MDS curently in use.";
                break;
            case MDSState_t.MDSDeviceCalibrating:
                retStr = "MDS currently in calibration.";
                break;
            case MDSState_t.MDSDeviceNotCalibrated:
                retStr = "Caution, MDS device not calibrated.";
                break;
            case MDSState_t.MDSDeviceCalibrationFailed:
                retStr = "Failure, unable to calibrate MDS device.";
                break;
            case MDSState_t.MDSDeviceFaulted:
                retStr = "Failure, bad reading from MDS device.";
                break;
            default:
                break;
            }

            return retStr;
        }

        //get counts
        public int GetCounts()
        {
            return m_HWcounts;
        }//GetCounts()


        //current cal data
        public MDSCalProcessDataDescriptor_t GetCalProcessData()
        {
            return m_calProcessData;
        }//GetCalProcessData()


        /// <summary>
        /// The caller keeps its own count and passes it by ref. Example: stored count 4, caller
        /// passes 3, so the caller's count becomes 4 and the result is true; the next call with 4
        /// returns false until a setter advances the counter again.
        /// </summary>
        public bool GetDirtyData(ref uint count)
        {
            if (count == m_dataPacketCount) return false;
            count = m_dataPacketCount;
            return true;
        }


        /// <summary>
        /// Changes no data; only makes the next GetDirtyData call of every poller return true.
        /// </summary>
        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// Enums are converted case by case, so the datastore and local enums need not share
        /// numeric values; a jet volume without a case becomes JetVolUnknown.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.MDSDevice data)
        {
            switch (data.whichJetVol)
            {
                case EZPDatastore.JetVolume_t.JetHighVolBld:
                    m_whichJetVol = JetVolume_t.JetVolHighBld;
                    break;
                case EZPDatastore.JetVolume_t.JetLowVolBld:
                    m_whichJetVol = JetVolume_t.JetVolLowBld;
                    break;
                case EZPDatastore.JetVolume_t.JetHighVolSpt:
                    m_whichJetVol = JetVolume_t.JetVolHighSpt;
                    break;
                case EZPDatastore.JetVolume_t.JetLowVolSpt:
                    m_whichJetVol = JetVolume_t.JetVolLowSpt;
                    break;
                default:
                    m_whichJetVol = JetVolume_t.JetVolUnknown;
                    break;
            }
 
            // Packet states cover five local states; NotCalibrated and CalibrationFailed are never
            // set here, so they arise only through SetMDSState or SetMDSState_sim.
            switch (data.state)
            {
                default:
                    m_MDSState = MDSState_t.MDSDeviceUnknown;
                    break;
                case EZPDatastore.MDSstate_t.MDS_Unknown:
                    m_MDSState = MDSState_t.MDSDeviceUnknown;
                    break;
                case EZPDatastore.MDSstate_t.MDS_OK:
                    m_MDSState = MDSState_t.MDSDeviceOK;
                    break;
                case EZPDatastore.MDSstate_t.MDS_InUse:
                    m_MDSState = MDSState_t.MDSDeviceInUse;
                    break;
                case EZPDatastore.MDSstate_t.MDS_Calibrating:
                    m_MDSState = MDSState_t.MDSDeviceCalibrating;
                    break;
                case EZPDatastore.MDSstate_t.MDS_Fault:
                    m_MDSState = MDSState_t.MDSDeviceFaulted;
                    break;
            }

            // The packet's step is decoded only while calibrating, and an unrecognized step gives
            // CalUnknown; in every other state GetMDScalSequenceStep reads CalInit.
            if (m_MDSState == MDSState_t.MDSDeviceCalibrating)
            {
                switch (data.calSequenceNumber)
                {
                    case EZPDatastore.MDScalSequence_t.MDS_CalInit:
                        m_MDScalSequenceStep = MDScalSequence_t.CalInit;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_DoingCalChips:
                        m_MDScalSequenceStep = MDScalSequence_t.DoingCalChips;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_WaitingUserChipWeightSetup:
                        m_MDScalSequenceStep = MDScalSequence_t.WaitingUserChipWeightSetup;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_DoingBigChip:
                        m_MDScalSequenceStep = MDScalSequence_t.DoingBigChip;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_WaitingUserChipWeightEntry:
                        m_MDScalSequenceStep = MDScalSequence_t.WaitingUserChipWeightEntry;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_CalCompleteSuccess:
                        m_MDScalSequenceStep = MDScalSequence_t.CalCompleteSuccess;
                        break;
                    case EZPDatastore.MDScalSequence_t.MDS_CalFailed:
                        m_MDScalSequenceStep = MDScalSequence_t.CalCompleteFail;
                        break;
                    default:
                        m_MDScalSequenceStep = MDScalSequence_t.CalUnknown;
                        break;
                }
            }
            else
            {
                m_MDScalSequenceStep = MDScalSequence_t.CalInit;
            }

            m_HWcounts = data.HWcounts;

            // Only these four card figures come from the packet; interationCount keeps whatever
            // value it held.
            m_calProcessData.cardLowLimit_mg = data.cardLowLimit_mg;
            m_calProcessData.cardHighLimit_mg = data.cardHighLimit_mg;
            m_calProcessData.cardTartget_mg = data.cardTartget_mg;
            m_calProcessData.cardMeasured_mg = data.cardMeasured_mg;
      
            m_dataPacketCount++;
        }

        /// <summary>
        /// Reads nothing from the packet; only advances the change counter so pollers refresh.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            m_dataPacketCount++;
        }

        public void ResetMDScalSequenceStep()
        {
            m_MDScalSequenceStep = MDScalSequence_t.CalInit;
            m_dataPacketCount++;
        }

        /// <summary>
        /// Turning sim mode on forces the OK state, CalInit and a card target; turning it off
        /// changes only the flag, leaving those values until a packet overwrites them.
        /// </summary>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            if (m_simMode)
            {
                m_MDScalSequenceStep = MDScalSequence_t.CalInit;
                m_MDSState = MDSState_t.MDSDeviceOK;
                m_calProcessData.cardTartget_mg = 155;
            }

        }

        /// <summary>
        /// Ignored unless sim mode is on.
        /// </summary>
        public void SetMDSState_sim(MDSState_t state)
        {
            if(m_simMode)
            {
                SetMDSState(state);
            }
        }

        /// <summary>
        /// Not gated on sim mode, unlike SetMDSState_sim. Any step past CalCompleteFail wraps to
        /// CalInit and clears the jet volume, so CalCompleteFail + 1 comes back as CalInit.
        /// </summary>
        public void SetMDScalSequenceStep_sim(MDScalSequence_t step)
        {
            m_MDScalSequenceStep = step;
            if (m_MDScalSequenceStep > MDScalSequence_t.CalCompleteFail)
            {
                m_MDScalSequenceStep = MDScalSequence_t.CalInit;
                m_whichJetVol = JetVolume_t.JetVolUnknown;
            }
            m_dataPacketCount++;
        }

        /// <summary>
        /// Picks the low-volume kind for the chosen printhead; JetNone and any other value give
        /// JetVolUnknown.
        /// </summary>
        public void SetActiveJet_sim(JetKind_t activeJet)
        {
            switch (activeJet)
            {
                case JetKind_t.JetBld:
                    m_whichJetVol = JetVolume_t.JetVolLowBld;
                    break;
                case JetKind_t.JetSpt:
                    m_whichJetVol = JetVolume_t.JetVolLowSpt;
                    break;
                default:
                    m_whichJetVol = JetVolume_t.JetVolUnknown;
                    break;
            }
        }

        
        public enum MDSState_t
        {
            MDSDeviceUnknown = 0,
            MDSDeviceOK,
            MDSDeviceInUse,
            MDSDeviceCalibrating,
            MDSDeviceNotCalibrated,
            MDSDeviceCalibrationFailed,
            MDSDeviceFaulted
        }

        /// <summary>
        /// SetMDScalSequenceStep_sim compares steps with &gt;, so the declared order is the
        /// sequence order and CalCompleteFail must stay the last member.
        /// </summary>
        public enum MDScalSequence_t
        {
            CalUnknown = 0,
            CalInit,
            DoingCalChips,
            WaitingUserChipWeightSetup,
            DoingBigChip,
            WaitingUserChipWeightEntry,
            CalCompleteSuccess,
            CalCompleteFail
        }

        /// <summary>
        /// Card weights in milligrams; being a struct, GetCalProcessData hands callers a copy, so
        /// changing it doesn't touch this object.
        /// </summary>
        public struct MDSCalProcessDataDescriptor_t
        {
            public int cardLowLimit_mg;
            public int cardHighLimit_mg;
            public int cardTartget_mg;
            public int cardMeasured_mg;
            public int interationCount;
        }

        //member data
        private string m_name;
        private MDSState_t m_MDSState;
        private MDScalSequence_t m_MDScalSequenceStep;
        private JetVolume_t m_whichJetVol;
        private int m_HWcounts;

        private MDSCalProcessDataDescriptor_t m_calProcessData;

        /// <summary>
        /// Change counter compared by GetDirtyData; only its inequality with a caller's copy
        /// matters, not its value.
        /// </summary>
        private uint m_dataPacketCount;

        private bool m_simMode;
    }
}
