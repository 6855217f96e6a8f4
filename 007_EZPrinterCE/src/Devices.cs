using System;
using System.Linq;

namespace EZPrinterCE
{
    // The files contained within this document add together to provide multiple services:
    //      First, these files provides access to all electronically visible devices on the EZ-Printer CE.
    //      Second, these files provide capability for testing and exercising the EZ-Printer CE without hardware. 
    //      These files service the EZ-Print application to achieve their goals.

    /// <summary>
    /// Abstraction of all functionality for paper device (paper tape on EZP CE)
    /// </summary>
    public class PaperDevice
    {
        private string m_name;
        private PaperState_t m_paperState;
        private uint m_dataPacketCount;
        private bool m_simMode;

        public enum PaperState_t
        {
            PaperDeviceUnknown,
            PaperDeviceEmpty,
            PaperDeviceLow,
            PaperDeviceOK,
            PaperDeviceFull,
            PaperInUse,
            PaperInTest,
            PaperDeviceFault,
            PaperSensorFault,
            PaperDeviceJammed
        } ;

        /// <summary>
        /// construction
        /// </summary>
        /// <param name="name"></param>
        public PaperDevice(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// returns the physical paper tape device state
        /// </summary>
        /// <returns></returns>
        public PaperState_t GetPaperState()
        {
            return m_paperState;
        }

        /// <summary>
        /// (simulation call)
        /// converts the parameter data back into paper tape state (device)
        /// </summary>
        /// <param name="state"></param>
        public void SetPaperState(PaperState_t state)
        {
            m_paperState = state;
            // The counter is bumped even when the state is unchanged, so every call marks data
            // dirty.
            m_dataPacketCount++;
        }

        /// <summary>
        /// high level assessment of paper state
        /// </summary>
        /// <returns></returns>
        public bool GetPaperInUse()
        {
            // A paper test counts as in use alongside normal use.
            return ((m_paperState == PaperState_t.PaperInUse) ||
                (m_paperState == PaperState_t.PaperInTest));
        }

        /// <summary>
        /// assessment of paper state.  
        /// Most faults need paper state to be addressed before a job restart.
        /// </summary>
        /// <returns></returns>
        public bool GetPaperFaultActive()
        {
            bool returnValue = false;

            // Low is not a fault. Unknown, InUse and InTest are neither faults nor ready states.
            if ((m_paperState == PaperState_t.PaperDeviceEmpty) ||
                (m_paperState == PaperState_t.PaperDeviceJammed) ||
                (m_paperState == PaperState_t.PaperDeviceFault) ||
                (m_paperState == PaperState_t.PaperSensorFault))
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// high level assessment of paper state for job-start
        /// </summary>
        /// <returns></returns>
        public bool GetPaperReadyToStartJob()
        {
            // Low paper still allows a start; InUse, InTest and Unknown do not.
            bool returnValue = (m_paperState == PaperState_t.PaperDeviceFull) ||
                (m_paperState == PaperState_t.PaperDeviceOK) ||
                (m_paperState == PaperState_t.PaperDeviceLow);
            return returnValue;
        }

        /// <summary>
        /// high level assessment of paper state for job-resume
        /// </summary>
        /// <returns></returns>
        public bool GetPaperReadyToResumeJob()
        {
            // Accepts exactly the same states as job-start.
            bool returnValue = (m_paperState == PaperState_t.PaperDeviceFull) ||
                (m_paperState == PaperState_t.PaperDeviceOK) ||
                (m_paperState == PaperState_t.PaperDeviceLow);
            return returnValue;
        }

        /// <summary>
        /// high level text to describe paper device state
        /// </summary>
        /// <param name="verbose"></param>
        /// <returns></returns>
        public string GetPaperText(bool verbose)
        {
            string returnValue = "";

            switch (m_paperState)
            {
                // Full and OK share one message.
                case PaperState_t.PaperDeviceFull:
                case PaperState_t.PaperDeviceOK:
                    returnValue = "Paper mechanism OK.";
                    break;

                case PaperState_t.PaperDeviceLow:
                    returnValue = "Paper running low, insert a new roll.";
                    break;

                case PaperState_t.PaperDeviceEmpty:
                    returnValue = "Paper exhausted, insert a new roll.";
                    break;

                case PaperState_t.PaperDeviceJammed:
                    returnValue = "Paper jammed, check paper path.";
                    break;

                case PaperState_t.PaperDeviceFault:
                case PaperState_t.PaperSensorFault:
                    returnValue = "Paper mechanism failure.";
                    break;

                case PaperState_t.PaperInUse:
                    returnValue = "Paper mechanism in use.";
                    break;

                case PaperState_t.PaperInTest:
                    returnValue = "Paper test in progress.";
                    break;

                // Unknown and any unlisted value fall to this text.
                default:
                    returnValue = "Paper status unknown.";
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
            // Each caller keeps its own count. The first call after any change returns true once
            // and copies the counter; later calls return false until the next change. The uint
            // counter wraps in unchecked arithmetic, which an equality test tolerates.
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
            // Bumping the counter makes the next GetDirtyData call of every caller return true.
            m_dataPacketCount++;
        }

        /// <summary>
        /// fills the paper tape device variables from the datastore update
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // The raw value is cast to the datastore enum and each member is mapped by name, so
            // the two enums need not share numbering. Any value with no case, including
            // out-of-range integers, becomes PaperDeviceUnknown.
            switch ((EZPDatastore.PaperState_t)data.m_papertapeState)
            {
                default:
                case EZPDatastore.PaperState_t.PaperDeviceUnknown:
                    m_paperState = PaperState_t.PaperDeviceUnknown;
                    break;

                case EZPDatastore.PaperState_t.PaperDeviceEmpty:
                    m_paperState = PaperState_t.PaperDeviceEmpty;
                    break;

                case EZPDatastore.PaperState_t.PaperDeviceLow:
                    m_paperState = PaperState_t.PaperDeviceLow;
                    break;

                case EZPDatastore.PaperState_t.PaperDeviceOK:
                    m_paperState = PaperState_t.PaperDeviceOK;
                    break;

                case EZPDatastore.PaperState_t.PaperDeviceFull:
                    m_paperState = PaperState_t.PaperDeviceFull;
                    break;

                case EZPDatastore.PaperState_t.PaperDeviceJammed:
                    m_paperState = PaperState_t.PaperDeviceJammed;
                    break;

                case EZPDatastore.PaperState_t.PaperDeviceFaulted:
                    m_paperState = PaperState_t.PaperDeviceFault;
                    break;

                case EZPDatastore.PaperState_t.PaperSensorFault:
                    m_paperState = PaperState_t.PaperSensorFault;
                    break;

                case EZPDatastore.PaperState_t.PaperDeviceInUse:
                    m_paperState = PaperState_t.PaperInUse;
                    break;

                case EZPDatastore.PaperState_t.PaperDeviceInTest:
                    m_paperState = PaperState_t.PaperInTest;
                    break;
            }

            // Every datastore update marks paper data dirty, even when the state is unchanged.
            m_dataPacketCount++;
        }

        /// <summary>
        /// manages simulation mode variables and behaviors
        /// </summary>
        /// <param name="mode"></param>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            // Entering simulation forces PaperDeviceOK and marks data dirty. Leaving it keeps the
            // current state.
            if (m_simMode == true)
            {
                m_paperState = PaperState_t.PaperDeviceOK;
                m_dataPacketCount++;
            }
        }
    };


    /// <summary>
    /// Abstraction of all functionality for plate device (plate carousel on EZPrint CE)
    /// </summary>
    public class PlateDevice
    {
        public enum PlateState_t
        {
            PlateUnknown,
            PlateScanning,
            PlateMissing,
            PlateUnrecognized,
            PlateRejected,
            PlateNew,
            PlateInUse,
            PlateCutting,
            PlateTrimming,
            PlateClean,
            PlateDirty,
            PlateJobFinished,
            PlateLowFoam,
            PlateOutOfFoam,
            PlateBarcodeFailure,
            PlateChangeDuringJob
        } ;

        private string  m_name;
        private PlateState_t m_plateState;
        /// <summary>
        /// Expected insert state until simulation sets another one.
        /// </summary>
        private PlateState_t m_plateStateInsert_sim = PlateState_t.PlateMissing;
        private bool m_systemStateIdle;
        private bool m_foamIsLow;
        private bool m_foamIsOut;
        private int m_barcode;
        private uint m_milsToTrim;
        private uint m_milsToTrimMin;
        private uint m_milsToTrimMax;
        private uint m_milsToTrimIncrement;
        private EZPDatastore.PlateActions_t m_debugDataPlateAction;
        private EZPDatastore.PlateCondition_t m_debugDataPlateCondition;
        private EZPDatastore.PlateLevel_t m_debugDataPlateLevel;
        /// <summary>
        /// Change counter read through GetDirtyData. Only its equality with a caller's copy
        /// matters, not its value.
        /// </summary>
        private uint m_dataPacketCount;
        private bool m_simMode;

        /// <summary>
        /// construction
        /// </summary>
        /// <param name="name"></param>
        /// <param name="state"></param>
        public PlateDevice(string name, PlateState_t state)
        {
            m_name = name;
            m_plateState = state;
        }

        /// <summary>
        /// returns the physical plate device state (the instantaneous datastore state variables)
        /// convolved with foam level monitoring
        /// </summary>
        /// <returns></returns>
        public PlateState_t GetPlateState()
        {
            // the conditional setting of these local variables by foam evaluation
            // is to allow for the case where a traditonal plate state can occur at the same
            // time a low or out of foam situation is estimated to be in force
            PlateState_t localPlateState = m_plateState;

            // Foam flags override whatever state the datastore reported, and out is tested first.
            // Any depth under 0.005 inch also sets the low flag, so 0.003 inch yields
            // PlateOutOfFoam and 0.01 inch yields PlateLowFoam. Every plate assessment and text
            // below works on this overlaid state, not on m_plateState.
            if (m_foamIsOut == true)
            {
                localPlateState = PlateState_t.PlateOutOfFoam;
            }
            else if (m_foamIsLow == true)
            {
                localPlateState = PlateState_t.PlateLowFoam;
            }

            return localPlateState;
        }

        /// <summary>
        /// returns the barcode indicator
        /// </summary>
        /// <returns></returns>
        public int GetBarcode()
        {
            return m_barcode;
        }

        /// <summary>
        /// high level assesment of plate state that blocks
        /// all device state changes (like a job-resume)
        /// </summary>
        /// <returns></returns>
        public bool GetPlatePrepActive()
        {
            PlateState_t state = GetPlateState();

            // The foam overlay replaces the state, so a scanning, cutting or trimming plate
            // reports false here while either foam flag is set.
            return ((state == PlateState_t.PlateCutting) ||
                (state == PlateState_t.PlateScanning) ||
                (state == PlateState_t.PlateTrimming));
        }

        /// <summary>
        /// high level assessment of plate state for job-start
        /// </summary>
        /// <returns></returns>
        public bool GetPlateReadyToStartJob()
        {
            PlateState_t state = GetPlateState();
            // Low foam is accepted for a start. Out of foam is not, since the overlay reports it
            // as PlateOutOfFoam.
            bool returnValue = (state == PlateState_t.PlateClean) ||
                (state == PlateState_t.PlateLowFoam);

            return returnValue;
        }

        /// <summary>
        /// high level assessment of plate state for job-resume
        /// </summary>
        /// <returns></returns>
        public bool GetPlateReadyToResumeJob()
        {
            PlateState_t state = GetPlateState();
            // The overlay replaces PlateInUse and PlateClean whenever a foam flag is set, so
            // resume is refused while foam is low or out.
            bool returnValue = (state == PlateState_t.PlateInUse) ||
                (state == PlateState_t.PlateClean);

            return returnValue;
        }

        /// <summary>
        /// foam state is its own patch with low state
        /// estimated at less than 1/40th of an inch of build-foam.
        /// </summary>
        /// <returns></returns>
        public bool GetFoamIsLow()
        {
            return m_foamIsLow;
        }

        /// <summary>
        /// foam state is its own patch with out state defined
        /// as less than 1/200th of an inch of build-foam.
        /// </summary>
        /// <returns></returns>
        public bool GetFoamIsOut()
        {
            return m_foamIsOut;
        }

        /// <summary>
        /// returns number of mils that the plate will be trimmed 
        /// (trim is the additional cut to surface)
        /// </summary>
        /// <returns></returns>
        public uint GetMilsToTrim()
        {
            return m_milsToTrim;
        }

        /// <summary>
        /// returns the minimum number of mils that the  
        /// plate trim may be adjusted.
        /// </summary>
        /// <returns></returns>
        public uint GetMilsToTrimMin()
        {
            return m_milsToTrimMin;
        }

        /// <summary>
        /// returns the maximum number of mils that the  
        /// plate trim may be adjusted.
        /// </summary>
        /// <returns></returns>
        public uint GetMilsToTrimMax()
        {
            return m_milsToTrimMax;
        }

        /// <summary>
        /// returns the number of mils by which the  
        /// plate trim adjustment should be affected.
        /// </summary>
        /// <returns></returns>
        public uint GetMilsToTrimIncrement()
        {
            return m_milsToTrimIncrement;
        }

        /// <summary>
        /// assessment of build-plate state for faults.
        /// </summary>
        /// <returns></returns>
        public bool GetPlateFaultActive()
        {
            bool returnValue = false;
            PlateState_t state = GetPlateState();

            // Every member is listed. A member added to PlateState_t without a case here returns
            // false.
            switch (state)
            {
                case PlateState_t.PlateUnknown:
                case PlateState_t.PlateScanning:
                case PlateState_t.PlateMissing:
                case PlateState_t.PlateUnrecognized:
                case PlateState_t.PlateRejected:
                case PlateState_t.PlateNew:
                case PlateState_t.PlateInUse:
                case PlateState_t.PlateCutting:
                case PlateState_t.PlateTrimming:
                case PlateState_t.PlateClean:
                case PlateState_t.PlateDirty:
                case PlateState_t.PlateJobFinished:
                case PlateState_t.PlateLowFoam:
                    returnValue = false;
                    break;

                case PlateState_t.PlateOutOfFoam:
                case PlateState_t.PlateBarcodeFailure:
                case PlateState_t.PlateChangeDuringJob:
                    returnValue = true;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// assessment of build-plate state for cautions.
        /// </summary>
        /// <returns></returns>
        public bool GetPlateCautionActive()
        {
            bool returnValue = false;
            PlateState_t state = GetPlateState();

            switch (state)
            {
                case PlateState_t.PlateUnknown:
                case PlateState_t.PlateScanning:
                case PlateState_t.PlateMissing:
                case PlateState_t.PlateUnrecognized:
                case PlateState_t.PlateRejected:
                case PlateState_t.PlateNew:
                case PlateState_t.PlateInUse:
                case PlateState_t.PlateCutting:
                case PlateState_t.PlateTrimming:
                case PlateState_t.PlateClean:
                case PlateState_t.PlateDirty:
                case PlateState_t.PlateJobFinished:
                    returnValue = false;
                    break;

                // Every fault state is also a caution; low foam is the only caution that is not a
                // fault.
                case PlateState_t.PlateLowFoam:
                case PlateState_t.PlateOutOfFoam:
                case PlateState_t.PlateBarcodeFailure:
                case PlateState_t.PlateChangeDuringJob:
                    returnValue = true;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// high level text telling the status of the build-plate.
        /// </summary>
        /// <param name="verbose"></param>
        /// <returns></returns>
        public string GetPlateText(bool verbose, bool jobInProgress)
        {
            string returnValue = "";

            PlateState_t state = GetPlateState();

            switch (state)
            {
                case PlateState_t.PlateScanning:
                    returnValue = verbose ? "Scanning to identify plate status..." : "Scanning plate...";
                    break;

                case PlateState_t.PlateMissing:
                    returnValue = verbose ? "No plate.  Please insert a plate." : "No plate.";
                    break;

                case PlateState_t.PlateUnrecognized:
                    returnValue = verbose ? "Cross-used plate detected. If used, a trim-cut will be performed." : "Cross-used plate detected.";
                    break;

                case PlateState_t.PlateRejected:
                    returnValue = verbose ? "plate rejected by user.  Please remove/replace plate." : "plate rejected.";
                    break;

                case PlateState_t.PlateNew:
                    returnValue = verbose ? "New plate found, plate processing will be needed." : "New plate found.";
                    break;

                case PlateState_t.PlateInUse:
                    // jobInProgress only changes the text for PlateInUse: in use during a job,
                    // otherwise a prompt to remove the plate.
                    if (jobInProgress == true)
                    {
                        returnValue = "Job in progress, plate in use...";
                    }
                    else
                    {
                        returnValue = verbose ? "Job complete, please remove plate..." : "Job complete, remove plate.";
                    }
                    break;

                case PlateState_t.PlateCutting:
                    returnValue = "Performing surface cut, please wait...";
                    break;

                case PlateState_t.PlateTrimming:
                    returnValue = "Performing trim-cut, please wait...";
                    break;

                case PlateState_t.PlateClean:
                    returnValue = "Plate ready for use.";
                    break;

                case PlateState_t.PlateDirty:
                    returnValue = verbose ? "Plate not ready for start of job, please wait..." : "Plate dirty, please wait.";
                    break;

                case PlateState_t.PlateJobFinished:
                    returnValue = "Job is finished.  Remove build-plate.";
                    break;

                case PlateState_t.PlateLowFoam:
                    returnValue = verbose ? "Usable foam running low, a new plate needed soon." : "Foam running low.";
                    break;

                case PlateState_t.PlateOutOfFoam:
                    returnValue = verbose ? "Out of usable foam, insert a new plate." : "Out of foam.";
                    break;

                case PlateState_t.PlateBarcodeFailure:
                    returnValue = "Unable to read plate barcode.";
                    break;

                case PlateState_t.PlateChangeDuringJob:
                    returnValue = verbose ? "Change in plate detected (barcode) while job in progress!" : "Plate change detected during job!";
                    break;

                // Out-of-range values share the unknown text.
                default:
                case PlateState_t.PlateUnknown:
                    returnValue = verbose ? "Sorry, plate status currently unknown." : "Plate status unknown.";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// forcibly fakes a dirty indicator
        /// </summary>
        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// returns the current data packet state and 
        /// sets the variable to the parameter to that indicator.
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public bool GetDirtyData(ref uint count)
        {
            // Same contract as the paper device: true once per change for each caller's own copy
            // of the counter.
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
        /// fills the plate device variables from the datastore update
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            // Only the idle flag is taken from server status. The data counter is not touched, so
            // this update alone never triggers a refresh.
            m_systemStateIdle = (data.m_systemState == (byte)EZPDatastore.SystemState_t.Idle_st);
        }

        /// <summary>
        /// fills the plate device variables from the datastore update
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.PlateStatus data)
        {
            bool previousFoamLow = m_foamIsLow;
            bool previousFoamOut = m_foamIsOut;
            int previousBarcode = m_barcode;
            // Previous values are captured before any field below is overwritten, for the change
            // test at the end.
            PlateState_t previousPlateState = GetPlateState();

            m_debugDataPlateAction = data.plateAction;
            m_debugDataPlateCondition = data.plateCondition;
            m_debugDataPlateLevel = data.plateLevel;

            m_barcode = data.plateBarcodeNumber;

            m_milsToTrim = data.milsToTrim;
            m_milsToTrimMin = data.milsToTrimMin;
            m_milsToTrimMax = data.milsToTrimMax;
            m_milsToTrimIncrement = data.milsToTrimIncrement;

            // Thresholds are in inches: 0.025 is 1/40 and 0.005 is 1/200. Both tests are strict,
            // so exactly 0.025 inch is not low. Because the out threshold is lower, m_foamIsOut
            // true always comes with m_foamIsLow true.
            m_foamIsLow = data.foamHeightRemaining_inch < 0.025f;
            m_foamIsOut = data.foamHeightRemaining_inch < 0.005f;

            // priority is given to any of the requested actions being
            // carried out by the device
            switch (data.plateAction)
            {
                case EZPDatastore.PlateActions_t.PlateActionScanning:
                    m_plateState = PlateState_t.PlateScanning;
                    break;

                case EZPDatastore.PlateActions_t.PlateActionCutting:
                    m_plateState = PlateState_t.PlateCutting;
                    break;

                case EZPDatastore.PlateActions_t.PlateActionTrimming:
                    m_plateState = PlateState_t.PlateTrimming;
                    break;

                // states of readiness for a print job will feed directly into
                // the next print job command where these are evaluated for
                // suitability of proceeding, or refusal of proceeding
                case EZPDatastore.PlateActions_t.PlateActionNone:
                default:
                    // The condition is consulted only when no scanning, cutting or trimming action
                    // is reported; unlisted action values land here too.
                    switch (data.plateCondition)
                    {
                        case EZPDatastore.PlateCondition_t.PlateMissing:
                            m_plateState = PlateState_t.PlateMissing;
                            break;

                        case EZPDatastore.PlateCondition_t.PlateUnrecognized:
                            m_plateState = PlateState_t.PlateUnrecognized;
                            break;

                        case EZPDatastore.PlateCondition_t.PlateRejected:
                            m_plateState = PlateState_t.PlateRejected;
                            break;

                        case EZPDatastore.PlateCondition_t.PlateInUse:
                            m_plateState = PlateState_t.PlateInUse;
                            break;

                        case EZPDatastore.PlateCondition_t.PlateClean:
                            // A clean plate at PlateLevelNew is reported as PlateNew rather than
                            // PlateClean, so it does not count as ready to start a job.
                            m_plateState = ((data.plateLevel == EZPDatastore.PlateLevel_t.PlateLevelNew) ? PlateState_t.PlateNew : PlateState_t.PlateClean);
                            break;

                        case EZPDatastore.PlateCondition_t.PlateDirty:
                            m_plateState = PlateState_t.PlateDirty;
                            break;

                        case EZPDatastore.PlateCondition_t.PlateJobFinish:
                            m_plateState = PlateState_t.PlateJobFinished;
                            break;

                        case EZPDatastore.PlateCondition_t.PlateBarcodeFail:
                            m_plateState = PlateState_t.PlateBarcodeFailure;
                            break;

                        case EZPDatastore.PlateCondition_t.PlateChangeDetected:
                            m_plateState = PlateState_t.PlateChangeDuringJob;
                            break;

                        case EZPDatastore.PlateCondition_t.PlateUnknown:
                        default:
                            // An unknown or unlisted condition also becomes PlateNew when the
                            // level says new, otherwise PlateUnknown.
                            m_plateState = ((data.plateLevel == EZPDatastore.PlateLevel_t.PlateLevelNew) ? PlateState_t.PlateNew : PlateState_t.PlateUnknown);
                            break;
                    }
                    break;
            }

            // check for the potentially dirtying conditions that
            // indicate gui should be updated.
            if ((previousBarcode != m_barcode) ||
                (previousPlateState != m_plateState) ||
                (previousFoamLow != m_foamIsLow) ||
                (previousFoamOut != m_foamIsOut))
            {
                // Plate updates mark data dirty only when barcode, state or a foam flag changes. A
                // change to the trim values or debug fields alone does not cause a refresh.
                m_dataPacketCount++;
            }
        }

        /// <summary>
        /// manages simulation mode variables and behaviors
        /// </summary>
        /// <param name="mode"></param>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            // Entering simulation resets the plate to missing with a fixed barcode. The data
            // counter and foam flags are left as they are, and leaving simulation keeps the
            // current values.
            if (m_simMode == true)
            {
                m_plateState = PlateState_t.PlateMissing;
                m_barcode = 123456789;
            }
        }

        /// <summary>
        /// (simulation call, only allowed with the
        /// simulation switch thrown)
        /// back-door to change the plate state directly
        /// </summary>
        /// <param name="newPlateState"></param>
        public void SetPlateState_sim(PlateState_t newPlateState)
        {
            if (m_simMode == true)
            {
                // The state set here still passes through the foam overlay in GetPlateState, since
                // the foam flags are not cleared.
                m_plateState = newPlateState;
                m_dataPacketCount++;
            }
            else
            {
                // Throws rather than ignoring the call, so a simulation path used with hardware
                // fails at once.
                throw new Exception("Simulation call, but not in simulation mode.");
            }
        }

        /// <summary>
        /// (simulation call, only allowed with the
        /// simulation switch thrown)
        /// back-door to save off the insert state expected 
        /// during plate change.
        /// </summary>
        /// <param name="insertPlateState"></param>
        public void SetPlateUserInsert_sim(PlateState_t insertPlateState)
        {
            if (m_simMode == true)
            {
                // Stored only. The data counter is not bumped, so no refresh follows.
                m_plateStateInsert_sim = insertPlateState;
            }
            else
            {
                throw new Exception("Simulation call, but not in simulation mode.");
            }
        }

        /// <summary>
        /// simulation call, but works with or without 
        /// simulation switch thrown
        /// returns the insert state expected during plate change
        /// </summary>
        /// <returns></returns>
        public PlateState_t GetPlateUserInsert_sim()
        {
            // Readable in either mode; holds PlateMissing until set in simulation.
            return m_plateStateInsert_sim;
        }
    } ;

}
