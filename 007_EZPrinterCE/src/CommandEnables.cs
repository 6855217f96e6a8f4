/*
 * Holds one flag for each controller action the GUI may offer, as plain public fields read
 * directly by other code. SetValuesDataStore copies the flags from one EZPDatastore.CommandEnables
 * message, overwriting every field, so each message replaces the previous picture instead of
 * merging into it. Until the first message is copied in, every field keeps its default of false
 * and so reads as not allowed.
 */
using System;

namespace EZPrinterCE
{
    /// <summary>
    /// The actions the printer controller allows now, from its command enables message
    /// (EZPDatastore.CommandEnables). EZPstatus adds the GUI's own conditions on top.
    /// </summary>
    public class CommandEnables
    {
        public bool JobStartAllowed;
        public bool JobPauseAllowed;
        public bool JobResumeAllowed;
        public bool JobClearAllowed;
        public bool JobTerminateAllowed;
        public bool JobFinishAllowed;
        /// <summary>
        /// Entering standby and waking from it come from two separate enables in the message:
        /// EnterStandbyEnable and WakeSystemEnable.
        /// </summary>
        public bool StandbySleepAllowed;
        public bool StandbyWakeAllowed;
        /// <summary>
        /// Set from the controller's message and cleared by the GUI once the user has answered.
        /// </summary>
        public bool PlateCrossUsageConfirmRequest;
        public bool CoverOpenAllowed;
        public bool TableMoveUpAllowed;
        public bool CutterTrimCutAllowed;
        /// <summary>
        /// Copied from the message's FoamCutEnable.
        /// </summary>
        public bool CutterSurfaceCutAllowed;
        /// <summary>
        /// Copied from the message's PrintheadsEnable.
        /// </summary>
        public bool JetFireAllowed;
        public bool JetUseBldAllowed;
        public bool JetUseSptAllowed;
        public bool CameraUseAllowed;
        public bool TankAddBldAllowed;
        public bool TankAddSptAllowed;
        public bool StopAllActionAllowed;
        public bool FunctionTestAllowed;
        public bool CarriageHomeAllowed;
        public bool CarriageParkAllowed;
        public bool CutterPowerAllowed;
        public bool CutterPickupTestAllowed;
        /// <summary>
        /// Copied from the message's VacuumPowerEnable.
        /// </summary>
        public bool VacuumUseAllowed;
        public bool FanPowerAllowed;
        /// <summary>
        /// Has no enable of its own. It copies FanPowerEnable, so after every update it equals
        /// FanPowerAllowed.
        /// </summary>
        public bool CoolingFanAllowed;
        public bool PaperAdvanceAllowed;
        public bool PaperSolenoidAllowed;
        public bool JetQuickRecoverAllowed;
        public bool JetFullRecoverAllowed;
        public bool JetSetupAllowed;
        public bool JetReplaceAllowed;
        public bool JetTestAllowed;
        public bool JetMultiTestAllowed;
        public bool JetPurgeAllowed;
        public bool JetFirePurgeAllowed;
        public bool JetWipeAllowed;
        public bool JetCalLowVolumeAllowed;
        public bool JetCalHighVolumeAllowed;
        public bool JetCalOffsetAllowed;
        public bool JetVerifyOffsetAllowed;
        public bool JetVerifyChipLowVolAllowed;
        public bool JetVerifyChipHighVolAllowed;
        public bool JetAdjustVoltageAllowed;
        /// <summary>
        /// Copied from the message's JetResetOffsetsEnable.
        /// </summary>
        public bool JetAdjustOffsetAllowed;
        public bool JetResetVoltageLastCalibratedAllowed;
        public bool JetResetVoltageFactoryAllowed;
        /// <summary>
        /// Keeps the controller's own name and is copied straight from CutbackEnable.
        /// </summary>
        public bool CutbackEnable;
        /// <summary>
        /// The message has no enable of its own for it: allowed once the controller reports its
        /// enables; EZPstatus also asks for the retrieval state to be idle.
        /// </summary>
        public bool OneTouchLogRetrievalAllowed;

        /// <summary>
        /// fills the allowed actions from the datastore update
        /// </summary>
        /// <param name="data"></param>
        public void SetValuesDataStore(EZPDatastore.CommandEnables data)
        {
            // The order of these assignments does not matter. Each field is written once per call,
            // and FanPowerEnable alone feeds two fields.
            JobStartAllowed = data.StartJobEnable;
            StandbySleepAllowed = data.EnterStandbyEnable;
            StandbyWakeAllowed = data.WakeSystemEnable;
            JobPauseAllowed = data.PauseJobEnable;
            JobResumeAllowed = data.ResumeJobEnable;
            JobClearAllowed = data.ClearJobEnable;
            JobTerminateAllowed = data.TerminateJobEnable;
            JobFinishAllowed = data.FinishJobEnable;
            // Each message overwrites this flag. A clear made by the GUI lasts only until the next
            // message, which sets it again if the controller still asks.
            PlateCrossUsageConfirmRequest = data.CrossPlateUsageConfirmedEnable;
            CoverOpenAllowed = data.CoverOpenEnable;
            CutterTrimCutAllowed = data.TrimCutEnable;
            CutterSurfaceCutAllowed = data.FoamCutEnable;
            JetFireAllowed = data.PrintheadsEnable;
            JetUseBldAllowed = data.JetMaintBldEnable;
            JetUseSptAllowed = data.JetMaintSptEnable;
            CameraUseAllowed = data.CameraEnable;
            TankAddBldAllowed = data.AddBldMatEnable;
            TankAddSptAllowed = data.AddSptMatEnable;
            StopAllActionAllowed = data.StopAllActionEnable;
            FunctionTestAllowed = data.FunctionTestsEnable;
            CarriageHomeAllowed = data.CarriageHomeEnable;
            CarriageParkAllowed = data.CarriageParkEnable;
            CutterPowerAllowed = data.CutterPowerEnable;
            CutterPickupTestAllowed = data.CutterPickupTestEnable;
            VacuumUseAllowed = data.VacuumPowerEnable;
            FanPowerAllowed = data.FanPowerEnable;
            CoolingFanAllowed = data.FanPowerEnable;
            TableMoveUpAllowed = data.TableMoveUpEnable;
            PaperAdvanceAllowed = data.PaperAdvanceEnable;
            PaperSolenoidAllowed = data.PaperSolenoidEnable;
            JetQuickRecoverAllowed = data.JetQuickRecoverEnable;
            JetFullRecoverAllowed = data.JetFullRecoverEnable;
            JetSetupAllowed = data.JetSetupEnable;
            JetReplaceAllowed = data.JetReplaceEnable;
            JetTestAllowed = data.JetTestEnable;
            JetMultiTestAllowed = data.JetMultiTestEnable;
            JetPurgeAllowed = data.JetPurgeEnable;
            JetFirePurgeAllowed = data.JetFirePurgeEnable;
            JetWipeAllowed = data.JetWipeEnable;
            JetCalLowVolumeAllowed = data.JetCalLowVolumeEnable;
            JetCalHighVolumeAllowed = data.JetCalHighVolumeEnable;
            JetCalOffsetAllowed = data.JetCalOffsetEnable;
            JetVerifyOffsetAllowed = data.JetVerifyOffsetEnable;
            JetVerifyChipLowVolAllowed = data.JetVerifyChipLowVolEnable;
            JetVerifyChipHighVolAllowed = data.JetVerifyChipHighVolEnable;
            JetAdjustVoltageAllowed = data.JetAdjustVoltageEnable;
            JetAdjustOffsetAllowed = data.JetResetOffsetsEnable;
            JetResetVoltageLastCalibratedAllowed = data.JetResetVoltageLastCalibratedEnable;
            JetResetVoltageFactoryAllowed = data.JetResetVoltageFactoryEnable;
            CutbackEnable = data.CutbackEnable;
            // Set true on every call and never cleared in this class, so once any message has
            // arrived it stays true for the life of the object.
            OneTouchLogRetrievalAllowed = true;
        }
    }
}
