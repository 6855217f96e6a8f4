namespace EZPrinterCE {
    /// <summary>
    /// Bit-pattern selectors for whether TestDots or Catalog Calibration pkts are
    /// referrint to build jets, supports jets, or both.
    /// </summary>
    public enum JetKind_t {
        /// <summary>
        /// Jet selector for special tests that don't actually have a jet associated with it
        /// </summary>
        JetNone = 0,
        /// <summary>
        /// Value specifying build jet
        /// </summary>
        JetBld = 1,
        /// <summary>
        /// Value specifying support jet
        /// </summary>
        JetSpt = 2,
        /// <summary>
        /// Value seciying both build and support jet
        /// </summary>
        JetBldSpt = 3,
    };
}
