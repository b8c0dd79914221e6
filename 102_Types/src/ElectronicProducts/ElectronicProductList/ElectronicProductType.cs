namespace Types.ElectronicProducts.ElectronicProductList
{
    /// <summary>
    /// Unknown is 0. ASIC2 products are 1 to 7 and PDs are 8 and 9.
    /// </summary>
    public enum ElectronicProductType
    {
        Unknown = 0,

        ASIC2AAKey = 1,
        ASIC2DKey = 2,
        ASIC2CKey = 3,
        ASIC2NormalLock = 4,
        ASIC2IndustrialLock = 5,
        ASIC2DynamicKey = 6,
        ASIC2NormalKey = 7,

        WallPD = 8,
        MobilePD = 9,

        /// <summary>
        /// ASIC2IndustrialKey is 10, after the PDs, so the ASIC2 values are not contiguous.
        /// </summary>
        ASIC2IndustrialKey = 10
    }
}
