/*
 * Holds a snapshot of the current print job for display: its state, layer counts, timing,
 * jet-check counters, calibration iterations, and the flags that drive caution and fault
 * indication. Printer data arrives through the SetValuesDataStore overloads, which translate
 * data-store records into the local state enum and fields. The Get methods and GetJobReadyText
 * then read that snapshot for the UI. Most updates advance m_dataPacketCount, and readers poll
 * GetDirtyData with their own copy of the counter to learn whether to refresh. In simulation mode
 * the *_sim methods write the same fields directly, and they throw if simulation mode is off.
 */
using System;

namespace EZPrinterCE
{
    public class JobModel
    {
        /// <summary>
        /// Used only to report date and time values that fail to convert.
        /// </summary>
        private Logger Log;

        /// <summary>
        /// The first nine values correspond to the data store's job states, with its finished state
        /// mapped to JobComplete. The three paused values are not mapped from the data store's
        /// state; SetValuesDataStore derives them from the pause flags.
        /// </summary>
        public enum JobModelState_t { JobUnknown = 0, JobNone, JobModelLoading, JobModelLoaded,
            JobModelLoadFailed, JobModelChecking, JobIntegrityFailed, JobReady, JobRunning,
            JobComplete , JobPausedMaxThermalFaults, JobPausedLowTank, JobPausedTankReadFailed}
        private JobModelState_t m_jobState;
        private uint m_jobNumberOfLayersTotal;
        private uint m_jobNumberOfLayersPrinted;
        private int m_jobTimeElapsed_sec;
        private int m_jobTimeRemaining_sec;
        private int m_jobTimeTotal_sec;
        /// <summary>
        /// Set from the latest chamber reading. Together with the two credit flags, it decides
        /// whether extra cooling is reported.
        /// </summary>
        private bool m_overheatedChamber;
        private bool m_buildCreditsDepleted;
        private bool m_supportCreditsDepleted;
        private int m_BuildIterationsHighVol;
        private int m_BuildIterationsLowVol;
        private int m_SupportIterationsHighVol;
        private int m_SupportIterationsLowVol;
        private int m_buildJetCheckPreFailures;
        private int m_buildJetCheckPostFailures;
        private int m_buildJetCheckStoppages;
        private int m_supportJetCheckPreFailures;
        private int m_supportJetCheckPostFailures;
        private int m_supportJetCheckStoppages;
        /// <summary>
        /// The raw pause flags are kept apart from m_jobState, so GetJobFaultActive reports a fault
        /// from these flags whatever the state currently shows, for example after SetJobState_sim.
        /// </summary>
        private bool m_jobPausedMaxThermalToleranceFaults;
        private bool m_jobPausedLowTank;
        private bool m_jobPausedTankReadFailed;
        /// <summary>
        /// Change counter, advanced by updates and compared by GetDirtyData against a caller's
        /// copy. It is never reset, so callers only test it for inequality.
        /// </summary>
        private uint m_dataPacketCount;
        private bool m_simMode;

        public int GetBuildIterationsHighVol() { return m_BuildIterationsHighVol; }
        public int GetBuildIterationsLowVol() { return m_BuildIterationsLowVol; }
        public int GetSupportIterationsHighVol() { return m_SupportIterationsHighVol; }
        public int GetSupportIterationsLowVol() { return m_SupportIterationsLowVol; }
        public int GetBuildJetCheckPreFailures() { return m_buildJetCheckPreFailures; }
        public int GetBuildJetCheckPostFailures() { return m_buildJetCheckPostFailures; }
        public int GetBuildJetCheckStoppages() { return m_buildJetCheckStoppages; }
        public int GetSupportJetCheckPreFailures() { return m_supportJetCheckPreFailures; }
        public int GetSupportJetCheckPostFailures() { return m_supportJetCheckPostFailures; }
        public int GetSupportJetCheckStoppages() { return m_supportJetCheckStoppages; }
        public bool GetOverheatedChamber() { return m_overheatedChamber; }
        public bool GetBuildCreditsDepleted() { return m_buildCreditsDepleted; }
        public bool GetSupportCreditsDepleted() { return m_supportCreditsDepleted; }
        /// <summary>
        /// True if any one of the three conditions holds; for example, a depleted build credit
        /// alone is enough even when the chamber is normal.
        /// </summary>
        public bool IsExtraCoolingRequired() { return (m_overheatedChamber || m_buildCreditsDepleted || m_supportCreditsDepleted); }
        public bool GetExtraCoolingRequired() { return IsExtraCoolingRequired(); }

        //Job
        private string m_jobName = "";
        private string m_calName = "";
        /// <summary>
        /// These times are placeholders until a status record supplies valid ones; a bad time in a
        /// record leaves the previous value in place.
        /// </summary>
        private DateTime m_jobTimeStart = DateTime.Now;
        private DateTime m_jobTimelastLayer = DateTime.Now;
        private DateTime m_jobTimeFinish = DateTime.Now;

        public JobModel(Logger log)
        {
            Log = log;
        }

        public string GetJobName() { return m_jobName; }
        public string GetCalName() { return m_calName; }
        public uint GetJobNumberOfLayersTotal() { return m_jobNumberOfLayersTotal; }
        public uint GetJobNumberOfLayersPrinted() { return m_jobNumberOfLayersPrinted; }

        public bool GetJobReadyToStart()
        {
            return (m_jobState == JobModelState_t.JobReady);
        }

        /// <summary>
        /// Builds the status line for m_jobState. verbose picks the long wording, and engMode only
        /// changes the thermal-fault text, adding a pointer to 'Job Info'.
        /// </summary>
        public string GetJobReadyText(bool verbose, bool engMode)
        {
            string status = "";
            switch (m_jobState)
            {
                case JobModelState_t.JobUnknown:
                        status = verbose ? "Sorry, Job model status currently unknown." : "Job model state unknown.";
                    break;
                case JobModelState_t.JobNone:
                    status = verbose ? "No model file exists.  Load a model file." : "No model file exists.";
                    break;
                case JobModelState_t.JobModelLoading:
                    status = verbose ? "Model file loading in progress, please wait..." : "Model load in progress.";
                    break;
                case JobModelState_t.JobModelLoaded:
                    status = verbose ? "Model file loaded.  Awaiting model file integrity check." : "Model load complete.";
                    break;
                case JobModelState_t.JobModelLoadFailed:
                    status = verbose ? "Model file load failed; posible bad file or storage device.  Try different device and reload." : "Loading of the model file failed.";
                    break;
                case JobModelState_t.JobModelChecking:
                    status = verbose ? "Model file integrity check in progress, please wait..." : "Integrity check in progress.";
                    break;
                case JobModelState_t.JobIntegrityFailed:
                    status = verbose ? "Model file failed integrity check; file deleted.  Try slicing and loading the model file again." : "Integrity check failed.";
                    break;
                case JobModelState_t.JobReady:
                    // For ready and running jobs the conditions are checked in priority order:
                    // chamber heat, then build credit, then support credit. Only the first true
                    // one is reported, so an overheated chamber hides a credit warning.
                    if (m_overheatedChamber)
                    {
                        status = verbose ? "Job is ready for printing, high chamber temperature, extra cooling time will be added to the job." : "Ready to print with extra cooling.";
                    }
                    else
                    {
                        if (m_buildCreditsDepleted)
                        {
                            status = verbose ? "Job is ready for printing, will operate in safe mode until build credit is added." : "Ready to print, please add build credit."; ;
                        }
                        else
                        {
                            if (m_supportCreditsDepleted)
                            {
                                status = verbose ? "Job is ready for printing, will operate in safe mode until support credit is added." : "Ready to print, please add support credit."; ;
                            }
                            else
                            {
                                // The fully ready text is the same in the verbose and the short
                                // form.
                                status = "Job is ready for printing.";
                            }
                        }
                    }
                    break;
                case JobModelState_t.JobRunning:
                    if (m_overheatedChamber)
                    {
                        status = verbose ? "Job in progress, high chamber temperature, extra cooling time added to the job." : "Job in progress, extra cooling required.";
                    }
                    else
                    {
                        if (m_buildCreditsDepleted)
                        {
                            status = verbose ? "Job in progress, operating in safe mode until build credit is added." : "Job in progress, please add build credit."; ;
                        }
                        else
                        {
                            if (m_supportCreditsDepleted)
                            {
                                status = verbose ? "Job in progress, operating in safe mode until support credit is added." : "Job in progress, please add support credit."; ;
                            }
                            else
                            {
                                status = "Job currently in progress.";
                            }
                        }
                    }
                    break;
                case JobModelState_t.JobComplete:
                    status = verbose ? "Job printing complete, model can be removed, or cutback and resumed." : "Job has completed.";
                    break;
                case JobModelState_t.JobPausedMaxThermalFaults:
                    status = verbose ? "Excessive thermal out-of-tolerance errors encountered, job paused" + (engMode ? " (see 'Job Info')." : ".") + "  Please call for service." : "Excessive thermal errors, job paused.";
                    break;
                case JobModelState_t.JobPausedLowTank:
                    status = "Tank level too low, job paused.";
                    break;
                case JobModelState_t.JobPausedTankReadFailed:
                    status = "Could not read tank level, job paused.";
                    break;
               default:
                    status = verbose ? "Not sure why model is not ready, sorry.  Try re-slicing and reloading the model file." : "Job not ready";
                    break;
            }

            return status;
        }

        public JobModelState_t GetJobState() { return m_jobState; }
        public bool GetJobPausedMaxThermalToleranceFaults() { return m_jobPausedMaxThermalToleranceFaults; }

        /// <summary>
        /// Caution covers model loading, loaded and checking states, completed or unknown jobs, and
        /// ready or running jobs that need extra cooling. Paused states are not included here; they
        /// show up through GetJobFaultActive.
        /// </summary>
        public bool GetJobCautionActive()
        {
            bool cautionActive = false;

            if(
                (m_jobState == JobModelState_t.JobReady && IsExtraCoolingRequired()) ||
                (m_jobState == JobModelState_t.JobRunning && IsExtraCoolingRequired()) ||
                (m_jobState == JobModelState_t.JobModelLoading) ||
                (m_jobState == JobModelState_t.JobModelLoaded) ||
                (m_jobState == JobModelState_t.JobModelChecking) ||
                (m_jobState == JobModelState_t.JobComplete) ||
                (m_jobState == JobModelState_t.JobUnknown)
              )
            {
                cautionActive = true;
            }

            return cautionActive;
        }

        public bool GetJobFaultActive()
        {
            bool faultActive = false;

            // With no job loaded, the pause flags are ignored and no fault is reported.
            if (m_jobState != JobModelState_t.JobNone)
            {
                if (
                        m_jobPausedMaxThermalToleranceFaults ||
                        m_jobPausedLowTank ||
                        m_jobPausedTankReadFailed 
                    )
                {
                    faultActive = true;
                }
            }

            return faultActive;
        }

        public DateTime GetJobStartTime() { return m_jobTimeStart; }
        /// <summary>
        /// Recomputes the finish time on every call. With time remaining it projects from now: 600
        /// s remaining at 14:00:00 gives 14:10:00. With none remaining it returns the completion
        /// time of the last layer.
        /// </summary>
        public DateTime GetJobFinishTime()
        {
            try
            {
                if (m_jobTimeRemaining_sec > 0)
                {
                    m_jobTimeFinish = DateTime.Now.AddSeconds(m_jobTimeRemaining_sec);
                }
                else
                {
                    m_jobTimeFinish = m_jobTimelastLayer;
                }
            }
            catch (Exception ex)
            {
                // If the projected time falls outside DateTime's range, the error is logged and
                // the previously stored finish time is returned.
                Log.Error(string.Format( "JobStatus, bad job completion time, {0}.", ex.ToString()));
            }
            return m_jobTimeFinish;
        }

        public int GetJobTotalTime_sec() { return m_jobTimeTotal_sec; }
        public int GetJobElapsedTime_sec() { return m_jobTimeElapsed_sec; }

        /// <summary>
        /// Same effect as ForceUpdate: both only advance the change counter so that the next
        /// GetDirtyData call reports new data.
        /// </summary>
        public void ForceDirtyData()
        {
            m_dataPacketCount++;
        }
        /// <summary>
        /// count is the caller's last seen value. If it differs from the counter, count is updated
        /// and true is returned, so a second call with no change in between returns false. Example:
        /// the caller holds 3 and the counter is 5, so count becomes 5 and the call returns true.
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
        public void ForceUpdate()
        {
            m_dataPacketCount++;
        }

        /// <summary>
        /// Copies a job status record. The pause flags are set before the state mapping because
        /// they are used afterwards to override the mapped state.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.JobStatus data)
        {
            m_jobName = data.m_jobName;
            m_calName = data.m_calName;

            // A toots state of 1 means the job is paused for too many thermal tolerance faults.
            // Both tank flags are compared against the same field, so at most one of them is true.
            m_jobPausedMaxThermalToleranceFaults = data.m_tootsState == 1;
            m_jobPausedLowTank = data.m_tankLevelState == (byte)EZPDatastore.TankState_t.TankTooLow;
            m_jobPausedTankReadFailed = data.m_tankLevelState == (byte)EZPDatastore.TankState_t.TankLevelReadFailed;

            // Credit state 1 marks build credit as depleted and 2 marks support credit as
            // depleted; any other value clears both.
            m_buildCreditsDepleted = data.m_crayonCreditsState == 1;
            m_supportCreditsDepleted = data.m_crayonCreditsState == 2;

            // Unrecognised data-store values fall back to JobUnknown.
            switch ((EZPDatastore.JobState_t)data.m_jobState)
            {
                case EZPDatastore.JobState_t.JobUnknown:
                    m_jobState = JobModelState_t.JobUnknown;
                    break;
                case EZPDatastore.JobState_t.JobNone:
                    m_jobState = JobModelState_t.JobNone;
                    break;
                case EZPDatastore.JobState_t.JobModelLoading:
                    m_jobState = JobModelState_t.JobModelLoading;
                    break;
                case EZPDatastore.JobState_t.JobModelLoaded:
                    m_jobState = JobModelState_t.JobModelLoaded;
                    break;
                case EZPDatastore.JobState_t.JobModelChecking:
                    m_jobState = JobModelState_t.JobModelChecking;
                    break;
                case EZPDatastore.JobState_t.JobIntegrityFailed:
                    m_jobState = JobModelState_t.JobIntegrityFailed;
                    break;
                case EZPDatastore.JobState_t.JobReady:
                    m_jobState = JobModelState_t.JobReady;
                    break;
                case EZPDatastore.JobState_t.JobRunning:
                    m_jobState = JobModelState_t.JobRunning;
                    break;
                case EZPDatastore.JobState_t.JobFinished:
                    m_jobState = JobModelState_t.JobComplete;
                    break;
                default:
                    m_jobState = JobModelState_t.JobUnknown;
                    break;
            }

            // Pause states override the mapped state unless no job exists, and later checks win.
            // For example, a thermal fault together with a low tank ends as JobPausedLowTank.
            if (m_jobState != JobModelState_t.JobNone)
            {
                if (m_jobPausedMaxThermalToleranceFaults)
                {
                    m_jobState = JobModelState_t.JobPausedMaxThermalFaults;
                }
                if (m_jobPausedLowTank)
                {
                    m_jobState = JobModelState_t.JobPausedLowTank;
                }
                if (m_jobPausedTankReadFailed)
                {
                    m_jobState = JobModelState_t.JobPausedTankReadFailed;
                }
            }

            m_jobNumberOfLayersTotal = (uint)data.numberOfLayersTotal;
            m_jobNumberOfLayersPrinted = (uint)data.numberOfLayersPrinted;
            m_buildJetCheckPreFailures = data.m_buildJetCheckPreFailures;
            m_buildJetCheckPostFailures = data.m_buildJetCheckPostFailures;
            m_buildJetCheckStoppages = data.m_buildJetCheckStoppages;
            m_supportJetCheckPreFailures = data.m_supportJetCheckPreFailures;
            m_supportJetCheckPostFailures = data.m_supportJetCheckPostFailures;
            m_supportJetCheckStoppages = data.m_supportJetCheckStoppages;
            m_jobTimeElapsed_sec = data.m_jobTimeElapsed_sec; ;
            m_jobTimeRemaining_sec = data.m_jobTimeRemaining_sec;
            // The total is derived: 1200 s elapsed plus 600 s remaining gives 1800 s.
            m_jobTimeTotal_sec = m_jobTimeElapsed_sec + m_jobTimeRemaining_sec;
            try
            {
                // Components out of range, such as a month of zero, make the DateTime constructor
                // throw. The error is logged and the previous start time is kept.
                m_jobTimeStart = new DateTime((int)data.m_jobStartTime.year, (int)data.m_jobStartTime.month, (int)data.m_jobStartTime.day, (int)data.m_jobStartTime.hour, (int)data.m_jobStartTime.minute, (int)data.m_jobStartTime.second);
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("JobStatus, bad job start time, {0}", ex.ToString()));
            }
            try
            {
                // The last-layer time gets the same handling. GetJobFinishTime returns this value
                // once no time remains.
                m_jobTimelastLayer = new DateTime((int)data.m_jobLastLayerCompleteTime.year, (int)data.m_jobLastLayerCompleteTime.month, (int)data.m_jobLastLayerCompleteTime.day, (int)data.m_jobLastLayerCompleteTime.hour, (int)data.m_jobLastLayerCompleteTime.minute, (int)data.m_jobLastLayerCompleteTime.second);
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("JobStatus, bad layer complete time, {0}.", ex.ToString()));
            }
            m_dataPacketCount++;
            return;
        } //EZPDatastore.JobStatus

        /// <summary>
        /// Calibration iteration counts are stored per jet. Records for any other device change
        /// nothing but still advance the change counter.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.CalJob data)
        {
            switch ((EZPDatastore.JetDevices)data.WhichJet)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    m_BuildIterationsHighVol = data.IterationsHighVol;
                    m_BuildIterationsLowVol = data.IterationsLowVol;
                    break;
                case EZPDatastore.JetDevices.JD_SupportJet:
                    m_SupportIterationsHighVol = data.IterationsHighVol;
                    m_SupportIterationsLowVol = data.IterationsLowVol;
                    break;
            }
            m_dataPacketCount++;
            return;
        } //EZPDatastore.CalJob 

        /// <summary>
        /// Only chamber readings matter. The chamber counts as overheated when the reading is
        /// strictly above the upper tolerance: 61 against a limit of 60 sets the flag, exactly 60
        /// clears it. This update does not advance the change counter.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ThermalDevice data)
        {
            switch ((EZPDatastore.ThermalDevices)data.whichDevice)
            {
                case EZPDatastore.ThermalDevices.Chamber:
                    if (data.reading_degC > data.toleranceUL_degC)
                    {
                        m_overheatedChamber = true;
                    }
                    else
                    {
                        m_overheatedChamber = false;
                    }
                    break;
            }
            return;
        } //EZPDatastore.ThermalDevice

        /// <summary>
        /// Accepts server status records without changing any job data or the change counter.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
            return;
        }

        //Simulation features
        public void SetSimMode(bool mode)
        {
            // The mode flag must be set before SetJobState_sim is called, since that method throws
            // unless simulation mode is already on. Turning simulation off leaves all values as
            // they are.
            m_simMode = mode;
            if (m_simMode)
            {
                SetJobState_sim(JobModelState_t.JobNone);
                // Fixed demonstration layer counts.
                m_jobNumberOfLayersTotal = 500;
                m_jobNumberOfLayersPrinted = 450;
            }
        } //function SetSimMode

        /// <summary>
        /// Simulated progress in 100 ms ticks, reset by SetJobName_sim.
        /// </summary>
        private int m_jobProgressCounts_100mSec_sim;
        public int GetJobProgressCounts_100mSec_sim() { return m_jobProgressCounts_100mSec_sim; }
        public void IncJobProgressCounts_100mSec_sim()
        {
            if (m_simMode)
            {
                m_jobProgressCounts_100mSec_sim++;
                // Integer division truncates, so 25 ticks give 2 s elapsed. Remaining time is
                // derived from the total set by InitiateJobStart_sim or by the last status record.
                m_jobTimeElapsed_sec = m_jobProgressCounts_100mSec_sim / 10;
                m_jobTimeRemaining_sec = m_jobTimeTotal_sec - m_jobTimeElapsed_sec;
                m_dataPacketCount++;
            }
            else
            {
                throw new Exception("Simulation call, but not in simulation mode.");
            }
        } //function IncJobProgressCounts_100mSec_sim

        public void SetJobName_sim(string jobName)
        {
            if (m_simMode)
            {
                // A null name selects a built-in demo job path.
                if (jobName == null)
                {
                    m_jobName = "C:\\CustomerJob\\DemoJob";
                }
                else
                {
                    m_jobName = jobName;
                }
                m_jobProgressCounts_100mSec_sim = 0;
            }
            else
            {
                throw new Exception("Simulation call, but not in simulation mode.");
            }
        } //function SetJobName_sim

        public void SetJobState_sim(JobModelState_t jobState)
        {
            if (m_simMode)
            {
                m_jobState = jobState;
                m_dataPacketCount++;
            }
            else
            {
                throw new Exception("Simulation call, but not in simulation mode.");
            }
        } //function SetJobState_sim

        /// <summary>
        /// Starts a simulated job of the given length with nothing elapsed.
        /// IncJobProgressCounts_100mSec_sim and UpdateJobProgress_sim compute elapsed and remaining
        /// time from the total set here.
        /// </summary>
        public void InitiateJobStart_sim(int jobDuration_sec)
        {
            if (m_simMode)
            {
                m_jobTimeElapsed_sec = 0;
                m_jobTimeRemaining_sec = jobDuration_sec;
                m_jobTimeTotal_sec = jobDuration_sec;
                m_jobTimeStart = System.DateTime.Now;
                m_dataPacketCount++;
            }
            else
            {
                throw new Exception("Simulation call, but not in simulation mode.");
            }
        } //function InitiateJobStart_sim

        public void UpdateJobProgress_sim(int remainingTime_sec)
        {
            if (m_simMode)
            {
                // Elapsed time is derived from the stored total: a total of 300 s with 120 s
                // remaining gives 180 s elapsed.
                m_jobTimeElapsed_sec = m_jobTimeTotal_sec - remainingTime_sec;
                m_jobTimeRemaining_sec = remainingTime_sec;
                if (remainingTime_sec == 0)
                {
                    // Reaching zero stamps the finish time as now.
                    m_jobTimeFinish = System.DateTime.Now;
                }
                m_dataPacketCount++;
            }
            else
            {
                throw new Exception("Simulation call, but not in simulation mode.");
            }
        } //function UpdateJobProgress_sim
    }
}
