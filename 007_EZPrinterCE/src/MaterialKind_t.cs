namespace EZPrinterCE {
    /// <summary>
    /// Selectors used in the MaterialInformation struct to describe what kind of
    /// material the structure is intended to describe.
    /// </summary>
    public enum MaterialKind_t {
        /// <summary>
        /// Meaningless value, no actual use.
        /// </summary>
        UnknownMaterial = 0,
        /// <summary>
        /// ?? unspecified - probably never actually seen since material kind is specified by value in printer.
        /// </summary>
        UnspecifiedMaterial = 1,
        /// <summary>
        /// Material is (also) used in building the part
        /// </summary>
        BuildMaterial = 2,
        /// <summary>
        /// This material used for supports only
        /// </summary>
        SupportMaterial = 3,
    }
}
