/*
 * Mirrors the cutter and vacuum states from the controller's server status into local enums, and
 * derives yes/no assessments and display text from them. SetValuesDataStore maps each datastore
 * code to a local state and bumps a packet counter. SetSimMode forces both devices to OK and bumps
 * the counter as well. Readers poll GetDirtyData with a count they keep themselves, to learn
 * whether anything was written since they last looked, and then call the getters. Both states hold
 * their Unknown value until the first of these writes.
 */
using System;

namespace EZPrinterCE
{
    /// <summary>
    /// Abstraction of the cutter and of the vacuum that clears its chips, from the controller's
    /// server status
    /// </summary>
    public class CutterVacuumDevices
    {
        private string m_name;
        /// <summary>
        /// Starts as CutterDeviceUnknown, the enum's first member and so its default value, until
        /// SetValuesDataStore or SetSimMode writes it.
        /// </summary>
        private CutterState_t m_cutterState;
        private VacuumState_t m_vacuumState;
        /// <summary>
        /// Change counter, raised on each datastore update, each switch into simulation and each
        /// forced dirty call. Readers compare it for equality only, so wrapping past uint's maximum
        /// still reads as a change.
        /// </summary>
        private uint m_dataPacketCount;
        private bool m_simMode;

        /// <summary>
        /// The predicates below group these states. In use covers two, caution three, fault three
        /// and ready three. InUseHighCurrent counts as both in use and caution, while Unknown falls
        /// in no group, so every cutter predicate returns false for it.
        /// </summary>
        public enum CutterState_t
        {
            CutterDeviceUnknown,
            CutterDeviceOK,
            CutterDeviceDullBlade,
            CutterDeviceHighCurrent,
            CutterDeviceBrokenBelt,
            CutterDeviceInUse,
            CutterDeviceFault,
            CutterDeviceInUseHighCurrent,
            CutterDeviceNoPower
        };

        /// <summary>
        /// SetValuesDataStore and SetSimMode produce only Unknown, OK, LowSuction and Failure from
        /// this set.
        /// </summary>
        public enum VacuumState_t
        {
            VacDevUnknown,
            VacDevOK,
            VacDevLowSuction,
            VacDevPoorSuction,
            VacDevNoSuction,
            VacDevNoPower,
            VacDevFailure
        };

        /// <summary>
        /// construction
        /// </summary>
        /// <param name="name"></param>
        public CutterVacuumDevices(string name)
        {
            m_name = name;
        }

        public CutterState_t GetCutterState()
        {
            return m_cutterState;
        }

        public VacuumState_t GetVacuumState()
        {
            return m_vacuumState;
        }

        public string GetCutterStateStr()
        {
            return m_cutterState.ToString();
        }

        public string GetVacuumStateStr()
        {
            return m_vacuumState.ToString();
        }

        /// <summary>
        /// true while the cutter cuts
        /// </summary>
        /// <returns></returns>
        public bool GetCutterInUse()
        {
            // The high-current variant still counts as cutting, so both in-use states return true.
            return ((m_cutterState == CutterState_t.CutterDeviceInUse) ||
                (m_cutterState == CutterState_t.CutterDeviceInUseHighCurrent));
        }

        /// <summary>
        /// the cutter still cuts, but needs attention soon
        /// </summary>
        /// <returns></returns>
        public bool GetCutterCautionActive()
        {
            // InUseHighCurrent is a caution as well as in use, so a caller can see both flags set
            // at once.
            return ((m_cutterState == CutterState_t.CutterDeviceDullBlade) ||
                (m_cutterState == CutterState_t.CutterDeviceHighCurrent) ||
                (m_cutterState == CutterState_t.CutterDeviceInUseHighCurrent));
        }

        public bool GetCutterFaultActive()
        {
            return ((m_cutterState == CutterState_t.CutterDeviceBrokenBelt) ||
                (m_cutterState == CutterState_t.CutterDeviceFault) ||
                (m_cutterState == CutterState_t.CutterDeviceNoPower));
        }

        /// <summary>
        /// high level assessment of the cutter for a cut
        /// </summary>
        /// <returns></returns>
        public bool GetCutterReady()
        {
            // Caution states that are not in use still pass, but neither in-use state does. For
            // example, DullBlade gives true, while InUseHighCurrent gives false even though it is
            // also a caution. Unknown gives false.
            return ((m_cutterState == CutterState_t.CutterDeviceOK) ||
                (m_cutterState == CutterState_t.CutterDeviceDullBlade) ||
                (m_cutterState == CutterState_t.CutterDeviceHighCurrent));
        }

        public bool GetVacuumCautionActive()
        {
            // PoorSuction is listed as a caution, but the datastore mapping below never sets it.
            return ((m_vacuumState == VacuumState_t.VacDevLowSuction) ||
                (m_vacuumState == VacuumState_t.VacDevPoorSuction));
        }

        public bool GetVacuumFaultActive()
        {
            return ((m_vacuumState == VacuumState_t.VacDevNoSuction) ||
                (m_vacuumState == VacuumState_t.VacDevNoPower) ||
                (m_vacuumState == VacuumState_t.VacDevFailure));
        }

        /// <summary>
        /// high level assessment of vacuum state for job-start; low suction still allows it
        /// </summary>
        /// <returns></returns>
        public bool GetVacuumReadyToStartJob()
        {
            // Unknown gives false, so no job can start before the first status update arrives.
            // LowSuction passes while also raising a vacuum caution.
            return ((m_vacuumState == VacuumState_t.VacDevOK) ||
                (m_vacuumState == VacuumState_t.VacDevLowSuction));
        }

        /// <summary>
        /// high level assessment of vacuum state for job-resume
        /// </summary>
        /// <returns></returns>
        public bool GetVacuumReadyToResumeJob()
        {
            // Accepts the same two states as GetVacuumReadyToStartJob, so a low-suction vacuum
            // still lets a paused job go on.
            return ((m_vacuumState == VacuumState_t.VacDevOK) ||
                (m_vacuumState == VacuumState_t.VacDevLowSuction));
        }

        /// <summary>
        /// high level text to describe cutter device state
        /// </summary>
        /// <param name="verbose"></param>
        /// <returns></returns>
        public string GetCutterText(bool verbose)
        {
            string returnValue = "";

            // Unknown has no case of its own and reaches the default text, as would any value
            // outside the enum.
            switch (m_cutterState)
            {
                case CutterState_t.CutterDeviceOK:
                    returnValue = "Cutter OK.";
                    break;

                case CutterState_t.CutterDeviceDullBlade:
                    // The verbose form adds the action the operator should take; the short form
                    // only names the condition.
                    returnValue = verbose ? "Cutter blade is dull, replace the blade." : "Cutter blade dull.";
                    break;

                case CutterState_t.CutterDeviceHighCurrent:
                // Both high-current states share one text, so an in-use high-current cutter is not
                // reported as in use here.
                case CutterState_t.CutterDeviceInUseHighCurrent:
                    returnValue = verbose ? "Cutter motor current is high, check the cutter." : "Cutter current high.";
                    break;

                case CutterState_t.CutterDeviceBrokenBelt:
                    returnValue = verbose ? "Cutter belt is broken, call service." : "Cutter belt broken.";
                    break;

                case CutterState_t.CutterDeviceInUse:
                    returnValue = "Cutter in use.";
                    break;

                case CutterState_t.CutterDeviceFault:
                    returnValue = verbose ? "Cutter failure, call service." : "Cutter failure.";
                    break;

                case CutterState_t.CutterDeviceNoPower:
                    returnValue = verbose ? "Cutter has no power, check its cable and switch." : "Cutter has no power.";
                    break;

                default:
                    returnValue = "Cutter status unknown.";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// returns the current data packet state and
        /// sets the variable to the parameter to that indicator.
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool GetDirtyData(ref uint count)
        {
            // The caller keeps its own count. For example, a caller holding 0 when three updates
            // have come in gets true and its count set to 3; calling again with 3 returns false
            // until the next update. A caller starting at 0 before any update also gets false.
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
        /// forcibly fakes a dirty indicator
        /// </summary>
        public void ForceDirtyData()
        {
            // Raising the counter makes every reader's next GetDirtyData call return true, even
            // though no state changed.
            m_dataPacketCount++;
        }

        /// <summary>
        /// fills the cutter and vacuum variables from the datastore update
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // The raw code is cast to the datastore enum. The default label shares the Unknown
            // branch, so any unrecognized code leaves the cutter Unknown.
            switch ((EZPDatastore.CutterState_t)data.m_cutterState)
            {
                default:
                case EZPDatastore.CutterState_t.CutterUnknown:
                    m_cutterState = CutterState_t.CutterDeviceUnknown;
                    break;
                case EZPDatastore.CutterState_t.CutterOK:
                    m_cutterState = CutterState_t.CutterDeviceOK;
                    break;
                case EZPDatastore.CutterState_t.CutterDullBlade:
                    m_cutterState = CutterState_t.CutterDeviceDullBlade;
                    break;
                case EZPDatastore.CutterState_t.CutterHighCurrent:
                    m_cutterState = CutterState_t.CutterDeviceHighCurrent;
                    break;
                case EZPDatastore.CutterState_t.CutterBrokenBelt:
                    m_cutterState = CutterState_t.CutterDeviceBrokenBelt;
                    break;
                case EZPDatastore.CutterState_t.CutterInuse:
                    m_cutterState = CutterState_t.CutterDeviceInUse;
                    break;
                case EZPDatastore.CutterState_t.CutterFault:
                    m_cutterState = CutterState_t.CutterDeviceFault;
                    break;
                case EZPDatastore.CutterState_t.CutterInuseHighCurrent:
                    m_cutterState = CutterState_t.CutterDeviceInUseHighCurrent;
                    break;
                case EZPDatastore.CutterState_t.CutterNoPower:
                    m_cutterState = CutterState_t.CutterDeviceNoPower;
                    break;
            }

            // As with the cutter, an unrecognized vacuum code becomes VacDevUnknown.
            switch ((EZPDatastore.VacuumState_t)data.m_vacuumState)
            {
                default:
                case EZPDatastore.VacuumState_t.VaccumStateUnknown:
                    m_vacuumState = VacuumState_t.VacDevUnknown;
                    break;
                case EZPDatastore.VacuumState_t.VacuumStateOK:
                    m_vacuumState = VacuumState_t.VacDevOK;
                    break;
                // a full bag still sucks, but less
                case EZPDatastore.VacuumState_t.VacuumStateBagFull:
                    // Mapping to LowSuction keeps a full bag within the start and resume checks
                    // while still raising a vacuum caution.
                    m_vacuumState = VacuumState_t.VacDevLowSuction;
                    break;
                case EZPDatastore.VacuumState_t.VacuumStateNotWorking:
                    // Failure is a fault and fails both the start and the resume checks.
                    m_vacuumState = VacuumState_t.VacDevFailure;
                    break;
            }

            // Raised after both states are written, even when they match the previous values, so
            // every packet marks the data dirty.
            m_dataPacketCount++;
        }

        /// <summary>
        /// manages simulation mode variables and behaviors
        /// </summary>
        /// <param name="mode"></param>
        public void SetSimMode(bool mode)
        {
            // Turning simulation on forces both devices to OK and marks the data dirty. Turning it
            // off only clears the flag, so the states stay OK until the next datastore update.
            m_simMode = mode;
            if (m_simMode == true)
            {
                m_cutterState = CutterState_t.CutterDeviceOK;
                m_vacuumState = VacuumState_t.VacDevOK;
                m_dataPacketCount++;
            }
        }
    }
}
