/*
 * Declares the shared enumerations for machine model, material kind, thermal zone, jet kind, jet
 * volume and initialization test phase, plus the handler signature for events that carry a
 * received Command.
 */
using System.Windows.Forms;

namespace EZPrinterCE
{
    /// <summary>
    /// Zero is UnknownUnit, so a default-initialized field reads as unknown; later members count up
    /// by one, e.g. _S325Unit is 18, so inserting a member renumbers every one after it.
    /// </summary>
    public enum MachineKind_t
    {
        UnknownUnit = 0,
        JewelryUnit,
        DentalUnit,
        _3ZProUnit,
        _3ZStudioUnit,
        _3ZLabUnit,
        _3ZSprayUnit,
        _3ZMaxUnit,
        _3ZMax2Unit,
        _EPP_P66,
        _SYSS_CrownWorx,
        _SYSS_FrameWorx,
        _S500Unit,
        _S350Unit,
        _S370Unit,
        _S390Unit,
        _SLABUnit,
        _SSTUDIOUnit,
        _S325Unit
    };

    public enum MaterialKind_t
    {
        UnknownMaterial = 0,
        UnspecifiedMaterial,
        BuildMaterial,
        SupportMaterial
    }

    public enum ThermalKind_t
    {
        Unknown = 0,
        BuildJet,
        BuildLine,
        SupportJet,
        SupportLine,
        Tanks,
        Chamber,
        BuildTank,
        SupportTank
    }

    public enum JetKind_t
    {
        JetNone = 0,
        JetBld,
        JetSpt,
        JetBldSpt
    }

	public enum JetVolume_t
	{
		JetVolUnknown = 0,
		JetVolHighBld,
		JetVolLowBld,
		JetVolHighSpt,
		JetVolLowSpt
	}

    /// <summary>
    /// Handlers receive the raising object as sender along with the Command itself.
    /// </summary>
    public delegate void ReceivedCmdEventDelegate(object sender, Command cmd);
    /// <summary>
    /// No explicit values here, so InitSystemInitializing is 0 and the default, and each later
    /// phase is one higher than the one before.
    /// </summary>
    public enum InitTestPhase_t
    {
        InitSystemInitializing,
        InitSystemStartTests,
        InitSystemCableTest,
        InitSystemTableTest,
        InitSystemThermalTest,
        InitSystemCarriageHoming,
        InitSystemPaperTest,
        InitSystemCameraTest,
        InitSystemTankTest,
        InitSystemSupportJetTest,
        InitSystemBuildJetTest,
        InitSystemPlateTest,
        InitSystemComplete
    }

}
