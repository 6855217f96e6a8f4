using System;

namespace EZPrinterCE {

/**
 * @class MachineKind_t
 * @brief Machine types enumerated for application use.
 */
public enum MachineKind_t {
    /// <summary>
    /// Zero is the default of an unset MachineKind_t field, so such a field reads as UnknownUnit.
    /// </summary>
    UnknownUnit     = 0,
    JewelryUnit     = 1,
    DentalUnit      = 2,
    /// <summary>
    /// C# identifiers cannot begin with a digit, so model names that start with a number carry a
    /// leading underscore.
    /// </summary>
    _3ZProUnit      = 3,
    _3ZStudioUnit   = 4,
    _3ZLabUnit      = 5,
    _3ZSprayUnit    = 6,
    _3ZMaxUnit      = 7,
    _3ZMax2Unit     = 8,
    _EPP_P66        = 9,
    _SYSS_CrownWorx = 10,
    _SYSS_FrameWorx = 11
} // end enum MachineKind_t

/**
 * @class InitTestPhase_t
 * @brief Test phases that occur during system initialization.
 */
public enum InitTestPhase_t {
    /// <summary>
    /// Every value is set explicitly, so moving a line keeps its number. InitSystemComplete stays
    /// highest at 12.
    /// </summary>
    InitSystemInitializing   =  0,
    InitSystemStartTests     =  1,
    InitSystemCableTest      =  2,
    InitSystemTableTest      =  3,
    InitSystemThermalTest    =  4,
    InitSystemCarriageHoming =  5,
    InitSystemPaperTest      =  6,
    InitSystemCameraTest     =  7,
    InitSystemTankTest       =  8,
    InitSystemSupportJetTest =  9,
    InitSystemBuildJetTest   = 10,
    InitSystemPlateTest      = 11,
    InitSystemComplete       = 12
} // end enum InitTestPhase_t

/**
 * @class ThermalKind_t
 * @brief Enumerated of the kinds of thermal probes that the
 * system can have.
 */
public enum ThermalKind_t {
    Unknown       = 0,
    BuildJet      = 1,
    BuildLine     = 2,
    SupportJet    = 3,
    SupportLine   = 4,
    Tanks         = 5,
    Chamber       = 6,
    Tank_A        = 7,
    Tank_B        = 8
} // end ThermalKind_t

/**
 * @class JetKind_t
 * @brief Enumerated types for the kinds of jets that the 
 * system can have. 
 */
public enum JetKind_t {
    JetNone    = 0,
    JetBld     = 1,
    JetSpt     = 2,
    /// <summary>
    /// Its value 3 equals JetBld | JetSpt (1 | 2), though the enum has no Flags attribute.
    /// </summary>
    JetBldSpt  = 3  // jet used for both build and support
} // end JetKind_t

/**
 * @class MaterialKind_t
 * @brief Material Kinds 
 *
 */
public enum MaterialKind_t {
    UnknownMaterial     = 0,
    UnspecifiedMaterial = 1,
    BuildMaterial       = 2,
    SupportMaterial     = 3
} // end MaterialKind_t

/**
 * @class JetVolume_t
 * @brief Volume of the material in the tank/jet
 **/
public enum JetVolume_t {
    JetVolUnknown   = 0,
    JetVolHighBld   = 1,
    JetVolLowBld    = 2,
    JetVolHighSpt   = 3,
    JetVolLowSpt    = 4
} // end JetVolume_t

/**
 * @class ReceivedCmdEventDelegate
 * @brief Event delegate for commumication with the EZP server.
 **/
public delegate void ReceivedCmdEventDelegate(Object sender, EZPrinterCE.Command cmd);

} // end namespace EZPrinterCE
