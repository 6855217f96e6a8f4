#undef DEBUG
// =================================================================
//  Summary:
//  Data store storing the language independent shared datastore object.
// =================================================================

using System;
using EZPrinterCE;
using System.Windows.Forms;
using System.Text;

namespace EZPrinterCE
{
    /// <summary>
    /// Holds the shared enums, the tag lists and the decoded records. Each record constructor reads
    /// one TLV object starting at offset, using literal tag numbers. Those literals must match the
    /// values in the record's tlv*_t enum, because nothing ties them together at compile time. In
    /// each getter, the second argument is the default.
    /// </summary>
    public struct EZPDatastore
    {
        /// <summary>
        /// Implicit values from 0 for CmdDataCommandEnables to 19 for CmdRegList. As with
        /// CommandId, an entry inserted in the middle moves every later value, so append only.
        /// </summary>
        public enum SubType
        {
            CmdDataCommandEnables,
            CmdDataJobStatus,
            CmdDataLEDStatus,
            CmdDataServerStatus,
            CmdDataThermalDevice,
            CmdDataConnectionStatus,
            CmdDataFaultStatus,
            CmdDataJetMemory,
            CmdDataJetStatus,
            CmdDataJetUsage,
            CmdDataJetCal,
            CmdDataCalJob,
            CmdDataMachineSpecs,
            CmdDataMDSStatus,
            CmdDataMultiJetCheck,
            CmdDataPlateStatus,
            CmdDataTable,
            CmdDataTankDevices,
            CmdDataBarcodeScanResult,
            CmdRegList,
            CmdDataRfidTagScanResult
        }

        /// <summary>
        /// Values are implicit and positional, from NoOp at 0 to PackageCreditRemovalRequest at 45.
        /// Inserting or reordering an entry shifts every later number, so new ids belong at the
        /// end.
        /// </summary>
        public enum CommandId : ushort
        {
            NoOp = 0, // no operation from remote command server default value
            StartJob, // Start job
            EnterStandby, // Enter standby, jets enabled
            WakeSystem, // Wake system, jets unchanged
            PauseJob, // Pause job
            ResumeJob, // Resume job
            ClearJob, // Clear the job
            TerminateJob, // Terminate job
            FinishJob, // Finish job
            CrossPlateUsageConfirmed, // Cross plate usage confirmed
            OpenCover, // Open/close cover
            TableMove, // Table movements
            PrintheadRequest, // Print head requests
            TrimCut, // Model plate minimal trimming
            FoamCut, // Model plate repeat scan and trim
            CameraRequest, // Plate camera controls
            ModelCutbackRequest, // Cutting back model
            PaperRequest, // Paper tape advance
            CarriageRequest, // Carriage home and park
            CutterRequest, // Cutter power and pickup test
            VacuumRequest, // Vacuum power control
            MDSCalRequest, // Material depth sensor calibration
            ThermalSetPoint, // Thermal system set points
            ThermalOffset, // Thermal calibration offsets
            TankRequest, // Error suppression requests
            CoolingFanRequest, // Cooling fan power control
            LockoutRequest, // Command lockout for remote control
            Msg, // Log a message
            Data, // Data for sub type in data packet
            ManualBarcode, //manually enter a barcode
            OneTouchLogRetrieval, // SD card backup of log files
            AdjustTarget, // table offset calibration
            TestTankPressureSystem, // Request pressure tank binary code re-test
            AbortRequest, // Abort requests for any system action
            CmdMeasureTankLevels, // Measure the tank levels.
            CmdRegBackup, // Backup registry command.
            CmdRegGetList, // Get list of available registry backups.
            CmdRegRestore, // Restore a backup registry.
            CmdRegRestoreDefault, // Restore registry to default.
            CmdSetLEDWarning, // Set warning LED.
            CmdSetLEDIntervention, // Set intervention LED.
            CmdResetVolCalTimes, // Reset volumetric calibration times and chip weights
            CmdSetSmartCalTime, // Set SmartCal™ expiration time
            TankFiltersReplaced, // Reset the 500-hour material filter timer.
            PackageScanRequest, // Scan the RFID tag of a material package.
            PackageCreditRemovalRequest, // Take the credits of the scanned package.
        }

        /// <summary>
        /// Values repeat between groups: CameraPower, VacuumPowerOn, MDScalAll and several more are
        /// all 0. A sub type therefore means something only together with its CommandId. Because of
        /// the repeats, ToString may return any name that shares the value, and a switch cannot
        /// list two names with the same value.
        /// </summary>
        public enum CommandIdSubType : ushort
        {
            // List of table move offset sub types.
            TableHomeOp, // Table home operation
            /// <summary>
            /// Table sub types count up from 0 for TableHomeOp to 9 for TableStop.
            /// </summary>
            TableMoveRel, // Table move relative
            TableMoveAbs, // Table move absolute
            TableMovePos, // Table move to a position
            TableTopOfFoam, // Table move to top of foam
            TableTopOfModel, // Table move to top of model
            TableTop, // Table move to top
            TableMidway, // Table move to midway
            TableBottom, // Table move to bottom
            TableStop, // Table stop request

            // List of print head sub commands.            
            JetPurgeBld = 100, // Phead purge command
            /// <summary>
            /// Jet sub types run up from 100, ending at 150 for JetReplaceCompleteSpt. An entry
            /// inserted in the middle shifts every later value.
            /// </summary>
            JetFireBld, // Phead fire command
            JetPurgeFireBld, // Phead purge and fire command
            JetWipeBld, // Phead wipe command
            JetTestBld, // Phead test
            JetTestMultiBld, // Phead multilayer test
            JetPurgeSpt, // Phead support purge command
            JetFireSpt, // Phead support fire command
            JetPurgeFireSpt, // Phead support purge and fire command
            JetWipeSpt, // Phead support wipe command
            JetTestSpt, // Phead support test
            JetTestMultiSpt, // Phead support multilayer test
            JetQuickRecoverBld, // Phead quick recover
            JetFullRecoverBld, // Phead full recover
            JetSetupBld, // Phead setup
            JetReplaceBld, // Phead replace
            JetQuickRecoverSpt, // Phead support quick recover
            JetFullRecoverSpt, // Phead support full recover
            JetSetupSpt, // Phead support setup
            JetReplaceSpt, // Phead support replace
            JetCalibrateBld, // Phead calibrate.
            JetCalibrateLowVolumeBld, // Phead calibrate low volume.
            JetCalibrateHighVolumeBld, // Phead calibrate high volume.
            JetCalibrateOffsetBld, // Phead calibrate offset.
            JetCalibrateSpt, // Phead support calibrate.
            JetCalibrateLowVolumeSpt, // Phead support calibrate low volume.
            JetCalibrateHighVolumeSpt, // Phead support calibrate high volume.
            JetCalibrateOffsetSpt, // Phead support calibrate offset.
            JetVerifyLowVolBld, // Phead verify low volume.
            JetVerifyHighVolBld, // Phead verify high volume.
            JetVerifyE5Bld, // Phead verify  E5 uniformity.
            JetVerifyLowVolSpt, // Phead support verify low volume.
            JetVerifyHighVolSpt, // Phead support verify high volume.
            JetVerifyE5Spt, // Phead support verify  E5 uniformity.
            JetVoltDiffHighVolBld, // Phead adjust highVol voltage.
            JetVoltDiffHighVolSpt, // Phead support adjust highVol voltage.
            JetVoltDiffLowVolBld, // Phead adjust lowVol voltage.
            JetVoltDiffLowVolSpt, // Phead support adjust lowVol voltage.
            JetVoltageLastCalibratedBld, // Phead reset last calibrated voltage.
            JetVoltageLastCalibratedSpt, // Phead support reset last calibrated voltage.
            JetVoltageFactoryBld, // Phead reset factory voltage.
            JetVoltageFactorySpt, // Phead support reset factory voltage.
            JetOffsetAdjustXaxisBld, // Phead adjust x-axis offset.
            JetOffsetAdjustYaxisBld, // Phead adjust y-axis offset.
            JetOffsetAdjustXaxisSpt, // Phead support adjust x-axis offset.
            JetOffsetAdjustYaxisSpt, // Phead support adjust y-axis offset.
            JetStop, // Phead stop
            JetRecoverBld, // Phead recover
            JetRecoverSpt, // Phead support recover
            JetReplaceCompleteBld, // Phead replace complete
            JetReplaceCompleteSpt, // Phead support replace complete

            // List of camera commands sub types.
            CameraPower = 0, // Camera power, console and image capture
            /// <summary>
            /// Camera sub types are 0 to 3.
            /// </summary>
            CameraLightFull, // Camera light full occupancy
            CameraLightSide, // Camera light side occupancy
            CameraLightChamber, // Camera light chamber occupancy

            // List of model cutback sub types.
            ModelCutBackToHeight = 0, // Cut back to height
            ModelCutBackByHeight, // Cut back height by
            ModelCutBackToLayerNo, // Cut back to layer number
            ModelCutBackByNoOfLayers, // cut back number of layers

            // List of paper tape sub types.
            PaperAutoFeed = 10, // Start paper tape auto move routing
            PaperAdvanceDistance, // Advance specific distance
            PaperTest, // Test auto move for fixed number of cycles
            PaperWipeSolenoid, // Paper tape wipe solenoid
            PaperStop, // Stop paper tape movement

            // List of just SkipCalibration command sub type.  NOT USED YET FOR ZALBEFEN.
            SkipCalibration = 0, // Skip a calibration step

            // List of carriage commands sub types.
            CarriagePark = 0, // Carriage park
            CarriageCenter, //  Center carriage over droplet deflection
            CarriageHomeOp, // Do a carriage home operation
            CarriageFreeFloat, // Carriage free float in y-axis

            // List of cutter commands sub types
            CutterPowerOn = 20, // Cutter unit power ON
            /// <summary>
            /// Cutter sub types run from 20 to 23.
            /// </summary>
            CutterPowerOff, // Cutter unit power OFF
            CutterPowerToggle, // Cutter unit power toggle
            CutterPickupTest, // Cutter unit pick up test

            // List of Vacuum command sub types.
            VacuumPowerOn = 0, // Vacuum cleaner unit power ON
            VacuumPowerOff, // Vacuum cleaner unit power OFF
            VacuumPowerToggle, // Vacuum cleaner unit power toggle

            // List of material depth sensor command sub types.
            MDScalAll = 0, // Calibrate both devices
            MDScalBuild, // Calibrate build material device
            MDScalSupport, // Calibrate support material device
            MDScalBuildLowVol, // Calibrate low vol build material device
            MDScalBuildHighVol, // Calibrate high vol build material device
            MDScalSupportLowVol, // Calibrate low vol support material device
            MDScalSupportHighVol, // Calibrate high vol support material device
            MDScalStartBigChip, // Calibrate begin big chip or custom chip weightsequence
            MDScalChipWeightEntered, // The operator entered the chip weight that was then written 
            MDScalReportDataOn, // Turn on extra cal data reporting
            MDScalReportDataOff, // Turn off extra cal data reporting
            /// <summary>
            /// These last two follow on implicitly as 11 and 12, so reordering anything above them
            /// in this group changes both.
            /// </summary>
            MDSStop, // Stop MDS
            MDSCalTerminate, // Terminate MDS Calibration

            // List of thermal set points sub types
            BuildJetSetPt = 1, // Build jet heater
            BuildLineSetPt, // Build line heater
            SupportJetSetPt, // Support jet heater
            SupportLineSetPt, // Support line heater
            TanksSetPt, // Both tank heaters 
            ChamberSetPt, // Chamber
            BuildTankSetPt, // Build tank
            SupportTankSetPt, // Support tank
            // List of thermal offset sub types
            BuildJetOffset = 1, // Build jet heater
            BuildLineOffset, // Build line heater
            SupportJetOffset, // Support jet heater
            SupportLineOffset, // Support line heater
            TanksOffset, // Both tank heaters 
            ChamberOffset, // Chamber
            BuildTankOffset, // Build tank
            SupportTankOffset, // Support tank

            // List of manual barcode sub commands
            BuildJetSubCmd = 1,
            SupportJetSubCmd,

            // List of adjust target sub commands
            AdjustHighVol = 1,
            AdjustLowVol,

            // List of calibrate support, low vol and build peak voltages sub commands
            CalDepthBuild = 0,
            CalDepthSupport,

            // List of calibrate material deposition depth commands
            MaterialAddRequest = 2, // Display target volume
            MaterialBarcodeReadyToRead, // Now scan the barcode

            // List of jet setup commands.
            JetCalibrate = 0, // Jet calibrate, jet setup the old way
            JetNewStartup, // New irda jet new jp setup

            // List of Cooling fan commands
            CoolingFanPowerOn = 0,
            CoolingFanPowerOff,
            CoolingFanPowerToggle,
            // Lid/Fan conflict issue causes plate rejection
            GetPlateReady = 30, // Close the cooling fan request sub command

            // List of lockout commands
            LockoutRemoteOn = 0,
            LockoutRemoteOff,
            LockoutRemoteToggle,

            // List of abort command request
            AbortNone = 0, // no abort command
            AbortAllActivity, // abort all actions
        }

        public enum CoverOpenState_t
        {
            COS_CoverUnknown,
            COS_CoverIsClosed,
            COS_CoverOpenRequested,
            COS_AwaitingOpenVerify,
            COS_CoverIsOpen,
            COS_CoverOpenManually,
            COS_CoverOpenFailed,
        }

        public enum CoverState_t
        {
            CoverUnknown,
            CoverOpen,
            CoverClose,
            CoverBroken,
        }

        public enum CutterState_t
        {
            CutterUnknown,
            CutterOK,
            CutterDullBlade,
            CutterHighCurrent,
            CutterBrokenBelt,
            CutterInuse,
            CutterFault,
            CutterInuseHighCurrent,
            CutterNoPower,
        }

        /// <summary>
        /// The comment after this enum notes that each type is packed as one bit in the server
        /// status. A byte holds eight such bits, so values must stay within 0 to 7.
        /// </summary>
        public enum BarcodeType
        {
            BT_MaterialBuild = 0,
            BT_MaterialSupport,
            BT_Plate,
        } // do not exceed 8 type limit (bit packed in server status only 1 bit each)

        public enum BarcodeStatusType
        {
            BST_OK = 0,
            BST_Cancel = 1,
            BST_Rescan = 2,
        }

        public enum CableState_t
        {
            CableUnknown,
            CableDisconnected,
            CableConnected,
        }

        public enum CalJobStatus_t
        {
            CALJOB_UNCALIBRATED,
            CALJOB_SKIPPED,
            CALJOB_NOTREQUIRED,
            CALJOB_CALIBRATING,
            CALJOB_PASSED,
            CALJOB_FAILED,
            CALJOB_TERMINATED,
            CALJOB_ABORTED,
        }

        public enum CameraFocusState_t
        {
            CameraFocusUnknown,
            CameraFocusOk,
            CameraFocusFault,
        }

        public enum CameraImageState_t
        {
            CameraImageUnknown,
            CameraImageOk,
            CameraImageFault,
        }

        public enum CameraOffsetCalState_t
        {
            CameraOffsetCalUnknown,
            CameraOffsetCalOk,
            CameraOffsetCalInProgress,
            CameraOffsetCalFault,
        }

        public enum CameraState_t
        {
            CameraUnknown,
            CameraOK,
            CameraScanning,
            CameraFault,
            CameraImageFaulted,
            CameraFocusFaulted,
            CameraImageFocusFault,
            CameraDustyLens,
            CameraDirtyLens,
        }

        public enum CarriageState_t
        {
            AxisUnknown,
            CarriageHoming,
            BothAxesPass,
            XAxisFail,
            YAxisFail,
            BothAxesFail,
        }

        public enum CarriageStatus_t
        {
            Stopped,
            Busy,
        }

        public enum CmdLockoutState_t
        {
            CmdLockoutUnknown,
            CmdLockoutInactive,
            CmdLockoutActiveRemoteGUIs,
        }

        public enum GeneralActionStatus_t : byte
        {
            ActionAllowed = 0, // this action is OK, but is still not in progress.
            ActionInProgress, // this action generally implies NO strict timing is required, and that the action is long-duration with 1Hz polling required.
            ActionStarted,
            ActionEnded,
            ActionAStarted,
            ActionAEnded,
            ActionBStarted,
            ActionBEnded,
        }

        public enum JetCalState_t
        {
            CalUnknown,
            CalInProgress,
            CalPassed,
            CalFailed,
        }

        public enum JetCondition_t
        {
            JetConditionUnknown,
            JetConditionOK,
            JetConditionWrongLocation,
            JetConditionWrongType,
            JetConditionWrongFormat,
        }

        public enum JetDeliveryType_t
        {
            JetDeliveryTypeUnknown,
            JetDeliveryTypeInkjet,
            JetDeliveryTypeSpray,
            JetDeliveryTypeContact,
            JetDeliveryTypeEPP,
        }

        public enum JetDevices
        {
            JD_BuildJet,
            JD_SupportJet,
        }

        public enum JetKind_t
        {
            JetNone,
            JetBld,
            JetSpt,
            JetBldSpt,
        }

        public enum JetRecover_t
        {
            JetRecoverUnknown,
            JetRecoverIdle,
            JetRecoverQuick,
            JetRecoverFull,
            JetRecoverQuickFailed,
            JetRecoverFullFailed,
        }

        /// <summary>
        /// Values after each explicit number count up by one. Tests are 10 and 11, calibration is
        /// 20, recoveries are 40 to 43, and failures run from 100 to 108, so JetMultiFailRecover is
        /// 105.
        /// </summary>
        public enum JetState_t
        {
            JetUnknown,
            JetOK,
            JetFire,
            JetPurge,
            JetFirePurge,
            JetWipe,
            JetTest = 10,
            JetMultiTest,
            JetCalibration = 20,
            JetQuickRecovery = 40,
            JetFullRecovery,
            JetAborted,
            JetRecoveryFailure,
            JetFailure = 100,
            JetCapDislodged,
            JetUserReplace,
            JetCalFailed,
            JetCapStuck,
            JetMultiFailRecover,
            JetWrongLocation,
            JetWrongType,
            JetWrongFormat,
        }

        public enum JetTest_t
        {
            JetTestUnknown,
            JetTestOK,
            JetTestFail,
            JetFireFault,
        }

        public enum JetVolume_t
        {
            JetLowVolBld = 0,
            JetHighVolBld,
            JetLowVolSpt,
            JetHighVolSpt,
        }

        public enum JobState_t
        {
            JobUnknown,
            JobNone,
            JobModelLoading,
            JobModelLoaded,
            JobModelChecking,
            JobIntegrityFailed,
            JobReady,
            JobRunning,
            JobFinished,
            /// <summary>
            /// Equals 9, the number of real states above it. It must stay last so it can serve as a
            /// count.
            /// </summary>
            MAX_JOB_STATES,
        }

        public enum MDScalSequence_t
        {
            MDS_CalInit,
            MDS_DoingCalChips,
            MDS_WaitingUserChipWeightSetup,
            MDS_DoingBigChip,
            MDS_WaitingUserChipWeightEntry,
            MDS_CalCompleteSuccess,
            MDS_CalFailed,
        }

        public enum MDSstate_t
        {
            MDS_Unknown,
            MDS_OK,
            MDS_InUse,
            MDS_Calibrating,
            MDS_Fault,
        }

        public enum MachineKind_t
        {
            ModelUnknown,           /* Unknown other type */
            Model3ZPro,             /* Elsalia 3zPro machine */
            Model3ZStudio,          /* Elsalia 3zStudio machine */
            Model3ZLab,             /* Elsalia 3zLab machine */
            Model3ZSpray,           /* Elsalia 3zSpray machine */
            Model3ZMax,             /* Elsalia 3zMax machine */
            Model3ZMax2,            /* Elsalia 3zMax2 machine */
            ModelEPP_P66,           /* EPP P66 machine */
            ModelSYSS_CrownWorx,    /* SYSS CrownWorx machine */
            ModelSYSS_FrameWorx,    /* SYSS FrameWorx machine */
            ModelS500,              /* Zalbefen s500 machine*/
            ModelS350,              /* Zalbefen S350 machine*/
            ModelS370,              /* Zalbefen S370 machine*/
            ModelS390,              /* Zalbefen S390 machine*/
            ModelSLAB,              /* Zalbefen SLab2 machine*/
            ModelSSTUDIO,           /* Zalbefen SStudio2 machine*/
        }

        public enum MaterialBrand_t
        {
            MaterialUnknown,
            MaterialGenericBuild,
            MaterialGenericSupport,
            Material3ZModel,
            Material3ZSelect,
            Material3ZDenta,
            Material3ZSupport,
        }

        public enum MaterialLevel_t
        {
            LevelUnknown,
            LevelEmpty,
            LevelVeryLow,
            LevelLow,
            LevelOK,
            LevelFull,
            LevelFault,
        }

        /// <summary>
        /// 0x40 and 0x80 are single bits, separate from the codes 0x00 to 0x03, so test them with a
        /// mask rather than by equality. For example, if b is 0x81, then b &amp; 0x80 is set and b
        /// &amp; 0x03 is 1.
        /// </summary>
        public enum MaterialSN_t : byte
        {
            serialNumberOk_e = 0x00,
            invalidSerialNumber_e = 0x01,		    // junk entered
            duplicateSerialNumber_e = 0x02,		    // same as last time
            wrongTypeSerialNumber_e = 0x03,         // bulid when support, or support when build required
            machineDisabled_e = 0x40,               // tank disabled.

            needSerialNumber_e = 0x80,              // this bit indicates either build or support, for the next layer,
                                                    // that the material requires a serial number to be entered
                                                    // plate scanning and 5 other things wait until this is resolved 
        }

        public enum OneTouchLogRetrieval_t : byte
        {
            CopyAllIdle = 0,			// ready for next 1 touch request
            CopyAllInProgress,			// don't touch the SD card
            CopyAllSuccess,             // success SD card device, complete data files.
            CopyAllFailed,              // fail, something went wrong
            CopyAllFailedNoCard,        // fail, no card detected
            CopyAllFailedNoSpace		// not enough space left on the card

        }

        public enum PaperState_t
        {
            PaperDeviceUnknown,
            PaperDeviceEmpty,
            PaperDeviceLow,
            PaperDeviceOK,
            PaperDeviceFull,
            PaperDeviceJammed,
            PaperDeviceFaulted,
            PaperSensorFault,
            PaperDeviceInUse,
            PaperDeviceInTest,
        }

        public enum PlateActions_t
        {
            PlateActionNone,
            PlateActionScanning,
            PlateActionCutting,
            PlateActionTrimming,
        }

        public enum PlateCondition_t
        {
            PlateUnknown,
            PlateMissing,
            PlateUnrecognized,
            PlateRejected,
            PlateInUse,
            PlateClean,
            PlateDirty,
            PlateJobFinish,
            PlateBarcodeFail,
            PlateChangeDetected,
        }

        public enum PlateLevel_t
        {
            PlateLevelUnknown,
            PlateLevelNew,
            PlateLevelOk,
            PlateLevelLowFoam,
            PlateLevelOutOfFoam,
        }

        public enum RegListError_t : byte
        {
            RegListNoError = 0,		// success in read/write to the SD card
            RegListFileNotFound = 1,	// configuration file is missing,
            RegListInvalidFile = 2,	// reg file malformed, not complete.
            RegListUnableToCreate = 3,    // file name not safe for writing

        }

        public enum RegListStatus_t : byte
        {
            RegListUnknown = 0,
            RegListIdle = 1,			// ready for next registry backup on the SD card
            RegListBackupInProgress = 2,	// you must wait, don't touch the SD Card
            RegListBackupSucess = 3,      // success SD card device, complete data files.
            RegListBackupFail = 4,			// fail, something went wrong
            RegListRestoreInProgress = 5, // restore reg backup in progress
            RegListRestoreSucess = 6,     // restore success..
            RegListRestoreFail = 7        // oops
        }

        /// <summary>
        /// Each value is the hour count itself, not an index: 72 hours is 3 days. In a byte the
        /// largest possible value is 255 hours, and a byte outside these five casts to an unnamed
        /// value.
        /// </summary>
        public enum SmartCalTimeIntervals_t : byte
        {
            ExpireTime_0 = 0,			// disable this feature
            ExpireTime_36 = 36,			// in hours, 1 and 1/2 days
            ExpireTime_72 = 72,			// in hours, three days
            ExpireTime_96 = 96,			// in hours, 4 days
            ExpireTime_120 = 120,		// in hours, 5 days
        }

        public enum SystemState_t
        {
            Null_st,
            Init_st,
            Diagnostic_st,
            Idle_st,
            Standby_st,
            JobWaiting_st,
            JobRunning_st,
            JobPaused_st,
            CalRunning_st,
            CalPaused_st,
            /// <summary>
            /// Equals 10, the number of real states above it; keep it last.
            /// </summary>
            MAX_SYSTEM_STATES,
        }

        public enum TableStatus_t
        {
            tableAtHome,
            tableAtTopOfFoam,
            tableAtTopOfModel,
            tableAtPosition,
            tableMovingUp,
            tableMovingDown,
            tableFaulted,
        }

        public enum TankLevelMeasurementType : byte
        {
            TankLevelMeasurementType_Unknown,
            TankLevelMeasurementType_CapRod,
            TankLevelMeasurementType_PressureResivoir,
        }

        public enum TankPressureState_t
        {
            TankPressureUnknown,
            TankPressureOK,
            TankPressurePumpOrValveFalure,
            TankPressureCapOrTankFaulure,
        }

        public enum TankState_t
        {
            TankLevelOk,
            TankTooLow,
            TankLevelReadFailed, // Added for dual tank GUI erro reporting.
        }

        /// <summary>
        /// Listed in the same order as the thermal set point and offset sub types of
        /// CommandIdSubType, which are one higher: Chamber is 5 here and ChamberSetPt is 6.
        /// </summary>
        public enum ThermalDevices
        {
            BuildJet,		// Build JetDrive Heater
            BuildLine,		// Build JetDrive Tubing Heater
            SupportJet,		// Support JetDrive Heater
            SupportLine,	// Support JetDrive Tubing Heater
            MaterialTanks,	// Both material tank heaters
            Chamber,		// Chamb Heater
            BuildTank,		// Build TANK Heater
            SupportTank,	// Support TANK Heater
            /// <summary>
            /// Equals 8, the count of devices above it. New devices go before this entry.
            /// </summary>
            NUM_THERMAL_DEVICES
        }

        public enum ThermalState_t : byte
        {
            Operational, // everything OK
            Standby, // not actively printing, but plumbed in
            StaggeredWarming, // waking up
            DemoMode, // if no temps, ignore everything thermal.
        }

        public enum TootsState_t
        {
            TootsOk,			// Everything is ok after job
            TootsTooMany,		// Too many jet toots. Cap may be damaged and need to be replaced.
        }

        public enum VacuumState_t
        {
            VaccumStateUnknown,
            VacuumStateOK,
            VacuumStateBagFull,
            VacuumStateNotWorking,
        }

        // Zalbefen device status, generically named w/connection only (not functional) status
        // connection_Status is a sub-set of fault_Status; there are more conditions than a port unplugged
        public enum connection_Status
        {
            /// <summary>
            /// These are masks of the form 1 &lt;&lt; n, using bits 0 to 23. Without a Flags
            /// attribute, ToString of a combined value prints a number. Test a single bit with
            /// (status &amp; (int)connection_Status.connector_Pump) != 0.
            /// </summary>
            connector_XAxis = 0x00000001 << 0,
            connector_YAxis = 0x00000001 << 1,
            connector_Interlock = 0x00000001 << 2,
            connector_PaperTape = 0x00000001 << 3,
            connector_Valve = 0x00000001 << 4,
            connector_Pump = 0x00000001 << 5,
            connector_Cutter = 0x00000001 << 6,
            connector_Vacuum = 0x00000001 << 7,
            connector_TableLimit = 0x00000001 << 8,
            connector_InterlockSwitch = 0x00000001 << 9, // platform interlock switch open/closed
            connector_PrintHead = 0x00000001 << 10,
            connector_TankHeater = 0x00000001 << 11, // build tank
            connector_SupportTankHeater = 0x00000001 << 12,
            connector_TankRTD = 0x00000001 << 13, // build tank
            connector_SupportTankRTD = 0x00000001 << 14,
            connector_BuildLine = 0x00000001 << 15,
            connector_SupportLine = 0x00000001 << 16,
            connector_ZAxis = 0x00000001 << 17,
            connector_Capacitor = 0x00000001 << 18,
            connector_Fan = 0x00000001 << 19,
            connector_CutterEngaged = 0x00000001 << 20,
            connector_Solenoid = 0x00000001 << 21,
            connector_ZHomeFlag = 0x00000001 << 22,
            connector_Illuminator = 0x00000001 << 23,
        }

        // Zalbefen faults, explicit hardware-defined word sizes
        public enum fault_Status1
        {
            /// <summary>
            /// Bits 0 to 15. fault_Status2 also starts from bit 0, so test each mask only against
            /// its own status word.
            /// </summary>
            fault_PaperTape = 0x00000001 << 0,
            fault_ZAxis = 0x00000001 << 1,
            fault_Pump = 0x00000001 << 2,
            fault_Cutter = 0x00000001 << 3,
            fault_XAxis = 0x00000001 << 4,
            fault_YAxis = 0x00000001 << 5,
            fault_TankValve = 0x00000001 << 6, // build valve?
            fault_CupValve = 0x00000001 << 7, // support valve?
            fault_Spare = 0x00000001 << 8,
            fault_LockSolinoid = 0x00000001 << 9,
            fault_Fan = 0x00000001 << 10,
            fault_WipeSolinoid = 0x00000001 << 11,
            fault_JetFireCircuitUL = 0x00000001 << 12,
            fault_JetFireCircuit = 0x00000001 << 13,
            fault_JetFireAmpUL = 0x00000001 << 14,
            fault_JetFireAmp = 0x00000001 << 15,
        }
        public enum fault_Status2
        {
            /// <summary>
            /// Bits 0 to 25, grouped per heater: over-temperature, under-temperature, drive and
            /// general fault, four bits for each.
            /// </summary>
            fault_BuildJetHeater = 0x00000001 << 0,
            fault_BuildLineHeater = 0x00000001 << 1,
            fault_SupportJetHeater = 0x00000001 << 2,
            fault_SupportLineHeater = 0x00000001 << 3,
            fault_TankHeater = 0x00000001 << 4,
            fault_Heaters = 0x00000001 << 5,

            fault_SupportJetOverTempUL = 0x00000001 << 6,
            fault_SupportJetUnderTempUL = 0x00000001 << 7,
            fault_SupportJetDrive = 0x00000001 << 8,
            fault_SupportJet = 0x00000001 << 9,

            fault_BuildJetOverTempUL = 0x00000001 << 10,
            fault_BuildJetUnderTempUL = 0x00000001 << 11,
            fault_BuildJetDrive = 0x00000001 << 12,
            fault_BuildJet = 0x00000001 << 13,

            fault_SupportLineOverTempUL = 0x00000001 << 14,
            fault_SupportLineUnderTempUL = 0x00000001 << 15,
            fault_SupportLineDrive = 0x00000001 << 16,
            fault_SupportLine = 0x00000001 << 17,

            fault_BuildLineOverTempUL = 0x00000001 << 18,
            fault_BuildLineUnderTempUL = 0x00000001 << 19,
            fault_BuildLineDrive = 0x00000001 << 20,
            fault_BuildLine = 0x00000001 << 21,

            fault_TankOverTempUL = 0x00000001 << 22,
            fault_TankUnderTempUL = 0x00000001 << 23,
            fault_TankDrive = 0x00000001 << 24,
            fault_Tank = 0x00000001 << 25,
        }

        // Canned command/message packet resets the length variable, sets the Command word and SubType value
        public struct EZPCmdWrapper
        {
            public enum Marker
            { /* at least 4 unique bytes that don't otherwise fit with the pattern, prefix of TLV structured data */
                MarkerValue = 0x55AA55AA
            }
            /// <summary>
            /// Field order mirrors the header Init writes: 4 + 4 + 16 + 4 + 4 bytes, then m_cmd as
            /// the first byte of the command. CmdWrapper.Size counts these 33 bytes.
            /// </summary>
            public int m_marker;
            public int m_length; // total length of the data including the sub command tlv and it's payload
            public ezp_shared_version m_version;
            public int m_result; // filled in settings command by server only, bit field
            public int m_phc; // protocol handshake counter
            public byte m_cmd; // command tlv = 1 followed by length followed by value, and more embedded tlv, and so forth
        }

        /// <summary>
        /// Static helpers only; this struct has no instance fields.
        /// </summary>
        public struct CmdWrapper
        {
            /// <summary>
            /// Header layout, in this order: marker at byte 0, total length at 4, version at 8
            /// through 23, result at 24, handshake counter at 28, then the command from 32. Every
            /// integer goes through BitConverter, so it is in host byte order, which is
            /// little-endian on the Windows hosts .NET Framework runs on. The return value is the
            /// same length that goes into the length field. The caller must pass a non-null
            /// version; only buffer and cmd are checked.
            /// </summary>
            public static int Init(int phc, System.Version version, int protocolVersion, byte[] buffer, Command cmd)
            {
                int written = 0;
                // The packet length is the 32 header bytes plus the whole command. For a command
                // whose Size is 10, this gives 33 - 1 + 10 = 42. A null cmd gives 0, and the check
                // below then writes nothing.
                int length = (cmd != null) ? Size - 1 + cmd.Size : 0;

                // Nothing is written unless the buffer can hold the whole packet. On a null
                // buffer, a null cmd or a short buffer the method returns 0, so callers must treat
                // 0 as "no packet built" rather than as an empty packet.
                if ((buffer != null) && (cmd != null) && (buffer.Length >= length))
                {
                    int offset = 0;
                    byte[] tmp;

                    // 0x55AA55AA is 1437226410, which fits in a positive Int32, so the cast keeps
                    // every bit. Written little-endian, it goes out as the bytes AA 55 AA 55.
                    tmp = System.BitConverter.GetBytes((int)EZPCmdWrapper.Marker.MarkerValue);
                    tmp.CopyTo(buffer, offset);
                    offset += 4;

                    // This is the size of the whole packet, header included, not the size of the
                    // command payload alone.
                    tmp = System.BitConverter.GetBytes(length);
                    tmp.CopyTo(buffer, offset);
                    offset += 4;

                    // Each System.Version part is written as it stands. A Version built from only
                    // two parts reports Build and Revision as -1, and that -1 is what goes into
                    // the buffer.
                    offset = ezp_shared_version.CopyTo(version, buffer, offset);

                    // The client always sends 0 here; going by the field comment, only the server
                    // fills in the result bits.
                    tmp = System.BitConverter.GetBytes(0); // result
                    tmp.CopyTo(buffer, offset);
                    offset += 4;

                    tmp = System.BitConverter.GetBytes(phc);
                    tmp.CopyTo(buffer, offset);
                    offset += 4;

                    // The command is written straight after the 32-byte header. The length
                    // reported was computed up front from cmd.Size, so cmd.Size must equal the
                    // number of bytes WriteCommand puts in the buffer.
                    cmd.WriteCommand(buffer, offset);
                    written = length;
                }

                return written;
            }

            /// <summary>
            /// Only the first four bytes are compared. A null buffer or one shorter than 4 bytes
            /// reads as an invalid marker rather than throwing.
            /// </summary>
            public static bool IsMarkerValid(byte[] buffer)
            {
                bool valid = false;

                if ((buffer != null) && (buffer.Length >= 4))
                {
                    int marker = BitConverter.ToInt32(buffer, 0);
                    valid = (marker == (int)EZPCmdWrapper.Marker.MarkerValue);
                }

                return valid;
            }

            /// <summary>
            /// Reads the total-length field at byte 4 of a full header, marker included. Returns 0
            /// for a null buffer or one shorter than 8 bytes, so a caller cannot tell a missing
            /// header from a zero length.
            /// </summary>
            public static int GetLength(byte[] buffer)
            {
                int length = 0;

                if ((buffer != null) && (buffer.Length >= 8))
                {
                    length = BitConverter.ToInt32(buffer, 4);
                }

                return length;
            }

            /// <summary>
            /// The version is read from byte 0, not byte 8. The buffer passed must therefore begin
            /// at the version block, with the marker and length already removed, unlike the buffers
            /// IsMarkerValid and GetLength take. Returns null when fewer than 16 bytes are present.
            /// </summary>
            public static System.Version GetVersion(byte[] buffer)
            {
                return ezp_shared_version.GetVersion(buffer, 0);
            }

            /// <summary>
            /// The offset is counted from the start of the version block, so phc is read at 16 + 4
            /// = 20. In a full header as Init lays it out, the same field is at byte 28. Returns 0
            /// for a null buffer or one shorter than 24 bytes, which cannot be told apart from a
            /// counter of 0.
            /// </summary>
            public static int GetPHC(byte[] buffer)
            {
                int phc = 0;

                if ((buffer != null) && (buffer.Length >= ezp_shared_version.Size + 8))
                {
                    phc = BitConverter.ToInt32(buffer, ezp_shared_version.Size + 4);
                }

                return phc;
            }

            /// <summary>
            /// Same convention as GetPHC: result is read at 16, straight after the version block,
            /// which is byte 24 of a full header. Returns 0 for a null buffer or one under 20
            /// bytes, the same value as a result with no bits set.
            /// </summary>
            public static int GetResult(byte[] buffer)
            {
                int result = 0;

                if ((buffer != null) && (buffer.Length >= ezp_shared_version.Size + 4))
                {
                    result = BitConverter.ToInt32(buffer, ezp_shared_version.Size);
                }

                return result;
            }

            /// <summary>
            /// Size is 33. Marker, length, result and phc take 4 bytes each, and the version block
            /// takes 16, which makes 32. The extra 1 is the m_cmd byte of EZPCmdWrapper, which is
            /// the first byte of the command itself. Init subtracts 1 so that byte is not counted
            /// twice.
            /// </summary>
            public static int Size { get { return 17 + ezp_shared_version.Size; } }
        }

        /// <summary>
        /// Filled from an embedded TLV whose tags 0 to 5 are year through second, per
        /// tlvEZPTimeStamp_t. An all-zero stamp marks a missing one; month 0 and day 0 are not
        /// valid for new DateTime, which throws if given them. If a field is added here, every
        /// constructor that fills a stamp field by field must set it too, or the enclosing struct
        /// constructor fails definite assignment.
        /// </summary>
        public struct EZPTimeStamp
        {
            public Int16 year;
            public Int16 month;
            public Int16 day;
            public Int16 hour;
            public Int16 minute;
            public Int16 second;
        }

        public ezp_shared_version m_version;
        public int m_protocolVersion;

        /// <summary>
        /// C# 5 does not allow a parameterless struct constructor, so this one takes a flag it
        /// never reads. Every field of the struct must be assigned before it returns.
        /// </summary>
        public EZPDatastore(bool dontcare)
        {
            // This zeroing must come before the init call. Inside a struct constructor, a method
            // cannot be called on m_version until all four of its fields are definitely assigned.
            m_version.major = m_version.minor = m_version.build = m_version.revision = 0;
            m_version.init(1, 202, 1, 3);
            m_protocolVersion = 1; // integer, greater than or equal means new features, features off if protocol is old
        }

        public struct MachineSpecs
        {
            public Int32 printerSN;
            public Int32 operatingHours;
            public UInt16 ctrlBdSN;
            public UInt16 ctrlBdRev;
            public UInt16 ctrlBdMfgYear;
            public UInt16 backplaneSN;
            public UInt16 backplaneMfgYear;
            public UInt16 heatersMicroRev;
            public UInt16 controlSWDateYear;
            public UInt16 driverSWDateYear;
            public UInt16 machineMfgYear;
            public byte machineKind;
            public byte machineMfgMonth;
            public byte machineMfgDay;
            public Int32 controlSWVersionMajor;
            public Int32 controlSWVersionMinor;
            public Int32 controlSWVersionBuild;
            public Int32 controlSWVersionRevision;
            public Int32 controlProtocolVersion;
            public byte controlSWDateMonth;
            public byte controlSWDateDay;
            public UInt16 driverSWVersionMajor;
            public UInt16 driverSWVersionMinor;
            public UInt16 driverSWVersionBuild;
            public UInt16 driverSWVersionRevision;
            public byte driverSWDateMonth;
            public byte driverSWDateDay;
            public byte ctrlBdMfgMonth;
            public byte ctrlBdMfgDay;
            public byte backplaneRev;
            public byte backplaneMfgMonth;
            public byte backplaneMfgDay;
            public byte PLDRev;
            public byte MDSRev;
            public byte CameraPLDRev;

            /// <summary>
            /// Tags follow tlvMachineSpecs_t. The field order here does not follow the tag order,
            /// and that does not matter, because each value is found by tag number. A missing tag
            /// leaves that field at 0.
            /// </summary>
            public MachineSpecs(byte[] buffer, int offset, int length)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.printerSN = o.getInt32(0, 0);
                this.operatingHours = o.getInt32(1, 0);
                this.ctrlBdSN = o.getUInt16(2, 0);
                this.ctrlBdRev = o.getUInt16(3, 0);
                this.ctrlBdMfgYear = o.getUInt16(4, 0);
                this.backplaneSN = o.getUInt16(5, 0);
                this.backplaneMfgYear = o.getUInt16(6, 0);
                this.heatersMicroRev = o.getUInt16(7, 0);
                this.controlSWDateYear = o.getUInt16(8, 0);
                this.driverSWDateYear = o.getUInt16(9, 0);
                this.machineMfgYear = o.getUInt16(10, 0);
                this.machineKind = o.getByte(11, 0);
                this.machineMfgMonth = o.getByte(12, 0);
                this.machineMfgDay = o.getByte(13, 0);
                this.controlSWVersionMajor = o.getInt32(14, 0);
                this.controlSWVersionMinor = o.getInt32(15, 0);
                this.controlSWVersionBuild = o.getInt32(16, 0);
                this.controlSWVersionRevision = o.getInt32(17, 0);
                // Tag 34 is last in tlvMachineSpecs_t but is read here, between tags 17 and 18.
                // Any reading order works as long as each literal matches its enum value.
                this.controlProtocolVersion = o.getInt32(34, 0);
                this.controlSWDateMonth = o.getByte(18, 0);
                this.controlSWDateDay = o.getByte(19, 0);
                this.driverSWVersionMajor = o.getUInt16(20, 0);
                this.driverSWVersionMinor = o.getUInt16(21, 0);
                this.driverSWVersionBuild = o.getUInt16(22, 0);
                this.driverSWVersionRevision = o.getUInt16(23, 0);
                this.driverSWDateMonth = o.getByte(24, 0);
                this.driverSWDateDay = o.getByte(25, 0);
                this.ctrlBdMfgMonth = o.getByte(26, 0);
                this.ctrlBdMfgDay = o.getByte(27, 0);
                this.backplaneRev = o.getByte(28, 0);
                this.backplaneMfgMonth = o.getByte(29, 0);
                this.backplaneMfgDay = o.getByte(30, 0);
                this.PLDRev = o.getByte(31, 0);
                this.MDSRev = o.getByte(32, 0);
                this.CameraPLDRev = o.getByte(33, 0);
            }
        }

        public struct BarcodeScanResult
        {
            public byte m_barcodeType;
            public byte m_success;
            public UInt32 m_numericBarcodeValue;

            /// <summary>
            /// Tags 0 to 2 follow tlvBarcodeScanResult_t. The barcode is held as an unsigned 32-bit
            /// number, not as text.
            /// </summary>
            public BarcodeScanResult(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                m_barcodeType = o.getByte(0, 0);
                m_success = o.getByte(1, 0);
                m_numericBarcodeValue = o.getUInt32(2, 0);
            }
        }

        /// <summary>
        /// The answer to a package scan request. Tags 0 to 4 follow tlvRfidTagScanResult_t.
        /// </summary>
        public struct RfidTagScanResult
        {
            public enum ResultCode_t
            {
                Unknown = 0,
                Success,
                TimeoutOccurred,
                TagScannerError,
                PackageTagError,
                NoCreditsOfKind,
                NoCreditsLeft,
            }

            public byte m_packType;
            public Int32 m_resultCode;
            public UInt32 m_updatedCrayonCount;
            public UInt32 m_updatedBuildCrayonCount;
            public UInt32 m_updatedSupportCrayonCount;

            public RfidTagScanResult(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                m_packType = o.getByte(0, 0);
                m_resultCode = o.getInt32(1, 0);
                m_updatedCrayonCount = o.getUInt32(2, 0);
                m_updatedBuildCrayonCount = o.getUInt32(3, 0);
                m_updatedSupportCrayonCount = o.getUInt32(4, 0);
            }
        }

        public enum tlvRfidTagScanResult_t : byte
        {
            packType_e = 0,
            resultCode_e = 1,
            updatedCrayonCount_e = 2,
            updatedBuildCrayonCount_e = 3,
            updatedSupportCrayonCount_e = 4,
        }

        public enum tlvBarcodeScanResult_t : byte
        {
            barcodeType_e = 0,
            success_e = 1,
            numericBarcodeValue_e = 2,
        }

        public enum tlvCalJob_t : byte
        {
            CalJobJet_e = 0,
            IterationsHighVol_e = 1,
            IterationsLowVol_e = 2,
            IterationsOffset_e = 3,
            jetCheckFailuresHighVol_e = 4,
            jetCheckFailuresLowVol_e = 5,
            jetCheckFailuresOffset_e = 6,
            StatusHighVol_e = 7,
            StatusLowVol_e = 8,
            StatusOffset_e = 9,
        }

        /// <summary>
        /// Values are implicit; the position of each name is the tag CommandEnables reads.
        /// Inserting a name shifts every later tag and breaks the literals in that constructor.
        /// </summary>
        public enum tlvCommandEnables_t : byte
        {
            // new mandatory action pass-fail items x/x
            StartJobEnable_e,
            EnterStandbyEnable_e,
            WakeSystemEnable_e,
            PauseJobEnable_e,
            ResumeJobEnable_e,
            ClearJobEnable_e,
            TerminateJobEnable_e,
            FinishJobEnable_e,
            CrossPlateUsageConfirmedEnable_e,
            CoverOpenEnable_e,
            MoveTableEnable_e,
            TrimCutEnable_e,
            FoamCutEnable_e,
            PrintheadsEnable_e,
            JetMaintBldEnable_e,
            JetMaintSptEnable_e,
            CameraEnable_e,
            PaperEnable_e,
            AddBldMatEnable_e,
            AddSptMatEnable_e,
            StopAllActionEnable_e,
            FunctionTestsEnable_e,
            CarriageHomeEnable_e,
            CarriageParkEnable_e,
            CutterPowerEnable_e,
            CutterPickupTestEnable_e,
            VacuumPowerEnable_e,
            FanPowerEnable_e,
            TableMoveDownEnable_e,
            TableMoveUpEnable_e,
            PaperAdvanceEnable_e,
            PaperSolenoidEnable_e,

            //************* enables must be kept mutually exclusive of job load and job running****************
            // new jet calibration/status command enables
            JetQuickRecoverEnable_e,                 //xox
            JetFullRecoverEnable_e,                  //oxx 
            JetSetupEnable_e,                        //xxx
            JetReplaceEnable_e,                      //xxx
            JetTestEnable_e,                         //xxx
            JetMultiTestEnable_e,                    //xxx
            JetPurgeEnable_e,                        //xxx
            JetFirePurgeEnable_e,                    //xxx
            JetWipeEnable_e,                         //xxx
            JetCalLowVolumeEnable_e,                 //xoo
            JetCalHighVolumeEnable_e,                //xoo
            JetCalOffsetEnable_e,                    //xoo
            JetVerifyOffsetEnable_e,                 //xoo
            JetVerifyChipLowVolEnable_e,             //xoo
            JetVerifyChipHighVolEnable_e,            //xoo
            JetAdjustVoltageEnable_e,                //xoo
            JetResetVoltageLastCalibratedEnable_e,   //xxx
            JetResetVoltageFactoryEnable_e,          //xoo
            JetResetOffsetsEnable_e,                 //oxx

            CutbackEnable_e,
        }

        public enum tlvConnectionStatus_t : byte
        {
            status_e = 0,
        }


        public enum tlvEZPTimeStamp_t : byte
        {
            year_e = 0,
            month_e = 1,
            day_e = 2,
            hour_e = 3,
            minute_e = 4,
            second_e = 5,
        }


        public enum tlvFaultStatus_t : byte
        {
            status1_e = 0,
            status2_e = 1,
        }

        public enum tlvJetCal_t : byte
        {
            JetCalJet_e = 0,
            HighVolumeHoldVoltage_e = 1,
            HighVolumeFireVoltage_e = 2,
            LowVolumeHoldVoltage_e = 3,
            LowVolumeFireVoltage_e = 4,
            NominalLoVolChipWeightAdjustIndex_e = 5,
            NominalHiVolChipWeightAdjustIndex_e = 6,
            CurrentOffsetX_e = 7,
            CurrentOffsetY_e = 8,
            HighVolCalState_e = 9,
            LowVolCalState_e = 10,
            HighVolCalAttempts_e = 11,
            LowVolCalAttempts_e = 12,
        }

        public enum tlvJetMemory_t : byte
        {
            normalFreq_e = 0,
            resonanceFreq_e = 1,
            testNormalHoldVoltage_e = 2,
            testNormalFireVoltage_e = 3,
            testResonanceHoldVoltage_e = 4,
            testResonanceFireVoltage_e = 5,
            factoryNormalHoldVoltage_e = 6,
            factoryNormalFireVoltage_e = 7,
            factoryResonanceHoldVoltage_e = 8,
            factoryResonanceFireVoltage_e = 9,
            lastNormalHoldVoltage_e = 10,
            lastNormalFireVoltage_e = 11,
            lastResonanceHoldVoltage_e = 12,
            lastResonanceFireVoltage_e = 13,
            temperatureOffset_e = 14,
            numberOfFailures_e = 15,
            numberOfRecoveries_e = 16,
            numberOfHours_e = 17,
            frequencyProfile_e = 18,
            compatibleJet_e = 19,
            checksumValid_e = 20,
            jetMemoryJet_e = 21,
            serialNumberLength_e = 22,
            modelTypeLength_e = 23,
            startDateLength_e = 24,
            lastSavedDateLength_e = 25,
            serialNumber_e = 26,
            modelType_e = 27,
            startDate_e = 28,
            lastSavedDate_e = 29,
        }


        public enum tlvJetStatus_t : byte
        {
            whichJet_e = 0,
            jetState_e = 1,
            jetTest_e = 2,
            jetRecover_e = 3,
            jetCondition_e = 4,
            jetStateTime_sec_e = 5,
        }

        public enum tlvJetUsage_t : byte
        {
            JetUsageJet_e = 0,
            ProgrammedHoldVoltage_e = 1,
            ProgrammedFireVoltage_e = 2,
            LastLowVolJetCheckResult_e = 3,
            LastHighVolJetCheckResult_e = 4,
            JetDeliveryType_e = 5,
            NewJetSetupHasBeenRun_e = 6,
        }

        public enum tlvJobStatus_t : byte
        {
            jobStartTime_e = 0,
            jobCompleteTime_e = 1,
            jobLastLayerComple_e = 2,
            jobDuration_sec_e = 3,
            jobTimeElapsed_sec_e = 4,
            jobTimeRemaining_sec_e = 5,
            numberOfLayersTotal_e = 6,
            numberOfLayersPrinted_e = 7,
            buildJetCheckPreFailures_e = 8,
            buildJetCheckPostFailures_e = 9,
            buildJetCheckStoppages_e = 10,
            supportJetCheckPreFailures_e = 11,
            supportJetCheckPostFailures_e = 12,
            supportJetCheckStoppages_e = 13,
            jobState_e = 14,
            jobName_e = 15,
            tootsState_e = 16,
            tankLevelState_e = 17,
            calName_e = 18,
            crayonCreditsState_e = 19,
        }

        public enum tlvLEDStatus_t : byte
        {
            power_e = 0,
            busy_e = 1,
            caution_e = 2,
            intervention_e = 3,
        }

        /// <summary>
        /// There is no value 6 here. Numbering skips from 5 to 7, and MDSDevice reads 7 and 8 to
        /// match.
        /// </summary>
        public enum tlvMDSDevice_t : byte
        {
            whichJetVol_e = 0,
            state_e = 1,
            calSequenceNumber_e = 2,
            HWcounts_e = 3,
            cardLowLimit_mg_e = 4,
            cardHighLimit_mg_e = 5,
            cardTartget_mg_e = 7,
            cardMeasured_mg_e = 8,
        }

        public enum tlvMachineSpecs_t : byte
        {
            printerSN_e = 0,
            operatingHours_e = 1,
            ctrlBdSN_e = 2,
            ctrlBdRev_e = 3,
            ctrlBdMfgYear_e = 4,
            backplaneSN_e = 5,
            backplaneMfgYear_e = 6,
            heatersMicroRev_e = 7,
            controlSWDateYear_e = 8,
            driverSWDateYear_e = 9,
            machineMfgYear_e = 10,
            machineKind_e = 11,
            machineMfgMonth_e = 12,
            machineMfgDay_e = 13,
            controlSWVersionMajor_e = 14,
            controlSWVersionMinor_e = 15,
            controlSWVersionBuild_e = 16,
            controlSWVersionRevision_e = 17,
            controlSWDateMonth_e = 18,
            controlSWDateDay_e = 19,
            driverSWVersionMajor_e = 20,
            driverSWVersionMinor_e = 21,
            driverSWVersionBuild_e = 22,
            driverSWVersionRevision_e = 23,
            driverSWDateMonth_e = 24,
            driverSWDateDay_e = 25,
            ctrlBdMfgMonth_e = 26,
            ctrlBdMfgDay_e = 27,
            backplaneRev_e = 28,
            backplaneMfgMonth_e = 29,
            backplaneMfgDay_e = 30,
            PLDRev_e = 31,
            MDSRev_e = 32,
            CameraPLDRev_e = 33,
            controlProtocolVersion_e = 34,
        }

        public struct MaterialBarcode
        {
            public EZPTimeStamp m_timestamp;
            public byte m_barCodeLength;
            public string m_barCode;
        }

        public struct MaterialBarcodeInfo
        {
            public EZPTimeStamp timestamp;
            public MaterialBrand_t brand;
            public UInt32 crayonCount;
            public string barCode;
        }

        public enum tlvMaterialBarcodeInfo_t : byte
        {
            MaterialBarcodeInfoTimestamp_e = 0,
            MaterialBarcodeInfoBrand_e = 1,
            MaterialBarcodeInfoBarCode_e = 2,
            MaterialBarcodeInfoCrayonCount_e = 3,
        }

        public enum tlvMaterialBarcode_t : byte
        {
            timestamp_e = 0,
            barCodeLength_e = 1,
        }

        public enum tlvMultiJetCheck_t : byte
        {
            MultiJetCheckJet_e = 0,
            JetCheckCount_e = 1, //Keeps track locally for multiple jet checks
            JetCheckPasses_e = 2, //Keeps track locally for multiple jet checks
            JetCheckFailures_e = 3,  //Keeps track locally for multiple jet checks
            MultiJetCheckActive_e = 4,  //Keeps track locally for multiple jet checks
        }

        public enum tlvPlateStatus_t : byte
        {
            plateCondition_e = 0,
            plateAction_e = 1,
            plateLevel_e = 2,
            foamHeightRemaining_inch_e = 3,
            plateBarcodeNumber_e = 4,
            milsToTrim_e = 5,
            milsToTrimMin_e = 6,
            milsToTrimMax_e = 7,
            milsToTrimIncrement_e = 8,
        }

        public enum tlvRegList_t : byte
        {
            RegListTransactionId_e = 0,
            RegListStatus_e = 1,
            RegListError_e = 2,
            RegListTarget_e = 3,
            RegList0_e = 4,
            RegList1_e = 5,
            RegList2_e = 6,
        }

        public enum tlvTableStatus_t : byte
        {
            CurrentTablePosition_e = 0,
            TopOfFoamPosition_inch_e = 1,
            TableStatus_e = 2,
        }

        public enum tlvThermalDevice_t : byte
        {
            setPt_degC_e = 0,
            reading_degC_e = 1,
            toleranceUL_degC_e = 2,
            toleranceLL_degC_e = 3,
            rangeUL_degC_e = 4,
            rangeLL_degC_e = 5,
            setptDefault_degC_e = 6,
            calOffset_degC_e = 7,
            current_e = 8,
            commFault_e = 9,
            stabilizing_e = 10,
            whichDevice_e = 11,
            outOfToleranceCountUL_e = 12,
            outOfToleranceCountLL_e = 13,
        }

        public struct RegList
        {
            public UInt32 transactionId;
            public RegListStatus_t status;
            public RegListError_t error;
            public DateTime targetDateTime;      // FILETIME encoded value in the structure, so this must be converted to a DateTime
            public DateTime[] availableDateTime; // FILETIME encoded value in the structure, so this must be converted to a DateTime

            /// <summary>
            /// Status and error each come from one byte and are cast without a range check, so an
            /// unknown byte keeps its number with no name. A missing error tag gives 0, which is
            /// RegListNoError, so an absent error reads as success.
            /// </summary>
            public RegList(Byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                transactionId = o.getUInt32(0, 0);
                status = (RegListStatus_t)o.getByte(1, (byte)0);
                error = (RegListError_t)o.getByte(2, (byte)0);
                // FromFileTime converts to local time and throws ArgumentOutOfRangeException for a
                // negative value. A missing tag gives 0, the FILETIME epoch, not
                // DateTime.MinValue.
                targetDateTime = DateTime.FromFileTime(o.getInt64(3, 0));
                // There are always exactly three slots, from tags 4, 5 and 6, whether or not the
                // server sent all of them. Missing ones hold the FILETIME epoch.
                availableDateTime = new DateTime[3] { DateTime.FromFileTime(o.getInt64(4, 0)), DateTime.FromFileTime(o.getInt64(5, 0)), DateTime.FromFileTime(o.getInt64(6, 0)) };
            }
        }

        // EZP Commands and Message Structures
        public struct ezp_shared_version
        {
            /// <summary>
            /// Written and read in this order, 4 bytes each; changing the order changes the header
            /// layout.
            /// </summary>
            public int major;
            public int minor;
            public int build;
            public int revision;

            /// <summary>
            /// Four Int32 parts at 4 bytes each. CmdWrapper.Size and the offsets in GetPHC and
            /// GetResult are built on this value, so it must change with the field count.
            /// </summary>
            public static int Size { get { return 16; } }

            /// <summary>
            /// Writes major, minor, build and revision in that order, and returns offset + 16 so
            /// that writes can be chained. There is no bounds check: the buffer must have 16 free
            /// bytes from offset, or Array.CopyTo throws.
            /// </summary>
            public int CopyTo(Byte[] buffer, int offset)
            {
                byte[] tmp;

                tmp = System.BitConverter.GetBytes(major);
                tmp.CopyTo(buffer, offset);
                offset += 4;

                tmp = System.BitConverter.GetBytes(minor);
                tmp.CopyTo(buffer, offset);
                offset += 4;

                tmp = System.BitConverter.GetBytes(build);
                tmp.CopyTo(buffer, offset);
                offset += 4;

                tmp = System.BitConverter.GetBytes(revision);
                tmp.CopyTo(buffer, offset);
                offset += 4;

                return offset;
            }

            /// <summary>
            /// Same layout and the same 16-byte step as the instance CopyTo, but it takes its parts
            /// from a System.Version, which must not be null.
            /// </summary>
            public static int CopyTo(System.Version version, Byte[] buffer, int offset)
            {
                byte[] tmp;

                tmp = System.BitConverter.GetBytes(version.Major);
                tmp.CopyTo(buffer, offset);
                offset += 4;

                tmp = System.BitConverter.GetBytes(version.Minor);
                tmp.CopyTo(buffer, offset);
                offset += 4;

                tmp = System.BitConverter.GetBytes(version.Build);
                tmp.CopyTo(buffer, offset);
                offset += 4;

                tmp = System.BitConverter.GetBytes(version.Revision);
                tmp.CopyTo(buffer, offset);
                offset += 4;

                return offset;
            }

            /// <summary>
            /// Returns null for a null buffer or fewer than offset + 16 bytes. The Version
            /// constructor throws ArgumentOutOfRangeException if any part read is negative, such as
            /// a -1 written for an unset Build or Revision.
            /// </summary>
            public static System.Version GetVersion(byte[] buffer, int offset)
            {
                System.Version v = null;

                if ((buffer != null) && (buffer.Length >= (offset + Size)))
                {
                    int major, minor, build, revision;

                    major = BitConverter.ToInt32(buffer, offset);
                    offset += 4;
                    minor = BitConverter.ToInt32(buffer, offset);
                    offset += 4;
                    build = BitConverter.ToInt32(buffer, offset);
                    offset += 4;
                    revision = BitConverter.ToInt32(buffer, offset);
                    offset += 4;

                    v = new Version(major, minor, build, revision);
                }

                return v;
            }

            /// <summary>
            /// Sets all four parts at once. The EZPDatastore constructor can call it only after
            /// m_version is fully assigned.
            /// </summary>
            public void init(int _major, int _minor, int _build, int _revision)
            {
                major = _major;
                minor = _minor;
                build = _build;
                revision = _revision;
            }
        }

        public struct ServerStatus
        {
            public byte m_systemState;
            public byte m_carriageStatus; // added for remote GUI detection of carriage busy state
            public byte m_plateCondition;
            public byte m_coverState;
            public byte m_coverOpenState;
            public byte m_buildTankLevel;
            public byte m_supportTankLevel;
            public byte m_buildTankPercent;
            public byte m_supportTankPercent;
            public byte m_papertapeState;
            public byte m_cameraState;
            public byte m_cameraImageState;
            public byte m_cameraFocusState;
            public byte m_cameraOffsetCalState;
            public byte m_cutterState;
            public byte m_vacuumState;
            public byte m_guiConnections;
            /// <summary>
            /// This is the only field stored as an enum. The cast in the constructor does not check
            /// the range, so an unknown byte keeps its number with no name.
            /// </summary>
            public CmdLockoutState_t m_cmdLockoutState; // enum assigned to typed data
            public byte m_oneTouchLogRetrieval;
            public byte m_actionStatus; // add to ServerStatus so the calling software confirm the whole device as being 100.0% stopped
            public byte m_smartCalExpTime; // smartCal, remote
            public byte m_thermalState;

            /// <summary>
            /// Tags follow tlvServerStatus_t. Carriage status is tag 18 even though it is read
            /// second, because lookups go by tag, not by position. Every field falls back to 0, so
            /// a missing lockout tag reads as CmdLockoutUnknown.
            /// </summary>
            public ServerStatus(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.m_systemState = o.getByte(0, 0);
                this.m_carriageStatus = o.getByte(18, 0);
                this.m_plateCondition = o.getByte(1, 0);
                this.m_coverState = o.getByte(2, 0);
                this.m_coverOpenState = o.getByte(3, 0);
                this.m_buildTankLevel = o.getByte(4, 0);
                this.m_supportTankLevel = o.getByte(5, 0);
                this.m_buildTankPercent = o.getByte(6, 0);
                this.m_supportTankPercent = o.getByte(7, 0);
                this.m_papertapeState = o.getByte(8, 0);
                this.m_cameraState = o.getByte(9, 0);
                this.m_cameraImageState = o.getByte(10, 0);
                this.m_cameraFocusState = o.getByte(11, 0);
                this.m_cameraOffsetCalState = o.getByte(12, 0);
                this.m_cutterState = o.getByte(13, 0);
                this.m_vacuumState = o.getByte(14, 0);
                this.m_guiConnections = o.getByte(15, 0);
                this.m_cmdLockoutState = (CmdLockoutState_t)o.getByte(16, (byte)0);
                this.m_oneTouchLogRetrieval = o.getByte(17, 0);
                this.m_actionStatus = o.getByte(19, 0);
                this.m_smartCalExpTime = o.getByte(20, 0);
                this.m_thermalState = o.getByte(21, 0);
            }
        }

        /// <summary>
        /// Keep these values in step with the literals in the ServerStatus constructor. The
        /// carriage, action, SmartCal and thermal tags were given numbers 18 to 21 after the
        /// others.
        /// </summary>
        public enum tlvServerStatus_t : byte
        {
            ss_systemState_e = 0,
            ss_plateCondition_e = 1,
            ss_coverState_e = 2,
            ss_coverOpenState_e = 3,
            ss_buildTankLevel_e = 4,
            ss_supportTankLevel_e = 5,
            ss_buildTankPercent_e = 6,
            ss_supportTankPercent_e = 7,
            ss_papertapeState_e = 8,
            ss_cameraState_e = 9,
            ss_cameraImageState_e = 10,
            ss_cameraFocusState_e = 11,
            ss_cameraOffsetCalState_e = 12,
            ss_cutterState_e = 13,
            ss_vacuumState_e = 14,
            ss_guiConnections_e = 15,
            ss_cmdLockoutState_e = 16,
            ss_oneTouchLogRetrievalState_e = 17,
            ss_carriageStatus_e = 18,
            ss_generalActionStatus_e = 19,
            ss_smartCalExpTime_e = 20,
            ss_thermalState_e = 21,
        }

        public struct JobStatus
        {
            public EZPTimeStamp m_jobStartTime;
            public EZPTimeStamp m_jobLastLayerCompleteTime;   // last completed layer, if too soon, unstable/no maintenance being performed
            public Int32 m_jobTimeElapsed_sec;
            public Int32 m_jobTimeRemaining_sec;
            public Int32 numberOfLayersTotal;
            public Int32 numberOfLayersPrinted;
            public Int32 m_buildJetCheckPreFailures;
            public Int32 m_buildJetCheckPostFailures;
            public Int32 m_buildJetCheckStoppages;
            public Int32 m_supportJetCheckPreFailures;
            public Int32 m_supportJetCheckPostFailures;
            public Int32 m_supportJetCheckStoppages;
            public Byte m_jobState;
            public Byte m_tootsState;
            public Byte m_tankLevelState;
            public Byte m_crayonCreditsState; // 1 build credits used up, 2 support credits used up
            public string m_jobName;
            public string m_calName;

            /// <summary>
            /// The two timestamps are embedded TLVs at tags 0 and 2; a missing one leaves an
            /// all-zero stamp. Job and cal names default to "", so they are never null after
            /// decoding.
            /// </summary>
            public JobStatus(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                TlvObject oo = o.getEmbeddedTlvObject(0);
                if (oo == null)
                {
                    this.m_jobStartTime = new EZPTimeStamp();
                }
                else
                {
                    // Both branches must set the whole stamp. In a struct constructor every field,
                    // including each part of a nested struct, must be definitely assigned before
                    // it returns.
                    this.m_jobStartTime.year = oo.getInt16(0, 0);
                    this.m_jobStartTime.month = oo.getInt16(1, 0);
                    this.m_jobStartTime.day = oo.getInt16(2, 0);
                    this.m_jobStartTime.hour = oo.getInt16(3, 0);
                    this.m_jobStartTime.minute = oo.getInt16(4, 0);
                    this.m_jobStartTime.second = oo.getInt16(5, 0);
                }
                oo = o.getEmbeddedTlvObject(2);
                if (oo == null)
                {
                    this.m_jobLastLayerCompleteTime = new EZPTimeStamp();
                }
                else
                {
                    // Same rule as the stamp above: all six parts are set here, or the whole stamp
                    // is replaced by a zeroed one.
                    this.m_jobLastLayerCompleteTime.year = oo.getInt16(0, 0);
                    this.m_jobLastLayerCompleteTime.month = oo.getInt16(1, 0);
                    this.m_jobLastLayerCompleteTime.day = oo.getInt16(2, 0);
                    this.m_jobLastLayerCompleteTime.hour = oo.getInt16(3, 0);
                    this.m_jobLastLayerCompleteTime.minute = oo.getInt16(4, 0);
                    this.m_jobLastLayerCompleteTime.second = oo.getInt16(5, 0);
                }
                this.m_jobTimeElapsed_sec = o.getInt32(4, 0);
                this.m_jobTimeRemaining_sec = o.getInt32(5, 0);
                this.numberOfLayersTotal = o.getInt32(6, 0);
                this.numberOfLayersPrinted = o.getInt32(7, 0);
                this.m_buildJetCheckPreFailures = o.getInt32(8, 0);
                this.m_buildJetCheckPostFailures = o.getInt32(9, 0);
                this.m_buildJetCheckStoppages = o.getInt32(10, 0);
                this.m_supportJetCheckPreFailures = o.getInt32(11, 0);
                this.m_supportJetCheckPostFailures = o.getInt32(12, 0);
                this.m_supportJetCheckStoppages = o.getInt32(13, 0);
                this.m_jobState = o.getByte(14, 0);
                this.m_tootsState = o.getByte(16, 0);
                this.m_tankLevelState = o.getByte(17, 0);
                this.m_jobName = o.getString(15, "");
                this.m_calName = o.getString(18, "");
                this.m_crayonCreditsState = o.getByte(19, 0);
            }
        }

        public struct LEDStatus
        {
            public byte m_power;
            public byte m_busy;
            public byte m_caution;
            public byte m_intervention;

            public LEDStatus(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.m_power = o.getByte(0, 0);
                this.m_busy = o.getByte(1, 0);
                this.m_caution = o.getByte(2, 0);
                this.m_intervention = o.getByte(3, 0);
            }
        }

        public enum LEDState_t
        {
            LED_Off,
            LED_Blink,
            LED_On,
        }

        /// <summary>
        /// A single 32-bit word from tag 0. A missing tag reads as 0, with no bits set.
        /// </summary>
        public struct ConnectionStatus // remote shared with zalbefen.exe
        {
            public Int32 m_status;

            public ConnectionStatus(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.m_status = o.getInt32(0, 0);
            }
        }

        public struct FaultStatus
        {
            public Int32 m_status1;
            public Int32 m_status2;

            /// <summary>
            /// Two 32-bit words from tags 0 and 1, per tlvFaultStatus_t. A missing word reads as 0,
            /// with no fault bits set.
            /// </summary>
            public FaultStatus(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.m_status1 = o.getInt32(0, 0);
                this.m_status2 = o.getInt32(1, 0);
            }
        }

        public struct JetMemory
        {
            public Int32 normalFreq;               //normal operating frequency
            public Int32 resonanceFreq;            //Resonance frequency
            public Int32 testNormalHoldVoltage;     //last test normal Hold head voltage
            public Int32 testNormalFireVoltage;     //last test normal fire head voltage
            public Int32 testResonanceHoldVoltage;  //Test Resonance hold Head Voltage
            public Int32 testResonanceFireVoltage;  //Test Resonance fire Head Voltage
            public Int32 factoryNormalHoldVoltage;  //factory setting normal hold voltage
            public Int32 factoryNormalFireVoltage;  //factory setting normal fireVoltage
            public Int32 factoryResonanceHoldVoltage; //factory set reso hold voltage
            public Int32 factoryResonanceFireVoltage; //factory set reso fire voltage
            public Int32 lastNormalHoldVoltage;     //last field calibrated normal hold voltage
            public Int32 lastNormalFireVoltage;     //last field calibrated normal fire voltage
            public Int32 lastResonanceHoldVoltage;  //last field calibrated resonance hold voltage
            public Int32 lastResonanceFireVoltage;  //last field calibrated resonance fire voltage
            public Int32 numberOfFailures;          //Number of machine Failures events
            public Int32 numberOfRecoveries;        //Number of machine Recover events
            public Int32 numberOfHours;             //Number of Hours of use
            public Byte WhichJet;		       //which jet, 0/1 for low/high vol
            public string serialNumber;           //Serial Number String"
            public string modelType;              //cartridge Type string"
            public string startDate;              //Manufacturing date string"
            public string lastSavedDate;          //Last Update date string"

            /// <summary>
            /// Tags follow tlvJetMemory_t. Tags 14, 18, 19, 20 and 22 to 25 are not decoded into
            /// this struct. WhichJet is tag 21, and the four strings come from tags 26 to 29,
            /// defaulting to "" so they are never null.
            /// </summary>
            public JetMemory(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.normalFreq = o.getInt32(0, 0);
                this.resonanceFreq = o.getInt32(1, 0);
                this.testNormalHoldVoltage = o.getInt32(2, 0);
                this.testNormalFireVoltage = o.getInt32(3, 0);
                this.testResonanceHoldVoltage = o.getInt32(4, 0);
                this.testResonanceFireVoltage = o.getInt32(5, 0);
                this.factoryNormalHoldVoltage = o.getInt32(6, 0);
                this.factoryNormalFireVoltage = o.getInt32(7, 0);
                this.factoryResonanceHoldVoltage = o.getInt32(8, 0);
                this.factoryResonanceFireVoltage = o.getInt32(9, 0);
                this.lastNormalHoldVoltage = o.getInt32(10, 0);
                this.lastNormalFireVoltage = o.getInt32(11, 0);
                this.lastResonanceHoldVoltage = o.getInt32(12, 0);
                this.lastResonanceFireVoltage = o.getInt32(13, 0);
                this.numberOfFailures = o.getInt32(15, 0);
                this.numberOfRecoveries = o.getInt32(16, 0);
                this.numberOfHours = o.getInt32(17, 0);
                this.WhichJet = o.getByte(21, 0);
                this.serialNumber = o.getString(26, "");
                this.modelType = o.getString(27, "");
                this.startDate = o.getString(28, "");
                this.lastSavedDate = o.getString(29, "");
            }
        }

        public struct JetStatus
        {
            public byte m_whichJet;
            public byte m_jetState;
            public byte m_jetTest;
            public byte m_jetRecover;
            public byte m_jetCondition;
            public Int32 m_jetStateTime_sec;

            /// <summary>
            /// Tags 0 to 5 follow tlvJetStatus_t. State time is an Int32; the rest are single
            /// bytes, cast by callers as needed.
            /// </summary>
            public JetStatus(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.m_whichJet = o.getByte(0, 0);
                this.m_jetState = o.getByte(1, 0);
                this.m_jetTest = o.getByte(2, 0);
                this.m_jetRecover = o.getByte(3, 0);
                this.m_jetCondition = o.getByte(4, 0);
                this.m_jetStateTime_sec = o.getInt32(5, 0);
            }
        }

        public struct JetUsage
        {
            public Int32 WhichJet;
            public Int32 ProgrammedHoldVoltage;
            public Int32 ProgrammedFireVoltage;
            public Int32 LastLowVolJetCheckResult;
            public Int32 LastHighVolJetCheckResult;
            public Int32 JetDeliveryType;
            public Boolean NewJetSetupHasBeenRun;

            public JetUsage(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.WhichJet = o.getInt32(0, 0);
                this.ProgrammedHoldVoltage = o.getInt32(1, 0);
                this.ProgrammedFireVoltage = o.getInt32(2, 0);
                this.LastLowVolJetCheckResult = o.getInt32(3, 0);
                this.LastHighVolJetCheckResult = o.getInt32(4, 0);
                this.JetDeliveryType = o.getInt32(5, 0);
                // This is the only boolean here that defaults to true. A missing tag counts as
                // setup already having been run, while the other booleans fall back to false.
                this.NewJetSetupHasBeenRun = o.getBool(6, true);
            }
        }

        public struct JetCal
        {
            public Int32 WhichJet;
            public Int32 HighVolumeHoldVoltage;
            public Int32 HighVolumeFireVoltage;
            public Int32 LowVolumeHoldVoltage;
            public Int32 LowVolumeFireVoltage;
            public Int32 NominalLoVolChipWeightAdjustIndex;
            public Int32 NominalHiVolChipWeightAdjustIndex;
            public float CurrentOffsetX;
            public float CurrentOffsetY;
            public JetCalState_t HighVolCalState;
            public JetCalState_t LowVolCalState;
            public Int32 HighVolCalAttempts;
            public Int32 LowVolCalAttempts;

            /// <summary>
            /// Voltages and indexes are Int32, the two offsets are floats at tags 7 and 8, and both
            /// cal states are read as Int32 and cast with no range check. A missing state reads as
            /// 0, which is CalUnknown.
            /// </summary>
            public JetCal(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.WhichJet = o.getInt32(0, 0);
                this.HighVolumeHoldVoltage = o.getInt32(1, 0);
                this.HighVolumeFireVoltage = o.getInt32(2, 0);
                this.LowVolumeHoldVoltage = o.getInt32(3, 0);
                this.LowVolumeFireVoltage = o.getInt32(4, 0);
                this.NominalLoVolChipWeightAdjustIndex = o.getInt32(5, 0);
                this.NominalHiVolChipWeightAdjustIndex = o.getInt32(6, 0);
                this.CurrentOffsetX = o.getFloat(7, 0.0f);
                this.CurrentOffsetY = o.getFloat(8, 0.0f);
                this.HighVolCalState = (JetCalState_t)o.getInt32(9, 0);
                offset += 4;
                this.LowVolCalState = (JetCalState_t)o.getInt32(10, 0);
                offset += 4;
                this.HighVolCalAttempts = o.getInt32(11, 0);
                this.LowVolCalAttempts = o.getInt32(12, 0);
            }
        }

        public struct CalJob
        {
            public Int32 WhichJet;
            public Int32 IterationsHighVol;
            public Int32 IterationsLowVol;
            public Int32 IterationsOffset;
            public Int32 jetCheckFailuresHighVol;
            public Int32 jetCheckFailuresLowVol;
            public Int32 jetCheckFailuresOffset;
            public Int32 StatusHighVol;
            public Int32 StatusLowVol;
            public Int32 StatusOffset;

            /// <summary>
            /// Tags 0 to 9 follow tlvCalJob_t, all Int32, each falling back to 0.
            /// </summary>
            public CalJob(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.WhichJet = o.getInt32(0, 0);
                this.IterationsHighVol = o.getInt32(1, 0);
                this.IterationsLowVol = o.getInt32(2, 0);
                this.IterationsOffset = o.getInt32(3, 0);
                this.jetCheckFailuresHighVol = o.getInt32(4, 0);
                this.jetCheckFailuresLowVol = o.getInt32(5, 0);
                this.jetCheckFailuresOffset = o.getInt32(6, 0);
                this.StatusHighVol = o.getInt32(7, 0);
                this.StatusLowVol = o.getInt32(8, 0);
                this.StatusOffset = o.getInt32(9, 0);
            }
        }

        public struct MDSDevice
        {
            public JetVolume_t whichJetVol;
            public MDSstate_t state;
            public MDScalSequence_t calSequenceNumber;
            public Int32 HWcounts;			//Count value
            public Int32 cardLowLimit_mg;		//LowLimit Of Card weight mg
            public Int32 cardHighLimit_mg;		//HiLimit Of Card weight mg
            public Int32 cardTartget_mg;		//Target of Card weight mg
            public Int32 cardMeasured_mg;		//Weight of card, mg

            /// <summary>
            /// tlvMDSDevice_t has no tag 6, so the target is tag 7 and the measured weight is tag
            /// 8. A missing jet tag reads as 0, which is JetLowVolBld, a real jet rather than an
            /// unknown one.
            /// </summary>
            public MDSDevice(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.whichJetVol = (JetVolume_t)o.getByte(0, 0);
                this.state = (MDSstate_t)o.getByte(1, 0);
                this.calSequenceNumber = (MDScalSequence_t)o.getByte(2, 0);
                this.HWcounts = o.getInt32(3, 0);
                this.cardLowLimit_mg = o.getInt32(4, 0);
                this.cardHighLimit_mg = o.getInt32(5, 0);
                this.cardTartget_mg = o.getInt32(7, 0);
                this.cardMeasured_mg = o.getInt32(8, 0);
            }
        }

        public struct MultiJetCheck
        {
            public Int32 WhichJet;
            public Int32 JetCheckCount;  //How Many checks did we do of 10.
            public Int32 JetCheckPasses; //How many passes have we gotten
            public Int32 JetCheckFailures;  //How many failures have we gotten
            public Boolean MultiJetCheckActive; //Multiple jet checks active

            /// <summary>
            /// Tags 0 to 4 follow tlvMultiJetCheck_t. Active falls back to false when the tag is
            /// missing.
            /// </summary>
            public MultiJetCheck(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.WhichJet = o.getInt32(0, 0);
                this.JetCheckCount = o.getInt32(1, 0);
                this.JetCheckPasses = o.getInt32(2, 0);
                this.JetCheckFailures = o.getInt32(3, 0);
                this.MultiJetCheckActive = o.getBool(4, false);
            }
        }

        public struct PlateStatus
        {
            public PlateCondition_t plateCondition;
            public PlateActions_t plateAction;
            public PlateLevel_t plateLevel;
            public float foamHeightRemaining_inch;  //% or foam height
            public Int32 plateBarcodeNumber;
            public UInt32 milsToTrim;
            public UInt32 milsToTrimMin;
            public UInt32 milsToTrimMax;
            public UInt32 milsToTrimIncrement;

            /// <summary>
            /// Tags 0 to 8 follow tlvPlateStatus_t. The three enums are cast from bytes with no
            /// range check. A missing condition reads as 0, which is PlateUnknown.
            /// </summary>
            public PlateStatus(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.plateCondition = (PlateCondition_t)o.getByte(0, 0);
                this.plateAction = (PlateActions_t)o.getByte(1, 0);
                this.plateLevel = (PlateLevel_t)o.getByte(2, 0);
                this.foamHeightRemaining_inch = o.getFloat(3, 0.0f);
                this.plateBarcodeNumber = o.getInt32(4, 0);
                // Without these tags, trimming runs from 2 to 10 mils in steps of 2, which gives
                // (10 - 2) / 2 + 1 = 5 choices: 2, 4, 6, 8 and 10.
                this.milsToTrim = o.getUInt32(5, 10);
                this.milsToTrimMin = o.getUInt32(6, 2);
                this.milsToTrimMax = o.getUInt32(7, 10);
                this.milsToTrimIncrement = o.getUInt32(8, 2);
            }
        }

        public struct TableStatus
        {
            public float CurrentTablePosition;
            public float TopOfFoamPosition_inch;  //Absolute distance from the arm, updated at the end of every job.
            public TableStatus_t tableStatus;

            /// <summary>
            /// A missing status tag reads as 0, which is tableAtHome. TableStatus_t has no unknown
            /// value, so an absent status looks like a table at home.
            /// </summary>
            public TableStatus(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.CurrentTablePosition = o.getFloat(0, 0.0f);
                this.TopOfFoamPosition_inch = o.getFloat(1, 0.0f);
                this.tableStatus = (TableStatus_t)o.getByte(2, (byte)0);
            }
        }

        public struct TankDevices
        {
            public byte buildTankLevel;
            public byte supportTankLevel;
            public byte buildTankPercent;
            public byte supportTankPercent;
            public byte buildNagForMaterialBarcode;
            public byte supportNagForMaterialBarcode;
            public MaterialBarcodeInfo materialBarcodeBuild;
            public MaterialBarcodeInfo materialBarcodeSupport;
            public Boolean materialBarcodesSupported;
            public byte buildNeedMaterialSerialNumber;              // SN required, if not already entered.
            public byte supportNeedMaterialSerialNumber;            // SN required, if not already entered.
            public EZPTimeStamp buildDisableTimeStamp;
            public EZPTimeStamp supportDisableTimeStamp;
            public byte m_buildTankPressureState;                   // do-not-print indicator
            public byte m_supportTankPressureState;                 // do-not-print indicator
            public byte m_buildCrayonsNeeded;                       // total usage layers required indicator
            public byte m_supportCrayonsNeeded;                     // total usage layers required indicator
            public byte m_tankLevelMeasurementType;                 // selects cap-rod or pressure reservoir (default) measurement system
            public Boolean m_tankPressureSystemTestPassed;          // end button result of air "O-ring leak" on the tanks test
            public EZPTimeStamp m_tankPressureSystemTestTime;       // prompt to test when the tanks cannot be activated for the job.
            public Boolean m_buildMaterialShortage;                 // ready at least enough build material quantities to surely complete a job
            public Boolean m_supportMaterialShortage;               // ready at least enough support capsules to surely complete a job
            public int m_filterLifetimeRemainingSecs;               // extend filer life-time with each job...
            public float m_buildCredits;                            // material credits the printer holds
            public float m_supportCredits;

            /// <summary>
            /// Tags follow tlvTankDevices_t and are looked up by number, so reading 6 and 7 after 8
            /// to 12 changes nothing. Every field must still be assigned on each path, because this
            /// is a struct constructor.
            /// </summary>
            public TankDevices(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.buildTankLevel = o.getByte(0, 0);
                this.supportTankLevel = o.getByte(1, 0);
                this.buildTankPercent = o.getByte(2, 0);
                this.supportTankPercent = o.getByte(3, 0);
                this.buildNagForMaterialBarcode = o.getByte(4, 0);
                this.supportNagForMaterialBarcode = o.getByte(5, 0);

                this.materialBarcodesSupported = o.getBool(8, false);
                this.buildNeedMaterialSerialNumber = o.getByte(9, 0);           // move from prior embedded version
                this.supportNeedMaterialSerialNumber = o.getByte(10, 0);        // move from prior embedded version
                TlvObject oo = o.getEmbeddedTlvObject(11);
                if (oo == null)
                {
                    this.buildDisableTimeStamp = new EZPTimeStamp();
                }
                else
                {
                    this.buildDisableTimeStamp.year = oo.getInt16(0, 0);
                    this.buildDisableTimeStamp.month = oo.getInt16(1, 0);
                    this.buildDisableTimeStamp.day = oo.getInt16(2, 0);
                    this.buildDisableTimeStamp.hour = oo.getInt16(3, 0);
                    this.buildDisableTimeStamp.minute = oo.getInt16(4, 0);
                    this.buildDisableTimeStamp.second = oo.getInt16(5, 0);
                }
                oo = o.getEmbeddedTlvObject(12);
                if (oo == null)
                {
                    this.supportDisableTimeStamp = new EZPTimeStamp();
                }
                else
                {
                    this.supportDisableTimeStamp.year = oo.getInt16(0, 0);
                    this.supportDisableTimeStamp.month = oo.getInt16(1, 0);
                    this.supportDisableTimeStamp.day = oo.getInt16(2, 0);
                    this.supportDisableTimeStamp.hour = oo.getInt16(3, 0);
                    this.supportDisableTimeStamp.minute = oo.getInt16(4, 0);
                    this.supportDisableTimeStamp.second = oo.getInt16(5, 0);
                }

                // get bar code info for display in remote gui. Info is used for remote auto add of material
                oo = o.getEmbeddedTlvObject(6);
                if (oo == null)
                {
                    // When the whole block is missing, barCode stays null. When the block is
                    // present it is at least "", so display code must handle both.
                    materialBarcodeBuild = new MaterialBarcodeInfo();
                }
                else
                {
                    // Inside each barcode block, tags follow tlvMaterialBarcodeInfo_t: 0
                    // timestamp, 1 brand, 2 barcode text, 3 count. The count is read as 16 bits
                    // into a 32-bit field, so it never exceeds 65535 here. Brand is cast without a
                    // range check.
                    materialBarcodeBuild.brand = (MaterialBrand_t)oo.getByte(1, 0);
                    materialBarcodeBuild.crayonCount = oo.getUInt16(3, 0);
                    materialBarcodeBuild.barCode = oo.getString(2, "");
                    TlvObject ooo = oo.getEmbeddedTlvObject(0);
                    if (ooo == null)
                    {
                        materialBarcodeBuild.timestamp = new EZPTimeStamp();
                    }
                    else
                    {
                        materialBarcodeBuild.timestamp.year = ooo.getInt16(0, 0);
                        materialBarcodeBuild.timestamp.month = ooo.getInt16(1, 0);
                        materialBarcodeBuild.timestamp.day = ooo.getInt16(2, 0);
                        materialBarcodeBuild.timestamp.hour = ooo.getInt16(3, 0);
                        materialBarcodeBuild.timestamp.minute = ooo.getInt16(4, 0);
                        materialBarcodeBuild.timestamp.second = ooo.getInt16(5, 0);
                    }
                }

                oo = o.getEmbeddedTlvObject(7);
                if (oo == null)
                {
                    materialBarcodeSupport = new MaterialBarcodeInfo();
                }
                else
                {
                    // Same tag layout as the build block. A missing block again leaves barCode
                    // null and the timestamp all zero.
                    materialBarcodeSupport.brand = (MaterialBrand_t)oo.getByte(1, 0);
                    materialBarcodeSupport.crayonCount = oo.getUInt16(3, 0);
                    materialBarcodeSupport.barCode = oo.getString(2, "");
                    TlvObject ooo = oo.getEmbeddedTlvObject(0);
                    if (ooo == null)
                    {
                        materialBarcodeSupport.timestamp = new EZPTimeStamp();
                    }
                    else
                    {
                        materialBarcodeSupport.timestamp.year = ooo.getInt16(0, 0);
                        materialBarcodeSupport.timestamp.month = ooo.getInt16(1, 0);
                        materialBarcodeSupport.timestamp.day = ooo.getInt16(2, 0);
                        materialBarcodeSupport.timestamp.hour = ooo.getInt16(3, 0);
                        materialBarcodeSupport.timestamp.minute = ooo.getInt16(4, 0);
                        materialBarcodeSupport.timestamp.second = ooo.getInt16(5, 0);
                    }
                }

                // PMY-98-816 - add support for SmartCal tank error checking - pressure system set, diagnose and usage
                this.m_buildTankPressureState = o.getByte(13, (byte)TankPressureState_t.TankPressureOK);
                // A missing pressure tag reads as TankPressureOK (1), not TankPressureUnknown (0).
                // An absent value therefore shows no pressure fault.
                this.m_supportTankPressureState = o.getByte(14, (byte)TankPressureState_t.TankPressureOK);
                this.m_buildCrayonsNeeded = o.getByte(15, 0);
                this.m_supportCrayonsNeeded = o.getByte(16, 0);
                this.m_tankLevelMeasurementType = o.getByte(17, 0);
                this.m_tankPressureSystemTestPassed = o.getBool(18, false);
                oo = o.getEmbeddedTlvObject(19);
                if (oo == null)
                {
                    this.m_tankPressureSystemTestTime = new EZPTimeStamp();
                }
                else
                {
                    this.m_tankPressureSystemTestTime.year = oo.getInt16(0, 0);
                    this.m_tankPressureSystemTestTime.month = oo.getInt16(1, 0);
                    this.m_tankPressureSystemTestTime.day = oo.getInt16(2, 0);
                    this.m_tankPressureSystemTestTime.hour = oo.getInt16(3, 0);
                    this.m_tankPressureSystemTestTime.minute = oo.getInt16(4, 0);
                    this.m_tankPressureSystemTestTime.second = oo.getInt16(5, 0);
                }
                this.m_buildMaterialShortage = o.getBool(20, false);
                this.m_supportMaterialShortage = o.getBool(21, false);
                this.m_filterLifetimeRemainingSecs = o.getInt32(22, 0);
                this.m_buildCredits = o.getFloat(23, 0.0f);
                this.m_supportCredits = o.getFloat(24, 0.0f);
            }
        }

        public enum tlvTankDevices_t : byte
        {
            buildTankLevel_e = 0,
            supportTankLevel_e = 1,
            buildTankPercent_e = 2,
            supportTankPercent_e = 3,
            buildNagForMaterialBarcode_e = 4,
            supportNagForMaterialBarcode_e = 5,
            materialBarcodeBuild_e = 6,
            materialBarcodeSupport_e = 7,
            materialBarcodesSupported_e = 8,
            buildNeedMaterialSerialNumber_e = 9,
            supportNeedMaterialSerialNumber_e = 10,
            buildDisableTimeStamp_e = 11,
            supportDisableTimeStamp_e = 12,
            buildTankPressureState_e = 13,
            supportTankPressureState_e = 14,
            buildCrayonsNeeded_e = 15,
            supportCrayonsNeeded_e = 16,
            tankLevelMeasurementType_e = 17,
            tankPressureSystemTestPassed_e = 18,
            tankPressureSystemTestTime_e = 19,
            buildMaterialShortage_e = 20,
            supportMaterialShortage_e = 21,
            filterLifetimeRemainingSecs_e = 22,
            buildCredits_e = 23,
            supportCredits_e = 24,
        }

        public struct ThermalDevice
        {
            public Int32 setPt_degC;
            public Int32 reading_degC;
            public Int32 toleranceUL_degC;
            public Int32 toleranceLL_degC;
            public Int32 rangeUL_degC; //"full scale" degree range
            public Int32 rangeLL_degC; //"full scale" degree range
            public Int32 setptDefault_degC;
            public Int32 calOffset_degC;
            public Int32 current; // Well In Range
            public Boolean commFault;
            public Boolean stabilizing;// Waiting to Cool or Waiting to Warm up
            public Byte whichDevice;
            public Int32 outOfToleranceCountUL;
            public Int32 outOfToleranceCountLL;

            /// <summary>
            /// Tags 0 to 13 follow tlvThermalDevice_t. Temperatures are whole degrees Celsius in
            /// Int32. The two flags fall back to false, so a missing comm-fault tag shows no fault.
            /// </summary>
            public ThermalDevice(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.setPt_degC = o.getInt32(0, 0);
                this.reading_degC = o.getInt32(1, 0);
                this.toleranceUL_degC = o.getInt32(2, 0);
                this.toleranceLL_degC = o.getInt32(3, 0);
                this.rangeUL_degC = o.getInt32(4, 0);
                this.rangeLL_degC = o.getInt32(5, 0);
                this.setptDefault_degC = o.getInt32(6, 0);
                this.calOffset_degC = o.getInt32(7, 0);
                this.current = o.getInt32(8, 0);  // well in range
                this.commFault = o.getBool(9, false);
                this.stabilizing = o.getBool(10, false);// Waiting to Cool or Waiting to Warm up
                this.whichDevice = o.getByte(11, 0);
                this.outOfToleranceCountUL = o.getInt32(12, 0);
                this.outOfToleranceCountLL = o.getInt32(13, 0);
            }
        }

        public struct CommandEnables
        {
            public Boolean StartJobEnable;
            public Boolean EnterStandbyEnable;
            public Boolean WakeSystemEnable;
            public Boolean PauseJobEnable;
            public Boolean ResumeJobEnable;
            public Boolean ClearJobEnable;
            public Boolean TerminateJobEnable;
            public Boolean FinishJobEnable;
            public Boolean CrossPlateUsageConfirmedEnable;
            public Boolean CoverOpenEnable;
            public Boolean MoveTableEnable;
            public Boolean TrimCutEnable;
            public Boolean FoamCutEnable;
            public Boolean PrintheadsEnable;
            public Boolean JetMaintBldEnable;
            public Boolean JetMaintSptEnable;
            public Boolean CameraEnable;
            public Boolean PaperEnable;
            public Boolean AddBldMatEnable;
            public Boolean AddSptMatEnable;
            public Boolean StopAllActionEnable;
            public Boolean FunctionTestsEnable;
            public Boolean CarriageHomeEnable;
            public Boolean CarriageParkEnable;
            public Boolean CutterPowerEnable;
            public Boolean CutterPickupTestEnable;
            public Boolean VacuumPowerEnable;
            public Boolean FanPowerEnable;
            public Boolean TableMoveDownEnable;
            public Boolean TableMoveUpEnable;
            public Boolean PaperAdvanceEnable;
            public Boolean PaperSolenoidEnable;
            public Boolean JetQuickRecoverEnable;                 //xox
            public Boolean JetFullRecoverEnable;                  //oxx 
            public Boolean JetSetupEnable;                        //xxx
            public Boolean JetReplaceEnable;                      //xxx
            public Boolean JetTestEnable;                         //xxx
            public Boolean JetMultiTestEnable;                    //xxx
            public Boolean JetPurgeEnable;                        //xxx
            public Boolean JetFirePurgeEnable;                    //xxx
            public Boolean JetWipeEnable;                         //xxx
            public Boolean JetCalLowVolumeEnable;                 //xoo
            public Boolean JetCalHighVolumeEnable;                //xoo
            public Boolean JetCalOffsetEnable;                    //xoo
            public Boolean JetVerifyOffsetEnable;                 //xoo
            public Boolean JetVerifyChipLowVolEnable;             //xoo
            public Boolean JetVerifyChipHighVolEnable;            //xoo
            public Boolean JetAdjustVoltageEnable;                //xoo
            public Boolean JetResetVoltageLastCalibratedEnable;   //xxx
            public Boolean JetResetVoltageFactoryEnable;          //xoo
            public Boolean JetResetOffsetsEnable;                 //oxx
            public Boolean CutbackEnable;

            /// <summary>
            /// Tag literals 0 to 51 match the implicit positions in tlvCommandEnables_t. Every
            /// enable defaults to false, so when fewer tags are sent, the missing commands stay
            /// disabled. A new enable needs a new tag at the end of that enum and a matching read
            /// here.
            /// </summary>
            public CommandEnables(byte[] buffer, int offset)
            {
                TlvObject o = new TlvObject(buffer, offset);
                this.StartJobEnable = o.getBool(0, false);
                this.EnterStandbyEnable = o.getBool(1, false);
                this.WakeSystemEnable = o.getBool(2, false);
                this.PauseJobEnable = o.getBool(3, false);
                this.ResumeJobEnable = o.getBool(4, false);
                this.ClearJobEnable = o.getBool(5, false);
                this.TerminateJobEnable = o.getBool(6, false);
                this.FinishJobEnable = o.getBool(7, false);
                this.CrossPlateUsageConfirmedEnable = o.getBool(8, false);
                this.CoverOpenEnable = o.getBool(9, false);
                this.MoveTableEnable = o.getBool(10, false);
                this.TrimCutEnable = o.getBool(11, false);
                this.FoamCutEnable = o.getBool(12, false);
                this.PrintheadsEnable = o.getBool(13, false);
                this.JetMaintBldEnable = o.getBool(14, false);
                this.JetMaintSptEnable = o.getBool(15, false);
                this.CameraEnable = o.getBool(16, false);
                this.PaperEnable = o.getBool(17, false);
                this.AddBldMatEnable = o.getBool(18, false);
                this.AddSptMatEnable = o.getBool(19, false);
                this.StopAllActionEnable = o.getBool(20, false);
                this.FunctionTestsEnable = o.getBool(21, false);
                this.CarriageHomeEnable = o.getBool(22, false);
                this.CarriageParkEnable = o.getBool(23, false);
                this.CutterPowerEnable = o.getBool(24, false);
                this.CutterPickupTestEnable = o.getBool(25, false);
                this.VacuumPowerEnable = o.getBool(26, false);
                this.FanPowerEnable = o.getBool(27, false);
                this.TableMoveDownEnable = o.getBool(28, false);
                this.TableMoveUpEnable = o.getBool(29, false);
                this.PaperAdvanceEnable = o.getBool(30, false);
                this.PaperSolenoidEnable = o.getBool(31, false);
                this.JetQuickRecoverEnable = o.getBool(32, false);
                this.JetFullRecoverEnable = o.getBool(33, false);
                this.JetSetupEnable = o.getBool(34, false);
                this.JetReplaceEnable = o.getBool(35, false);
                this.JetTestEnable = o.getBool(36, false);
                this.JetMultiTestEnable = o.getBool(37, false);
                this.JetPurgeEnable = o.getBool(38, false);
                this.JetFirePurgeEnable = o.getBool(39, false);
                this.JetWipeEnable = o.getBool(40, false);
                this.JetCalLowVolumeEnable = o.getBool(41, false);
                this.JetCalHighVolumeEnable = o.getBool(42, false);
                this.JetCalOffsetEnable = o.getBool(43, false);
                this.JetVerifyOffsetEnable = o.getBool(44, false);
                this.JetVerifyChipLowVolEnable = o.getBool(45, false);
                this.JetVerifyChipHighVolEnable = o.getBool(46, false);
                this.JetAdjustVoltageEnable = o.getBool(47, false);
                this.JetResetVoltageLastCalibratedEnable = o.getBool(48, false);
                this.JetResetVoltageFactoryEnable = o.getBool(49, false);
                this.JetResetOffsetsEnable = o.getBool(50, false);
                this.CutbackEnable = o.getBool(51, false);

            } // CommandEnables

        } // CommandEnables
    } // EZPDatastore class
    // only bytes so endian octet ordering matches between Win and Atmel
} // namespace EZPrinterCE
