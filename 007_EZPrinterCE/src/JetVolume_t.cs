namespace EZPrinterCE {
    /// <summary>
    /// Enumeration of jet volumes by jet (material) type and level.  TestDots and Catalog Cal are always High and Low pairs
    /// so there are 4 settings of either JetKind JetBld or JetSpp + Builders.
    /// </summary>
    public enum JetVolume_t {
        /// <summary>
        /// We don't actually know what volume was used for recipes created before the change that put the value
        /// into the recipe ==> 174, but it doesn't matter because these were never used.
        /// </summary>
        JetVolUnknown = 0,
        /// <summary>
        /// ==> JetKind BuildMaterial, .015cc.
        /// </summary>
        JetVolHighBld,
        /// <summary>
        /// ==> JetKind BuildMaterial, .004cc.
        /// </summary>
        JetVolLowBld,
        /// <summary>
        /// ==> JetKind SupportMaterial, .015cc.
        /// </summary>
        JetVolHighSpt,
        /// <summary>
        /// ==> JetKind SupportMaterial, .004cc.
        /// </summary>
        JetVolLowSpt,
    };
}
