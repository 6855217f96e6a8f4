using System;
using System.Linq;

namespace EZPrinterCE {
    /// <summary>
    /// Elements of the EZPrinter that have heating capabilities
    /// </summary>
    public enum ThermalKind_t {
        /// <summary>
        /// Set from UInt32 value sent overt by bytecode.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Heater in the tip of the build jet
        /// </summary>
        BuildJet,
        /// <summary>
        /// Build jet manifold
        /// </summary>
        BuildLine,
        /// <summary>
        /// Heater in the tip of the support jet
        /// </summary>
        SupportJet,
        /// <summary>
        /// Support jet manifold
        /// </summary>
        SupportLine,
        /// <summary>
        /// Common thermal element of build and support material tanks
        /// </summary>
        Tanks,
        /// <summary>
        /// Control for build chamber temperature
        /// </summary>
        Chamber,
        /// <summary>
        /// Control for build tank only
        /// </summary>
        BuildTank,
        /// <summary>
        /// Control for support tank only
        /// </summary>
        SupportTank,
    };
}
