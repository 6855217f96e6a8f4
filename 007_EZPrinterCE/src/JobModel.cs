/*
 * Keeps a snapshot of one print job's status, filled from datastore records through the
 * SetValuesDataStore overloads or, in simulation mode, through the *_sim methods, and exposes it
 * through getters and derived summaries such as status text, caution and fault flags. A JobStatus
 * record maps the datastore job state onto JobModelState_t, then lets any active pause condition
 * override it and derives total time from elapsed plus remaining. CalJob records fill per-jet
 * iteration counts, and chamber ThermalDevice records decide whether extra cooling is required.
 * Most writers increment a shared packet counter, so readers can poll GetDirtyData with their own
 * last-seen count to learn whether anything changed. Every *_sim method except the getter throws
 * unless SetSimMode(true) was called first.
 */
using System;

namespace EZPrinterCE
{
    public class JobModel
    {
        /// <summary>
        /// Used only to report DateTime conversion failures in the catch blocks of GetJobFinishTime
        /// and the JobStatus update.
        /// </summary>
        private Logger Log;
        #region Job properties
        private string m_jobName = "";
        /// <summary>
        /// The three times start at construction time, so their getters return a usable DateTime
        /// before any datastore update arrives; a failed conversion later leaves the previous value
        /// in place.
        /// </summary>
        private System.DateTime m_jobTimeStart = System.DateTime.Now;
        private System.DateTime m_jobTimelastLayer = System.DateTime.Now;
        private System.DateTime m_jobTimeFinish = System.DateTime.Now;
        /// <summary>
        /// Holds JobUnknown (the first enum member) until the first JobStatus update or simulated
        /// state is applied.
        /// </summary>
        private JobModelState_t m_jobState;
        private uint m_jobNumberOfLayersTotal;
        private uint m_jobNumberOfLayersPrinted;
        private int m_jobTimeElapsed_sec;
        private int m_jobTimeRemaining_sec;
        /// <summary>
        /// Derived, not received: SetValuesDataStore sets it to elapsed plus remaining, and
        /// InitiateJobStart_sim sets it to the requested duration.
        /// </summary>
        private int m_jobTimeTotal_sec;
        /// <summary>
        /// Set only from chamber ThermalDevice readings; it changes the ready and running texts and
        /// adds caution for those two states.
        /// </summary>
        private bool m_extraCoolingRequired;
        private string m_calName = "";
        /// <summary>
        /// The build and support iteration pairs are written only by CalJob updates, each pair
        /// selected by the record's jet device.
        /// </summary>
        private int m_BuildIterationsHighVol;
        private int m_BuildIterationsLowVol;
        private int m_SupportIterationsHighVol;
        private int m_SupportIterationsLowVol;
        /// <summary>
        /// The six jet-check counters are copied unchanged from each JobStatus update.
        /// </summary>
        private int m_buildJetCheckPreFailures;
        private int m_buildJetCheckPostFailures;
        private int m_buildJetCheckStoppages;
        private int m_supportJetCheckPreFailures;
        private int m_supportJetCheckPostFailures;
        private int m_supportJetCheckStoppages;

        /// <summary>
        /// The three pause flags come from the JobStatus record and drive GetJobFaultActive
        /// directly, independent of m_jobState; simulation mode never changes them.
        /// </summary>
        private bool m_jobPausedMaxThermalToleranceFaults;
        private bool m_jobPausedLowTank;
        private bool m_jobPausedTankReadFailed;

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
        #endregion

        #region Job public define's
        /// <summary>
        /// The three JobPaused* states have no datastore counterpart; a JobStatus update produces
        /// them only by overriding the mapped state when a pause flag is set. JobComplete is the
        /// mapping of the datastore's JobFinished.
        /// </summary>
        public enum JobModelState_t
        {
            JobUnknown,
            JobNone,
            JobModelLoading,
            JobModelLoaded,
            JobModelLoadFailed,
            JobModelChecking,
            JobIntegrityFailed,
            JobReady,
            JobRunning,
            JobComplete,
            JobPausedMaxThermalFaults,
            JobPausedLowTank,
            JobPausedTankReadFailed
        }
        #endregion

        #region Job public methods (for this object)
        public string GetJobName() { return m_jobName; }
        public string GetCalName() { return m_calName; }
        public uint GetJobNumberOfLayersTotal() { return m_jobNumberOfLayersTotal; }
        public uint GetJobNumberOfLayersPrinted() { return m_jobNumberOfLayersPrinted; }
        /// <summary>
        /// True only in JobReady, so a ready job that needs extra cooling still counts as ready to
        /// start.
        /// </summary>
        public bool GetJobReadyToStart() { return m_jobState == JobModelState_t.JobReady; }

        public JobModel(Logger log)
        {
            Log = log;
        }

        /// <summary>
        /// Picks one message per job state; verbose chooses the longer wording, and engMode only
        /// matters for the thermal-fault pause, where it adds a pointer to 'Job Info'. The ready
        /// and running texts without extra cooling and both tank-pause texts ignore verbose. All
        /// thirteen declared states have a case, so the default branch is reached only for values
        /// cast from outside the enum.
        /// </summary>
        public string GetJobReadyText(bool verbose, bool engMode)
        {
            string text = "";
            switch (m_jobState)
            {
                case JobModelState_t.JobUnknown:
                    {
                        if (verbose)
                        {
                            text = "Sorry, Job model status currently unknown.";
                        }
                        else
                        {
                            text = "Job model state unknown.";
                        }
                        break;
                    }
                case JobModelState_t.JobNone:
                    {
                        if (verbose)
                        {
                            text = "No model file exists.  Load a model file.";
                        }
                        else
                        {
                            text = "No model file exists.";
                        }
                        break;
                    }
                case JobModelState_t.JobModelLoading:
                    {
                        if (verbose)
                        {
                            text = "Model file loading in progress, please wait...";
                        }
                        else
                        {
                            text = "Model load in progress.";
                        }
                        break;
                    }
                case JobModelState_t.JobModelLoaded:
                    {
                        if (verbose)
                        {
                            text = "Model file loaded.  Awaiting model file integrity check.";
                        }
                        else
                        {
                            text = "Model load complete.";
                        }
                        break;
                    }
                case JobModelState_t.JobModelLoadFailed:
                    {
                        if (verbose)
                        {
                            text = "Model file load failed; posible bad file or storage device.  Try different device and reload.";
                        }
                        else
                        {
                            text = "Loading of the model file failed.";
                        }
                        break;
                    }

                case JobModelState_t.JobModelChecking:
                    {
                        if (verbose)
                        {
                            text = "Model file integrity check in progress, please wait...";
                        }
                        else
                        {
                            text = "Integrity check in progress.";
                        }
                        break;
                    }
                case JobModelState_t.JobIntegrityFailed:
                    {
                        if (verbose)
                        {
                            text = "Model file failed integrity check; file deleted.  Try slicing and loading the model file again.";
                        }
                        else
                        {
                            text = "Integrity check failed.";
                        }
                        break;
                    }
                case JobModelState_t.JobReady:
                    {
                        // Extra cooling swaps in the high-chamber-temperature wording; without it
                        // the same sentence is returned whether or not verbose is set.
                        if (m_extraCoolingRequired)
                        {
                            if (verbose)
                            {
                                text = "Job is ready for printing, high chamber temperature, extra cooling time will be added to the job.";
                            }
                            else
                            {
                                text = "Ready to print with extra cooling.";
                            }
                        }
                        else
                        {
                            text = "Job is ready for printing.";
                        }
                        break;
                    }

                case JobModelState_t.JobRunning:
                    {
                        if (m_extraCoolingRequired)
                        {
                            if (verbose)
                            {
                                text = "Job in progress, high chamber temperature, extra cooling time added to the job.";
                            }
                            else
                            {
                                text = "Job in progress, extra cooling required.";
                            }
                        }
                        else
                        {
                            text = "Job currently in progress.";
                        }
                        break;
                    }

                case JobModelState_t.JobComplete:
                    {
                        if (verbose)
                        {
                            text = "Job printing complete, model can be removed, or cutback and resumed.";
                        }
                        else
                        {
                            text = "Job has completed.";
                        }
                        break;
                    }

                case JobModelState_t.JobPausedMaxThermalFaults:
                    {
                        if (verbose)
                        {
                            if (engMode)
                            {
                                text = "Excessive thermal out-of-tolerance errors encountered, job paused (see 'Job Info').  Please call for service.";
                            }
                            else
                            {
                                text = "Excessive thermal out-of-tolerance errors encountered, job paused.  Please call for service.";
                            }
                        }
                        else
                        {
                            text = "Excessive thermal errors, job paused.";
                        }
                        break;
                    }

                case JobModelState_t.JobPausedLowTank:
                    {
                        text = "Tank level too low, job paused.";
                        break;
                    }

                case JobModelState_t.JobPausedTankReadFailed:
                    {
                        text = "Could not read tank level, job paused.";
                        break;
                    }
                default:
                    {
                        if (verbose)
                        {
                            text = "Not sure why model is not ready, sorry.  Try re-slicing and reloading the model file.";
                        }
                        else
                        {
                            text = "Job not ready";
                        }
                        break;
                    }
            }
            return text;
        }

        public JobModelState_t GetJobState() { return m_jobState; }

        public bool GetJobPausedMaxThermalToleranceFaults() { return m_jobPausedMaxThermalToleranceFaults; }

        /// <summary>
        /// Caution covers transitional or attention states: loading, loaded, checking, complete,
        /// unknown, and ready or running with extra cooling. Because &amp;&amp; binds tighter than
        /// ||, the first term reads as (JobReady and extra cooling). JobNone, load or integrity
        /// failures, all paused states, and ready or running without cooling return false; for
        /// example JobRunning with cooling off gives false.
        /// </summary>
        public bool GetJobCautionActive()
        {
            bool cautionActive = false;
            if (m_jobState == JobModelState_t.JobReady && m_extraCoolingRequired
                || (m_jobState == JobModelState_t.JobRunning && m_extraCoolingRequired)
                || m_jobState == JobModelState_t.JobModelLoading
                || m_jobState == JobModelState_t.JobModelLoaded
                || m_jobState == JobModelState_t.JobModelChecking
                || m_jobState == JobModelState_t.JobComplete
                || m_jobState == JobModelState_t.JobUnknown)
            {
                cautionActive = true;
            }

            return cautionActive;
        }

        /// <summary>
        /// Reads the pause flags rather than m_jobState, so a fault shows whenever any flag from
        /// the last JobStatus is set, even after a simulated state change.
        /// </summary>
        public bool GetJobFaultActive()
        {
            bool faultActive = false;
            if (m_jobPausedMaxThermalToleranceFaults
              || m_jobPausedLowTank
              || m_jobPausedTankReadFailed)
            {
                faultActive = true;
            }

            return faultActive;
        }

        public DateTime GetJobStartTime() { return m_jobTimeStart; }
        /// <summary>
        /// Recomputed on every call: with time remaining it is now plus the remaining seconds, e.g.
        /// 90 s remaining at 10:00:00 gives 10:01:30; with zero or negative remaining it falls back
        /// to the last-layer completion time. If AddSeconds throws because the result leaves the
        /// DateTime range, the error is logged and the previously stored finish time is returned.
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
            catch (Exception exc)
            {
                Log.Error("JobStatus, bad job completion time, " + exc.ToString() + ".");
            }
            return m_jobTimeFinish;
        }

        /// <summary>
        /// Reflects the last update or simulation step; it is not recalculated here.
        /// </summary>
        public int GetJobTotalTime_sec()
        {
            return m_jobTimeTotal_sec;
        }

        public int GetJobElapsedTime_sec()
        {
            return m_jobTimeElapsed_sec;
        }

        public bool GetExtraCoolingRequired() { return m_extraCoolingRequired; }

        // dirty data = value total for all members
        private uint m_dataPacketCount;

        // force it
        public void ForceDirtyData() { m_dataPacketCount++; }


        // check if dirty
        public bool GetDirtyData(ref uint count)
        {
            // The caller owns the count and passes it back each time. With the caller at 3 and the
            // model at 5, this returns true and sets the caller's count to 5; the next call
            // returns false until another update. Only equality is compared, so wraparound of the
            // uint counter does not matter unless exactly 2^32 updates pass between two checks.
            if (count == m_dataPacketCount)
            {
                return false; // not dirty
            }
            count = m_dataPacketCount;
            return true;
        }

        public void ForceUpdate()
        {
            // Same effect as ForceDirtyData: marks the model changed without altering any value.
            m_dataPacketCount++;
        }

        #endregion

        #region Data store getter / setters
        // set the job values to the datastore
        public void SetValuesDataStore(EZPDatastore.JobStatus data)
        {
            // Name strings are taken as given; the pause flags are computed next because the state
            // mapping below depends on them.
            m_jobName = data.m_jobName;
            m_calName = data.m_calName;
            // The raw integer is cast to the datastore enum; a value with no matching case falls
            // to the default branch and becomes JobUnknown.
            EZPDatastore.JobState_t state = (EZPDatastore.JobState_t)data.m_jobState;

            // Any positive thermal state counts as a pause; a tank level state of 1 sets the
            // low-tank flag and 2 sets the read-failed flag, so at most one tank flag is set and
            // any other value clears both.
            m_jobPausedMaxThermalToleranceFaults = data.m_tootsState > 0;
            m_jobPausedLowTank = data.m_tankLevelState == 1;
            m_jobPausedTankReadFailed = data.m_tankLevelState == 2;

            // One-to-one mapping of the datastore states, except that JobFinished becomes
            // JobComplete.
            switch (state)
            {
                case EZPDatastore.JobState_t.JobUnknown:
                    {
                        m_jobState = JobModelState_t.JobUnknown;
                        break;
                    }
                case EZPDatastore.JobState_t.JobNone:
                    {
                        m_jobState = JobModel.JobModelState_t.JobNone;
                        break;
                    }

                case EZPDatastore.JobState_t.JobModelLoading:
                    {
                        m_jobState = JobModel.JobModelState_t.JobModelLoading;
                        break;
                    }

                case EZPDatastore.JobState_t.JobModelLoaded:
                    {
                        m_jobState = JobModel.JobModelState_t.JobModelLoaded;
                        break;
                    }

                case EZPDatastore.JobState_t.JobModelChecking:
                    {
                        m_jobState = JobModel.JobModelState_t.JobModelChecking;
                        break;
                    }

                case EZPDatastore.JobState_t.JobIntegrityFailed:
                    {
                        m_jobState = JobModel.JobModelState_t.JobIntegrityFailed;
                        break;
                    }
                case EZPDatastore.JobState_t.JobReady:
                    {
                        m_jobState = JobModel.JobModelState_t.JobReady;
                        break;
                    }

                case EZPDatastore.JobState_t.JobRunning:
                    {
                        m_jobState = JobModel.JobModelState_t.JobRunning;
                        break;
                    }

                case EZPDatastore.JobState_t.JobFinished:
                    {
                        m_jobState = JobModel.JobModelState_t.JobComplete;
                        break;
                    }
                default:
                    {
                        m_jobState = JobModelState_t.JobUnknown;
                        break;
                    }
            }

            // The overrides run after the mapping and in this order, so the last true flag wins: a
            // tank pause replaces a thermal pause when both are reported.
            if (m_jobPausedMaxThermalToleranceFaults)
            {
                m_jobState = JobModel.JobModelState_t.JobPausedMaxThermalFaults;
            }

            if (m_jobPausedLowTank)
            {
                m_jobState = JobModel.JobModelState_t.JobPausedLowTank;
            }

            if (m_jobPausedTankReadFailed)
            {
                m_jobState = JobModel.JobModelState_t.JobPausedTankReadFailed;
            }

            // Layer counts are cast from the record's fields to uint for storage.
            m_jobNumberOfLayersTotal = (uint)data.numberOfLayersTotal;
            m_jobNumberOfLayersPrinted = (uint)data.numberOfLayersPrinted;
            m_buildJetCheckPreFailures = data.m_buildJetCheckPreFailures;
            m_buildJetCheckPostFailures = data.m_buildJetCheckPostFailures;
            m_buildJetCheckStoppages = data.m_buildJetCheckStoppages;
            m_supportJetCheckPreFailures = data.m_supportJetCheckPreFailures;
            m_supportJetCheckPostFailures = data.m_supportJetCheckPostFailures;
            m_supportJetCheckStoppages = data.m_supportJetCheckStoppages;
            m_jobTimeElapsed_sec = data.m_jobTimeElapsed_sec;
            m_jobTimeRemaining_sec = data.m_jobTimeRemaining_sec;
            // Total is derived rather than received, e.g. 600 s elapsed and 1800 s remaining give
            // 2400 s.
            m_jobTimeTotal_sec = m_jobTimeElapsed_sec + m_jobTimeRemaining_sec;

            // then the date times...
            try
            {
                // The DateTime constructor throws ArgumentOutOfRangeException for invalid
                // components, such as a month or day of 0; the error is logged and the previous
                // start time is kept. Each date has its own try, so a bad start time does not
                // block the last-layer time.
                m_jobTimeStart = new System.DateTime(data.m_jobStartTime.year, data.m_jobStartTime.month, data.m_jobStartTime.day, data.m_jobStartTime.hour, data.m_jobStartTime.minute, data.m_jobStartTime.second);
            }
            catch (Exception exc)
            {
                Log.Error("JobStatus, bad job start time, " + exc.ToString());
            }
            try
            {
                m_jobTimelastLayer = new System.DateTime(data.m_jobLastLayerCompleteTime.year, data.m_jobLastLayerCompleteTime.month, data.m_jobLastLayerCompleteTime.day, data.m_jobLastLayerCompleteTime.hour, data.m_jobLastLayerCompleteTime.minute, data.m_jobLastLayerCompleteTime.second);
            }
            catch (Exception exc)
            {
                Log.Error("JobStatus, bad layer complete time, " + exc.ToString() + ".");
            }

            // Incremented last, after every field is written, so readers polling GetDirtyData see
            // the complete update.
            m_dataPacketCount++;
        }

        public void SetValuesDataStore(EZPDatastore.CalJob data)
        {
            // WhichJet selects which iteration pair is overwritten; any other device value changes
            // nothing, but the counter below still increments.
            EZPDatastore.JetDevices whichJetDevice = (EZPDatastore.JetDevices)data.WhichJet;
            switch (whichJetDevice)
            {
                case EZPDatastore.JetDevices.JD_BuildJet:
                    m_BuildIterationsHighVol = data.IterationsHighVol;
                    m_BuildIterationsLowVol = data.IterationsLowVol;
                    break;
                case EZPDatastore.JetDevices.JD_SupportJet:
                    m_SupportIterationsHighVol = data.IterationsHighVol;
                    m_SupportIterationsLowVol = data.IterationsLowVol;
                    break;
                default:
                    break;
            }
            m_dataPacketCount++;
        }

        /// <summary>
        /// Only the chamber sensor matters: extra cooling is required when the reading is strictly
        /// above the upper tolerance, e.g. 46 against 45 gives true and 45 against 45 gives false.
        /// Other thermal devices are ignored.
        /// </summary>
        public void SetValuesDataStore(EZPDatastore.ThermalDevice data)
        {
            EZPDatastore.ThermalDevices whichDevice = (EZPDatastore.ThermalDevices)data.whichDevice;
            if (whichDevice == EZPDatastore.ThermalDevices.Chamber)
            {
                m_extraCoolingRequired = data.reading_degC > data.toleranceUL_degC;
            }
        }

        public void SetValuesDataStore(EZPDatastore.ServerStatus data)
        {
        }

        // simulation mode 
        private bool m_simMode;
        /// <summary>
        /// Simulated progress measured in 100 ms ticks; each tick comes from one
        /// IncJobProgressCounts_100mSec_sim call.
        /// </summary>
        private int m_jobProgressCounts_100mSec_sim;

        /// <summary>
        /// m_simMode must be set before SetJobState_sim runs, because that method throws outside
        /// simulation mode. Entering simulation sets JobNone and fixed layer counts of 500 total
        /// and 450 printed; leaving it keeps every current value.
        /// </summary>
        public void SetSimMode(bool mode)
        {
            m_simMode = mode;
            if (m_simMode)
            {
                SetJobState_sim(JobModelState_t.JobNone);
                m_jobNumberOfLayersTotal = 500;
                m_jobNumberOfLayersPrinted = 450;
            }
        }

        public int GetJobProgressCounts_100mSec_sim()
        {
            return m_jobProgressCounts_100mSec_sim;
        }

        /// <summary>
        /// Elapsed seconds come from integer division of the tick count, so they advance every
        /// tenth call, e.g. 25 ticks give 2 s. Remaining is measured against the total from
        /// InitiateJobStart_sim and becomes negative once ticks carry elapsed past that total.
        /// </summary>
        public void IncJobProgressCounts_100mSec_sim()
        {
            if (m_simMode)
            {
                m_jobProgressCounts_100mSec_sim++;
                m_jobTimeElapsed_sec = m_jobProgressCounts_100mSec_sim / 10;
                m_jobTimeRemaining_sec = m_jobTimeTotal_sec - m_jobTimeElapsed_sec;
                m_dataPacketCount++;
            }
            else
            {
                throw new System.Exception("Simulation call, but not in simulation mode.");
            }
        }

        /// <summary>
        /// A null name is replaced by a fixed demo job path. Resetting the tick count restarts
        /// simulated progress for the new job; the packet counter is not incremented here.
        /// </summary>
        public void SetJobName_sim(string jobName)
        {
            if (m_simMode)
            {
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
                throw new System.Exception("Simulation call, but not in simulation mode.");
            }
        }

        /// <summary>
        /// Assigns the state directly, so none of the pause-flag overrides applied by a JobStatus
        /// update take effect here.
        /// </summary>
        public void SetJobState_sim(JobModelState_t jobState)
        {
            if (m_simMode)
            {
                m_jobState = jobState;
                m_dataPacketCount++;
            }
            else
            {
                throw new System.Exception("Simulation call, but not in simulation mode.");
            }
        }
        /// <summary>
        /// Call this before ticking or UpdateJobProgress_sim, since both compute from
        /// m_jobTimeTotal_sec, which otherwise keeps whatever the last update set. The start time
        /// becomes the current time.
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
                throw new System.Exception("Simulation call, but not in simulation mode.");
            }
        }

        /// <summary>
        /// Elapsed is total minus the given remaining time, e.g. a 300 s total with 120 s remaining
        /// gives 180 s elapsed. Reaching 0 stamps the finish time with the current time.
        /// </summary>
        public void UpdateJobProgress_sim(int remainingTime_sec)
        {
            if (m_simMode)
            {
                m_jobTimeElapsed_sec = m_jobTimeTotal_sec - remainingTime_sec;
                m_jobTimeRemaining_sec = remainingTime_sec;

                if (remainingTime_sec == 0)
                {
                    m_jobTimeFinish = System.DateTime.Now;
                }

                m_dataPacketCount++;
            }
            else
            {
                throw new System.Exception("Simulation call, but not in simulation mode.");
            }
        }

        #endregion
    }
}
