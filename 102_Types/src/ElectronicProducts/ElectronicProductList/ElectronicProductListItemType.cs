namespace Types.ElectronicProducts.ElectronicProductList
{
    /// <summary>
    /// Unknown is 0. Top-level Node entries come first (1, 2), then sub-node entries (3 to 7).
    /// </summary>
    public enum ElectronicProductListItemType
    {
        Unknown = 0,

        NodeASIC2 = 1,
        NodeRemote = 2,

        NodeASIC2SystemKey = 3,
        NodeASIC2Key = 4,
        NodeASIC2Cylinder = 5,
        NodeWallPD = 6,
        NodeMobilePD = 7,

        /// <summary>
        /// Leaf PD entries are 8 and 9.
        /// </summary>
        WallPD = 8,
        MobilePD = 9,

        /// <summary>
        /// Node entries for ASIC2 product kinds are 10 to 16. Their order matches the leaf entries
        /// 17 to 23 that follow.
        /// </summary>
        NodeASIC2AAKey = 10,
        NodeASIC2DKey = 11,
        NodeASIC2CKey = 12,
        NodeASIC2NormalKey = 13,
        NodeASIC2DynamicKey = 14,
        NodeASIC2IndustrialLock = 15,
        NodeASIC2NormalLock = 16,

        /// <summary>
        /// Each leaf here is its Node counterpart plus 7. For example, NodeASIC2NormalLock (16)
        /// pairs with ASIC2NormalLock (23).
        /// </summary>
        ASIC2AAkey = 17,
        ASIC2DKey = 18,
        ASIC2Ckey = 19,
        ASIC2NormalKey = 20,
        ASIC2DynamicKey = 21,
        ASIC2IndustrialLock = 22,
        ASIC2NormalLock = 23,
    }
}
